using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.BO;
using Xunit;

namespace POP.Tests.Items
{
    /// <summary>
    /// The item card: an item made on it and saved with its own save tool is in the store's item
    /// table; the inventory tab's Refresh All is locked while the views load.
    /// </summary>
    [Collection("Forms")]
    public class ItemCardTests
    {
        private sealed class LoggedOn : GlobalRMS
        {
            public static void Use(BusinessRule rule, LookupMngApp lookup)
            {
                _data_rms = rule.DbRms;
                _table_schema = rule.TableSchema;
                _lookup = lookup;
            }
        }

        private readonly StoreFixture _db;

        public ItemCardTests(StoreFixture db)
        {
            _db = db;
            BusinessRule rule = db.NewRule();
            // As Global.LoadApp and LoadSecurity leave the program after the logon: the business
            // rule, the cashier's rights and the lookups the card calls.
            var lookup = new LookupMngApp { AccessManager = rule.AccessManager };
            LoggedOn.Use(rule, lookup);
            typeof(Global).GetField("_brule", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, rule);
            typeof(Global).GetField("_look_app", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, lookup);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        [Fact]
        public void ItemMadeOnTheCardIsSavedToTheItemTable()
        {
            using (var card = new frmCreateItem())
            {
                Assert.True(card.OpenRecord(CardFormAction.New, 0));
                card.Show();
                All(card).Single(c => c.Name == "txtItemlookupcode").Text = "NEW1";
                All(card).Single(c => c.Name == "txtDescription").Text = "New item";
                All(card).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "SAVE1").PerformClick();
            }
            Assert.Equal("New item", Convert.ToString(_db.Scalar("SELECT Description FROM Item WHERE ItemLookupCode = 'NEW1'")));
        }

        [Fact]
        public void RefreshAllOfTheInventoryTabIsLockedWhileTheViewsLoad()
        {
            // As the logon finds the store's database fit for GMROI: the inventory tab shows its views.
            Global.BRule.Session.GMROIViewable = true;
            using (var card = new frmCreateItem())
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, Convert.ToInt32(_db.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'A1'"))));
                card.Show();
                All(card).OfType<Infragistics.Win.UltraWinTabControl.UltraTabControl>().Single(t => t.Name == "TabItem").Tabs["Inventory"].Selected = true;
                var refresh = (Button)typeof(frmCreateItem).GetField("btnRefreshOG", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(card);
                CardJobs.CardFunctionTests.Until(() => refresh.Parent != null && refresh.Enabled);
                refresh.PerformClick();
                // Locked from the click on, so that no second refresh starts beside it; usable again
                // once all nine views have reported back.
                Assert.False(refresh.Enabled);
                CardJobs.CardFunctionTests.Until(() => refresh.Enabled);
            }
        }
    }
}
