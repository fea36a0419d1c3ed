/*
 * Drives the master-data card forms against a test store the way a user would: open a card on a
 * new record, set its controls by name, save through the card's own save path, then open a fresh
 * card on the saved record and check what its controls show. The nested subclasses expose the
 * forms' protected SaveRecordBase and ToolbarClicked, so a save runs the same code a toolbar click
 * runs. The constructor points the application's static data connection at the fixture's store
 * before any card is built, so every card reads and writes there. Some tests check the stored rows
 * directly with the fixture's Scalar query instead of a second card.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.BO;
using Xunit;

namespace POP.Tests.Records
{
    /// <summary>
    /// The cards of the master data jobs as the user works them: open a new record, fill the
    /// fields, save, and open the saved record again.
    /// </summary>
    [Collection(RecordsCollection.NAME)]
    public class CardJobsTests
    {
        /// <summary>
        /// Derives from GlobalRMS only to reach its protected static _data_rms; because that field
        /// is static, every card built afterwards in the process uses the connection set here until
        /// Use is called again.
        /// </summary>
        private sealed class LoggedOn : GlobalRMS
        {
            public static void Use(DbRms data)
            {
                _data_rms = data;
            }
        }

        // The cards with their save reachable, as the SAVE tools reach it.
        private sealed class TareCard : frmTareCard { public bool Save() { return SaveRecordBase(0); } }
        /// <summary>
        /// Click builds a ButtonTool carrying only the given key and hands it to ToolbarClicked, so
        /// the form's handler takes whichever branch matches that key, as a real toolbar click
        /// would.
        /// </summary>
        private sealed class PanelCard : frmPanelCard { public bool Save() { return SaveRecordBase(0); } public void Click(string key) { ToolbarClicked(new ToolClickEventArgs(new ButtonTool(key))); } }
        private sealed class LayoutCard : frmLayoutCard { public bool Save() { return SaveRecordBase(0); } public void Click(string key) { ToolbarClicked(new ToolClickEventArgs(new ButtonTool(key))); } }
        private sealed class ProfileCard : frmItemProfile { public bool Save() { return SaveRecordBase(0); } }
        /// <summary>
        /// The matrix cards have no Save wrapper; their tests save through the "save1" tool key and
        /// then find the record by its stored values.
        /// </summary>
        private sealed class MatrixTypeCard : frmMatrixType { public void Click(string key) { ToolbarClicked(new ToolClickEventArgs(new ButtonTool(key))); } }
        private sealed class MatrixDetailCard : frmMatrixDetail { public void Click(string key) { ToolbarClicked(new ToolClickEventArgs(new ButtonTool(key))); } }
        private sealed class RoleCard : frmUserRoles { public bool Save() { return SaveRecordBase(0); } }

        private readonly StoreFixture _db;

        /// <summary>
        /// xUnit builds a new instance for each test, so the static connection is set again from
        /// the fixture before every test.
        /// </summary>
        public CardJobsTests(StoreFixture db)
        {
            _db = db;
            LoggedOn.Use(db.NewRule().DbRms);
        }

        /// <summary>
        /// Find searches nested controls too; Single throws when the name is missing or found
        /// twice, so a renamed or duplicated control fails here instead of a wrong field being
        /// filled.
        /// </summary>
        private static Control Field(Form card, string name)
        {
            return card.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TareCardSavesAndReopensTheTare()
        {
            int id;
            using (TareCard card = new TareCard())
            {
                // New with ID 0 starts an empty record; its ID exists only after Save and is read
                // from RecordID.
                Assert.True(card.OpenRecord(CardFormAction.New, 0));
                ((UltraNumericEditor)Field(card, "txtWeight")).Value = 0.25m;
                Field(card, "txtLabel").Text = "Cup";
                Assert.True(card.Save());
                // Read before the using block disposes the card.
                id = card.RecordID;
            }
            // A second card instance, so the values checked come back from the store, not from the
            // first card's controls.
            using (TareCard card = new TareCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                Assert.Equal("Cup", Field(card, "txtLabel").Text);
                // The editor's Value may come back as another numeric type; Convert.ToDecimal lets
                // it compare equal to 0.25m.
                Assert.Equal(0.25m, Convert.ToDecimal(((UltraNumericEditor)Field(card, "txtWeight")).Value));
            }
        }

        [Fact]
        public void PanelCardSavesAndReopensThePanel()
        {
            int id;
            using (PanelCard card = new PanelCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.New, 0));
                Field(card, "txtData").Text = "Fruit keys";
                Field(card, "txtDesc").Text = "Keys of the fruit counter";
                Field(card, "txtVersion").Text = "3";
                Assert.True(card.Save());
                id = card.RecordID;
            }
            using (PanelCard card = new PanelCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                Assert.Equal("Fruit keys", Field(card, "txtData").Text);
                Assert.Equal("Keys of the fruit counter", Field(card, "txtDesc").Text);
                Assert.Equal("3", Field(card, "txtVersion").Text);
            }
        }

        [Fact]
        public void LayoutCardSavesAndReopensTheLayout()
        {
            int id;
            using (LayoutCard card = new LayoutCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.New, 0));
                Field(card, "txtData").Text = "Receipt";
                Field(card, "txtDesc").Text = "Receipt layout";
                Assert.True(card.Save());
                id = card.RecordID;
            }
            using (LayoutCard card = new LayoutCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                Assert.Equal("Receipt", Field(card, "txtData").Text);
                Assert.Equal("Receipt layout", Field(card, "txtDesc").Text);
            }
            // After the card check, the Layout business object deletes the row; Load returning
            // false on the same ID shows the row is gone.
            Assert.True(new Layout().Delete(id));
            Assert.False(new Layout().Load(id));
        }

        [Fact]
        public void PanelAndLayoutLoadedFromAFileKeepTheFileNameAndItsText()
        {
            // The asserts below expect exactly the name Keys.xml, without this folder, to be
            // stored with the record.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Keys.xml");
            System.IO.File.WriteAllText(file, "<Keys />");
            // The file chosen in the open dialog the LOAD tool shows.
            Action<Form> choose = f =>
            {
                // Runs on the dialog form the driver catches: reads the form's private owner field
                // to reach the FileDialog, writes the path into its file-name box through a
                // private field, then clicks its open button.
                var dialog = (FileDialog)f.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog)).PerformClick();
            };
            int panel, layout;
            using (var user = new POP.Tests.OrderJobs.UserDriver())
            using (PanelCard panelCard = new PanelCard())
            using (LayoutCard layoutCard = new LayoutCard())
            {
                Assert.True(panelCard.OpenRecord(CardFormAction.New, 0));
                // The handler is handed to the driver before each LOAD click, so it is waiting
                // when the dialog opens during that click.
                user.On<Form>(choose);
                panelCard.Click("LOAD");
                Assert.True(panelCard.Save());
                panel = panelCard.RecordID;
                Assert.True(layoutCard.OpenRecord(CardFormAction.New, 0));
                user.On<Form>(choose);
                layoutCard.Click("LOAD");
                Assert.True(layoutCard.Save());
                layout = layoutCard.RecordID;
                // Fault stays null while the driver meets no error in the forms it handled.
                Assert.Null(user.Fault);
            }
            // Deleted only after both saves, so the text checked below comes from the stored
            // records.
            System.IO.File.Delete(file);
            // Name and Data are joined with '|' in one query; "Keys.xml|<Keys />" shows the name
            // holds the bare file name and Data the file's text.
            Assert.Equal("Keys.xml|<Keys />", Convert.ToString(_db.Scalar("SELECT Name + '|' + Data FROM MELDADEX_Panel WHERE ID = " + panel)));
            Assert.Equal("Keys.xml|<Keys />", Convert.ToString(_db.Scalar("SELECT Name + '|' + Data FROM MELDADEX_Layout WHERE ID = " + layout)));
        }

        [Fact]
        public void UserRoleCardSavesAndReopensTheRole()
        {
            int id;
            using (RoleCard card = new RoleCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.New, 0));
                Field(card, "txtCode").Text = "SUP";
                Field(card, "txtName").Text = "Supervisor";
                Assert.True(card.Save());
                id = card.RecordID;
            }
            // UserRoles loads the saved row without any card; current holds the loaded row.
            UserRoles roles = new UserRoles();
            Assert.True(roles.Load(id));
            Assert.Equal("Supervisor", roles.current.Name);
            using (RoleCard card = new RoleCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                Assert.Equal("SUP", Field(card, "txtCode").Text);
            }
        }

        [Fact]
        public void ItemProfileCardSavesAndReopensTheProfile()
        {
            // a deleted tax leaves a gap in the tax IDs, so the chosen tax's list position is not its ID
            int vat = Convert.ToInt32(_db.Scalar("INSERT INTO ItemTax (Code, Description) VALUES ('GONE', 'Gone'); INSERT INTO ItemTax (Code, Description) VALUES ('VAT', 'Value added tax'); "
                + "DELETE FROM ItemTax WHERE Code = 'GONE'; SELECT ID FROM ItemTax WHERE Code = 'VAT'"));
            using (ProfileCard card = new ProfileCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.New, 0));
                Field(card, "txtCode").Text = "KIDS";
                Field(card, "txtDesc").Text = "Kids shoes";
                Field(card, "txtLookupCodeMask").Text = "K-[SEQ]";
                ((UltraComboEditor)Field(card, "cmbDefaultItemTax")).Value = vat;
                Assert.True(card.Save());
            }
            // The record is found by its code KIDS, not from the card.
            int id = Convert.ToInt32(_db.Scalar("SELECT ID FROM MELDADEX_ItemProfile WHERE Code = 'KIDS'"));
            Assert.Equal(vat, Convert.ToInt32(_db.Scalar("SELECT ItemTaxID FROM MELDADEX_ItemProfile WHERE ID = " + id)));
            using (ProfileCard card = new ProfileCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                Assert.Equal("Kids shoes", Field(card, "txtDesc").Text);
                Assert.Equal("K-[SEQ]", Field(card, "txtLookupCodeMask").Text);
                // The combo shows the description of the tax whose ID was stored, so a saved list
                // position would show another text or none.
                Assert.Equal("Value added tax", Field(card, "cmbDefaultItemTax").Text);
            }
        }

        [Fact]
        public void MatrixTypeAndDetailCardsSaveTheDimensionAndItsValue()
        {
            using (MatrixTypeCard card = new MatrixTypeCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.New, 0));
                ((UltraTextEditor)Field(card, "txtTitle")).Value = "Colour";
                ((UltraComboEditor)Field(card, "cmbType")).SelectedIndex = 0;
                // "save1" runs the card's save branch; nothing is returned, so the dimension is
                // found afterwards by its title.
                card.Click("save1");
            }
            int dimId = Convert.ToInt32(_db.Scalar("SELECT ID FROM MELDADEX_MatrixDimension WHERE Title = 'Colour'"));
            // strTitle and intDimID are set before OpenRecord, so the new value belongs to the
            // Colour dimension.
            using (MatrixDetailCard card = new MatrixDetailCard { strTitle = "Colour", intDimID = dimId })
            {
                Assert.True(card.OpenRecord(CardFormAction.New, 0));
                ((UltraTextEditor)Field(card, "txtCode")).Value = "RED";
                ((UltraTextEditor)Field(card, "txtDetail")).Value = "Red";
                ((UltraNumericEditor)Field(card, "txtSequence")).Value = 40000;
                card.Click("save1");
            }
            // Single needs the dimension to hold exactly one value, the one just saved; a second
            // row throws.
            DataRow value = new borMatrixDimension().LoadDimDetail(dimId).Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(40000, Convert.ToInt32(value["Sequence"]));
            using (MatrixDetailCard card = new MatrixDetailCard { strTitle = "Colour", intDimID = dimId })
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, Convert.ToInt32(value["ID"])));
                Assert.Equal("Red", Convert.ToString(((UltraTextEditor)Field(card, "txtDetail")).Value));
                Assert.Equal("RED", Convert.ToString(((UltraTextEditor)Field(card, "txtCode")).Value));
            }
        }
    }
}
