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
        public void NewPurchaseOrderCardTakesTheSupplierAndRefusesToSaveWithoutLines()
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
                }
                foreach (var m in user.Messages) _out.WriteLine("MSG: " + m);
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "The document has no lines." }, user.Messages.ToArray());
                Assert.Equal(0, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_Order")));
            }
        }
    }
}
