/*
 * Saves numbering masks and price rounding rules through a store configuration in a committed
 * transaction. It then reads them back with a fresh BusinessRule, so each assertion checks what
 * the database holds rather than the objects that were saved. Order numbering is checked by saving
 * real purchase orders. The item price formula is checked by building its text, parsing it back
 * and evaluating it on a cost. All tests work on the shared StoreFixture database, so committed
 * configuration and used order numbers stay there for the tests that follow.
 */
using System;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Forms.Helpers;
using POP.Tests.BO;
using Xunit;

namespace POP.Tests.Configuration
{
    /// <summary>
    /// The store configuration's numbering masks and price rounding rules, saved as the store
    /// configuration form saves them, and the price formula of the item formula form.
    /// </summary>
    public class StoreConfigurationTests : IClassFixture<StoreFixture>
    {
        private readonly StoreFixture _db;

        public StoreConfigurationTests(StoreFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// Runs the save on a new connection to the fixture's server and commits. If the save
        /// throws, Commit is skipped and disposing the transaction rolls the work back.
        /// </summary>
        private void InTransaction(Action<SqlTransaction> save)
        {
            using (var cn = new SqlConnection(_db.Server.ConnectionString))
            {
                cn.Open();
                using (SqlTransaction trn = cn.BeginTransaction())
                {
                    save(trn);
                    trn.Commit();
                }
            }
        }

        /// <summary>
        /// Saves a one-line purchase order for supplier S1 with item A1 at quantity 1, and returns
        /// the number the save assigned. The line is saved into the item list before the order
        /// itself is saved.
        /// </summary>
        private string SaveOrder(BusinessRule rule)
        {
            boOrder bo = rule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.PurchaseOrder, false, false);
            bo.Current.SetSupplierCode("S1");
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'A1'")), null, true, false, false);
            bo.Current.Items.Current.SetQuantity(1);
            bo.Current.Items.Save(true);
            bo.Save(true);
            return bo.Current.Number;
        }

        [Fact]
        public void SavedNumberingMaskNumbersTheNextOrders()
        {
            BusinessRule rule = _db.NewRule();
            rule.ReadConfig();
            // The constant, the separator and a counter padded to six digits make up the number,
            // so a start of 500 gives PUR-000500.
            rule.Configuration.objMaskPurchase = new Mask { Type = 0, MaskS = "C1-SN", Seperator = "-", Constant1 = "PUR", StartNo = 500 };
            // A mask without the sequence number gets it back before it is saved.
            rule.Configuration.objMaskCredit = new Mask { Type = 4, MaskS = "C1", Constant1 = "CRN", StartNo = 0 };
            rule.Configuration.SetMaskLength();
            InTransaction(trn => rule.Configuration.SaveMask(trn));

            BusinessRule again = _db.NewRule();
            again.ReadConfig();
            Assert.Equal("C1-SN", again.Configuration.objMaskPurchase.MaskS);
            Assert.Equal("C1SN", again.Configuration.objMaskCredit.MaskS);
            // A start number of 0 is read back as 1.
            Assert.Equal(1, again.Configuration.objMaskCredit.StartNo);
            Assert.Equal("PUR-000500", SaveOrder(again));
            // Each saved order takes the next value of the mask's counter.
            Assert.Equal("PUR-000501", SaveOrder(again));
        }

        [Fact]
        public void SavedPriceRoundingRulesRoundPrices()
        {
            BusinessRule rule = _db.NewRule();
            rule.ReadConfig();
            RRound rr = rule.Configuration.PriceRounding;
            rr.CalcOK = true;
            rr.Method = (int)PriceRoundingMethodEnum.RoundUp;
            RoundEntry low = rr.Entry(0);
            low.RangeFrom = 0m; low.RangeTo = 9.99m; low.DoEndPrice = true; low.EndPriceWith = 0.99m;
            RoundEntry high = rr.Entry(1);
            // Two ranges: up to 9.99 a price ends in .99, and from 10 to 99.99 it goes to a
            // multiple of 5. A price of 150 falls in neither range.
            high.RangeFrom = 10m; high.RangeTo = 99.99m; high.DoMultiple = true; high.MultipleOf = 5m;
            rule.Configuration.RoundingData = rr.Encode();
            InTransaction(trn => rule.Configuration.SaveFBRoundingConfig(trn));

            BusinessRule again = _db.NewRule();
            again.ReadConfig();
            RRound read = again.Configuration.PriceRounding;
            Assert.True(read.CalcOK);
            // Rounding up, 4.20 lies in the low range and ends in .99 as 4.99. 12.30 lies in the
            // high range and rises to the next multiple of 5, which is 15.
            Assert.Equal(4.99m, read.Calculate(4.20m, read.CalcOK));
            Assert.Equal(15m, read.Calculate(12.30m, read.CalcOK));
            // No range holds the price, or rounding is off: 0, and the callers keep the price.
            Assert.Equal(0m, read.Calculate(150m, true));
            Assert.Equal(0m, read.Calculate(12.30m, false));

            // The method changes on the read object only and is never saved.
            read.Method = (int)PriceRoundingMethodEnum.Nearest;
            // Rounding to nearest, 12.30 is 2.30 from 10 and 2.70 from 15, so it gives 10. 4.20 is
            // 0.21 from 3.99 and 0.79 from 4.99, so it gives 3.99.
            Assert.Equal(10m, read.Calculate(12.30m, true));
            Assert.Equal(3.99m, read.Calculate(4.20m, true));
        }

        [Fact]
        public void FormulaTextReadsBackItsParts()
        {
            BusinessRule rule = _db.NewRule();
            rule.ReadConfig();
            boFormula formula = rule.Formula;
            string text = formula.GetFormulaString(1, 2, "0.2", 0);
            // A 20 % margin on a cost of 81 is 101.25, rounded up to whole units.
            Assert.Equal(102m, formula.GetvalueFromFormula(81m));

            // A different formula is set in between, so the indices asserted below can only come
            // from DeparseFormula reading the text back.
            formula.SetFormula = formula.GetFormulaString(3, 0, "4", 2);
            formula.SetFormula = text;
            formula.DeparseFormula();
            Assert.Equal(1, formula.OperationIndex);
            Assert.Equal(2, formula.RoundingIndex);
            // The stored fraction 0.2 is displayed as the percentage 20.
            Assert.Equal(20m, formula.displayValue());
            Assert.Equal(102m, formula.GetvalueFromFormula(81m));

            // A division by 0 keeps the cost; a fixed price is never rounded.
            formula.GetFormulaString(3, 0, "0", 2);
            // The text returned by the call above is discarded. Getting 81 back shows that the
            // call itself replaced the formula being evaluated.
            Assert.Equal(81m, formula.GetvalueFromFormula(81m));
            formula.GetFormulaString(0, 3, "9.5", 0);
            // The rounding index was passed as 3 but reads back as 0.
            Assert.Equal(0, formula.RoundingIndex);
            Assert.Equal(9.5m, formula.GetvalueFromFormula(81m));
        }
    }
}
