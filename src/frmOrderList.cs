/*
 * Lists purchase orders and transfer-in and transfer-out orders in a grid. The list is filtered by
 * document type, by open or completed state and optionally by one supplier, and it drives the card
 * dialogs and the order business object that act on the chosen rows. SetOrder, or SetOrderCheck,
 * fixes _docType, _docOpen and setOrder, which GetManagerRightKey, LayoutForm, LayOutGrid,
 * PositionChanged and the toolbar captions all read afterwards. Toolbar clicks go through
 * ToolbarClicked to printing, e-mail, delivery, status changes and delivery history, and each of
 * these reads the current row from _listMng. One lazily created boOrder in BO is reused for
 * loading, deleting, printing and status changes, while Global.BRule.CN points at a short-lived
 * SQL connection only during refresh imports and status changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using SelneRia.POS.Receipt;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;

using MELDADEX.APP.Admin.Core;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;

namespace MELDADEX.POP
{
    public class frmOrderList : frmBaseList
    {
        /// <summary>
        /// Built fresh by GetEmailsettings right before each send in EMailOrder; it stays null
        /// until the first e-mail is sent.
        /// </summary>
        private APP.Common.rrSmtpConnection smtp;
        /// <summary>
        /// Owns imgList, so disposing this container in Dispose also releases the image list.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ImageList imgList;

        #region Constructor & Destructor

        /// <summary>
        /// Last part of the caption SetOrder builds, after the status text and the type text.
        /// </summary>
        private const string FORM_CAPTION = "Purchase Orders";
        /// <summary>
        /// Format appended to the caption when SetOrder filters by a supplier; a supplier code
        /// "S01" gives ", Supplier S01".
        /// </summary>
        private const string FORM_CAPTION2 = ", Supplier {0}";
        /// <summary>
        /// Replaced with a new card by every InitCardForm call, so it holds the card from the
        /// latest add, edit, copy or history action; FormUnloaded disposes it.
        /// </summary>
        private frmOrderCard _formCard;
        /// <summary>
        /// Unlike _formCard, created once by InitDelCardForm and then reused for every delivery.
        /// </summary>
        private frmOrderDelCard _formDelCard;

        #region SQL Queries
        /// <summary>
        /// Select list and FROM clause without the SELECT keyword, passed to rrQuery in InitForm.
        /// The CASE expressions fall back to the numeric ID cast to text when the joined row has no
        /// code but the ID is nonzero: SupplierID 42 with no Supplier row shows "42", while
        /// SupplierID 0 leaves the code NULL.
        /// </summary>
        private const string SQL_QUERY =
            "A.ID, A.Number, A.Status, A.DelStatus, A.InvStatus, A.DocSource, A.DocOption, " +
            "A.SupplierID, CASE WHEN (Supplier.Code IS NULL AND A.SupplierID <> 0) THEN CAST(A.SupplierID AS nvarchar) ELSE Supplier.Code END AS SupplierCode, Supplier.SupplierName, " +
            "A.SupplierDocNo,A.AddrTo,A.ShipTo, A.DatePlaced,A.OrderDate, A.RequiredDate, " +
            "A.Reference, A.PurchaserID, " +
            "CASE WHEN (POA_Purchaser.Code IS NULL AND A.PurchaserID <> 0) THEN CAST(A.PurchaserID AS nvarchar) ELSE POA_Purchaser.Code END AS PurchaserCode " +
            "FROM POD_Order AS A WITH (NOLOCK)";

        /// <summary>
        /// Set as the query's Join text in InitForm. Left outer joins keep orders whose purchaser,
        /// supplier or customer row is absent, and the CUSTOMER join only matches when LocationType
        /// is 1.
        /// </summary>
        private const string SQL_QUERY2 =
            @"LEFT OUTER JOIN POA_Purchaser WITH (NOLOCK)  ON A.PurchaserID = POA_Purchaser.ID 
            LEFT OUTER JOIN Supplier WITH (NOLOCK)  ON A.SupplierID = Supplier.ID 
            LEFT OUTER JOIN [CUSTOMER] WITH (NOLOCK) ON [A].[LocationType]=1 AND [A].[LocationID]=[Customer].[ID]";
        #endregion
        /// <summary>
        /// Rights key used by the view-only checks in onFormLoadFinished and LayoutForm. When
        /// setOrder is true (open list) the main inventory and purchase keys are returned, and when
        /// it is false the History keys are returned. Any type other than Order, TransferIn or
        /// TransferOut, for example Return, yields an empty string.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                if (setOrder)
                {
                    switch (_docType)
                    {
                        case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.Order:
                            return APP.Common.ManagerRights.InventoryAndPurchase.INV_PURCHASE_ORDERS;
                        case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn:
                            return APP.Common.ManagerRights.InventoryAndPurchase.INV_TRANSFER_INS;
                        case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut:
                            return APP.Common.ManagerRights.InventoryAndPurchase.INV_TRANSFER_OUTS;
                        default:
                            return "";
                    }
                }
                else
                {
                    switch (_docType)
                    {
                        case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.Order:
                            return APP.Common.ManagerRights.InventoryAndPurchase.History.INV_PURCHASE_ORDERS;
                        case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn:
                            return APP.Common.ManagerRights.InventoryAndPurchase.History.INV_TRANSFER_INS;
                        case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut:
                            return APP.Common.ManagerRights.InventoryAndPurchase.History.INV_TRANSFER_OUTS;
                        default:
                            return "";
                    }
                }
            }
        }

        /// <summary>
        /// Sets default state, builds the toolbar from MenuManager and registers four grid value
        /// lists filled from session text. LayOutGrid later attaches these lists to the status and
        /// source columns by the same keys. _appSession is resolved last, and DelRow and
        /// ChangeStatus raise their order events on it.
        /// </summary>
        public frmOrderList()
        {
            components = null;
            _supplier = null;
            setOrder = false;
            InitializeComponent();
            // Reads Name, so it depends on InitializeComponent having set Name to "frmOrderList"
            // first.
            this.FormName = GetType().Assembly.GetName().Name + "." + Name;

            _toolBar.ImageListSmall = imgList;
            MenuManager.CreateOrderToolBarMenu(_toolBar);
            _toolBar.Tools["HISTORY"].SharedProps.Visible = true;
            _toolBar.Tools["HISTDEL"].SharedProps.Visible = true;
            _toolBar.Tools["DELIVER"].SharedProps.Visible = true;
            // DELIVER starts disabled; PositionChanged enables it only for released or shipped
            // rows whose delivery is not complete.
            _toolBar.Tools["DELIVER"].SharedProps.Enabled = false;
            _toolBar.Ribbon.Tabs["HOME"].Visible = true;
            _toolBar.Ribbon.Tabs["HOME"].Groups["VIEW"].Visible = true;

            // The keys "STATUS", "DELSTAT", "INVSTAT" and "DocSource" must match the lookups in
            // LayOutGrid, or those columns get no value list.
            _listGrid.DisplayLayout.ValueLists.Add("STATUS");
            _listGrid.DisplayLayout.ValueLists["STATUS"].DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            // The text stored under the session key is parsed into the value list items, which map
            // the stored numeric codes to display text and pictures.
            FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["STATUS"].ValueListItems, Global.Session.TextApp["TBL_ORDER_STATUS_OPTION"]);

            _listGrid.DisplayLayout.ValueLists.Add("DELSTAT");
            _listGrid.DisplayLayout.ValueLists["DELSTAT"].DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["DELSTAT"].ValueListItems, Global.Session.TextApp["TBL_ORDER_DELSTATUS_OPTION"]);

            _listGrid.DisplayLayout.ValueLists.Add("INVSTAT");
            _listGrid.DisplayLayout.ValueLists["INVSTAT"].DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["INVSTAT"].ValueListItems, Global.Session.TextApp["TBL_ORDER_INVSTATUS_OPTION"]);

            _listGrid.DisplayLayout.ValueLists.Add("DocSource");
            _listGrid.DisplayLayout.ValueLists["DocSource"].DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            FormHelper.StringToValueListCollection(_listGrid.DisplayLayout.ValueLists["DocSource"].ValueListItems, Global.Session.TextApp["TBL_ORDER_SOURCE"]);
            _appSession = (APP.Core.Shared.ApplicationSession)APP.Core.Shared.ServiceProvider.Instance.GetObject(typeof(APP.Core.Shared.ApplicationSession));
        }
        /// <summary>
        /// Disposes the designer container, and through it imgList, before the base form releases
        /// its own resources.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: the grid refuses add, delete and update, a cell click selects the whole
        /// row, and extended row selection allows several rows to be selected, which PrintOrder
        /// relies on to print a batch of orders.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderList));
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnlGrid.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(584, 155);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 348);
            this.pnlCommand.Size = new System.Drawing.Size(584, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(8, 336);
            this.pnlEditCard.Size = new System.Drawing.Size(584, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(584, 30);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Sets;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(584, 155);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 380);
            this.ultraSB.Size = new System.Drawing.Size(600, 20);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            this.imgList.Images.SetKeyName(1, "");
            this.imgList.Images.SetKeyName(2, "");
            this.imgList.Images.SetKeyName(3, "");
            this.imgList.Images.SetKeyName(4, "");
            // 
            // frmOrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmOrderList";
            this.Text = "Orders";
            this.Load += new System.EventHandler(this.frmOrderList_Load);
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Methods / Events

        /// <summary>
        /// Connects SQL_QUERY and SQL_QUERY2 to the list view. The Related text names the joined
        /// tables, filtering and sorting go on the order Number with the given database index, and
        /// WithLimit keeps the row limit on.
        /// </summary>
        protected override void InitForm()
        {
            rrQuery query = new rrQuery(SQL_QUERY);
            query.Join = SQL_QUERY2;
            query.Related = "Supplier;POA_Purchaser";

            _listView.Query = query;
            _listView.FilterColumn = "Number";
            _listView.SortColumn = "Number";
            _listView.DatabaseIndex = "IX_POD_Order_Number";
            _listView.WithLimit = true;

        }

        /// <summary>
        /// Runs after the base load. Users with global view-only access, or view-only access for
        /// the current rights key, lose item creation, the FUNC group, status changes, delivery and
        /// the ship button.
        /// </summary>
        protected override void onFormLoadFinished()
        {
            base.onFormLoadFinished();

            if (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
            {
                _toolBar.Tools["CreateItem"].SharedProps.Enabled = false;
                _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Visible = false;
                _toolBar.Tools["STATUS"].SharedProps.Enabled = false;
                _toolBar.Tools["DELIVER"].SharedProps.Enabled = false;

                ShowShipButtonTool(false);
            }
        }
        /// <summary>
        /// Called again after every add, edit and delete so the enabled state follows the new row
        /// count. Open lists (setOrder true) enable add when the view allows new rows, and enable
        /// edit and delete only when the view allows them and holds at least one row. History lists
        /// only enable edit. Every case also needs AccessManager to be null, or to grant neither
        /// global nor rights-key view-only access. A _docType outside the three listed types leaves
        /// the enabled states untouched.
        /// </summary>
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);

            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            _toolBar.Tools["PRINT"].SharedProps.Visible = true;
            _toolBar.Tools["EMAIL"].SharedProps.Visible = true;


            if (setOrder)
            {
                switch (_docType)
                {
                    case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.Order:
                        if (_listMng != null)
                        {
                            DataView dv = (DataView)_listMng.List;
                            // Worked case: AllowNew true, AccessManager present, HasViewOnlyAccess
                            // false and the rights check false gives enabled; either view-only
                            // check returning true disables it.
                            _toolBar.Tools["RecAdd"].SharedProps.Enabled = dv.AllowNew && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                            _toolBar.Tools["RecEdit"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                            _toolBar.Tools["RecDel"].SharedProps.Enabled = dv.AllowDelete && _listMng.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                        }

                        break;
                    case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn:
                        if (_listMng != null)
                        {
                            DataView dv = (DataView)_listMng.List;
                            _toolBar.Tools["RecAdd"].SharedProps.Enabled = dv.AllowNew && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                            _toolBar.Tools["RecEdit"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                            _toolBar.Tools["RecDel"].SharedProps.Enabled = dv.AllowDelete && _listMng.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                        }
                        break;

                    case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut:
                        if (_listMng != null)
                        {
                            DataView dv = (DataView)_listMng.List;
                            _toolBar.Tools["RecAdd"].SharedProps.Enabled = dv.AllowNew && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                            _toolBar.Tools["RecEdit"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                            _toolBar.Tools["RecDel"].SharedProps.Enabled = dv.AllowDelete && _listMng.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                        }
                        break;
                }

            }
            else
            {
                switch (_docType)
                {
                    case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.Order:
                        if (_listMng != null)
                        {
                            DataView dv = (DataView)_listMng.List;
                            // In history lists of purchase orders, view-only users see the edit
                            // button named "Properties", and the line below also keeps it disabled
                            // for them.
                            if (AccessManager != null && (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)))
                                _toolBar.Tools["RecEdit"].SharedProps.Caption = "Properties";
                            else
                                _toolBar.Tools["RecEdit"].SharedProps.Caption = "Edit";

                            _toolBar.Tools["RecEdit"].SharedProps.Enabled = _listMng.Count > 0 && dv.AllowEdit && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                        }

                        break;
                    case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn:
                        if (_listMng != null)
                        {
                            DataView dv = (DataView)_listMng.List;

                            _toolBar.Tools["RecEdit"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                        }
                        break;
                    case MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut:
                        if (_listMng != null)
                        {
                            DataView dv = (DataView)_listMng.List;
                            _toolBar.Tools["RecEdit"].SharedProps.Enabled = dv.AllowEdit && _listMng.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Fits the columns to the grid width. W is the client width minus 180 pixels (20 + 80 +
        /// 80), minus another 40 for open lists. With a 600-pixel client on an open list, W = 600 -
        /// 180 - 40 = 380, so Number gets 20% = 76 pixels and AddrTo gets 30% = 114. Status columns
        /// are fixed at 60 pixels and date columns at 80.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // ExternalSortSingle makes a header click report the sort without the grid reordering
            // rows itself, so sorting follows the list view's SortColumn handling.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            int W = _listGrid.ClientSize.Width - 20 - 80 - 80;
            if (_docOpen) W = W - 40;

            foreach (UltraGridColumn C in e.Layout.Bands[0].Columns)
            {
                switch (C.Key)
                {
                    case "Number":
                        C.Width = Convert.ToInt32(W * 0.2);
                        C.Header.Caption = APP.Resources.AppResource.SALESREP_COLUMN_NUMBER;
                        break;

                    case "Status":
                        C.ValueList = e.Layout.ValueLists["STATUS"];
                        // The chained assignment sets width, minimum and maximum to 60, so the
                        // user cannot resize this column.
                        C.Width = C.MaxWidth = C.MinWidth = 60;
                        C.Hidden = false;
                        C.Header.Caption = APP.Resources.AppResource.LBL_STATUS;
                        break;

                    case "DelStatus":
                        C.Header.Caption = APP.Resources.AppResource.COL_CAP_DELVERYSTATUS;
                        C.Width = C.MaxWidth = C.MinWidth = 60;
                        C.ValueList = e.Layout.ValueLists["DELSTAT"];
                        C.Hidden = false;
                        break;

                    case "InvStatus":
                        C.Header.Caption = APP.Resources.AppResource.COL_CAP_INVOICESTATUS;
                        C.Width = C.MaxWidth = C.MinWidth = 60;
                        C.ValueList = e.Layout.ValueLists["INVSTAT"];
                        C.Hidden = false;
                        break;
                    case "DocSource":
                        C.ValueList = e.Layout.ValueLists["DocSource"];
                        C.Header.Caption = APP.Resources.AppResource.COL_ORDER_SOURCE;
                        break;

                    case "DocOption":
                        C.Style = ColumnStyle.CheckBox;
                        C.Header.Caption = APP.Resources.AppResource.COL_MATRIX_LAYOUT;
                        break;
                    case "SupplierCode":
                        C.Header.Caption = APP.Resources.AppResource.COL_SUPPLIER_CODE;
                        break;

                    case "SupplierName":
                        C.Header.Caption = APP.Resources.AppResource.COL_SUPPLIER_NAME;
                        break;

                    case "SupplierDocNo":
                        C.Header.Caption = APP.Resources.AppResource.LBL_ORDER_NO;
                        C.Width = Convert.ToInt32(W * 0.2);
                        break;

                    case "AddrTo":
                        // The same AddrTo column holds the supplier for purchase orders and the
                        // transfer source for transfers, so only its header text changes.
                        if (_docType == MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.Order)
                            C.Header.Caption = APP.Resources.AppResource.ITEMPRICE_LBL_SUPPLIER;
                        else
                            C.Header.Caption = APP.Resources.AppResource.COL_CAP_TRANSFER_FROM;

                        C.Width = Convert.ToInt32(W * 0.3);
                        break;
                    case "ShipTo":
                        C.Header.Caption = APP.Resources.AppResource.ORDERCARD_LBL_SHIPTO;
                        C.Width = Convert.ToInt32(W * 0.3);
                        break;

                    case "DatePlaced":
                        C.Header.Caption = APP.Resources.AppResource.ORDERCARD_LBL_DATEPLACED;
                        C.Width = C.MaxWidth = C.MinWidth = 80;
                        break;

                    case "OrderDate":
                        C.Header.Caption = APP.Resources.AppResource.ORDERCARD_LBL_ORDERDATE;
                        C.Width = C.MaxWidth = C.MinWidth = 80;
                        break;

                    case "RequiredDate":
                        C.Header.Caption = APP.Resources.AppResource.LBL_REQ_DATE;
                        C.Width = C.MaxWidth = C.MinWidth = 80;
                        break;

                    case "Reference":
                        C.Width = Convert.ToInt32(W * 0.2);
                        C.Hidden = false;
                        C.Header.Caption = APP.Resources.AppResource.COL_REF;
                        break;

                    case "PurchaserCode":
                        C.Header.Caption = MELDADEX.APP.Resources.AppResource.MERCH_PURCHASERS;
                        C.Width = 80;
                        break;


                    // Any column not listed, such as ID, SupplierID or PurchaserID, is hidden and
                    // kept out of the column chooser, although PrintOrder and the delete check
                    // still read these cells by key.
                    default:
                        C.Hidden = true;
                        C.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
        }
        /// <summary>
        /// Disposes the card forms kept between actions once the list itself has been unloaded.
        /// </summary>
        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            if (_formCard != null) { _formCard.Dispose(); _formCard = null; }
            if (_formDelCard != null) { _formDelCard.Dispose(); _formDelCard = null; }
        }
        /// <summary>
        /// Fills a lookup from a row for callers of the list in lookup mode: Code takes the order
        /// Number, and Name takes SupplierCode rather than the supplier name.
        /// </summary>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Number"]);
            lookup.Name = Convert.ToString(drv["SupplierCode"]);
        }
        /// <summary>
        /// Opens a new card in AddNew mode with the source row's ID. The dialog result is ignored,
        /// and Open() reloads the list afterwards, so the method always reports success.
        /// </summary>
        protected override bool CopyRow(DataRow dr)
        {
            InitCardForm();

            int ID = (int)dr[_listView.Table.Key];

            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.AddNew : CardFormAction.AddNew, ID))
                if (_formCard.ShowDialog() == DialogResult.OK)
                {

                }

            Open();
            return true;
        }
        /// <summary>
        /// Opens a new card for a new record with ID 0. A Retry result from the card means delivery
        /// was requested, so DeliverOrder runs on the list's current row before the method counts
        /// as a success; OK is also a success, and any other result returns false.
        /// </summary>
        protected override bool AddRow()
        {
            InitCardForm();

            bool ok = false;
            if (_formCard.OpenRecord(CardFormAction.AddNew, 0))
            {
                switch (_formCard.ShowDialog())
                {
                    case DialogResult.Retry:
                        // DeliverOrder reads the list's current position, not the card's record.
                        DeliverOrder();
                        ok = true;
                        break;
                    case DialogResult.OK:
                        ok = true;
                        break;
                }
            }

            // Runs whatever the dialog result, so the button states follow the row count after the
            // card closed.
            LayoutForm(_lookupMode);

            return ok;
        }
        /// <summary>
        /// The card opens in Edit mode only on open lists outside lookup mode; history lists and
        /// lookups get View mode. Retry and OK are handled as in AddRow.
        /// </summary>
        protected override bool EditRow(DataRow dr)
        {
            int ID = (int)dr[_listView.Table.Key];

            InitCardForm();
            bool ok = false;
            if (_formCard.OpenRecord(!_lookupMode && _docOpen ? CardFormAction.Edit : CardFormAction.View, ID))
            {
                _formCard.NewAfterChanges();
                switch (_formCard.ShowDialog())
                {
                    case DialogResult.Retry:
                        DeliverOrder();
                        ok = true;
                        break;
                    case DialogResult.OK:
                        ok = true;
                        break;
                }
            }

            LayoutForm(_lookupMode);
            return ok;
        }
        /// <summary>
        /// Loads the order into the shared BO and deletes it there; if the load fails, nothing is
        /// deleted and false is returned.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            int ID = (int)dr[_listView.Table.Key];

            bool ok = false;

            this.CreateBO();
            if (this.BO.Load(ID, boOrderEditMode.Normal))
            {
                if (APP.Core.Shared.AppSettings.Database.DatabaseType == APP.Core.Shared.Contracts.DatabaseType.MSSqlServer)
                {
                    // Only on SQL Server databases, the deleted event is raised with the order
                    // number before Delete runs, so listeners receive it whatever Delete then
                    // returns.
                    _appSession.RaiseEvent_onOrderDeletedAfter(BO.Current.Number);
                }
                ok = this.BO.Delete();
            }

            LayoutForm(_lookupMode);
            return ok;
        }
        /// <summary>
        /// Delete is allowed only for an active row whose status is Open and whose DocSource is not
        /// SupplierB2B. It reads the grid's ActiveRow, not the selected rows, and shows a
        /// validation message for each refusal.
        /// </summary>
        protected override bool ValidateBeforeDelete()
        {
            UltraGridRow row = ultraGrid.ActiveRow;
            if (row == null) return false;

            // The grid cell holds the numeric status code, which is narrowed to short and then
            // cast to the status enum.
            APP.Core.Shared.Contracts.POAndTransferOrderStatus status = (APP.Core.Shared.Contracts.POAndTransferOrderStatus)Convert.ToInt16(row.Cells["Status"].Value);
            if (status != APP.Core.Shared.Contracts.POAndTransferOrderStatus.Open)
            {
                GlobalRMS.HandleValidation(APP.Resources.AppResource.MSG_ORDER_STATUS_MUST_BE_OPEN_TO_DELETE);
                return false;
            }
            short docSource = Convert.ToInt16(row.Cells["DocSource"].Value);
            if (docSource == Convert.ToInt16(APP.Core.Shared.Contracts.OrderSourceType.SupplierB2B))
            {
                GlobalRMS.HandleValidation(APP.Resources.AppResource.MSG_DELETE_ST_ORDERS);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Refreshes the STATUS, DELIVER and SHIP tools for the new current row on open lists only.
        /// STATUS gets a caption and a Tag, and ToolbarClicked passes the Tag to ChangeStatus as
        /// the target status and the caption as the confirmation text.
        /// </summary>
        protected override void PositionChanged()
        {
            if (_lookupMode || !_docOpen) return;

            CurrencyManager cm = _listMng;
            if (cm == null) return;

            // With no current row (Position -1) both statuses stay Complete, so the default branch
            // below hides STATUS and disables delivery.
            APP.Core.Shared.Contracts.POAndTransferOrderStatus oStatus = APP.Core.Shared.Contracts.POAndTransferOrderStatus.Complete;
            APP.Core.Shared.Contracts.POAndTransferOrderDeliveryStatus dStatus = APP.Core.Shared.Contracts.POAndTransferOrderDeliveryStatus.Complete;
            if (cm.Position >= 0)
            {
                DataView dv = (DataView)cm.List;

                // The (int) unboxing requires the Status and DelStatus columns to hold Int32
                // values.
                oStatus = (APP.Core.Shared.Contracts.POAndTransferOrderStatus)(int)dv[cm.Position].Row["Status"];
                dStatus = (APP.Core.Shared.Contracts.POAndTransferOrderDeliveryStatus)(int)dv[cm.Position].Row["DelStatus"];
            }

            switch (oStatus)
            {
                // An open order offers only Release; delivery and shipping stay off until the
                // order is released.
                case APP.Core.Shared.Contracts.POAndTransferOrderStatus.Open:
                    _toolBar.Tools["DELIVER"].SharedProps.Enabled = false;
                    _toolBar.Tools["STATUS"].SharedProps.Visible = true;
                    _toolBar.Tools["STATUS"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.release_3_48;
                    _toolBar.Tools["STATUS"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.release_3_24;
                    _toolBar.Tools["STATUS"].SharedProps.Caption = APP.Resources.AppResource.LBL_RELEASE;
                    _toolBar.Tools["STATUS"].SharedProps.Tag = APP.Core.Shared.Contracts.POAndTransferOrderStatus.Released;
                    ShowShipButtonTool(false);
                    break;
                // A released order can be delivered and shipped while its delivery is not
                // Complete. STATUS offers a return to Open while delivery is still Open, and
                // Complete for any other delivery status.
                case APP.Core.Shared.Contracts.POAndTransferOrderStatus.Released:

                    _toolBar.Tools["DELIVER"].SharedProps.Enabled = (dStatus != APP.Core.Shared.Contracts.POAndTransferOrderDeliveryStatus.Complete);
                    _toolBar.Tools["STATUS"].SharedProps.Visible = true;
                    ShowShipButtonTool(dStatus != APP.Core.Shared.Contracts.POAndTransferOrderDeliveryStatus.Complete);
                    if (dStatus == APP.Core.Shared.Contracts.POAndTransferOrderDeliveryStatus.Open)
                    {
                        _toolBar.Tools["STATUS"].SharedProps.Caption = APP.Resources.AppResource.COL_OPEN;

                        _toolBar.Tools["STATUS"].SharedProps.Tag = APP.Core.Shared.Contracts.POAndTransferOrderStatus.Open;
                        _toolBar.Tools["STATUS"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.open_1_48;
                        _toolBar.Tools["STATUS"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.open_1_24;
                    }
                    else
                    {
                        _toolBar.Tools["STATUS"].SharedProps.Caption = APP.Resources.AppResource.LBL_COMPLETE;
                        _toolBar.Tools["STATUS"].SharedProps.Tag = APP.Core.Shared.Contracts.POAndTransferOrderStatus.Complete;
                        // Besides SharedProps.Tag, which ToolbarClicked reads, this also sets the
                        // tool's own Tag.
                        _toolBar.Tools["STATUS"].Tag = APP.Core.Shared.Contracts.POAndTransferOrderStatus.Complete;
                        _toolBar.Tools["STATUS"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.complete_2_24;
                        _toolBar.Tools["STATUS"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.complete_2_24;
                    }
                    break;
                // Shipped behaves like Released except that the ship button is always hidden.
                case APP.Core.Shared.Contracts.POAndTransferOrderStatus.Shipped:
                    _toolBar.Tools["DELIVER"].SharedProps.Enabled = (dStatus != APP.Core.Shared.Contracts.POAndTransferOrderDeliveryStatus.Complete);
                    _toolBar.Tools["STATUS"].SharedProps.Visible = true;
                    ShowShipButtonTool(false);
                    if (dStatus == APP.Core.Shared.Contracts.POAndTransferOrderDeliveryStatus.Open)
                    {
                        _toolBar.Tools["STATUS"].SharedProps.Caption = APP.Resources.AppResource.COL_OPEN;

                        _toolBar.Tools["STATUS"].SharedProps.Tag = APP.Core.Shared.Contracts.POAndTransferOrderStatus.Open;
                        _toolBar.Tools["STATUS"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.open_1_48;
                        _toolBar.Tools["STATUS"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.open_1_24;
                    }
                    else
                    {
                        _toolBar.Tools["STATUS"].SharedProps.Caption = APP.Resources.AppResource.LBL_COMPLETE;
                        _toolBar.Tools["STATUS"].SharedProps.Tag = APP.Core.Shared.Contracts.POAndTransferOrderStatus.Complete;
                        _toolBar.Tools["STATUS"].Tag = APP.Core.Shared.Contracts.POAndTransferOrderStatus.Complete;
                        _toolBar.Tools["STATUS"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.complete_2_24;
                        _toolBar.Tools["STATUS"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.complete_2_24;
                    }
                    break;
                // Complete and any other status hide STATUS and switch delivery and shipping off.
                default:
                    _toolBar.Tools["DELIVER"].SharedProps.Enabled = false;
                    _toolBar.Tools["STATUS"].SharedProps.Visible = false;
                    ShowShipButtonTool(false);
                    break;
            }
        }
        /// <summary>
        /// Sends each toolbar key to its action and lets the base form handle the rest. Validation
        /// failures and other errors become messages instead of escaping the click handler, and the
        /// finally block clears Global.BRule.CN on every path.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "PRINT":
                        PrintOrder();
                        break;
                    case "EMAIL":
                        EMailOrder();
                        break;
                    case "DELIVER":
                        DeliverOrder();
                        break;
                    case "STATUS":
                        // A Tag whose text is blank after trimming skips the change;
                        // PositionChanged puts a status value in the Tag.
                        if (e.Tool.SharedProps.Tag.ToString().Trim().Length > 0)
                        {
                            ChangeStatus((APP.Core.Shared.Contracts.POAndTransferOrderStatus)e.Tool.SharedProps.Tag, e.Tool.SharedProps.Caption);
                        }
                        break;
                    // SHIP takes the same path as STATUS, with the target status read from its own
                    // Tag.
                    case "SHIP":
                        if (e.Tool.SharedProps.Tag.ToString().Trim().Length > 0)
                        {
                            ChangeStatus((APP.Core.Shared.Contracts.POAndTransferOrderStatus)e.Tool.SharedProps.Tag, e.Tool.SharedProps.Caption);
                        }
                        break;
                    case "HISTDEL":
                        ShowHistoryDel();
                        break;
                    // For transfer lists, a refresh first imports orders created from stock takes.
                    // The import runs on its own SQL connection set as Global.BRule.CN, and
                    // base.ToolbarClicked then reloads the list so the imported orders appear.
                    case "Refresh":
                        if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn ||
                            _docType == APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut)
                        {
                            using (System.Data.SqlClient.SqlConnection sqlCN = new System.Data.SqlClient.SqlConnection(APP.Core.Shared.AppSettings.Database.ConnectionString))
                            {
                                sqlCN.Open();

                                Global.BRule.CN = sqlCN;
                                joRmsOrder joR = Global.BRule.JobMngt.CreateRmsOrder();
                                joR.ImportOrdersCreatedFromStockTake();

                                sqlCN.Close();
                                Global.BRule.CN = null;
                            }
                        }
                        base.ToolbarClicked(e);
                        break;

                    default:
                        base.ToolbarClicked(e);
                        break;
                }
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            finally
            {
                Global.BRule.CN = null;
            }
        }

        /// <summary>
        /// Prints all selected rows in one report. Rows split on bit 0 of DocOption into
        /// matrix-layout IDs (al) and regular IDs (ar), and only one of the two groups is printed
        /// per call. Each ID is loaded into the shared BO and copied into one document object,
        /// strOrderType is set from the list's type, and the entries may be sorted before
        /// Global.Report prints.
        /// </summary>
        private void PrintOrder()
        {
            if (base._listGrid.Selected.Rows.Count == 0) return;

            System.Collections.ArrayList al = new System.Collections.ArrayList();
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            bool doMatrixPrint;

            for (int i = 0; i < base._listGrid.Selected.Rows.Count; i++)
            {
                // Tests only bit 0 of DocOption: a value of 3 gives 3 & 1 = 1, so the order goes
                // to al (matrix), while 2 gives 0, so it goes to ar.
                if (((int)base._listGrid.Selected.Rows[i].Cells["DocOption"].Value & 1) == 0)
                    ar.Add((int)base._listGrid.Selected.Rows[i].Cells["ID"].Value);
                else
                    al.Add((int)base._listGrid.Selected.Rows[i].Cells["ID"].Value);
            }

            // Worked case: two regular and one matrix order selected; Yes prints only the matrix
            // order, No only the two regular ones, and Cancel prints nothing.
            if (ar.Count > 0 && al.Count > 0)
            {
                DialogResult DR = System.Windows.Forms.MessageBox.Show(APP.Resources.AppResource.ORDERLIST_MESSAGE,
                    APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (DR == DialogResult.Cancel)
                    return;

                doMatrixPrint = (DR == DialogResult.Yes);
            }
            else
                doMatrixPrint = al.Count > 0;

            CreateBO();

            soBase bo;
            if (doMatrixPrint)
            {
                soMatrix bomx = Global.BRule.DocMngt.CreateMatrix(_docType);
                bo = bomx;

                for (int i = 0; i < al.Count; i++)
                    if (this.BO.Load((int)al[i], boOrderEditMode.Normal))
                        bomx.Copy(this.BO);
            }
            else
            {
                soOrder boor = Global.BRule.DocMngt.CreateOrder(_docType);
                bo = boor;

                for (int i = 0; i < ar.Count; i++)
                    if (this.BO.Load((int)ar[i], boOrderEditMode.Normal))
                        boor.Copy(this.BO);
            }

            // The document stays empty when none of the loads succeeded, and printing stops there.
            if (bo.IsEmpty) return;

            if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Order) Global.BRule.strOrderType = "OrderPurchase";
            if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn) Global.BRule.strOrderType = "OrderTransferIn";
            if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut) Global.BRule.strOrderType = "OrderTransferOut";


            using (new WaitCursor())
            {
                // A SortEntries value of 0 keeps the entries' stored order; any other value sorts
                // the OrderEntry view with GetOrderByString.
                if (this.BO.BRule.Session.Config.SortEntries != 0)
                {
                    bo.Storage.Tables["OrderEntry"].DefaultView.Sort = GetOrderByString();
                }
                Global.Report.PrintOut(bo.TemplateName, bo.Storage, null, Global.BRule);
            }

        }

        /// <summary>
        /// Turns the SortEntries setting 1 to 9 into a column of the OrderEntry table and appends
        /// the direction from Ascending, so 6 with Ascending gives "Quantity ASC ". A value outside
        /// 1 to 9 yields only " ASC " or " DESC " without a column, and PrintOrder never calls this
        /// for 0.
        /// </summary>
        private string GetOrderByString()
        {
            string orderByString = "";

            switch (this.BO.BRule.Session.Config.SortEntries)
            {
                case 1:
                    orderByString = "DepartmentName";
                    break;
                case 2:
                    orderByString = "CategoryName";
                    break;
                case 3:
                    orderByString = "UnitCost";
                    break;
                case 4:
                    orderByString = "Description";
                    break;
                case 5:
                    orderByString = "LineDiscRate";
                    break;
                case 6:
                    orderByString = "Quantity";
                    break;
                case 7:
                    orderByString = "EntryCode";
                    break;
                case 8:
                    orderByString = "OrderNumber";
                    break;
                case 9:
                    orderByString = "ItemQtyOnHand";
                    break;
            }

            if (this.BO.BRule.Session.Config.Ascending)
            {
                orderByString += " ASC ";
            }
            else
            {
                orderByString += " DESC ";
            }



            return orderByString;
        }

        /// <summary>
        /// E-mails the current row only, not the whole selection. The matrix or regular document is
        /// chosen from the order's MatrixLayout flag, not from DocOption, and the type text comes
        /// from the order's own DocType. The user can edit the recipient, subject and message in a
        /// dialog, and the report is rendered to an attachment file and sent through an SMTP
        /// connection built fresh for this send.
        /// </summary>
        private void EMailOrder()
        {
            CurrencyManager cm = _listMng;
            if ((cm == null) || (cm.Position < 0)) return;

            DataView dv = (DataView)cm.List;
            int ID = (int)dv[cm.Position][_listView.Table.Key];

            CreateBO();
            if (!this.BO.Load(ID, boOrderEditMode.Normal)) return;

            boOrder.borOrder bor = this.BO.Current;

            soBase bo;
            if (bor.MatrixLayout)
            {
                soMatrix bomx = Global.BRule.DocMngt.CreateMatrix(bor.DocType);
                bo = bomx;
                bomx.Copy(this.BO);
            }
            else
            {
                soOrder boor = Global.BRule.DocMngt.CreateOrder(bor.DocType);
                bo = boor;
                boor.Copy(this.BO);
            }

            if (bo.IsEmpty) return;

            if (bor.DocType == APP.Core.Shared.Contracts.PurchaseOrderType.Order) Global.BRule.strOrderType = "OrderPurchase";
            if (bor.DocType == APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn) Global.BRule.strOrderType = "OrderTransferIn";
            if (bor.DocType == APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut) Global.BRule.strOrderType = "OrderTransferOut";


            using (new WaitCursor())
            {
                try
                {
                    string dfs = bor.Title;
                    string msg = string.Empty;
                    // With no supplier the recipient starts as null, and the dialog receives it to
                    // fill in.
                    string to = bor.Supplier?.Email;
                    // Returning here, inside both the try and the using, still runs the finally
                    // that restores the cursor.
                    if (!FormOnceMgt.OpenSendEmailDialog(ref to, ref dfs, out msg))
                        return;

                    GetEmailsettings();
                    rrConfigSmtp configSmtp = new rrConfigSmtp();


                    this.Cursor = Cursors.WaitCursor;
                    // POFile renders the report to a file and returns the path that is attached to
                    // the message.
                    string AttachmentFile = Global.Report.POFile(bo.TemplateName, bo.Storage, null, bor.Supplier?.Email, bor.Title, null, bor.Number, Global.BRule);
                    configSmtp.Send(smtp, smtp.EMail, to, dfs, msg, AttachmentFile, null);

                    MessageBox.Show(APP.Resources.AppResource.MSG_EMAIL_SENT, APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (ValidationException ex)
                {
                    GlobalRMS.HandleValidation(ex.Message);
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Copies the SMTP settings from the application settings into a new connection object
        /// every call, so changed settings apply to the next e-mail. The first empty credential is
        /// replaced two lines later by one built from the configured user name and password.
        /// </summary>
        private void GetEmailsettings()
        {
            smtp = new APP.Common.rrSmtpConnection();

            smtp.Credential = new System.Net.NetworkCredential();

            // The stored numeric setting is cast to the authentication enum, so it must match one
            // of that enum's values.
            smtp.Authentication = (MELDADEX.APP.Common.SmtpAuthenticationMethod)APP.Core.Shared.AppSettings.SMTPConfiguration.SmtpAuth;
            smtp.Credential = new System.Net.NetworkCredential(APP.Core.Shared.AppSettings.SMTPConfiguration.UserName, APP.Core.Shared.AppSettings.SMTPConfiguration.Password);
            smtp.EMail = APP.Core.Shared.AppSettings.SMTPConfiguration.EmailFrom;
            smtp.Host = APP.Core.Shared.AppSettings.SMTPConfiguration.SmtpHost;
            smtp.Port = APP.Core.Shared.AppSettings.SMTPConfiguration.SmtpPort;
            smtp.RequireSecureConnection = APP.Core.Shared.AppSettings.SMTPConfiguration.RequireSecureConnection;
        }


        /// <summary>
        /// Opens the reused delivery card in Edit mode for the current row. NewChanges and
        /// NewAfterChanges run before the dialog shows, and nothing is shown when OpenRecord fails;
        /// the dialog result is ignored.
        /// </summary>
        private void DeliverOrder()
        {
            CurrencyManager cm = _listMng;
            if ((cm == null) || (cm.Position < 0)) return;

            DataView dv = (DataView)cm.List;
            int ID = (int)dv[cm.Position][_listView.Table.Key];

            InitDelCardForm();

            if (_formDelCard.OpenRecord(CardFormAction.Edit, ID))
            {
                _formDelCard.NewChanges();
                _formDelCard.NewAfterChanges();
                _formDelCard.ShowDialog();
            }
        }


        /// <summary>
        /// Moves the current order to the target status after the user confirms. The order is
        /// loaded on a dedicated connection set as Global.BRule.CN, linked orders are validated,
        /// and the matching BO transition runs. On success the list row is resynced, the history
        /// table is updated, and a completed or edited event is raised.
        /// </summary>
        private void ChangeStatus(APP.Core.Shared.Contracts.POAndTransferOrderStatus status, string statustext)
        {
            CurrencyManager cm = _listMng;
            if ((cm == null) || (cm.Position < 0)) return;

            string text = string.Format(APP.Resources.AppResource.ORDERLIST_ORDER_MSG, statustext);

            // Release adds an extra question before the status text; e.g. statustext "Release"
            // gives the correct-order question followed by the formatted release message.
            if (status == APP.Core.Shared.Contracts.POAndTransferOrderStatus.Released)
            {
                text = APP.Resources.AppResource.ASK_CORRECT_ORDER_MSG + " " + text;
            }



            if (System.Windows.Forms.MessageBox.Show(text, APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                return;


            DataView dv = (DataView)cm.List;
            int ID = (int)dv[cm.Position][_listView.Table.Key];

            CreateBO();
            // CancellException is swallowed silently, while validation, concurrency and SQL errors
            // become messages. Other exceptions propagate to ToolbarClicked, which shows them.
            try
            {
                using (System.Data.SqlClient.SqlConnection sqlCN = new System.Data.SqlClient.SqlConnection(APP.Core.Shared.AppSettings.Database.ConnectionString))
                {
                    sqlCN.Open();
                    Global.BRule.CN = sqlCN;

                    // Returning inside the using still disposes the connection, and the finally
                    // below clears Global.BRule.CN.
                    if (!this.BO.Load(ID, boOrderEditMode.Normal)) return;

                    // A request to reopen an order that refers to another store (nonzero
                    // OtherStoreId) is refused before any change is made.
                    if (status == APP.Core.Shared.Contracts.POAndTransferOrderStatus.Open && this.BO.Current.OtherStoreId != 0)
                    {
                        MessageBox.Show(
                            APP.Resources.AppResource.CANNOT_CHANGE_RELEASED_TRANSFER_MSG,
                            APP.Resources.AppResource.STORE_OPR_MANAGER,
                            MessageBoxButtons.OK);
                        return;
                    }

                    bool ok = false;

                    // Throws a ValidationException to stop the change; the catch below shows its
                    // message and nothing is saved.
                    this.BO.ValidateLinkedOrderBeforeSave();

                    bool isCompletedOrder = (status == APP.Core.Shared.Contracts.POAndTransferOrderStatus.Complete);
                    switch (status)
                    {
                        case APP.Core.Shared.Contracts.POAndTransferOrderStatus.Open:
                            ok = this.BO.Open(false);
                            break;
                        case APP.Core.Shared.Contracts.POAndTransferOrderStatus.Released:
                            ok = this.BO.Release(false);
                            break;
                        case APP.Core.Shared.Contracts.POAndTransferOrderStatus.Complete:
                            // Listeners returning true from the before-event cancel completion:
                            // the cancelled event is raised and ok stays false, so nothing is
                            // synced.
                            if (_appSession.RaiseEvent_OnOrderPostCompletedBefore(this.BO.Current))
                                _appSession.RaiseEvent_OnOrderPostCancelled();
                            else
                                ok = this.BO.Complete(boOrderPostMode.Normal, false);
                            break;
                        case APP.Core.Shared.Contracts.POAndTransferOrderStatus.Shipped:
                            ok = this.BO.Ship(false);
                            break;
                    }

                    if (ok)
                    {
                        // Totals are read from the first Order row after the transition, so the
                        // events below carry the amounts the BO just stored.
                        this.BO.Current.OrderTotalAmount = Convert.ToDecimal(this.BO.Storage.Tables["Order"].Rows[0]["TotalAmount"]);
                        this.BO.Current.OrderTaxAmount = Convert.ToDecimal(this.BO.Storage.Tables["Order"].Rows[0]["TotalTax"]);
                        // Updates the grid row for this ID in place instead of reloading the whole
                        // list.
                        base.SynchRecord(ID);
                        this.BO.BRule.DbApp.DO.RmsOrder.UpdatePOD_OrderUpdateHistory(sqlCN, this.BO.Current.RmsID);
                        if (isCompletedOrder)
                            _appSession.RaiseEvent_OnOrderPostCompleted(this.BO.Current);
                        else
                            _appSession.RaiseEvent_onOrderEditedAfter(this.BO.Current);
                    }
                    sqlCN.Close();
                    Global.BRule.CN = null;
                }
            }
            catch (CancellException)
            {
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (System.Data.DBConcurrencyException)
            {
                GlobalRMS.HandleError(GlobalRMS.DbRms.Session.TextRms["ERR_CONCURRENCY"]);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            finally
            {
                Global.BRule.CN = null;
            }
        }
        /// <summary>
        /// Shows the receipts or shipments recorded for the current row. The lookup carries the
        /// row's ID and Number, the order is loaded into a fresh card's CBO, and the card shows
        /// Return receipts for Return lists and Normal receipts otherwise.
        /// </summary>
        private void ShowHistoryDel()
        {
            CurrencyManager cm = _listMng;
            if ((cm == null) || (cm.Position < 0)) return;

            DataView dv = (DataView)cm.List;
            recLookup c = new recLookup();
            c.ID = (int)dv[cm.Position][_listView.Table.Key];
            c.Code = ((string)dv[cm.Position]["Number"]);
            InitCardForm();
            _formCard.CBO.Load(c.ID, boOrderEditMode.Normal);

            _formCard.ShowHistoryDel(
                _docType == APP.Core.Shared.Contracts.PurchaseOrderType.Return ? APP.Core.Shared.Contracts.ReceiptType.Return : APP.Core.Shared.Contracts.ReceiptType.Normal, c);
        }

        /// <summary>
        /// Builds a new order card on every call, wired to this list as record owner and navigator
        /// and set up with the current type and the open or history flag.
        /// </summary>
        private void InitCardForm()
        {
            _formCard = new frmOrderCard(_docType, null);
            _formCard.RecordOwner = this;
            _formCard.DocType = _docType;
            _formCard.setType = setOrder;
            _formCard.NewChanges();
            _formCard.Navigator = this;
        }
        /// <summary>
        /// Creates and binds the delivery card only on first use, so its DocType is the _docType
        /// current at that moment.
        /// </summary>
        private void InitDelCardForm()
        {
            if (_formDelCard == null)
            {
                _formDelCard = new frmOrderDelCard();
                _formDelCard.RecordOwner = this;
                _formDelCard.DocType = _docType;
                _formDelCard.SetBinding();
            }
        }
        /// <summary>
        /// The null check keeps creation lazy and the ConfirmAction handler attached once, however
        /// many actions call this.
        /// </summary>
        private void CreateBO()
        {
            if (this.BO != null) return;

            this.BO = Global.BRule.Activator.CreateOrder();
            this.BO.ConfirmAction += new ConfirmActionEventHandler(BO_ConfirmAction);
        }

        /// <summary>
        /// Shows the BO's confirmation question only for order numbers whose first two characters
        /// are "OP" or "OH"; for any other number e.Result keeps the value the BO set. Substring(0,
        /// 2) needs the number to have at least two characters.
        /// </summary>
        private void BO_ConfirmAction(object sender, boConfirmActionEventArgs e)
        {
            if (e.Number.Substring(0, 2).Equals("OP") ||
                    e.Number.Substring(0, 2).Equals("OH") )
                e.Result = System.Windows.Forms.MessageBox.Show(e.Message,
                    APP.Resources.AppResource.STORE_OPR_MANAGER,
                    e.Buttons, e.Icon, e.DefaultButton);
        }


        /// <summary>
        /// Skips the reload when the list already shows the same type, open flag and supplier and
        /// has been set once. A null supplier counts as ID 0, so it matches a supplier with ID 0;
        /// otherwise it calls SetOrder without ShowAll.
        /// </summary>
        public bool SetOrderCheck(APP.Core.Shared.Contracts.PurchaseOrderType otype, bool open, recLookup supplier)
        {
            int _id = _supplier == null ? 0 : _supplier.ID;
            int id = supplier == null ? 0 : supplier.ID;

            if (_docType == otype && _docOpen == open && _id == id && _docInit)
                return true;
            else
                return SetOrder(otype, open, supplier, false);
        }

        /// <summary>
        /// Configures the list for one document type and state. The system filter always matches
        /// DocType; open lists exclude Complete and history lists keep only Complete, unless
        /// ShowAll is set. History lists also get a user filter on the order date. Toolbar
        /// visibility, captions and the window caption follow, then the state fields are stored and
        /// InvalidateData reloads the list. Returns false if the table has no DocType or Status
        /// column, or after an error has been reported.
        /// </summary>
        public bool SetOrder(APP.Core.Shared.Contracts.PurchaseOrderType otype, bool open, recLookup supplier, bool ShowAll)
        {
            bool ret = false;
            // Set before the try, so GetManagerRightKey and LayoutForm see the new flag even when
            // the rest fails.
            setOrder = open;

            try
            {
                rrTableColumn typ = _listView.Table["DocType"];
                rrTableColumn sta = _listView.Table["Status"];
                if (typ != null && sta != null)
                {
                    // The integer value of otype indexes the type column's parameter texts; the
                    // status text is taken from index 0 for open lists and from index 5 for
                    // history lists.
                    string _typText = typ.ParamArray[(int)otype];
                    string _staText = sta.ParamArray[open ? 0 : 5];

                    rrFilterConditions f = new rrFilterConditions();
                    f.Add(new rrFilterCondition(typ, rrFilterComparisionOperator.Equal, (int)otype));
                    if (!ShowAll)
                    {
                        if (open)
                            f.Add(new rrFilterCondition(sta, rrFilterComparisionOperator.NotEqual, (int)APP.Core.Shared.Contracts.POAndTransferOrderStatus.Complete));
                        else
                            f.Add(new rrFilterCondition(sta, rrFilterComparisionOperator.Equal, (int)APP.Core.Shared.Contracts.POAndTransferOrderStatus.Complete));
                    }
                    _listView.SystFilters = f;
                    _listView.WithLimit = true;

                    _userflt = new rrFilterConditions();
                    // History lists start limited to orders dated on or after three months before
                    // today's date, and this filter sits in _userflt, separate from the system
                    // filters.
                    if (!open)
                        _userflt.Add(new rrFilterCondition(_listView.Table["OrderDate"], rrFilterComparisionOperator.GreaterEqual, DateTime.Today.AddMonths(-3)));

                    // The non-short-circuit & evaluates both booleans but gives the same result as
                    // &&.
                    if (!_lookupMode & open)
                    {
                        _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
                        _toolBar.Tools["RecDel"].SharedProps.Visible = true;
                        _toolBar.Tools["DELIVER"].SharedProps.Visible = true;
                    }
                    else
                    {
                        _toolBar.Tools["STATUS"].SharedProps.Visible = false;
                        _toolBar.Tools["DELIVER"].SharedProps.Visible = false;
                        ShowShipButtonTool(false);
                    }


                    // These unconditional lines run after the branch above, so RecAdd and RecDel
                    // visibility ends up equal to open either way.
                    _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Visible = open;
                    _toolBar.Tools["RecAdd"].SharedProps.Visible = open;
                    _toolBar.Tools["RecDel"].SharedProps.Visible = open;
                    _toolBar.Tools["RecCopy"].SharedProps.Visible = open;
                    _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
                    if (otype == APP.Core.Shared.Contracts.PurchaseOrderType.Order)
                        _toolBar.Tools["PRINT"].SharedProps.Caption = APP.Resources.AppResource.Print_PO;
                    else if (otype == APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn)
                        _toolBar.Tools["PRINT"].SharedProps.Caption = APP.Resources.AppResource.Print_TI;
                    else if (otype == APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut)
                        _toolBar.Tools["PRINT"].SharedProps.Caption = APP.Resources.AppResource.Print_TO;



                    _docType = otype;
                    // Return and transfer-out lists ship goods, so DELIVER and HISTDEL get
                    // shipping captions and icons; the other types receive.
                    if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Return ||
                        _docType == APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut)
                    {
                        _toolBar.Tools["DELIVER"].SharedProps.Caption = APP.Resources.AppResource.LBL_SHIP;
                        _toolBar.Tools["HISTDEL"].SharedProps.Caption = APP.Resources.AppResource.BTN_SHIPMENTS;
                        _toolBar.Tools["DELIVER"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Delivery_6_24;
                        _toolBar.Tools["DELIVER"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Delivery_6_48;
                    }
                    else
                    {
                        _toolBar.Tools["DELIVER"].SharedProps.Caption = APP.Resources.AppResource.LBL_RECEIVE;
                        _toolBar.Tools["HISTDEL"].SharedProps.Caption = APP.Resources.AppResource.LBL_RECEIPTS;
                        _toolBar.Tools["DELIVER"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Receive_6_24;
                        _toolBar.Tools["DELIVER"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Receive_6_48;
                    }

                    // For example, status text "Open" and type text "Order" give "Open Order
                    // Purchase Orders", and frmOrderList_Load may replace it when the form loads
                    // afterwards.
                    this.Text = string.Format("{0} {1} {2}", _staText, _typText, FORM_CAPTION);

                    // A supplier with ID 0 is treated like no supplier: no supplier condition is
                    // added, the caption suffix is left off, and _supplier is cleared.
                    if (supplier != null && supplier.ID != 0)
                    {
                        f.Add(new rrFilterCondition(_listView.Table["SupplierID"], rrFilterComparisionOperator.Equal, supplier.ID));
                        this.Text += string.Format(FORM_CAPTION2, supplier.Code);
                        _supplier = supplier;
                    }
                    else
                    {
                        _supplier = null;
                    }


                    // The state fields are written only after the filters and toolbar are set up,
                    // and SetOrderCheck compares against them on the next call.
                    _docType = otype;
                    _docOpen = open;
                    _docInit = true;

                    InvalidateData();
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            return ret;
        }

        /// <summary>
        /// Only purchase-order lists react; for transfers and other types the SHIP tool keeps its
        /// current visibility.
        /// </summary>
        public void ShowShipButtonTool(bool isShow)
        {
            if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Order)
            {
                _toolBar.Tools["SHIP"].SharedProps.Visible = isShow;
            }
        }
        #endregion

        #region Internal
        /// <summary>
        /// Shared order business object created lazily by CreateBO and reused by delete, print,
        /// e-mail and status changes, so each load replaces what the previous action left in it.
        /// </summary>
        private boOrder BO;
        private APP.Core.Shared.Contracts.PurchaseOrderType _docType;
        /// <summary>
        /// True for open lists; EditRow, PositionChanged and LayOutGrid read it for edit mode,
        /// toolbar updates and column widths.
        /// </summary>
        private bool _docOpen;
        /// <summary>
        /// Becomes true after the first successful SetOrder; until then SetOrderCheck always
        /// reloads.
        /// </summary>
        private bool _docInit;
        private recLookup _supplier = null;
        /// <summary>
        /// Set from the open argument at the start of SetOrder; it selects the main or History
        /// rights key and the open-list toolbar rules.
        /// </summary>
        private bool setOrder = false;
        private APP.Core.Shared.ApplicationSession _appSession;

        #endregion

        /// <summary>
        /// Translates the form's texts, then, for the three main types, replaces the caption with
        /// the type's title, so a caption SetOrder built before the form loaded is overwritten
        /// here.
        /// </summary>
        private void frmOrderList_Load(object sender, EventArgs e)
        {
            Global.Session.Translate.TranslateForm(this);
            if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Order)
                this.Text = APP.Resources.AppResource.LBL_PURCHASE_ORDER;
            else if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn)
                this.Text = APP.Resources.AppResource.LBL_TRANSFER_IN;
            else if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut)
                this.Text = APP.Resources.AppResource.LBL_TRANSFER_OUT;
        }
    }
}
