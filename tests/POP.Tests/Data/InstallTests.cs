/*
 * Runs the install check against fresh databases on the shared test server. Each test names its
 * own database, so their installs never meet. A first check runs the install scripts, records the
 * version and returns true. A second check with the same version returns false and leaves the rows
 * in place. A failing script must undo the whole run, and a database stamped with a newer version
 * must be refused.
 */
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.Data
{
    /// <summary>The program's own tables: install scripts run at the start (DbManagement.Check, DbAction.ExecuteScript).</summary>
    public class InstallTests : IClassFixture<StoreServer>
    {
        /// <summary>
        /// The batches are split by GO and go, after CRLF and after a bare LF, so ExecuteScript
        /// meets both spellings and both line endings. Each statement is guarded by OBJECT_ID so
        /// that running it again changes nothing. CREATE VIEW sits inside EXEC because SQL Server
        /// requires it to be alone in its batch.
        /// </summary>
        private const string SCRIPT =
            "IF OBJECT_ID('POT_Note') IS NULL CREATE TABLE [dbo].[POT_Note] ([ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [Text] [nvarchar](50) NOT NULL DEFAULT (''))\r\n"
            + "GO\r\n"
            + "IF OBJECT_ID('POT_NoteVw') IS NULL EXEC ('CREATE VIEW POT_NoteVw AS SELECT ID, Text FROM POT_Note')\r\n"
            + "go\n";

        private readonly StoreServer _server;

        public InstallTests(StoreServer server)
        {
            _server = server;
        }

        private SessionRMS NewSession(string database)
        {
            // Addresses the fixture's server as host,port, the SQL Server client syntax, and opens
            // the named database.
            return new SessionRMS(new DbConnectionParam { Server = "127.0.0.1," + _server.Port, Database = database, User = "sa", Password = "sa" });
        }

        [Fact]
        public void FirstStartInstallsTheTablesAndTheSecondKeepsThem()
        {
            SessionRMS session = NewSession("FirstStart");
            AppDb db = new AppDb("POPTEST", 3).AddInstall("notes", SCRIPT);

            // True on the first start: the notes script ran and version 3 is recorded.
            Assert.True(DbManagement.Check(session, true, db));
            Assert.True(MELDADEX.RMSPOP.DB.DataAccess.TableExists(session.ConnectionString, "POT_Note"));
            Assert.True(MELDADEX.RMSPOP.DB.DataAccess.TableExists(session.ConnectionString, "POT_NoteVw"));
            Assert.Equal(3, new MELDADEX.RMS.AddOn.DataAccess(session.ConnectionString).GetCurrentDbVersion(new AppDb("POPTEST", 3)));
            SqlHelper.ExecuteNonQuery(session.ConnectionString, CommandType.Text, "INSERT INTO POT_Note (Text) VALUES (@T)", new SqlParameter("@T", "kept"));

            // The same version again runs nothing and returns false, and the row inserted above
            // still shows through the view.
            Assert.False(DbManagement.Check(session, true, new AppDb("POPTEST", 3).AddInstall("notes", SCRIPT)));
            Assert.Equal("kept", SqlHelper.ExecuteScalar(session.ConnectionString, CommandType.Text, "SELECT Text FROM POT_NoteVw"));

            // The database's keys live in the data layer's own table, created with the stamp.
            DbConfig keys = new DbConfig(session, 1020);
            // A second UpdateKey on the same key overwrites its value rather than adding another.
            keys.UpdateKey(7, "Module", "2.1");
            keys.UpdateKey(7, "Module", "2.2");
            Assert.Equal("2.2", keys.ReadKey(7));
            keys.DeleteKey(7);
            Assert.Equal(string.Empty, keys.ReadKey(7));
        }

        [Fact]
        public void TheProgramsOwnTablesComeWithTheFirstStart()
        {
            SessionRMS session = NewSession("ProgramTables");
            AppDb db = MELDADEX.POP.BO.BusinessRule.DbAdm;

            Assert.True(DbManagement.Check(session, true, db));
            // The table name is passed as the assertion's message, so a failure names the missing
            // table.
            foreach (string table in new[] { "POD_Order", "POD_OrderEntry", "POD_Receipt", "POD_Invoice", "POD_ReceiptEntryVw", "POD_InvoiceEntryVw", "POA_Purchaser", "POH_ReqBatch", "RR1042_PurchaseLimit", "RRBB_Sale", "pop_RRBBLookupVw", "pop_RRBBItemsVw", "pop_RRAlias", "RR_Config" })
                Assert.True(MELDADEX.RMSPOP.DB.DataAccess.TableExists(session.ConnectionString, table), table);
            SqlHelper.ExecuteNonQuery(session.ConnectionString, CommandType.Text, "INSERT INTO POA_Purchaser (Code, Name) VALUES (@C, @N)", new SqlParameter("@C", "P1"), new SqlParameter("@N", "Pat"));

            Assert.False(DbManagement.Check(session, true, MELDADEX.POP.BO.BusinessRule.DbAdm));
            Assert.Equal("Pat", SqlHelper.ExecuteScalar(session.ConnectionString, CommandType.Text, "SELECT Name FROM POA_Purchaser WHERE Code = @C", new SqlParameter("@C", "P1")));
            // The buy-back list (frmBBItemsList) reads its view: empty until a sale is recorded.
            Assert.Equal(0, SqlHelper.ExecuteDataset(session.ConnectionString, CommandType.Text, "SELECT A.ID, A.Number, A.Date, A.Accountnumber, A.Cashiername, A.Amount FROM pop_RRBBLookupVw A").Tables[0].Rows.Count);
        }

        [Fact]
        public void AFailingScriptLeavesNothingBehind()
        {
            SessionRMS session = NewSession("BrokenStart");
            // The second install creates POT_Bad in its first batch, then fails in its second
            // batch on a missing table.
            AppDb db = new AppDb("POPTEST", 1).AddInstall("notes", SCRIPT).AddInstall("broken", "CREATE TABLE POT_Bad (ID int)\nGO\nSELECT * FROM NoSuchTable");

            Assert.ThrowsAny<SqlException>(() => DbManagement.Check(session, true, db));
            // After the SqlException no table from the run remains, neither the one from the
            // script that succeeded nor RR_Application, so the whole install is undone together.
            Assert.False(MELDADEX.RMSPOP.DB.DataAccess.TableExists(session.ConnectionString, "POT_Note"));
            Assert.False(MELDADEX.RMSPOP.DB.DataAccess.TableExists(session.ConnectionString, "RR_Application"));
        }

        [Fact]
        public void ANewerDatabaseStopsARestrictedStart()
        {
            SessionRMS session = NewSession("NewerDb");
            DbManagement.Check(session, true, new AppDb("POPTEST", 5).AddInstall("notes", SCRIPT));
            // The database now carries version 5, and an application of version 4 opening it is
            // refused with ValidationException.
            Assert.Throws<ValidationException>(() => DbManagement.Check(session, true, new AppDb("POPTEST", 4)));
        }
    }
}
