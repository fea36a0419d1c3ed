using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The filter dialog of the lists: the user builds conditions (column, comparison, value) on
    /// the list's columns; OK hands them back in <see cref="Filters"/>.
    /// </summary>
    public class frmFilter : Form
    {
        #region Fields
        private readonly ComboBox cmbColumn;
        private readonly ComboBox cmbOperator;
        private readonly TextBox txtValue;
        private readonly ListBox lstConditions;
        private readonly Button cmdAdd;
        private readonly Button cmdRemove;
        private readonly Button cmdOK;
        private readonly Button cmdCancel;
        private rrFilterConditions _filters = new rrFilterConditions();

        private static readonly rrFilterComparisionOperator[] OPERATORS =
        {
            rrFilterComparisionOperator.Equal, rrFilterComparisionOperator.NotEqual,
            rrFilterComparisionOperator.GreaterThan, rrFilterComparisionOperator.GreaterEqual,
            rrFilterComparisionOperator.LessThan, rrFilterComparisionOperator.LessEqual,
            rrFilterComparisionOperator.StartsWith, rrFilterComparisionOperator.Contains,
            rrFilterComparisionOperator.IsNull, rrFilterComparisionOperator.IsNotNull
        };
        private static readonly string[] OPERATOR_TEXT =
        {
            "=", "<>", ">", ">=", "<", "<=", "starts with", "contains", "is empty", "is not empty"
        };
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the dialog.
        /// </summary>
        public frmFilter()
        {
            Text = AppResource.LBL_FILTER;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(470, 300);

            cmbColumn = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 10), Width = 160 };
            cmbOperator = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(176, 10), Width = 100 };
            cmbOperator.Items.AddRange(OPERATOR_TEXT);
            cmbOperator.SelectedIndex = 0;
            txtValue = new TextBox { Location = new Point(282, 10), Width = 100 };
            cmdAdd = new Button { Text = AppResource.CMD_ADD, Location = new Point(388, 9), Width = 72 };
            cmdAdd.Click += new EventHandler(cmdAdd_Click);
            lstConditions = new ListBox { Location = new Point(10, 42), Size = new Size(372, 210) };
            cmdRemove = new Button { Text = AppResource.ATN_Delete, Location = new Point(388, 42), Width = 72 };
            cmdRemove.Click += new EventHandler(cmdRemove_Click);
            cmdOK = new Button { Text = AppResource.CMD_OK, Location = new Point(306, 264), Width = 75, DialogResult = DialogResult.OK };
            cmdCancel = new Button { Text = AppResource.CMD_CANCEL, Location = new Point(386, 264), Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { cmbColumn, cmbOperator, txtValue, cmdAdd, lstConditions, cmdRemove, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }
        #endregion

        #region Properties
        /// <summary>The conditions the user set.</summary>
        public rrFilterConditions Filters
        {
            get { return _filters; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Prepares the dialog on the columns of <paramref name="table"/> with the conditions of
        /// <paramref name="filters"/>; <paramref name="column"/> is chosen first. False when the
        /// table has no column to filter on.
        /// </summary>
        public bool Init(rrFilterConditions filters, rrTable table, string column)
        {
            cmbColumn.Items.Clear();
            if (table != null)
                foreach (rrTableColumn l_Col in table.Columns)
                    if (!l_Col.ColNotDisplayble)
                        cmbColumn.Items.Add(l_Col);
            if (cmbColumn.Items.Count == 0 && !string.IsNullOrEmpty(column))
                cmbColumn.Items.Add(new rrTableColumn(column, column, rrTableColumnType.rrStringType));
            if (cmbColumn.Items.Count == 0)
                return false;
            cmbColumn.SelectedIndex = 0;
            for (int i = 0; i < cmbColumn.Items.Count; i++)
                if (string.Equals(((rrTableColumn)cmbColumn.Items[i]).Name, column, StringComparison.OrdinalIgnoreCase))
                    cmbColumn.SelectedIndex = i;
            _filters = filters == null ? new rrFilterConditions() : filters.Copy();
            ShowConditions();
            return true;
        }

        /// <summary>
        /// Same as <see cref="Init(rrFilterConditions, rrTable, string)"/>, table first.
        /// </summary>
        public bool Init(rrTable table, rrFilterConditions filters, string column)
        {
            return Init(filters, table, column);
        }

        private void ShowConditions()
        {
            lstConditions.Items.Clear();
            foreach (rrFilterCondition l_Cond in _filters)
                lstConditions.Items.Add(l_Cond);
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            rrTableColumn l_Col = cmbColumn.SelectedItem as rrTableColumn;
            if (l_Col == null || cmbOperator.SelectedIndex < 0) return;
            rrFilterComparisionOperator l_Op = OPERATORS[cmbOperator.SelectedIndex];
            object l_Value = null;
            if (l_Op != rrFilterComparisionOperator.IsNull && l_Op != rrFilterComparisionOperator.IsNotNull)
            {
                if (!TryValue(l_Col, txtValue.Text.Trim(), out l_Value))
                {
                    GlobalRMS.HandleValidation(AppResource.LBL_FILTER + ": " + txtValue.Text);
                    txtValue.Focus();
                    return;
                }
            }
            _filters.Add(new rrFilterCondition(l_Col, l_Op, l_Value));
            txtValue.Clear();
            ShowConditions();
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            rrFilterCondition l_Cond = lstConditions.SelectedItem as rrFilterCondition;
            if (l_Cond == null) return;
            _filters.Remove(l_Cond);
            ShowConditions();
        }

        private static bool TryValue(rrTableColumn column, string text, out object value)
        {
            value = text;
            if (column.IsDate)
            {
                DateTime l_Date;
                bool l_Ok = DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out l_Date);
                value = l_Date;
                return l_Ok;
            }
            if (column.IsBoolean)
            {
                value = text == "1" || text.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
                return true;
            }
            if (column.Type == rrTableColumnType.Integer)
            {
                int l_Int;
                bool l_Ok = int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out l_Int);
                value = l_Int;
                return l_Ok;
            }
            return text.Length > 0;
        }
        #endregion
    }
}
