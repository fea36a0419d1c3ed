/*
 * Each test starts the program against the store database that the StoreServer fixture serves,
 * signing on through Global.LoadAppForUtility and checking what the load leaves in static state
 * (Global.BRule, Global.Session, Global.Report). Load builds the connection from the fixture's
 * port and database. Three of the tests call it first, because frmMaster and the business objects
 * read that static state. The window tests then drive frmMaster: explorer items are clicked
 * through the explorer bar, read by reflection from a private field, and menu tools are found by
 * walking the control tree with Strips.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.APP.BO;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.Start
{
    /// <summary>
    /// J03: the program's load path (Global.LoadAppForUtility with the seeded cashier, the load
    /// without dialogs) on a fresh store database, and the main window it then opens.
    /// </summary>
    public class StartTests : IClassFixture<StoreServer>
    {
        /// <summary>
        /// xUnit creates the fixture once for this class and hands the same instance to every test,
        /// so all tests share one database.
        /// </summary>
        private readonly StoreServer _server;

        public StartTests(StoreServer server)
        {
            _server = server;
        }

        /// <summary>Loads the program as cashier 1 (password 1) on the stand-in's store database.</summary>
        private Global Load()
        {
            var config = new RmsAppConfig();
            config.Database = new DbConnectionParam { Server = "127.0.0.1," + _server.Port, Database = _server.Database, User = "sa", Password = "sa" };
            var global = new Global();
            Assert.True(global.LoadAppForUtility("1", "1", config, false));
            return global;
        }

        /// <summary>
        /// Walks depth-first and recurses into every child, ToolStrips included, so a strip is
        /// yielded before any strips nested inside it.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<ToolStrip> Strips(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is ToolStrip)
                    yield return (ToolStrip)child;
                foreach (ToolStrip inner in Strips(child))
                    yield return inner;
            }
        }

        [Fact]
        public void LoadSignsOnTheCashierInstallsTheTablesAndListsTheReports()
        {
            Global global = Load();

            Assert.Equal("1", Global.BRule.Login.User.Number);
            Assert.Equal(1, Global.Session.Store.ID);
            Assert.Equal(EStoreType.Store, Global.Session.Store.Type);
            Assert.True(global.IsPOPTableCreated(Global.Session.ConnectionString));
            Assert.True(global.CheckTablePOPSyn());
            Assert.Equal(BusinessRule.DbAdm.AppVersion, new MELDADEX.RMS.AddOn.DataAccess(Global.Session.ConnectionString).GetCurrentDbVersion(BusinessRule.DbAdm));
            Assert.False(Global.BRule.Licence.Registered);
            Assert.NotNull(Global.LookupApp.AccessManager);
            var reports = Global.Report.Broker.List();
            Assert.Contains(reports, r => r.Key == "CUSTOM" && r.EntryType == MenuTreeItemType.EntryDropDown);

            // A second load finds the tables at the program's version and keeps them.
            Load();
            // The return of the second load is dropped; the check runs on the first Global,
            // against the tables the second load left.
            Assert.True(global.CheckTablePOPSyn());
        }

        [Fact]
        public void LoadRefusesAWrongPassword()
        {
            var config = new RmsAppConfig();
            config.Database = new DbConnectionParam { Server = "127.0.0.1," + _server.Port, Database = _server.Database, User = "sa", Password = "sa" };
            // The same cashier with another password must be refused, not just left without a
            // window.
            Assert.False(new Global().LoadAppForUtility("1", "2", config, false));
        }

        [Fact]
        public void MainWindowRunsItsExplorerItemsAndApplicationMenu()
        {
            Load();
            using (var master = new frmMaster())
            {
                Assert.True(master.Init());
                master.Show();
                // Pumps pending messages so the shown window finishes loading before the checks
                // read it.
                Application.DoEvents();

                // The caption follows the unregistered licence checked in the load test.
                Assert.Equal("POP-Unregistered", master.Text);
                // Reads the private field "ultraEB" by name, so renaming that field breaks these
                // tests.
                var bar = (UltraExplorerBar)typeof(frmMaster).GetField("ultraEB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
                Assert.Equal(new[] { "ORDER", "HIST", "DB" }, bar.Groups.Cast<UltraExplorerBarGroup>().Take(3).Select(g => g.Key).ToArray());

                // History "Purchase Orders" opens the completed purchase orders.
                bar.PerformItemClick(bar.Groups["HIST"].Items["HIST_1"]);
                // The tag joins "ORDER", the order type's number and the text "False", so it
                // identifies which list the item opened.
                Assert.Equal("ORDER" + (int)PurchaseOrderType.Purchase + "False", master.ActiveMdiChild.Tag);
                Assert.IsType<frmOrderList>(master.ActiveMdiChild);

                // The application menu's tools reach the main window's handler.
                ToolStripItem Tool(string key) => Strips(master).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == key);
                Tool("PrintSet1").PerformClick();
                Assert.Equal(ReportEngineOutput.PdfXps, Global.Report.Output);
                Tool("PrintSet3").PerformClick();
                Assert.Equal(ReportEngineOutput.Preview, Global.Report.Output);
                foreach (string key in new[] { "FileExit", "RMSCnf", "RMSAdm", "SetupKey", "SetupUOM", "SetupGL", "PrintSet2", "HelpAbout" })
                    Assert.NotNull(Tool(key));
            }
        }

        [Fact]
        public void ReceiptListOrderToolOpensTheOrderOfTheReceipt()
        {
            Load();
            using (var cn = new SqlConnection(Global.Session.ConnectionString))
            {
                cn.Open();
                new SqlCommand("INSERT INTO Supplier (Code, SupplierName) VALUES ('ACME', 'Acme Tools')", cn).ExecuteNonQuery();
                // MAX(ID) picks the supplier inserted just above, so the item belongs to ACME.
                new SqlCommand("INSERT INTO Item (ItemLookupCode, Description, Cost, SupplierID) VALUES ('HAM100', 'Claw hammer', 1.5, (SELECT MAX(ID) FROM Supplier))", cn).ExecuteNonQuery();
            }
            boOrder order = Global.BRule.Activator.CreateOrder();
            order.Init(PurchaseOrderType.Purchase, false, false);
            order.Current.SetNumber("PO-START");
            order.Current.SetSupplierCode("ACME");
            order.Current.Items.Init(0);
            order.Current.Items.Current.SetEntryCode("HAM100", false);
            order.Current.Items.Current.SetQuantity(3);
            order.Current.Items.Save(false);
            // Release, then the delivery post, then the transfer post, leave a receipt that the
            // receipt history lists.
            order.Release(true);
            order.Post(boOrderPostMode.boDelivery_Post);
            order.Post(boOrderPostMode.boTransferPost_Normal);

            using (var master = new frmMaster())
            {
                master.Init();
                master.Show();
                var bar = (UltraExplorerBar)typeof(frmMaster).GetField("ultraEB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
                bar.PerformItemClick(bar.Groups["HIST"].Items["HIST_RCPT"]);
                var list = Assert.IsType<frmReceiptList>(master.ActiveMdiChild);
                Application.DoEvents();

                // The tool the list creates (key HOME, caption Order; its group is hidden in this list) opens the order card of the active receipt.
                string opened = null;
                // The order card opens modally and ToolbarClicked does not return until it closes.
                // The modal loop still pumps messages, so this timer's Tick finds the dialog and
                // cancels it.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.Modal)
                        {
                            timer.Stop();
                            opened = f.GetType().Name + ":" + f.Text;
                            f.DialogResult = DialogResult.Cancel;
                        }
                };
                timer.Start();
                // The tool's group is hidden in this list, so the handler is invoked directly by
                // reflection with the HOME tool instead of a click on screen.
                var toolBar = (UltraToolbarsManager)typeof(frmBaseList).GetProperty("_toolBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                typeof(frmReceiptList).GetMethod("ToolbarClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new ToolClickEventArgs(toolBar.Tools["HOME"]) });
                timer.Dispose();
                // When no modal form appeared, opened stays null and this assertion fails.
                Assert.StartsWith("frmOrderCard:", opened);
            }
        }
    }
}
