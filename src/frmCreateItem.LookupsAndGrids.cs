/*
 * Handles the item card's lookup buttons and fills its supplier, alias, substitute, serial-number
 * and kit grids from collections held on _borItem. Each lookup handler opens a picker with the
 * current time as key and, for some item types, opens a second picker. It then checks the choice
 * and puts the code in the text box and the ID in its Tag; the matching delete keys reset these to
 * an empty string and 0. Each Fill method clears the grid's DataBindings, rebinds it to the
 * collection's DataSource, hides or locks columns, and enables the toolbar DELETE tool by whether
 * rows exist. Adding a supplier or substitute appends to the collection and then calls the
 * matching Fill method to rebind the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.CrossDB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms.Legacy;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.BO;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.DB;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public partial class frmCreateItem : frmBaseCard
    {
        #region controls events
        #region txtTagAlongItem_EditorButtonClick
        /// <summary>
        /// Two keys share each branch: "lookup" or "lookupTagAlong" run the lookup, and "delete" or
        /// "deleteTagAlong" clear the field. Any other key does nothing.
        /// </summary>
        private void txtTagAlongItem_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                case "lookupTagAlong":
                    //lookup the item

                    recLookup looked = new recLookup();
                    DateTime key;

                    // This one timestamp is passed to both the first lookup and the follow-up
                    // lookup below.
                    key = DateTime.Now;

                    // When the lookup returns false, nothing on the form changes.
                    if (Global.FormApp.LookupRMSItem(looked, key, null))
                    {
                        int tagAlongItemID;
                        string tagAlongItemLookupCode;
                        DataRowView item;

                        tagAlongItemID = looked.ID;
                        tagAlongItemLookupCode = looked.Code;
                        // ObjectType holds the chosen row, and the cast to DataRowView throws if
                        // the lookup stored another type there.
                        item = (DataRowView)looked.ObjectType;

                        // For ItemTypeID 2, 4 or 8, a second lookup is opened with the type, ID
                        // and code of the first pick. If it returns true, its ID and code replace
                        // the first pick; otherwise the first pick stands. Example: picking ID 120
                        // of type 4 and then choosing ID 121 in the second lookup makes 121 the
                        // value that is validated and stored.
                        if( Convert.ToInt16(item["ItemTypeID"]) == 2 
                            || Convert.ToInt16(item["ItemTypeID"]) == 8
                            || Convert.ToInt16(item["ItemTypeID"]) == 4
                            )
                        {
                            recLookup sub = new recLookup();

                            if (Global.FormApp.LookupRMSItem(sub,key, new object[] { Convert.ToInt16(item["ItemTypeID"]), looked.ID, looked.Code }))
                            {
                                tagAlongItemID = sub.ID;
                                tagAlongItemLookupCode = sub.Code;
                            }
                        }

                        // The final ID is checked against the card's own item before anything is
                        // shown. On failure a message is raised and the text box and Tag keep
                        // their old values.
                        if (ValidateTagAlongItem(tagAlongItemID, _borItem.ID))
                        {
                            txtTagAlongItem.Text = Convert.ToString(tagAlongItemLookupCode);
                            txtTagAlongItem.Tag = tagAlongItemID;
                            txtTagQuantity.Focus();
                        }
                    }

                    break;
                case "delete":
                case "deleteTagAlong":
                    txtTagAlongItem.Text = "";
                    // Clearing sets Text to an empty string and Tag to 0, so Tag holds an int
                    // after both the lookup and the delete branches.
                    txtTagAlongItem.Tag = 0;
                    break;
            }
        }
        #endregion
        #region ValidateTagAlongItem
        /// <summary>
        /// Returns true only when both checks pass. The circular-reference check runs first, so an
        /// ID that fails both checks gets the circular message. Each failure shows its message
        /// through HandleValidation before returning false.
        /// </summary>
        private bool ValidateTagAlongItem(int TagAlongItemID, int ItemID)
        {
            if (_borItem.IsCircularReference(TagAlongItemID, ItemID))
            {
                GlobalRMS.HandleValidation(AppResource.VAL_CIRCULARRELATION);
                return false;
            }
            else if (TagAlongItemID == ItemID)
            {
                GlobalRMS.HandleValidation(AppResource.VAL_CANNOTPOINTTOITSELF);
                return false;
            }
            else
                return true;
        }
        #endregion
        #region txtParentItem_EditorButtonClick
        /// <summary>
        /// Follows the same flow as the tag-along handler: a lookup, a second lookup for ItemTypeID
        /// 2, 4 or 8, then a check before the parent code and ID are stored. The keys "delete" and
        /// "deleteParent" clear the field.
        /// </summary>
        private void txtParentItem_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                case "lookupParent":
                    //lookup the item

                    recLookup myItemLookedup = new recLookup();
                    DateTime key;

                    key = DateTime.Now;

                    if (Global.FormApp.LookupRMSItem(myItemLookedup, key, null))
                    {
                        int parentItemID;
                        string parentItemLookupCode;
                        DataRowView item;

                        parentItemID = myItemLookedup.ID;
                        parentItemLookupCode = myItemLookedup.Code;
                        item = (DataRowView)myItemLookedup.ObjectType;

                        
                        // Same rule as the tag-along path: a confirmed second pick replaces the
                        // first pick's ID and code, and a cancelled one keeps them.
                        if (Convert.ToInt16(item["ItemTypeID"]) == 2
                            || Convert.ToInt16(item["ItemTypeID"]) == 8
                            || Convert.ToInt16(item["ItemTypeID"]) == 4
                            )
                        {
                            recLookup sub = new recLookup();

                            if (Global.FormApp.LookupRMSItem(sub, key, new object[] { Convert.ToInt16(item["ItemTypeID"]), myItemLookedup.ID, myItemLookedup.Code }))
                            {
                                parentItemID = sub.ID;
                                parentItemLookupCode = sub.Code;
                            }
                        }

                        // double check validation of parent item
                        if (parentItemID == _borItem.ID)
                        {
                            // Only self-reference is checked here. The return leaves the handler
                            // before txtParentItem is touched, so the previous parent stays in
                            // place.
                            GlobalRMS.HandleValidation(AppResource.VAL_CANNOTPOINTTOITSELFPARENT);
                            return;
                        }

                        txtParentItem.Text = Convert.ToString(parentItemLookupCode);
                        txtParentItem.Tag = parentItemID;
                        txtChildQty.Focus();
                    }

                    break;
                case "delete":
                case "deleteParent":
                    //clear the item fields
                    txtParentItem.Text = "";
                    txtParentItem.Tag = 0;
                    break;
            }
        }
        #endregion
        #region txtItemMessage_EditorButtonClick
        /// <summary>
        /// Only the keys "lookupMsg" and "deleteMsg" are handled. The message lookup takes no
        /// filter argument; the chosen Code becomes the text and its ID goes in Tag.
        /// </summary>
        private void txtItemMessage_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookupMsg":
                    //lookup the item message

                    recLookup myItemMessageLookedup;
                    DateTime key;

                    myItemMessageLookedup = new recLookup();
                    key = DateTime.Now;

                    if (GlobalRMS.Lookup.ItemMessage(myItemMessageLookedup, key))
                    {
                        int itemMessageID;
                        string itemMessageText;

                        itemMessageID = myItemMessageLookedup.ID;
                        itemMessageText = Convert.ToString(myItemMessageLookedup.Code);

                        txtItemMessage.Text = Convert.ToString(itemMessageText);
                        txtItemMessage.Tag = itemMessageID;

                    }
                    break;
                case "deleteMsg":
                    //clear the item fields
                    txtItemMessage.Text = "";
                    txtItemMessage.Tag = 0;
                    break;
            }
        }
        #endregion
        #region btnAddSupplier_Click
        /// <summary>
        /// Adds the supplier picked in the lookup to _borItem.Suppliers with zero cost, master pack
        /// and minimum order and an empty reorder number. The add is skipped when a non-deleted
        /// entry for the same SupplierID already exists.
        /// </summary>
        private void btnAddSupplier_Click(object sender, System.EventArgs e)
        {
            recLookup myLookedUpSupplier;
            DateTime key;

            myLookedUpSupplier = new recLookup();
            key = DateTime.Now;

            if (GlobalRMS.Lookup.Supplier(myLookedUpSupplier, key))
            {
                Supplier mySupplier;
                DataRowView myLookOut;

                mySupplier = new Supplier();
                myLookOut = (DataRowView)myLookedUpSupplier.ObjectType;

                mySupplier.ID = 0; // ID is zero becaause this is a new item
                mySupplier.SupplierID = Convert.ToInt32(myLookOut["ID"]);
                mySupplier.SupplierName = Convert.ToString(myLookOut["SupplierName"]);
                mySupplier.Cost = 0.00;
                mySupplier.MasterPackQuantity = 0.00;
                mySupplier.MinimumOrder = 0.00;
                mySupplier.ReorderNumber = "";
                // The new entry is tied to the card's current item ID.
                mySupplier.ItemID = this._borItem.ID;

                // if the item has no other suppliers this supplier will be the primary
                if (this._borItem.Suppliers.Count == 0)
                    mySupplier.Primary = true;
                else
                    mySupplier.Primary = false;

                // Only entries with Deleted == 0 count as duplicates, so a supplier that was
                // flagged deleted earlier can be added again. SingleOrDefault throws if more than
                // one live entry matches.
                Supplier mySupplierInList = _borItem.Suppliers.SingleOrDefault(s => s.Deleted == 0 && s.SupplierID == mySupplier.SupplierID);

                if (mySupplierInList != null)
                    GlobalRMS.HandleValidation(AppResource.VAL_SUPPLIERISALREADYLISTED);
                else
                {
                    _borItem.Suppliers.Add(mySupplier);
                    // The grid is rebound after each add so the new row appears and the buttons
                    // are re-enabled.
                    FillSupplier();
                }
            }
        }
        #endregion
        #region FillSupplier
        /// <summary>
        /// Clearing DataBindings before setting DataSource drops earlier bindings, so only the
        /// supplier collection's DataSource drives the grid.
        /// </summary>
        private void FillSupplier()
        {
            grdSupplier.DataBindings.Clear();
            grdSupplier.DataSource = _borItem.Suppliers.DataSource;
            grdSupplier.Refresh();
            grdSupplier.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
            grdSupplier.DisplayLayout.Bands[0].Columns["ItemID"].Hidden = true;
            grdSupplier.DisplayLayout.Bands[0].Columns["SupplierID"].Hidden = true;
            grdSupplier.DisplayLayout.Bands[0].Columns["Deleted"].Hidden = true;
            grdSupplier.DisplayLayout.Bands[0].Columns["Key"].Hidden = true;
            // SupplierName and Primary are locked in the grid. ReorderNumber, MinimumOrder,
            // MasterPackQuantity and Cost stay editable and are copied back by
            // grdSupplier_CellChange.
            grdSupplier.DisplayLayout.Bands[0].Columns["SupplierName"].CellActivation = Activation.NoEdit;
            grdSupplier.DisplayLayout.Bands[0].Columns["Primary"].CellActivation = Activation.NoEdit;

            // btnPrimary, btnDelSupplier and the toolbar DELETE tool are enabled only while at
            // least one row exists; with zero rows all three are off.
            btnPrimary.Enabled = btnDelSupplier.Enabled = grdSupplier.Rows.Count > 0;
            base._toolBar.Tools["DELETE"].SharedProps.Enabled = grdSupplier.Rows.Count > 0;
        }
        #endregion
        #region grdSupplier_CellChange
        /// <summary>
        /// Copies every editable value of the changed row back to its Supplier object, not only the
        /// edited cell, so the object matches the whole row after each change.
        /// </summary>
        private void grdSupplier_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            UltraGridRow objRow = e.Cell.Row;
            // The row is matched to its Supplier through the hidden Key cell rather than by row
            // position.
            Supplier mySup = _borItem.Suppliers.Search(Convert.ToString(objRow.Cells["Key"].Value));

            mySup.Primary = Convert.ToBoolean(objRow.Cells["Primary"].Value);
            mySup.ReorderNumber = Convert.ToString(objRow.Cells["ReorderNumber"].Value);
            mySup.MinimumOrder = Convert.ToDouble(objRow.Cells["MinimumOrder"].Value);
            mySup.MasterPackQuantity = Convert.ToDouble(objRow.Cells["MasterPackQuantity"].Value);
            mySup.Cost = Convert.ToDouble(objRow.Cells["Cost"].Value);
        }
        #endregion
        #endregion
        #region TabAlias
        #region FillAliases
        /// <summary>
        /// Shows only the alias text. The InitializeLayout handler hides every column whose key,
        /// lower-cased, is not "alias".
        /// </summary>
        private void FillAliases()
        {
            grdAlias.DataBindings.Clear();

            // The handler is attached before DataSource is set, so it runs when the grid builds
            // the layout for the new source.
            grdAlias.InitializeLayout += (s, e) =>
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn ugColumn in e.Layout.Bands[0].Columns)
                    {
                        switch (ugColumn.Key.ToLower())
                        {
                            case "alias":
                                break;
                            default:
                                ugColumn.Hidden = true;
                                break;
                        }
                    }
                };


            grdAlias.DataSource = _borItem.Aliases.DataSource;
            grdAlias.Refresh();

            grdAlias.DisplayLayout.Bands[0].Columns["Alias"].Header.Caption = AppResource.LBL_ALIAS;
            // MaxLength 25 caps how many characters the user can type in an alias cell.
            grdAlias.DisplayLayout.Bands[0].Columns["Alias"].MaxLength = 25;

            base._toolBar.Tools["DELETE"].SharedProps.Enabled = grdAlias.Rows.Count > 0;
        }
        #endregion
     
        #region grdAlias_BeforeCellUpdate
        /// <summary>
        /// Runs before an alias edit is committed and cancels it with a validation message in three
        /// cases: the new value equals an alias already in the grid, IsDuplicateAlias reports it
        /// for this row's ID, or it equals the trimmed item lookup code. Each rejection sets
        /// pendingChanges to true.
        /// </summary>
        private void grdAlias_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            UltraGridRow ugRow = e.Cell.Row;

            // New ADO.Net API for searching the alias table
            SqlConnection SqlNewConn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);

            // With zero rows nothing is checked and the edit goes through.
            if (grdAlias.Rows.Count > 0)
            {
                // The edited row is itself among these rows. A new value equal to that row's
                // current alias therefore also counts as a duplicate.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow boRow in grdAlias.Rows)
                {
                    SqlNewConn.Close();
                    // ListObject is the bound item behind each grid row, read here as a borAlias.
                    borAlias boAlias = boRow.ListObject as borAlias;
                  if (boAlias.Alias == Convert.ToString(e.NewValue)) {
                        pendingChanges = true;
                        GlobalRMS.HandleValidation(AppResource.VAL_DUPLICATEALIAS);
                        e.Cancel = true;
                        return;
                    }
                  
                    // Added checker for duplicate alias when creating a new item from the counting module or in item maintenance.
                    // Before the checker will only function on the orders and payment module.
                    if (GlobalRMS.DbRms.DO.CommandItem.IsDuplicateAlias(SqlNewConn, e.NewValue.ToString(), Convert.ToInt32(ugRow.Cells["ID"].Value)))
                    {
                        // The database check gets the shared connection, the new text and the
                        // edited row's ID. A true result cancels the edit the same way the in-grid
                        // match does.
                        pendingChanges = true;
                        SqlNewConn.Close();
                        GlobalRMS.HandleValidation(AppResource.VAL_DUPLICATEALIAS);
                        e.Cancel = true;
                        return;
                    }
                  else
                  {
                      // The comparison is exact and case-sensitive. Only the lookup code is
                      // trimmed, so " ab" does not match a lookup code of "ab".
                      if (e.NewValue.ToString() == txtItemlookupcode.Text.Trim())
                      {
                          GlobalRMS.HandleValidation(AppResource.VAL_ALIAS_DIFFERENT_THAN_LOOKUPCODE);
                          e.Cancel = true;
                          pendingChanges = true;
                          return;
                      }
                  }

                    // Searching by the edited row's hidden Key finds its alias object, not the
                    // object of the row being looped over.
                    borAlias myAlias = _borItem.Aliases.Search(Convert.ToString(ugRow.Cells["Key"].Value));

                    myAlias.ItemID = _borItem.ID;
                    myAlias.Alias = Convert.ToString(ugRow.Cells["Alias"].Value);
                }
            }
        }
        #endregion
        #region grdAlias_CellChange
        private void grdAlias_CellChange(object sender, CellEventArgs e)
        {

        }
        #endregion
        #endregion
        #region TabSubstitutes
        #region AddSubstitute
        /// <summary>
        /// Appends the looked-up item to _borItem.Substitutes with its lookup code, description,
        /// price and item ID, then rebinds the grid so the new row shows.
        /// </summary>
        private void AddSubstitute()
        {

            #region properties

            recLookup myItemLookedup;
            DateTime key;

            #endregion

            myItemLookedup = new recLookup();
            key = DateTime.Now;

            if (Global.FormApp.LookupRMSItem(myItemLookedup, key, null))
            {
                Substitute objSub;
                DataRowView oRecord;

                objSub = new Substitute();
                oRecord = (DataRowView)myItemLookedup.ObjectType;

                objSub.ItemLookupCode = Convert.ToString(oRecord["ItemLookupCode"]);
                objSub.Description = Convert.ToString(oRecord["Description"]);
                objSub.Price = Convert.ToDouble(oRecord["Price"]);
                // SubstituteItemID is read from the row's ItemID column rather than from
                // recLookup.ID.
                objSub.SubstituteItemID = Convert.ToInt32(oRecord["ItemID"]);

                _borItem.Substitutes.Add(objSub);

                FillSubstitutes();
            }
        }
        #endregion
        #region FillSubstitutes
        private void FillSubstitutes()
        {
            grdSubstitute.DataBindings.Clear();
            grdSubstitute.DataSource = _borItem.Substitutes.DataSource;
            grdSubstitute.Refresh();

            // Hide Columns
            grdSubstitute.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
            // ID, Deleted, Key, SubstituteItemID and ItemID are kept in the data but not shown.
            grdSubstitute.DisplayLayout.Bands[0].Columns["Deleted"].Hidden = true;
            grdSubstitute.DisplayLayout.Bands[0].Columns["Key"].Hidden = true;
            grdSubstitute.DisplayLayout.Bands[0].Columns["SubstituteItemID"].Hidden = true;
            grdSubstitute.DisplayLayout.Bands[0].Columns["ItemID"].Hidden = true;

            // Edit Columns
            grdSubstitute.DisplayLayout.Bands[0].Override.AllowUpdate = DefaultableBoolean.False;
            grdSubstitute.DisplayLayout.Bands[0].Columns["ItemLookupCode"].Header.Caption = AppResource.ITEM_COLCAP_ITEMLC;
            grdSubstitute.DisplayLayout.Bands[0].Columns["Description"].Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;

            grdSubstitute.DisplayLayout.Bands[0].Columns["Price"].Header.Caption = AppResource.COL_CAP_PRICE;
            grdSubstitute.DisplayLayout.Bands[0].Columns["Price"].Format =  FormHelper.GetCurrencyFormat(0);

            base._toolBar.Tools["DELETE"].SharedProps.Enabled = grdSubstitute.Rows.Count > 0;
        }
        #endregion
        #endregion
        #region TabSerialization
        /// <summary>
        /// Binds the item's serial numbers for display. The six shown columns are locked and
        /// captioned, and the ID, key, store, timestamp and transaction columns are hidden.
        /// </summary>
        private void FillSerialNumber()
        {
            grdSerialNumber.DataBindings.Clear();
            grdSerialNumber.DataSource = _borItem.SerialNumbers.DataSource;
            grdSerialNumber.Refresh();

            // Hide Columns
            grdSerialNumber.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["ItemID"].Hidden = true;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["Deleted"].Hidden = true;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["Key"].Hidden = true;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["StoreID"].Hidden = true;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["LastUpdated"].Hidden = true;

            grdSerialNumber.DisplayLayout.Bands[0].Columns["TransactionEntryId"].Hidden = true;

            // Edit Columns
            grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber"].CellActivation = Activation.NoEdit;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber2"].CellActivation = Activation.NoEdit;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber3"].CellActivation = Activation.NoEdit;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["Customer"].CellActivation = Activation.NoEdit;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["AccountNumber"].CellActivation = Activation.NoEdit;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["Status"].CellActivation = Activation.NoEdit;

            // The DELETE tool is set from the row count after rebinding, so it is off when the
            // item has no serial numbers.
            base._toolBar.Tools["DELETE"].SharedProps.Enabled = grdSerialNumber.Rows.Count > 0;

            grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber"].Header.Caption = AppResource.OFFLINEINV_SERIALNO_1;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber2"].Header.Caption = AppResource.OFFLINEINV_SERIALNO_2;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber3"].Header.Caption = AppResource.OFFLINEINV_SERIALNO_3;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["Customer"].Header.Caption = AppResource.COL_CUSTOMERID;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["AccountNumber"].Header.Caption = AppResource.COL_ACC_NUM;
            grdSerialNumber.DisplayLayout.Bands[0].Columns["Status"].Header.Caption = AppResource.LBL_STATUS;
            // SyncGuid is hidden only when the column exists, so a data source without it does not
            // fail here.
            if (grdSerialNumber.DisplayLayout.Bands[0].Columns.Exists("SyncGuid"))
                grdSerialNumber.DisplayLayout.Bands[0].Columns["SyncGuid"].Hidden = true;
        }
        #endregion
        #region TabKits
        #region FillKitComponents
        /// <summary>
        /// Rebinds the kit components and copies KitToBuildBreakout into txtKitToBuild. When the
        /// store setting Item_CalculateCostOfKits is on and the item is a KitItem, it also sets
        /// both cost boxes to the sum of Cost times Quantity over all rows.
        /// </summary>
        private void FillKitComponents()
        {
            
            grdKit.DataBindings.Clear();
            grdKit.DataSource = _borItem.Kit.DataSource;
            txtKitToBuild.Value = _borItem.KitToBuildBreakout;
            grdKit.Refresh();

            decimal totalcost;
            totalcost = 0;
            // Example: components with Cost 2.50 and Quantity 4, and with Cost 1.00 and Quantity
            // 3, give 10.00 + 3.00 = 13.00. If either condition is false, the cost boxes keep
            // their current values. If both hold and there are no rows, 0 is written.
            if (((SessionRMS)Global.Session).Store.Item_CalculateCostOfKits && _borItem.ItemType == MELDADEX.APP.Core.Shared.Contracts.ItemType.KitItem)
            {

                foreach (UltraGridRow row in grdKit.Rows)
                    totalcost += Convert.ToDecimal(row.Cells["Cost"].Value) * Convert.ToDecimal(row.Cells["Quantity"].Value);

                // The chained assignment puts the same total in both txtPCost and txtGCost.
                this.txtPCost.Value = this.txtGCost.Value = totalcost;
            }

            // Hide Columns
            grdKit.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
            grdKit.DisplayLayout.Bands[0].Columns["Deleted"].Hidden = true;
            grdKit.DisplayLayout.Bands[0].Columns["Key"].Hidden = true;
            grdKit.DisplayLayout.Bands[0].Columns["ComponentItemID"].Hidden = true;
            grdKit.DisplayLayout.Bands[0].Columns["ActualQuantity"].Hidden = true;
            grdKit.DisplayLayout.Bands[0].Columns["QuantityCommitted"].Hidden = true;
            grdKit.DisplayLayout.Bands[0].Columns["KitItemID"].Hidden = true;

            // Edit Columns
            grdKit.DisplayLayout.Bands[0].Columns["ItemLookupCode"].CellActivation = Activation.NoEdit;
            grdKit.DisplayLayout.Bands[0].Columns["Description"].CellActivation = Activation.NoEdit;
            grdKit.DisplayLayout.Bands[0].Columns["Price"].CellActivation = Activation.NoEdit;
            grdKit.DisplayLayout.Bands[0].Columns["Cost"].CellActivation = Activation.NoEdit;

            // Rename Column Headers
            grdKit.DisplayLayout.Bands[0].Columns["ItemLookupCode"].Header.Caption = AppResource.ITEM_COLCAP_ITEMLC;
            grdKit.DisplayLayout.Bands[0].Columns["Description"].Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
            grdKit.DisplayLayout.Bands[0].Columns["Price"].Format =  FormHelper.GetCurrencyFormat(0);
            grdKit.DisplayLayout.Bands[0].Columns["Price"].Header.Caption = AppResource.COL_CAP_PRICE;
            grdKit.DisplayLayout.Bands[0].Columns["Quantity"].Header.Caption = AppResource.LBL_QUANTITY;
            // Quantity is not locked, so it can still be edited in the grid.
            grdKit.DisplayLayout.Bands[0].Columns["Quantity"].PromptChar = ' ';
            grdKit.DisplayLayout.Bands[0].Columns["Cost"].Format = FormHelper.GetCurrrencyFormatForCost();
            grdKit.DisplayLayout.Bands[0].Columns["Cost"].Header.Caption = AppResource.COL_CAPTION_COST;
            grdKit.DisplayLayout.Bands[0].Columns["Price"].CellActivation = Activation.NoEdit;
            // Cost is hidden after its format and caption are set. The total above still reads its
            // cell values, since hiding only affects display.
            grdKit.DisplayLayout.Bands[0].Columns["Cost"].Hidden = true;
            grdKit.DisplayLayout.Bands[0].Columns["IsWholeNumber"].Hidden = true;


            // KIT_BUILD and KIT_BREAKOUT share one enable state: both are on with at least one
            // component and both off with none. DELETE follows the same count.
            base._toolBar.Tools["KIT_BUILD"].SharedProps.Enabled = base._toolBar.Tools["KIT_BREAKOUT"].SharedProps.Enabled = grdKit.Rows.Count > 0;
            base._toolBar.Tools["DELETE"].SharedProps.Enabled = grdKit.Rows.Count > 0;

        }
        #endregion
        #endregion
    }
}
