using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The find window of a grid: the user types a text, chooses a column (or all) and finds the
    /// next row whose cell contains the text; that row becomes the grid's active row. The window
    /// stays open beside its form.
    /// </summary>
    public class frmSearch : Form
    {
        #region Fields
        private readonly TextBox txtFind;
        private readonly ComboBox cmbColumn;
        private readonly Button cmdFind;
        private readonly Button cmdClose;
        private UltraGrid _grid;
        private const string ALL_COLUMNS = "*";
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the window.
        /// </summary>
        public frmSearch()
        {
            Text = AppResource.LBL_FIND;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 70);
            txtFind = new TextBox { Location = new Point(8, 8), Width = 200 };
            cmbColumn = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(214, 8), Width = 138 };
            cmdFind = new Button { Text = AppResource.LBL_NEXT, Location = new Point(196, 38), Width = 75 };
            cmdFind.Click += new EventHandler(cmdFind_Click);
            cmdClose = new Button { Text = AppResource.CMD_CLOSE, Location = new Point(277, 38), Width = 75 };
            cmdClose.Click += new EventHandler(cmdClose_Click);
            Controls.AddRange(new Control[] { txtFind, cmbColumn, cmdFind, cmdClose });
            AcceptButton = cmdFind;
            CancelButton = cmdClose;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the grid to search and offers its visible columns.
        /// </summary>
        public void InitGrid(UltraGrid grid)
        {
            _grid = grid;
            cmbColumn.Items.Clear();
            cmbColumn.Items.Add(ALL_COLUMNS);
            if (grid != null && grid.DisplayLayout.Bands.Count > 0)
                foreach (UltraGridColumn l_Col in grid.DisplayLayout.Bands[0].Columns)
                    if (!l_Col.Hidden) cmbColumn.Items.Add(l_Col.Key);
            cmbColumn.SelectedIndex = 0;
        }

        /// <summary>
        /// Makes the next row (after the active one, wrapping round) whose cell contains the text
        /// active; false when no row does.
        /// </summary>
        public bool FindNext()
        {
            string l_Text = txtFind.Text.Trim();
            if (_grid == null || l_Text.Length == 0 || _grid.Rows.Count == 0) return false;
            string l_Column = cmbColumn.SelectedItem as string;
            int l_Start = _grid.ActiveRow == null ? -1 : _grid.Rows.IndexOf(_grid.ActiveRow);
            for (int i = 1; i <= _grid.Rows.Count; i++)
            {
                UltraGridRow l_Row = _grid.Rows[(l_Start + i) % _grid.Rows.Count];
                if (Matches(l_Row, l_Column, l_Text))
                {
                    _grid.ActiveRow = l_Row;
                    return true;
                }
            }
            return false;
        }

        private static bool Matches(UltraGridRow row, string column, string text)
        {
            foreach (UltraGridColumn l_Col in row.Band.Columns)
            {
                if (l_Col.Hidden || (column != ALL_COLUMNS && l_Col.Key != column)) continue;
                if (row.Cells[l_Col.Key].Text.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        private void cmdFind_Click(object sender, EventArgs e)
        {
            if (!FindNext())
                System.Media.SystemSounds.Beep.Play();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Hides the window instead of closing it, so its form can show it again.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
        #endregion
    }
}
