/*
 * Prints three list reports from the main window's report tree and double-clicks texts in each
 * preview, checking that every link opens the card of its record. For each report, one handler
 * accepts the first form and another works the viewer. The viewer handler registers a card handler
 * before each double-click, because the double-click opens the card while it waits. Each card
 * handler records the card's type and whether any control shows the clicked text, then closes the
 * card with its CLOSE tool. The receipt and supplier follow the same link twice, which checks that
 * a card opens again after it is closed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELDADEX.POP;
using PerpetuumSoft.Reporting.Preview;
using PerpetuumSoft.Reporting.Rendering;
using POP.Tests.Db;
using POP.Tests.OtherJobs;
using Xunit;

namespace POP.Tests.ReportJobs
{
    /// <summary>§I: a link of a previewed report opens the card of its record (J102).</summary>
    public class ReportLinkTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public ReportLinkTests(StoreServer server)
        {
            _server = server;
        }

        /// <summary>Double-clicks the text of the preview where it is drawn.</summary>
        private static void DoubleClick(ReportPreviewControl view, string text)
        {
            // Only the first page is searched; First throws if the text is not drawn there.
            RenderedText item = view.Document.Pages[0].Items.OfType<RenderedText>().First(t => t.Text == text);
            Point at;
            using (Graphics g = view.CreateGraphics())
                at = new Point((int)(10 + (item.X + item.Width / 2) * g.DpiX / 300D * view.Zoom), (int)(10 + (item.Y + item.Height / 2) * g.DpiY / 300D * view.Zoom));
            // The protected OnMouseDoubleClick is invoked directly with the left button, a click
            // count of 2 and that point.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 2, at.X, at.Y, 0) });
        }

        /// <summary>
        /// Two links of a preview in turn open their cards, each closed with its Close tool: two
        /// orders, then a receipt and a supplier twice.
        /// </summary>
        [Fact]
        public void LinksOfPreviewedReportsOpenTheOrderReceiptAndSupplierCards()
        {
            using (var main = new MainWindow(_server))
            {
                ReportStore.Seed(main);
                // The seed gives the receipt no number of its own, so the number is read from the
                // database.
                string receipt = (string)main.Scalar("SELECT Number FROM POD_Receipt");
                main.ClickTool("PrintSet3");
                var opened = new System.Collections.Generic.List<string>();
                foreach (var link in new[] { new { Report = "PO_LIST", Texts = new[] { "RP-OPEN", "RP-REC" } }, new { Report = "RC_LIST", Texts = new[] { receipt, receipt } }, new { Report = "SUP_LIST", Texts = new[] { "RPS", "RPS" } } })
                {
                    main.Then(f => f.AcceptButton.PerformClick())
                        .Then(viewer =>
                        {
                            foreach (string text in link.Texts)
                            {
                                main.Then(card =>
                                {
                                    opened.Add(card.GetType().Name + ":" + MainWindow.All(card).Any(c => c.Text == text));
                                    MainWindow.Tool(card, "CLOSE").PerformClick();
                                });
                                DoubleClick(MainWindow.All(viewer).OfType<ReportPreviewControl>().Single(), text);
                            }
                            viewer.Close();
                        });
                    ReportStore.ClickNode(main.Master, link.Report);
                    Assert.True(main.Unexpected.Count == 0, link.Report + ": " + string.Join("|", main.Unexpected));
                }
                // Six entries, two per report, in the order the links were followed.
                Assert.Equal(new[] { "frmOrderCard:True", "frmOrderCard:True", "frmReceiptCard:True", "frmReceiptCard:True", "frmSupplierCard:True", "frmSupplierCard:True" }, opened.ToArray());
            }
        }
    }
}
