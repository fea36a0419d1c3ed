/*
 * Drives the purchasing cards (order, delivery, receipt and invoice) through their tools, buttons,
 * grids and dialogs against the store database held by the shared LoadedStore fixture, then checks
 * both what the forms show and the rows they write. Each test seeds rows with _store.Exec, builds
 * documents through the business objects (the Order, Receive and Delivery helpers) or through a
 * card, and queues UserDriver answers (On<T> for a dialog, OnMessage for a message box) before the
 * click that opens them. Because every test works on one database, several tests put shared items,
 * currencies, taxes or discounts back when they finish, and most find their new rows by code or
 * MAX(ID). Most tests end by asserting that UserDriver recorded no Fault and only the messages
 * expected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.OrderJobs;
using Xunit;

namespace POP.Tests.CardJobs
{
    /// <summary>
    /// The functions of the order, delivery and invoice cards, run from their tools and buttons
    /// on a saved document the way a user runs them.
    /// </summary>
    public class CardFunctionTests : IClassFixture<LoadedStore>
    {
        /// <summary>
        /// One store instance for the whole class; it keeps the rows the other tests of the class
        /// wrote.
        /// </summary>
        private readonly LoadedStore _store;

        /// <summary>
        /// xUnit builds a new instance of this class for each test but hands every one of them the
        /// same LoadedStore.
        /// </summary>
        public CardFunctionTests(LoadedStore store)
        {
            _store = store;
            // Called in each test's constructor, so each test starts with the store loaded,
            // whatever the test before it did.
            _store.Load();
        }

        /// <summary>A saved purchase order of supplier S1 with the items and quantities given.</summary>
        private static boOrder Order(params int[] itemsAndQuantities)
        {
            // The order is built through the business object the program itself uses, not through
            // a card, so that a test can open it already saved.
            boOrder bo = Global.BRule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.Purchase, false, false);
            bo.Current.SetSupplierCode("S1");
            // The arguments are read in pairs (item ID, quantity): Order(1, 1, 2, 1) gives one
            // line of item 1 and one of item 2, each quantity 1.
            for (int i = 0; i < itemsAndQuantities.Length; i += 2)
            {
                // Each line is opened, filled and saved on its own before the next is opened; the
                // order is saved only after all of its lines.
                bo.Current.Items.Init(0);
                bo.Current.Items.Current.SetItemID(itemsAndQuantities[i], null, true, false, false);
                bo.Current.Items.Current.SetQuantity(itemsAndQuantities[i + 1]);
                bo.Current.Items.Save(true);
            }
            bo.Save(true);
            return bo;
        }

        /// <summary>
        /// Opens a card's tab by its key, as a user's click on it would.
        /// </summary>
        private static void ShowTab(Form card, string key)
        {
            // The tab control is found by name anywhere in the card; a card without it makes the
            // [0] index throw.
            var tabs = (UltraTabControl)card.Controls.Find("ultraTC", true)[0];
            tabs.SelectedTab = tabs.Tabs[key];
            // Lets the card handle the messages of the tab switch, so that the tab's controls are
            // set up before the test reads them.
            Application.DoEvents();
        }

        /// <summary>
        /// The supplier's currency and the order's stored costs: costs shown in either currency, a
        /// rate update, and a cost recalculation that applies a supplier discount.
        /// </summary>
        [Fact]
        public void OrderCardRecalculatesCostsAndTakesTheCurrentExchangeRate()
        {
            // Gives supplier S1 a currency whose rate turns local costs into supplier costs by
            // multiplication.
            _store.Exec("INSERT INTO Currency (Code, Description, ExchangeRate, LocaleID) VALUES ('EUR', 'Euro', 0.9, 1031)");
            // The supplier is pointed at currency ID 2, which the test expects the EUR row just
            // inserted to get.
            _store.Exec("UPDATE Supplier SET CurrencyID = 2 WHERE Code = 'S1'");
            int id;
            using (var user = new UserDriver())
            using (var card = UserDriver.NewOrderCard("S1"))
            {
                // Lines are added from the items tab, where cmdItemAdd and the ugItem grid sit.
                ShowTab(card, "IT");
                // Queued before the press below: the line dialog enters 3 of item A1 and saves,
                // and the grid then shows that line's unit cost of 2 in local currency.
                user.On<frmOrderItemCard>(line =>
                {
                    UserDriver.Enter(line, "txtCode", "A1");
                    UserDriver.Enter(line, "numQuantity", 3m);
                    UserDriver.Click(line, "SAVE1");
                });
                UserDriver.Press(card, "cmdItemAdd");
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                // Read again on each call, so every assert sees the cost the grid shows at that
                // moment.
                Func<decimal> shown = () => Convert.ToDecimal(lines.Rows[0].Cells["UnitCost"].Value);
                Assert.Equal(2m, shown());

                // Shown in local currency, the order takes the currency's new rate.
                _store.Exec("UPDATE Currency SET ExchangeRate = 0.8 WHERE Code = 'EUR'");
                // Each currency update asks a question first; the OK queued here answers it.
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(card, "FCURRENCY");
                // Shown in the supplier's currency: the cost converted once, and saved as the order's own.
                ((CheckBox)card.Controls.Find("chkLocCurrency", true)[0]).Checked = false;
                Assert.Equal(1.6m, shown());
                // The totals show the supplier's currency right after the switch.
                var subtotal = (Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)card.Controls.Find("numSubTotal", true)[0];
                // The subtotal is three units at 1.6, 4.8, formatted as currency in the EUR row's
                // locale 1031.
                Assert.Equal(4.8m.ToString("C", new System.Globalization.CultureInfo(1031)), subtotal.Text);
                UserDriver.Click(card, "SAVE3");
                // Saving leaves the supplier-currency figure on screen while the row written below
                // keeps the local cost of 2.
                Assert.Equal(1.6m, shown());
                id = card.CBO.Current.ID;
                Assert.Equal(2m, Convert.ToDecimal(_store.Scalar("SELECT UnitCost FROM POD_OrderEntry WHERE OrderID = " + id)));

                // A new rate converts the costs shown anew; recalculating takes the item's cost.
                _store.Exec("UPDATE Currency SET ExchangeRate = 0.5 WHERE Code = 'EUR'");
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(card, "FCURRENCY");
                Assert.Equal(1m, shown());
                // Recalculation reads the item's cost, so the cost is raised to 5 first; 5 × 0.5 =
                // 2.5 is what the grid must show.
                _store.Exec("UPDATE Item SET Cost = 5 WHERE ID = 1");
                // The supplier's discount on the item's category from 2 pieces on, and one on the item from 10 that does not apply yet.
                _store.Exec("UPDATE Item SET CategoryID = 7 WHERE ID = 1");
                _store.Exec("INSERT INTO POA_SupplierDiscount (SupplierID, EntryType, EntryID, MinQuantity, Discount) VALUES (1, 5, 7, 2, 10)");
                _store.Exec("INSERT INTO POA_SupplierDiscount (SupplierID, EntryType, EntryID, MinQuantity, Discount) VALUES (1, 1, 1, 10, 20)");
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(card, "FCALCCOST");
                Assert.Equal(2.5m, shown());
                UserDriver.Click(card, "SAVE3");
                // Three messages in all: the two currency updates and the recalculation, each
                // answered OK.
                Assert.Null(user.Fault);
                Assert.Equal(3, user.Messages.Count);
            }
            // Supplier, item and discounts are put back for the other tests of the class before
            // the saved line is checked; the checks read only the order's own rows, which this
            // does not touch.
            _store.Exec("UPDATE Supplier SET CurrencyID = 0 WHERE Code = 'S1'");
            _store.Exec("UPDATE Item SET Cost = 2, CategoryID = 0 WHERE ID = 1");
            _store.Exec("DELETE FROM POA_SupplierDiscount");
            // The line keeps the recalculated local cost of 5 and the 10% category discount.
            Assert.Equal(5m, Convert.ToDecimal(_store.Scalar("SELECT UnitCost FROM POD_OrderEntry WHERE OrderID = " + id)));
            Assert.Equal(10d, Convert.ToDouble(_store.Scalar("SELECT LineDiscRate FROM POD_OrderEntry WHERE OrderID = " + id)));
            // Extended cost is quantity × cost × (1 − discount): 3 × 5 × 0.9 = 13.5.
            Assert.Equal(13.5m, Convert.ToDecimal(_store.Scalar("SELECT ExtendedCost FROM POD_OrderEntry WHERE OrderID = " + id)));
            // The order keeps the last rate it took, 0.5, compared to six decimal places since it
            // is stored as a float.
            Assert.Equal(0.5, Convert.ToDouble(_store.Scalar("SELECT ExchangeRate FROM POD_Order WHERE ID = " + id)), 6);
        }
    
        /// <summary>A matrix of supplier S1 by size: item 1 is S, item 2 is M.</summary>
        private int Matrix()
        {
            // A one-dimension matrix with the title Size, linked to supplier 1, that is, S1.
            _store.Exec("INSERT INTO ItemClass (ItemLookupCode, Description, Dimensions, Title1, SupplierID) VALUES ('M1', 'Fruit sizes', 1, 'Size', 1)");
            // The new matrix's ID is read back as the largest one, since earlier tests may have
            // added matrices too.
            int matrix = Convert.ToInt32(_store.Scalar("SELECT MAX(ID) FROM ItemClass"));
            _store.Exec("INSERT INTO ItemClassComponent (ItemClassID, ItemID, Detail1) VALUES (" + matrix + ", 1, 'S')");
            _store.Exec("INSERT INTO ItemClassComponent (ItemClassID, ItemID, Detail1) VALUES (" + matrix + ", 2, 'M')");
            return matrix;
        }

        /// <summary>Types the quantities of sizes S and M into the matrix dialog and saves.</summary>
        private static void EnterSizes(frmOrderMatrixEdit edit, double small, double medium)
        {
            // The sizes grid of the matrix dialog, one row per size of the matrix.
            var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)edit.Controls.Find("ugMatrix", true)[0];
            foreach (var row in grid.Rows)
            {
                // Each row is made active before its cell is written, as a user would pick it
                // first.
                grid.ActiveRow = row;
                // Rows whose Detail is "S" take the small quantity; every other row, here only
                // "M", takes the medium one.
                row.Cells["Q0"].Value = Convert.ToString(row.Cells["Detail"].Value) == "S" ? small : medium;
            }
            // Saving closes the dialog with the quantities entered.
            UserDriver.Click(edit, "SAVE1");
        }

        /// <summary>
        /// The Matrix tool of the order card: the matrix lookup, the sizes dialog, and the lines
        /// they add.
        /// </summary>
        [Fact]
        public void MatrixQuantitiesEnteredFromTheOrderCardBecomeItsLines()
        {
            int matrix = Matrix();

            using (var user = new UserDriver())
            using (var card = UserDriver.NewOrderCard("S1"))
            {
                // The lookup must list the new matrix, and OK takes it.
                user.On<frmMatrixList>(list =>
                {
                    Assert.True(list.FindByID(matrix));
                    list.DialogResult = DialogResult.OK;
                });
                // The sizes dialog then gets 4 of S (item 1) and 6 of M (item 2).
                user.On<frmOrderMatrixEdit>(edit => EnterSizes(edit, 4, 6));
                UserDriver.Click(card, "MATRIX");
                UserDriver.Click(card, "SAVE3");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                int id = card.CBO.Current.ID;
                // Each size becomes its own line: EntryID 1 holds 4 and EntryID 2 holds 6.
                Assert.Equal(4d, Convert.ToDouble(_store.Scalar("SELECT Quantity FROM POD_OrderEntry WHERE EntryID = 1 AND OrderID = " + id)));
                Assert.Equal(6d, Convert.ToDouble(_store.Scalar("SELECT Quantity FROM POD_OrderEntry WHERE EntryID = 2 AND OrderID = " + id)));
            }
            // On an order with no supplier yet the matrix lookup opens as well.
            using (var user = new UserDriver())
            using (var card = UserDriver.NewOrderCard(""))
            {
                // Set inside the dialog answer, so that the check below runs after the lookup has
                // closed.
                bool listed = false;
                // Cancel leaves the order without lines; the test only needs to know that the
                // matrix was listed.
                user.On<frmMatrixList>(list => { listed = list.FindByID(matrix); list.DialogResult = DialogResult.Cancel; });
                UserDriver.Click(card, "MATRIX");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.True(listed);
            }
        }
    
        /// <summary>
        /// The details panel below the lines: its guidance, order history and KPI views for the
        /// active line.
        /// </summary>
        [Fact]
        public void DetailsPanelShowsTheOrderingGuidanceAndHistoryOfTheActiveLine()
        {
            // An item with 8 on hand at cost 1, and a sale of 4 of it at 2.50, give the figures
            // the KPI view shows.
            _store.Exec("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost, SupplierID) VALUES ('G1', 'Grape', 8, 1, 1)");
            int item = Convert.ToInt32(_store.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'G1'"));
            _store.Exec("INSERT INTO [Transaction] (StoreID, [Time], Total) VALUES (1, GETDATE(), 10)");
            // The sale line joins the latest transaction, the one just inserted.
            _store.Exec("INSERT INTO TransactionEntry (TransactionNumber, ItemID, Quantity, Price) VALUES ((SELECT MAX(TransactionNumber) FROM [Transaction]), " + item + ", 4, 2.5)");
            // Five ordered make the On Order figure the guidance must show.
            boOrder bo = Order(item, 5);

            using (var user = new UserDriver())
            using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, bo.Current.ID));
                card.Show();
                ShowTab(card, "IT");
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                lines.ActiveRow = lines.Rows[0];
                var button = card.Controls.Find("cmdGMROI", true)[0];
                var details = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("grdGMROI", true)[0];
                // Shown (a second click when the store hides details by default).
                UserDriver.Press(card, "cmdGMROI");
                // The button's Tag is 1 once the panel shows; if the first press hid it, a second
                // press shows it.
                if (Convert.ToInt32(button.Tag) != 1) UserDriver.Press(card, "cmdGMROI");
                Application.DoEvents();
                // Each view's rows are read from the DataTable bound to the details grid.
                var guidance = (System.Data.DataTable)details.DataSource;
                Assert.Equal(8d, Convert.ToDouble(guidance.Select("FieldName = 'Quantity on hand'")[0]["Value"]));
                Assert.Equal(5d, Convert.ToDouble(guidance.Select("FieldName = 'On Order'")[0]["Value"]));

                // The order history view lists the order.
                var views = (Infragistics.Win.UltraWinEditors.UltraComboEditor)card.Controls.Find("cmbGMROI", true)[0];
                // View 2 lists the item's order history; its first row begins with this order's
                // number followed by a space.
                views.SelectedIndex = 2;
                Application.DoEvents();
                var history = (System.Data.DataTable)details.DataSource;
                Assert.StartsWith(bo.Current.Number + " ", Convert.ToString(history.Rows[0]["FieldName"]));
                // The KPI view shows the item's key figures, a card of them, the GMROI as an amount,
                // the percentages and turns as numbers (4 sold at 2.50, cost 1, 8 on hand).
                views.SelectedIndex = 3;
                Application.DoEvents();
                // GMROI = gross margin / cost of stock on hand = 4 × (2.50 − 1) / (8 × 1) = 6 / 8
                // = 0.75, shown with the program's currency format.
                Assert.Equal(0.75d.ToString(MELDADEX.RMSPOP.Forms.FormHelper.GetCurrencyFormat(0)), details.Rows[0].Cells["GMROI"].Text);
                // Profit margin (2.50 − 1) / 2.50 = 0.6, turns by quantity 4 sold / 8 on hand =
                // 0.5, and GMROI% 0.75, all shown as plain numbers.
                Assert.Equal(new[] { 0.75, 0.6, 0.5 }.Select(v => v.ToString()), new[] { "GMROI%", "Profit Margin%", "InventoryTurnsByQty" }.Select(c => details.Rows[0].Cells[c].Text));
                // Escape with the views dropped down closes the list alone, not the card; dropped by a
                // click that ends a line cell's edit, the list has the focus, so that its keys reach it.
                var list = views.Controls.OfType<ComboBox>().Single();
                // Puts the description cell into edit mode first, so that the next click also has
                // to end that edit.
                UserDriver.ClickCell(lines, 0, "Description");
                bool editing = lines.IsCurrentCellInEditMode;
                // A click 8 pixels in from the right edge hits the drop-down arrow.
                UserDriver.ClickAt(list, list.Width - 8, list.Height / 2);
                // The three checks run together: the cell was in edit before the click, and after
                // it the list is dropped and holds the focus.
                Assert.True(editing && list.DroppedDown && list.Focused);
                // A key-down message (0x0100 is WM_KEYDOWN) for Escape, sent through
                // PreProcessMessage, the path a key press takes before the control handles it.
                Message key = Message.Create(list.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                list.PreProcessMessage(ref key);
                // The card must still be open: Escape only closes the list.
                Assert.False(card.IsDisposed);
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
            }
        }
    
        /// <summary>Runs the program's messages until the condition holds (async handlers finish).</summary>
        internal static void Until(Func<bool> done)
        {
            // Waits at most ten seconds, pumping messages every 10 ms, so that handlers run from
            // BeginInvoke or timers can finish.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Checked once more after the wait, so a condition that never held fails the test
            // instead of passing silently.
            Assert.True(done());
        }

        /// <summary>
        /// The formula dialog on the order card: its menu, its cost types, and the cost it sets on
        /// the line.
        /// </summary>
        [Fact]
        public void FormulaDialogSetsTheLineCostFromTheItemsCost()
        {
            // An item of cost 4, so the formula "cost + 1.5" comes to 5.5.
            _store.Exec("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost, SupplierID) VALUES ('F1', 'Fig', 0, 4, 1)");
            int item = Convert.ToInt32(_store.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'F1'"));
            boOrder bo = Order(item, 2);

            using (var user = new UserDriver())
            using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, bo.Current.ID));
                card.Show();
                ShowTab(card, "IT");
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                // A click on the cost the grid shows (net of the line discount) makes it the active cell.
                UserDriver.ClickCell(lines, 0, "UnitAmount");
                Assert.Equal("UnitAmount", lines.ActiveCell.Column.Key);
                // Escape with the card's menu open (a right-click on the cost; the menu holds the
                // card's mouse capture while it shows) closes the menu alone.
                bool menuOpen = false, closedWithMenu = false;
                // While the menu is open the card holds the mouse capture; a close that comes in
                // that state is cancelled and recorded, so the Escape below must not close the
                // card.
                FormClosingEventHandler keep = (s, e) => e.Cancel = closedWithMenu = card.Capture;
                card.FormClosing += keep;
                // Queued to run while the right-click's menu is showing, so that its checks see
                // the open menu.
                card.BeginInvoke((MethodInvoker)delegate
                {
                    menuOpen = card.Capture;
                    Message key = Message.Create(lines.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                    // Escape sent to the grid must close only the menu; the card's FormClosing
                    // handler records a close that comes with it.
                    lines.PreProcessMessage(ref key);
                    if (card.Capture)
                    {
                        // Still open: closed here, so that a failing card does not hang the run.
                        var hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                        // Reaches the non-public active_tracker field of Control and calls its
                        // Deactivate, ending the menu if Escape left it open, so that the click
                        // below returns.
                        object tracker = typeof(Control).GetField("active_tracker", hidden).GetValue(card);
                        tracker.GetType().GetMethod("Deactivate", hidden).Invoke(tracker, null);
                    }
                });
                // The last argument makes this click a right-click; it opens the menu, and the
                // delegate queued above runs while it is open.
                UserDriver.ClickCell(lines, 0, "UnitAmount", true);
                // The handler is removed right after, so that the card can close normally at the
                // end of the test.
                card.FormClosing -= keep;
                Assert.True(menuOpen);
                Assert.False(closedWithMenu);
                // The formula button must be enabled while a cost cell is active.
                Assert.True(card.Controls.Find("cmdformula", true)[0].Enabled);
                bool answered = false;
                user.On<MELDADEX.POP.FormOrder.frmFormulaDetail>(dlg =>
                {
                    // Cost + 1.5.
                    Until(() => ((Infragistics.Win.UltraWinEditors.UltraComboEditor)dlg.Controls.Find("cmbAction", true)[0]).SelectedIndex == 0);
                    // A cost starts from the item's costs.
                    var types = (Infragistics.Win.UltraWinEditors.UltraComboEditor)dlg.Controls.Find("cmbPriceType", true)[0];
                    // The cost types offered for a cost; they are sorted before comparing, so the
                    // order the dialog lists them in does not count.
                    Assert.Equal(new[] { "Cost", "Last Cost", "Replacement Cost", "Supplier Cost" },
                        types.ValueList.ValueListItems.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).OrderBy(t => t).ToArray());
                    types.Text = "Cost";
                    ((Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit)dlg.Controls.Find("txtValue", true)[0]).Value = 1.5d;
                    // AddedValue is the result the dialog works out: the item's cost of 4 plus
                    // 1.5.
                    Until(() => dlg.AddedValue == 5.5m);
                    UserDriver.Press(dlg, "btnOK");
                    answered = true;
                });
                UserDriver.Press(card, "cmdformula");
                // The dialog is answered from inside the press, so the test waits both for the
                // answer and for the grid to show the new cost.
                Until(() => answered && Convert.ToDecimal(lines.Rows[0].Cells["UnitCost"].Value) == 5.5m);
                UserDriver.Click(card, "SAVE3");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
            }
            // After the card closes, the saved line holds the formula's cost.
            Assert.Equal(5.5m, Convert.ToDecimal(_store.Scalar("SELECT UnitCost FROM POD_OrderEntry WHERE OrderID = " + bo.Current.ID)));
        }
    
        /// <summary>
        /// The formula dialog on the delivery card, applied to the new price of every line.
        /// </summary>
        [Fact]
        public void FormulaOnTheDeliveryCardPricesEveryLineFromItsPoCost()
        {
            // Two lines of one unit each, of items 1 and 2.
            boOrder bo = Order(1, 1, 2, 1);
            using (var user = new UserDriver())
            using (frmOrderDelCard card = Delivery(bo))
            {
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                // Reads one column of every line as decimals, in grid order.
                Func<string, decimal[]> values = c => lines.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => Convert.ToDecimal(r.Cells[c].Value)).ToArray();
                // The expected new prices are worked out from each line's PO cost before the
                // formula runs.
                decimal[] plusOne = values("UnitCost").Select(c => c + 1).ToArray();
                // New prices of PO cost + 1, on all lines.
                lines.ActiveCell = lines.Rows[0].Cells["NewPrice"];
                bool answered = false;
                user.On<MELDADEX.POP.FormOrder.frmFormulaDetail>(dlg =>
                {
                    Until(() => ((Infragistics.Win.UltraWinEditors.UltraComboEditor)dlg.Controls.Find("cmbAction", true)[0]).SelectedIndex == 0);
                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor)dlg.Controls.Find("cmbPriceType", true)[0]).Text = "Cost(PO Cost)";
                    ((Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit)dlg.Controls.Find("txtValue", true)[0]).Value = 1d;
                    ((Infragistics.Win.UltraWinEditors.UltraOptionSet)dlg.Controls.Find("optOrderType", true)[0]).CheckedIndex = 1;
                    UserDriver.Press(dlg, "btnOK");
                    answered = true;
                });
                UserDriver.Press(card, "cmdformula");
                // Every line's new price must equal its own PO cost plus 1.
                Until(() => answered && values("NewPrice").SequenceEqual(plusOne));
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
            }
        }

        /// <summary>The delivery card of a released order, opened as the order list's Receive opens it.</summary>
        private static frmOrderDelCard Delivery(boOrder bo)
        {
            // Releasing the order first is what lets a delivery card open on it.
            Assert.True(bo.Release(true));
            var card = new frmOrderDelCard();
            card.DocType = PurchaseOrderType.Purchase;
            // The steps below follow the order list's Receive: binding, opening the record, then
            // the card's two change passes, before it is shown.
            card.SetBinding();
            Assert.True(card.OpenRecord(CardFormAction.Edit, bo.Current.ID));
            card.NewChanges();
            card.NewAfterChanges();
            card.Show();
            // The card is handed back already on its items tab, as every delivery test uses its
            // lines grid.
            ShowTab(card, "IT");
            return card;
        }

        /// <summary>
        /// The Find tool of the delivery card: search text moves the active row to the matching
        /// line.
        /// </summary>
        [Fact]
        public void FindOnTheDeliveryCardMovesToTheLineWithTheText()
        {
            boOrder bo = Order(1, 1, 2, 1);
            using (var user = new UserDriver())
            using (frmOrderDelCard card = Delivery(bo))
            {
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                // The search starts with the first line active, so a jump to the B1 line shows
                // that Find moved.
                lines.ActiveRow = lines.Rows[0];
                UserDriver.Click(card, "Find");
                // The search form is found among the open forms as the one visible, since Find
                // shows it without a handle the test can reach.
                var search = Application.OpenForms.OfType<MELDADEX.RMSPOP.Forms.frmSearch>().Single(f => f.Visible);
                // The text is typed into the form's only TextBox and searched with its accept
                // button, as Enter would.
                search.Controls.OfType<TextBox>().Single().Text = "banana";
                search.AcceptButton.PerformClick();
                Assert.Equal("B1", Convert.ToString(lines.ActiveRow.Cells["EntryCode"].Value));
                // Closed and disposed here, so that the search form does not stay among the open
                // forms for later tests.
                search.Close();
                Assert.False(search.Visible);
                search.Dispose();
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
            }
        }
    
        /// <summary>
        /// J34: with the store configuration's option "serial numbers required when receiving
        /// inventory" ticked, an item made serialized on its card keeps its serial count; its
        /// delivery line shows the item's quantity on hand (scrolled into view) and asks one
        /// serial number a unit (Add, Delete), Commit refuses a missing one
        /// and the numbers go with the receipt, which shows them again (once) on Space.
        /// </summary>
        [Fact]
        public void SerialNumbersEnteredOnTheDeliveryCardGoWithTheReceipt()
        {
            // Store configuration, Serial number options: required when receiving inventory.
            using (var user = new UserDriver())
            {
                // Queued before the configuration opens: ticks the option under the serial number
                // node, then saves and closes.
                user.On<frmStoreConfiguration>(f =>
                {
                    var tree = (Infragistics.Win.UltraWinTree.UltraTree)f.Controls.Find("ultraTreeOptions", true)[0];
                    tree.Nodes["SerialNumber"].Nodes["SerialNumber4"].CheckedState = CheckState.Checked;
                    UserDriver.Click(f, "SAVE1");
                    UserDriver.Click(f, "CLOSE");
                });
                // Opens the store configuration screen as the program does, on the fixture's
                // master connection.
                Global.FormApp.OpenStoreConfiguration(_store.Master);
                Assert.Null(user.Fault);
            }
            // Creates the item on the item card, as a user would.
            using (var card = new frmCreateItem())
            {
                Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                card.Show();
                card.Controls.Find("txtItemlookupcode", true)[0].Text = "SR1";
                card.Controls.Find("txtDescription", true)[0].Text = "Radio";
                ((Infragistics.Win.UltraWinEditors.UltraComboEditor)card.Controls.Find("cmbItemType", true)[0]).Value = ItemType.Serialized;
                Assert.True(((UltraTabControl)card.Controls.Find("TabItem", true)[0]).Tabs["Serial"].Enabled);
                Assert.Equal(1, Convert.ToInt32(((Infragistics.Win.UltraWinEditors.UltraOptionSet)card.Controls.Find("optSerialCount", true)[0]).Value));
                UserDriver.Click(card, "SAVE1");
            }
            int item = Convert.ToInt32(_store.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'SR1'"));
            // Opened and saved again, it keeps its count.
            using (var card = new frmCreateItem())
            {
                // Opened and saved again without changes, the item must keep its serial count.
                Assert.True(card.OpenRecord(CardFormAction.Edit, item));
                card.Show();
                UserDriver.Click(card, "SAVE1");
            }
            Assert.Equal(1, Convert.ToInt32(_store.Scalar("SELECT SerialNumberCount FROM Item WHERE ID = " + item)));

            // Two units of the serialized item, so two serial numbers are needed.
            boOrder bo = Order(item, 2);
            using (var user = new UserDriver())
            using (frmOrderDelCard card = Delivery(bo))
            {
                // Answers the question that Select All asks.
                user.OnMessage(DialogResult.Yes);
                UserDriver.Click(card, "SELALL");
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                // A serial line shows its item's quantity on hand as a number, its column (the last)
                // brought into view with the scroll bar's arrow.
                var view = (DataGridView)lines;
                var bar = view.Controls.OfType<HScrollBar>().Single();
                // Thirty small steps of the scroll bar's arrow, each one followed by a repaint,
                // scroll the grid to its right end.
                for (int i = 0; i < 30; i++)
                {
                    view.Refresh();
                    // Limited to Maximum − LargeChange + 1, the largest value a user can scroll
                    // to; for example with Maximum 100 and LargeChange 21 that is 80.
                    bar.Value = Math.Min(bar.Value + bar.SmallChange, bar.Maximum - bar.LargeChange + 1);
                    // OnScroll is called through reflection, so the grid sees the scroll the way
                    // an arrow click reports it, not only a changed Value.
                    typeof(ScrollBar).GetMethod("OnScroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.SmallIncrement, bar.Value) });
                }
                System.Drawing.Rectangle shownAt = view.GetColumnDisplayRectangle(view.Columns["ItemQtyOnHand"].Index, false);
                // The on-hand column must show in full: its displayed width equals its whole width
                // and it ends inside the client area.
                Assert.True(shownAt.Width == view.Columns["ItemQtyOnHand"].Width && shownAt.Right <= view.ClientSize.Width, shownAt + " outside " + view.ClientSize);
                // The new item has none on hand, shown as the number 0.
                Assert.Equal("0", Convert.ToString(view.Rows[0].Cells["ItemQtyOnHand"].FormattedValue));
                lines.ActiveRow = lines.Rows[0];
                lines.ActiveCell = lines.Rows[0].Cells["QtyToReceive"];
                // A serial line's quantity cell shows an edit button, the way to its serial
                // numbers.
                Assert.Equal(Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton, lines.ActiveCell.Style);
                string total = null;
                user.On<frmOrderSerialEdit>(dlg =>
                {
                    foreach (string number in new[] { "SN-1", "SN-9" })
                    {
                        // Adds SN-1 and SN-9 in turn; Delete then removes one, which the receipt
                        // later shows to be SN-9.
                        dlg.Controls.Find("txtSerial1", true)[0].Text = number;
                        UserDriver.Press(dlg, "cmdAdd");
                    }
                    UserDriver.Press(dlg, "cmdDelete");
                    // The total reads entered/needed, here 1/2: one number for two units.
                    total = dlg.Controls.Find("txtTotal", true)[0].Text;
                    UserDriver.Press(dlg, "cmdOK");
                });
                // The space bar on a serial line's quantity opens its serial numbers.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(lines, new object[] { new KeyEventArgs(Keys.Space) });
                Application.DoEvents();
                Assert.Equal("1/2", total);
                // Answers queued for the Commit below: No, then OK, and the serial dialog closed
                // as it is, still one number short.
                user.OnMessage(DialogResult.No);
                user.OnMessage(DialogResult.OK);
                user.On<frmOrderSerialEdit>(dlg => UserDriver.Press(dlg, "cmdOK"));
                // Commit asks for the missing one; without it, it refuses.
                UserDriver.Click(card, "COMMIT");
                // The refused Commit writes no receipt.
                Assert.Equal(0, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_Receipt WHERE OrderID = " + bo.Current.ID)));
                Assert.Equal("A serialized line needs one serial number for each unit it receives.", user.Messages.Last());
                // The same two answers again, and this time the dialog adds SN-2, so the second
                // Commit has both numbers.
                user.OnMessage(DialogResult.No);
                user.OnMessage(DialogResult.OK);
                user.On<frmOrderSerialEdit>(dlg =>
                {
                    dlg.Controls.Find("txtSerial1", true)[0].Text = "SN-2";
                    UserDriver.Press(dlg, "cmdAdd");
                    UserDriver.Press(dlg, "cmdOK");
                });
                UserDriver.Click(card, "COMMIT");
                Assert.Null(user.Fault);
            }
            int receipt = Convert.ToInt32(_store.Scalar("SELECT ID FROM POD_Receipt WHERE OrderID = " + bo.Current.ID));
            // Both numbers kept are saved with the receipt; the deleted SN-9 is not among them.
            Assert.Equal(2, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_SerialNumber WHERE SerialNumber IN ('SN-1', 'SN-2') AND ReceiptID = " + receipt)));
            // Received, they are in the store's serial list, in stock.
            Assert.Equal(2, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM Serial WHERE SerialNumber IN ('SN-1', 'SN-2') AND Status = 0 AND ItemID = " + item)));

            // The receipt card shows them from its line's quantity button.
            using (var user = new UserDriver())
            using (var card = new frmReceiptCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.View, receipt));
                card.Show();
                ShowTab(card, "IT");
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                lines.ActiveRow = lines.Rows[0];
                // The quantity cell of the first line is active, so Space opens its serial
                // numbers.
                lines.ActiveCell = lines.Rows[0].Cells["Quantity"];
                string[] shown = null;
                int opened = 0;
                Action<frmOrderSerialEdit> answer = dlg =>
                {
                    opened++;
                    var serials = (Infragistics.Win.UltraWinGrid.UltraGrid)dlg.Controls.Find("ugSerial", true)[0];
                    // The dialog's grid lists the receipt's serial numbers in order.
                    shown = serials.Rows.Select(r => Convert.ToString(r.Cells["SerialNumber1"].Value)).ToArray();
                    dlg.DialogResult = DialogResult.Cancel;
                };
                // The same answer is queued twice: if Space opened the dialog twice, the count
                // below would show 2.
                user.On(answer);
                user.On(answer);
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(lines, new object[] { new KeyEventArgs(Keys.Space) });
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "SN-1", "SN-2" }, shown);
                // Space opens it once.
                Assert.Equal(1, opened);
            }
        }
    
        /// <summary>
        /// The label button of the delivery card opens the label wizard with the order's items.
        /// </summary>
        [Fact]
        public void LabelButtonOfTheDeliveryCardOpensTheLabelWizardOnTheOrdersItems()
        {
            boOrder bo = Order(1, 3, 2, 4);
            using (var user = new UserDriver())
            using (frmOrderDelCard card = Delivery(bo))
            {
                string[] items = null;
                user.On<MELDADEX.RMSPOP.Forms.frmWizard>(wizard =>
                {
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)wizard.Controls.Find("grdSelLblItems", true)[0];
                    // Column 1 of the wizard's item grid holds the item codes; they are sorted
                    // before comparing.
                    items = grid.Rows.Select(r => Convert.ToString(r.Cells[1].Value)).OrderBy(c => c).ToArray();
                    wizard.DialogResult = DialogResult.Cancel;
                });
                UserDriver.Press(card, "cmdLable");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Equal(new[] { "A1", "B1" }, items);
            }
        }
    
        /// <summary>The order released and received in full; returns the receipt's ID.</summary>
        private int Receive(boOrder bo)
        {
            // Release, then the delivery post and the transfer post, take the order through to a
            // receipt with everything received.
            Assert.True(bo.Release(true));
            Assert.True(bo.Post(boOrderPostMode.boDelivery_Post));
            Assert.True(bo.Post(boOrderPostMode.boTransferPost_Normal));
            // The receipt's ID is read back by its order.
            return Convert.ToInt32(_store.Scalar("SELECT ID FROM POD_Receipt WHERE OrderID = " + bo.Current.ID));
        }

        /// <summary>
        /// J40, J39: Match takes a line chosen alone, then the delivery's other open line; the tax
        /// typed on the tax card (the button right of Sales Tax) is the invoice's tax; Modified
        /// unticked there (after a save), the tax is calculated again.
        /// </summary>
        [Fact]
        public void MatchTakesTheReceivedLinesOfADeliveryIntoTheInvoice()
        {
            // Items 1 and 2 are taxed at 10% while the order is made, and the store is loaded
            // again so the new rates are used.
            _store.Exec("UPDATE Item SET TaxID = 1 WHERE ID IN (1, 2)");
            _store.Exec("UPDATE Tax SET Percentage = 10 WHERE ID = 1");
            _store.Load();
            // The order holds 2 of item 1 and 5 of item 2; these are the lines Match takes one at
            // a time.
            boOrder bo = Order(1, 2, 2, 5);
            // The rates go back right after the order is saved, so that later tests see untaxed
            // items.
            _store.Exec("UPDATE Item SET TaxID = 0 WHERE ID IN (1, 2)");
            _store.Exec("UPDATE Tax SET Percentage = 0 WHERE ID = 1");
            int receipt = Receive(bo);
            var seen = new System.Collections.Generic.List<string>();
            using (var user = new UserDriver())
            // As the invoice list's RecAdd builds and opens it.
            using (var card = new frmInvoiceCard(null, InvoiceType.Purchase))
            {
                Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                card.Show();
                Application.DoEvents();
                UserDriver.Enter(card, "txtSupplier", "S1");
                ShowTab(card, "IT");
                user.On<frmReceiptLines>(lines =>
                {
                    // The list's grid is a non-public property of its base list form, read through
                    // reflection.
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseList)
                        .GetProperty("_listGrid", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(lines);
                    // A line (under its delivery's row) shows the invoices it is on and opens its receipt.
                    var delivery = grid.Rows.Single(r => Convert.ToInt32(r.Cells["ID"].Value) == receipt);
                    var line = ((System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridRow>)typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)
                        .GetProperty("ChildRows", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(delivery))[0];
                    grid.ActiveRow = line;
                    user.On<frmInvoiceLines>(inv => { seen.Add(inv.GetType().Name); inv.DialogResult = DialogResult.Cancel; });
                    // INVOICE on a line opens the invoices it is on; RecEdit opens its receipt;
                    // each dialog's name or ID is recorded in seen.
                    UserDriver.Click(lines, "INVOICE");
                    grid.ActiveRow = line;
                    user.On<frmReceiptCard>(rcpt => { seen.Add("receipt " + rcpt.RecordID); rcpt.DialogResult = DialogResult.Cancel; });
                    UserDriver.Click(lines, "RecEdit");
                    // The line chosen (the list was read again): just that line.
                    delivery = grid.Rows.Single(r => Convert.ToInt32(r.Cells["ID"].Value) == receipt);
                    grid.ActiveRow = ((System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridRow>)typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)
                        .GetProperty("ChildRows", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(delivery))[0];
                    UserDriver.Press(lines, "cmdSelect");
                });
                UserDriver.Press(card, "cmdMatch");
                // The first Match takes only the line chosen: 2 of item 1.
                Assert.Equal(new[] { 2d }, card.CBO.Current.Items.Select(i => i.Quantity).ToArray());
                // Right after Match line 1, active, shows its delivery and figures below the lines and Item > Order opens its order.
                Action line1 = () =>
                {
                    Assert.Equal(new[] { Convert.ToString(_store.Scalar("SELECT Number FROM POD_Receipt WHERE ID = " + receipt)), "2" },
                        new[] { "lblReceiptNo1", "lblQtyReceived1" }.Select(l => card.Controls.Find(l, true)[0].Text).ToArray());
                    Assert.True(UserDriver.Tool(card, "ITEM").Enabled);
                    user.On<frmOrderCard>(order => { seen.Add("order " + order.RecordID); order.DialogResult = DialogResult.Cancel; });
                    UserDriver.Click(card, "ITEMORD");
                };
                line1();
                // The delivery's row: its open lines, the one taken already once.
                user.On<frmReceiptLines>(lines =>
                {
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseList)
                        .GetProperty("_listGrid", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(lines);
                    // This time the receipt's own row is chosen, so Match takes its open line
                    // still left, the 5 of item 2.
                    grid.ActiveRow = grid.Rows.Single(r => Convert.ToInt32(r.Cells["ID"].Value) == receipt);
                    UserDriver.Press(lines, "cmdSelect");
                });
                UserDriver.Press(card, "cmdMatch");
                line1();
                // The tax card (the button right of Sales Tax): its tax line edited, then saved.
                Action<Action<Infragistics.Win.UltraWinGrid.UltraGrid>> taxCard = edit =>
                {
                    user.On<frmInvoiceTaxCard>(tax =>
                    {
                        var taxes = (Infragistics.Win.UltraWinGrid.UltraGrid)tax.Controls.Find("ugTax", true)[0];
                        Assert.Equal("ST", taxes.Rows.Single().Cells["Code"].Value);
                        edit(taxes);
                        UserDriver.Click(tax, "SAVE1");
                    });
                    card.Controls.Find("numTax", true)[0].Controls.OfType<Button>().First().PerformClick();
                    Application.DoEvents();
                };
                Action<Infragistics.Win.UltraWinGrid.UltraGrid> type150 = taxes =>
                {
                    taxes.ActiveCell = taxes.Rows.Single().Cells["Amount"];
                    taxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    // 10% of 9, shown to the cent.
                    Assert.Equal(0.9m, decimal.Parse(taxes.EditingControl.Text));
                    taxes.EditingControl.Text = "1.50";
                };
                taxCard(type150);
                // Saved (the card reads the invoice again), then Modified unticked: the tax is
                // calculated again, shown and saved; then typed again.
                UserDriver.Click(card, "SAVE3");
                // Ticking the Manual cell, shown as Modified, clears it, so the tax is worked out
                // again: 0.9.
                taxCard(taxes => UserDriver.ClickCell(taxes, 0, "Manual"));
                Assert.Equal(0.9m, ((Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)card.Controls.Find("numTax", true)[0]).Value);
                UserDriver.Click(card, "SAVE3");
                Assert.Equal(0.9m, Convert.ToDecimal(_store.Scalar("SELECT TotalTax FROM POD_Invoice WHERE ID = " + card.CBO.Current.ID)));
                // Typed again, so the invoice is left with the entered 1.50.
                taxCard(type150);
                // Save with a box still in focus takes what was typed there, as Tab would; a code
                // the box refuses stops the save.
                ShowTab(card, "HD");
                Control purchaser = card.Controls.Find("txtPurchaser", true)[0];
                purchaser.Focus();
                // A purchaser code the box refuses: the save stops and the card stays open.
                purchaser.Text = "NONE";
                UserDriver.Click(card, "SAVE1");
                Assert.True(card.Visible);
                Control number = card.Controls.Find("txtSupplierInvNo", true)[0];
                number.Focus();
                // The number is left in a box that still has the focus; this save must take it and
                // close the card.
                number.Text = "SI-7";
                UserDriver.Click(card, "SAVE1");
                Assert.Null(user.Fault);
                // Exactly one message in the whole session.
                Assert.Single(user.Messages);
            }
            // Both lines of the receipt are on the invoice: 2 + 5 = 7.
            Assert.Equal(7d, Convert.ToDouble(_store.Scalar("SELECT SUM(Quantity) FROM POD_InvoiceEntry WHERE ReceiptID = " + receipt)));
            int invoice = Convert.ToInt32(_store.Scalar("SELECT InvoiceID FROM POD_InvoiceEntry WHERE ReceiptID = " + receipt));
            Assert.Equal(1.5m, Convert.ToDecimal(_store.Scalar("SELECT TotalTax FROM POD_Invoice WHERE ID = " + invoice)));
            Assert.Equal("SI-7", _store.Scalar("SELECT SupplierInvNo FROM POD_Invoice WHERE ID = " + invoice));
            // The dialogs in the order opened: the invoices of the line, its receipt, then the
            // order once for each run of line1.
            Assert.Equal(new[] { "frmInvoiceLines", "receipt " + receipt, "order " + bo.Current.ID, "order " + bo.Current.ID }, seen.ToArray());
            // Opened again and posted, the invoice keeps the tax entered.
            boInvoice posted = Global.BRule.Activator.CreateInvoice();
            Assert.True(posted.Load(invoice));
            // Posting the invoice loaded again must keep the tax that was typed, not work out 0.9
            // again.
            Assert.True(posted.Post(false));
            Assert.Equal(1.5m, Convert.ToDecimal(_store.Scalar("SELECT TotalTax FROM POD_Invoice WHERE ID = " + invoice)));
        }
    
        [Fact]
        public void InvoiceLineOpensTheOrderAndTheReceiptItCameFrom()
        {
            boOrder bo = Order(2, 3);
            int receipt = Receive(bo);
            boInvoice invoice = Global.BRule.Activator.CreateInvoice();
            Assert.True(invoice.Init(InvoiceType.Purchase));
            // LoadReceipt takes the receipt's one line into the invoice and returns how many it
            // took, 1.
            Assert.Equal(1, aoInvoice.LoadReceipt(invoice, new[] { _store.Scalar("SELECT ID FROM POD_ReceiptEntry WHERE ReceiptID = " + receipt) }, true));
            invoice.Save();

            using (var user = new UserDriver())
            using (var card = new frmInvoiceCard(null, InvoiceType.Purchase))
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, invoice.Current.ID));
                card.Show();
                ShowTab(card, "IT");
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                lines.ActiveRow = lines.Rows[0];
                var opened = new System.Collections.Generic.List<string>();
                user.On<frmOrderCard>(order => { opened.Add("order " + order.RecordID); order.DialogResult = DialogResult.Cancel; });
                // ITEMORD and ITEMRCP open the order and the receipt that the active line came
                // from.
                UserDriver.Click(card, "ITEMORD");
                user.On<frmReceiptCard>(rcpt => { opened.Add("receipt " + rcpt.RecordID); rcpt.DialogResult = DialogResult.Cancel; });
                UserDriver.Click(card, "ITEMRCP");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Equal(new[] { "order " + bo.Current.ID, "receipt " + receipt }, opened.ToArray());
            }
        }
    
        [Fact]
        public void OrderCardListsTheReceiptsOfTheOrder()
        {
            boOrder bo = Order(1, 1);
            int receipt = Receive(bo);
            using (var user = new UserDriver())
            using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
            {
                Assert.True(card.OpenRecord(CardFormAction.View, bo.Current.ID));
                card.Show();
                Application.DoEvents();
                int[] listed = null;
                // The receipt list opened from the order card must list exactly this order's one
                // receipt.
                user.On<frmReceiptList>(list =>
                {
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseList)
                        .GetProperty("_listGrid", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(list);
                    listed = grid.Rows.Select(r => Convert.ToInt32(r.Cells["ID"].Value)).ToArray();
                    list.DialogResult = DialogResult.Cancel;
                });
                UserDriver.Click(card, "HISTDEL");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Equal(new[] { receipt }, listed);
            }
        }

        /// <summary>J53: Functions > Complete on the receipt card, opened as the receipt list opens it, asks and closes the receipt.</summary>
        [Fact]
        public void ReceiptCardCompletesTheReceipt()
        {
            int receipt = Receive(Order(1, 1));
            using (var user = new UserDriver())
            using (var card = new frmReceiptCard())
            {
                Assert.True(card.OpenRecord(CardFormAction.View, receipt));
                card.Show();
                Application.DoEvents();
                // Answers the question the complete function asks.
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(card, "FCOMPLETE");
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "Do you want to complete this Posted Receipt?" }, user.Messages.ToArray());
            }
            // The receipt's status becomes the closed value that boOrder defines.
            Assert.Equal(boOrder.RECEIPT_CLOSED, Convert.ToInt32(_store.Scalar("SELECT Status FROM POD_Receipt WHERE ID = " + receipt)));
        }

        [Fact]
        public void CreateItemToolOfTheOrderCardIsHiddenAndOpensNothing()
        {
            using (var user = new UserDriver())
            using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
            {
                Assert.True(card.OpenRecord(CardFormAction.AddNew, 0));
                card.Show();
                Application.DoEvents();
                // The card's toolbar manager is a non-public property of its base card, read
                // through reflection.
                var tools = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseCard)
                    .GetProperty("_toolBar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(card);
                Assert.False(tools.Tools["CreateItem"].SharedProps.Visible);
                // Nobody assigns the action it calls, and no user can click it.
                Assert.Null(Global.FormApp.OpenCreateItemForm);
                // The test expects UserDriver.Click to throw InvalidOperationException for this
                // hidden tool.
                Assert.Throws<InvalidOperationException>(() => UserDriver.Click(card, "CreateItem"));
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
            }
        }
    
        [Fact]
        public void SerialNumbersShippedOnATransferOutLeaveTheStock()
        {
            // A serialized item with 2 on hand and two serial numbers in stock (status 0).
            _store.Exec("INSERT INTO Item (ItemLookupCode, Description, ItemType, SerialNumberCount, Quantity, Cost) VALUES ('SR2', 'Phone', 1, 1, 2, 10)");
            int item = Convert.ToInt32(_store.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'SR2'"));
            _store.Exec("INSERT INTO Serial (ItemID, SerialNumber, Status) VALUES (" + item + ", 'PH-1', 0)");
            _store.Exec("INSERT INTO Serial (ItemID, SerialNumber, Status) VALUES (" + item + ", 'PH-2', 0)");
            boOrder bo = Global.BRule.Activator.CreateOrder();
            // A transfer-out order of one unit, built through the business object without a
            // supplier.
            bo.Init(PurchaseOrderType.TransferOut, false, false);
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(item, null, true, false, false);
            bo.Current.Items.Current.SetQuantity(1);
            bo.Current.Items.Save(true);
            bo.Save(true);
            using (var user = new UserDriver())
            using (frmOrderDelCard card = Delivery(bo))
            {
                user.OnMessage(DialogResult.Yes);
                UserDriver.Click(card, "SELALL");
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                lines.ActiveRow = lines.Rows[0];
                lines.ActiveCell = lines.Rows[0].Cells["QtyToReceive"];
                user.On<frmOrderSerialEdit>(dlg =>
                {
                    // Ships PH-2, entered on the line's serial numbers as on a receipt.
                    dlg.Controls.Find("txtSerial1", true)[0].Text = "PH-2";
                    UserDriver.Press(dlg, "cmdAdd");
                    UserDriver.Press(dlg, "cmdOK");
                });
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(lines, new object[] { new KeyEventArgs(Keys.Space) });
                Application.DoEvents();
                user.OnMessage(DialogResult.No);
                UserDriver.Click(card, "COMMIT");
                Assert.Null(user.Fault);
            }
            // The shipped number leaves the stock (status 1); the other one stays at 0.
            Assert.Equal(1, Convert.ToInt32(_store.Scalar("SELECT Status FROM Serial WHERE SerialNumber = 'PH-2'")));
            Assert.Equal(0, Convert.ToInt32(_store.Scalar("SELECT Status FROM Serial WHERE SerialNumber = 'PH-1'")));
        }
    
        [Fact]
        public void MatrixQuantitiesEnteredOnTheDeliveryCardAreReceived()
        {
            // Only the matrix's sizes are needed here, not its ID.
            Matrix();
            boOrder bo = Order(1, 4, 2, 6);
            // On-hand quantities before the delivery, so the checks below do not depend on what
            // earlier tests received.
            double small = Convert.ToDouble(_store.Scalar("SELECT Quantity FROM Item WHERE ID = 1"));
            double medium = Convert.ToDouble(_store.Scalar("SELECT Quantity FROM Item WHERE ID = 2"));
            using (var user = new UserDriver())
            using (frmOrderDelCard card = Delivery(bo))
            {
                var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                lines.ActiveRow = lines.Rows[0];
                // Receives 4 of S and 3 of M of the 4 and 6 ordered, entered through the matrix
                // dialog.
                user.On<frmOrderMatrixEdit>(edit => EnterSizes(edit, 4, 3));
                UserDriver.Click(card, "MATRIX");
                user.OnMessage(DialogResult.No);
                UserDriver.Click(card, "COMMIT");
                Assert.Null(user.Fault);
                // Only questions, messages with a "?", may have been shown.
                Assert.Empty(user.Messages.Where(m => !m.Contains("?")));
            }
            // On hand rises by exactly the quantities received.
            Assert.Equal(small + 4, Convert.ToDouble(_store.Scalar("SELECT Quantity FROM Item WHERE ID = 1")));
            Assert.Equal(medium + 3, Convert.ToDouble(_store.Scalar("SELECT Quantity FROM Item WHERE ID = 2")));
        }
    
        [Fact]
        public void InvoiceCardTakesTheCurrentExchangeRateOfTheSuppliersCurrency()
        {
            // A currency with a rate of 0.7 and a new supplier S9 that uses it.
            _store.Exec("INSERT INTO Currency (Code, Description, ExchangeRate) VALUES ('GBP', 'Pound', 0.7)");
            int currency = Convert.ToInt32(_store.Scalar("SELECT ID FROM Currency WHERE Code = 'GBP'"));
            _store.Exec("INSERT INTO Supplier (Code, SupplierName, CurrencyID) VALUES ('S9', 'Supplier Nine', " + currency + ")");
            using (var user = new UserDriver())
            using (var card = new frmInvoiceCard(null, InvoiceType.Purchase))
            {
                Assert.True(card.OpenRecord(CardFormAction.Add, 0));
                card.Show();
                Application.DoEvents();
                UserDriver.Enter(card, "txtSupplier", "S9");
                // Entering the supplier takes its currency's rate at once.
                Assert.Equal(0.7, card.CBO.Current.ExchangeRate, 6);
                _store.Exec("UPDATE Currency SET ExchangeRate = 0.75 WHERE Code = 'GBP'");
                // The currency update asks first; OK takes the new rate of 0.75, which the saved
                // invoice then keeps.
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(card, "FCURRENCY");
                UserDriver.Click(card, "SAVE1");
                Assert.Null(user.Fault);
                Assert.Single(user.Messages);
            }
            Assert.Equal(0.75, Convert.ToDouble(_store.Scalar("SELECT ExchangeRate FROM POD_Invoice I JOIN Supplier S ON S.ID = I.SupplierID WHERE S.Code = 'S9'")), 6);
        }
    }
}
