using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    #region Enums
    /// <summary>How a list sizes its columns.</summary>
    public enum rrGridAutoFit
    {
        /// <summary>The columns keep their widths.</summary>
        None = 0,
        /// <summary>The columns share the grid's width.</summary>
        TotalColumns = 1,
        /// <summary>The columns take the width of their contents.</summary>
        AutoFitAndAdjustToRecordset = 2
    }

    /// <summary>How many rows a list loads.</summary>
    public enum rrListRecLimitType
    {
        /// <summary>The limit the store sets for the table.</summary>
        _Default = 0,
        /// <summary>All rows.</summary>
        _Unlimited = 1,
        /// <summary>The limit the user set.</summary>
        _Custom = 2
    }

    /// <summary>What the settings of a list apply to.</summary>
    public enum rrListSettingsType
    {
        /// <summary>A list of records.</summary>
        Records = 0,
        /// <summary>A report.</summary>
        Report = 1
    }
    #endregion

    #region Layout
    /// <summary>
    /// The columns of one band of a list as the user laid them out (visible, position, width).
    /// </summary>
    public class rrGridBand
    {
        private readonly List<rrGridColumn> _columns = new List<rrGridColumn>();

        /// <summary>The columns.</summary>
        public List<rrGridColumn> Columns
        {
            get { return _columns; }
        }

        /// <summary>The column of the name; null when there is none.</summary>
        public rrGridColumn this[string name]
        {
            get { return _columns.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    /// <summary>
    /// The layout of a list: its bands' columns. Kept as text, one line per column:
    /// band;name;visible;allowed;position;width.
    /// </summary>
    public class rrListLayout
    {
        private readonly List<rrGridBand> _bands = new List<rrGridBand>();

        /// <summary>The bands (the first is the rows of the list).</summary>
        public List<rrGridBand> Bands
        {
            get { return _bands; }
        }

        /// <summary>The layout as text.</summary>
        public string GetData()
        {
            StringBuilder l_Text = new StringBuilder();
            for (int b = 0; b < _bands.Count; b++)
                foreach (rrGridColumn c in _bands[b].Columns)
                    l_Text.AppendLine(string.Join(";", new string[] { Num(b), c.Name, Num(c.V), Num(c.A), Num(c.P), Num(c.W) }));
            return l_Text.ToString();
        }

        /// <summary>A layout read from the text <see cref="GetData"/> wrote; null when empty.</summary>
        public static rrListLayout Parse(string data)
        {
            if (string.IsNullOrEmpty(data)) return null;
            rrListLayout l_Layout = new rrListLayout();
            foreach (string l_Line in data.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] l_Parts = l_Line.Split(';');
                int l_Band;
                if (l_Parts.Length != 6 || !int.TryParse(l_Parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out l_Band)) continue;
                while (l_Layout._bands.Count <= l_Band) l_Layout._bands.Add(new rrGridBand());
                l_Layout._bands[l_Band].Columns.Add(new rrGridColumn { Name = l_Parts[1], V = Int(l_Parts[2]), A = Int(l_Parts[3]), P = Int(l_Parts[4]), W = Int(l_Parts[5]) });
            }
            return l_Layout._bands.Count == 0 ? null : l_Layout;
        }

        private static string Num(int value) { return value.ToString(CultureInfo.InvariantCulture); }

        private static int Int(string text)
        {
            int l_Value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l_Value) ? l_Value : 0;
        }
    }

    /// <summary>
    /// The layout a grid shows now, taken from the grid.
    /// </summary>
    public class rrListLayoutExt : rrListLayout
    {
        /// <summary>
        /// Takes the columns of the grid's bands (only the first band unless
        /// <paramref name="allBands"/>).
        /// </summary>
        public rrListLayoutExt(UltraGridLayout layout, bool allBands)
        {
            if (layout == null) return;
            int l_Count = allBands ? layout.Bands.Count : Math.Min(1, layout.Bands.Count);
            for (int b = 0; b < l_Count; b++)
            {
                rrGridBand l_Band = new rrGridBand();
                foreach (UltraGridColumn l_Col in layout.Bands[b].Columns)
                    l_Band.Columns.Add(new rrGridColumn
                    {
                        Name = l_Col.Key,
                        V = l_Col.Hidden ? 0 : 1,
                        A = l_Col.ExcludeFromColumnChooser == ExcludeFromColumnChooser.True ? 0 : 1,
                        P = l_Col.Index,
                        W = l_Col.Width
                    });
                Bands.Add(l_Band);
            }
        }
    }
    #endregion

    #region Settings
    /// <summary>How a list looks: column sizing and grouping.</summary>
    public class rrListSettings
    {
        /// <summary>How the columns are sized.</summary>
        public rrGridAutoFit AutoFit { get; set; }

        /// <summary>Whether rows can be grouped by dragging a column header.</summary>
        public bool GroupBy { get; set; }

        /// <summary>A copy of the settings.</summary>
        public rrListSettings Clone()
        {
            return new rrListSettings { AutoFit = AutoFit, GroupBy = GroupBy };
        }
    }

    /// <summary>
    /// The saved layouts and settings of the program's lists, kept per user in a file under the
    /// user's application data folder, one line per entry: key=text.
    /// </summary>
    public class FormLayoutSettings
    {
        private static readonly Dictionary<string, string> _entries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static bool _read;

        /// <summary>The text kept under <paramref name="key"/>; null when none.</summary>
        public string Read(string key)
        {
            EnsureRead();
            string l_Value;
            return _entries.TryGetValue(key, out l_Value) ? l_Value.Replace("\\n", "\n") : null;
        }

        /// <summary>Keeps <paramref name="text"/> under <paramref name="key"/> and writes the file.</summary>
        public bool Write(string key, string text)
        {
            EnsureRead();
            _entries[key] = (text ?? string.Empty).Replace("\r", string.Empty).Replace("\n", "\\n");
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                List<string> l_Lines = new List<string>();
                foreach (KeyValuePair<string, string> l_Pair in _entries)
                    l_Lines.Add(l_Pair.Key + "=" + l_Pair.Value);
                File.WriteAllLines(FileName, l_Lines.ToArray());
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static string FileName
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "POP", "ListLayouts.ini"); }
        }

        private static void EnsureRead()
        {
            if (_read) return;
            _read = true;
            if (!File.Exists(FileName)) return;
            foreach (string l_Line in File.ReadAllLines(FileName))
            {
                int l_Pos = l_Line.IndexOf('=');
                if (l_Pos > 0) _entries[l_Line.Substring(0, l_Pos)] = l_Line.Substring(l_Pos + 1);
            }
        }
    }

    /// <summary>
    /// The layout and settings of one list, loaded by the list's name, with what its printouts
    /// show (store, filter).
    /// </summary>
    public class rrListDataExt
    {
        private readonly FormLayoutSettings _store;
        private string _name = string.Empty;

        /// <summary>The data of a list kept in <paramref name="store"/>.</summary>
        public rrListDataExt(FormLayoutSettings store)
        {
            _store = store ?? new FormLayoutSettings();
            DefaultSettings = new rrListSettings();
            Settings = new rrListSettings();
            LayoutsEnabled = true;
        }

        /// <summary>The settings a list starts with.</summary>
        public rrListSettings DefaultSettings { get; private set; }

        /// <summary>The settings the list has.</summary>
        public rrListSettings Settings { get; private set; }

        /// <summary>The layout the user saved; null when none.</summary>
        public rrListLayout Layout { get; set; }

        /// <summary>Whether the user may save layouts.</summary>
        public bool LayoutsEnabled { get; set; }

        /// <summary>What the settings apply to.</summary>
        public rrListSettingsType SettingsType { get; set; }

        /// <summary>How many rows the list loads.</summary>
        public rrListRecLimitType RecLimitType { get; set; }

        /// <summary>Most rows loaded (0: no limit of the user's).</summary>
        public int MaxRecords { get; set; }

        /// <summary>The filter, as the printouts show it.</summary>
        public string FilterStr { get; set; }

        /// <summary>The store's name, as the printouts show it.</summary>
        public string StoreName { get; set; }

        /// <summary>The store's address, as the printouts show it.</summary>
        public string StoreAddress { get; set; }

        /// <summary>The store's logo file, as the printouts show it.</summary>
        public string StoreLogo { get; set; }

        /// <summary>
        /// Loads the layout and settings saved under the list's name.
        /// </summary>
        public void Load(string name)
        {
            _name = name ?? string.Empty;
            Layout = rrListLayout.Parse(_store.Read(_name + ".Layout"));
            LoadDefaultSettings();
            string l_Settings = _store.Read(_name + ".Settings");
            if (string.IsNullOrEmpty(l_Settings)) return;
            string[] l_Parts = l_Settings.Split(';');
            int l_Value;
            if (l_Parts.Length >= 3)
            {
                if (int.TryParse(l_Parts[0], out l_Value)) Settings.AutoFit = (rrGridAutoFit)l_Value;
                Settings.GroupBy = l_Parts[1] == "1";
                if (int.TryParse(l_Parts[2], out l_Value)) MaxRecords = l_Value;
            }
        }

        /// <summary>Takes the default settings.</summary>
        public void LoadDefaultSettings()
        {
            Settings = DefaultSettings.Clone();
        }

        /// <summary>Saves the layout and the settings under the list's name.</summary>
        public bool Save(rrListLayout layout)
        {
            if (layout != null) Layout = layout;
            bool l_Ok = Layout == null || _store.Write(_name + ".Layout", Layout.GetData());
            return l_Ok && _store.Write(_name + ".Settings", string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}",
                (int)Settings.AutoFit, Settings.GroupBy ? 1 : 0, MaxRecords));
        }

        /// <summary>Saves a layout under its own name (a memorized report's layout).</summary>
        public bool SaveMemorizeLayout(string layoutName, string layoutData)
        {
            if (string.IsNullOrEmpty(layoutName)) return false;
            return _store.Write(_name + ".Memorized." + layoutName, layoutData);
        }
    }
    #endregion
}
