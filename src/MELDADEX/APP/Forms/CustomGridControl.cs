using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// A titled grid panel with a refresh button and a busy indicator, as the item card shows its
    /// ordering guidance, sales history, order history and KPI data.
    /// </summary>
    public class CustomGridControl : UserControl
    {
        #region Fields
        private readonly Label _header;
        private readonly Button _refresh;
        private readonly Label _indicator;
        private readonly UltraGrid _grid;
        private readonly Panel _top;
        #endregion

        #region Events
        /// <summary>
        /// Raised when the user asks for the data again; the sender is this control.
        /// </summary>
        public event EventHandler onRefreshButonClicked;
        #endregion

        #region Constructors
        /// <summary>
        /// An empty panel.
        /// </summary>
        public CustomGridControl()
        {
            _header = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) };
            _refresh = new Button { Dock = DockStyle.Right, Width = 70, Text = "Refresh" };
            _indicator = new Label { Dock = DockStyle.Right, Width = 90, Text = "Loading...", TextAlign = ContentAlignment.MiddleRight, Visible = false };
            _top = new Panel { Dock = DockStyle.Top, Height = 26 };
            _top.Controls.Add(_header);
            _top.Controls.Add(_indicator);
            _top.Controls.Add(_refresh);
            _grid = new UltraGrid { Dock = DockStyle.Fill };
            Controls.Add(_grid);
            Controls.Add(_top);
            _refresh.Click += Refresh_Click;
        }
        #endregion

        #region Properties
        /// <summary>The grid of the panel.</summary>
        public UltraGrid Grid
        {
            get { return _grid; }
        }

        /// <summary>The refresh button.</summary>
        public Button RefreshButton
        {
            get { return _refresh; }
        }

        /// <summary>Title of the panel.</summary>
        public string HeaderText
        {
            get { return _header.Text; }
            set { _header.Text = value; }
        }

        /// <summary>Data shown by the grid.</summary>
        public object DataSource
        {
            get { return _grid.DataSource; }
            set { _grid.DataSource = value; }
        }
        #endregion

        #region Methods
        /// <summary>Shows that data is being loaded.</summary>
        public void ShowIndicator()
        {
            _indicator.Visible = true;
            _refresh.Enabled = false;
        }

        /// <summary>Shows that loading is done.</summary>
        public void HideIndicator()
        {
            _indicator.Visible = false;
            _refresh.Enabled = true;
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            EventHandler l_Handler = onRefreshButonClicked;
            if (l_Handler != null) l_Handler(this, e);
        }
        #endregion
    }
}
