/*
 * Shared helpers for the report tests. Seed fills the store database through the program's order
 * and invoice objects. Texts reads the texts of a rendered document, and ClickNode and Nodes reach
 * the main window's report tree through private fields. Seed must run before any report is
 * printed, because the tests' assertions name its codes, numbers and descriptions. ClickNode
 * clicks where a user would, placing the cursor over the node before raising the tree's click.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using PerpetuumSoft.Reporting.Rendering;
using POP.Tests.OtherJobs;

namespace POP.Tests.ReportJobs
{
    /// <summary>
    /// Documents put into the store database the way the program's cards save them: a supplier,
    /// three items (one below its reorder point), an order received in full (its receipt and
    /// item movements), two open orders and an invoice.
    /// </summary>
    internal static class ReportStore
    {
        /// <summary>Seeds the documents once per database; gives the received order.</summary>
        public static boOrder Seed(MainWindow main)
        {
            // The RPS supplier marks a seeded database: when it exists nothing is inserted again,
            // so every test sharing a server can call Seed.
            if (Convert.ToInt32(main.Scalar("SELECT COUNT(*) FROM Supplier WHERE Code = 'RPS'")) == 0)
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName, City) VALUES ('RPS', 'Report Supplies', 'Lyon')");
                // RHAM has 2 in stock against a reorder point of 5; RNAIL has 40 against 5.
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, ReorderPoint, Cost, SupplierID) VALUES ('RHAM', 'Report hammer', 2, 5, 1.5, (SELECT ID FROM Supplier WHERE Code = 'RPS'))");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, ReorderPoint, Cost, SupplierID) VALUES ('RNAIL', 'Report nails', 40, 5, 0.2, (SELECT ID FROM Supplier WHERE Code = 'RPS'))");
                // RLOW has no supplier.
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, ReorderPoint, Cost) VALUES ('RLOW', 'Report glue', 1, 5, 3)");
                boOrder l_Received = NewOrder("RP-REC", "RHAM", "RNAIL");
                // The received order is released, then posted for delivery and then for transfer,
                // in that order, which gives it its receipt and item movements.
                l_Received.Release(true);
                l_Received.Post(boOrderPostMode.boDelivery_Post);
                l_Received.Post(boOrderPostMode.boTransferPost_Normal);
                // RP-OPEN has the same lines as RP-REC but stays open; RP-GLUE orders 12 of RLOW.
                NewOrder("RP-OPEN", "RHAM", "RNAIL");
                NewOrder("RP-GLUE", "RLOW");

                boInvoice l_Invoice = Global.BRule.Activator.CreateInvoice();
                l_Invoice.Init(InvoiceType.Invoice);
                l_Invoice.Current.SetNumber("RP-INV");
                l_Invoice.Current.SetSupplierCode("RPS");
                // The invoice has one line, 3 of RHAM, and the line is saved before the invoice
                // itself.
                l_Invoice.Current.Items.Init(0);
                l_Invoice.Current.Items.Current.SetItemID(Convert.ToInt32(main.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'RHAM'")));
                l_Invoice.Current.Items.Current.SetQuantity(3);
                l_Invoice.Current.Items.Save();
                l_Invoice.Save();
            }
            // The received order is loaded again by number on every call, whether it was seeded
            // now or earlier.
            boOrder l_Order = Global.BRule.Activator.CreateOrder();
            l_Order.Load(Convert.ToInt32(main.Scalar("SELECT ID FROM POD_Order WHERE Number = 'RP-REC'")));
            return l_Order;
        }

        /// <summary>A new order to RPS for 12 of the first item and 500 of the second, as the order card builds it.</summary>
        private static boOrder NewOrder(string number, params string[] items)
        {
            boOrder l_Order = Global.BRule.Activator.CreateOrder();
            l_Order.Init(PurchaseOrderType.Purchase, false, false);
            l_Order.Current.SetNumber(number);
            l_Order.Current.SetSupplierCode("RPS");
            // The first code gets 12 and each later code 500, so RHAM, RNAIL gives 12 of RHAM and
            // 500 of RNAIL.
            foreach (var l_Line in items.Select((c, i) => new { Code = c, Qty = i == 0 ? 12d : 500d }))
            {
                // Each line is initialised, filled and saved into the order's lines before the
                // next begins; the order itself is saved only after all its lines.
                l_Order.Current.Items.Init(0);
                l_Order.Current.Items.Current.SetEntryCode(l_Line.Code, true);
                l_Order.Current.Items.Current.SetQuantity(l_Line.Qty);
                l_Order.Current.Items.Save(false);
            }
            l_Order.Save(true);
            return l_Order;
        }

        /// <summary>The texts of the last printout.</summary>
        public static string[] Texts()
        {
            return Texts(Global.Report.LastDocument);
        }

        public static string[] Texts(RenderedDocument doc)
        {
            // Collects the texts of every page in page order, text items only; other rendered
            // items are skipped.
            return doc.Pages.SelectMany(p => p.Items).OfType<RenderedText>().Select(t => t.Text).ToArray();
        }

        /// <summary>Clicks a node of the main window's report tree where the user would.</summary>
        public static void ClickNode(frmMaster master, string key)
        {
            // The user opens the "Reports" pane of the explorer bar first.
            var l_Bar = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)typeof(frmMaster).GetField("ultraEB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
            l_Bar.SelectedGroup = l_Bar.Groups["REP"];
            Application.DoEvents();
            var l_Tree = (UltraTree)typeof(frmMaster).GetField("ultraTreeRep", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
            UltraTreeNode l_Node = l_Tree.GetNodeByKey(key);
            // The node's inner TreeNode, reached through a private property, gives the bounds
            // within the tree.
            var l_TreeNode = (TreeNode)typeof(UltraTreeNode).GetProperty("TreeNode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_Node);
            // EnsureVisible scrolls the node into view, so that its bounds point at it.
            l_TreeNode.EnsureVisible();
            Application.DoEvents();
            var l_Bounds = l_TreeNode.Bounds;
            // The cursor goes 3 pixels in from the node's left edge, halfway down it.
            Cursor.Position = l_TreeNode.TreeView.PointToScreen(new System.Drawing.Point(l_Bounds.Left + 3, l_Bounds.Top + l_Bounds.Height / 2));
            Application.DoEvents();
            // OnClick carries no point, so the cursor placed above decides where the click falls.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_Tree, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>The keys of the report tree's nodes.</summary>
        public static UltraTreeNode[] Nodes(frmMaster master)
        {
            var l_Tree = (UltraTree)typeof(frmMaster).GetField("ultraTreeRep", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
            // Returns all nodes, nested ones included, each node before its children.
            return All(l_Tree.Nodes).ToArray();
        }

        private static System.Collections.Generic.IEnumerable<UltraTreeNode> All(TreeNodesCollection nodes)
        {
            foreach (UltraTreeNode l_Node in nodes)
            {
                yield return l_Node;
                foreach (UltraTreeNode l_Inner in All(l_Node.Nodes)) yield return l_Inner;
            }
        }
    }
}
