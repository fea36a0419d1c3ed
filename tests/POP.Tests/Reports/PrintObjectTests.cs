/*
 * Each test builds a document through the shared fixture's session, copies it into the print
 * object DocMngt creates for its type, renders it with the fixture's report manager, and then
 * reads LastDocument, the document rendered last, so each check has to come straight after its own
 * print. One ReportFixture serves the whole class, so documents printed by earlier tests stay in
 * its database and folder.
 */
using System.IO;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.BO;
using PerpetuumSoft.Reporting.Rendering;
using Xunit;

namespace POP.Tests.Reports
{
    /// <summary>
    /// Printing a document from its card: the card copies it into its print object and hands that
    /// to Global.Report.PrintOut (or POFile for the e-mail to the supplier).
    /// </summary>
    public class PrintObjectTests : IClassFixture<ReportFixture>
    {
        private readonly ReportFixture _db;

        public PrintObjectTests(ReportFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// Joins the RenderedText strings of all pages in page and item order; other rendered items
        /// are dropped, so the checks see printed text only.
        /// </summary>
        private static string[] Texts(RenderedDocument doc)
        {
            return doc.Pages.SelectMany(p => p.Items).OfType<RenderedText>().Select(t => t.Text).ToArray();
        }

        [Fact]
        public void PrintedOrderShowsItsHeaderAndLines()
        {
            soOrder so = _db.BRule.DocMngt.CreateOrder();
            // PrintOut reads TemplateName and Storage from the print object, so the order is
            // copied in before printing.
            so.Copy(_db.NewOrder("PO-77"));

            _db.Report.PrintOut(so.TemplateName, so.Storage, null, _db.BRule);

            string[] texts = Texts(_db.Report.LastDocument);
            Assert.Contains("PO-77", texts);
            Assert.Contains("ACME", texts);
            Assert.Contains("HAM100", texts);
            Assert.Contains("Claw hammer", texts);
            Assert.Contains("NAIL10", texts);
            Assert.True(File.Exists(_db.Report.TemplateFile("Order")));
        }

        [Fact]
        public void OrderFileForTheSupplierIsAPdfNamedByTheOrderNumber()
        {
            soOrder so = _db.BRule.DocMngt.CreateOrder();
            so.Copy(_db.NewOrder("PO-78"));

            string file = _db.Report.POFile(so.TemplateName, so.Storage, null, "orders@acme.test", "Order", null, "PO-78", _db.BRule);

            Assert.EndsWith("PO-78.pdf", file);
            // A PDF file begins with %PDF, so its first four characters show that the returned
            // file is a PDF.
            Assert.StartsWith("%PDF", File.ReadAllText(file).Substring(0, 4));
            Assert.Contains("NAIL10", Texts(_db.Report.LastDocument));
        }

        [Fact]
        public void PrintedInvoiceShowsItsLines()
        {
            boInvoice invoice = _db.BRule.Activator.CreateInvoice();
            invoice.Init(InvoiceType.Invoice);
            invoice.Current.SetNumber("IN-5");
            invoice.Current.Items.Init(0);
            // The check below expects item ID 1 to print as Claw hammer, the first item the
            // fixture inserts.
            invoice.Current.Items.Current.SetItemID(1);
            invoice.Current.Items.Current.SetQuantity(3);
            invoice.Current.Items.Save();
            soInvoice so = _db.BRule.DocMngt.CreateInvoice(InvoiceType.Invoice);
            so.Copy(invoice);

            _db.Report.PrintOut(so.TemplateName, so.Storage, null, _db.BRule);

            string[] texts = Texts(_db.Report.LastDocument);
            Assert.Contains("IN-5", texts);
            Assert.Contains("Claw hammer", texts);
        }

        [Fact]
        public void PrintedReceiptShowsTheLinesReceived()
        {
            boOrder order = _db.NewOrder("PO-79");
            boReceipt receipt = _db.Receive(order);
            soReceipt so = _db.BRule.DocMngt.CreateReceipt(ReceiptType.Receipt);
            // The receipt print object takes both the order and its receipt; Receive has already
            // released and posted the order to produce that receipt.
            so.Copy(order, receipt);

            _db.Report.PrintOut(so.TemplateName, so.Storage, null, _db.BRule);

            string[] texts = Texts(_db.Report.LastDocument);
            Assert.Contains("HAM100", texts);
            Assert.Contains("NAIL10", texts);
        }
    }
}
