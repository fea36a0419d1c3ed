/*
 * Prints the supplier list by clicking its node in the main window's report tree, first to a file
 * and then to a printer through the preview. ClickNode reaches the tree and its inner node through
 * reflection and moves the real cursor over the node. It then raises the tree's click, because the
 * handler picks the node under the cursor. Print settings are chosen first with a PrintSet tool,
 * and Then handlers answer the dialogs that the click opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using MELDADEX.POP;
using PerpetuumSoft.Reporting.Rendering;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.OtherJobs
{
    /// <summary>§I: a report printed from the main window's report tree (J100).</summary>
    public class ReportTreeClickTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public ReportTreeClickTests(StoreServer server)
        {
            _server = server;
        }

        /// <summary>Clicks a node of the report tree where the user would: the handler finds the node under the cursor.</summary>
        private static void ClickNode(frmMaster master, string key)
        {
            // The tree is a private field of the master form.
            var tree = (UltraTree)typeof(frmMaster).GetField("ultraTreeRep", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
            UltraTreeNode node = tree.GetNodeByKey(key);
            // The non-public TreeNode gives the on-screen node whose Bounds locate it in the view.
            var treeNode = (TreeNode)typeof(UltraTreeNode).GetProperty("TreeNode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(node);
            // Scrolling the node into view and pumping messages keeps Bounds current and on screen
            // before they are read.
            treeNode.EnsureVisible();
            Application.DoEvents();
            var bounds = treeNode.Bounds;
            Control view = treeNode.TreeView;
            // Aims 3 pixels in from the node's left edge at its vertical middle; for example, top
            // 40 and height 20 give y = 50.
            Cursor.Position = view.PointToScreen(new System.Drawing.Point(bounds.Left + 3, bounds.Top + bounds.Height / 2));
            Application.DoEvents();
            // Invokes the protected OnClick directly, so Click fires with the cursor already over
            // the node, without a real mouse press.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>The supplier list goes to the chosen file, and to the printer from its preview's Print.</summary>
        [Fact]
        public void SupplierListFromTheTreePrintsTheSuppliersToTheChosenFile()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('ACME', 'Acme Tools')");
                main.ClickTool("PrintSet1");
                // Accepts the dialog the click opens with its default choices.
                main.Then(f => f.AcceptButton.PerformClick());
                ClickNode(main.Master, "SUP_LIST");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                Assert.True(File.Exists(Global.Report.LastOutputFile));
                string[] texts = Global.Report.LastDocument.Pages.SelectMany(p => p.Items).OfType<RenderedText>().Select(t => t.Text).ToArray();
                Assert.Contains("Acme Tools", texts);

                // Taken before printing so that Printed only looks at jobs sent after this point.
                DateTime since = DateTime.UtcNow;
                main.ClickTool("PrintSet3");
                main.Then(f => f.AcceptButton.PerformClick())
                    .Then(preview =>
                    {
                        // Clicks the preview's Print item, found among all its tool strips, and
                        // then closes the preview.
                        MainWindow.All(preview).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "Print").PerformClick();
                        preview.Close();
                    })
                    .Then(print => MainWindow.All(print).OfType<Button>().First(b => b.Text == "OK").PerformClick());
                ClickNode(main.Master, "SUP_LIST");

                Assert.True(main.Unexpected.Count == 0, string.Join("|", main.Unexpected));
                // The empty-string fallback turns a missing print job into a failed Contains
                // rather than a null error.
                Assert.Contains("Acme Tools", MainWindow.Printed(since, "Supplier list") ?? "");
            }
        }
    }
}
