using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.UserControls
{
    /// <summary>
    /// A caption and a text box for one default of item creation (store configuration): the
    /// value, an optional mask, and whether it is a code.
    /// </summary>
    public class ctlMaskButton : UserControl
    {
        private readonly Label _caption = new Label();
        private readonly TextBox _text = new TextBox();
        private readonly Button _button = new Button();
        private Func<string, string> _maskEditor;

        public ctlMaskButton()
        {
            _button.Text = "...";
            _button.Width = 24;
            _button.Dock = DockStyle.Right;
            _button.Enabled = false;
            _button.Click += (s, e) =>
            {
                if (_maskEditor != null)
                    _text.Text = _maskEditor(_text.Text) ?? _text.Text;
            };
            Controls.Add(_button);
            _caption.AutoSize = false;
            _caption.Dock = DockStyle.Left;
            _caption.Width = 140;
            _caption.TextAlign = ContentAlignment.MiddleLeft;
            _text.Dock = DockStyle.Fill;
            Controls.Add(_text);
            Controls.Add(_caption);
            Height = 24;
        }

        /// <summary>Caption of the line.</summary>
        public string Caption { get { return _caption.Text; } set { _caption.Text = value ?? string.Empty; } }

        /// <summary>True when the value is a code (upper case).</summary>
        public bool Code
        {
            get { return _text.CharacterCasing == CharacterCasing.Upper; }
            set { _text.CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal; }
        }

        /// <summary>Mask of the value (kept; "" or null for none).</summary>
        public string Mask { get; set; }

        /// <summary>True when the button stands right of the text (else left of it).</summary>
        public bool ButtonRight
        {
            get { return _button.Dock == DockStyle.Right; }
            set { _button.Dock = value ? DockStyle.Right : DockStyle.Left; }
        }

        /// <summary>
        /// Gives the editor the button opens: it takes the current value and returns the new one.
        /// </summary>
        public void SetMaskEditor(Func<string, string> maskEditor)
        {
            _maskEditor = maskEditor;
            _button.Enabled = maskEditor != null;
        }

        /// <summary>What the line accepts.</summary>
        public ControlLine.EnumOnt type { get; set; }

        /// <summary>The value entered (null when empty).</summary>
        public object GetText { get { return _text.Text.Length == 0 ? null : _text.Text; } }

        /// <summary>Sets the value.</summary>
        public string SetText { set { _text.Text = value ?? string.Empty; } }
    }

    /// <summary>
    /// The list of item profiles (store configuration; table MELDADEX_ItemProfile when the
    /// database has it).
    /// </summary>
    public class ctlItemProfile : UserControl
    {
        private readonly UltraGrid _grid = new UltraGrid();

        public ctlItemProfile()
        {
            _grid.Dock = DockStyle.Fill;
            Controls.Add(_grid);
        }

        /// <summary>The grid of the profiles.</summary>
        public UltraGrid UltraGrid { get { return _grid; } }

        /// <summary>Reads the item profiles into the grid.</summary>
        public void LoadItemProfile()
        {
            DataTable t = new DataTable();
            if (MELDADEX.POP.BO.BusinessRule.Current != null)
            {
                using (SqlConnection cn = new SqlConnection(MELDADEX.POP.BO.BusinessRule.Current.Session.ConnectionString))
                {
                    cn.Open();
                    if (SqlHelper.ExecuteScalar(cn, CommandType.Text, "SELECT OBJECT_ID('MELDADEX_ItemProfile')") is int)
                        t = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT ID, Code, Description FROM MELDADEX_ItemProfile ORDER BY Code").Tables[0];
                }
            }
            _grid.DataSource = t;
        }
    }

    /// <summary>
    /// The licence of the head-office connection. No key passes the licence service here, so
    /// there is no local licence.
    /// </summary>
    public class RMHCLicense
    {
        private static readonly RMHCLicense _instance = new RMHCLicense();

        /// <summary>The licence.</summary>
        public static RMHCLicense Instance { get { return _instance; } }

        /// <summary>The licence stored on this machine (null: none).</summary>
        public object GetLocalLicense()
        {
            return null;
        }
    }
}
