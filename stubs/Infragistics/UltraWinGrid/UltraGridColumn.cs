// Stand-in for the grid/control suite, written for this program: a grid column, bound to a
// property of the list items or unbound (values kept by the rows), with the settings the forms
// give it (caption, width, format, editor style, value list, activation).
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A column of a band.
    /// </summary>
    public class UltraGridColumn
    {
        private readonly ColumnHeader _header;
        private bool _hidden;
        private int _width = 100;
        private int _minWidth;
        private int _maxWidth;
        private string _format;
        private Activation _cellActivation = Activation.AllowEdit;
        private Appearance _cellAppearance;
        private Appearance _cellButtonAppearance;
        private ColumnStyle _style;
        private ValueList _valueList;
        private Type _dataType;
        private SortIndicator _sortIndicator;

        /// <summary>Creates a column bound to a property, or unbound when the property is null.</summary>
        internal UltraGridColumn(string p_Key, PropertyDescriptor p_Property)
        {
            Key = p_Key;
            Property = p_Property;
            _header = new ColumnHeader(this);
            Nullable = Nullable.Automatic;
        }

        #region Identity

        /// <summary>The column's key: the property's name for a bound column.</summary>
        public string Key { get; private set; }

        /// <summary>The column's position in its band's collection.</summary>
        public int Index { get; internal set; }

        /// <summary>The band.</summary>
        public UltraGridBand Band { get; internal set; }

        /// <summary>True for the column of a child list (its rows are a child band's).</summary>
        public bool IsChaptered { get; internal set; }

        /// <summary>True when the column shows a property of the list items.</summary>
        public bool IsBound { get { return Property != null; } }

        /// <summary>The header.</summary>
        public ColumnHeader Header { get { return _header; } }

        /// <summary>Free data of the caller.</summary>
        public object Tag { get; set; }

        /// <summary>The type of the values.</summary>
        public Type DataType
        {
            get { return _dataType ?? (Property != null ? Property.PropertyType : typeof(string)); }
            set { _dataType = value; Changed(); }
        }

        internal PropertyDescriptor Property { get; set; }

        #endregion

        #region Display

        /// <summary>Hidden or shown.</summary>
        public bool Hidden { get { return _hidden; } set { _hidden = value; Changed(); } }

        /// <summary>Width in pixels.</summary>
        public int Width
        {
            get
            {
                UltraGrid l_Grid = Grid;
                System.Windows.Forms.DataGridViewColumn l_Column = l_Grid?.DgvColumnOf(this);
                return l_Column != null && l_Column.Visible ? l_Column.Width : _width;
            }
            set { _width = value; Changed(); }
        }

        /// <summary>Smallest width; 0 is none.</summary>
        public int MinWidth { get { return _minWidth; } set { _minWidth = value; Changed(); } }

        /// <summary>Largest width; 0 is none.</summary>
        public int MaxWidth { get { return _maxWidth; } set { _maxWidth = value; Changed(); } }

        /// <summary>.NET format string of the values.</summary>
        public string Format { get { return _format; } set { _format = value; Changed(); } }

        /// <summary>The culture the values are formatted with.</summary>
        public IFormatProvider FormatInfo { get; set; }

        /// <summary>Look of the column's cells.</summary>
        public Appearance CellAppearance
        {
            get { return _cellAppearance ?? (_cellAppearance = new Appearance()); }
            set { _cellAppearance = value; Changed(); }
        }

        /// <summary>Look of the column's cell buttons.</summary>
        public Appearance CellButtonAppearance
        {
            get { return _cellButtonAppearance ?? (_cellButtonAppearance = new Appearance()); }
            set { _cellButtonAppearance = value; }
        }

        /// <summary>Whether cells wrap their text.</summary>
        public DefaultableBoolean CellMultiLine { get; set; }

        /// <summary>The sort direction; setting it sorts the rows.</summary>
        public SortIndicator SortIndicator
        {
            get { return _sortIndicator; }
            set
            {
                SetSort(value, false);
                if (Band != null)
                {
                    Band.SortedColumns.Set(this, value, false);
                    Band.Layout?.Grid.OnSortChanged(Band, false);
                }
            }
        }

        /// <summary>True when the rows are grouped by this column.</summary>
        public bool IsGroupByColumn { get; private set; }

        /// <summary>Whether the column is offered in the column chooser (kept).</summary>
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }

        /// <summary>Whether the user can add a summary (kept).</summary>
        public AllowRowSummaries AllowRowSummaries { get; set; }

        #endregion

        #region Editing

        /// <summary>What the user can do with the column's cells.</summary>
        public Activation CellActivation { get { return _cellActivation; } set { _cellActivation = value; Changed(); } }

        /// <summary>What a click on a cell of this column does.</summary>
        public CellClickAction CellClickAction { get; set; }

        /// <summary>The editor of the cells.</summary>
        public ColumnStyle Style { get { return _style; } set { _style = value; Changed(); } }

        /// <summary>The values offered in the cells' drop-down; cells show the item texts.</summary>
        public ValueList ValueList { get { return _valueList; } set { _valueList = value; Changed(); } }

        /// <summary>The input mask (kept).</summary>
        public string MaskInput { get; set; }

        /// <summary>How the masked value is shown (kept).</summary>
        public UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }

        /// <summary>How the masked value is copied (kept).</summary>
        public UltraWinMaskedEdit.MaskMode MaskClipMode { get; set; }

        /// <summary>The prompt character of the mask (kept).</summary>
        public char PromptChar { get; set; }

        /// <summary>Most characters typed; 0 is no limit.</summary>
        public int MaxLength { get; set; }

        /// <summary>Fewest characters (kept).</summary>
        public int MinLength { get; set; }

        /// <summary>Largest value accepted.</summary>
        public object MaxValue { get; set; }

        /// <summary>Smallest value accepted.</summary>
        public object MinValue { get; set; }

        /// <summary>What an emptied cell stores.</summary>
        public Nullable Nullable { get; set; }

        /// <summary>Filter operand editor (kept).</summary>
        public FilterOperandStyle FilterOperandStyle { get; set; }

        /// <summary>Default filter operator (kept).</summary>
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }

        /// <summary>Filter operators offered (kept).</summary>
        public FilterOperatorDropDownItems FilterOperatorDropDownItems { get; set; }

        /// <summary>Whether Tab stops on the column (kept).</summary>
        public bool TabStop { get; set; } = true;

        #endregion

        /// <summary>The key.</summary>
        public override string ToString()
        {
            return Key;
        }

        internal UltraGrid Grid { get { return Band?.Layout?.Grid; } }

        internal int ConfiguredWidth { get { return _width; } }

        internal bool HasCellAppearance { get { return _cellAppearance != null; } }

        internal void SetSort(SortIndicator p_Sort, bool p_GroupBy)
        {
            _sortIndicator = p_Sort;
            IsGroupByColumn = p_GroupBy && (p_Sort == SortIndicator.Ascending || p_Sort == SortIndicator.Descending);
        }

        /// <summary>The value to store for an emptied cell.</summary>
        internal object EmptyValue
        {
            get { return Nullable == Nullable.EmptyString && DataType == typeof(string) ? (object)string.Empty : DBNull.Value; }
        }

        internal void Changed()
        {
            Grid?.OnColumnChanged(this);
        }
    }
}
