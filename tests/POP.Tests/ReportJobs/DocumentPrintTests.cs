using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELDADEX.POP;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.Db;
using POP.Tests.OtherJobs;
using Xunit;

namespace POP.Tests.ReportJobs
{
    /// <summary>
    /// Printing orders (J17), invoices (J42) and receipts (J52) from their lists and cards, to the
    /// file output: the printout shows the document's lines.
    /// </summary>
    public class DocumentPrintTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public DocumentPrintTests(StoreServer server)
        {
            _server = server;
        }

        /// <summary>Opens a list of the main window, makes the row of the record current and selects it.</summary>
        private static Form OpenList(MainWindow main, string group, string key, int id)
        {
            main.ClickItem(group, key);
            Form list = main.Master.ActiveMdiChild;
            MainWindow.Tool(list, "Refresh").PerformClick();
            Application.DoEvents();
            var cm = (CurrencyManager)typeof(frmBaseList).GetField("_listMng", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            var rows = ((DataView)cm.List).Cast<DataRowView>().ToList();
            cm.Position = rows.FindIndex(r => Convert.ToInt32(r["ID"]) == id);
            Assert.True(cm.Position >= 0, key);
            Application.DoEvents();
            var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(frmBaseList).GetProperty("_listGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
            grid.ActiveRow.Selected = true;
            return list;
        }

        /// <summary>
        /// Prints the record from its list, then from its card (opened from the list's Edit tool,
        /// or by <paramref name="openCard"/>), and gives the texts of both printouts.
        /// </summary>
        private static string[][] PrintFromListAndCard(MainWindow main, string group, string key, int id, Action openCard = null)
        {
            main.ClickTool("PrintSet1");
            Form list = OpenList(main, group, key, id);
            var before = Global.Report.LastDocument;
            MainWindow.Tool(list, "PRINT").PerformClick();
            Application.DoEvents();
            Assert.NotSame(before, Global.Report.LastDocument);
            string[] fromList = ReportStore.Texts();

            string[] fromCard = null;
            main.Then(card =>
            {
                var previous = Global.Report.LastDocument;
                MainWindow.Tool(card, "PRINT").PerformClick();
                if (previous != Global.Report.LastDocument) fromCard = ReportStore.Texts();
                card.Close();
            });
            if (openCard != null) openCard();
            else MainWindow.Tool(list, "RecEdit").PerformClick();
            Application.DoEvents();
            Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
            Assert.NotNull(fromCard);
            return new[] { fromList, fromCard };
        }

        [Fact]
        public void OrderPrintedFromItsListAndCardShowsItsLines()
        {
            using (var main = new MainWindow(_server))
            {
                ReportStore.Seed(main);
                int open = Convert.ToInt32(main.Scalar("SELECT ID FROM POD_Order WHERE Number = 'RP-OPEN'"));

                foreach (string[] texts in PrintFromListAndCard(main, "ORDER", "ORDER_1", open))
                {
                    Assert.Contains("RP-OPEN", texts);
                    Assert.Contains("RHAM", texts);
                    Assert.Contains("Report nails", texts);
                    Assert.DoesNotContain("RLOW", texts);
                }

                // Two orders selected in the list print one after the other, each with its lines.
                Form list = main.Master.ActiveMdiChild;
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(frmBaseList).GetProperty("_listGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                foreach (var row in grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>())
                    row.Selected = true;
                MainWindow.Tool(list, "PRINT").PerformClick();
                Application.DoEvents();
                var printed = ReportStore.Texts().ToList();
                int open1 = printed.IndexOf("RP-OPEN"), glue = printed.IndexOf("RP-GLUE"), ham = printed.IndexOf("RHAM"), low = printed.IndexOf("RLOW");
                // Each order's line follows its number, on the same side of the other order's number.
                Assert.True(open1 < ham && glue < low && (ham < glue) == (open1 < glue) && (low < open1) == (glue < open1), string.Join("|", printed));
                // Each with its total: 12 × 1.50 + 500 × 0.20.
                Assert.Contains(printed, t => t.StartsWith("118"));
            }
        }

        [Fact]
        public void InvoicePrintedFromItsListAndCardShowsItsLines()
        {
            using (var main = new MainWindow(_server))
            {
                ReportStore.Seed(main);
                int id = Convert.ToInt32(main.Scalar("SELECT ID FROM POD_Invoice WHERE Number = 'RP-INV'"));
                // Its line at 1.50 under the item tax ST, saved with a tax of 0.62 entered on its tax card.
                main.Execute("UPDATE POD_InvoiceEntry SET UnitCost = 1.5, ItemTaxID = 1 WHERE InvoiceID = " + id);
                main.Execute("UPDATE POD_Invoice SET TotalTax = 0.62 WHERE ID = " + id);

                // The open invoice list's Edit opens a new copy of the invoice: its card is opened
                // as the invoice lines of a receipt open it (J54, J103).
                foreach (string[] texts in PrintFromListAndCard(main, "ORDER", "INVOICE_1", id, () => Global.FormCard.Invoice(id)))
                {
                    Assert.Contains("RP-INV", texts);
                    Assert.Contains("Report hammer", texts);
                    // Its tax and the total its card shows: 3 × 1.50 + 0.62.
                    Assert.Contains("0.62", texts);
                    Assert.Contains("5.12", texts);
                }
            }
        }

        [Fact]
        public void ReceiptPrintedFromItsListAndCardShowsTheLinesReceived()
        {
            using (var main = new MainWindow(_server))
            {
                ReportStore.Seed(main);
                int id = Convert.ToInt32(main.Scalar("SELECT ID FROM POD_Receipt"));

                foreach (string[] texts in PrintFromListAndCard(main, "HIST", "HIST_RCPT", id))
                {
                    Assert.Contains("RHAM", texts);
                    Assert.Contains("Report nails", texts);
                }
            }
        }
    }
}
