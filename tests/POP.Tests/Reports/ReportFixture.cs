using System;
using System.Data.SqlClient;
using System.IO;
using MELDADEX.APP.BO;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using POP.Tests.Db;

namespace POP.Tests.Reports
{
    /// <summary>
    /// A store database with the program's tables installed, a session on it and its report
    /// manager, writing PDF files into a temporary folder instead of showing a preview.
    /// </summary>
    public sealed class ReportFixture : IDisposable
    {
        public ReportFixture()
        {
            Server = new StoreServer();
            Session = new SessionApp(new DbConnectionParam { Server = "127.0.0.1," + Server.Port, Database = Server.Database, User = "sa", Password = "sa" });
            // The program's install scripts, as DbManagement.Install runs them (without stamping the version).
            using (var cn = new SqlConnection(Session.ConnectionString))
            {
                cn.Open();
                SqlTransaction trn = cn.BeginTransaction();
                foreach (var action in BusinessRule.DbAdm.GetActionList_Install())
                    DbAction.ExecuteScript(action.Command, trn);
                trn.Commit();
            }
            BRule = new BusinessRule(Session);
            BRule.Init(false);
            Folder = Path.Combine(Path.GetTempPath(), "popreports-" + Guid.NewGuid().ToString("N"));
            Report = new ReportMgt(BRule) { Output = ReportEngineOutput.PdfXps, ReportFolder = Path.Combine(Folder, "Reports"), OutputFolder = Path.Combine(Folder, "Out") };
            Report.Broker.Load();

            Execute("INSERT INTO Supplier (Code, SupplierName, City) VALUES (@c, @n, 'Lyon')", "ACME", "Acme Tools");
            Execute("INSERT INTO Supplier (Code, SupplierName, City) VALUES (@c, @n, 'Nice')", "ACORN", "Acorn Foods");
            Execute("INSERT INTO Supplier (Code, SupplierName, City) VALUES (@c, @n, 'Metz')", "BOLT", "Bolt Brothers");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, ReorderPoint, Cost, SupplierID) VALUES (@c, @n, 2, 5, 1.5, 1)", "HAM100", "Claw hammer");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, ReorderPoint, Cost, SupplierID) VALUES (@c, @n, 40, 5, 0.2, 1)", "NAIL10", "Nails 10 mm");
        }

        public StoreServer Server { get; }
        public SessionApp Session { get; }
        public BusinessRule BRule { get; }
        public ReportMgt Report { get; }
        public string Folder { get; }

        /// <summary>Runs a statement with @c and @n as its values.</summary>
        public void Execute(string sql, string code, string name)
        {
            using (var cn = new SqlConnection(Session.ConnectionString))
            using (var cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue("@c", code);
                cmd.Parameters.AddWithValue("@n", name);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Server.Dispose();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
