using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using MELDADEX.APP.BO;
using MELDADEX.POP;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.OtherJobs
{
    /// <summary>
    /// The program loaded as cashier 1 on the stand-in's store database with its main window shown. The
    /// modal dialogs a job opens are handed, in the order they open, to the steps a test queues; a dialog
    /// no step expects is recorded and closed, so no job blocks a test.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly Queue<Action<Form>> _steps = new Queue<Action<Form>>();
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        public frmMaster Master { get; }
        public string ConnectionString { get; }

        /// <summary>What the dialogs no step expected said (a message box's text, else the form's type).</summary>
        public List<string> Unexpected { get; } = new List<string>();

        public MainWindow(StoreServer server)
        {
            ConnectionString = server.ConnectionString;
            var config = new RmsAppConfig();
            config.Database = new DbConnectionParam { Server = "127.0.0.1," + server.Port, Database = server.Database, User = "sa", Password = "sa" };
            // A fresh start: no main window of an earlier test is left as the report owner.
            Global.MDIController = null;
            Assert.True(new Global().LoadAppForUtility("1", "1", config, false));
            Master = new frmMaster();
            Assert.True(Master.Init());
            Master.Show();
            Application.DoEvents();
            _timer.Tick += OnTick;
            _timer.Start();
        }

        /// <summary>The text of a message box, else the form's type name.</summary>
        public static string Describe(Form form)
        {
            FieldInfo l_Text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return l_Text != null ? (string)l_Text.GetValue(form) : form.GetType().Name;
        }

        private void OnTick(object sender, EventArgs e)
        {
            Form l_Dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is frmMaster) && !(f.MdiParent is frmMaster) && f.Visible && !_seen.Contains(f));
            if (l_Dialog == null) return;
            // A form shown again (a list keeps its card) is a new dialog once it was hidden.
            if (_seen.Add(l_Dialog))
                l_Dialog.VisibleChanged += (s, a) => { if (!((Form)s).Visible) _seen.Remove((Form)s); };
            if (_steps.Count == 0)
            {
                Unexpected.Add(Describe(l_Dialog));
                l_Dialog.Close();
                return;
            }
            Action<Form> l_Step = _steps.Dequeue();
            // Run outside the tick: Mono does not tick a timer again while its handler runs, and the
            // step may open a nested dialog, which a later tick hands on.
            l_Dialog.BeginInvoke((Action)(() =>
            {
                try
                {
                    l_Step(l_Dialog);
                }
                catch (Exception ex)
                {
                    // A failed step must not leave its dialog open.
                    Unexpected.Add(ex.ToString());
                    l_Dialog.Close();
                }
            }));
        }

        /// <summary>Queues what to do with the next dialog that opens.</summary>
        public MainWindow Then(Action<Form> step)
        {
            _steps.Enqueue(step);
            return this;
        }

        /// <summary>Clicks an explorer-bar item of a group, as the user does.</summary>
        public void ClickItem(string group, string key)
        {
            var l_Bar = (UltraExplorerBar)typeof(frmMaster).GetField("ultraEB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Master);
            l_Bar.PerformItemClick(l_Bar.Groups[group].Items[key]);
            Application.DoEvents();
        }

        /// <summary>Clicks a tool of the application menu.</summary>
        public void ClickTool(string key)
        {
            Tool(Master, key).PerformClick();
            Application.DoEvents();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return All(parent).OfType<T>().First(c => c.Name == name);
        }

        /// <summary>A tool of a form's toolbars (drop-down items included) by key.</summary>
        public static ToolStripItem Tool(Control form, string key)
        {
            IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
            {
                foreach (ToolStripItem i in items)
                {
                    yield return i;
                    if (i is ToolStripDropDownItem d)
                        foreach (ToolStripItem j in Items(d.DropDownItems)) yield return j;
                }
            }
            return All(form).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).First(i => i.Name == key);
        }

        /// <summary>
        /// The text of the PDF that the printer stand-in (cups-pdf, README) wrote after
        /// <paramref name="since"/> (UTC) for a print holding <paramref name="marker"/>; waits up
        /// to 30 s, null when none comes. cups-pdf writes to PDF in the printing user's home. The
        /// text as pdftotext's <paramref name="options"/> lay it out.
        /// </summary>
        public static string Printed(DateTime since, string marker, string options = "-layout")
        {
            string l_Home = File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            string l_Folder = Path.Combine(l_Home, "PDF");
            for (int i = 0; i < 60; i++)
            {
                foreach (string l_File in Directory.Exists(l_Folder) ? Directory.GetFiles(l_Folder, "*.pdf") : new string[0])
                {
                    if (File.GetLastWriteTimeUtc(l_File) < since) continue;
                    using (Process l_Run = Process.Start(new ProcessStartInfo("pdftotext", options + " \"" + l_File + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                    {
                        string l_Text = l_Run.StandardOutput.ReadToEnd();
                        l_Run.WaitForExit();
                        if (l_Text.Contains(marker)) return l_Text;
                    }
                }
                System.Threading.Thread.Sleep(500);
            }
            return null;
        }

        public object Scalar(string sql)
        {
            using (var l_Cn = new SqlConnection(ConnectionString))
            {
                l_Cn.Open();
                return new SqlCommand(sql, l_Cn).ExecuteScalar();
            }
        }

        public void Execute(string sql)
        {
            using (var l_Cn = new SqlConnection(ConnectionString))
            {
                l_Cn.Open();
                new SqlCommand(sql, l_Cn).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
            foreach (Form f in Master.MdiChildren) f.Close();
            Master.Dispose();
        }
    }
}
