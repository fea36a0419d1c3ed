/*
 * Runs the custom report screen through the application's main window against a shared store
 * server. Each test queues handlers with Then for the forms it expects to open in turn (report
 * list, report editor, filter, designer, confirmation box) and clicks the CUSTOM node last; the
 * queued handlers take the forms that open from there. Handlers write what they see into locals
 * and a log string, because the asserts run only after the whole chain ends, and the log serves as
 * the assert message. Report files sit in Reports/Custom under the base directory, named with a
 * random suffix per run and deleted at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.POP;
using POP.Tests.Db;
using POP.Tests.OrderJobs;
using POP.Tests.OtherJobs;
using Xunit;

namespace POP.Tests.ReportJobs
{
    /// <summary>§I: custom reports: define, design, view and delete one (J101).</summary>
    public class CustomReportTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public CustomReportTests(StoreServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Handles both the Infragistics button and a standard Button; DoEvents lets messages
        /// queued by the click run before the next step.
        /// </summary>
        private static void Press(Control button)
        {
            if (button is UltraButton u) u.PerformClick();
            else ((Button)button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Searches every control of the form for ToolStrip items with that text; First throws when
        /// none has it.
        /// </summary>
        private static void ClickTool(Form form, string text)
        {
            MainWindow.All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == text).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void CustomReportIsDefinedWithAFilterDesignedViewedAndDeleted()
        {
            // The saved filters go to a folder of the machine: a name of this run's own.
            string name = "RP Lyon suppliers " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Where the new report's definition is expected; its existence is checked after
            // Delete.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Custom", name + ".rst");
            // A copy made once the report is saved, so a row is still there to click after the
            // original is deleted.
            string second = Path.Combine(Path.GetDirectoryName(file), name + " 2.rst");
            using (var main = new MainWindow(_server))
            {
                ReportStore.Seed(main);
                main.Execute("INSERT INTO Supplier (Code, SupplierName, City) VALUES ('RPN', 'Nice Supplies', 'Nice')");
                main.ClickTool("PrintSet1");
                // viewed stays null unless View produces a new document.
                string[] viewed = null;
                bool listed = false, gone = false, leftActive = false;
                string log = "";
                main.Then(reports =>
                {
                    // The editor opens during this click: the next three handlers (edit, filter,
                    // designer) run inside it, so once it returns the report file exists for the
                    // copy below.
                    MainWindow.Tool(reports, "New").PerformClick();
                    // The private path field is logged to explain a failure of listed.
                    log += "path=" + typeof(frmAdvancedReports).GetField("_customReportsFullPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(reports) + ";";
                    File.Copy(file, second, true);
                    MainWindow.Tool(reports, "Refresh").PerformClick();
                    var grid = MainWindow.All(reports).OfType<UltraGrid>().First();
                    // FirstOrDefault leaves ActiveRow null when the name is absent, so listed
                    // becomes false instead of the handler throwing.
                    grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().FirstOrDefault(r => r.Cells[0].Text == name);
                    listed = grid.ActiveRow != null;
                    // LastDocument is compared by reference before and after View.
                    var before = Global.Report.LastDocument;
                    MainWindow.Tool(reports, "View").PerformClick();
                    if (Global.Report.LastDocument != before) viewed = ReportStore.Texts();
                    // Redesign runs the fourth and fifth handlers (edit, designer) within this
                    // click.
                    MainWindow.Tool(reports, "Redesign").PerformClick();
                    MainWindow.Tool(reports, "Delete").PerformClick();
                    // Delete asks first; the last handler answers Yes, so the file is gone.
                    gone = !File.Exists(file);
                    // A click on the name of the report left makes it the active row: its tools come on.
                    UserDriver.ClickCell(grid, grid.Rows.Cast<UltraGridRow>().First(r => r.Cells[0].Text == name + " 2").Index, "ReportName");
                    leftActive = MainWindow.Tool(reports, "Redesign").Enabled;
                    MainWindow.Tool(reports, "Cancel").PerformClick();
                }).Then(edit =>
                {
                    MainWindow.Find<UltraTextEditor>(edit, "txtReportName").Text = name;
                    MainWindow.Find<UltraTextEditor>(edit, "txtDataSource").Text = "SELECT Code, SupplierName, City FROM Supplier";
                    // btnDefine opens the filter form; btnOK then opens the designer.
                    Press(MainWindow.Find<Control>(edit, "btnDefine"));
                    Press(MainWindow.Find<Control>(edit, "btnOK"));
                    log += "edit=" + edit.DialogResult + ";";
                }).Then(filter =>
                {
                    // A row of field, operator and value keeping only City equal to Lyon, so the
                    // supplier in Nice inserted above must not appear in the view.
                    MainWindow.All(filter).OfType<DataGridView>().Single().Rows.Add("City", "equal to", "Lyon", null);
                    filter.AcceptButton.PerformClick();
                }).Then(designer =>
                {
                    var tree = MainWindow.All(designer).OfType<TreeView>().Single();
                    // Selects the first node, depth-first, whose Tag is a DataBand, so Add fields
                    // puts the fields into that band.
                    tree.SelectedNode = Flatten(tree.Nodes).First(n => n.Tag is PerpetuumSoft.Reporting.DOM.DataBand);
                    log += "designer;";
                    ClickTool(designer, "Add fields");
                    ClickTool(designer, "Save");
                    ClickTool(designer, "Close");
                }).Then(edit =>
                {
                    // Redesign: the report's name and query come back in the editor.
                    log += MainWindow.Find<UltraTextEditor>(edit, "txtReportName").Text + ":" + MainWindow.Find<UltraTextEditor>(edit, "txtDataSource").Text + ";";
                    Press(MainWindow.Find<Control>(edit, "btnOK"));
                }).Then(designer =>
                {
                    // GetNodeCount(true) counts nested nodes too, showing the fields kept by the
                    // designer.
                    log += "fields:" + MainWindow.All(designer).OfType<TreeView>().Single().GetNodeCount(true) + ";";
                    ClickTool(designer, "Close");
                }).Then(confirm => confirm.DialogResult = DialogResult.Yes);

                // Opens the report list whose handler drives all the steps above; the asserts
                // follow.
                ReportStore.ClickNode(main.Master, "CUSTOM");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.True(listed, log);
                // The editor shows the name with its .rst extension, then the query, as logged at
                // redesign.
                Assert.Contains(name + ".rst:SELECT Code, SupplierName, City FROM Supplier;", log);
                Assert.NotNull(viewed);
                Assert.Contains("Report Supplies", viewed);
                Assert.DoesNotContain("Nice Supplies", viewed);
                Assert.True(gone);
                Assert.True(leftActive);
                // The copy and the saved filter file are left by the run and removed here.
                File.Delete(second);
                File.Delete(Path.Combine(Global.Report.FilterFolder, name + ".xml"));
            }
        }

        [Fact]
        public void DeleteRemovesTheListedReportWhoseNameHoldsADot()
        {
            string name = "RP dotted " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Custom");
            // Both files share a prefix; the test checks that deleting the row name.v2 removes
            // name.v2.rst and leaves name.rst.
            string plain = Path.Combine(folder, name + ".rst"), dotted = Path.Combine(folder, name + ".v2.rst");
            Directory.CreateDirectory(folder);
            // Empty files are enough: the rows are looked up by file name without .rst.
            File.WriteAllText(plain, "");
            File.WriteAllText(dotted, "");
            try
            {
                using (var main = new MainWindow(_server))
                {
                    main.Then(reports =>
                    {
                        var grid = MainWindow.All(reports).OfType<UltraGrid>().First();
                        grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().First(r => r.Cells[0].Text == name + ".v2");
                        MainWindow.Tool(reports, "Delete").PerformClick();
                        MainWindow.Tool(reports, "Cancel").PerformClick();
                    }).Then(confirm => confirm.DialogResult = DialogResult.Yes);

                    ReportStore.ClickNode(main.Master, "CUSTOM");

                    Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                    Assert.False(File.Exists(dotted));
                    Assert.True(File.Exists(plain));
                }
            }
            finally
            {
                // Runs even when an assert fails, so no files are left in the folder.
                File.Delete(plain);
                File.Delete(dotted);
            }
        }

        [Fact]
        public void OkOnAStatementThatIsNoQueryChangesNoDataAndKeepsTheEditorOpen()
        {
            string name = "RP delete " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName, City) VALUES ('RPD', 'Kept Supplies', 'Nice')");
                string log = "";
                main.Then(reports =>
                {
                    MainWindow.Tool(reports, "New").PerformClick();
                    MainWindow.Tool(reports, "Cancel").PerformClick();
                }).Then(edit =>
                {
                    MainWindow.Find<UltraTextEditor>(edit, "txtReportName").Text = name;
                    // A DELETE statement as the data source, for a supplier inserted just above.
                    MainWindow.Find<UltraTextEditor>(edit, "txtDataSource").Text = "DELETE FROM Supplier WHERE Code = 'RPD'";
                    Press(MainWindow.Find<Control>(edit, "btnOK"));
                    log += "edit=" + edit.DialogResult + ";";
                    // The editor stays open after the refused OK, so the handler closes it.
                    edit.Close();
                }).Then(box =>
                {
                    // The expected log puts the box's text before "edit=", so the box is handled
                    // inside the OK click.
                    log += MainWindow.Describe(box) + ";";
                    box.Close();
                });

                ReportStore.ClickNode(main.Master, "CUSTOM");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                // A count of 1 shows the DELETE statement never ran.
                Assert.Equal(1, Convert.ToInt32(main.Scalar("SELECT COUNT(*) FROM Supplier WHERE Code = 'RPD'")));
                Assert.Equal("The query has a syntax error.;edit=None;", log);
                Assert.False(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Custom", name + ".rst")));
            }
        }

        [Fact]
        public void NewReportNamedWithADotAndAReportRenamedKeepTheOtherReport()
        {
            string name = "RP dot " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Custom");
            string plain = Path.Combine(folder, name + ".rst"), dotted = Path.Combine(folder, name + ".v2.rst");
            // The filter file saved for the dotted report; it must outlast the refused rename.
            string filters = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SelneRia", "ReportData", name + ".v2.xml");
            Directory.CreateDirectory(folder);
            // Text "kept" shows afterwards whether this report was overwritten.
            File.WriteAllText(plain, "kept");
            try
            {
                using (var main = new MainWindow(_server))
                {
                    main.Then(reports =>
                    {
                        // New runs the edit, filter and designer handlers; Redesign below runs the
                        // second edit handler and the confirmation.
                        MainWindow.Tool(reports, "New").PerformClick();
                        // Renamed to the other report's name, the new one asks before replacing it.
                        MainWindow.Tool(reports, "Refresh").PerformClick();
                        var grid = MainWindow.All(reports).OfType<UltraGrid>().First();
                        grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().First(r => r.Cells[0].Text == name + ".v2");
                        MainWindow.Tool(reports, "Redesign").PerformClick();
                        MainWindow.Tool(reports, "Cancel").PerformClick();
                    }).Then(edit =>
                    {
                        MainWindow.Find<UltraTextEditor>(edit, "txtReportName").Text = name + ".v2";
                        MainWindow.Find<UltraTextEditor>(edit, "txtDataSource").Text = "SELECT Code, City FROM Supplier";
                        Press(MainWindow.Find<Control>(edit, "btnDefine"));
                        Press(MainWindow.Find<Control>(edit, "btnOK"));
                        // Closes the editor only when OK was not accepted, so a refused save does
                        // not leave it open.
                        if (edit.DialogResult != DialogResult.OK) edit.Close();
                    }).Then(filter =>
                    {
                        MainWindow.All(filter).OfType<DataGridView>().Single().Rows.Add("City", "equal to", "Lyon", null);
                        filter.AcceptButton.PerformClick();
                    }).Then(designer => ClickTool(designer, "Close")).Then(edit =>
                    {
                        // Renamed to the plain report's file name; the confirmation answers No, so
                        // that report keeps its text.
                        MainWindow.Find<UltraTextEditor>(edit, "txtReportName").Text = name + ".rst";
                        Press(MainWindow.Find<Control>(edit, "btnOK"));
                        if (edit.DialogResult != DialogResult.OK) edit.Close();
                    }).Then(confirm => confirm.DialogResult = DialogResult.No);

                    ReportStore.ClickNode(main.Master, "CUSTOM");

                    Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                    Assert.Equal("kept", File.ReadAllText(plain));
                    Assert.True(File.Exists(dotted));
                    Assert.True(File.Exists(filters));
                }
            }
            finally
            {
                File.Delete(plain);
                File.Delete(dotted);
                File.Delete(filters);
            }
        }

        /// <summary>
        /// Depth-first, each node before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode inner in Flatten(node.Nodes)) yield return inner;
            }
        }
    }
}
