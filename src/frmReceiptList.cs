/*
 * Lists posted receipts or shipments from POD_Receipt, left-joined to supplier and purchaser so
 * each row shows their codes, and lets the user filter, open, print or trace them to their order.
 * InitForm builds the base query, and a SetReceipt overload then narrows it by document type and,
 * optionally, by one order before reloading. SetReceipt stores the document type and order; later
 * steps read them. Editing reuses one cached card form in view mode. Printing reuses one cached BO
 * to load each selected row and copy it into a temporary receipt that is sent to the report
 * engine.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Shared;

using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// <b>List of posted receipts/shipments.</b>
    /// This form provides the list of POD_Receipt records. Use this function when you need to review, filter mass of posted order records.
    /// </summary>
    /// <remarks>
    ///   <list type="table">
    ///     <listheader>
    ///       <term>File</term>
    ///       <description>POP_Receipt_List.cs</description>
    ///     </listheader>
    ///     <item>
    ///       <term>Form Ref</term>
    ///       <description>F313</description>
    ///     </item>
    ///     <item>
    ///       <term>Related</term>
    ///       <description>-</description>
    ///     </item>
    ///     <item>
    ///       <term>Table</term>
    ///       <description>POD_Receipt</description>
    ///     </item>
    ///     <item>
    ///       <term>Class</term>
    ///       <description>frmReceiptList</description>
    ///     </item>
    ///   </list>
    /// </remarks>
    public class frmReceiptList : frmBaseList
    {
        /// <summary>
        /// The required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The user defined tool button
        /// </summary>
        private ButtonTool tbbOrder;

        /// <summary>
        /// Window captions chosen in SetReceipt: CAPTION2 when the type is Shipment, CAPTION1 for
        /// every other type.
        /// </summary>
        private const string FORM_CAPTION1 = "Posted Receipts";
        private const string FORM_CAPTION2 = "Posted Shipments";

        /// <summary>
        /// The card form.
        /// </summary>
        private frmReceiptCard _formCard = null;

        /// <summary>
        /// The SQL query
        /// </summary>
        private const string SQL_QUERY =
			"A.ID, A.OrderID, A.Number, A.Status, " +
			"A.SupplierID, CASE WHEN (Supplier.Code IS NULL AND A.SupplierID <> 0) THEN CAST(A.SupplierID AS nvarchar) ELSE Supplier.Code END AS SupplierCode, " +
			"A.SupplierDelNo, A.SupplierDelDate, A.DatePosted, A.OrderDate, A.Reference, " +
			"A.PurchaserID, CASE WHEN (POA_Purchaser.Code IS NULL AND A.PurchaserID <> 0) THEN CAST(A.PurchaserID AS nvarchar) ELSE POA_Purchaser.Code END AS PurchaserCode " +
			"FROM POD_Receipt AS A";

		/// <summary>
		/// The SQL query2
		/// </summary>
		private const string SQL_QUERY2 =
			"LEFT OUTER JOIN POA_Purchaser ON A.PurchaserID = POA_Purchaser.ID " +
			"LEFT OUTER JOIN Supplier ON A.SupplierID = Supplier.ID";

        /// <summary>
        /// The order
        /// </summary>
        private boOrder order;

        /// <summary>
        /// The BO
        /// </summary>
        private boReceipt BO;

        /// <summary>
        /// Type of the _doc
        /// </summary>
        private ReceiptType _docType;

        /// <summary>
        /// The _doc initialize
        /// </summary>
        private bool _docInit;

        #region ** overridable methods **
        /// <summary>
        /// Access-rights key this list is checked against, here the posted-receipts history right.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                return ManagerRights.InventoryAndPurchase.History.HIST_POSTED_RCPTS;
            }
        }
        #endregion

        #region ** form and app events **

        /// <summary>
        /// Initializes a new instance of the <see cref="frmReceiptList"/> class.
        /// </summary>
        public frmReceiptList()
        {
            //
            // Required for Windows Form Designer support
            //
            this.components = null;
            // Designer setup must run first, because the steps below use the toolbar and grid it
            // creates.
            this.InitializeComponent();

            this.FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
            MenuManager.CreateOrderToolBarMenu(_toolBar);
            _toolBar.Tools["PRINT"].SharedProps.Visible = true;
            _toolBar.Tools["PRINT"].SharedProps.Caption = AppResource.CMD_PRINT_RECEIPT;

            //add new toolbar tool
            this.tbbOrder = new ButtonTool("HOME");
            // The new tool's key "HOME" is also the ribbon tab name. ToolbarClicked routes this
            // key to ViewSourceDoc.
            this.tbbOrder.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            this.tbbOrder.SharedProps.Caption = AppResource.LBL_ORDER;
            this._toolBar.Tools.Add(this.tbbOrder);
            // Places the tool as the first item of the FUNC group on the HOME tab. SetReceipt
            // later hides that whole group.
            this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools.AddTool("HOME");
            this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["HOME"].InstanceProps.IsFirstInGroup = true;

            //Init RecStatusList
            _listGrid.DisplayLayout.ValueLists.Add("STATUS");
            // The STATUS value list is filled from session text and is attached to the Status
            // column in LayOutGrid, so the grid shows text instead of raw status numbers.
            _listGrid.DisplayLayout.ValueLists["STATUS"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["STATUS"].ValueListItems, Global.Session.TextApp["TBL_RECEIPT_STATUS_OPTION"]);
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is set to null in the constructor, so this check is what keeps
                // Dispose from failing when nothing was added to it.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.pnlGrid.SuspendLayout();
			this.pnlSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Location = new System.Drawing.Point(8, 183);
			this.pnlGrid.Size = new System.Drawing.Size(695, 164);
			// 
			// pnlCommand
			// 
			this.pnlCommand.Location = new System.Drawing.Point(8, 359);
			this.pnlCommand.Size = new System.Drawing.Size(695, 32);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Location = new System.Drawing.Point(8, 347);
			this.pnlEditCard.Size = new System.Drawing.Size(695, 12);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Size = new System.Drawing.Size(695, 30);
			// 
			// ultraGrid
			// 
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid.DisplayLayout.Appearance = appearance8;
			this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance9.BackColor = System.Drawing.SystemColors.Window;
			appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance9;
			appearance10.BackColor = System.Drawing.SystemColors.Highlight;
			appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance10;
			this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy;
			this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance11;
			appearance12.BorderColor = System.Drawing.Color.Silver;
			appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance12;
			this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
			this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.FilterUIProvider;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
			appearance13.BackColor = System.Drawing.SystemColors.Control;
			appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance13.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance13;
			appearance14.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance14;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance15;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
			this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.Group;
			this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
			this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Size = new System.Drawing.Size(695, 164);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 391);
			this.ultraSB.Size = new System.Drawing.Size(711, 20);
			// 
			// frmReceiptList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(711, 411);
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "frmReceiptList";
			this.Load += new System.EventHandler(this.frmReceiptList_Load);
			this.pnlGrid.ResumeLayout(false);
			this.pnlSearch.ResumeLayout(false);
			this.pnlSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion

        /// <summary>
        /// Init internal form properties
        /// </summary>
        protected override void InitForm()
        {
            // Create query
            rrQuery q = new rrQuery(SQL_QUERY);
            // The query text begins at the column list and ends with the FROM clause, and the
            // joins are supplied separately. In the CASE expressions, a SupplierID of 42 with no
            // matching Supplier row shows as "42", while an ID of 0 gives a null code.
            q.Join = SQL_QUERY2;
            q.Related = "Supplier;POA_Purchaser";

            // Quick filtering and the default sort both use Number, backed by the named index.
            // WithLimit is set again by SetReceipt.
            this._listView.Query = q;
            this._listView.FilterColumn = "Number";
            this._listView.SortColumn = "Number";
            this._listView.DatabaseIndex = "IX_POD_Receipt_Number";
            this._listView.WithLimit = true;
        }

        /// <summary>
        /// Layouts the form.
        /// </summary>
        /// <param name="lookup">if set to <c>true</c> [lookup].</param>
        protected override void LayoutForm(bool lookup)
        {
            // The base layout runs first, and the visibility settings below then override it. Add,
            // delete and copy are hidden, which matches the grid's AllowUpdate False setting.
            base.LayoutForm(lookup);

            _toolBar.Tools["RecAdd"].SharedProps.Visible = false;
            _toolBar.Tools["RecDel"].SharedProps.Visible = false;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = false;
            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            _toolBar.Tools["PRINT"].SharedProps.Visible = true;
        }

        /// <summary>
        /// Layouts the grid.
        /// </summary>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs"/> instance containing the event data.</param>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // ExternalSortMulti leaves header-click sorting to the list view's query instead of
            // the grid.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            // Subtracts a fixed 220 pixels for the fixed-width columns, and the five percentage
            // columns each take 20% of the rest. Example: a client width of 695 gives w = 475, so
            // each of those columns starts at 95 before AutoFitStyle resizes them.
            int w = _listGrid.ClientSize.Width - 20 - 40 - 80 - 80;
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                switch (c.Key)
                {
                    case "Number":
                        c.Header.Caption = AppResource.SALESREP_COLUMN_NUMBER;
                        c.Width = Convert.ToInt32(w * (0.2d)); break;

                    case "Status":
                        c.Header.Caption = AppResource.LBL_STATUS;
                        c.ValueList = e.Layout.ValueLists["STATUS"];
                        // Status, DatePosted and OrderDate are locked to one width by setting
                        // MinWidth, MaxWidth and Width together.
                        c.MinWidth = c.MaxWidth = c.Width = 60; break;

                    case "SupplierCode":
                        c.Header.Caption = AppResource.INV_SUPPLIERS;
                        c.Width = Convert.ToInt32(w * (0.2d)); break;

                    case "SupplierDelNo":
                        c.Header.Caption = AppResource.COL_DEL_NO;
                        c.Width = Convert.ToInt32(w * (0.2d)); break;

                    case "DatePosted":
                        c.Header.Caption = AppResource.COL_DATE_POSTED;
                        c.MinWidth = c.MaxWidth = c.Width = 80; break;

                    case "OrderDate":
                        c.Header.Caption = AppResource.ORDERCARD_LBL_ORDERDATE;
                        c.MinWidth = c.MaxWidth = c.Width = 80; break;

                    case "Reference":
                        c.Header.Caption = AppResource.COL_REF;
                        c.Width = Convert.ToInt32(w * (0.2d)); break;

                    case "PurchaserCode":
                        c.Header.Caption = AppResource.MERCH_PURCHASERS;
                        c.Width = Convert.ToInt32(w * (0.2d)); break;

                    // Any other column, for example ID, OrderID, SupplierID and PurchaserID, is
                    // hidden and kept out of the column chooser.
                    default:
                        c.Hidden = true;
                        c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True; break;
                }
            }
        }

        /// <summary>
        /// Releases the form.
        /// </summary>
        protected override void FormUnloaded()
        {
            // Disposes the cached card and clears the field, so the next EditRow builds a fresh
            // card through InitCardForm.
            base.FormUnloaded();

            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }
		#endregion

		#region ** overridable methods **

		/// <summary>
		/// Hard copies the fields of a data row view to a lookup object.
		/// </summary>
		/// <remarks>Used in record lookup.</remarks>
		/// <param name="lookup">The lookup (current form record).</param>
		/// <param name="drv">The row to be lookuped up.</param>
		protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // In lookups the receipt Number acts as the code and the supplier code acts as the
            // name.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Number"]);
            lookup.Name = Convert.ToString(drv["SupplierCode"]);
        }

        /// <summary>
        /// Executes user requested record edition.
        /// </summary>
        /// <param name="dr">The row.</param> 
        protected override bool EditRow(DataRow dr)
        {
            // Get the record's id from current list view
            int id = (int)dr[this._listView.Table.Key];

            // Initialize the card form
            this.InitCardForm();

            // Show the document
            bool returnValue = false;
            // The card opens read-only in View mode. If OpenRecord fails, no dialog is shown and
            // the method returns false.
            if (this._formCard.OpenRecord(CardFormAction.View, id))
                if (this._formCard.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result counts as an edit, and the form layout is then reapplied.
                    returnValue = true;
                    this.LayoutForm(false);
                }

            return returnValue;
        }

        /// <summary>
        /// Toolbar gets clicked (executes user performed action).
        /// </summary>
        /// <param name="e">The event argument.</param>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            // PRINT and HOME are handled here. Every other tool key goes to the base list
            // behaviour.
            switch (e.Tool.Key)
            {
                case "PRINT": this.PrintReceipt(); break;
                case "HOME": this.ViewSourceDoc(); break;

                default: base.ToolbarClicked(e); break;
            }
        }

        #endregion

        #region ** private methods **

        /// <summary>
        /// Initializes the card form.
        /// </summary>
        private void InitCardForm()
        {
            // Initialize the card form (if not already)
            if (this._formCard == null)
            {
                // Created once and reused by later edits until FormUnloaded. The order is passed
                // only at creation, so a later SetReceipt with a different order does not reach an
                // existing card.
                this._formCard = new frmReceiptCard();
                this._formCard.RecordOwner = this;
                this._formCard.Navigator = this;
                this._formCard.SetOrder(order);
            }
        }

		#endregion

        /// <summary>
        /// <para>Prepares the list specified by the given receipt type.</para>
        /// </summary>
        /// <param name="rtype">Type of the receipt.</param>
        public bool SetReceiptCheck(ReceiptType rtype)
        {
            // Skips the reload when the same type was already applied successfully. _docInit is
            // set only on the success path of SetReceipt, so a failed call is retried next time.
            if (this._docType == rtype && this._docInit)
                return true;
            else 
                return this.SetReceipt(rtype, null);
        }

        /// <summary>
        /// <para>Prepares the list specified by the given receipt type.</para>
        /// </summary>
        /// <param name="rtype">Type of the receipt.</param>
        /// <param name="parent"></param>
        public bool SetReceipt(ReceiptType rtype, recLookup parent)
        {
            // Returns false when the DocType or OrderID column is missing, in which case nothing
            // changes. It also returns false when an exception is passed to GlobalRMS.HandleError.
            bool returnValue = false;
            try
            {
                rrTableColumn cDocType = this._listView.Table["DocType"];
                rrTableColumn cOrderID = this._listView.Table["OrderID"];

                rrTableColumn cDatePosted = this._listView.Table["DatePosted"];

                if (cDocType != null && cOrderID != null)
                {
                    // Create filter conditions
                    rrFilterConditions flt = new rrFilterConditions();
                    // The system filter always restricts rows to the requested document type. With
                    // a parent, it also restricts them to that order's ID.
                    flt.Add(new rrFilterCondition(cDocType, rrFilterComparisionOperator.Equal, (int)rtype));

                    if (parent != null)
                        flt.Add(new rrFilterCondition(cOrderID, rrFilterComparisionOperator.Equal, parent.ID));

                    this._listView.SystFilters = flt;
                    this._listView.WithLimit = true;

                    // With no parent, the user filter is replaced by DatePosted on or after the
                    // same day one month back; .NET AddMonths clamps to the month's last day when
                    // that day does not exist. With a parent, an existing user filter is left
                    // unchanged.
                    if (parent == null && cDatePosted != null)
                    {
                        this._userflt = new rrFilterConditions();
                        this._userflt.Add(new rrFilterCondition(cDatePosted, rrFilterComparisionOperator.GreaterThanOrEqual, DateTime.Today.AddMonths(-1)));
                    }

                    // Configure look
                    _toolBar.Tools["HOME"].SharedProps.Visible = parent == null;
                    // The HOME tool opens a row's order, so it is shown only for unfiltered lists.
                    _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Visible = false;
                    string s = rtype == ReceiptType.Shipment ? FORM_CAPTION2 : FORM_CAPTION1;
                    // With a parent, the caption is built from the format resource, the type
                    // caption and parent.Code.
                    if (parent != null)
                        this.Text = String.Format(AppResource.LBL_RECEIPT_LIST, s, parent.Code);
                    else
                        this.Text = s;

                    // Reload
                    this.InvalidateData();
                    // Type and init flag are stored only after the reload is requested, so
                    // SetReceiptCheck treats the list as prepared only when this point is reached.
                    returnValue = true;

                    this._docType = rtype;
                    this._docInit = true;
                }
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
            return returnValue;
        }

        /// <summary>
        /// Same steps as the other SetReceipt overload, but it first stores the order. PrintReceipt
        /// copies from that order, and InitCardForm hands it to the card.
        /// </summary>
        public bool SetReceipt(boOrder order, ReceiptType rtype, recLookup parent)
        {
            bool returnValue = false;
            try
            {
                // The order is stored before the column checks, so it stays set even when those
                // checks fail and the method returns false.
                this.order = order;

                rrTableColumn cDocType = this._listView.Table["DocType"];
                rrTableColumn cOrderID = this._listView.Table["OrderID"];

                rrTableColumn cDatePosted = this._listView.Table["DatePosted"];

                if (cDocType != null && cOrderID != null)
                {
                    // Create filter conditions
                    rrFilterConditions flt = new rrFilterConditions();
                    flt.Add(new rrFilterCondition(cDocType, rrFilterComparisionOperator.Equal, (int)rtype));

                    if (parent != null)
                        flt.Add(new rrFilterCondition(cOrderID, rrFilterComparisionOperator.Equal, parent.ID));

                    this._listView.SystFilters = flt;
                    this._listView.WithLimit = true;

                    if (parent == null && cDatePosted != null)
                    {
                        this._userflt = new rrFilterConditions();
                        // Same one-month DatePosted default as the other overload, applied only
                        // when no parent order is given.
                        this._userflt.Add(new rrFilterCondition(cDatePosted, rrFilterComparisionOperator.GreaterThanOrEqual, DateTime.Today.AddMonths(-1)));
                    }

                    // Configure look
                    _toolBar.Tools["HOME"].SharedProps.Visible = parent == null;
                    _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Visible = false;
                    // Shipment selects the shipment caption, and any other type selects the
                    // receipt caption.
                    string s = rtype == ReceiptType.Shipment ? FORM_CAPTION2 : FORM_CAPTION1;
                    if (parent != null)
                        this.Text = String.Format(AppResource.LBL_RECEIPT_LIST, s, parent.Code);
                    else
                        this.Text = s;

                    // Reload
                    this.InvalidateData();
                    returnValue = true;

                    this._docType = rtype;
                    this._docInit = true;
                }
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
            return returnValue;
        }

        /// <summary>
        /// Prints the selected receipts.
        /// </summary>
        private void PrintReceipt()
        {
            // Check
            if (base._listGrid.Selected.Rows.Count == 0)
                return;

            // Create BO if necessary
            this.CreateBO();

            // Create temporary BO
            soReceipt rcp = Global.BRule.DocMngt.CreateReceipt(this._docType);

            // Copy parent and children
            for (int i = 0; i < base._listGrid.Selected.Rows.Count; i++)
            {
                // Each selected row is loaded by its ID into the one reused BO and copied into the
                // temporary receipt. Rows that fail to load are skipped.
                if (this.BO.Load((int)base._listGrid.Selected.Rows[i].Cells["ID"].Value))
                    rcp.Copy(this.order, this.BO);
            }

            // Template must exist!
            if (rcp.IsEmpty)
                return;

            // Convert.ToString on an enum gives its member name, so this matches only the Receipt
            // type and then sets the order type used by the business rules.
            if (Convert.ToString(this._docType) == "Receipt")
                Global.BRule.strOrderType = "OrderReceipt";

            // Ok bye
            using (new WaitCursor())
            {
                // The wait cursor stays only for the duration of the print call and is restored
                // when the using block ends.
                Global.Report.PrintOut(rcp.TemplateName, rcp.Storage, null, Global.BRule);
            }
        }

        /// <summary>
        /// <para>Views the source document for a shipment.</para>
        /// </summary>
        private void ViewSourceDoc()
        {
            // Requires an active row bound to a DataRowView. The OrderID cell is cast straight to
            // int, so it must hold an integer.
            if (base._listGrid.ActiveRow == null)
                return;

            DataRowView drv = base._listGrid.ActiveRow.ListObject as DataRowView;
            if (drv != null)
                Global.FormCard.Order(((int)(drv.Row["OrderID"])));
        }

        /// <summary>
        /// <para>Creates BO if nessesary.</para>
        /// </summary>
        private void CreateBO()
        {
            // Creates the BO only once. Later prints reload it per row instead of making new ones.
            if (this.BO != null)
                return;

            this.BO = Global.BRule.Activator.CreateReceipt(); 
        }

        /// <summary>
        /// Handles the Load event of the frmReceiptList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmReceiptList_Load(object sender, EventArgs e)
        {
            // Runs on Load, so this caption replaces any caption SetReceipt set before the form
            // was shown.
            Global.Session.Translate.TranslateForm(this);
            this.Text = AppResource.HIST_POSTED_RCPTS;
            if (this._listMng != null)
            {
                DataView v = (DataView)this._listMng.List;
                // Edit is enabled only when the bound view allows editing and holds at least one
                // row.
                this._toolBar.Tools["RecEdit"].SharedProps.Enabled = v.AllowEdit && this._listMng.Count > 0;
            }
        }
    }
}
