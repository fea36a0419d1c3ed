/*
 * Shows buyback item transactions from the pop_RRBBLookupVw view in a grid, built on the shared
 * list-form base. InitForm gives the base a query sorted by ID, and LayOutGrid sizes the five
 * visible columns and hides the rest. Row edits, the DISCOUNT toolbar button and the ITEMLIST
 * toolbar button each read the current row's key and pass it to one frmSupplierCard. That card is
 * created on first use, reused afterwards, and disposed when the list form unloads.
 */
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Data;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    class frmBBItemsList : frmBaseList
    {
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.UltraWinToolbars.ButtonTool tbbDiscount;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tbbItemList;

        /// <summary>
        /// Null until InitCardForm first runs. It is then shared by EditRow, EditDiscount and
        /// ShowItemList. FormUnloaded disposes it and resets it to null, so a later use builds a
        /// new card.
        /// </summary>
        private frmSupplierCard _formCard;

        private const string FORM_CAPTION = "Buyback item transaction";
        /// <summary>
        /// Column list and source view handed to rrQuery. The ID column must stay in it: InitForm
        /// sorts on it, and RowToObject and ShowItemList read it by name.
        /// </summary>
        private const string SQL_QUERY = "A.ID ,A.Number ,A.Date,A.Accountnumber,A.Cashiername,A.Amount from pop_RRBBLookupVw A";

        public frmBBItemsList()
        {
            components = null;
            InitializeComponent();
            // set caption
            this.Text = FORM_CAPTION;
            // Must run after InitializeComponent, because Name is assigned there. The result is
            // the assembly name, a dot, then "frmBBItemsList".
            this.FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Later assignments here replace earlier ones, so the grid ends at 492 by 151. The
        /// "Suppliers" caption set here is replaced by FORM_CAPTION in the constructor. The Load
        /// handler is wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            base.SuspendLayout();
            pnlGrid.Size = new System.Drawing.Size(508, 98);
            this.ultraSB.Location = new System.Drawing.Point(0, 319);
            this.ultraSB.Size = new System.Drawing.Size(516, 20);
            pnlCommand.Location = new System.Drawing.Point(4, 287);
            pnlCommand.Size = new System.Drawing.Size(508, 32);
            pnlEditCard.Location = new System.Drawing.Point(4, 275);
            pnlEditCard.Size = new System.Drawing.Size(508, 12);
            pnlSearch.Size = new System.Drawing.Size(508, 30);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ultraGrid.DisplayLayout.Appearance = appearance1;
            ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.None;
            ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGrid.DisplayLayout.Override.CellPadding = 0;
            ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.TextHAlignAsString = "Left";
            ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            ultraGrid.DisplayLayout.UseFixedHeaders = true;
            ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ultraGrid.Size = new System.Drawing.Size(508, 98);
            this.pnlSearch.Location = new System.Drawing.Point(0, 28);
            this.pnlSearch.Size = new System.Drawing.Size(492, 30);
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ultraGrid.DisplayLayout.Appearance = appearance1;
            ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.None;
            ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGrid.DisplayLayout.Override.CellPadding = 0;
            ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            ultraGrid.DisplayLayout.UseFixedHeaders = true;
            ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ultraGrid.Size = new System.Drawing.Size(492, 151);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(516, 339);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmBBItemsList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Suppliers";
            this.Load += new System.EventHandler(this.frmSupplierList_Load);
            pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Ovveride layout of the controls
        /// Show the filter add and filter delete toolbar buttons for the items list window
        /// </summary>
        /// <param name="lookup"></param>
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Runs after the base layout, so these two buttons are shown even if the base hid
            // them. Both keys must exist in the base toolbar, or the indexer fails.
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
        }

        /// <summary>
        /// Override interface method
        /// </summary>
        protected override void InitForm()
        {
            // Set query used for logical columns
            MELDADEX.RMSPOP.DB.rrQuery q = new RMSPOP.DB.rrQuery(SQL_QUERY);
            _listView.Query = q;

            // Set Sort order
            _listView.SortColumn = "ID"; // For efficient fetch. This column must in the view definition
            // The sort on ID is set together with the row limit, and ID must be present in the
            // view for that sort.
            _listView.WithLimit = true;
        }

        /// <summary>
        /// Override interface method
        /// </summary>
        /// <param name="e"></param>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // Define grid look and feel
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            // Define size and visibility of columns
            int emViewWidth = _listGrid.ClientSize.Width - 20;
            // Widths are fractions of the client width minus 20, and the fractions sum to 1.0. For
            // example, a width of 520 gives emViewWidth 500, so the columns are 100, 150, 100, 75
            // and 75. ResizeAllColumns then scales them to fill the grid.
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Number":
                        col.Width = Convert.ToInt32(emViewWidth * 0.2); ;
                        break;
                    case "Date":
                        col.Width = Convert.ToInt32(emViewWidth * 0.3); ;
                        break;
                    case "Accountnumber":
                        col.Width = Convert.ToInt32(emViewWidth * 0.2); ;
                        break;
                    case "Cashiername":
                        col.Width = Convert.ToInt32(emViewWidth * 0.15); ;
                        break;
                    case "Amount":
                        col.Width = Convert.ToInt32(emViewWidth * 0.15); ;
                        break;
                    default:
                        // ID and any other column not listed above are hidden, though their values
                        // are still read from the row.
                        col.Hidden = true;
                        break;
                }
            }
            // Automatic resize of the columns
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
        }

        #region Card form handling
        /// <summary>
        /// Destroy the card form when frmDropDowList unload
        /// </summary>
        protected override void FormUnloaded()
        {
            // The base unload runs first, then the shared card is released.
            base.FormUnloaded();
            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        /// <summary>
        /// Override interface method
        /// </summary>
        /// <param name="lookup"></param>
        /// <param name="drv"></param>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // Code and Name both receive the ID as text. Convert.ToInt32 throws if ID is DBNull.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["ID"]);
            lookup.Name = Convert.ToString(drv["ID"]);
        }

        /// <summary>
        /// Override interface method
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected override bool EditRow(DataRow dr)
        {
            // The unboxing cast requires the key column to hold an Int32; any other type throws
            // InvalidCastException.
            int id = (int)dr[_listView.Table.Key];
            // Create the card form
            InitCardForm();
            // Send the edit request to the form
            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.Select : CardFormAction.Edit, id))
                // modal open
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
            // Reached when OpenRecord refuses the record or the dialog closes with anything other
            // than OK.
            return false;
        }
        #endregion

        #region Toolbar handling

        /// <summary>
        /// overrrid toolbar clicked
        /// </summary>
        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Only DISCOUNT and ITEMLIST are handled here; every other key goes to the base
            // handler.
            switch (e.Tool.Key)
            {
                case "DISCOUNT":
                    EditDiscount();
                    break;
                case "ITEMLIST":
                    ShowItemList();
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }
        #endregion

        #region Custom processing
        
        /// <summary>
        /// Edit discount for supplier
        /// </summary>
        private void EditDiscount()
        {
            CurrencyManager cm = _listMng;
            // Position is negative when the list has no current row, for example when it is empty,
            // so nothing is opened.
            if (cm == null || cm.Position < 0) return;
            DataView dw = (DataView)cm.List;
            int id = (int)dw[cm.Position][_listView.Table.Key];

            // Create the card form
            InitCardForm();
            // Send the edit request to the form
            _formCard.EditDiscount(id, CardFormAction.Edit);
        }

        /// <summary>
        /// Show the item list for supplier
        /// </summary>
        private void ShowItemList()
        {
            CurrencyManager cm = _listMng;
            if (cm == null || cm.Position < 0) return;
            DataView dw = (DataView)cm.List;
            // Create a lookup class
            recLookup lookup = new recLookup();
            // ID comes from the table key through an Int32 cast, while Code and Name take the ID
            // column as text, matching RowToObject.
            lookup.ID = (int)dw[cm.Position][_listView.Table.Key];
            lookup.Code = Convert.ToString(dw[cm.Position]["ID"]);
            lookup.Name = Convert.ToString(dw[cm.Position]["ID"]);
            // Create the card form
            InitCardForm();
            // Send the edit request to the form
            _formCard.ShowItemList(lookup);
        }

        private void InitCardForm()
        {
            // Create the card form
            if (_formCard == null)
            {
                // RecordOwner is set only at creation, since later calls reuse the same card.
                _formCard = new frmSupplierCard();
                _formCard.RecordOwner = this;
            }
        }
#endregion

        #region System event  
        private void frmSupplierList_Load(object sender, EventArgs e)
        {
            // Translation runs at load, after the constructor has already set the caption.
            Global.Session.Translate.TranslateForm(this);
        }

        #endregion

    }
}
