/*
 * Shows one order line's matrix item as an editable grid of quantities, laid out for one, two or
 * three dimensions. The constructor adds ribbon tools and creates the matrix business object,
 * whose layout starts from the user's saved setting. InitRecord loads that object from the source
 * order's current entry, fills the layout combos and binds the grid, and InitializeLayout and
 * InitializeRow then shape the columns and cells. A cell edit is cancelled in the grid and sent to
 * the business object instead; if that update throws, _cellerror keeps the cell active until the
 * user retries. Picking a row, column or selector dimension in the layout menu calls
 * SwapMatrixLayout, which updates the layout, resyncs the displaced combo, rebinds the grid and
 * stores the layout string in the user settings.
 */
using System;
using ce = MELDADEX.POP.Properties.Resources;
using dev = MELDADEX.RMSPOP.Forms;
using err = MELDADEX.RMSPOP.Common;
using fc = MELDADEX.APP.Resources.AppResource;

namespace MELDADEX.POP {
    using App = Global;

    /// <summary>
    /// Card form built on frmBaseCard. It overrides InitForm, InitRecord, SaveRecord and
    /// ToolbarClicked, and handles its own grid and toolbar events.
    /// </summary>
    public class frmOrderMatrixEdit : dev.Base.frmBaseCard {
        /// <summary>
        /// Set to true just before BO.UpdateMatrixQty and cleared only if that call returns
        /// normally. After any exception it stays true, so the next BeforeCellDeactivate cancels
        /// once and resets it.
        /// </summary>
        private bool _cellerror;
        /// <summary>
        /// Count of quantity columns shown, set in InitializeLayout: 1 for a one-dimension matrix,
        /// otherwise the field count of BO.Dimension(1). Quantity columns with an index at or above
        /// it are hidden.
        /// </summary>
        private int _matrixcols;
        /// <summary>
        /// Passed unchanged to BO.Load as its third argument.
        /// </summary>
        private int _mode;
        /// <summary>
        /// Matrix business object created in the constructor. It supplies dimensions, layout,
        /// pointers, grid storage and saving.
        /// </summary>
        private MELDADEX.POP.BO.boMatrix BO;

        //--------------------------------------------------------------------------
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool tbcColOrder2;
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool tbcColOrder3;
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool tbcRowOrder2;
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool tbcRowOrder3;
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool tbcSelOrder3;
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool tbcWarning;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tbbItem;
        private Infragistics.Win.UltraWinToolbars.PopupMenuTool tbpLayout;
        private Infragistics.Win.UltraWinToolbars.PopupMenuTool tbpMatrix;
        /// <summary>
        /// Order whose Current entry InitRecord casts to biMatrixEdit and hands to BO.Load.
        /// </summary>
        private MELDADEX.POP.BO.boOrder SRC;

