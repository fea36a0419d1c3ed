/*
 * A modal dialog for the store database connection that edits a private copy of the settings
 * passed in. Param builds a new settings object from that copy, with the four text boxes laid over
 * it. TrySettings checks that server and database are filled in and opens a test connection,
 * leaving any failure text in LastError. Accept and the Test button both use TrySettings and
 * report through message boxes unless ShowMessages is off. OK has no DialogResult of its own, so
 * the dialog closes only when Accept sets one after a working test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>
    /// The setup dialog of the connection to the store database: server, database, user and
    /// password. OK tries the settings first and closes only when the connection opens.
    /// </summary>
    public class frmDbSetup : Form
    {
        #region Variables
        private readonly TextBox txtServer = new TextBox();
        private readonly TextBox txtDatabase = new TextBox();
        private readonly TextBox txtUser = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly Button cmdTest = new Button();
        private readonly Button cmdOK = new Button();
        private readonly Button cmdCancel = new Button();
        private readonly DbConnectionParam _param;
        #endregion

        #region Constructor
        /// <summary>The dialog showing the settings.</summary>
        public frmDbSetup(DbConnectionParam param)
        {
            // A null argument starts from default settings. Cloning leaves the caller's object
            // unchanged whether the dialog is accepted or cancelled.
            _param = (param ?? new DbConnectionParam()).Clone();
            InitializeComponent();
            txtServer.Text = _param.Server;
            txtDatabase.Text = _param.Database;
            txtUser.Text = _param.User;
            txtPassword.Text = _param.Password;
        }

        /// <summary>
        /// Lays out the four caption and box pairs in rows 30 pixels apart and names each box from
        /// its caption; for example "&amp;Database:" trimmed of '&amp;' and ':' gives
        /// "txtDatabase".
        /// </summary>
        private void InitializeComponent()
        {
            Text = "Database Setup";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 190);
            string[] l_Captions = { "&Server:", "&Database:", "&User:", "&Password:" };
            TextBox[] l_Boxes = { txtServer, txtDatabase, txtUser, txtPassword };
            for (int i = 0; i < l_Boxes.Length; i++)
            {
                Label l_Label = new Label { Text = l_Captions[i], Location = new Point(12, 15 + i * 30), Size = new Size(90, 20) };
                l_Boxes[i].Location = new Point(110, 12 + i * 30);
                l_Boxes[i].Size = new Size(235, 20);
                l_Boxes[i].Name = "txt" + l_Captions[i].Trim('&', ':');
                Controls.Add(l_Label);
                Controls.Add(l_Boxes[i]);
            }
            txtPassword.UseSystemPasswordChar = true;
            cmdTest.Text = "&Test";
            cmdTest.Location = new Point(12, 150);
            cmdTest.Click += cmdTest_Click;
            cmdOK.Text = "OK";
            cmdOK.Location = new Point(190, 150);
            cmdOK.Click += cmdOK_Click;
            cmdCancel.Text = "Cancel";
            cmdCancel.Location = new Point(270, 150);
            cmdCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { cmdTest, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }
        #endregion

        #region Property
        /// <summary>The settings as entered.</summary>
        public DbConnectionParam Param
        {
            get
            {
                // Starting from a clone keeps any settings that have no box on the dialog, and
                // every read returns a new object.
                DbConnectionParam l_Param = _param.Clone();
                l_Param.Server = txtServer.Text.Trim();
                l_Param.Database = txtDatabase.Text.Trim();
                l_Param.User = txtUser.Text.Trim();
                // The password is taken exactly as typed, while server, database and user are
                // trimmed.
                l_Param.Password = txtPassword.Text;
                return l_Param;
            }
        }

        /// <summary>Server entered.</summary>
        public string Server
        {
            // Returns the raw, untrimmed text, unlike Param.
            get { return txtServer.Text; }
            set { txtServer.Text = value; }
        }

        /// <summary>Database entered.</summary>
        public string Database
        {
            get { return txtDatabase.Text; }
            set { txtDatabase.Text = value; }
        }

        /// <summary>User entered.</summary>
        public string User
        {
            get { return txtUser.Text; }
            set { txtUser.Text = value; }
        }

        /// <summary>Password entered.</summary>
        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        /// <summary>Message of the last failed try (empty when the last try succeeded).</summary>
        public string LastError { get; private set; } = string.Empty;

        /// <summary>False to keep the dialog from showing message boxes (the failure stays in LastError).</summary>
        public bool ShowMessages { get; set; } = true;
        #endregion

        #region Methods
        /// <summary>Tries the settings entered; true when a connection opens.</summary>
        public bool TrySettings()
        {
            DbConnectionParam l_Param = Param;
            // Checked after trimming, so a server of only spaces counts as empty and no connection
            // is tried.
            if (l_Param.Server.Length == 0 || l_Param.Database.Length == 0)
            {
                LastError = "Enter the server and the database.";
                return false;
            }
            // The previous cursor is restored in finally even when TestConnection throws; such an
            // exception is not caught here and leaves LastError unchanged.
            Cursor l_Old = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (RMSPOP.DB.DataAccess.TestConnection(l_Param))
                {
                    LastError = string.Empty;
                    return true;
                }
                LastError = "Couldn't connect to database " + l_Param.Database + " on " + l_Param.Server + ".";
                return false;
            }
            finally
            {
                Cursor.Current = l_Old;
            }
        }

        /// <summary>Accepts the settings when they work: closes the dialog with OK; true then.</summary>
        public bool Accept()
        {
            if (!TrySettings())
            {
                if (ShowMessages)
                    MessageBox.Show(this, LastError, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Setting DialogResult on a modal form closes it with OK.
            DialogResult = DialogResult.OK;
            return true;
        }

        private void cmdTest_Click(object sender, EventArgs e)
        {
            bool l_Ok = TrySettings();
            if (ShowMessages)
                MessageBox.Show(this, l_Ok ? "The connection works." : LastError, Text, MessageBoxButtons.OK,
                    l_Ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The result is ignored: on failure Accept has already reported the error and the
            // dialog stays open.
            Accept();
        }
        #endregion
    }
}
