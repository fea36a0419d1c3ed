/*
 * Drives the check account list and card against the store database. The constructor installs a
 * fresh rule into the forms' shared statics. The test then opens a list, ties a card to it as
 * owner and navigator, and saves a new account and then an edit through the card's ribbon. Finally
 * it opens a second list in lookup mode to hand the record back. The helpers use reflection to
 * reach the non-public tool bar, toolbar handler and currency manager.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.POP.FormData;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.BO;
using Xunit;

namespace POP.Tests.Forms
{
    /// <summary>
    /// The check accounts job (explorer item DB_CHECKS): the list shows the accounts of the store
    /// database, its card adds and changes one and the list follows, and the list in lookup mode
    /// hands the chosen account back.
    /// </summary>
    [Collection(POP.Tests.Records.RecordsCollection.NAME)]
    public class CheckListJobTests
    {
        /// <summary>Puts the logged-on store database and its list tables where the forms find them.</summary>
        private sealed class LoggedOn : GlobalRMS
        {
            /// <summary>
            /// Replaces the protected GlobalRMS statics, so every form built afterwards reads this
            /// rule's database and table schema.
            /// </summary>
            public static void Use(BusinessRule rule)
            {
                _data_rms = rule.DbRms;
                _table_schema = rule.TableSchema;
            }
        }

        public CheckListJobTests(StoreFixture db)
        {
            LoggedOn.Use(db.NewRule());
        }

        /// <summary>Clicks a ribbon tool of a base form, as the ribbon does.</summary>
        private static void Click(Form form, string key)
        {
            // The tool bar is read from the base type that declares it; any form that is not a
            // card is taken as a list.
            System.Type l_Base = form is frmBaseCard ? typeof(frmBaseCard) : typeof(frmBaseList);
            UltraToolbarsManager l_Bar = (UltraToolbarsManager)l_Base.GetProperty("_toolBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form, null);
            form.GetType().GetMethod("ToolbarClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new ToolClickEventArgs(l_Bar.Tools[key]) });
        }

        private static void Type(Form form, string control, string text)
        {
            // Searches nested controls too; [0] throws if no control has that name.
            form.Controls.Find(control, true)[0].Text = text;
        }

        private static DataView Rows(frmBaseList list)
        {
            // The rows the list binds are the DataView behind its currency manager, so counts
            // follow that view.
            CurrencyManager l_Mng = (CurrencyManager)typeof(frmBaseList).GetField("_listMng", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            return (DataView)l_Mng.List;
        }

        [Fact]
        public void CardAddsAndChangesAnAccountTheListShowsAndTheLookupHandsBack()
        {
            using (frmCheckList list = new frmCheckList())
            using (frmChecksCard card = new frmChecksCard())
            {
                Assert.True(list.Initialize(GlobalRMS.TableSchema["Checks"], false));
                Assert.True(list.Open());
                int l_Before = Rows(list).Count;

                card.RecordOwner = list;
                card.Navigator = list;
                // With the list as record owner, the saved account reaches the list without
                // reopening it, so its row count grows by one.
                Assert.True(card.OpenRecord(CardFormAction.OpenNewForm, 0));
                Type(card, "txtNo", "CHK-100");
                Type(card, "txtName", "Savings");
                Click(card, "SAVE3");

                // After the first save the card holds the new ID and is in Edit, so the next save
                // updates that record instead of adding one.
                Assert.NotEqual(0, card.RecordID);
                Assert.Equal(CardFormAction.Edit, card.Action);
                Assert.Equal(l_Before + 1, Rows(list).Count);
                Assert.True(list.FindByID(card.RecordID));

                Type(card, "txtName", "Savings 2");
                Click(card, "SAVE3");
                Assert.Equal("Savings 2", Rows(list).Table.Select("LookupCode = 'CHK-100'")[0]["AccountName"]);

                using (frmCheckList lookup = new frmCheckList())
                {
                    // Passing true opens lookup mode, in which GetRow fills a recLookup with the
                    // found record's ID.
                    Assert.True(lookup.Initialize(GlobalRMS.TableSchema["Checks"], true));
                    Assert.True(lookup.Open());
                    Assert.True(lookup.FindByKey("CHK-100"));
                    recLookup chosen = new recLookup();
                    Assert.True(lookup.GetRow(chosen));
                    Assert.Equal(card.RecordID, chosen.ID);
                }
            }
        }
    }
}
