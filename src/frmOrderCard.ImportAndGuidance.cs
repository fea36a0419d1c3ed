/*
 * Handles how restock level and reorder point are edited, checked and kept for the lines of a
 * purchase order card, and also covers import/export, ship-to lookup, sorting and the price
 * formula button. Values can arrive from three places: the ordering guidance grid (grdGMROI), the
 * item grid (ugItem) or a file import through ImportContent. Each path rejects a restock level
 * below the reorder point and upserts the accepted pair into the shared table dtItemReorder, keyed
 * by ItemID. UpdateItemTable later writes every pending row to the database and raises one
 * saved-after event. IsItemReorderValueInCorrect is the shared flag that records whether the last
 * check failed.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;
using MELDADEX.POP.FormDlg;
using MELDADEX.POP.Models.ImportExport;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    public partial class frmOrderCard : frmOrderBaseCard
    {
        #region Events
        /// <summary>
        /// Runs each time a guidance cell loses focus. It scans every data row of band 0 for the
        /// restock level and reorder point rows and compares the two values, leaving 0 for any row
        /// it does not find. Example: restock 5 and reorder 10 shows a warning and cancels; restock
        /// 10 and reorder 5 is stored for the active item.
        /// </summary>
        private void grdGMROI_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {

            double restocklevel = 0;
            double reorderpoint = 0;
            // Cleared at the start of every check so an earlier failure does not linger; it is set
            // again only if this check fails.
            IsItemReorderValueInCorrect = false;
            try
            {
                // grdGMROI can be bound to other tables, and only the "Ordering Guidance" table
                // holds these field rows; the cast assumes the DataSource is a DataTable.
                if (!(((System.Data.DataTable)grdGMROI.DataSource).TableName.Equals("Ordering Guidance"))) return;

                foreach (UltraGridRow row in grdGMROI.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                {
                    // The name is lowercased, so "Restock Level" and "RestockLevel" match in any
                    // case; if a field appears twice, the last row's value wins.
                    switch (row.Cells["FieldName"].Value.ToString().ToLower())
                    {
                        case "restock level":
                        case "restocklevel":
                            restocklevel = Convert.ToDouble(row.Cells["Value"].Value);
                            break;
                        case "reorder point":
                        case "reorderpoint":
                            reorderpoint = Convert.ToDouble(row.Cells["Value"].Value);
                            break;
                        default:
                            break;
                    }
                }

                // Only a strictly smaller restock level fails, so equal values such as 6 and 6 are
                // accepted.
                if (restocklevel < reorderpoint)
                {
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.VAL_RESTOCK_LEVEL, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    IsItemReorderValueInCorrect = true;

                    // reset cell value in case wrong value happen
                    if (grdGMROI.ActiveRow.Cells["FieldName"].Value.ToString() == MELDADEX.APP.Resources.AppResource.LOTMATRIX_PREV_RESTOCKLEV
                        || grdGMROI.ActiveRow.Cells["FieldName"].Value.ToString() == MELDADEX.APP.Resources.AppResource.LOTMATRIX_PREV_REORDERPOINT)
                        grdGMROI.ActiveCell.Value = grdGMROI.ActiveCell.OriginalValue;

                    // Cancelling keeps the cell active so the user must correct it, and leaving
                    // edit mode makes the restored original value show.
                    e.Cancel = true;
                    grdGMROI.PerformAction(UltraGridAction.ExitEditMode);
                }
                else if (ugItem.ActiveRow != null && Convert.ToInt32(ugItem.ActiveRow.Cells["EntryID"].Value) > 0)
                {
                    // Values are recorded only for a saved item line (EntryID above 0). Any
                    // existing rows for the item are overwritten; otherwise a row is added in the
                    // column order ItemID, RestockLevel, ReorderPoint.
                    DataRow[] rows = dtItemReorder.Select("ItemID=" + Convert.ToInt32(ugItem.ActiveRow.Cells["EntryID"].Value));
                    if (rows.Length > 0)
                    {
                        foreach (DataRow item in rows)
                        {
                            item["RestockLevel"] = restocklevel;
                            item["ReorderPoint"] = reorderpoint;
                        }
                    }
                    else
                        dtItemReorder.Rows.Add(Convert.ToInt32(ugItem.ActiveRow.Cells["EntryID"].Value), restocklevel, reorderpoint);

                    // Copies the accepted pair into the item grid row so both grids show the same
                    // values.
                    ugItem.ActiveRow.Cells["ItemRestockLevel"].Value = restocklevel;
                    ugItem.ActiveRow.Cells["ItemReorderPoint"].Value = reorderpoint;
                }

            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                // Validation fails
                GlobalRMS.HandleValidation(ex.Message);
            }
        }

        /// <summary>
        /// Starts the pending table empty with the three columns that every upsert in this class
        /// uses. The guidance grid path uses dtItemReorder without a null check, so the table must
        /// exist before that handler runs. The guidance grid is unbound so it shows nothing until
        /// it is reloaded.
        /// </summary>
        private void CreateDataTableItem()
        {
            dtItemReorder = new DataTable();
            dtItemReorder.Columns.Add("ItemID", typeof(int));
            dtItemReorder.Columns.Add("RestockLevel", typeof(double));
            dtItemReorder.Columns.Add("ReorderPoint", typeof(double));

            grdGMROI.DataSource = null;
        }

        /// <summary>
        /// Flushes the pending values. Each pending row is written only if its ItemID still matches
        /// an EntryID in the item data set's second table, so lines deleted in the meantime are
        /// skipped. Matched items are updated in the database one by one and collected for a single
        /// notification. The table is not emptied here.
        /// </summary>
        private void UpdateItemTable()
        {
            if (dtItemReorder.Rows.Count > 0)
            {
                var listItems = new List<IItemPrices>();
                foreach (DataRow item in dtItemReorder.Rows)
                {
                    DataSet ds = (DataSet)ugItem.DataSource;

                    var itemResult = ds.Tables[1].Select("EntryID=" + Convert.ToInt32(item["ItemID"]));
                    if (itemResult.Length > 0)
                    {
                        Global.BRule.DbApp.DO.Order.UpdateItemTable(Global.BRule.CN, Convert.ToInt32(item["ItemID"]), Convert.ToDouble(item["RestockLevel"]), Convert.ToDouble(item["ReorderPoint"]));
                        IItemPrices rmsitem = new borRmsItem { ID = Convert.ToInt32(item["ItemID"]), RestockLevel = Convert.ToDouble(item["RestockLevel"]), ReorderPoint = Convert.ToDouble(item["ReorderPoint"]) };
                        listItems.Add(rmsitem);
                    }
                }

                if (listItems.Count > 0)
                {
                    // Marks the two changed columns for listeners of the saved-after event, which
                    // is raised once for the session's current store and only when at least one
                    // item matched.
                    Dictionary<string, bool> columnNameAndValue = new Dictionary<string, bool>();
                    columnNameAndValue.Add("RestockLevel", true);
                    columnNameAndValue.Add("ReorderPoint", true);

                    _appSession.RaiseEvent_OnItemPricesListSavedAfter(
                        listItems,
                        columnNameAndValue,
                        GlobalRMS.DbRms.Session.Store.StoreID
                    );
                }
            }
        }

        /// <summary>
        /// Commits the active row when focus leaves the grid so a pending edit reaches the bound
        /// table before other code reads it.
        /// </summary>
        private void grdGMROI_Leave(object sender, EventArgs e)
        {
            grdGMROI.PerformAction(UltraGridAction.CommitRow);
        }

        private void ugItem_Resize(object sender, EventArgs e)
        {
            ResizeGridColumns();
            // The list layout is reapplied only for standard orders that have a grid view manager.
            if (_docType == PurchaseOrderType.Standard && _gvm != null)
                _gvm.ApplyListLayout();
        }
        #endregion

        /// <summary>
        /// After the base load, view-only users lose the status, function and deliver tools and the
        /// ship button. The GMROI controls are enabled for every user, and the CreateItem tool is
        /// always hidden.
        /// </summary>
        protected override void OnFormLoadFinished()
        {
            base.OnFormLoadFinished();

            if (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
            {
                _toolBar.Tools["STATUS"].SharedProps.Enabled = false;
                _toolBar.Tools["FUNCTION"].SharedProps.Enabled = false;
                _toolBar.Tools["DELIVER"].SharedProps.Enabled = false;
                ShowShipButtonTool(false);
            }

            // enable command once load form
            this.cmdGMROI.Enabled = true;
            this.cmbGMROI.ReadOnly = false;
            this.cmbGMROI.Enabled = true;


            _toolBar.Tools["CreateItem"].SharedProps.Visible = false;

        }

        private void cmdImportItems_Click(object sender, EventArgs e)
        {
            // Opens the modal import dialog on the item grid with the current document type and
            // this form; the using block disposes the dialog once it closes.
            using (frmImportExport dlg = new frmImportExport(DialogType.ImportFile, ugItem, CBOE.DocType, this))
            {
                dlg.ShowDialog(this);
            }
        }

        private void cmdExportItems_Click(object sender, EventArgs e)
        {
            // Same as import but with the export dialog type.
            using (frmImportExport dlg = new frmImportExport(DialogType.ExportFile, ugItem, CBOE.DocType, this))
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Empties the grid by making the first row active and deleting it until none remain; this
        /// depends on DeleteItem removing the active row, or the loop does not end.
        /// </summary>
        public override void ClearDataGrid()
        {
            if (ugItem.Rows.Count > 0)
            {
                do
                {
                    ugItem.ActiveRow = ugItem.Rows[0];
                    DeleteItem();
                } while (ugItem.Rows.Count > 0);
            }
        }

        /// <summary>
        /// Adds one imported line by item lookup code or alias. Returns -1 when no item is found,
        /// -3 on a supplier mismatch, the result of SetItemIDForImport when it is not 1, -2 when
        /// saving fails, and 0 on success. The pending reorder values are updated only after a
        /// successful save.
        /// </summary>
        public override int ImportContent(PurchaseOrderEntry entry, string ilc, int quantityOrderded = 1)
        {
            int result = 0;

            DataSet ds = ugItem.DataSource as DataSet;
            DataRow newRow = ds.Tables["OrderEntry"].NewRow();

            // A separate connection is opened just for the lookup and closed right after it.
            SqlConnection CN = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            CN.Open();

            DataSet itemList = GlobalRMS.DbRms.DO.CommandItems.GetItemByItemLookupCodeOrAlias(CN, ilc);
            CN.Close();

            if (itemList.Tables[0].Rows.Count > 0)
            {
                // Collects every non-null supplier ID across all rows returned for the item,
                // because an item can list several suppliers; only the first row supplies ItemID
                // and DoNotOrder.
                var supplierFilter = itemList.Tables[0].AsEnumerable().Where(r => r.Field<int?>("ItemSupplierID").HasValue).Select(r => r.Field<int>("ItemSupplierID")).Where(id => true).ToList();
                // Standard and recurring orders that already have a supplier accept only items
                // sold by that supplier. Example: SupplierID 7 with item suppliers {3, 5} returns
                // -3. A SupplierID of 0 or other order types skip this check.
                if ((((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.Standard || ((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.RecurringOrder) && ((boOrder.borOrderBase)this.BO.Current).SupplierID > 0 &&
                    !supplierFilter.Contains(((boOrder.borOrderBase)this.BO.Current).SupplierID))
                    return -3;

                // Recurring and at-recurring orders ask SetItemIDForImport to set the catch ID.
                bool isSetCatchId = false;
                if (((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.RecurringOrder || ((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.AtRecurringOrder)
                    isSetCatchId = true;

                // Starts a new current line, which SetItemIDForImport then fills; from here on
                // Items.Current is that new line.
                BO.Current.Items.Init(0);

                // DoNotOrder is inverted, so an item flagged DoNotOrder is passed in as not
                // ordered.
                bool itemOrdered = !Convert.ToBoolean(itemList.Tables[0].Rows[0]["DoNotOrder"]);
                int itemId = Convert.ToInt32(itemList.Tables[0].Rows[0]["ItemID"]);

                int resultOper = BO.Current.Items.Current.SetItemIDForImport(itemId, entry.Quantity, isSetCatchId, itemOrdered, entry.UnitCost, true);

                if (resultOper != 1)
                    return resultOper;

                // This overload always overwrites the line's values with the file's values, even
                // when the file left them at their defaults.
                BO.Current.Items.Current.ItemRestockLevel = entry.ItemRestockLevel;
                BO.Current.Items.Current.ItemReorderPoint = entry.ItemReorderPoint;

                // Saving comes before the pending table is touched, so a failed save (-2) leaves
                // dtItemReorder unchanged.
                bool isSaved = BO.Current.Items.Save(true);
                if (!isSaved)
                    return -2;

                // Creates the pending table on demand with the same schema as CreateDataTableItem,
                // then upserts the item's pair as the grid handlers do.
                if (dtItemReorder == null)
                {
                    dtItemReorder = new DataTable();
                    dtItemReorder.Columns.Add("ItemID", typeof(int));
                    dtItemReorder.Columns.Add("RestockLevel", typeof(double));
                    dtItemReorder.Columns.Add("ReorderPoint", typeof(double));
                    dtItemReorder.Rows.Add(itemId, entry.ItemRestockLevel, entry.ItemReorderPoint);
                }
                else
                {
                    DataRow[] rows = dtItemReorder.Select("ItemID=" + itemId);
                    if (rows.Length > 0)
                    {
                        foreach (DataRow item in rows)
                        {
                            item["RestockLevel"] = entry.ItemRestockLevel;
                            item["ReorderPoint"] = entry.ItemReorderPoint;
                        }
                    }
                    else
                        dtItemReorder.Rows.Add(itemId, entry.ItemRestockLevel, entry.ItemReorderPoint);
                }

                // Reloads guidance for the new line so its On Order and Committed quantities are
                // filled.
                SetRowOrderingGuidance();
            }
            else
            {
                return -1;
            }

            return result;
        }

        /// <summary>
        /// Same flow as the first overload, except a column missing from the file keeps the line's
        /// own value. Example: with no reorder column and a line reorder point of 4,
        /// entry.ItemReorderPoint becomes 4, and 4 is what goes into the pending table.
        /// </summary>
        public override int ImportContent(PurchaseOrderEntry entry, string ilc, MissingColumnsCheck missingColumns, int quantityOrderded = 1)
        {
            int result = 0;

            DataSet ds = ugItem.DataSource as DataSet;
            DataRow newRow = ds.Tables["OrderEntry"].NewRow();

            SqlConnection CN = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            CN.Open();

            DataSet itemList = GlobalRMS.DbRms.DO.CommandItems.GetItemByItemLookupCodeOrAlias(CN, ilc);
            CN.Close();

            if (itemList.Tables[0].Rows.Count > 0)
            {
                var supplierFilter = itemList.Tables[0].AsEnumerable().Where(r => r.Field<int?>("ItemSupplierID").HasValue).Select(r => r.Field<int>("ItemSupplierID")).Where(id => true).ToList();
                if ((((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.Standard || ((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.RecurringOrder) && ((boOrder.borOrderBase)this.BO.Current).SupplierID > 0 &&
                    !supplierFilter.Contains(((boOrder.borOrderBase)this.BO.Current).SupplierID))
                    return -3;

                bool isSetCatchId = false;
                if (((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.RecurringOrder || ((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.AtRecurringOrder)
                    isSetCatchId = true;

                BO.Current.Items.Init(0);

                bool itemOrdered = !Convert.ToBoolean(itemList.Tables[0].Rows[0]["DoNotOrder"]);
                int itemId = Convert.ToInt32(itemList.Tables[0].Rows[0]["ItemID"]);

                int resultOper = BO.Current.Items.Current.SetItemIDForImport(itemId, entry.Quantity, isSetCatchId, itemOrdered, entry.UnitCost, true);

                if (resultOper != 1)
                    return resultOper;

                // The value is copied into entry rather than discarded because the pending-table
                // upsert below reads it from entry.
                if (missingColumns.MissingRestockLevel)
                    entry.ItemRestockLevel = BO.Current.Items.Current.ItemRestockLevel;
                else
                    BO.Current.Items.Current.ItemRestockLevel = entry.ItemRestockLevel;

                if (missingColumns.MissingReorderPoint)
                    entry.ItemReorderPoint = BO.Current.Items.Current.ItemReorderPoint;
                else
                    BO.Current.Items.Current.ItemReorderPoint = entry.ItemReorderPoint;

                bool isSaved = BO.Current.Items.Save(true);
                if (!isSaved)
                    return -2;

                if (dtItemReorder == null)
                {
                    dtItemReorder = new DataTable();
                    dtItemReorder.Columns.Add("ItemID", typeof(int));
                    dtItemReorder.Columns.Add("RestockLevel", typeof(double));
                    dtItemReorder.Columns.Add("ReorderPoint", typeof(double));
                    dtItemReorder.Rows.Add(itemId, entry.ItemRestockLevel, entry.ItemReorderPoint);
                }
                else
                {
                    DataRow[] rows = dtItemReorder.Select("ItemID=" + itemId);
                    if (rows.Length > 0)
                    {
                        foreach (DataRow item in rows)
                        {
                            item["RestockLevel"] = entry.ItemRestockLevel;
                            item["ReorderPoint"] = entry.ItemReorderPoint;
                        }
                    }
                    else
                        dtItemReorder.Rows.Add(itemId, entry.ItemRestockLevel, entry.ItemReorderPoint);
                }

                SetRowOrderingGuidance();
            }
            else
            {
                return -1;
            }

            return result;
        }


        /// <summary>
        /// Variant for entries with nullable values: a blank cell also falls back to the line's
        /// value, just as a missing column does. Example: restock 12 with a blank reorder writes 12
        /// to the line and takes the reorder point from the line.
        /// </summary>
        public override int ImportContent(PurchaseOrderEntryImport entry, string ilc, MissingColumnsCheck missingColumns, int quantityOrderded = 1)
        {
            int result = 0;

            DataSet ds = ugItem.DataSource as DataSet;
            DataRow newRow = ds.Tables["OrderEntry"].NewRow();

            SqlConnection CN = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            CN.Open();

            DataSet itemList = GlobalRMS.DbRms.DO.CommandItems.GetItemByItemLookupCodeOrAlias(CN, ilc);
            CN.Close();

            if (itemList.Tables[0].Rows.Count > 0)
            {
                var supplierFilter = itemList.Tables[0].AsEnumerable().Where(r => r.Field<int?>("ItemSupplierID").HasValue).Select(r => r.Field<int>("ItemSupplierID")).Where(id => true).ToList();
                if ((((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.Standard || ((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.RecurringOrder) && ((boOrder.borOrderBase)this.BO.Current).SupplierID > 0 &&
                    !supplierFilter.Contains(((boOrder.borOrderBase)this.BO.Current).SupplierID))
                    return -3;

                bool isSetCatchId = false;
                if (((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.RecurringOrder || ((boOrder.borOrderBase)this.BO.Current).DocType == PurchaseOrderType.AtRecurringOrder)
                    isSetCatchId = true;

                BO.Current.Items.Init(0);

                bool itemOrdered = !Convert.ToBoolean(itemList.Tables[0].Rows[0]["DoNotOrder"]);
                int itemId = Convert.ToInt32(itemList.Tables[0].Rows[0]["ItemID"]);

                int resultOper = BO.Current.Items.Current.SetItemIDForImport(itemId, entry.Quantity, isSetCatchId, itemOrdered, entry.UnitCost, true);

                if (resultOper != 1)
                    return resultOper;

                // Either a missing column or a null value keeps the line's current restock level
                // and records it in entry.
                if (missingColumns.MissingRestockLevel || !entry.ItemRestockLevel.HasValue)
                    entry.ItemRestockLevel = BO.Current.Items.Current.ItemRestockLevel;
                else
                    BO.Current.Items.Current.ItemRestockLevel = (double)entry.ItemRestockLevel.Value;

                if (missingColumns.MissingReorderPoint || !entry.ItemReorderPoint.HasValue)
                    entry.ItemReorderPoint = BO.Current.Items.Current.ItemReorderPoint;
                else
                    BO.Current.Items.Current.ItemReorderPoint = (double)entry.ItemReorderPoint.Value;

                bool isSaved = BO.Current.Items.Save(true);
                if (!isSaved)
                    return -2;

                if (dtItemReorder == null)
                {
                    dtItemReorder = new DataTable();
                    dtItemReorder.Columns.Add("ItemID", typeof(int));
                    dtItemReorder.Columns.Add("RestockLevel", typeof(double));
                    dtItemReorder.Columns.Add("ReorderPoint", typeof(double));
                    dtItemReorder.Rows.Add(itemId, entry.ItemRestockLevel, entry.ItemReorderPoint);
                }
                else
                {
                    DataRow[] rows = dtItemReorder.Select("ItemID=" + itemId);
                    if (rows.Length > 0)
                    {
                        foreach (DataRow item in rows)
                        {
                            item["RestockLevel"] = entry.ItemRestockLevel;
                            item["ReorderPoint"] = entry.ItemReorderPoint;
                        }
                    }
                    else
                        dtItemReorder.Rows.Add(itemId, entry.ItemRestockLevel, entry.ItemReorderPoint);
                }

                SetRowOrderingGuidance();
            }
            else
            {
                return -1;
            }

            return result;
        }
        /// <summary>
        /// The ship-to lookup runs only for an enabled button on an order whose location is a
        /// customer. The lookup is seeded with the location ID as both ID and CustomerID, and the
        /// picked address ID is stored only when the lookup returns true. Cancels are ignored,
        /// validation errors show their message, and any other error goes to the general handler.
        /// </summary>
        private void cmdShipToAddress_Click(object sender, EventArgs e)
        {
            try
            {
                if (!cmdShipToAddress.Enabled)
                    return;

                if (this.CBOE.LocationType != OrderLocationType.Customer)
                    return;

                recShippingAddressLookup shipAddresses = new recShippingAddressLookup();

                shipAddresses.ID = CBOE.LocationID;
                shipAddresses.CustomerID = CBOE.LocationID;

                if (Global.LookupApp.ShippingAddress(shipAddresses, this._lastStamp))
                {
                    this.CBOE.SetShippingAddressID(shipAddresses.ID);
                }
            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                // Validation fails
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (System.Exception ex)
            {
                //ErrorMessage
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Returns the configured store logo, or an empty string when the configuration or its
        /// Register section is missing.
        /// </summary>
        private string GetStoreLogo()
        {
            var configuration = ConfigurationManagement.Read();

            if (configuration != null && configuration.Register != null)
                return configuration.Register.StoreLogo;

            return string.Empty;
        }

        private void SetRowOrderingGuidance()
        {
            if (BO.Current.Items.Current == null)
                return;

            BO.Current.Items.LoadGMROI(BO.Current.Items.Current.ID, GMROIViewOption.Item);

            if (BO.Current.Items.Current.Item != null)
            {
                var rRow = BO.Current.Items.Current.OrderingGuidance.Rows.Cast<DataRow>().ToList();

                BO.Current.Items.Current.OnOrder = Convert.ToDouble(this.GetFieldValue(rRow, "On Order"));
                BO.Current.Items.Current.ItemQtyCommitted = Convert.ToDouble(this.GetFieldValue(rRow, "Committed"));
            }
        }

        /// <summary>
        /// Sorts by the list view's key column when a view exists; with no view it changes nothing
        /// and returns true.
        /// </summary>
        private bool InitSortOrder()
        {
            if (this._listView != null)
                return this.InitSortOrder(this._listView.KeyColumn);

            return true;
        }

        /// <summary>
        /// Clears any group-by, then sorts on the named column when it exists and returns true. The
        /// indicator is assigned only when it differs from the requested direction. An empty or
        /// unknown key clears all sorting and returns false; for example, key "" returns false.
        /// </summary>
        private bool InitSortOrder(string key, bool ascending = true)
        {
            UltraGridBand bd = this.ugItem.DisplayLayout.Bands[0];

            bd.ClearGroupByColumns();  //Clear previously set sorting if any

            UltraGridColumn column = (String.IsNullOrEmpty(key)) || (!bd.Columns.Exists(key)) ? null : bd.Columns[key];

            if (column != null)
            {
                SortIndicator sortDir = (ascending) ? SortIndicator.Ascending : SortIndicator.Descending;
                if (column.SortIndicator != sortDir)
                    column.SortIndicator = sortDir;

                return true;
            }

            if (bd.SortedColumns.Count > 0)
                bd.SortedColumns.Clear();

            return false;
        }

        #region Price UOM Switch (Formula)

        private void cmdFormula_Click(object sender, EventArgs e)
        {
            ShowFormulaDetail(ITEM_LIST);
        }

        /// <summary>
        /// The formula button follows the active cell, and its detail is initialized only when the
        /// button ends up enabled.
        /// </summary>
        private void ugItem_AfterCellActivate(object sender, EventArgs e)
        {
            // Only enable pointer for item UOM range
            this.cmdformula.Enabled = this.GetFormulaButtonStatus(ITEM_LIST);

            if (this.cmdformula.Enabled)
                InitializeFormulaDetail(ITEM_LIST);
        }

        /// <summary>
        /// Finds the first row whose "fieldName" equals the name exactly (case-sensitive) and
        /// returns its Value as a string, or null when that text is empty or whitespace, such as "
        /// ".
        /// </summary>
        private object GetFieldValue(IEnumerable<DataRow> rows, string fieldName)
        {
            var value = rows.FirstOrDefault(r => r.Field<string>("fieldName") == fieldName)["Value"].ToString();
            return !string.IsNullOrWhiteSpace(value) ? value : null;
        }

        /// <summary>
        /// With no grid or no active cell the base class decides. Otherwise the button is enabled
        /// only on the UnitCost, unit-amount or NewPrice columns, and only when the order may still
        /// be changed after shipping.
        /// </summary>
        protected override bool GetFormulaButtonStatus(string list)
        {
            UltraGrid ug = this.GetSubListByName(list);
            if (ug == null || ug.ActiveCell == null)
                return base.GetFormulaButtonStatus(list);

            return !IsNotAllowChangePOWhenShipped()
                   && ((ug.ActiveCell.Column.Key.ToString() == "UnitCost" || ug.ActiveCell.Column.Key.ToString() == ColumnUnitAmount)
                       || ug.ActiveCell.Column.Key.ToString() == "NewPrice");
        }

        /// <summary>
        /// Label text is "Cost" for the cost columns, "New Price" for NewPrice, and empty for any
        /// other column.
        /// </summary>
        protected override string SetPriceToLable(string list)
        {
            UltraGrid ug = this.GetSubListByName(list);
            if (ug == null || ug.ActiveCell == null)
                return base.SetPriceToLable(list);

            string price = "";
            if (ug.ActiveCell.Column.Key.ToString() == "UnitCost" || ug.ActiveCell.Column.Key.ToString() == ColumnUnitAmount)
                price = "Cost";
            else if (ug.ActiveCell.Column.Key.ToString() == "NewPrice")
                price = "New Price";

            return price;
        }
        #endregion

        /// <summary>
        /// Checks edits to either reorder column of the item grid; filter row cells are ignored.
        /// Both values are read from the row, so editing one is compared against the other.
        /// Example: with restock 8, changing reorder to 10 fails, the edited cell goes back to its
        /// original value, and a warning is shown.
        /// </summary>
        private void ugItem_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.IsFilterRowCell)
                return;

            if (e.Cell.Column.Key.Equals("ItemRestockLevel") || e.Cell.Column.Key.Equals("ItemReorderPoint"))
            {
                int itemid = Convert.ToInt32(e.Cell.Row.Cells["EntryID"].Value);
                IsItemReorderValueInCorrect = false;
                double restocklevel = Convert.ToDouble(e.Cell.Row.Cells["ItemRestockLevel"].Value);
                double reorderpoint = Convert.ToDouble(e.Cell.Row.Cells["ItemReorderPoint"].Value);
                if (restocklevel < reorderpoint)
                {
                    IsItemReorderValueInCorrect = true;
                    e.Cell.Value = e.Cell.OriginalValue;
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.VAL_RESTOCK_LEVEL, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Accepted values are upserted into the pending table, which is created on
                    // demand; unlike the guidance grid path, this one does not check that EntryID
                    // is above 0.
                    if (dtItemReorder == null)
                    {
                        dtItemReorder = new DataTable();
                        dtItemReorder.Columns.Add("ItemID", typeof(int));
                        dtItemReorder.Columns.Add("RestockLevel", typeof(double));
                        dtItemReorder.Columns.Add("ReorderPoint", typeof(double));
                        dtItemReorder.Rows.Add(itemid, restocklevel, reorderpoint);
                    }
                    else
                    {
                        DataRow[] rows = dtItemReorder.Select("ItemID=" + itemid);
                        if (rows.Length > 0)
                        {
                            foreach (DataRow item in rows)
                            {
                                item["RestockLevel"] = restocklevel;
                                item["ReorderPoint"] = reorderpoint;
                            }
                        }
                        else
                            dtItemReorder.Rows.Add(itemid, restocklevel, reorderpoint);
                    }
                }
            }
        }
    }
}
