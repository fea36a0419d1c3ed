/*
 * Turns on the store's advanced order panel option in the database, writes connection settings for
 * the test server under the program's registry key, and runs Global.LoadApp. Handlers answer the
 * logon dialog and read the order count from the process display before pressing OK. The start
 * must succeed with no fault or message, show "0" orders and leave the option set in the session.
 * The finally block restores or removes the registry key and writes a fresh ConfigApp back to the
 * database.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using ConfigApp = MELDADEX.APP.Forms.ConfigApp;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using Microsoft.Win32;
using POP.Tests.OrderJobs;
using Xunit;

namespace POP.Tests.AppJobs
{
    /// <summary>
    /// J04: the start (Global.LoadApp on the connection settings kept under the program's key, the
    /// logon dialog) shows the documents still to process when the store's order options turn the
    /// advanced panel on.
    /// </summary>
    public class StartPanelTests : IClassFixture<LoadedStore>
    {
        private readonly LoadedStore _store;

        public StartPanelTests(LoadedStore store)
        {
            _store = store;
            _store.Load();
        }

        [Fact]
        public void StartShowsTheDocumentsToProcessWhenTheAdvancedPanelIsOn()
        {
            const string app = BusinessRule.Const.REG_APP_NAME;
            using (var cn = new SqlConnection(_store.Server.ConnectionString))
            {
                cn.Open();
                using (SqlTransaction trn = cn.BeginTransaction())
                {
                    // Committed before the start, so the option is in the database when LoadApp
                    // reads the store's options.
                    Global.BRule.DbApp.Config.WriteConfig(new ConfigApp { IsEnableAdvPOP = true }, trn);
                    trn.Commit();
                }
            }

            // The user's own settings are put back afterwards.
            bool kept;
            // Whether the key existed before decides between rewriting the old settings and
            // deleting the key afterwards.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ConfigManagement.GetKeyName(app)))
                kept = key != null;
            RmsAppConfig before = ConfigManagement.ReadConfig(app);
            try
            {
                var config = new RmsAppConfig();
                // The server is given in host-comma-port form with the fixture's port.
                config.Database = new DbConnectionParam { Server = "127.0.0.1," + _store.Server.Port, Database = _store.Server.Database, User = "sa", Password = "sa" };
                ConfigManagement.WriteConfig(app, config);

                string orders = null;
                using (var user = new UserDriver())
                {
                    // Logs on as number 1 with password 1.
                    user.On<frmLogon>(f => { f.Number = "1"; f.Password = "1"; f.TryLogon(); });
                    // Reading lblOrders proves the process display appeared; OK lets the start go
                    // on.
                    user.On<frmProcessdisplay>(f => { orders = f.Controls.Find("lblOrders", true)[0].Text; UserDriver.Press(f, "cmdOK"); });
                    Assert.True(Global.LoadApp());
                    Assert.Null(user.Fault);
                    Assert.Empty(user.Messages);
                }
                // The count is 0 because the fixture store holds no documents to process.
                Assert.Equal("0", orders);
                Assert.True(Global.Session.Config.IsEnableAdvPOP);
            }
            finally
            {
                if (kept)
                    ConfigManagement.WriteConfig(app, before);
                else
                    Registry.CurrentUser.DeleteSubKeyTree(ConfigManagement.GetKeyName(app), false);
                using (var cn = new SqlConnection(_store.Server.ConnectionString))
                {
                    cn.Open();
                    using (SqlTransaction trn = cn.BeginTransaction())
                    {
                        // A fresh ConfigApp is written back so that later tests do not start with
                        // the option this test turned on.
                        Global.BRule.DbApp.Config.WriteConfig(new ConfigApp(), trn);
                        trn.Commit();
                    }
                }
            }
        }
    }
}
