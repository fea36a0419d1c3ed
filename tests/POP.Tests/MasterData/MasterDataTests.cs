/*
 * Saves, reloads and deletes master-data records through the business objects the cards use. Each
 * object comes from a fresh BusinessRule's Activator over the shared StoreFixture database. A
 * record is started with InitRec or InitCopy, filled through Current and saved, then loaded into a
 * second object to read back what was stored. Child collections such as supplier discounts, item
 * costs and order lines are started with Init or Add, filled through their own Current, and saved
 * before their parent. A refused save or delete surfaces as ValidationException.
 */
using System;
using System.Linq;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using POP.Tests.BO;
using Xunit;

namespace POP.Tests.MasterData
{
    /// <summary>
    /// The master-data jobs through the business objects the cards use: save a record, load it
    /// back, and the checks that refuse a save.
    /// </summary>
    public class MasterDataTests : IClassFixture<StoreFixture>
    {
        private readonly StoreFixture _db;

        public MasterDataTests(StoreFixture db)
        {
            _db = db;
        }

        [Fact]
        public void PayTermSavesAndLoadsBack()
        {
            BusinessRule rule = _db.NewRule();
            boPayTerm bo = rule.Activator.CreatePayTerm();
            Assert.True(bo.InitRec("New"));
            bo.Current.Code = "net30";
            bo.Current.Name = "Net 30 days";
            bo.Save();

            boPayTerm loaded = rule.Activator.CreatePayTerm();
            Assert.True(loaded.Load(bo.Current.ID));
            // Codes are stored in upper case, so "net30" loads back as "NET30", and a new record
            // loads as active.
            Assert.Equal("NET30", loaded.Current.Code);
            Assert.Equal("Net 30 days", loaded.Current.Name);
            Assert.False(loaded.Current.Inactive);
        }

