/*
 * Makes a label layout with the label designer, then reopens the label form, picks the layout's
 * file through the form's own open dialog, sets three columns and saves. Two chains of form
 * handlers do the clicks, each started by the same utility menu item. The second chain records the
 * chosen name and whether the columns box is enabled. The saved file is then loaded with the
 * report library, and its rowLength parameter must be 3.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.POP;
using POP.Tests.Db;
using POP.Tests.OtherJobs;
using Xunit;

namespace POP.Tests.ReportJobs
{
    /// <summary>§H: the label designer changes a label layout it made (J99).</summary>
    public class LabelDesignerTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public LabelDesignerTests(StoreServer server)
        {
            _server = server;
        }

        [Fact]
        public void LabelLayoutChosenFromItsFileGetsTheNewNumberOfColumns()
        {
            const string name = "RP Bin Label";
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Labels", name + ".rst");
            // The file is removed first, so the existence check after the first chain proves this
            // run's designer wrote it.
            if (File.Exists(file)) File.Delete(file);
            using (var main = new MainWindow(_server))
            {
                // A new layout, as the label designer makes it.
                main.Then(f =>
                {
                    MainWindow.Find<RadioButton>(f, "optNew").Checked = true;
                    MainWindow.Find<UltraTextEditor>(f, "txtLableName").Text = name;
                    MainWindow.Tool(f, "SAVE1").PerformClick();
                }).Then(designer => designer.Close());
                main.ClickItem("Utility", "ALF");
                Assert.True(File.Exists(file), string.Join("|", main.Unexpected));

                // The layout chosen with the file dialog shows its columns; three are saved.
                string shown = null;
                Form labels = null;
                main.Then(f =>
                {
                    labels = f;
                    var label = MainWindow.Find<UltraTextEditor>(f, "cmbLabel");
                    // Raises a click on the label box's first right button, which opens the file
                    // dialog; the next handler works that dialog before this handler goes on.
                    typeof(TextEditorControlBase).GetMethod("RaiseEditorButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(label, new object[] { label.ButtonsRight[0] });
                    var columns = MainWindow.Find<UltraNumericEditor>(f, "txtCols2");
                    // After the dialog returns, the box holds the chosen file's full path, so the
                    // expected value is file + ":True" when the columns box is enabled.
                    shown = label.Text + ":" + columns.Enabled;
                    columns.Value = 3;
                    MainWindow.Tool(f, "SAVE1").PerformClick();
                }).Then(fileDialog =>
                {
                    // The dialog is the label form's private one, read by reflection. Its file
                    // name box is filled and its open button pressed through private fields.
                    var dialog = (OpenFileDialog)labels.GetType().GetField("dlgFileName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(labels);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                }).Then(designer => designer.Close());
                main.ClickItem("Utility", "ALF");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.Equal(file + ":True", shown);
                // The file is loaded before it is deleted; the columns value is saved as the
                // default of rowLength.
                var doc = new PerpetuumSoft.Reporting.Components.FileReportSlot { FilePath = file }.LoadReport();
                File.Delete(file);
                Assert.Equal("3", doc.Parameters["rowLength"].DefaultValue);
            }
        }
    }
}
