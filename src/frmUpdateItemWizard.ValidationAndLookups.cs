/*
 * Handles the item-update wizard's checks on tag-along and parent item IDs, its grid events, its
 * drop-down lookups and its task-specific data rewrites. The lookup helpers turn PreviewData
 * tables into string arrays for grid drop-downs, often headed by NoneString. Matching ID helpers
 * map a chosen code or description back to an ID, giving 0 for NoneString and -1 for blank or
 * unmatched text. Grid handlers keep the active cell in step with right-clicks and arrow keys,
 * rebuild the per-department category list as rows activate, and copy values across rows. Column
 * widths are saved to the layout on close, and the export tool swaps display columns to codes
 * before the base class exports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMS.BO;
using MELDADEX.RMS.DB;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.BO;
using MELDADEX.RV.BO;

namespace MELDADEX.POP
{
    public partial class frmUpdateItemWizard : frmBaseList
    {
        #region Validate Tag Along Item

        /// <summary>
        /// Returns true only when TagAlongItemID is positive, the database reports no circular
        /// chain and the item does not point to itself. Each failure reports through
        /// GlobalRMS.HandleValidation and returns false. When isShowILCInMessage is set, the
        /// message is formatted with ILC so a batch check can name the offending row.
        /// </summary>
        private bool ValidateTagAlongItem(int TagAlongItemID, int ItemID, string ILC, bool isShowILCInMessage = false)
        {
            if (TagAlongItemID > 0)
            {
                // The circular check runs first and costs a database round trip, so the
                // self-reference message is shown only when that query returns false.
                if (IsCircularReference(TagAlongItemID, ItemID))
                {
                    if (isShowILCInMessage)
                    {
                        string message = string.Format(AppResource.MSG_Check_ItemLookupCode_VAL_CIRCULARRELATION, ILC);
                        GlobalRMS.HandleValidation(message);
                    }
                    else
                    {
                        GlobalRMS.HandleValidation(AppResource.VAL_CIRCULARRELATION);
                    }

                    return false;
                }
                else if (TagAlongItemID == ItemID)
                {
                    if (isShowILCInMessage)
                    {
                        string message = string.Format(AppResource.MSG_Check_ItemLookupCode_VAL_CANNOTPOINTTOITSELF, ILC);
                        GlobalRMS.HandleValidation(message);
                    }
                    else
                    {
                        GlobalRMS.HandleValidation(AppResource.VAL_CANNOTPOINTTOITSELF);
                    }
                    return false;
                }
            }
            else
            {
                // A zero or negative ID always gets the ILC-formatted message, whatever
                // isShowILCInMessage says, so ILC should be passed even when the flag is false.
                string message = string.Format(AppResource.MSG_Check_ItemLookupCode_Invalid_NewTagAlongItem, ILC);
                GlobalRMS.HandleValidation(message);
                return false;
            }

            return true;
        }

        #endregion Validate Tag Along Item

        #region Validate Parent Item

        /// <summary>
        /// Works like ValidateTagAlongItem but has no circular check. A positive ParentItemID
        /// passes unless it equals ItemID. A zero or negative ID fails with the ILC-formatted
        /// invalid-parent message.
        /// </summary>
        private bool ValidateParentItem(int ParentItemID, int ItemID, string ILC, bool isShowILCInMessage = false)
        {
            if (ParentItemID > 0)
            {
                if (ParentItemID == ItemID)
                {
                    if (isShowILCInMessage)
                    {
                        string message = string.Format(AppResource.MSG_Check_ItemLookupCode_VAL_CANNOTPOINTTOITSELFPARENT, ILC);
                        GlobalRMS.HandleValidation(message);
                    }
                    else
                    {
                        GlobalRMS.HandleValidation(AppResource.VAL_CANNOTPOINTTOITSELFPARENT);
                    }
                    return false;
                }
            }
            else
            {
                string message = string.Format(AppResource.MSG_Check_ItemLookupCode_Invalid_NewParentItem, ILC);
                GlobalRMS.HandleValidation(message);
                return false;
            }

            return true;
        }

        #endregion Validate Parent Item

        #region IsCircularReference

        /// <summary>
        /// Opens a new connection from the session's connection string for each call. It asks
        /// CommandItem.IsCircularReference whether linking ItemID to TagAlongItemID would close a
        /// loop, then closes the connection before returning the answer.
        /// </summary>
        private bool IsCircularReference(int TagAlongItemID, int ItemID)
        {
            bool isCircularReference = false;
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            if (GlobalRMS.DbRms.DO.CommandItem.IsCircularReference(conn, TagAlongItemID, ItemID))
                isCircularReference = true;
            conn.Close();
            return isCircularReference;
        }

        #endregion IsCircularReference

        #region Events

        /// <summary>
        /// Dispatches the grid's context-menu commands by the clicked item's Name. Most commands
        /// act on _listGrid.ActiveCell or ActiveRow, which _listGrid_MouseUp sets on right-click,
        /// so the commands act on the cell under the mouse.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            UltraGridCell cell;
            UltraGridRow row;
            frmFormatcolumns oFrmFormatcolumns;
            boLayoutField boLayoutField;

            switch (e.ClickedItem.Name)
            {
                // Writes the active cell's value into the same column of every row. Unlike
                // btnCopyToAll_Click, it does not call ProcessCellChange for each row and has no
                // special case for NewCategory.
                case "CopyToAll":
                    cell = _listGrid.ActiveCell;
                    if (cell != null)
                    {
                        foreach (UltraGridRow tempRow in _listGrid.Rows)
                        {
                            tempRow.Cells[cell.Column.Index].Value = cell.Value;
                        }
                    }
                    break;

                // Reopens the filter dialog. On OK it refills the grid from _bo.FillItemGrid with
                // the new filter and reinitialises the form through IntiForm.
                case "Wizard":
                    if (_UpdateItemOpen.ShowDialog() == DialogResult.OK)
                    {
                        rrFilterQuery filterQuery = _UpdateItemOpen.FilterQuery;
                        DataSet ListData = _bo.FillItemGrid(filterQuery);
                        IntiForm(ListData);
                    }
                    break;

                case "QuickScan":
                    using (frmUpdateItemQuickScan f = new frmUpdateItemQuickScan(this))
                    {
                        f.ShowDialog();
                    }
                    break;

                // The active row is marked selected because DeleteSelectedRows only removes
                // selected rows.
                case "Remove":
                    row = _listGrid.ActiveRow;
                    if (row == null) return;
                    row.Selected = true;
                    _listGrid.DeleteSelectedRows(true);
                    // AcceptChanges on the whole DataSet commits the deletion so the row drops out
                    // of _listData. It also marks every other pending edit in _listData as
                    // unchanged.
                    _listData.AcceptChanges();
                    break;

                case "Format":
                    oFrmFormatcolumns = new frmFormatcolumns(_bo);
                    if (oFrmFormatcolumns.ShowDialog() == DialogResult.OK) ChangeLayout();
                    break;

                // Opens the formula dialog only for a layout field that exists, is not ReadOnly
                // and is FormulaBase. The column key is the lookup key into
                // _bo.Layout.LayoutFields.
                case "Formula":
                    if (_listGrid.ActiveCell == null) return;
                    boLayoutField = _bo.Layout.LayoutFields.Search(_listGrid.ActiveCell.Column.Key.ToString());
                    if (boLayoutField != null && !boLayoutField.ReadOnly & boLayoutField.FormulaBase)
                    {
                        frmUpdateItemformula f = new frmUpdateItemformula(_bo);
                        // Convert.ToDecimal throws on DBNull, so an empty cell is set to 0 first.
                        // This write stays in place even if the dialog is then cancelled.
                        if (_listGrid.ActiveCell.Value == System.DBNull.Value) _listGrid.ActiveCell.Value = 0;
                        f.InitForm(Convert.ToString(_listGrid.ActiveCell.Column.Key), Convert.ToDecimal(_listGrid.ActiveCell.Value), htgrddata());
                        // On OK, the dialog's chosen action, price type, price value, rounding
                        // type and all-rows flag are handed to ApplyFormula together with the
                        // added value.
                        if (f.ShowDialog() == DialogResult.OK) ApplyFormula(f.AddedValue, f.ApplyFormulaToAllRow, f.Action, f.PriceType, f.PriceValue, f.RoundingType);
                    }
                    break;

                case "ExportToExcel":
                    GridExtension.ExportExcel(_listGrid, false);
                    break;

                case "ExportToPdf":
                    GridExtension.ExportPDF(_listGrid, false);
                    break;
            }
        }

        /// <summary>
        /// Up and Down move one row and keep edit mode. The editor is re-entered in the new row
        /// when the old cell was being edited, so a user can type down a column. For task TASK140
        /// only, other keys in the NewMinimumOrder column are filtered through IsNumericKey.
        /// </summary>
        private void _listGrid_KeyDown(object sender, KeyEventArgs e)
        {
            bool isInEditMode = false;
            if (e.KeyCode == Keys.Down)
            {
                if (_listGrid.ActiveCell == null) return;
                if (_listGrid.ActiveCell.IsInEditMode)
                {
                    isInEditMode = true;
                }
                // The row move is done by PerformAction, and SuppressKeyPress then stops the
                // grid's own arrow handling from acting on the same key press.
                _listGrid.PerformAction(UltraGridAction.NextRow);
                if (isInEditMode)
                {
                    _listGrid.PerformAction(UltraGridAction.EnterEditMode);
                }
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (_listGrid.ActiveCell == null) return;
                if (_listGrid.ActiveCell.IsInEditMode)
                {
                    isInEditMode = true;
                }
                _listGrid.PerformAction(UltraGridAction.PrevRow);
                if (isInEditMode)
                {
                    _listGrid.PerformAction(UltraGridAction.EnterEditMode);
                }
                e.SuppressKeyPress = true;
            }
            else
            {
                if (currentlyTask.Equals(AppResource.TASK140))
                {
                    if (_listGrid.ActiveCell == null) return;
                    UltraGridCell cell = _listGrid.ActiveCell;
                    string key = cell.Column.Key;
                    if (key.Equals("NewMinimumOrder"))
                    {
                        // Any key that is not a digit is swallowed here, including Backspace,
                        // Delete, Tab, Enter and the Left and Right arrows.
                        if (!IsNumericKey(e.KeyCode))
                        {
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only the top-row digit keys D0 to D9 and the keypad keys NumPad0 to NumPad9, by
        /// range checks on the Keys enum. For example, Keys.D5 gives true, while Keys.OemPeriod and
        /// Keys.Decimal give false, so a decimal point cannot be typed.
        /// </summary>
        private bool IsNumericKey(Keys key)
        {
            // Allow only regular numeric keys
            if ((key >= Keys.D0 && key <= Keys.D9) // Top row numbers
                || (key >= Keys.NumPad0 && key <= Keys.NumPad9)) // Numpad numbers
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// On right-click over a data cell, all row, cell and column selections are cleared and
        /// that cell becomes active. The context-menu commands that read ActiveCell then act on the
        /// clicked cell, not on an earlier selection. Clicks on headers or empty space leave the
        /// selection as it was.
        /// </summary>
        private void _listGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridCell cell;
                UIElement element = _listGrid.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                cell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                if (cell != null && cell.IsDataCell)
                {
                    _listGrid.Selected.Rows.Clear();
                    _listGrid.Selected.Cells.Clear();
                    _listGrid.Selected.Columns.Clear();
                    _listGrid.ActiveCell = cell;
                }
            }
        }

        #endregion Events

        #region Bindings and Comboboxes

        /// <summary>
        /// Linear, case-sensitive scan of the grid's value lists by key. A null collection gives
        /// false. The result decides whether a list should be added or fetched by key.
        /// </summary>
        private bool CheckValueListsContainsByKey(ValueListsCollection valueLists, string key)
        {
            if (valueLists == null)
            {
                return false;
            }

            foreach (ValueList valueList in valueLists)
            {
                if (valueList.Key.Equals(key))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Before a row becomes active, its NewCategory drop-down is rebuilt from the department.
        /// It prefers the NewDepartmentCode cell value. If that is empty it disables NewCategory
        /// and falls back to the NewDepartment cell's display text. Value lists are keyed by
        /// department code and shared, so rows with the same department reuse one list.
        /// </summary>
        private void _listGrid_BeforeRowActivate(object sender, RowEventArgs e)
        {
            UltraGridRow activeRow = e.Row;
            if (activeRow.Cells == null) return;
            if (activeRow.Cells["NewDepartmentCode"] != null)
            {
                if (activeRow.Cells["NewDepartmentCode"] != null && activeRow.Cells["NewDepartmentCode"].Value != null && !string.IsNullOrWhiteSpace(activeRow.Cells["NewDepartmentCode"].Value.ToString()))
                {
                    string sValueListKey = activeRow.Cells["NewDepartmentCode"].Value.ToString();

                    ValueList oValueLst;
                    // An existing list for this department is reused and not added again, since
                    // adding a second list with the same key would clash.
                    if (!CheckValueListsContainsByKey(_listGrid.DisplayLayout.ValueLists, sValueListKey))
                    {
                        oValueLst = _listGrid.DisplayLayout.ValueLists.Add(sValueListKey);
                    }
                    else
                        oValueLst = _listGrid.DisplayLayout.ValueLists[sValueListKey];

                    // The shared list is refilled from GetCategoryArray each time a row activates,
                    // so it reflects the current PreviewData department table: NoneString first,
                    // then that department's category codes.
                    FormOptionText.ArrayToValueListCollection(oValueLst.ValueListItems, GetCategoryArray(activeRow.Cells["NewDepartmentCode"].Value.ToString()), true);

                    activeRow.Cells["NewCategory"].ValueList = oValueLst;
                    activeRow.Cells["NewCategory"].Activation = activeRow.Cells["NewCategory"].ValueList == null ?
                                                                (Activation)Activation.Disabled : (Activation)Activation.AllowEdit;
                    // The return skips the NewDepartment fallback below once a category list has
                    // been bound from the code.
                    return;
                }
                else
                {
                    // A blank department code disables NewCategory. The fallback below can still
                    // attach a list, but it does not reset Activation.
                    activeRow.Cells["NewCategory"].Activation = Activation.Disabled;
                }
            }
            else
                activeRow.Cells["NewCategory"].Activation = Activation.Disabled;

            if (activeRow.Cells["NewDepartment"] != null)
            {
                if (activeRow.Cells["NewDepartment"].Text != null && !string.IsNullOrWhiteSpace(activeRow.Cells["NewDepartment"].Text))
                {
                    string sValueListKey = activeRow.Cells["NewDepartment"].Text;

                    ValueList oValueLst;
                    if (!CheckValueListsContainsByKey(_listGrid.DisplayLayout.ValueLists, sValueListKey))
                    {
                        oValueLst = _listGrid.DisplayLayout.ValueLists.Add(sValueListKey);
                    }
                    else
                        oValueLst = _listGrid.DisplayLayout.ValueLists[sValueListKey];

                    FormOptionText.ArrayToValueListCollection(oValueLst.ValueListItems, GetCategoryArray(activeRow.Cells["NewDepartment"].Text), true);

                    // The fallback sets only ValueList. Activation stays as set above.
                    activeRow.Cells["NewCategory"].ValueList = oValueLst;
                }
                else
                {
                    activeRow.Cells["NewCategory"].Activation = Activation.Disabled;
                }
            }
            else
                activeRow.Cells["NewCategory"].Activation = Activation.Disabled;
        }

        private void _listGrid_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
        }

        #endregion Bindings and Comboboxes

        #region SaveFormat

        /// <summary>
        /// Copies each band-0 column's current width into the layout field with the same key,
        /// serialises the layout to XML and saves it through _bo. Columns with no matching layout
        /// field are skipped and their width is not stored.
        /// </summary>
        private void SaveColumnsWidth()
        {

            string LayoutXML;

            foreach (UltraGridColumn oColumn in _listGrid.DisplayLayout.Bands[0].Columns)
            {
                if (_bo.Layout.LayoutFields.Search(oColumn.Key) != null) _bo.Layout.LayoutFields.Search(oColumn.Key).Width = oColumn.Width;
            }
            LayoutXML = _bo.Layout.LayoutToXML();
            _bo.SaveFormatLayoutFields(LayoutXML);
        }

        #endregion SaveFormat

        /// <summary>
        /// Column widths are saved each time the form starts closing, so the user's resized widths
        /// come back the next time the wizard opens.
        /// </summary>
        private void frmUpdateItemWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveColumnsWidth();
        }

        #region GetArray

        /// <summary>
        /// Returns every schedule Description in table order. It has no NoneString entry and no
        /// duplicate removal, unlike most other array builders here.
        /// </summary>
        private string[] GetScheduleArray()
        {
            List<string> result = new List<string>();

            foreach (DataRow row in PreviewData.Schedule().Rows)
            {
                result.Add(row["Description"] as string);
            }

            return result.ToArray();
        }

        /// <summary>
        /// NoneString comes first so the user can clear the reason code. GetReasonCodeID maps it
        /// back to 0.
        /// </summary>
        private string[] GetReasonCodeArray()
        {
            List<string> result = new List<string>();

            result.Add(NoneString);

            foreach (DataRow row in PreviewData.ReasonCodeInventoryManualAdjustment().Rows)
            {
                result.Add(row["Code"] as string);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Item tax codes only, with no NoneString entry. GetItemTaxID has no NoneString case and
        /// returns -1 for it.
        /// </summary>
        private string[] GetItemTaxArray()
        {
            List<string> result = new List<string>();
            foreach (DataRow row in PreviewData.ItemTax().Rows)
            {
                result.Add(row["Code"] as string);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Loads the department-with-categories data first, then lists distinct codes. Department
        /// rows carry both Code and Category Code, so one department can appear on several rows.
        /// The Contains check keeps one entry per code.
        /// </summary>
        private string[] GetDepartmentArray()
        {
            PreviewData.LoadDepartmentWithCategories();

            List<string> result = new List<string>();
            result.Add(NoneString);
            foreach (DataRow row in PreviewData.Department().Rows)
            {
                if (!result.Contains(row["Code"] as string))
                {
                    result.Add(row["Code"] as string);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Builds NoneString followed by the distinct category codes of one department. It does not
        /// call LoadDepartmentWithCategories itself, unlike GetDepartmentArray and GetDepartmentID.
        /// </summary>
        private string[] GetCategoryArray(string departmentCode)
        {
            List<string> result = new List<string>();

            result.Add(NoneString);

            // The code goes through SearchHelper.VerifySearchText before being placed inside the
            // quoted DataTable.Select filter. For department D1 the filter is Code = 'D1'.
            departmentCode = SearchHelper.VerifySearchText(departmentCode);

            foreach (DataRow row in PreviewData.Department().Select(string.Format("Code = '{0}'", departmentCode)))
            {
                if (!result.Contains(row["Category Code"] as string))
                {
                    result.Add(row["Category Code"] as string);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Returns the ID of the first schedule whose Description exactly matches (case-sensitive).
        /// A row whose ID does not parse is passed over and the scan continues. Blank input or no
        /// match gives -1.
        /// </summary>
        private int GetScheduleID(string description)
        {
            int ID = -1;
            if (!string.IsNullOrWhiteSpace(description))
            {
                int tempID;
                foreach (DataRow row in PreviewData.Schedule().Rows)
                {
                    if (description.Equals(row["Description"]))
                    {
                        if (int.TryParse(row["ID"].ToString(), out tempID))
                        {
                            ID = tempID;
                            break;
                        }
                    }
                }
            }
            return ID;
        }

        /// <summary>
        /// Looks up an item tax ID by Code, despite the parameter name. Same rules as
        /// GetScheduleID: first parsable exact match, otherwise -1.
        /// </summary>
        private int GetItemTaxID(string description)
        {
            int ID = -1;
            if (!string.IsNullOrWhiteSpace(description))
            {
                int tempID;
                foreach (DataRow row in PreviewData.ItemTax().Rows)
                {
                    if (description.Equals(row["Code"]))
                    {
                        if (int.TryParse(row["ID"].ToString(), out tempID))
                        {
                            ID = tempID;
                            break;
                        }
                    }
                }
            }
            return ID;
        }

        /// <summary>
        /// Reloads department data, then maps NoneString to 0 and a matching Code to its ID. Blank
        /// input, an unknown code or an ID that does not parse gives -1.
        /// </summary>
        private int GetDepartmentID(string departmentCode)
        {
            PreviewData.LoadDepartmentWithCategories();

            int ID = -1;

            if (!string.IsNullOrWhiteSpace(departmentCode))
            {
                if (departmentCode.Equals(NoneString))
                {
                    return 0;
                }
                int tempID;
                foreach (DataRow row in PreviewData.Department().Rows)
                {
                    if (departmentCode.Equals(row["Code"]))
                    {
                        if (int.TryParse(row["ID"].ToString(), out tempID))
                        {
                            ID = tempID;
                            break;
                        }
                    }
                }
            }
            return ID;
        }

        /// <summary>
        /// Both codes must be non-blank or the result is -1. NoneString in either one gives 0.
        /// Otherwise it returns CatID from the first row of that department whose Category Code
        /// matches, so the same category code under another department is not picked up.
        /// </summary>
        private int GetCategoryID(string departmentCode, string categoryCode)
        {
            int ID = -1;

            if (!string.IsNullOrWhiteSpace(departmentCode) && !string.IsNullOrWhiteSpace(categoryCode))
            {
                if (departmentCode.Equals(NoneString)
                    || categoryCode.Equals(NoneString))
                {
                    return 0;
                }

                int tempID;

                departmentCode = SearchHelper.VerifySearchText(departmentCode);

                foreach (DataRow row in PreviewData.Department().Select(string.Format("Code = '{0}'", departmentCode)))
                {
                    if (categoryCode.Equals(row["Category Code"]))
                    {
                        if (int.TryParse(row["CatID"].ToString(), out tempID))
                        {
                            ID = tempID;
                            break;
                        }
                    }
                }
            }
            return ID;
        }

        /// <summary>
        /// NoneString maps to 0, matching the first entry added by GetReasonCodeArray. A matching
        /// Code gives its ID, and anything else gives -1.
        /// </summary>
        private int GetReasonCodeID(string reasonCode)
        {
            int ID = -1;

            if (!string.IsNullOrWhiteSpace(reasonCode))
            {
                if (reasonCode.Equals(NoneString))
                {
                    return 0;
                }

                int tempID;

                foreach (DataRow row in PreviewData.ReasonCodeInventoryManualAdjustment().Rows)
                {
                    if (reasonCode.Equals(row["Code"]))
                    {
                        if (int.TryParse(row["ID"].ToString(), out tempID))
                        {
                            ID = tempID;
                            break;
                        }
                    }
                }
            }
            return ID;
        }

        /// <summary>
        /// NoneString first, then the distinct descriptions of the quantity discounts that
        /// SelectQuantityDiscountWithTypeGreaterThan0 returns. Duplicate descriptions collapse to
        /// one entry, so GetQuantityDiscountID returns the ID of the first row with that text.
        /// </summary>
        private string[] GetQuantityDiscountArray()
        {
            List<string> result = new List<string>();

            result.Add(NoneString);

            foreach (DataRow row in PreviewData.SelectQuantityDiscountWithTypeGreaterThan0().Rows)
            {
                if (!result.Contains(row["Description"] as string))
                {
                    result.Add(row["Description"] as string);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// NoneString maps to 0. Otherwise it returns the ID of the first discount row with a
        /// matching Description. Blank or unmatched input gives -1.
        /// </summary>
        private int GetQuantityDiscountID(string description)
        {
            int ID = -1;

            if (!string.IsNullOrWhiteSpace(description))
            {
                if (description.Equals(NoneString))
                {
                    return 0;
                }

                int tempID;

                foreach (DataRow row in PreviewData.SelectQuantityDiscountWithTypeGreaterThan0().Rows)
                {
                    if (description.Equals(row["Description"]))
                    {
                        if (int.TryParse(row["ID"].ToString(), out tempID))
                        {
                            ID = tempID;
                            break;
                        }
                    }
                }
            }
            return ID;
        }

        /// <summary>
        /// Maps a block-sales text to an ItemSaleType value: NoneString gives 0, and the enum names
        /// None, Weight and Amount give their integer values. Anything else gives -1. NoneString is
        /// tested first, so if it equals the name of ItemSaleType.None the result is 0 from that
        /// branch.
        /// </summary>
        private int GetBlockSalesTypeID(string description)
        {
            int ID = -1;

            if (!string.IsNullOrWhiteSpace(description))
            {
                if (description.Equals(NoneString))
                {
                    ID = 0;
                }
                else if (description.Equals(Enum.GetName(typeof(ItemSaleType), ItemSaleType.None)))
                {
                    ID = Convert.ToInt32(ItemSaleType.None);
                }
                else if (description.Equals(Enum.GetName(typeof(ItemSaleType), ItemSaleType.Weight)))
                {
                    ID = Convert.ToInt32(ItemSaleType.Weight);
                }
                else if (description.Equals(Enum.GetName(typeof(ItemSaleType), ItemSaleType.Amount)))
                {
                    ID = Convert.ToInt32(ItemSaleType.Amount);
                }
            }
            return ID;
        }

        #endregion GetArray

        /// <summary>
        /// Copies the active cell down the whole grid, but only when that cell resolves to
        /// AllowEdit, so disabled or read-only cells are never spread.
        /// </summary>
        private void btnCopyToAll_Click(object sender, EventArgs e)
        {
            UltraGridCell cell = _listGrid.ActiveCell;
            if (cell != null && cell.ActivationResolved == Activation.AllowEdit)
            {
                UltraGridRow selectedRow = cell.Row;
                // Categories are only valid within one department. So the category, with its value
                // list, code and ID, goes only to rows whose NewDepartmentCode text equals the
                // source row's.
                if (cell.Column.Key.Equals("NewCategory"))
                {
                    foreach (UltraGridRow row in _listGrid.Rows)
                    {
                        if (row.Cells["NewDepartmentCode"].Value.ToString().Equals(selectedRow.Cells["NewDepartmentCode"].Value.ToString()))
                        {
                            row.Cells[cell.Column.Index].ValueList = cell.ValueList;
                            // The display cell gets the source row's NewCategoryCode, not the
                            // active cell's value. The code and ID columns are kept in step with
                            // it.
                            row.Cells[cell.Column.Index].Value = selectedRow.Cells["NewCategoryCode"].Value;
                            row.Cells["NewCategoryCode"].Value = selectedRow.Cells["NewCategoryCode"].Value;
                            row.Cells["NewCategoryID"].Value = selectedRow.Cells["NewCategoryID"].Value;
                        }
                    }
                }
                else
                {
                    foreach (UltraGridRow row in _listGrid.Rows)
                    {
                        row.Cells[cell.Column.Index].Value = cell.Value;
                        // ProcessCellChange runs for every row, including the source row, so any
                        // dependent columns it updates are updated on each row.
                        ProcessCellChange(row.Cells[cell.Column.Index]);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the custom caption table and sets the three sub-description labels. A blank
        /// caption falls back to the resource default. Styles other than SubDescription1 to 3 are
        /// ignored, and a label with no row in the table keeps its current value.
        /// </summary>
        private void SetAdditionalLabels()
        {
            MELDADEX.RMSPOP.Forms.Item oItem = new RMSPOP.Forms.Item();

            System.Data.DataTable data = new DataTable();
            data = oItem.GetCustomCaptionTable();

            for (int i = 0; i < data.Rows.Count; i++)
            {
                int style = Convert.ToInt32(data.Rows[i]["Style"]);
                string caption = Convert.ToString(data.Rows[i]["Caption"]);

                switch (style)
                {
                    case (int)StyleField.SubDescription1:
                        this.subDescription1Label = string.IsNullOrWhiteSpace(caption) ? AppResource.COL_CAP_SUB_DESC1 : caption;
                        break;
                    case (int)StyleField.SubDescription2:
                        this.subDescription2Label = string.IsNullOrWhiteSpace(caption) ? AppResource.COL_CAP_SUB_DESC2 : caption;
                        break;
                    case (int)StyleField.SubDescription3:
                        this.subDescription3Label = string.IsNullOrWhiteSpace(caption) ? AppResource.COL_CAP_SUB_DESC3 : caption;
                        break;
                }
            }
        }

        #region Toolbar event

        /// <summary>
        /// Export tool GridExport1 first commits pending edits. It then writes the code columns
        /// over the matching display columns in the grid's first table, so the exported file shows
        /// codes. Finally the base class exports with header captions. Every other tool goes
        /// straight to the base handler.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "GridExport1":
                    {
                        _listData.AcceptChanges();
                        DataSet dataSet = (DataSet)ultraGrid.DataSource;
                        DataTable dtItem = dataSet.Tables[0];
                        // These overwrites stay in the bound data after the export and are not
                        // restored.
                        foreach (DataRow row in dtItem.Rows)
                        {
                            row["NewItemTax"] = row["NewItemTaxCode"];
                            row["ReasonCode"] = row["ReasonCodeString"];
                            row["NewDepartment"] = row["NewDepartmentCode"];
                            row["NewCategory"] = row["NewCategoryCode"];
                        }

                        useHeaderCaptionForExporting = true;

                        base.ToolbarClicked(e);
                        break;
                    }

                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        #endregion Toolbar event

        #region Reload Binding For Tasks

        /// <summary>
        /// For each row, the BarcodeFormatID is turned into its description and written to both
        /// BarcodeFormat and NewBarcodeFormat, so old and new start equal. An ID that does not
        /// parse (for example DBNull, whose text is empty) or is not in the dictionary falls back
        /// to entry 0, which barcodeFormatDescriptionDict must therefore contain.
        /// </summary>
        public void ModifyDataForTask5090(DataSet listData)
        {
            foreach (DataRow row in listData.Tables[0].Rows)
            {
                int barcodeID = 0;
                if (int.TryParse(row["BarcodeFormatID"].ToString(), out barcodeID))
                {
                    if (barcodeFormatDescriptionDict.ContainsKey(barcodeID))
                    {
                        row["BarcodeFormat"] = barcodeFormatDescriptionDict[barcodeID];
                        row["NewBarcodeFormat"] = barcodeFormatDescriptionDict[barcodeID];
                    }
                    else
                    {
                        row["BarcodeFormat"] = barcodeFormatDescriptionDict[0];
                        row["NewBarcodeFormat"] = barcodeFormatDescriptionDict[0];
                    }
                }
                else
                {
                    row["BarcodeFormat"] = barcodeFormatDescriptionDict[0];
                    row["NewBarcodeFormat"] = barcodeFormatDescriptionDict[0];
                }
            }
        }

        /// <summary>
        /// Same pattern for item messages: ItemMessageID is mapped through itemMessageDict into
        /// ItemMessage and NewItemMessage. Entry 0 is the fallback for IDs that do not parse or are
        /// unknown.
        /// </summary>
        public void ModifyDataForTask1130(DataSet listData)
        {
            foreach (DataRow row in listData.Tables[0].Rows)
            {
                int itemMessage = 0;
                if (int.TryParse(row["ItemMessageID"].ToString(), out itemMessage))
                {
                    if (itemMessageDict.ContainsKey(itemMessage))
                    {
                        row["ItemMessage"] = itemMessageDict[itemMessage];
                        row["NewItemMessage"] = itemMessageDict[itemMessage];
                    }
                    else
                    {
                        row["ItemMessage"] = itemMessageDict[0];
                        row["NewItemMessage"] = itemMessageDict[0];
                    }
                }
                else
                {
                    row["ItemMessage"] = itemMessageDict[0];
                    row["NewItemMessage"] = itemMessageDict[0];
                }
            }
        }

        /// <summary>
        /// Same pattern for commission: CommissionMode is mapped through itemCommissionDict into
        /// CommissionModeName and NewCommissionModeName. Entry 0 is the fallback.
        /// </summary>
        public void ModifyDataForTask5030(DataSet listData)
        {
            foreach (DataRow row in listData.Tables[0].Rows)
            {
                int itemCommissionID = 0;
                if (int.TryParse(row["CommissionMode"].ToString(), out itemCommissionID))
                {
                    if (itemCommissionDict.ContainsKey(itemCommissionID))
                    {
                        row["CommissionModeName"] = itemCommissionDict[itemCommissionID];
                        row["NewCommissionModeName"] = itemCommissionDict[itemCommissionID];
                    }
                    else
                    {
                        row["CommissionModeName"] = itemCommissionDict[0];
                        row["NewCommissionModeName"] = itemCommissionDict[0];
                    }
                }
                else
                {
                    row["CommissionModeName"] = itemCommissionDict[0];
                    row["NewCommissionModeName"] = itemCommissionDict[0];
                }
            }
        }

        /// <summary>
        /// Chooses the rewrite for the current task and applies it to the form's _listData. A task
        /// not listed here leaves the data unchanged.
        /// </summary>
        public void ModifyDataForTasks(DataSet listData)
        {
            if (!string.IsNullOrWhiteSpace(currentlyTask) && currentlyTask.Equals(AppResource.TASK5040))
                ModifyDataForTask5040(_listData);
            else if (currentlyTask.Equals(AppResource.TASK5090))
            {
                ModifyDataForTask5090(_listData);
            }
            else if (currentlyTask.Equals(AppResource.TASK1130))
            {
                ModifyDataForTask1130(_listData);
            }
            else if (currentlyTask.Equals(AppResource.TASK5030))
            {
                ModifyDataForTask5030(_listData);
            }
        }

        #region Edit Status
        /// <summary>
        /// Sets the four commission value cells of one row to the same activation and back colour,
        /// so they are always enabled or disabled together.
        /// </summary>
        private void SetCellActivationAndBackColorForTask5030(UltraGridRow row, Activation activation, System.Drawing.Color colColor)
        {
            row.Cells["NewCommissionAmount"].Activation = activation;
            row.Cells["NewCommissionAmount"].Appearance.BackColor = colColor;
            row.Cells["NewCommissionPercentSale"].Activation = activation;
            row.Cells["NewCommissionPercentSale"].Appearance.BackColor = colColor;
            row.Cells["NewCommissionPercentProfit"].Activation = activation;
            row.Cells["NewCommissionPercentProfit"].Appearance.BackColor = colColor;
            row.Cells["NewCommissionMaximum"].Activation = activation;
            row.Cells["NewCommissionMaximum"].Appearance.BackColor = colColor;
        }

        /// <summary>
        /// Only TASK5030 changes edit state. Rows whose CommissionMode is 2 get editable commission
        /// cells coloured like their NewCommissionModeName cell. All other rows get disabled,
        /// Gainsboro-grey commission cells.
        /// </summary>
        private void SetEditStatusByTask(string taskName)
        {
            if (taskName.Equals(AppResource.TASK5030))
            {
                foreach (UltraGridRow row in _listGrid.Rows)
                {
                    if (Convert.ToInt32(row.Cells["CommissionMode"].Value) == 2)
                    {
                        System.Drawing.Color colColor = row.Cells["NewCommissionModeName"].Appearance.BackColor;
                        SetCellActivationAndBackColorForTask5030(row, Activation.AllowEdit, colColor);
                    }
                    else
                    {
                        System.Drawing.Color colColor = System.Drawing.Color.Gainsboro;
                        SetCellActivationAndBackColorForTask5030(row, Activation.Disabled, colColor);
                    }
                }
            }
        }
        #endregion
        #endregion Reload Binding For Tasks

        /// <summary>
        /// When disposing, releases the components container if it exists, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
