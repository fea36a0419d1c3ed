/*
 * Prints every report of the main window's report tree except the custom ones to a file, and
 * checks that each row its query finds appears in the printout. For each key, the accept handler
 * is registered before the node is clicked, and a new output file must appear. The broker then
 * makes the same report object, which fetches the data again. Every printed text column of that
 * data must appear among the last printout's texts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.POP;
using MELDADEX.POP.RP;
using POP.Tests.Db;
using POP.Tests.OtherJobs;
using Xunit;

namespace POP.Tests.ReportJobs
{
    /// <summary>§I: the reports of the main window's report tree (J100).</summary>
    public class ReportTreeJobsTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public ReportTreeJobsTests(StoreServer server)
        {
            _server = server;
        }

        [Fact]
        public void EveryReportOfTheTreePrintsTheRowsItsQueryFindsToTheChosenFile()
        {
            using (var main = new MainWindow(_server))
            {
                ReportStore.Seed(main);
                main.ClickTool("PrintSet1");
                // Only nodes with a data key are reports; CUSTOM opens the custom report list
                // instead.
                var reports = ReportStore.Nodes(main.Master).Where(n => n.DataKey != null && n.Key != "CUSTOM").Select(n => n.Key).ToArray();
                // The expected order is the tree's own, depth-first.
                Assert.Equal(new[] { "PO_LIST", "PO_OPEN", "RC_LIST", "IN_LIST", "SUP_LIST", "ITEM_REORDER", "ITEM_MOVE" }, reports);

                var printed = new System.Collections.Generic.Dictionary<string, string[]>();
                foreach (string key in reports)
                {
                    // A new path after the click shows this report wrote a file of its own.
                    string before = Global.Report.LastOutputFile;
                    // Accepts the form that the node click opens.
                    main.Then(f => f.AcceptButton.PerformClick());
                    ReportStore.ClickNode(main.Master, key);
                    Assert.True(main.Unexpected.Count == 0, key + ": " + string.Join("|", main.Unexpected));
                    Assert.True(Global.Report.LastOutputFile != before && File.Exists(Global.Report.LastOutputFile), key);

                    // Each row the report's query finds shows its texts in the file.
                    roBase rep = Global.Report.Broker.Create(key);
                    Assert.True(rep.GetData(), key);
                    string[] texts = ReportStore.Texts();
                    printed[key] = texts;
                    foreach (DataRow row in rep.Data.Rows)
                        foreach (roColumn col in rep.Columns.Where(c => c.Printed && c.DataType == typeof(string)))
                            if (row[col.Name] != DBNull.Value)
                                Assert.True(texts.Contains((string)row[col.Name]), key + " lacks " + row[col.Name]);
                }
                // An order's amount is its total: 12 × 1.50 + 500 × 0.20.
                Assert.True(printed["PO_LIST"].Any(t => t.StartsWith("118")), string.Join("|", printed["PO_LIST"]));
                // ITEM_MOVE must list the movements of the received order RP-REC.
                Assert.Contains("RP-REC", printed["ITEM_MOVE"]);
            }
        }
    }
}
