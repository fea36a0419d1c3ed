/*
 * Shows one grid that lists real items and item classes together, and opens card forms to add,
 * edit, copy or delete them by item type. FillDataset builds the UNION query. LoadCachedDataset
 * then fills a full copy into the process-wide MemoryCache, keyed by the current system and user
 * filter text. Searches, blank-search refills and the reorder-number and alias searches copy rows
 * from that cached copy into the grid's bound table, capped at MaxRecords or 200000. Record
 * updates, cleanup and unload clear the cache so the next request queries the database again. The
 * Active/Inactive/All toolbar combo becomes a system filter on the Inactive column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Runtime.Caching;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;


using MELDADEX.APP.BO.DTO;
using MELDADEX.APP.Common;
using MELDADEX.APP.Common.Helper;
using MELDADEX.APP.Admin.Core.Browsing;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Core;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Common.Auditing;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.Reports.Core;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    /// <summary>
    /// List form for items. The base list form drives the calls to InitForm, FillDataset,
    /// LayOutGrid and the row actions; this class overrides them to add caching, extended searches
    /// and item-type dispatch.
    /// </summary>
    public class frmCreateItemList : frmBaseList
    {
        /// <summary>
        /// Reused standard-item card, created once by InitCardForm and disposed in FormUnloaded.
        /// OpenStandardItem, OpenMatrixItem, EditMatrixItem and EditLotMatrix all read or set it,
        /// so InitCardForm must have run first; AddRow and EditRow do that before dispatching.
        /// </summary>
        private frmCreateItem _formCard;
        /// <summary>
        /// Replaced with a new instance on every InitMatrixForm call.
        /// </summary>
        private frmCreateMatrixItem _formMatrix;
        /// <summary>
        /// Replaced with a new instance on every InitLotMatrixForm call, and set back to null when
        /// an add or edit dialog is not confirmed.
        /// </summary>
        private frmLotNAssembly _formLotMatrix;
        /// <summary>
        /// When true, the query gets a leading "0 AS [Select]" column, and LayOutGrid makes that
        /// column an editable checkbox and allows updates.
        /// </summary>
        private bool multiSelect;
        /// <summary>
        /// InitForm compares this with 2, 8 and 4, the ItemType values the ItemClass half of
        /// SQL_QUERY produces; any of them limits the list to the components of
        /// Matrix_AssemblyItemID.
        /// </summary>
        public int ItemTypeforComponentItem = 0;
        /// <summary>
        /// Item class ID that is concatenated into the component filter in InitForm.
        /// </summary>
        public int Matrix_AssemblyItemID = 0;
        /// <summary>
        /// Used only to build the window caption for the component view.
        /// </summary>
        public string Matrix_AssemblyItemCode;
        /// <summary>
        /// When true, FillDataset first tries the "ItemListForAddingSubstitute" cache entry, and
        /// after a query it stores a copy of the list there for one hour.
        /// </summary>
        public  bool IsUsedForAddingSubstitute = false;
        /// <summary>
        /// Set in FillDataset when a user filter column name contains "alias". It selects the alias
        /// variant of the query and turns on duplicate hiding in _listGrid_InitializeRow.
        /// </summary>
        private bool includeAliasJoin = false;
        private CardFormAction action;
        /// <summary>
        /// The text starts at the column list, without SELECT. "%1" is replaced by the Select
        /// column or by nothing. {0} and {2} add an Alias column to the item half and the class
        /// half so both UNION halves keep the same column count, and {1} adds the join. Class rows
        /// fill item-only columns with 0, '' or NULL, and map ClassType 0, 1 and 2 to ItemType 2, 8
        /// and 4.
        /// </summary>
        private string SQL_QUERY = " A.* From (Select %1 A.ID As 'ItemID',0 As Points, A.ItemLookupCode As 'ItemLookupCode' , A.Inactive , A.ItemType As 'ItemTypeID', A.DateCreated,   Case A.ItemType When 0 Then ''"
            + "      When 1 Then 'S/N'     When 2 Then 'M'     When 3 Then 'K'     When 4 Then 'LM'     When 5 Then 'G'     When 6 Then 'W'    When 7 Then 'NI'     When 8 Then 'A'    When 9 Then 'V' End As 'Type' , A.ItemType,A.Description ,  "
            + "  SubString(A.ExtendedDescription,0,1000) as 'ExtendedDescription' , A.SubDescription1 as 'SubDescription1' "
            + ",A.SubDescription2 as 'SubDescription2',A.SubDescription3 as 'SubDescription3' ,"
            + "   A.Quantity As 'Qty On Hand',A.Quantity - A.QuantityCommitted as 'Available Quantity' ,A.Weight, A.Price ,  "
            + "   A.PriceA as 'PriceA' , A.PriceB as 'PriceB' , A.PriceC as 'PriceC' , A.LastCost as 'LastCost' , A.LastSold as 'LastSold' ,  "
            + "  A.Cost , A.MSRP, IsNull(D.code,'') As DepartmentCode, IsNull(D.Name,'') As Department, IsNull(C.Code , '') As CategoryCode, IsNull(C.Name , '') As Category, SL.ReorderNumber AS 'Reorder Number', S.Code AS SupplierCode, "
            + "  IsNull(S.SupplierName ,'') As 'SupplierName' , A.DepartmentID, A.CategoryID, A.BinLocation, A.QuantityCommitted, "
            + "   A.ReplacementCost, A.RestockLevel, A.SerialNumberCount, A.SupplierID, A.TareWeight, A. TareWeightPercent,A.ReorderPoint,"
            + "    A.LastReceived,A.LastUpdated {0}"
            + "    From Item A  {1}"
            + "    Left Join Department D On D.ID = A.DepartmentID"
            + "    Left Join Category C On C.ID = A.CategoryID"
            + "    Left Join Supplier S On S.ID = A.SupplierID"
            + "    LEFT JOIN SupplierList SL ON SL.SupplierID = A.SupplierId AND A.ID = SL.ItemID"
            + "    Union All  "
            + "  Select  Distinct %1 A.ID as 'ItemID', 0 As Points, A.ItemLookupCode As 'ItemLookupCode' , 0 As Inactive , "
            + "   Case A.ClassType When 0 Then 2 When 1 Then 8 When 2 Then  4  End As 'ItemTypeID', NULL as DateCreated, "
            + "  Case  A.ClassType When 0 Then 'M' "
            + "   When 1 Then 'A' When 2 Then 'LM' End as 'Type' , Case A.ClassType When 0 Then 2 When 1 Then 8 When 2 Then  4  End as ItemType  ,"
            + " A.Description ,    ''  As 'ExtendedDescription' , A.SubDescription1 as 'SubDescription1' , A.SubDescription2 as 'SubDescription2' , A.SubDescription3 as 'SubDescription3' , "
            + "   0 As 'Qty On Hand', 0 as 'Available Quantity',0 As Weight, A.Price ,  "
            + "    0 As PriceA , 0 As PriceB , 0 As PriceC , 0 As LastCost , NULL As LastSold , "
            + "   A.Cost, 0 As MSRP, IsNull(D.code,'') As DepartmentCode, IsNull(D.Name ,'') As Department, IsNull(C.Code , '') As CategoryCode, IsNull(C.Name ,'') As Category, '' AS 'Reorder Number', S.Code AS SupplierCode, "
            + "  IsNull(S.SupplierName,'') As 'SupplierName' , 0 as DepartmentID, 0 as CategoryID, '' As BinLocation, 0 As QuantityCommitted, "
            + "   0 As ReplacementCost, 0 As RestockLevel, 0 As SerialNumberCount, 0 As SupplierID, 0 As TareWeight, 0 As TareWeightPercent, 0 As ReorderPoint, "
            + "   0 As LastReceived, 0 As LastUpdated {2}"
            + "    From ItemClass A"
            + "    Left Join Department D On D.ID = A.DepartmentID"
            + "    Left Join Category C On C.ID = A.CategoryID"
            + "    Left Join Supplier S On S.ID = A.SupplierID"
            + "    ) A ";
        /// <summary>
        /// MemoryCache key for the full unlimited item list. It is shared by every open instance of
        /// this form because MemoryCache.Default is process-wide.
        /// </summary>
        private const string CACHED_DATA_SET_KEY = "CachedDataset";
        /// <summary>
        /// MemoryCache key for the filter string that the cached list was built with.
        /// CachedDatasetAvailable compares against it.
        /// </summary>
        private const string CACHED_DATA_SET_FITLER_KEY = "CachedDatasetFitler";
        /// <summary>
        /// Row cap applied with Take when _listView.MaxRecords is 0.
        /// </summary>
        private const int DEFAULT_RECORD_LIMIT = 200000;
        public int CashierID;
        /// <summary>
        /// Maps "ItemID-ItemType" to the grid index of the first row seen for that pair. It is only
        /// read and written while the alias join is active.
        /// </summary>
        private Dictionary<string, int> items = new Dictionary<string, int>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters: the values double as combo indices (Active 0, Inactive 1, All 2).
        /// ChangesForFilter passes the index straight through as the Inactive filter value.
        /// </summary>
        private enum EnumStatusInfo
        {
            Active,
            Inactive,
            All
        }

        /// <summary>
        /// allowMultiSelect defaults to true, but a call with no arguments binds to the
        /// parameterless constructor below under C# overload rules, so only an explicit true or
        /// false reaches this one.
        /// </summary>
        public frmCreateItemList(bool allowMultiSelect = true)
            : base()
        {

            // Stored for InitForm, FillDataset and LayOutGrid, which read it later to choose the
            // query variant and the grid editing behaviour.
            this.multiSelect = allowMultiSelect;

            InitializeComponent();

            // Must match the 'ItemID' alias in SQL_QUERY, because rows are keyed on it.
            this.KeyColumn = "ItemID";
            this.FormName = base.GetType().Assembly.GetName().Name + "." + this.Name;

            this.AddQuickFilter();

            this.Text = MELDADEX.APP.Resources.AppResource.INVOICES_TAB_CAPTION2;
        }

        /// <summary>
        /// Leaves multiSelect at its default of false, so this list has no Select column and is
        /// read-only in the grid.
        /// </summary>
        public frmCreateItemList()
            : base()
        {
            InitializeComponent();

            this.KeyColumn = "ItemID";
            this.FormName = base.GetType().Assembly.GetName().Name + "." + this.Name;

            this.Text = MELDADEX.APP.Resources.AppResource.INVOICES_TAB_CAPTION2;

            this.AddQuickFilter();

        }

        /// <summary>
        /// Attaches the handler before setting SelectedIndex, so selecting Active may raise
        /// ToolValueChanged straight away. If _listView is not set yet at that point,
        /// ChangesForFilter just returns.
        /// </summary>
        private void AddQuickFilter() {

            var cmd = (ComboBoxTool)this._toolBar.Tools["cmbFilter"];
            cmd.ToolValueChanged += frmCreateItemList_ToolValueChanged;
            cmd.ValueList.ValueListItems.Add(EnumStatusInfo.Active,MELDADEX.APP.Resources.AppResource.CHK_ACTIVE);
            cmd.ValueList.ValueListItems.Add(EnumStatusInfo.Inactive,MELDADEX.APP.Resources.AppResource.CARD_COLUMN_INACTIVE);
            cmd.ValueList.ValueListItems.Add(EnumStatusInfo.All,MELDADEX.APP.Resources.AppResource.CMD_ALL);
            cmd.SelectedIndex = 0;
        }

        /// <summary>
        /// Resets the grid to a single ascending sort on ItemLookupCode (the false argument means
        /// not descending). The search label advertises lookup code and alias, matching the alias
        /// search in SearchExtended.
        /// </summary>
        protected override bool InitSortOrder()
        {
            this.ultraGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
            this.ultraGrid.DisplayLayout.Bands[0].SortedColumns.Add("ItemLookupCode", false);
            this.lblSearch.Text = String.Format(ResAppText.Text("FRM_LIST_SEARCH1"),
                AppResource.GRP_ITEM_LOOKUP_CODES + "/" + AppResource.LBL_ALIAS);
            return true;
        }

        /// <summary>
        /// Runs the base setup first, because the table and its first column only exist after
        /// base.InitDataset.
        /// </summary>
        protected override void InitDataset()
        {

            base.InitDataset();

            //Enable auto-increment for the Primary key column
            //so you can add new rows to the table
            this._listData.Tables[0].Columns[0].AutoIncrement = true;

        }

        // override method to remove duplicate
        protected override void RemoveDuplicates()
        {
            // Removes every row from _listData whose ItemID and ItemType both match a row in
            // _listCopy. Both values are needed because item IDs and item class IDs come from
            // different tables: item 12 of type 0 and class 12 shown as type 2 are different rows.
            // Matches are collected first and removed afterward.
            List<DataRow> drdroplist = new List<DataRow>();
            foreach (DataRow dr in this._listCopy.Tables[0].Rows)
            {
                // The filter is built from numbers converted to int and short, so no quoting is
                // involved.
                drdroplist.AddRange(this._listData.Tables[0].Select(string.Format("[ItemID]={0} AND [ItemType]={1}", Convert.ToInt32(dr["ItemID"]), Convert.ToInt16(dr["ItemType"]))));
            }
            foreach (DataRow dr in drdroplist)
                this._listData.Tables[0].Rows.Remove(dr);
        }

        /// <summary>
        /// Rebuilds _listCopy as a table with a single int key column that is also the primary key,
        /// then lets the base class fill it with the updated record.
        /// </summary>
        protected override void FillRecUpdate(string keyColumn)
        {
            _listCopy.Tables.Clear();
            this._listCopy.Tables.Add(new DataTable(this._listView.Table.Name));

            //keyColumn
            this._listCopy.Tables[0].Columns.Add(new DataColumn(this._listView.Table.Key, typeof(int)));
            this._listCopy.Tables[0].PrimaryKey = new DataColumn[] { this._listCopy.Tables[0].Columns[0] };
            this._listCopy.Tables[0].Columns[0].AutoIncrement = true;

            base.FillRecUpdate(keyColumn);


            // check dupliacte data
            string id = "0";
            // When exactly one row came back, an existing grid row with the same ItemLookupCode is
            // replaced rather than duplicated.
            if (_listCopy.Tables[0].Rows.Count == 1) //if master itemclass type only one record 
            {
                string autoItemCode = Convert.ToString(_listCopy.Tables[0].Rows[0]["ItemLookupCode"]);
                DataRow[] drs = _listData.Tables[0].Select("ItemLookupCode = '" + autoItemCode.ToEscapedSigleQuoteString() + "'");
                foreach (DataRow dr in drs)
                {
                    // The ID of the last matched row is kept and given to the incoming row, so the
                    // replaced row keeps its grid key.
                    id = dr["ID"].ToString();
                    dr.Delete(); //delete the existing
                }
                if (drs.Length != 0)
                {
                    _listCopy.Tables[0].Rows[0]["ID"] = id;
                    _listCopy.AcceptChanges();
                }
                else
                {
                    // When nothing matched, the new row takes the next free ID. For example, if
                    // the highest ID in _listData is 57, the row gets 58; on an empty table it
                    // gets 1.
                    int maxid = 0;
                    if (_listData.Tables[0].Rows.Count > 0)
                        maxid = Convert.ToInt32(_listData.Tables[0].Compute("Max(ID)", string.Empty));
                    _listCopy.Tables[0].Rows[0]["ID"] = maxid + 1;
                    _listCopy.AcceptChanges();
                }

            }
            //Clear cached - need to recreate on next request for data
            ClearCachedDataset();
        }

        /// <summary>
        /// Leaves the label alone unless the primary sort column is ItemLookupCode. In that case
        /// the header caption is combined with the alias label.
        /// </summary>
        protected override void DisplayFindLabel()
        {
            if (this.ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count == 0)
                return;
            UltraGridColumn column = ultraGrid.DisplayLayout.Bands[0].SortedColumns[0];
            if (column.Key == "ItemLookupCode")
                this.lblSearch.Text = string.Format(ResAppText.Text("FRM_LIST_SEARCH1"),
                    column.Header.Caption + "/" + AppResource.LBL_ALIAS);
        }

        /// <summary>
        /// Both branches read from the cached full list instead of querying the database per
        /// keystroke.
        /// </summary>
        protected override int FindTextInGrid(UltraGrid g, CurrencyManager cm, string searchText)
        {
            //Use cached dataset to pull results
            using (new MELDADEX.RMSPOP.Forms.WaitCursor())
            {
                var hitCount = 0;
                // A blank search restores the unfiltered list: the bound table is emptied,
                // RowFilter is cleared, and the first rows of the cache are merged back in. It
                // returns 0 hits.
                if (String.IsNullOrWhiteSpace(searchText))
                {
                    //Grab top records up to the record limit
                    var ds = LoadCachedDataset();
                    // With MaxRecords 0 (LayOutGrid sets it so), limit becomes 200000, and at most
                    // that many cached rows are shown.
                    int limit = (_listView.MaxRecords != 0) ? _listView.MaxRecords : DEFAULT_RECORD_LIMIT;
                    var result = ds.Tables["ItemList"].AsEnumerable().Take(limit);

                    DataView _dataview = (DataView)cm.List;
                    _dataview.Table.Clear();
                    _dataview.RowFilter = String.Empty;
                    // CopyToDataTable throws on an empty sequence, so the merge only runs when
                    // there is at least one row.
                    if (result.Any())
                        _dataview.Table.Merge(result.CopyToDataTable());
                    DatasetChanged();
                    return 0;
                }

                //Get cached ds
                var dataSetCache = LoadCachedDataset();
                hitCount = GridHelper.FindTextInCachedDataset(g, cm, searchText, dataSetCache);

                return hitCount;
            }
        }

        /// <summary>
        /// Two independent branches run here. A column containing "reorder number" triggers the
        /// reorder search, and a column containing "itemlookupcode" triggers the alias search. Both
        /// rebuild the bound table from the cached list.
        /// </summary>
        protected override void SearchExtended(string searchColumn, string searchCriteria)
        {
            if (searchColumn.ToLower().Contains("reorder number"))
            {
                List<string> listOfILCOnGrid = new List<string>();
                // If the standard search found nothing, it is run again so the grid holds the base
                // result before its lookup codes are collected.
                if (base.StdSearchHitCount == 0) //no records found on standard search
                    base.SearchText();
                //assuming that standard search got results
                if (ultraGrid.Rows.Count() > 0) //if grid is not empty
                {
                   
                    // The lookup codes already on the grid are passed on, so they stay visible
                    // together with the reorder-number matches.
                    for (int rowsIndex = 0; rowsIndex < ultraGrid.Rows.Count(); rowsIndex++) //loop for each ILC already on grid
                    {
                        UltraGridRow row = ultraGrid.Rows[rowsIndex];
                       string ileCode = (row.Cells["itemlookupcode"].Value).ToString();
                        listOfILCOnGrid.Add(ileCode);
                    }
                }
                // Flag read by the base class, which is told the grid now shows an extended-search
                // result.
                base.ExtendedSearchIsActive = true; 

                SearchExtendedByReorderNumber(searchCriteria, listOfILCOnGrid);

                DatasetChanged();
              
            }
            if (!searchColumn.ToLower().Contains("itemlookupcode"))
                return;
            DataSet ds;
            string searchWithRefinedText;
            bool found;
            DataRow[] rows;
            var connRV = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            // Fetches alias rows for the criteria; the three Select passes below then narrow them
            // locally.
            ds = GlobalRMS.DbRms.DO.CommandItem.SelectItemAliasSearch(connRV, searchCriteria);
            DataTable dt = new DataTable();
            dt = ds.Tables[0];
            found = false;
            searchWithRefinedText = SearchHelper.VerifySearchText(searchCriteria);
            // Tries an exact alias match first, then a prefix match, then a substring match. The
            // first pass that finds rows wins.
            rows = dt.Select(string.Format("Alias ='{0}'", searchWithRefinedText));
            if (rows.Length == 0)
                rows = dt.Select(string.Format("Alias Like '{0}%'", searchWithRefinedText));
            else
                found = true;
            if (rows.Length == 0)
                rows = dt.Select(string.Format("Alias like '%{0}%'", searchWithRefinedText));
            if (rows.Length != 0)
            {
                // Each matched lookup code is quoted. Aggregate is safe here because rows is
                // non-empty. For example, codes A1 and B2 give "ItemLookupCode in ('A1','B2')"
                // when searchColumn is ItemLookupCode.
                var strRows = rows.AsEnumerable().Select(fld => "'" + fld.Field<string>("ItemLookupCode") + "'").ToArray();
                // Create filter for the found item lookup codes
                var filtersCoverage = strRows.Aggregate((a, b) => a + "," + b);
                string strFilter = searchColumn + " in (" + filtersCoverage + ")";

                

                //Cannot filter off of dataview - filter dataset instead
                DataSet returnedDs = LoadCachedDataset();
                // The same filter selects from the cached full list, because the bound table may
                // hold only the capped or previously filtered rows.
                DataRow[] returnedRows = returnedDs.Tables[0].Select(strFilter);
                
                //Create an agg dataset and import those rows
                DataView dataview = (DataView)_listMng.List;
                dataview.Table.Clear();
                foreach (DataRow dr in returnedRows)
                {
                    dataview.Table.ImportRow(dr);
                }

                // Applying the filter to the view as well keeps the grid restricted to the
                // imported rows. The first row is activated only if any are visible.
                dataview.RowFilter = strFilter;
                if (dataview.Count > 0)
                    GridHelper.ActivateGridRow(ultraGrid, 0, true);
                    
            }
            DatasetChanged();
        }

        /// <summary>
        /// Uses the combo's SelectedIndex, which equals the EnumStatusInfo value because of the
        /// order in AddQuickFilter.
        /// </summary>
        private void frmCreateItemList_ToolValueChanged(object sender, ToolEventArgs e)
        {
            var status = ((ComboBoxTool)this._toolBar.Tools["cmbFilter"]).SelectedIndex;

            ChangesForFilter(status, true);
        }

        /// <summary>
        /// Status 0 or 1 replaces all system filters with a single "Inactive = status" condition,
        /// so 0 shows active items and 1 inactive ones. Status 2 (All) or higher clears the system
        /// filters. Changing SystFilters also changes the cache key, so the next LoadCachedDataset
        /// refetches.
        /// </summary>
        public void ChangesForFilter(int status, bool refreshData) {

            if (status < (int)EnumStatusInfo.All)
            {
                if (this._listView == null)
                        return;
                rrTableColumn filterColumn =
                    new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Bool);
                rrFilterCondition filterCondition =
                    new rrFilterCondition(filterColumn, rrFilterComparisionOperator.Equal, status);
                _listView.SystFilters = new rrFilterConditions();
                    _listView.SystFilters.Add(filterCondition);
                    // InitForm passes false to set the filter up without loading data; the combo
                    // handler passes true to reload.
                    if (refreshData)
                        RefreshData(true);
            }
            else
            {
                if (this._listView != null)
                {
                    this._listView.SystFilters.Clear();
                    if (refreshData)
                        RefreshData(true);
                }
            }
        }

        /// <summary>
        /// Copies the saved MaxRecords into the view after the base settings load. LayOutGrid later
        /// sets it to 0, and once that has run the row caps fall back to DEFAULT_RECORD_LIMIT.
        /// </summary>
        protected override void LoadSetting()
        {
            base.LoadSetting();

            if (_listView != null)
                _listView.MaxRecords = this._gvm.Data.MaxRecords;
        }

        /// <summary>
        /// Returns null when there is no active row or it is not bound to a DataRowView. Otherwise
        /// it builds a new Item and loads it by the row's ItemID.
        /// </summary>
        private Item GetActiveItem()
        {
            DataRowView createItemRow = null;

            if (base._listGrid.ActiveRow != null)
                createItemRow = base._listGrid.ActiveRow.ListObject as DataRowView;

            Item item = null;

            if (createItemRow != null)
            {
                var itemID = Convert.ToInt32(createItemRow.Row["ItemID"]);

                item = new Item();
                item.Load(itemID);
            }

            return item;
        }

        /// <summary>
        /// Both report buttons are disabled first and re-enabled only when the activated row is
        /// bound to a DataRowView, so group-by rows leave them off.
        /// </summary>
        protected override void onAfterRowActivate(object sender, EventArgs e)
        {

            this._toolBar.Tools["movementrpt"].SharedProps.Enabled = false;
            this._toolBar.Tools["labels"].SharedProps.Enabled = false;

            DataRowView createItemRow = base._listGrid.ActiveRow.ListObject as DataRowView;
            if (createItemRow == null)
                return;
            this._toolBar.Tools["movementrpt"].SharedProps.Enabled = true;
            this._toolBar.Tools["labels"].SharedProps.Enabled = true;

        }

        /// <summary>
        /// The tool key is lowercased, so the "MOVEMENTRPT" and "LABELS" buttons created in
        /// LayoutForm match these cases. Any other key goes to the base handler.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            DataRowView createItemRow = null;
            string strItemLookupCode = string.Empty;
            string strDescription = string.Empty;
            Dictionary<string, string> filterDic = null;
            switch (e.Tool.Key.ToLower())
            {
                case "movementrpt":
                    if (base._listGrid.ActiveRow == null)
                        return;
                    createItemRow = base._listGrid.ActiveRow.ListObject as DataRowView;
                    if (createItemRow == null)
                        return;
                    //Open report window
                    Type type = this.MdiParent?.GetType();
                    if (type == null || !type.FullName.Equals("MELDADEX.APP.Manager.frmMaster"))
                        break;
                    MethodInfo info = type.GetMethod("GenerateItemMoveHistoryActiveReport");
                    strItemLookupCode = Convert.ToString(createItemRow.Row["ItemLookupCode"]);
                    // Passes a single filter whose low and high limits are both the lookup code,
                    // which makes it an equality on ViewItemMovementHistory.ItemLookupCode.
                    info.Invoke(this.MdiParent, new object[] { new List<Filter>() { new Filter() { FieldName = "ViewItemMovementHistory.ItemLookupCode", FilterOperator = FilterOperator.Equal, FilterConnector = FilterConnectorEnum.None, FilterHiLimit = strItemLookupCode, FilterLoLimit = strItemLookupCode } } });

                    break;
                case "labels":
                    if (base._listGrid.ActiveRow == null)
                        return;
                    createItemRow = base.ultraGrid.ActiveRow.ListObject as DataRowView;
                    if (createItemRow == null)
                        return;
                    // The item is loaded fresh from the database so the label wizard receives its
                    // current state instead of the grid values.
                    var itemModel = GetActiveItem();
                    createItemRow = base._listGrid.ActiveRow.ListObject as DataRowView;
                    strItemLookupCode = Convert.ToString(createItemRow.Row["ItemLookupCode"]);
                    strDescription = Convert.ToString(createItemRow.Row["Description"]);
                    // Keys are pairs separated by ";" and are passed as they stand. Quantity
                    // starts at 1.
                    filterDic = new Dictionary<string, string>();
                    filterDic.Add("ItemLookUpCode;ItemLookUpCode", strItemLookupCode);
                    filterDic.Add("Discription;Discription", strDescription);
                    filterDic.Add("Qty;Quantity", "1");

                    FormDlg.DrillDownHelper.ShowItemDrillDown(new object[] { itemModel.Current, false }, ActionType.OpenLabelWizard, filterDic);
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        /// <summary>
        /// Maps the grid row into the lookup result. ObjectType carries the whole row view so
        /// callers can read any other column.
        /// </summary>
        protected override void RowToObject(MELDADEX.RMSPOP.Common.ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ItemID"]);
            lookup.Code = Convert.ToString(drv["ItemLookupCode"]);
            lookup.Name = Convert.ToString(drv["Description"]);
            lookup.ObjectType = drv;
            
        }

        /// <summary>
        /// The cached full list is dropped together with the base dataset, so the next fill queries
        /// again.
        /// </summary>
        protected override void CleanupDataset()
        {
            base.CleanupDataset();

            ClearCachedDataset();


        }

        /// <summary>
        /// Builds the query for the current filters and fills the grid from the cached full list.
        /// The substitute cache is used only when no refresh is in progress and the entry exists.
        /// If it is empty, the normal path runs.
        /// </summary>
        protected override void FillDataset()
        {

            //ItemList - Custom fill logic to handle caching approach
            if (!isDataRefreshing && IsUsedForAddingSubstitute && MemoryCache.Default.Contains("ItemListForAddingSubstitute"))
            {
                if (FillDataSetByCache())
                {
                    return;
                }
            }

            // Stops at the first user filter whose column name contains "alias"; only then is the
            // Alias table joined.
            foreach (rrFilterCondition filter in this._listView.UserFilters)
            {
                includeAliasJoin = filter.Column.Name.ToLower().Contains("alias");
                if (includeAliasJoin)
                {
                    break;
                }
            }
            // Without alias, the three placeholders become empty. With alias, the item half gets
            // the Alias column and join and the class half gets a null Alias column, so the UNION
            // columns still line up. The join can return one row per alias, which
            // _listGrid_InitializeRow hides.
            var sqlQuery = string.Format(SQL_QUERY, "", "", "");
            if (includeAliasJoin)
                sqlQuery = string.Format(SQL_QUERY,
                    ",[Alias].[Alias]",
                    "LEFT OUTER JOIN [Alias] ON [Alias].[ItemID]=[A].[ID]",
                    ",null AS [Alias]");
            // The new query keeps the filter InitForm set, such as the components of a class.
            string filters = this._listView.Query?.Filters;
            // Same query choice as InitForm. The Select column exists only in multi-select mode.
            if (this.multiSelect)
            {
                rrQuery sqlListQuery = new rrQuery(sqlQuery.Replace("%1", "0 AS [Select],"));

                this._listView.Query = sqlListQuery;
            }
            else
            {
                rrQuery sqlListQuery = new rrQuery(sqlQuery.Replace("%1", ""));

                this._listView.Query = sqlListQuery;
            }
            this._listView.Query.Filters = filters;

            //Fill data to DataSet CACHE
            FillCachedDataset();

            //ItemList - Custom fill logic to handle caching approach
            if (IsUsedForAddingSubstitute)
            {
                // A copy is stored so later changes to _listData do not alter the cached
                // substitute list. The entry expires after one hour.
                MemoryCache.Default.Set("ItemListForAddingSubstitute", this._listData.Copy(), DateTimeOffset.Now.AddHours(1));
            }
        }

        /// <summary>
        /// Empties the bound table and refills it from the cached full list. It keeps only rows
        /// matching the view's current RowFilter, up to the record limit.
        /// </summary>
        private void FillCachedDataset()
        {
            try
            {
                //Copy results into dataview
                DataView dataview = (DataView)_listMng.List;
                var cachedDataSet = LoadCachedDataset();
                dataview.Table.Clear();

                int limit = (_listView.MaxRecords != 0) ? _listView.MaxRecords : DEFAULT_RECORD_LIMIT;
                // Select with the view's RowFilter gives the same rows the view would show. Take
                // then caps the count, for example at 200000 when MaxRecords is 0.
                var result = cachedDataSet.Tables["ItemList"].Select(dataview.RowFilter).Take(limit);
                // CopyToDataTable throws on an empty sequence, so when no row matches only the
                // columns are merged.
                dataview.Table.Merge(cachedDataSet.Tables["ItemList"].Clone());
                if (result.Count() > 0)
                {
                    dataview.Table.Merge(result.CopyToDataTable());
                }
                

            }
            finally
            {
                // Forces a full garbage collection after the copy, whether or not it succeeded.
                GC.Collect();
            }
        }

        /// <summary>
        /// Returns the cached full list when its filter key matches the view's current filters.
        /// Otherwise it queries the database, caches the result for one hour and returns it.
        /// </summary>
        private DataSet LoadCachedDataset()
        {
            DataView dataview = (DataView)_listMng.List;
            //Grab query filter vals, so we can compare for updates
            var rowfilter = dataview.RowFilter;
            var filters = GetCachedDatasetFitler(this._listView);

            DataSet ds;

            if (CachedDatasetAvailable())
            {
                 // The entry can expire between the Contains check and this Get, so a null result
                 // falls through to a fresh load.
                 ds = MemoryCache.Default.Get(CACHED_DATA_SET_KEY) as DataSet;
                if (ds != null)
                    return ds;
            }
            // MemoryCache.Add does not replace an existing entry, so both keys are removed before
            // the new ones are added.
            ClearCachedDataset();
            var queryLimit = _listView.MaxRecords;
            // MaxRecords is zeroed for the fill and restored afterward, so the display cap is
            // applied later with Take instead of limiting what is cached.
            _listView.MaxRecords = 0;

            // Cloning _listData gives the cache the same schema as the bound table, which
            // FillCachedDataset and the searches rely on when they merge or import rows.
            ds = _listData.Clone();
            GlobalRMS.DbRms.Select.FillList(ds, _listView);

            MemoryCache.Default.Add(CACHED_DATA_SET_KEY, ds, DateTimeOffset.Now.AddHours(1));
            MemoryCache.Default.Add(CACHED_DATA_SET_FITLER_KEY, filters, DateTimeOffset.Now.AddHours(1));
            _listView.MaxRecords = queryLimit;
            return ds;
        }

        /// <summary>
        /// True only when the stored filter string equals the current one and the list entry is
        /// still in the cache.
        /// </summary>
        private bool CachedDatasetAvailable()
        {
            var filters = GetCachedDatasetFitler(this._listView);

            var currentFilter = (string)MemoryCache.Default.Get(CACHED_DATA_SET_FITLER_KEY);

            return currentFilter == filters &&
                   MemoryCache.Default.Contains(CACHED_DATA_SET_KEY);
        }

        /// <summary>
        /// Builds the cache key from the form's own _listView: the system filter text, "_", then
        /// the user filter text. Any change to either one produces a different key.
        /// </summary>
        private string GetCachedDatasetFitler(rrTableView listView)
        {
            var userFilters = this._listView.UserFilters.ToString();
            var sysFilters = this._listView.SystFilters.ToString();

            //New filter key needs to be generated
            var filters = sysFilters + "_" + userFilters;

            return filters;
        }

        /// <summary>
        /// Removes only the list and filter-key entries. The "ItemListForAddingSubstitute" entry is
        /// left in place until it expires.
        /// </summary>
        private void ClearCachedDataset()
        {
            try
            {
                if (MemoryCache.Default.Contains(CACHED_DATA_SET_KEY))
                {
                    MemoryCache.Default.Remove(CACHED_DATA_SET_KEY);
                }

                if (MemoryCache.Default.Contains(CACHED_DATA_SET_FITLER_KEY))
                {
                    MemoryCache.Default.Remove(CACHED_DATA_SET_FITLER_KEY);
                }
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// Throws PermissionException before any setup when the user lacks the item right. No query
        /// is assigned in that case.
        /// </summary>
        protected override void InitForm()
        {
            if (!Global.BRule.AccessManager.Probe(ManagerRights.Merchandising.ITEM))
                throw new PermissionException(ResAppText.ErrorAccessDenied("Item"));

            var sqlQuery = string.Format(SQL_QUERY, "", "", "");
            if (this.multiSelect)
            {
                rrQuery sqlListQuery = new rrQuery(sqlQuery.Replace("%1", "0 AS [Select],"));
                
                this._listView.Query = sqlListQuery;
            }
            else
            {
                rrQuery sqlListQuery = new rrQuery(sqlQuery.Replace("%1", ""));
                
                this._listView.Query = sqlListQuery;
            }
            // Sorting and the quick filter work on the outer query's A.[ItemLookupCode], which
            // covers both UNION halves.
            this._listView.SortColumn = "A.[ItemLookupCode]";
            this._listView.FilterColumn = "A.[ItemLookupCode]";
            // These are the ItemType values the class half maps ClassType to. For any of them, the
            // list is limited to items recorded in ItemClassComponent for Matrix_AssemblyItemID,
            // and the caption names the class.
            if ((ItemTypeforComponentItem == 2) || (ItemTypeforComponentItem == 8)||(ItemTypeforComponentItem == 4))
            {
                this._listView.Query.Filters = "A.ItemID in(select Itemid from ItemClassComponent where itemclassid = (select IC.ID from itemclass IC where IC.ID = " + Matrix_AssemblyItemID + "))";
                this.Text = "Members of " + Matrix_AssemblyItemCode;
            }
            this._listView.WithLimit = true;

            // Starts on Active items without loading data; loading is left to the base fill.
            ChangesForFilter((int)EnumStatusInfo.Active,false);

            _listGrid.InitializeRow += _listGrid_InitializeRow;
        }

        /// <summary>
        /// Hides repeated rows of the same item that the alias join produces. For example, item 12
        /// of type 0 with two aliases appears at rows 3 and 4: row 3 stores "12-0" → 3, then row 4
        /// finds index 3 earlier and holding the same pair, so it is hidden.
        /// </summary>
        private void _listGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            if (includeAliasJoin)
            {
                var id = Convert.ToInt32(e.Row.Cells["ItemID"].Value);
                var type = Convert.ToInt16(e.Row.Cells["ItemType"].Value);
                var key = $"{id}-{type}";
                var rows = _listGrid.Rows;
                // The stored index is checked against the current rows before hiding, because the
                // dictionary is never cleared and an index from an earlier load may now point to a
                // different item.
                if (items.TryGetValue(key, out var index) && index < e.Row.Index && index < rows.Count
                    && Convert.ToInt32(rows[index].Cells["ItemID"].Value) == id
                    && Convert.ToInt16(rows[index].Cells["ItemType"].Value) == type)
                {
                    e.Row.Hidden = true;
                }
                else
                {
                    items[key] = e.Row.Index;
                    e.Row.Hidden = false;
                }
            }
        }

        /// <summary>
        /// Lookup mode hides the filter combo and the add and delete buttons. Edit, filter and copy
        /// buttons are always shown.
        /// </summary>
        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);

            if (lookup)
            {

            }
            else
            {
                this._toolBar.Tools["cmbFilter"].SharedProps.Visible = true;
                this._toolBar.Tools["RecAdd"].SharedProps.Visible = true;
                this._toolBar.Tools["RecDel"].SharedProps.Visible = true;
            }

            this._toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            this._toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            this._toolBar.Tools["FltDel"].SharedProps.Visible = true;
            this._toolBar.Tools["RecCopy"].SharedProps.Visible = true;

            RibbonGroup FUNCRibbnGroup = new RibbonGroup("FUNC");
            FUNCRibbnGroup.MergeOrder = 1;
            // The FUNC group is inserted at position 1 of the HOME tab.
            this._toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, FUNCRibbnGroup);

            ButtonTool itemLRpt = new ButtonTool("LABELS");
            itemLRpt.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.LBL_LABELS;
            itemLRpt.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.labels_3_48;
            itemLRpt.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.labels_3_24;

            ButtonTool movementRpt = new ButtonTool("MOVEMENTRPT");
            movementRpt.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Item_Movement_2_48;
            movementRpt.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Item_Movement_History_2_24;
            movementRpt.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.TAB_CAPTION_MOVEMENT + " " + MELDADEX.APP.Resources.AppResource.RECEIPTFORMAT_LBL_REPORT;

            // The buttons must be in the toolbar's Tools collection before the ribbon group can
            // refer to them by key in AddToolRange.
            this._toolBar.Tools.AddRange(new ToolBase[] { itemLRpt, movementRpt });
            FUNCRibbnGroup.Tools.AddToolRange(new string[] { "LABELS", "MOVEMENTRPT" });
            FUNCRibbnGroup.PreferredToolSize = RibbonToolSize.Large;
            FUNCRibbnGroup.Caption = MELDADEX.APP.Resources.AppResource.LBL_FUCTIONS;
        }

        /// <summary>
        /// Builds a value list keyed by the int "ID" column and labelled with the "Description"
        /// column of the given table.
        /// </summary>
        private ValueList Getlist(DataTable tbl)
        {
            ValueList vlist = new ValueList();
            foreach (DataRow r in tbl.Rows)
                vlist.ValueListItems.Add(new ValueListItem(Convert.ToInt32(r["ID"]),
                    Convert.ToString(r["Description"])));
            return vlist;
        }

        /// <summary>
        /// Price-style columns get a currency input mask, and cost-style columns get the cost
        /// display format. Every key used here exists in both halves of SQL_QUERY; renaming one
        /// there makes this column lookup fail.
        /// </summary>
        private void FormatGrid()
        {
            CultureInfo ci = CultureInfo.CurrentCulture;

            _listGrid.DisplayLayout.Bands[0].Columns["Price"].MaskInput = FormHelper.GetCurrencyMask(0, true);
            _listGrid.DisplayLayout.Bands[0].Columns["Price"].MaskDisplayMode = MaskMode.IncludeLiterals;
            _listGrid.DisplayLayout.Bands[0].Columns["Price"].PromptChar = ' ';
            _listGrid.DisplayLayout.Bands[0].Columns["PriceA"].MaskInput = FormHelper.GetCurrencyMask(0, true);
            _listGrid.DisplayLayout.Bands[0].Columns["PriceA"].MaskDisplayMode = MaskMode.IncludeLiterals;
            _listGrid.DisplayLayout.Bands[0].Columns["PriceA"].PromptChar = ' ';
            _listGrid.DisplayLayout.Bands[0].Columns["PriceB"].MaskInput = FormHelper.GetCurrencyMask(0, true);
            _listGrid.DisplayLayout.Bands[0].Columns["PriceB"].MaskDisplayMode = MaskMode.IncludeLiterals;
            _listGrid.DisplayLayout.Bands[0].Columns["PriceB"].PromptChar = ' ';
            _listGrid.DisplayLayout.Bands[0].Columns["PriceC"].MaskInput = FormHelper.GetCurrencyMask(0, true);
            _listGrid.DisplayLayout.Bands[0].Columns["PriceC"].MaskDisplayMode = MaskMode.IncludeLiterals;
            _listGrid.DisplayLayout.Bands[0].Columns["PriceC"].PromptChar = ' ';
            _listGrid.DisplayLayout.Bands[0].Columns["LastCost"].Format = FormHelper.GetCurrrencyFormatForCost();
            _listGrid.DisplayLayout.Bands[0].Columns["LastCost"].MaskDisplayMode = MaskMode.IncludeLiterals;
            _listGrid.DisplayLayout.Bands[0].Columns["LastCost"].PromptChar = ' ';
            _listGrid.DisplayLayout.Bands[0].Columns["Cost"].Format = FormHelper.GetCurrrencyFormatForCost();
            _listGrid.DisplayLayout.Bands[0].Columns["Cost"].MaskDisplayMode = MaskMode.IncludeLiterals;
            _listGrid.DisplayLayout.Bands[0].Columns["Cost"].PromptChar = ' ';
            _listGrid.DisplayLayout.Bands[0].Columns["MSRP"].MaskInput = FormHelper.GetCurrencyMask(0, true);
            _listGrid.DisplayLayout.Bands[0].Columns["MSRP"].MaskDisplayMode = MaskMode.IncludeLiterals;
            _listGrid.DisplayLayout.Bands[0].Columns["MSRP"].PromptChar = ' ';
            _listGrid.DisplayLayout.Bands[0].Columns["ReplacementCost"].Format = FormHelper.GetCurrrencyFormatForCost();
            _listGrid.DisplayLayout.Bands[0].Columns["ReplacementCost"].MaskDisplayMode = MaskMode.IncludeLiterals;
            _listGrid.DisplayLayout.Bands[0].Columns["ReplacementCost"].PromptChar = ' ';
            _listGrid.DisplayLayout.Bands[0].Columns["Inactive"].Style = ColumnStyle.CheckBox;
            _listGrid.DisplayLayout.Bands[0].Columns["Inactive"].MaskDisplayMode = MaskMode.IncludeLiterals;
            _listGrid.DisplayLayout.Bands[0].Columns["Inactive"].PromptChar = ' ';
        }

        /// <summary>
        /// Returns the custom caption table, whose "Style" and "Caption" columns LayOutGrid reads
        /// for the sub-description headers.
        /// </summary>
        public DataTable GetCustomCaptionTable()
        {
            return MELDADEX.RMSPOP.Forms.borRmsItem.GetCustomCaption();
        }

        /// <summary>
        /// Sets MaxRecords to 0, which makes the later Take calls use DEFAULT_RECORD_LIMIT.
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {

            this._listView.MaxRecords = 0;

            // With ExternalSortSingle, a header click shows the sort indicator but leaves the
            // sorting to the form instead of the grid.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;

            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // Editing is allowed only in multi-select mode, and even then only the Select
            // checkbox, because every other column is set to NoEdit below.
            e.Layout.Override.AllowUpdate = this.multiSelect ? DefaultableBoolean.True : DefaultableBoolean.False;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = this.multiSelect ? CellClickAction.RowSelect : CellClickAction.CellSelect;

            e.Layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                // Every column starts read-only; only the Select case below switches back to
                // AllowEdit.
                col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                switch (col.Key)
                {
                    case "Select":
                        col.Header.Caption = "";
                        e.Layout.Bands[0].Columns["Select"].Header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        break;
                    case "ItemLookupCode": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_ITEMLC");
                        break;
                    case "Type": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_ITEMTY");
                        break;
                    case "ItemType":
                        col.Header.Caption = ResAppText.Text("ITEM_COLCAP_ITEMTY");
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.Yes;
                        break;
                    case "Description": col.Header.Caption = ResAppText.Text("POLE_COLUMN_DESCRIPTION");
                        break;
                    case "ExtendedDescription": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_EXTDESC");
                        break;

                        #region custom caption

                    case "SubDescription1":

                        // The table is scanned for a row whose Style is 16, and its Caption
                        // becomes the header. An empty caption falls back to the resource text,
                        // and with no matching row the column keeps its current header.
                        DataTable dtSubDescription1 = new DataTable();
                        dtSubDescription1 = GetCustomCaptionTable();

                        for (int i = 0; i < dtSubDescription1.Rows.Count; i++)
                        {
                            string RevCaption1 = String.Empty;
                            int Rev1 = 0;
                            Rev1 = Convert.ToInt32(dtSubDescription1.Rows[i]["Style"]);
                            RevCaption1 = Convert.ToString(dtSubDescription1.Rows[i]["Caption"]);
                            if (Rev1 == 16)
                            {
                                col.Header.Caption = RevCaption1 == "" ? ResAppText.Text("ITEM_COLCAP_SUBDESC1") : RevCaption1;
                            }
                        }
                        break;


                    // Same lookup as SubDescription1, matching Style 17.
                    case "SubDescription2":

                        DataTable dtSubDescription2 = new DataTable();
                        dtSubDescription2 = GetCustomCaptionTable();

                        for (int i = 0; i < dtSubDescription2.Rows.Count; i++)
                        {
                            string RevCaption2 = String.Empty;
                            int Rev2 = 0;
                            Rev2 = Convert.ToInt32(dtSubDescription2.Rows[i]["Style"]);
                            RevCaption2 = Convert.ToString(dtSubDescription2.Rows[i]["Caption"]);
                            if (Rev2 == 17)
                            {
                                col.Header.Caption = RevCaption2 == "" ? ResAppText.Text("ITEM_COLCAP_SUBDESC2") : RevCaption2;
                            }
                        }
                        break;

                    // Same lookup as SubDescription1, matching Style 18.
                    case "SubDescription3":

                        DataTable dtSubDescription3 = new DataTable();
                        dtSubDescription3 = GetCustomCaptionTable();
                        for (int i = 0; i < dtSubDescription3.Rows.Count; i++)
                        {
                            string RevCaption3 = String.Empty;
                            int Rev3 = 0;
                            Rev3 = Convert.ToInt32(dtSubDescription3.Rows[i]["Style"]);
                            RevCaption3 = Convert.ToString(dtSubDescription3.Rows[i]["Caption"]);
                            if (Rev3 == 18)
                            {
                                col.Header.Caption = RevCaption3 == "" ? ResAppText.Text("ITEM_COLCAP_SUBDESC3") : RevCaption3;
                            }
                        }
                        break;
                    #endregion
                    case "Qty On Hand": col.Header.Caption = ResAppText.Text("LBL_QTYONHAND");
                        break;
                    case "Available Quantity": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_AVAILQTY");
                        break;
                    case "Price": col.Header.Caption = ResAppText.Text("LBL_PRICE");
                        // Price columns are hidden, and removed from the column chooser, for
                        // cashiers without pricing access.
                        col.Hidden = !Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing;
                        col.ExcludeFromColumnChooser = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing ? ExcludeFromColumnChooser.No : ExcludeFromColumnChooser.Yes;
                        break;
                    case "PriceA": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_PRICEA");
                        col.Hidden = !Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing;
                        col.ExcludeFromColumnChooser = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing ? ExcludeFromColumnChooser.No : ExcludeFromColumnChooser.Yes;
                        break;
                    case "PriceB": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_PRICEB");
                        col.Hidden = !Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing;
                        col.ExcludeFromColumnChooser = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing ? ExcludeFromColumnChooser.No : ExcludeFromColumnChooser.Yes;
                        break;
                    case "PriceC": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_PRICEC");
                        col.Hidden = !Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing;
                        col.ExcludeFromColumnChooser = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing ? ExcludeFromColumnChooser.No : ExcludeFromColumnChooser.Yes;
                        break;
                    case "LastCost": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_LASTCOST");
                        // Cost columns are hidden, and removed from the column chooser, for
                        // cashiers without cost access.
                        col.Hidden = !Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation;
                        col.ExcludeFromColumnChooser = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? ExcludeFromColumnChooser.No : ExcludeFromColumnChooser.Yes;
                        break;
                    case "LastSold": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_LASTSOLD");
                        break;
                    case "Cost": col.Header.Caption = ResAppText.Text("COL_CAPTION_COST");
                        col.Format = FormHelper.GetCurrrencyFormatForCost();
                        col.MaskDisplayMode = MaskMode.IncludeLiterals;
                        col.PromptChar = ' ';
                        col.Hidden = !Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation;
                        col.ExcludeFromColumnChooser = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? ExcludeFromColumnChooser.No : ExcludeFromColumnChooser.Yes;

                        break;
                    case "MSRP": col.Header.Caption = ResAppText.Text("ITEMPRICING_LBL_MSRP");
                        col.Hidden = !Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing;
                        col.ExcludeFromColumnChooser = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing ? ExcludeFromColumnChooser.No : ExcludeFromColumnChooser.Yes;
                        break;
                    case "Department": col.Header.Caption = ResAppText.Text("MERCH_DEPT");
                        break;
                    case "Category": col.Header.Caption = ResAppText.Text("MERCH_CATEGORY");
                        break;
                    // Hidden by default but still offered in the column chooser, so the user can
                    // show it.
                    case "Reorder Number":
                        col.Header.Caption = ResAppText.Text("COL_CAP_REORDER_NO");
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.No;
                        col.Hidden=true;

                        break;
                    case "SupplierCode": col.Header.Caption = ResAppText.Text("COL_SUPPLIER_CODE");
                        break;
                    case "SupplierName": col.Header.Caption = ResAppText.Text("ITEM_COLCAP_SUPNAME");
                        break;
                    case "BinLocation":
                        col.Header.Caption = ResAppText.Text("COL_CAPTION_BINLOCATION");
                        break;
                    case "QuantityCommitted":
                        col.Header.Caption = ResAppText.Text("COL_CAPTION_QTY_COMMITTED");
                        break;
                    case "ReplacementCost":
                        col.Header.Caption = ResAppText.Text("COL_CAPTION_REPLACEMENT_COST");
                        col.Format = FormHelper.GetCurrrencyFormatForCost();
                        col.MaskDisplayMode = MaskMode.IncludeLiterals;
                        col.PromptChar = ' ';
                        col.Hidden = !Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation;
                        col.ExcludeFromColumnChooser = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? ExcludeFromColumnChooser.No : ExcludeFromColumnChooser.Yes;


                        break;
                    case "RestockLevel":
                        col.Header.Caption = ResAppText.Text("COL_CAPTION_RESTOCK_LEVEL");
                        break;
                    case "SerialNumberCount":
                        col.Header.Caption = ResAppText.Text("COL_CAPTION_SERIAL_NUM_CNT");
                        break;
                    case "TareWeight":
                        col.Header.Caption = ResAppText.Text("COL_CAPTION_TARE_WEIGHT");
                        break;
                    case "TareWeightPercent":
                        col.Header.Caption = ResAppText.Text("COL_CAPTION_TARE_WEIGHT_PERCENT");
                        break;
                    case "ReorderPoint":
                        col.Header.Caption = ResAppText.Text("COL_CAPTION_REORDER_POINT");
                        break;
                    case "Inactive":
                        col.Header.Caption = ResAppText.Text("CARD_COLUMN_INACTIVE");
                        break;
                    case "DateCreated":
                        col.Header.Caption = ResAppText.Text("ITEM_COLCAP_DATECREATED");
                        col.Hidden = true;
                        break;
                    case "LastUpdated":
                        col.Header.Caption = ResAppText.Text("ITEM_COLCAP_LASTUPDATED");
                        col.Hidden = true;
                        break;
                    case "DepartmentCode":
                        col.Header.Caption = ResAppText.Text("DEPT_CODE");
                        col.Hidden = true;
                        break;
                    case "CategoryCode":
                        col.Header.Caption = ResAppText.Text("CATEGORYCODE");
                        col.Hidden = true;
                        break;
                    // Any column not named above is hidden and cannot be picked. This covers
                    // ItemID, ItemTypeID, the ID columns, Points, Weight and the Alias column from
                    // the alias query.
                    default: col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.Yes;
                        col.Hidden = true;
                        break;
                }
            }

            // Resizes and then formats, so FormatGrid's masks apply to the final columns.
            base.GridAutoResize(e.Layout);

            FormatGrid();

            // The label and movement buttons start enabled only when the grid has rows.
            // onAfterRowActivate adjusts them per row afterward.
            if (this.ultraGrid.Rows.Count > 0)
            {
                this._toolBar.Tools["LABELS"].SharedProps.Enabled = true;
                this._toolBar.Tools["MOVEMENTRPT"].SharedProps.Enabled = true;
            }
            else
            {
                this._toolBar.Tools["LABELS"].SharedProps.Enabled = false;
                this._toolBar.Tools["MOVEMENTRPT"].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Releases the card form, the cached list, the bound data and the grid, then forces a
        /// collection. The base unload runs first while everything is still in place.
        /// </summary>
        protected override void FormUnloaded()
        {

            base.FormUnloaded();


            if (_formCard != null)
            {
                this._formCard.Dispose();
                this._formCard = null;
            }

            ClearCachedDataset();

            _listData.Tables.Clear();
           
            _listData?.Dispose();
            ultraGrid?.Dispose();

            GC.Collect();
        }

        private void frmCreateItemList_Load(object sender, EventArgs e)
        {
        }

        // - methods for AddRow, EditRow and DelRow

        protected override bool AddRow()
        {
            this.action = CardFormAction.Add;
            frmItemType itemType = new frmItemType();
            itemType.Initialize(enumItem_Component.EnumStandard);

            InitCardForm();

            if (itemType.ShowDialog() == DialogResult.OK)
                _fItemType_okClicked(itemType.ItemType);

            InitSortOrder();
            return true;
        }

        /// <summary>
        /// Serialized, kit and any other types open nothing.
        /// </summary>
        void _fItemType_okClicked(ItemType createItemType)
        {
            switch (createItemType)
            {
                case ItemType.Standard:
                    OpenStandardItem();
                    break;
                case ItemType.Matrix:
                    OpenMatrixItem();
                    break;
                case ItemType.Lot:
                    OpenLotMatrix(createItemType);
                    break;
                case ItemType.Assembly:
                    OpenLotMatrix(createItemType);
                    break;
                case ItemType.Serialized:
                    break;
                case ItemType.KitType:
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Lot and Assembly share one form, which is built for the chosen type. The field is
        /// cleared unless the record opens and the dialog returns OK.
        /// </summary>
        protected virtual bool OpenLotMatrix(ItemType createItemType)
        {
            InitLotMatrixForm(createItemType);

            if (_formLotMatrix.OpenRecord(CardFormAction.Add, 0))
                if (this._formLotMatrix.ShowDialog() == DialogResult.OK)
                    return true;
            _formLotMatrix = null;
            return false;
        }

        /// <summary>
        /// Opens the shared _formCard in Add mode with ID 0. It returns true only when OpenRecord
        /// succeeds and the dialog returns OK.
        /// </summary>
        protected virtual bool OpenStandardItem()
        {
            using (var softCardForm = new frmCreateItem())
            {
                _formCard.CashierID = CashierID;
                if (_formCard.OpenRecord(CardFormAction.Add, 0))
                    if (this._formCard.ShowDialog() == DialogResult.OK)
                        return true;
                return false;
            }
        }


        /// <summary>
        /// Opens a new matrix card in Add mode with ID 0. It returns true only when the dialog
        /// returns OK.
        /// </summary>
        protected virtual bool OpenMatrixItem()
        {
            InitMatrixForm();
            if (_formMatrix.OpenRecord(CardFormAction.Add, 0))
            {
                _formCard.CashierID = CashierID;
                if (_formMatrix.ShowDialog() == DialogResult.OK)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Matrix, Lot and Assembly have their own editors. Every other type, including serialized
        /// and kit, uses the standard card.
        /// </summary>
        private bool EditItem(int ID, ItemType itemType)
        {
            bool result = false;
            switch (itemType)
            {
                case ItemType.Matrix:
                    result = EditMatrixItem(ID);
                    break;
                case ItemType.Lot:
                    result = EditLotMatrix(ID, itemType);
                    break;
                case ItemType.Assembly:
                    result = EditLotMatrix(ID, itemType);
                    break;
                default:
                    result = EditStandardItem(ID);
                    break;
            }
            return result;
        }

        /// <summary>
        /// to open part in Edit mode
        /// </summary>
        protected virtual bool EditStandardItem(int ID)
        {
            bool ret = false;
            using (new MELDADEX.APP.Forms.WaitCursor(this))
            {
                using (frmCreateItem f = new frmCreateItem())
                {
                    f.CashierID = this.CashierID;
                    f.Owner = this;
                    f.RecordOwner = this;
                    f.Navigator = this;

                    if (f.OpenRecord(_lookupMode ? CardFormAction.CloseOnEsc : CardFormAction.Edit, ID))
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            ret = true;
                        }

                    // If the card generated a movement history report and that report window is
                    // open among the MDI children, it is brought to the front after the card
                    // closes.
                    var form = MdiParent?.MdiChildren?.FirstOrDefault(x => x.GetType() == typeof(frmGridReport) && x.Text ==AppResource.ITEM_MOVE_HIS_REPORT);
                    if (form != null && f.IsMovementHistoryReportGenerated)
                        form.Activate();
                }
            }
            GC.Collect();
            return ret;
        }
        /// <summary>
        /// _formCard must already exist because its CashierID is set here; EditRow calls
        /// InitCardForm before dispatching.
        /// </summary>
        protected virtual bool EditMatrixItem(int ID)
        {
            InitMatrixForm();
            this._formCard.CashierID = this.CashierID;
            if (_formMatrix.OpenRecord(_lookupMode ? CardFormAction.CloseOnEsc : CardFormAction.Edit, ID))
                if (_formMatrix.ShowDialog() == DialogResult.OK)
                    return true;
            return false;
        }

        /// <summary>
        /// Relies on _formCard being set up by EditRow, like EditMatrixItem. The field is cleared
        /// unless the edit is confirmed.
        /// </summary>
        protected virtual bool EditLotMatrix(int ID, ItemType createItemType)
        {
            InitLotMatrixForm(createItemType);
            this._formCard.CashierID = this.CashierID;
            if (_formLotMatrix.OpenRecord(_lookupMode ? CardFormAction.CloseOnEsc : CardFormAction.Edit, ID))
                if (_formLotMatrix.ShowDialog() == DialogResult.OK)
                    return true;
            _formLotMatrix = null;
            return false;
        }

        /// <summary>
        /// Picks the copy path by item type; each path opens the source record's ID in Add mode.
        /// </summary>
        private bool CopyItem(int ID, ItemType itemType)
        {
            bool result = false;
            switch (itemType)
            {
                case ItemType.Matrix:
                    CopyMatrixItem(ID);
                    break;
                case ItemType.Lot:
                    CopyLotMatrixItem(ID, itemType);
                    break;
                case ItemType.Assembly:
                    CopyLotMatrixItem(ID, itemType);
                    break;
                default:
                    CopyStandardItem(ID);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Opens in Add mode with the source ID whether or not the list is in lookup mode.
        /// </summary>
        protected virtual bool CopyLotMatrixItem(int ID,ItemType createItemType)
        {
            InitLotMatrixForm(createItemType);
            if (_formLotMatrix.OpenRecord(_lookupMode ? CardFormAction.Add : CardFormAction.Add, ID))
                if (_formLotMatrix.ShowDialog() == DialogResult.OK)
                    return true;
            return false;
        }
        protected virtual bool CopyMatrixItem(int ID)
        {
            InitMatrixForm();
            if (_formMatrix.OpenRecord(_lookupMode ? CardFormAction.Add : CardFormAction.Add, ID))
                if (_formMatrix.ShowDialog() == DialogResult.OK)
                    return true;
            return false;
        }
        /// <summary>
        /// Uses its own card for each copy, disposed on return, with the source ID opened in Add
        /// mode.
        /// </summary>
        protected virtual bool CopyStandardItem(int ID)
        {
            bool ret = false;
            using (frmCreateItem f = new frmCreateItem())
            {
                f.CashierID = this.CashierID;
                f.Owner = this;
                f.RecordOwner = this;
                f.Navigator = this;

                if (f.OpenRecord(_lookupMode ? CardFormAction.Add : CardFormAction.Add, ID))
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        ret = true;
                    }
            }
            return ret;
        }


        /// <summary>
        /// Matrix, Lot and Assembly records are all deleted through the matrix form's business
        /// object; every other type goes through the standard card.
        /// </summary>
        private bool DeleteItem(int ID, ItemType itemType)
        {
            bool result = false;
            switch (itemType)
            {
                case ItemType.Matrix:
                    result = DeleteMatrixItem(ID);
                    break;
                case ItemType.Lot:
                    result = DeleteMatrixItem(ID);
                    break;
                case ItemType.Assembly:
                    result = DeleteMatrixItem(ID);
                    break;
                default:
                    result = DeleteStandardItem(ID);
                    break;
            }
            return result;
        }

        /// <summary>
        /// The record is loaded first; if loading fails, nothing is deleted and false is returned.
        /// </summary>
        protected virtual bool DeleteStandardItem(int ID)
        {
            InitCardForm();
            if (_formCard.CBO.Load(ID))
            {
                return _formCard.CBO.Delete(ID);
            }
            else
                return false;
        }

        protected virtual bool DeleteMatrixItem(int ID)
        {
            InitMatrixForm();
            if (_formMatrix.CBO.Load(ID))
            {
                return _formMatrix.CBO.Delete(ID);
            }
            else
                return false;

        }

        /// <summary>
        /// ItemID is unboxed directly as int, so the column must hold int values. ItemTypeID is
        /// converted to the ItemType enum to choose the editor.
        /// </summary>
        protected override bool EditRow(DataRow dr)
        {
            this.action = CardFormAction.Edit;
            int itemID = (int)dr["ItemID"];
            // Ensures _formCard exists, which the matrix and lot edit paths set CashierID on.
            InitCardForm();
            return EditItem(itemID, (ItemType)System.Convert.ToInt32(dr["ItemTypeID"]));

        }

        /// <summary>
        /// Uses the same ItemID and ItemTypeID columns as EditRow to choose the delete path.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            int itemID = (int)dr["ItemID"];
            return DeleteItem(itemID, (ItemType)Convert.ToInt32(dr["ItemTypeID"]));
        }

        /// <summary>
        /// Uses the same ItemID and ItemTypeID columns as EditRow to choose the copy path.
        /// </summary>
        protected override bool CopyRow(DataRow dr)
        {
            int itemID = (int)dr["ItemID"];
            return CopyItem(itemID, (ItemType)Convert.ToInt32(dr["ItemTypeID"]));
        }

        /// <summary>
        /// The same right that InitForm checks before loading.
        /// </summary>
        protected override string GetManagerRightKey
        { get { return ManagerRights.Merchandising.ITEM; } }

        /// <summary>
        /// Creates the standard card only once and wires owner and navigator to this list. Later
        /// calls reuse it.
        /// </summary>
        private void InitCardForm()
        {
            if (_formCard == null)
            {
                _formCard = new frmCreateItem();
                _formCard.Owner = this;
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }

        /// <summary>
        /// A fresh matrix card is created every time, wired to this list as owner, record owner and
        /// navigator.
        /// </summary>
        private void InitMatrixForm()
        {
            _formMatrix = new frmCreateMatrixItem();
            _formMatrix.Owner = this;
            _formMatrix.RecordOwner = this;
            _formMatrix.Navigator = this;
        }

        /// <summary>
        /// The lot/assembly form is created for the given type and wired to this list the same way
        /// as the other cards.
        /// </summary>
        private void InitLotMatrixForm(ItemType createItemType)
        {
            _formLotMatrix = new frmLotNAssembly(createItemType);
            _formLotMatrix.Owner = this;
            _formLotMatrix.RecordOwner = this;
            _formLotMatrix.Navigator = this;
            
        }

        /// <summary>
        /// IsUsedForAddingSubstitute = true
        /// </summary>
        private bool FillDataSetByCache()
        {
            // The cached DataSet object itself becomes _listData, and the currency manager is
            // rebound to it. It returns false when the entry is missing or its first table is
            // empty, so FillDataset goes on to query.
            DataSet data = MemoryCache.Default.Get("ItemListForAddingSubstitute") as DataSet;
            if (data != null && data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0)
            {
                _listData = data;
                _listMng = (CurrencyManager)BindingContext[_listData, _listView.Table.Name];
                // Removing the handler before adding it ensures cm_PositionChanged runs only once
                // per position change, even after repeated cache fills.
                _listMng.PositionChanged -= this.cm_PositionChanged;
                _listMng.PositionChanged += this.cm_PositionChanged;              
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the row that a next, last, previous or first action would land on. It returns
        /// null for an empty list, no active row, ShowAbout, an active row whose key from
        /// GridHelper.GetDataRowKey is not 0, an unknown action, or when no such sibling exists.
        /// </summary>
        public DataRowView GetNavigatedItem(int action)
        {
         
            if (_listMng.Count == 0 || _listGrid.ActiveRow == null)
                return null;
            UltraGridRow row = this._listGrid.ActiveRow;
            UltraGridRow rowref = null;
            if (action != (int)RowActions.ShowAbout && GridHelper.GetDataRowKey(row) == 0)
            {
                switch (action)
                {                   
                    case (int)RowActions.SelectNext:
                        rowref = this._listGrid.ActiveRow.GetSibling(SiblingRow.Next, true);
                        break;
                    case (int)RowActions.SelectEnd:
                        rowref = this._listGrid.ActiveRow.GetSibling(SiblingRow.Last, true);
                         break;
                    case (int)RowActions.SelectPrev:
                        rowref = this._listGrid.ActiveRow.GetSibling(SiblingRow.Previous, true);
                        break;
                    case (int)RowActions.SelectBegin:
                        rowref = this._listGrid.ActiveRow.GetSibling(SiblingRow.First, true);
                        break;
                }
            }
            else
                return null;

            if (rowref == null)
                return null;
            return (DataRowView)rowref.ListObject;
        }

        /// <summary>
        /// Adds the lookup codes of items matching the reorder number to the codes already on the
        /// grid. The bound table is then rebuilt from the cached list with only those codes. It
        /// returns early, without changing the grid, when nothing matches.
        /// </summary>
        private void SearchExtendedByReorderNumber(String searchCriteria, List<string> listOfILCOnGrid)
        {
            var connRV = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectItemReorderNumberSearch(connRV, searchCriteria);
            // return if nothing found

            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;

            DataTable dt = ds.Tables[0];
           listOfILCOnGrid.AddRange(dt.AsEnumerable().Select(fld => fld.Field<string>("ItemLookupCode")).ToList());
         
            // Each code is quoted for the IN list. For example, a grid code A1 plus a found code
            // C3 give "[ItemLookupCode] in ('A1','C3')"; Aggregate is safe because a match was
            // found.
            string[] strRows = listOfILCOnGrid.Select(fld => ("'" + fld + "'")).ToArray();
            // Create filter for the found item lookup codes
            string filtersCoverage = string.Empty;
            filtersCoverage = strRows.Aggregate((a, b) => a + "," + b);
            string strFilter = "[ItemLookupCode] in (" + filtersCoverage + ")";

            //Cannot filter off of dataview - filter dataset instead
            DataSet returnedDs = LoadCachedDataset();
            // Rows come from the cached full list, so matches outside the current grid contents
            // are found too.
            DataRow[] returnedRows = returnedDs.Tables[0].Select(strFilter);

            //Create an agg dataset and import those rows
            DataView dataview = (DataView)_listMng.List;
            dataview.Table.Clear();
            foreach (DataRow dr in returnedRows)
            {
                dataview.Table.ImportRow(dr);
            }


            // The same filter is applied to the view, so it shows only the imported rows; the
            // first row is activated when any are visible.
            if (!string.IsNullOrWhiteSpace(strFilter))
                dataview.RowFilter = strFilter;

            if (dataview.Count > 0)
                GridHelper.ActivateGridRow(ultraGrid, 0, true);

        }
        /// <summary>
        /// Disposes the designer components before the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateItemList));
            this.pnlGrid.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(762, 205);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(8, 398);
            this.pnlCommand.Size = new System.Drawing.Size(762, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(8, 386);
            this.pnlEditCard.Size = new System.Drawing.Size(762, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(762, 30);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            appearance2.TextHAlignAsString = "Left";
            ultraGridBand1.Header.Appearance = appearance2;
            this.ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance6;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance8.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance8;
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
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(762, 205);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 430);
            this.ultraSB.Size = new System.Drawing.Size(778, 20);
            // 
            // frmCreateItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 450);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCreateItemList";
            this.Text = "Items";
            this.Load += new System.EventHandler(this.frmCreateItemList_Load);
            this.pnlGrid.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
