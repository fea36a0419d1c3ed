using System;
using System.Drawing;
using System.IO;
using System.Linq;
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
            matrices.InitRec();
            matrices.Current.Item.ItemLookupCode = "FRUIT";
            matrices.Current.Item.Description = "Fruit";
            matrices.Current.DimensionsCount = 1;
            matrices.Current.Title1 = "Kind";
            matrices.Current.ClassComponents.Add(new borClassComponent { ItemID = 1, Dimension1 = "Apple" });
            int matrix = matrices.Save(matrices.Current, MELDADEX.RMS.CardControls.enumTargetDatabase.RMS);
            Assert.NotEqual(0, matrix);

            // The user's own settings are put back afterwards.
            string[] files = { UserSettings.GetFileName(app), FormIni.GetFileName(app) };
            string[] kept = files.Select(f => File.Exists(f) ? File.ReadAllText(f) : null).ToArray();
            try
            {
                _store.Master.Show();
                Application.DoEvents();
                UserDriver.Click(_store.Master, "PrintSet2");
                Assert.Equal(ReportEngineOutput.PdfViewer, Global.Report.Output);
                boOrder order = Global.BRule.Activator.CreateOrder();
                order.Init(PurchaseOrderType.Purchase, false, false);
                order.Current.SetSupplierCode("S1");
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
                Assert.Contains("=37;41;", File.ReadAllText(files[1]));
                Global.Report.Output = ReportEngineOutput.Preview;
                _store.Load();

                Assert.Equal(ReportEngineOutput.PdfViewer, Global.Report.Output);
                using (var edit = new frmOrderMatrixEdit(order, 0))
                {
                    Assert.True(edit.OpenRecord(CardFormAction.Edit, matrix));
                    edit.Show();
                    Application.DoEvents();
                    Assert.Equal(place, edit.Location);
                    edit.Close();
                }
            }
            finally
            {
                for (int i = 0; i < files.Length; i++)
                    if (kept[i] == null) File.Delete(files[i]); else File.WriteAllText(files[i], kept[i]);
                FormIni.Read(app);
                Global.Session.UserSet.Read(app);
            }
        }
    }
}
