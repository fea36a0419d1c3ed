/*
 * Exercises the report broker of the shared ReportFixture: it lists the report tree, creates
 * report objects by key, runs their queries with parameters and column filters, prints them to
 * PDF, follows hyperlinks, and sets options through the report dialog. Each test creates a new
 * report object from the broker and sets its parameters or filters. It then calls GetData, which
 * returns false when no row matches, before it reads Data or prints. The fixture's database and
 * report manager are shared by all tests in the class, so rows that one test inserts, such as the
 * PO_LIST orders, remain for the others.
 */
using System.IO;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.RP;
using MELDADEX.POP.RP.Object.Custom;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using PerpetuumSoft.Reporting.Rendering;
using Xunit;

namespace POP.Tests.Reports
{
    /// <summary>
    /// J100/J101: the report tree the main window shows, and printing its reports and custom
    /// reports from the store database.
    /// </summary>
    public class ReportTreeTests : IClassFixture<ReportFixture>
    {
        private readonly ReportFixture _db;

        public ReportTreeTests(ReportFixture db)
        {
            _db = db;
        }

        private static string[] Texts(RenderedDocument doc)
        {
            return doc.Pages.SelectMany(p => p.Items).OfType<RenderedText>().Select(t => t.Text).ToArray();
        }

        [Fact]
        public void TreeListsEachHeadingBeforeItsReportsAndEveryReportNodeCreatesAReport()
        {
            var items = _db.Report.Broker.List();

            // Take(i) limits the search to the nodes listed before index i, so a heading that is
            // listed after one of its reports fails the check.
            for (int i = 0; i < items.Length; i++)
                if (items[i].Parent != null)
                    Assert.Contains(items.Take(i), p => p.Key == items[i].Parent && p.EntryType == MenuTreeItemType.Folder);
            // CUSTOM and the GRP_ORDER heading both give null from Create, so CUSTOM is left out
            // here and checked on its own below.
            foreach (var item in items.Where(x => x.EntryType == MenuTreeItemType.EntryDropDown && x.Key != "CUSTOM"))
                Assert.NotNull(_db.Report.Broker.Create(item.Key));
            Assert.Contains(items, x => x.Key == "CUSTOM" && x.EntryType == MenuTreeItemType.EntryDropDown);
            Assert.Null(_db.Report.Broker.Create("GRP_ORDER"));
            Assert.Null(_db.Report.Broker.Create("CUSTOM"));
        }

        [Fact]
        public void EveryReportsQueryRunsOnTheStoreDatabase()
        {
            var keys = _db.Report.Broker.List().Where(x => x.EntryType == MenuTreeItemType.EntryDropDown && x.Key != "CUSTOM").Select(x => x.Key)
                .Concat(new[] { "BatchInfo", "CONFIG_PHY_INV" });

            foreach (string key in keys)
            {
                roBase rep = _db.Report.Broker.Create(key);
                // The result of GetData is ignored because a query with no rows returns false;
                // Data being set still shows that the query ran.
                rep.GetData();
                Assert.NotNull(rep.Data);
            }
        }

