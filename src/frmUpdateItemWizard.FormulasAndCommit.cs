/*
 * Handles editing and saving for a bulk item update wizard whose rows sit in a grid bound to the
 * "ItemList" table of _listData. Grid cell events apply per-column checks for the current task.
 * They clear rejected entries and fill related columns, such as supplier ID, code and primary
 * flag, from lookups. A formula path recomputes one column, for the active row or for every row,
 * with optional rounding. On commit the user confirms, each row is checked against the current
 * task's rules, and the whole table goes to _bo in one call only when every row passes. The
 * currentlyTask string, compared against resource task names, picks the branch in nearly every
 * handler.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.PDF;
using PerpetuumSoft.Reporting.DOM;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.RMS.DB;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Core;
using MELDADEX.RMSPOP.Common;
using SelneRia.POS.Common.Core;
using MELDADEX.RMS.BO;
using MELDADEX.RMSPOP.Forms;
using boBase=MELDADEX.RMS.BO.boBase;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Collections.Generic;
using MELDADEX.SR.Core.Shared;
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using Resources = MELDADEX.APP.Resources;
using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;



namespace MELDADEX.POP
{
    public partial class frmUpdateItemWizard : frmBaseList
    {
        #region Valuelist fillings
        /// <summary>
        /// This functio is to fill the Valuelist up, you need to pass to the function
        /// a DataSet with thge information.
        /// </summary>
        /// <param name="ds">This is the dataset with the information</param>
        /// <returns>Returns a Valuelist with the list of items.</returns>

        public ValueList FillValuelist(DataSet ds)
        {
            // Only the first table of the set is read, and a set with no tables cannot be used
            // here.
            DataTable dt = ds.Tables[0];
            ValueList newValueList = new ValueList();

            // Column 1 of each row is both the stored value and the display text; column 0 and any
            // later columns are ignored. An empty table yields an empty list.
            for (int i = 0; i < dt.Rows.Count;i++)
            {
                DataRow row = dt.Rows[i];
                newValueList.ValueListItems.Add(row[1], row[1].ToString());
            }

            return newValueList;
        }
        #endregion

        #region Work with formulas.

        /// <summary>
        /// Returns a hasttable with the only the values of the formula based columns.
        /// </summary>
        /// <returns>A HAshtable with the values, then with the KEY the original ColName and with the VALUE the value of that column</returns>
        public Hashtable htgrddata()
        {
            // Keys are layout column names and values are the active row's cells for layout fields
            // flagged FormulaBase, so the grid is expected to have an active row when this is
            // called.
            Hashtable htUMOClone = new Hashtable();
            for (int i = 0; i < _bo.Layout.LayoutFields.Count; i++)
            {
                if (_bo.Layout.LayoutFields[i].FormulaBase)
                {
                    // When two layout fields share a column name, the first one is kept and later
                    // ones are skipped, so Hashtable.Add is never given a duplicate key.
                    if (!htUMOClone.ContainsKey(_bo.Layout.LayoutFields[i].ColName))
                    {
                        htUMOClone.Add(_bo.Layout.LayoutFields[i].ColName, _listGrid.ActiveRow.Cells[_bo.Layout.LayoutFields[i].ColName].Value);
                    }
                }
            }
            return htUMOClone;
        }

        /// <summary>
        /// Apply the formula selected in the formula screen.
        /// </summary>
        /// <param name="NewValue">The new Value</param>
        /// <param name="Applyallrows">True if it is necessary apply the value for all rows, False just for the active one.</param>
        /// <param name="Action">The addition type symbol</param>
        /// <param name="PriceType">The Column Name that the Symbol will afect</param>
        /// <param name="PriceValue">The value that will be used wiith the selected column</param>
        /// <param name="RoundingType">The Rounding type: None, any, floor, ceiling</param>
        private void ApplyFormula(decimal NewValue, bool Applyallrows, string Action, string PriceType, decimal PriceValue, int RoundingType)
        {
            // In the all-rows branch NewValue is not used. Each row's result comes from its own
            // PriceType cell combined with PriceValue, and it is written into the column of the
            // grid's active cell.
            decimal Fieldamount = new Decimal();
            decimal newvalue = new Decimal();

            if (Applyallrows)
            {
                // Example: Action "*", PriceValue 1.1, rounding NONE, a row whose PriceType cell
                // holds 20. The result is 22.0, written into that row's active column. Every row,
                // including the active one, goes through the same calculation.
                foreach (UltraGridRow row in _listGrid.Rows)
                {
                    // A blank (DBNull) source cell counts as 0.
                    Fieldamount = row.Cells[PriceType].Value == DBNull.Value ? 0 : Convert.ToDecimal(row.Cells[PriceType].Value);
                    newvalue = calculateNewAmt(Action, Fieldamount, PriceValue, RoundingType);
                    // A result of exactly 0 leaves the target cell as it was. For example, a blank
                    // source under "*" keeps the old value instead of writing zero.
                    if (newvalue != 0)
                        row.Cells[_listGrid.ActiveCell.Column.Key].Value = newvalue;
                }
            }
            else
                _listGrid.ActiveCell.Value = NewValue;

        }

        /// <summary>
        /// Function that calculates the new Price.
        /// </summary>
        /// <param name="Action">The addition type symbol</param>
        /// <param name="_Fieldamount">The previous Amount</param>
        /// <param name="NewValue">The New Amount</param>
        /// <param name="RoundingType">The rounding type: None, Any, Floor, Ceiling</param>
        /// <returns></returns>
        public decimal calculateNewAmt(string Action, decimal _Fieldamount, decimal NewValue, int RoundingType)
        {
            decimal newvalue = new Decimal();
            if (NewValue.ToString() == null)
                NewValue = 0;
            else if (Convert.ToDouble(NewValue) == 0)
                NewValue = 0;

            // Any Action other than the four symbols leaves the result at its starting value of 0.
            // That 0 then passes through rounding, and ApplyFormula treats it as no change.
            switch (Action)
            {
                case "+":
                    newvalue = _Fieldamount + NewValue;
                    break;
                case "-":
                    newvalue = _Fieldamount - NewValue;
                    break;
                case "*":
                    newvalue = _Fieldamount * NewValue;
                    break;
                // Dividing by zero is avoided by returning the previous amount unchanged: 50 / 0
                // gives 50, while 50 / 4 gives 12.5.
                case "/":
                    if (NewValue.ToString() == null)
                        newvalue = _Fieldamount;
                    else if (Convert.ToDouble(NewValue) == 0)
                        newvalue = _Fieldamount;
                    else
                        newvalue = _Fieldamount / Convert.ToDecimal(NewValue);
                    break;
            }
            // A RoundingType outside the four listed cases leaves the result unrounded, the same
            // as NONE.
            switch (RoundingType)
            {
                case (int)PAConstants.ItemPriceRoundingType.NONE:
                    newvalue = newvalue;
                    break;
                case (int)PAConstants.ItemPriceRoundingType.ROUND_ANY_DIGIT:
                    // ANY_DIGIT uses the configured price rounding rule. A rounded result of 0 is
                    // taken as no rounding, and the unrounded value is kept.
                    decimal finalprice = Global.BRule.Configuration.PriceRounding.Calculate(newvalue, Global.BRule.Configuration.PriceRounding.CalcOK);
                    newvalue = (finalprice == 0m) ? newvalue : finalprice;
                    break;
                // Ceiling and Floor round to whole units: 12.30 becomes 13 up or 12 down, and -2.5
                // becomes -2 up or -3 down.
                case (int)PAConstants.ItemPriceRoundingType.ROUND_UP:
                    newvalue = Math.Ceiling(newvalue);
                    break;
                case (int)PAConstants.ItemPriceRoundingType.ROUND_DOWN:
                    newvalue = Math.Floor(newvalue);
                    break;
            }
            return newvalue;
        }


        #endregion

        #region Events and functions to save the data.

        /// <summary>
        /// geta the Updated DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable Updateddt()
        {
            // AcceptChanges on the whole set commits pending edits, drops deleted rows and resets
            // every row state to Unchanged. The returned table therefore holds current values with
            // no Added or Modified flags.
            _listData.AcceptChanges();
            // DataSet.Tables returns null when no table has this name.
            return _listData.Tables["ItemList"];
        }


        /// <summary>
        /// Asks for confirmation, then validates every row for the current task and saves. A
        /// failing row shows a warning and returns with the form still open and nothing saved. Any
        /// exception is passed to HandleError, and the form also stays open.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(Resources.AppResource.COMMITWIZARD, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // With no task selected there is nothing to save, so the form just closes.
                    if (currentlyTask.Equals(Resources.AppResource.LBL_NONE))
                    {
                        this.Close();
                    }
                    else
                    {
                        DataTable dt = Updateddt();
                        // A row with a negative ID blocks the whole commit before any per-row
                        // check runs.
                        if (dt.Select("[ID] < 0").Any())
                        {
                            MessageBox.Show(Resources.AppResource.MSG_CHECK_ItemLookupCode_Not_Existed, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        // Rows are checked in table order and the loop stops at the first failure,
                        // so each attempt reports one row by its lookup code.
                        foreach (DataRow dr in dt.Rows)
                        {
                            #region currentlyTask.Equals(Resources.AppResource.TASK120)
                            if (currentlyTask.Equals(Resources.AppResource.TASK120))
                            {
                                // Only a lower bound greater than the upper bound is rejected: 5
                                // and 3 fails, 5 and 5 passes.
                                decimal priceLowerBound = Convert.ToDecimal(dr["New Price Lower Bound"]);
                                decimal priceUpperBound = Convert.ToDecimal(dr["New Price Upper Bound"]);
                                if (priceLowerBound > priceUpperBound)
                                {
                                    string message = string.Format(Resources.AppResource.MSG_CHECK_ItemLookupCode_UPPERLOWERBOUND, dr["Item Lookup Code"].ToString());
                                    MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }
                            #endregion
                            #region currentlyTask.Equals(Resources.AppResource.TASK160)
                            else if (currentlyTask.Equals(Resources.AppResource.TASK160))
                            {
                                // Both inventory values are limited to 11 characters of their
                                // string form, so "123456789012" (12 characters) is rejected. A
                                // DBNull value skips the length check.
                                int lenght = 11;
                                if (dr["New Restock Level"] != DBNull.Value)
                                {
                                    if (dr["New Restock Level"].ToString().Length > lenght)
                                    {
                                        string message = string.Format(Resources.AppResource.MSG_ItemLookupCode_VALID_FIELD_LENGTH, dr["Item Lookup Code"].ToString(), "New Restock Level", lenght);
                                        MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                                if (dr["New Reorder Point"] != DBNull.Value)
                                {
                                    if (dr["New Reorder Point"].ToString().Length > lenght)
                                    {
                                        string message = string.Format(Resources.AppResource.MSG_ItemLookupCode_VALID_FIELD_LENGTH, dr["Item Lookup Code"].ToString(), "New Reorder Point", lenght);
                                        MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                                // The restock level must be at least the reorder point; equal
                                // values pass.
                                if (Convert.ToDecimal(dr["New Restock Level"]) < Convert.ToDecimal(dr["New Reorder Point"]))
                                {
                                    string message = string.Format(Resources.AppResource.MSG_ItemLookupCode_VAL_RESTOCK_LEVEL_MUST_BE_GREATER, dr["Item Lookup Code"].ToString());
                                    MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }
                            #endregion
                            #region currentlyTask.Equals(Resources.AppResource.TASK150)
                            else if (currentlyTask.Equals(Resources.AppResource.TASK150))
                            {
                                // This task has no check. Each row is stamped with the session
                                // user's ID before the save.
                                dr["CashierID"] = GlobalRMS.DbRms.Session.UserID;
                            }
                            #endregion
                            #region currentlyTask.Equals(Resources.AppResource.TASK5000)
                            else if (currentlyTask.Equals(Resources.AppResource.TASK5000))
                            {
                                int itemID = Convert.ToInt32(dr["ID"]);
                                // The item's current supplier IDs are fetched for each row during
                                // the loop.
                                List<int> currentSuppliers = _bo.GetItemSupplierList(itemID);
                                string oldSupplierCode = dr["SupplierCode"].ToString();
                                string supplierCode = dr["NewSupplierCode"].ToString();
                                // Codes are compared case-insensitively, and the duplicate check
                                // runs only when the code was changed. A row left on its existing
                                // supplier therefore passes.
                                if (!oldSupplierCode.ToUpper().Equals(supplierCode.ToUpper()))
                                {
                                    int supplierID = _bo.GetSupplierID(supplierCode);
                                    if (currentSuppliers.Contains(supplierID))
                                    {
                                        string message = string.Format(Resources.AppResource.MSG_CHECK_ItemLookupCode_Dupliate_Supplier, dr["Item Lookup Code"].ToString());
                                        MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                            }
                            #endregion
                            #region currentlyTask.Equals(Resources.AppResource.TASK5030)
                            else if (currentlyTask.Equals(Resources.AppResource.TASK5030))
                            {
                                // Commission amount and maximum are compared as decimals against
                                // this bound. A DBNull value skips its check.
                                decimal maxAmount = 99999999999.99m;
                                if (dr["NewCommissionAmount"] != DBNull.Value)
                                {
                                    if (Convert.ToDecimal(dr["NewCommissionAmount"]) > maxAmount)
                                    {
                                        string message = string.Format(Resources.AppResource.MSG_Check_ItemLookupCode_CommissionAmount, dr["Item Lookup Code"].ToString());
                                        MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                                if (dr["NewCommissionMaximum"] != DBNull.Value)
                                {
                                    if (Convert.ToDecimal(dr["NewCommissionMaximum"]) > maxAmount)
                                    {
                                        string message = string.Format(Resources.AppResource.MSG_Check_ItemLookupCode_CommissionMaximum, dr["Item Lookup Code"].ToString());
                                        MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                                // The two percentage columns are compared as doubles against their
                                // own, smaller bound.
                                double maxAmountPercent = 9999999.99;
                                if (dr["NewCommissionPercentSale"] != DBNull.Value)
                                {
                                    if (Convert.ToDouble(dr["NewCommissionPercentSale"]) > maxAmountPercent)
                                    {
                                        string message = string.Format(Resources.AppResource.MSG_Check_ItemLookupCode_CommissionPercentSale, dr["Item Lookup Code"].ToString());
                                        MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                                if (dr["NewCommissionPercentProfit"] != DBNull.Value)
                                {
                                    if (Convert.ToDouble(dr["NewCommissionPercentProfit"]) > maxAmountPercent)
                                    {
                                        string message = string.Format(Resources.AppResource.MSG_Check_ItemLookupCode_CommissionPercentProfit, dr["Item Lookup Code"].ToString());
                                        MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                            }
                            #endregion
                            #region currentlyTask.Equals(Resources.AppResource.TASK5040)
                            else if (currentlyTask.Equals(Resources.AppResource.TASK5040))
                            {
                                // A DBNull reason becomes an empty string and passes; only text
                                // longer than the limit is rejected.
                                if (dr["NewBlockSalesReason"].ToString().Length > MAX_BLOCK_SALES_REASON_LENGTH)
                                {
                                    string message = string.Format(Resources.AppResource.VAL_MAX_LENGTH_BLOCK_SALES_REASON, dr["Item Lookup Code"].ToString(), MAX_BLOCK_SALES_REASON_LENGTH);
                                    MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }
                            #endregion
                            #region currentlyTask.Equals(Resources.AppResource.TASK5050)
                            else if (currentlyTask.Equals(Resources.AppResource.TASK5050))
                            {
                                // The tag-along item is resolved again from its lookup code text
                                // and validated with the last argument true, while the grid-edit
                                // and lookup paths pass false.
                                string newTagAlongILC = dr["NewTagAlongItemILC"].ToString();
                                if (!string.IsNullOrWhiteSpace(newTagAlongILC))
                                {
                                    int newTagAlongID = _bo.GetItemIDBaseOnItemLookupCode(newTagAlongILC);
                                    if (!ValidateTagAlongItem(newTagAlongID, Convert.ToInt32(dr["ID"]), dr["Item Lookup Code"].ToString(),true))
                                    {
                                        return;
                                    }
                                }
                                // Whenever a tag-along code is present, its quantity must be set
                                // and above 0. A blank code needs no quantity.
                                if (!string.IsNullOrWhiteSpace(dr["NewTagAlongItemILC"].ToString()))
                                {
                                    if (dr["NewTagAlongQuantity"] == DBNull.Value || Convert.ToDouble(dr["NewTagAlongQuantity"]) <= 0)
                                    {
                                        string message = string.Format(Resources.AppResource.MSG_Check_ItemLookupCode_TagQuantity, dr["Item Lookup Code"].ToString());
                                        MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                            }
                            #endregion
                            #region currentlyTask.Equals(Resources.AppResource.TASK5070)
                            else if (currentlyTask.Equals(Resources.AppResource.TASK5070))
                            {
                                // Same pattern as task 5050, applied to the parent item: resolve
                                // by code, validate with true, then require a positive quantity
                                // when a code is present.
                                string newParentItemILC = dr["NewParentItemILC"].ToString();
                                if (!string.IsNullOrWhiteSpace(newParentItemILC))
                                {
                                    int newParentItemID = _bo.GetItemIDBaseOnItemLookupCode(newParentItemILC);
                                    if (!ValidateParentItem(newParentItemID, Convert.ToInt32(dr["ID"]), dr["Item Lookup Code"].ToString(),true))
                                    {
                                        return;
                                    }
                                }
                                if (!string.IsNullOrWhiteSpace(dr["NewParentItemILC"].ToString()))
                                {
                                    if (dr["NewParentQuantity"] == DBNull.Value || Convert.ToDouble(dr["NewParentQuantity"]) <= 0)
                                    {
                                        string message = string.Format(Resources.AppResource.MSG_Check_ItemLookupCode_ParentQuantity, dr["Item Lookup Code"].ToString());
                                        MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                            }
                            #endregion
                            #region currentlyTask.Equals(Resources.AppResource.TASK5080)
                            else if (currentlyTask.Equals(Resources.AppResource.TASK5080))
                            {
                                // Same bound rule as task 120, on the same two columns.
                                decimal priceLowerBound = Convert.ToDecimal(dr["New Price Lower Bound"]);
                                decimal priceUpperBound = Convert.ToDecimal(dr["New Price Upper Bound"]);
                                if (priceLowerBound > priceUpperBound)
                                {
                                    string message = string.Format(Resources.AppResource.MSG_CHECK_ItemLookupCode_UPPERLOWERBOUND, dr["Item Lookup Code"].ToString());
                                    MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }
                            #endregion
                        }
                        // Reached only when every row passed; the whole table and the task name go
                        // to the business object in a single call.
                        _bo.UpdateDetailsForEachTask(dt, currentlyTask);
                        MessageBox.Show(Resources.AppResource.COMMITSUCCESSFULLY, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    // Closes after a successful save, and also when no task was set.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

        }

        /// <summary>
        /// Runs on every cell change. AcceptChanges runs first, even for filter-row cells; only
        /// non-filter cells reach ProcessCellChange.
        /// </summary>
        private void _listGrid_CellChange(object sender, CellEventArgs e)
        {
            _listData.AcceptChanges();

            if (e.Cell.IsFilterRowCell)
                return;

            ProcessCellChange(e.Cell);
        }

        private void _listGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Same order as CellChange: commit pending edits, ignore the filter row, then apply
            // the per-column rules with the grid that raised the event.
            _listData.AcceptChanges();

            if (e.Cell.IsFilterRowCell)
                return;
            UltraGrid grid = sender as UltraGrid;
            ProcessAfterCellUpdate(e.Cell, grid);
        }

        /// <summary>
        /// Each column's rule applies only while its matching task is active; otherwise the edit is
        /// left alone. A rejected value is cleared and the same cell is reactivated so the user can
        /// enter another.
        /// </summary>
        public void ProcessAfterCellUpdate(UltraGridCell cell, UltraGrid grid)
        {
            switch (cell.Column.Key)
            {
                case "NewTagAlongItemILC":
                    #region Task Description:  5050 Update Item's Tag Item Quantity
                    if (currentlyTask.Equals(Resources.AppResource.TASK5050))
                    {
                        // A blank code is accepted as is; only a non-blank code is resolved and
                        // validated.
                        string newTagAlongItemILC = cell.Row.Cells["NewTagAlongItemILC"].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(newTagAlongItemILC))
                        {
                            int newTagAlongItemID = _bo.GetItemIDBaseOnItemLookupCode(newTagAlongItemILC);
                            // This path does not store the resolved ID in NewTagAlongItem, unlike
                            // SetItemLookupCodeByTaskName; the commit resolves the code again.
                            if (!ValidateTagAlongItem(newTagAlongItemID, Convert.ToInt32(cell.Row.Cells["ID"].Value), newTagAlongItemILC, false))
                            {
                                cell.Row.Cells["NewTagAlongItemILC"].Value = string.Empty;
                                grid.ActiveCell = cell;
                                grid.ActiveCell.Activate();
                                return;
                            }
                        }
                    }
                    #endregion
                    break;
                case "NewParentItemILC":
                    #region Task Description: 5070 Update Item's Main Item
                    if (currentlyTask.Equals(Resources.AppResource.TASK5070))
                    {
                        string newParentItemILC = cell.Row.Cells["NewParentItemILC"].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(newParentItemILC))
                        {
                            int newParentItemID = _bo.GetItemIDBaseOnItemLookupCode(newParentItemILC);
                            // Same as the tag-along case: a rejected parent code is cleared, and
                            // the NewParentItem ID column is not written here.
                            if (!ValidateParentItem(newParentItemID, Convert.ToInt32(cell.Row.Cells["ID"].Value), newParentItemILC, false))
                            {
                                cell.Row.Cells["NewParentItemILC"].Value = string.Empty;
                                grid.ActiveCell = cell;
                                grid.ActiveCell.Activate();
                                return;
                            }
                        }
                    }
                    #endregion
                    break;
                // AddSupplier sets isAddingSupplier while it writes supplier cells, and this block
                // sets isProccessingAfterCellUpdate while it writes them. When one of those writes
                // raises this event again, the nested call returns at once instead of starting a
                // second lookup.
                case "NewSupplierName":
                    #region Task Description: 1260 Discover/Update/Delete Items by supplier
                    //5000 Update a Supplier for an Item
                    if (isAddingSupplier || isProccessingAfterCellUpdate)
                        return;

                    try
                    {
                        // The flag is cleared in finally, so early returns for a blank or rejected
                        // name do not leave later edits ignored.
                        isProccessingAfterCellUpdate = true;
                        if (currentlyTask.Equals(Resources.AppResource.TASK5000) || currentlyTask.Equals(Resources.AppResource.TASK1260))
                        {
                            string supplierName = cell.Row.Cells["NewSupplierName"].Value.ToString().Trim();
                            if (string.IsNullOrWhiteSpace(supplierName))
                            {
                                return;
                            }
                            recSupplierLookup data = new recSupplierLookup();
                            _bo.GetSupplierBasedOnName(supplierName, data);
                            // The lookup fills data, and an ID of 0 means no supplier matched the
                            // typed name.
                            if (data.ID == 0)
                            {
                                string message = string.Format(Resources.AppResource.MSG_Check_ItemLookupCode_Invalid_Supplier, supplierName);
                                MessageBox.Show(message, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                cell.Row.Cells["NewSupplierName"].Value = string.Empty;
                                grid.ActiveCell = cell;
                                grid.ActiveCell.Activate();
                                return;
                            }
                            int itemID = Convert.ToInt32(cell.Row.Cells["ID"].Value);
                            List<int> currentSuppliers = _bo.GetItemSupplierList(itemID);
                            // Only task 5000 rejects a supplier the item already has; task 1260
                            // accepts it.
                            if (currentlyTask.Equals(Resources.AppResource.TASK5000) && currentSuppliers.Contains(data.ID))
                            {
                                MessageBox.Show(Resources.AppResource.VAL_FOR_DUPLICATE_SUPPLIER, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                cell.Row.Cells["NewSupplierName"].Value = string.Empty;
                                grid.ActiveCell = cell;
                                grid.ActiveCell.Activate();
                                return;
                            }
                            cell.Row.Cells["NewSupplierID"].Value = data.ID;
                            cell.Row.Cells["NewSupplierCode"].Value = data.Code;
                            // Writing data.Name replaces the typed text with the stored name. This
                            // is one of the writes the re-entrancy flag guards.
                            cell.Row.Cells["NewSupplierName"].Value = data.Name;
                            // IsNewSupplier is set only when the item is not yet linked to this
                            // supplier, and it is not reset to 0 here.
                            if (!currentSuppliers.Contains(data.ID))
                            {
                                cell.Row.Cells["IsNewSupplier"].Value = 1;
                            }
                            // For task 5000 the new supplier becomes primary only if the item had
                            // no suppliers; task 1260 always marks it primary.
                            if (currentlyTask.Equals(Resources.AppResource.TASK5000))
                            {
                                if (currentSuppliers.Count() > 0)
                                {
                                    cell.Row.Cells["NewIsSupplierPrimary"].Value = 0;
                                }
                                else
                                {
                                    cell.Row.Cells["NewIsSupplierPrimary"].Value = 1;
                                }
                            }
                            else if (currentlyTask.Equals(Resources.AppResource.TASK1260))
                            {
                                cell.Row.Cells["NewIsSupplierPrimary"].Value = 1;
                            }
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        isProccessingAfterCellUpdate = false;
                    }
                    break;
                case "NewCommissionAmount":
                case "NewCommissionPercentSale":
                case "NewCommissionPercentProfit":
                case "NewCommissionMaximum":
                    #region Task Description: 5030 Update Item's Commission
                    // A cleared commission cell is reset to 0, so the column holds a number rather
                    // than a blank after an edit.
                    if (currentlyTask.Equals(Resources.AppResource.TASK5030))
                    {
                        string value = cell.Row.Cells[cell.Column.Key].Value.ToString();
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            cell.Row.Cells[cell.Column.Key].Value = 0;
                            grid.ActiveCell = cell;
                            grid.ActiveCell.Activate();
                        }
                    }
                    #endregion
                    break;

                case "New Restock Level":
                case "New Reorder Point":
                    #region Task Description: 160 Update Item Inventory Levels
                    // Same reset to 0 for the two inventory columns of task 160.
                    if (currentlyTask.Equals(Resources.AppResource.TASK160))
                    {
                        string value = cell.Row.Cells[cell.Column.Key].Value.ToString();
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            cell.Row.Cells[cell.Column.Key].Value = 0;
                            grid.ActiveCell = cell;
                            grid.ActiveCell.Activate();
                        }
                    }
                    #endregion
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Deletes the active row by selecting it and deleting the grid's selection; with no active
        /// row nothing happens. AcceptChanges then removes the deleted row from the table, so a
        /// later commit never sees it.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            var selectedRow = _listGrid.ActiveRow;
            if (selectedRow == null)
                return;

            selectedRow.Selected = true;
            _listGrid.DeleteSelectedRows(true);
            _listData.AcceptChanges();
            NotifyStatus(MELDADEX.APP.Forms.StatusChangeReason.Delete);
        }

        private void _listGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            var selectedRow = _listGrid.ActiveRow;
            // The cell button's action depends on the task: item lookup for 5050 and 5070,
            // supplier lookup for 5000 and 1260, and a sub-description picker for every other
            // task.
            if (currentlyTask.Equals(Resources.AppResource.TASK5050) || currentlyTask.Equals(Resources.AppResource.TASK5070))
            {
                SetItemLookupCodeByTaskName(selectedRow, currentlyTask);
            }
            else if (currentlyTask.Equals(Resources.AppResource.TASK5000) || currentlyTask.Equals(Resources.AppResource.TASK1260))
            {
                AddSupplier(selectedRow);
            }
            else
            {
                #region Task Description: 40 - Update Description Sub Department
                //checking which task selected       
                SqlConnection sqlconn = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString);
                // The picker is built for the clicked column. Its chosen description is written
                // into that column of the active row only when the dialog returns OK.
                frmSubDescriptionList frm = new frmSubDescriptionList(e.Cell.Column.Key);
                frm.InitForm(sqlconn);
                if (frm.ShowDialog() == DialogResult.OK) 
                {
                    selectedRow.Cells[e.Cell.Column.Key].Value = frm.SelectedDescription;
                }
                #endregion
            }
        }

        /// <summary>
        /// Sets isAddingSupplier around the lookup so the NewSupplierName handler skips the cell
        /// writes made here. A CancellException is swallowed with no message.
        /// </summary>
        private void AddSupplier(UltraGridRow activeRow)
        {
            isAddingSupplier = true;
            try
            {
                recSupplierLookup _editObj = new recSupplierLookup();
                // The cells change only when the lookup returns true; otherwise the row is left as
                // it was.
                if (Global.LookupApp.Supplier(_editObj, _lastStamp))
                {
                    int itemID = Convert.ToInt32(activeRow.Cells["ID"].Value);
                    List<int> currentSuppliers = _bo.GetItemSupplierList(itemID);
                    // For task 5000, a supplier the item already has is rejected, and the three
                    // supplier cells are reset to 0 and empty strings.
                    if (currentlyTask.Equals(Resources.AppResource.TASK5000) && currentSuppliers.Contains(_editObj.ID))
                    {
                        MessageBox.Show(Resources.AppResource.VAL_FOR_DUPLICATE_SUPPLIER, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        activeRow.Cells["NewSupplierID"].Value = 0;
                        activeRow.Cells["NewSupplierCode"].Value = string.Empty;
                        activeRow.Cells["NewSupplierName"].Value = string.Empty;
                        return;
                    }
                    activeRow.Cells["NewSupplierID"].Value = _editObj.ID;
                    activeRow.Cells["NewSupplierCode"].Value = _editObj.Code;
                    activeRow.Cells["NewSupplierName"].Value = _editObj.Name;
                    // Same rules as the NewSupplierName handler: IsNewSupplier only for a supplier
                    // not yet linked, and the primary flag decided by task.
                    if (!currentSuppliers.Contains(_editObj.ID))
                    {
                        activeRow.Cells["IsNewSupplier"].Value = 1;
                    }
                    
                    if (currentlyTask.Equals(Resources.AppResource.TASK5000))
                    {
                        if (currentSuppliers.Count() > 0)
                        {
                            activeRow.Cells["NewIsSupplierPrimary"].Value = 0;
                        }
                        else
                        {
                            activeRow.Cells["NewIsSupplierPrimary"].Value = 1;
                        }
                    }
                    else if (currentlyTask.Equals(Resources.AppResource.TASK1260))
                    {
                        activeRow.Cells["NewIsSupplierPrimary"].Value = 1;
                    }
                }
            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (System.Data.ConstraintException)
            {
                // A data constraint violation raised while filling the cells is reported as a
                // unique-supplier validation message.
                GlobalRMS.HandleValidation(Resources.AppResource.LBL_MSG_SUPP_HAS_UNIQUE);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            finally
            {
                isAddingSupplier = false;
            }
        }

        private void SetItemLookupCodeByTaskName(UltraGridRow activeRow, string taskName)
        {
            // Lets the user pick an item for the tag-along or parent columns. One timestamp is
            // taken and reused for both lookups.
            recLookup _editObj = new recLookup();
            DateTime timestamp = DateTime.Now;
            if (Global.FormApp.LookupRMSItem(_editObj, timestamp, null))
            {
                int itemID = _editObj.ID;
                string itemLookUpCode = _editObj.Code;
                DataRowView dr = _editObj.ObjectType;
                // Master item types (tax composite, normal or service master) open a second
                // lookup, given the type, ID and code, to choose a detail item. If that lookup
                // returns false, the master's own ID and code are kept.
                if (Convert.ToInt16(dr["ItemTypeID"]) == (int)ParentType.TaxCompositeMaster
                    || Convert.ToInt16(dr["ItemTypeID"]) == (int)ParentType.NormalMaster
                    || Convert.ToInt16(dr["ItemTypeID"]) == (int)ParentType.ServiceMaster
                    )
                {
                    recLookup _editDetailObj = new recLookup();
                    object[] param = { Convert.ToInt16(dr["ItemTypeID"]), _editObj.ID, _editObj.Code };
                    if (Global.FormApp.LookupRMSItem(_editDetailObj, timestamp, param))
                    {
                        itemID = _editDetailObj.ID;
                        itemLookUpCode = _editDetailObj.Code;
                    }
                }
                // The chosen item is validated against the row's item with the last argument
                // false. On failure the row is left unchanged; otherwise both the lookup code and
                // the ID columns are filled.
                if (taskName.Equals(Resources.AppResource.TASK5050))
                {
                    if (!ValidateTagAlongItem(itemID, Convert.ToInt32(activeRow.Cells["ID"].Value), itemLookUpCode, false))
                    {
                        return;
                    }
                    activeRow.Cells["NewTagAlongItemILC"].Value = Convert.ToString(itemLookUpCode);
                    activeRow.Cells["NewTagAlongItem"].Value = itemID;
                }
                else if (taskName.Equals(Resources.AppResource.TASK5070))
                {
                    if (!ValidateParentItem(itemID, Convert.ToInt32(activeRow.Cells["ID"].Value), itemLookUpCode, false))
                    {
                        return;
                    }
                    activeRow.Cells["NewParentItemILC"].Value = Convert.ToString(itemLookUpCode);
                    activeRow.Cells["NewParentItem"].Value = itemID;
                }
            }
        }
    }
}
