/*
 * Shows the server, the database, the program's version and the version of the program's tables,
 * and installs or upgrades those tables on request. The constructor reads the installed version at
 * once through RefreshInfo. Install calls DbManagement.Install, sets Changed and reads the version
 * again, so the label shows the last read. The Install button wraps Install so that any failure
 * becomes an error message and the dialog stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>
    /// Database administration: shows the version of the program's tables against the program's,
    /// and installs or upgrades them on request.
    /// </summary>
    public class frmDbAdmin : Form
    {
        #region Variables
        private readonly SessionRMS _session;
        /// <summary>
        /// Supplies the program version shown and is passed to both DbManagement.Install and
        /// GetCurrentDbVersion.
        /// </summary>
        private readonly AppDb _db;
        private readonly Label lblInfo = new Label();
        private readonly Button cmdInstall = new Button();
        private readonly Button cmdClose = new Button();
        #endregion

        #region Constructor
        /// <summary>The administration of the program's tables on the session's database.</summary>
        public frmDbAdmin(SessionRMS session, AppDb db)
        {
            _session = session;
            _db = db;
            Text = "Database Administration";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(380, 150);
            lblInfo.Location = new Point(12, 12);
            lblInfo.Size = new Size(356, 90);
            cmdInstall.Text = "&Install / Upgrade";
            cmdInstall.Location = new Point(12, 112);
            cmdInstall.Size = new Size(120, 25);
            cmdInstall.Click += cmdInstall_Click;
            cmdClose.Text = "Close";
            cmdClose.Location = new Point(293, 112);
            cmdClose.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblInfo, cmdInstall, cmdClose });
            CancelButton = cmdClose;
            // The database is read here, so an error reaching it comes out of the constructor and
            // no form is made.
            RefreshInfo();
        }
        #endregion

        #region Property
        /// <summary>True once the tables were installed or upgraded.</summary>
        public bool Changed { get; private set; }
        #endregion

        #region Methods
        /// <summary>Installs or upgrades the program's tables; true when it did.</summary>
        public bool Install()
        {
            // Whether RR_Application already exists decides between an upgrade and a fresh
            // install.
            bool l_Upgrade = RMSPOP.DB.DataAccess.TableExists(_session.ConnectionString, "RR_Application");
            DbManagement.Install(_session, _db, l_Upgrade);
            // Reached only when DbManagement.Install returned without throwing; failures come out
            // as exceptions, which is why the method never returns false.
            Changed = true;
            RefreshInfo();
            return true;
        }

        private void RefreshInfo()
        {
            // A version of 0 is shown as "not installed".
            int l_Version = new DataAccess(_session.ConnectionString).GetCurrentDbVersion(_db);
            lblInfo.Text = "Server: " + _session.ConnectionParam.Server + Environment.NewLine
                + "Database: " + _session.ConnectionParam.Database + Environment.NewLine
                + "Program version: " + _db.AppVersion + Environment.NewLine
                + "Database version: " + (l_Version == 0 ? "not installed" : l_Version.ToString());
        }

        private void cmdInstall_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Install();
                MessageBox.Show(this, "The program's tables are installed.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // ExceptionMng.GetText supplies the error text shown; the exception goes no
                // further than this handler.
                MessageBox.Show(this, ExceptionMng.GetText(ex), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether Install succeeded or threw, so the wait cursor never stays on.
                Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
