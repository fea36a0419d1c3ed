/*
 * Sets up, once for each test class that uses it, a SQL Server database from StoreServer with the
 * program's tables installed, a session and business rule on it, and a report manager that writes
 * PDF files under a new temporary folder. The constructor then seeds three suppliers and two
 * items, which the report tests look up by code and name. NewOrder and Receive build and post
 * documents in the same steps the cards use, and Dispose stops the server and removes the folder.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMS.AddOn;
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
            DbManagement.Install(Session, BusinessRule.DbAdm, false);
            BRule = new BusinessRule(Session);
            BRule.Init(false);
            // A Guid in N format (32 hex digits, no hyphens) gives each fixture its own folder, so
            // different test classes don't share output files.
            Folder = Path.Combine(Path.GetTempPath(), "popreports-" + Guid.NewGuid().ToString("N"));
            Report = new ReportMgt(BRule) { Output = ReportEngineOutput.PdfXps, ReportFolder = Path.Combine(Folder, "Reports"), OutputFolder = Path.Combine(Folder, "Out") };
            Report.Broker.Load();

            // The tests rely on this insert order: ACORN is the second supplier, and the hyperlink
            // test expects its link to read SUPPLIER:2.
            Execute("INSERT INTO Supplier (Code, SupplierName, City) VALUES (@c, @n, 'Lyon')", "ACME", "Acme Tools");
            Execute("INSERT INTO Supplier (Code, SupplierName, City) VALUES (@c, @n, 'Nice')", "ACORN", "Acorn Foods");
            Execute("INSERT INTO Supplier (Code, SupplierName, City) VALUES (@c, @n, 'Metz')", "BOLT", "Bolt Brothers");
            // HAM100 has 2 on hand against a reorder point of 5, and NAIL10 has 40 against 5, so
            // only HAM100 is due for reorder; both items take SupplierID 1.
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, ReorderPoint, Cost, SupplierID) VALUES (@c, @n, 2, 5, 1.5, 1)", "HAM100", "Claw hammer");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, ReorderPoint, Cost, SupplierID) VALUES (@c, @n, 40, 5, 0.2, 1)", "NAIL10", "Nails 10 mm");
        }

        public StoreServer Server { get; }
        public SessionApp Session { get; }
        public BusinessRule BRule { get; }
        public ReportMgt Report { get; }
        public string Folder { get; }

        /// <summary>A new order to ACME for 12 HAM100 and 500 NAIL10, as the order card builds it.</summary>
        public boOrder NewOrder(string number)
        {
            boOrder order = BRule.Activator.CreateOrder();
            order.Init(PurchaseOrderType.Purchase, false, false);
            order.Current.SetNumber(number);
            order.Current.SetSupplierCode("ACME");
            foreach (var line in new[] { new { Code = "HAM100", Qty = 12d }, new { Code = "NAIL10", Qty = 500d } })
            {
                order.Current.Items.Init(0);
                order.Current.Items.Current.SetEntryCode(line.Code, false);
                order.Current.Items.Current.SetQuantity(line.Qty);
                order.Current.Items.Save(false);
            }
            return order;
        }

        /// <summary>Releases an order and receives all of it, as the delivery card posts it; gives the receipt.</summary>
        public boReceipt Receive(boOrder order)
        {
            order.Release(true);
            // The handler is attached before the posts so that it catches the receipt they raise;
            // if no receipt is raised, the method returns null.
            boReceipt receipt = null;
            order.onOrderReceived += r => receipt = r;
            order.Post(boOrderPostMode.boDelivery_Post);
            order.Post(boOrderPostMode.boTransferPost_Normal);
            return receipt;
        }

        /// <summary>Runs a statement with @c and @n as its values.</summary>
        public void Execute(string sql, string code, string name)
        {
            // Each statement gets its own connection, which is opened and disposed here, so
            // nothing stays open between calls.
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
                // DirectoryNotFoundException derives from IOException, so a folder that was never
                // created is ignored quietly here, and so is a file that is still held open.
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
