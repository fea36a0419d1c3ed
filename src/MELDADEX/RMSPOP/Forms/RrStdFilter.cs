using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The standard filter of the worksheet wizards: the user chooses a kind of filter (added
    /// in order with AddNoFilter, AddTableFilter, AddAdvancedFilter, AddManualEntry; its index is
    /// the filter type) and then the rows of a table (a department, a supplier ...), conditions on
    /// the columns, or item codes typed in.
    /// <see cref="Query"/> gives the choice on the table of <see cref="SetFilter"/>: a table
    /// filter as <see cref="rrFilterQuery.Selects"/> (one entry per row of the chosen table: Name
    /// the SQL template given to AddTableFilter, "{0}" standing for the comparison with the IDs,
    /// Value the row's ID, Selected whether it is chosen); the advanced filter and the typed codes
    /// as <see cref="rrFilterQuery.Filters"/>.
    /// </summary>
    public class RrStdFilter : UserControl
    {
        #region Nested types
        private enum FilterKind { None, Table, Advanced, Manual }

        private class FilterEntry
        {
            public FilterKind Kind;
            public string Caption;
            public string Table;
            public string Template;
            public override string ToString() { return Caption; }
        }
        #endregion

        #region Constants
        private const char LIST_SEPARATOR = ',';
        private const string MANUAL_COLUMN = "ItemLookupCode";
        #endregion

        #region Fields
        private readonly ComboBox cmbType;
        private readonly CheckedListBox lstRows;
        private readonly RrAdvFilter ctlAdvanced;
        private readonly TextBox txtManual;
        private readonly List<FilterEntry> _entries = new List<FilterEntry>();
        private rrTable _table;
        private string _codeColumn = MANUAL_COLUMN;
        #endregion

        #region Events
        /// <summary>Raised with the index of the filter type the user chose.</summary>
        public event Action<int> onFiltertypeSelectionTypeChanged;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the control.
        /// </summary>
        public RrStdFilter()
        {
            Size = new Size(460, 280);
            cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(0, 0), Width = 250 };
            cmbType.SelectedIndexChanged += new EventHandler(cmbType_SelectedIndexChanged);
            Rectangle l_Area = new Rectangle(0, 30, 456, 246);
            AnchorStyles l_All = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstRows = new CheckedListBox { Bounds = l_Area, CheckOnClick = true, Visible = false, Anchor = l_All };
            ctlAdvanced = new RrAdvFilter { Bounds = l_Area, Visible = false, Anchor = l_All };
            txtManual = new TextBox { Bounds = l_Area, Multiline = true, ScrollBars = ScrollBars.Vertical, Visible = false, Anchor = l_All };
            Controls.AddRange(new Control[] { cmbType, lstRows, ctlAdvanced, txtManual });
        }
        #endregion

        #region Filter kinds
        /// <summary>Offers "no filter".</summary>
        public void AddNoFilter()
        {
            AddEntry(new FilterEntry { Kind = FilterKind.None, Caption = "(" + AppResource.LBL_FILTER + ": -)" });
        }

        /// <summary>
        /// Offers the rows of <paramref name="table"/> (a table of
        /// <see cref="GlobalRMS.TableSchema"/>); <paramref name="template"/> is the SQL predicate
        /// with "{0}" where the comparison with the chosen IDs goes.
        /// </summary>
        public void AddTableFilter(string caption, string table, string template)
        {
            AddEntry(new FilterEntry { Kind = FilterKind.Table, Caption = caption, Table = table, Template = template });
        }

        /// <summary>Offers the advanced filter on the columns of the table.</summary>
        public void AddAdvancedFilter()
        {
            AddEntry(new FilterEntry { Kind = FilterKind.Advanced, Caption = "Advanced Filter" });
        }

        /// <summary>Offers typing the item codes, one a line.</summary>
        public void AddManualEntry()
        {
            AddEntry(new FilterEntry { Kind = FilterKind.Manual, Caption = "Codes" });
        }

        private void AddEntry(FilterEntry entry)
        {
            _entries.Add(entry);
            cmbType.Items.Add(entry);
            if (cmbType.SelectedIndex < 0)
                cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets the table the filter is on and its code column.
        /// </summary>
        public void SetFilter(rrTable table, string column)
        {
            _table = table;
            _codeColumn = string.IsNullOrEmpty(column) ? MANUAL_COLUMN : column;
            ctlAdvanced.SetFilter(null, table, column);
        }
        #endregion

        #region Result
        /// <summary>The filter the user chose on the table.</summary>
        public rrFilterQuery Query
        {
            get
            {
                rrFilterQuery l_Query = new rrFilterQuery(_table, null);
                FilterEntry l_Entry = cmbType.SelectedItem as FilterEntry;
                if (l_Entry == null) return l_Query;
                switch (l_Entry.Kind)
                {
                    case FilterKind.Table:
                        for (int i = 0; i < lstRows.Items.Count; i++)
                            l_Query.Selects.Add(new rrFilterSelection(l_Entry.Template, ((RowItem)lstRows.Items[i]).ID, lstRows.GetItemChecked(i)));
                        break;
                    case FilterKind.Advanced:
                        l_Query.Filters = ctlAdvanced.Filters.Copy();
                        break;
                    case FilterKind.Manual:
                        rrTableColumn l_Col = (_table == null ? null : _table[_codeColumn]) ?? new rrTableColumn(_codeColumn, _codeColumn, rrTableColumnType.rrStringType);
                        foreach (string l_Code in ManualCodes())
                            l_Query.Filters.Add(new rrFilterCondition(l_Col, rrFilterComparisionOperator.Equal, l_Code, null, true, false));
                        break;
                }
                return l_Query;
            }
        }

        /// <summary>
        /// The choice to save: "FilterType" (index of the kind) and "SelectedFilter" (the chosen
        /// IDs, the typed codes, or the advanced conditions as text).
        /// </summary>
        public Hashtable htSaveFilter()
        {
            Hashtable l_Saved = new Hashtable();
            l_Saved["FilterType"] = cmbType.SelectedIndex;
            FilterEntry l_Entry = cmbType.SelectedItem as FilterEntry;
            string l_Selected = string.Empty;
            if (l_Entry != null)
            {
                switch (l_Entry.Kind)
                {
                    case FilterKind.Table:
                        List<string> l_Ids = new List<string>();
                        foreach (RowItem l_Row in lstRows.CheckedItems)
                            l_Ids.Add(l_Row.ID.ToString(CultureInfo.InvariantCulture));
                        l_Selected = string.Join(LIST_SEPARATOR.ToString(), l_Ids.ToArray());
                        break;
                    case FilterKind.Advanced:
                        l_Selected = ctlAdvanced.Filters.ToString();
                        break;
                    case FilterKind.Manual:
                        l_Selected = string.Join(LIST_SEPARATOR.ToString(), ManualCodes().ToArray());
                        break;
                }
            }
            l_Saved["SelectedFilter"] = l_Selected;
            return l_Saved;
        }

        /// <summary>
        /// Restores a saved choice: the kind <paramref name="filterType"/> with the chosen IDs or
        /// typed codes of <paramref name="selected"/>.
        /// </summary>
        public void LoadFilter(int filterType, string selected, string selectedAdvanced)
        {
            if (filterType < 0 || filterType >= cmbType.Items.Count) return;
            cmbType.SelectedIndex = filterType;
            string[] l_Values = (selected ?? string.Empty).Split(new[] { LIST_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
            switch (_entries[filterType].Kind)
            {
                case FilterKind.Table:
                    for (int i = 0; i < lstRows.Items.Count; i++)
                        lstRows.SetItemChecked(i, Array.IndexOf(l_Values, ((RowItem)lstRows.Items[i]).ID.ToString(CultureInfo.InvariantCulture)) >= 0);
                    break;
                case FilterKind.Manual:
                    txtManual.Lines = l_Values;
                    break;
            }
        }

        private List<string> ManualCodes()
        {
            List<string> l_Codes = new List<string>();
            foreach (string l_Line in txtManual.Lines)
                if (l_Line.Trim().Length > 0) l_Codes.Add(l_Line.Trim());
            return l_Codes;
        }
        #endregion

        #region Events
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterEntry l_Entry = cmbType.SelectedItem as FilterEntry;
            if (l_Entry == null) return;
            lstRows.Visible = l_Entry.Kind == FilterKind.Table;
            ctlAdvanced.Visible = l_Entry.Kind == FilterKind.Advanced;
            txtManual.Visible = l_Entry.Kind == FilterKind.Manual;
            if (l_Entry.Kind == FilterKind.Table)
                FillRows(l_Entry.Table);
            Action<int> l_Handler = onFiltertypeSelectionTypeChanged;
            if (l_Handler != null)
                l_Handler(cmbType.SelectedIndex);
        }

        /// <summary>
        /// A dropped-down list of the filter takes its own Escape and Return (they close the list
        /// alone) before the wizard, which closes on Escape, sees them.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return CloseDroppedList(ref msg, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Closes the dropped-down list an Escape or Return was sent to; true when it did.</summary>
        internal static bool CloseDroppedList(ref Message msg, Keys keyData)
        {
            ComboBox l_List = FromHandle(msg.HWnd) as ComboBox;
            if ((keyData != Keys.Escape && keyData != Keys.Return) || l_List == null || !l_List.DroppedDown)
                return false;
            l_List.DroppedDown = false;
            return true;
        }

        private void FillRows(string table)
        {
            lstRows.Items.Clear();
            rrTable l_Table = GlobalRMS.TableSchema == null ? null : GlobalRMS.TableSchema[table];
            if (l_Table == null || GlobalRMS.DbRms == null) return;
            try
            {
                DataTable l_Rows = new rrTableView(l_Table).Load(GlobalRMS.DbRms.Session.ConnectionString);
                foreach (DataRow l_Row in l_Rows.Rows)
                    lstRows.Items.Add(new RowItem(l_Row, l_Table.Key));
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }
        #endregion

        #region Row item
        private class RowItem
        {
            private readonly string _text;

            public RowItem(DataRow row, string key)
            {
                DataColumnCollection l_Cols = row.Table.Columns;
                ID = l_Cols.Contains(key) && row[key] != DBNull.Value ? Convert.ToInt32(row[key]) : 0;
                string l_Code = l_Cols.Contains("Code") ? Convert.ToString(row["Code"]) : ID.ToString(CultureInfo.InvariantCulture);
                string l_Name = l_Cols.Contains("Name") ? Convert.ToString(row["Name"])
                    : l_Cols.Contains("SupplierName") ? Convert.ToString(row["SupplierName"]) : string.Empty;
                _text = l_Name.Length == 0 ? l_Code : l_Code + " - " + l_Name;
            }

            public int ID { get; private set; }

            public override string ToString() { return _text; }
        }
        #endregion
    }
}
