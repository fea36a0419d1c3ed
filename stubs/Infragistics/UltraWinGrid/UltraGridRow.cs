// Stand-in for the grid/control suite, written for this program: grid rows and cells. A row
// stands for one item of the bound list; its cells read and write that item's properties (a
// DataRowView's columns), unbound columns keep their values in the row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A row of the grid: one item of the bound list.
    /// </summary>
    public class UltraGridRow
    {
        private readonly Dictionary<UltraGridColumn, object> _unboundValues = new Dictionary<UltraGridColumn, object>();
        private readonly CellsCollection _cells;
        private bool _hidden;
        private Appearance _appearance;
        private Appearance _cellAppearance;
        private Activation? _activation;
        private string _toolTipText;

        internal UltraGridRow(UltraGridBand p_Band, object p_ListObject)
        {
            Band = p_Band;
            ListObject = p_ListObject;
            _cells = new CellsCollection(this);
        }

        /// <summary>The row of band 0 this child row belongs to; null for a row of band 0.</summary>
        public UltraGridRow ParentRow { get; internal set; }

        /// <summary>The child rows last listed under this row.</summary>
        internal List<UltraGridRow> ChildRows { get; set; }

        /// <summary>The band of the row.</summary>
        public UltraGridBand Band { get; private set; }

        /// <summary>The list item the row shows (a DataRowView for tables and views).</summary>
        public object ListObject { get; internal set; }

        /// <summary>The position of the item in the bound list.</summary>
        public int ListIndex { get; internal set; }

        /// <summary>The position of the row among the rows shown.</summary>
        public int Index { get; internal set; }

        /// <summary>The cells, by column key or position.</summary>
        public CellsCollection Cells { get { return _cells; } }

        /// <summary>True for a data row.</summary>
        public bool IsDataRow { get { return true; } }

        /// <summary>True while the row's item is new and not yet committed.</summary>
        public bool IsAddRow { get { DataRowView l_View = ListObject as DataRowView; return l_View != null && l_View.IsNew; } }

        /// <summary>True when the row is hidden.</summary>
        public bool Hidden
        {
            get { return _hidden; }
            set { _hidden = value; Grid?.ShowRowHidden(this); }
        }

        /// <summary>True when the row is selected.</summary>
        public bool Selected
        {
            get { return Grid != null && Grid.IsRowSelected(this); }
            set { Grid?.SelectRow(this, value); }
        }

        /// <summary>Whether the row's cells can be edited; unset takes the columns'.</summary>
        public Activation Activation
        {
            get { return _activation ?? Activation.AllowEdit; }
            set { _activation = value; Grid?.InvalidateRowOf(this); }
        }

        /// <summary>Look of the row.</summary>
        public Appearance Appearance
        {
            get { return _appearance ?? (_appearance = new Appearance()); }
            set { _appearance = value; Grid?.InvalidateRowOf(this); }
        }

        /// <summary>Look of the row's cells.</summary>
        public Appearance CellAppearance
        {
            get { return _cellAppearance ?? (_cellAppearance = new Appearance()); }
            set { _cellAppearance = value; Grid?.InvalidateRowOf(this); }
        }

        /// <summary>Tip shown over the row's cells.</summary>
        public string ToolTipText { get { return _toolTipText; } set { _toolTipText = value; } }

        /// <summary>Whether the row's preview line is hidden (kept).</summary>
        public bool AutoPreviewHidden { get; set; }

        /// <summary>Whether the row shows a preview line: its band's setting.</summary>
        public bool AutoPreviewEnabled { get { return Band != null && Band.AutoPreviewEnabled; } }

        /// <summary>Whether child rows are shown (child bands are not shown here).</summary>
        public bool Expanded { get; set; }

        /// <summary>True when a cell of the row was edited and not yet committed.</summary>
        public bool DataChanged { get; internal set; }

        /// <summary>A sibling of the row among the rows shown (the first, last, next or previous).</summary>
        public UltraGridRow GetSibling(SiblingRow p_Sibling)
        {
            return GetSibling(p_Sibling, false);
        }

        /// <summary>A sibling of the row among the rows shown.</summary>
        public UltraGridRow GetSibling(SiblingRow p_Sibling, bool p_SpanBands)
        {
            IList<UltraGridRow> l_Rows = ParentRow != null ? (IList<UltraGridRow>)ParentRow.ChildRows : Grid?.Rows.All;
            if (l_Rows == null || l_Rows.Count == 0)
            {
                return null;
            }
            int l_Index = l_Rows.IndexOf(this);
            switch (p_Sibling)
            {
                case SiblingRow.First:
                    return l_Rows[0];
                case SiblingRow.Last:
                    return l_Rows[l_Rows.Count - 1];
                case SiblingRow.Next:
                    return l_Index >= 0 && l_Index + 1 < l_Rows.Count ? l_Rows[l_Index + 1] : null;
                default:
                    return l_Index > 0 ? l_Rows[l_Index - 1] : null;
            }
        }

        /// <summary>Makes the row the active row.</summary>
        public void Activate()
        {
            if (Grid != null)
            {
                Grid.ActiveRow = this;
            }
        }

        /// <summary>Deletes the row's item from the list, asking the user first.</summary>
        public bool Delete()
        {
            return Delete(true);
        }

        /// <summary>Deletes the row's item from the list.</summary>
        public bool Delete(bool p_DisplayPrompt)
        {
            return Grid != null && Grid.DeleteRows(new[] { this }, p_DisplayPrompt);
        }

        /// <summary>Commits the row's pending edits to its item.</summary>
        public bool Update()
        {
            IEditableObject l_Editable = ListObject as IEditableObject;
            DataRowView l_View = ListObject as DataRowView;
            if (l_View != null && (l_View.IsEdit || l_View.IsNew))
            {
                l_View.EndEdit();
            }
            else if (l_View == null && l_Editable != null)
            {
                l_Editable.EndEdit();
            }
            DataChanged = false;
            OriginalValues = null;
            return true;
        }

        /// <summary>Undoes the edits of the row since it was last committed.</summary>
        public void CancelUpdate()
        {
            if (OriginalValues != null)
            {
                foreach (KeyValuePair<UltraGridColumn, object> l_Pair in OriginalValues)
                {
                    SetValueCore(l_Pair.Key, l_Pair.Value);
                }
            }
            DataRowView l_View = ListObject as DataRowView;
            if (l_View != null && l_View.IsEdit)
            {
                l_View.CancelEdit();
            }
            DataChanged = false;
            OriginalValues = null;
            Grid?.InvalidateRowOf(this);
        }

        /// <summary>Refreshes the row's display.</summary>
        public void Refresh()
        {
            Refresh(RefreshRow.RefreshDisplay);
        }

        /// <summary>Refreshes the row: redraws it, or raises InitializeRow for it again.</summary>
        public void Refresh(RefreshRow p_Action)
        {
            if (Grid == null)
            {
                return;
            }
            if (p_Action == RefreshRow.FireInitializeRow || p_Action == RefreshRow.ReloadData)
            {
                Grid.RaiseInitializeRow(this, true);
            }
            Grid.InvalidateRowOf(this);
        }

        /// <summary>The row's item as text.</summary>
        public override string ToString()
        {
            return "Row " + Index;
        }

        #region Values

        internal UltraGrid Grid { get { return Band?.Layout?.Grid; } }

        internal bool IsInitialized { get; set; }

        internal bool InInitializeRow { get; set; }

        internal bool HasActivation { get { return _activation.HasValue; } }

        internal bool HasAppearance { get { return _appearance != null; } }

        internal bool HasCellAppearance { get { return _cellAppearance != null; } }

        /// <summary>The bound values before the first edit since the last commit.</summary>
        internal Dictionary<UltraGridColumn, object> OriginalValues { get; set; }

        /// <summary>The value of a column in this row.</summary>
        internal object GetValue(UltraGridColumn p_Column)
        {
            if (p_Column.Property == null)
            {
                object l_Value;
                return _unboundValues.TryGetValue(p_Column, out l_Value) ? l_Value : null;
            }
            try
            {
                return p_Column.Property.GetValue(ListObject);
            }
            catch (Exception l_Ex) when (l_Ex is DeletedRowInaccessibleException || l_Ex is RowNotInTableException || l_Ex is IndexOutOfRangeException || l_Ex is ArgumentException)
            {
                return DBNull.Value;
            }
        }

        /// <summary>Stores a value of a column in this row (no events).</summary>
        internal void SetValueCore(UltraGridColumn p_Column, object p_Value)
        {
            if (p_Column.Property == null)
            {
                _unboundValues[p_Column] = p_Value;
                Grid?.InvalidateRowOf(this);
                return;
            }
            object l_Value = ConvertTo(p_Value, p_Column.Property.PropertyType, ListObject is DataRowView);
            DataRowView l_View = ListObject as DataRowView;
            if (l_View != null && !l_View.IsNew && l_View.Row.Table.Columns.Contains(p_Column.Property.Name))
            {
                if (l_View.IsEdit)
                {
                    // a pending edit (the currency manager begins one on its current row) is
                    // committed first, so the table sees this value too
                    l_View.EndEdit();
                }
                // written to the row at once (not as a pending edit), so the table and its views see it
                l_View.Row[p_Column.Property.Name] = l_Value;
            }
            else
            {
                p_Column.Property.SetValue(ListObject, l_Value);
            }
            Grid?.InvalidateRowOf(this);
        }

        /// <summary>A value converted to a property's type (DBNull for empty in a data row).</summary>
        internal static object ConvertTo(object p_Value, Type p_Type, bool p_DataRow)
        {
            Type l_Type = System.Nullable.GetUnderlyingType(p_Type) ?? p_Type;
            if (p_Value == null || p_Value == DBNull.Value || (p_Value is string && ((string)p_Value).Length == 0 && l_Type != typeof(string) && l_Type != typeof(object)))
            {
                return p_DataRow ? DBNull.Value : (l_Type.IsValueType && l_Type == p_Type ? Activator.CreateInstance(l_Type) : null);
            }
            if (l_Type == typeof(object) || l_Type.IsInstanceOfType(p_Value))
            {
                return p_Value;
            }
            try
            {
                if (l_Type.IsEnum)
                {
                    return p_Value is string ? Enum.Parse(l_Type, (string)p_Value, true) : Enum.ToObject(l_Type, p_Value);
                }
                if (l_Type == typeof(Guid))
                {
                    return new Guid(p_Value.ToString());
                }
                if (p_Value is IConvertible)
                {
                    return Convert.ChangeType(p_Value, l_Type, CultureInfo.CurrentCulture);
                }
            }
            catch (FormatException)
            {
                // left as it is: the list item reports the fault
            }
            return p_Value;
        }

        #endregion
    }

    /// <summary>
    /// A cell: one column of one row.
    /// </summary>
    public class UltraGridCell
    {
        private Activation? _activation;
        private Appearance _appearance;
        private ValueList _valueList;
        private ColumnStyle _style;

        internal UltraGridCell(UltraGridRow p_Row, UltraGridColumn p_Column)
        {
            Row = p_Row;
            Column = p_Column;
        }

        /// <summary>The row.</summary>
        public UltraGridRow Row { get; private set; }

        /// <summary>The column.</summary>
        public UltraGridColumn Column { get; private set; }

        /// <summary>The band.</summary>
        public UltraGridBand Band { get { return Row.Band; } }

        /// <summary>
        /// The value: read from and written to the row's list item. Setting it raises
        /// BeforeCellUpdate (which may cancel it) and AfterCellUpdate.
        /// </summary>
        public object Value
        {
            get { return Row.GetValue(Column); }
            set
            {
                UltraGrid l_Grid = Row.Grid;
                if (l_Grid != null)
                {
                    l_Grid.UpdateCell(this, value, false);
                }
                else
                {
                    Row.SetValueCore(Column, value);
                }
            }
        }

        /// <summary>The text shown, or being typed while the cell is in edit mode.</summary>
        public string Text
        {
            get
            {
                UltraGrid l_Grid = Row.Grid;
                string l_Edited = l_Grid?.EditedText(this);
                return l_Edited ?? GetText();
            }
        }

        /// <summary>The value when the cell entered edit mode (or its value when not editing).</summary>
        public object OriginalValue
        {
            get { return EditOriginalSet ? EditOriginal : Value; }
        }

        /// <summary>Whether the user can edit the cell; unset takes the row's and column's.</summary>
        public Activation Activation
        {
            get { return _activation ?? ActivationResolved; }
            set { _activation = value; Row.Grid?.InvalidateRowOf(Row); }
        }

        /// <summary>What the user can do with the cell, from the cell, row, column and band settings.</summary>
        public Activation ActivationResolved
        {
            get
            {
                if (_activation.HasValue)
                {
                    return _activation.Value;
                }
                Activation l_Result = Column.CellActivation;
                if (Row.HasActivation && Row.Activation > l_Result)
                {
                    l_Result = Row.Activation;
                }
                return l_Result;
            }
        }

        /// <summary>Look of the cell.</summary>
        public Appearance Appearance
        {
            get { return _appearance ?? (Appearance = new Appearance()); }
            set { _appearance = value; Row.Grid?.InvalidateRowOf(Row); }
        }

        /// <summary>Values offered for this cell; unset takes the column's.</summary>
        public ValueList ValueList
        {
            get { return _valueList ?? Column.ValueList; }
            set { _valueList = value; Row.Grid?.OnCellEditorChanged(this); }
        }

        /// <summary>Editor style of this cell; Default takes the column's.</summary>
        public ColumnStyle Style
        {
            get { return _style == ColumnStyle.Default ? Column.Style : _style; }
            set { _style = value; Row.Grid?.OnCellEditorChanged(this); }
        }

        /// <summary>A control whose editor this cell uses (kept).</summary>
        public Control EditorComponent { get; set; }

        /// <summary>The editor that shows and parses this cell's value.</summary>
        public EmbeddableEditorBase Editor { get; set; }

        /// <summary>Tip shown over the cell.</summary>
        public string ToolTipText { get; set; }

        /// <summary>True for a cell of a data row.</summary>
        public bool IsDataCell { get { return true; } }

        /// <summary>True for a cell of the filter row (there is none here).</summary>
        public bool IsFilterRowCell { get { return false; } }

        /// <summary>True when the cell is the active cell.</summary>
        public bool Activated
        {
            get { return Row.Grid != null && Row.Grid.ActiveCell == this; }
            set { if (value) Activate(); }
        }

        /// <summary>True when the cell is selected.</summary>
        public bool Selected
        {
            get { return Row.Grid != null && Row.Grid.IsCellSelected(this); }
            set { Row.Grid?.SelectCell(this, value); }
        }

        /// <summary>True while the user edits the cell.</summary>
        public bool IsInEditMode
        {
            get { UltraGrid l_Grid = Row.Grid; return l_Grid != null && l_Grid.IsCurrentCellInEditMode && l_Grid.ActiveCell == this; }
        }

        /// <summary>Makes the cell the active cell.</summary>
        public bool Activate()
        {
            return Row.Grid != null && Row.Grid.ActivateCell(this);
        }

        /// <summary>Reads the value as a T; false (and the variable unchanged) when it is empty or not convertible.</summary>
        public bool TryToGetGridCellValue<T>(ref T p_Value)
        {
            object l_Value = Value;
            if (l_Value == null || l_Value == DBNull.Value)
            {
                return false;
            }
            try
            {
                p_Value = l_Value is T ? (T)l_Value : (T)UltraGridRow.ConvertTo(l_Value, typeof(T), false);
                return true;
            }
            catch (Exception l_Ex) when (l_Ex is InvalidCastException || l_Ex is FormatException || l_Ex is OverflowException)
            {
                return false;
            }
        }

        /// <summary>Stores a value; false when a handler cancelled it or the data refused it.</summary>
        public bool TryToSetGridCellValue(object p_Value)
        {
            try
            {
                UltraGrid l_Grid = Row.Grid;
                if (l_Grid != null)
                {
                    return l_Grid.UpdateCell(this, p_Value, false);
                }
                Row.SetValueCore(Column, p_Value);
                return true;
            }
            catch (Exception l_Ex) when (l_Ex is ArgumentException || l_Ex is InvalidCastException || l_Ex is FormatException || l_Ex is NoNullAllowedException || l_Ex is ReadOnlyException)
            {
                return false;
            }
        }

        /// <summary>Puts the value back as it was before the edit.</summary>
        public void CancelUpdate()
        {
            Row.SetValueCore(Column, OriginalValue);
            Row.Grid?.CancelCellUpdate(this);
        }

        /// <summary>The text shown.</summary>
        public override string ToString()
        {
            return Text;
        }

        internal bool HasOwnValueList { get { return _valueList != null; } }

        internal bool HasOwnStyle { get { return _style != ColumnStyle.Default; } }

        internal bool HasAppearance { get { return _appearance != null; } }

        internal object EditOriginal { get; set; }

        /// <summary>The text of a check box's new state while CellChange runs for a click.</summary>
        internal string PendingText { get; set; }

        internal bool EditOriginalSet { get; set; }

        /// <summary>The text shown for the value (value list text, format, editor).</summary>
        internal string GetText()
        {
            object l_Value = Value;
            ValueList l_List = ValueList;
            if (l_List != null)
            {
                return l_List.GetText(l_Value);
            }
            if (l_Value == null || l_Value == DBNull.Value)
            {
                return string.Empty;
            }
            if (Editor != null)
            {
                return Editor.GetText(l_Value, Column.Format);
            }
            IFormattable l_Formattable = l_Value as IFormattable;
            if (l_Formattable != null && !string.IsNullOrEmpty(Column.Format))
            {
                // A format the value's type has not (a decimal under "d") shows the value's own text.
                try { return l_Formattable.ToString(Column.Format, Column.FormatInfo ?? CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return Convert.ToString(l_Value, Column.FormatInfo ?? CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// The cells of a row, by column key (case ignored), position or column.
    /// </summary>
    public class CellsCollection : IEnumerable
    {
        private readonly UltraGridRow _row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> _cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow p_Row)
        {
            _row = p_Row;
        }

        /// <summary>The cell of the column with a key; throws when there is none.</summary>
        public UltraGridCell this[string p_Key] { get { return this[_row.Band.Columns[p_Key]]; } }

        /// <summary>The cell of the column at a position.</summary>
        public UltraGridCell this[int p_Index] { get { return this[_row.Band.Columns[p_Index]]; } }

        /// <summary>The cell of a column.</summary>
        public UltraGridCell this[UltraGridColumn p_Column]
        {
            get
            {
                UltraGridCell l_Cell;
                if (!_cells.TryGetValue(p_Column, out l_Cell))
                {
                    _cells[p_Column] = l_Cell = new UltraGridCell(_row, p_Column);
                }
                return l_Cell;
            }
        }

        /// <summary>Number of cells.</summary>
        public int Count { get { return _row.Band.Columns.Count; } }

        /// <summary>True when the column with the key exists.</summary>
        public bool Exists(string p_Key)
        {
            return _row.Band.Columns.Exists(p_Key);
        }

        /// <summary>Enumerates the cells.</summary>
        public IEnumerator GetEnumerator()
        {
            return _row.Band.Columns.All.Select(c => this[c]).GetEnumerator();
        }

        /// <summary>The cells already created (they may carry own settings).</summary>
        internal IEnumerable<UltraGridCell> Created { get { return _cells.Values; } }
    }

    /// <summary>
    /// The rows shown, in display order.
    /// </summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid _grid;
        private List<UltraGridRow> _rows = new List<UltraGridRow>();

        internal RowsCollection(UltraGrid p_Grid)
        {
            _grid = p_Grid;
        }

        /// <summary>Number of rows.</summary>
        public int Count { get { return _rows.Count; } }

        /// <summary>The row at a position.</summary>
        public UltraGridRow this[int p_Index] { get { return _rows[p_Index]; } }

        /// <summary>The band of the rows.</summary>
        public UltraGridBand Band { get { return _grid.DisplayLayout.Bands[0]; } }

        /// <summary>The position of a row, -1 when not here.</summary>
        public int IndexOf(UltraGridRow p_Row)
        {
            return p_Row == null ? -1 : _rows.IndexOf(p_Row);
        }

        /// <summary>Refreshes every row: redraws, or raises InitializeRow again.</summary>
        public void Refresh(RefreshRow p_Action)
        {
            if (p_Action == RefreshRow.ReloadData)
            {
                _grid.Resync(false);
            }
            if (p_Action == RefreshRow.FireInitializeRow || p_Action == RefreshRow.ReloadData)
            {
                foreach (UltraGridRow l_Row in _rows.ToArray())
                {
                    _grid.RaiseInitializeRow(l_Row, true);
                }
            }
            _grid.Invalidate();
        }

        /// <summary>Moves a row to another display position.</summary>
        public void Move(UltraGridRow p_Row, int p_Index)
        {
            if (p_Row == null || p_Index < 0 || p_Index >= _rows.Count || !_rows.Remove(p_Row))
            {
                return;
            }
            _rows.Insert(p_Index, p_Row);
            Renumber();
            _grid.RefreshDisplay();
        }

        /// <summary>Expands every row (child rows are not shown here).</summary>
        public void ExpandAll(bool p_Recursive)
        {
            foreach (UltraGridRow l_Row in _rows)
            {
                l_Row.Expanded = true;
            }
        }

        /// <summary>Collapses every row.</summary>
        public void CollapseAll(bool p_Recursive)
        {
            foreach (UltraGridRow l_Row in _rows)
            {
                l_Row.Expanded = false;
            }
        }

        /// <summary>The rows not hidden.</summary>
        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            return _rows.Where(r => !r.Hidden).ToArray();
        }

        /// <summary>Enumerates the rows.</summary>
        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return new List<UltraGridRow>(_rows).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>The rows as an array.</summary>
        public UltraGridRow[] All { get { return _rows.ToArray(); } }

        internal void SetRows(List<UltraGridRow> p_Rows)
        {
            _rows = p_Rows;
            Renumber();
        }

        internal void Renumber()
        {
            for (int l_I = 0; l_I < _rows.Count; l_I++)
            {
                _rows[l_I].Index = l_I;
            }
        }
    }

    /// <summary>
    /// The selected rows, cells and columns of a grid.
    /// </summary>
    public class Selected
    {
        internal Selected(UltraGrid p_Grid)
        {
            Rows = new SelectedRowsCollection(p_Grid);
            Cells = new SelectedCellsCollection(p_Grid);
            Columns = new SelectedColsCollection();
        }

        /// <summary>The selected rows.</summary>
        public SelectedRowsCollection Rows { get; private set; }

        /// <summary>The selected cells.</summary>
        public SelectedCellsCollection Cells { get; private set; }

        /// <summary>The selected columns (columns are not selected here).</summary>
        public SelectedColsCollection Columns { get; private set; }
    }

    /// <summary>
    /// The selected rows, in display order.
    /// </summary>
    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid _grid;

        internal SelectedRowsCollection(UltraGrid p_Grid)
        {
            _grid = p_Grid;
        }

        /// <summary>Number of selected rows.</summary>
        public int Count { get { return _grid.SelectedGridRows().Count; } }

        /// <summary>The selected row at a position.</summary>
        public UltraGridRow this[int p_Index] { get { return _grid.SelectedGridRows()[p_Index]; } }

        /// <summary>Selects a row.</summary>
        public void Add(UltraGridRow p_Row)
        {
            _grid.SelectRow(p_Row, true);
        }

        /// <summary>Selects rows.</summary>
        public void AddRange(UltraGridRow[] p_Rows)
        {
            foreach (UltraGridRow l_Row in p_Rows)
            {
                _grid.SelectRow(l_Row, true);
            }
        }

        /// <summary>Unselects a row.</summary>
        public void Remove(UltraGridRow p_Row)
        {
            _grid.SelectRow(p_Row, false);
        }

        /// <summary>Unselects every row.</summary>
        public void Clear()
        {
            _grid.ClearRowSelection();
        }

        /// <summary>True when a row is selected.</summary>
        public bool Contains(UltraGridRow p_Row)
        {
            return _grid.IsRowSelected(p_Row);
        }

        /// <summary>Enumerates the selected rows.</summary>
        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return _grid.SelectedGridRows().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The selected cells.
    /// </summary>
    public class SelectedCellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGrid _grid;

        internal SelectedCellsCollection(UltraGrid p_Grid)
        {
            _grid = p_Grid;
        }

        /// <summary>Number of selected cells.</summary>
        public int Count { get { return _grid.SelectedGridCells().Count; } }

        /// <summary>The selected cell at a position.</summary>
        public UltraGridCell this[int p_Index] { get { return _grid.SelectedGridCells()[p_Index]; } }

        /// <summary>Unselects every cell.</summary>
        public void Clear()
        {
            _grid.ClearCellSelection();
        }

        /// <summary>Enumerates the selected cells.</summary>
        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            return _grid.SelectedGridCells().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The selected columns (always empty here).
    /// </summary>
    public class SelectedColsCollection : IEnumerable<UltraGridColumn>
    {
        /// <summary>Number of selected columns.</summary>
        public int Count { get { return 0; } }

        /// <summary>Unselects every column.</summary>
        public void Clear()
        {
        }

        /// <summary>Enumerates the selected columns.</summary>
        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return new List<UltraGridColumn>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
