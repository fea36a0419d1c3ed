/*
 * Lists offline inventory records in a grid and lets the user add, edit, move them to main
 * inventory, or move them out onto a new invoice-type order. InitForm builds the list query from
 * SQL_QUERY, and LayOutGrid labels and sizes the columns once data arrives. LayoutForm adds three
 * ribbon buttons that ToolbarClicked routes to TransferToMain, PerformTransferOut and
 * SelectAllRows. The selection handlers and CheckRows turn those buttons on or off based on access
 * rights, grid contents and whether selected rows already carry a transfer number. After each
 * change the code calls Open() to reload the grid, and PerformTransferOut raises a session event
 * for each transferred record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.Properties;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using BOFactory = MELDADEX.APP.Core.Shared.BusinessRules.BOFactory;
using System.Linq;

namespace MELDADEX.POP
{
    public partial class frmOfflineInventory : frmBaseList
    {
        #region Variables

        /// <summary>
        /// Column list for the offline inventory query; {0} receives the optional SyncGuid column
        /// from InitForm. For serialized rows, Description appends the serial numbers. S/N 3
        /// appears only when SerialNumber2 and SerialNumber3 are both non-empty, so an item with
        /// serials "A", "", "C" shows "Desc - S/N 1: A". Quantity subtracts any received amount
        /// from POD_OrderEntry, treating no match as 0 (10 offline, 4 received gives 6). Transfer#
        /// prefers the POD_Order number over the PurchaseOrder number, and both are joined on
        /// A.PurchaseOrderID.
        /// </summary>
        private const string SQL_QUERY =
            "Item.ID as ItemID,A.ID,Item.ItemLookupCode,  case when Serial.ID>0 " +
            "then  case when Serial.SerialNumber2 <> '' and Serial.SerialNumber3 <> '' then  " +
            "Item.Description + ' - S/N 1: ' + Serial.SerialNumber + ' - S/N 2: ' + Serial.SerialNumber2 + ' - S/N 3: ' + Serial.SerialNumber3  " +
            "when Serial.SerialNumber2 <> '' then  Item.Description + ' - S/N 1: ' + Serial.SerialNumber + ' - S/N 2: ' + Serial.SerialNumber2  " +
            "else  Item.Description + ' - S/N 1: ' + Serial.SerialNumber End  else Item.Description End as Description,  " +
            "(A.Quantity - ISNULL(POD_OrderEntry.QtyReceived, 0)) as Quantity, ReasonCode.Code + ' - ' + ReasonCode.Description as ReasonCode ,  " +
            "ISNULL(POD_Order.Number,PurchaseOrder.PONumber) as Transfer#,  " +
            "Serial.SerialNumber as SerialNumber1,Serial.SerialNumber2,Serial.SerialNumber3,Serial.ID as SerialID,  " +
            "A.Date, POD_Order.ID as PODID " +
            "{0} " +
            "FROM InventoryOffline A INNER JOIN Item ON A.ItemID = Item.ID  " +
            "LEFT OUTER JOIN ReasonCode ON A.ReasonCodeID = ReasonCode.ID   LEFT OUTER JOIN Serial ON A.DetailID = Serial.ID  " +
            "LEFT OUTER JOIN PurchaseOrder ON PurchaseOrder.ID = A.PurchaseOrderID   LEFT OUTER JOIN POD_Order ON POD_Order.ID = A.PurchaseOrderID " +
            "LEFT OUTER JOIN POD_OrderEntry ON POD_OrderEntry.InventoryOfflineID = A.ID ";

        /// <summary>
        /// Item picker opened by AddRow; a new instance is created on each call.
        /// </summary>
        private frmCreateItemList _fItemList;
        /// <summary>
        /// Item card, created lazily by InitCreateItemForm and disposed in FormUnloaded.
        /// </summary>
        private frmCreateItem _formCard;
        /// <summary>
        /// Delivery card, created lazily by InitDelCardForm, reused across transfers and disposed
        /// in FormUnloaded.
        /// </summary>
        private frmOrderDelCard _formDelCard;
        private frmOfflineInvCard _frmOfflineInvCard;
        /// <summary>
        /// Session resolved in the constructor; createJobEditInvOffEdited raises its
        /// offline-inventory event.
        /// </summary>
        private ApplicationSession _appSession;
        /// <summary>
        /// Active row index saved by PerformTransferOut before the grid reloads; it is read again
        /// afterwards to find the order ID.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Business object that runs the matrix lookup, the move to main and the transfer-out
        /// updates.
        /// </summary>
        private OfflineInventory BO;
        private MELDADEX.POP.BO.boOrder bo;
        /// <summary>
        /// Cashier passed to BO.ToMain and to new offline inventory cards.
        /// </summary>
        public int CashierID;
        /// <summary>
        /// When non-zero, InitForm limits the list to the record with this ID.
        /// </summary>
        private int intOfflineInvID = 0;

        /// <summary>
        /// Right key passed to AccessManager.CheckHasViewOnlyAccess when deciding whether the
        /// transfer buttons may be enabled.
        /// </summary>
        protected override string GetManagerRightKey =>
            ManagerRights.InventoryAndPurchase.INV_OFFLINEINVENTORY;

        #endregion

        public frmOfflineInventory()
        {
            // Must run first, because the following lines attach handlers to ultraGrid, which
            // InitializeComponent configures.
            InitializeComponent();

            BO = new OfflineInventory(Global.BRule);

            Text = AppResource.OFFLINEINV_FORM_CAPTION;

            // Both selection and row activation feed the same button-state logic.
            ultraGrid.AfterSelectChange += ultraGrid_AfterSelectChange;
            ultraGrid.AfterRowActivate += UltraGrid_AfterRowActivate;
            _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
            ultraGrid.Click += ultraGrid_Click;
        }

        /// <summary>
        /// Passes null event args, which the selection handler accepts because it reads only the
        /// grid.
        /// </summary>
        private void UltraGrid_AfterRowActivate(object sender, EventArgs e)
        {
            ultraGrid_AfterSelectChange(sender, null);
        }

        /// <summary>
        /// Sets FN_TOMAIN and FN_TROUT from the current selection. Both are enabled only if at
        /// least one row is selected, the user is not view-only, and no selected row has a
        /// Transfer# value. For example, if three rows are selected and the second has Transfer#
        /// 1005, both buttons end up disabled. With no AccessManager, rights are not checked.
        /// </summary>
        private void ultraGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            _toolBar.Tools["FN_TOMAIN"].SharedProps.Enabled = ultraGrid.Selected.Rows.Count > 0
                                    && (AccessManager == null || (!AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));
            _toolBar.Tools["FN_TROUT"].SharedProps.Enabled = ultraGrid.Selected.Rows.Count > 0
                                    && (AccessManager == null || (!AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));

            // With nothing selected, the buttons stay disabled from the lines above.
            if (ultraGrid.Selected.Rows.Count == 0) return;
            bool multiSelect = true;
            foreach (UltraGridRow dr in ultraGrid.Selected.Rows)
            {
                // A selected row without cells ends the scan; the decision then uses the result
                // gathered so far.
                if (dr.Cells == null)
                {
                    break;
                }
                string transfer = Convert.ToString(dr.Cells["Transfer#"].Value);
                if (String.IsNullOrEmpty(transfer))
                    multiSelect = true;
                else
                {
                    // A single row already tied to an order is enough to block both actions, so
                    // the scan stops here.
                    multiSelect = false;
                    break;
                }
            }
            if (multiSelect)
            {
                _toolBar.Tools["FN_TOMAIN"].SharedProps.Enabled = AccessManager == null || (!AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
                _toolBar.Tools["FN_TROUT"].SharedProps.Enabled = AccessManager == null || (!AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
            }
            else
            {
                _toolBar.Tools["FN_TOMAIN"].SharedProps.Enabled = false;
                _toolBar.Tools["FN_TROUT"].SharedProps.Enabled = false;
            }
        }

        protected override void LayoutForm(bool lookup)
        {
            // Runs the base layout first, because the tool keys shown or hidden below ("FltAdd",
            // "RecDel", "RecEdit", ...) are looked up in the base toolbar.
            base.LayoutForm(lookup);

            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;

            _toolBar.Tools["RecDel"].SharedProps.Visible = false;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = false;

            // The custom "FUNC" group is placed at position 1 of the HOME tab.
            var aRibbonGroup = new RibbonGroup("FUNC", "Functions");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, aRibbonGroup);

            // FN_TOMAIN gets only a large image, while the other two also get small ones.
            var functionTool = new ButtonTool("FN_TOMAIN");
            functionTool.SharedProps.Caption = AppResource.LBL_TO_MAIN;
            functionTool.SharedProps.AppearancesLarge.Appearance.Image = Resources.Inventory_Wizard_1_48;

            var functionTool2 = new ButtonTool("FN_TROUT");
            functionTool2.SharedProps.Caption = AppResource.LBL_TRANSFER_OUT;
            functionTool2.SharedProps.AppearancesLarge.Appearance.Image = Resources.transfer_out_2_48;
            functionTool2.SharedProps.AppearancesSmall.Appearance.Image = Resources.transfer_out_2_24;

            var functionTool3 = new ButtonTool("FN_SELALL");
            functionTool3.SharedProps.Caption = AppResource.CMD_SELECT + AppResource.CMD_ALL;
            functionTool3.SharedProps.AppearancesLarge.Appearance.Image = Resources.Select_All_1_48;
            functionTool3.SharedProps.AppearancesSmall.Appearance.Image = Resources.Select_All_1_24;

            // Tools must exist in _toolBar.Tools before the ribbon group can reference them by key
            // on the next line.
            _toolBar.Tools.AddRange(new ToolBase[] { functionTool2, functionTool, functionTool3 });
            aRibbonGroup.Tools.AddToolRange(new string[] { "FN_TOMAIN", "FN_TROUT", "FN_SELALL" });
            aRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
            // Starts a new visual section before "Select All" within the group.
            _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["FN_SELALL"].InstanceProps.IsFirstInGroup = true;


            _toolBar.Tools["RecEdit"].SharedProps.Caption = AppResource.CMD_PROPERTY;
            
            // Keeps the Add command enabled on this list.
            _toolBar.Tools["RecAdd"].SharedProps.Enabled = true;
        }
        /// <summary>
        /// Routes the three custom ribbon keys to this form's actions; every other key goes to the
        /// base list handling.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "FN_TOMAIN":
                    TransferToMain();
                    break;
                case "FN_TROUT":
                    PerformTransferOut();
                    break;
                case "FN_SELALL":
                    SelectAllRows();
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }
        /// <summary>
        /// Builds the list query before loading. A server store type adds A.SyncGuid to the columns
        /// so that TransferToMain can send it; other store types fill {0} with an empty string.
        /// </summary>
        protected override void InitForm()
        {
            var multistore = ApplicationSession.Configuration.StoreType == StoreDatabaseType.Server ? ", A.SyncGuid as SyncGuid " : "";
             var _query = new rrQuery(string.Format(SQL_QUERY, multistore));

            _listView.Query = _query;

            if (intOfflineInvID != 0)
            {
                // Narrows the list to a single offline record when intOfflineInvID was set.
                _listView.Query.Filters = " ID = " + intOfflineInvID;
            }

            _listView.SortColumn = "A.ID";
            _listView.FilterColumn = "Description";

            // Row limit comes from the session's configured maximum for the InventoryOffline
            // table, and WithLimit turns the limit on.
            _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("InventoryOffline");
            _listView.WithLimit = true;

        }

        /// <summary>
        /// Creates the delivery card once and binds it before setting the navigator. Later calls
        /// reuse the same instance until FormUnloaded disposes it.
        /// </summary>
        private void InitDelCardForm()
        {
            if (_formDelCard == null)
            {
                _formDelCard = new frmOrderDelCard
                {
                    RecordOwner = this,
                    DocType = PurchaseOrderType.Invoice
                };
                _formDelCard.SetBinding();
                _formDelCard.Navigator = this;
            }
        }
        /// <summary>
        /// Shows the label wizard modally with the given items and filter.
        /// </summary>
        public void OpenPrintLabelWizard(object items, Dictionary<string, string> filterExpression)
        {
            var wizard = new frmWizard(items);
            wizard.filterExpression = filterExpression;
            wizard.ShowDialog();
        }
        /// <summary>
        /// Opens a drill-down chosen by action type. For ItemTreePricing, item must be an object[]
        /// with a borItem at index 0 and a bool (multi-store flag) at index 1. For ShowReport it
        /// must be a report id string. Action types not listed are ignored.
        /// </summary>
        private void ShowItemDrillDown(object item, ActionType drillDown, Dictionary<string, string> filterExpression)
        {
            switch (drillDown)
            {
                case ActionType.ItemTreePricing:
                    var values = (object[])item;
                    var borItem = (borItem)values[0];
                    var enabledMultiStore = (bool)values[1];
                    var frmItemPrice = new frmItemPrice(borItem, enabledMultiStore);
                    frmItemPrice.OpenRecord(CardFormAction.Edit, borItem.ID);
                    frmItemPrice.ShowDialog();
                    break;
                case ActionType.OpenLabelWizard:
                    OpenPrintLabelWizard(item, filterExpression);
                    break;
                case ActionType.ShowReport:
                    var reportId = (string)item;
                    Global.FormApp.ShowReport(reportId, filterExpression);
                    break;
            }
        }
        /// <summary>
        /// Runs when the grid's layout initializes: it sets sorting and selection, then labels,
        /// sizes or hides each column of the first band.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // Header clicks request multi-column sorting that is handled outside the grid instead
            // of by the grid itself.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
           
                ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
                // The second of the two assignments is the one that takes effect, so a cell click
                // selects the whole row.
                ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // Keeps the Extended row selection set in the designer.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            
            // Listed columns get fixed widths (equal min and max, with the width also kept in
            // Tag). Columns with the Button style raise ultraGrid_ClickCellButton. Any column not
            // listed, such as ID, ItemID, SerialID, PODID or SyncGuid, is hidden and kept out of
            // the column chooser, although the code still reads these cells.
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "ItemLookupCode":
                        column.Header.Caption = AppResource.TENDER_COLUMN_ITEMLOOKUP;
                        column.Width = 200;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        // The button style makes the item code clickable and opens the item card.
                        column.Style = ColumnStyle.Button;
                        break;
                    case "Description":
                        column.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        column.Width = 250;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        break;
                    case "Quantity":
                        column.Header.Caption = AppResource.OFFLINEINV_OFFLINE_QUANTITY;
                        column.Width = 100;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        break;
                    case "ReasonCode":
                        column.Header.Caption = AppResource.SETUP_REASON_CODES;
                        column.Width = 200;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        break;
                    case "Transfer#":
                        column.Width = 100;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        // The button style makes the transfer number clickable and opens the
                        // linked order.
                        column.Style = ColumnStyle.Button;
                        column.Header.Caption = AppResource.COL_TRANSFER;
                        break;
                    case "SerialNumber1":
                        column.Header.Caption = AppResource.OFFLINEINV_SERIALNO_1;
                        break;
                    case "SerialNumber2":
                        column.Header.Caption = AppResource.OFFLINEINV_SERIALNO_2;
                        break;
                    case "SerialNumber3":
                        column.Header.Caption = AppResource.OFFLINEINV_SERIALNO_3;
                        break;
                    case "Date":
                        column.Header.Caption = AppResource.TIMECLOCK_LBL_DATE;
                        // Shows month/day/year with a 24-hour time.
                        column.Format = "MM/dd/yyyy   HH :mm:ss";
                        break;
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
            // Refreshes the ribbon buttons for the newly loaded rows.
            CheckRows();
        }
        /// <summary>
        /// Enables all three custom buttons whenever the grid has any rows, even with no selection.
        /// This overrides the selection-based state, so TransferToMain and PerformTransferOut still
        /// check the selection themselves.
        /// </summary>
        private void CheckRows()
        {
            if (ultraGrid.Rows.Count == 0)
            {
                _toolBar.Tools["FN_TOMAIN"].SharedProps.Enabled = false;
                _toolBar.Tools["FN_TROUT"].SharedProps.Enabled = false;
                _toolBar.Tools["FN_SELALL"].SharedProps.Enabled = false;

            }
            else
            {
                _toolBar.Tools["FN_TOMAIN"].SharedProps.Enabled = true;
                _toolBar.Tools["FN_TROUT"].SharedProps.Enabled = true;
                _toolBar.Tools["FN_SELALL"].SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the offline inventory card for the active row's ID. It skips this when the active
        /// cell is one of the button columns, because ultraGrid_ClickCellButton handles those. The
        /// list is reloaded in either case.
        /// </summary>
        protected override bool EditRow(DataRow dr)
        {
            var success = false;
            if (ultraGrid.ActiveCell == null || (ultraGrid.ActiveCell.Column.Key != "ItemLookupCode" && ultraGrid.ActiveCell.Column.Key != "Transfer#"))
            {

                // ID is the hidden record key and is cast directly to int.
                var drdata = (int)ultraGrid.ActiveRow.Cells["ID"].Value;
                var _frmOrderCard = new frmOfflineInvCard (null);
                if (_frmOrderCard.OpenRecord(CardFormAction.Edit, drdata))
                    if (_frmOrderCard.ShowDialog() == DialogResult.OK)
                    {
                    }
            }
            Open();
            return success;
        }

        protected override bool InitSortOrder()
        {
            // Initial sort is ascending by ItemLookupCode (the false argument means not
            // descending).
            ultraGrid.DisplayLayout.Bands[0].SortedColumns.Add("ItemLookupCode", false);

            lblSearch.Text = String.Format(ResAppText.Text("FRM_LIST_SEARCH1"), AppResource.GRP_ITEM_LOOKUP_CODES);

            return true;
        }

        /// <summary>
        /// Adds an offline inventory record. The user picks an item; service items are refused.
        /// Class, matrix and combo items must resolve to a component through a second picker. The
        /// chosen item is then passed to a new offline inventory card in Add mode, and the list is
        /// reloaded afterwards.
        /// </summary>
        protected override bool AddRow()
        {
            var success = false;

            _fItemList = new frmCreateItemList();

            if (_fItemList.Initialize(GlobalRMS.TableSchema["ItemList"], true))
            {
                _fItemList.StartPosition = FormStartPosition.CenterScreen;
                _fItemList.Open();
                var look = new recLookup();
                if (_fItemList.ShowDialog() == DialogResult.OK)
                {
                    // GetRow fills look, whose ObjectType supplies ItemTypeID and ItemID below.
                    success = _fItemList.GetRow(look);

                    var l = look.ObjectType;
                    var itemtype = (ItemType)Convert.ToInt16(l["ItemTypeID"]);
                    if (itemtype == ItemType.Service)
                    {
                        MessageBox.Show(AppResource.OFFLINE_INV_MSG_NON_INV, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Returns before the reload at the end, so the grid is left as it was.
                        return true;
                    }

                    DataSet dsCompItemsMatrix = null;
                    // Only grouped item types are checked for components; other types keep
                    // dsCompItemsMatrix null.
                    if (itemtype == ItemType.Class || itemtype == ItemType.Matrix || itemtype == ItemType.Combo)
                        dsCompItemsMatrix = BO.checkMatrixItem(Convert.ToInt32(l["ItemID"]));

                    // If components exist, the component picker may replace look with the chosen
                    // component. If that dialog is cancelled, look still holds the parent item
                    // picked first.
                    if (dsCompItemsMatrix != null && dsCompItemsMatrix.Tables[0].Rows.Count > 0)
                    {
                        var frmSerialItem = new frmComponentItemList(ItemType.Matrix, Convert.ToInt32(l["ItemID"]));
                        if (frmSerialItem.Initialize(GlobalRMS.TableSchema["Item"], true))
                        {
                            frmSerialItem.Open();
                            if (frmSerialItem.ShowDialog() == DialogResult.OK)
                            {
                                frmSerialItem.GetRow(look);
                            }
                        }
                    }
                    else
                    {
                        // Reached only when no component rows were found. Because && binds tighter
                        // than ||, this reads as Class, or Matrix, or (Combo with no components),
                        // and in this branch it is true for all three grouped types.
                        if (itemtype == ItemType.Class || itemtype == ItemType.Matrix || itemtype == ItemType.Combo && (dsCompItemsMatrix == null || dsCompItemsMatrix.Tables[0].Rows.Count == 0))
                        {
                            MessageBox.Show(AppResource.MSG_NO_COMPONENTS_TO_SELECT, AppResource.STORE_OPR_MANAGER);
                            return false;
                        }
                    }
                    // Any non-grouped item, or the component chosen above, is opened in a new
                    // offline inventory card in Add mode with the current cashier.
                    var frm = new frmOfflineInvCard (look);
                    frm.CashierID = CashierID;
                    if (frm.OpenRecord(CardFormAction.Add, 0))
                        frm.ShowDialog();
                }
            }
            Open();
            
            // Button state is refreshed after the reload, because the row count may have changed.
            CheckRows();
            return success;
        }
        /// <summary>
        /// Marks every top-level grid row as selected and returns true.
        /// </summary>
        private bool SelectAllRows()
        {
            var success = false;

            foreach (UltraGridRow row in ultraGrid.Rows)
            {
                row.Selected = true;
            }
            success = true;
            return success;
        }

        /// <summary>
        /// Moves the selected records to main inventory after a Yes/No confirmation. Each selected
        /// row adds its ID to a table passed to BO.ToMain with the cashier. On a server store type,
        /// the row's SyncGuid is added too when the query included that column; otherwise SyncGuid
        /// is left empty. The grid reloads even when the user answers No.
        /// </summary>
        private bool TransferToMain()
        {
            var success = false;
            if (ultraGrid.Rows.Count == 0) return false;
            if (ultraGrid.Selected.Rows.Count == 0)
            {
                MessageBox.Show(AppResource.VAL_FOR_ITEMS_TRANS_TO_MAIN, AppResource.STORE_OPR_MANAGER);
                return false;
            }

            var dialogResult = MessageBox.Show(AppResource.OFFLINEINV_TOMAIN_MSG, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                var dsTrans = new DataTable();
                dsTrans.Columns.Add("ID", typeof(int));
                dsTrans.Columns.Add("SyncGuid", typeof(Guid));

                foreach (UltraGridRow row in ultraGrid.Selected.Rows)
                {
                    if (ApplicationSession.Configuration.StoreType == StoreDatabaseType.Server && row.Cells.Exists("SyncGuid")) dsTrans.Rows.Add(row.Cells["ID"].Value, row.Cells["SyncGuid"].Value);
                    else dsTrans.Rows.Add(row.Cells["ID"].Value);
                }
                BO.ToMain(dsTrans, CashierID);
                success = true;
            }

            Open();
            return success;
        }

        /// <summary>
        /// Moves the selected records out onto a new invoice-type order. A table of ID, item,
        /// quantity, lookup code, serials and serial ID is built from the selected rows and handed
        /// to the order card in Add mode. When that dialog returns OK or Retry, every row is marked
        /// with the new order ID and an edited event is raised for it. Retry also reloads the grid
        /// and opens the delivery card. Any other result changes nothing.
        /// </summary>
        private bool PerformTransferOut()
        {
            var success = false;
            var purchaseOrderId = 0;
            if (ultraGrid.Rows.Count == 0) return false;
            if (ultraGrid.Selected.Rows.Count == 0)
            {
                MessageBox.Show(AppResource.VAL_FOR_ITEMS_TRANSFER_OUT, AppResource.STORE_OPR_MANAGER);
                return false;
            }

            var dsTrans = new DataTable();
            dsTrans.Columns.Add("ID", typeof(int));
            dsTrans.Columns.Add("ItemID", typeof(int));
            dsTrans.Columns.Add("Quantity", typeof(double));
            dsTrans.Columns.Add("ItemLookupCode", typeof(string));
            dsTrans.Columns.Add("SerialNo1", typeof(string));
            dsTrans.Columns.Add("SerialNo2", typeof(string));
            dsTrans.Columns.Add("SerialNo3", typeof(string));
            dsTrans.Columns.Add("SerialID", typeof(int));

            // Saves the active row's position before the reload inside the Retry branch changes
            // the grid.
            index = ultraGrid.ActiveRow.Index;
            var offlineInvId = 0;
            for (var i = 0; i < ultraGrid.Selected.Rows.Count; i++)
            {

                // A cell whose text is empty, including a database null, becomes 0 or an empty
                // string. Any other value is cast to the exact column type, so an ID stored as a
                // different numeric type would fail the cast.
                var rowId = string.IsNullOrEmpty(ultraGrid.Selected.Rows[i].Cells["ID"].Value.ToString()) ? 0 : (int)ultraGrid.Selected.Rows[i].Cells["ID"].Value;
                var itemId = string.IsNullOrEmpty(ultraGrid.Selected.Rows[i].Cells["ItemID"].Value.ToString()) ? 0 : (int)ultraGrid.Selected.Rows[i].Cells["ItemID"].Value;
                var quantity = string.IsNullOrEmpty(ultraGrid.Selected.Rows[i].Cells["Quantity"].Value.ToString()) ? 0 : (double)ultraGrid.Selected.Rows[i].Cells["Quantity"].Value;
                var itemLookupCode = string.IsNullOrEmpty(ultraGrid.Selected.Rows[i].Cells["ItemLookupCode"].Value.ToString()) ? "" : (string)ultraGrid.Selected.Rows[i].Cells["ItemLookupCode"].Value;
                var serialNumber1 = string.IsNullOrEmpty(ultraGrid.Selected.Rows[i].Cells["SerialNumber1"].Value.ToString()) ? "" : (string)ultraGrid.Selected.Rows[i].Cells["SerialNumber1"].Value;
                var serialNumber2 = string.IsNullOrEmpty(ultraGrid.Selected.Rows[i].Cells["SerialNumber2"].Value.ToString()) ? "" : (string)ultraGrid.Selected.Rows[i].Cells["SerialNumber2"].Value;
                var serialNumber3 = string.IsNullOrEmpty(ultraGrid.Selected.Rows[i].Cells["SerialNumber3"].Value.ToString()) ? "" : (string)ultraGrid.Selected.Rows[i].Cells["SerialNumber3"].Value;
                var serialId = string.IsNullOrEmpty(ultraGrid.Selected.Rows[i].Cells["SerialID"].Value.ToString()) ? 0 : (int)ultraGrid.Selected.Rows[i].Cells["SerialID"].Value;

                dsTrans.Rows.Add(rowId, itemId, quantity, itemLookupCode, serialNumber1, serialNumber2, serialNumber3, serialId);

            }
            var frmOrderCard = new frmOrderCard(PurchaseOrderType.Invoice, dsTrans);
            frmOrderCard.DocType = PurchaseOrderType.Invoice;
            frmOrderCard.setType = true;
            frmOrderCard.NewChanges();
            // Marks the order card as opened from this offline inventory form.
            frmOrderCard._CHECK_INVOFFLINEFORM = true;
            if (frmOrderCard.OpenRecord(CardFormAction.Add, 0))
            {
                purchaseOrderId = 0;
                switch (frmOrderCard.ShowDialog())
                {
                    case DialogResult.Retry:
                        // RmsIDInvOff is the order ID read back from the card after it closes.
                        purchaseOrderId = frmOrderCard.RmsIDInvOff;
                        for (var i = 0; i < dsTrans.Rows.Count; i++)
                        {
                            offlineInvId = Convert.ToInt32(dsTrans.Rows[i]["ID"]);
                            // Links each offline record to the new order, then raises the session
                            // event for it.
                            BO.TransferOut(offlineInvId, purchaseOrderId);
                            createJobEditInvOffEdited(purchaseOrderId, offlineInvId, Convert.ToInt32(dsTrans.Rows[i]["ItemID"]));
                        }
                        Open();
                        // Reads PODID from the row at the position that was active before the
                        // reload, using 0 when the cell is blank, and opens the delivery card for
                        // that order.
                        var poID = string.IsNullOrEmpty(ultraGrid.Rows[index].Cells["PODID"].Text) ? 0 : (int)ultraGrid.Rows[index].Cells["PODID"].Value;
                        InitDelCardForm();
                        if (_formDelCard.OpenRecord(CardFormAction.Edit, poID))
                        {
                            _formDelCard.NewChanges();
                            _formDelCard.NewAfterChanges();
                            _formDelCard.ShowDialog();
                        }
                        success = true;
                        break;
                    case DialogResult.OK:
                        purchaseOrderId = frmOrderCard.RmsIDInvOff;
                        for (var i = 0; i < dsTrans.Rows.Count; i++)
                        {
                            offlineInvId = Convert.ToInt32(dsTrans.Rows[i]["ID"]);
                            BO.TransferOut(offlineInvId, purchaseOrderId);
                            createJobEditInvOffEdited(purchaseOrderId, offlineInvId, Convert.ToInt32(dsTrans.Rows[i]["ItemID"]));
                        }
                        Open();
                        success = true;
                        break;
                }
            }

            return success;
        }

        /// <summary>
        /// Wraps the record ID, order ID and item ID in a ClsTest and raises the session's
        /// offline-inventory-edited event. The other IOfflineInventory properties keep their
        /// default values.
        /// </summary>
        private void createJobEditInvOffEdited(int rmsID, int id, int itemId)
        {
            var offlineInventory = new ClsTest()
                          {
                              ID = id,
                              PurchaseOrderID = rmsID,
                              ItemID = itemId
                          };
            _appSession.RaiseEvent_onOfflineInvEditedAfter(offlineInventory);
        }

        #region InvOff Form

        private void ultraGrid_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the button-style cells: the item code opens the item card, and a non-empty
        /// transfer number opens the linked order. The active row is selected first, so the
        /// selection-based button state follows the click.
        /// </summary>
        private void ultraGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            // Guards the index before selecting the row through the Rows collection.
            if (ultraGrid.Rows.Count > ultraGrid.ActiveRow.Index)
                ultraGrid.Rows[ultraGrid.ActiveRow.Index].Selected = true;
            if (ultraGrid.ActiveCell.Column.Key == "ItemLookupCode")
            {
                InitCreateItemForm();
                // ItemID is a hidden column and is cast directly to int.
                var itemId = (int)ultraGrid.ActiveRow.Cells["ItemID"].Value;
                if (_formCard.OpenDrillDownRecord(itemId))
                    if (_formCard.ShowDialog() == DialogResult.OK)
                    {
                    }
            }
            else if (ultraGrid.ActiveCell.Column.Key == "Transfer#")
            {
                if (!String.IsNullOrEmpty(ultraGrid.ActiveRow.Cells["Transfer#"].Value.ToString()))
                {
                    // A blank PODID means there is no order to open, so the method returns.
                    var postId = String.IsNullOrEmpty(ultraGrid.ActiveRow.Cells["PODID"].Value.ToString()) ? 0 : Convert.ToInt32(ultraGrid.ActiveRow.Cells["PODID"].Value);
                    if (postId == 0) return;
                    var frmOrderCard = new frmOrderCard(PurchaseOrderType.Invoice);
                    frmOrderCard.Navigator = this;
                    frmOrderCard.DocType = PurchaseOrderType.Invoice;
                    frmOrderCard.setType = true;
                    frmOrderCard.NewChanges();
                    if (frmOrderCard.OpenRecord(CardFormAction.Edit, postId))
                    {
                        switch (frmOrderCard.ShowDialog())
                        {
                            // Retry from the order card leads on to the delivery card for the same
                            // order ID.
                            case DialogResult.Retry:
                                InitDelCardForm();
                                if (_formDelCard.OpenRecord(CardFormAction.Edit, postId))
                                {
                                    _formDelCard.NewChanges();
                                    _formDelCard.NewAfterChanges();
                                    if (_formDelCard.ShowDialog() == DialogResult.OK)
                                    {
                                        _formDelCard.NewChanges();
                                    }
                                }
                                break;
                            case DialogResult.OK:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the lazily created item and delivery cards after the base unload, and clears
        /// the fields so the Init methods create new ones if needed.
        /// </summary>
        protected override void FormUnloaded()
        {
            base.FormUnloaded();

            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }

            if (_formDelCard != null)
            {
                _formDelCard.Dispose();
                _formDelCard = null;
            }
        }

        /// <summary>
        /// Creates the item card once and wires it to this list as owner and navigator; later calls
        /// reuse it.
        /// </summary>
        private void InitCreateItemForm()
        {
            if (_formCard == null)
            {
                _formCard = new frmCreateItem();
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }

        /// <summary>
        /// Creates an offline inventory card with no lookup and wires it to this list, but only if
        /// none exists yet.
        /// </summary>
        private void InitOfflineInvForm()
        {
            if (_frmOfflineInvCard == null)
            {
                _frmOfflineInvCard = new frmOfflineInvCard(null);
                _frmOfflineInvCard.RecordOwner = this;
                _frmOfflineInvCard.Navigator = this;
            }
        }
        #endregion Invoice Card Form

        /// <summary>
        /// Private IOfflineInventory used only to carry IDs in the session event.
        /// createJobEditInvOffEdited fills just ID, PurchaseOrderID and ItemID.
        /// </summary>
        private class ClsTest : IOfflineInventory
        {
            public int ID { get; set; }
            public int StoreID { get; set; }
            public int ItemID { get; set; }
            public int DetailID { get; set; }
            public int ReasonCodeID { get; set; }
            public double Quantity { get; set; }
            public string Comment { get; set; }
            public int PurchaseOrderID { get; set; }
            public DateTime Date { get; set; }
            public string SyncGuid { get; set; }
        }
    }
}
