using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Base of the list forms: the rows of one table (<see cref="rrTableView"/>) in a grid under a
    /// ribbon with the record tools, a find box above the grid and a status bar below.
    /// The record tools call the derived form's <see cref="AddRow"/>, <see cref="EditRow"/>,
    /// <see cref="DelRow"/> and <see cref="CopyRow"/>, which open the form's card. In lookup mode
    /// (<see cref="Initialize(rrTable, bool)"/> with true) the list is a dialog: a double click
    /// or Select closes it with OK and <see cref="GetRow"/> hands the chosen row to the caller.
    /// Tools (keys): DATAOPT group RecAdd, RecEdit, RecDel, RecCopy; FILTER group FltAdd, FltDel,
    /// cmbFilter; REFRESH group Refresh; listOptions group GridView; EXIT group Close.
    /// </summary>
    public class frmBaseList : Form, IMDIChild, IParentForm, IParentFormV2, IParentNavigator
    {
        #region Constants
        private const int AUTOSIZE_ROWS = 200;
        private const int AUTOSIZE_PADDING = 16;
        private const int AUTOSIZE_MAX = 400;
        #endregion

        #region Fields
        private IContainer components;
        /// <summary>The ribbon.</summary>
        protected UltraToolbarsManager ultraTB;
        /// <summary>The grid of the rows.</summary>
        protected UltraGrid ultraGrid;
        /// <summary>The status bar (row count).</summary>
        protected UltraStatusBar ultraSB;
        /// <summary>Panel of the find box, above the grid.</summary>
        protected Panel pnlSearch;
        /// <summary>Panel of the grid.</summary>
        protected Panel pnlGrid;
        /// <summary>Panel below the grid the derived forms put their edit controls on.</summary>
        protected Panel pnlEditCard;
        /// <summary>Panel of the Select and Cancel buttons of the lookup mode.</summary>
        protected Panel pnlCommand;
        /// <summary>Label of the find box.</summary>
        protected Label lblSearch;
        private TextBox txtSearch;
        private Button cmdSelect;
        private Button cmdCancel;

        /// <summary>What the list shows of its table.</summary>
        protected rrTableView _listView;
        /// <summary>The rows shown.</summary>
        protected DataSet _listData;
        /// <summary>A copy of the rows, kept by the forms that edit in the grid.</summary>
        protected DataSet _listCopy;
        /// <summary>Position of the current row.</summary>
        protected CurrencyManager _listMng;
        /// <summary>The user's filter.</summary>
        protected rrFilterConditions _userflt;
        /// <summary>Whether the list is a lookup dialog.</summary>
        protected bool _lookupMode;
        /// <summary>Whether the user's filter is kept when the list is opened again.</summary>
        protected bool _keepFilter;
        /// <summary>When the rows were loaded last.</summary>
        protected DateTime _lastStamp = DateTime.MinValue;
        /// <summary>Whether exports use the column captions as headers.</summary>
        protected bool useHeaderCaptionForExporting = true;
        /// <summary>The saved layout and settings of the list's grid.</summary>
        protected GridViewManager _gvm;

        private string _formName = string.Empty;
        private bool _initialized;
        private bool _dataReady;
        private bool _refreshing;
        /// <summary>The values of the current row while a reload keeps it; null otherwise.</summary>
        private object[] _keptRow;
        #endregion

        #region Events
        /// <summary>Raised when the row count or the current row changes.</summary>
        public event StatusChangeEventHandler StatusChanged;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the ribbon, the find box, the grid, the lookup buttons and the status bar; the
        /// derived form's InitializeComponent then lays them out.
        /// </summary>
        public frmBaseList()
        {
            components = new Container();
            SuspendLayout();

            pnlGrid = new Panel { Name = "pnlGrid", Dock = DockStyle.Fill };
            ultraGrid = new UltraGrid { Name = "ultraGrid", Dock = DockStyle.Fill };
            ((ISupportInitialize)ultraGrid).BeginInit();
            pnlGrid.Controls.Add(ultraGrid);

            pnlSearch = new Panel { Name = "pnlSearch", Dock = DockStyle.Top, Height = 30 };
            lblSearch = new Label { Name = "lblSearch", AutoSize = true, Location = new Point(6, 8), Text = AppResource.LBL_FILTER + ":" };
            txtSearch = new TextBox { Name = "txtSearch", Location = new Point(160, 4), Width = 200 };
            txtSearch.KeyDown += new KeyEventHandler(txtSearch_KeyDown);
            pnlSearch.Controls.Add(lblSearch);
            pnlSearch.Controls.Add(txtSearch);

            pnlEditCard = new Panel { Name = "pnlEditCard", Dock = DockStyle.Bottom, Height = 0 };
            pnlCommand = new Panel { Name = "pnlCommand", Dock = DockStyle.Bottom, Height = 32, Visible = false };
            cmdCancel = new Button { Name = "cmdCancel", Text = AppResource.CMD_CANCEL, Dock = DockStyle.Right, Width = 90, DialogResult = DialogResult.Cancel };
            cmdSelect = new Button { Name = "cmdSelect", Text = AppResource.CMD_SELECT, Dock = DockStyle.Right, Width = 90 };
            cmdSelect.Click += new EventHandler(cmdSelect_Click);
            pnlCommand.Controls.Add(cmdSelect);
            pnlCommand.Controls.Add(cmdCancel);

            ultraSB = new UltraStatusBar { Name = "ultraSB", Dock = DockStyle.Bottom };
            ((ISupportInitialize)ultraSB).BeginInit();

            Controls.Add(pnlGrid);
            Controls.Add(pnlSearch);
            Controls.Add(pnlEditCard);
            Controls.Add(pnlCommand);
            Controls.Add(ultraSB);

            ultraTB = RibbonBuilder.Create(components, this);
            RibbonGroup l_Data = RibbonBuilder.AddGroup(ultraTB, "DATAOPT", "Record");
            RibbonBuilder.AddButton(ultraTB, l_Data, "RecAdd", AppResource.CMD_ADD);
            RibbonBuilder.AddButton(ultraTB, l_Data, "RecEdit", AppResource.ATN_Edit);
            RibbonBuilder.AddButton(ultraTB, l_Data, "RecDel", AppResource.ATN_Delete);
            RibbonBuilder.AddButton(ultraTB, l_Data, "RecCopy", AppResource.BTN_COPY);
            RibbonGroup l_Filter = RibbonBuilder.AddGroup(ultraTB, "FILTER", AppResource.LBL_FILTER);
            RibbonBuilder.AddButton(ultraTB, l_Filter, "FltAdd", AppResource.LBL_SET_FILTER);
            RibbonBuilder.AddButton(ultraTB, l_Filter, "FltDel", "Remove Filter");
            ComboBoxTool l_Combo = new ComboBoxTool("cmbFilter");
            l_Combo.SharedProps.Visible = false;
            ultraTB.Tools.AddRange(new ToolBase[] { l_Combo });
            l_Filter.Tools.AddTool("cmbFilter");
            RibbonGroup l_Refresh = RibbonBuilder.AddGroup(ultraTB, "REFRESH", AppResource.LBL_REFRESH);
            RibbonBuilder.AddButton(ultraTB, l_Refresh, "Refresh", AppResource.LBL_REFRESH);
            RibbonGroup l_Options = RibbonBuilder.AddGroup(ultraTB, "listOptions", AppResource.LBL_LIST_OPTIONS);
            RibbonBuilder.AddButton(ultraTB, l_Options, "GridView", "Columns");
            RibbonBuilder.AddButton(ultraTB, l_Options, "GridPrint", AppResource.ATN_Print);
            RibbonBuilder.AddButton(ultraTB, l_Options, "GridExport1", AppResource.LBL_EXPORT_TO_EXCEL);
            RibbonBuilder.AddButton(ultraTB, l_Options, "GridExport2", AppResource.LBL_EXPORT_TO_PDF);
            RibbonGroup l_Exit = RibbonBuilder.AddGroup(ultraTB, "EXIT", "Exit");
            RibbonBuilder.AddButton(ultraTB, l_Exit, "Close", AppResource.CMD_CLOSE);
            ultraTB.ToolClick += new ToolClickEventHandler(ultraTB_ToolClick);
            ultraTB.ToolValueChanged += new ToolEventHandler(ultraTB_ToolValueChanged);

            ultraGrid.InitializeLayout += new InitializeLayoutEventHandler(ultraGrid_InitializeLayout);
            ultraGrid.DoubleClick += new EventHandler(ultraGrid_DoubleClick);
            ultraGrid.AfterRowActivate += new EventHandler(ultraGrid_AfterRowActivate);
            ultraGrid.KeyDown += new KeyEventHandler(ultraGrid_KeyDown);
            ((ISupportInitialize)ultraGrid).EndInit();
            ((ISupportInitialize)ultraSB).EndInit();

            ClientSize = new Size(640, 480);
            ResumeLayout(false);
        }
        #endregion

        #region Properties
        /// <summary>The ribbon.</summary>
        protected UltraToolbarsManager _toolBar
        {
            get { return ultraTB; }
        }

        /// <summary>The grid of the rows.</summary>
        protected UltraGrid _listGrid
        {
            get { return ultraGrid; }
        }

        /// <summary>The name the list's layout and rights are kept under.</summary>
        public string FormName
        {
            get { return _formName; }
            set { _formName = value ?? string.Empty; }
        }

        /// <summary>Key column of the rows (the table's key unless the form sets another).</summary>
        public string KeyColumn
        {
            get { return _listView == null ? string.Empty : _listView.KeyColumn; }
            set { if (_listView != null) _listView.KeyColumn = value; }
        }

        /// <summary>Whether the rows are being reloaded.</summary>
        protected bool isDataRefreshing
        {
            get { return _refreshing; }
        }

        /// <summary>Whether the form's own (extended) search found the rows shown.</summary>
        protected bool ExtendedSearchIsActive { get; set; }

        /// <summary>Rows the last find matched.</summary>
        protected int StdSearchHitCount { get; private set; }

        /// <summary>Key of the manager right that guards the list; empty for none.</summary>
        protected virtual string GetManagerRightKey
        {
            get { return string.Empty; }
        }

        /// <summary>The user's rights (null while no one is logged on).</summary>
        protected MELDADEX.RMSPOP.DB.ContextAccessManager AccessManager
        {
            get { return GlobalRMS.Lookup == null ? null : GlobalRMS.Lookup.AccessManager; }
        }

        private string TableName
        {
            get { return _listView == null || _listView.Table == null ? "Table" : _listView.Table.Name; }
        }
        #endregion

        #region Initialize and open
        /// <summary>
        /// Sets the list on <paramref name="table"/>, as a lookup dialog when
        /// <paramref name="lookup"/>, and lets the derived form set its query and tools.
        /// </summary>
        public bool Initialize(rrTable table, bool lookup)
        {
            if (table == null)
                return false;
            try
            {
                _lookupMode = lookup;
                _listView = new rrTableView(table);
                _userflt = _listView.UserFilters;
                _gvm = new GridViewManager(new rrListDataExt(new FormLayoutSettings()), ultraGrid, null, () => InitSortOrder());
                _gvm.Data.Load(string.IsNullOrEmpty(FormName) ? GetType().FullName : FormName);
                InitForm();
                LayoutForm(lookup);
                ApplySecurity();
                _initialized = true;
                return true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
                return false;
            }
        }

        /// <summary>
        /// Sets the list on <paramref name="table"/> as a lookup dialog for
        /// <paramref name="lookup"/>.
        /// </summary>
        public bool Initialize(rrTable table, ILookupable lookup)
        {
            return Initialize(table, lookup != null);
        }

        /// <summary>
        /// Loads the rows (first call) and shows them; false when they cannot be loaded. A list
        /// that asks for its filter first (ShowFilterFirst) asks before its first load.
        /// </summary>
        public bool Open()
        {
            if (!_initialized)
                return false;
            if (!_dataReady && _listView.ShowFilterFirst && !_lookupMode)
                AskFilter();
            return RefreshData(true);
        }

        /// <summary>
        /// Loads the rows again only if they were loaded before <paramref name="timestamp"/> (a
        /// lookup opened again shows the rows it had unless data changed since).
        /// </summary>
        public bool Open(DateTime timestamp)
        {
            if (!_initialized)
                return false;
            if (_dataReady && _lastStamp >= timestamp)
                return true;
            return RefreshData(true);
        }

        /// <summary>
        /// Reloads the rows, keeping the current row when <paramref name="keepPosition"/>.
        /// </summary>
        public bool RefreshData(bool keepPosition)
        {
            object l_Key = keepPosition ? CurrentKey() : null;
            // A reload that brings back the same row unchanged does not move the list (a pending
            // edit of the row stays); the row is compared once the rows are back.
            _keptRow = l_Key != null ? CurrentRowView().Row.ItemArray : null;
            _refreshing = true;
            try
            {
                using (new WaitCursor())
                {
                    if (_listData == null)
                    {
                        InitDataset();
                        _listData.DataSetName = TableName;
                    }
                    // The position manager exists before the first fill: forms read its view there.
                    CreateListManager();
                    // Forms set their default filter in _userflt; it is the filter the rows load with.
                    if (_userflt != null && _listView != null)
                        _listView.UserFilters = _userflt;
                    CleanupDataset();
                    FillDataset();
                    if (!_dataReady)
                    {
                        BindDataset();
                        CreateListManager();
                        InitSortOrder();
                        DisplayFindLabel();
                        if (_gvm.Data.Layout != null)
                            _gvm.ApplyListLayout();
                        _dataReady = true;
                    }
                    _lastStamp = DateTime.Now;
                    DatasetChanged();
                    // The tools follow the row the loaded rows put current, moved or not.
                    if (_listMng != null && _keptRow == null)
                        cm_PositionChanged(_listMng, EventArgs.Empty);
                }
                if (l_Key != null)
                {
                    // A key may stand on two rows (the item list's items and matrices share IDs): the
                    // row brought back unchanged is kept, else the first row with the key.
                    int l_Same = _listMng == null ? -1 : _listMng.List.Cast<DataRowView>().ToList().FindIndex(r => r.Row.ItemArray.SequenceEqual(_keptRow));
                    if (l_Same >= 0) _listMng.Position = l_Same; else FindByKeyValue(l_Key);
                    object[] l_Kept = _keptRow;
                    _keptRow = null;
                    DataRowView l_Drv = CurrentRowView();
                    if (_listMng != null && (l_Drv == null || !Equals(l_Key, CurrentKey()) || !l_Drv.Row.ItemArray.SequenceEqual(l_Kept)))
                        cm_PositionChanged(_listMng, EventArgs.Empty);
                    else
                        ApplySecurity();
                }
                NotifyStatus(StatusChangeReason.Refresh);
                return true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
                return false;
            }
            finally
            {
                _refreshing = false;
                _keptRow = null;
            }
        }

        /// <summary>Makes the position manager of the list's table once the dataset has it.</summary>
        private void CreateListManager()
        {
            if (_listMng == null && _listData.Tables.Count > 0)
            {
                _listMng = (CurrencyManager)BindingContext[_listData, _listData.Tables.Contains(TableName) ? TableName : _listData.Tables[0].TableName];
                _listMng.PositionChanged += new EventHandler(cm_PositionChanged);
            }
        }

        /// <summary>
        /// Reloads the rows now, keeping the current row.
        /// </summary>
        public void SynchData()
        {
            RefreshData(true);
        }

        /// <summary>
        /// Marks the rows out of date: the next <see cref="Open(DateTime)"/> loads them again.
        /// </summary>
        public void InvalidateData()
        {
            _lastStamp = DateTime.MinValue;
        }

        /// <summary>
        /// A card saved record <paramref name="ID"/>: reloads the rows and makes it current.
        /// </summary>
        public virtual void SynchRecord(int ID, int mode)
        {
            if (!_dataReady) return;
            RefreshData(false);
            FindByID(ID);
        }

        /// <summary>
        /// A card saved record <paramref name="ID"/>.
        /// </summary>
        public void SynchRecord(int ID)
        {
            SynchRecord(ID, 0);
        }

        /// <summary>
        /// A card saved record <paramref name="id"/> and says what changed in it. An item card hands
        /// the saved item's lookup code as "&lt;entity&gt;:ItemLookupCode:0:&lt;code&gt;" (a matrix or lot
        /// card with its own ID, not the item's): the row with that code becomes current.
        /// </summary>
        public virtual void SynchRecord(int id, List<string> synchContexts)
        {
            SynchRecord(id, 0);
            foreach (string l_Ctx in synchContexts)
            {
                string[] l_Parts = l_Ctx.Split(new[] { ':' }, 4);
                if (_dataReady && l_Parts.Length == 4 && l_Parts[1] == "ItemLookupCode")
                    FindByItemLookUpCode(l_Parts[3]);
            }
        }

        /// <summary>
        /// A form message from the main window; the derived list may answer it.
        /// </summary>
        public virtual void FormMessageReceived(object sender, FormMessageEventArgs e)
        {
        }
        #endregion

        #region Dataset (overridable)
        /// <summary>Sets the list's query, sort and find column.</summary>
        protected virtual void InitForm()
        {
        }

        /// <summary>
        /// Shows the tools of the mode: the record tools in a plain list, the Select and Cancel
        /// buttons in a lookup. The record tools are set when the list is set up; a later layout
        /// (after Add, Edit or Delete) keeps those the list's mode showed or hid. The filter tools
        /// start hidden; forms show them.
        /// </summary>
        protected virtual void LayoutForm(bool lookup)
        {
            _lookupMode = lookup;
            if (!_initialized)
            {
                RibbonBuilder.SetVisible(ultraTB, "RecAdd", !lookup);
                RibbonBuilder.SetVisible(ultraTB, "RecEdit", !lookup);
                RibbonBuilder.SetVisible(ultraTB, "RecDel", !lookup);
                RibbonBuilder.SetVisible(ultraTB, "RecCopy", !lookup);
            }
            RibbonBuilder.SetVisible(ultraTB, "FltAdd", false);
            RibbonBuilder.SetVisible(ultraTB, "FltDel", false);
            RibbonBuilder.SetVisible(ultraTB, "Close", !lookup);
            pnlCommand.Visible = lookup;
            if (lookup)
            {
                AcceptButton = cmdSelect;
                CancelButton = cmdCancel;
                StartPosition = FormStartPosition.CenterParent;
                ShowInTaskbar = false;
            }
        }

        /// <summary>
        /// Makes the empty dataset the rows are loaded into: the list's table, led by its integer
        /// key column, which the query's other columns join on the first load.
        /// </summary>
        protected virtual void InitDataset()
        {
            _listData = new DataSet();
            DataTable l_Table = _listData.Tables.Add(TableName);
            string l_Key = _listView == null || _listView.Table == null ? null : _listView.Table.Key;
            rrTableColumn l_KeyColumn = l_Key == null ? null : _listView.Table.Columns.FirstOrDefault(c => c.Name == l_Key);
            if (l_KeyColumn != null && l_KeyColumn.Type == rrTableColumnType.Integer)
                l_Table.Columns.Add(l_Key, typeof(int));
        }

        /// <summary>Empties the dataset before a reload.</summary>
        protected virtual void CleanupDataset()
        {
        }

        /// <summary>
        /// Loads the rows of the list's query into the dataset's table (named as the table).
        /// </summary>
        protected virtual void FillDataset()
        {
            DataTable l_Rows = _listView.Load(GlobalRMS.DbRms.Session.ConnectionString);
            DataTable l_Table = _listData.Tables.Contains(TableName) ? _listData.Tables[TableName] : null;
            if (l_Table == null)
            {
                l_Rows.TableName = TableName;
                _listData.Tables.Add(l_Rows);
                return;
            }
            // A table the form made (InitDataset) keeps its own columns, their types and
            // constraints, and takes the query's other columns.
            l_Rows.TableName = TableName;
            // A query may type a column otherwise than the table holds it (ROW_NUMBER() is a
            // bigint where an earlier select gave an int): its values come in the table's type.
            foreach (DataColumn l_Col in l_Rows.Columns.Cast<DataColumn>().ToList())
            {
                DataColumn l_Own = l_Table.Columns[l_Col.ColumnName];
                if (l_Own == null || l_Own.DataType == l_Col.DataType) continue;
                l_Rows.PrimaryKey = new DataColumn[0];
                DataColumn l_Typed = l_Rows.Columns.Add(l_Col.ColumnName + "\u0001", l_Own.DataType);
                foreach (DataRow l_Row in l_Rows.Rows)
                    l_Row[l_Typed] = l_Row[l_Col] == DBNull.Value ? DBNull.Value : Convert.ChangeType(l_Row[l_Col], l_Own.DataType, System.Globalization.CultureInfo.InvariantCulture);
                int l_Ordinal = l_Col.Ordinal;
                l_Rows.Columns.Remove(l_Col);
                l_Typed.ColumnName = l_Own.ColumnName;
                l_Typed.SetOrdinal(l_Ordinal);
            }
            // The form's other tables (headers built from the rows) are emptied with it, for the
            // form to build again.
            foreach (DataTable l_Other in _listData.Tables)
                if (l_Other != l_Table) l_Other.Clear();
            l_Table.BeginLoadData();
            l_Table.Clear();
            foreach (DataColumn l_Column in l_Rows.Columns)
                if (!l_Table.Columns.Contains(l_Column.ColumnName))
                    l_Table.Columns.Add(l_Column.ColumnName, l_Column.DataType);
            foreach (DataRow l_Row in l_Rows.Rows)
            {
                DataRow l_New = l_Table.NewRow();
                foreach (DataColumn l_Column in l_Rows.Columns)
                    if (string.IsNullOrEmpty(l_Table.Columns[l_Column.ColumnName].Expression))
                        l_New[l_Column.ColumnName] = l_Row[l_Column];
                l_Table.Rows.Add(l_New);
            }
            l_Table.EndLoadData();
            l_Table.AcceptChanges();
        }

        /// <summary>Binds the grid to the dataset.</summary>
        protected virtual void BindDataset()
        {
            if (_listData.Tables.Count > 0)
                ultraGrid.SetDataBinding(_listData, _listData.Tables.Contains(TableName) ? TableName : _listData.Tables[0].TableName);
        }

        /// <summary>Called after every load.</summary>
        protected virtual void DatasetChanged()
        {
        }

        /// <summary>Sorts the grid after the first load; false leaves the query's order.</summary>
        protected virtual bool InitSortOrder()
        {
            return false;
        }

        /// <summary>Lays out the grid's columns.</summary>
        protected virtual void LayOutGrid(InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Sizes the visible columns of the first band to their caption and the text of the
        /// first rows.
        /// </summary>
        protected void GridAutoResize(UltraGridLayout layout)
        {
            if (layout == null || layout.Bands.Count == 0) return;
            DataTable l_Table = _listData != null && _listData.Tables.Contains(TableName) ? _listData.Tables[TableName] : null;
            Font l_Font = ultraGrid.Font;
            foreach (UltraGridColumn l_Col in layout.Bands[0].Columns)
            {
                if (l_Col.Hidden) continue;
                int l_Width = TextRenderer.MeasureText(l_Col.Header.Caption ?? l_Col.Key, l_Font).Width;
                if (l_Table != null && l_Table.Columns.Contains(l_Col.Key))
                {
                    int l_Count = Math.Min(l_Table.Rows.Count, AUTOSIZE_ROWS);
                    for (int i = 0; i < l_Count; i++)
                        l_Width = Math.Max(l_Width, TextRenderer.MeasureText(Convert.ToString(l_Table.Rows[i][l_Col.Key]), l_Font).Width);
                }
                l_Col.Width = Math.Min(l_Width + AUTOSIZE_PADDING, AUTOSIZE_MAX);
            }
        }

        /// <summary>Loads the form's saved settings.</summary>
        protected virtual void LoadSetting()
        {
        }

        /// <summary>Drops rows loaded twice.</summary>
        protected virtual void RemoveDuplicates()
        {
        }

        /// <summary>Updates the rows a card changed from column <paramref name="keyColumn"/>.</summary>
        protected virtual void FillRecUpdate(string keyColumn)
        {
        }

        /// <summary>Called when the first rows are shown.</summary>
        protected virtual void onFormLoadFinished()
        {
        }

        /// <summary>Called when the current row changes.</summary>
        protected virtual void PositionChanged()
        {
        }

        /// <summary>Called when a grid row becomes active.</summary>
        protected virtual void onAfterRowActivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Follows the current row (status bar, tools, derived form).
        /// </summary>
        protected void cm_PositionChanged(object sender, EventArgs e)
        {
            if (_keptRow != null) return;
            ApplySecurity();
            PositionChanged();
            NotifyStatus(StatusChangeReason.Row);
        }

        /// <summary>
        /// Cell change in the grid: a check box's click is committed to the row at once; text typed
        /// in a cell stays in the editor until the user leaves the cell.
        /// </summary>
        public void ProcessCellChange(UltraGridCell cell)
        {
            if (cell == null || cell.Column.DataType != typeof(bool)) return;
            ultraGrid.PerformAction(UltraGridAction.ExitEditMode);
        }
        #endregion

        #region Records (overridable)
        /// <summary>Opens the card on a new record; true when one was saved.</summary>
        protected virtual bool AddRow()
        {
            return false;
        }

        /// <summary>Opens the card on the row's record; true when it was saved.</summary>
        protected virtual bool EditRow(DataRow dr)
        {
            return false;
        }

        /// <summary>Deletes the row's record; true when it was deleted.</summary>
        protected virtual bool DelRow(DataRow dr)
        {
            return false;
        }

        /// <summary>Opens the card on a copy of the row's record; true when one was saved.</summary>
        protected virtual bool CopyRow(DataRow dr)
        {
            return false;
        }

        /// <summary>Whether the selected rows may be deleted.</summary>
        protected virtual bool ValidateBeforeDelete()
        {
            return true;
        }

        /// <summary>
        /// The chosen row of a lookup: closes the dialog with OK.
        /// </summary>
        protected virtual void RecordSelected()
        {
            if (_lookupMode && CurrentRowView() != null)
            {
                DialogResult = DialogResult.OK;
                if (!Modal) Close();
            }
        }

        /// <summary>
        /// Copies the row into the lookup record; forms set code and name from their columns.
        /// </summary>
        protected virtual void RowToObject(ILookupable lookup, DataRowView drv)
        {
            string l_Key = KeyColumn;
            if (!string.IsNullOrEmpty(l_Key) && drv.Row.Table.Columns.Contains(l_Key) && drv[l_Key] != DBNull.Value)
                lookup.ID = Convert.ToInt32(drv[l_Key]);
        }

        /// <summary>
        /// Hands the current row to the caller of the lookup; false when there is none.
        /// </summary>
        public bool GetRow(ILookupable lookup)
        {
            DataRowView l_Drv = CurrentRowView();
            if (l_Drv == null || lookup == null)
                return false;
            lookup.ObjectType = l_Drv;
            RowToObject(lookup, l_Drv);
            return true;
        }

        /// <summary>
        /// The selected rows (the current row when none is selected).
        /// </summary>
        public DataRowView[] GetRows()
        {
            List<DataRowView> l_Rows = new List<DataRowView>();
            foreach (UltraGridRow l_Row in ultraGrid.Selected.Rows)
            {
                DataRowView l_Drv = l_Row.ListObject as DataRowView;
                if (l_Drv != null) l_Rows.Add(l_Drv);
            }
            if (l_Rows.Count == 0 && CurrentRowView() != null)
                l_Rows.Add(CurrentRowView());
            return l_Rows.ToArray();
        }
        #endregion

        #region Find
        /// <summary>Makes the row with the key <paramref name="id"/> current.</summary>
        public bool FindByID(int id)
        {
            return FindByKeyValue(id);
        }

        /// <summary>Makes the first row whose find column is <paramref name="key"/> current.</summary>
        public bool FindByKey(string key)
        {
            string l_Col = _listView == null ? null : _listView.FilterColumn;
            return FindInColumn(string.IsNullOrEmpty(l_Col) ? KeyColumn : l_Col, key, false);
        }

        /// <summary>Makes the first row with the item lookup code <paramref name="code"/> current.</summary>
        public bool FindByItemLookUpCode(string code)
        {
            return FindInColumn("ItemLookupCode", code, false);
        }

        /// <summary>
        /// Finds the text of the find box in the grid's sort column (or the find column); when no
        /// row starts with it the derived form's extended search runs.
        /// </summary>
        public void SearchText()
        {
            string l_Text = txtSearch.Text.Trim();
            if (l_Text.Length == 0 || _listMng == null) return;
            string l_Col = SearchColumn();
            if (!string.IsNullOrEmpty(l_Col) && FindTextInGrid(ultraGrid, _listMng, l_Text) >= 0)
                return;
            SearchExtended(l_Col, l_Text);
        }

        /// <summary>
        /// The position of the first row of <paramref name="cm"/> whose search column starts with
        /// <paramref name="searchText"/>, made current; -1 when none.
        /// </summary>
        protected virtual int FindTextInGrid(UltraGrid g, CurrencyManager cm, string searchText)
        {
            StdSearchHitCount = 0;
            string l_Col = SearchColumn();
            int l_First = -1;
            for (int i = 0; i < cm.Count; i++)
            {
                DataRowView l_Drv = cm.List[i] as DataRowView;
                if (l_Drv == null || !l_Drv.Row.Table.Columns.Contains(l_Col)) continue;
                if (Convert.ToString(l_Drv[l_Col]).StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase))
                {
                    StdSearchHitCount++;
                    if (l_First < 0) l_First = i;
                }
            }
            if (l_First >= 0)
                cm.Position = l_First;
            return l_First;
        }

        /// <summary>The form's own search when the plain find found nothing.</summary>
        protected virtual void SearchExtended(string searchColumn, string searchCriteria)
        {
        }

        /// <summary>Sets the caption of the find box.</summary>
        protected virtual void DisplayFindLabel()
        {
            string l_Col = SearchColumn();
            if (string.IsNullOrEmpty(l_Col)) return;
            if (ultraGrid.DisplayLayout.Bands.Count > 0 && ultraGrid.DisplayLayout.Bands[0].Columns.Exists(l_Col)
                && !string.IsNullOrEmpty(ultraGrid.DisplayLayout.Bands[0].Columns[l_Col].Header.Caption))
                l_Col = ultraGrid.DisplayLayout.Bands[0].Columns[l_Col].Header.Caption;
            lblSearch.Text = "Find " + l_Col + ":";
        }

        /// <summary>Hides the find box.</summary>
        public void DisableSearch()
        {
            pnlSearch.Visible = false;
        }

        /// <summary>
        /// The list's SELECT under the user's filter as SQL text with the values written in (for
        /// saving it and running it later): all its rows, in the list's order.
        /// </summary>
        protected string GetfilterNew()
        {
            if (_listView == null)
                return string.Empty;
            bool l_Limit = _listView.WithLimit;
            _listView.WithLimit = false;
            try
            {
                using (System.Data.SqlClient.SqlCommand l_Cmd = _listView.CreateCommand(null))
                {
                    string l_Sql = l_Cmd.CommandText;
                    // Longest names first, so that @f1 does not replace the start of @f10.
                    foreach (System.Data.SqlClient.SqlParameter l_P in l_Cmd.Parameters.Cast<System.Data.SqlClient.SqlParameter>().OrderByDescending(p => p.ParameterName.Length))
                        l_Sql = l_Sql.Replace(l_P.ParameterName, SqlLiteral(l_P.Value));
                    return l_Sql;
                }
            }
            finally
            {
                _listView.WithLimit = l_Limit;
            }
        }

        private static string SqlLiteral(object value)
        {
            if (value == null || value is DBNull) return "NULL";
            if (value is bool) return (bool)value ? "1" : "0";
            if (value is DateTime) return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
            if (value is string || value is char || value is Guid) return "N'" + Convert.ToString(value).Replace("'", "''") + "'";
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        private string SearchColumn()
        {
            if (ultraGrid.DisplayLayout.Bands.Count > 0 && ultraGrid.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                return ultraGrid.DisplayLayout.Bands[0].SortedColumns[0].Key;
            return _listView == null ? null : _listView.FilterColumn;
        }

        private bool FindInColumn(string column, string value, bool prefix)
        {
            if (_listMng == null || string.IsNullOrEmpty(column) || value == null) return false;
            for (int i = 0; i < _listMng.Count; i++)
            {
                DataRowView l_Drv = _listMng.List[i] as DataRowView;
                if (l_Drv == null || !l_Drv.Row.Table.Columns.Contains(column)) continue;
                string l_Val = Convert.ToString(l_Drv[column]);
                if (prefix ? l_Val.StartsWith(value, StringComparison.CurrentCultureIgnoreCase)
                           : string.Equals(l_Val, value, StringComparison.CurrentCultureIgnoreCase))
                {
                    _listMng.Position = i;
                    return true;
                }
            }
            return false;
        }

        private bool FindByKeyValue(object key)
        {
            string l_Key = KeyColumn;
            if (_listMng == null || string.IsNullOrEmpty(l_Key)) return false;
            string l_Text = Convert.ToString(key);
            return FindInColumn(l_Key, l_Text, false);
        }

        private object CurrentKey()
        {
            DataRowView l_Drv = CurrentRowView();
            string l_Key = KeyColumn;
            if (l_Drv == null || string.IsNullOrEmpty(l_Key) || !l_Drv.Row.Table.Columns.Contains(l_Key)) return null;
            return l_Drv[l_Key];
        }

        /// <summary>
        /// The current row: the grid's active row, else the position's row.
        /// </summary>
        protected DataRowView CurrentRowView()
        {
            if (ultraGrid.ActiveRow != null)
            {
                DataRowView l_Drv = ultraGrid.ActiveRow.ListObject as DataRowView;
                if (l_Drv != null) return l_Drv;
            }
            if (_listMng != null && _listMng.Count > 0 && _listMng.Position >= 0)
                return _listMng.Current as DataRowView;
            return null;
        }
        #endregion

        #region Navigation (for the cards)
        /// <summary>
        /// Moves the current row (<see cref="frmBaseCard.NAV_FIRST"/> .. NAV_NEXT) and gives back
        /// the key of the row then current (<paramref name="current"/> when there is none).
        /// </summary>
        public int Navigate(int action, int current, int param)
        {
            if (_listMng == null || _listMng.Count == 0) return current;
            switch (action)
            {
                case frmBaseCard.NAV_FIRST: _listMng.Position = 0; break;
                case frmBaseCard.NAV_LAST: _listMng.Position = _listMng.Count - 1; break;
                case frmBaseCard.NAV_PREV: if (_listMng.Position > 0) _listMng.Position--; break;
                case frmBaseCard.NAV_NEXT: if (_listMng.Position < _listMng.Count - 1) _listMng.Position++; break;
            }
            object l_Key = CurrentKey();
            return l_Key == null || l_Key == DBNull.Value ? current : Convert.ToInt32(l_Key);
        }

        /// <summary>
        /// Moves the current row and opens <paramref name="card"/> on it in the card's mode.
        /// </summary>
        public void Navigate(int action, Form card)
        {
            frmBaseCard l_Card = card as frmBaseCard;
            if (l_Card == null) return;
            int l_Id = Navigate(action, l_Card.RecordID, 0);
            if (l_Id == l_Card.RecordID) return;
            CardFormAction l_Action = l_Card.Action == CardFormAction.View ? CardFormAction.View : CardFormAction.Edit;
            if (!l_Card.OpenRecord(l_Action, l_Id))
                l_Card.DialogResult = DialogResult.Abort;
        }
        #endregion

        #region Toolbar
        private void ultraTB_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                ToolbarClicked(e);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ultraTB_ToolValueChanged(object sender, ToolEventArgs e)
        {
            try
            {
                ToolbarValueChanged(e);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Runs the record, filter and refresh tools; derived lists handle their own keys and pass
        /// the rest here.
        /// </summary>
        protected virtual void ToolbarClicked(ToolClickEventArgs e)
        {
            DataRowView l_Drv;
            switch (e.Tool.Key.ToUpperInvariant())
            {
                case "RECADD":
                    if (AddRow()) SynchData();
                    break;
                case "RECEDIT":
                    l_Drv = CurrentRowView();
                    if (l_Drv != null && EditRow(l_Drv.Row)) SynchData();
                    break;
                case "RECCOPY":
                    l_Drv = CurrentRowView();
                    if (l_Drv != null && CopyRow(l_Drv.Row)) SynchData();
                    break;
                case "RECDEL":
                    DeleteSelected();
                    break;
                case "FLTADD":
                    AddFilter();
                    break;
                case "FLTDEL":
                    DelFilter();
                    break;
                case "REFRESH":
                    RefreshData(true);
                    break;
                case "CLOSE":
                    Close();
                    break;
                default:
                    _gvm.useHeaderCaptionForExporting = useHeaderCaptionForExporting;
                    GridMenuManager.ToolbarClicked(_gvm, e);
                    break;
            }
        }

        /// <summary>Called when a ribbon tool's value changes (a combo's choice).</summary>
        protected virtual void ToolbarValueChanged(ToolEventArgs e)
        {
        }

        private void DeleteSelected()
        {
            DataRowView[] l_Rows = GetRows();
            if (l_Rows.Length == 0 || !ValidateBeforeDelete()) return;
            if (MessageBox.Show(this, "Delete the selected records?", AppResource.STORE_OPR_MANAGER,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // The rows are copied first: a form may reload the list after each delete, which
            // would take the remaining rows out of their table.
            DataTable l_Copy = l_Rows[0].Row.Table.Clone();
            foreach (DataRowView l_Drv in l_Rows)
                l_Copy.ImportRow(l_Drv.Row);
            bool l_Any = false;
            foreach (DataRow l_Row in l_Copy.Rows)
                l_Any |= DelRow(l_Row);
            if (l_Any)
            {
                RefreshData(true);
                NotifyStatus(StatusChangeReason.Delete);
            }
        }

        /// <summary>
        /// Asks the user for a filter on the list's columns and reloads the rows with it.
        /// </summary>
        protected void AddFilter()
        {
            if (AskFilter())
                RefreshData(false);
        }

        private bool AskFilter()
        {
            using (frmFilter l_Dlg = new frmFilter())
            {
                if (!l_Dlg.Init(_listView.Table, _listView.UserFilters, SearchColumn()))
                    return false;
                if (l_Dlg.ShowDialog(this) != DialogResult.OK)
                    return false;
                _listView.UserFilters = l_Dlg.Filters;
                _userflt = _listView.UserFilters;
                return true;
            }
        }

        /// <summary>
        /// Drops the user's filter and reloads the rows.
        /// </summary>
        protected internal void DelFilter()
        {
            _listView.UserFilters.Clear();
            RefreshData(false);
        }

        /// <summary>
        /// Asks the user for the filter of a list opened to choose one (e.g. a lookup), starting
        /// from the given conditions (the ones kept from its last use): on OK they become the
        /// list's filter, the rows reload and the list closes with OK; Cancel closes it with Cancel.
        /// </summary>
        protected void ShowFilter(rrFilterConditions filters)
        {
            if (_listView == null)
                return;
            if (filters != null && filters.Count > 0)
                _listView.UserFilters = filters.Copy();
            if (!AskFilter())
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            RefreshData(false);
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Grid events
        private void ultraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                LayOutGrid(e);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void ultraGrid_DoubleClick(object sender, EventArgs e)
        {
            OpenCurrent();
        }

        private void ultraGrid_AfterRowActivate(object sender, EventArgs e)
        {
            onAfterRowActivate(sender, e);
        }

        private void ultraGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && ultraGrid.ActiveRow != null
                && (ultraGrid.ActiveCell == null || !ultraGrid.ActiveCell.IsInEditMode))
            {
                e.Handled = true;
                OpenCurrent();
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SearchText();
            }
        }

        private void cmdSelect_Click(object sender, EventArgs e)
        {
            RecordSelected();
        }

        private void OpenCurrent()
        {
            try
            {
                if (_lookupMode)
                {
                    RecordSelected();
                    return;
                }
                if (!ultraTB.Tools["RecEdit"].SharedProps.Visible || !ultraTB.Tools["RecEdit"].SharedProps.Enabled)
                    return;
                DataRowView l_Drv = CurrentRowView();
                if (l_Drv != null && EditRow(l_Drv.Row)) SynchData();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }
        #endregion

        #region Status and life cycle
        /// <summary>
        /// Shows the row count in the status bar and reports it to the main window.
        /// </summary>
        protected void NotifyStatus(StatusChangeReason reason)
        {
            string l_Text = _listMng == null ? "0" : _listMng.Count.ToString();
            ultraSB.Text = string.Format("{0} entries", l_Text);
            StatusChangeEventHandler l_Handler = StatusChanged;
            if (l_Handler != null)
                l_Handler(this, new StatusChangeEventArgs(reason, l_Text));
        }

        /// <summary>
        /// Republishes the status when the list becomes the active window.
        /// </summary>
        public virtual void ActivateChild()
        {
            NotifyStatus(StatusChangeReason.Row);
        }

        /// <summary>
        /// Enables the record tools the rows and the user's rights allow.
        /// </summary>
        private void ApplySecurity()
        {
            bool l_HasRows = _listMng != null && _listMng.Count > 0;
            bool l_Write = !ViewOnly();
            RibbonBuilder.SetEnabled(ultraTB, "RecAdd", l_Write);
            RibbonBuilder.SetEnabled(ultraTB, "RecEdit", l_HasRows);
            RibbonBuilder.SetEnabled(ultraTB, "RecDel", l_HasRows && l_Write);
            RibbonBuilder.SetEnabled(ultraTB, "RecCopy", l_HasRows && l_Write);
        }

        private bool ViewOnly()
        {
            string l_Key = GetManagerRightKey;
            var l_Access = AccessManager;
            return !string.IsNullOrEmpty(l_Key) && l_Access != null && l_Access.CheckHasViewOnlyAccess(l_Key);
        }

        /// <summary>
        /// Tells the derived list the rows are shown. A dialog already answered while it loaded
        /// (its filter chosen by ShowFilter) closes without being shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (Modal && DialogResult != DialogResult.None)
                return;
            base.OnShown(e);
            ApplySecurity();
            onFormLoadFinished();
            if (pnlSearch.Visible) txtSearch.Focus();
        }

        /// <summary>
        /// Reports the status when activated as an MDI child.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            NotifyStatus(StatusChangeReason.Row);
        }

        /// <summary>
        /// Lets the derived list dispose its cards when the list closes.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (!_lookupMode)
                FormUnloaded();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Called when the list unloads; the derived list disposes its cards.
        /// </summary>
        protected virtual void FormUnloaded()
        {
        }

        /// <summary>
        /// Disposes the ribbon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
