/*
 * Runs the purchase-order screens end to end against a real store database, the way a user would.
 * The LoadedStore fixture starts a StoreServer, seeds one supplier and two items, and loads the
 * program and its main window. All tests in the class share that fixture, so rows written by one
 * test stay in the database for the next. Each test clicks menus and tools, fills cards through
 * UserDriver, and answers the dialogs that open: handlers are registered with On<T> or OnMessage
 * before the click that opens each dialog. Outcomes are then read back with raw SQL through
 * Scalar.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using MELDADEX.APP.BO;
using MELDADEX.RMS.AddOn;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.Db;
using Xunit;
using Xunit.Abstractions;

namespace POP.Tests.OrderJobs
{
    /// <summary>The program loaded as cashier 1 on a store database with a supplier and items.</summary>
    public sealed class LoadedStore : IDisposable
    {
        /// <summary>
        /// The one server this fixture owns. Its Port and Database build the program's connection,
        /// and its ConnectionString is used by Exec and Scalar. It is disposed last, in Dispose.
        /// </summary>
        public StoreServer Server { get; } = new StoreServer();

        public LoadedStore()
        {
            // The program is loaded before seeding, then the seed rows go straight into the tables
            // by SQL.
            Load();
            // The tests refer to this supplier as SupplierID 1 and to A1 and B1 as item IDs 1 and
            // 2, which matches this insert order.
            Exec("INSERT INTO Supplier (Code, SupplierName) VALUES ('S1', 'Supplier One')");
            // A1 has stock 10 and cost 2. A line of 5 A1 therefore gives the subtotal of 10 and
            // the unit cost of 2 that the tests check.
            Exec("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost, SupplierID) VALUES ('A1', 'Apple', 10, 2, 1)");
            // B1 starts with no stock and cost 1. Receiving 3 leaves its quantity at 3, and each
            // B1 unit adds 1 to an order's subtotal.
            Exec("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost, SupplierID) VALUES ('B1', 'Banana', 0, 1, 1)");
        }

        /// <summary>Loads the program as the start does, without its dialogs.</summary>
        public void Load()
        {
            var config = new RmsAppConfig();
            config.Database = new DbConnectionParam { Server = "127.0.0.1," + Server.Port, Database = Server.Database, User = "sa", Password = "sa" };
            // The report manager takes the main window of this load, not one an earlier test closed.
            Global.MDIController = null;
            // The test fails at once if the program cannot load against the database.
            Assert.True(new Global().LoadAppForUtility("1", "1", config, false));
        }

        public void Exec(string sql)
        {
            // Every statement runs on its own connection with no transaction. It is committed
            // before this returns, so the program's own connections see it immediately.
            using (var cn = new SqlConnection(Server.ConnectionString))
            {
                cn.Open();
                new SqlCommand(sql, cn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query gives no row. Callers
        /// convert the result with Convert.
        /// </summary>
        public object Scalar(string sql)
        {
            using (var cn = new SqlConnection(Server.ConnectionString))
            {
                cn.Open();
                return new SqlCommand(sql, cn).ExecuteScalar();
            }
        }

        /// <summary>The main window, opened once as the program opens it once.</summary>
        public frmMaster Master
        {
            get
            {
                // Created and shown only on first use, then reused by every test in the class. A
                // list opened by one test can therefore still be open in the next.
                if (_master == null)
                {
                    _master = new frmMaster();
                    // Init has to succeed before Show, otherwise the explorer bar and MDI area the
                    // tests click would not be set up.
                    Assert.True(_master.Init());
                    _master.Show();
                }
                return _master;
            }
        }

        private frmMaster _master;

        public void Dispose()
        {
            // The window is disposed before the server it was loaded against.
            if (_master != null) _master.Dispose();
            Server.Dispose();
        }
    }

    /// <summary>
    /// Jobs of the explorer group "Orders" run from the main window the way a user runs them.
    /// </summary>
    public class OrderListJobsTests : IClassFixture<LoadedStore>
    {
        private readonly LoadedStore _store;
        private readonly ITestOutputHelper _out;

        /// <summary>
        /// xUnit builds a new instance for each test but passes the same fixture. Calling Load here
        /// gives every test a freshly loaded program over the shared database.
        /// </summary>
        public OrderListJobsTests(LoadedStore store, ITestOutputHelper output)
        {
            _store = store;
            _out = output;
            _store.Load();
        }

        /// <summary>
        /// Opens an item of the "ORDER" explorer group by its key and returns the MDI child that
        /// comes to the front. This is a list form, or an earlier instance of it.
        /// </summary>
        private static Form OpenItem(frmMaster master, string key)
        {
            // The explorer bar is a private field of the main window, so it is read by reflection.
            var bar = (UltraExplorerBar)typeof(frmMaster).GetField("ultraEB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
            bar.PerformItemClick(bar.Groups["ORDER"].Items[key]);
            // Pumps the message queue so that the form opened by the click becomes the active MDI
            // child.
            Application.DoEvents();
            // A list opened before comes to the front as it was: refreshed as a user does.
            UserDriver.Click(master.ActiveMdiChild, "Refresh");
            // The caller checks the type, for example frmOrderList for "ORDER_1" or frmInvoiceList
            // for "INVOICE_1".
            return master.ActiveMdiChild;
        }

        /// <summary>
        /// Walks a purchase order through creation, lines, deletion, status changes, partial
        /// receipt, Save and New, and Copy on one card. The user's messages are checked at the end
        /// in the order they came.
        /// </summary>
        [Fact]
        public void PurchaseOrderIsSavedFromTheCardWithTheLineEnteredOnItsItemCard()
        {
            // The driver collects every message shown and any exception from a handler (Fault) for
            // the whole block. The checks after the card is disposed read that collected record.
            using (var user = new UserDriver())
            {
                frmMaster master = _store.Master;
                Form list = OpenItem(master, "ORDER_1");
                Assert.IsType<frmOrderList>(list);

                // RecAdd builds this card and opens it on a new order (frmOrderList.AddRow).
                using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
                {
                    // AddNew with ID 0 opens a blank order. The call returns false if the card
                    // cannot open it.
                    Assert.True(card.OpenRecord(CardFormAction.AddNew, 0));
                    card.Show();
                    Application.DoEvents();
                    // A new order starts at today, kept as shown when the user passes the date.
                    var orderDate = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)card.Controls.Find("txtOrderDate", true)[0];
                    Assert.Equal(DateTime.Today, Convert.ToDateTime(orderDate.Value));
                    UserDriver.Enter(card, "txtOrderDate", orderDate.Value);
                    // Date Placed, empty on a new order, drops down today's month with its days drawn;
                    // Escape closes the calendar alone, its Today sets today's date, saved with the order.
                    var placed = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)card.Controls.Find("txtDatePlaced", true)[0];
                    // The editor hosts a single DateTimePicker. Its private drop-down calendar is
                    // read by reflection so it can be inspected directly.
                    var picker = placed.Controls.OfType<DateTimePicker>().Single();
                    var calendar = (MonthCalendar)typeof(DateTimePicker).GetField("month_calendar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(picker);
                    // A click 8 pixels in from the right edge, at half the height, lands on the
                    // picker's drop-down button.
                    UserDriver.ClickAt(picker, picker.Width - 8, picker.Height / 2);
                    Assert.True(calendar.Visible);
                    Assert.Equal(DateTime.Today, calendar.SelectionStart);
                    // Paints the open calendar into a bitmap by calling OnPaint through
                    // reflection. It then counts pixels darker than brightness 0.3 that fall
                    // inside date cells. More than 100 such pixels means the day numbers were
                    // drawn.
                    int dark = 0;
                    using (var shot = new System.Drawing.Bitmap(calendar.Width, calendar.Height))
                    using (var graphics = System.Drawing.Graphics.FromImage(shot))
                    {
                        typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calendar, new object[] { new PaintEventArgs(graphics, calendar.ClientRectangle) });
                        for (int x = 0; x < shot.Width; x++)
                            for (int y = 0; y < shot.Height; y++)
                                if (shot.GetPixel(x, y).GetBrightness() < 0.3 && calendar.HitTest(x, y).HitArea == MonthCalendar.HitArea.Date) dark++;
                    }
                    Assert.True(dark > 100, dark + " dark pixels on the days");
                    // Escape closes only the calendar. The card must stay visible, so the key does
                    // not reach the card.
                    UserDriver.Key(calendar, Keys.Escape);
                    Assert.False(calendar.Visible);
                    Assert.True(card.Visible);
                    UserDriver.ClickAt(picker, picker.Width - 8, picker.Height / 2);
                    // Scans down the middle column of the calendar and takes the lowest row whose
                    // hit area is the Today link. Last throws if there is no such row, which fails
                    // the test.
                    int today = Enumerable.Range(0, calendar.Height).Last(y => calendar.HitTest(calendar.Width / 2, y).HitArea == MonthCalendar.HitArea.TodayLink);
                    UserDriver.ClickAt(calendar, calendar.Width / 2, today);
                    Assert.False(calendar.Visible);
                    Assert.Equal(DateTime.Today, placed.Value);
                    // The picked value is entered back through the editor, as when the user leaves
                    // the field.
                    UserDriver.Enter(card, "txtDatePlaced", placed.Value);
                    UserDriver.Enter(card, "txtSupplier", "S1");
                    // This first save has no lines and is refused. Its message is the first one
                    // checked after the block. The supplier typed is still held on the business
                    // object.
                    UserDriver.Click(card, "SAVE3");
                    Assert.Equal(1, card.CBO.Current.SupplierID);
                    // The lines are on the tab "IT"; a line's card closed without Save adds none.
                    var tabs = AddLineClosedUnsaved(user, card);
                    Assert.Equal(0, card.CBO.Current.Items.Count);
                    // The handler has to be registered before the button that opens the line's
                    // card. It runs once, when that card appears.
                    user.On<frmOrderItemCard>(line =>
                    {
                        UserDriver.Enter(line, "txtCode", "A1");
                        UserDriver.Enter(line, "numQuantity", 5m);
                        UserDriver.Click(line, "SAVE1");
                    });
                    UserDriver.Press(card, "cmdItemAdd");
                    // A null Fault means no exception came out of the line-card handler.
                    Assert.Null(user.Fault);
                    // The card's totals follow the line added.
                    Assert.Equal(10m, ((Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)card.Controls.Find("numSubTotal", true)[0]).Value);
                    // Delete (Yes) of the clicked line 2 of three takes that line alone, then the same of the last line.
                    foreach (double qty in new[] { 1d, 2d })
                    {
                        user.On<frmOrderItemCard>(line =>
                        {
                            UserDriver.Enter(line, "txtCode", "B1");
                            UserDriver.Enter(line, "numQuantity", (decimal)qty);
                            UserDriver.Click(line, "SAVE1");
                        });
                        UserDriver.Press(card, "cmdItemAdd");
                    }
                    var items = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                    // Each round clicks grid row index 1 and confirms Delete. In the first round
                    // that row is quantity 1, which leaves 5 and 2. In the second it is quantity
                    // 2, which leaves only 5.
                    foreach (var left in new[] { new[] { 5d, 2d }, new[] { 5d } })
                    {
                        UserDriver.ClickCell(items, 1, "Description");
                        user.OnMessage(DialogResult.Yes);
                        ((Infragistics.Win.Misc.UltraButton)card.Controls.Find("cmdItemDel", true)[0]).PerformClick();
                        // The footer's line count follows at once, before any paint of the card.
                        Assert.Equal(MELDADEX.APP.Resources.AppResource.ORDERCARD_LBL_ITEMENTRIES + " : " + left.Length, card.Controls.Find("lblEntriesdetails", true)[0].Text);
                        Application.DoEvents();
                        Assert.Equal(left, items.Rows.Select(r => Convert.ToDouble(r.Cells["Quantity"].Value)).ToArray());
                        Assert.Equal(left, card.CBO.Current.Items.Cast<boOrder.borOrderItemEntry>().Select(i => i.Quantity).ToArray());
                        // The subtotal is 10 for A1 plus 1 per remaining B1 unit: 12 after the
                        // first delete, 10 after the second.
                        Assert.Equal(10m + (decimal)left.Skip(1).Sum(), ((Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)card.Controls.Find("numSubTotal", true)[0]).Value);
                    }
                    // Removes the two delete confirmations from the collected messages. What
                    // remains is the "no lines" message followed by the four status messages,
                    // which the indexed checks at the end expect.
                    Assert.Equal(2, user.Messages.RemoveAll(m => m == MELDADEX.APP.Resources.AppResource.MSG_ASK_DEL));
                    UserDriver.Click(card, "SAVE3");
                    // This save has a line, so it writes the order and gives it a database ID.
                    int id = card.CBO.Current.ID;
                    // The typed item's line has the item's cost.
                    Assert.Equal(2m, Convert.ToDecimal(_store.Scalar("SELECT UnitCost FROM POD_OrderEntry WHERE OrderID = " + id)));
                    Assert.Equal(DateTime.Today, Convert.ToDateTime(_store.Scalar("SELECT OrderDate FROM POD_Order WHERE ID = " + id)));
                    Assert.Equal(DateTime.Today, Convert.ToDateTime(_store.Scalar("SELECT DatePlaced FROM POD_Order WHERE ID = " + id)));

                    // J19 on the card: Release, Open and Release again, each confirmed.
                    foreach (POAndTransferOrderStatus status in new[] { POAndTransferOrderStatus.Released, POAndTransferOrderStatus.Open, POAndTransferOrderStatus.Released })
                    {
                        user.OnMessage(DialogResult.OK);
                        UserDriver.Click(card, "STATUS");
                        Assert.Equal((int)status, Convert.ToInt32(_store.Scalar("SELECT Status FROM POD_Order WHERE ID = " + id)));
                    }
                    // Two of the five received, Complete closes the order.
                    boOrder bo = Global.BRule.Activator.CreateOrder();
                    Assert.True(bo.Load(id));
                    bo.Current.Items.Cast<boOrder.borOrderItemEntry>().Single().SetQtyToReceive(2);
                    Assert.True(bo.Post(boOrderPostMode.boTransferPost_Normal));
                    // Refresh reloads the card so it sees the receipt before STATUS is used again.
                    UserDriver.Click(card, "REFRESH");
                    user.OnMessage(DialogResult.OK);
                    UserDriver.Click(card, "STATUS");
                    Assert.Null(user.Fault);
                    Assert.Equal((int)POAndTransferOrderStatus.Complete, Convert.ToInt32(_store.Scalar("SELECT Status FROM POD_Order WHERE ID = " + id)));
                    // Save and New leaves the order for a new one, started afresh.
                    UserDriver.Click(card, "SAVE2");
                    Assert.Null(user.Fault);
                    Assert.Equal(0, card.CBO.Current.ID);
                    Assert.Equal("", card.Controls.Find("txtSupplier", true)[0].Text);
                    // The new order, with a line, is saved under the next number (not the saved order's).
                    string first = Convert.ToString(_store.Scalar("SELECT Number FROM POD_Order WHERE ID = " + id));
                    UserDriver.Enter(card, "txtSupplier", "S1");
                    user.On<frmOrderItemCard>(line =>
                    {
                        UserDriver.Enter(line, "txtCode", "B1");
                        UserDriver.Enter(line, "numQuantity", 3m);
                        UserDriver.Click(line, "SAVE1");
                    });
                    // Lines are added from the "IT" tab, as in AddLineClosedUnsaved, so that tab
                    // is selected again on the new order.
                    tabs.SelectedTab = tabs.Tabs["IT"];
                    Application.DoEvents();
                    UserDriver.Press(card, "cmdItemAdd");
                    UserDriver.Click(card, "SAVE3");
                    Assert.Equal(first.Substring(0, 2) + (int.Parse(first.Substring(2)) + 1).ToString("D6"),
                        _store.Scalar("SELECT Number FROM POD_Order WHERE ID = " + card.CBO.Current.ID));
                    // Copy starts a new order with the saved order's lines; its Save keeps both orders' lines.
                    int second = card.CBO.Current.ID;
                    // Copy opens a new order that holds the second order's line.
                    UserDriver.Click(card, "COPY");
                    Assert.Null(user.Fault);
                    UserDriver.Click(card, "SAVE3");
                    Assert.NotEqual(second, card.CBO.Current.ID);
                    // The B1 line with quantity 3 must exist on both the second order and the
                    // copy.
                    Assert.Equal(2, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_OrderEntry WHERE EntryID = (SELECT ID FROM Item WHERE ItemLookupCode = 'B1') AND Quantity = 3 AND OrderID IN (" + second + ", " + card.CBO.Current.ID + ")")));
                }
                // Saved only once it had a line; only Release asks whether the order is correct.
                Assert.Equal("The document has no lines.", user.Messages[0]);
                // Of the four status changes (Release, Open, Release, Complete), only the two
                // Releases asked whether the order is correct.
                Assert.Equal(new[] { true, false, true, false }, user.Messages.Skip(1).Select(m => m.StartsWith(MELDADEX.APP.Resources.AppResource.ASK_CORRECT_ORDER_MSG)).ToArray());
                // Exactly one saved line of item 1 with quantity 5 belongs to supplier 1: the line
                // from the first order.
                Assert.Equal(1, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_OrderEntry E JOIN POD_Order O ON O.ID = E.OrderID WHERE O.SupplierID = 1 AND E.EntryID = 1 AND E.Quantity = 5")));
            }
        }

        /// <summary>
        /// J14: the supplier code typed on the card puts the supplier's name and address into its address box;
        /// a charge code typed on its charge card gives the line that charge, an unknown one is refused (and
        /// that card, closed without Save, adds no line).
        /// </summary>
        [Fact]
        public void SupplierCodeShowsTheSupplierAddressOnTheCard()
        {
            // Gives S1 an address line and a city so that all three lines of the address box can
            // be checked.
            _store.Exec("UPDATE Supplier SET Address1 = '1 Dock Road', City = 'Leeds' WHERE Code = 'S1'");
            // FRT is the charge code that exists. Any other code, such as NOPE, is unknown.
            _store.Exec("INSERT INTO POA_Charge (Code, Description) VALUES ('FRT', 'Freight')");
            using (var user = new UserDriver())
            using (var card = UserDriver.NewOrderCard("S1"))
            {
                // The address box holds the supplier name, Address1 and City, joined with CRLF.
                Assert.Equal("Supplier One\r\n1 Dock Road\r\nLeeds", card.Controls.Find("txtAddrTo", true)[0].Text);
                // The first charge card enters FRT, whose description fills in at once, and saves
                // it.
                user.On<frmOrderChargeCard>(line =>
                {
                    UserDriver.Enter(line, "txtCode", "FRT");
                    Assert.Equal("Freight", line.Controls.Find("txtDescription", true)[0].Text);
                    UserDriver.Click(line, "SAVE1");
                });
                var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)card.Controls.Find("ultraTC", true)[0];
                // Charges are added from the "CH" tab.
                tabs.SelectedTab = tabs.Tabs["CH"];
                UserDriver.Press(card, "cmdChargeAdd");
                user.On<frmOrderChargeCard>(line =>
                {
                    // Entering the unknown code makes Enter throw. The card is then closed without
                    // Save.
                    Assert.Throws<InvalidOperationException>(() => UserDriver.Enter(line, "txtCode", "NOPE"));
                    UserDriver.Click(line, "CLOSE");
                });
                UserDriver.Press(card, "cmdChargeAdd");
                Assert.Null(user.Fault);
                // The refusal of NOPE is the only message, and only the FRT charge ends up on the
                // order.
                Assert.Equal(new[] { "The code NOPE does not exist." }, user.Messages);
                Assert.Equal("FRT", card.CBO.Current.Charges.Single().EntryCode);
            }
        }

        /// <summary>On the card's tab "IT" (its lines): Add, and the line's card closed without Save.</summary>
        private static Infragistics.Win.UltraWinTabControl.UltraTabControl AddLineClosedUnsaved(UserDriver user, Form card)
        {
            var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)card.Controls.Find("ultraTC", true)[0];
            tabs.SelectedTab = tabs.Tabs["IT"];
            Application.DoEvents();
            // Registered before Add, so the card that Add opens is closed as soon as it appears.
            user.On<frmOrderItemCard>(line => UserDriver.Click(line, "CLOSE"));
            UserDriver.Press(card, "cmdItemAdd");
            return tabs;
        }

        /// <summary>Puts the list on the row of the order (as a click on its row does).</summary>
        private static void Select(Form list, int id)
        {
            // The list's binding manager is a private field of frmBaseList, read by reflection.
            // Its list is a DataView of the shown orders.
            var cm = (CurrencyManager)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseList).GetField("_listMng", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            var rows = ((System.Data.DataView)cm.List).Cast<System.Data.DataRowView>().ToList();
            // Moves the binding position to the row whose ID column equals the ID given.
            cm.Position = rows.FindIndex(r => Convert.ToInt32(r["ID"]) == id);
            Assert.True(cm.Position >= 0);
            // Lets the list react to the position change before a tool is clicked.
            Application.DoEvents();
        }

        /// <summary>
        /// Releases an order from the list, receives it on the delivery card in another currency,
        /// and then completes it on the order card.
        /// </summary>
        [Fact]
        public void ListReleasesAnOrderAndReceivesItOnTheDeliveryCard()
        {
            // The order is built through the business layer rather than the UI. It has one line: 4
            // of item 2 (B1) from supplier S1.
            boOrder bo = Global.BRule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.Purchase, false, false);
            bo.Current.SetSupplierCode("S1");
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(2, null, true, false, false);
            bo.Current.Items.Current.SetQuantity(4);
            // The line is saved into the order before the order itself is saved.
            bo.Current.Items.Save(true);
            bo.Save(true);
            int id = bo.Current.ID;

            using (var user = new UserDriver())
            {
                frmMaster master = _store.Master;
                Form list = OpenItem(master, "ORDER_1");
                Select(list, id);

                // J19: Release, confirmed.
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(list, "STATUS");
                Assert.Equal((int)POAndTransferOrderStatus.Released, Convert.ToInt32(_store.Scalar("SELECT Status FROM POD_Order WHERE ID = " + id)));
                // The released order's Ship tool shows at once on the ribbon (laid out on its strip).
                Assert.True(UserDriver.Tool(list, "SHIP").Visible);

                // J20: Receive: the quantity, cost and new price typed in the delivery card's line are
                // saved and committed (the received Extended follows the cost at once); a negative
                // quantity is refused.
                Select(list, id);
                string[] captions = null;
                double[] saved = null;
                double toPost = 0;
                // The order in euros at 1.30: the item's last cost is booked in local currency, as the lines hold it.
                _store.Exec("INSERT INTO Currency (Code, Description, ExchangeRate, LocaleID) VALUES ('EUR', 'Euro', 1.3, 1031)");
                _store.Exec("UPDATE POD_Order SET CurrencyID = (SELECT ID FROM Currency WHERE Code = 'EUR'), ExchangeRate = 1.3 WHERE ID = " + id);
                user.On<frmOrderDelCard>(card =>
                {
                    // Reads the captions of the COMMIT and SELALL tools, using an empty string for
                    // an image-only tool. Both are expected to show text.
                    captions = new[] { "COMMIT", "SELALL" }.Select(k => UserDriver.Tool(card, k))
                        .Select(t => t.DisplayStyle == ToolStripItemDisplayStyle.Image ? "" : t.Text).ToArray();
                    var lines = (Infragistics.Win.UltraWinGrid.UltraGrid)card.Controls.Find("ugItem", true)[0];
                    // A line's card closed without Save adds no line.
                    AddLineClosedUnsaved(user, card);
                    Assert.Equal(1, card.CBO.Current.Items.Count);
                    // The OK answers the refusal of the negative quantity. That message is later
                    // found by the word "negative".
                    user.OnMessage(DialogResult.OK);
                    UserDriver.ClickCell(lines, 0, "QtyToReceive");
                    UserDriver.TypeInCell(lines, "-3");
                    UserDriver.ClickCell(lines, 0, "QtyToReceive");
                    UserDriver.TypeInCell(lines, "3");
                    UserDriver.ClickCell(lines, 0, "UnitAmount");
                    UserDriver.TypeInCell(lines, "2");
                    // After quantity 3 and unit amount 2 are typed, the extended cost to post is 3
                    // × 2 = 6.
                    toPost = Convert.ToDouble(lines.Rows[0].Cells["ExtendedCostToPost"].Value);
                    UserDriver.ClickCell(lines, 0, "NewPrice");
                    UserDriver.TypeInCell(lines, "9.5");
                    // Save: the card opens the saved delivery again, with what was typed.
                    UserDriver.Click(card, "SAVE3");
                    // Read after Save, from the delivery that the card opened again: quantity 3,
                    // extended 6, new price 9.5.
                    saved = new[] { "QtyToReceive", "ExtendedCostToPost", "NewPrice" }.Select(c => Convert.ToDouble(lines.Rows[0].Cells[c].Value)).ToArray();
                    // Commit; no receipt printed.
                    user.OnMessage(DialogResult.No);
                    UserDriver.Click(card, "COMMIT");
                });
                // Deliver opens the delivery card, whose handler does the whole receipt before the
                // checks below run.
                UserDriver.Click(list, "DELIVER");
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "Commit", "ReceiveAll" }, captions);
                Assert.Contains(user.Messages, m => m.Contains("negative"));
                Assert.Equal(6d, toPost);
                Assert.Equal(new[] { 3d, 6d, 9.5 }, saved);
                // B1 had no stock, so receiving 3 leaves 3. Its price becomes the 9.5 typed, and
                // its last cost becomes 2.
                Assert.Equal(3d, Convert.ToDouble(_store.Scalar("SELECT Quantity FROM Item WHERE ID = 2")));
                Assert.Equal(9.5, Convert.ToDouble(_store.Scalar("SELECT Price FROM Item WHERE ID = 2")));
                Assert.Equal(2m, Convert.ToDecimal(_store.Scalar("SELECT LastCost FROM Item WHERE ID = 2")));
                Assert.Equal(0d, Convert.ToDouble(_store.Scalar("SELECT QtyToReceive FROM POD_OrderEntry WHERE OrderID = " + id)));
                // Exactly one receipt row exists at this point.
                Assert.Equal(1, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_Receipt")));

                // Complete on the order card, the lines shown in euros: the last one received is written in local currency.
                using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
                {
                    Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                    card.Show();
                    ((CheckBox)card.Controls.Find("chkLocCurrency", true)[0]).Checked = false;
                    user.OnMessage(DialogResult.OK);
                    UserDriver.Click(card, "STATUS");
                }
                // On the newest receipt, both the line's unit cost and the receipt's total are 2.
                Assert.Equal(new[] { 2m, 2m }, new[] { "E.UnitCost", "R.TotalAmount" }.Select(c => Convert.ToDecimal(_store.Scalar("SELECT " + c +
                    " FROM POD_ReceiptEntry E JOIN POD_Receipt R ON R.ID = E.ReceiptID WHERE R.ID = (SELECT MAX(ID) FROM POD_Receipt)"))).ToArray());
            }
        }

        /// <summary>
        /// J39: an invoice entered on its card with a charge (its tax code's tax shown at once; a charge card
        /// closed without Save adds no line), opened again by Edit and posted (J41).
        /// </summary>
        [Fact]
        public void InvoiceEnteredOnItsCardIsListedAndPosted()
        {
            // The tax code ST at 8 % as the program loads it (the table set back after).
            _store.Exec("UPDATE Tax SET Percentage = 8 WHERE ID = 1");
            _store.Load();
            _store.Exec("UPDATE Tax SET Percentage = 0 WHERE ID = 1");
            using (var user = new UserDriver())
            {
                frmMaster master = _store.Master;
                Form list = OpenItem(master, "INVOICE_1");
                Assert.IsType<frmInvoiceList>(list);
                object tax = null;
                // Runs when RecAdd opens the invoice card. It fills the supplier, adds one charge,
                // closes a second charge card unsaved, and saves.
                user.On<frmInvoiceCard>(card =>
                {
                    UserDriver.Enter(card, "txtSupplier", "S1");
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)card.Controls.Find("ultraTC", true)[0];
                    tabs.SelectedTab = tabs.Tabs["IT"];
                    Application.DoEvents();
                    // A new line's card offers Save; closed without it, it adds no line.
                    user.On<frmInvoiceItemCard>(line => { Assert.True(UserDriver.Tool(line, "SAVE1").Available); UserDriver.Click(line, "CLOSE"); });
                    UserDriver.Press(card, "cmdItemAdd");
                    tabs.SelectedTab = tabs.Tabs["CH"];
                    user.On<frmInvoiceChargeCard>(charge =>
                    {
                        UserDriver.Enter(charge, "txtDescription", "Pallet");
                        UserDriver.Enter(charge, "numQuantity", 1d);
                        UserDriver.Enter(charge, "numUnitCost", 1m);
                        // One unit at cost 1 with tax ST at 8 % gives a tax of 1 × 1 × 0.08 =
                        // 0.08.
                        UserDriver.Enter(charge, "cmbItemTax", "ST");
                        UserDriver.Click(charge, "SAVE1");
                    });
                    UserDriver.Press(card, "cmdChargeAdd");
                    tax = ((Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)card.Controls.Find("numTax", true)[0]).Value;
                    // A second charge card is closed without Save, so the invoice keeps one entry.
                    user.On<frmInvoiceChargeCard>(charge => UserDriver.Click(charge, "CLOSE"));
                    UserDriver.Press(card, "cmdChargeAdd");
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecAdd");
                Assert.Null(user.Fault);
                Assert.Equal(0.08m, tax);
                // Only one invoice exists for supplier 1 here, so the query finds it.
                int id = Convert.ToInt32(_store.Scalar("SELECT ID FROM POD_Invoice WHERE SupplierID = 1"));
                Assert.Equal(1, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_InvoiceEntry WHERE InvoiceID = " + id)));
                Assert.Equal("Pallet", _store.Scalar("SELECT Description FROM POD_InvoiceEntry WHERE InvoiceID = " + id));

                // Edit opens the open invoice itself (the list opens it with Copy), not a blank one.
                string supplier = null;
                Select(list, id);
                // The card that Edit opens must show the saved supplier. Saving it again must not
                // add another invoice.
                user.On<frmInvoiceCard>(card =>
                {
                    supplier = card.Controls.Find("txtSupplier", true)[0].Text;
                    UserDriver.Click(card, "SAVE1");
                });
                UserDriver.Click(list, "RecEdit");
                Assert.Null(user.Fault);
                Assert.Equal("S1", supplier);
                Assert.Equal(1, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_Invoice")));

                // J41: Post, confirmed.
                Select(list, id);
                // OK confirms the single post question, which is the only message the driver
                // records in this test.
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(list, "POST");
                Assert.Null(user.Fault);
                Assert.Equal(new[] { "Post the invoice?" }, user.Messages.ToArray());
                Assert.Equal((int)InvoiceStatus.Posted, Convert.ToInt32(_store.Scalar("SELECT Status FROM POD_Invoice WHERE ID = " + id)));
            }
        }

        /// <summary>
        /// Runs Print, the receipts history and E-mail from the order list. Each window that opens
        /// is recorded and cancelled.
        /// </summary>
        [Fact]
        public void ListPrintsMailsAndShowsTheReceiptsOfTheSelectedOrder()
        {
            // A one-line order (2 of item 1) so that the list has a row for these tools to act on.
            boOrder bo = Global.BRule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.Purchase, false, false);
            bo.Current.SetSupplierCode("S1");
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(1, null, true, false, false);
            bo.Current.Items.Current.SetQuantity(2);
            bo.Current.Items.Save(true);
            bo.Save(true);

            using (var user = new UserDriver())
            {
                frmMaster master = _store.Master;
                Form list = OpenItem(master, "ORDER_1");
                Select(list, bo.Current.ID);
                // The list's grid is a private property of frmBaseList. Its active row is marked
                // selected, as a click on it does.
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseList).GetProperty("_listGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                grid.ActiveRow.Selected = true;

                // J17 print (preview), J21 receipts of the order, J18 e-mail to the supplier.
                var seen = new System.Collections.Generic.List<string>();
                foreach (string key in new[] { "PRINT", "HISTDEL", "EMAIL" })
                {
                    // The handler is registered again for each tool. It records the type name and
                    // caption of whatever form opens, then cancels it.
                    user.On<Form>(f => { seen.Add(f.GetType().Name + ": " + f.Text); f.DialogResult = DialogResult.Cancel; });
                    UserDriver.Click(list, key);
                }
                Assert.Null(user.Fault);
                // Each tool opened exactly one window, in the order the tools were clicked.
                Assert.Equal(new[] { "PreviewForm: Preview - Order", "frmReceiptList: Posted Receipts", "frmSendEmail: E-mail" }, seen.ToArray());
            }
        }

        /// <summary>
        /// Copies another order's lines into a new order through the Copy Order dialog and its
        /// order lookup.
        /// </summary>
        [Fact]
        public void OrderCardCopiesTheLinesOfAnotherOrder()
        {
            // The source order has one line: 7 of item 2.
            boOrder src = Global.BRule.Activator.CreateOrder();
            src.Init(PurchaseOrderType.Purchase, false, false);
            src.Current.SetSupplierCode("S1");
            src.Current.Items.Init(0);
            src.Current.Items.Current.SetItemID(2, null, true, false, false);
            src.Current.Items.Current.SetQuantity(7);
            src.Current.Items.Save(true);
            src.Save(true);
            // A completed order of the supplier, which the lookup of open orders leaves out.
            boOrder done = Global.BRule.Activator.CreateOrder();
            done.Init(PurchaseOrderType.Purchase, false, false);
            done.Current.SetSupplierCode("S1");
            // Saved without lines, then set to Complete directly in the database, so it is a
            // completed order of the same supplier.
            done.Save(false);
            _store.Exec("UPDATE POD_Order SET Status = " + (int)POAndTransferOrderStatus.Complete + " WHERE ID = " + done.Current.ID);

            using (var user = new UserDriver())
            using (var card = UserDriver.NewOrderCard("S1"))
            {
                int[] listed = null;
                // In the copy dialog, the lookup button beside the order number opens the order
                // list that the next handler drives. OK then copies the chosen order.
                user.On<frmOrderCopy>(copy =>
                {
                    // The order number's lookup offers the supplier's open orders.
                    copy.Controls.Find("txtOrderNo", true)[0].Controls.OfType<IButtonControl>().First().PerformClick();
                    UserDriver.Press(copy, "cmdOK");
                });
                // Records the IDs that the lookup lists, then picks the source order and confirms
                // it.
                user.On<frmOrderList>(list =>
                {
                    var cm = (CurrencyManager)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseList).GetField("_listMng", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
                    listed = ((System.Data.DataView)cm.List).Cast<System.Data.DataRowView>().Select(r => Convert.ToInt32(r["ID"])).ToArray();
                    Select(list, src.Current.ID);
                    UserDriver.Press(list, "cmdSelect");
                });
                UserDriver.Click(card, "FCOPYORDER");
                UserDriver.Click(card, "SAVE3");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Contains(src.Current.ID, listed);
                Assert.DoesNotContain(done.Current.ID, listed);
                // The new order holds the source's line of 7 for item 2.
                Assert.Equal(7d, Convert.ToDouble(_store.Scalar("SELECT Quantity FROM POD_OrderEntry WHERE EntryID = 2 AND OrderID = " + card.CBO.Current.ID)));
            }
        }

        /// <summary>
        /// Releases a transfer-out order from its list and ships it from the delivery card, which
        /// takes the quantity out of stock.
        /// </summary>
        [Fact]
        public void TransferOutListReleasesAndShipsAnOrder()
        {
            boOrder bo = Global.BRule.Activator.CreateOrder();
            // A transfer-out order needs no supplier. Its one line is 3 of item 1.
            bo.Init(PurchaseOrderType.TransferOut, false, false);
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(1, null, true, false, false);
            bo.Current.Items.Current.SetQuantity(3);
            bo.Current.Items.Save(true);
            bo.Save(true);
            int id = bo.Current.ID;
            // The stock is read first, because earlier tests in the shared database may have
            // changed it.
            double stock = Convert.ToDouble(_store.Scalar("SELECT Quantity FROM Item WHERE ID = 1"));

            using (var user = new UserDriver())
            {
                Form list = OpenItem(_store.Master, "Transfer_Out");
                Select(list, id);
                user.OnMessage(DialogResult.OK);
                UserDriver.Click(list, "STATUS");
                Select(list, id);
                user.On<frmOrderDelCard>(card =>
                {
                    // Yes confirms Select All, and No turns down printing on Commit.
                    user.OnMessage(DialogResult.Yes);
                    UserDriver.Click(card, "SELALL");
                    user.OnMessage(DialogResult.No);
                    UserDriver.Click(card, "COMMIT");
                });
                UserDriver.Click(list, "DELIVER");
                Assert.Null(user.Fault);
                // Shipping the 3 units lowers item 1's stock by exactly 3.
                Assert.Equal(stock - 3, Convert.ToDouble(_store.Scalar("SELECT Quantity FROM Item WHERE ID = 1")));
            }
        }

        /// <summary>
        /// Sets the discount rate of both lines of an order through the discount dialog.
        /// </summary>
        [Fact]
        public void DiscountDialogSetsTheRateOfEveryLine()
        {
            boOrder bo = Global.BRule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.Purchase, false, false);
            bo.Current.SetSupplierCode("S1");
            // Two lines, 1 each of items 1 and 2, so the dialog has more than one line to change.
            foreach (int item in new[] { 1, 2 })
            {
                bo.Current.Items.Init(0);
                bo.Current.Items.Current.SetItemID(item, null, true, false, false);
                bo.Current.Items.Current.SetQuantity(1);
                bo.Current.Items.Save(true);
            }
            bo.Save(true);

            using (var user = new UserDriver())
            using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, bo.Current.ID));
                card.Show();
                var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)card.Controls.Find("ultraTC", true)[0];
                tabs.SelectedTab = tabs.Tabs["IT"];
                Application.DoEvents();
                user.On<frmSetDisc>(disc =>
                {
                    ((Infragistics.Win.UltraWinEditors.UltraOptionSet)disc.Controls.Find("optDiscountType", true)[0]).CheckedIndex = 0;
                    ((Infragistics.Win.UltraWinEditors.UltraOptionSet)disc.Controls.Find("optSelection", true)[0]).CheckedIndex = 1;
                    ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)disc.Controls.Find("txtValue", true)[0]).Value = 10;
                    // The dialog is saved with option indexes 0 and 1 and a value of 10. Both
                    // lines must end up with a rate of 10.
                    UserDriver.Click(disc, "SAVE1");
                });
                UserDriver.Press(card, "cmddiscount");
                UserDriver.Click(card, "SAVE3");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Equal(2, Convert.ToInt32(_store.Scalar("SELECT COUNT(*) FROM POD_OrderEntry WHERE LineDiscRate = 10 AND OrderID = " + bo.Current.ID)));
            }
        }

        /// <summary>
        /// Adds an item with the quick-scan dialog after an unknown code is rejected.
        /// </summary>
        [Fact]
        public void QuickScanAddsTheScannedItemToTheOrder()
        {
            using (var user = new UserDriver())
            using (var card = UserDriver.NewOrderCard("S1"))
            {
                var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)card.Controls.Find("ultraTC", true)[0];
                tabs.SelectedTab = tabs.Tabs["IT"];
                Application.DoEvents();
                string unknown = null;
                user.On<frmOrderQuickScan>(scan =>
                {
                    // An unknown code is marked as such and adds nothing.
                    UserDriver.Enter(scan, "txtCode", "9999");
                    UserDriver.Press(scan, "cmdAccept");
                    // The dialog's private ErrorProvider is read by reflection. The error text set
                    // on the code field is expected to name the unknown code.
                    var error = (ErrorProvider)typeof(frmOrderQuickScan).GetField("errPRV", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scan);
                    unknown = error.GetError(scan.Controls.Find("txtCode", true)[0]);
                    UserDriver.Enter(scan, "txtCode", "A1");
                    UserDriver.Enter(scan, "numQuantity", 2m);
                    UserDriver.Press(scan, "cmdAccept");
                    // Setting DialogResult closes the modal dialog, so control returns to the
                    // card.
                    scan.DialogResult = DialogResult.OK;
                });
                UserDriver.Press(card, "cmdItemScan");
                UserDriver.Click(card, "SAVE3");
                Assert.Null(user.Fault);
                Assert.Empty(user.Messages);
                Assert.Contains("9999", unknown);
                // Only the accepted A1 scan became a line, with quantity 2.
                Assert.Equal(1, card.CBO.Current.Items.Count);
                Assert.Equal(2d, Convert.ToDouble(_store.Scalar("SELECT Quantity FROM POD_OrderEntry WHERE EntryID = 1 AND OrderID = " + card.CBO.Current.ID)));
            }
        }

        /// <summary>
        /// Exports an order's lines to a CSV file through the export dialog.
        /// </summary>
        [Fact]
        public void OrderLinesAreExportedToAFile()
        {
            boOrder bo = Global.BRule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.Purchase, false, false);
            bo.Current.SetSupplierCode("S1");
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(2, null, true, false, false);
            bo.Current.Items.Current.SetQuantity(6);
            bo.Current.Items.Save(true);
            bo.Save(true);
            // A unique file name in the temp folder, so runs cannot collide. The file is deleted
            // at the end.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "order-" + Guid.NewGuid().ToString("N") + ".csv");

            using (var user = new UserDriver())
            using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, bo.Current.ID));
                card.Show();
                var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)card.Controls.Find("ultraTC", true)[0];
                tabs.SelectedTab = tabs.Tabs["IT"];
                Application.DoEvents();
                // Handles whatever form opens next: the export dialog. It sets the file name and
                // presses OK.
                user.On<Form>(dlg =>
                {
                    dlg.Controls.Find("txtFileName", true)[0].Text = file;
                    UserDriver.Press(dlg, "cmdOK");
                });
                UserDriver.Press(card, "cmdExportItems");
                Assert.Null(user.Fault);
                // The single message reports one item exported to that exact file.
                Assert.Equal(new[] { "Exported 1 Items into file " + file + "." }, user.Messages.ToArray());
                // The exported file contains the line's item code, B1.
                Assert.Contains("B1", System.IO.File.ReadAllText(file));
                System.IO.File.Delete(file);
            }
        }
    }
}
