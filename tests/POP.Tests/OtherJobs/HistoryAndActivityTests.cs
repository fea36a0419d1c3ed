/*
 * Drives the main window against the class's shared database fixture to exercise the history lists
 * and the periodic import and export jobs. Each test seeds rows with raw SQL through main.Execute
 * and queues handlers with Then, one for each form the next click opens, in the order they are
 * chained. It then clicks an explorer item and checks four things: main.Unexpected stays empty,
 * the grids hold the expected rows, the cards show the expected fields, and the tables or the
 * exported file hold the expected data. The handlers must be queued before the click that opens
 * their forms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using MELDADEX.POP;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.OtherJobs
{
    /// <summary>§D "History" and §F "Periodic Activities" of the explorer bar (J49–J58, J92, J93).</summary>
    public class HistoryAndActivityTests : IClassFixture<StoreServer>
    {
        /// <summary>
        /// xUnit builds one StoreServer per test class and hands the same instance to every test's
        /// constructor, so all tests here share its database.
        /// </summary>
        private readonly StoreServer _server;

        public HistoryAndActivityTests(StoreServer server)
        {
            _server = server;
        }

        /// <summary>A closed host purchase order of 5 apples at 2, placed today.</summary>
        private static void HostOrder(MainWindow main, string number)
        {
            // Codes are built from number so repeated calls add distinct suppliers and items. The
            // MAX(ID) subqueries below then pick the rows just inserted, which relies on IDs
            // growing and nothing else inserting in between.
            main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('S" + number + "', 'Supplier " + number + "')");
            main.Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost) VALUES ('A" + number + "', 'Apple', 10, 2)");
            main.Execute("INSERT INTO PurchaseOrder (PONumber, POType, Status, StoreID, SupplierID, DateCreated) VALUES ('" + number + "', 0, 2, 1, "
                + "(SELECT MAX(ID) FROM Supplier), GETDATE())");
            // One line of 5 apples at price 2, so the imported order's entries must sum to
            // quantity 5.
            main.Execute("INSERT INTO PurchaseOrderEntry (PurchaseOrderID, ItemID, ItemDescription, QuantityOrdered, Price) VALUES "
                + "((SELECT MAX(ID) FROM PurchaseOrder), (SELECT MAX(ID) FROM Item), 'Apple', 5, 2)");
        }

        /// <summary>Runs "Rms Order Import" with closed orders included; returns the message it ends with.</summary>
        private static string Import(MainWindow main)
        {
            // Stays null when no message box follows the dialog, because the second handler then
            // never runs; the second import in the first test relies on this.
            string message = null;
            main.Then(f =>
            {
                // Ticking this box is what lets the closed host order be imported at all.
                MainWindow.Find<UltraCheckEditor>(f, "chkOrderStatus").Checked = true;
                MainWindow.Find<UltraButton>(f, "cmdOK").PerformClick();
            }).Then(box =>
            {
                message = MainWindow.Describe(box);
                box.Close();
            });
            // The handlers above are already queued, so they receive the dialog and then the
            // message box this click opens.
            main.ClickItem("ACT", "RMSORDER");
            return message;
        }

        [Fact]
        public void RmsOrderImportTakesTheHostsClosedOrderOnce()
        {
            using (var main = new MainWindow(_server))
            {
                // The order number is unique to this test, so counting by Number is not affected
                // by other tests' rows in the shared database.
                HostOrder(main, "7001");
                string message = Import(main);

                Assert.Empty(main.Unexpected);
                // A loose check that the closing message reports the count of one imported order.
                Assert.Contains("1", message);
                Assert.Equal(1, Convert.ToInt32(main.Scalar("SELECT COUNT(*) FROM POD_Order WHERE Number = '7001'")));
                Assert.Equal(5.0, Convert.ToDouble(main.Scalar("SELECT SUM(E.Quantity) FROM POD_OrderEntry E JOIN POD_Order O ON O.ID = E.OrderID WHERE O.Number = '7001'")));

                // A second run finds nothing new and leaves the dialog without a count.
                Assert.Null(Import(main));
                // Still one row: the rerun skips an order it has already taken instead of adding
                // it again.
                Assert.Equal(1, Convert.ToInt32(main.Scalar("SELECT COUNT(*) FROM POD_Order WHERE Number = '7001'")));
            }
        }

        [Fact]
        public void PurchaseOrderHistoryListsTheCompletedOrder()
        {
            using (var main = new MainWindow(_server))
            {
                HostOrder(main, "7002");
                // Importing is what copies the host order into POD_Order, where the history list
                // reads it from.
                Import(main);
                main.ClickItem("HIST", "HIST_1");
                // The list opens as an MDI child rather than modally, so it is read straight from
                // the master form instead of through a Then handler.
                var list = Assert.IsType<frmOrderList>(main.Master.ActiveMdiChild);
                var grid = MainWindow.Find<UltraGrid>(list, "ultraGrid");

                Assert.Empty(main.Unexpected);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("7002", Convert.ToString(grid.Rows[0].Cells["Number"].Value));

                // Edit opens the order's card with its line.
                string card = null;
                int lines = -1;
                // The handler captures the card's type, caption, description and line count before
                // closing it, so the asserts run on plain values.
                main.Then(f =>
                {
                    card = f.GetType().Name + " " + f.Text + " " + MainWindow.Describe(f);
                    lines = MainWindow.Find<UltraGrid>(f, "ugItem").Rows.Count;
                    f.Close();
                });
                grid.ActiveRow = grid.Rows[0];
                MainWindow.Tool(list, "RecEdit").PerformClick();
                // Pumps pending messages so the card's handler has run before the asserts; if it
                // never ran, card stays null and lines stays -1.
                Application.DoEvents();
                // Joining the unexpected entries into the assert message shows what went wrong
                // when the check fails.
                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.True(card != null && card.StartsWith("frmOrderCard"), card);
                // One grid line, matching the single entry that HostOrder inserted.
                Assert.Equal(1, lines);
                // The history list keeps its tools after the card closes: no Add, Delete or Copy.
                Assert.False(new[] { "RecAdd", "RecDel", "RecCopy" }.Any(k => MainWindow.Tool(list, k).Available));
            }
        }

        /// <summary>A posted invoice (posted today) and an invoice not posted yet.</summary>
        private static void Invoices(MainWindow main)
        {
            // Clearing the table first leaves exactly these two invoices, which the history count
            // and the export count both depend on.
            main.Execute("DELETE FROM POD_Invoice");
            main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('SI', 'Invoicing Supplier')");
            // INV1 gets a DatePosted and Status 1. Its total of 120 and tax of 20 are the values
            // the export test expects to see as 120.00 and 20.00.
            main.Execute("INSERT INTO POD_Invoice (Number, Status, SupplierID, SupplierInvNo, TotalAmount, TotalTax, DatePosted, DateCreated) VALUES "
                + "('INV1', 1, (SELECT MAX(ID) FROM Supplier), 'S-100', 120, 20, GETDATE(), GETDATE())");
            // INV2 has no DatePosted, and it is the invoice the history list and the export must
            // both leave out.
            main.Execute("INSERT INTO POD_Invoice (Number, Status, SupplierID, SupplierInvNo, TotalAmount, DateCreated) VALUES "
                + "('INV2', 0, (SELECT MAX(ID) FROM Supplier), 'S-101', 50, GETDATE())");
        }

        [Fact]
        public void PostedReceiptsAndInvoicesOpenTheirHistoryLists()
        {
            using (var main = new MainWindow(_server))
            {
                Invoices(main);
                // Clearing receipts makes the grid's count exactly the three inserted below.
                main.Execute("DELETE FROM POD_Receipt");
                // The supplier order number SO-77 is set on the order, and the receipt card is
                // expected to show it.
                main.Execute("INSERT INTO POD_Order (Number, DocType, Status, SupplierID, SupplierDocNo) VALUES ('PO-R1', 0, 3, (SELECT MAX(ID) FROM Supplier), 'SO-77')");
                // RC2 and RC3 are inserted before RC1, so RC1 coming first in the grid shows that
                // the list does not follow insertion order.
                foreach (string l_Number in new[] { "RC2", "RC3" })
                    main.Execute("INSERT INTO POD_Receipt (OrderID, Number, DocType, Status, SupplierID, DatePosted, StoreID) VALUES "
                        + "((SELECT MAX(ID) FROM POD_Order), '" + l_Number + "', 0, 1, (SELECT MAX(ID) FROM Supplier), GETDATE(), 1)");
                main.Execute("INSERT INTO POD_Receipt (OrderID, Number, DocType, Status, SupplierID, SupplierDelNo, DatePosted, StoreID) VALUES "
                    + "((SELECT MAX(ID) FROM POD_Order), 'RC1', 0, 1, (SELECT MAX(ID) FROM Supplier), 'D-55', GETDATE(), 1)");
                main.ClickItem("HIST", "HIST_RCPT");
                var receipts = Assert.IsType<frmReceiptList>(main.Master.ActiveMdiChild);
                var receiptGrid = MainWindow.Find<UltraGrid>(receipts, "ultraGrid");
                Assert.Equal(3, receiptGrid.Rows.Count);
                Assert.Equal("RC1", Convert.ToString(receiptGrid.Rows[0].Cells["Number"].Value));

                // Edit opens the posted receipt's card with its lines and the order's supplier order number.
                main.Execute("INSERT INTO POD_ReceiptEntry (ReceiptID, OrderID, OrderEntryID, LineNumber, EntryType, EntryID, Description, Comment, UOMID, Quantity, "
                    + "QtyInvoiced, UnitCost, LineDiscRate, BIDPrice, Correction, ItemTaxID, TaxRate) VALUES ((SELECT MAX(ID) FROM POD_Receipt), "
                    + "(SELECT MAX(ID) FROM POD_Order), 0, 1, 0, 0, 'Received pears', '', 0, 4, 0, 3, 0, 0, 0, 0, 0)");
                // The entry above goes to MAX(ID), which is RC1, the last receipt inserted; 4 at a
                // unit cost of 3 gives ExtendedCost 12. moved starts empty and gains a space and a
                // number for each step.
                string seen = null, moved = "";
                main.Then(f =>
                {
                    var lines = MainWindow.Find<UltraGrid>(f, "ugItem");
                    seen = f.GetType().Name + " " + lines.Rows.Count + " " + string.Join(",", lines.Rows.Cast<UltraGridRow>()
                        .Select(r => r.Cells["Description"].Value + "=" + Convert.ToDouble(r.Cells["ExtendedCost"].Value)))
                        + " " + MainWindow.Find<Control>(f, "txtSupplierDocNo").Text;
                    // First/Previous/Next/Last move the card through the list's receipts.
                    foreach (string l_Tool in new[] { "NEXT", "LAST", "PREV", "FIRST" })
                    {
                        // The last word of the caption is the current receipt number. Starting at
                        // RC1, NEXT gives RC2, LAST gives RC3, PREV gives RC2 and FIRST gives RC1.
                        MainWindow.Tool(f, l_Tool).PerformClick();
                        moved += " " + f.Text.Split(' ').Last();
                    }
                    f.Close();
                });
                // Selecting RC1 makes the card start on the grid's first row, which the navigation
                // trace assumes.
                receiptGrid.ActiveRow = receiptGrid.Rows[0];
                MainWindow.Tool(receipts, "RecEdit").PerformClick();
                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                // Expected: the card type, one line, "Received pears=12", and SO-77 taken from the
                // order and not from the receipt.
                Assert.Equal("frmReceiptCard 1 Received pears=12 SO-77", seen);
                Assert.Equal(" RC2 RC3 RC2 RC1", moved);

                main.ClickItem("HIST", "HIST_INV");
                var list = Assert.IsType<frmInvoiceList>(main.Master.ActiveMdiChild);
                var grid = MainWindow.Find<UltraGrid>(list, "ultraGrid");

                Assert.Empty(main.Unexpected);
                // Only INV1 is listed; INV2, which has no DatePosted, is left out.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("INV1", Convert.ToString(grid.Rows[0].Cells["Number"].Value));

                // Edit opens the posted invoice's card.
                string card = null;
                main.Then(f =>
                {
                    // Keeps only the control texts containing S-100, which proves the card shows
                    // the supplier's invoice number.
                    card = f.GetType().Name + " " + MainWindow.Describe(f) + " " + string.Join(",", MainWindow.All(f).Select(c => c.Text).Where(t => t.Contains("S-100")));
                    f.Close();
                });
                grid.ActiveRow = grid.Rows[0];
                MainWindow.Tool(list, "RecEdit").PerformClick();
                Application.DoEvents();
                Form open = main.Master.ActiveMdiChild;
                // If the handler never captured the card, it was opened as an MDI child, so the
                // same check is built from the active child instead.
                card = card ?? open.GetType().Name + " " + string.Join(",", MainWindow.All(open).Select(c => c.Text).Where(t => t.Contains("S-100")));
                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.True(card.StartsWith("frmInvoiceCard") && card.Contains("S-100"), card);
            }
        }

        [Fact]
        public void ExportToAccountsWritesThePostedInvoicesOfThePeriod()
        {
            using (var main = new MainWindow(_server))
            {
                Invoices(main);
                // GetTempFileName creates an empty file, so the path already exists when it is
                // typed into the dialog.
                string file = System.IO.Path.GetTempFileName();
                string message = null;
                main.Then(f =>
                {
                    MainWindow.Find<UltraTextEditor>(f, "txtFile").Text = file;
                    MainWindow.Find<UltraButton>(f, "cmdOK").PerformClick();
                }).Then(box =>
                {
                    message = MainWindow.Describe(box);
                    box.Close();
                });
                main.ClickItem("ACT", "ACCEXPORT");

                Assert.Empty(main.Unexpected);
                // Only the posted invoice counts, so the message starts with "1 invoices".
                Assert.StartsWith("1 invoices", message);
                string[] lines = System.IO.File.ReadAllLines(file);
                // The file is removed before the asserts so a failing check does not leave it
                // behind.
                System.IO.File.Delete(file);
                // Two lines: the first is not checked, and the second is the single invoice row.
                Assert.Equal(2, lines.Length);
                // Fields are quoted and amounts have two decimals, with an empty field between
                // S-100 and 120.00. The trailing comma leaves the remaining fields unchecked.
                Assert.StartsWith("\"INV1\",\"SI\",\"Invoicing Supplier\",\"S-100\",,120.00,20.00,", lines[1]);
            }
        }
    }
}
