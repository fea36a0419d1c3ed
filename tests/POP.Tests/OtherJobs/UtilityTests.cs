/*
 * Drives the store program's Utility jobs as a user would and checks what comes out of them. It
 * covers the print label wizard, both with items picked from a list and with items found by a
 * filter, and the designer for new label layouts. Each wizard test queues its dialog handlers with
 * Then before ClickItem starts the job. The handlers write into local variables, and the
 * assertions read those variables once the job returns. The shared StoreServer fixture holds the
 * database, so a test adds its own item rows and removes any that would disturb other tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.OtherJobs
{
    /// <summary>§H "Utility": the print label wizard and the label designers (J98, J99).</summary>
    public class UtilityTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public UtilityTests(StoreServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Clicks the named button, whichever of the two button kinds it is, and throws if the
        /// control is neither kind. DoEvents then lets the form handle the click, for example by
        /// turning a wizard page, before the caller looks up the next control.
        /// </summary>
        private static void Click(Form form, string name)
        {
            Control c = MainWindow.Find<Control>(form, name);
            if (c is UltraButton u) u.PerformClick();
            else ((Button)c).PerformClick();
            Application.DoEvents();
        }

        /// <summary>J98: the label of the item chosen shows in the preview and prints directly.</summary>
        [Fact]
        public void PrintLabelWizardPreviewsLabelsOfTheItemsChosen()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Price, Quantity) VALUES ('LB1', 'Labelled Pear', 3, 4)");
                // Each step appends a "name:value;" pair here, so one equality check covers the
                // whole path through the wizard.
                string log = "";
                string[] texts = null;
                // The Guid gives the exported PDF a name that no earlier or parallel run can
                // already have used.
                string pdf = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "labels-" + Guid.NewGuid() + ".pdf");
                bool closed = false;
                // The handlers take, in order, the wizard, the report preview, the save dialog and
                // the print dialog.
                main.Then(f =>
                {
                    MainWindow.Find<RadioButton>(f, "optItemType").Checked = true;
                    Click(f, "cmdNext");
                    log += "items:" + MainWindow.Find<UltraGrid>(f, "grdSelLblItems").Rows.Count + ";";
                    Click(f, "cmdAddAllLbl");
                    log += "chosen:" + MainWindow.Find<UltraGrid>(f, "grdShowLblItems").Rows.Count + ";";
                    Click(f, "cmdNext");
                    var labels = MainWindow.Find<UltraGrid>(f, "grdLabelPath");
                    log += "labels:" + (labels.Rows.Count > 0) + ";";
                    // The preview needs an active label template, and one is chosen only if the
                    // grid offers any.
                    if (labels.Rows.Count > 0) labels.ActiveRow = labels.Rows[0];
                    Click(f, "cmdPreview");
                    // Direct Print, then Finish: the print dialog asks for the printer.
                    MainWindow.Find<RadioButton>(f, "OptPrint").Checked = true;
                    Click(f, "cmdNext");
                    // Finish with Direct Print may already have closed the wizard, so it is closed
                    // here only when it is still open.
                    if (!f.IsDisposed && f.Visible) f.Close();
                }).Then(preview =>
                {
                    // Single fails the test if the preview form holds no preview control or holds
                    // more than one.
                    var view = MainWindow.All(preview).OfType<PerpetuumSoft.Reporting.Preview.ReportPreviewControl>().Single();
                    texts = view.Document.Pages.SelectMany(p => p.Items).OfType<PerpetuumSoft.Reporting.Rendering.RenderedText>().Select(t => t.Text).ToArray();
                    // The labels shown are saved as a PDF, and the preview closed with its tools.
                    ToolStripItem[] tools = MainWindow.All(preview).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).ToArray();
                    tools.Single(t => t.Text == "Export to PDF").PerformClick();
                    tools.Single(t => t.Text == "Close").PerformClick();
                    // The Close tool should hide the preview; the flag is kept so it can be
                    // asserted after the job returns.
                    closed = !preview.Visible;
                }).Then(save =>
                {
                    // The file name box is found by its name or, failing that, by its editable
                    // drop-down style.
                    var dialog = MainWindow.All(save).OfType<ComboBox>().First(c => c.Name == "fileNameComboBox" || c.DropDownStyle == ComboBoxStyle.DropDown);
                    dialog.Text = pdf;
                    MainWindow.All(save).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }).Then(print => MainWindow.All(print).OfType<Button>().First(b => b.Text == "OK").PerformClick());
                // Taken before the job starts, so Printed only matches output sent during this
                // run.
                DateTime since = DateTime.UtcNow;
                main.ClickItem("Utility", "PL");
                Assert.True(System.IO.File.Exists(pdf), string.Join("|", main.Unexpected));
                // Any PDF file begins with the "%PDF" header, so this shows the export wrote a
                // real PDF and not an empty or error file.
                Assert.StartsWith("%PDF", System.IO.File.ReadAllText(pdf));
                System.IO.File.Delete(pdf);
                Assert.True(closed);

                Assert.True(main.Unexpected.Count == 0, log + string.Join("|", main.Unexpected));
                // One item of the store found, chosen, one label template, and its label in the
                // preview and on the printer.
                Assert.Equal("items:1;chosen:1;labels:True;", log);
                Assert.True(texts.Any(t => t.Contains("Labelled Pear")), string.Join("|", texts));
                Assert.NotNull(MainWindow.Printed(since, "Labelled Pear"));
            }
        }

        /// <summary>
        /// J98: the wizard's filter option asks for a filter, and the items it finds are the ones
        /// offered for labels.
        /// </summary>
        [Fact]
        public void PrintLabelWizardFilterOffersTheItemsItFinds()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Price, Quantity) VALUES ('FLT1', 'Filtered Plum', 2, 1)");
                string[] items = null;
                string log = "";
                main.Then(f =>
                {
                    MainWindow.Find<RadioButton>(f, "optFilter").Checked = true;
                    // The editor's own button opens the filter dialog, which the second handler
                    // fills and accepts before this handler goes on. The editor then shows the
                    // condition as text.
                    MainWindow.All(MainWindow.Find<UltraTextEditor>(f, "cmbFilter")).OfType<Button>().First().PerformClick();
                    log += "filter:" + MainWindow.Find<UltraTextEditor>(f, "cmbFilter").Text + ";";
                    Click(f, "cmdNext");
                    // Column 1 of the item grid holds the item lookup code.
                    items = MainWindow.Find<UltraGrid>(f, "grdSelLblItems").Rows.Select(r => Convert.ToString(r.Cells[1].Value)).ToArray();
                    f.Close();
                }).Then(filter =>
                {
                    var ctl = MainWindow.All(filter).OfType<MELDADEX.RMSPOP.Forms.RrAdvFilter>().Single();
                    ctl.AddCondition("ItemLookupCode", MELDADEX.RMSPOP.DB.rrFilterComparisionOperator.Equal, "FLT1", false);
                    filter.AcceptButton.PerformClick();
                });
                main.ClickItem("Utility", "PL");
                // The row is removed so later tests that count store items do not find it.
                main.Execute("DELETE FROM Item WHERE ItemLookupCode = 'FLT1'");

                Assert.True(main.Unexpected.Count == 0, log + string.Join("|", main.Unexpected));
                Assert.Equal("filter:Item Lookup Code = FLT1;", log);
                Assert.Equal(new[] { "FLT1" }, items);
            }
        }

        /// <summary>
        /// J99: a new label layout is saved as a file, it opens in the designer, and labels printed
        /// from it are laid out by the sizes entered.
        /// </summary>
        [Fact]
        public void LabelDesignerSavesANewLabelLayoutAndOpensItInTheDesigner()
        {
            using (var main = new MainWindow(_server))
            {
                string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Labels", "Test Shelf Label.rst");
                // A file left over from an earlier run is deleted, so the existence check below
                // proves this run wrote it.
                if (System.IO.File.Exists(file)) System.IO.File.Delete(file);
                string designer = null;
                main.Then(f =>
                {
                    MainWindow.Find<RadioButton>(f, "optNew").Checked = true;
                    MainWindow.Find<UltraTextEditor>(f, "txtLableName").Text = "Test Shelf Label";
                    // Labels of 5 x 3 cm, three a row, half a centimetre apart.
                    MainWindow.Find<UltraNumericEditor>(f, "txtLabelWidth").Value = 5;
                    MainWindow.Find<UltraNumericEditor>(f, "txtlLabelHeight").Value = 3;
                    MainWindow.Find<UltraNumericEditor>(f, "txtCols").Value = 3;
                    MainWindow.Find<UltraNumericEditor>(f, "txtColMargin").Value = 0.5;
                    // Saving the new layout opens the designer, which the second handler records
                    // and closes.
                    MainWindow.Tool(f, "SAVE1").PerformClick();
                }).Then(d =>
                {
                    designer = d.GetType().Name;
                    d.Close();
                });
                main.ClickItem("Utility", "ALF");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.NotNull(designer);
                Assert.True(System.IO.File.Exists(file));
                string text = System.IO.File.ReadAllText(file);
                Assert.Contains("Test Shelf Label", text);

                // A text put on the label in the designer; four labels previewed as the print label
                // wizard previews them lie three a row side by side, the fourth below the first.
                var slot = new PerpetuumSoft.Reporting.Components.FileReportSlot { FilePath = file };
                var layout = slot.LoadReport();
                var label = layout.Pages[0].Controls.OfType<PerpetuumSoft.Reporting.DOM.Detail>().Single();
                // One text box the size of the label gives exactly one rendered text per printed
                // label, so the count and positions below are per label.
                label.Controls.Add(new PerpetuumSoft.Reporting.DOM.TextBox { Name = "code", Text = "Pear", Size = label.Size, Visible = true });
                slot.SaveReport(layout);
                // The data set name must match the data source name registered with the report
                // manager below.
                var items = new System.Data.DataSet("NewDataset");
                items.Tables.Add("Table").Columns.Add("ItemLookupCode");
                // Four rows give four labels: three fill the first row and the fourth wraps to a
                // second row.
                for (int i = 0; i < 4; i++) items.Tables[0].Rows.Add("P" + i);
                PerpetuumSoft.Reporting.Rendering.RenderedItem[] shown;
                using (var preview = new MELDADEX.RMSPOP.Forms.frmReportManual())
                {
                    preview.GetManager().DataSources.Add("NewDataset", items);
                    preview.SetPath(file);
                    preview.SetParameters(3, 4, 1, 1);
                    preview.GetViewer().RefreshReport();
                    shown = preview.GetViewer().Document.Pages[0].Items.OfType<PerpetuumSoft.Reporting.Rendering.RenderedText>().ToArray();
                }
                System.IO.File.Delete(file);
                // The assertions take rendered coordinates at 300 units per inch. The second label
                // sits one label width plus one gap to the right: 5 + 0.5 = 5.5 cm, about 649.6
                // units. The third sits 11 cm to the right, about 1299.2 units. The fourth sits
                // back under the first, 3 cm lower, about 354.3 units. No row gap was entered.
                Assert.Equal(4, shown.Length);
                Assert.Equal(new[] { shown[0].Y, shown[0].Y }, new[] { shown[1].Y, shown[2].Y });
                Assert.Equal(shown[0].X + 5.5 / 2.54 * 300, shown[1].X, 3);
                Assert.Equal(shown[0].X + 11 / 2.54 * 300, shown[2].X, 3);
                Assert.Equal(shown[0].X, shown[3].X, 3);
                Assert.Equal(shown[0].Y + 3 / 2.54 * 300, shown[3].Y, 3);
            }
        }
    }
}
