/*
 * Opens the administration forms in the test process and drives them through their named controls
 * and buttons. The privileges editor saves a role and reopens it. The batch posting form lists
 * batches, posts them and refuses to post them twice. The database wizard creates a database, and
 * the item wizard saves an item entered over its steps. Before any form is built, each test points
 * the shared GlobalRMS state at a new rule's database and table schema.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Common;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.BO;
using Xunit;

namespace POP.Tests.Forms
{
    /// <summary>
    /// The administration forms: a manager role's rights saved in the privileges editor come back
    /// when it reopens; the closed batches of the store are posted once; the database wizard
    /// creates a database with the program's tables.
    /// </summary>
    [Collection("Forms")]
    public class AdminFormsTests
    {
        /// <summary>
        /// Subclasses GlobalRMS only to reach its static fields. Use writes the rule's database and
        /// schema into them, and they stay set until the next call.
        /// </summary>
        private sealed class LoggedOn : GlobalRMS
        {
            public static void Use(BusinessRule rule)
            {
                _data_rms = rule.DbRms;
                _table_schema = rule.TableSchema;
            }
        }

        private readonly StoreFixture _db;

        public AdminFormsTests(StoreFixture db)
        {
            _db = db;
            // xUnit builds the class anew for each test, so this runs before each test's forms are
            // created.
            LoggedOn.Use(db.NewRule());
        }

        /// <summary>
        /// Walks every control below the parent depth first, yielding each parent before its
        /// children.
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

        private static TreeNode[] Rights(Form editor)
        {
            // The rights are the second-level nodes of tvRights, that is, the children of each
            // top-level group, in tree order.
            return ((TreeView)Find(editor, "tvRights")).Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).ToArray();
        }

        private static frmPrivilegesEditor NewEditor()
        {
            var editor = new frmPrivilegesEditor();
            editor.Init(ManagerRights.Build(), null, "Manager User Roles");
            return editor;
        }

        [Fact]
        public void ManagerRoleRightsSavedInThePrivilegesEditorComeBackWhenItReopens()
        {
            int id;
            using (var editor = NewEditor())
            {
                Assert.True(editor.OpenRecord(CardFormAction.New, 0));
                editor.Show();
                Assert.All(Rights(editor), n => Assert.False(n.Checked));
                Find(editor, "txtCode").Text = "BUYER";
                Find(editor, "txtName").Text = "Buyer";
                Rights(editor).Single(n => n.Name == ManagerRights.InventoryAndPurchase.INV_PURCHASE_ORDERS).Checked = true;
                Rights(editor).Single(n => n.Name == ManagerRights.Setup.PeopleAndSecurity.PASSWORD_POLICY).Checked = true;
                // SAVE1 sits in one of the form's tool strips, so the items of every strip are
                // searched.
                All(editor).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "SAVE1").PerformClick();
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                id = editor.RecordID;
            }
            Assert.NotEqual(0, id);
            Assert.Equal(0, Convert.ToInt32(_db.Scalar("SELECT PrivilegesType FROM MELDADEX_ApplicationRole WHERE ID = " + id)));

            using (var editor = NewEditor())
            {
                Assert.True(editor.OpenRecord(CardFormAction.Edit, id));
                Assert.Equal("Buyer", Find(editor, "txtName").Text);
                // The checked names come back in tree order.
                Assert.Equal(new[] { ManagerRights.InventoryAndPurchase.INV_PURCHASE_ORDERS, ManagerRights.Setup.PeopleAndSecurity.PASSWORD_POLICY },
                    Rights(editor).Where(n => n.Checked).Select(n => n.Name).ToArray());

                // A copy keeps the rights but not the code nor the ID.
                Assert.True(editor.OpenRecord(CardFormAction.New, id));
                Assert.Equal(string.Empty, Find(editor, "txtCode").Text);
                Assert.Equal(2, Rights(editor).Count(n => n.Checked));
                Assert.Equal(0, editor.RecordID);
            }
        }

        [Fact]
        public void OnlyTheClosedBatchesOfTheStoreArePostedAndOnlyOnce()
        {
            // Inserts a batch on register 7 with the given store and status and a closing total of
            // 10, then returns its new ID from SCOPE_IDENTITY.
            Func<int, int, int> batch = (store, status) => Convert.ToInt32(_db.Scalar(
                "INSERT INTO Batch (StoreID, RegisterID, Status, ClosingTotal) VALUES (" + store + ", 7, " + status + ", 10); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            // Three batches for store 1 and one for store 2, each with its own status.
            int closed = batch(1, 1), blind = batch(1, 8), open = batch(1, 0), otherStore = batch(2, 1);

            using (var form = new frmPostClosedBatches(_db.Server.ConnectionString, 1, "1"))
            {
                form.Show();
                int[] listed = form.Batches.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BatchNumber"])).ToArray();
                Assert.Contains(closed, listed);
                Assert.Contains(blind, listed);
                Assert.DoesNotContain(open, listed);
                Assert.DoesNotContain(otherStore, listed);

                // Only the closed batch is ticked in Post, so the blind one stays listed after
                // posting.
                form.Batches.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["BatchNumber"]) == closed)["Post"] = true;
                ((Button)Find(form, "cmdPost")).PerformClick();
                // A posted batch leaves the list at once.
                Assert.DoesNotContain(closed, form.Batches.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BatchNumber"])));

                // The second attempt returns 0: the closed batch is already posted, and the open
                // and other-store batches are not postable.
                Assert.Equal(0, form.PostBatches(new[] { closed, open, otherStore }));
            }
            // Exactly one posted row for user 1 shows that the second attempt added nothing.
            Assert.Equal(1, Convert.ToInt32(_db.Scalar("SELECT COUNT(*) FROM POP_PostedBatch WHERE UserID = 1 AND BatchNumber = " + closed)));

            using (var form = new frmPostClosedBatches(_db.Server.ConnectionString, 1, "1"))
            {
                form.Show();
                int[] listed = form.Batches.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BatchNumber"])).ToArray();
                Assert.DoesNotContain(closed, listed);
                Assert.Contains(blind, listed);
            }
        }

        [Fact]
        public void DatabaseWizardCreatesANewDatabaseWithTheProgramsTables()
        {
            var builder = new SqlConnectionStringBuilder(_db.Server.ConnectionString);
            // The wizard gets the fixture's own server and login, taken apart from its connection
            // string.
            var server = new DbConnectionParam { Server = builder.DataSource, Database = builder.InitialCatalog, User = builder.UserID, Password = builder.Password };
            string message;
            using (var wizard = new frmCreateDBWizard(server))
            {
                Assert.False(wizard.CreateDatabase("1; DROP", out message));
                // The message carries the wizard's reason and is shown by the assertion if
                // creation fails.
                Assert.True(wizard.CreateDatabase("NewShop", out message), message);
                Assert.True(MELDADEX.RMSPOP.DB.DataAccess.TableExists(wizard.Created.ConnectionString, "POD_Order"));
                Assert.Equal(PopDb.APP_VERSION, new MELDADEX.RMS.AddOn.DataAccess(wizard.Created.ConnectionString).GetCurrentDbVersion(BusinessRule.DbAdm));
                // A second call with the same name fails because the database already exists.
                Assert.False(wizard.CreateDatabase("NewShop", out message));
            }
        }

        [Fact]
        public void ItemWizardCreatesTheItemEnteredStepByStep()
        {
            // The department is inserted before the wizard is built, and its ID is the value later
            // set on the department combo box.
            _db.Scalar("INSERT INTO Department (Code, Name) VALUES ('FR', 'Fruit')");
            int fruit = Convert.ToInt32(_db.Scalar("SELECT ID FROM Department WHERE Code = 'FR'"));
            using (var wizard = new frmItemWizard())
            {
                wizard.InitForm();
                wizard.Show();
                Find(wizard, "txtCode").Text = "K1";
                Find(wizard, "txtDescription").Text = "Kiwi";
                ((Button)Find(wizard, "cmdNext")).PerformClick();
                Assert.True(Find(wizard, "pnlStep2").Visible);
                ((Infragistics.Win.UltraWinEditors.UltraComboEditor)Find(wizard, "cboDepartment")).Value = fruit;
                ((Button)Find(wizard, "cmdNext")).PerformClick();
                Find(wizard, "txtPrice").Text = "1.5";
                Find(wizard, "txtCost").Text = "0.75";
                ((Button)Find(wizard, "cmdFinish")).PerformClick();

                // Saved, the wizard starts over for the next item.
                Assert.True(Find(wizard, "pnlStep1").Visible);
                Assert.Equal(string.Empty, Find(wizard, "txtCode").Text);
            }
            Assert.Equal("Kiwi", _db.Scalar("SELECT Description FROM Item WHERE ItemLookupCode = 'K1'"));
            Assert.Equal(1.5m, Convert.ToDecimal(_db.Scalar("SELECT Price FROM Item WHERE ItemLookupCode = 'K1'")));
            Assert.Equal(0.75m, Convert.ToDecimal(_db.Scalar("SELECT Cost FROM Item WHERE ItemLookupCode = 'K1'")));
            Assert.Equal(fruit, Convert.ToInt32(_db.Scalar("SELECT DepartmentID FROM Item WHERE ItemLookupCode = 'K1'")));
        }
    }
}
