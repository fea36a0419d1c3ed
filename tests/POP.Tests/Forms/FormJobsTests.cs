/*
 * Opens the program's lists, cards and dialogs in-process and drives them as a user would, through
 * named controls and tool strip items. It checks what they save to the store database and what
 * they hand back. FormsCollection gives every class in the "Forms" collection one shared
 * StoreFixture and runs them one after another, because the constructor writes the logged-on
 * database into GlobalRMS statics that all forms read. Forms are shown before their buttons are
 * clicked, since a Button's PerformClick does nothing on a control that cannot be selected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.BO;
using Xunit;

namespace POP.Tests.Forms
{
    /// <summary>The form tests share the forms' logged-on database (GlobalRMS), so none runs beside another test.</summary>
    [CollectionDefinition("Forms", DisableParallelization = true)]
    public class FormsCollection : ICollectionFixture<StoreFixture>
    {
    }

    /// <summary>
    /// The lists, cards and dialogs the program opens: a card saves what is entered, the list
    /// shows it again and hands it back as a lookup; the tender lookup keeps to its kind; the
    /// alias and component dialogs hand their entry to the card that opened them.
    /// </summary>
    [Collection("Forms")]
    public class FormJobsTests
    {
        /// <summary>Puts the logged-on store database where the forms find it, as the program's Global does.</summary>
        private sealed class LoggedOn : GlobalRMS
        {
            /// <summary>
            /// Every form built later reads this rule's database and schema until the next test's
            /// constructor replaces them.
            /// </summary>
            public static void Use(BusinessRule rule)
            {
                _data_rms = rule.DbRms;
                _table_schema = rule.TableSchema;
            }
        }

        private readonly StoreFixture _db;

        public FormJobsTests(StoreFixture db)
        {
            _db = db;
            LoggedOn.Use(db.NewRule());
        }

        /// <summary>
        /// Depth-first with each parent before its children, so every control at any depth is
        /// yielded once; the walk is lazy and repeats on each enumeration.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        private static Control Find(Control parent, string name)
        {
            // Single throws when no control, or more than one, has the name, so a renamed or
            // duplicated control fails the test here.
            return All(parent).Single(c => c.Name == name);
        }

        /// <summary>Clicks a ribbon tool of a list or card, as the user does.</summary>
        private static void ClickTool(Form form, string key)
        {
            // Takes the first item with that name across all tool strips on the form; First throws
            // if none matches.
            All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == key).PerformClick();
        }

        [Fact]
        public void ShippingCarrierSavedOnItsCardIsListedAndHandedBackByTheLookup()
        {
            int id;
            using (var card = new frmShippingCarrierCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.New, 0));
                card.Show();
                Find(card, "txtCode").Text = "UPS";
                Find(card, "txtDescription").Text = "United Parcel";
                ClickTool(card, "SAVE1");
                // A successful save closes with OK and leaves the new key in RecordID, which the
                // list and the reopened card look up below.
                Assert.Equal(DialogResult.OK, card.DialogResult);
                id = card.RecordID;
            }
            Assert.NotEqual(0, id);

            using (var list = new frmShippingCarrierList())
            {
                // Lookup mode, so GetRow fills the recLookup with the ID, code and description of
                // the found row.
                Assert.True(list.Initialize(GlobalRMS.TableSchema["ShippingCarrier"], true));
                Assert.True(list.Open());
                Assert.True(list.FindByID(id));
                var lookup = new recLookup();
                Assert.True(list.GetRow(lookup));
                Assert.Equal(id, lookup.ID);
                Assert.Equal("UPS", lookup.Code);
                Assert.Equal("United Parcel", lookup.Name);
            }

            // Reopened, the card shows what was saved, and a copy starts without the code.
            using (var card = new frmShippingCarrierCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                Assert.Equal("United Parcel", Find(card, "txtDescription").Text);
                // New with an existing ID copies that record: the description carries over, the
                // code comes back empty, and RecordID stays 0 because nothing is saved yet.
                Assert.True(card.OpenRecord(CardFormAction.New, id));
                Assert.Equal(string.Empty, Find(card, "txtCode").Text);
                Assert.Equal("United Parcel", Find(card, "txtDescription").Text);
                Assert.Equal(0, card.RecordID);
            }
        }

        [Fact]
        public void TenderLookupOffersOnlyTheTendersOfItsKind()
        {
            // Two tenders whose AdditionalDetailType differs, 0 and 8, so the kind filter must
            // keep one and drop the other.
            _db.Scalar("INSERT INTO Tender (Code, Description, AdditionalDetailType) VALUES ('CASH', 'Cash', 0)");
            _db.Scalar("INSERT INTO Tender (Code, Description, AdditionalDetailType) VALUES ('GC', 'Gift Certificate', 8)");
            int cash = (int)_db.Scalar("SELECT ID FROM Tender WHERE Code = 'CASH'");
            int gift = (int)_db.Scalar("SELECT ID FROM Tender WHERE Code = 'GC'");

            using (var list = new frmRMSTenderList())
            {
                // Set before the list opens; the test expects only tenders with the value 8 to be
                // listed, so the cash tender is not found.
                list.AdditionalDetailType = 8;
                Assert.True(list.Initialize(GlobalRMS.TableSchema["Tender"], true));
                Assert.True(list.Open());
                Assert.False(list.FindByID(cash));
                Assert.True(list.FindByID(gift));
                var lookup = new recLookup();
                Assert.True(list.GetRow(lookup));
                Assert.Equal("GC", lookup.Code);
                Assert.Equal("Gift Certificate", lookup.Name);
            }

            using (var list = new frmRMSTenderList())
            {
                // On the TenderTypes table, not in lookup mode and with no kind set, the same form
                // lists the cash tender as well.
                Assert.True(list.Initialize(GlobalRMS.TableSchema["TenderTypes"], false));
                Assert.True(list.Open());
                Assert.True(list.FindByID(cash));
            }
        }

        [Fact]
        public void AliasDialogStaysOpenWhileTheCardRefusesTheAlias()
        {
            var received = new List<string>();
            using (var dialog = new frmAlias())
            {
                // Records every alias the dialog hands over and refuses "A1" by setting
                // invalidAlias, which the dialog reads after raising the event.
                dialog.AddAlias += a =>
                {
                    received.Add(a.Alias);
                    dialog.invalidAlias = a.Alias == "A1";
                };
                dialog.Show();
                var ok = (Button)Find(dialog, "cmdOK");

                // The handler receives "A1", so the padding is trimmed before the event; because
                // it is refused, the dialog stays visible for another entry.
                Find(dialog, "txtAlias").Text = " A1 ";
                ok.PerformClick();
                Assert.True(dialog.Visible);

                Find(dialog, "txtAlias").Text = "A1-ALT";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // Both attempts reached the handler, trimmed and in order.
            Assert.Equal(new[] { "A1", "A1-ALT" }, received);
        }

        [Fact]
        public void ComponentsAreMadeForEachCombinationOfTheCheckedAttributesExceptThoseTheMatrixHas()
        {
            var matrix = new borMatrix();
            matrix.Item.ItemLookupCode = "TS";
            matrix.Item.Description = "T-Shirt";
            matrix.ClassComponents.Add(new borClassComponent { ItemLookupCode = "TS-R-S", Dimension1 = "Red", Dimension2 = "Small" });
            var dims = new Dimensions();
            var colour = new borDimension { Description = "Colour", DimensionCount = enumDimensionCount.One };
            colour.DimensionAttributes.Add(new DimensionAttribute { Code = "R", Attribute = "Red" });
            colour.DimensionAttributes.Add(new DimensionAttribute { Code = "B", Attribute = "Blue" });
            // Deleted = 1 keeps Green out of every combination.
            colour.DimensionAttributes.Add(new DimensionAttribute { Code = "G", Attribute = "Green", Deleted = 1 });
            var size = new borDimension { Description = "Size", DimensionCount = enumDimensionCount.Two };
            size.DimensionAttributes.Add(new DimensionAttribute { Code = "S", Attribute = "Small" });
            size.DimensionAttributes.Add(new DimensionAttribute { Code = "L", Attribute = "Large" });
            dims.Add(colour);
            dims.Add(size);

            ClassComponents made = null;
            // OK is clicked without changing anything, so every attribute that is not deleted is
            // expected to start out checked.
            using (var dialog = new frmCreateComponents(matrix, dims, enumDimensionCount.Two))
            {
                dialog.OkClicked += c => made = c;
                dialog.Initialize();
                dialog.Show();
                ((Button)Find(dialog, "cmdOK")).PerformClick();
            }

            Assert.NotNull(made);
            // The matrix code and the colour and size codes are joined by dashes, with colour
            // varying slowest: R with S then L, and B with S then L.
            Assert.Equal(new[] { "TS-R-S", "TS-R-L", "TS-B-S", "TS-B-L" }, made.Select(c => c.ItemLookupCode).ToArray());
            // A component's description is the item description followed by its attributes in
            // dimension order.
            Assert.Equal("T-Shirt Blue Large", made.Last().Description);
            Assert.Equal("Large", made.Last().Dimension2);
        }
    }
}
