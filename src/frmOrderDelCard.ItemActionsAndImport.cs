/*
 * Manages the item-line grid of an order or transfer card. Lines are added, edited, viewed and
 * deleted through a shared item card dialog, and serials, quick scan and lookup cards open from
 * their own buttons. It sets up the type combo and which controls show for each document type, and
 * it enables the formula button only on cost or price cells. Import and export go through
 * frmImportExport. ImportNewContent adds a line by looking up the item, checking the supplier and
 * saving the entry, while ImportMatchingContent updates an existing line matched by item lookup
 * code. Most handlers pass errors to GlobalRMS.HandleError so the form stays open, and then return
 * focus to ugItem.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Linq;
using PerpetuumSoft.Framework.Logging;
using MELDADEX.RMS.BO;
using MELDADEX.RMS.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using ClientApp = MELDADEX.APP.ServiceClient;
using AppCommon = MELDADEX.APP.Common;
using Quantifiers = MELDADEX.POP.BO.Quantifiers;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.FormDlg;
using MELDADEX.POP.Forms;
using MELDADEX.POP.Models.ImportExport;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Setting;
using POCommon = MELDADEX.POP.Common;
using POBO = MELDADEX.POP.BO;
using MELDADEX.APP.Core.Shared.Contracts;
#endregion

namespace MELDADEX.POP
{
	#region #Comment Region: frmOrderDelCard

	/// <summary>
	/// Hien thi chi tiet cua mot doi tuong kieu phieu chuyen
	/// </summary>
	public partial class frmOrderDelCard : POP.frmOrderBaseCard
	{
        #region #Comment Sub Region: #Control Region

        /// <summary>
        /// Thuc hien go bo mot dong trong ugItem
        /// </summary>
        private void cmdItemDel_Click(object sender, EventArgs e)
		{
			try
			{
				// Marking the active row as selected lets a row that is only focused be deleted.
				// With nothing active and nothing selected, the method returns before asking the
				// user.
				if (ugItem.ActiveRow != null) ugItem.ActiveRow.Selected = true;
				if (ugItem.Selected.Rows.Count == 0) return;
				// After the user confirms, each pass takes the first selected row, loads the entry
				// behind its ID cell and deletes it with false passed to Delete. The loop ends
				// once the selection is empty.
				if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					while (ugItem.Selected.Rows.Count > 0)
						if (BO.Current.Items.Load((int)ugItem.Selected.Rows[0].Cells["ID"].Value))
							BO.Current.Items.Delete(false);
			}
			catch (CancellException)
			{
				// Huy bo
			}
			catch (Exception Ex)
			{
                // Other errors go to the shared handler instead of leaving the click event.
                GlobalRMS.HandleError(this, Ex);
			}
			// Focus returns to the grid whether the delete ran, was declined or failed.
			ugItem.Select();
		}

        /// <summary>
        /// Writes the committed quantity for one entry in its own transaction on the caller's
        /// connection. The caller owns cn and must open it before calling.
        /// </summary>
        private void UpdateItemQtyCommited(POBO.boOrder bo, SqlConnection cn, double QtyToReceive, int EntryID)
        {
            using (SqlTransaction trans = cn.BeginTransaction())
            {
                try
                {
                    // The update runs through the order's data object with the transaction, so it
                    // commits or rolls back as one unit.
                    bo.BRule.DbApp.DO.RmsOrder.UpdateItemQtyCommited(trans, QtyToReceive, EntryID);
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // On any failure the transaction is rolled back before the exception goes to
                    // the caller, so nothing is committed.
                    trans.Rollback();
                    throw ex;
                }
            }
        }

		/// <summary>
		/// Thuc hien them dong moi vao ugItem
		/// </summary>
		private void cmdItemAdd_Click(object sender, EventArgs e)
		{
			try
			{
                // ID 0 is passed because a new line has no record to load yet.
                EditItemRowOpen(CardFormAction.Add, 0);
			}
			catch (Exception Ex)
			{
                GlobalRMS.HandleError(this, Ex);
			}
			ugItem.Select();
		}

		/// <summary>
		/// Sua mot dong trong ugItem
		/// </summary>
		private void cmdItemEdit_Click(object sender, EventArgs e)
		{
			try
			{
				EditItemRow();
			}
			catch (Exception Ex)
			{
				GlobalRMS.HandleError(this, Ex);
			}
			ugItem.Select();
		}

		/// <summary>
		/// Thuc hien mo form editor voi dong chi dinh
		/// </summary>
		private void EditItemRow()
		{
			UltraGridRow rItem = ugItem.ActiveRow;
			// Without an active row there is nothing to open, so no dialog is shown.
			if (rItem == null) return;
            // On a read-only card the line opens in View mode, so the same dialog cannot change
            // it.
            EditItemRowOpen(ReadOnly ? CardFormAction.View : CardFormAction.Edit, (int)rItem.Cells["ID"].Value);
		}

        /// <summary>
        /// Executes open item card form
        /// </summary>
        private void EditItemRowOpen(CardFormAction action, int ID)
        {
            // The item card is set up before every open, so each open starts from the same state.
            InitItemCardForm();
            // The item card gets this form's LastStamp before it opens the record.
            _formItemCard.LastStamp = LastStamp;
            // The dialog opens only if the record could be opened in the requested mode; a new
            // line it starts in the order is dropped when the card closes without saving it.
            if (_formItemCard.OpenRecord(action, ID) && _formItemCard.ShowDialog() != DialogResult.OK && _formItemCard.Action == CardFormAction.New)
                BO.Current.Items.Delete();
        }

	    /// <summary>
        /// cmdItemScan => Allows non*HQ to make PO
        /// </summary>
        private void cmdItemScan_Click(object sender, EventArgs e)
        {
            // The quick-scan dialog gets the current order, this form and the last stamp. The
            // using block disposes it once it closes.
            using (var scanOrder = new frmOrderQuickScan(CBO, this, 1, _lastStamp, 0))
            {
                scanOrder.ShowDialog();
            }
            // The entry label is rebuilt after scanning, since the scan may have changed the
            // order's lines.
            lblEntriesdetails.Text = GetItemEntryDetails();
        }

        /// <summary>
        /// Executes serial number editing
        /// </summary>
        private void SerialNumberEdit(int? entryID = null)
        {
            try
            {
                // Finds a grid row by its ID cell. It is used when a caller names an entry instead
                // of relying on the active row.
                Func<int, UltraGridRow> searchById = (id) => ugItem.Rows.FirstOrDefault(x => Convert.ToInt32(x.Cells["ID"].Value) == id);
                var rItem = entryID != null ? searchById(entryID.Value) : ugItem.ActiveRow;
                if (rItem == null) return;
                // Loading the entry makes CBOE.Items.Current point at it, and its Serials
                // collection is then given to the editor.
                if (!CBOE.Items.Load((int)rItem.Cells["ID"].Value)) return;
                // The serial editor is built once and reused. SetOrderType is applied again on
                // every call, so the editor always follows the current _docType.
                if (_formSerialCard == null)
                {
                    _formSerialCard = new frmOrderSerialEdit();
                    _formSerialCard.SetOrderType(_docType);
                    _formSerialCard.Init(false);
                }
                _formSerialCard.SetOrderType(_docType);
                if (_formSerialCard.Open(CBOE.Items.Current.Serials))
                {
                    // The row color is refreshed only when the user confirms the serial edit.
                    if (_formSerialCard.ShowDialog() == DialogResult.OK)
                        UpdateOrderEntryColor(rItem);
                    _formSerialCard.CBO.Clear();
					// For each entry ID, serialNumberOnCommitHolder keeps the row's Quantity
					// paired with the editor's QtyBooked, replacing any earlier pair. This runs
					// whether the dialog was confirmed or cancelled.
					serialNumberOnCommitHolder[Convert.ToInt32(rItem.Cells["ID"].Value)] = new Tuple<int, int>(Convert.ToInt32(rItem.Cells["Quantity"].Value), Convert.ToInt32(_formSerialCard.CBO.QtyBooked));
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

		#endregion #Comment Sub Region

		#region #Comment Sub Region: #Event Region

		/// <summary>
		/// Tra ve danh sach mot luoi theo ten danh sach
		/// Khong override trong lop nay
		/// </summary>
		protected override UltraGrid GetSubListByName(string list)
		{
			// A null name gives no grid. The name is lowercased before matching, so ITEM_LIST
			// matches only if it is itself lowercase.
			if (list == null) return null;
			switch (list.ToLower())
			{
				case ITEM_LIST: return ugItem;
				default: return null;
			}
		}

		/// <summary>
		/// Tra ve danh sach mot doi tuong CurrencyManager theo ten danh sach
		/// </summary>
		protected override CurrencyManager GetSubListCmByName(string list)
		{
			// Maps the same list name to the item grid's currency manager, using the same null and
			// lowercase rules.
			if (list == null) return null;
			switch (list.ToLower())
			{
				case ITEM_LIST: return _cmItem;
				default: return null;
			}
		}

		#endregion
		
		/// <summary>
		/// Su kien tra ve Supplier Card tuong ung khi click nut FindList cua txtSupplier
		/// </summary>
		private void txtSupplier_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				// Only the "FL" button opens the supplier card; other editor buttons are ignored
				// here.
				if (e.Button.Key != "FL") return;
				Global.FormCard.Supplier(CBOE.SupplierID);
			}
			catch (Exception Ex)
			{
				GlobalRMS.HandleError(this, Ex);
			}
		}

		/// <summary>
		/// Su kien tra ve Customer Card tuong ung khi click nut FindList cua txtLocation
		/// </summary>
        private void txtLocation_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL") return;
                // The card opens only when the location is a customer; other location types do
                // nothing.
                if (CBOE.LocationType == OrderLocationType.Customer) Global.FormCard.Customer(CBOE.LocationID);
			}
			catch (Exception Ex)
			{
				GlobalRMS.HandleError(this, Ex);
			}
		}

		/// <summary>
		/// Su kien tra ve Purchaser Card tuong ung khi click nut FindList cua txtPurchaser
		/// </summary>
		private void txtPurchaser_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				// The purchaser card opens for the current purchaser ID, only from the "FL"
				// button.
				if (e.Button.Key != "FL") return;
				Global.FormCard.Purchaser(CBOE.PurchaserID);
			}
			catch (Exception Ex)
			{
				GlobalRMS.HandleError(this, Ex);
			}
		}

        /// <summary>
        /// Su kien tra ve paytem
        /// </summary>
        private void txtPayTerm_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                // The pay term card opens for the current pay term ID, only from the "FL" button.
                if (e.Button.Key != "FL") return;
                Global.FormCard.PayTerm(CBOE.PayTermID);
            }
            catch (Exception Ex)
            {
                GlobalRMS.HandleError(this, Ex);
            }
        }

        /// <summary>
        /// Executes to clear all changes and create new 
        /// </summary>
		public void NewAfterChanges()
		{
			// The other store ID is read from the order again and stored both on the entity and in
			// intStoreId.
			CBOE.iOtherStoreId = BO.GetOtherStoreId();
			intStoreId = BO.GetOtherStoreId();
			// The type text follows the order's source: inter-store when another store is set,
			// supplier when a supplier is set. If both are set the supplier wins, because it is
			// checked last.
			if (CBOE.OtherStoreId != 0)
			{
				cmbType.Text = AppResource.LBL_INTER_STORE;
			}
			if (CBOE.SupplierID != 0)
			{
				cmbType.Text = AppResource.ITEMPRICE_LBL_SUPPLIER;
			}
            // Scan is always enabled. On HQ-controlled stores the add, edit, delete and matrix
            // tools copy its state, so they end up enabled as well.
            cmdItemScan.Enabled = true;
            if(Global.Session.Store.IsHQControlled)
            {
                cmdItemAdd.Enabled = cmdItemScan.Enabled;
                cmdItemEdit.Enabled = cmdItemScan.Enabled;
                cmdItemDel.Enabled = cmdItemScan.Enabled;
                tbbMatrix.SharedProps.Enabled = cmdItemScan.Enabled;
            }
		}

        /// <summary>
        /// Executes to create new
        /// </summary>
        public void NewChanges()
        {
            // The type combo is rebuilt from scratch with "Standard" first and selected. The
            // document type decides what is added after it.
            cmbType.Items.Clear();
            string str = "Standard";
            cmbType.Items.Add(str);
            cmbType.SelectedIndex = 0;
            switch (_docType)
            {
                // Purchase orders keep only "Standard", lock the combo and hide both store
                // buttons.
                case PurchaseOrderType.PO:
                    cmbType.Enabled = false;
                    cmdStore.Visible = false;
                    cmdStore2.Visible = false;
                    break;
                case PurchaseOrderType.TransferOut:
                    break;
                // Transfer in relabels the supplier caption as transfer-from and hides the
                // supplier, document-number and purchaser fields. Only HQ-controlled stores get an
                // inter-store choice; other stores get a locked combo.
                case PurchaseOrderType.TransferIn:
                    {
                        lblSupplier.Text = AppResource.COL_CAP_TRANSFER_FROM;
                        cmbLocation.Enabled = false;
                        txtSupplier.Visible = false;
                        lblSupplierDocNo.Visible = false;
                        txtSupplierDocNo.Visible = false;
                        lblPurchaser.Visible = false;
                        txtPurchaser.Visible = false;
                        txtPurchaser2.Visible = false;
                        cmdStore2.Visible = false;
                        if (Global.Session.Store.IsHQControlled)
                        {
                            str = AppResource.LBL_INTER_STORE;
                            cmbType.Items.Add(str);
                            cmdStore.Visible = false;
                            txtSupplier.Visible = false;
                        }
                        else cmbType.Enabled = false;
                        break;
                    }
                // The lot-tracking matrix hides the same fields plus the location and both store
                // buttons. It always adds the lot-matrix supplier choice, after the inter-store
                // choice when there is one, and the combo stays enabled.
                case PurchaseOrderType.LotTrackingMatrixItem:
                    {
                        lblSupplier.Text = AppResource.COL_CAP_TRANSFER_FROM;
                        cmbLocation.Enabled = false;
                        txtSupplier.Visible = false;
                        lblSupplierDocNo.Visible = false;
                        txtSupplierDocNo.Visible = false;
                        lblPurchaser.Visible = false;
                        txtPurchaser.Visible = false;
                        txtPurchaser2.Visible = false;
                        cmdStore2.Visible = false;
                        cmdStore.Visible = false;
                        cmbLocation.Visible = false;
                        if (Global.Session.Store.IsHQControlled)
                        {
                            str = AppResource.LBL_INTER_STORE;
                            cmbType.Items.Add(str);
                            txtSupplier.Visible = false;
                        }
                        str = AppResource.LOTMATRIX_SUPPLIER;
                        cmbType.Items.Add(str);
                        break;
                    }
            }
        }

        /// <summary>
        /// Noi dung tra ve ShipVia tuong ung voi FL button
        /// </summary>
        private void txtShipVia_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                if (e.Button.Key != "FL") return;
                Global.FormCard.ShipVia(CBOE.ShipViaID);
            }
            catch (Exception Ex)
            {
                GlobalRMS.HandleError(this, Ex);
            }

        }

        /// <summary>
        /// Su kien ve khi form item dong lai
        /// </summary>
        private void frmOrderDelCard_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private bool ProcessLotTrackingForTransferOut()
        {
            return true;
        }

        private bool ProcessLotTrackingForTransferIn()
        {
            return true;
        }

        /// <summary>
        /// Executes order transfer card load 
        /// </summary>
        private void frmOrderDelCard_Load(object sender, EventArgs e)
        {
            // Control texts are translated as the form loads.
            Global.Session.Translate.TranslateForm(this);
            if (_docType == PurchaseOrderType.LotTrackingMatrixItem)
            {
            }
        }

		private void chkPrnBarCode_Click(object sender, EventArgs e)
		{
		}


		private void chkPrnBarCode_CheckedChanged(object sender, EventArgs e)
		{
		}

        private void cmdLable_Click(object sender, EventArgs e)
        {
            // With unsaved changes, the label wizard opens only after the user agrees to save the
            // record. Answering No opens nothing.
            if (HasChanges)
            {
                if (MessageBox.Show(AppResource.MSG_PO_SAVE_CHANGES, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.SaveRecord(0);
                    OpenLabelWizard();
                }
            }
            else
                OpenLabelWizard();
        }

        private void OpenLabelWizard()
        {
            // The wizard is set up for this order's document type, ID and number, and shown
            // modally.
            var labelForm = new frmWizard();
            labelForm.LoadForm();
            labelForm.InitScreenForPO(_docType, BO.Current.ID, BO.Current.Number);
            labelForm.ShowDialog();
        }

        /// <summary>
        /// As button GirdSearch was clicked, a GridSearch form of program is launched.
        /// </summary> 
        /// <param name="grid"></param>
        private void GridSearch(UltraGrid grid)
        {
            try
            {
                // The search form is built once for the first grid passed in and then reused. A
                // visible form is brought to the front; a hidden one is shown again.
                if (_formSearch == null)
                {
                    _formSearch = new frmSearch();
                    _formSearch.InitGrid(grid);
                }
                if (_formSearch != null && _formSearch.Visible) _formSearch.Activate();
                else _formSearch.Show();
            }
            catch (Exception)
            {
                // If building or showing the form fails, the cached form is disposed and cleared
                // so the next call starts fresh. The exception is then rethrown.
                if (_formSearch != null)
                {
                    _formSearch.Dispose();
                    _formSearch = null;
                }

                throw;
            }
        }

        private string GetItemEntryDetails()
        {
            string label = string.Empty;
            var itemSum = BO.Storage.Tables["OrderEntry"].Compute("Sum(Quantity)", "");
            if (itemSum == DBNull.Value)
                itemSum = 0;
            // The label counts OrderEntry rows whose EntryType is 2. For example, three such rows
            // give the caption followed by " : 3".
            var itemCount = BO.Storage.Tables["OrderEntry"].Compute("Count(ID)", "EntryType=2");
            
            return label = Convert.ToString(AppResource.ORDERCARD_LBL_ITEMENTRIES + " : " + itemCount);


        }

        private void cmdFormula_Click(object sender, EventArgs e)
        {
            // Only a purchase order with an active row tries to pass that row's unit cost. Every
            // other case shows the plain formula detail.
            if (_docType != PurchaseOrderType.PO)
            {
                //no supplier cost available in other than purchaseorder type
                ShowFormulaDetail(ITEM_LIST);
            }
            else if (ugItem.ActiveRow == null)
            {
                ShowFormulaDetail(ITEM_LIST);
            }
            else
            {
                Hashtable costinfo = new Hashtable();
                try
                {
                    // The cost is added under "Cost(PO Cost)" only when the UnitCost column exists
                    // and holds a value. Errors while reading it are logged, and the plain detail
                    // is shown instead.
                    if (ugItem.ActiveRow.Cells.Exists("UnitCost"))
                    {
                        var supplierCost = ugItem.ActiveRow.Cells["UnitCost"].Value;
                        if (supplierCost != null && supplierCost != DBNull.Value)
                        {
                            costinfo.Add("Cost(PO Cost)", supplierCost);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Logger.WriteError("Error in cmdFormula_Click when get cost value for item. " + exc.Message);
                }

                if (costinfo.Count > 0)
                {
                    try
                    {
                        // Errors while showing the cost-based detail are only logged, so in that
                        // case nothing is displayed.
                        ShowFormulaDetail(ITEM_LIST, costinfo);
                    }
                    catch (Exception exc)
                    {
                        Logger.WriteError("Error in cmdFormula_Click when showing formula detail. " + exc.Message);
                    }
                }
                else
                    ShowFormulaDetail(ITEM_LIST);
            }
        }

        private void ugItem_AfterCellActivate(object sender, EventArgs e)
        {
            // The formula button follows the active cell, and the formula detail is set up only
            // while the button is enabled.
            cmdformula.Enabled = GetFormulaButtonStatus(ITEM_LIST);
            if (cmdformula.Enabled)
                InitializeFormulaDetail(ITEM_LIST);
        }

        protected override bool GetFormulaButtonStatus(string list)
        {
            // Without a grid or an active cell, the base class decides.
            UltraGrid grid = GetSubListByName(list);
            if (grid == null || grid.ActiveCell == null)
                return base.GetFormulaButtonStatus(list);

            // The button is enabled only on UnitCost or NewPrice cells, and only when editing a
            // shipped purchase order is not blocked.
            bool isEnabled = ((grid.ActiveCell.Column.Key.ToString() == "UnitCost" || grid.ActiveCell.Column.Key.ToString() == "NewPrice") && !IsNotAllowChangePOWhenShipped());

            return isEnabled;
        }

        protected override string SetPriceToLable(string list)
        {
            UltraGrid grid = GetSubListByName(list);
            if (grid == null || grid.ActiveCell == null)
                return base.SetPriceToLable(list);

            // The label names the active column: "Cost" for UnitCost, "New Price" for NewPrice,
            // and empty for any other column.
            string priceLable = "";
            if (grid.ActiveCell.Column.Key.ToString() == "UnitCost")
                priceLable = "Cost";
            else if (grid.ActiveCell.Column.Key.ToString() == "NewPrice")
                priceLable = "New Price";

            return priceLable;
        }
        /// <summary>
        /// Editing is blocked only for a purchase order with status Shipped while
        /// DoNotAllowChangePOWhenShipped is on. Any exception while reading these values gives
        /// false, so editing stays allowed.
        /// </summary>
        public bool IsNotAllowChangePOWhenShipped()
        {
            bool isNotAllow = false;
            try
            {
                if (_docType == PurchaseOrderType.PO && BO.BRule.Session.Config.DoNotAllowChangePOWhenShipped && BO.Current.OrderStatus == POAndTransferOrderStatus.Shipped)
                {
                    isNotAllow = true;
                }
            }
            catch (Exception)
            {

            }
            return isNotAllow;
        }
        private void cmdExportItems_Click(object sender, EventArgs e)
        {
            // Both dialogs get the item grid, the document type, this form and whether landed cost
            // may be shown. The using block disposes them after the modal session.
            using (var dlg = new frmImportExport(DialogType.ExportFile, ugItem, CBOE.DocType, this, true, CanViewLandedCost()))
            {
                dlg.ShowDialog(this);
            }
        }

        private void cmdImportItems_Click(object sender, EventArgs e)
        {
            using (var dlg = new frmImportExport(DialogType.ImportFile, ugItem, CBOE.DocType, this, true, CanViewLandedCost()))
            {
                dlg.ShowDialog(this);
            }
        }

		/// <summary>
		/// Clear grid.
		/// </summary>
		public override void ClearDataGrid()
		{
			// Rows are removed from the front of the grid until it is empty, one DeleteItem call
			// per pass.
			if (ugItem.Rows.Count > 0)
			{
				do
				{
					DeleteItem(ugItem.Rows[0]);
				} while (ugItem.Rows.Count > 0);
			}
		}

		private void DeleteItem(UltraGridRow row)
		{
			try
			{
				// Each row's entry is loaded by ID and deleted with true and false passed to
				// Delete. Errors are reported for that row instead of being thrown to the caller.
				if (BO.Current.Items.Load((int)row.Cells["ID"].Value))
					BO.Current.Items.Delete(true, false);
			}
			catch (CancellException)
			{
				// Huy bo
			}
			catch (Exception Ex)
			{
                GlobalRMS.HandleError(this, Ex);
			}
		}
		public override int ImportContent(PurchaseOrderEntry entry, string ilc, int quantityOrderded = 1)
		{
			// Import on this card goes through ImportMatchingContent, which updates an existing
			// line instead of adding one.
			return ImportMatchingContent(entry, ilc);
		}
		public override string  GetItemCode(string ilcOrAlias)
		{
			var itemcode = string.Empty;
			// A separate connection is opened just for the lookup and closed after it. The first
			// matching row's ItemLookupCode is returned, or an empty string when nothing matches
			// the code or alias.
			SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			DataSet dtItems = GlobalRMS.DbRms.DO.CommandItems.GetItemByItemLookupCodeOrAlias(con, ilcOrAlias);
			con.Close();
			if (dtItems.Tables[0].Rows.Count > 0)
				itemcode = Convert.ToString(dtItems.Tables[0].Rows[0]["ItemLookupCode"]);
			return itemcode;
		}
        /// <summary>
        /// ImportContent
        /// </summary>
		public int ImportNewContent(PurchaseOrderEntry entry, string ilc, int quantityOrderded)
		{
			int retCode=0;
			// The grid's data source is read as a DataSet that holds the OrderEntry table.
			DataSet dsPOE = ugItem.DataSource as DataSet;
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			con.Open();
			DataSet dtItems = GlobalRMS.DbRms.DO.CommandItems.GetItemByItemLookupCodeOrAlias(con, ilc);
			con.Close();
			DataTable dt = dsPOE.Tables["OrderEntry"];

			// Possible results: -1 means the item was not found, -3 means the order's supplier
			// does not carry it, and -2 means the save failed. Any result other than 1 from
			// SetItemIDForImport is passed back as is, and 0 means success.
			if (dtItems.Tables[0].Rows.Count > 0)
			{
				// Supplier IDs are collected from every row returned for the item, skipping rows
				// whose ItemSupplierID is null.
				List<int>  lstSupplierIDs = dtItems.Tables[0].AsEnumerable()
                        .Where(r => r.Field<int?>("ItemSupplierID").HasValue)
                        .Select(r => r.Field<int>("ItemSupplierID"))
                        .Where(id => true)
                        .ToList();


                // For purchase orders and lot matrices with a supplier set, the item must list
                // that supplier. For example, supplier 7 against item suppliers 3 and 5 gives -3.
                if ((BO.Current.DocType == PurchaseOrderType.PO || BO.Current.DocType == PurchaseOrderType.LotTrackingMatrixItem)
					&& BO.Current.SupplierID > 0 && !lstSupplierIDs.Contains(BO.Current.SupplierID))
					return -3; 
				bool isFromStoreToStore = false;
				// Transfer in and lot-tracking matrix lines are treated as store-to-store.
				if (BO.Current.DocType == PurchaseOrderType.TransferIn || BO.Current.DocType == PurchaseOrderType.LotTrackingMatrixItem)
					isFromStoreToStore = true;
				// Init creates the new current line that the following setters fill in.
				BO.Current.Items.Init(Quantifiers.RecordInitOption.Description);
                // Quantity is raised to at least QtyToReceive. For example, Quantity 2 with
                // QtyToReceive 5 imports 5.
                if (entry.Quantity < entry.QtyToReceive)
                {
                    entry.Quantity = entry.QtyToReceive;
                }
				
                // Items flagged DoNotOrder are imported with the committed check off.
                bool chkCommited = !Convert.ToBoolean(dtItems.Tables[0].Rows[0]["DoNotOrder"]);

				int itemId = Convert.ToInt32(dtItems.Tables[0].Rows[0]["ItemID"]);
				
				// The item ID comes from the first lookup row. A result other than 1 stops the
				// import before any field is saved.
				int resultCode = BO.Current.Items.Current.SetItemIDForImport(itemId, entry.Quantity, isFromStoreToStore, chkCommited, entry.UnitCost, true);
				if (resultCode != 1)
				{
					return resultCode;
				}
                BO.Current.Items.Current.ItemRestockLevel = entry.ItemRestockLevel;
                BO.Current.Items.Current.ItemReorderPoint = entry.ItemReorderPoint;
                BO.Current.Items.Current.QtyToReceive = entry.QtyToReceive;
                if(entry.NewPrice.HasValue)
                {
                    BO.Current.Items.Current.NewPrice = entry.NewPrice;
                }
                // If the save fails, the method returns -2 and skips the guidance and landed-cost
                // steps.
                if ( !BO.Current.Items.Save(true) )
				{
					return -2;
				}

				DataTable dtRestoackLevel = null;
				if (dtRestoackLevel == null)
				{
					dtRestoackLevel = new DataTable();
					dtRestoackLevel.Columns.Add("ItemID", typeof(int));
					dtRestoackLevel.Columns.Add("RestockLevel", typeof(double));
					dtRestoackLevel.Columns.Add("ReorderPoint", typeof(double));
					dtRestoackLevel.Rows.Add(itemId, entry.ItemRestockLevel,entry.ItemReorderPoint);
				}
				else
				{
					DataRow[] drRestock = dtRestoackLevel.Select("ItemID=" + itemId);
					if (drRestock.Length > 0)
					{
						foreach (var dr in drRestock)
						{
							dr["RestockLevel"] = entry.ItemRestockLevel;
							dr["ReorderPoint"] = entry.ItemReorderPoint;
						}
					}
					else
					{
						dtRestoackLevel.Rows.Add(itemId, entry.ItemRestockLevel, entry.ItemReorderPoint);
					}
				}

				// After the save, ordering guidance is reloaded for the new line, and then landed
				// cost is recalculated across the order.
				SetRowOrderingGuidance();

				CalculateLandedCost();
			}
			else
			{
				return -1;
			}
			return retCode;
		}

		public int ImportMatchingContent(PurchaseOrderEntry entry, string ilc)
		{
			// The import code, either a lookup code or an alias, is resolved to a lookup code.
			// That code must equal a row's EntryCode exactly.
			string entryCode = GetItemCode(ilc);

			var row = ugItem.Rows.FirstOrDefault(x => Convert.ToString(x.Cells["EntryCode"].Value) == entryCode);
			if (row == null)
			{
				// -5 means no grid line carries this item. Otherwise the result is 0, even when
				// loading the entry fails.
				return -5;
			}
			int retCode=0;
			if (BO.Current.Items.Load((int)row.Cells["ID"].Value))
			{
				
				// The quantity to receive, the serial-button flag and the lot quantity received
				// now are set before the row color is refreshed. The new price changes only when
				// one is supplied, but unit cost is always overwritten.
				BO.Current.Items.Current.SetQtyToReceive(entry.QtyToReceive,false);
				BO.Current.Items.Current.SetIsSNCellButtonClicked(1);
                BO.Current.Items.Current.SetLTQtyReceivingNow(Convert.ToDouble(entry.QtyToReceive));
                UpdateOrderEntryColor(row);
                if (entry.NewPrice.HasValue)
                {
                    BO.Current.Items.Current.SetNewPrice(entry.NewPrice.Value);
                }
                BO.Current.Items.Current.SetUnitCost(Convert.ToDecimal(entry.UnitCost));
            }
			return retCode;
		}

		private void SetRowOrderingGuidance()
		{
			// With no current line there is nothing to fill in, so the method returns.
			if (BO.Current.Items.Current == null)
				return;

			// Per-store GMROI data is loaded for the current line, which fills its
			// OrderingGuidance table.
			BO.Current.Items.LoadGMROI(
				BO.Current.Items.Current.ID,
				GMROIViewOption.PerStore

				);
			if (BO.Current.Items.Current.Item != null)
			{
				var fields = BO.Current.Items.Current.OrderingGuidance.Rows.Cast<DataRow>();
				BO.Current.Items.Current.OnOrder = Convert.ToDouble(GetFieldValue(fields, "On Order"));
				BO.Current.Items.Current.ItemQtyCommitted = Convert.ToDouble(GetFieldValue(fields, "Committed"));
			}
		}

		private object GetFieldValue(IEnumerable<DataRow> rows, string fieldName)
		{
			// Takes the first row whose fieldName column equals the requested name. A blank or
			// whitespace Value is returned as null.
			var val = rows.FirstOrDefault(r => r.Field<string>("fieldName") == fieldName)["Value"].ToString();
			return !string.IsNullOrWhiteSpace(val) ? val : null;
		}

		public override void ClearReceivedEntries()
		{
			// Received entries held on the current order are emptied.
			BO.Current.ReceivedEntries.Clear();
		}
	}

	#endregion #Comment Region
}
