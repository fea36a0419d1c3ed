/*
 * Shows a report's options before printing, or previews a rendered report slot. In the options
 * dialog, Init builds one editor per report parameter and loads the filter control with the
 * columns of the report's table. Save then writes the editor values and filter conditions back
 * into the report object, so Init must come first. In the viewer, RRRefresh renders the slot into
 * a preview with page, print and added tool buttons, and an optional double-click maps the click
 * to a rendered text and passes its link to a callback. ReportFilterControl turns grid lines into
 * filter conditions, matching columns and comparisons by their displayed text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.DB;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Preview;
using PerpetuumSoft.Reporting.Rendering;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The report dialog: asks for the options of a report object (its parameters and column
    /// filters) before it prints. Created over a report slot, it shows that slot's rendering
    /// instead (a label preview), with the filter pane hidden by ShowFilter(false).
    /// </summary>
    public class frmReport : Form
    {
        #region Variable declarations
        private readonly TableLayoutPanel _options = new TableLayoutPanel();
        private readonly ReportFilterControl _filter = new ReportFilterControl();
        private readonly Panel _buttons = new Panel();
        private readonly Button _ok = new Button();
        private readonly Button _cancel = new Button();
        /// <summary>
        /// Maps each parameter to its editor. Init fills it and Save reads it back. It is cleared
        /// with the option rows, so a second Init keeps no editors of an earlier report.
        /// </summary>
        private readonly Dictionary<roParameter, Control> _editors = new Dictionary<roParameter, Control>();
        /// <summary>
        /// Null in the options dialog; RRRefresh then does nothing and no preview is built.
        /// </summary>
        private readonly FileReportSlot _slot;
        private ReportPreviewControl _preview;
        private readonly ToolStrip _tools = new ToolStrip();
        /// <summary>
        /// Set only by the link constructor; the double-click handler does nothing while either of
        /// the two is null.
        /// </summary>
        private Func<string, string> _linkOf;
        private Action<string> _follow;
        #endregion

        #region Constructors
        /// <summary>Creates the options dialog of a report.</summary>
        public frmReport()
        {
            Text = "Report";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(560, 460);
            MinimizeBox = false;

            _options.Dock = DockStyle.Top;
            _options.AutoSize = true;
            _options.ColumnCount = 2;
            _options.Padding = new Padding(8);
            _filter.Dock = DockStyle.Fill;

            _buttons.Dock = DockStyle.Bottom;
            _buttons.Height = 40;
            _ok.Text = AppResource.BTN_OK ?? "OK";
            _ok.DialogResult = DialogResult.OK;
            _ok.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            // The position comes from the panel's width at this moment; the right anchor then
            // keeps the button's distance from the right edge as the form resizes.
            _ok.Location = new Point(_buttons.Width - 180, 8);
            _cancel.Text = AppResource.BTN_CANCEL ?? "Cancel";
            _cancel.DialogResult = DialogResult.Cancel;
            _cancel.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            _cancel.Location = new Point(_buttons.Width - 90, 8);
            _buttons.Controls.Add(_ok);
            _buttons.Controls.Add(_cancel);
            AcceptButton = _ok;
            CancelButton = _cancel;

            // Docking runs from the last-added control to the first, so the buttons take the
            // bottom, the options the top, and the filter fills the space between them.
            Controls.Add(_filter);
            Controls.Add(_options);
            Controls.Add(_buttons);
        }

        /// <summary>Creates the viewer of a report slot (RRRefresh renders it).</summary>
        public frmReport(FileReportSlot slot)
            : this()
        {
            _slot = slot;
            Text = AppResource.LBL_PREVIEW ?? "Preview";
            Size = new Size(900, 700);
            _preview = new ReportPreviewControl();
            _preview.Location = new Point(0, 0);
            Panel l_Scroll = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
            l_Scroll.Controls.Add(_preview);
            Controls.Add(l_Scroll);
            // Brought to the front, the scroll panel is docked after the filter pane into the same
            // fill space and is drawn over it.
            l_Scroll.BringToFront();
            ToolStrip l_Tools = _tools;
            l_Tools.Items.Add(new ToolStripButton("<", null, (o, e) => _preview.PageIndex--));
            l_Tools.Items.Add(new ToolStripButton(">", null, (o, e) => _preview.PageIndex++));
            l_Tools.Items.Add(new ToolStripButton("Print", null, (o, e) => PrintReport()));
            // Only this constructor puts the tool strip on the form, so buttons added by AddTool
            // show only in the viewer.
            Controls.Add(l_Tools);
            // The viewer has nothing to confirm: OK is hidden and Cancel turns into Close, which
            // still returns DialogResult.Cancel.
            _ok.Visible = false;
            _cancel.Text = AppResource.CMD_CLOSE ?? "Close";
        }

        /// <summary>
        /// Creates the viewer of a report whose texts lead to records: a double-click on a text
        /// that <paramref name="linkOf"/> turns into a link ("ORDER:12") hands it to
        /// <paramref name="follow"/>.
        /// </summary>
        public frmReport(FileReportSlot slot, Func<string, string> linkOf, Action<string> follow)
            : this(slot)
        {
            _linkOf = linkOf;
            _follow = follow;
            // Only this constructor listens for double-clicks, so a viewer built from the slot
            // alone ignores them.
            _preview.MouseDoubleClick += new MouseEventHandler(Preview_MouseDoubleClick);
        }
        #endregion

        #region Properties
        /// <summary>The column filters the user set.</summary>
        public ReportFilterControl FilterControl
        {
            get { return _filter; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Shows the options of a report: an editor per parameter, with its current value, and the
        /// filters over its columns.
        /// </summary>
        /// <returns>False when there is no report.</returns>
        public bool Init(roBase rep)
        {
            if (rep == null) return false;
            Text = rep.Title;
            // Old labels and editors are removed so Init can be called again for another report.
            _options.Controls.Clear();
            _editors.Clear();
            // Two columns with one row per parameter; the panel fills cells in the order they are
            // added, so each label lands beside its own editor.
            _options.RowCount = rep.Parameters.Count;
            foreach (roParameter l_Param in rep.Parameters)
            {
                Label l_Label = new Label { Text = l_Param.Caption, AutoSize = true, Anchor = AnchorStyles.Left };
                Control l_Editor = CreateEditor(l_Param);
                _options.Controls.Add(l_Label);
                _options.Controls.Add(l_Editor);
                _editors[l_Param] = l_Editor;
            }
            // Columns must be set before filters, because SetFilters drops any condition on a
            // column that is not offered here.
            _filter.SetColumns(rep.TableView.Table.Columns.GetValueList().Cast<rrTableColumn>());
            _filter.SetFilters(rep.Filters);
            return true;
        }

        /// <summary>Writes the options the user chose into the report.</summary>
        public void Save(roBase rep)
        {
            if (rep == null) return;
            foreach (KeyValuePair<roParameter, Control> l_Pair in _editors)
                l_Pair.Key.Value = ReadEditor(l_Pair.Key, l_Pair.Value);
            // The conditions are rebuilt from the grid and replace the report's earlier ones.
            rep.Filters = _filter.Filters;
        }

        /// <summary>Shows or hides the options and filters.</summary>
        public void ShowFilter(bool show)
        {
            _options.Visible = show;
            _filter.Visible = show;
        }

        /// <summary>Adds a button to the viewer's tool bar.</summary>
        public void AddTool(string text, Action action)
        {
            _tools.Items.Add(new ToolStripButton(text, null, (o, e) => action()));
        }

        /// <summary>Renders the report slot again and shows its first page.</summary>
        public void RRRefresh()
        {
            // Returns without effect in the options dialog, which has no slot or preview.
            if (_slot == null || _preview == null) return;
            // The slot renders first, so RenderedDocument holds the current output when it is
            // handed to the preview.
            _slot.RenderDocument();
            _preview.Document = _slot.RenderedDocument;
        }
        #endregion

        #region Private methods
        private void PrintReport()
        {
            // The print document takes its pages from the slot. It and the dialog are disposed
            // whether the user prints or cancels.
            using (ReportPrintDocument l_Print = new ReportPrintDocument { Source = _slot })
            using (PrintDialog l_Dialog = new PrintDialog { Document = l_Print, UseEXDialog = true })
            {
                // Printing happens only when the user confirms the print dialog.
                if (l_Dialog.ShowDialog(this) == DialogResult.OK) l_Print.Print();
            }
        }

        /// <summary>Follows the link of the text double-clicked, if it has one.</summary>
        private void Preview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RenderedDocument l_Doc = _preview.Document;
            // Nothing happens without a rendered page or without both link callbacks.
            if (l_Doc == null || l_Doc.Pages.Count == 0 || _linkOf == null || _follow == null) return;
            double l_X, l_Y;
            using (Graphics l_Graphics = _preview.CreateGraphics())
            {
                // The control draws the page 10 pixels in, at its dpi and zoom.
                l_X = (e.X - 10) / (l_Graphics.DpiX / 300D * _preview.Zoom);
                l_Y = (e.Y - 10) / (l_Graphics.DpiY / 300D * _preview.Zoom);
            }
            // The first text on the current page whose box contains the point is used; a click
            // between texts finds none and follows nothing.
            RenderedText l_Text = l_Doc.Pages[_preview.PageIndex].Items.OfType<RenderedText>()
                .FirstOrDefault(t => l_X >= t.X && l_X <= t.X + t.Width && l_Y >= t.Y && l_Y <= t.Y + t.Height);
            // linkOf decides which texts are links; a null or empty result means the text leads
            // nowhere.
            string l_Link = l_Text == null ? null : _linkOf(l_Text.Text);
            if (!string.IsNullOrEmpty(l_Link)) _follow(l_Link);
        }

        private static Control CreateEditor(roParameter param)
        {
            // A date gets a picker whose check box stands for having a value; unchecked means no
            // date, and ReadEditor turns it into null.
            if (param.DataType == typeof(DateTime))
            {
                DateTimePicker l_Date = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Width = 160 };
                // The value is set only when the parameter holds a DateTime; otherwise the picker
                // keeps its own date but starts unchecked.
                if (param.Value is DateTime) l_Date.Value = (DateTime)param.Value;
                l_Date.Checked = param.Value is DateTime;
                return l_Date;
            }
            if (param.DataType == typeof(bool))
                return new CheckBox { Checked = param.Value is bool && (bool)param.Value, AutoSize = true };
            // Every other type is edited as text in the current culture; a null value shows as an
            // empty box.
            return new TextBox { Text = Convert.ToString(param.Value, CultureInfo.CurrentCulture), Width = 200 };
        }

        private static object ReadEditor(roParameter param, Control editor)
        {
            DateTimePicker l_Date = editor as DateTimePicker;
            // Only the date part is returned, so any time of day is dropped.
            if (l_Date != null) return l_Date.Checked ? (object)l_Date.Value.Date : null;
            CheckBox l_Check = editor as CheckBox;
            if (l_Check != null) return l_Check.Checked;
            string l_Text = editor.Text.Trim();
            // Blank or whitespace-only text becomes null.
            if (l_Text.Length == 0) return null;
            if (param.DataType == typeof(int))
            {
                int l_Number;
                // For int parameters "12" gives 12, and text that does not parse, such as "12a",
                // gives null; other types keep the trimmed text as a string.
                return int.TryParse(l_Text, out l_Number) ? (object)l_Number : null;
            }
            return l_Text;
        }
        #endregion
    }

    /// <summary>
    /// The column filters of the report dialog: one line per condition (column, comparison, value,
    /// second value for "between").
    /// </summary>
    public class ReportFilterControl : UserControl
    {
        #region Variable declarations
        private readonly DataGridView _grid = new DataGridView();
        private readonly DataGridViewComboBoxColumn _colColumn = new DataGridViewComboBoxColumn();
        private readonly DataGridViewComboBoxColumn _colOperator = new DataGridViewComboBoxColumn();
        /// <summary>
        /// The columns offered, kept so a chosen caption can be mapped back to its column; the
        /// first column with that caption wins.
        /// </summary>
        private readonly List<rrTableColumn> _columns = new List<rrTableColumn>();

        /// <summary>
        /// Pairs each comparison with its text in the grid; conditions are converted both ways by
        /// matching this text.
        /// </summary>
        private static readonly KeyValuePair<rrFilterComparisionOperator, string>[] OPERATORS =
        {
            new KeyValuePair<rrFilterComparisionOperator, string>(rrFilterComparisionOperator.EqualTo, "equal to"),
            new KeyValuePair<rrFilterComparisionOperator, string>(rrFilterComparisionOperator.NotEqualTo, "not equal to"),
            new KeyValuePair<rrFilterComparisionOperator, string>(rrFilterComparisionOperator.Contains, "contains"),
            new KeyValuePair<rrFilterComparisionOperator, string>(rrFilterComparisionOperator.StartsWith, "starts with"),
            new KeyValuePair<rrFilterComparisionOperator, string>(rrFilterComparisionOperator.Between, "between")
        };
        #endregion

        #region Constructor
        /// <summary>Creates an empty filter list.</summary>
        public ReportFilterControl()
        {
            _colColumn.HeaderText = "Column";
            _colColumn.Width = 160;
            _colOperator.HeaderText = "Comparison";
            // The combo shows only the display texts; Filters maps them back to operators.
            _colOperator.Items.AddRange(OPERATORS.Select(o => (object)o.Value).ToArray());
            _grid.Columns.Add(_colColumn);
            _grid.Columns.Add(_colOperator);
            _grid.Columns.Add("Value", "Value");
            _grid.Columns.Add("Value2", "And");
            _grid.Dock = DockStyle.Fill;
            // The empty new row lets the user add conditions; Filters skips it.
            _grid.AllowUserToAddRows = true;
            Controls.Add(_grid);
        }
        #endregion

        #region Properties
        /// <summary>The conditions entered (lines without a column or a value are left out).</summary>
        public rrFilterConditions Filters
        {
            get
            {
                rrFilterConditions l_Filters = new rrFilterConditions();
                foreach (DataGridViewRow l_Row in _grid.Rows)
                {
                    if (l_Row.IsNewRow) continue;
                    // Cells 0 to 3 are column, comparison, value and second value, in the order
                    // the constructor adds them; the column is found by its caption.
                    rrTableColumn l_Col = _columns.FirstOrDefault(c => c.Caption == Convert.ToString(l_Row.Cells[0].Value));
                    string l_Value = Convert.ToString(l_Row.Cells[2].Value);
                    if (l_Col == null || string.IsNullOrEmpty(l_Value)) continue;
                    // A comparison text that matches no entry, such as an empty cell, gives the
                    // Key of a default pair, which is the enum's default value.
                    rrFilterComparisionOperator l_Op = OPERATORS.FirstOrDefault(o => o.Value == Convert.ToString(l_Row.Cells[1].Value)).Key;
                    string l_Value2 = Convert.ToString(l_Row.Cells[3].Value);
                    // An empty second value is passed as null; both values are converted by the
                    // column's type.
                    l_Filters.Add(new rrFilterCondition(l_Col, l_Op, ToValue(l_Col, l_Value), string.IsNullOrEmpty(l_Value2) ? null : ToValue(l_Col, l_Value2)));
                }
                return l_Filters;
            }
        }
        #endregion

        #region Public methods
        /// <summary>The columns a condition may be set on.</summary>
        public void SetColumns(IEnumerable<rrTableColumn> columns)
        {
            _columns.Clear();
            _columns.AddRange(columns);
            _colColumn.Items.Clear();
            // The items are the captions, so only columns set here can be chosen.
            _colColumn.Items.AddRange(_columns.Select(c => (object)c.Caption).ToArray());
        }

        /// <summary>Shows conditions already set.</summary>
        public void SetFilters(rrFilterConditions filters)
        {
            // The grid is cleared even when filters is null, which leaves it empty.
            _grid.Rows.Clear();
            if (filters == null) return;
            foreach (object l_Item in filters)
            {
                rrFilterCondition l_Cond = l_Item as rrFilterCondition;
                // Skips items that are not rrFilterCondition, have no column, or name a caption
                // that SetColumns did not offer.
                if (l_Cond == null || l_Cond.Column == null || !_colColumn.Items.Contains(l_Cond.Column.Caption)) continue;
                // An operator without a display text is shown as the first entry, "equal to".
                string l_Op = OPERATORS.FirstOrDefault(o => o.Key == l_Cond.Operator).Value ?? OPERATORS[0].Value;
                // Values are shown as text; a null second value shows as an empty cell.
                _grid.Rows.Add(l_Cond.Column.Caption, l_Op, Convert.ToString(l_Cond.Value), Convert.ToString(l_Cond.Value2));
            }
        }
        #endregion

        #region Private methods
        private static object ToValue(rrTableColumn column, string text)
        {
            // Only date and ptNegative columns are parsed, in the current culture; text that fails
            // to parse, such as "tomorrow" for a date, stays a string.
            if (column.Type == rrTableColumnType.ptDateTime)
            {
                DateTime l_Date;
                if (DateTime.TryParse(text, out l_Date)) return l_Date;
            }
            else if (column.Type == rrTableColumnType.ptNegative)
            {
                double l_Number;
                if (double.TryParse(text, out l_Number)) return l_Number;
            }
            return text;
        }
        #endregion
    }
}
