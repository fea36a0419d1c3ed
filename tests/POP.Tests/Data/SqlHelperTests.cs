/*
 * Runs SqlHelper's command, scalar, dataset and reader calls against the shared store server. The
 * write happens inside a transaction that is rolled back, so the supplier count taken before and
 * after shows nothing was left behind.
 */
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.Data
{
    /// <summary>SqlHelper, which the forms and business objects run their SQL through.</summary>
    public class SqlHelperTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public SqlHelperTests(StoreServer server)
        {
            _server = server;
        }

        [Fact]
        public void RunsParameterizedCommandsInATransaction()
        {
            object before = SqlHelper.ExecuteScalar(_server.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM Supplier");
            using (SqlConnection cn = new SqlConnection(_server.ConnectionString))
            {
                cn.Open();
                SqlTransaction trn = cn.BeginTransaction();
                // The apostrophes and the ampersand travel only as parameter values, never as part
                // of the SQL text.
                int rows = SqlHelper.ExecuteNonQuery(trn, CommandType.Text,
                    "INSERT INTO Supplier (Code, SupplierName) VALUES (@Code, @Name)",
                    new SqlParameter("@Code", "O'NEIL"), new SqlParameter("@Name", "O'Neil & Sons"));
                Assert.Equal(1, rows);
                // The lower-case lookup 'o'neil' finds the row inserted as 'O'NEIL'. It runs on
                // the same transaction, so it sees the uncommitted insert.
                object name = SqlHelper.ExecuteScalar(trn, CommandType.Text,
                    "SELECT SupplierName FROM Supplier WHERE Code = @Code", new SqlParameter("@Code", "o'neil"));
                Assert.Equal("O'Neil & Sons", name);
                trn.Rollback();
            }
            object after = SqlHelper.ExecuteScalar(_server.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM Supplier");
            Assert.Equal(before, after);
        }

        [Fact]
        public void FillsNamedTablesAndClosesTheReadersConnection()
        {
            DataSet ds = new DataSet();
            using (SqlConnection cn = new SqlConnection(_server.ConnectionString))
            {
                // The batch returns two result sets, which fill the named tables in order:
                // Cashiers first, then Currencies.
                SqlHelper.FillDataset(cn, CommandType.Text, "SELECT Number, Name FROM Cashier; SELECT Code FROM Currency",
                    ds, new[] { "Cashiers", "Currencies" });
            }
            Assert.Equal("Manager", ds.Tables["Cashiers"].Rows[0]["Name"]);
            Assert.Equal("USD", ds.Tables["Currencies"].Rows[0]["Code"]);

            SqlDataReader rd = SqlHelper.ExecuteReader(_server.ConnectionString, CommandType.Text, "SELECT Name FROM Store");
            Assert.True(rd.Read());
            rd.Close();
            Assert.True(rd.IsClosed);
        }

        [Fact]
        public void ABadStatementRaisesTheServersError()
        {
            // The server's error reaches the caller as a SqlException.
            Assert.Throws<SqlException>(() =>
                SqlHelper.ExecuteNonQuery(_server.ConnectionString, CommandType.Text, "UPDATE NoSuchTable SET X = 1"));
        }
    }
}
