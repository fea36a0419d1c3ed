using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.APP.Common.Helper;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>
    /// Keeps the program's own tables in step with the program: installs them on a database that
    /// has none, upgrades them when the program is newer, and stamps the version.
    /// </summary>
    public static class DbManagement
    {
        #region Check
        /// <summary>
        /// Installs or upgrades the program's tables when the database is behind the program.
        /// With restricted (a cashier without administrator rights) a database newer than the
        /// program stops the start; otherwise the user is warned. True when anything was installed.
        /// </summary>
        public static bool Check(SessionRMS session, bool restricted, AppDb db)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            if (db == null)
                throw new ArgumentNullException("db");
            DataAccess l_Da = new DataAccess(session.ConnectionString);
            bool l_Installed = RMSPOP.DB.DataAccess.TableExists(session.ConnectionString, "RR_Application");
            int l_Version = l_Installed ? l_Da.GetCurrentDbVersion(db) : 0;
            if (l_Installed && l_Version > db.AppVersion)
            {
                string l_Msg = "The database is at version " + l_Version + ", newer than this program (" + db.AppVersion + ").";
                if (restricted)
                    throw new ValidationException(l_Msg + " Ask the administrator to update the program.");
                MessageBox.Show(l_Msg, db.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (l_Installed && l_Version == db.AppVersion)
                return false;
            Install(session, db, l_Installed);
            return true;
        }

        /// <summary>
        /// Runs every install script in one transaction and stamps the program's version. On a
        /// database that had the tables (an upgrade), the compatibility level is raised first and the
        /// cashiers' privileges are repaired with the scripts. Nothing is kept when a script fails.
        /// </summary>
        public static void Install(SessionRMS session, AppDb db, bool upgrade)
        {
            if (upgrade)
            {
                SqlHelper.ExecuteNonQuery(session.ConnectionString, CommandType.Text,
                    "IF (SELECT compatibility_level FROM sys.databases WHERE name = @Name) < 100 "
                    + "ALTER DATABASE [" + session.ConnectionParam.Database.Replace("]", "]]") + "] SET COMPATIBILITY_LEVEL = 100",
                    new SqlParameter("@Name", SqlDbType.NVarChar, 128) { Value = session.ConnectionParam.Database });
            }
            DataAccess l_Da = new DataAccess(session.ConnectionString);
            using (SqlConnection l_Cn = new SqlConnection(session.ConnectionString))
            {
                l_Cn.Open();
                SqlTransaction l_Trn = l_Cn.BeginTransaction();
                try
                {
                    foreach (AppDb.AppDbAction l_Action in db.GetActionList_Install())
                        DbAction.ExecuteScript(l_Action.Command, l_Trn);
                    if (upgrade)
                        new LegacyCashierPrivilegesResovler().RepairAllCashierPrivileges(l_Cn, l_Trn);
                    l_Da.SetCurrentDbVersion(db, db.AppVersion, l_Trn);
                    l_Trn.Commit();
                }
                catch
                {
                    if (l_Trn.Connection != null)
                        l_Trn.Rollback();
                    throw;
                }
            }
        }
        #endregion

        #region Admin
        /// <summary>Shows the database administration of the program's tables; true when it changed them.</summary>
        public static bool ShowAdmin(SessionRMS session, AppDb db)
        {
            return ShowAdmin(session, db == null ? string.Empty : db.Name, db);
        }

        /// <summary>
        /// Shows the database administration of the program's tables; without a session (before
        /// logon) it works on the database of the kept settings. True when it changed the tables.
        /// </summary>
        public static bool ShowAdmin(SessionRMS session, string appName, AppDb db)
        {
            if (session == null)
            {
                RmsAppConfig l_Config = ConfigManagement.ReadConfig(appName);
                if (!RMSPOP.DB.DataAccess.TestConnection(l_Config.Database))
                {
                    if (!ConfigManagement.ShowSetup(appName))
                        return false;
                    l_Config = ConfigManagement.ReadConfig(appName);
                }
                session = new SessionRMS(l_Config.Database);
            }
            using (frmDbAdmin l_Dlg = new frmDbAdmin(session, db))
            {
                l_Dlg.ShowDialog();
                return l_Dlg.Changed;
            }
        }
        #endregion
    }
}