        [Fact]
        public void SupplierListPrintsTheSuppliersItsOptionSelects()
        {
            roBase rep = _db.Report.Broker.Create("SUP_LIST");
            // The test expects AC to select the codes that start with AC, ACME and then ACORN, and
            // to leave out BOLT.
            rep.Parameters.Single(p => p.Name == "@Code").Value = "AC";

            Assert.True(rep.GetData());
            rep.PrintOut();

            Assert.Equal(new[] { "ACME", "ACORN" }, rep.Data.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Code"]).ToArray());
            Assert.True(File.Exists(_db.Report.LastOutputFile));
            string[] texts = Texts(_db.Report.LastDocument);
            Assert.Contains("Acme Tools", texts);
            Assert.DoesNotContain("Bolt Brothers", texts);
        }

        [Fact]
        public void PrintingTheSameReportAgainKeepsTheEarlierPdf()
        {
            roBase rep = _db.Report.Broker.Create("SUP_LIST");
            Assert.True(rep.GetData());
            rep.PrintOut();
            string first = _db.Report.LastOutputFile;
            rep.PrintOut();

            // Each print is expected to get a new file name, so the first PDF is kept.
            Assert.NotEqual(first, _db.Report.LastOutputFile);
            Assert.True(File.Exists(first) && File.Exists(_db.Report.LastOutputFile));
        }

        [Fact]
        public void ColumnFiltersNarrowTheQuery()
        {
            roBase rep = _db.Report.Broker.Create("SUP_LIST");
            var name = (rrTableColumn)rep.TableView.Table.Columns["SupplierName"];
            var city = (rrTableColumn)rep.TableView.Table.Columns["City"];
            rep.Filters.Add(new rrFilterCondition(name, rrFilterComparisionOperator.Contains, "Foods"));
            // LogicalOr joins this condition to the previous one with OR: ACORN matches on Foods
            // in its name, BOLT matches on Metz, and ACME, which is in Lyon, matches neither.
            rep.Filters.Add(new rrFilterCondition(city, rrFilterComparisionOperator.EqualTo, "Metz") { LogicalOr = true });

            Assert.True(rep.GetData());

            Assert.Equal(new[] { "ACORN", "BOLT" }, rep.Data.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Code"]).ToArray());
        }

        [Fact]
        public void ReportWithoutRowsGivesNoData()
        {
            roBase rep = _db.Report.Broker.Create("SUP_LIST");
            rep.Parameters.Single(p => p.Name == "@Code").Value = "ZZZ";

            Assert.False(rep.GetData());
        }

        [Fact]
        public void OrderListTakesTheOrdersOfTheWholeLastDay()
        {
            using (var cn = new System.Data.SqlClient.SqlConnection(_db.Session.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO POD_Order (Number, SupplierID, OrderDate) VALUES ('R-1', 1, @d1), ('R-2', 2, @d2), ('R-3', 1, @d3)", cn))
            {
                cmd.Parameters.AddWithValue("@d1", new System.DateTime(2026, 3, 1));
                cmd.Parameters.AddWithValue("@d2", new System.DateTime(2026, 3, 31, 16, 30, 0));
                cmd.Parameters.AddWithValue("@d3", new System.DateTime(2026, 4, 1));
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            // R-1 is at midnight of the first day, R-2 is in the afternoon of the last day, and
            // R-3 is at the midnight after it; with DateTo at the last day's midnight, getting R-1
            // and R-2 but not R-3 shows that the range covers that whole day and no more.
            roBase rep = _db.Report.Broker.Create("PO_LIST");
            rep.Parameters.Single(p => p.Name == "@DateFrom").Value = new System.DateTime(2026, 3, 1);
            rep.Parameters.Single(p => p.Name == "@DateTo").Value = new System.DateTime(2026, 3, 31);

            Assert.True(rep.GetData());

            Assert.Equal(new[] { "R-1", "R-2" }, rep.Data.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Number"]).ToArray());
        }

        [Fact]
        public void SupplierCodeInTheReportLeadsToTheSuppliersCard()
        {
            roBase rep = _db.Report.Broker.Create("SUP_LIST");
            Assert.True(rep.GetData());
            string followed = null;
            // The handler records the link and marks it handled; it is removed in finally so that
            // later tests on the shared report manager don't run it.
            MELDADEX.RMSPOP.Common.HyperLinkEventHandler handler = (s, e) => { followed = e.HyperLink; e.Handled = true; };
            _db.Report.HyperLink += handler;
            try
            {
                Assert.True(_db.Report.FollowHyperLink(rep.LinkOf("ACORN")));
            }
            finally
            {
                _db.Report.HyperLink -= handler;
            }

            // ACORN is the fixture's second supplier, hence ID 2, while the City value Lyon
            // carries no link.
            Assert.Equal("SUPPLIER:2", followed);
            Assert.Null(rep.LinkOf("Lyon"));
        }

        [Fact]
        public void ItemsToReorderAreThoseAtOrBelowTheirReorderPoint()
        {
            roBase rep = _db.Report.Broker.Create("ITEM_REORDER");

            Assert.True(rep.GetData());

            // HAM100's 2 on hand is below its reorder point of 5, while NAIL10's 40 is above it.
            Assert.Equal(new[] { "HAM100" }, rep.Data.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["ItemLookupCode"]).ToArray());
        }

        [Fact]
        public void CustomReportFiltersTheColumnsOfItsQuery()
        {
            var rep = new roCustomReport(_db.Report, "customReport", " * From (select Code, City from Supplier)A", string.Empty);
            // The City column is taken from the columns that the custom report builds from its
            // query; EqualTo Nice leaves ACORN as the only row.
            var city = rep.TableView.Table.Columns.GetValueList().Cast<rrTableColumn>().Single(c => c.Name == "City");
            rep.Filters.Add(new rrFilterCondition(city, rrFilterComparisionOperator.EqualTo, "Nice"));

            Assert.True(rep.GetData());

            Assert.Equal("ACORN", rep.Data.Rows[0]["Code"]);
            Assert.Equal(1, rep.Data.Rows.Count);
        }
            [Fact]
        public void OptionsAndFiltersChosenInTheReportDialogSelectTheRows()
        {
            roBase rep = _db.Report.Broker.Create("SUP_LIST");
            using (var dialog = new frmReport())
            {
                Assert.True(dialog.Init(rep));
                var controls = All(dialog).ToList();
                // Single expects the dialog to hold exactly one TextBox and one DataGridView, and
                // it throws otherwise.
                controls.OfType<System.Windows.Forms.TextBox>().Single().Text = "AC";
                var grid = controls.OfType<System.Windows.Forms.DataGridView>().Single();
                // A filter row holds the column, the operator text, the value and an empty last
                // cell; AC together with City equal to Lyon leaves only ACME.
                grid.Rows.Add("City", "equal to", "Lyon", null);
                // Save writes the dialog's option and filters into the report object before the
                // dialog is disposed, and GetData then runs with them.
                dialog.Save(rep);
            }

            Assert.True(rep.GetData());

            Assert.Equal(new[] { "ACME" }, rep.Data.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Code"]).ToArray());
        }

        /// <summary>
        /// Walks the controls depth-first and gives each control before its own children, so
        /// controls nested inside containers are found too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                yield return child;
                foreach (var inner in All(child))
                    yield return inner;
            }
        }
    }
}
