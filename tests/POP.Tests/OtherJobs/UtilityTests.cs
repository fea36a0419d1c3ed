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
                string log = "";
                string[] texts = null;
                main.Then(f =>
                {
                    MainWindow.Find<RadioButton>(f, "optItemType").Checked = true;
                    Click((Form)f, "cmdNext");
                    log += "items:" + MainWindow.Find<UltraGrid>(f, "grdSelLblItems").Rows.Count + ";";
                    Click((Form)f, "cmdAddAllLbl");
                    log += "chosen:" + MainWindow.Find<UltraGrid>(f, "grdShowLblItems").Rows.Count + ";";
                    Click((Form)f, "cmdNext");
                    var labels = MainWindow.Find<UltraGrid>(f, "grdLabelPath");
                    log += "labels:" + (labels.Rows.Count > 0) + ";";
                    if (labels.Rows.Count > 0) labels.ActiveRow = labels.Rows[0];
                    Click((Form)f, "cmdPreview");
                    // Direct Print, then Finish: the print dialog asks for the printer.
                    MainWindow.Find<RadioButton>(f, "OptPrint").Checked = true;
                    Click((Form)f, "cmdNext");
                    if (!f.IsDisposed && f.Visible) f.Close();
                }).Then(preview =>
                {
                    var view = MainWindow.All(preview).OfType<PerpetuumSoft.Reporting.Preview.ReportPreviewControl>().Single();
                    texts = view.Document.Pages.SelectMany(p => p.Items).OfType<PerpetuumSoft.Reporting.Rendering.RenderedText>().Select(t => t.Text).ToArray();
                    preview.Close();
                }).Then(print => MainWindow.All(print).OfType<Button>().First(b => b.Text == "OK").PerformClick());
                DateTime since = DateTime.UtcNow;
                main.ClickItem("Utility", "PL");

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
                    MainWindow.All(MainWindow.Find<UltraTextEditor>(f, "cmbFilter")).OfType<Button>().First().PerformClick();
                    log += "filter:" + MainWindow.Find<UltraTextEditor>(f, "cmbFilter").Text + ";";
                    Click((Form)f, "cmdNext");
                    items = MainWindow.Find<UltraGrid>(f, "grdSelLblItems").Rows.Select(r => Convert.ToString(r.Cells[1].Value)).ToArray();
                    f.Close();
                }).Then(filter =>
                {
                    var ctl = MainWindow.All(filter).OfType<MELDADEX.RMSPOP.Forms.RrAdvFilter>().Single();
                    ctl.AddCondition("ItemLookupCode", MELDADEX.RMSPOP.DB.rrFilterComparisionOperator.Equal, "FLT1", false);
                    filter.AcceptButton.PerformClick();
                });
                main.ClickItem("Utility", "PL");
                main.Execute("DELETE FROM Item WHERE ItemLookupCode = 'FLT1'");

                Assert.True(main.Unexpected.Count == 0, log + string.Join("|", main.Unexpected));
                Assert.Equal("filter:Item Lookup Code = FLT1;", log);
                Assert.Equal(new[] { "FLT1" }, items);
            }
        }

        [Fact]
        public void LabelDesignerSavesANewLabelLayoutAndOpensItInTheDesigner()
        {
            using (var main = new MainWindow(_server))
            {
                string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Labels", "Test Shelf Label.rst");
                if (System.IO.File.Exists(file)) System.IO.File.Delete(file);
                string designer = null;
                main.Then(f =>
                {
                    MainWindow.Find<RadioButton>(f, "optNew").Checked = true;
                    MainWindow.Find<UltraTextEditor>(f, "txtLableName").Text = "Test Shelf Label";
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
                System.IO.File.Delete(file);
                Assert.Contains("Test Shelf Label", text);
            }
        }
    }
}
