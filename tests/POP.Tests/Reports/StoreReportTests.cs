/*
 * Runs the item movement history report through a store report Session on the shared
 * ReportFixture's database, and previews a custom report file that is built in code. The Session
 * opens its connection before its ReportTrigger is used. The history test also prepares the
 * commands and sets an export file so that the report is written to disk. The custom report test
 * saves a template and a filter file under the fixture's folder with the same base name, and the
 * preview applies those filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.DB;
using MELDADEX.SR.Rules;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Rendering;
using Xunit;

namespace POP.Tests.Reports
{
    /// <summary>
    /// J28/J104: the item movement history report the order and item forms open through the
    /// store report session, and J101: viewing a custom report file.
    /// </summary>
    public class StoreReportTests : IClassFixture<ReportFixture>
    {
        private readonly ReportFixture _db;

        public StoreReportTests(ReportFixture db)
        {
            _db = db;
        }

        [Fact]
        public void ItemMovementHistoryShowsTheItemsReceiptsSinceTheStartOfTheMonth()
        {
            // An older movement of the item, before the month the report is asked from.
            using (var cn = new SqlConnection(_db.Session.ConnectionString))
            using (var cmd = new SqlCommand("INSERT INTO POH_ItemMovement (ItemID, Type, [Date], Quantity, PONumber) VALUES (1, 0, @Old, 5, 'PO-OLD')", cn))
            {
                // The movement is dated in the previous year, so it falls before the start of the
                // current month whenever the test runs and must be left out.
                cmd.Parameters.AddWithValue("@Old", new DateTime(DateTime.Today.Year - 1, 1, 3));
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            // Receiving an order logs its items' movements.
            _db.Receive(_db.NewOrder("PO-IMH"));
            Session session = Session.Create();
            session.Database.OpenConnection(_db.Session.ConnectionString);
            session.Command.PrepareCommands();
            // The test expects the report to be written to ExportFile; the folder is created in
            // case nothing has made it yet.
            session.ReportTrigger.ExportFile = Path.Combine(_db.Folder, "imh.pdf");
            Directory.CreateDirectory(_db.Folder);

            // As the order card asks for it.
            session.ReportTrigger.SetReportType("IMH");
            // The date is built as month/1/year, the first of the current month (for example 5/1
            // and then the year in May), and the lookup code keeps NAIL10 from the same receipt
            // out of the report.
            bool shown = session.ReportTrigger.TriggerReport("IMH", new Dictionary<string, string>
            {
                { "Date;DateTransferred ", string.Join("/", DateTime.Now.Month, 1, DateTime.Now.Year) }, { "Cashier Inactive;Inactive", "0" }, { "ItemLookupCode;ItemLookupCode", "HAM100" }
            });

            Assert.True(shown);
            // One row remains: the PO-IMH receipt of 12 HAM100, with PO-OLD excluded because it
            // falls before the month start.
            DataRow row = Assert.Single(session.ReportTrigger.LastData.Rows.Cast<DataRow>());
            Assert.Equal("PO-IMH", row["PONumber"]);
            Assert.Equal(12d, Convert.ToDouble(row["Quantity"]));
            Assert.True(File.Exists(session.ReportTrigger.ExportFile));
        }

        [Fact]
        public void UnknownStoreReportIsNotRun()
        {
            Session session = Session.Create();
            session.Database.OpenConnection(_db.Session.ConnectionString);

            // An unknown key fails at both steps, and TriggerReport with null options returns
            // false rather than throwing.
            Assert.False(session.ReportTrigger.SetReportType("NOPE"));
            Assert.False(session.ReportTrigger.TriggerReport("NOPE", null));
        }

        [Fact]
        public void CustomReportFileShowsTheRowsOfItsQueryThatPassItsSavedFilters()
        {
            // A custom report as the custom reports dialog creates it: the query kept as a
            // parameter default and a data band over "DataSource1" (here with a detail designed).
            var doc = new Document { Name = "doc1", IsTemplate = true };
            var page = new Page { Name = "page1" };
            doc.Pages.Add(page);
            doc.Parameters.Add(new Parameter { DefaultValue = "SELECT Code, City FROM Supplier" });
            var band = new DataBand { Name = "dataBand1", DataSource = "DataSource1" };
            // Sizes are set in centimetres and converted to internal units: an 18 by 1 cm band, an
            // 18 by 0.5 cm detail and a 5 by 0.5 cm text box.
            band.Size = new Vector(18, 1).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            var detail = new Detail { Name = "detail1" };
            detail.Size = new Vector(18, 0.5).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            var text = new PerpetuumSoft.Reporting.DOM.TextBox { Name = "code" };
            text.Size = new Vector(5, 0.5).ConvertUnits(Unit.Centimeter, Unit.InternalUnit);
            // Binds the text box's Value to the Code field of dataBand1's current row, so each row
            // prints its supplier code.
            text.DataBindings.Add(new ReportDataBinding("Value", "dataBand1[\"Code\"]"));
            detail.Controls.Add(text);
            band.Controls.Add(detail);
            page.Controls.Add(band);
            // The base name Nice suppliers is reused for the filter file below, which pairs the
            // two files.
            string file = Path.Combine(_db.Folder, "Custom", "Nice suppliers.rst");
            _db.Report.SaveTemplate(doc, file);

            // The filters as the custom report editor saves them.
            var city = new rrTableColumn("City", "City", rrTableColumnType.ptNormal);
            var filters = new rrFilterConditions();
            filters.Add(new rrFilterCondition(city, rrFilterComparisionOperator.EqualTo, "Nice"));
            _db.Report.FilterFolder = Path.Combine(_db.Folder, "ReportData");
            Directory.CreateDirectory(_db.Report.FilterFolder);
            new XElement("Filters", ObjectEncoder.ToString(filters)).Save(Path.Combine(_db.Report.FilterFolder, "Nice suppliers.xml"));

            _db.Report.PreviewReport(file);

            string[] texts = _db.Report.LastDocument.Pages.SelectMany(p => p.Items).OfType<RenderedText>().Select(t => t.Text).ToArray();
            // ACORN is in Nice and ACME is in Lyon, so the saved City filter keeps ACORN and drops
            // ACME.
            Assert.Contains("ACORN", texts);
            Assert.DoesNotContain("ACME", texts);
        }
    }
}
