// Stand-in for the grid/control suite, written for this program: bands (the bound list and its
// child lists), their columns, headers, sorting and summaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Sort direction of a column.</summary>
    public enum SortIndicator { None, Ascending, Descending, Disabled }

    /// <summary>
    /// A level of the bound data: band 0 is the bound list, a child band a list related to it.
    /// </summary>
    public class UltraGridBand
    {
        private readonly ColumnsCollection _columns;
        private readonly SortedColumnsCollection _sortedColumns;
        private readonly SummariesCollection _summaries = new SummariesCollection();
        private readonly BandHeader _header = new BandHeader();
        private readonly ColumnFiltersCollection _columnFilters = new ColumnFiltersCollection();
        private UltraGridOverride _override;
        private bool _colHeadersVisible = true;
        private bool _hidden;

        /// <summary>Creates a band with a key (the designer passes the parent band's index too).</summary>
        public UltraGridBand(string p_Key, int p_ParentIndex)
        {
            Key = p_Key;
            ParentIndex = p_ParentIndex;
            _columns = new ColumnsCollection(this);
            _sortedColumns = new SortedColumnsCollection(this);
        }

        internal void Attach(UltraGridLayout p_Layout, int p_Index)
        {
            Layout = p_Layout;
            Index = p_Index;
            if (_override == null)
            {
                _override = new UltraGridOverride(p_Layout);
            }
        }

        /// <summary>The band's key: the list's name.</summary>
        public string Key { get; internal set; }

        /// <summary>Index of the parent band, -1 for band 0.</summary>
        public int ParentIndex { get; private set; }

        /// <summary>The band's position in the layout.</summary>
        public int Index { get; private set; }

        /// <summary>The layout the band belongs to.</summary>
        public UltraGridLayout Layout { get; private set; }

        /// <summary>The columns.</summary>
        public ColumnsCollection Columns { get { return _columns; } }

        /// <summary>The columns the rows are sorted (or grouped) by.</summary>
        public SortedColumnsCollection SortedColumns { get { return _sortedColumns; } }

        /// <summary>The summaries (kept, not shown).</summary>
        public SummariesCollection Summaries { get { return _summaries; } }

        /// <summary>The column filters (kept).</summary>
        public ColumnFiltersCollection ColumnFilters { get { return _columnFilters; } }

        /// <summary>Settings of this band; unset ones take the layout's.</summary>
        public UltraGridOverride Override { get { return _override ?? (_override = new UltraGridOverride(Layout)); } }

        /// <summary>The band header.</summary>
        public BandHeader Header { get { return _header; } }

        /// <summary>Whether the column headers show.</summary>
        public bool ColHeadersVisible
        {
            get { return _colHeadersVisible; }
            set { _colHeadersVisible = value; Layout?.Grid.OnLayoutChanged(); }
        }

        /// <summary>Whether the band header shows (kept).</summary>
        public bool HeaderVisible { get; set; }

        /// <summary>Whether the band is hidden.</summary>
        public bool Hidden
        {
            get { return _hidden; }
            set { _hidden = value; Layout?.Grid.OnColumnsChanged(); }
        }

        /// <summary>Card view (kept).</summary>
        public bool CardView { get; set; }

        /// <summary>Whether rows show a preview line (kept).</summary>
        public bool AutoPreviewEnabled { get; set; }

        /// <summary>The field the preview line shows (kept).</summary>
        public string AutoPreviewField { get; set; }

        /// <summary>Preview indentation (kept).</summary>
        public int AutoPreviewIndentation { get; set; }

        /// <summary>Preview lines (kept).</summary>
        public int AutoPreviewMaxLines { get; set; }

        /// <summary>Most rows (kept).</summary>
        public int MaxRows { get; set; }

        /// <summary>Removes the group-by columns from the sorted columns.</summary>
        public void ClearGroupByColumns()
        {
            _sortedColumns.ClearGroupBy();
        }

        /// <summary>
        /// The rows of this band of a kind (the program's GridRowType: DataRow gives all data rows
        /// of band 0; a child band, which is not shown, has none).
        /// </summary>
        public IEnumerable<UltraGridRow> GetRowEnumerator(Enum p_RowType)
        {
            if (p_RowType == null || p_RowType.ToString() != "DataRow" || Index != 0 || Layout == null)
            {
                return new UltraGridRow[0];
            }
            return new List<UltraGridRow>(Layout.Grid.Rows.All);
        }

        /// <summary>The property descriptors of the band's list items.</summary>
        internal PropertyDescriptorCollection ItemProperties { get; set; }
    }

    /// <summary>
    /// The header of a band.
    /// </summary>
    public class BandHeader
    {
        /// <summary>Look of the header (kept).</summary>
        public Appearance Appearance { get; set; }

        /// <summary>The caption.</summary>
        public string Caption { get; set; }
    }

    /// <summary>
    /// The header of a column: caption, position and look.
    /// </summary>
    public class ColumnHeader
    {
        private readonly UltraGridColumn _column;
        private string _caption;
        private Appearance _appearance;

        internal ColumnHeader(UltraGridColumn p_Column)
        {
            _column = p_Column;
        }

        /// <summary>The column.</summary>
        public UltraGridColumn Column { get { return _column; } }

        /// <summary>The text shown; the column's key when none is set.</summary>
        public string Caption
        {
            get { return _caption ?? _column.Key; }
            set { _caption = value; _column.Changed(); }
        }

        /// <summary>The position among the band's columns.</summary>
        public int VisiblePosition
        {
            get { return _column.Band == null ? 0 : _column.Band.Columns.PositionOf(_column); }
            set { _column.Band?.Columns.MoveTo(_column, value); _column.Changed(); }
        }

        /// <summary>Look of the header.</summary>
        public Appearance Appearance
        {
            get { return _appearance ?? (Appearance = new Appearance()); }
            set { _appearance = value; _column.Changed(); }
        }

        /// <summary>When the header shows a check box (kept).</summary>
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }

        /// <summary>How the header check box follows the cells (kept).</summary>
        public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }

        /// <summary>Puts the check box synchronization back to its default.</summary>
        public void ResetCheckBoxSynchronization()
        {
            CheckBoxSynchronization = HeaderCheckBoxSynchronization.Default;
        }

        internal bool HasAppearance { get { return _appearance != null; } }
    }

    /// <summary>
    /// The columns of a band, by key (case ignored) or position.
    /// </summary>
    public class ColumnsCollection : IEnumerable
    {
        private readonly UltraGridBand _band;
        private readonly List<UltraGridColumn> _columns = new List<UltraGridColumn>();
        private readonly List<UltraGridColumn> _order = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand p_Band)
        {
            _band = p_Band;
        }

        /// <summary>Number of columns.</summary>
        public int Count { get { return _columns.Count; } }

        /// <summary>The column at a position.</summary>
        public UltraGridColumn this[int p_Index] { get { return _columns[p_Index]; } }

        /// <summary>The column with a key; throws when there is none.</summary>
        public UltraGridColumn this[string p_Key]
        {
            get
            {
                UltraGridColumn l_Column = Find(p_Key);
                if (l_Column == null)
                {
                    throw new ArgumentException("Key not found: '" + p_Key + "'", "key");
                }
                return l_Column;
            }
        }

        /// <summary>True when a column has the key.</summary>
        public bool Exists(string p_Key)
        {
            return Find(p_Key) != null;
        }

        /// <summary>The position of the column with a key, -1 when there is none.</summary>
        public int IndexOf(string p_Key)
        {
            UltraGridColumn l_Column = Find(p_Key);
            return l_Column == null ? -1 : _columns.IndexOf(l_Column);
        }

        /// <summary>The position of a column, -1 when not here.</summary>
        public int IndexOf(UltraGridColumn p_Column)
        {
            return _columns.IndexOf(p_Column);
        }

        /// <summary>Adds an unbound column.</summary>
        public UltraGridColumn Add(string p_Key)
        {
            return Insert(_columns.Count, p_Key);
        }

        /// <summary>Adds an unbound column with a caption.</summary>
        public UltraGridColumn Add(string p_Key, string p_Caption)
        {
            UltraGridColumn l_Column = Add(p_Key);
            l_Column.Header.Caption = p_Caption;
            return l_Column;
        }

        /// <summary>Inserts an unbound column at a position.</summary>
        public UltraGridColumn Insert(int p_Index, string p_Key)
        {
            if (Exists(p_Key))
            {
                throw new ArgumentException("A column with the key '" + p_Key + "' already exists.", "key");
            }
            UltraGridColumn l_Column = new UltraGridColumn(p_Key, null);
            Insert(p_Index, l_Column);
            _band.Layout?.Grid.OnColumnsChanged();
            return l_Column;
        }

        /// <summary>Removes a column.</summary>
        public void Remove(UltraGridColumn p_Column)
        {
            _columns.Remove(p_Column);
            _order.Remove(p_Column);
            Renumber();
            _band.Layout?.Grid.OnColumnsChanged();
        }

        /// <summary>Enumerates the columns.</summary>
        public ColumnEnumerator GetEnumerator()
        {
            return new ColumnEnumerator(_columns);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>The columns in their visible order.</summary>
        internal List<UltraGridColumn> Ordered { get { return new List<UltraGridColumn>(_order); } }

        internal List<UltraGridColumn> All { get { return new List<UltraGridColumn>(_columns); } }

        internal int PositionOf(UltraGridColumn p_Column)
        {
            return _order.IndexOf(p_Column);
        }

        internal void MoveTo(UltraGridColumn p_Column, int p_Position)
        {
            if (_order.Remove(p_Column))
            {
                _order.Insert(Math.Max(0, Math.Min(p_Position, _order.Count)), p_Column);
            }
        }

        internal void Insert(int p_Index, UltraGridColumn p_Column)
        {
            p_Column.Band = _band;
            _columns.Insert(Math.Max(0, Math.Min(p_Index, _columns.Count)), p_Column);
            _order.Insert(Math.Max(0, Math.Min(p_Index, _order.Count)), p_Column);
            Renumber();
        }

        internal void RemoveBound(Predicate<UltraGridColumn> p_Match)
        {
            _columns.RemoveAll(p_Match);
            _order.RemoveAll(p_Match);
            Renumber();
        }

        internal UltraGridColumn Find(string p_Key)
        {
            return _columns.Find(c => string.Equals(c.Key, p_Key, StringComparison.OrdinalIgnoreCase));
        }

        private void Renumber()
        {
            for (int l_I = 0; l_I < _columns.Count; l_I++)
            {
                _columns[l_I].Index = l_I;
            }
        }
    }

    /// <summary>
    /// Walks the columns of a band.
    /// </summary>
    public class ColumnEnumerator : IEnumerator
    {
        private readonly List<UltraGridColumn> _columns;
        private int _position = -1;

        internal ColumnEnumerator(List<UltraGridColumn> p_Columns)
        {
            _columns = new List<UltraGridColumn>(p_Columns);
        }

        /// <summary>The current column.</summary>
        public UltraGridColumn Current { get { return _columns[_position]; } }

        object IEnumerator.Current { get { return Current; } }

        /// <summary>Moves to the next column.</summary>
        public bool MoveNext()
        {
            return ++_position < _columns.Count;
        }

        /// <summary>Starts over.</summary>
        public void Reset()
        {
            _position = -1;
        }
    }

    /// <summary>
    /// The columns a band is sorted by, first one first.
    /// </summary>
    public class SortedColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand _band;
        private readonly List<UltraGridColumn> _columns = new List<UltraGridColumn>();

        internal SortedColumnsCollection(UltraGridBand p_Band)
        {
            _band = p_Band;
        }

        /// <summary>Number of sort columns.</summary>
        public int Count { get { return _columns.Count; } }

        /// <summary>The sort column at a position.</summary>
        public UltraGridColumn this[int p_Index] { get { return _columns[p_Index]; } }

        /// <summary>Sorts by a column (after the ones already there).</summary>
        public UltraGridColumn Add(string p_Key, bool p_Descending)
        {
            return Add(_band.Columns[p_Key], p_Descending, false);
        }

        /// <summary>Sorts (or groups) by a column.</summary>
        public UltraGridColumn Add(string p_Key, bool p_Descending, bool p_GroupBy)
        {
            return Add(_band.Columns[p_Key], p_Descending, p_GroupBy);
        }

        /// <summary>Sorts by a column.</summary>
        public UltraGridColumn Add(UltraGridColumn p_Column, bool p_Descending)
        {
            return Add(p_Column, p_Descending, false);
        }

        /// <summary>Sorts (or groups) by a column.</summary>
        public UltraGridColumn Add(UltraGridColumn p_Column, bool p_Descending, bool p_GroupBy)
        {
            _columns.Remove(p_Column);
            _columns.Add(p_Column);
            p_Column.SetSort(p_Descending ? SortIndicator.Descending : SortIndicator.Ascending, p_GroupBy);
            _band.Layout?.Grid.OnSortChanged(_band, false);
            return p_Column;
        }

        /// <summary>Removes every sort column.</summary>
        public void Clear()
        {
            foreach (UltraGridColumn l_Column in _columns)
            {
                l_Column.SetSort(SortIndicator.None, false);
            }
            _columns.Clear();
            _band.Layout?.Grid.OnSortChanged(_band, false);
        }

        /// <summary>Enumerates the sort columns.</summary>
        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return new List<UltraGridColumn>(_columns).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Set(UltraGridColumn p_Column, SortIndicator p_Sort, bool p_Only)
        {
            if (p_Only)
            {
                foreach (UltraGridColumn l_Column in _columns.ToArray())
                {
                    if (l_Column != p_Column && !l_Column.IsGroupByColumn)
                    {
                        l_Column.SetSort(SortIndicator.None, false);
                        _columns.Remove(l_Column);
                    }
                }
            }
            if (p_Sort == SortIndicator.Ascending || p_Sort == SortIndicator.Descending)
            {
                if (!_columns.Contains(p_Column))
                {
                    _columns.Add(p_Column);
                }
            }
            else
            {
                _columns.Remove(p_Column);
            }
        }

        internal void ClearGroupBy()
        {
            foreach (UltraGridColumn l_Column in _columns.ToArray())
            {
                if (l_Column.IsGroupByColumn)
                {
                    l_Column.SetSort(SortIndicator.None, false);
                    _columns.Remove(l_Column);
                }
            }
        }

        internal List<UltraGridColumn> All { get { return new List<UltraGridColumn>(_columns); } }
    }

    /// <summary>
    /// A summary of a column (kept; the grid does not show summaries).
    /// </summary>
    public class SummarySettings
    {
        private readonly Appearance _appearance = new Appearance();

        internal SummarySettings(string p_Key, SummaryType p_Type, UltraGridColumn p_Column)
        {
            Key = p_Key;
            SummaryType = p_Type;
            SourceColumn = p_Column;
        }

        /// <summary>The summary's key.</summary>
        public string Key { get; private set; }

        /// <summary>The kind of summary.</summary>
        public SummaryType SummaryType { get; private set; }

        /// <summary>The column summarized.</summary>
        public UltraGridColumn SourceColumn { get; private set; }

        /// <summary>Look of the summary.</summary>
        public Appearance Appearance { get { return _appearance; } }

        /// <summary>Display format, e.g. "{0:N2}".</summary>
        public string DisplayFormat { get; set; }
    }

    /// <summary>
    /// The summaries of a band.
    /// </summary>
    public class SummariesCollection : IEnumerable<SummarySettings>
    {
        private readonly List<SummarySettings> _summaries = new List<SummarySettings>();

        /// <summary>Adds a summary with a key.</summary>
        public SummarySettings Add(string p_Key, SummaryType p_Type, UltraGridColumn p_Column)
        {
            SummarySettings l_Summary = new SummarySettings(p_Key, p_Type, p_Column);
            _summaries.Add(l_Summary);
            return l_Summary;
        }

        /// <summary>Adds a summary.</summary>
        public SummarySettings Add(SummaryType p_Type, UltraGridColumn p_Column)
        {
            return Add(null, p_Type, p_Column);
        }

        /// <summary>Number of summaries.</summary>
        public int Count { get { return _summaries.Count; } }

        /// <summary>Removes every summary.</summary>
        public void Clear()
        {
            _summaries.Clear();
        }

        /// <summary>Enumerates the summaries.</summary>
        public IEnumerator<SummarySettings> GetEnumerator()
        {
            return _summaries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The filter of a column (kept; rows are not filtered).
    /// </summary>
    public class ColumnFilter
    {
        private readonly ArrayList _conditions = new ArrayList();

        /// <summary>The conditions.</summary>
        public ArrayList FilterConditions { get { return _conditions; } }
    }

    /// <summary>
    /// The column filters of a band, by column key.
    /// </summary>
    public class ColumnFiltersCollection
    {
        private readonly Dictionary<string, ColumnFilter> _filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The filter of a column.</summary>
        public ColumnFilter this[string p_Key]
        {
            get
            {
                ColumnFilter l_Filter;
                if (!_filters.TryGetValue(p_Key, out l_Filter))
                {
                    _filters[p_Key] = l_Filter = new ColumnFilter();
                }
                return l_Filter;
            }
        }
    }
}
