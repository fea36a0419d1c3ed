/*
 * A card form that shows the tax lines of one order document in a grid and lets the user edit
 * them. The owning card passes in a tax calculator. InitializeCard builds a tax editor from the
 * shared item-tax rules and binds the editor's Entries to the grid. InitRecord loads the editor
 * from the calculator, and SaveRecord writes it back for action 0. InitForm sets whether the
 * Manual, BaseAmt and Amount columns can be edited. The grid handlers format the columns, lock
 * Amount on rows whose ID is 0, and commit a row as soon as its Manual cell changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MELDADEX.APP.BO;
using MELDADEX.SR.Rules;
using MELDADEX.RMS.BO;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Common;

using Infragistics.Win.UltraWinGrid;

namespace MELDADEX.POP
{
    public partial class frmInvoiceTaxCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        /// <summary>
        /// Docked at the top with a height of 9 and hidden in InitializeCard, so it only sets a
        /// small gap above the grid panel.
        /// </summary>
        private System.Windows.Forms.Panel pnlTotal;
        private System.Windows.Forms.Panel pnlGrid;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugTax;
        private const string FORM_CAPTION = "Tax Detail";
        /// <summary>
        /// Tax editor whose Entries collection is the grid's data source; InitRecord fills it from
        /// TC and SaveRecord copies it back into TC.
        /// </summary>
        private MELDADEX.POP.BO.hoTaxEditor TE;
        /// <summary>
        /// Calculator supplied by the owner; it stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private MELDADEX.POP.BO.hoTaxCalculator TC;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Owner card whose caption prefixes this form's caption in InitRecord; it may be null.
        /// </summary>
        private frmOrderBaseCard _cowner;

        #region Contructors

        /// <summary>
        /// Leaves TC and _cowner null, so InitRecord passes a null calculator to TE.Load.
        /// </summary>
        public frmInvoiceTaxCard()
        {
            InitializeComponent();

            InitializeCard();
        }

        public frmInvoiceTaxCard(MELDADEX.POP.BO.hoTaxCalculator tc, frmOrderBaseCard owner)
        {
            // The controls must exist before InitializeCard touches pnlTotal and ugTax.
            InitializeComponent();

            TC = tc;
            _cowner = owner;

            InitializeCard();
        }

        private void InitializeCard()
        {
            pnlTotal.Visible = false;
            this.ugTax.DrawFilter = new RMSPOP.Forms.NoFocusRectDrawFilter();

            // Setting the DataSource below raises ugTax_InitializeLayout, which looks up the Code,
            // Manual, BaseAmt and Amount columns by key, so Entries must expose properties with
            // those names.
            TE = Global.BRule.Shared.ItemTax.CreateTaxEditor();
            this.ugTax.DataSource = TE.Entries;
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoiceTaxCard));
			this.pnlTotal = new System.Windows.Forms.Panel();
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.ugTax = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugTax)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTB
			// 
			this.ultraTB.MenuSettings.ForceSerialization = true;
			appearance33.Image = "Retail_Hero_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance33;
			appearance1.Image = "Retail_Hero_Large 32.ico";
			this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance1;
			this.ultraTB.Ribbon.Visible = true;
			this.ultraTB.ToolbarSettings.ForceSerialization = true;
			// 
			// pnlTotal
			// 
			this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTotal.Location = new System.Drawing.Point(8, 151);
			this.pnlTotal.Name = "pnlTotal";
			this.pnlTotal.Size = new System.Drawing.Size(558, 9);
			this.pnlTotal.TabIndex = 9;
			// 
			// pnlGrid
			// 
			this.pnlGrid.Controls.Add(this.ugTax);
			this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGrid.Location = new System.Drawing.Point(8, 160);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new System.Drawing.Size(558, 265);
			this.pnlGrid.TabIndex = 10;
			// 
			// ugTax
			// 
			this.ugTax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.BackColor = System.Drawing.Color.White;
			this.ugTax.DisplayLayout.Appearance = appearance2;
			this.ugTax.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
			this.ugTax.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.ugTax.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ugTax.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			appearance34.BackColor = System.Drawing.Color.Transparent;
			this.ugTax.DisplayLayout.Override.CardAreaAppearance = appearance34;
			this.ugTax.DisplayLayout.Override.CellPadding = 3;
			appearance4.TextHAlignAsString = "Left";
			this.ugTax.DisplayLayout.Override.HeaderAppearance = appearance4;
			appearance5.BorderColor = System.Drawing.Color.LightGray;
			appearance5.TextVAlignAsString = "Middle";
			this.ugTax.DisplayLayout.Override.RowAppearance = appearance5;
			appearance11.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance11.BorderColor = System.Drawing.Color.Black;
			appearance11.ForeColor = System.Drawing.Color.Black;
			this.ugTax.DisplayLayout.Override.SelectedRowAppearance = appearance11;
			this.ugTax.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.ugTax.Location = new System.Drawing.Point(4, 4);
			this.ugTax.Name = "ugTax";
			this.ugTax.Size = new System.Drawing.Size(548, 258);
			this.ugTax.TabIndex = 0;
			this.ugTax.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugTax_InitializeLayout);
			this.ugTax.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugTax_InitializeRow);
			this.ugTax.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugTax_CellChange);
			this.ugTax.Enter += new System.EventHandler(this.ugTax_Enter);
			this.ugTax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugTax_KeyDown);
			// 
			// frmInvoiceTaxCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(574, 433);
			this.Controls.Add(this.pnlGrid);
			this.Controls.Add(this.pnlTotal);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(574, 433);
			this.Name = "frmInvoiceTaxCard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmInvoiceTaxCard_Load);
			this.Controls.SetChildIndex(this.pnlTotal, 0);
			this.Controls.SetChildIndex(this.pnlGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugTax)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion

        #region Base Init
        /// <summary>
        /// Hides the SAVE2, SAVE3 and REFRESH buttons when the form is editable, then maps readOnly
        /// to a grid status: true gives 1 (no editing), false gives 0 (editable).
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            //
            //Делаем невидимыми не нужные кнопки
            //
            if (!readOnly)
            {
                _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
                _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
                _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            }
            UpdateGridEntriesCached(readOnly ? 1 : 0);
            return true;
        }

        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            // Clearing the active control means no grid cell is in edit mode while the rows are
            // reloaded.
            base.ActiveControl = null;
            // Row synchronization stays suspended while TE.Load replaces the entries, and it is
            // resumed before the result is checked, so it is resumed even when Load returns false.
            ugTax.SuspendRowSynchronization();
            bool b = TE.Load(TC);
            ugTax.ResumeRowSynchronization();
            if (!b)
                return false;
            // With an owner captioned "Order 7" the caption becomes "Order 7, Tax Detail"; without
            // an owner it is just "Tax Detail".
            Text = _cowner != null ? string.Format("{0}, {1}", _cowner.Text, FORM_CAPTION) : FORM_CAPTION;
            return true;
        }

        /// <summary>
        /// Only action 0 saves; any other action returns true without writing. A cancel or a
        /// validation error returns false, and a validation error first shows its message. Other
        /// exceptions are not caught here.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool r = false;
            try
            {
                switch (action)
                {
                    case 0:
                        TE.Save(TC);
                        break;
                }
                r = true;
            }
            catch (CancellException) { }
            catch (ValidationException valid)
            {
                GlobalRMS.HandleValidation(valid.Message);
            }

            return r;       
        }

        #endregion

        #region Other Forms Methods

        /// <summary>
        /// Starts at -1, which is neither status, so the first call always applies its settings.
        /// </summary>
        private int _cachedGridStatus = -1;

        /// <summary>
        /// Status 0 allows editing and any other value blocks it. The method returns early when the
        /// status is the same as last time. For example, InitForm(false) passes 0, which sets
        /// AllowUpdate to True and AllowEdit on Manual, BaseAmt and Amount. Code stays NoEdit from
        /// InitializeLayout.
        /// </summary>
        private void UpdateGridEntriesCached(int gridstatus)
        {
            //
            //Enable/Disable controls If GridStatus changed
            //
            if (gridstatus == this._cachedGridStatus) 
                return;
            this._cachedGridStatus = gridstatus;
            UltraGridBand band;
            Activation cellActivation = (gridstatus == 0)
                ? Activation.AllowEdit
                : Activation.NoEdit;
            
            
            
            ugTax.DisplayLayout.Override.AllowUpdate = (gridstatus == 0)
                 ? Infragistics.Win.DefaultableBoolean.True
                 : Infragistics.Win.DefaultableBoolean.False;
       
            band = ugTax.DisplayLayout.Bands[0];
            band.Columns["Manual"].CellActivation = cellActivation;
            band.Columns["BaseAmt"].CellActivation = cellActivation;
            band.Columns["Amount"].CellActivation = cellActivation;
        }
        #endregion

        #region Grid's Handlers
        private void ugTax_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            System.Drawing.Color color = System.Drawing.Color.Gainsboro;
            // OnRowChange writes cell edits to the data source only when the row changes, which is
            // why ugTax_CellChange commits Manual edits itself.
            ugTax.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChange;
            // These settings replace the designer's AllowDelete True and FixedAddRowOnTop, so the
            // user cannot add or delete rows.
            e.Layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            e.Layout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Default;
            e.Layout.MaxColScrollRegions = 1;
            e.Layout.MaxRowScrollRegions = 1;

            // 20 pixels are kept back, and the four visible columns take 35, 15, 25 and 25 percent
            // of the rest. For a client width of 548 that gives 528, so the widths are 185, 79,
            // 132 and 132. ResizeAllColumns then scales them to fit the grid.
            int rangewidth = ugTax.ClientSize.Width - 20;

            //
            // Formatting Columns
            //
            //
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn vcolumn in e.Layout.Bands[0].Columns)
            {
                switch (vcolumn.Key)
                {
                    case "Code":
                        vcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.FRM_SELECT_CODE;
                        vcolumn.Width = Convert.ToInt32(rangewidth * 0.35);
                        vcolumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        vcolumn.CellAppearance.BackColor = color;
                        break;
                    
                    case "Manual":
                        vcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_MODIFIED;
                        vcolumn.Width = Convert.ToInt32(rangewidth * 0.15);
                        break;

                    case "BaseAmt":
                        vcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_TAX_BASE;
                        vcolumn.Width = Convert.ToInt32(rangewidth * 0.25);
                        vcolumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        vcolumn.Format = MELDADEX.APP.Forms.FormHelper.GetCurrencyFormat(0);
                        vcolumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        break;

			        case "Amount":
                        vcolumn.Header.Caption = MELDADEX.APP.Resources.AppResource.COL_AMOUNT;
                        vcolumn.Width = Convert.ToInt32(rangewidth * 0.25);
                        vcolumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        vcolumn.Format = MELDADEX.APP.Forms.FormHelper.GetCurrencyFormat(0);
                        vcolumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        break;

                    // Every other column, including ID, is hidden.
                    default:
                        vcolumn.Hidden = true;
                        break;
                }
            }


            //
            // Setting Columns Sort Order
            //
            //
            e.Layout.Bands[0].Columns["Code"].Header.VisiblePosition = 0;
            e.Layout.Bands[0].Columns["Manual"].Header.VisiblePosition = 1;
            e.Layout.Bands[0].Columns["BaseAmt"].Header.VisiblePosition = 2;
            e.Layout.Bands[0].Columns["Amount"].Header.VisiblePosition = 3;

            

            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            
        }

        /// <summary>
        /// Rows with ID 0 get a grey Amount cell that cannot be edited. Any exception while reading
        /// the row leaves the row as it is.
        /// </summary>
        private void ugTax_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                System.Drawing.Color color = System.Drawing.Color.Gainsboro;
                //
                //Проверяем ИД
                //
                int vid = Convert.ToInt32(e.Row.Cells["ID"].Value);
                if (vid == 0)
                {
                    Infragistics.Win.UltraWinGrid.UltraGridCell rowcell = e.Row.Cells["Amount"];
                    rowcell.Appearance.BackColor = color;
                    rowcell.Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }
            catch { }
        }

        private void ugTax_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                // Only the Manual column triggers a commit. Updating the active row pushes the
                // flag into TE's entries immediately instead of waiting for the row to change.
                if (e.Cell.Column.Key != "Manual") return;
                if (ugTax.ActiveRow != null)
                    ugTax.ActiveRow.Update();
            }
            catch (Exception error)
            {
                GlobalRMS.HandleError(this, error);
            }
        }

        private void ugTax_Enter(object sender, EventArgs e)
        {
            // Entering the grid puts focus on the Amount cell.
            RMSPOP.Forms.GridHelper.ActivateGridCell(ugTax, "Amount", false);
        }

        private void ugTax_KeyDown(object sender, KeyEventArgs e)
        {
            RMSPOP.Forms.GridHelper.ActiveCellKeyDown(ugTax, e, true);
        }
        #endregion
        
        /// <summary>
        /// Translates the form's controls, then sets the caption to the localized tax detail label,
        /// which replaces any caption set earlier.
        /// </summary>
        private void frmInvoiceTaxCard_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
            this.Text = MELDADEX.APP.Resources.AppResource.LBL_TAX_DETAIL;
        }
    }
}