        [Fact]
        public void CodeTakenByAnotherRecordOrEmptyIsRefused()
        {
            BusinessRule rule = _db.NewRule();
            boShipVia first = rule.Activator.CreateShipVia();
            first.InitRec();
            first.Current.Code = "UPS";
            first.Current.Name = "Parcel service";
            first.Save();

            boShipVia second = rule.Activator.CreateShipVia();
            second.InitRec();
            // Lower-case "ups" still collides with "UPS", and an empty code is refused too;
            // neither attempt writes a row, so one POA_ShipVia row remains.
            second.Current.Code = "ups";
            Assert.Throws<ValidationException>(() => second.Save());
            second.Current.Code = "";
            Assert.Throws<ValidationException>(() => second.Save());
            Assert.Equal(1, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM POA_ShipVia")));
        }

        [Fact]
        public void CopiedPurchaserIsSavedAsANewRecord()
        {
            BusinessRule rule = _db.NewRule();
            boPurchaser bo = rule.Activator.CreatePurchaser();
            bo.InitRec();
            bo.Current.Code = "P1";
            bo.Current.Name = "Anna";
            bo.Current.EmailAddress = "anna@example.com";
            bo.Save();

            boPurchaser copy = rule.Activator.CreatePurchaser();
            // InitCopy brings the source's fields into a new record; with ID reset to 0 and a new
            // code, Save inserts a second purchaser and leaves the first unchanged.
            Assert.True(copy.InitCopy(bo.Current.ID));
            copy.Current.ID = 0;
            copy.Current.Code = "P2";
            copy.Save();

            Assert.NotEqual(bo.Current.ID, copy.Current.ID);
            boPurchaser loaded = rule.Activator.CreatePurchaser();
            Assert.True(loaded.Load(copy.Current.ID));
            Assert.Equal("anna@example.com", loaded.Current.EmailAddress);
            Assert.Equal("P2", loaded.Current.Code);
        }

        [Fact]
        public void ChargeKeepsItsItemTax()
        {
            BusinessRule rule = _db.NewRule();
            boCharge bo = rule.Activator.CreateCharge();
            bo.InitRec();
            bo.Current.Code = "FRT";
            bo.Current.Description = "Freight";
            // Tax is set by code through SetTaxCode, and the same code comes back on load.
            bo.Current.SetTaxCode("ST");
            bo.Save();

            boCharge loaded = rule.Activator.CreateCharge();
            Assert.True(loaded.Load(bo.Current.ID));
            Assert.Equal("ST", loaded.Current.TaxCode);
            Assert.Equal("Freight", loaded.Current.Description);
        }

        [Fact]
        public void BatchSavesAndIsDeleted()
        {
            BusinessRule rule = _db.NewRule();
            boBatch bo = rule.Activator.CreateBatch();
            bo.InitRec();
            bo.Current.Code = "B-MON";
            bo.Current.Name = "Monday requests";
            bo.Save();

            boBatch loaded = rule.Activator.CreateBatch();
            Assert.True(loaded.Load(bo.Current.ID));
            Assert.Equal("Monday requests", loaded.Current.Name);
            // After Delete returns true, a fresh Load of the same ID returns false.
            Assert.True(loaded.Delete());
            Assert.False(rule.Activator.CreateBatch().Load(bo.Current.ID));
        }

        [Fact]
        public void GlAccountNeedsANumber()
        {
            BusinessRule rule = _db.NewRule();
            boGlAccount bo = rule.Activator.CreateAccount();
            bo.InitRec();
            bo.Current.AccountType = NominalAccountType.NonStock;
            bo.Current.Description = "Purchases";
            // Without AccountNo the save throws; with "4000" it succeeds and the list LoadData
            // fills contains that number.
            Assert.Throws<ValidationException>(() => bo.Save());
            bo.Current.AccountNo = "4000";
            Assert.True(bo.Save());
            bo.LoadData();
            Assert.Contains(bo.dsSelectGLAcc.Tables[0].Rows.Cast<System.Data.DataRow>(), r => Convert.ToString(r["AccountNo"]) == "4000");
        }

        [Fact]
        public void SupplierSavesWithPurchaseSettingsAndDiscount()
        {
            BusinessRule rule = _db.NewRule();
            boSupplier bo = rule.Activator.CreateSupplier();
            // These tests use NA to create and reload suppliers and Simple to load one before a
            // delete.
            Assert.True(bo.InitRec("New", boSupplierEditMode.NA));
            bo.Current.Code = "acme";
            bo.Current.SupplierName = "Acme Trading";
            bo.Current.City = "Springfield";
            bo.Current.CustomDate1 = new DateTime(2026, 1, 2);
            bo.Current.Purchase.MinOrderValue = 150m;
            bo.Current.Purchase.TaxExempt = true;
            // Returns false for a code and name no other supplier has; for a code already taken it
            // throws, as the last step shows.
            Assert.False(bo.checkValidation(bo.Current.Code, bo.Current.SupplierName));
            // A discount for item A1 is started, filled through Discounts.Current and saved into
            // the supplier's data before the supplier itself is saved.
            bo.Current.Discounts.Init(SupplierDiscountEntryType.Item);
            bo.Current.Discounts.Current.SetEntryCode("A1");
            bo.Current.Discounts.Current.Discount = 5d;
            bo.Current.Discounts.Save();
            bo.Save();

            boSupplier loaded = rule.Activator.CreateSupplier();
            Assert.True(loaded.Load(bo.Current.ID, boSupplierEditMode.NA));
            // The code is upper-cased as for other records; of the two custom dates, only the one
            // that was set loads as non-null.
            Assert.Equal("ACME", loaded.Current.Code);
            Assert.Equal("Springfield", loaded.Current.City);
            Assert.False(loaded.Current.IsCustomDate1Null());
            Assert.True(loaded.Current.IsCustomDate2Null());
            Assert.Equal(150m, loaded.Current.Purchase.MinOrderValue);
            Assert.True(loaded.Current.Purchase.TaxExempt);
            Assert.Equal(1, loaded.Current.Discounts.Count);
            // The discount row carries the item's name, looked up from entry code A1 in the
            // fixture data.
            Assert.Equal("Apple", Convert.ToString(loaded.Storage.Tables["SupplierDiscount"].Rows[0]["EntryName"]));

            boSupplier other = rule.Activator.CreateSupplier();
            other.InitRec(null, boSupplierEditMode.NA);
            Assert.Throws<ValidationException>(() => other.checkValidation("ACME", "Copy"));
        }

        [Fact]
        public void SupplierOnAnOrderIsNotDeleted()
        {
            BusinessRule rule = _db.NewRule();
            boSupplier used = rule.Activator.CreateSupplier();
            used.InitRec(null, boSupplierEditMode.NA);
            used.Current.Code = "USED";
            used.Save();
            boSupplier unused = rule.Activator.CreateSupplier();
            unused.InitRec(null, boSupplierEditMode.NA);
            unused.Current.Code = "UNUSED";
            unused.Save();
            boOrder order = rule.Activator.CreateOrder();
            // One order line of item A1 on supplier USED ties that supplier to an order.
            order.Init(MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.PurchaseOrder, false, false);
            order.Current.SetSupplierCode("USED");
            order.Current.Items.Init(0);
            order.Current.Items.Current.SetItemID(Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'A1'")), null, true, false, false);
            order.Current.Items.Current.SetQuantity(1);
            order.Current.Items.Save(true);
            order.Save(true);

            boSupplier bo = rule.Activator.CreateSupplier();
            Assert.True(bo.Load(used.Current.ID, boSupplierEditMode.Simple));
            // Delete refuses the supplier an order uses and leaves it loadable, while the unused
            // one is removed.
            Assert.Throws<ValidationException>(() => bo.Delete());
            Assert.True(bo.Load(unused.Current.ID, boSupplierEditMode.Simple));
            Assert.True(bo.Delete());
            Assert.False(rule.Activator.CreateSupplier().Load(unused.Current.ID, boSupplierEditMode.NA));
            Assert.True(rule.Activator.CreateSupplier().Load(used.Current.ID, boSupplierEditMode.NA));
        }

        [Fact]
        public void ItemKeepsItsSupplierAndSupplierCost()
        {
            BusinessRule rule = _db.NewRule();
            int itemId = Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'B1'"));
            int supplierId = Convert.ToInt32(_db.Scalar("SELECT ID FROM Supplier WHERE Code = 'S1'"));
            boItem bo = rule.Activator.CreateItem();
            Assert.True(bo.Load(itemId, boItemEditMode.All));
            // Add links supplier S1 to item B1; its cost and reorder number are then set through
            // Suppliers.Current.
            Assert.True(bo.Current.Suppliers.Add(supplierId));
            bo.Current.Suppliers.Current.SetCost(1.25m);
            bo.Current.Suppliers.Current.ReorderNumber = "BAN-01";
            // A cost break of 1.1 per unit from 10 units, saved into the item's data before the
            // item is saved.
            Assert.True(bo.Current.Costs.Init());
            bo.Current.Costs.Current.MinQuantity = 10d;
            bo.Current.Costs.Current.SetUnitCost(1.1m);
            Assert.True(bo.Current.Costs.Save());
            Assert.True(bo.Save());

            boItem loaded = rule.Activator.CreateItem();
            Assert.True(loaded.Load(itemId, boItemEditMode.All));
            Assert.Equal(supplierId, loaded.Current.SupplierID);
            Assert.Equal(1, loaded.Current.Suppliers.Count);
            // FindSupplier's result is passed to Load to bring that supplier into Current.
            Assert.True(loaded.Current.Suppliers.Load(loaded.Current.Suppliers.FindSupplier(supplierId)));
            Assert.Equal(1.25m, loaded.Current.Suppliers.Current.Cost);
            Assert.Equal("BAN-01", loaded.Current.Suppliers.Current.ReorderNumber);
            Assert.Equal(1, loaded.Current.Costs.Count);
            System.Data.DataRow cost = loaded.Storage.Tables["ItemCost"].Rows[0];
            Assert.Equal(1.1m, Convert.ToDecimal(cost["UnitCost"]));
            Assert.Equal(10d, Convert.ToDouble(cost["MinQuantity"]));
        }

        [Fact]
        public void NewSupplierCostRevaluesTheChosenOpenOrders()
        {
            BusinessRule rule = _db.NewRule();
            int itemId = Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'A1'"));
            boOrder order = rule.Activator.CreateOrder();
            order.Init(MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.PurchaseOrder, false, false);
            order.Current.SetSupplierCode("S1");
            order.Current.Items.Init(0);
            order.Current.Items.Current.SetItemID(itemId, null, true, false, false);
            order.Current.Items.Current.SetQuantity(10);
            order.Current.Items.Current.SetUnitCost(3m);
            order.Current.Items.Save(true);
            order.Save(true);

            boItem bo = rule.Activator.CreateItem();
            Assert.True(bo.Load(itemId, boItemEditMode.All));
            // A clsSuppUp entry names the order, its supplier and the new cost of 2.5; saving the
            // item applies that cost to the named order's line.
            bo.SuppArray.Add(new MELDADEX.POP.Common.clsSuppUp { PoPOPID = order.Current.ID, PoSupplierId = order.Current.SupplierID, PoItemCost = 2.5m });
            Assert.True(bo.Save());

            boOrder loaded = rule.Activator.CreateOrder();
            Assert.True(loaded.Load(order.Current.ID));
            Assert.Equal(2.5m, loaded.Current.Items.Single().UnitCost);
            // 10 units at 2.5 give 25, so ExtendedCost is recomputed from the new cost, not kept
            // at 10 × 3 = 30.
            Assert.Equal(25m, loaded.Current.Items.Single().ExtendedCost);
        }
    }
}
