/*
 * Exercises the main window's application-menu tools. The tests cover closing the program, the GL
 * account and unit of measure editors, About, and the database setup and admin dialogs. Each test
 * queues Then handlers for the forms a ClickTool call opens, in that order, reads or fills their
 * controls, and closes them. It then checks main.Unexpected and the database. The close test also
 * swaps Startup's private context through reflection and restores it, and the user settings, in
 * finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.OtherJobs
{
    /// <summary>§B: the application menu's tools of the main window (J07–J11, J13).</summary>
    public class MenuToolTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public MenuToolTests(StoreServer server)
        {
            _server = server;
        }

        [Fact]
        public void ClosingTheMainWindowAsksAndOnYesEndsTheProgramKeepingTheReportOutput()
        {
            using (var main = new MainWindow(_server))
            {
                // The registry application key under which the user settings are read and written.
                const string app = MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME;
                var settings = MELDADEX.POP.Global.Session.UserSet;
                // Saved so finally can write the original output back, because settings.Write
                // persists beyond this test.
                var before = settings.PrintOutput;
                var context = new MELDADEX.POP.Startup.RRApplicationContext();
                // Sets Startup's private static context so the closing code works on this context;
                // finally resets it to null.
                typeof(MELDADEX.POP.Startup).GetField("_context", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, context);
                try
                {
                    // Init must succeed before MasterForm is used.
                    Assert.True(context.Init());
                    Form master = context.MasterForm;
                    // This value is expected to be written out when the program ends and read back
                    // below.
                    MELDADEX.POP.Global.Report.Output = MELDADEX.APP.BO.ReportEngineOutput.PdfViewer;
                    string question = null;
                    // The first confirmation is answered No and the second Yes; setting
                    // DialogResult closes a modal box with that answer.
                    main.Then(box =>
                    {
                        question = MainWindow.Describe(box);
                        box.DialogResult = DialogResult.No;
                    }).Then(box => box.DialogResult = DialogResult.Yes);

                    // Closing the window asks; No keeps it, Yes ends the program.
                    master.Close();
                    Application.DoEvents();
                    // After No, the window must still exist.
                    Assert.False(master.IsDisposed);
                    master.Close();
                    Application.DoEvents();

                    Assert.Empty(main.Unexpected);
                    Assert.Equal(MELDADEX.APP.Resources.AppResource.EXITMSG, question);
                    Assert.True(master.IsDisposed);
                    // The value is overwritten with Preview before Read, so the assertion passes
                    // only if Read loads the PdfViewer value saved on close.
                    settings.PrintOutput = MELDADEX.APP.BO.ReportEngineOutput.Preview;
                    settings.Read(app);
                    Assert.Equal(MELDADEX.APP.BO.ReportEngineOutput.PdfViewer, settings.PrintOutput);
                }
                finally
                {
                    // Runs even when an assert fails, so later tests see no leftover context and
                    // the original print output.
                    typeof(MELDADEX.POP.Startup).GetField("_context", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                    settings.PrintOutput = before;
                    settings.Write(app);
                }
            }
        }

        [Fact]
        public void GlAccountAddedInTheListEditorIsListedAgainWhenItReopens()
        {
            using (var main = new MainWindow(_server))
            {
                int rows = -1;
                main.Then(f =>
                {
                    // Account type 1 and number 4000 are the keys the final query looks the row up
                    // by.
                    MainWindow.Find<UltraComboEditor>(f, "cmbAccType").Value = 1;
                    MainWindow.Find<UltraTextEditor>(f, "txtAccNumber").Text = "4000";
                    MainWindow.Find<UltraTextEditor>(f, "txtDescription").Text = "Purchases";
                    MainWindow.Find<UltraButton>(f, "cmdAdd").PerformClick();
                    // Closing the editor lets the second SetupGL click reopen it for the second
                    // handler.
                    f.Close();
                }).Then(f =>
                {
                    rows = MainWindow.Find<UltraGrid>(f, "ultraGrid").Rows.Count;
                    f.Close();
                });
                main.ClickTool("SetupGL");
                // The reopened editor is expected to list the added account as its only row.
                main.ClickTool("SetupGL");

                Assert.Empty(main.Unexpected);
                Assert.Equal(1, rows);
                Assert.Equal("Purchases", main.Scalar("SELECT Description FROM POE_Accounting WHERE AccountNo = '4000' AND AccountType = 1"));
            }
        }

        [Fact]
        public void UnitOfMeasureAddedOnItsCardIsListed()
        {
            using (var main = new MainWindow(_server))
            {
                int rows = -1;
                main.Then(f =>
                {
                    // The card opens modally over the list; the list is closed once it is back.
                    MainWindow.Tool(f, "RecAdd").PerformClick();
                    // RecAdd returns only once the modal card is done, so closing the list here
                    // comes after the card has saved.
                    f.Close();
                }).Then(card =>
                    {
                        MainWindow.Find<UltraTextEditor>(card, "txtCode").Text = "BOX";
                        MainWindow.Find<UltraTextEditor>(card, "txtDescription").Text = "Box of 12";
                        MainWindow.Tool(card, "SAVE1").PerformClick();
                    });
                main.ClickTool("SetupUOM");
                // Queued after the first click so it handles only the list opened by the second
                // click.
                main.Then(f =>
                {
                    rows = MainWindow.Find<UltraGrid>(f, "ultraGrid").Rows.Count;
                    f.Close();
                });
                main.ClickTool("SetupUOM");

                Assert.Empty(main.Unexpected);
                // One row: the list reloads and shows the unit saved on the card.
                Assert.Equal(1, rows);
                Assert.Equal("Box of 12", main.Scalar("SELECT Description FROM POA_UOM WHERE Code = 'BOX'"));
            }
        }

        /// <summary>J13: About shows the program, its version, the store and the unregistered state.</summary>
        [Fact]
        public void AboutShowsTheProgramItsVersionTheStoreAndTheUnregisteredState()
        {
            using (var main = new MainWindow(_server))
            {
                string about = null;
                main.Then(f =>
                {
                    about = f.Text + "\n" + string.Join("\n", MainWindow.All(f).Select(c => c.Text));
                    f.Close();
                });
                main.ClickTool("HelpAbout");

                Assert.Empty(main.Unexpected);
                Assert.NotNull(about);
                Assert.Contains("About " + MELDADEX.POP.Global.AppName, about);
                // The version text is compared as a fixed literal.
                Assert.Contains("Version 2.0.0.0", about);
                Assert.Contains("Store: " + MELDADEX.POP.Global.Session.Store.Name, about);
                Assert.Contains("Unregistered copy", about);
            }
        }

        [Fact]
        public void DatabaseToolsShowTheConnectionAndTheVersionsAndChangeNothingWhenCancelled()
        {
            using (var main = new MainWindow(_server))
            {
                string admin = null;
                string server = null;
                main.Then(f =>
                {
                    server = MainWindow.Find<TextBox>(f, "txtServer").Text;
                    // Cancel closes the setup dialog without applying anything.
                    f.DialogResult = DialogResult.Cancel;
                }).Then(f =>
                {
                    // admin starts null, and C# concatenates null as an empty string, so it
                    // collects every control's text, one per line.
                    foreach (Control c in MainWindow.All(f)) admin += c.Text + "\n";
                    f.DialogResult = DialogResult.Cancel;
                });
                main.ClickTool("RMSCnf");
                main.ClickTool("RMSAdm");

                Assert.Empty(main.Unexpected);
                // The setup shows the settings kept under the program's key (not the session's).
                Assert.Equal(MELDADEX.RMS.AddOn.ConfigManagement.ReadConfig(MELDADEX.POP.BO.BusinessRule.Const.REG_APP_NAME).Database.Server, server);
                // The admin dialog must report database version 1022.
                Assert.Contains("Database version: 1022", admin);
            }
        }
    }
}
