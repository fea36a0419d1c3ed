using System;
using System.Windows.Forms;
using MELDADEX.RMS.DB;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>
    /// The logon of a cashier: the logon dialog asks the cashier number and password and checks
    /// them against the host's Cashier table.
    /// </summary>
    public static class LoginManagement
    {
        #region Variables
        /// <summary>Wrong passwords allowed before the dialog closes with Cancel.</summary>
        public const int MAX_ATTEMPTS = 3;
        #endregion

        #region Property
        /// <summary>The cashier who logged on last (null before).</summary>
        public static CashierModel Cashier { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the logon dialog. OK once a cashier logged on; Retry when the user wants to change
        /// the connection settings; Cancel otherwise. When the owner logs cashiers on itself
        /// (ILogon), it checks the number and password; else they are checked here.
        /// </summary>
        public static DialogResult Logon(object owner, string appName, string version, SessionRMS session)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            using (frmLogon l_Dlg = new frmLogon(owner as ILogon, session))
            {
                l_Dlg.Text = appName + " " + version + " - Logon";
                DialogResult l_Res = l_Dlg.ShowDialog();
                if (l_Res == DialogResult.OK)
                    Cashier = l_Dlg.Cashier;
                return l_Res;
            }
        }

        /// <summary>
        /// Checks the number and password (through the owner when it logs cashiers on itself);
        /// the cashier when they match, else null.
        /// </summary>
        public static CashierModel Check(ILogon logon, SessionRMS session, string number, string password)
        {
            CashierModel l_Cashier = CashierLogon.Verify(session.ConnectionString, number, password);
            if (l_Cashier == null)
                return null;
            if (logon != null && logon.Logon(number, password) != LogonResult.Ok)
                return null;
            return l_Cashier;
        }
        #endregion
    }

    /// <summary>The logon dialog: cashier number and password, with OK, Settings and Cancel.</summary>
    public class frmLogon : Form
    {
        #region Variables
        private readonly ILogon _logon;
        private readonly SessionRMS _session;
        private readonly TextBox txtNumber = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly Label lblMessage = new Label();
        private readonly Button cmdOK = new Button();
        private readonly Button cmdSettings = new Button();
        private readonly Button cmdCancel = new Button();
        private int _attempts;
        #endregion

        #region Constructor
        /// <summary>The dialog over the session's database.</summary>
        public frmLogon(ILogon logon, SessionRMS session)
        {
            _logon = logon;
            _session = session;
            Text = "Logon";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(330, 150);
            Controls.Add(new Label { Text = "&Cashier:", Location = new System.Drawing.Point(12, 15), Size = new System.Drawing.Size(80, 20) });
            Controls.Add(new Label { Text = "&Password:", Location = new System.Drawing.Point(12, 45), Size = new System.Drawing.Size(80, 20) });
            txtNumber.Location = new System.Drawing.Point(100, 12);
            txtNumber.Size = new System.Drawing.Size(215, 20);
            txtPassword.Location = new System.Drawing.Point(100, 42);
            txtPassword.Size = new System.Drawing.Size(215, 20);
            txtPassword.UseSystemPasswordChar = true;
            lblMessage.Location = new System.Drawing.Point(12, 75);
            lblMessage.Size = new System.Drawing.Size(303, 30);
            lblMessage.ForeColor = System.Drawing.Color.Firebrick;
            cmdOK.Text = "OK";
            cmdOK.Location = new System.Drawing.Point(80, 112);
            cmdOK.Click += cmdOK_Click;
            cmdSettings.Text = "&Settings...";
            cmdSettings.Location = new System.Drawing.Point(160, 112);
            cmdSettings.DialogResult = DialogResult.Retry;
            cmdCancel.Text = "Cancel";
            cmdCancel.Location = new System.Drawing.Point(240, 112);
            cmdCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtNumber, txtPassword, lblMessage, cmdOK, cmdSettings, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }
        #endregion

        #region Property
        /// <summary>Cashier number entered.</summary>
        public string Number
        {
            get { return txtNumber.Text; }
            set { txtNumber.Text = value; }
        }

        /// <summary>Password entered.</summary>
        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        /// <summary>The cashier who logged on (null before).</summary>
        public CashierModel Cashier { get; private set; }

        /// <summary>Message shown after a refused logon.</summary>
        public string Message
        {
            get { return lblMessage.Text; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Logs on with the number and password entered: closes the dialog with OK when they match.
        /// After MAX_ATTEMPTS refusals the dialog closes with Cancel.
        /// </summary>
        public bool TryLogon()
        {
            try
            {
                Cashier = LoginManagement.Check(_logon, _session, txtNumber.Text, txtPassword.Text);
            }
            catch (Exception ex)
            {
                lblMessage.Text = ExceptionMng.GetText(ex);
                return false;
            }
            if (Cashier != null)
            {
                DialogResult = DialogResult.OK;
                return true;
            }
            _attempts++;
            lblMessage.Text = "The cashier number or the password is wrong.";
            txtPassword.Text = string.Empty;
            if (_attempts >= LoginManagement.MAX_ATTEMPTS)
                DialogResult = DialogResult.Cancel;
            return false;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            TryLogon();
        }
        #endregion
    }
}
