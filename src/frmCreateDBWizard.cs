using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.POP.BO;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP
{
    /// <summary>
    /// Creates a new database for the program: asks for its name on the server of the program's
    /// connection settings, creates it there and installs the program's own tables in it with the
    /// install scripts of <see cref="BusinessRule.DbAdm"/>. OK closes the wizard once the database
    /// is made; the connection settings stay as they are.
    /// </summary>
    public class frmCreateDBWizard : frmSimpleDialog
    {
        #region ATTRIBUTES
        private const string TITLE = "Create Database";
        private const string MSG_NAME = "Enter a database name of letters, digits and underscores, starting with a letter.";
        private const string MSG_EXISTS = "The database {0} already exists on {1}.";
        private const string MSG_CREATED = "The database {0} was created on {1} with the program's tables.";
        private const string MSG_FAILED = "The database {0} could not be created: {1}";
        private static readonly Regex DB_NAME = new Regex(@"^[A-Za-z][A-Za-z0-9_]{0,99}$");
        private readonly DbConnectionParam _server;
        private UltraTextEditor txtServer;
        private UltraTextEditor txtDatabase;
        #endregion

        /// <summary>A wizard on the server of the program's connection settings.</summary>
        public frmCreateDBWizard()
            : this(ConfigManagement.ReadConfig(BusinessRule.Const.REG_APP_NAME).Database)
        {
        }

        /// <summary>A wizard on the server of the settings <paramref name="server"/>.</summary>
        public frmCreateDBWizard(DbConnectionParam server)
        {
            _server = server ?? new DbConnectionParam();
            Text = TITLE;
            txtServer = AddField("Server:", new UltraTextEditor { Name = "txtServer", ReadOnly = true, Text = _server.Server });
            txtDatabase = AddField("New database name:", new UltraTextEditor { Name = "txtDatabase", MaxLength = 100 });
            cmdOK.Text = "Create";
        }

        #region PROPERTIES
        /// <summary>The settings of the database made (null until it is).</summary>
        public DbConnectionParam Created { get; private set; }
        #endregion

        #region Create
        /// <summary>
        /// Creates the database <paramref name="name"/> on the server and installs the program's
        /// tables in it; false (with the reason in <paramref name="message"/>) when the name is not
        /// valid or taken.
        /// </summary>
        public bool CreateDatabase(string name, out string message)
        {
            name = (name ?? string.Empty).Trim();
            if (!DB_NAME.IsMatch(name))
            {
                message = MSG_NAME;
                return false;
            }
            object l_Count = SqlHelper.ExecuteScalar(_server.ConnectionString, CommandType.Text,
                "SELECT COUNT(*) FROM sys.databases WHERE name = @Name", new SqlParameter("@Name", name));
            if (Convert.ToInt32(l_Count) > 0)
            {
                message = string.Format(MSG_EXISTS, name, _server.Server);
                return false;
            }
            // The name was checked above: CREATE DATABASE takes no parameter for it.
            SqlHelper.ExecuteNonQuery(_server.ConnectionString, CommandType.Text, "CREATE DATABASE [" + name + "]");

            DbConnectionParam l_New = new DbConnectionParam
            {
                Server = _server.Server,
                Database = name,
                User = _server.User,
                Password = _server.Password,
                Timeout = _server.Timeout
            };
            DbManagement.Install(new SessionRMS(l_New), BusinessRule.DbAdm, false);
            Created = l_New;
            message = string.Format(MSG_CREATED, name, _server.Server);
            return true;
        }

        protected override bool Accept()
        {
            string l_Message;
            bool l_Done;
            Cursor = Cursors.WaitCursor;
            try
            {
                l_Done = CreateDatabase(txtDatabase.Text, out l_Message);
            }
            catch (SqlException ex)
            {
                l_Done = false;
                l_Message = string.Format(MSG_FAILED, txtDatabase.Text.Trim(), ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            MessageBox.Show(this, l_Message, TITLE, MessageBoxButtons.OK, l_Done ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            if (!l_Done)
                txtDatabase.Focus();
            return l_Done;
        }
        #endregion
    }
}
