/*
 * Saves store settings the way the settings dialogs do, all in one transaction, then checks that a
 * new session load reads them back. The test first prepares its own Settings database, so the
 * changed store name and city never reach the other tests' store.
 */
using System.Data.SqlClient;
using MELDADEX.APP.Resources;
using MELDADEX.Common.Configuration;
using DbManagement = MELDADEX.RMS.AddOn.DbManagement;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.Data
{
    /// <summary>The store settings dialogs save through CommandConfiguration; the next session load reads them back.</summary>
    public class StoreSettingsTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public StoreSettingsTests(StoreServer server)
        {
            _server = server;
        }

        [Fact]
        public void SavedSettingsComeBackWithTheNextSession()
        {
            SessionRMS session = new SessionRMS(new DbConnectionParam { Server = "127.0.0.1," + _server.Port, Database = "Settings", User = "sa", Password = "sa" });
            DbManagement.Check(session, false, new AppDb("POPTEST", 1));
            DataAccess.InitSession(session);
            // The flag is set on the loaded store before its Options2 is copied into the
            // configuration. The next load reads the flag back true while POS_AutomaticShipping
            // stays false, so the flag travels in Options2.
            session.Store.POS_ForceLogonEachSale = true;

            clsConfiguration config = new clsConfiguration { StoreID = session.Store.ID, StoreName = "Corner Shop", StoreCity = "Oslo", Options2 = session.Store.Options2 };
            config.PasswordLength = 8;
            config.ComplexityRequired = true;
            config.useAutonumberConfig = true;
            CommandConfiguration cmd = new CommandConfiguration();
            using (SqlConnection cn = new SqlConnection(session.ConnectionString))
            {
                cn.Open();
                SqlTransaction trn = cn.BeginTransaction();
                cmd.InsertIntoConfiguration(trn, config);
                cmd.InsertPasswordPolicy(trn, config);
                cmd.InsertItemSettings(trn, config);
                cmd.SaveConfigurationExtXmlData(trn, new ConfigurationModelExt { CentralMode = 1, ServerURL = "http://hq.example/sync" });
                trn.Commit();
                // Runs on the same connection after Commit, so it sees the saved autonumber
                // setting.
                Assert.True(cmd.GetStatusUseAutoNumberConfig(cn));
            }

            // A new session on the same connection settings, so nothing loaded earlier is reused.
            SessionRMS next = new SessionRMS(session.ConnectionParam);
            DataAccess.InitSession(next);
            Assert.Equal("Corner Shop", next.Store.Name);
            Assert.Equal("Oslo", next.Store.Address.City);
            Assert.Equal(8, next.Store.PasswordLength);
            Assert.True(next.Store.ComplexityRequired);
            Assert.True(next.Store.POS_ForceLogonEachSale);
            Assert.False(next.Store.POS_AutomaticShipping);
            Assert.Equal("http://hq.example/sync", cmd.GetConfigurationModelExtData().ServerURL);
        }
    }
}
