/*
 * Exercises the store configuration business objects against the fixture database. Each test
 * builds a fresh BusinessRule from StoreFixture and drives one business object. It then reads the
 * outcome back through that object or by direct SQL with _db.Scalar. PriceRoundingTests needs no
 * database and checks boPriceFields.Calculate against two price ranges.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Forms;
using MELDADEX.POP.BO;
using MELDADEX.POP.FormOrder;
using MELDADEX.POP.Helpers;
using MELDADEX.RMSPOP.Common;
using POP.Tests.BO;
using Xunit;

namespace POP.Tests.MasterData
{
    /// <summary>
    /// The store configuration's jobs (units of measure, customer policy, tender amounts of a
    /// batch), the advanced item update and the database maintenance.
    /// </summary>
    public class ConfigurationTests : IClassFixture<StoreFixture>
    {
        private readonly StoreFixture _db;

        public ConfigurationTests(StoreFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// Builds the table that boBaseUom.SaveData takes: one row per object array, with values in
        /// the column order ID, Code, ExtCode, Name, Inactive.
        /// </summary>
        private static DataSet UomRows(params object[][] rows)
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add();
            t.Columns.Add("ID", typeof(int));
            t.Columns.Add("Code", typeof(string));
            t.Columns.Add("ExtCode", typeof(string));
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("Inactive", typeof(bool));
            foreach (object[] r in rows)
                t.Rows.Add(r);
            return ds;
        }

        [Fact]
        public void UnitsOfMeasureAreSavedAndADuplicateCodeIsRefused()
        {
            BusinessRule rule = _db.NewRule();
            boBaseUom bo = rule.Activator.CreateBaseUom();
            Assert.False(bo.InitRec(""));
            using (var cn = new SqlConnection(_db.Server.ConnectionString))
            {
                cn.Open();
                using (SqlTransaction trn = cn.BeginTransaction())
                {
                    // The first unit is committed on its own transaction, so the duplicate check
                    // in the next transaction sees it.
                    bo.SaveData(UomRows(new object[] { 0, "box", "", "Box of 12", false }), trn);
                    trn.Commit();
                }
                using (SqlTransaction trn = cn.BeginTransaction())
                {
                    // Codes compare without regard to case, so "BOX" collides with the saved "box"
                    // and SaveData throws; the rollback leaves only the first row.
                    Assert.Throws<ValidationException>(() => bo.SaveData(UomRows(new object[] { 0, "BOX", "", "Another box", false }), trn));
                    trn.Rollback();
                }
            }
            bo.LoadData();
            DataRow box = bo.dsSelectUOM.Tables[0].Rows.Cast<DataRow>().Single();
            // The stored code is upper case even though "box" was given.
            Assert.Equal("BOX", box["Code"]);
            Assert.Equal("Box of 12", box["Name"]);
        }

        [Fact]
        public void CustomerPolicyIsKept()
        {
            BusinessRule rule = _db.NewRule();
            var holder = new CustomerPolicyHolder(_db.Server.ConnectionString);
            // Clears the mask, marks only Email, then writes each option's value at its
            // BytePosition in Options.
            holder.Options.MandatoryOptions = 0;
            holder.CustomerOptions.First(o => o.OptionName == CustomerPolicyOptions.Email.OptionName).Value = true;
            foreach (var o in holder.CustomerOptions)
                holder.Options.SetValueOf(o.BytePosition, o.Value);
            // The mask rebuilt above is saved with the phone mask, and a new holder reads both
            // back: Email on, phone number off.
            holder.SaveCustomerPolicy(new CustomerPolicyModel { MandatoryOptions = holder.Options.MandatoryOptions, PhoneMask = "(000) 000-0000" });

            var again = new CustomerPolicyHolder(_db.Server.ConnectionString);
            Assert.Equal("(000) 000-0000", again.Config.PhoneMask);
            Assert.True(again.CustomerOptions.First(o => o.OptionName == CustomerPolicyOptions.Email.OptionName).Value);
            Assert.False(again.CustomerOptions.First(o => o.OptionName == CustomerPolicyOptions.PhoneNumber.OptionName).Value);
        }

        [Fact]
        public void OpeningAmountsOfABatchAreStored()
        {
            _db.Scalar("INSERT INTO Batch (StoreID, RegisterID, Status) VALUES (1, 1, 0)");
            int batch = Convert.ToInt32(_db.Scalar("SELECT MAX(BatchNumber) FROM Batch"));
            BusinessRule rule = _db.NewRule();
            var bo = new boUpdateBatch(rule);
            // Opening amounts of 100 and 25.5 on two tenders: the batch's OpeningTotal becomes
            // their sum, 125.5, and one TenderTotals row is kept per tender.
            bo.UpdateOpeningAmount(new[] { new borTenderTotal { TenderID = 1, NewOpeningAmount = 100m }, new borTenderTotal { TenderID = 2, NewOpeningAmount = 25.5m } },
                batch, BatchStatus.Open);

            Assert.Equal(125.5m, Convert.ToDecimal(_db.Scalar("SELECT OpeningTotal FROM Batch WHERE BatchNumber = " + batch)));
            Assert.Equal(2, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM TenderTotals WHERE BatchNumber = " + batch)));
            int journal = 0;
            // Returns the Z report text, which carries an Over/Short line, and leaves the batch
            // Closed; journal is passed by ref.
            string z = bo.GenerateZreport(batch, 130m, 4.5m, 1, ref journal);
            Assert.Contains("Over/Short", z);
            Assert.Equal((int)BatchStatus.Closed, Convert.ToInt32(_db.Scalar("SELECT Status FROM Batch WHERE BatchNumber = " + batch)));
        }

        [Fact]
        public void AdvancedItemUpdateWritesTheFilledNewValues()
        {
            BusinessRule rule = _db.NewRule();
            boAdvItemUpdateWzd bo = rule.Activator.AdvanceItemUpdateWizard();
            DataTable grid = bo.FillItemGrid(null).Tables[0];
            DataRow b1 = grid.Rows.Cast<DataRow>().Single(r => (string)r["Item Lookup Code"] == "B1");
            b1["New Restock Level"] = 40d;
            b1["NewSupplierCode"] = "S1";
            b1["NewIsSupplierPrimary"] = true;
            // Only the New columns that were filled are written: Restock sets B1's RestockLevel to
            // 40, and S1 becomes B1's supplier and joins its supplier list.
            bo.UpdateDetailsForEachTask(grid, "Restock");

            Assert.Equal(40d, Convert.ToDouble(_db.Scalar("SELECT RestockLevel FROM Item WHERE ItemLookupCode = 'B1'")));
            int supplier = bo.GetSupplierID("S1");
            Assert.Equal(supplier, Convert.ToInt32(_db.Scalar("SELECT SupplierID FROM Item WHERE ItemLookupCode = 'B1'")));
            Assert.Contains(supplier, bo.GetItemSupplierList(bo.GetItemIDBaseOnItemLookupCode("B1")));

            b1["NewSupplierCode"] = "NOPE";
            // An unknown supplier code stops the Supplier task with ValidationException.
            Assert.Throws<ValidationException>(() => bo.UpdateDetailsForEachTask(grid, "Supplier"));
        }

        [Fact]
        public void TablesAreReindexedAndUnknownNamesRefused()
        {
            BusinessRule rule = _db.NewRule();
            boReindex bo = rule.Activator.ReIndex();
            var tables = bo.GetTables();
            Assert.Contains("Item", tables);
            Assert.Contains("POD_Order", tables);
            using (var cn = new SqlConnection(_db.Server.ConnectionString))
            {
                cn.Open();
                foreach (string t in tables)
                    bo.ReIndex(cn, t);
                // Every name GetTables returns is reindexed on the open connection; a name outside
                // that list, here one carrying a second statement, throws ArgumentException.
                Assert.Throws<ArgumentException>(() => bo.ReIndex(cn, "Item; DROP TABLE Item"));
            }
        }

        [Fact]
        public void DeletingTransactionsEmptiesTheSales()
        {
            // Seeds one sale with one entry, linked to the newest TransactionNumber, so there is
            // something to delete.
            _db.Scalar("INSERT INTO [Transaction] (StoreID, Total) VALUES (1, 9.5)");
            _db.Scalar("INSERT INTO TransactionEntry (TransactionNumber, ItemID, Quantity, Price) VALUES ((SELECT MAX(TransactionNumber) FROM [Transaction]), 1, 1, 9.5)");
            BusinessRule rule = _db.NewRule();
            boTransactionOperations numbers = rule.Activator.TransactionOperations();
            Assert.True(numbers.GetLastTransactionNumber() > 0);

            boDeleteTransactions bo = rule.Activator.DeleteTransactions();
            bo.DeleteTransactions();
            bo.UpdateDefaultValues();
            Assert.Equal(0, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM TransactionEntry")));
            Assert.Equal(0, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM [Transaction]")));

            // After the next number is set to 5000, the next inserted transaction gets 5000; 10 is
            // lower than a number already used and is refused.
            numbers.SetNextTransactionNumber(5000);
            _db.Scalar("INSERT INTO [Transaction] (StoreID, Total) VALUES (1, 1)");
            Assert.Equal(5000, numbers.GetLastTransactionNumber());
            Assert.Throws<ValidationException>(() => numbers.SetNextTransactionNumber(10));
        }
    }

    /// <summary>
    /// The price rounding rules the price formula applies.
    /// </summary>
    public class PriceRoundingTests
    {
        /// <summary>
        /// Two ranges: up to 10 uses an ends-in rule of 0.99, and 10.01 to 100 uses a multiple-of
        /// rule of 5.
        /// </summary>
        private static readonly PriceRoundingModel[] Rules =
        {
            new PriceRoundingModel { PriceFrom = 0m, PriceTo = 10m, UseEndsInRule = true, EndsIn = 0.99m },
            new PriceRoundingModel { PriceFrom = 10.01m, PriceTo = 100m, UseMultipleOfRule = true, MultipleOf = 5m }
        };

        [Theory]
        [InlineData(4.20, 0, 4.99)]
        [InlineData(4.20, 2, 3.99)]
        [InlineData(4.20, 1, 3.99)]
        [InlineData(12.40, 0, 15)]
        [InlineData(12.40, 1, 10)]
        [InlineData(12.40, 2, 10)]
        public void AmountIsRoundedByTheRuleOfItsRange(double amount, int mode, double expected)
        {
            // 4.20 falls in the first range, so mode 0 gives 4.99 and modes 1 and 2 give 3.99.
            // 12.40 falls in the second, so mode 0 gives 15 and modes 1 and 2 give 10. Values
            // arrive as double because attribute arguments cannot be decimal.
            Assert.Equal((decimal)expected, new boPriceFields().Calculate((decimal)amount, mode, Rules).Result);
        }

        [Fact]
        public void AmountOutsideEveryRangeIsNotRounded()
        {
            // 500 lies above both ranges; Result is then 0, not 500.
            Assert.Equal(0m, new boPriceFields().Calculate(500m, 0, Rules).Result);
        }
    }
}
