using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// What the forms do with their grids and the position of the rows bound to them: find a row,
    /// make it active, edit a cell, move between rows with the arrow keys while editing, sort.
    /// </summary>
    public static class GridHelper
    {
        #region Constants
        private const string KEY_COLUMN = "ID";
        #endregion

        #region Rows
        /// <summary>
        /// The position in <paramref name="cm"/> of the row whose ID is <paramref name="id"/>; -1
        /// when there is none.
        /// </summary>
        public static int FindIndexByID(CurrencyManager cm, int id)
        {
            if (cm == null) return -1;
            for (int i = 0; i < cm.Count; i++)
            {
                DataRowView l_Row = cm.List[i] as DataRowView;
                if (l_Row != null && l_Row.Row.Table.Columns.Contains(KEY_COLUMN) && l_Row[KEY_COLUMN] != DBNull.Value
                    && Convert.ToInt32(l_Row[KEY_COLUMN]) == id)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Makes the grid row bound to the list position <paramref name="index"/> active and, when
        /// <paramref name="select"/>, the only selected row.
        /// </summary>
        public static void ActivateGridRow(UltraGrid grid, int index, bool select = false)
        {
            if (grid == null || index < 0) return;
            foreach (UltraGridRow l_Row in grid.Rows)
            {
                if (l_Row.ListIndex != index) continue;
                grid.ActiveRow = l_Row;
                if (select)
                {
                    grid.Selected.Rows.Clear();
                    grid.Selected.Rows.Add(l_Row);
                }
                return;
            }
        }

        /// <summary>
        /// Puts the cell <paramref name="column"/> of the active row in edit mode (when
        /// <paramref name="editMode"/>) or makes it the active cell.
        /// </summary>
        public static void ActivateGridCell(UltraGrid grid, string column, bool editMode = true)
        {
            if (grid == null || grid.ActiveRow == null || !grid.ActiveRow.Band.Columns.Exists(column)) return;
            grid.ActiveCell = grid.ActiveRow.Cells[column];
            grid.Focus();
            if (editMode)
                grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// The active row when it holds data (not a group or the add row); null otherwise.
        /// </summary>
        public static UltraGridRow GetReadOnlyActiveRow(UltraGrid grid)
        {
            if (grid == null) return null;
            UltraGridRow l_Row = grid.ActiveRow;
            return l_Row != null && l_Row.IsDataRow && !l_Row.IsAddRow ? l_Row : null;
        }

        /// <summary>
        /// 0 for a row of data (which the cards may move to), 1 for any other row.
        /// </summary>
        public static int GetDataRowKey(UltraGridRow row)
        {
            return row != null && row.IsDataRow && row.ListObject is DataRowView ? 0 : 1;
        }

        /// <summary>
        /// Unbinds the grid so it drops its rows before its data is loaded again.
        /// </summary>
        public static void DisposeAndClearGrid(UltraGrid grid)
        {
            if (grid == null) return;
            grid.Selected.Rows.Clear();
            grid.DataSource = null;
        }

        /// <summary>
        /// Drops the selection of the rows before their data is loaded again.
        /// </summary>
        public static void DisposeAndClearGridRows(RowsCollection rows)
        {
            if (rows == null) return;
            foreach (UltraGridRow l_Row in rows)
                l_Row.Selected = false;
        }
        #endregion

        #region Editing
        /// <summary>
        /// Focuses a number editor with its whole text selected, ready to be typed over.
        /// </summary>
        public static void ActivateNumEditor(UltraNumericEditorBase editor)
        {
            if (editor == null || !editor.CanFocus) return;
            editor.Focus();
            foreach (Control l_Child in editor.Controls)
            {
                TextBoxBase l_Box = l_Child as TextBoxBase;
                if (l_Box != null) l_Box.SelectAll();
            }
        }

        /// <summary>
        /// Moves to the row above or below with the arrow keys (and Enter) while a cell is edited,
        /// keeping the same column, and edits it again when <paramref name="editNext"/>.
        /// </summary>
        public static void ActiveCellKeyDown(UltraGrid grid, KeyEventArgs e, bool editNext = true)
        {
            if (grid == null || e == null || grid.ActiveCell == null) return;
            UltraGridAction l_Action;
            switch (e.KeyCode)
            {
                case Keys.Up: l_Action = UltraGridAction.AboveCell; break;
                case Keys.Down:
                case Keys.Enter: l_Action = UltraGridAction.BelowCell; break;
                default: return;
            }
            e.Handled = true;
            grid.PerformAction(UltraGridAction.ExitEditMode);
            grid.PerformAction(l_Action);
            if (editNext)
                grid.PerformAction(UltraGridAction.EnterEditMode);
        }
        #endregion

        #region Sort and find
        /// <summary>
        /// Sorts the grid on <paramref name="column"/> (ascending).
        /// </summary>
        public static void InitSort(UltraGrid grid, string column)
        {
            if (grid == null || grid.DisplayLayout.Bands.Count == 0 || !grid.DisplayLayout.Bands[0].Columns.Exists(column)) return;
            grid.DisplayLayout.Bands[0].SortedColumns.Clear();
            grid.DisplayLayout.Bands[0].SortedColumns.Add(column, false);
        }

        /// <summary>
        /// Sorts the rows of <paramref name="cm"/> as the grid's sorted columns say, so positions
        /// follow the order the user sees.
        /// </summary>
        public static void ApplySort(UltraGrid grid, CurrencyManager cm)
        {
            DataView l_View = cm == null ? null : cm.List as DataView;
            if (grid == null || l_View == null || grid.DisplayLayout.Bands.Count == 0) return;
            StringBuilder l_Sort = new StringBuilder();
            foreach (UltraGridColumn l_Col in grid.DisplayLayout.Bands[0].SortedColumns)
            {
                if (!l_View.Table.Columns.Contains(l_Col.Key)) continue;
                if (l_Sort.Length > 0) l_Sort.Append(", ");
                l_Sort.Append('[').Append(l_Col.Key).Append(']');
                if (l_Col.SortIndicator == SortIndicator.Descending) l_Sort.Append(" DESC");
            }
            l_View.Sort = l_Sort.ToString();
        }

        /// <summary>
        /// The position of the first row whose search column (the grid's first sorted column)
        /// starts with <paramref name="text"/>; -1 when none or the text is empty.
        /// </summary>
        public static int FindText(UltraGrid grid, CurrencyManager cm, string text)
        {
            string l_Col = SearchColumn(grid);
            if (cm == null || string.IsNullOrEmpty(text) || l_Col == null) return -1;
            for (int i = 0; i < cm.Count; i++)
            {
                DataRowView l_Row = cm.List[i] as DataRowView;
                if (l_Row != null && l_Row.Row.Table.Columns.Contains(l_Col)
                    && Convert.ToString(l_Row[l_Col]).StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Shows in the list of <paramref name="cm"/> the rows of the cached dataset (table of the
        /// same name) whose search column contains <paramref name="searchText"/>, the ones that
        /// start with it first; gives back how many there are.
        /// </summary>
        public static int FindTextInCachedDataset(UltraGrid g, CurrencyManager cm, string searchText, DataSet dataSetCache)
        {
            DataView l_View = cm == null ? null : cm.List as DataView;
            string l_Col = SearchColumn(g);
            if (l_View == null || dataSetCache == null || l_Col == null || !dataSetCache.Tables.Contains(l_View.Table.TableName))
                return 0;
            DataTable l_Cache = dataSetCache.Tables[l_View.Table.TableName];
            if (!l_Cache.Columns.Contains(l_Col)) return 0;
            DataRow[] l_Hits = l_Cache.Rows.Cast<DataRow>()
                .Where(r => Convert.ToString(r[l_Col]).IndexOf(searchText ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) >= 0)
                .OrderBy(r => Convert.ToString(r[l_Col]).StartsWith(searchText ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) ? 0 : 1)
                .ToArray();
            l_View.Table.BeginLoadData();
            l_View.Table.Clear();
            foreach (DataRow l_Row in l_Hits)
                l_View.Table.ImportRow(l_Row);
            l_View.Table.EndLoadData();
            l_View.Table.AcceptChanges();
            cm.Refresh();
            return l_Hits.Length;
        }

        private static string SearchColumn(UltraGrid grid)
        {
            if (grid == null || grid.DisplayLayout.Bands.Count == 0 || grid.DisplayLayout.Bands[0].SortedColumns.Count == 0)
                return null;
            return grid.DisplayLayout.Bands[0].SortedColumns[0].Key;
        }
        #endregion
    }
}
