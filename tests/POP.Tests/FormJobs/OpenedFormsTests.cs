using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using POP.Tests.Db;
using POP.Tests.OtherJobs;
using Xunit;

namespace POP.Tests.FormJobs
{
    /// <summary>
    /// The lists, cards and dialogs the program opens from the main window (explorer items, menu
    /// tools, card buttons and lookups), worked as a user works them: a record changed on its card
    /// shows changed when the list opens again, and a deleted one is gone.
    /// </summary>
    public class OpenedFormsTests : IClassFixture<StoreServer>, IDisposable
    {
        private readonly StoreServer _server;

        public OpenedFormsTests(StoreServer server)
        {
            _server = server;
        }

        /// <summary>The store configuration's shared connection is not left open on this test's database.</summary>
        public void Dispose()
        {
            MELDADEX.POP.ClsConnection.CloseConnection();
        }

        #region Helpers

        private static readonly string[] s_Fields = { "txtCode", "txtName", "txtDescription", "txtNumber", "txtTitle", "txtSupplierName", "txtLine1" };

        /// <summary>Fills the card's code and name fields and saves; a card the save leaves open is closed.</summary>
        private static void Fill(Form card, string text)
        {
            foreach (Control l_Field in MainWindow.All(card).Where(c => s_Fields.Contains(c.Name)))
                l_Field.Text = l_Field.Name == "txtNumber" ? "7" : text;
            Click(card, "SAVE1");
            if (card.DialogResult == DialogResult.None) card.Close();
        }

        private static IEnumerable<string> Values(UltraGridRow row)
        {
            return row.Cells.Cast<UltraGridCell>().Select(c => Convert.ToString(c.Value));
        }

        private static UltraGridRow Row(UltraGrid grid, string text)
        {
            return grid.Rows.Cast<UltraGridRow>().FirstOrDefault(r => Values(r).Contains(text));
        }

        private static UltraGrid Grid(Control form)
        {
            return MainWindow.All(form).OfType<UltraGrid>().First();
        }

        /// <summary>Clicks a tool the form offers (shown and enabled), as the user does.</summary>
        private static void Click(Control form, string key)
        {
            ToolStripItem l_Tool = MainWindow.Tool(form, key);
            if (!l_Tool.Available || !l_Tool.Enabled)
                throw new InvalidOperationException(form.Name + " does not offer " + key);
            l_Tool.PerformClick();
        }

        /// <summary>Clicks a button the field shows (its first, or the one of the key).</summary>
        private static void PressButton(Control field, string key = null)
        {
            Button l_Button = MainWindow.All(field).OfType<Button>().First(b => key == null || ((Infragistics.Win.UltraWinEditors.EditorButtonBase)b.Tag).Key == key);
            if (!l_Button.Visible || !l_Button.Enabled)
                throw new InvalidOperationException(field.Name + " does not offer its button");
            l_Button.PerformClick();
        }

        /// <summary>Clicks a tab's header, as the user does.</summary>
        private static void ClickTab(Infragistics.Win.UltraWinTabControl.UltraTabControl tabs, Infragistics.Win.UltraWinTabControl.UltraTab tab)
        {
            tabs.SelectedTab = tab;
            TabControl l_Header = MainWindow.All(tabs).OfType<TabControl>().First();
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(l_Header, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        #endregion

        /// <summary>
        /// J65, J67, J71, J72, J74, J77, J80-J83, J87, J90, J91: Edit on a record of each master-data
        /// list opens its card on the record; the change saved there shows when the list opens
        /// again, and Delete takes the record off.
        /// </summary>
        [Fact]
        public void MasterDataRecordEditedOnItsCardShowsChangedWhenTheListReopens()
        {
            string[] l_Keys = { "DB_CHARGE", "DB_VENDOR", "DB_SHIPVIA", "DB_PAYTERM", "DB_PURCHASER", "DB_BATCH", "QTYDISC",
                "SHIPCAR", "SALESREP", "TENDER", "POLE_DISPLAY", "RECEIPT_FORMATS", "REGLIST" };
            var l_Done = new List<string>();
            using (var main = new MainWindow(_server))
            {
                foreach (string l_Key in l_Keys)
                {
                    main.ClickItem("DB", l_Key);
                    Form list = main.Master.ActiveMdiChild;
                    main.Then(f => Fill(f, "FJA"));
                    Click(list, "RecAdd");
                    Application.DoEvents();
                    Grid(list).ActiveRow = Row(Grid(list), "FJA");
                    bool l_Shown = false;
                    main.Then(f =>
                    {
                        l_Shown = MainWindow.All(f).Any(c => c.Text == "FJA");
                        Fill(f, "FJB");
                    });
                    Click(list, "RecEdit");
                    Application.DoEvents();
                    list.Close();

                    main.ClickItem("DB", l_Key);
                    list = main.Master.ActiveMdiChild;
                    UltraGridRow l_Row = Row(Grid(list), "FJB");
                    if (l_Shown && l_Row != null)
                    {
                        Grid(list).ActiveRow = l_Row;
                        main.Then(box => box.DialogResult = DialogResult.Yes);
                        Click(list, "RecDel");
                        Application.DoEvents();
                        if (Row(Grid(list), "FJB") == null)
                            l_Done.Add(l_Key);
                    }
                    Click(list, "Close");
                    Application.DoEvents();
                    // The closed list's tab goes with it.
                    Assert.Empty(((ToolStrip)main.Master.Controls["MdiTabs"]).Items);
                }
                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
            }
            Assert.Equal(l_Keys, l_Done);
        }
            /// <summary>
        /// J10: the units of measure of the menu tool: Edit changes one on its card, Delete takes
        /// another off, and the list shows both when it opens again.
        /// </summary>
        [Fact]
        public void UnitOfMeasureEditedAndDeletedInTheMenuListStaysSoWhenItReopens()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("DELETE FROM POA_UOM");
                main.Execute("INSERT INTO POA_UOM (Code, Description) VALUES ('PAL', 'Pallet')");
                main.Execute("INSERT INTO POA_UOM (Code, Description) VALUES ('CRT', 'Crate')");
                string l_Shown = null;
                main.Then(f =>
                {
                    UltraGrid grid = MainWindow.Find<UltraGrid>(f, "ultraGrid");
                    grid.ActiveRow = Row(grid, "PAL");
                    Click(f, "RecEdit");
                    grid.ActiveRow = Row(grid, "CRT");
                    Click(f, "RecDel");
                    f.Close();
                }).Then(card =>
                {
                    l_Shown = MainWindow.Find<UltraTextEditor>(card, "txtDescription").Text;
                    MainWindow.Find<UltraTextEditor>(card, "txtDescription").Text = "Euro pallet";
                    Click(card, "SAVE1");
                }).Then(box => box.DialogResult = DialogResult.Yes);
                main.ClickTool("SetupUOM");
                string[] l_Rows = null;
                main.Then(f =>
                {
                    l_Rows = MainWindow.Find<UltraGrid>(f, "ultraGrid").Rows.Cast<UltraGridRow>().Select(r => r.Cells["Code"].Value + " " + r.Cells["Description"].Value).ToArray();
                    f.Close();
                });
                main.ClickTool("SetupUOM");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Equal("Pallet", l_Shown);
                Assert.Equal(new[] { "PAL Euro pallet" }, l_Rows);
            }
        }

