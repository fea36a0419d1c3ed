/*
 * Checks two item reports: the movement history an order card prints for its active line, and the
 * labels the print label wizard previews for the item chosen in the item list. OpenList opens a
 * list from the main window and moves its private currency manager to the wanted row, so that the
 * list's tools act on that record. Handlers registered with Then do the clicks inside each form as
 * it opens. PreviewTexts reads the texts of the preview that ends each chain.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.POP;
using MELDADEX.RMSPOP.Forms.Base;
using PerpetuumSoft.Reporting.Preview;
using POP.Tests.Db;
using POP.Tests.OtherJobs;
using Xunit;

namespace POP.Tests.ReportJobs
{
    /// <summary>
    /// The item movement history from an order card (J28) and labels printed from the item list
    /// (J61) through the print label wizard (J98).
    /// </summary>
    public class ItemReportTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public ItemReportTests(StoreServer server)
        {
            _server = server;
            // The store report session is opened once per program run, on its database.
            typeof(MELDADEX.POP.FormDlg.DrillDownHelper).GetField("objSR", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        private static Form OpenList(MainWindow main, string group, string key, string column, object value)
        {
            main.ClickItem(group, key);
            Form list = main.Master.ActiveMdiChild;
            // Refresh loads the rows before the currency manager is searched.
            MainWindow.Tool(list, "Refresh").PerformClick();
            Application.DoEvents();
            var cm = (CurrencyManager)typeof(frmBaseList).GetField("_listMng", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            var rows = ((DataView)cm.List).Cast<DataRowView>().ToList();
            // Values are compared as text, so a number column matches a value given as a string.
            // FindIndex gives -1 when no row matches.
            cm.Position = rows.FindIndex(r => Equals(Convert.ToString(r[column]), Convert.ToString(value)));
            Assert.True(cm.Position >= 0, key);
            Application.DoEvents();
            return list;
        }

        private static string[] PreviewTexts(Form preview)
        {
            // Single fails if the form holds no preview control or more than one.
            var view = MainWindow.All(preview).OfType<ReportPreviewControl>().Single();
            return ReportStore.Texts(view.Document);
        }

        private static void Press(Form form, string name)
        {
            Control c = MainWindow.Find<Control>(form, name);
            if (c is UltraButton u) u.PerformClick();
            else ((Button)c).PerformClick();
            Application.DoEvents();
        }

        /// <summary>On the wizard's item step: goes on to the labels, takes the first and previews.</summary>
        private static string PreviewLabels(Form wizard)
        {
            // Records the number of rows in the wizard's item grid; for example "chosen:1;" means
            // only the item active in the list was carried over.
            string log = "chosen:" + MainWindow.Find<UltraGrid>(wizard, "grdShowLblItems").Rows.Count + ";";
            Press(wizard, "cmdNext");
            var labels = MainWindow.Find<UltraGrid>(wizard, "grdLabelPath");
            // An empty layout grid leaves no row active, and preview is pressed anyway.
            if (labels.Rows.Count > 0) labels.ActiveRow = labels.Rows[0];
            Press(wizard, "cmdPreview");
            wizard.Close();
            return log;
        }

        [Fact]
        public void OrderCardShowsTheMovementHistoryOfTheActiveLinesItem()
        {
            using (var main = new MainWindow(_server))
            {
                ReportStore.Seed(main);
                // The Movement report of the card that opens: its preview's texts.
                Func<Action, string[]> movement = open =>
                {
                    // The card handler prints the movement report and closes the card; the report
                    // handler takes the report's texts. shown stays null if no report form opens,
                    // which the callers' NotNull assertions catch.
                    string[] shown = null;
                    main.Then(card =>
                        {
                            MainWindow.Tool(card, "MOVEMENTRPT").PerformClick();
                            card.Close();
                        })
                        .Then(report =>
                        {
                            shown = PreviewTexts(report);
                            report.Close();
                        });
                    // open() shows the card, and that starts the two handlers just registered, so
                    // they must be registered before this call.
                    open();
                    Application.DoEvents();
                    Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                    return shown;
                };
                // From a fresh start, before any list is opened: the card a report's link opens.
                string[] texts = movement(() => Global.Report.FollowHyperLink("ORDER:" + main.Scalar("SELECT ID FROM POD_Order WHERE Number = 'RP-OPEN'")));
                // The link text is ORDER: followed by the order's ID, e.g. ORDER:7 for an order
                // whose ID is 7.
                Assert.NotNull(texts);
                Assert.Contains("RHAM", texts);

                Form list = OpenList(main, "ORDER", "ORDER_1", "Number", "RP-OPEN");
                texts = movement(() => MainWindow.Tool(list, "RecEdit").PerformClick());
                // RHAM, the first line, was received on RP-REC: 12 of it.
                Assert.NotNull(texts);
                Assert.Contains("RP-REC", texts);
                Assert.Contains("RHAM", texts);
                // RNAIL was also on RP-REC, 500 of it, so its absence shows the history covers
                // only the active line's item.
                Assert.DoesNotContain("RNAIL", texts);
            }
        }

        [Fact]
        public void LabelsOfTheItemChosenInTheItemListArePreviewed()
        {
            using (var main = new MainWindow(_server))
            {
                ReportStore.Seed(main);
                Form list = OpenList(main, "DB", "DB_ITEM", "ItemLookupCode", "RLOW");
                string log = null;
                string[] texts = null;
                main.Then(wizard => log = PreviewLabels(wizard))
                    .Then(preview =>
                    {
                        texts = PreviewTexts(preview);
                        preview.Close();
                    });
                // The LABELS tool opens the wizard. Its handler previews the labels and closes the
                // wizard, and the preview handler then reads the labels.
                MainWindow.Tool(list, "LABELS").PerformClick();
                Application.DoEvents();

                Assert.True(main.Unexpected.Count == 0, log + string.Join("|", main.Unexpected));
                // Only RLOW, the item OpenList made active, is carried into the wizard.
                Assert.Equal("chosen:1;", log);
                // Report glue is RLOW's description.
                Assert.True(texts.Any(t => t.Contains("Report glue")), string.Join("|", texts));
            }
        }
    }
}
