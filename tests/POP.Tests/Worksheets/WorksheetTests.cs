/*
 * Drives the purchasing worksheets on the StoreFixture database. Each test makes a new
 * BusinessRule and lets a job created with null read or calculate lines. It copies those lines
 * with CopyTo into a worksheet object's Storage and edits them there. It then runs a job created
 * with that worksheet, which commits it and returns the number of orders or rows written. The
 * import test instead reads host purchase orders straight into POD_Order. Tests in one class share
 * the fixture, so their UPDATE statements on Item and the orders they create stay in the database
 * for later tests.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using POP.Tests.BO;
using Xunit;

namespace POP.Tests.Worksheets
{
    /// <summary>
    /// The purchase worksheet: lines proposed from restock levels, and orders created from the
    /// accepted ones.
    /// </summary>
    public class ReqWkshTests : IClassFixture<StoreFixture>
    {
        private readonly StoreFixture _db;

        public ReqWkshTests(StoreFixture db)
        {
            _db = db;
        }

        [Fact]
        public void WorksheetProposesRestockQuantitiesAndCreatesOrders()
        {
            // A1 gets reorder point 12, restock level 30 and supplier S1; B1's levels are set to
            // zero so it isn't proposed and the worksheet holds a single line.
            _db.Scalar("UPDATE Item SET ReorderPoint = 12, RestockLevel = 30, SupplierID = (SELECT ID FROM Supplier WHERE Code = 'S1') WHERE ItemLookupCode = 'A1'");
            _db.Scalar("UPDATE Item SET ReorderPoint = 0, RestockLevel = 0 WHERE ItemLookupCode = 'B1'");
            BusinessRule rule = _db.NewRule();
            boReqWksh wksh = rule.Activator.CreateReqWksh();
            wksh.Init();

            joReqWksh calc = rule.JobMngt.CreateReqWksh(null);
            int steps = 0;
            // Counting these events shows that Calulate raises OnProgressStep while it works.
            calc.OnProgressStep += (s, e) => steps++;
            // The batch is dated today and has no item filter, so the lines come from the reorder
            // levels set above.
            calc.Calulate(new bohReqBatch(DateTime.Today, ReqWkshItemSelect.FilterItem, ReqWkshSupplierSelect.SelectedAllSuppliers, null), false, 0, false);
            calc.CopyTo(wksh);

            DataRow line = wksh.Storage.Tables["ReqEntry"].Rows.Cast<DataRow>().Single();
            Assert.Equal("A1", line["ItemCode"]);
            Assert.Equal(20d, Convert.ToDouble(line["Quantity"]));   // restock 30 - 10 on hand
            Assert.Equal(1, wksh.Storage.Tables["ReqHeader"].Rows.Count);
            Assert.True(steps > 0);

            // Load takes the line's ID column, and the edits below apply to that current line.
            Assert.True(wksh.Entries.Load(Convert.ToInt32(line["ID"])));
            wksh.Entries.Current.SetQuantity(24);
            wksh.Entries.Current.SetUnitCost(2.5m);
            // The header total follows the edited line: 24 × 2.5 = 60.
            Assert.Equal(60m, Convert.ToDecimal(wksh.Storage.Tables["ReqHeader"].Rows[0]["TotalAmount"]));

            // Run on a job made with the worksheet creates one order for the accepted header and
            // returns that count; the committed lines are then removed from ReqEntry.
            int orders = rule.JobMngt.CreateReqWksh(wksh).Run();
            Assert.Equal(1, orders);
            Assert.Equal(0, wksh.Storage.Tables["ReqEntry"].Rows.Count);
            // The newest POD_Order row is taken to be the order just created.
            int orderId = Convert.ToInt32(_db.Scalar("SELECT MAX(ID) FROM POD_Order"));
            boOrder order = rule.Activator.CreateOrder();
            Assert.True(order.Load(orderId));
            Assert.Equal("S1", order.Current.SupplierCode);
            var entry = order.Current.Items.Single();
            Assert.Equal(24d, entry.Quantity);
            Assert.Equal(2.5m, entry.UnitCost);
        }

        [Fact]
        public void RefusedOrderIsNotCreated()
        {
            _db.Scalar("UPDATE Item SET ReorderPoint = 12, RestockLevel = 30, SupplierID = (SELECT ID FROM Supplier WHERE Code = 'S1') WHERE ItemLookupCode = 'A1'");
            BusinessRule rule = _db.NewRule();
            boReqWksh wksh = rule.Activator.CreateReqWksh();
            joReqWksh calc = rule.JobMngt.CreateReqWksh(null);
            calc.Calulate(new bohReqBatch(DateTime.Today, ReqWkshItemSelect.FilterItem, ReqWkshSupplierSelect.SelectedAllSuppliers, null), false, 0, false);
            calc.CopyTo(wksh);
            int before = Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM POD_Order"));

            // ToggleAccepted turns the only header from accepted to refused, so Run creates
            // nothing and the order count stays at its earlier value.
            Assert.True(wksh.Headers.Load(Convert.ToInt32(wksh.Storage.Tables["ReqHeader"].Rows[0]["ID"])));
            wksh.Headers.Current.ToggleAccepted();
            Assert.Equal(0, rule.JobMngt.CreateReqWksh(wksh).Run());
            Assert.Equal(before, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM POD_Order")));
        }
    }

    /// <summary>
    /// The supplier and inventory worksheets: the batch's new values reach the lines and the
    /// commit writes them; a cancel at a progress step stops the job.
    /// </summary>
    public class BulkWkshTests : IClassFixture<StoreFixture>
    {
        private readonly StoreFixture _db;

        public BulkWkshTests(StoreFixture db)
        {
            _db = db;
        }

        [Fact]
        public void SupplierWorksheetCommitsNewMinimumOrderValue()
        {
            BusinessRule rule = _db.NewRule();
            boSupplierWksh wksh = rule.Activator.CreateSupplierWksh();
            joSupplierWksh read = rule.JobMngt.CreateSupplierWksh(null);
            // One supplier line is read, and it carries the batch's MinOrderValue of 75.
            Assert.Equal(1, read.Run(new bohSupplierBatch(boSupplierWkshTask.MinOrderAmt, null) { MinOrderValue = 75m }));
            read.CopyTo(wksh);
            // The worksheet's Task uses its own value, stwtMinOrderAmt, for the batch's
            // MinOrderAmt task.
            Assert.Equal(boSupplierWkshTask.stwtMinOrderAmt, wksh.Task);

            Assert.Equal(1, rule.JobMngt.CreateSupplierWksh(wksh).Run());
            Assert.Equal(75m, Convert.ToDecimal(_db.Scalar("SELECT MinOrderValue FROM POA_Supplier")));
            // A second commit on the same worksheet writes nothing and returns 0.
            Assert.Equal(0, rule.JobMngt.CreateSupplierWksh(wksh).Run());
        }

        [Fact]
        public void InventoryWorksheetCommitsDoNotOrderOfEditedLine()
        {
            BusinessRule rule = _db.NewRule();
            boInvtWksh wksh = rule.Activator.CreateInvtWksh();
            joInvtWksh read = rule.JobMngt.CreateInvtWksh(null);
            read.Run(new bohInvtBatch(boInvtWkshTask.Inactive, null) { ManualUpdate = true });
            read.CopyTo(wksh);
            DataRow b1 = wksh.Storage.Tables["Item"].Rows.Cast<DataRow>().Single(r => (string)r["ItemLookupCode"] == "B1");
            Assert.True(wksh.Items.Load(Convert.ToInt32(b1["ID"])));
            // Only B1 is edited; the commit count of 1 and A1's unchanged DoNotOrder show that
            // untouched lines are not written.
            wksh.Items.Current.DoNotOrderNew = true;

            Assert.Equal(1, rule.JobMngt.CreateInvtWksh(wksh).Run());
            Assert.True(Convert.ToBoolean(_db.Scalar("SELECT DoNotOrder FROM Item WHERE ItemLookupCode = 'B1'")));
            Assert.False(Convert.ToBoolean(_db.Scalar("SELECT DoNotOrder FROM Item WHERE ItemLookupCode = 'A1'")));
        }

        [Fact]
        public void InventoryWorksheetGivesItemsAPurchaseUnit()
        {
            _db.Scalar("INSERT INTO POA_UOM (Code, Description) VALUES ('CASE', 'Case of 12')");
            int caseId = Convert.ToInt32(_db.Scalar("SELECT ID FROM POA_UOM WHERE Code = 'CASE'"));
            BusinessRule rule = _db.NewRule();
            boInvtWksh wksh = rule.Activator.CreateInvtWksh();
            joInvtWksh read = rule.JobMngt.CreateInvtWksh(null);
            // The batch sets the first purchase unit to CASE with a quantity of 12.
            read.Run(new bohInvtBatch(boInvtWkshTask.ChangeUOM, null) { PurchUOMID1 = caseId, PurchUOMQty1 = 12, UpdateMode = 1 });
            read.CopyTo(wksh);
            Assert.Equal(boInvtWkshTask.eUOM, wksh.Task);
            DataRow a1 = wksh.Storage.Tables["Item"].Rows.Cast<DataRow>().Single(r => (string)r["ItemLookupCode"] == "A1");
            // This overload of Load takes the DataRow itself rather than its ID.
            Assert.True(wksh.Items.Load(a1));
            Assert.Equal("CASE", wksh.Items.Current.PurchUOMText(-1));
            Assert.Equal("12", wksh.Items.Current.PurchUOMQtyText(1));

            // Every item line is written, so the commit count equals the number of rows in
            // Storage's Item table.
            Assert.Equal(wksh.Storage.Tables["Item"].Rows.Count, rule.JobMngt.CreateInvtWksh(wksh).Run());
            boItem item = rule.Activator.CreateItem();
            Assert.True(item.Load(Convert.ToInt32(a1["ID"])));
            // After the commit, A1 uses purchase unit 1, which is CASE with 12 per unit.
            Assert.Equal(1, item.Current.Purchase.PurchaseUOM);
            Assert.Equal("CASE", item.Current.Purchase.PurchUOMCode(1));
            Assert.Equal(12d, item.Current.Purchase.PurchaseQtyUOM1);
        }

        [Fact]
        public void CancelAtAProgressStepStopsTheJob()
        {
            BusinessRule rule = _db.NewRule();
            joInvtWksh read = rule.JobMngt.CreateInvtWksh(null);
            // The handler cancels at the first progress step, and Run then throws CancellException
            // instead of returning a count.
            read.OnProgressStep += (s, e) => e.Cancelled = true;
            Assert.Throws<CancellException>(() => read.Run(new bohInvtBatch(boInvtWkshTask.ChangeTax, null)));
        }
    }
}

namespace POP.Tests.Worksheets
{
    /// <summary>
    /// The cost-adjustment worksheet and the import of the host's purchase orders.
    /// </summary>
    public class CostAndImportTests : IClassFixture<StoreFixture>
    {
        private readonly StoreFixture _db;

        public CostAndImportTests(StoreFixture db)
        {
            _db = db;
        }

        [Fact]
        public void CostWorksheetGivesOpenOrderLinesTheItemCost()
        {
            BusinessRule rule = _db.NewRule();
            boOrder order = rule.Activator.CreateOrder();
            // An open order for 4 of A1 at a unit cost of 3 is saved, so the cost worksheet has a
            // line to adjust.
            order.Init(PurchaseOrderType.PurchaseOrder, false, false);
            order.Current.SetSupplierCode("S1");
            order.Current.Items.Init(0);
            order.Current.Items.Current.SetItemID(Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'A1'")), null, true, false, false);
            order.Current.Items.Current.SetQuantity(4);
            order.Current.Items.Current.SetUnitCost(3m);
            order.Current.Items.Save(true);
            order.Save(true);

            boInvoiceWksh wksh = rule.Activator.CreateInvoiceWksh();
            joInvWksh calc = rule.JobMngt.CreateInvWksh(null);
            // Calulate returns the number of lines found; at least this order's A1 line is
            // expected, and other open orders left in the shared database can add more.
            Assert.True(calc.Calulate(new bohInvWkshBatch(boInvoiceWkshTask.Order, null, null)) >= 1);
            calc.CopyTo(wksh);
            Assert.Equal(boInvoiceWkshTask.MovementCost, wksh.Task);
            DataRow item = wksh.Storage.Tables["Item"].Rows.Cast<DataRow>().Single(r => (string)r["ItemLookupCode"] == "A1");
            // Every other item line is toggled to refused, so the commit touches only A1 and
            // returns 1.
            foreach (DataRow other in wksh.Storage.Tables["Item"].Rows.Cast<DataRow>().Where(r => r != item).ToList())
            {
                Assert.True(wksh.Items.Load(Convert.ToInt32(other["ID"])));
                wksh.Items.Current.ToggleAccepted();
            }
            // The test expects A1 at an adjusted cost of 2 against an average cost of 3;
            // committing moves the order line's unit cost from 3 to 2.
            Assert.Equal(2m, Convert.ToDecimal(item["AdjCost"]));
            Assert.Equal(3m, Convert.ToDecimal(item["AvgCost"]));

            Assert.Equal(1, rule.JobMngt.CreateInvWksh(wksh).Run());
            boOrder loaded = rule.Activator.CreateOrder();
            Assert.True(loaded.Load(order.Current.ID));
            Assert.Equal(2m, loaded.Current.Items.Single().UnitCost);
        }

        [Fact]
        public void HostPurchaseOrdersAreImportedOnce()
        {
            // Two host orders are inserted with Status 0 and 2, and only HQ-77 gets a line: 12 of
            // B1 ordered, 2 received, at a price of 1.75.
            _db.Scalar("INSERT INTO PurchaseOrder (PONumber, POType, Status, SupplierID) VALUES ('HQ-77', 0, 0, (SELECT ID FROM Supplier WHERE Code = 'S1'))");
            _db.Scalar("INSERT INTO PurchaseOrder (PONumber, POType, Status, SupplierID) VALUES ('HQ-78', 0, 2, (SELECT ID FROM Supplier WHERE Code = 'S1'))");
            _db.Scalar("INSERT INTO PurchaseOrderEntry (PurchaseOrderID, ItemID, ItemDescription, QuantityOrdered, QuantityReceivedToDate, Price) " +
                "SELECT P.ID, I.ID, I.Description, 12, 2, 1.75 FROM PurchaseOrder P, Item I WHERE P.PONumber = 'HQ-77' AND I.ItemLookupCode = 'B1'");
            BusinessRule rule = _db.NewRule();

            // One order is expected to be imported from these two host rows.
            Assert.Equal(1, rule.JobMngt.CreateRmsOrder().Import(false));
            int id = Convert.ToInt32(_db.Scalar("SELECT ID FROM POD_Order WHERE Number = 'HQ-77'"));
            boOrder order = rule.Activator.CreateOrder();
            Assert.True(order.Load(id));
            Assert.Equal("S1", order.Current.SupplierCode);
            var line = order.Current.Items.Single();
            // The ordered quantity, the quantity received and the price carry over as Quantity,
            // QtyReceived and UnitCost.
            Assert.Equal(12d, line.Quantity);
            Assert.Equal(2d, line.QtyReceived);
            Assert.Equal(1.75m, line.UnitCost);

            // With true, the import returns 1 on its first call and 0 when it is repeated, so
            // nothing is imported twice.
            Assert.Equal(1, rule.JobMngt.CreateRmsOrder().Import(true));
            Assert.Equal(0, rule.JobMngt.CreateRmsOrder().Import(true));
        }
    }
}

namespace POP.Tests.Worksheets
{
    /// <summary>
    /// The purchase worksheet counting what is already on order.
    /// </summary>
    public class ReqWkshOpenOrderTests : IClassFixture<StoreFixture>
    {
        private readonly StoreFixture _db;

        public ReqWkshOpenOrderTests(StoreFixture db)
        {
            _db = db;
        }

        [Fact]
        public void QuantityOnOpenOrdersIsOrderedOnlyOnce()
        {
            // A1 gets the same levels as in the first worksheet test, so without open orders its
            // line would be 20.
            _db.Scalar("UPDATE Item SET ReorderPoint = 12, RestockLevel = 30, SupplierID = (SELECT ID FROM Supplier WHERE Code = 'S1') WHERE ItemLookupCode = 'A1'");
            BusinessRule rule = _db.NewRule();
            boOrder open = rule.Activator.CreateOrder();
            open.Init(PurchaseOrderType.PurchaseOrder, false, false);
            open.Current.SetSupplierCode("S1");
            open.Current.Items.Init(0);
            open.Current.Items.Current.SetItemID(Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'A1'")), null, true, false, false);
            open.Current.Items.Current.SetQuantity(2);
            open.Current.Items.Save(true);
            // The order is saved without being released, which leaves 2 of A1 open for
            // IncludeOpenOrders to count as already on order.
            open.Save(true);

            joReqWksh calc = rule.JobMngt.CreateReqWksh(null);
            var batch = new bohReqBatch(DateTime.Today, ReqWkshItemSelect.FilterItem, ReqWkshSupplierSelect.SelectedAllSuppliers, null) { IncludeOpenOrders = true };
            calc.Calulate(batch, false, 0, false);
            boReqWksh wksh = rule.Activator.CreateReqWksh();
            calc.CopyTo(wksh);
            DataRow line = wksh.Storage.Tables["ReqEntry"].Rows.Cast<DataRow>().Single();
            Assert.Equal(18d, Convert.ToDouble(line["Quantity"]));      // restock 30 - (10 on hand + 2 on order)
            // QtyPurchOpen shows the 2 on the open order that the proposal subtracted.
            Assert.Equal(2d, Convert.ToDouble(line["QtyPurchOpen"]));

            // The same job and worksheet are reused: clearing IncludeOpenOrders and recalculating
            // brings back the full 20.
            batch.IncludeOpenOrders = false;
            calc.Calulate(batch, false, 0, false);
            calc.CopyTo(wksh);
            Assert.Equal(20d, Convert.ToDouble(wksh.Storage.Tables["ReqEntry"].Rows[0]["Quantity"]));
        }
    }
}

namespace POP.Tests.Worksheets
{
    /// <summary>
    /// The request worksheet of a requisition batch: request lines become one order per supplier.
    /// </summary>
    public class ReqBatchTests : IClassFixture<StoreFixture>
    {
        private readonly StoreFixture _db;

        public ReqBatchTests(StoreFixture db)
        {
            _db = db;
        }

        /// <summary>The filter the request worksheet builds for one item lookup code.</summary>
        private static rrFilterQuery ItemFilter(string code)
        {
            // A System-type column on Item's ItemLookupCode with one Equal condition for the code
            // selects a single item, and the rrTable names Item with ID as its key.
            var column = new rrTableColumn { Caption = "Item Lookup Code", Field = "ItemLookupCode", Name = "ItemLookupCode", Type = rrTableColumnType.System };
            var condition = new rrFilterCondition(column) { Operator = rrFilterComparisionOperator.Equal, Value = code };
            var conditions = new rrFilterConditions();
            conditions.Add(condition);
            return new rrFilterQuery(new rrTable("Item", "Item", "ID"), conditions);
        }

        [Fact]
        public void RequestLinesOfABatchBecomeOnePurchaseOrder()
        {
            // Every item gets supplier S1, so GetSupplierID returns one row and both request lines
            // end up in one order.
            _db.Scalar("UPDATE Item SET SupplierID = (SELECT ID FROM Supplier WHERE Code = 'S1')");
            BusinessRule rule = _db.NewRule();
            boBatch batch = rule.Activator.CreateBatch();
            batch.InitRec();
            batch.Current.Code = "REQ1";
            // The batch is saved first so that it has the ID the request entries refer to.
            batch.Save();
            // These are DocType 0 lines: 4 of A1 and 6 of B1, each with the item's supplier.
            _db.Scalar("INSERT INTO POP_ReqEntry (BatchID, DocType, ItemID, Quantity, SupplierID) SELECT " + batch.Current.ID + ", 0, ID, 4, SupplierID FROM Item WHERE ItemLookupCode = 'A1'");
            _db.Scalar("INSERT INTO POP_ReqEntry (BatchID, DocType, ItemID, Quantity, SupplierID) SELECT " + batch.Current.ID + ", 0, ID, 6, SupplierID FROM Item WHERE ItemLookupCode = 'B1'");

            DataTable lines;
            using (var cn = new SqlConnection(_db.Server.ConnectionString))
            {
                cn.Open();
                lines = rule.DbApp.DO.CommandBBConfig.GetReqInfo(batch.Current.ID, cn);
                Assert.Single(rule.DbApp.DO.CommandBBConfig.GetSupplierID(cn).Rows);
            }
            // GetReqInfo returns DocType as text, and 0 reads as Purchase Order.
            Assert.Equal(new[] { "Purchase Order", "Purchase Order" }, lines.Rows.Cast<DataRow>().Select(r => (string)r["DocType"]).ToArray());

            joReqWksh job = rule.JobMngt.CreateReqWksh(null);
            // Calulate starts the job with A1 and quantity 4, CalulateReq adds B1 with 6, and
            // RunReq then writes a single order because both lines share one supplier.
            job.Calulate(new bohReqBatch(DateTime.Now, ReqWkshItemSelect.FilterItem, 0, ItemFilter("A1")), false, 0, 4d);
            job.CalulateReq(new bohReqBatch(DateTime.Now, ReqWkshItemSelect.FilterItem, 0, ItemFilter("B1")), false, 0, 6d);
            Assert.Equal(1, job.RunReq());

            boOrder order = rule.Activator.CreateOrder();
            Assert.True(order.Load(Convert.ToInt32(_db.Scalar("SELECT MAX(ID) FROM POD_Order"))));
            Assert.Equal(PurchaseOrderType.PurchaseOrder, order.Current.DocType);
            // The quantities are sorted before the check because the test doesn't fix the order of
            // the lines.
            Assert.Equal(new[] { 4d, 6d }, order.Current.Items.Select(e => e.Quantity).OrderBy(q => q).ToArray());

            using (var cn = new SqlConnection(_db.Server.ConnectionString))
            {
                cn.Open();
                // Deleting the request lines by their IDs leaves the batch with no request info.
                foreach (DataRow r in lines.Rows)
                    rule.DbApp.DO.CommandBBConfig.DeleteReqInfo((int)r["ID"], cn);
                Assert.Empty(rule.DbApp.DO.CommandBBConfig.GetReqInfo(batch.Current.ID, cn).Rows);
            }
        }
    }
}
