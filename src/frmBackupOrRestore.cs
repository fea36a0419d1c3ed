/*
 * Runs a SQL Server BACKUP DATABASE statement for the configured database as soon as the dialog is
 * first shown, and writes the status into a label before and after. The work runs on the UI thread
 * inside OnShown, so the dialog stays unresponsive until the statement returns and the Close
 * button is enabled.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP
{
    /// <summary>
    /// Backs the store database of the program's connection settings up to a file on the database
    /// server when shown, and tells how it went.
    /// </summary>
    public class frmBackupOrRestore : Form
    {
        /// <summary>
        /// Both the database name and the file are parameters. WITH INIT overwrites the backup sets
        /// already in the file, and the path refers to the database server's disk, not the
        /// client's.
        /// </summary>
        private const string SQL_BACKUP = "BACKUP DATABASE @Database TO DISK = @File WITH INIT";
        private const string MSG_RUNNING = "Backing up the database {0} to {1} ...";
        private const string MSG_DONE = "The database {0} was backed up to {1}.";
        private const string MSG_FAILED = "The database {0} could not be backed up: {1}";

        private readonly RmsAppConfig _config;
        private readonly string _fileName;
        private Label lblStatus;
        private Button cmdClose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A backup of the database of <paramref name="config"/> into <paramref name="fileName"/>,
        /// over <paramref name="owner"/> (none when null).
        /// </summary>
        public frmBackupOrRestore(Form owner, RmsAppConfig config, string fileName)
        {
            _config = config;
            _fileName = fileName;
            InitializeComponent();
            if (owner != null)
                Owner = owner;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            string l_Database = _config.Database.Database;
            lblStatus.Text = string.Format(MSG_RUNNING, l_Database, _fileName);
            // Refresh paints the running message now, because the UI thread stays busy until the
            // backup returns.
            Refresh();
            try
            {
                using (SqlConnection l_Cn = new SqlConnection(_config.Database.ConnectionString))
                {
                    l_Cn.Open();
                    using (SqlCommand l_Cmd = new SqlCommand(SQL_BACKUP, l_Cn))
                    {
                        // Zero removes the command time limit, so a large backup is not cut off
                        // after the default 30 seconds.
                        l_Cmd.CommandTimeout = 0;
                        l_Cmd.Parameters.Add(new SqlParameter("@Database", l_Database));
                        l_Cmd.Parameters.Add(new SqlParameter("@File", _fileName));
                        l_Cmd.ExecuteNonQuery();
                    }
                }
                lblStatus.Text = string.Format(MSG_DONE, l_Database, _fileName);
            }
            catch (SqlException ex)
            {
                // Only SQL errors are caught here. The message then shows the server's error text
                // in place of the file name.
                lblStatus.Text = string.Format(MSG_FAILED, l_Database, ex.Message);
            }
            // Enabled whether the backup succeeded or failed with a SQL error; its DialogResult is
            // OK in either case.
            cmdClose.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.cmdClose = new Button();
            this.SuspendLayout();
            this.lblStatus.Location = new System.Drawing.Point(16, 16);
            this.lblStatus.Size = new System.Drawing.Size(420, 60);
            this.lblStatus.Name = "lblStatus";
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = AppResource.CMD_CLOSE;
            this.cmdClose.Location = new System.Drawing.Point(348, 86);
            this.cmdClose.Size = new System.Drawing.Size(88, 26);
            this.cmdClose.DialogResult = DialogResult.OK;
            this.cmdClose.Enabled = false;
            this.AcceptButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(452, 124);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmBackupOrRestore";
            this.Text = "Backup";
            this.ResumeLayout(false);
        }
    }
}
