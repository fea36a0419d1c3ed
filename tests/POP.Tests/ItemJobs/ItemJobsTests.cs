using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Core.Shared.Contracts.BO;
using MELDADEX.POP;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using POP.Tests.Db;
using POP.Tests.OrderJobs;
using Xunit;

namespace POP.Tests.ItemJobs
{
    /// <summary>
    /// The item jobs of the Database group run as a user runs them: from the explorer bar to the
    /// item list, its cards and their dialogs; what was entered is saved, and the card opened
    /// again shows it.
    /// </summary>
    public class ItemJobsTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public ItemJobsTests(StoreServer server)
        {
            _server = server;
            var config = new RmsAppConfig();
            config.Database = new DbConnectionParam { Server = "127.0.0.1," + _server.Port, Database = _server.Database, User = "sa", Password = "sa" };
            Global.MDIController = null;
            Assert.True(new Global().LoadAppForUtility("1", "1", config, false));
        }

        #region Helpers

        private static frmMaster OpenMaster()
        {
            var master = new frmMaster();
            Assert.True(master.Init());
            master.Show();
            Application.DoEvents();
            return master;
        }

        /// <summary>Clicks an item of the explorer bar's Database group; the list it opens.</summary>
        private static Form OpenFromExplorer(frmMaster master, string key)
        {
            var l_Bar = (UltraExplorerBar)typeof(frmMaster).GetField("ultraEB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
            l_Bar.PerformItemClick(l_Bar.Groups["DB"].Items[key]);
            Application.DoEvents();
            return master.ActiveMdiChild;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        private object Scalar(string sql)
        {
            using (var l_Cn = new SqlConnection(_server.ConnectionString))
            {
                l_Cn.Open();
                return new SqlCommand(sql, l_Cn).ExecuteScalar();
            }
        }

        private void Execute(string sql)
        {
            using (var l_Cn = new SqlConnection(_server.ConnectionString))
            {
                l_Cn.Open();
                new SqlCommand(sql, l_Cn).ExecuteNonQuery();
            }
        }

        /// <summary>Chooses the item type of the given index on the new-item dialog and presses OK.</summary>
        private static void ChooseType(frmItemType dialog, int index)
        {
            Find<UltraOptionSet>(dialog, "optType").CheckedIndex = index;
            UserDriver.Press(dialog, "cmdOK");
        }

        /// <summary>Names a dimension of the matrix card and enters its values (code, text).</summary>
        private static void EnterDimension(Form card, string control, string name, params string[] values)
        {
            var l_Dim = Find<ctlDimension>(card, control);
            l_Dim.Controls.OfType<Panel>().First().Controls.OfType<TextBox>().First().Text = name;
            Button l_Add = l_Dim.Controls.OfType<Panel>().First().Controls.OfType<Button>().First(b => b.Text == "Add");
            for (int i = 0; i < values.Length; i += 2)
            {
                l_Add.PerformClick();
                Application.DoEvents();
                UltraGridRow l_Row = l_Dim.Grid.Rows[l_Dim.Grid.Rows.Count - 1];
                l_Row.Cells["Code"].Value = values[i];
                l_Row.Cells["Attribute"].Value = values[i + 1];
            }
        }

        /// <summary>Presses Clear on a dimension of the matrix card.</summary>
        private static void ClearDimension(Form card, string control)
        {
            Find<ctlDimension>(card, control).Controls.OfType<Panel>().First().Controls.OfType<Button>().First(b => b.Text == "Clear").PerformClick();
            Application.DoEvents();
        }

        private static void SelectRow(Form list, Func<UltraGridRow, bool> which)
        {
            UltraGrid l_Grid = list.Controls.Find("ultraGrid1", true).OfType<UltraGrid>().FirstOrDefault() ?? MainGrid(list);
            l_Grid.ActiveRow = l_Grid.Rows.Cast<UltraGridRow>().Single(which);
        }

        private static UltraGrid MainGrid(Control form)
        {
            return OtherJobs.MainWindow.All(form).OfType<UltraGrid>().First();
        }

        #endregion

        /// <summary>
        /// J59, J63: a new matrix item (its tabs below the card's ribbon) gets a department,
        /// category and supplier and two dimensions with two values each, Create Components makes
        /// a component for each combination, Save keeps them, the card opened again lists and
        /// filters them, clears the three boxes and removes a component (a Save without a change
        /// asks nothing, a new price saved with No to copying the changes stays off the
        /// components, a new price and description saved with Yes go to them, and the notes are
        /// kept); opened a third time it shows the others, its dimensions and its quantity view,
        /// and clearing a dimension takes out their components; Delete takes the matrix out of the
        /// list.
        /// </summary>
        [Fact]
        public void MatrixComponentsCreatedOnTheCardAreSavedAndShownAgain()
        {
            Execute("INSERT INTO Department (Code, Name) VALUES ('GRO', 'Grocery')");
            int grocery = Convert.ToInt32(Scalar("SELECT ID FROM Department WHERE Code = 'GRO'"));
            Execute("INSERT INTO Category (DepartmentID, Code, Name) VALUES (" + grocery + ", 'CAN', 'Canned')");
            Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('SUP-M', 'Mills')");
            int[] chosen = { grocery, Convert.ToInt32(Scalar("SELECT ID FROM Category WHERE Code = 'CAN'")), Convert.ToInt32(Scalar("SELECT ID FROM Supplier WHERE Code = 'SUP-M'")) };
            Func<int[]> saved = () => new[] { "DepartmentID", "CategoryID", "SupplierID" }.Select(c => Convert.ToInt32(Scalar("SELECT " + c + " FROM ItemClass WHERE ItemLookupCode = 'SHIRT'"))).ToArray();
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "DB_ITEM");
                user.On<frmItemType>(f => ChooseType(f, 1));
                user.On<frmCreateMatrixItem>(card =>
                {
                    Assert.True(Find<UltraTabControl>(card, "tabMatrix").Top >= card.Controls.OfType<UltraToolbarsDockArea>().Max(a => a.Bottom));
                    Find<Control>(card, "txtLookupCode").Text = "SHIRT";
                    Find<Control>(card, "txtDescription").Text = "Shirt";
                    user.On<MELDADEX.RMSPOP.Forms.Base.frmBaseList>(f => { Assert.True(f.FindByID(chosen[0])); UserDriver.Press(f, "cmdSelect"); });
                    PressEditorButton(card, "txtDepartment", "lookup");
                    user.On<MELDADEX.RMSPOP.Forms.Base.frmBaseList>(f => { Assert.True(f.FindByID(chosen[1])); UserDriver.Press(f, "cmdSelect"); });
                    PressEditorButton(card, "txtCategory", "lookup");
                    user.On<frmSupplierList>(f => { Assert.True(f.FindByID(chosen[2])); UserDriver.Press(f, "cmdSelect"); });
                    PressEditorButton(card, "txtSupplier", "lookup");
                    Find<UltraTabControl>(card, "tabMatrix").Tabs["CompItem"].Selected = true;
                    Application.DoEvents();
                    EnterDimension(card, "ctlDimension1", "Colour", "R", "Red", "B", "Blue");
                    EnterDimension(card, "ctlDimension2", "Size", "S", "Small", "L", "Large");
                    user.OnMessage(DialogResult.Yes);
                    user.On<frmCreateComponents>(f => UserDriver.Press(f, "cmdOK"));
                    UserDriver.Press(card, "btnCreateComp");
                    Assert.Equal(4, Find<UltraGrid>(card, "grdCompItem").Rows.Count);
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                // Only the confirmation of Create Components was asked.
                Assert.Single(user.Messages);
                Assert.Equal(4, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Item WHERE ItemLookupCode LIKE 'SHIRT-_-_'")));
                Assert.Equal(chosen, saved());

                // Reopened: the three boxes are cleared, the filter shows the red ones only, the
                // columns dialog closes with OK, Remove takes one out (the quantity view follows),
                // the unused third dimension is cleared, and Save deletes the one taken out.
                string[] shown = null, filtered = null;
                string department = null, refused = null;
                int unchanged = -1;
                Func<string> components = () => string.Join("|", new[] { "B-L", "B-S", "R-L", "R-S" }.Select(c => Scalar("SELECT Description FROM Item WHERE ItemLookupCode = 'SHIRT-" + c + "'") + "/" +
                    Convert.ToDecimal(Scalar("SELECT Price FROM Item WHERE ItemLookupCode = 'SHIRT-" + c + "'")).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
                user.On<frmCreateMatrixItem>(card =>
                {
                    department = Find<Control>(card, "txtDepartment").Text + "/" + Find<Control>(card, "txtCategory").Text;
                    UserDriver.Click(card, "SAVE3");
                    unchanged = user.Messages.Count;
                    UserDriver.Enter(card, "txtPrice", 11.25m);
                    user.OnMessage(DialogResult.No);
                    UserDriver.Click(card, "SAVE3");
                    refused = components();
                    foreach (string box in new[] { "txtSupplier", "txtCategory", "txtDepartment" })
                        PressEditorButton(card, box, "delete");
                    var grid = Find<UltraGrid>(card, "grdCompItem");
                    shown = grid.Rows.Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).OrderBy(c => c).ToArray();
                    user.On<frmCompFilter>(f =>
                    {
                        Find<CheckedListBox>(f, "lstDimension1").SetItemChecked(0, true);
                        UserDriver.Press(f, "cmdOK");
                    });
                    Find<UltraTabControl>(card, "tabMatrix").Tabs["CompItem"].Selected = true;
                    Application.DoEvents();
                    UserDriver.Press(card, "btnFilter");
                    filtered = grid.Rows.Where(r => !r.Hidden).Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToArray();
                    user.On<frmAddColumns>(f => UserDriver.Press(f, "cmdOK"));
                    UserDriver.Press(card, "btnChooseColms");
                    grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "SHIRT-R-S");
                    UserDriver.Press(card, "btnRemove");
                    Find<UltraTabControl>(card, "tabMatrix").Tabs["QtyView"].Selected = true;
                    Application.DoEvents();
                    Find<UltraTabControl>(card, "tabMatrix").Tabs["CompItem"].Selected = true;
                    ClearDimension(card, "ctlDimension3");
                    UserDriver.Enter(card, "txtPrice", 10.49m);
                    UserDriver.Enter(card, "txtDescription", "Shirt two");
                    UserDriver.Enter(card, "txtNotes", "Cotton, wash cold");
                    user.OnMessage(DialogResult.Yes);
                    UserDriver.Click(card, "SAVE1");
                });
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "SHIRT");
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                // Only the two Saves with a change offered it to the components: No kept theirs, Yes
                // gave the new price and description to all but the one taken out.
                Assert.Equal(1, unchanged);
                Assert.Equal(new[] { MELDADEX.APP.Resources.AppResource.MSG_UPDATE_MATRIXCOMPONENT, MELDADEX.APP.Resources.AppResource.MSG_UPDATE_MATRIXCOMPONENT }, user.Messages.Skip(1));
                Assert.Equal("Shirt Blue Large/0.00|Shirt Blue Small/0.00|Shirt Red Large/0.00|Shirt Red Small/0.00", refused);
                Assert.Equal("Shirt two/10.49|Shirt two/10.49|Shirt two/10.49|Shirt Red Small/0.00", components());
                Assert.Equal("Grocery/Canned", department);
                Assert.Equal(new[] { "SHIRT-B-L", "SHIRT-B-S", "SHIRT-R-L", "SHIRT-R-S" }, shown);
                Assert.Equal(new[] { "SHIRT-R-L", "SHIRT-R-S" }, filtered.OrderBy(c => c).ToArray());
                int matrix = Convert.ToInt32(Scalar("SELECT ID FROM ItemClass WHERE ItemLookupCode = 'SHIRT'"));
                Assert.Equal(3, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ItemClassComponent WHERE ItemClassID = " + matrix)));
                Assert.Equal(new[] { 0, 0, 0 }, saved());

                // Opened a third time: the other components, both dimensions and the quantity view.
                string[] kept = null, dimensions = null;
                int quantityRows = 0, cleared = -1;
                string notes = null;
                user.On<frmCreateMatrixItem>(card =>
                {
                    notes = Find<Control>(card, "txtNotes").Text;
                    kept = Find<UltraGrid>(card, "grdCompItem").Rows.Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).OrderBy(c => c).ToArray();
                    dimensions = new[] { "ctlDimension1", "ctlDimension2" }.Select(n => Find<ctlDimension>(card, n)).Select(d => d.DimensionName + ":" + d.Grid.Rows.Count).ToArray();
                    Find<UltraTabControl>(card, "tabMatrix").Tabs["QtyView"].Selected = true;
                    Application.DoEvents();
                    quantityRows = Find<UltraGrid>(card, "grdQuantity").Rows.Count;
                    // Clearing a dimension takes out the components with a value in it.
                    Find<UltraTabControl>(card, "tabMatrix").Tabs["CompItem"].Selected = true;
                    ClearDimension(card, "ctlDimension2");
                    cleared = Find<UltraGrid>(card, "grdCompItem").Rows.Count;
                    UserDriver.Click(card, "CLOSE");
                });
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "SHIRT");
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                Assert.Equal(3, user.Messages.Count);
                Assert.Equal("Cotton, wash cold", notes);
                Assert.Equal(new[] { "SHIRT-B-L", "SHIRT-B-S", "SHIRT-R-L" }, kept);
                Assert.Equal(new[] { "Colour:2", "Size:2" }, dimensions);
                Assert.Equal(2, quantityRows);
                Assert.Equal(0, cleared);

                // Delete takes the matrix out; its components stay items.
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "SHIRT");
                user.OnMessage(DialogResult.Yes);
                UserDriver.Click(list, "RecDel");
                Assert.Null(user.Fault);
                Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ItemClass WHERE ItemLookupCode = 'SHIRT'")));
                Assert.Equal(4, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Item WHERE ItemLookupCode LIKE 'SHIRT-_-_'")));
            }
        }
            /// <summary>Picks the item of the lookup code on an item lookup list and presses Select.</summary>
        private static void PickItem(Form lookup, string code)
        {
            Assert.True(((MELDADEX.RMSPOP.Forms.Base.frmBaseList)lookup).FindByItemLookUpCode(code));
            UserDriver.Press(lookup, "cmdSelect");
        }

        /// <summary>
        /// J59: the item lookup of a matrix's members (the second lookup of a parent item that is
        /// a matrix) lists only the matrix's components.
        /// </summary>
        [Fact]
        public void MemberLookupOfAMatrixListsOnlyItsComponents()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('MEM1', 'Member')");
            Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('NONMEM', 'Not a member')");
            Execute("INSERT INTO ItemClass (ItemLookupCode, Description, Dimensions, Title1) VALUES ('MCLS', 'Members class', 1, 'Size')");
            Execute("INSERT INTO ItemClassComponent (ItemClassID, ItemID, Detail1) SELECT C.ID, I.ID, 'S' FROM ItemClass C, Item I WHERE C.ItemLookupCode = 'MCLS' AND I.ItemLookupCode = 'MEM1'");
            int matrix = Convert.ToInt32(Scalar("SELECT ID FROM ItemClass WHERE ItemLookupCode = 'MCLS'"));
            string[] listed = null;
            using (var user = new UserDriver())
            {
                user.On<frmCreateItemList>(f => { listed = MainGrid(f).Rows.Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToArray(); f.Close(); });
                Global.FormApp.LookupRMSItem(new recLookup(), DateTime.Now, new object[] { 2, matrix, "MCLS" });
                Assert.Null(user.Fault);
                Assert.Contains("MEM1", listed);
                Assert.DoesNotContain("NONMEM", listed);
            }
        }

