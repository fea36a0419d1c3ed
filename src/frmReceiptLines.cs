/*
 * Lists receipt entries that are not fully invoiced, grouped under one header row per receipt, so
 * the user can pick lines to load onto an invoice. InitInvoice stores the invoice business object,
 * and CheckInvoice and FillDataset both dereference it, so InitInvoice has to be called first.
 * CheckInvoice narrows the list to the invoice's supplier. FillDataset builds the header table
 * from the entry rows, keeping only receipts whose order type fits the invoice's document type.
 * RecordSelected collects entry IDs from the selected entry or header rows and hands them to
 * aoInvoice.LoadReceipt, and the INVOICE toolbar button opens the invoice lines for one entry.
 */
namespace MELDADEX.POP
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    using Infragistics.Win.UltraWinMaskedEdit;
    using Infragistics.Win.UltraWinToolbars;

    using MELDADEX.APP.Core.Shared.Contracts;
    using MELDADEX.APP.Resources;
    using MELDADEX.POP.BO;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.RMSPOP.DB;
    using MELDADEX.RMSPOP.Forms;
    using MELDADEX.RMSPOP.Forms.Base;

    #endregion

    public class frmReceiptLines : frmBaseList
    {
        private System.ComponentModel.IContainer components;
        private ButtonTool tbbInvoice;

        /// <summary>
        /// Invoice being built. It is set by InitInvoice, and CheckInvoice and FillDataset use it
        /// without a null check.
        /// </summary>
        private boInvoice _boi = null;
        /// <summary>
        /// Supplier of the current invoice as last read by CheckInvoice. Zero means no supplier
        /// filter is applied.
        /// </summary>
        private int _supplierid = 0;
        /// <summary>
        /// Invoice-lines form, created the first time ShowInvoice needs it, reused after that and
        /// disposed with this form.
        /// </summary>
        private frmInvoiceLines _formInvEntries = null;

        #region Private Const

        private const string FORM_CAPTION = @"Receipt Lines";
        private const string FORM_CAPTIONS = @"Supplier {0} Receipt Lines";

        /// <summary>
        /// Select list and joins for entry rows. LocationCode is the customer account number only
        /// when LocationType is 1, and null otherwise.
        /// </summary>
        private const string SQL_QUERY =
            @"A.ID, A.ReceiptID, A.Number, A.OrderDate, A.DatePosted, A.SupplierDelNo, A.SupplierDelDate, A.LocationType, A.LocationID, CASE WHEN (A.LocationType = 1) THEN Customer.AccountNumber ELSE NULL END AS LocationCode, A.Reference, A.CurrencyID, A.EntryID AS ItemID, Item.ItemLookupCode, Item.ItemType, A.OrderNumber, A.Description, A.UOMID, POA_UOM.Code AS UOMCode, A.Quantity, A.QtyInvoiced, A.UnitCost, A.LineDiscRate, A.BIDPrice, A.Comment FROM POD_ReceiptEntryVw A INNER JOIN Item ON A.EntryID = Item.ID LEFT OUTER JOIN Customer ON A.LocationID = Customer.ID LEFT OUTER JOIN POA_UOM ON A.UOMID = POA_UOM.ID ";
        /// <summary>
        /// Keeps only lines whose Quantity differs from QtyInvoiced, limited to fixed DocType,
        /// Status, EntryType and Correction values.
        /// </summary>
        private const string SQL_FILTER =
            @"(A.DocType = 0) AND (A.Status = 0) AND (A.EntryType = 2) AND (A.Quantity <> A.QtyInvoiced) AND (A.Correction = 0)"; 

        #endregion Private Const
        #region Constructors

        public frmReceiptLines()
        {
            // This call is required by the Windows.Forms Designer.
            this.components = null;
            InitializeComponent();
            // Must follow InitializeComponent, because that is where Name is set to
            // "frmReceiptLines".
            base.FormName = GetType().Assembly.GetName().Name + @"." + Name;
            // Create user specific value lists
            base._listGrid.DisplayLayout.ValueLists.Add("ITEM");
            base._listGrid.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.Picture;
            // The "ITEM" and "OLOC" value lists are filled from text resources and shown as
            // pictures. LayOutGrid attaches them to the ItemType and LocationType columns.
            FormHelper.StringToValueListCollection(
                base._listGrid.DisplayLayout.ValueLists["ITEM"].ValueListItems,
                ((SessionRMS)Global.BRule.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);
            base._listGrid.DisplayLayout.ValueLists.Add("OLOC");
            base._listGrid.DisplayLayout.ValueLists["OLOC"].DisplayStyle = ValueListDisplayStyle.Picture;
            FormHelper.StringToValueListCollection(
                base._listGrid.DisplayLayout.ValueLists["OLOC"].ValueListItems,
                Global.BRule.Session.TextApp["TBL_ORDER_LOCTYPE_OPTION2"]);
            // Create toolbars
            MenuManager.CreateOrderToolBarMenu(base._toolBar);
            // Add custom toolbars
            tbbInvoice = new ButtonTool("INVOICE");
            tbbInvoice.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            tbbInvoice.SharedProps.Caption = AppResource.LBL_INVOICING;
            base._toolBar.Tools.Add(tbbInvoice);
            // The INVOICE tool is registered on the toolbar first and then placed in the HOME
            // ribbon's FUNC group. ToolbarClicked routes its key to ShowInvoice.
            base._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools.AddTool("INVOICE");
            base._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["INVOICE"].InstanceProps.IsFirstInGroup = true;
            InitializeComponentPanel();
        }

        private void InitializeComponentPanel()
        {
        }
        #endregion Constructors

        #region Public Methods
        #endregion Public Methods

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // The invoice-lines form is owned by this form, so it is disposed here and the
                // reference is cleared.
                if (_formInvEntries != null)
                {
                    _formInvEntries.Dispose();
                    _formInvEntries = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReceiptLines));
            this.pnlGrid.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(668, 166);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 359);
            this.pnlCommand.Size = new System.Drawing.Size(668, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(8, 347);
            this.pnlEditCard.Size = new System.Drawing.Size(668, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(668, 30);
            // 
            // ultraGrid
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance2;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance1;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance4;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(668, 166);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 391);
            this.ultraSB.Size = new System.Drawing.Size(684, 20);
            // 
            // frmReceiptLines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(684, 411);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "frmReceiptLines";
            this.Text = FORM_CAPTION;
            this.Load += new System.EventHandler(this.frmReceiptLines_Load);
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void InitForm()
        {
            // The data query
            rrQuery qv = new rrQuery(SQL_QUERY);
            // Aliases for the tables joined in SQL_QUERY, with the view alias A first.
            qv.Related =
                "A;" +
                "Item;Customer;POA_UOM";
            qv.Filters = SQL_FILTER;
            _listView.Query = qv;
            // The default sort is on the receipt number, and quick search matches item lookup
            // codes.
            _listView.SortColumn = "Number";
            // Quick search works on the item lookup code.
            _listView.FilterColumn = "ItemLookupCode";
        }

        protected override bool InitSortOrder()
        {
            // First column
            ultraGrid.DisplayLayout.Bands[0].SortedColumns.Add("Number", false);
            // Fills the search label's format text with the item lookup codes and alias captions,
            // joined by a slash.
            lblSearch.Text = string.Format(ResAppText.Text("FRM_LIST_SEARCH1"),
                AppResource.GRP_ITEM_LOOKUP_CODES + @"/" + AppResource.LBL_ALIAS);
            // Band 0 (receipt headers) is sorted ascending by Number, since the false argument
            // means not descending.
            return true;
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Show appropriate toolbars
            base._toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            base._toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            base._toolBar.Tools["FltDel"].SharedProps.Visible = true;
        }

        protected override bool EditRow(DataRow dr)
        {
            // An entry row opens the receipt it belongs to through ReceiptID. A header row's ID
            // already is the receipt ID.
            if (dr.Table.TableName == _listView.Table.Name)
                Global.FormCard.Receipt((int)dr["ReceiptID"]);
            else
                Global.FormCard.Receipt((int)dr["ID"]);
            return true;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.SelectTypeCol = SelectType.None;
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.ViewStyle = ViewStyle.MultiBand;
            // Fixed allowance taken off the client width before the percentage widths are applied.
            // For example, a client width of 668 gives 613, so Number at 20% becomes
            // Convert.ToInt32(122.6) = 123.
            int width = base._listGrid.ClientSize.Width - 20 - 35;
            // band 0 = RcptHeader
            e.Layout.Bands[0].Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            // Band 0's percentages add up to 1.0 of the remaining width, and LocationType takes a
            // fixed 35 pixels. Any column not listed, such as ID or CurrencyID, is hidden.
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "Number":
                        column.Header.Caption = AppResource.SALESREP_COLUMN_NUMBER;
                        column.Width = Convert.ToInt32(width * 0.2);
                        break;
                    case "OrderDate":
                        column.Header.Caption = AppResource.ORDERCARD_LBL_ORDERDATE;
                        column.Width = Convert.ToInt32(width * 0.1);
                        break;
                    case "DatePosted":
                        column.Header.Caption = AppResource.COL_CAP_POSTING_DATE;
                        column.Width = Convert.ToInt32(width * 0.1);
                        break;
                    case "SupplierDelNo":
                        column.Header.Caption = AppResource.COL_SUPPLIER_DEL_NO;
                        column.Width = Convert.ToInt32(width * 0.15);
                        break;
                    case "SupplierDelDate":
                        column.Header.Caption = AppResource.TIMECLOCK_LBL_DATE;
                        column.Width = Convert.ToInt32(width * 0.1);
                        break;
                    case "CurrencyCode":
                        column.Header.Caption = AppResource.COL_CAP_CURR;
                        column.Width = Convert.ToInt32(width * 0.08);
                        break;
                    case "LocationType":
                        column.Header.Caption = String.Empty;
                        // Fixed-width icon column: the OLOC value list shows a picture for the
                        // location type instead of its number.
                        column.Width = column.MinWidth = column.MaxWidth = 35;
                        column.ValueList = e.Layout.ValueLists["OLOC"];
                        break;
                    case "LocationCode":
                        column.Header.Caption = AppResource.ORDERCARD_LBL_SHIPTO;
                        column.Width = Convert.ToInt32(width * 0.12);
                        break;
                    case "Reference":
                        column.Header.Caption = AppResource.COL_REF;
                        column.Width = Convert.ToInt32(width * 0.15);
                        break;
                    default:
                        column.Hidden = true;
                        break;
                }
            }
            // band 1 = RcptEntry
            e.Layout.Bands[1].Override.HeaderClickAction = HeaderClickAction.SortSingle;
            // Band 1's percentages also add up to 1.0. ItemType (35) and BIDPrice (30) are fixed
            // on top of that, and AutoFitStyle below then scales every column to fit the grid.
            foreach (UltraGridColumn column in e.Layout.Bands[1].Columns)
            {
                switch (column.Key)
                {
                    case "ItemLookupCode":
                        column.Header.Caption = AppResource.FRM_SELECT_CODE;
                        column.Width = Convert.ToInt32(width * 0.2);
                        break;
                    case "ItemType":
                        column.Header.Caption = String.Empty;
                        column.Width = column.MinWidth = column.MaxWidth = 35;
                        column.ValueList = e.Layout.ValueLists["ITEM"];
                        break;
                    case "OrderNumber":
                        column.Header.Caption = AppResource.INVOICEITEMCARD_LBL_ORDERNUMBER;
                        column.Width = Convert.ToInt32(width * 0.15);
                        break;
                    case "Description":
                        column.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        column.Width = Convert.ToInt32(width * 0.24);
                        break;
                    case "UOMCode":
                        column.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
                        column.Width = Convert.ToInt32(width * 0.07);
                        break;
                    case "Quantity":
                        column.Header.Caption = AppResource.LBL_QUANTITY;
                        column.Width = Convert.ToInt32(width * 0.08);
                        column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        break;
                    case "QtyInvoiced":
                        column.Header.Caption = AppResource.COL_CAP_QTY_INV;
                        column.Width = Convert.ToInt32(width * 0.08);
                        column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        break;
                    case "UnitCost":
                        column.Header.Caption = AppResource.INVOICEITEMCARD_LBL_UNITCOST;
                        column.Width = Convert.ToInt32(width * 0.1);
                        column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        // Masks allow at most seven integer digits and two decimals, and show a
                        // blank in place of a prompt character.
                        column.MaskInput = "nnnnnnn.nn";
                        column.PromptChar = ' ';
                        break;
                    case "BIDPrice":
                        column.Header.Caption = AppResource.ORDERITEMCARD_CHK_BID;
                        column.Style = ColumnStyle.CheckBox;
                        column.Width = column.MinWidth = column.MaxWidth = 30;
                        break;
                    case "LineDiscRate":
                        column.Header.Caption = AppResource.SUPPLIERDIS_LBL_DISCOUNT;
                        column.Width = Convert.ToInt32(width * 0.08);
                        column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        // Two integer digits and two decimals. The percent sign is a literal, and
                        // it is displayed because the display mode includes literals.
                        column.MaskInput = "nn.nn%";
                        column.MaskDisplayMode = MaskMode.IncludeLiterals;
                        column.PromptChar = ' ';
                        break;
                    default:
                        column.Hidden = true;
                        break;
                }
            }
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        protected override void InitDataset()
        {
            // Create a dataset with two datatables
            // The DataView is linked to the dataset
            _listCopy = new DataSet();
            _listData = new DataSet();

            DataTable ent = new DataTable(_listView.Table.Name);
            DataColumn eid = new DataColumn(_listView.Table.Key, typeof(int));
            ent.Columns.Add(eid);
            // The true argument makes the entry key the primary key of the entry table.
            UniqueConstraint ent_UK = new UniqueConstraint("EntryKey", new DataColumn[] { eid }, true);
            ent.Constraints.Add(ent_UK);
            DataColumn rid = new DataColumn(@"ReceiptID", typeof(int));
            ent.Columns.Add(rid);

            DataTable hdr = new DataTable(@"RcptHeader");
            DataColumn hid = new DataColumn(@"ID", typeof(int));
            hdr.Columns.Add(hid);
            UniqueConstraint hdr_UK = new UniqueConstraint("HeaderKey", new DataColumn[] { hid }, true);
            hdr.Constraints.Add(hdr_UK);
            hdr.Columns.Add(new DataColumn(@"Number", typeof(string)));
            hdr.Columns.Add(new DataColumn(@"OrderDate", typeof(DateTime)));
            hdr.Columns.Add(new DataColumn(@"DatePosted", typeof(DateTime)));
            hdr.Columns.Add(new DataColumn(@"SupplierDelNo", typeof(string)));
            hdr.Columns.Add(new DataColumn(@"SupplierDelDate", typeof(DateTime)));
            hdr.Columns.Add(new DataColumn(@"CurrencyID", typeof(int)));
            hdr.Columns.Add(new DataColumn(@"CurrencyCode", typeof(string)));
            hdr.Columns.Add(new DataColumn(@"LocationType", typeof(int), null));
            hdr.Columns.Add(new DataColumn(@"LocationID", typeof(int), null));
            hdr.Columns.Add(new DataColumn(@"LocationCode", typeof(string), null));
            hdr.Columns.Add(new DataColumn(@"Reference", typeof(string), null));

            _listData.Tables.Add(ent);
            _listData.Tables.Add(hdr);
            // The last argument is false, so no constraints are created. Entry rows may therefore
            // exist without a matching header row, as happens when FillDataset rejects a receipt.
            _listData.Relations.Add(
                new DataRelation(@"ReceiptEntry", new DataColumn[] { hid }, new DataColumn[] { rid }, false));
            // Sorts the entry table's default view by receipt and then by item lookup code.
            _listData.DefaultViewManager.DataViewSettings[_listView.Table.Name].Sort = "ReceiptID, ItemLookupCode";

            // The currency manager follows the header table, the same table the grid is bound to,
            // and cm_PositionChanged is wired to its position changes.
            _listMng = (CurrencyManager)this.BindingContext[_listData, _listData.Tables[1].TableName];
            _listMng.PositionChanged += new EventHandler(cm_PositionChanged);
        }

        protected override void BindDataset()
        {
            base._listGrid.SetDataBinding(_listData, _listData.Tables[1].TableName);
        }

        protected override void FillDataset()
        {
            base.FillDataset();
            // Looks up the document type of the order behind a receipt. The receipt ID is put into
            // the text by string replacement, not as a parameter.
            string sql = " select PO.Doctype from POD_Order PO inner join POD_Receipt RE on RE.orderid = PO.ID where RE.id=@ID ";
            string qry = "";
            int iResult = 0;
            bool ivalid = false;

            // Add one header row per distinct receipt
            Hashtable tmp = new Hashtable();
            // Reads the entry rows present in table 0 after the base fill.
            foreach (DataRow row in _listData.Tables[0].Rows)
            {
                int rid = (int)row["ReceiptID"];
                if (!tmp.Contains(rid))
                {
                    ivalid = false;
                    qry = sql.Replace("@ID", rid.ToString());

                    iResult = System.Convert.ToInt32(SqlHelper.ExecuteScalar(((SessionRMS)_boi.BRule.Session).ConnectionString, CommandType.Text, qry));

                    // A credit invoice accepts only receipts of return orders. Any other invoice
                    // type accepts receipt or consignment orders.
                    if (_boi.Current.DocType == InvoiceType.Credit)
                    {
                        if (iResult == (int)APP.Core.Shared.Contracts.OrderType.Return)
                        {
                            ivalid = true;
                        }
                    }
                    else
                    {
                        if (iResult == (int)APP.Core.Shared.Contracts.OrderType.Receipt || iResult == (int)APP.Core.Shared.Contracts.OrderType.Consignment)
                        {
                            ivalid = true;
                        }
                    }

                    // Entries of a rejected receipt stay in table 0 but get no header row, so they
                    // have nothing to appear under in the grid, which is bound to the header
                    // table.
                    if (ivalid)
                    {
                        tmp.Add(rid, null);
                        DataRow newrow = _listData.Tables[1].NewRow();
                        newrow.BeginEdit();
                        newrow["ID"] = row["ReceiptID"];
                        newrow["Number"] = row["Number"];
                        newrow["OrderDate"] = row["OrderDate"];
                        newrow["DatePosted"] = row["DatePosted"];
                        newrow["SupplierDelNo"] = row["SupplierDelNo"];
                        newrow["SupplierDelDate"] = row["SupplierDelDate"];
                        newrow["LocationType"] = row["LocationType"];
                        newrow["LocationID"] = row["LocationID"];
                        newrow["LocationCode"] = row["LocationCode"];
                        newrow["Reference"] = row["Reference"];
                        newrow["CurrencyID"] = row["CurrencyID"];
                        int cid = (int)row["CurrencyID"];
                        // A currency ID of 0 leaves CurrencyCode null. Otherwise the code comes
                        // from the shared currency list.
                        if (cid != 0) newrow["CurrencyCode"] = Global.BRule.Shared.Currency[cid].Code;
                        newrow.EndEdit();
                        _listData.Tables[1].Rows.Add(newrow);
                    }
                }
            }
            // Marks the built header rows as unchanged, so the filled dataset carries no pending
            // additions.
            _listData.AcceptChanges();
        }

        protected override void RecordSelected()
        {
            // When nothing is selected, the active row is selected and used instead. With no
            // active row either, the method does nothing.
            if (base._listGrid.Selected.Rows.Count == 0)
            {
                if (base._listGrid.ActiveRow != null)
                    base._listGrid.Selected.Rows.Add(base._listGrid.ActiveRow);
                else
                    return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataRowView drv;
                DataRow[] drs;
                // all stays true only if every selected row is an entry row. A selected header row
                // sets it to false and adds all of its child entry IDs. For example, selecting
                // entries 3 and 4 passes [3, 4] with true, while selecting a header with entries
                // 3, 4 and 9 passes [3, 4, 9] with false.
                bool all = true;
                ArrayList al = new ArrayList();
                foreach (UltraGridRow grow in base._listGrid.Selected.Rows)
                {
                    drv = grow.ListObject as DataRowView;
                    if (drv != null)
                    {
                        if (drv.DataView.Table.TableName == _listView.Table.Name)
                        {
                            al.Add((int)drv["ID"]);
                        }
                        else
                        {
                            all = false;
                            drs = drv.Row.GetChildRows(@"ReceiptEntry");
                            for (int i = 0; i < drs.Length; i++)
                                al.Add((int)drs[i]["ID"]);
                        }
                    }
                }
                // If LoadReceipt throws, base.RecordSelected is skipped. The cursor is reset on
                // every path.
                aoInvoice.LoadReceipt(_boi, al, all);

                this.Cursor = Cursors.Default;
                base.RecordSelected();
            }
            catch (CancellException)
            {
                this.Cursor = Cursors.Default;
                // No need to do anything
            }
            catch (ValidationException valex)
            {
                this.Cursor = Cursors.Default;
                GlobalRMS.HandleValidation(valex.Message);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                GlobalRMS.HandleError(this, ex);
            }
        }

        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "INVOICE":
                    ShowInvoice();
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }
        #endregion Private Methods

        #region Public Methods
        #endregion Public Methods

        #region Other Methods

        public void InitInvoice(boInvoice boi)
        {
            _boi = boi;
        }

        /// <summary>
        /// Returns false, changing nothing, when there is no current invoice or the view table has
        /// no SupplierID column.
        /// </summary>
        public bool CheckInvoice()
        {
            if (_boi.Current == null)
                return false;
            rrTableColumn col = _listView.Table["SupplierID"];
            if (col == null)
                return false;

            _supplierid = _boi.Current.SupplierID;
            rrFilterConditions filters = new rrFilterConditions();
            // A supplier of 0 leaves the condition list empty, so entries from every supplier are
            // shown under the plain caption.
            if (_supplierid != 0)
                filters.Add(new rrFilterCondition(col, rrFilterComparisionOperator.Equal,_supplierid));
            _listView.SystFilters = filters;

            // Info to user
            if (_supplierid != 0)
                this.Text = string.Format(FORM_CAPTIONS, _boi.Current.SupplierCode);
            else
                this.Text = FORM_CAPTION;

            // Called after both the filter and the caption are set.
            InvalidateData();
            return true;
        }

        private void ShowInvoice()
        {
            if (base._listGrid.ActiveRow == null)
                return;
            DataRowView drv = base._listGrid.ActiveRow.ListObject as DataRowView;
            if (drv == null)
                return;
            // Only entry rows can be opened. A header row or a missing row makes this a no-op.
            if (drv.DataView.Table.TableName != _listView.Table.Name)
                return;

            int rowid = (int)drv["ID"];
            string caption = string.Format(AppResource.LBL_TITLE_RECEIPT_CARD, drv["Number"], drv["ItemLookupCode"]);

            // Reuses the cached form. If the factory returns null, nothing is shown.
            if (_formInvEntries == null)
                _formInvEntries = Global.FormApp.GetInvoiceLines(false);
            if (_formInvEntries == null)
                return;
            // Open runs only if SetReceiptEntry succeeds, and the dialog is shown only if both
            // return true.
            if (_formInvEntries.SetReceiptEntry(rowid, caption) && _formInvEntries.Open())
                _formInvEntries.ShowDialog();
        }

        /// <summary>
        /// Translates the form's captions into the session's language when the form loads.
        /// </summary>
        private void frmReceiptLines_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
        }
        #endregion Other Methods
    }
}