        /// <summary>
        /// J84: the Unit of measure page of the store configuration (its tools show when the
        /// page's tab is clicked) renames a unit (Edit), adds one (New) and deletes another
        /// (Delete); after Save the configuration shows them so when it opens again.
        /// </summary>
        [Fact]
        public void StoreConfigurationUnitsOfMeasureAreAddedEditedAndDeleted()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("DELETE FROM POA_UOM");
                main.Execute("INSERT INTO POA_UOM (Code, Description) VALUES ('PAL', 'Pallet')");
                main.Execute("INSERT INTO POA_UOM (Code, Description) VALUES ('CRT', 'Crate')");
                Func<Form, UltraGrid> l_Grid = f => MainWindow.Find<UltraGrid>(f, "ulgUOM");
                Action<Form> l_Page = f =>
                {
                    var tabs = MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "ultraTabControlConfiguration");
                    ClickTab(tabs, tabs.Tabs["UnitOfMeasure"]);
                };
                main.Then(f =>
                {
                    l_Page(f);
                    l_Grid(f).ActiveRow = Row(l_Grid(f), "PAL");
                    Click(f, "EDIT");
                    Click(f, "NEW");
                    l_Grid(f).ActiveRow = Row(l_Grid(f), "CRT");
                    Click(f, "DELETE");
                    Click(f, "SAVE1");
                    Click(f, "CLOSE");
                }).Then(edit =>
                {
                    MainWindow.Find<UltraTextEditor>(edit, "txtName").Text = "Euro pallet";
                    MainWindow.Find<UltraButton>(edit, "cmdOK").PerformClick();
                }).Then(add =>
                {
                    MainWindow.Find<UltraTextEditor>(add, "txtCode").Text = "BOX";
                    MainWindow.Find<UltraTextEditor>(add, "txtName").Text = "Box";
                    MainWindow.Find<UltraButton>(add, "cmdOK").PerformClick();
                }).Then(box => box.DialogResult = DialogResult.OK);
                main.ClickItem("DB", "STORE_CONFIG");
                string[] l_Rows = null;
                main.Then(f =>
                {
                    l_Page(f);
                    l_Rows = l_Grid(f).Rows.Cast<UltraGridRow>().Select(r => r.Cells["Code"].Value + " " + r.Cells["Name"].Value).ToArray();
                    Click(f, "CLOSE");
                });
                main.ClickItem("DB", "STORE_CONFIG");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Equal(new[] { "BOX Box", "PAL Euro pallet" }, l_Rows);
            }
        }

        /// <summary>
        /// J11: the GL accounts editor of the menu tool: Edit puts an account into the entry
        /// fields and Update saves the change; Delete takes another off.
        /// </summary>
        [Fact]
        public void GlAccountUpdatedAndDeletedInTheListEditorStaysSoWhenItReopens()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("DELETE FROM POE_Accounting");
                main.Execute("INSERT INTO POE_Accounting (AccountType, AccountNo, Description) VALUES (1, '5000', 'Stock')");
                main.Execute("INSERT INTO POE_Accounting (AccountType, AccountNo, Description) VALUES (2, '6000', 'Freight')");
                string l_Shown = null;
                main.Then(f =>
                {
                    UltraGrid grid = MainWindow.Find<UltraGrid>(f, "ultraGrid");
                    grid.ActiveRow = Row(grid, "5000");
                    Click(f, "RecEdit");
                    l_Shown = MainWindow.Find<UltraTextEditor>(f, "txtDescription").Text;
                    MainWindow.Find<UltraTextEditor>(f, "txtDescription").Text = "Stock purchases";
                    MainWindow.Find<UltraButton>(f, "cmdUpdate").PerformClick();
                    grid.ActiveRow = Row(grid, "6000");
                    Click(f, "RecDel");
                    f.Close();
                }).Then(box => box.DialogResult = DialogResult.Yes);
                main.ClickTool("SetupGL");
                string[] l_Rows = null;
                main.Then(f =>
                {
                    l_Rows = MainWindow.Find<UltraGrid>(f, "ultraGrid").Rows.Cast<UltraGridRow>().Select(r => r.Cells["AccountNo"].Value + " " + r.Cells["Description"].Value).ToArray();
                    f.Close();
                });
                main.ClickTool("SetupGL");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Equal("Stock", l_Shown);
                Assert.Equal(new[] { "5000 Stock purchases" }, l_Rows);
            }
        }
            /// <summary>
        /// J84: the store configuration's "Store rules" tab shows the options tree, and a group
        /// expanded there names its options below the tree.
        /// </summary>
        [Fact]
        public void StoreRulesTabShowsTheOptionsTreeAndExplainsTheExpandedGroup()
        {
            using (var main = new MainWindow(_server))
            {
                bool l_OnTab = false;
                string l_Explained = null;
                main.Then(f =>
                {
                    var tabs = MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "ultraTabControlConfiguration");
                    ClickTab(tabs, tabs.Tabs[4]);
                    var tree = MainWindow.Find<Infragistics.Win.UltraWinTree.UltraTree>(f, "ultraTreeOptions");
                    l_OnTab = tree.Visible && MainWindow.All(tabs).Contains(tree);
                    tree.Nodes["General"].Expanded = true;
                    Application.DoEvents();
                    l_Explained = MainWindow.Find<Label>(f, "lblExplanation").Text;
                    Click(f, "CLOSE");
                });
                main.ClickItem("DB", "STORE_CONFIG");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.True(l_OnTab);
                Assert.Equal(MELDADEX.APP.Resources.AppResource.LBL_GENERAL + " " + MELDADEX.APP.Resources.AppResource.GRPBOX_OPTIONS, l_Explained);
            }
        }
            /// <summary>
        /// J88, J90: "Register" opens the registers dialog; a register added on its card (not
        /// saved while its number is blank) is changed through Edit, and the dialog shows the
        /// change when it opens again (its list prints as shown), until Delete.
        /// </summary>
        [Fact]
        public void RegisterAddedAndEditedInTheRegistersDialogIsListedAgainUntilDeleted()
        {
            using (var main = new MainWindow(_server))
            {
                string l_Refused = null;
                main.Then(f =>
                {
                    Click(f, "RecAdd");
                    UltraGrid grid = Grid(f);
                    grid.ActiveRow = Row(grid, "FJA");
                    Click(f, "RecEdit");
                    f.Close();
                }).Then(card =>
                {
                    MainWindow.Find<UltraTextEditor>(card, "txtDescription").Text = "FJA";
                    Click(card, "SAVE1");
                    Fill(card, "FJA");
                }).Then(box =>
                {
                    l_Refused = MainWindow.Describe(box);
                    box.Close();
                }).Then(card => Fill(card, "FJB"));
                main.ClickItem("DB", "REGISTERS");
                string[] l_Rows = null;
                DateTime l_Since = DateTime.UtcNow;
                main.Then(f =>
                {
                    UltraGrid grid = Grid(f);
                    l_Rows = grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["Number"].Value + " " + r.Cells["Description"].Value).ToArray();
                    Click(f, "GridPrint");
                    grid.ActiveRow = Row(grid, "FJB");
                    Click(f, "RecDel");
                    f.Close();
                }).Then(preview =>
                {
                    // The list's print preview: its Print button prints the rows shown.
                    ToolBar l_Bar = MainWindow.All(preview).OfType<ToolBar>().Single();
                    typeof(ToolBar).GetMethod("OnButtonClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(l_Bar, new object[] { new ToolBarButtonClickEventArgs(l_Bar.Buttons[0]) });
                    preview.Close();
                }).Then(box => box.DialogResult = DialogResult.Yes);
                main.ClickItem("DB", "REGISTERS");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Contains("Register 1", MainWindow.Printed(l_Since, "FJB"));
                Assert.Equal("Register: a code must be entered.", l_Refused);
                Assert.Contains("7 FJB", l_Rows);
                Assert.DoesNotContain("7 FJA", l_Rows);
                Assert.Equal(0, Convert.ToInt32(main.Scalar("SELECT COUNT(*) FROM Register WHERE Description = 'FJB'")));
            }
        }

        /// <summary>
        /// J68, J69: the supplier list's Discounts tool opens the discounts of the chosen
        /// supplier, where a discount on a category is added, listed when they open again, and
        /// deleted (a later Add offers the units as they are then, and closed without Save adds
        /// no discount); its Item list tool lists the items that supplier delivers (not those of
        /// another supplier).
        /// </summary>
        [Fact]
        public void SupplierListToolsOpenTheSuppliersDiscountsAndItemList()
        {
            using (var main = new MainWindow(_server))
            {
                main.ClickItem("DB", "DB_VENDOR");
                Form list = main.Master.ActiveMdiChild;
                main.Then(f => Fill(f, "FJS"));
                Click(list, "RecAdd");
                Application.DoEvents();
                int l_Supplier = Convert.ToInt32(main.Scalar("SELECT ID FROM Supplier WHERE Code = 'FJS'"));
                main.Execute("INSERT INTO Category (Code, Name) VALUES ('FJC', 'Fresh juice')");
                main.Execute("INSERT INTO POA_UOM (Code, Description) VALUES ('FJO', 'Old unit')");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('FJ-1', 'Delivered')");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('FJ-2', 'Elsewhere')");
                main.Execute("INSERT INTO SupplierList (ItemID, SupplierID) SELECT ID, " + l_Supplier + " FROM Item WHERE ItemLookupCode = 'FJ-1'");
                main.Execute("INSERT INTO SupplierList (ItemID, SupplierID) SELECT ID, " + (l_Supplier + 100) + " FROM Item WHERE ItemLookupCode = 'FJ-2'");
                Grid(list).ActiveRow = Row(Grid(list), "FJS");
                string l_Discounts = null;
                string[] l_Items = null;
                main.Then(f =>
                    {
                        l_Discounts = f.GetType().Name + " " + f.Text;
                        MainWindow.Find<UltraButton>(f, "cmdAdd").PerformClick();
                        Click(f, "SAVE1");
                        if (f.Visible) f.Close();
                    }).Then(add =>
                    {
                        OrderJobs.UserDriver.Enter(add, "cmbEntryType", 5); // Category, as the card lists the types
                        OrderJobs.UserDriver.Enter(add, "txtCode", "FJC");
                        OrderJobs.UserDriver.Enter(add, "numDiscount", 5.0);
                        Click(add, "SAVE1");
                        if (add.Visible) add.Close();
                    }).Then(f =>
                    {
                        l_Items = Grid(f).Rows.Cast<UltraGridRow>().Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToArray();
                        f.Close();
                    });
                Click(list, "DISCOUNT");
                Application.DoEvents();
                Click(list, "ITEMLIST");
                Application.DoEvents();

                // Opened again, the discount is listed; Delete, confirmed and saved, removes it.
                string[] l_Listed = null;
                main.Then(f =>
                {
                    UltraGrid grid = MainWindow.Find<UltraGrid>(f, "ugDisc");
                    l_Listed = grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["EntryCode"].Value + " " + r.Cells["Discount"].Value).ToArray();
                    grid.ActiveRow = grid.Rows[0];
                    MainWindow.Find<UltraButton>(f, "cmdDel").PerformClick();
                    Click(f, "SAVE1");
                    if (f.Visible) f.Close();
                }).Then(box => box.DialogResult = DialogResult.Yes);
                Click(list, "DISCOUNT");
                Application.DoEvents();

                // Units changed while the list stays open: the next Add offers them as they are then.
                // That Add, closed without Save, leaves no discount (and Close no save question).
                main.Execute("UPDATE POA_UOM SET Inactive = 1 WHERE Code = 'FJO'");
                main.Execute("INSERT INTO POA_UOM (Code, Description) VALUES ('FJN', 'New unit')");
                string[] l_Units = null;
                int l_Rows = -1;
                main.Then(f =>
                {
                    MainWindow.Find<UltraButton>(f, "cmdAdd").PerformClick();
                    l_Rows = MainWindow.Find<UltraGrid>(f, "ugDisc").Rows.Count;
                    if (f.Visible) f.Close();
                    // A save question is unexpected; refused, it keeps the form open.
                    if (f.Visible) f.DialogResult = DialogResult.OK;
                }).Then(add =>
                {
                    l_Units = MainWindow.Find<UltraComboEditor>(add, "cmbUOM").Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray();
                    add.Close();
                });
                Click(list, "DISCOUNT");
                Application.DoEvents();
                list.Close();

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.True(l_Discounts.StartsWith("frmSupplierDiscount ") && l_Discounts.Contains("FJS"), l_Discounts);
                Assert.Equal(new[] { "FJC 5" }, l_Listed);
                Assert.Equal(0, Convert.ToInt32(main.Scalar("SELECT COUNT(*) FROM POA_SupplierDiscount WHERE SupplierID = " + l_Supplier)));
                Assert.Equal(new[] { "FJ-1" }, l_Items);
                Assert.Contains("FJN", l_Units);
                Assert.DoesNotContain("FJO", l_Units);
                Assert.Equal(0, l_Rows);
            }
        }
            /// <summary>
        /// J103: on a posted receipt's card, the buttons of the supplier, purchaser and ship via
        /// fields open the cards of those records.
        /// </summary>
        [Fact]
        public void ReceiptFieldButtonsOpenTheCardsOfTheRelatedRecords()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('RS', 'Related Supplier')");
                main.Execute("INSERT INTO POA_Purchaser (Code, Name) VALUES ('RP', 'Related Purchaser')");
                main.Execute("INSERT INTO POA_ShipVia (Code, Name) VALUES ('RV', 'Related Van')");
                main.Execute("INSERT INTO POD_Order (Number, DocType, Status, SupplierID) VALUES ('PO-J103', 0, 3, (SELECT MAX(ID) FROM Supplier))");
                main.Execute("INSERT INTO POD_Receipt (OrderID, Number, DocType, Status, SupplierID, PurchaserID, ShipViaID, DatePosted, StoreID) VALUES "
                    + "((SELECT MAX(ID) FROM POD_Order), 'RC-J103', 0, 1, (SELECT MAX(ID) FROM Supplier), (SELECT MAX(ID) FROM POA_Purchaser), (SELECT MAX(ID) FROM POA_ShipVia), GETDATE(), 1)");
                main.ClickItem("HIST", "HIST_RCPT");
                Form receipts = main.Master.ActiveMdiChild;
                UltraGrid grid = Grid(receipts);
                grid.ActiveRow = Row(grid, "RC-J103");
                var l_Cards = new List<string>();
                Action<Form> l_Card = f =>
                {
                    l_Cards.Add(f.GetType().Name + " " + MainWindow.All(f).Select(c => c.Text).FirstOrDefault(t => t.StartsWith("Related")));
                    f.Close();
                };
                main.Then(f =>
                {
                    foreach (string l_Field in new[] { "txtSupplier", "txtPurchaser", "txtShipVia" })
                        PressButton(MainWindow.Find<Control>(f, l_Field));
                    f.Close();
                }).Then(l_Card).Then(l_Card).Then(l_Card);
                Click(receipts, "RecEdit");
                Application.DoEvents();

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Equal(new[] { "frmSupplierCard Related Supplier", "frmPurchaserCard Related Purchaser", "frmShipViaCard Related Van" }, l_Cards);
            }
        }
            /// <summary>
        /// J104: the item lookup of a supplier discount's code lists the supplier's items; its
        /// supplier filter tool widens the list to every item, its Print puts every column shown
        /// on paper, and Select hands the chosen item back to the discount.
        /// </summary>
        [Fact]
        public void ItemLookupOfADiscountWidensToAllItemsAndHandsTheItemBack()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('LKS', 'Lookup Supplier')");
                int l_Supplier = Convert.ToInt32(main.Scalar("SELECT ID FROM Supplier WHERE Code = 'LKS'"));
                main.Execute("INSERT INTO POA_Supplier (ID) VALUES (" + l_Supplier + ")");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('LK-1', 'Supplied\r\nin boxes\r\nof 12')");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('LK-2', 'Not supplied, described far wider than its column in the list')");
                main.Execute("INSERT INTO SupplierList (ItemID, SupplierID) SELECT ID, " + l_Supplier + " FROM Item WHERE ItemLookupCode = 'LK-1'");
                main.ClickItem("DB", "DB_VENDOR");
                Form list = main.Master.ActiveMdiChild;
                DateTime l_Since = DateTime.UtcNow;
                // A list's print preview: its Print button prints the rows shown.
                Action<Form> l_Print = preview =>
                {
                    ToolBar l_Bar = MainWindow.All(preview).OfType<ToolBar>().Single();
                    typeof(ToolBar).GetMethod("OnButtonClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(l_Bar, new object[] { new ToolBarButtonClickEventArgs(l_Bar.Buttons[0]) });
                    preview.Close();
                };
                string l_LastSupplier = Grid(list).DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Last(c => !c.Hidden).Header.Caption;
                main.Then(l_Print);
                Click(list, "GridPrint");
                Grid(list).ActiveRow = Row(Grid(list), "LKS");
                string[] l_Supplied = null, l_All = null;
                string l_Code = null, l_Last = null;
                Func<Form, string[]> l_Codes = f => Grid(f).Rows.Cast<UltraGridRow>().Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToArray();
                main.Then(f =>
                {
                    MainWindow.Find<UltraButton>(f, "cmdAdd").PerformClick();
                    f.Close();
                }).Then(add =>
                {
                    OrderJobs.UserDriver.Enter(add, "cmbEntryType", 1);
                    PressButton(MainWindow.Find<Control>(add, "txtCode"));
                    l_Code = MainWindow.Find<Control>(add, "txtCode").Text;
                    add.Close();
                }).Then(lookup =>
                {
                    l_Supplied = l_Codes(lookup);
                    Click(lookup, "ENABLE");
                    Application.DoEvents();
                    l_All = l_Codes(lookup);
                    l_Last = Grid(lookup).DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Last(c => !c.Hidden).Header.Caption;
                    Click(lookup, "GridPrint");
                    Grid(lookup).ActiveRow = Row(Grid(lookup), "LK-1");
                    MainWindow.Find<Button>(lookup, "cmdSelect").PerformClick();
                }).Then(l_Print).Then(box => box.DialogResult = DialogResult.No);
                Click(list, "DISCOUNT");
                Application.DoEvents();
                list.Close();

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Equal(new[] { "LK-1" }, l_Supplied);
                Assert.Contains("LK-1", l_All);
                Assert.Contains("LK-2", l_All);
                Assert.Equal("LK-1", l_Code);
                // The list prints as shown, its last column too, each row on its own lines, as many as
                // its value of the most lines, with its values whole (the description wider than its
                // column in the list, the description of three lines above the next row).
                string l_Printed = MainWindow.Printed(l_Since, "LK-2");
                Assert.Contains(l_Last, l_Printed);
                string[] l_Lines = l_Printed.Split('\n').Where(l => l.Trim().Length > 0).ToArray();
                int l_Lk1 = Array.FindIndex(l_Lines, l => l.StartsWith("LK-1"));
                Assert.All(l_Lines.Where((l, i) => i != l_Lk1 + 1 && i != l_Lk1 + 2), l => Assert.False(char.IsWhiteSpace(l[0]), l));
                Assert.Equal(new[] { "in boxes", "of 12" }, l_Lines.Skip(l_Lk1 + 1).Take(2).Select(l => l.Trim()));
                // pdftotext -bbox words: yMin, yMax, text
                Func<string, Match[]> l_Boxes = marker => Regex.Matches(MainWindow.Printed(l_Since, marker, "-bbox"), "yMin=\"([0-9.]+)\" xMax=\"[0-9.]+\" yMax=\"([0-9.]+)\">([^<]*)<").Cast<Match>().ToArray();
                Match[] l_Words = l_Boxes("LK-2");
                Assert.True(double.Parse(l_Words.First(m => m.Groups[3].Value == "LK-2").Groups[1].Value) >= double.Parse(l_Words.First(m => m.Groups[3].Value == "12").Groups[2].Value));
                Assert.Contains("0.00", l_Lines.Single(l => l.StartsWith("LK-2")));
                Assert.Contains("Not supplied, described far wider than its column in the list", l_Lines.Single(l => l.StartsWith("LK-2")));
                // The suppliers list, too wide for a page, keeps its font at 6 pt or more (a word's box
                // in pdftotext is 1.29 times its font size) and prints its later columns on a further
                // page under their headers.
                Assert.Contains(l_LastSupplier, MainWindow.Printed(l_Since, "LKS").Split('\f')[1].Split('\n')[0]);
                Assert.All(l_Boxes("LKS"),
                    m => Assert.True(double.Parse(m.Groups[2].Value) - double.Parse(m.Groups[1].Value) >= 7.7, m.Value));
            }
        }
            /// <summary>
        /// The store lookup of a new transfer-out order's card lists the stores, and the store
        /// chosen there becomes the order's other store.
        /// </summary>
        [Fact]
        public void StoreLookupOfATransferOrderHandsTheChosenStoreBack()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Store (StoreCode, Name, City) VALUES ('ST2', 'Second Store', 'Brno')");
                main.ClickItem("ORDER", "Transfer_Out");
                Form list = main.Master.ActiveMdiChild;
                string[] l_Stores = null;
                string l_Chosen = null;
                main.Then(card =>
                {
                    Control l_Field = new[] { "txtStore2", "txtStore1" }.Select(n => MainWindow.Find<Control>(card, n)).First(c => c.Visible);
                    PressButton(l_Field);
                    l_Chosen = l_Field.Name + " " + l_Field.Text + " " + MainWindow.Find<Control>(card, "txtAddrTo").Text;
                    card.Close();
                }).Then(lookup =>
                {
                    l_Stores = Grid(lookup).Rows.Cast<UltraGridRow>().Select(r => Convert.ToString(r.Cells["StoreCode"].Value)).ToArray();
                    Grid(lookup).ActiveRow = Row(Grid(lookup), "ST2");
                    MainWindow.Find<Button>(lookup, "cmdSelect").PerformClick();
                }).Then(box => box.DialogResult = DialogResult.No);
                Click(list, "RecAdd");
                Application.DoEvents();
                list.Close();

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Contains("ST2", l_Stores);
                Assert.EndsWith("ST2 Second Store", l_Chosen);
            }
        }
            /// <summary>
        /// J83: the tender button on the Voucher tab of a new voucher item's card opens the tender
        /// lookup, which offers only the tenders of the voucher kind and hands the chosen one back.
        /// </summary>
        [Fact]
        public void VoucherTenderLookupOfTheItemCardOffersTheVoucherTenders()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Tender (Code, Description, AdditionalDetailType) VALUES ('TCASH', 'Cash money', 0)");
                main.Execute("INSERT INTO Tender (Code, Description, AdditionalDetailType) VALUES ('TGC', 'Gift voucher', 8)");
                main.ClickItem("DB", "DB_ITEM");
                Form list = main.Master.ActiveMdiChild;
                string[] l_Offered = null;
                string l_Chosen = null;
                main.Then(type => MainWindow.Find<UltraButton>(type, "cmdOK").PerformClick())
                    .Then(card =>
                    {
                        // A voucher item: its Voucher tab opens.
                        var type = MainWindow.Find<UltraComboEditor>(card, "cmbItemType");
                        type.SelectedItem = type.Items.Cast<Infragistics.Win.ValueListItem>().First(i => Convert.ToInt32(i.DataValue) == (int)MELDADEX.APP.Core.Shared.Contracts.ItemType.Voucher);
                        var tabs = MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(card, "TabItem");
                        ClickTab(tabs, tabs.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().First(t => t.TabPage != null && t.TabPage.Name == "ultraTabPageControl14"));
                        Control l_Field = MainWindow.Find<Control>(card, "txtVoucherTender");
                        PressButton(l_Field, "ADD");
                        l_Chosen = l_Field.Text;
                        card.Close();
                    }).Then(lookup =>
                    {
                        l_Offered = Grid(lookup).Rows.Cast<UltraGridRow>().Select(r => Convert.ToString(r.Cells["Code"].Value)).ToArray();
                        Grid(lookup).ActiveRow = Row(Grid(lookup), "TGC");
                        MainWindow.Find<Button>(lookup, "cmdSelect").PerformClick();
                    }).Then(box => box.DialogResult = DialogResult.No);
                Click(list, "RecAdd");
                Application.DoEvents();
                list.Close();

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Equal(new[] { "TGC" }, l_Offered);
                Assert.Equal("Gift voucher", l_Chosen);
            }
        }
            /// <summary>
        /// J84: the "Rounding rules" tab shows the price rounding rules; a first range rounded up
        /// to a multiple, saved, shows again when the configuration opens again. A second range's
        /// To typed below its From is refused once on Tab, and the value typed over it is taken.
        /// </summary>
        [Fact]
        public void RoundingRulesTabKeepsASavedRange()
        {
            using (var main = new MainWindow(_server))
            {
                Func<Form, Infragistics.Win.UltraWinTabControl.UltraTabControl> l_Tabs = f => MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "ultraTabControlConfiguration");
                string l_Refused = null;
                Action<Form, string> l_TypeAndTab = (f, text) =>
                {
                    TextBox l_Box = MainWindow.Find<UltraNumericEditor>(f, "txtRangeTo2").Controls.OfType<TextBox>().Single();
                    l_Box.Focus();
                    l_Box.Text = text;
                    Message l_Tab = Message.Create(l_Box.Handle, 0x0100, (IntPtr)Keys.Tab, IntPtr.Zero);
                    l_Box.PreProcessMessage(ref l_Tab);
                    Application.DoEvents();
                };
                main.Then(f =>
                {
                    ClickTab(l_Tabs(f), l_Tabs(f).Tabs[5]);
                    OrderJobs.UserDriver.Enter(f, "txtRangeFr1", 0.0);
                    OrderJobs.UserDriver.Enter(f, "txtRangeTo1", 10.0);
                    MainWindow.Find<UltraCheckEditor>(f, "chkMultiple1").Checked = true;
                    OrderJobs.UserDriver.Enter(f, "txtMultiple1", 0.5);
                    MainWindow.Find<RadioButton>(f, "optUp").Checked = true;
                    main.Then(box => { l_Refused = MainWindow.Describe(box); box.Close(); });
                    l_TypeAndTab(f, "5");
                    l_TypeAndTab(f, "20");
                    main.Then(box => box.DialogResult = DialogResult.OK);
                    Click(f, "SAVE1");
                    Click(f, "CLOSE");
                });
                main.ClickItem("DB", "STORE_CONFIG");
                string l_Shown = null;
                main.Then(f =>
                {
                    ClickTab(l_Tabs(f), l_Tabs(f).Tabs[5]);
                    l_Shown = string.Join(" ", new[] { "txtRangeFr1", "txtRangeTo1", "txtMultiple1", "txtRangeFr2", "txtRangeTo2" }.Select(n => Convert.ToDouble(MainWindow.Find<UltraNumericEditor>(f, n).Value)))
                        + " " + MainWindow.Find<UltraCheckEditor>(f, "chkMultiple1").Checked + " " + MainWindow.Find<RadioButton>(f, "optUp").Checked
                        + " " + MainWindow.Find<Control>(f, "txtRangeTo1").Visible;
                    Click(f, "CLOSE");
                });
                main.ClickItem("DB", "STORE_CONFIG");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Equal(MELDADEX.APP.Resources.AppResource.TOVALCANNOTBELESSTHENFORMVAL, l_Refused);
                Assert.Equal("0 10 0.5 10.01 20 True True True", l_Shown);
            }
        }
            /// <summary>
        /// J84: the invoice GL accounts of the store configuration's GL Accounts page (their tools
        /// show when that tab is clicked) take an account added through New (of a type the dialog
        /// offers; it opens again for the next until Cancel); after Save it is listed with its
        /// type when the configuration opens again. Deleted there with two others added in one Save,
        /// it is gone and the others listed; an Edit of a stored account that changes only its
        /// description, and one that changes only its number, are saved with the account's type. A
        /// copy cancelled adds no account, and an Edit to the type of another account is refused.
        /// </summary>
        [Fact]
        public void StoreConfigurationGlAccountAddedIsListedAgain()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("DELETE FROM POE_Accounting");
                var l_Said = new List<string>();
                Func<Form, Infragistics.Win.UltraWinTabControl.UltraTabControl> l_Tabs = f => MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "ultraTabControlConfiguration");
                Action<Form, string, string, string> l_Add = (add, type, no, text) =>
                {
                    var l_Types = MainWindow.Find<UltraComboEditor>(add, "cmbAccType");
                    l_Types.SelectedIndex = Enumerable.Range(0, l_Types.Items.Count).First(i => l_Types.Items[i].DisplayText == type);
                    MainWindow.Find<UltraTextEditor>(add, "txtAccNumber").Text = no;
                    MainWindow.Find<UltraTextEditor>(add, "txtDescription").Text = text;
                    MainWindow.Find<UltraButton>(add, "btnOK").PerformClick();
                };
                main.Then(f =>
                {
                    ClickTab(l_Tabs(f), l_Tabs(f).Tabs["GLAccount"]);
                    var l_Gl = MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "ultraGLAccount");
                    ClickTab(l_Gl, l_Gl.Tabs["INVOICE"]);
                    Click(f, "NEW");
                    Click(f, "SAVE1");
                    Click(f, "CLOSE");
                }).Then(add => l_Add(add, "Stock Adj.", "7000", "Freight in")).Then(again => MainWindow.Find<UltraButton>(again, "btnCancel").PerformClick())
                  .Then(box => { l_Said.Add(MainWindow.Describe(box)); box.DialogResult = DialogResult.OK; });
                main.ClickItem("DB", "STORE_CONFIG");
                // the stored account deleted and another added in one Save (the delete runs in the Save's transaction)
                main.Then(f =>
                {
                    ClickTab(l_Tabs(f), l_Tabs(f).Tabs["GLAccount"]);
                    var l_Gl = MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "ultraGLAccount");
                    ClickTab(l_Gl, l_Gl.Tabs["INVOICE"]);
                    var l_Grid = MainWindow.Find<UltraGrid>(f, "grdGLAcc");
                    l_Grid.ActiveRow = l_Grid.Rows[0];
                    Click(f, "DELETE");
                    Click(f, "NEW");
                    Click(f, "SAVE1");
                }).Then(add => l_Add(add, "Stock", "1200", "Inventory")).Then(add => l_Add(add, "Non Stock", "5000", "Supplies"))
                  .Then(again => MainWindow.Find<UltraButton>(again, "btnCancel").PerformClick())
                  .Then(box => { l_Said.Add(MainWindow.Describe(box)); box.DialogResult = DialogResult.OK; });
                main.ClickItem("DB", "STORE_CONFIG");
                string[] l_Rows = null;
                // the stored accounts edited without choosing their type again: the first's description, the second's number
                Action<Form, string, string> l_Edit = (edit, no, text) =>
                {
                    MainWindow.Find<UltraTextEditor>(edit, no == null ? "txtDescription" : "txtAccNumber").Text = no ?? text;
                    MainWindow.Find<UltraButton>(edit, "btnOK").PerformClick();
                    // an edit refused leaves no dialog open
                    if (edit.DialogResult != DialogResult.OK) edit.DialogResult = DialogResult.Cancel;
                };
                main.Then(f =>
                {
                    ClickTab(l_Tabs(f), l_Tabs(f).Tabs["GLAccount"]);
                    var l_Gl = MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "ultraGLAccount");
                    ClickTab(l_Gl, l_Gl.Tabs["INVOICE"]);
                    var l_Grid = MainWindow.Find<UltraGrid>(f, "grdGLAcc");
                    l_Rows = l_Grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["Type"].Value + " " + r.Cells["AccountNo"].Value + " " + r.Cells["Description"].Value).ToArray();
                    l_Grid.ActiveRow = l_Grid.Rows[0];
                    Click(f, "EDIT");
                    l_Grid.ActiveRow = l_Grid.Rows[1];
                    Click(f, "EDIT");
                    Click(f, "SAVE1");
                    Click(f, "CLOSE");
                }).Then(edit => l_Edit(edit, null, "Stock on hand")).Then(edit => l_Edit(edit, "5100", null))
                  .Then(box => { l_Said.Add(MainWindow.Describe(box)); box.DialogResult = DialogResult.OK; });
                main.ClickItem("DB", "STORE_CONFIG");
                string[] l_Edited = null;
                string l_Refused = null;
                main.Then(f =>
                {
                    ClickTab(l_Tabs(f), l_Tabs(f).Tabs["GLAccount"]);
                    var l_Gl = MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "ultraGLAccount");
                    ClickTab(l_Gl, l_Gl.Tabs["INVOICE"]);
                    var l_Grid = MainWindow.Find<UltraGrid>(f, "grdGLAcc");
                    l_Edited = l_Grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["Type"].Value + " " + r.Cells["AccountNo"].Value + " " + r.Cells["Description"].Value).ToArray();
                    l_Grid.ActiveRow = l_Grid.Rows[1];
                    Click(f, "COPY");
                    Click(f, "EDIT");
                    Click(f, "SAVE1");
                    Click(f, "CLOSE");
                }).Then(copy => MainWindow.Find<UltraButton>(copy, "btnCancel").PerformClick()).Then(edit => l_Add(edit, "Stock", "5100", "Supplies"))
                  .Then(box => { l_Refused = MainWindow.Describe(box); box.DialogResult = DialogResult.OK; })
                  .Then(box => { l_Said.Add(MainWindow.Describe(box)); box.DialogResult = DialogResult.OK; });
                main.ClickItem("DB", "STORE_CONFIG");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Equal(new[] { "Stock 1200 Inventory", "Non Stock 5000 Supplies" }, l_Rows);
                Assert.Equal(new[] { "Stock 1200 Stock on hand", "Non Stock 5100 Supplies" }, l_Edited);
                Assert.Contains(MELDADEX.APP.Resources.AppResource.MSG_VAL_DUPLICATE, l_Refused);
                Assert.Equal(2L, Convert.ToInt64(main.Scalar("SELECT COUNT(DISTINCT AccountType) FROM POE_Accounting")));
                Assert.All(l_Said, said => Assert.Contains(MELDADEX.APP.Resources.AppResource.MSG_CHANGES_TO_TAKE_EFFECT, said));
                Assert.Equal(4, l_Said.Count);
            }
        }
    }
}