        /// <summary>
        /// J59, J64: a new assembly gets two existing items through New (existing item, picked on
        /// the item lookup) and is saved; reopened it lists both, shows them on the preview (Edit),
        /// and Delete takes one out for good.
        /// </summary>
        [Fact]
        public void AssemblyComponentsAddedOnTheCardAreSavedAndOneIsRemovedAgain()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description, Price) VALUES ('BOLT', 'Bolt', 1)");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Price) VALUES ('NUT', 'Nut', 0.5)");
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "DB_ITEM");
                user.On<frmItemType>(f => ChooseType(f, 3));
                user.On<frmLotNAssembly>(card =>
                {
                    Find<Control>(card, "txtLookupCode").Text = "KIT-BN";
                    Find<Control>(card, "txtDescription").Text = "Bolt and nut";
                    foreach (string l_Code in new[] { "BOLT", "NUT" })
                    {
                        user.On<frmAddMatrixComp>(f => UserDriver.Press(f, "cmdOK"));
                        user.On<frmCreateItemList>(f => PickItem(f, l_Code));
                        UserDriver.Click(card, "NEW");
                    }
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                int assembly = Convert.ToInt32(Scalar("SELECT ID FROM ItemClass WHERE ItemLookupCode = 'KIT-BN'"));
                Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ItemClassComponent WHERE ItemClassID = " + assembly)));

                string[] shown = null;
                int previewed = -1;
                user.On<frmLotNAssembly>(card =>
                {
                    var grid = Find<UltraGrid>(card, "ultraGrid1");
                    shown = grid.Rows.Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToArray();
                    user.On<frmLotMatrixItemPreiview>(f => { previewed = MainGrid(f).Rows.Count; f.Close(); });
                    UserDriver.Click(card, "EDIT");
                    grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "NUT");
                    user.OnMessage(DialogResult.Yes);
                    UserDriver.Click(card, "DELETE");
                    UserDriver.Click(card, "SAVE1");
                });
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "KIT-BN");
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "BOLT", "NUT" }, shown);
                Assert.Equal(2, previewed);
                Assert.Equal("BOLT", Convert.ToString(Scalar("SELECT I.ItemLookupCode FROM ItemClassComponent C INNER JOIN Item I ON I.ID = C.ItemID WHERE C.ItemClassID = " + assembly)));
            }
        }
            /// <summary>Shows a tab of the item card, as a click on it does.</summary>
        private static void ShowTab(Form card, string tab)
        {
            Find<UltraTabControl>(card, "TabItem").Tabs[tab].Selected = true;
            Application.DoEvents();
        }

        /// <summary>Types into a numeric editor of the card and tabs on, as a user does.</summary>
        private static void TypeAndTab(Form card, string editor, string text)
        {
            Control l_Editor = Find<Control>(card, editor);
            l_Editor.Focus();
            l_Editor.Controls.OfType<TextBox>().Single().Text = text;
            card.SelectNextControl(l_Editor, true, true, true, true);
            Application.DoEvents();
        }

        /// <summary>
        /// J59: a new standard item gets a price and cost typed on the General tab (the margin
        /// follows), an alias (Aliases tab, New, frmAlias), two serial numbers (Serial tab, New,
        /// frmSerialNumber) and a supplier (Purchase tab, New, supplier lookup) with Do not order
        /// ticked and Child Reorder No (of Default, Yes, No), in units of measure added since logon, and a quantity discount
        /// pricing table with one level (Discounts tab); saved and reopened, the card shows them
        /// (the supplier ticked as the primary one, a click in the supplier grid leaves each of its
        /// columns in sight, the purchase unit's quantity shows beside it), and a Save on the
        /// Purchase tab keeps the card's tools.
        /// </summary>
        [Fact]
        public void AliasesAndSerialNumbersEnteredOnTheItemCardComeBackWithTheItem()
        {
            Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('SUP-C', 'Camera works')");
            int supplier = Convert.ToInt32(Scalar("SELECT ID FROM Supplier WHERE Code = 'SUP-C'"));
            Execute("INSERT INTO POA_UOM (Code, Description) VALUES ('PAL', 'Pallet')");
            Execute("INSERT INTO POA_UOM (Code, Description) VALUES ('CRT', 'Crate')");
            int crate = Convert.ToInt32(Scalar("SELECT ID FROM POA_UOM WHERE Code = 'CRT'"));
            double margin = 0;
            string[] units = null, reorders = null;
            string tableQuantity = null;
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "DB_ITEM");
                user.On<frmItemType>(f => ChooseType(f, 0));
                user.On<frmCreateItem>(card =>
                {
                    Find<Control>(card, "txtItemlookupcode").Text = "CAM";
                    Find<Control>(card, "txtDescription").Text = "Camera";
                    TypeAndTab(card, "txtGPrice", "1.20");
                    TypeAndTab(card, "txtGCost", "0.50");
                    margin = Convert.ToDouble(Find<UltraNumericEditor>(card, "txtGProfitMargin").Value);
                    ShowTab(card, "Discounts");
                    tableQuantity = Find<UltraGrid>(card, "grdPriceTable").Rows[0].Cells["Quantity"].Text;
                    // A quantity discount pricing table with one level: 5 for 2.00.
                    Find<RadioButton>(card, "optQtyDiscount").Checked = true;
                    var table = (DataGridView)Find<UltraGrid>(card, "grdPriceTable");
                    UserDriver.ClickCell(table, 0, "Quantity");
                    UserDriver.TypeInCell(table, "5");
                    UserDriver.ClickCell(table, 0, "Price");
                    UserDriver.TypeInCell(table, "2.00");
                    ShowTab(card, "PURCH");
                    user.On<frmSupplierList>(f => { Assert.True(f.FindByID(supplier)); UserDriver.Press(f, "cmdSelect"); });
                    UserDriver.Click(card, "NEW");
                    Find<UltraCheckEditor>(card, "chkDoNotOrder").Checked = true;
                    reorders = Find<UltraComboEditor>(card, "cmbChildReorder").Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray();
                    UserDriver.Enter(card, "cmbChildReorder", "No");
                    // The item's units (listed by code, so not in the order of their IDs), then a
                    // supplier cost (Add under Supplier Item Cost) in the purchase unit; one
                    // closed without Save adds none.
                    UserDriver.Enter(card, "cmbUnitOfMeasure", "PAL");
                    UserDriver.Enter(card, "cmbPurchUOM1", "CRT");
                    user.On<frmItemPriceAdd>(f => UserDriver.Click(f, "CLOSE"));
                    UserDriver.Click(card, "AddCost");
                    UserDriver.Enter(card, "numPurchUOM1", 12);
                    user.On<frmItemPriceAdd>(f =>
                    {
                        var l_Uom = Find<UltraComboEditor>(f, "cmbUOM");
                        units = l_Uom.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray();
                        l_Uom.Value = crate;
                        Find<UltraCurrencyEditor>(f, "numUnitCost").Value = 0.45m;
                        UserDriver.Click(f, "SAVE1");
                    });
                    UserDriver.Click(card, "AddCost");
                    ShowTab(card, "Aliases");
                    user.On<MELDADEX.RMSPOP.Forms.frmAlias>(f => { Find<Control>(f, "txtAlias").Text = "CAM-ALT"; UserDriver.Press(f, "cmdOK"); });
                    UserDriver.Click(card, "NEW");
                    ShowTab(card, "Serial");
                    user.On<MELDADEX.RMSPOP.Forms.frmSerialNumber>(f => { Find<Control>(f, "txtSerials").Text = "SN-1\r\nSN-2"; UserDriver.Press(f, "cmdOK"); });
                    UserDriver.Click(card, "NEW");
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Equal(58.33, margin);
                Assert.Equal("0", tableQuantity);
                Assert.Equal(1.2m, Convert.ToDecimal(Scalar("SELECT Price FROM Item WHERE ItemLookupCode = 'CAM'")));
                Assert.Equal(0.5m, Convert.ToDecimal(Scalar("SELECT Cost FROM Item WHERE ItemLookupCode = 'CAM'")));
                Assert.Equal(supplier, Convert.ToInt32(Scalar("SELECT SupplierID FROM Item WHERE ItemLookupCode = 'CAM'")));

                string[] aliases = null, serials = null, suppliers = null;
                decimal[] costs = null;
                bool doNotOrder = false, primary = false;
                string[] hidden = null, toolsBefore = null, toolsAfter = null;
                string quantity = null, reorder = null;
                bool tableChosen = false;
                object[] level = null;
                user.On<frmCreateItem>(card =>
                {
                    reorder = Find<UltraComboEditor>(card, "cmbChildReorder").Text;
                    tableChosen = Find<RadioButton>(card, "optQtyDiscount").Checked;
                    var tableRow = Find<UltraGrid>(card, "grdPriceTable").Rows[0];
                    level = new object[] { tableRow.Cells["Quantity"].Text, Convert.ToDecimal(tableRow.Cells["Price"].Value) };
                    aliases = Find<UltraGrid>(card, "grdAlias").Rows.Select(r => Convert.ToString(r.Cells["Alias"].Value)).ToArray();
                    serials = Find<UltraGrid>(card, "grdSerialNumber").Rows.Select(r => Convert.ToString(r.Cells["SerialNumber"].Value)).ToArray();
                    suppliers = Find<UltraGrid>(card, "ugSupl").Rows.Select(r => Convert.ToString(r.Cells["SupplierCode"].Value)).ToArray();
                    costs = Find<UltraGrid>(card, "ugCost").Rows.Select(r => Convert.ToDecimal(r.Cells["UnitCost"].Value)).ToArray();
                    primary = Convert.ToBoolean(Find<UltraGrid>(card, "ugSupl").Rows.Single().Cells["Primary"].Value);
                    doNotOrder = Find<UltraCheckEditor>(card, "chkDoNotOrder").Checked;
                    // A click in the supplier grid leaves every column of it in sight.
                    ShowTab(card, "PURCH");
                    var grid = (DataGridView)Find<UltraGrid>(card, "ugSupl");
                    UserDriver.ClickCell(grid, 0, "ReorderNumber");
                    hidden = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible)
                        .Where(c => grid.GetColumnDisplayRectangle(c.Index, false).Width != c.Width || grid.GetColumnDisplayRectangle(c.Index, false).Right > grid.ClientSize.Width)
                        .Select(c => c.Name).ToArray();
                    // The purchase unit's quantity shows beside it, within the purchase panel.
                    var qty = Find<UltraNumericEditor>(card, "numPurchUOM1");
                    if (qty.Right <= qty.Parent.ClientSize.Width && TextRenderer.MeasureText(qty.Text, qty.Font).Width < qty.Width) quantity = qty.Text;
                    // A Save on the Purchase tab leaves the card's tools as they were.
                    Func<string[]> tools = () => OtherJobs.MainWindow.All(card).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>())
                        .Where(i => i.Available).Select(i => i.Name).ToArray();
                    toolsBefore = tools();
                    UserDriver.TypeInCell(grid, "CAM-R2");
                    UserDriver.Click(card, "SAVE3");
                    toolsAfter = tools();
                    UserDriver.Click(card, "CLOSE");
                });
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "CAM");
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "CAM-ALT" }, aliases);
                Assert.Equal(new[] { "SN-1", "SN-2" }, serials);
                Assert.Equal(new[] { "SUP-C" }, suppliers);
                Assert.Equal(new[] { " ", "PAL", "CRT" }, units);
                Assert.Equal(new[] { 0.45m }, costs);
                Assert.Equal(crate, Convert.ToInt32(Scalar("SELECT UOMID FROM POA_ItemSupplCost WHERE SupplierID = " + supplier)));
                Assert.True(primary);
                Assert.Empty(hidden);
                Assert.Equal("12", quantity);
                Assert.Equal(toolsBefore, toolsAfter);
                Assert.True(doNotOrder);
                Assert.Equal(new[] { "Default", "Yes", "No" }, reorders);
                Assert.Equal(2, Convert.ToInt32(Scalar("SELECT ChildReorder FROM POA_Item WHERE ID = (SELECT ID FROM Item WHERE ItemLookupCode = 'CAM')")));
                Assert.Equal("No", reorder);
                Assert.True(tableChosen);
                Assert.Equal(new object[] { "5", 2m }, level);
                Assert.Equal(5d, Convert.ToDouble(Scalar("SELECT Quantity1 FROM QuantityDiscount WHERE ID = (SELECT QuantityDiscountID FROM Item WHERE ItemLookupCode = 'CAM')")));
            }
        }

        /// <summary>
        /// J59, J60: a new kit item gets two components from the item lookup (Kit tab, New); Build
        /// makes two kits, and Save takes their components out of stock; reopened, Breakout puts
        /// one kit back into its components, and Labels after that Save asks nothing; the next new
        /// card (the first one reused, closed on Kit) shows General's tools and the Purchase tab's own page.
        /// </summary>
        [Fact]
        public void KitsBuiltAndBrokenOutOnTheItemCardMoveStockBetweenKitAndComponents()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('SCREW', 'Screw', 10)");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('PLUG', 'Wall plug', 6)");
            Func<string, double> stock = code => Convert.ToDouble(Scalar("SELECT Quantity FROM Item WHERE ItemLookupCode = '" + code + "'"));
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "DB_ITEM");
                user.On<frmItemType>(f => ChooseType(f, 0));
                user.On<frmCreateItem>(card =>
                {
                    Find<Control>(card, "txtItemlookupcode").Text = "SET";
                    Find<Control>(card, "txtDescription").Text = "Screw set";
                    Find<UltraComboEditor>(card, "cmbItemType").Value = MELDADEX.APP.Core.Shared.Contracts.ItemType.Kit;
                    ShowTab(card, "Kit");
                    foreach (string l_Code in new[] { "SCREW", "PLUG" })
                    {
                        user.On<frmCreateItemList>(f => PickItem(f, l_Code));
                        UserDriver.Click(card, "NEW");
                    }
                    user.On<MELDADEX.RMSPOP.Forms.frmKit>(f => { Find<Control>(f, "txtQuantity").Text = "2"; UserDriver.Press(f, "cmdOK"); });
                    UserDriver.Click(card, "KIT_BUILD");
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Equal(new[] { 2d, 8d, 4d }, new[] { stock("SET"), stock("SCREW"), stock("PLUG") });

                string[] components = null;
                double kitsLeft = -1;
                user.On<frmCreateItem>(card =>
                {
                    ShowTab(card, "Kit");
                    components = Find<UltraGrid>(card, "grdKit").Rows.Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToArray();
                    user.On<MELDADEX.RMSPOP.Forms.frmKit>(f => { Find<Control>(f, "txtQuantity").Text = "1"; UserDriver.Press(f, "cmdOK"); });
                    UserDriver.Click(card, "KIT_BREAKOUT");
                    UserDriver.Click(card, "SAVE3");
                    kitsLeft = Convert.ToDouble(Find<UltraNumericEditor>(card, "txtKitToBuild").Value);
                    user.On<MELDADEX.RMSPOP.Forms.frmWizard>(f => f.Close());
                    UserDriver.Click(card, "LABELS");
                    UserDriver.Click(card, "SAVE1");
                });
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "SET");
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                // After its Save, Labels asks nothing: nothing changed since.
                Assert.Empty(user.Messages);
                Assert.Equal(new[] { "SCREW", "PLUG" }, components);
                // The Save broke the kit out: none is left to break out, and the later Save moved nothing.
                Assert.Equal(0d, kitsLeft);
                Assert.Equal(new[] { 1d, 9d, 5d }, new[] { stock("SET"), stock("SCREW"), stock("PLUG") });

                string shown = null;
                bool kitTools = true;
                user.On<frmItemType>(f => ChooseType(f, 0));
                user.On<frmCreateItem>(card =>
                {
                    kitTools = ((UltraToolbarsManager)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseCard).GetProperty("_toolBar",
                        BindingFlags.NonPublic | BindingFlags.Instance).GetValue(card)).Tools["KIT_BUILD"].SharedProps.Visible;
                    ShowTab(card, "PURCH");
                    TabControl l_Strip = Find<UltraTabControl>(card, "TabItem").Controls.OfType<TabControl>().First();
                    shown = ((UltraTab)l_Strip.GetChildAtPoint(l_Strip.SelectedTab.Location, GetChildAtPointSkip.Invisible).Tag).Key;
                    UserDriver.Click(card, "CLOSE");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Equal("PURCH", shown);
                Assert.False(kitTools);
            }
        }
            /// <summary>Clicks a tab of a tab control, as the mouse does.</summary>
        private static void ClickTab(UltraTabControl tabs, int index)
        {
            tabs.Tabs[index].Selected = true;
            TabControl l_Strip = tabs.Controls.OfType<TabControl>().First();
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_Strip, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Clicks the button of an editor (the first, a lookup field's "...", or the one of the key).</summary>
        private static void PressEditorButton(Form form, string editor, string key = null)
        {
            ((IButtonControl)Find<Control>(form, editor).Controls.OfType<ButtonBase>().First(b => key == null || ((EditorButtonBase)b.Tag).Key == key)).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// J85: in the advanced item setup of the store configuration, the Item Profile tab's New
        /// opens the profile card; a profile entered there with a matrix dimension made in the
        /// dimension dialog (new dimension, new value) is saved and listed, and Edit shows it again.
        /// </summary>
        [Fact]
        public void ItemProfileWithAMatrixDimensionEnteredInTheStoreConfigurationIsKept()
        {
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                string[] listed = null;
                string description = null, title = null;
                user.On<frmStoreConfiguration>(config =>
                {
                    var tabs = Find<UltraTabControl>(config, "ultraTabControlConfiguration");
                    tabs.Tabs["ADVITEMSETUP"].Selected = true;
                    ClickTab(Find<UltraTabControl>(config, "utbItemCreate"), 7);
                    user.On<frmItemProfile>(card =>
                    {
                        Find<Control>(card, "txtCode").Text = "TEE";
                        Find<Control>(card, "txtDesc").Text = "T-shirts";
                        // A matrix of one dimension: its title's field shows.
                        Find<UltraComboEditor>(card, "cmbCreateMode").SelectedIndex = 1;
                        ((UltraNumericEditor)Find<Control>(card, "numChieldQty")).Value = 2;
                        ((UltraNumericEditor)Find<Control>(card, "numChieldQty")).Value = 1;
                        user.On<frmMatrixDimension>(dims =>
                        {
                            user.On<frmMatrixType>(type =>
                            {
                                ((UltraTextEditor)Find<Control>(type, "txtTitle")).Value = "Size";
                                Find<UltraComboEditor>(type, "cmbType").SelectedIndex = 0;
                                UserDriver.Click(type, "SAVE1");
                            });
                            UserDriver.Click(dims, "FN_NEW1");
                            user.On<frmMatrixDetail>(value =>
                            {
                                ((UltraTextEditor)Find<Control>(value, "txtCode")).Value = "S";
                                ((UltraTextEditor)Find<Control>(value, "txtDetail")).Value = "Small";
                                ((UltraNumericEditor)Find<Control>(value, "txtSequence")).Value = 1;
                                UserDriver.Click(value, "SAVE1");
                            });
                            UserDriver.Click(dims, "NEW");
                            UserDriver.Press(dims, "btnOK");
                        });
                        PressEditorButton(card, "txtMatrixTitle1");
                        UserDriver.Click(card, "SAVE1");
                    });
                    UserDriver.Click(config, "NEW");
                    var grid = Find<MELDADEX.POP.UserControls.ctlItemProfile>(config, "ctlItemProfile1").UltraGrid;
                    listed = grid.Rows.Select(r => Convert.ToString(r.Cells["Code"].Value)).ToArray();
                    grid.ActiveRow = grid.Rows[0];
                    user.On<frmItemProfile>(card =>
                    {
                        description = Find<Control>(card, "txtDesc").Text;
                        title = Find<Control>(card, "txtMatrixTitle1").Text;
                        card.Close();
                    });
                    UserDriver.Click(config, "EDIT");
                    UserDriver.Click(config, "CLOSE");
                });
                // The configuration keeps a shared connection open on the server of the test
                // that opened it: closed before and after, so each test's server is used.
                ClsConnection.CloseConnection();
                Global.FormApp.OpenStoreConfiguration(master, null, null, FormMngApp.EnumDisplayStoreDetails.AdvancedItemSetup);
                ClsConnection.CloseConnection();
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Equal(new[] { "TEE" }, listed);
                Assert.Equal("T-shirts", description);
                Assert.Equal("Size", title);
                Assert.Equal("Small", Convert.ToString(Scalar("SELECT D.Detail FROM MELDADEX_MatrixDimensionDetail D INNER JOIN MELDADEX_MatrixDimension M ON M.ID = D.DimID WHERE M.Title = 'Size'")));
            }
        }
            /// <summary>
        /// J89: Checks opens the check account list; New opens the card, the account entered is
        /// saved and listed, Edit shows it again, and Delete takes it out.
        /// </summary>
        [Fact]
        public void CheckAccountEnteredOnItsCardIsListedShownAgainAndDeleted()
        {
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "CHECKS");
                user.On<frmChecksCard>(card =>
                {
                    Find<Control>(card, "txtNo").Text = "CHK-7";
                    Find<Control>(card, "txtName").Text = "Payroll";
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                SelectRow(list, r => Convert.ToString(r.Cells["LookupCode"].Value) == "CHK-7");

                string name = null;
                user.On<frmChecksCard>(card =>
                {
                    name = Find<Control>(card, "txtName").Text;
                    UserDriver.Click(card, "CLOSE");
                });
                UserDriver.Click(list, "RecEdit");
                Assert.Equal("Payroll", name);

                SelectRow(list, r => Convert.ToString(r.Cells["LookupCode"].Value) == "CHK-7");
                user.OnMessage(DialogResult.Yes);
                UserDriver.Click(list, "RecDel");
                Assert.Null(user.Fault);
                Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM [Check] WHERE LookupCode = 'CHK-7'")));
                Assert.DoesNotContain(MainGrid(list).Rows, r => Convert.ToString(r.Cells["LookupCode"].Value) == "CHK-7");
            }
        }
            /// <summary>
        /// Opens a list the way the program's dispatcher does, adds a record on the card its New
        /// opens, and opens the listed record again with Edit: what the card shows then.
        /// </summary>
        private string AddThroughListAndReopen<TCard>(Action<frmMaster> open, Action<TCard> fill, string column, string value, Func<TCard, string> shown)
            where TCard : Form
        {
            return AddThroughListAndReopen<TCard>(open, (card, user) => fill(card), column, value, shown);
        }

        /// <summary>As above, the card's dialogs answered by the same user.</summary>
        private string AddThroughListAndReopen<TCard>(Action<frmMaster> open, Action<TCard, UserDriver> fill, string column, string value, Func<TCard, string> shown)
            where TCard : Form
        {
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                open(master);
                Form list = master.ActiveMdiChild;
                user.On<TCard>(card => { fill(card, user); UserDriver.Click(card, "SAVE1"); });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                SelectRow(list, r => Convert.ToString(r.Cells[column].Value) == value);
                string l_Shown = null;
                user.On<TCard>(card => { l_Shown = shown(card); UserDriver.Click(card, "CLOSE"); });
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                return l_Shown;
            }
        }

        /// <summary>Tares: a tare added on the card from the tare list is listed and shown again.</summary>
        [Fact]
        public void TareAddedFromItsListIsShownAgain()
        {
            Assert.Equal("0.3", AddThroughListAndReopen<frmTareCard>(m => Global.FormApp.OpenTares(m),
                card => { Find<Control>(card, "txtLabel").Text = "Tray"; ((UltraNumericEditor)Find<Control>(card, "txtWeight")).Value = 0.3m; },
                "Code", "Tray", card => Convert.ToString(((UltraNumericEditor)Find<Control>(card, "txtWeight")).Value, System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>Panels: a panel added on the card from the panel list is listed and shown again.</summary>
        [Fact]
        public void PanelAddedFromItsListIsShownAgain()
        {
            Assert.Equal("Drinks", AddThroughListAndReopen<frmPanelCard>(m => Global.FormApp.OpenPanels(m),
                card => { Find<Control>(card, "txtData").Text = "Drinks"; Find<Control>(card, "txtDesc").Text = "Drinks counter"; Find<Control>(card, "txtVersion").Text = "1"; },
                "Description", "Drinks counter", card => Find<Control>(card, "txtData").Text));
        }

        /// <summary>Layouts: a layout added on the card from the layout list is listed and shown again.</summary>
        [Fact]
        public void LayoutAddedFromItsListIsShownAgain()
        {
            Assert.Equal("Sales", AddThroughListAndReopen<frmLayoutCard>(m => Global.FormApp.OpenLayouts(m),
                card => { Find<Control>(card, "txtData").Text = "Sales"; Find<Control>(card, "txtDesc").Text = "Sales screen"; },
                "Description", "Sales screen", card => Find<Control>(card, "txtData").Text));
        }
            /// <summary>User roles: a POS role added on the card from the POS role list is listed and shown again.</summary>
        [Fact]
        public void PosUserRoleAddedFromItsListIsShownAgain()
        {
            Assert.Equal("Cashier", AddThroughListAndReopen<frmUserRoles>(m => Global.FormApp.OpenPOSUserRoles(m),
                card => { Find<Control>(card, "txtCode").Text = "CSH"; Find<Control>(card, "txtName").Text = "Cashier"; },
                "Code", "CSH", card => Find<Control>(card, "txtName").Text));
        }

        /// <summary>
        /// User roles: a manager role added from the manager role list in the privileges editor
        /// keeps the right checked there when Edit opens it again.
        /// </summary>
        [Fact]
        public void ManagerRoleAddedFromItsListKeepsItsRights()
        {
            Func<Form, TreeNode[]> rights = editor => Find<TreeView>(editor, "tvRights").Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).ToArray();
            string right = MELDADEX.APP.Common.ManagerRights.InventoryAndPurchase.INV_PURCHASE_ORDERS;
            string[] checkedRights = AddThroughListAndReopen<frmPrivilegesEditor>(m => Global.FormApp.OpenManagerUserRoles(m),
                card =>
                {
                    Find<Control>(card, "txtCode").Text = "BUY";
                    Find<Control>(card, "txtName").Text = "Buyer";
                    rights(card).Single(n => n.Name == right).Checked = true;
                },
                "Code", "BUY", card => string.Join(",", rights(card).Where(n => n.Checked).Select(n => n.Name))).Split(',');
            Assert.Equal(new[] { right }, checkedRights);
        }
            /// <summary>
        /// Purchase limits: a limit added from the purchase limit list with a customer as its
        /// holder and a department it is based on (both picked on their lookups with New) keeps
        /// them when Edit opens it again.
        /// </summary>
        [Fact]
        public void PurchaseLimitAddedFromItsListKeepsItsHolderAndDepartment()
        {
            Execute("INSERT INTO Customer (AccountNumber, FirstName, LastName) VALUES ('C-9', 'Ann', 'Lee')");
            Execute("INSERT INTO Department (Code, Name) VALUES ('DAI', 'Dairy')");
            int customer = Convert.ToInt32(Scalar("SELECT ID FROM Customer WHERE AccountNumber = 'C-9'"));
            int department = Convert.ToInt32(Scalar("SELECT ID FROM Department WHERE Code = 'DAI'"));
            Func<Form, string, string[]> rows = (card, grid) => Find<UltraGrid>(card, grid).Rows.Select(r => Convert.ToString(r.Cells[grid == "grdLimitHolder" ? "AccountNumber" : "Code"].Value)).ToArray();
            string[][] shown = null;
            string description = AddThroughListAndReopen<frmPurchaseLimit>(m => Global.FormApp.OpenPurchaseLimit(m),
                (card, user) =>
                {
                    Find<Control>(card, "txtCode").Text = "WEEK";
                    Find<Control>(card, "txtDescription").Text = "Weekly limit";
                    Find<RadioButton>(card, "rdLimitUnit").Checked = true;
                    Find<Control>(card, "txtTotalUnit").Text = "5";
                    Find<RadioButton>(card, "rdCustomers").Checked = true;
                    user.On<MELDADEX.RMSPOP.Forms.frmPurchaseCustomerList>(f => { Assert.True(f.FindByID(customer)); UserDriver.Press(f, "cmdSelect"); });
                    UserDriver.Click(card, "NEW");
                    ClickTab(Find<UltraTabControl>(card, "ultraTC"), 1);
                    Find<RadioButton>(card, "rdDepartment").Checked = true;
                    user.On<MELDADEX.RMSPOP.Forms.frmCrDepartmentList>(f => { Assert.True(f.FindByID(department)); UserDriver.Press(f, "cmdSelect"); });
                    UserDriver.Click(card, "NEW");
                },
                "LimitCode", "WEEK",
                card =>
                {
                    shown = new[] { rows(card, "grdLimitHolder"), rows(card, "grdLimitBase") };
                    return Find<Control>(card, "txtDescription").Text;
                });
            Assert.Equal("Weekly limit", description);
            Assert.Equal(new[] { "C-9" }, shown[0]);
            Assert.Equal(new[] { "DAI" }, shown[1]);
        }
            /// <summary>
        /// Physical inventory: New on the physical inventory list opens a count of all items; the
        /// count entered for an item is saved with the count's description, and Edit shows both
        /// again.
        /// </summary>
        [Fact]
        public void PhysicalInventoryCountStartedFromItsListKeepsTheCountedQuantity()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('PEN', 'Pen', 4)");
            Func<Form, UltraGridRow> pen = card => Find<UltraGrid>(card, "grdPhysicalInventoryCount").Rows.Single(r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "PEN");
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Global.FormApp.OpenPhysicalInventory(master);
                Form list = master.ActiveMdiChild;
                user.On<frmCreatePhysicalInventoryCount>(f =>
                {
                    user.On<frmPhysicalInventoryCount>(card =>
                    {
                        Find<Control>(card, "txtRefnumber").Text = "PI-1";
                        Find<Control>(card, "txtDescription").Text = "Year end";
                        pen(card).Cells["QuantityCounted"].Value = 6d;
                        UserDriver.Click(card, "SAVE1");
                    });
                    UserDriver.Press(f, "btnOk");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                SelectRow(list, r => Convert.ToString(r.Cells["Description"].Value) == "Year end");
                string description = null;
                double counted = 0;
                user.On<frmPhysicalInventoryCount>(card =>
                {
                    description = Find<Control>(card, "txtDescription").Text;
                    counted = Convert.ToDouble(pen(card).Cells["QuantityCounted"].Value);
                    UserDriver.Click(card, "CLOSE");
                });
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                Assert.Equal("Year end", description);
                Assert.Equal(6d, counted);
            }
        }

        /// <summary>
        /// Opens a new count from the physical inventory list, of all items unless <paramref name="choose"/>
        /// makes other choices on the creation dialog; <paramref name="work"/> runs on its card, which is then closed.
        /// </summary>
        private static void OnNewCount(UserDriver user, Action<Form, UltraGrid> work, Action<Form> choose = null)
        {
            using (var master = OpenMaster())
            {
                Global.FormApp.OpenPhysicalInventory(master);
                Form list = master.ActiveMdiChild;
                user.On<frmCreatePhysicalInventoryCount>(f =>
                {
                    choose?.Invoke(f);
                    user.On<frmPhysicalInventoryCount>(card =>
                    {
                        work(card, Find<UltraGrid>(card, "grdPhysicalInventoryCount"));
                        card.DialogResult = DialogResult.Cancel;
                    });
                    UserDriver.Press(f, "btnOk");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
            }
        }

        /// <summary>Physical inventory: a count saved under another count's reference number is not saved, and its card stays open.</summary>
        [Fact]
        public void PhysicalInventoryCountWithATakenReferenceNumberStaysOpen()
        {
            Execute("INSERT INTO PhysicalInventory (Code, Description) VALUES ('PI-TAKEN', 'Spring')");
            bool closed = true;
            using (var user = new UserDriver())
                OnNewCount(user, (card, grid) =>
                {
                    Find<Control>(card, "txtRefnumber").Text = "PI-TAKEN";
                    UserDriver.Click(card, "SAVE1");
                    closed = card.DialogResult == DialogResult.OK;
                });
            Assert.False(closed);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM PhysicalInventory WHERE Code = 'PI-TAKEN'")));
        }

        /// <summary>Physical inventory: after one line of a count is deleted, the others can still be calculated, dated and printed.</summary>
        [Fact]
        public void PhysicalInventoryCountLineDeletedLeavesTheOthersToCalculate()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('PI-A', 'Pad', 2)");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('PI-B', 'Pin', 3)");
            bool[] enabled = null;
            using (var user = new UserDriver())
                OnNewCount(user, (card, grid) =>
                {
                    grid.ActiveRow = grid.Rows[0];
                    user.OnMessage(DialogResult.OK);
                    UserDriver.Click(card, "DELETE");
                    enabled = new[] { "FN_CALC", "FN_SETDATES", "FN_PRINT" }.Select(k => UserDriver.Tool(card, k).Enabled).ToArray();
                });
            Assert.Equal(new[] { true, true, true }, enabled);
        }

        /// <summary>Physical inventory: Set Dates gives the count's lines the date and the afternoon time chosen.</summary>
        [Fact]
        public void PhysicalInventoryCountLinesTakeTheDateSet()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('PI-C', 'Cap', 1)");
            DateTime[] dates = null;
            using (var user = new UserDriver())
                OnNewCount(user, (card, grid) =>
                {
                    grid.ActiveRow = grid.Rows[0];
                    user.On<frmCountDate>(d =>
                    {
                        Find<DateTimePicker>(d, "dtpDate").Value = new DateTime(2026, 1, 5);
                        Find<DateTimePicker>(d, "dtpTime").Value = new DateTime(2026, 1, 5, 14, 5, 0);
                        UserDriver.Press(d, "cmdOK");
                    });
                    UserDriver.Click(card, "FN_SETDATES");
                    dates = grid.Rows.Cast<UltraGridRow>().Select(r => Convert.ToDateTime(r.Cells["CountTime"].Value)).Distinct().ToArray();
                });
            Assert.Equal(new[] { new DateTime(2026, 1, 5, 14, 5, 0) }, dates);
        }

        /// <summary>Physical inventory: a count file's line without a date does not take the date of the line before it.</summary>
        [Fact]
        public void PhysicalInventoryCountFileLineWithoutADateIsImportedUndated()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('PI-D', 'Dish', 1)");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('PI-E', 'Egg', 1)");
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "PI-D,4,2026-01-05\r\nPI-E,6,none\r\n");
            object[] times = null;
            using (var user = new UserDriver())
                OnNewCount(user, (card, grid) =>
                {
                    user.On<frmPhysicalInventoryImportWizard>(w =>
                    {
                        UserDriver.Press(w, "cmdNext");
                        Find<Control>(w, "txtImportFile").Text = file;
                        Find<Control>(w, "cmdNext").Enabled = true;
                        UserDriver.Press(w, "cmdNext");
                        UltraGrid fields = Find<UltraGrid>(w, "grdFieldMatch");
                        for (int i = 0; i < 3; i++) fields.Rows[i].Cells[1].Value = i + 1;
                        for (int i = 0; i < 3; i++) UserDriver.Press(w, "cmdNext");
                    });
                    UserDriver.Click(card, "FN_IMPFILE");
                    times = new[] { "PI-D", "PI-E" }.Select(c => grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == c).Cells["CountTime"].Value).ToArray();
                });
            System.IO.File.Delete(file);
            Assert.Equal(new DateTime(2026, 1, 5), times[0]);
            Assert.Equal(DBNull.Value, times[1]);
        }

        /// <summary>Physical inventory: an item scanned is added as a line of the count, counted at the quantity entered against its quantity on hand.</summary>
        [Fact]
        public void PhysicalInventoryCountQuickScanAddsTheItemAtTheQuantityEntered()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('PI-F', 'Fan', 4)");
            object[] line = null;
            using (var user = new UserDriver())
                OnNewCount(user, (card, grid) =>
                {
                    user.On<frmItemQuickScan>(s =>
                    {
                        Find<Control>(s, "txtCode").Text = "PI-F";
                        Find<UltraNumericEditor>(s, "numQuantity").Value = 3;
                        UserDriver.Press(s, "cmdAccept");
                        UserDriver.Press(s, "cmdCancel");
                    });
                    UserDriver.Click(card, "NEW");
                    UltraGridRow added = grid.Rows[grid.Rows.Count - 1];
                    line = new[] { "ItemLookupCode", "Description", "QuantityCounted", "Quantity" }.Select(c => added.Cells[c].Value).ToArray();
                });
            Assert.Equal(new object[] { "PI-F", "Fan", 3d, 4d }, line);
        }

        /// <summary>Physical inventory: a category checked stays the count's choice after another option was shown and all items chosen again.</summary>
        [Fact]
        public void PhysicalInventoryCountOfACheckedCategoryOutlastsSwitchingTheOption()
        {
            Execute("INSERT INTO Category (Code, Name) VALUES ('PIG', 'Pigments')");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, CategoryID) SELECT 'PI-G', 'Gum', 1, ID FROM Category WHERE Code = 'PIG'");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity) VALUES ('PI-H', 'Hat', 1)");
            string[] codes = null;
            using (var user = new UserDriver())
                OnNewCount(user, (card, grid) => codes = grid.Rows.Cast<UltraGridRow>().Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToArray(),
                    f =>
                    {
                        UltraOptionSet selection = Find<UltraOptionSet>(f, "optItemSelection");
                        Find<UltraOptionSet>(f, "optItemType").CheckedIndex = 2;
                        Find<UltraGrid>(f, "grdItem").Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["Name"].Value) == "Pigments").Cells["ID1"].Value = true;
                        selection.CheckedIndex = 1;
                        selection.CheckedIndex = 0;
                    });
            Assert.Equal(new[] { "PI-G" }, codes);
        }
            /// <summary>
        /// J70: from a supplier's item list (Suppliers, Item List), Edit opens the item's supplier
        /// costs; a new cost saved there is the supplier's cost of the item, and the card opened
        /// again shows it, the supplier marked primary (an Add of that supplier there says it is listed,
        /// the next Add shows its row). Revaluate PO lists the imported open order
        /// whose line cost differs; the order chosen takes the new cost, its lines the item's price.
        /// </summary>
        [Fact]
        public void SupplierCostChangedFromTheSuppliersItemListIsKept()
        {
            Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('SUP-P', 'Paper mill')");
            Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('SUP-Q', 'Quill works')");
            Execute("INSERT INTO Item (ItemLookupCode, Description, Price, Cost) VALUES ('PAD', 'Note pad', 2, 1)");
            int supplier = Convert.ToInt32(Scalar("SELECT ID FROM Supplier WHERE Code = 'SUP-P'"));
            int other = Convert.ToInt32(Scalar("SELECT ID FROM Supplier WHERE Code = 'SUP-Q'"));
            int item = Convert.ToInt32(Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'PAD'"));
            Execute("INSERT INTO POA_Supplier (ID, Inactive, TaxExempt, MinOrderValue) VALUES (" + supplier + ", 0, 0, 0)");
            Execute("UPDATE Item SET SupplierID = " + supplier + " WHERE ID = " + item);
            Execute("INSERT INTO SupplierList (ItemID, SupplierID, Cost, ReorderNumber) VALUES (" + item + ", " + supplier + ", 1, 'PAD-1')");
            // An open host order at 0.9 brought in by Rms Order Import.
            Execute("INSERT INTO PurchaseOrder (PONumber, POType, Status, SupplierID) VALUES ('HQ-70', 0, 0, " + supplier + ")");
            Execute("INSERT INTO PurchaseOrderEntry (PurchaseOrderID, ItemID, ItemDescription, QuantityOrdered, Price) " +
                "SELECT ID, " + item + ", 'Note pad', 3, 0.9 FROM PurchaseOrder WHERE PONumber = 'HQ-70'");
            Global.BRule.JobMngt.CreateRmsOrder().Import(false);
            int order = Convert.ToInt32(Scalar("SELECT ID FROM POD_Order WHERE Number = 'HQ-70'"));
            string[] revalued = null;
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form suppliers = OpenFromExplorer(master, "DB_VENDOR");
                SelectRow(suppliers, r => Convert.ToString(r.Cells["Code"].Value) == "SUP-P");
                decimal shown = 0m;
                bool primary = false;
                int costs = -1, added = 0;
                user.On<frmSupplierItem>(items =>
                {
                    SelectRow(items, r => Convert.ToInt32(r.Cells["ItemID"].Value) == item);
                    user.On<frmItemPrice>(card =>
                    {
                        Application.DoEvents();
                        // The store's manager may edit the cost.
                        UltraGridCell cost = Find<UltraGrid>(card, "ugSupl").Rows.Single().Cells["Cost2"];
                        Assert.Equal(Activation.AllowEdit, cost.Column.CellActivation);
                        cost.Value = 1.4m;
                        // The grid clicked, then a minimum order typed in its cell.
                        UserDriver.ClickCell(Find<UltraGrid>(card, "ugSupl"), 0, "ReorderNumber");
                        UserDriver.ClickCell(Find<UltraGrid>(card, "ugSupl"), 0, "MinimumOrder2");
                        UserDriver.TypeInCell(Find<UltraGrid>(card, "ugSupl"), "6");
                        // A special cost's card closed without Save adds no cost.
                        user.On<frmItemPriceAdd>(f => UserDriver.Click(f, "CLOSE"));
                        var tabs = Find<UltraTabControl>(card, "ultraTC");
                        var supplierTab = tabs.SelectedTab;
                        tabs.SelectedTab = tabs.Tabs["SC"];
                        UserDriver.Press(card, "cmdCostAdd1");
                        costs = Find<UltraGrid>(card, "ugCost").Rows.Count;
                        tabs.SelectedTab = supplierTab;
                        // Revaluate PO lists the order; the one chosen takes the new cost.
                        user.On<frmUpdatePO>(f =>
                        {
                            UltraGrid l_Orders = Find<UltraGrid>(f, "grdPO1");
                            revalued = l_Orders.Rows.Select(r => Convert.ToString(r.Cells["PO number"].Value)).ToArray();
                            UserDriver.ClickCell(l_Orders, 0, "PO number");
                            UserDriver.Click(f, "SAVE1");
                        });
                        UserDriver.Press(card, "cmdRevaluatePO");
                        UserDriver.Click(card, "SAVE1");
                    });
                    UserDriver.Click(items, "RecEdit");
                    user.On<frmItemPrice>(card =>
                    {
                        shown = Convert.ToDecimal(Find<UltraGrid>(card, "ugSupl").Rows.Single().Cells["Cost2"].Value);
                        primary = Convert.ToBoolean(Find<UltraGrid>(card, "ugSupl").Rows.Single().Cells["Primary"].Value);
                        user.On<frmSupplierList>(f => { Assert.True(f.FindByID(supplier)); UserDriver.Press(f, "cmdSelect"); });
                        user.OnMessage(DialogResult.OK);
                        UserDriver.Press(card, "cmdSuplAdd");
                        user.On<frmSupplierList>(f => { Assert.True(f.FindByID(other)); UserDriver.Press(f, "cmdSelect"); });
                        UserDriver.Press(card, "cmdSuplAdd");
                        Application.DoEvents();
                        added = Find<UltraGrid>(card, "ugSupl").Rows.Count;
                        user.OnMessage(DialogResult.No);
                        UserDriver.Click(card, "CLOSE");
                    });
                    UserDriver.Click(items, "RecEdit");
                    UserDriver.Click(items, "Close");
                });
                UserDriver.Click(suppliers, "ITEMLIST");
                Assert.Null(user.Fault);
                Assert.Equal(new[] { MELDADEX.APP.Resources.AppResource.VAL_FOR_DUPLICATE_SUPPLIER, "Do you want to save the changes?" }, user.Messages);
                Assert.Equal(1.4m, Convert.ToDecimal(Scalar("SELECT Cost FROM SupplierList WHERE ItemID = " + item)));
                Assert.Equal(6d, Convert.ToDouble(Scalar("SELECT MinimumOrder FROM SupplierList WHERE ItemID = " + item)));
                Assert.Equal("PAD-1", Convert.ToString(Scalar("SELECT ReorderNumber FROM SupplierList WHERE ItemID = " + item)));
                Assert.Equal(1.4m, shown);
                Assert.True(primary);
                Assert.Equal(2, added);
                Assert.Equal(0, costs);
                Assert.Equal(new[] { "HQ-70" }, revalued);
                Assert.Equal(1.4m, Convert.ToDecimal(Scalar("SELECT UnitCost FROM POD_OrderEntry WHERE OrderID = " + order)));
                Assert.Equal(4.2m, Convert.ToDecimal(Scalar("SELECT TotalAmount FROM POD_Order WHERE ID = " + order)));
                Assert.Equal(1.4m, Convert.ToDecimal(Scalar("SELECT Price FROM PurchaseOrderEntry WHERE ItemID = " + item)));
                // The order's line opened again shows the item's price.
                var l_Order = Global.BRule.Activator.CreateOrder();
                Assert.True(l_Order.Load(order));
                Assert.Equal(2m, Convert.ToDecimal(l_Order.Current.Items.Single().Row["Price"]));
            }
        }
            /// <summary>
        /// J59, J64: a lot matrix made from the item list's New is saved as a lot matrix (class
        /// type 2) and is the list's active row, Edit opens it again on the lot card with its
        /// component, and Copy saves a new lot with it.
        /// </summary>
        [Fact]
        public void LotMatrixSavedFromTheItemListOpensAgainOnTheLotCard()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('EGG', 'Egg')");
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "DB_ITEM");
                user.On<frmItemType>(f => ChooseType(f, 2));
                user.On<frmLotNAssembly>(card =>
                {
                    Find<Control>(card, "txtLookupCode").Text = "EGG-6";
                    Find<Control>(card, "txtDescription").Text = "Six eggs";
                    user.On<frmAddMatrixComp>(f => UserDriver.Press(f, "cmdOK"));
                    user.On<frmCreateItemList>(f => PickItem(f, "EGG"));
                    UserDriver.Click(card, "NEW");
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Equal(2, Convert.ToInt32(Scalar("SELECT ClassType FROM ItemClass WHERE ItemLookupCode = 'EGG-6'")));
                // The list's active row is the saved lot item (found by its lookup code, not by the lot's ID).
                Assert.Equal("EGG-6", Convert.ToString(MainGrid(list).ActiveRow.Cells["ItemLookupCode"].Value));

                string[] shown = null;
                user.On<frmLotNAssembly>(card =>
                {
                    shown = Find<UltraGrid>(card, "ultraGrid1").Rows.Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToArray();
                    UserDriver.Click(card, "CLOSE");
                });
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "EGG-6");
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "EGG" }, shown);

                // Copy opens a new lot with the same components, saved under its own code.
                user.On<frmLotNAssembly>(card =>
                {
                    Find<Control>(card, "txtLookupCode").Text = "EGG-12";
                    UserDriver.Click(card, "SAVE1");
                });
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "EGG-6");
                UserDriver.Click(list, "RecCopy");
                Assert.Null(user.Fault);
                Assert.Equal("EGG", Convert.ToString(Scalar("SELECT I.ItemLookupCode FROM ItemClassComponent C INNER JOIN Item I ON I.ID = C.ItemID " +
                    "INNER JOIN ItemClass K ON K.ID = C.ItemClassID WHERE K.ItemLookupCode = 'EGG-12'")));
            }
        }
        /// <summary>
        /// J105: the multi-item lookup's movement statistics tool opens the movements of the
        /// chosen item.
        /// </summary>
        [Fact]
        public void MovementStatisticsToolOfTheMultiItemLookupShowsTheChosenItem()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('STAT1', 'Counted item')");
            Execute("INSERT INTO POH_ItemMovement (ItemID, Type, Date, PONumber, Quantity) SELECT ID, 1, GETDATE(), 'PO-S1', 5 FROM Item WHERE ItemLookupCode = 'STAT1'");
            Execute("INSERT INTO POH_ItemMovement (ItemID, Type, Date, PONumber, Quantity) SELECT ID, 1, GETDATE(), 'PO-X', 2 FROM Item WHERE ItemLookupCode <> 'STAT1'");
            Execute("INSERT INTO POD_Order (Number, OrderDate) VALUES ('PO-S1', GETDATE())");
            Execute("INSERT INTO POD_OrderEntry (OrderID, EntryType, EntryID, Quantity) SELECT O.ID, 2, I.ID, 5 FROM POD_Order O, Item I WHERE O.Number = 'PO-S1' AND I.ItemLookupCode = 'STAT1'");
            using (var user = new UserDriver())
            using (var list = (MELDADEX.RMSPOP.Forms.Base.frmBaseList)Activator.CreateInstance(typeof(frmMaster).Assembly.GetType("MELDADEX.POP.frmItemListMulti"), true))
            {
                Assert.True(list.Initialize(MELDADEX.RMSPOP.Forms.GlobalRMS.TableSchema["ItemForLabelWizard"], true));
                Assert.True(list.Open(DateTime.Now));
                // Its tools, as its window shows them (the window hides itself when shown).
                Assert.NotEqual(IntPtr.Zero, list.Controls.OfType<UltraToolbarsDockArea>().Single().Handle);
                Assert.True(list.FindByItemLookUpCode("STAT1"));
                string[] shown = null;
                user.On<frmItemMovement>(f => { shown = MainGrid(f).Rows.Select(r => Convert.ToString(r.Cells["PONumber"].Value)).ToArray(); f.Close(); });
                UserDriver.Click(list, "ISTAT");
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "PO-S1" }, shown);
                // Its Edit tool opens the item's card, whose order history shows the item's order.
                shown = null;
                user.On<frmItemCard>(f => { shown = Find<UltraGrid>(f, "grdOrderHistory").Rows.Select(r => Convert.ToString(r.Cells["PO Number"].Value)).ToArray(); f.Close(); });
                UserDriver.Click(list, "RecEdit");
                Assert.Empty(user.Messages);
                Assert.Equal(new[] { "PO-S1" }, shown);
            }
        }

        /// <summary>
        /// The item lookup of an order made from offline inventory lists the items held offline for
        /// no order.
        /// </summary>
        [Fact]
        public void ItemLookupOfAnOfflineInventoryOrderListsTheItemsHeldOffline()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('OFF1', 'Held offline')");
            Execute("INSERT INTO InventoryOffline (ItemID, Quantity, PurchaseOrderID) SELECT ID, 3, 0 FROM Item WHERE ItemLookupCode = 'OFF1'");
            using (var user = new UserDriver())
            using (var list = new frmItemList(null, true, false))
            {
                Assert.True(list.Initialize(MELDADEX.RMSPOP.Forms.GlobalRMS.TableSchema["Item"], true));
                Assert.True(list.Open(DateTime.Now));
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Equal(new[] { "OFF1" }, MainGrid(list).Rows.Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToArray());
            }
        }

        /// <summary>
        /// A matrix dimension and a value saved without their title or code are refused, and their
        /// cards stay open with what was typed; completed, both are saved.
        /// </summary>
        [Fact]
        public void MatrixDimensionAndValueRefusedOnTheirCardsAreSavedOnceCompleted()
        {
            using (var user = new UserDriver())
            using (var dims = new frmMatrixDimension())
            {
                var kept = new System.Collections.Generic.List<bool>();
                Assert.True(dims.OpenRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction.NewRow, 0));
                dims.Show();
                user.On<frmMatrixType>(type =>
                {
                    user.OnMessage(DialogResult.OK);
                    UserDriver.Click(type, "SAVE1");
                    kept.Add(type.DialogResult == DialogResult.None);
                    ((UltraTextEditor)Find<Control>(type, "txtTitle")).Value = "Colour";
                    UserDriver.Click(type, "SAVE1");
                });
                UserDriver.Click(dims, "FN_NEW1");
                var styles = Find<UltraGrid>(dims, "grdStyle");
                styles.ActiveRow = styles.Rows.Single(r => Convert.ToString(r.Cells["Title"].Value) == "Colour");
                user.On<frmMatrixDetail>(value =>
                {
                    ((UltraTextEditor)Find<Control>(value, "txtDetail")).Value = "Red";
                    user.OnMessage(DialogResult.OK);
                    UserDriver.Click(value, "SAVE1");
                    kept.Add(value.DialogResult == DialogResult.None);
                    ((UltraTextEditor)Find<Control>(value, "txtCode")).Value = "R";
                    UserDriver.Click(value, "SAVE1");
                });
                UserDriver.Click(dims, "NEW");
                Assert.Null(user.Fault);
                Assert.Equal(2, user.Messages.Count);
                Assert.Equal(new[] { true, true }, kept);
                Assert.Equal("Red", Convert.ToString(Scalar("SELECT D.Detail FROM MELDADEX_MatrixDimensionDetail D INNER JOIN MELDADEX_MatrixDimension M ON M.ID = D.DimID WHERE M.Title = 'Colour' AND D.Code = 'R'")));
            }
        }

        /// <summary>
        /// Edit on a lot matrix not saved yet asks to save it, saves it and shows its components.
        /// </summary>
        [Fact]
        public void EditOnAnUnsavedLotMatrixSavesItAndShowsItsComponents()
        {
            Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('HAM', 'Ham')");
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "DB_ITEM");
                int previewed = -1;
                user.On<frmItemType>(f => ChooseType(f, 2));
                user.On<frmLotNAssembly>(card =>
                {
                    Find<Control>(card, "txtLookupCode").Text = "HAM-2";
                    Find<Control>(card, "txtDescription").Text = "Two hams";
                    user.On<frmAddMatrixComp>(f => UserDriver.Press(f, "cmdOK"));
                    user.On<frmCreateItemList>(f => PickItem(f, "HAM"));
                    UserDriver.Click(card, "NEW");
                    user.OnMessage(DialogResult.OK);
                    user.On<frmLotMatrixItemPreiview>(f => { previewed = MainGrid(f).Rows.Count; f.Close(); });
                    UserDriver.Click(card, "EDIT");
                    UserDriver.Click(card, "CLOSE");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Equal(1, previewed);
                Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ItemClass WHERE ItemLookupCode = 'HAM-2'")));
            }
        }
            /// <summary>
        /// Tares, J59: on a preset-tare item's card, New on the tares tab makes a tare in the tare
        /// card; the item saved using it, with open tares allowed and their rounding, shows them
        /// when it opens again.
        /// </summary>
        [Fact]
        public void TareMadeOnAPresetTareItemIsUsedByTheItem()
        {
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "DB_ITEM");
                user.On<frmItemType>(f => ChooseType(f, 0));
                user.On<frmCreateItem>(card =>
                {
                    Find<Control>(card, "txtItemlookupcode").Text = "CHEESE";
                    Find<Control>(card, "txtDescription").Text = "Cheese";
                    Find<UltraComboEditor>(card, "cmbItemType").Value = MELDADEX.APP.Core.Shared.Contracts.ItemType.PresetTare;
                    ShowTab(card, "WAM");
                    user.On<frmTareCard>(tare =>
                    {
                        Find<Control>(tare, "txtLabel").Text = "Box";
                        ((UltraNumericEditor)Find<Control>(tare, "txtWeight")).Value = 0.05m;
                        UserDriver.Click(tare, "SAVE1");
                    });
                    UserDriver.Click(card, "NEW");
                    Application.DoEvents();
                    Find<UltraGrid>(card, "grdWAM").Rows.Single(r => Convert.ToString(r.Cells["Code"].Value) == "Box").Cells["Select"].Value = true;
                    Find<UltraCheckEditor>(card, "chkAllowOpenTare").Checked = true;
                    UserDriver.Enter(card, "numOpenTareRouding", 2);
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);

                bool used = false, openTare = false;
                object rounding = null;
                user.On<frmCreateItem>(card =>
                {
                    ShowTab(card, "WAM");
                    used = Convert.ToBoolean(Find<UltraGrid>(card, "grdWAM").Rows.Single(r => Convert.ToString(r.Cells["Code"].Value) == "Box").Cells["Select"].Value);
                    openTare = Find<UltraCheckEditor>(card, "chkAllowOpenTare").Checked;
                    rounding = Find<UltraNumericEditor>(card, "numOpenTareRouding").Value;
                    UserDriver.Click(card, "CLOSE");
                });
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "CHEESE");
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                Assert.True(used);
                Assert.True(openTare);
                Assert.Equal(2, Convert.ToInt32(rounding));
            }
        }

        /// <summary>
        /// J59: on the item card's Aliases tab an alias typed over with the item's own lookup code
        /// is refused with a warning and keeps its text.
        /// </summary>
        [Fact]
        public void AliasTypedOverWithTheLookupCodeIsRefused()
        {
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "DB_ITEM");
                string kept = null;
                user.On<frmItemType>(f => ChooseType(f, 0));
                user.On<frmCreateItem>(card =>
                {
                    Find<Control>(card, "txtItemlookupcode").Text = "MUG";
                    Find<Control>(card, "txtDescription").Text = "Mug";
                    ShowTab(card, "Aliases");
                    user.On<MELDADEX.RMSPOP.Forms.frmAlias>(f => { Find<Control>(f, "txtAlias").Text = "MUG-A"; UserDriver.Press(f, "cmdOK"); });
                    UserDriver.Click(card, "NEW");
                    var grid = (DataGridView)Find<UltraGrid>(card, "grdAlias");
                    UserDriver.ClickCell(grid, 0, "Alias");
                    UserDriver.TypeInCell(grid, "MUG");
                    kept = Convert.ToString(Find<UltraGrid>(card, "grdAlias").Rows[0].Cells["Alias"].Value);
                    user.OnMessage(DialogResult.No);
                    UserDriver.Click(card, "CLOSE");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Equal(MELDADEX.APP.Resources.AppResource.VAL_ALIAS_DIFFERENT_THAN_LOOKUPCODE, user.Messages.First());
                Assert.Equal("MUG-A", kept);
            }
        }

        /// <summary>
        /// J59: a picture chosen with the Special tab's picture button on a computer without a
        /// pictures folder yet is shown again when the saved item's card opens again.
        /// </summary>
        [Fact]
        public void PictureChosenOnTheItemCardIsShownAgainWithTheItem()
        {
            string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pictures");
            if (System.IO.Directory.Exists(folder)) System.IO.Directory.Delete(folder, true);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pop-lamp.png");
            using (var bitmap = new System.Drawing.Bitmap(4, 4)) bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            using (var master = OpenMaster())
            using (var user = new UserDriver())
            {
                Form list = OpenFromExplorer(master, "DB_ITEM");
                user.On<frmItemType>(f => ChooseType(f, 0));
                user.On<frmCreateItem>(card =>
                {
                    Find<Control>(card, "txtItemlookupcode").Text = "LAMP";
                    Find<Control>(card, "txtDescription").Text = "Lamp";
                    ShowTab(card, "Special");
                    // The file chosen in the open dialog the picture button shows.
                    user.On<Form>(f =>
                    {
                        var dialog = (FileDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                    });
                    var pick = Find<UltraTextEditor>(card, "txtPicture").Controls.OfType<ButtonBase>().Single(b => ((Infragistics.Win.UltraWinEditors.EditorButtonBase)b.Tag).Key == "lookupPic");
                    UserDriver.ClickAt(pick, pick.Width / 2, pick.Height / 2);
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);

                bool shown = false;
                user.On<frmCreateItem>(card =>
                {
                    shown = Find<PictureBox>(card, "picItem").BackgroundImage != null;
                    UserDriver.Click(card, "CLOSE");
                });
                SelectRow(list, r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "LAMP");
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                Assert.Equal("pop-lamp.png", Convert.ToString(Scalar("SELECT PictureName FROM Item WHERE ItemLookupCode = 'LAMP'")));
                Assert.True(shown);
            }
        }
    }
}
