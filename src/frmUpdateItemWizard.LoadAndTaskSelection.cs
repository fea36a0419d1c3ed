/*
 * Loads item rows into the update wizard grid and decides which columns each selected update task
 * shows. Items arrive two ways: btnAdd_Click shows the open dialog, and FillDataset fetches the
 * filtered rows; MergeQuickScanItem adds single items and flags them with a QuickScanItem column.
 * Before a reload, CleanupDataset collects the IDs of flagged rows into _newQuickScanItemIds, and
 * FillDataset merges those items back after fetching fresh data. ToolbarValueChanged records
 * currentlyTask, refreshes the data and builds the task's column list.
 * UpdateLayoutColumnsForSelectedTask writes that list into the layout and keeps it in
 * _taskVisibleColums, so ReloadLayout can apply it again after a reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using System.ComponentModel;

using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.POP;
using MELDADEX.POP.RP;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.APP.Forms;
using MELDADEX.APP.DB;
using MELDADEX.APP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Core.Shared;
using MELDADEX.POP.DB;
using SelneRia.POS.Core.Shared;
using MELDADEX.APP.Common;
using Resources = MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    public partial class frmUpdateItemWizard : frmBaseList
    {
        /// <summary>
        /// Applies the column set of the last selected task to the first layout band, then pushes
        /// the layout and settings to the grid and resets the view. If no task has stored a list
        /// yet, _taskVisibleColums is null and UpdateLayoutColumnsForSelectedTask returns at once,
        /// but the layout is still applied.
        /// </summary>
        public void ReloadLayout()
        {
            // The null-conditional makes a missing layout produce null instead of throwing, and in
            // that case nothing is changed.
            rrGridBand grids = _gvm.Data.Layout?.Bands[0];
            if (grids == null)
            {
                return;
            }

            // The column values are written into the layout band first, so the apply calls below
            // push the task's visibility and order rather than the previous values.
            UpdateLayoutColumnsForSelectedTask(grids, _taskVisibleColums);
            _gvm.ApplyListLayout();
            _gvm.ApplyListSetting();
            _gvm.ResetView();
        }

        /// <summary>
        /// Any status change of the form rebuilds the ribbon state, so base code that shows groups
        /// again during a status change is overridden each time.
        /// </summary>
        private void FrmUpdateItemWizard_StatusChanged(object sender, APP.Forms.StatusChangeEventArgs e)
        {
            EnableDisableToolBar();
        }

        /// <summary>
        /// Fills the form caption and the shortcut button texts from the application resources.
        /// </summary>
        private void AssignLabel()
        {
            // Title
            Text = Resources.AppResource.MERCH_ADV_ITEM_UPDATE_WIZARD;

            // ShortCut Button
            btnAdd.Text = Resources.AppResource.BTN_WIZARD;
            btnQuickScan.Text = Resources.AppResource.BTN_QUICK_SCAN;
            btnRemove.Text = Resources.AppResource.TXT_ACTION_REMOVE;
            btnFormat.Text = AppResource.USER_FIELD_FORMAT;
            btnFormula.Text = Resources.AppResource.ITEMFORMULA_FORM_CAPTION;
            btnCommit.Text = Resources.AppResource.LBL_COMMIT;
            btnClose.Text = Resources.AppResource.CMD_CLOSE;
        }

        /// <summary>
        /// Merges the given rows into the current data through MergeDataset and rebinds the grid to
        /// the result. It returns whatever ReloadForm returns, which is always true.
        /// </summary>
        public bool IntiForm(DataSet ds)
        {
            return ReloadForm(MergeDataset(ds));
        }

        /// <summary>
        /// Makes the given dataset the form's data, loads the settings, rebinds the grid and resets
        /// the view query to the business object's wizard query. It does not renew _listMng; Reload
        /// does that.
        /// </summary>
        private bool ReloadForm(DataSet ds)
        {
            _listData = ds;

            LoadSetting();

            _listGrid.DataSource = _listData;

            _listView.Query = new rrQuery(_bo.strboUpdateItemWzdQuery);

            EnableDisableToolBar();

            return true;
        }

        #region public
        /// <summary>
        /// Rebinds to a new dataset and then takes a fresh CurrencyManager for its first table.
        /// SearchExtended filters through _listMng.List, so a manager tied to the old dataset would
        /// filter rows that are no longer shown.
        /// </summary>
        public void Reload(DataSet ds)
        {
            ReloadForm(ds);

            _listMng = BindingContext[_listData, _listData.Tables[0].TableName] as CurrencyManager;

            NotifyStatus(StatusChangeReason.Refresh);
            // Runs after the refresh notification so that the task's column layout is the last
            // thing applied to the rebuilt grid.
            ReloadLayout();
        }

        /// <summary>
        /// Sets a fixed ribbon state that does not depend on the data: the filter add and delete
        /// tools and the DATAOPT and REFRESH groups are hidden, and the form's own group is shown
        /// at merge order 6. The Filter group caption is replaced with the task label, because the
        /// task selector sits in that group.
        /// </summary>
        public void EnableDisableToolBar()
        {
            _toolBar.Tools["FltAdd"].SharedProps.Visible = false;
            _toolBar.Tools["FltDel"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups[MENU_NAME].Visible = true;
            _toolBar.Ribbon.Tabs["HOME"].Groups["REFRESH"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups[MENU_NAME].MergeOrder = 6;
            _toolBar.Ribbon.Tabs["HOME"].Groups["Filter"].Caption = AppResource.LBL_TASK;
        }

        /// <summary>
        /// Changes the search label only when the first sorted column is Item Lookup Code. The
        /// label then names that column together with the alias label, because SearchExtended also
        /// matches item aliases for that column. Any other sort leaves the label set by the base
        /// class.
        /// </summary>
        protected override void DisplayFindLabel()
        {
            if (ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count == 0) return;

            UltraGridColumn col = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];
            if (col.Key == "Item Lookup Code") lblSearch.Text = String.Format(ResAppText.Text("FRM_LIST_SEARCH1"), col.Header.Caption + "/" + AppResource.LBL_ALIAS);
        }

        /// <summary>
        /// Extends the search on the Item Lookup Code column with item aliases. Matching aliases
        /// are found first, exact, then by prefix, then by substring, and their lookup codes drive
        /// the row filter. For example, if searching for ABC finds an alias ABC for item 1001, the
        /// filter becomes [Item Lookup Code] in ('1001'). Without an exact hit, the filter is only
        /// replaced when the view currently shows no rows: first lookup code prefix AND the alias
        /// set, then lookup code substring OR the alias set.
        /// </summary>
        protected override void SearchExtended(string searchColumn, string searchCriteria)
        {
            // The criteria arrives with single quotes doubled, so they are restored before the
            // alias lookup. The text passed through SearchHelper.VerifySearchText is what goes
            // into every Select and RowFilter expression below.
            searchCriteria = searchCriteria.Replace("''", "'");

            // The match ignores case, so a column named "ITEM LOOKUP CODE" also takes the alias
            // path. Every other column returns here and keeps the base search.
            if (!searchColumn.ToLower().Contains("item lookup code")) return;

            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            DataSet dSetAlias = GlobalRMS.DbRms.DO.CommandItem.SelectItemAliasSearch(conn, searchCriteria);
            DataTable dTableRemiAlias = new DataTable();
            dTableRemiAlias = dSetAlias.Tables[0];
            bool boolExtractFirst = false;
            string updatedSearchCriteria = SearchHelper.VerifySearchText(searchCriteria);
            //-------------------
            DataRow[] dRow = dTableRemiAlias.Select(string.Format("Alias ='{0}'", updatedSearchCriteria));
            // boolExtractFirst is set only when the exact alias match found rows. Only in that
            // case is the view filter replaced right away with the alias items.
            if (dRow.Length == 0) dRow = dTableRemiAlias.Select(string.Format("Alias Like '{0}%'", updatedSearchCriteria));
            else boolExtractFirst = true;
            // Substring matching is the last resort, so prefix hits win over it when both exist.
            if (dRow.Length == 0) dRow = dTableRemiAlias.Select(string.Format("Alias like '%{0}%'", updatedSearchCriteria));
            //-------------------------
            if (dRow.Length != 0)
            {
                // Turns each matching alias row into a quoted lookup code, for example 'A1' and
                // 'B2', ready for an IN list.
                string[] itemLookupCode = dRow.AsEnumerable()
                                .Select(fld => fld.Field<string>("ItemLookupCode"))
                                .Select(fld => "'" + fld + "'").ToArray();

                DataView tmpList = (DataView)_listMng.List;
                // Aggregate without a seed throws on an empty sequence, but this block runs only
                // when dRow has at least one row. Two codes give 'A1','B2'.
                string stritemLookupCode = itemLookupCode.Aggregate((a, b) => a + "," + b);
                //----------------------
                if (boolExtractFirst) tmpList.RowFilter = string.Format("[{0}] in ({1})", searchColumn, stritemLookupCode);

                // With an exact alias hit that matched no visible rows, or with no exact hit on a
                // view that shows no rows, this requires rows that start with the text and also
                // belong to the alias set.
                if (tmpList.Count == 0) tmpList.RowFilter = string.Format("[{0}] like '{1}%' AND [{0}] in ({2})", searchColumn, updatedSearchCriteria, stritemLookupCode);

                // The widest filter uses OR, so rows that contain the text anywhere, and rows of
                // any alias item, both qualify.
                if (tmpList.Count == 0) tmpList.RowFilter = string.Format("[{0}] like '%{1}%' OR [{0}] in ({2})", searchColumn, updatedSearchCriteria, stritemLookupCode);
                    // When the filter leaves rows, the first one is made active so the user lands
                    // on a match.
                    if (tmpList.Count > 0) GridHelper.ActivateGridRow(ultraGrid, 0, true);
                
            }            
        }

        /// <summary>
        /// Copies visibility, and width when it is positive, from the business object's layout
        /// fields onto the grid columns, matching each field to a column by its key. Columns with
        /// no matching field are left as they are, and a width of zero or less keeps the current
        /// grid width.
        /// </summary>
        private void ChangeLayout()
        {
            foreach (UltraGridColumn gridColumn in _listGrid.DisplayLayout.Bands[0].Columns)
            {
                boLayoutField field = (boLayoutField)_bo.Layout.LayoutFields.Search(gridColumn.Key);
                if (field != null)
                {
                    gridColumn.Hidden = !field.Visible;
                    if (field.Width > 0) gridColumn.Width = field.Width;
                }
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Sets up the form with the ItemList table schema and the wizard query. It keeps the open
        /// dialog whose FilterQuery btnAdd_Click and FillDataset read and rewrite.
        /// </summary>
        public frmUpdateItemWizard(rrFilterQuery qurey, boAdvItemUpdateWzd BO, frmUpdateItemOpen _f) : this()
        {
            _bo = BO;

            Initialize(GlobalRMS.TableSchema["ItemList"], false);
            InitDataset();
            _listView.Query = new rrQuery(_bo.strboUpdateItemWzdQuery);
            _UpdateItemOpen = _f;
        }

        /// <summary>
        /// Assigns only the business object. Schema, dataset, query and the open dialog stay unset
        /// with this constructor.
        /// </summary>
        public frmUpdateItemWizard(boAdvItemUpdateWzd BO)
            : this()
        {
            _bo = BO;
        }
        #endregion

        #region Events
        #region Form

        /// <summary>
        /// Translates the form's controls through the session's translator when the form loads.
        /// </summary>
        private void frmUpdateItemWizard_Load(object sender, EventArgs e)
        {
            ((SessionRMS)APP.Forms.Global.Session).Translate.TranslateForm(this);
        }

        #endregion

        #region Buttons

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The quick scan form receives this wizard as its owner argument. The status refresh runs
        /// after the dialog closes, whatever its result, and the using block disposes the dialog
        /// afterwards.
        /// </summary>
        private void btnQuickScan_Click(object sender, EventArgs e)
        {
            using(frmUpdateItemQuickScan quickScanForm = new frmUpdateItemQuickScan(this))
            {
                quickScanForm.ShowDialog();
                NotifyStatus(StatusChangeReason.Refresh);    
            }
            
        }

        /// <summary>
        /// Before showing the open dialog, it renames known filter columns from their display names
        /// to field names, for example Category ID to Category, setting Name, Field and Caption
        /// alike. FillDataset maps them back before querying. If the dialog returns OK, the grid is
        /// filled again from the dialog's FilterQuery and a refresh is announced.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Bind Data to Filter Windows
            APP.Forms.Global.BRule.DbApp.DO.ItemUpdatewzd.FilterType = 0;

            // A null filter list skips the renaming, and the dialog is still shown.
            if (_UpdateItemOpen.FilterQuery.Filters != null)
            {
                string _tableHeader = string.Empty;
                bool _blnExist = false;
                foreach (rrFilterCondition _filter in _UpdateItemOpen.FilterQuery.Filters)
                {
                    switch (_filter.Column.Caption)
                    {
                        case "Extended Description":
                            _tableHeader = "ExtendedDescription";
                            _blnExist = true;
                            break;
                        case "Category ID":
                            _tableHeader = "Category";
                            _blnExist = true;
                            break;
                        case "Department ID":
                            _tableHeader = "Department";
                            _blnExist = true;
                            break;
                        case "Reorder Point":
                            _tableHeader = "ReorderPoint";
                            _blnExist = true;
                            break;
                        case "SupplierCode":
                            _tableHeader = "Supplier";
                            _blnExist = true;
                            break;
                        case "Restock Level":
                            _tableHeader = "RestockLevel";
                            _blnExist = true;
                            break;
                        case "Replacement Cost":
                            _tableHeader = "ReplacementCost";
                            _blnExist = true;
                            break;
                        default:
                            // The flag is reset for each condition, so a true left over from the
                            // previous condition cannot rename a column that has no mapping.
                            _blnExist = false;
                            break;
                    }

                    if (_blnExist)
                    {
                        // All three properties get the same name, so the caption switch in
                        // FillDataset finds the condition again by its caption.
                        _filter.Column.Name = _tableHeader;
                        _filter.Column.Field = _tableHeader;
                        _filter.Column.Caption = _tableHeader;
                    }
                }
            }

            // Only OK reloads data. Cancel keeps the grid as it is, but the filter columns stay
            // renamed until FillDataset runs.
            if (_UpdateItemOpen.ShowDialog() == DialogResult.OK)
            {
                // Query (filter)
                rrFilterQuery filterQuery = _UpdateItemOpen.FilterQuery;
                FillDataset();

                // Set Search Label
                NotifyStatus(StatusChangeReason.Refresh);
            }
        }
        #endregion

        /// <summary>
        /// Loads one item by ID on its own connection, which is disposed when the using block ends,
        /// and runs the task adjustments on it. It flags every row with QuickScanItem = true and
        /// merges the rows into the grid through IntiForm. CleanupDataset later uses the flag to
        /// find these items again.
        /// </summary>
        public void MergeQuickScanItem(int itemId)
        {
            using (SqlConnection conn = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
            {
                DataSet quickScanItems = Global.BRule.DbApp.DO.ItemUpdatewzd.LoadItemByQuickScan(itemId, conn);

                ModifyDataForTasks(quickScanItems);

                //Thêm cột để đặt dấu ở dòng được chọn từ quickscan
                if (quickScanItems.Tables != null && quickScanItems.Tables.Count > 0)
                {
                    var newColumn = new DataColumn("QuickScanItem", typeof(bool));
                    quickScanItems.Tables[0].Columns.Add(newColumn);

                    foreach (DataRow row in quickScanItems.Tables[0].Rows)
                    {
                        row["QuickScanItem"] = true;
                    }
                }

                IntiForm(quickScanItems);

                // The flag column exists for the bookkeeping only, so it is hidden once the merged
                // data reaches the grid.
                UltraGridColumn newColumn2 = ultraGrid.DisplayLayout.Bands[0].Columns["QuickScanItem"];
                if (newColumn2 != null)
                {
                    newColumn2.Hidden = true;
                }
            }
        }

        /// <summary>
        /// Before the base cleanup throws the current data away, it records the IDs of all rows
        /// flagged QuickScanItem, so FillDataset can load those items again. The list is cleared
        /// first, so IDs from an earlier reload are not carried over.
        /// </summary>
        protected override void CleanupDataset()
        {
            this._newQuickScanItemIds.Clear();

            // Data that never received a quick scan item has no flag column, and selecting on a
            // missing column would fail, so the check comes first.
            if (this._listData.Tables[0].Columns.Contains("QuickScanItem"))
            {
                var addedItems = this._listData.Tables[0].Select("[QuickScanItem] = true");

                foreach (var addedItem in addedItems)
                {
                    var itemId = addedItem["ID"];
                    // An ID is taken through its text form, so a DBNull ID becomes an empty
                    // string, fails TryParse and is skipped.
                    if (itemId != null && int.TryParse(itemId.ToString(), out var result))
                    {
                        this._newQuickScanItemIds.Add(result);
                    }
                }
            }

            base.CleanupDataset();
        }

        /// <summary>
        /// Maps the filter column names back to their display names, fetches the rows through the
        /// business object and rebinds the grid. It then merges back the quick scan items recorded
        /// by CleanupDataset, selects the first row, sorts by Item Lookup Code and applies the edit
        /// state of the current task.
        /// </summary>
        protected override void FillDataset()
        {
            if (_UpdateItemOpen.FilterQuery.Filters != null)
            {
                string _tableHeader = string.Empty;
                bool _blnExist = false;
                foreach (rrFilterCondition _filter in _UpdateItemOpen.FilterQuery.Filters)
                {
                    switch (_filter.Column.Caption)
                    {
                        case "ExtendedDescription":
                            _tableHeader = "Extended Description";
                            _blnExist = true;
                            break;
                        case "Category":
                            _tableHeader = "Category ID";
                            _blnExist = true;
                            break;
                        case "Department":
                            _tableHeader = "Department ID";
                            _blnExist = true;
                            break;
                        case "ReorderPoint":
                            _tableHeader = "Reorder Point";
                            _blnExist = true;
                            break;
                        case "Supplier":
                            // Supplier is the only mapping that also clears the column's table
                            // name, so the condition refers to SupplierCode without a table
                            // qualifier.
                            _filter.Column.Table = string.Empty;
                            _tableHeader = "SupplierCode";
                            _blnExist = true;
                            break;
                        case "RestockLevel":
                            _tableHeader = "Restock Level";
                            _blnExist = true;
                            break;
                        case "ReplacementCost":
                            _tableHeader = "Replacement Cost";
                            _blnExist = true;
                            break;
                        default:
                            _blnExist = false;
                            break;
                    }

                    if (_blnExist)
                    {
                        _filter.Column.Name = _tableHeader;
                        _filter.Column.Field = _tableHeader;
                        _filter.Column.Caption = _tableHeader;
                    }
                }
            }

            _listData = _bo.FillItemGrid(_UpdateItemOpen.FilterQuery);

            // The task adjustments run before binding, so the grid sees the adjusted tables.
            ModifyDataForTasks(_listData);

            // Currency Manager
            _listMng = BindingContext[_listData, _listData.Tables[0].TableName] as CurrencyManager;
            BindDataset();

            //Gắn lại những item trong operator filter
            foreach (int newQuickScanItemId in this._newQuickScanItemIds)
            {
                // Each merge goes through IntiForm, so every recorded item is merged and the grid
                // is rebound once per ID.
                this.MergeQuickScanItem(newQuickScanItemId);
            }

            // Select the first row
            if (ultraGrid.Rows.Count > 0)
            {
                ultraGrid.Rows[0].Selected = true;
                // The listOptions group is shown only when the result has rows, and hidden for an
                // empty result.
                _toolBar.Ribbon.Tabs["HOME"].Groups["listOptions"].Visible = true;
            }
            else
                _toolBar.Ribbon.Tabs["HOME"].Groups["listOptions"].Visible = false;

            // The second argument false adds the sort in ascending order.
            _listGrid.DisplayLayout.Bands[0].SortedColumns.Add("Item Lookup Code", false);

            // Edit permissions follow the task chosen in the selector. An empty currentlyTask is
            // passed on as it is.
            SetEditStatusByTask(currentlyTask);
        }

        #region CMD

        #region Task dropdown

        /// <summary>
        /// Reacts to the task selector. It records the chosen task, switches the buttons, refreshes
        /// the data and rewrites the visible columns for that task. The wizard FilterType is saved
        /// on entry and restored in finally, so the TASK200 and TASK210 filter types affect only
        /// the refresh made here. Other tools skip the try body but still pass through finally.
        /// </summary>
        protected override void ToolbarValueChanged(ToolEventArgs e)
        {
            var orginalFilterType = Global.BRule.DbApp.DO.ItemUpdatewzd.FilterType;
            // Import is enabled again on every change, because the task branches for TASK1260 and
            // TASK5000 disable it and that state must not outlast the task.
            this.btnImport.Enabled = true;
            try
            {
                if (e.Tool.Key == TOOL_SELECTED_TASK)
                {
                    var taskSelectionTool = e.Tool as ComboBoxTool;

                    // If the tool is not a combo box, the task is cleared and the method returns.
                    // finally still restores FilterType and adds the sort.
                    if (taskSelectionTool == null)
                    {
                        this.currentlyTask = string.Empty;
                        return;
                    }

                    this.currentlyTask = taskSelectionTool.Text;

                    // The buttons are switched before the refresh, using the new currentlyTask.
                    SetButtonEnableForTaskNone();
                    if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK200) Global.BRule.DbApp.DO.ItemUpdatewzd.FilterType = TASK200_FILTER_TYPE;
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK210) Global.BRule.DbApp.DO.ItemUpdatewzd.FilterType = TASK210_FILTER_TYPE;

                    // The refresh runs while the task's FilterType is still set. The columns are
                    // rewritten after it, so they apply to the refreshed data.
                    base.RefreshData(true);

                    var gridLayout = _gvm.Data.Layout?.Bands[0];
                    if (gridLayout == null)
                    {
                        return;
                    }

                    List<string> taskVisibleColums = new List<string>();
                    // For None, the saved form layout is loaded again and the column list stays
                    // empty, so no task columns are written. Task names with no branch below also
                    // leave the list empty.
                    if (taskSelectionTool.Text == APP.Resources.AppResource.LBL_NONE)
                    {
                        _gvm.Data.Load(FormName);
                    }
                    else if (taskSelectionTool.Text == APP.Resources.AppResource.TASK160)
                    {
                        taskVisibleColums.Add("Restock Level");
                        taskVisibleColums.Add("New Restock Level");
                        taskVisibleColums.Add("Reorder Point");
                        taskVisibleColums.Add("New Reorder Point");
                    }
                    else if (taskSelectionTool.Text == APP.Resources.AppResource.TASK110)
                    {
                        taskVisibleColums.Add("Price");
                        taskVisibleColums.Add("New Price");
                        taskVisibleColums.Add("PriceA");
                        taskVisibleColums.Add("New PriceA");
                        taskVisibleColums.Add("PriceB");
                        taskVisibleColums.Add("New PriceB");
                        taskVisibleColums.Add("PriceC");
                        taskVisibleColums.Add("New PriceC");
                        taskVisibleColums.Add("Cost");
                        taskVisibleColums.Add("MSRP");
                        taskVisibleColums.Add("New MSRP");
                    }
                    else if (taskSelectionTool.Text == APP.Resources.AppResource.TASK120)
                    {
                        taskVisibleColums.Add("Price Lower Bound");
                        taskVisibleColums.Add("New Price Lower Bound");
                        taskVisibleColums.Add("Price Upper Bound");
                        taskVisibleColums.Add("New Price Upper Bound");
                    }
                    else if (taskSelectionTool.Text == APP.Resources.AppResource.TASK130)
                    {
                        taskVisibleColums.Add("Cost");
                        taskVisibleColums.Add("New Cost");
                        taskVisibleColums.Add("Replacement Cost");
                        taskVisibleColums.Add("New Replacement Cost");
                    }
                    else if (taskSelectionTool.Text == APP.Resources.AppResource.TASK140)
                    {
                        taskVisibleColums.Add("MinimumOrder");
                        taskVisibleColums.Add("NewMinimumOrder");
                        taskVisibleColums.Add("SupplierCost");
                        taskVisibleColums.Add("NewSupplierCost");
                        taskVisibleColums.Add("ReorderNumber");
                        taskVisibleColums.Add("NewReorderNumber");
                        taskVisibleColums.Add("MPQ");
                        taskVisibleColums.Add("NewMPQ");
                    }
                    else if (taskSelectionTool.Text == APP.Resources.AppResource.TASK150)
                    {
                        taskVisibleColums.Add("Quantity");
                        taskVisibleColums.Add("NewQuantity");
                        taskVisibleColums.Add("ReasonCode");
                    }
                    else if (taskSelectionTool.Text == APP.Resources.AppResource.TASK170)
                    {
                        taskVisibleColums.Add("ItemTax");
                        taskVisibleColums.Add("NewItemTax");
                    }
                    else if (taskSelectionTool.Text == APP.Resources.AppResource.TASK180)
                    {
                        taskVisibleColums.Add("Price");
                        taskVisibleColums.Add("Cost");
                        taskVisibleColums.Add("MSRP");
                        taskVisibleColums.Add("SalePrice");
                        taskVisibleColums.Add("New Sales Price");
                        taskVisibleColums.Add("Sales Type");
                        taskVisibleColums.Add("New Sales Type");
                        taskVisibleColums.Add("SaleStartDate");
                        taskVisibleColums.Add("New Sale Start Date");
                        taskVisibleColums.Add("SaleEndDate");
                        taskVisibleColums.Add("New Sale End Date");
                        taskVisibleColums.Add("Sale Schedule");
                        taskVisibleColums.Add("New Sale Schedule");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK200)
                    {
                        // TASK200 and TASK210 each show a single status text column on top of the
                        // always-visible columns.
                        taskVisibleColums.Add("ActiveString");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK210)
                    {
                        taskVisibleColums.Add("InactiveString");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1010)
                    {
                        taskVisibleColums.Add("MayNotBePlacedOnPurchaseOrder");
                        taskVisibleColums.Add("NewMayNotBePlacedOnPurchaseOrder");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1030)
                    {
                        taskVisibleColums.Add("BinLocation");
                        taskVisibleColums.Add("NewBinLocation");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1040)
                    {
                        taskVisibleColums.Add("Cost");
                        taskVisibleColums.Add("Price");
                        taskVisibleColums.Add("MSRP");
                        taskVisibleColums.Add("Quantity");
                        taskVisibleColums.Add("BuydownPrice");
                        taskVisibleColums.Add("NewBuydownPrice");
                        taskVisibleColums.Add("BuydownQuantity");
                        taskVisibleColums.Add("NewBuydownQuantity");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1060)
                    {
                        taskVisibleColums.Add("Description");
                        taskVisibleColums.Add("New Description");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1070)
                    {
                        taskVisibleColums.Add("AcceptFoodStampsForItems");
                        taskVisibleColums.Add("NewAcceptFoodStampsForItems");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1080)
                    {
                        taskVisibleColums.Add("ItemIsNotDiscountableAtPOS");
                        taskVisibleColums.Add("NewItemIsNotDiscountableAtPOS");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1120)
                    {
                        taskVisibleColums.Add("Department");
                        taskVisibleColums.Add("NewDepartment");
                        taskVisibleColums.Add("Category");
                        taskVisibleColums.Add("NewCategory");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1130)
                    {
                        taskVisibleColums.Add("ItemMessage");
                        taskVisibleColums.Add("NewItemMessage");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1150)
                    {
                        taskVisibleColums.Add("Subdescription1");
                        taskVisibleColums.Add("New SubDescription1");
                        taskVisibleColums.Add("SubDescription2");
                        taskVisibleColums.Add("New SubDescription2");
                        taskVisibleColums.Add("SubDescription3");
                        taskVisibleColums.Add("New SubDescription3");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1180)
                    {
                        taskVisibleColums.Add("UnitOfMeasure");
                        taskVisibleColums.Add("NewUnitOfMeasure");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1190)
                    {
                        taskVisibleColums.Add("QuantityEntryAtPOSNotAllowed");
                        taskVisibleColums.Add("NewQuantityEntryAtPOSNotAllowed");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1200)
                    {
                        taskVisibleColums.Add("PriceMustBeEnteredAtPOS");
                        taskVisibleColums.Add("NewPriceMustBeEnteredAtPOS");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1220)
                    {
                        taskVisibleColums.Add("ItemIsTaxable");
                        taskVisibleColums.Add("NewItemIsTaxable");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1230)
                    {
                        taskVisibleColums.Add("ItemIsAvailableOnWebsite");
                        taskVisibleColums.Add("NewItemIsAvailableOnWebsite");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1240)
                    {
                        taskVisibleColums.Add("Extended Description");
                        taskVisibleColums.Add("New Extended Description");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK1260)
                    {
                        // Supplier name tasks add one column and disable import, which stays off
                        // until the next task change.
                        taskVisibleColums.Add("NewSupplierName");
                        this.btnImport.Enabled = false;
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK5000)
                    {
                        taskVisibleColums.Add("NewSupplierName");
                        this.btnImport.Enabled = false;
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK5020)
                    {
                        taskVisibleColums.Add("QuantityDiscount");
                        taskVisibleColums.Add("NewQuantityDiscount");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK5030)
                    {
                        taskVisibleColums.Add("CommissionModeName");
                        taskVisibleColums.Add("NewCommissionModeName");
                        taskVisibleColums.Add("NewCommissionAmount");
                        taskVisibleColums.Add("NewCommissionPercentSale");
                        taskVisibleColums.Add("NewCommissionPercentProfit");
                        taskVisibleColums.Add("NewCommissionMaximum");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK5040)
                    {
                        taskVisibleColums.Add("BlockSalesTypeString");
                        taskVisibleColums.Add("NewBlockSalesTypeString");
                        taskVisibleColums.Add("BlockSalesReason");
                        taskVisibleColums.Add("NewBlockSalesReason");
                        taskVisibleColums.Add("BlockSalesSchedule");
                        taskVisibleColums.Add("NewBlockSalesSchedule");
                        taskVisibleColums.Add("BlockSalesBeforeDate");
                        taskVisibleColums.Add("NewBlockSalesBeforeDate");
                        taskVisibleColums.Add("BlockSalesAfterDate");
                        taskVisibleColums.Add("NewBlockSalesAfterDate");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK5050)
                    {
                        taskVisibleColums.Add("TagAlongItemILC");
                        taskVisibleColums.Add("NewTagAlongItemILC");
                        taskVisibleColums.Add("TagAlongQuantity");
                        taskVisibleColums.Add("NewTagAlongQuantity");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK5070)
                    {
                        taskVisibleColums.Add("ParentItemILC");
                        taskVisibleColums.Add("NewParentItemILC");
                        taskVisibleColums.Add("ParentQuantity");
                        taskVisibleColums.Add("NewParentQuantity");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK5080)
                    {
                        taskVisibleColums.Add("SupplierCost");
                        taskVisibleColums.Add("NewSupplierCost");
                        taskVisibleColums.Add("Cost");
                        taskVisibleColums.Add("New Cost");
                        taskVisibleColums.Add("Price");
                        taskVisibleColums.Add("New Price");
                        taskVisibleColums.Add("PriceA");
                        taskVisibleColums.Add("New PriceA");
                        taskVisibleColums.Add("PriceB");
                        taskVisibleColums.Add("New PriceB");
                        taskVisibleColums.Add("PriceC");
                        taskVisibleColums.Add("New PriceC");
                        taskVisibleColums.Add("MSRP");
                        taskVisibleColums.Add("New MSRP");
                        taskVisibleColums.Add("Price Upper Bound");
                        taskVisibleColums.Add("New Price Upper Bound");
                        taskVisibleColums.Add("Price Lower Bound");
                        taskVisibleColums.Add("New Price Lower Bound");
                    }
                    else if (taskSelectionTool.Text == MELDADEX.APP.Resources.AppResource.TASK5090)
                    {
                        taskVisibleColums.Add("BarcodeFormat");
                        taskVisibleColums.Add("NewBarcodeFormat");
                    }

                    // An empty list leaves the layout columns as they are, and the layout is still
                    // applied below.
                    if (taskVisibleColums.Any())
                    {
                        UpdateLayoutColumnsForSelectedTask(gridLayout, taskVisibleColums);
                    }

                    this._gvm.ApplyListLayout();
                    this._gvm.ApplyListSetting();
                    _gvm.ResetView();

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success, on an early return and on an exception alike, so the global
                // FilterType never keeps the value of a task.
                Global.BRule.DbApp.DO.ItemUpdatewzd.FilterType = orginalFilterType;
                _listGrid.DisplayLayout.Bands[0].SortedColumns.Add("Item Lookup Code", false);
            }
        }
        /// <summary>
        /// Enables the eight editing buttons only when a real task is chosen. For None, or for an
        /// empty or whitespace task, they are disabled and the GridView tool is shown. Otherwise
        /// GridView is hidden. For example, an empty currentlyTask disables Add, Quick Scan,
        /// Remove, Formula, Copy To All, Format, Import and Commit.
        /// </summary>
        private void SetButtonEnableForTaskNone()
        {
            var visible = false;

            if (currentlyTask == MELDADEX.APP.Resources.AppResource.LBL_NONE || string.IsNullOrWhiteSpace(currentlyTask))
                visible = false;
            else visible = true;

            this.btnAdd.Enabled = visible;
            this.btnQuickScan.Enabled = visible;
            this.btnRemove.Enabled = visible;
            this.btnFormula.Enabled = visible;
            this.btnCopyToAll.Enabled = visible;
            this.btnFormat.Enabled = visible;
            this.btnImport.Enabled = visible;
            this.btnCommit.Enabled = visible;

            if (currentlyTask == MELDADEX.APP.Resources.AppResource.LBL_NONE || string.IsNullOrWhiteSpace(currentlyTask))
                _toolBar.Tools["GridView"].SharedProps.Visible = true;
            else
                _toolBar.Tools["GridView"].SharedProps.Visible = false;
        }
        /// <summary>
        /// Builds the ordered visible list: first the always-visible columns that the task does not
        /// name itself, then the task's own columns. Each listed layout column gets V and A set to
        /// 1 and P set to its index; every other column gets V set to 0 and P set to -1. For
        /// TASK1060 the order is Item Lookup Code 0, Department 1, Category 2, SupplierName 3,
        /// Description 4, New Description 5.
        /// </summary>
        private void UpdateLayoutColumnsForSelectedTask(rrGridBand gridBands, List<string> taskVisibleColums)
        {
            if (taskVisibleColums == null)
                return;

            List<string> alwaysVisible = new List<string>() { "Item Lookup Code", "Description", "Department", "Category", "SupplierName" };

            var fullColumnsVisible = new List<string>();
            foreach (var item in alwaysVisible)
            {
                // A task column that is also always visible is skipped here, so it appears once,
                // at the position the task list gives it.
                if (!taskVisibleColums.Contains(item))
                {
                    fullColumnsVisible.Add(item);
                }
            }

            fullColumnsVisible.AddRange(taskVisibleColums);

            foreach (rrGridColumn colum in gridBands.Columns)
            {
                if (fullColumnsVisible.Contains(colum.Name))
                {
                    colum.V = 1;
                    colum.A = 1;
                    // Each name appears once in the list, so the index gives a distinct position
                    // for each visible column.
                    colum.P = fullColumnsVisible.IndexOf(colum.Name);
                }
                else
                {
                    colum.V = 0;
                    colum.P = -1;
                }
            }

            // The combined list is kept so ReloadLayout can apply the same columns again after a
            // reload.
            this._taskVisibleColums = fullColumnsVisible;
        }

        #endregion

        #endregion
        #endregion
    }
}
