using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using MELDADEX.APP.BO;
using MELDADEX.RMS.AddOn;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.Db;
using Xunit;
using Xunit.Abstractions;

namespace POP.Tests.OrderJobs
{
    /// <summary>The program loaded as cashier 1 on a store database with a supplier and items.</summary>
    public sealed class LoadedStore : IDisposable
    {
        public StoreServer Server { get; } = new StoreServer();

        public LoadedStore()
        {
            Load();
            Exec("INSERT INTO Supplier (Code, SupplierName) VALUES ('S1', 'Supplier One')");
            Exec("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost, SupplierID) VALUES ('A1', 'Apple', 10, 2, 1)");
            Exec("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost, SupplierID) VALUES ('B1', 'Banana', 0, 1, 1)");
        }

        /// <summary>Loads the program as the start does, without its dialogs.</summary>
        public void Load()
        {
            var config = new RmsAppConfig();
            config.Database = new DbConnectionParam { Server = "127.0.0.1," + Server.Port, Database = Server.Database, User = "sa", Password = "sa" };
            Assert.True(new Global().LoadAppForUtility("1", "1", config, false));
        }

        public void Exec(string sql)
        {
            using (var cn = new SqlConnection(Server.ConnectionString))
            {
                cn.Open();
                new SqlCommand(sql, cn).ExecuteNonQuery();
            }
        }

        public object Scalar(string sql)
        {
            using (var cn = new SqlConnection(Server.ConnectionString))
            {
                cn.Open();
                return new SqlCommand(sql, cn).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// Jobs of the explorer group "Orders" run from the main window the way a user runs them.
    /// </summary>
    public class OrderListJobsTests : IClassFixture<LoadedStore>
    {
        private readonly LoadedStore _store;
        private readonly ITestOutputHelper _out;

        public OrderListJobsTests(LoadedStore store, ITestOutputHelper output)
        {
            _store = store;
            _out = output;
            _store.Load();
        }

        private static Form OpenItem(frmMaster master, string key)
        {
            var bar = (UltraExplorerBar)typeof(frmMaster).GetField("ultraEB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
            bar.PerformItemClick(bar.Groups["ORDER"].Items[key]);
            Application.DoEvents();
            return master.ActiveMdiChild;
        }

        [Fact]
        public void PurchaseOrderIsSavedFromTheCardWithTheLineEnteredOnItsItemCard()
        {
            using (var user = new UserDriver())
            using (var master = new frmMaster())
            {
                Assert.True(master.Init());
                master.Show();
                Form list = OpenItem(master, "ORDER_1");
                Assert.IsType<frmOrderList>(list);

                // RecAdd builds this card and opens it on a new order (frmOrderList.AddRow).
                using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
                {
                    Assert.True(card.OpenRecord(CardFormAction.AddNew, 0));
                    card.Show();
                    Application.DoEvents();
                    UserDriver.Enter(card, "txtSupplier", "S1");
                    UserDriver.Click(card, "SAVE3");
                    Assert.Equal(1, card.CBO.Current.SupplierID);
                    user.On<frmOrderItemCard>(line =>
                    {
                        UserDriver.Enter(line, "txtCode", "A1");
                        UserDriver.Enter(line, "numQuantity", 5m);
                        UserDriver.Click(line, "SAVE1");
                    });
                    // The lines are on the tab "IT".
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)card.Controls.Find("ultraTC", true)[0];
                    tabs.SelectedTab = tabs.Tabs["IT"];
                    Application.DoEvents();
                    UserDriver.Press(card, "cmdItemAdd");
                    Assert.Null(user.Fault);
                    UserDriver.Click(card, "SAVE3");
                }
                // Saved only once it had a line.
                Assert.Equal(new[] { "The document has no lines." }, user.Messages.ToArray());
                Assert.Equal(1, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_OrderEntry E JOIN POD_Order O ON O.ID = E.OrderID WHERE O.SupplierID = 1 AND E.EntryID = 1 AND E.Quantity = 5")));
            }
        }

        /// <summary>Puts the list on the row of the order (as a click on its row does).</summary>
        private static void Select(Form list, int id)
        {
            var cm = (CurrencyManager)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseList).GetField("_listMng", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            var rows = ((System.Data.DataView)cm.List).Cast<System.Data.DataRowView>().ToList();
            cm.Position = rows.FindIndex(r => Convert.ToInt32(r["ID"]) == id);
            Assert.True(cm.Position >= 0);
            Application.DoEvents();
        }

        [Fact]
        public void ListReleasesAnOrderAndReceivesItOnTheDeliveryCard()
        {
            boOrder bo = Global.BRule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.Purchase, false, false);
            bo.Current.SetSupplierCode("S1");
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(2, null, true, false, false);
            bo.Current.Items.Current.SetQuantity(4);
            bo.Current.Items.Save(true);
            bo.Save(true);
            int id = bo.Current.ID;

            using (var user = new UserDriver())
            using (var master = new frmMaster())
            {
                Assert.True(master.Init());
                master.Show();
                Form list = OpenItem(master, "ORDER_1");
                Select(list, id);

                // J19: Release, confirmed.
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(list, "STATUS");
                Assert.Equal((int)POAndTransferOrderStatus.Released, Convert.ToInt32(_store.Scalar("SELECT Status FROM POD_Order WHERE ID = " + id)));

                // J20: Receive: the delivery card takes all lines and commits them.
                Select(list, id);
                user.On<frmOrderDelCard>(card =>
                {
                    user.OnMessage(DialogResult.Yes);
                    UserDriver.Click(card, "SELALL");
                    // Commit; no receipt printed.
                    user.OnMessage(DialogResult.No);
                    UserDriver.Click(card, "COMMIT");
                });
                UserDriver.Click(list, "DELIVER");
                Assert.Null(user.Fault);
                Assert.Equal(4d, Convert.ToDouble(_store.Scalar("SELECT Quantity FROM Item WHERE ID = 2")));
                Assert.Equal(1, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_Receipt")));
                Assert.Equal((int)POAndTransferOrderStatus.Complete, Convert.ToInt32(_store.Scalar("SELECT Status FROM POD_Order WHERE ID = " + id)));
            }
        }

        [Fact]
        public void InvoiceEnteredOnItsCardIsListedAndPosted()
        {
            using (var user = new UserDriver())
            using (var master = new frmMaster())
            {
                Assert.True(master.Init());
                master.Show();
                Form list = OpenItem(master, "INVOICE_1");
                Assert.IsType<frmInvoiceList>(list);
                user.On<frmInvoiceCard>(card =>
                {
                    UserDriver.Enter(card, "txtSupplier", "S1");
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                int id = Convert.ToInt32(_store.Scalar("SELECT ID FROM POD_Invoice WHERE SupplierID = 1"));

                // J41: Post, confirmed.
                Select(list, id);
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(list, "POST");
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "Post the invoice?" }, user.Messages.ToArray());
                Assert.Equal((int)InvoiceStatus.Posted, Convert.ToInt32(_store.Scalar("SELECT Status FROM POD_Invoice WHERE ID = " + id)));
            }
        }
    }
}
