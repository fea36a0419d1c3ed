/*
 * Drives the purchase-order business objects straight against a real store database, with no forms
 * involved. StoreFixture installs the program's tables in one transaction and seeds a supplier,
 * three items and one Options3 row. xUnit shares one fixture across every test in OrderJobsTests,
 * so rows and stock left by one test stay for the next. Tests therefore read stock before acting
 * and check differences. Each test gets a fresh BusinessRule from NewRule and builds orders with
 * NewOrder and AddLine. Results are checked through the business objects, or with raw queries
 * through Scalar.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.BO
{
    /// <summary>
    /// A store database on the stand-in with the program's own tables installed from
    /// BusinessRule.DbAdm, a supplier and two items.
    /// </summary>
    public sealed class StoreFixture : IDisposable
    {
        /// <summary>
        /// Created with the fixture and released in Dispose. Its connection string is the single
        /// source for the install, the seed rows, every Scalar query and the session NewRule
        /// builds.
        /// </summary>
        public StoreServer Server { get; } = new StoreServer();

        public StoreFixture()
        {
            using (var cn = new SqlConnection(Server.ConnectionString))
            {
                cn.Open();
                // As the program's start installs its tables: every script in one transaction.
                using (SqlTransaction trn = cn.BeginTransaction())
                {
                    // Every install command runs on the same transaction. A script that throws
                    // leaves Commit unreached, and disposing the transaction then rolls the whole
                    // install back.
                    foreach (var action in BusinessRule.DbAdm.GetActionList_Install())
                        DbAction.ExecuteScript(action.Command, trn);
                    trn.Commit();
                }
                // Seed rows go in after the commit, outside any transaction, on the same open
                // connection. The tests look up S1, A1, B1 and P1 by these codes.
                new SqlCommand("INSERT INTO Supplier (Code, SupplierName) VALUES ('S1', 'Supplier One')", cn).ExecuteNonQuery();
                // A1 starts with 10 on hand at cost 2. The delivery test can then see the order's
                // unit cost of 3 replace it.
                new SqlCommand("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost) VALUES ('A1', 'Apple', 10, 2)", cn).ExecuteNonQuery();
                new SqlCommand("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost) VALUES ('B1', 'Banana', 0, 0)", cn).ExecuteNonQuery();
                // P1 is the line the serialized-receipt test orders. Together with the Options3
                // row below, it makes a delivery of P1 need serial numbers.
                new SqlCommand("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost, ItemType, SerialNumberCount) VALUES ('P1', 'Phone', 0, 0, 1, 1)", cn).ExecuteNonQuery();
                // The store option "require serial numbers when receiving inventory" (bit 18 of Options3).
                new SqlCommand("INSERT INTO POP_Config (Name, Value) VALUES ('Options3', '262144')", cn).ExecuteNonQuery();
            }
        }

        /// <summary>A business rule on the store database.</summary>
        public BusinessRule NewRule()
        {
            // The session takes server, database, user and password as separate values, so the
            // fixture's connection string is split into its parts.
            var builder = new SqlConnectionStringBuilder(Server.ConnectionString);
            var session = new SessionApp(new DbConnectionParam { Server = builder.DataSource, Database = builder.InitialCatalog, User = builder.UserID, Password = builder.Password });
            // InitSession runs before the BusinessRule is constructed on the same session, so
            // Logon and Init run with the session already registered.
            DataAccess.InitSession(session);
            var rule = new BusinessRule(session);
            // Logon with "1"/"1" must answer Ok. Otherwise the test fails here, before Init,
            // rather than later on a half-initialised rule.
            Assert.Equal(LogonResult.Ok, rule.Logon("1", "1"));
            rule.Init();
            return rule;
        }

        /// <summary>One value of the store database.</summary>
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
    /// The order jobs through boOrder, boReceipt and boInvoice: save and load, status changes,
    /// deliveries, invoice posting and a transfer-out shipment.
    /// </summary>
    public class OrderJobsTests : IClassFixture<StoreFixture>
    {
        /// <summary>
        /// The one StoreFixture instance that xUnit passes to every test of this class.
        /// </summary>
        private readonly StoreFixture _db;

        public OrderJobsTests(StoreFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// Gives 0 when no item has the code, because the null scalar converts to 0.
        /// </summary>
        private int ItemId(string code)
        {
            return Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = '" + code + "'"));
        }

        /// <summary>
        /// Read from the Item table, not through the business objects, so the test sees what a
        /// posting actually wrote.
        /// </summary>
        private double Stock(string code)
        {
            return Convert.ToDouble(_db.Scalar("SELECT Quantity FROM Item WHERE ItemLookupCode = '" + code + "'"));
        }

        /// <summary>A saved purchase order: 5 apples at 3.00 and 4 bananas at 1.50.</summary>
        private boOrder NewOrder(BusinessRule rule, PurchaseOrderType type)
        {
            // The order comes from the rule's Activator, so it works on the session NewRule set
            // up.
            boOrder bo = rule.Activator.CreateOrder();
            bo.Init(type, false, false);
            // Only a purchase order gets supplier S1 and the banana line. A transfer-out has no
            // supplier and holds just the 5 apples. The purchase order totals 5 × 3.00 + 4 × 1.50
            // = 21.00.
            if (type == PurchaseOrderType.PurchaseOrder)
                bo.Current.SetSupplierCode("S1");
            AddLine(bo, "A1", 5, 3m);
            if (type == PurchaseOrderType.PurchaseOrder)
                AddLine(bo, "B1", 4, 1.5m);
            // Saving gives the order the ID and number that the later Release, Load and Post calls
            // work on.
            bo.Save(true);
            return bo;
        }

        private void AddLine(boOrder bo, string code, double qty, decimal cost)
        {
            // Init(0) makes a new line current. The setters all work on that current line, so they
            // must sit between Init and Items.Save(true), which adds the line to the order.
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(ItemId(code), null, true, false, false);
            bo.Current.Items.Current.SetQuantity(qty);
            bo.Current.Items.Current.SetUnitCost(cost);
            bo.Current.Items.Save(true);
        }

        [Fact]
        public void OrderSavesAndLoadsBackWithLinesAndTotals()
        {
            BusinessRule rule = _db.NewRule();
            boOrder saved = NewOrder(rule, PurchaseOrderType.PurchaseOrder);

            // A second object loads by ID, so the checks read what was stored, not what the saved
            // object holds in memory.
            boOrder loaded = rule.Activator.CreateOrder();
            Assert.True(loaded.Load(saved.Current.ID));
            Assert.Equal(saved.Current.Number, loaded.Current.Number);
            Assert.False(string.IsNullOrEmpty(loaded.Current.Number));
            Assert.Equal("S1", loaded.Current.SupplierCode);
            // Lines come back in the order they were added: A1 first, then B1.
            Assert.Equal(new[] { "A1", "B1" }, loaded.Current.Items.Select(e => e.EntryCode).ToArray());
            // 21 = 5 apples × 3.00 + 4 bananas × 1.50.
            Assert.Equal(21m, loaded.Current.TotalAmount);
            // Saved but never released, the order stays Open.
            Assert.Equal(POAndTransferOrderStatus.Open, loaded.Current.OrderStatus);
        }

        [Fact]
        public void PrintObjectCopiesTheOrderAndItsLines()
        {
            BusinessRule rule = _db.NewRule();
            boOrder bo = NewOrder(rule, PurchaseOrderType.PurchaseOrder);
            // The print object is created for the order's document type and is empty until Copy
            // fills its Storage tables from the business object.
            soOrder print = rule.DocMngt.CreateOrder(bo.Current.DocType);
            Assert.True(print.IsEmpty);
            print.Copy(bo);
            Assert.False(print.IsEmpty);
            Assert.Equal(bo.Current.Number, print.Storage.Tables["Order"].Rows[0]["Number"]);
            // One OrderEntry row for each order line, here A1 and B1.
            Assert.Equal(2, print.Storage.Tables["OrderEntry"].Rows.Count);
        }

        [Fact]
        public void OrderOptionsWrittenByTheStoreConfigurationReadBack()
        {
            BusinessRule rule = _db.NewRule();
            // Three options are written through the store configuration's writer in a committed
            // transaction. ReadConfig must then load the same values into the session's Config, so
            // writer and reader map the same fields.
            var options = new MELDADEX.APP.Forms.ConfigApp { SortEntries = 2, Ascending = false, PathPurchaseOrder = "po.rst" };
            using (var cn = new SqlConnection(_db.Server.ConnectionString))
            {
                cn.Open();
                using (SqlTransaction trn = cn.BeginTransaction())
                {
                    rule.DbApp.Config.WriteConfig(options, trn);
                    trn.Commit();
                }
            }
            rule.ReadConfig();
            Assert.Equal(2, rule.Session.Config.SortEntries);
            Assert.False(rule.Session.Config.Ascending);
            Assert.Equal("po.rst", rule.Session.Config.PathPurchaseOrder);
        }

        [Fact]
        public void PurchaseOrderWithoutSupplierIsRefused()
        {
            boOrder bo = _db.NewRule().Activator.CreateOrder();
            bo.Init(PurchaseOrderType.PurchaseOrder, false, false);
            AddLine(bo, "A1", 1, 1m);
            // The order has a line but no supplier, so Save throws ValidationException.
            Assert.Throws<ValidationException>(() => bo.Save(true));
        }

        [Fact]
        public void ReleasedOrderReopensUntilSomethingIsReceived()
        {
            BusinessRule rule = _db.NewRule();
            boOrder bo = NewOrder(rule, PurchaseOrderType.PurchaseOrder);
            // Release stamps DatePlaced. Releasing an order that is already released is refused,
            // and Open takes it back.
            Assert.True(bo.Release(false));
            Assert.False(bo.Current.IsDatePlacedNull());
            Assert.Throws<ValidationException>(() => bo.Release(false));
            Assert.True(bo.Open(false));

            // Released again and loaded in delivery mode, it receives one apple. Once anything has
            // been received, Open is refused.
            bo.Release(false);
            bo.Load(bo.Current.ID, boOrderEditMode.boOrderDelivery_Edit);
            bo.Current.Items.First().SetQtyToReceive(1);
            bo.Post(boOrderPostMode.boTransferPost_Normal);
            Assert.Throws<ValidationException>(() => bo.Open(false));
        }

        [Fact]
        public void DeliveryWritesReceiptsAndCompletesTheOrder()
        {
            BusinessRule rule = _db.NewRule();
            // With cost update method 1 set on the session's store, the item's Cost becomes the
            // order's unit cost of 3 once apples are received.
            rule.Session.Store.CostUpdateMethod = 1; // Last Cost
            boOrder bo = NewOrder(rule, PurchaseOrderType.PurchaseOrder);
            // Read before posting because earlier tests on the shared fixture may have moved A1's
            // stock. The checks below are relative to this value.
            double apples = Stock("A1");
            bo.Release(false);

            bo.Load(bo.Current.ID, boOrderEditMode.boOrderDelivery_Edit);
            boReceipt receipt = null;
            // Post raises onOrderReceived with the receipt it wrote. The handler keeps it so its
            // lines can be checked.
            bo.onOrderReceived += r => receipt = r;
            // Only 2 of the 5 ordered apples are received in this first post.
            bo.Current.Items.First().SetQtyToReceive(2);
            Assert.True(bo.Post(boOrderPostMode.boTransferPost_Normal));

            Assert.NotNull(receipt);
            Assert.Equal(bo.Current.ID, receipt.Current.OrderID);
            Assert.Equal(2, receipt.Current.Items.Single().Quantity);
            // A partial delivery keeps the order Released, with delivery status Partial and stock
            // up by 2.
            Assert.Equal(POAndTransferOrderStatus.Released, bo.Current.OrderStatus);
            Assert.Equal(POAndTransferOrderDeliveryStatus.Partial, bo.Current.DeliveryStatus);
            Assert.Equal(apples + 2, Stock("A1"));
            Assert.Equal(3m, Convert.ToDecimal(_db.Scalar("SELECT Cost FROM Item WHERE ItemLookupCode = 'A1'")));

            // In delivery mode UpdateQtyToPost sets each line to what is still open: 5 ordered − 2
            // received = 3.
            bo.Current.UpdateQtyToPost(boOrderPostMode.boDelivery_Post);
            Assert.Equal(3, bo.Current.Items.First().QtyToReceive);
            bo.Post(boOrderPostMode.boTransferPost_Normal);
            // After the rest arrives, both statuses are Complete and stock is up by 5 in all.
            // LastCost also records 3.
            Assert.Equal(POAndTransferOrderStatus.Complete, bo.Current.OrderStatus);
            Assert.Equal(POAndTransferOrderDeliveryStatus.Complete, bo.Current.DeliveryStatus);
            Assert.Equal(apples + 5, Stock("A1"));
            Assert.Equal(3m, Convert.ToDecimal(_db.Scalar("SELECT LastCost FROM Item WHERE ItemLookupCode = 'A1'")));
        }

        [Fact]
        public void DeliveryRulesRefuseUnreleasedEmptyAndOverReceipts()
        {
            BusinessRule rule = _db.NewRule();
            boOrder bo = NewOrder(rule, PurchaseOrderType.PurchaseOrder);
            // A quantity to receive on an order that was never released is refused by Post.
            bo.Current.Items.First().SetQtyToReceive(1);
            Assert.Throws<ValidationException>(() => bo.Post(boOrderPostMode.boTransferPost_Normal));

            bo.Release(false);
            bo.Load(bo.Current.ID, boOrderEditMode.boOrderDelivery_Edit);
            // Loaded in delivery mode with nothing set to receive, Post is refused.
            Assert.Throws<ValidationException>(() => bo.Post(boOrderPostMode.boTransferPost_Normal));
            // 6 is more than the 5 ordered, so this Post is refused too.
            bo.Current.Items.First().SetQtyToReceive(6);
            Assert.Throws<ValidationException>(() => bo.Post(boOrderPostMode.boTransferPost_Normal));
            // None of the three refused posts wrote a receipt for the order.
            Assert.Equal(0, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM POD_Receipt WHERE OrderID = " + bo.Current.ID)));
        }

        [Fact]
        public void SerializedLineIsReceivedOnlyWithItsSerialNumbers()
        {
            BusinessRule rule = _db.NewRule();
            boOrder bo = rule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.PurchaseOrder, false, false);
            bo.Current.SetSupplierCode("S1");
            AddLine(bo, "P1", 2, 100m);
            bo.Save(true);
            bo.Release(false);
            bo.Load(bo.Current.ID, boOrderEditMode.boOrderDelivery_Edit);
            // Both P1 units are set to receive, but no serial numbers exist yet. Post is refused,
            // and the order raises serialNumCountNotEqualToQnt.
            bo.Current.UpdateQtyToPost(boOrderPostMode.boDelivery_Post);

            Assert.Throws<ValidationException>(() => bo.Post(boOrderPostMode.boTransferPost_Normal));
            Assert.True(bo.Current.serialNumCountNotEqualToQnt);

            boSerialNumber serials = rule.Activator.CreateSerialNumber();
            // Loads the first line's serial collection for 2 units.
            Assert.True(serials.Load(bo.Current.Items.First().Serials, 2));
            serials.Add("SN-1", "", "");
            // A number that differs from SN-1 only in letter case counts as a duplicate and is
            // refused.
            Assert.Throws<ValidationException>(() => serials.Add("sn-1", "", ""));
            serials.Add("SN-2", "", "");
            // Two accepted numbers book both units, so Save succeeds.
            Assert.Equal(2d, serials.QtyBooked);
            Assert.True(serials.Save());

            // The flag the refused Post raised is still set on the order, so it is cleared here
            // before posting again.
            bo.Current.serialNumCountNotEqualToQnt = false;
            Assert.True(bo.Post(boOrderPostMode.boTransferPost_Normal));
            // Both serial rows of the order now carry a receipt ID.
            Assert.Equal(2, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM POD_SerialNumber WHERE OrderID = " + bo.Current.ID + " AND ReceiptID <> 0")));
        }

        [Fact]
        public void InvoiceMatchedToReceiptPosts()
        {
            BusinessRule rule = _db.NewRule();
            boOrder bo = NewOrder(rule, PurchaseOrderType.PurchaseOrder);
            bo.Release(false);
            bo.Load(bo.Current.ID, boOrderEditMode.boOrderDelivery_Edit);
            boReceipt receipt = null;
            bo.onOrderReceived += r => receipt = r;
            // Everything still open is received at once, so the receipt has two lines, A1 and B1.
            bo.Current.UpdateQtyToPost(boOrderPostMode.boDelivery_Post);
            bo.Post(boOrderPostMode.boTransferPost_Normal);

            // The receipt lines list (frmReceiptLines) reads the open lines through the view.
            Assert.Equal(2, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM POD_ReceiptEntryVw WHERE ReceiptID = " + receipt.Current.ID +
                " AND DocType = 0 AND Status = 0 AND EntryType = 2 AND Quantity <> QtyInvoiced AND Correction = 0")));
            boInvoice inv = rule.Activator.CreateInvoice();
            inv.Init(InvoiceType.Invoice);
            // LoadReceipt takes the receipt lines by their IDs and returns how many it loaded. The
            // invoice gets supplier S1 and the 21.00 total from them.
            Assert.Equal(2, aoInvoice.LoadReceipt(inv, receipt.Current.Items.Select(e => e.ID), true));
            Assert.Equal("S1", inv.Current.SupplierCode);
            Assert.Equal(21m, inv.Current.TotalAmount);
            Assert.True(inv.Post(false));

            Assert.Equal(InvoiceStatus.Posted, inv.Current.Status);
            // Posting invoices every receipt line in full and closes the receipt. Posting the same
            // invoice again is refused.
            Assert.Equal(0, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM POD_ReceiptEntry WHERE ReceiptID = " + receipt.Current.ID + " AND QtyInvoiced < Quantity")));
            Assert.Equal(boOrder.RECEIPT_CLOSED, Convert.ToInt32(_db.Scalar("SELECT Status FROM POD_Receipt WHERE ID = " + receipt.Current.ID)));
            Assert.Throws<ValidationException>(() => inv.Post(false));
        }

        [Fact]
        public void CompletedReceiptIsNoLongerOfferedForInvoicing()
        {
            BusinessRule rule = _db.NewRule();
            boOrder bo = NewOrder(rule, PurchaseOrderType.PurchaseOrder);
            bo.Release(false);
            bo.Load(bo.Current.ID, boOrderEditMode.boOrderDelivery_Edit);
            boReceipt receipt = null;
            bo.onOrderReceived += r => receipt = r;
            bo.Current.Items.First().SetQtyToReceive(1);
            bo.Post(boOrderPostMode.boTransferPost_Normal);

            // The receipt is loaded on its own business object, and Complete closes it after one
            // apple was received.
            boReceipt card = rule.Activator.CreateReceipt();
            Assert.True(card.Load(receipt.Current.ID));
            card.Complete();
            Assert.True(card.Current.IsClosed);
            boInvoice inv = rule.Activator.CreateInvoice();
            inv.Init(InvoiceType.Invoice);
            // A closed receipt's lines are no longer taken, so LoadReceipt loads 0 of them.
            Assert.Equal(0, aoInvoice.LoadReceipt(inv, receipt.Current.Items.Select(e => e.ID), true));
        }

        [Fact]
        public void InvoiceLineBeyondReceivedQuantityIsRefused()
        {
            BusinessRule rule = _db.NewRule();
            boOrder bo = NewOrder(rule, PurchaseOrderType.PurchaseOrder);
            bo.Release(false);
            bo.Load(bo.Current.ID, boOrderEditMode.boOrderDelivery_Edit);
            boReceipt receipt = null;
            bo.onOrderReceived += r => receipt = r;
            bo.Current.Items.First().SetQtyToReceive(2);
            bo.Post(boOrderPostMode.boTransferPost_Normal);

            boInvoice inv = rule.Activator.CreateInvoice();
            inv.Init(InvoiceType.Invoice);
            aoInvoice.LoadReceipt(inv, receipt.Current.Items.Select(e => e.ID), true);
            // Only 2 apples were received, so invoicing 3 is refused. The receipt line stays at 0
            // invoiced.
            inv.Current.Items.First().SetQuantity(3);
            Assert.Throws<ValidationException>(() => inv.Post(false));
            Assert.Equal(0d, Convert.ToDouble(_db.Scalar("SELECT QtyInvoiced FROM POD_ReceiptEntry WHERE ReceiptID = " + receipt.Current.ID)));
        }

        [Fact]
        public void TransferOutShipsStockOut()
        {
            BusinessRule rule = _db.NewRule();
            double apples = Stock("A1");
            boOrder to = NewOrder(rule, PurchaseOrderType.TransferOut);
            // Transfer-out numbers start with TO.
            Assert.StartsWith("TO", to.Current.Number);
            to.Release(false);
            // Unlike the purchase orders above, the transfer-out is not loaded in delivery mode
            // before UpdateQtyToPost sets all 5 apples to go.
            to.Current.UpdateQtyToPost(boOrderPostMode.boDelivery_Post);
            boReceipt shipment = null;
            to.onOrderReceived += r => shipment = r;
            to.Post(boOrderPostMode.boTransferPost_Normal);

            // The same event hands over a shipment instead of a receipt. It completes the order
            // and lowers apple stock by 5.
            Assert.Equal(ReceiptType.Shipment, shipment.Current.DocType);
            Assert.Equal(POAndTransferOrderStatus.Complete, to.Current.OrderStatus);
            Assert.Equal(apples - 5, Stock("A1"));
        }
    
        [Fact]
        public void AutomaticItemLookupCodesSkipCodesInUse()
        {
            BusinessRule rule = _db.NewRule();
            using (var cn = new SqlConnection(_db.Server.ConnectionString))
            {
                cn.Open();
                // An item coded 1000 exists and the counter is set to 1000, so the first automatic
                // code handed out is 1001 and the next call gives 1002. Both rows stay in the
                // shared database.
                new SqlCommand("INSERT INTO Item (ItemLookupCode, Description) VALUES ('1000', 'Numbered')", cn).ExecuteNonQuery();
                new SqlCommand("UPDATE Configuration SET NextItemLookupCode = 1000", cn).ExecuteNonQuery();
                Assert.Equal(Tuple.Create("OK", "1001"), rule.DbRms.DO.CommandItem.GetNewAutoItemLookupCode(cn));
                Assert.Equal("1002", rule.DbRms.DO.CommandItem.GetNewAutoItemLookupCode(cn).Item2);
                // B1, the fixture's banana, is already in use, so it is reported as a duplicate
                // when checked with ID 0.
                Assert.True(rule.DbRms.DO.CommandItem.IsDuplicateAlias(cn, "B1", 0));
            }
        }
    }
}
