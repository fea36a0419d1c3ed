/*
 * Creates a one-dimension matrix item, redirects XDG_CONFIG_HOME to a new temporary folder so the
 * settings files are written there, picks PrintSet2 in the main menu and moves a matrix edit
 * window to (37, 41). The program is then ended silently, the window file is checked, the report
 * output is reset and the store is loaded again, after which both choices must be back. The
 * finally block restores the variable, removes the folder and reads the window places and user
 * settings again, so later tests see the settings from the restored location.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using Matrix = MELDADEX.RMSPOP.Forms.Matrix;
using borClassComponent = MELDADEX.RMSPOP.Forms.borClassComponent;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.OrderJobs;
using Xunit;
using Global = MELDADEX.POP.Global;

namespace POP.Tests.AppJobs
{
    /// <summary>
    /// Settings kept between runs: the report output chosen in the main window's menu and the place
    /// of a window (FormIni) are written when the program ends and are back after the next load.
    /// </summary>
    public class SettingsTests : IClassFixture<LoadedStore>
    {
        private readonly LoadedStore _store;

        public SettingsTests(LoadedStore store)
        {
            _store = store;
            _store.Load();
        }

        [Fact]
        public void ReportOutputAndWindowPlaceAreBackAfterTheNextStart()
        {
            const string app = BusinessRule.Const.REG_APP_NAME;
            Matrix matrices = new Matrix();
            // A saved matrix is needed because the matrix edit window opens a matrix record by its
            // ID.
            matrices.InitRec();
            matrices.Current.Item.ItemLookupCode = "FRUIT";
            matrices.Current.Item.Description = "Fruit";
            matrices.Current.DimensionsCount = 1;
            matrices.Current.Title1 = "Kind";
            matrices.Current.ClassComponents.Add(new borClassComponent { ItemID = 1, Dimension1 = "Apple" });
            // Save returns the new record's ID, so 0 would mean nothing was saved.
            int matrix = matrices.Save(matrices.Current, MELDADEX.RMS.CardControls.enumTargetDatabase.RMS);
            Assert.NotEqual(0, matrix);

            // The settings go to a folder of the test's own (Mono takes the user's application
            // data folder from XDG_CONFIG_HOME), not to the user's.
            string home = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string folder = Path.Combine(Path.GetTempPath(), "popcfg-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            try
            {
                // Checks that the redirect took effect before anything is written.
                Assert.StartsWith(folder, UserSettings.GetFileName(app));
                _store.Master.Show();
                Application.DoEvents();
                UserDriver.Click(_store.Master, "PrintSet2");
                Assert.Equal(ReportEngineOutput.PdfViewer, Global.Report.Output);
                boOrder order = Global.BRule.Activator.CreateOrder();
                order.Init(PurchaseOrderType.Purchase, false, false);
                order.Current.SetSupplierCode("S1");
                // An arbitrary place; it appears in the window file as "=37;41;".
                var place = new Point(37, 41);
                using (var edit = new frmOrderMatrixEdit(order, 0))
                {
                    Assert.True(edit.OpenRecord(CardFormAction.Edit, matrix));
                    edit.Show();
                    Application.DoEvents();
                    edit.Location = place;
                    edit.Close();
                }

                // The program ends (silently) and starts again.
                new Startup.RRApplicationContext().Exit(true);
                Assert.Contains("=37;41;", File.ReadAllText(FormIni.GetFileName(app)));
                // Setting another output first makes the later check prove that the value was read
                // back by Load rather than left in memory.
                Global.Report.Output = ReportEngineOutput.Preview;
                _store.Load();

                Assert.Equal(ReportEngineOutput.PdfViewer, Global.Report.Output);
                using (var edit = new frmOrderMatrixEdit(order, 0))
                {
                    Assert.True(edit.OpenRecord(CardFormAction.Edit, matrix));
                    edit.Show();
                    Application.DoEvents();
                    // The reopened window takes the place written before the exit.
                    Assert.Equal(place, edit.Location);
                    edit.Close();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                // Reads both settings again from the restored location, so the values written in
                // the temporary folder do not carry over to other tests.
                FormIni.Read(app);
                Global.Session.UserSet.Read(app);
            }
        }
    }
}