        /// <summary>
        /// Runs only InitializeComponent. BO stays null here, so InitRecord returns false for a
        /// form built this way.
        /// </summary>
        public frmOrderMatrixEdit() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Mode defaults to 0 and is only stored until InitRecord uses it.
        /// </summary>
        public frmOrderMatrixEdit( MELDADEX.POP.BO.boOrder src, int mode = 0 ) {
            this.InitializeComponent();
            // The bottom command panel is hidden because this form's commands live on the ribbon.
            this.pnlCmd.Visible = false;
            this.ugMatrix.DrawFilter = new dev.NoFocusRectDrawFilter();

            var group = new Infragistics.Win.UltraWinToolbars.RibbonGroup( "FUNC" );
            // The new FUNC group goes in at index 2 of the HOME tab, which the base toolbar must
            // already define.
            this._toolBar.Ribbon.Tabs[ "HOME" ].Groups.Insert( 2, group );

            // Each tool is first added to the toolbar's root Tools collection and then placed by
            // key. AddTool looks the key up there, so the two steps must stay in this order.
            this.tbbItem = new Infragistics.Win.UltraWinToolbars.ButtonTool( "ITEM" );
            this.tbbItem.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbbItem.SharedProps.AppearancesLarge.Appearance.Image = ce.item_1_48;
            this.tbbItem.SharedProps.AppearancesSmall.Appearance.Image = ce.item_1_24;
            this.tbbItem.SharedProps.Caption = fc.RADIO_ITEM;
            this._toolBar.Tools.Add( this.tbbItem );
            group.Tools.AddTool( "ITEM" );
            this._toolBar.Ribbon.Tabs[ "HOME" ].Groups[ "FUNC" ].Tools[ "ITEM" ].InstanceProps.IsFirstInGroup = true;

            this.tbpMatrix = new Infragistics.Win.UltraWinToolbars.PopupMenuTool( "MATRIX" );
            this.tbpMatrix.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbpMatrix.SharedProps.AppearancesLarge.Appearance.Image = ce.matrix_layout_5_48;
            this.tbpMatrix.SharedProps.AppearancesSmall.Appearance.Image = ce.matrix_layout_5_24;
            this.tbpMatrix.SharedProps.Caption = fc.LBL_MATRIX;
            this._toolBar.Tools.Add( this.tbpMatrix );
            group.Tools.AddTool( "MATRIX" );
            this._toolBar.Ribbon.Tabs[ "HOME" ].Groups[ "FUNC" ].Tools[ "MATRIX" ].InstanceProps.IsFirstInGroup = true;

            // The warning combo is placed inside the MATRIX popup, not directly in the ribbon
            // group.
            this.tbcWarning = new Infragistics.Win.UltraWinToolbars.ComboBoxTool( "WARNING" );
            this.tbcWarning.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbcWarning.SharedProps.Caption = fc.LBL_WARNING + ":";
            this._toolBar.Tools.Add( this.tbcWarning );
            this.tbpMatrix.Tools.AddTool( "WARNING" );

            this.tbpLayout = new Infragistics.Win.UltraWinToolbars.PopupMenuTool( "LAYOUT" );
            this.tbpLayout.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbpLayout.SharedProps.Caption = fc.FRM_LISTVIEW;
            this._toolBar.Tools.Add( this.tbpLayout );
            group.Tools.AddTool( "LAYOUT" );
            this._toolBar.Ribbon.Tabs[ "HOME" ].Groups[ "FUNC" ].Tools[ "LAYOUT" ].InstanceProps.IsFirstInGroup = true;

            // Combos ending in 2 are used for two-dimension matrices and those ending in 3 for
            // three-dimension ones. InitMatrixLayout shows only the set that fits the loaded
            // matrix.
            this.tbcRowOrder2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool( "ROWORDER2" );
            this.tbcRowOrder2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbcRowOrder2.SharedProps.Caption = fc.LBL_ROW + ":";
            this._toolBar.Tools.Add( this.tbcRowOrder2 );
            this.tbpLayout.Tools.AddTool( "ROWORDER2" );

            this.tbcColOrder2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool( "COLORDER2" );
            this.tbcColOrder2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbcColOrder2.SharedProps.Caption = fc.LBL_COLUMN + ":";
            this._toolBar.Tools.Add( this.tbcColOrder2 );
            this.tbpLayout.Tools.AddTool( "COLORDER2" );

            this.tbcRowOrder3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool( "ROWORDER3" );
            this.tbcRowOrder3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbcRowOrder3.SharedProps.Caption = fc.LBL_ROW + ":";
            this._toolBar.Tools.Add( this.tbcRowOrder3 );
            this.tbpLayout.Tools.AddTool( "ROWORDER3" );
            // Starts a new group inside the LAYOUT popup, which separates the three-dimension
            // combos from the two-dimension ones.
            this.tbpLayout.Tools[ "ROWORDER3" ].InstanceProps.IsFirstInGroup = true;

            this.tbcColOrder3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool( "COLORDER3" );
            this.tbcColOrder3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbcColOrder3.SharedProps.Caption = fc.LBL_COLUMN + ":";
            this._toolBar.Tools.Add( this.tbcColOrder3 );
            this.tbpLayout.Tools.AddTool( "COLORDER3" );

            this.tbcSelOrder3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool( "SELORDER3" );
            this.tbcSelOrder3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbcSelOrder3.SharedProps.Caption = fc.LBL_SELECTER;
            this._toolBar.Tools.Add( this.tbcSelOrder3 );
            this.tbpLayout.Tools.AddTool( "SELORDER3" );

            // Item values 0 and 1. BeforeCellUpdate passes true as UpdateMatrixQty's last argument
            // whenever the selected value is non-zero.
            this.tbcWarning.ValueList.ValueListItems.Add( 0, fc.LBL_ENABLE );
            this.tbcWarning.ValueList.ValueListItems.Add( 1, fc.LBL_SUPRESS );

            // Layout starts from the user's saved string, and SwapMatrixLayout writes it back
            // through Layout.ToString.
            this.BO = App.BRule.Activator.CreateMatrix();
            this.BO.Layout.Init( App.Session.UserSet.MatrixViewLyout );

            this.SRC = src;
            this._mode = mode;
            // The handler is only stored here. InitMatrixLayout and SwapMatrixLayout attach it in
            // their finally blocks, so value-change events start after the first record is loaded.
            // Removing it first is a no-op when it is not attached, which keeps it from being
            // attached twice.
            this.ehTB = new Infragistics.Win.UltraWinToolbars.ToolEventHandler( this.ToolbarValueChanged );
        }

