/*
 * Tests the record business objects that the cards save through, without opening any forms. Each
 * test builds a record, validates it and saves it. It then reloads the record into a new object to
 * check what was kept, and builds look-alike records to check which ones validation refuses.
 * Refusal turns the validation callback into a returned event, so a test can assert the
 * CustomStatus that says which rule failed. Every test shares the StoreFixture database and its
 * seeded rows, such as items A1 and B1 and supplier S1.
 */
using System;
using System.Data;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB.DO;
using MELDADEX.RMSPOP.Forms;
using POP.Tests.BO;
using Xunit;

// The forms find the logged-on store database and session in static places (GlobalRMS,
// DataAccess), so test classes that log on must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace POP.Tests.Records
{
    /// <summary>
    /// The record and card tests share one store database: the forms find the logged-on database
    /// in a static place, so these tests run one after the other.
    /// </summary>
    [CollectionDefinition(NAME)]
    public class RecordsCollection : ICollectionFixture<StoreFixture>
    {
        /// <summary>
        /// Both record test classes name this collection, so they share one fixture and run one
        /// after the other.
        /// </summary>
        public const string NAME = "Records";
    }

    /// <summary>
    /// The record objects the cards save through: what a card writes is there again when the card
    /// reopens the record, and a record refuses what its validation does not allow.
    /// </summary>
    [Collection(RecordsCollection.NAME)]
    public class RecordJobsTests
    {
        /// <summary>Puts the logged-on store database where the forms find it, as the program's Global does.</summary>
        private sealed class LoggedOn : GlobalRMS
        {
            public static void Use(DbRms data)
            {
                _data_rms = data;
            }
        }

        private readonly StoreFixture _db;

        public RecordJobsTests(StoreFixture db)
        {
            _db = db;
            LoggedOn.Use(db.NewRule().DbRms);
        }

        /// <summary>
        /// The lambda installs the handler and runs the validation, and the handler keeps the event
        /// it receives. The helper asserts that validation returned false and that the handler was
        /// raised, then returns the event so the caller can check its CustomStatus. A refusal that
        /// raises no event fails at the NotNull check.
        /// </summary>
        private static RREventArgs Refusal(Func<MELDADEX.RMSPOP.Forms.CommonEvents.ValidatonResultHandler, bool> validate)
        {
            RREventArgs l_Result = null;
            Assert.False(validate(e => l_Result = e));
            Assert.NotNull(l_Result);
            return l_Result;
        }

        [Fact]
        public void CheckAccountNumberMustBeGivenAndUnique()
        {
            Checks bo = new Checks();
            bo.InitRec();
            bo.current.LookupCode = "CHK-1";
            bo.Save(bo.current);

            // A new record with the saved lookup code is refused with status 0, and so is one with
            // no code at all.
            borChecks copy = new borChecks { LookupCode = "CHK-1" };
            Assert.Equal(0, Refusal(h => { copy.ValidationResult = h; return copy.Validate(); }).CustomStatus);
            borChecks blank = new borChecks();
            Assert.Equal(0, Refusal(h => { blank.ValidationResult = h; return blank.Validate(); }).CustomStatus);
            // Given the saved record's ID, the copy counts as the same record, so the uniqueness
            // rule no longer refuses it.
            copy.ID = bo.current.ID;
            Assert.True(copy.Validate());
        }

        [Fact]
        public void TareNeedsAWeightOrPercentAndItsOwnLabel()
        {
            Tare bo = new Tare();
            bo.InitRec();
            bo.current.Label = "Tray";
            bo.current.Weight = 0.125m;
            bo.Save(bo.current);

            borTare noWeight = new borTare { Label = "Box" };
            // With no weight and no percent, the refusal has status 0. A percent passes that rule,
            // so the duplicate "Tray" label is refused next, with status 1.
            Assert.Equal(0, Refusal(h => { noWeight.ValidationResult = h; return noWeight.Validate(); }).CustomStatus);
            borTare sameLabel = new borTare { Label = "Tray", Percent = 2m };
            Assert.Equal(1, Refusal(h => { sameLabel.ValidationResult = h; return sameLabel.Validate(); }).CustomStatus);
        }

        [Fact]
        public void UserRoleKeepsItsPrivilegesAndCodeIsUniquePerType()
        {
            UserRoles bo = new UserRoles();
            bo.InitRec();
            borUserRoles role = bo.current;
            role.Code = "CLERK";
            role.Name = "Clerk";
            role.PrivilegesType = 1;
            role.PrivilegesOptions.Allowed_ToExitPOS = true;
            role.PrivilegesOptions.Manager_Rights = true;
            // The Privileges string is built from the option flags, and it is what the reopened
            // record's options are read back from.
            role.Privileges = role.PrivilegesOptions.Privileges.ToString();
            role.OverShortLimitType = 1;
            role.MaxOverShortAmount = 25;
            Assert.True(role.Validate());
            bo.Save(role);

            UserRoles reopened = new UserRoles();
            Assert.True(reopened.Load(role.ID));
            Assert.True(reopened.current.PrivilegesOptions.Allowed_ToExitPOS);
            Assert.True(reopened.current.PrivilegesOptions.Manager_Rights);
            Assert.False(reopened.current.PrivilegesOptions.Administrator_Rights);
            Assert.Equal(25d, reopened.current.MaxOverShortAmount);

            // The same code with the same PrivilegesType is refused with status 0, while with
            // PrivilegesType 0 it is accepted, so codes only need to be unique within a type.
            borUserRoles same = new borUserRoles { Code = "CLERK", Name = "Other", PrivilegesType = 1 };
            Assert.Equal(0, Refusal(h => { same.ValidationResult = h; return same.Validate(); }).CustomStatus);
            borUserRoles posRole = new borUserRoles { Code = "CLERK", Name = "POS clerk", PrivilegesType = 0 };
            Assert.True(posRole.Validate());
            // The role was saved with PrivilegesType 1. Delete fails when given 0 and succeeds
            // when given 1.
            Assert.False(new UserRoles().Delete(role.ID, 0));
            Assert.True(new UserRoles().Delete(role.ID, 1));
        }

        [Fact]
        public void PurchaseLimitKeepsItsHoldersAndItems()
        {
            // The trailing SELECT gives the batch a result, so Scalar can run the insert.
            _db.Scalar("INSERT INTO Customer (AccountNumber, FirstName, LastName) VALUES ('C100', 'Ann', 'Lee'); SELECT 1");
            int customer = Convert.ToInt32(_db.Scalar("SELECT ID FROM Customer WHERE AccountNumber = 'C100'"));
            int apple = Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'A1'"));

            PurchaseLimit bo = new PurchaseLimit();
            bo.InitRec();
            borPurchaseLimit limit = bo.current;
            limit.LimitCode = "PL1";
            limit.LimitDescription = "Two apples a day";
            limit.LimitType = enumLimitType.Unit;
            limit.LimitPeriod = enumLimitperiod.Day;
            limit.LimitValue = 2;
            limit.LimitHolderType = enumLimitHolder.Customer;
            limit.LimitBaseType = enumLimitbaseon.Item;
            // Only the IDs of the customer and the item are set; the reopened record fills in
            // their account number and lookup code from the database.
            limit.Customers.Add(new Customer { ID = customer });
            borRmsItem item = new borRmsItem();
            item.ID = apple;
            limit.Items.Add(item);
            Assert.True(limit.Validate());
            bo.Save(limit);

            PurchaseLimit reopened = new PurchaseLimit();
            Assert.True(reopened.Load(limit.ID));
            Assert.Equal(enumLimitperiod.Day, reopened.current.LimitPeriod);
            Assert.Equal(2d, reopened.current.LimitValue);
            // LimitActive was never set, so the saved record has it on by default.
            Assert.True(reopened.current.LimitActive);
            Assert.Equal("C100", reopened.current.Customers.Single().AccountNumber);
            Assert.Equal("A1", reopened.current.Items.Single().ItemLookupCode);

            borPurchaseLimit same = new borPurchaseLimit { LimitCode = "PL1" };
            Assert.Equal(0, Refusal(h => { same.ValidationResult = h; return same.Validate(); }).CustomStatus);
            // Once PL1 is deleted, the same code validates again.
            Assert.True(reopened.PLDelete(limit.ID));
            Assert.True(same.Validate());
        }

        [Fact]
        public void ItemProfileCodeIsUniqueAndMatrixDimensionIsSavedWithDetails()
        {
            ItemProfile profiles = new ItemProfile();
            profiles.InitRec();
            profiles.current.Code = "SHOES";
            Assert.True(profiles.current.Validate());
            profiles.Save(profiles.current);
            borItemProfile same = new borItemProfile { Code = "SHOES" };
            Assert.Equal(0, Refusal(h => { same.ValidationResult = h; return same.Validate(); }).CustomStatus);

            MatrixDimension dims = new MatrixDimension();
            dims.InitRec();
            dims.Current.Title = "Size";
            dims.Save(dims.Current);
            int dimId = dims.Current.ID;
            // LoadDetail makes Current a value record of the new dimension, and the fields below
            // fill that value.
            dims.LoadDetail(dimId);
            dims.Current.Code = "42";
            dims.Current.Detail = "Forty-two";
            dims.Current.Sequence = 1;
            // The test expects DetailValidation to return false for this value, and it saves the
            // value all the same.
            Assert.False(dims.Current.DetailValidation());
            dims.SaveDetail(dims.Current);

            borMatrixDimension reader = new borMatrixDimension();
            Assert.Equal("Size", reader.LoadDimension(dimId).Tables[0].Rows[0]["Title"]);
            Assert.Equal("Forty-two", reader.LoadDimDetail(dimId).Tables[0].Rows[0]["Detail"]);
            // Deleting the dimension removes its values as well.
            dims.Delete(dimId);
            Assert.Equal(0, reader.LoadDimDetail(dimId).Tables[0].Rows.Count);
        }

        [Fact]
        public void ItemIsSavedWithItsAliasesAndLookupCodeMustBeUnique()
        {
            Item bo = new Item();
            bo.InitRec();
            borRmsItem item = bo.Current;
            item.ItemLookupCode = "P100";
            item.Description = "Pear";
            item.Price = 4.5m;
            item.Cost = 1.5m;
            item.Quantity = 7;
            item.DoNotOrder = true;
            item.SaleStartDate = new DateTime(2026, 1, 1);
            item.Aliases.Add(new borAlias { Alias = "PEAR-ALIAS" });
            int supplier = Convert.ToInt32(_db.Scalar("SELECT ID FROM Supplier WHERE Code = 'S1'"));
            item.Suppliers.Add(new MELDADEX.APP.Forms.Common.Supplier { SupplierID = supplier, Cost = 1.25, ReorderNumber = "R-1", Primary = true });
            item.Substitutes.Add(new MELDADEX.RMSPOP.CrossDB.Substitute { SubstituteItemID = Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'B1'")) });
            Assert.True(item.Validate());
            bo.Save(item, false);

            Item reopened = new Item();
            Assert.True(reopened.Load(item.ID));
            Assert.Equal("Pear", reopened.Current.Description);
            Assert.Equal(4.5m, reopened.Current.Price);
            // The margin is worked out on the price: (4.5 − 1.5) / 4.5 = 0.6667, which is 66.67.
            Assert.Equal(66.67m, reopened.Current.ProfitMargin);
            Assert.True(reopened.Current.DoNotOrder);
            Assert.Equal(new DateTime(2026, 1, 1), reopened.Current.SaleStartDate);
            Assert.Null(reopened.Current.SaleEndDate);
            Assert.Equal("PEAR-ALIAS", reopened.Current.Aliases.Single().Alias);
            // The item's SupplierID comes back as the supplier marked Primary.
            Assert.Equal(supplier, reopened.Current.SupplierID);
            Assert.Equal("R-1", reopened.Current.Suppliers.Single().ReorderNumber);
            Assert.True(reopened.Current.Suppliers.Single().Primary);
            Assert.Equal("B1", reopened.Current.Substitutes.Single().ItemLookupCode);

            // Suppliers are removed by the supplier ID as a string. The save then clears the
            // item's SupplierList rows.
            reopened.Current.Suppliers.Remove(Convert.ToString(supplier));
            Assert.Empty(reopened.Current.Suppliers.DataSource);
            reopened.Save(reopened.Current, false);
            Assert.Equal(0, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM SupplierList WHERE ItemID = " + item.ID)));

            borRmsItem copy = new borRmsItem { ItemLookupCode = "P100", Description = "Copy" };
            Assert.Equal(0, Refusal(h => { copy.ValidationResult = h; return copy.Validate(); }).CustomStatus);
            Assert.True(reopened.Delete(item.ID));
            // Deleting the item also removes its aliases.
            Assert.Equal(0, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM Alias WHERE Alias = 'PEAR-ALIAS'")));
        }

        [Fact]
        public void MatrixAndLotKeepTheirComponents()
        {
            int apple = Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'A1'"));
            int banana = Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'B1'"));

            Matrix matrices = new Matrix();
            matrices.InitRec();
            borMatrix matrix = matrices.Current;
            matrix.Item.ItemLookupCode = "FRUIT";
            matrix.Item.Description = "Fruit";
            matrix.DimensionsCount = 1;
            matrix.Title1 = "Kind";
            Assert.True(matrix.ValidateItemLookupCode());
            matrix.ClassComponents.Add(new borClassComponent { ItemID = apple, Dimension1 = "Apple" });
            // Banana is added already marked as deleted, so only Apple is saved, which is why
            // Single finds one component on reload.
            matrix.ClassComponents.Add(new borClassComponent { ItemID = banana, Dimension1 = "Banana", Deleted = 1 });
            // Save returns a nonzero value on success.
            Assert.NotEqual(0, matrices.Save(matrix, MELDADEX.RMS.CardControls.enumTargetDatabase.RMS));

            Matrix reopened = new Matrix();
            Assert.True(reopened.Load(matrix.ID));
            Assert.Equal("Kind", reopened.Current.Title1);
            Assert.Equal("Fruit", reopened.Current.Item.Description);
            borClassComponent component = reopened.Current.ClassComponents.Single();
            Assert.Equal("A1", component.ItemLookupCode);
            Assert.Equal("Apple", component.Dimension1);
            // GetMemberOf reports the matrix that the apple now belongs to.
            Assert.Equal("FRUIT", Convert.ToString(new Item().GetMemberOf(apple).Tables[0].Rows[0]["Item Lookup Code"]));

            borMatrix sameCode = new borMatrix();
            sameCode.Item.ItemLookupCode = "A1";
            Assert.Equal(0, Refusal(h => { sameCode.ValidationResult = h; return sameCode.ValidateItemLookupCode(); }).CustomStatus);

            borLotMatrixNAssembly lot = new borLotMatrixNAssembly { ItemLookupCode = "LOT1", Description = "Lot", ClassType = 1 };
            Assert.Equal(0, lot.ValidateItemLookupCode(ItemType.Lot));
            // Adding a component that is already in the lot returns false.
            Assert.True(lot.AddComponent(banana));
            Assert.False(lot.AddComponent(banana));
            new LotMatrixNAssembly().Save(lot);
            Assert.Equal("B1", Convert.ToString(new borClassComponent().LoadLMItemClassComp(lot.ID).Tables[0].Rows[0]["ItemLookupCode"]));
        }

        [Fact]
        public void PhysicalInventoryCountIsSavedReopenedAndCommittedToStock()
        {
            PhysicalInventory bo = new PhysicalInventory();
            bo.InitRec();
            // "AllInv" builds count lines for every item as of the given date and time, and
            // "EditInv" later reloads the lines saved with the count ID.
            DataSet lines = bo.Current.Load_PhysicalInventoryCountGrid("AllInv", string.Empty, 0, "01/31/2026", "09:15:00");
            DataRow apple = lines.Tables[0].Select("ItemLookupCode = 'A1'").Single();
            apple["QuantityCounted"] = 8d;
            borPhysicalInventory count = bo.Current;
            count.Description = "January count";
            // The handler sets CustomStatus 2, so Validate(true) returns 2 while the count has no
            // code, and 0 once a code is given.
            count.ValidationResult = e => e.CustomStatus = 2;
            Assert.Equal(2, count.Validate(true));
            count.Code = Convert.ToString(count.GetRefrenceNo());
            Assert.Equal(0, count.Validate(true));
            // CheckCode returns 0 for this code before the save, and 3 for the same code once a
            // count holds it.
            Assert.Equal(0, count.CheckCode(0, count.Code));
            bo.Save(count, lines);

            PhysicalInventory reopened = new PhysicalInventory();
            Assert.True(reopened.Load(count.ID));
            Assert.Equal("January count", reopened.Current.Description);
            DataSet saved = reopened.Current.Load_PhysicalInventoryCountGrid("EditInv", string.Empty, count.ID, null, null);
            Assert.Equal(8d, Convert.ToDouble(saved.Tables[0].Select("ItemLookupCode = 'A1'").Single()["QuantityCounted"]));
            Assert.Equal(3, new borPhysicalInventory().CheckCode(0, count.Code));

            DataTable counted = new DataTable();
            counted.Columns.Add("ItemLookupCode", typeof(string));
            counted.Columns.Add("Counted", typeof(int));
            counted.Rows.Add("A1", 8);
            // Committing writes the counted 8 into the item's stock and sets the count's Status to
            // 2.
            reopened.CommitData(reopened.Current, saved, counted);
            Assert.Equal(8d, Convert.ToDouble(_db.Scalar("SELECT Quantity FROM Item WHERE ItemLookupCode = 'A1'")));
            Assert.Equal(2, Convert.ToInt32(_db.Scalar("SELECT Status FROM PhysicalInventory WHERE ID = " + count.ID)));
        }

        [Fact]
        public void GlAccountAssignmentIsSavedInTheConfigurationTransaction()
        {
            AssignGLAccount bo = new AssignGLAccount();
            bo.InitRec();
            // The empty accounting table is filled before Load.
            bo.FillEmptyAccountingTable();
            bo.Load();
            DataTable accounts = bo.current.dsAccounting.Tables[0];
            accounts.Rows[0]["DebitAccount"] = "1400";
            accounts.Rows[0]["CreditAccount"] = "2100";
            // Save takes the caller's transaction. Disposing a SqlTransaction without Commit rolls
            // it back, so the Commit is needed for the reload to see the accounts.
            using (var cn = new System.Data.SqlClient.SqlConnection(_db.Server.ConnectionString))
            {
                cn.Open();
                using (var trn = cn.BeginTransaction())
                {
                    bo.Save(trn, bo.current.dsAccounting);
                    trn.Commit();
                }
            }

            AssignGLAccount reopened = new AssignGLAccount();
            reopened.InitRec();
            reopened.FillEmptyAccountingTable();
            reopened.Load();
            Assert.Equal("1400", reopened.current.dsAccounting.Tables[0].Rows[0]["DebitAccount"]);
            Assert.Equal("2100", reopened.current.dsAccounting.Tables[0].Rows[0]["CreditAccount"]);
            // Rows that were not edited read back as empty strings, not as null.
            Assert.Equal("", reopened.current.dsAccounting.Tables[0].Rows[1]["DebitAccount"]);
        }

        [Fact]
        public void UserFieldsOfAProfileNeedANameWhenUsed()
        {
            UserField fields = new UserField();
            // The fixture gives profile 77 five user field rows.
            fields.Load(77);
            Assert.Equal(5, fields.DataSource.Rows.Count);
            fields.DataSource.Rows[1]["FieldType"] = (short)enumFieldType.enumText;
            // A row given a field type but no name makes Validate throw instead of returning
            // false.
            Assert.Throws<MELDADEX.RMSPOP.Common.ValidationException>(() => fields.Validate());
            fields.DataSource.Rows[1]["FieldName"] = "Colour";
            fields.DataSource.Rows[1]["MaxLength"] = 12;
            Assert.True(fields.Validate());
            using (var cn = new System.Data.SqlClient.SqlConnection(_db.Server.ConnectionString))
            {
                cn.Open();
                using (var trn = cn.BeginTransaction())
                {
                    fields.Save(trn);
                    trn.Commit();
                }
            }

            UserField reopened = new UserField();
            reopened.Load(77);
            Assert.Equal("Colour", reopened.DataSource.Rows[1]["FieldName"]);
            Assert.Equal((short)enumFieldType.enumText, reopened.DataSource.Rows[1]["FieldType"]);
            Assert.Equal(12, reopened.DataSource.Rows[1]["MaxLength"]);
        }

        [Fact]
        public void PresetTareItemKeepsTheTaresItUses()
        {
            Tare tares = new Tare();
            tares.InitRec();
            tares.current.Label = "Lid";
            tares.current.Weight = 0.02m;
            tares.Save(tares.current);

            Item bo = new Item();
            bo.InitRec();
            borRmsItem item = bo.Current;
            item.ItemLookupCode = "SALAD";
            item.Description = "Salad bar";
            item.ItemType = ItemType.PresetTare;
            // Init loads the tares on offer, so the "Lid" tare saved above can be linked. The link
            // shows as Select on the reloaded item.
            item.PresetTare.Init();
            item.PresetTare.LinkNewTare(item.PresetTare.DataSource.Single(t => t.Code == "Lid"));
            item.PresetTare.ItemTares.AllowOpenTare = 1;
            bo.Save(item, false);

            Item reopened = new Item();
            Assert.True(reopened.Load(item.ID));
            Assert.True(reopened.Current.PresetTare.DataSource.Single(t => t.Code == "Lid").Select);
            Assert.Equal((short)1, reopened.Current.PresetTare.ItemTares.AllowOpenTare);
        }
    }
}
