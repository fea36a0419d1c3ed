// Stand-in for the grid/control suite, written for this program: the grid's layout (bands,
// settings that apply to every band, value lists, group-by box) and its hit-test element.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The display settings of a grid: its bands, the settings every band takes, the value lists.
    /// </summary>
    public class UltraGridLayout
    {
        private readonly BandsCollection _bands;
        private readonly UltraGridOverride _override;
        private readonly ValueListsCollection _valueLists = new ValueListsCollection();
        private readonly GroupByBox _groupByBox = new GroupByBox();
        private readonly EmptyRowSettings _emptyRowSettings = new EmptyRowSettings();
        private AutoFitStyle _autoFitStyle;
        private AppearanceBase _appearance;

        internal UltraGridLayout(UltraGrid p_Grid)
        {
            Grid = p_Grid;
            _bands = new BandsCollection(this);
            _override = new UltraGridOverride(this);
        }

        /// <summary>The grid this layout belongs to.</summary>
        public UltraGrid Grid { get; private set; }

        /// <summary>The bands: band 0 is the bound list, the others its child lists.</summary>
        public BandsCollection Bands { get { return _bands; } }

        /// <summary>Designer entry point: adds a band defined at design time.</summary>
        public BandsCollection BandsSerializer { get { return _bands; } }

        /// <summary>Settings every band takes unless it sets its own.</summary>
        public UltraGridOverride Override { get { return _override; } }

        /// <summary>The value lists columns and cells can use.</summary>
        public ValueListsCollection ValueLists { get { return _valueLists; } }

        /// <summary>The group-by box above the grid (kept, not shown).</summary>
        public GroupByBox GroupByBox { get { return _groupByBox; } }

        /// <summary>Empty-row settings (kept).</summary>
        public EmptyRowSettings EmptyRowSettings { get { return _emptyRowSettings; } }

        /// <summary>The rows of band 0.</summary>
        public RowsCollection Rows { get { return Grid.Rows; } }

        /// <summary>The element covering the grid, for hit tests.</summary>
        public UIElement UIElement { get { return new GridUIElement(Grid); } }

        /// <summary>Colours and font of the grid.</summary>
        public AppearanceBase Appearance
        {
            get { return _appearance ?? (Appearance = new Appearance()); }
            set { _appearance = value; Grid.OnLayoutChanged(); }
        }

        /// <summary>How columns fit the grid's width.</summary>
        public AutoFitStyle AutoFitStyle
        {
            get { return _autoFitStyle; }
            set { _autoFitStyle = value; Grid.OnLayoutChanged(); }
        }

        /// <summary>One band or several (band 1's rows are then shown under their parent rows).</summary>
        public ViewStyle ViewStyle
        {
            get { return _viewStyle; }
            set { _viewStyle = value; Grid.OnColumnsChanged(); }
        }
        private ViewStyle _viewStyle;

        /// <summary>The band view style (kept).</summary>
        public ViewStyleBand ViewStyleBand { get; set; }

        /// <summary>Border of the grid.</summary>
        public UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>Whether the caption shows (kept).</summary>
        public DefaultableBoolean CaptionVisible { get; set; }

        /// <summary>Scroll regions (kept).</summary>
        public int MaxColScrollRegions { get; set; }

        /// <summary>Scroll regions (kept).</summary>
        public int MaxRowScrollRegions { get; set; }

        /// <summary>Lines between parent and child rows (kept).</summary>
        public RowConnectorStyle RowConnectorStyle { get; set; }

        /// <summary>Which scroll bars show.</summary>
        public Scrollbars Scrollbars { get; set; }

        /// <summary>How far the grid scrolls (kept).</summary>
        public ScrollBounds ScrollBounds { get; set; }

        /// <summary>When scrolling updates the display (kept).</summary>
        public ScrollStyle ScrollStyle { get; set; }

        /// <summary>Where Tab moves.</summary>
        public TabNavigation TabNavigation { get; set; }

        /// <summary>Background of selected cells; Empty keeps the DataGridView's.</summary>
        public Color DefaultSelectedBackColor
        {
            get { return _defaultSelectedBackColor; }
            set { _defaultSelectedBackColor = value; Grid.OnLayoutChanged(); }
        }
        private Color _defaultSelectedBackColor = Color.Empty;

        /// <summary>Text colour of selected cells; Empty keeps the DataGridView's.</summary>
        public Color DefaultSelectedForeColor
        {
            get { return _defaultSelectedForeColor; }
            set { _defaultSelectedForeColor = value; Grid.OnLayoutChanged(); }
        }
        private Color _defaultSelectedForeColor = Color.Empty;

        /// <summary>Fixed headers (kept).</summary>
        public bool UseFixedHeaders { get; set; }

        /// <summary>Clears the bands, value lists and settings; the bands are built anew from the bound data.</summary>
        public void Reset()
        {
            _bands.Clear();
            _valueLists.Clear();
            _override.Reset();
            _appearance = null;
            _autoFitStyle = AutoFitStyle.None;
            Grid.Bind(false);
        }
    }

    /// <summary>
    /// The bands of a layout.
    /// </summary>
    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly List<UltraGridBand> _bands = new List<UltraGridBand>();
        private readonly UltraGridLayout _layout;

        internal BandsCollection(UltraGridLayout p_Layout)
        {
            _layout = p_Layout;
        }

        /// <summary>Number of bands.</summary>
        public int Count { get { return _bands.Count; } }

        /// <summary>The band at a position; band 0 is created when asked for before binding.</summary>
        public UltraGridBand this[int p_Index]
        {
            get
            {
                if (p_Index == 0 && _bands.Count == 0)
                {
                    Add(new UltraGridBand(string.Empty, -1));
                }
                return _bands[p_Index];
            }
        }

        /// <summary>The band with a key (case ignored).</summary>
        public UltraGridBand this[string p_Key]
        {
            get
            {
                UltraGridBand l_Band = _bands.Find(b => string.Equals(b.Key, p_Key, StringComparison.OrdinalIgnoreCase));
                if (l_Band == null)
                {
                    throw new ArgumentException("No band with the key '" + p_Key + "'.", "key");
                }
                return l_Band;
            }
        }

        /// <summary>Adds a band (the designer adds band 0 this way).</summary>
        public void Add(UltraGridBand p_Band)
        {
            p_Band.Attach(_layout, _bands.Count);
            _bands.Add(p_Band);
        }

        /// <summary>Enumerates the bands.</summary>
        public IEnumerator<UltraGridBand> GetEnumerator()
        {
            return new List<UltraGridBand>(_bands).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Clear()
        {
            _bands.Clear();
        }

        internal void RemoveFrom(int p_Index)
        {
            if (p_Index < _bands.Count)
            {
                _bands.RemoveRange(p_Index, _bands.Count - p_Index);
            }
        }
    }

    /// <summary>
    /// Settings of a band, or of every band when set on the layout. Unset values (Default, null)
    /// take the layout's.
    /// </summary>
    public class UltraGridOverride
    {
        private readonly UltraGridLayout _layout;

        internal UltraGridOverride(UltraGridLayout p_Layout)
        {
            _layout = p_Layout;
            CellPadding = -1;
        }

        internal void Reset()
        {
            foreach (System.Reflection.PropertyInfo l_Property in GetType().GetProperties())
            {
                if (l_Property.CanWrite)
                {
                    l_Property.SetValue(this, l_Property.PropertyType.IsValueType ? Activator.CreateInstance(l_Property.PropertyType) : null, null);
                }
            }
            CellPadding = -1;
        }

        #region Behaviour

        /// <summary>Whether rows can be added.</summary>
        public AllowAddNew AllowAddNew { get; set; }

        /// <summary>Whether rows can be deleted.</summary>
        public DefaultableBoolean AllowDelete { get; set; }

        /// <summary>Whether cells can be edited.</summary>
        public DefaultableBoolean AllowUpdate { get { return _allowUpdate; } set { _allowUpdate = value; Changed(); } }
        private DefaultableBoolean _allowUpdate;

        /// <summary>Whether columns can be sized.</summary>
        public AllowColSizing AllowColSizing { get; set; }

        /// <summary>Whether columns can be moved (kept).</summary>
        public AllowColMoving AllowColMoving { get; set; }

        /// <summary>Whether columns can be swapped (kept).</summary>
        public AllowColSwapping AllowColSwapping { get; set; }

        /// <summary>Clipboard operations (kept).</summary>
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }

        /// <summary>Whether the user can filter rows (kept).</summary>
        public DefaultableBoolean AllowRowFiltering { get; set; }

        /// <summary>Whether the user can add summaries (kept).</summary>
        public AllowRowSummaries AllowRowSummaries { get; set; }

        /// <summary>What a click on a cell does.</summary>
        public CellClickAction CellClickAction { get { return _cellClickAction; } set { _cellClickAction = value; Changed(); } }
        private CellClickAction _cellClickAction;

        /// <summary>Whether cells wrap their text.</summary>
        public DefaultableBoolean CellMultiLine { get; set; }

        /// <summary>Which rows column auto-sizing measures (kept).</summary>
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }

        /// <summary>Filter row clear button (kept).</summary>
        public FilterClearButtonLocation FilterClearButtonLocation { get; set; }

        /// <summary>Filter operand editor (kept).</summary>
        public FilterOperandStyle FilterOperandStyle { get; set; }

        /// <summary>How the user filters (kept).</summary>
        public FilterUIType FilterUIType { get; set; }

        /// <summary>What a click on a header does.</summary>
        public HeaderClickAction HeaderClickAction { get { return _headerClickAction; } set { _headerClickAction = value; Changed(); } }
        private HeaderClickAction _headerClickAction;

        /// <summary>Merged cells (kept).</summary>
        public MergedCellStyle MergedCellStyle { get; set; }

        /// <summary>Whether row selectors show.</summary>
        public DefaultableBoolean RowSelectors { get { return _rowSelectors; } set { _rowSelectors = value; Changed(); } }
        private DefaultableBoolean _rowSelectors;

        /// <summary>How rows are sized (kept).</summary>
        public RowSizing RowSizing { get; set; }

        /// <summary>How many cells can be selected.</summary>
        public SelectType SelectTypeCell { get; set; }

        /// <summary>How many columns can be selected (kept).</summary>
        public SelectType SelectTypeCol { get; set; }

        /// <summary>How many rows can be selected.</summary>
        public SelectType SelectTypeRow { get { return _selectTypeRow; } set { _selectTypeRow = value; Changed(); } }
        private SelectType _selectTypeRow;

        /// <summary>Where summaries show (kept).</summary>
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }

        /// <summary>Data error info (kept).</summary>
        public SupportDataErrorInfo SupportDataErrorInfo { get; set; }

        /// <summary>Whether cell tips show.</summary>
        public TipStyle TipStyleCell { get; set; }

        /// <summary>Whether header text wraps.</summary>
        public DefaultableBoolean WrapHeaderText { get; set; }

        /// <summary>Group-by summaries (kept).</summary>
        public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }

        /// <summary>Summary footer caption (kept).</summary>
        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }

        /// <summary>Space before the summary footer (kept).</summary>
        public int SummaryFooterSpacingBefore { get; set; }

        /// <summary>Space after the summary footer (kept).</summary>
        public int SummaryFooterSpacingAfter { get; set; }

        #endregion

        #region Looks

        /// <summary>Cell padding; -1 is unset.</summary>
        public int CellPadding { get; set; }

        /// <summary>Cell borders (kept).</summary>
        public UIElementBorderStyle BorderStyleCell { get; set; }

        /// <summary>Header borders (kept).</summary>
        public UIElementBorderStyle BorderStyleHeader { get; set; }

        /// <summary>Row borders (kept).</summary>
        public UIElementBorderStyle BorderStyleRow { get; set; }

        /// <summary>Summary value borders (kept).</summary>
        public UIElementBorderStyle BorderStyleSummaryValue { get; set; }

        /// <summary>Header look (kept).</summary>
        public HeaderStyle HeaderStyle { get; set; }

        /// <summary>Row selector look (kept).</summary>
        public HeaderStyle RowSelectorStyle { get; set; }

        /// <summary>Row selector header look (kept).</summary>
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }

        /// <summary>Look of the active cell.</summary>
        public AppearanceBase ActiveCellAppearance
        {
            get { return _ActiveCellAppearance ?? (_ActiveCellAppearance = new Appearance()); }
            set { _ActiveCellAppearance = value; }
        }
        private AppearanceBase _ActiveCellAppearance;

        /// <summary>Look of the active row.</summary>
        public AppearanceBase ActiveRowAppearance
        {
            get { return _ActiveRowAppearance ?? (_ActiveRowAppearance = new Appearance()); }
            set { _ActiveRowAppearance = value; }
        }
        private AppearanceBase _ActiveRowAppearance;

        /// <summary>Look of the card area (kept).</summary>
        public AppearanceBase CardAreaAppearance
        {
            get { return _CardAreaAppearance ?? (_CardAreaAppearance = new Appearance()); }
            set { _CardAreaAppearance = value; }
        }
        private AppearanceBase _CardAreaAppearance;

        /// <summary>Look of every cell.</summary>
        public AppearanceBase CellAppearance
        {
            get { return _CellAppearance ?? (_CellAppearance = new Appearance()); }
            set { _CellAppearance = value; }
        }
        private AppearanceBase _CellAppearance;

        /// <summary>Look of fixed headers (kept).</summary>
        public AppearanceBase FixedHeaderAppearance
        {
            get { return _FixedHeaderAppearance ?? (_FixedHeaderAppearance = new Appearance()); }
            set { _FixedHeaderAppearance = value; }
        }
        private AppearanceBase _FixedHeaderAppearance;

        /// <summary>Look of fixed rows (kept).</summary>
        public AppearanceBase FixedRowAppearance
        {
            get { return _FixedRowAppearance ?? (_FixedRowAppearance = new Appearance()); }
            set { _FixedRowAppearance = value; }
        }
        private AppearanceBase _FixedRowAppearance;

        /// <summary>Look of group-by rows (kept).</summary>
        public AppearanceBase GroupByRowAppearance
        {
            get { return _GroupByRowAppearance ?? (_GroupByRowAppearance = new Appearance()); }
            set { _GroupByRowAppearance = value; }
        }
        private AppearanceBase _GroupByRowAppearance;

        /// <summary>Look of group-by summaries (kept).</summary>
        public AppearanceBase GroupBySummaryValueAppearance
        {
            get { return _GroupBySummaryValueAppearance ?? (_GroupBySummaryValueAppearance = new Appearance()); }
            set { _GroupBySummaryValueAppearance = value; }
        }
        private AppearanceBase _GroupBySummaryValueAppearance;

        /// <summary>Look of the headers.</summary>
        public AppearanceBase HeaderAppearance
        {
            get { return _HeaderAppearance ?? (_HeaderAppearance = new Appearance()); }
            set { _HeaderAppearance = value; }
        }
        private AppearanceBase _HeaderAppearance;

        /// <summary>Look of every row.</summary>
        public AppearanceBase RowAppearance
        {
            get { return _RowAppearance ?? (_RowAppearance = new Appearance()); }
            set { _RowAppearance = value; }
        }
        private AppearanceBase _RowAppearance;

        /// <summary>Look of row previews (kept).</summary>
        public AppearanceBase RowPreviewAppearance
        {
            get { return _RowPreviewAppearance ?? (_RowPreviewAppearance = new Appearance()); }
            set { _RowPreviewAppearance = value; }
        }
        private AppearanceBase _RowPreviewAppearance;

        /// <summary>Look of row selectors (kept).</summary>
        public AppearanceBase RowSelectorAppearance
        {
            get { return _RowSelectorAppearance ?? (_RowSelectorAppearance = new Appearance()); }
            set { _RowSelectorAppearance = value; }
        }
        private AppearanceBase _RowSelectorAppearance;

        /// <summary>Look of selected rows.</summary>
        public AppearanceBase SelectedRowAppearance
        {
            get { return _SelectedRowAppearance ?? (_SelectedRowAppearance = new Appearance()); }
            set { _SelectedRowAppearance = value; }
        }
        private AppearanceBase _SelectedRowAppearance;

        /// <summary>Look of the summary footer (kept).</summary>
        public AppearanceBase SummaryFooterAppearance
        {
            get { return _SummaryFooterAppearance ?? (_SummaryFooterAppearance = new Appearance()); }
            set { _SummaryFooterAppearance = value; }
        }
        private AppearanceBase _SummaryFooterAppearance;

        /// <summary>Look of summary values (kept).</summary>
        public AppearanceBase SummaryValueAppearance
        {
            get { return _SummaryValueAppearance ?? (_SummaryValueAppearance = new Appearance()); }
            set { _SummaryValueAppearance = value; }
        }
        private AppearanceBase _SummaryValueAppearance;

        /// <summary>Look of the add-row template (kept).</summary>
        public AppearanceBase TemplateAddRowAppearance
        {
            get { return _TemplateAddRowAppearance ?? (_TemplateAddRowAppearance = new Appearance()); }
            set { _TemplateAddRowAppearance = value; }
        }
        private AppearanceBase _TemplateAddRowAppearance;

        #endregion

        private void Changed()
        {
            _layout?.Grid.OnLayoutChanged();
        }
    }

    /// <summary>
    /// The group-by box settings (kept; the box is not shown).
    /// </summary>
    public class GroupByBox
    {
        /// <summary>Look of the box.</summary>
        public Appearance Appearance { get; set; }

        /// <summary>Look of band labels.</summary>
        public Appearance BandLabelAppearance { get; set; }

        /// <summary>Border of the box.</summary>
        public UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>Whether the box is hidden.</summary>
        public bool Hidden { get; set; }

        /// <summary>The prompt text.</summary>
        public string Prompt { get; set; }

        /// <summary>Look of the prompt.</summary>
        public Appearance PromptAppearance { get; set; }
    }

    /// <summary>
    /// Empty-row settings (kept).
    /// </summary>
    public class EmptyRowSettings
    {
        /// <summary>Whether empty rows fill the space below the data.</summary>
        public bool ShowEmptyRows { get; set; }
    }

    /// <summary>
    /// The element covering a grid: its children are the header, cell and button elements under
    /// a point, found with the grid's hit test.
    /// </summary>
    internal class GridUIElement : UIElement
    {
        private readonly UltraGrid _grid;

        internal GridUIElement(UltraGrid p_Grid) : base(null, p_Grid.ClientRectangle, p_Grid)
        {
            _grid = p_Grid;
        }

        public override UIElement ElementFromPoint(Point p_Point)
        {
            if (!Rect.Contains(p_Point))
            {
                return null;
            }
            DataGridView.HitTestInfo l_Hit = _grid.HitTest(p_Point.X, p_Point.Y);
            UltraGridColumn l_Column = l_Hit.ColumnIndex >= 0 ? _grid.ColumnOf(_grid.Columns[l_Hit.ColumnIndex]) : null;
            Rectangle l_Rect;
            if (l_Hit.Type == DataGridViewHitTestType.ColumnHeader && l_Column != null)
            {
                l_Rect = _grid.GetCellDisplayRectangle(l_Hit.ColumnIndex, -1, false);
                return new UIElement(this, l_Rect, l_Column, l_Column.Header);
            }
            UltraGridRow l_Row = _grid.DisplayRowAt(l_Hit.RowIndex);
            if (l_Row == null)
            {
                return this;
            }
            if (l_Hit.Type == DataGridViewHitTestType.RowHeader || l_Column == null)
            {
                l_Rect = _grid.GetRowDisplayRectangle(l_Hit.RowIndex, false);
                return new UIElement(this, l_Rect, l_Row);
            }
            UltraGridCell l_Cell = _grid.CellAtDisplay(l_Hit.ColumnIndex, l_Hit.RowIndex);
            if (l_Cell == null)
            {
                return new UIElement(this, _grid.GetRowDisplayRectangle(l_Hit.RowIndex, false), l_Row);
            }
            l_Column = l_Cell.Column;
            l_Rect = _grid.GetCellDisplayRectangle(l_Hit.ColumnIndex, l_Hit.RowIndex, false);
            UIElement l_RowElement = new UIElement(this, _grid.GetRowDisplayRectangle(l_Hit.RowIndex, false), l_Row);
            UIElement l_CellElement = new UIElement(l_RowElement, l_Rect, l_Cell, l_Column);
            if (_grid.Columns[l_Hit.ColumnIndex] is DataGridViewButtonColumn)
            {
                UIElement l_Button = new ButtonWithStyleUIElement(l_CellElement, l_Rect, l_Column);
                return new UIElement(l_Button, l_Rect);
            }
            return new UIElement(l_CellElement, l_Rect);
        }
    }
}