        //--------------------------------------------------------------------------
        protected override void Dispose( bool disposing ) {
            // Disposes the designer container only on an explicit Dispose, then lets the base form
            // release its own resources.
            if ( disposing ) {
                if ( this.components != null ) {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        //--------------------------------------------------------------------------
        private Infragistics.Win.UltraWinToolbars.ToolEventHandler ehTB;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugMatrix;

        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Panel pnlCmd;

        //--------------------------------------------------------------------------
        private System.ComponentModel.IContainer components = null;

        //--------------------------------------------------------------------------
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmOrderMatrixEdit ) );
            this.pnlCmd = new System.Windows.Forms.Panel();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.ugMatrix = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.ultraTB ) ).BeginInit();
            this.pnlBody.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.ugMatrix ) ).BeginInit();
            this.SuspendLayout();
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance27.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance27;
            appearance28.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance28;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            this.pnlCmd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCmd.Location = new System.Drawing.Point( 8, 300 );
            this.pnlCmd.Name = "pnlCmd";
            this.pnlCmd.Size = new System.Drawing.Size( 456, 32 );
            this.pnlCmd.TabIndex = 1;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add( this.ugMatrix );
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point( 8, 151 );
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size( 456, 149 );
            this.pnlBody.TabIndex = 0;
            // 
            // ugMatrix
            // 
            this.ugMatrix.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ugMatrix.Cursor = System.Windows.Forms.Cursors.Default;
            appearance30.BackColor = System.Drawing.Color.White;
            this.ugMatrix.DisplayLayout.Appearance = appearance30;
            this.ugMatrix.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.ugMatrix.DisplayLayout.Override.CardAreaAppearance = appearance31;
            this.ugMatrix.DisplayLayout.Override.CellPadding = 3;
            appearance32.TextHAlignAsString = "Left";
            this.ugMatrix.DisplayLayout.Override.HeaderAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.LightGray;
            appearance33.TextVAlignAsString = "Middle";
            this.ugMatrix.DisplayLayout.Override.RowAppearance = appearance33;
            this.ugMatrix.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance29.BorderColor = System.Drawing.Color.Black;
            appearance29.ForeColor = System.Drawing.Color.Black;
            this.ugMatrix.DisplayLayout.Override.SelectedRowAppearance = appearance29;
            this.ugMatrix.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugMatrix.Location = new System.Drawing.Point( 4, 4 );
            this.ugMatrix.Name = "ugMatrix";
            this.ugMatrix.Size = new System.Drawing.Size( 448, 140 );
            this.ugMatrix.TabIndex = 0;
            this.ugMatrix.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler( this.ugMatrix_InitializeLayout );
            this.ugMatrix.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler( this.ugMatrix_InitializeRow );
            this.ugMatrix.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler( this.ugMatrix_BeforeCellDeactivate );
            this.ugMatrix.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler( this.ugMatrix_BeforeCellUpdate );
            this.ugMatrix.Enter += new System.EventHandler( this.ugMatrix_Enter );
            this.ugMatrix.KeyDown += new System.Windows.Forms.KeyEventHandler( this.ugMatrix_KeyDown );
            // 
            // frmOrderMatrixEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.ClientSize = new System.Drawing.Size( 472, 340 );
            this.Controls.Add( this.pnlBody );
            this.Controls.Add( this.pnlCmd );
            this.Icon = ( ( System.Drawing.Icon ) ( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size( 472, 340 );
            this.Name = "frmOrderMatrixEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex( this.pnlCmd, 0 );
            this.Controls.SetChildIndex( this.pnlBody, 0 );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.ultraTB ) ).EndInit();
            this.pnlBody.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.ugMatrix ) ).EndInit();
            this.ResumeLayout( false );

        }

        /// <summary>
        /// Returns 0 while no matrix is loaded.
        /// </summary>
        public override int RecordID {
            get { return ( this.BO.Matrix != null ? this.BO.Matrix.ID : 0 ); }
        }

        /// <summary>
        /// Exposes the same object held in BO; the layout code reads it through this property.
        /// </summary>
        public MELDADEX.POP.BO.boMatrix CBO {
            get { return this.BO; }
        }

        /// <summary>
        /// In edit mode the base toolbar's SAVE2, SAVE3 and REFRESH tools are hidden. Grid updates
        /// are allowed only when the form is not read-only. The method returns true whatever the
        /// base call returns.
        /// </summary>
        protected override bool InitForm( bool readOnly ) {
            base.InitForm( readOnly );
            if ( !readOnly ) {
                base._toolBar.Tools[ "SAVE2" ].SharedProps.Visible = false;
                base._toolBar.Tools[ "SAVE3" ].SharedProps.Visible = false;
                base._toolBar.Tools[ "REFRESH" ].SharedProps.Visible = false;
            }

            this.ugMatrix.DisplayLayout.Override.AllowUpdate = ( readOnly ? Infragistics.Win.DefaultableBoolean.False : Infragistics.Win.DefaultableBoolean.True );
            return true;
        }

        /// <summary>
        /// Returns false without calling the base when BO is missing or loading fails. The matrix
        /// must be loaded before InitMatrixLayout, because the combos and the grid binding read its
        /// dimensions and layout.
        /// </summary>
        protected override bool InitRecord( dev.Base.CardFormAction action, int ID ) {
            if ( this.BO == null )
                return false;
            if ( !this.BO.Load( ( MELDADEX.POP.BO.biMatrixEdit ) this.SRC.Current, ID, this._mode ) )
                return false;
            base.InitRecord( action, ID );

            this.InitMatrixLayout();
            this.ResizeForm();
            // The caption uses FORM_CAPTION1 for ClassMatrix items and FORM_CAPTION2 otherwise,
            // for example "Matrix Item: {lookup code} - {description}".
            this.Text = string.Format( "{0}: {1} - {2}", ( this.BO.Matrix.ClassType == MELDADEX.APP.Core.Shared.Contracts.ItemClassType.ClassMatrix ? FORM_CAPTION1 : FORM_CAPTION2 ), this.BO.Matrix.ItemLookupCode, this.BO.Matrix.Description );
            // Clears the active control so no grid cell starts focused after loading.
            base.ActiveControl = null;
            return true;
        }

        /// <summary>
        /// Returns BO.Save's result. A cancellation gives false quietly, a validation failure shows
        /// its message and gives false, and any other exception propagates to the caller.
        /// </summary>
        protected override bool SaveRecord( int action ) {
            bool retVal = false;
            try {
                retVal = this.BO.Save();
            }
            catch ( err.CancellException ) { }
            catch ( err.ValidationException ex ) {
                dev.GlobalRMS.HandleValidation( ex.Message );
            }
            return retVal;
        }

        protected override void ToolbarClicked( Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e ) {
            switch ( e.Tool.Key ) {
                case "ITEM":
                    // Validate runs first so a pending cell edit is committed before the item
                    // opens. If validation fails, nothing opens.
                    if ( this.Validate() ) {
                        this.ShowItem();
                    }

                    break;
                default:
                    base.ToolbarClicked( e );
                    break;
            }
        }

        /// <summary>
        /// Each layout combo maps to SwapMatrixLayout(dimension count, slot, chosen dimension),
        /// where slot 0 is row, 1 is column and 2 is selector. A null combo value fails the int
        /// cast and is reported through HandleError.
        /// </summary>
        private void ToolbarValueChanged( object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e ) {
            try {
                switch ( e.Tool.Key ) {
                    case "ROWORDER2":
                        this.SwapMatrixLayout( 2, 0, ( int ) this.tbcRowOrder2.Value );
                        break;
                    case "COLORDER2":
                        this.SwapMatrixLayout( 2, 1, ( int ) this.tbcColOrder2.Value );
                        break;
                    case "ROWORDER3":
                        this.SwapMatrixLayout( 3, 0, ( int ) this.tbcRowOrder3.Value );
                        break;
                    case "COLORDER3":
                        this.SwapMatrixLayout( 3, 1, ( int ) this.tbcColOrder3.Value );
                        break;
                    case "SELORDER3":
                        this.SwapMatrixLayout( 3, 2, ( int ) this.tbcSelOrder3.Value );
                        break;
                }
            }
            catch ( Exception ex ) {
                dev.GlobalRMS.HandleError( this, ex );
            }
        }

        /// <summary>
        /// Runs whenever the grid gets a new data structure, including after each InitDataSource.
        /// Editing structure is locked: no deletes, no new rows, and no row or column selection.
        /// </summary>
        private void ugMatrix_InitializeLayout( object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e ) {
            var readColor = System.Drawing.Color.Gainsboro;

            e.Layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            e.Layout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            e.Layout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Default;

            var matrix = this.BO.Matrix;
            var dmt1 = this.BO.Dimension( 0 );
            var dmt2 = this.BO.Dimension( 1 );
            var dmt3 = this.BO.Dimension( 2 );

            // ColTextToNumber turns a column key into a quantity index, and -1 marks a
            // non-quantity column such as Detail, which is shown read-only on a grey background.
            switch ( matrix.Dimensions ) {
                // One dimension: only quantity column 0 is shown, under the quantity caption.
                // Detail carries the dimension title, and the Quantity column shows the lot size
                // but is hidden for ClassMatrix items.
                case 1: {
                        this._matrixcols = 1;
                        int idx;
                        foreach ( Infragistics.Win.UltraWinGrid.UltraGridColumn c in e.Layout.Bands[ 0 ].Columns ) {
                            idx = MELDADEX.POP.BO.boMatrix.ColTextToNumber( c.Key );
                            if ( idx == -1 )
                                switch ( c.Key ) {
                                    case "Detail":
                                        c.Hidden = false;
                                        c.Header.Caption = dmt1.Title.Title;
                                        c.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                                        c.CellAppearance.BackColor = readColor;
                                        // Fixed width of 72 + 33 = 105.
                                        c.Width = Convert.ToInt32( 72 + 33 );
                                        break;
                                    case "Quantity":
                                        c.Hidden = ( matrix.ClassType == MELDADEX.APP.Core.Shared.Contracts.ItemClassType.ClassMatrix );
                                        c.Header.Caption = fc.COL_LOT_SIZE;
                                        c.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                                        c.CellAppearance.BackColor = readColor;
                                        c.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                                        c.Width = Convert.ToInt32( 72 + 33 );
                                        break;
                                    default:
                                        c.Hidden = true;
                                        break;
                                }
                            else if ( idx == 0 ) {
                                c.Hidden = false;
                                c.Header.Caption = fc.LBL_QUANTITY;
                                c.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                                c.Width = POP.frmOrderMatrixEdit.COLUMN_WIDTH;
                            }
                            else
                                c.Hidden = true;
                        }

                        break;
                    }

                // Two dimensions: Detail's header reads "first/second" title. If the second
                // dimension has 4 fields, columns 0 to 3 are shown with those field texts as
                // headers and columns 4 and above are hidden.
                case 2: {
                        this._matrixcols = dmt2.Fields.Count;
                        int idx;
                        foreach ( Infragistics.Win.UltraWinGrid.UltraGridColumn c in e.Layout.Bands[ 0 ].Columns ) {
                            idx = MELDADEX.POP.BO.boMatrix.ColTextToNumber( c.Key );
                            if ( idx == -1 )
                                switch ( c.Key ) {
                                    case "Detail":
                                        c.Hidden = false;
                                        c.Header.Caption = string.Format( "{0}/{1}", dmt1.Title.Title, dmt2.Title.Title );
                                        c.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                                        c.CellAppearance.BackColor = readColor;
                                        c.Width = Convert.ToInt32( 72 + 33 );
                                        break;
                                    default:
                                        c.Hidden = true;
                                        break;
                                }
                            else if ( idx < this._matrixcols ) {
                                c.Hidden = false;
                                c.Header.Caption = ( string ) dmt2.Fields[ idx ];
                                c.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                                c.Width = POP.frmOrderMatrixEdit.COLUMN_WIDTH;
                            }
                            else
                                c.Hidden = true;
                        }

                        break;
                    }

                // Three dimensions: the grid has two bands. Band 0 parent rows show only Detail,
                // titled with the third dimension and with no width set. Band 1 child rows are
                // laid out like the two-dimension case.
                case 3: {
                        this._matrixcols = dmt2.Fields.Count;
                        foreach ( Infragistics.Win.UltraWinGrid.UltraGridColumn c in e.Layout.Bands[ 0 ].Columns )
                            switch ( c.Key ) {
                                case "Detail":
                                    c.Hidden = false;
                                    c.Header.Caption = dmt3.Title.Title;
                                    c.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                                    c.CellAppearance.BackColor = readColor;
                                    break;
                                default:
                                    c.Hidden = true;
                                    break;
                            }

                        int idx;
                        foreach ( Infragistics.Win.UltraWinGrid.UltraGridColumn c in e.Layout.Bands[ 1 ].Columns ) {
                            idx = MELDADEX.POP.BO.boMatrix.ColTextToNumber( c.Key );
                            if ( idx == -1 )
                                switch ( c.Key ) {
                                    case "Detail":
                                        c.Hidden = false;
                                        c.Header.Caption = string.Format( "{0}/{1}", dmt1.Title.Title, dmt2.Title.Title );
                                        c.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                                        c.CellAppearance.BackColor = readColor;
                                        c.Width = Convert.ToInt32( 72 + 33 );
                                        break;
                                    default:
                                        c.Hidden = true;
                                        break;
                                }
                            else if ( idx < this._matrixcols ) {
                                c.Hidden = false;
                                c.Header.Caption = ( string ) dmt2.Fields[ idx ];
                                c.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                                c.Width = POP.frmOrderMatrixEdit.COLUMN_WIDTH;
                            }
                            else
                                c.Hidden = true;
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Band 0 rows of a three-dimension matrix hold no quantities, so they are skipped. For
        /// other rows, each visible quantity cell is checked against the matrix pointer for its
        /// selector, row and column.
        /// </summary>
        private void ugMatrix_InitializeRow( object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e ) {
            if ( this.BO.Matrix.Dimensions > 2 && e.Row.Band == this.ugMatrix.DisplayLayout.Bands[ 0 ] )
                return;
            try {
                var SelID = ( int ) e.Row.Cells[ "SelID" ].Value;
                var RowID = ( int ) e.Row.Cells[ "RowID" ].Value;

                var valid = false;
                MELDADEX.POP.BO.horMatrixPointer mp = null;
                int idx;

                foreach ( Infragistics.Win.UltraWinGrid.UltraGridCell c in e.Row.Cells ) {
                    if ( c.Column.Hidden )
                        continue;
                    idx = MELDADEX.POP.BO.boMatrix.ColTextToNumber( c.Column.Key );
                    if ( idx == -1 )
                        continue;

                    // In read-only mode no pointer is fetched, so every quantity cell is disabled.
                    mp = base.ReadOnly ? null : this.BO.GetMatrixPointer( SelID, RowID, idx );
                    // A missing pointer or one with ID 0 disables the cell. A valid pointer with
                    // non-null Refs paints the cell cyan.
                    valid = mp != null && mp.ID != 0;
                    if ( valid ) {
                        if ( mp.Refs != null ) {
                            c.Appearance.BackColor = System.Drawing.Color.Cyan;
                        }
                    }
                    else
                        c.Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
            }
            catch {
            }
        }

        /// <summary>
        /// The grid's own write is always cancelled, even when the early returns below are taken.
        /// The only change is the one BO.UpdateMatrixQty makes for the active row's SelID and RowID
        /// and the cell's quantity index.
        /// </summary>
        private void ugMatrix_BeforeCellUpdate( object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e ) {
            try {
                e.Cancel = true;
                var row = this.ugMatrix.ActiveRow;
                if ( row == null )
                    return;
                var idx = MELDADEX.POP.BO.boMatrix.ColTextToNumber( e.Cell.Column.Key );
                if ( idx == -1 )
                    return;

                this._cellerror = true;
                this.BO.UpdateMatrixQty( ( int ) row.Cells[ "SelID" ].Value, ( int ) row.Cells[ "RowID" ].Value, idx, ( Convert.IsDBNull( e.NewValue ) ? 0 : Convert.ToDouble( e.NewValue ) ), ( Convert.ToInt32( this.tbcWarning.Value ) != 0 ) );
                this._cellerror = false;
            }
            catch ( err.CancellException ) { }
            catch ( err.ValidationException ex ) {
                dev.GlobalRMS.HandleValidation( ex.Message );
            }
            catch ( Exception ex ) {
                dev.GlobalRMS.HandleError( this, ex );
            }
        }

        /// <summary>
        /// After a failed update the cell is kept active once so the user can correct it. Resetting
        /// the flag lets the following attempt leave the cell.
        /// </summary>
        private void ugMatrix_BeforeCellDeactivate( object sender, System.ComponentModel.CancelEventArgs e ) {
            if ( this._cellerror ) {
                e.Cancel = true;
                this._cellerror = false;
            }
        }

        private void ugMatrix_Enter( object sender, System.EventArgs e ) {
        }

        private void ugMatrix_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
            // Keyboard handling for the active cell is passed to GridHelper together with this
            // grid.
            dev.GridHelper.ActiveCellKeyDown( this.ugMatrix, e, true );
        }

        /// <summary>
        /// Width given to every visible quantity column.
        /// </summary>
        private const int COLUMN_WIDTH = 70;
        private const string FORM_CAPTION1 = "Matrix Item";
        private const string FORM_CAPTION2 = "Lot Matrix Item";

        private void ResizeForm() {
            // Passes this form to FormIni.Load.
            dev.GlobalRMS.FormIni.Load( this );
        }

        /// <summary>
        /// Clearing DataSource first forces a full rebind, so InitializeLayout runs again for the
        /// new structure. BO rebuilds its storage before the grid binds to Storage and DataMemeber,
        /// and ExpandAll makes three-dimension child rows visible.
        /// </summary>
        private void InitDataSource() {
            this.ugMatrix.DataSource = null;
            this.BO.InitDataSource();
            this.ugMatrix.SetDataBinding( this.BO.Storage, this.BO.DataMemeber );
            this.ugMatrix.Rows.ExpandAll( true );
        }

        /// <summary>
        /// The value handler is detached while the combos are filled, so setting their values here
        /// does not call SwapMatrixLayout. The finally block reattaches it even if filling fails.
        /// In that case the exception skips InitDataSource and propagates.
        /// </summary>
        private void InitMatrixLayout() {
            try {
                this._toolBar.ToolValueChanged -= this.ehTB;

                // The warning choice goes back to value 0 for each loaded record.
                this.tbcWarning.Value = 0;

                this.tbcRowOrder2.ValueList.ValueListItems.Clear();
                this.tbcColOrder2.ValueList.ValueListItems.Clear();
                this.tbcRowOrder3.ValueList.ValueListItems.Clear();
                this.tbcColOrder3.ValueList.ValueListItems.Clear();
                this.tbcSelOrder3.ValueList.ValueListItems.Clear();

                // Each combo lists every dimension title with the dimension index as its value.
                // Its selection comes from Layout.GetPos for the matrix's dimension count and the
                // combo's slot. Matrices with neither two nor three dimensions hide the whole
                // layout menu.
                switch ( this.CBO.Matrix.Dimensions ) {
                    case 2:
                        for ( int i = 0; i < 2; i++ ) {
                            this.tbcRowOrder2.ValueList.ValueListItems.Add( i, this.CBO.Matrix.Dimension( i ).Title.Title );
                            this.tbcColOrder2.ValueList.ValueListItems.Add( i, this.CBO.Matrix.Dimension( i ).Title.Title );
                        }

                        this.tbcRowOrder2.Value = this.CBO.Layout.GetPos( 2, 0 );
                        this.tbcColOrder2.Value = this.CBO.Layout.GetPos( 2, 1 );

                        this.tbcRowOrder2.SharedProps.Visible = true;
                        this.tbcColOrder2.SharedProps.Visible = true;

                        this.tbcRowOrder3.SharedProps.Visible = false;
                        this.tbcColOrder3.SharedProps.Visible = false;
                        this.tbcSelOrder3.SharedProps.Visible = false;

                        this.tbpLayout.SharedProps.Visible = true;
                        break;
                    case 3:
                        for ( int i = 0; i < 3; i++ ) {
                            this.tbcRowOrder3.ValueList.ValueListItems.Add( i, this.CBO.Matrix.Dimension( i ).Title.Title );
                            this.tbcColOrder3.ValueList.ValueListItems.Add( i, this.CBO.Matrix.Dimension( i ).Title.Title );
                            this.tbcSelOrder3.ValueList.ValueListItems.Add( i, this.CBO.Matrix.Dimension( i ).Title.Title );
                        }

                        this.tbcRowOrder3.Value = this.CBO.Layout.GetPos( 3, 0 );
                        this.tbcColOrder3.Value = this.CBO.Layout.GetPos( 3, 1 );
                        this.tbcSelOrder3.Value = this.CBO.Layout.GetPos( 3, 2 );

                        this.tbcRowOrder2.SharedProps.Visible = false;
                        this.tbcColOrder2.SharedProps.Visible = false;

                        this.tbcRowOrder3.SharedProps.Visible = true;
                        this.tbcColOrder3.SharedProps.Visible = true;
                        this.tbcSelOrder3.SharedProps.Visible = true;

                        this.tbpLayout.SharedProps.Visible = true;
                        break;
                    default:
                        this.tbcRowOrder2.SharedProps.Visible = false;
                        this.tbcColOrder2.SharedProps.Visible = false;
                        this.tbcRowOrder3.SharedProps.Visible = false;
                        this.tbcColOrder3.SharedProps.Visible = false;
                        this.tbcSelOrder3.SharedProps.Visible = false;

                        this.tbpLayout.SharedProps.Visible = false;
                        break;
                }
            }
            finally {
                this._toolBar.ToolValueChanged += this.ehTB;
            }

            this.InitDataSource();
        }

        /// <summary>
        /// An edit in progress is committed first, so its value passes through BeforeCellUpdate
        /// before the storage is rebuilt.
        /// </summary>
        private void SwapMatrixLayout( int X, int Y, int val ) {
            if ( this.ugMatrix.ActiveCell != null && this.ugMatrix.ActiveCell.IsInEditMode ) {
                this.ugMatrix.UpdateData();
            }

            // A -1 result leaves everything as it was. Otherwise the result names the slot whose
            // combo must be re-read: in a two-dimension matrix a result of 1 reloads the column
            // combo from GetPos(2, 1).
            var retVal = this.CBO.Layout.SetPos( X, Y, val );
            if ( retVal == -1 )
                return;
            try {
                // The handler is detached so the resync below does not trigger another swap.
                this._toolBar.ToolValueChanged -= this.ehTB;

                switch ( X ) {
                    case 2:
                        switch ( retVal ) {
                            case 0:
                                this.tbcRowOrder2.Value = this.CBO.Layout.GetPos( X, 0 );
                                break;
                            case 1:
                                this.tbcColOrder2.Value = this.CBO.Layout.GetPos( X, 1 );
                                break;
                        }

                        break;
                    case 3:
                        switch ( retVal ) {
                            case 0:
                                this.tbcRowOrder3.Value = this.CBO.Layout.GetPos( X, 0 );
                                break;
                            case 1:
                                this.tbcColOrder3.Value = this.CBO.Layout.GetPos( X, 1 );
                                break;
                            case 2:
                                this.tbcSelOrder3.Value = this.CBO.Layout.GetPos( X, 2 );
                                break;
                        }

                        break;
                }
            }
            finally {
                this._toolBar.ToolValueChanged += this.ehTB;
            }

            // Rebinds with the new layout, then saves the layout string so the next form opens the
            // same way.
            this.InitDataSource();
            App.Session.UserSet.MatrixViewLyout = this.CBO.Layout.ToString();
        }

        /// <summary>
        /// Opens the item card only when an active row and an active quantity cell map to a pointer
        /// with a non-zero ID; otherwise nothing happens.
        /// </summary>
        private void ShowItem() {
            var row = this.ugMatrix.ActiveRow;
            if ( row == null )
                return;
            var cel = this.ugMatrix.ActiveCell;
            if ( cel == null )
                return;
            var idx = MELDADEX.POP.BO.boMatrix.ColTextToNumber( cel.Column.Key );
            if ( idx == -1 )
                return;

            var SelID = ( int ) row.Cells[ "SelID" ].Value;
            var RowID = ( int ) row.Cells[ "RowID" ].Value;
            var mp = this.BO.GetMatrixPointer( SelID, RowID, idx );
            if ( mp != null && mp.ID != 0 )
                App.FormCard.Item( mp.ID );
        }
    }
}
