using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;
using POP.Tests.Db;
using POP.Tests.OtherJobs;
using Xunit;

namespace POP.Tests.WorksheetJobs
{
    /// <summary>
    /// The worksheets run as a user runs them: explorer item, wizard steps to Finish, the
    /// worksheet's rows, and its commit, with the result read back from the store database.
    /// </summary>
    public class WorksheetJobsTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public WorksheetJobsTests(StoreServer server)
        {
            _server = server;
        }

        #region Helpers

        /// <summary>
        /// Steps a wizard dialog with Next until Finish is enabled, then clicks Finish; a wizard
        /// Finish leaves open (a message refused it) is closed, so no test hangs on it.
        /// </summary>
        internal static void Finish(Form wizard)
        {
            var l_Next = MainWindow.Find<UltraButton>(wizard, "cmdNext");
            var l_Done = MainWindow.Find<UltraButton>(wizard, "cmdFinish");
            for (int i = 0; i < 6 && !l_Done.Enabled && l_Next.Enabled; i++)
                l_Next.PerformClick();
            l_Done.PerformClick();
            if (wizard.Visible && wizard.DialogResult == DialogResult.None) wizard.Close();
        }

        /// <summary>Chooses a kind of a wizard's item filter by caption and ticks the rows of the given codes.</summary>
        internal static void Filter(Form wizard, string kind, params string[] codes)
        {
            var l_Filter = MainWindow.Find<RrStdFilter>(wizard, "ItemFilter");
            var l_Type = MainWindow.All(l_Filter).OfType<ComboBox>().First();
            l_Type.SelectedIndex = Enumerable.Range(0, l_Type.Items.Count).First(i => l_Type.Items[i].ToString() == kind);
            var l_Rows = MainWindow.All(l_Filter).OfType<CheckedListBox>().First();
            for (int i = 0; i < l_Rows.Items.Count; i++)
                if (codes.Any(c => l_Rows.Items[i].ToString().StartsWith(c + " ")))
                    l_Rows.SetItemChecked(i, true);
        }

        /// <summary>
        /// Clicks a worksheet's commit tool, runs the job from its progress dialog and returns the
        /// message the worksheet ends with (null when none).
        /// </summary>
        internal static string Commit(MainWindow main, Form wksh, string tool, bool message = true)
        {
            string l_Message = null;
            main.Then(f => MainWindow.Find<Button>(f, "cmdOK").PerformClick());
            if (message)
                main.Then(f => { l_Message = MainWindow.Describe(f); f.Close(); });
            MainWindow.Tool(wksh, tool).PerformClick();
            Application.DoEvents();
            return l_Message;
        }

        /// <summary>
        /// Items below their reorder point (2 on hand, restock 20) of a supplier of their own (their
        /// primary and listed supplier): one of the supplier's code, and one more when named.
        /// </summary>
        private static void RestockItem(MainWindow main, string code, string other = null)
        {
            main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('" + code + "', 'Supplier " + code + "')");
            foreach (string l_Item in new[] { code, other }.Where(c => c != null))
            {
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost, ReorderPoint, RestockLevel, SupplierID) VALUES ('" + l_Item
                    + "', 'Rice', 2, 1.5, 5, 20, (SELECT ID FROM Supplier WHERE Code = '" + code + "'))");
                main.Execute("INSERT INTO SupplierList (ItemID, SupplierID, Cost) SELECT MAX(I.ID), MAX(S.ID), 1.5 FROM Item I, Supplier S");
            }
        }

        /// <summary>
        /// Clicks a check box cell of a row as the mouse does (pressed and released on the box) and
        /// returns the state the box then shows: the state it holds while edited, else its value.
        /// </summary>
        internal static bool ClickCheck(UltraGrid grid, UltraGridRow row, string column)
        {
            grid.ActiveRow = row;
            var l_Grid = (DataGridView)grid;
            DataGridViewCell l_Cell = l_Grid.Rows[l_Grid.CurrentCellAddress.Y].Cells[column];
            System.Drawing.Rectangle l_Box = l_Grid.GetCellDisplayRectangle(l_Cell.ColumnIndex, l_Cell.RowIndex, false);
            var l_Click = new MouseEventArgs(MouseButtons.Left, 1, l_Box.X + l_Box.Width / 2, l_Box.Y + l_Box.Height / 2, 0);
            foreach (string l_Event in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                typeof(Control).GetMethod(l_Event, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_Grid, new object[] { l_Click });
            Application.DoEvents();
            var l_Editing = (IDataGridViewEditingCell)l_Cell;
            return Convert.ToBoolean(l_Editing.EditingCellValueChanged ? l_Editing.GetEditingCellFormattedValue(DataGridViewDataErrorContexts.Display) : l_Cell.FormattedValue);
        }

        /// <summary>
        /// Opens a requirement worksheet from its explorer item through its wizard (filtered on
        /// the supplier of the code), commits it and returns the message it ends with.
        /// </summary>
        private static string RunReqWorksheet(MainWindow main, string item, string code, bool close = true, Action<frmReqWksh> look = null, string other = null)
        {
            RestockItem(main, code, other);
            main.Then(f =>
            {
                MainWindow.Find<UltraButton>(f, "cmdNext").PerformClick();
                Filter(f, "Supplier", code);
                Finish(f);
            });
            main.ClickItem("ORDER", item);
            var l_Wksh = Assert.IsType<frmReqWksh>(main.Master.ActiveMdiChild);
            var l_Grid = MainWindow.Find<UltraGrid>(l_Wksh, "ultraGrid");
            Assert.Equal(other == null ? 1 : 2, l_Grid.Rows.Count);
            look?.Invoke(l_Wksh);
            string l_Message = Commit(main, l_Wksh, "COMMIT");
            // A line left unaccepted stays on the worksheet.
            Assert.Equal(other == null ? 0 : 1, l_Grid.Rows.Count);
            if (close) l_Wksh.Close();
            return l_Message;
        }

        /// <summary>"document type:quantity" of the order lines of an item.</summary>
        private static string OrderOf(MainWindow main, string code)
        {
            return Convert.ToString(main.Scalar("SELECT CAST(O.DocType AS varchar(5)) + ':' + CAST(SUM(E.Quantity) AS varchar(20)) FROM POD_Order O JOIN POD_OrderEntry E ON E.OrderID = O.ID "
                + "JOIN Item I ON I.ID = E.EntryID WHERE I.ItemLookupCode = '" + code + "' GROUP BY O.DocType"));
        }

        #endregion

        /// <summary>
        /// J36: the purchase worksheet orders what the items lack to their restock level; its views,
        /// chosen in the View combo, show an item with the quantity ordered and its supplier; a line
        /// whose Accept box is unticked with a click shows unticked and is not ordered.
        /// </summary>
        [Fact]
        public void PurchaseWorksheetCreatesAnOrder()
        {
            using (var main = new MainWindow(_server))
            {
                string l_Message = RunReqWorksheet(main, "RWKSH_0", "RW1", true, w =>
                {
                    var l_View = (ToolStripComboBox)MainWindow.Tool(w, "VIEW");
                    UltraGridRow Choose(string view)
                    {
                        l_View.SelectedIndex = Enumerable.Range(0, l_View.Items.Count).First(i => l_View.Items[i].ToString() == view);
                        return MainWindow.Find<UltraGrid>(w, "ultraGrid").Rows[0];
                    }
                    UltraGridRow l_Item = Choose("By item");
                    Assert.Equal("Rice", l_Item.Cells["ItemName"].Value);
                    Assert.Equal(18d, Convert.ToDouble(l_Item.Cells["QtyOrder"].Value));
                    Assert.Equal("RW1", Choose("By supplier").Cells["SupplierCode"].Value);
                    Choose("By line");
                    var l_Lines = MainWindow.Find<UltraGrid>(w, "ultraGrid");
                    Assert.False(ClickCheck(l_Lines, l_Lines.Rows.First(r => Convert.ToString(r.Cells["ItemCode"].Value) == "RW1-B"), "Accepted"));
                }, "RW1-B");
                Assert.Empty(main.Unexpected);
                Assert.Contains("1", l_Message);
                Assert.Equal("0:18", OrderOf(main, "RW1"));
                Assert.Equal("", OrderOf(main, "RW1-B"));
            }
        }

        /// <summary>
        /// J37: the transfer-in worksheet, opened beside a purchase worksheet, is a window of its
        /// own and creates a transfer-in order; Calculate refills the emptied worksheet, and a click
        /// on its first line's row selector makes it active (its Show tools enable).
        /// </summary>
        [Fact]
        public void TransferInWorksheetCreatesATransferInOrder()
        {
            using (var main = new MainWindow(_server))
            {
                RunReqWorksheet(main, "RWKSH_0", "TP1", false);
                string l_Message = RunReqWorksheet(main, "WZ_TransferIN", "TI1", false);
                var l_Wksh = (frmReqWksh)main.Master.ActiveMdiChild;
                main.Then(f =>
                {
                    MainWindow.Find<UltraButton>(f, "cmdNext").PerformClick();
                    Filter(f, "Supplier", "TI1");
                    Finish(f);
                });
                MainWindow.Tool(l_Wksh, "INIT").PerformClick();
                Application.DoEvents();
                var l_Grid = MainWindow.Find<UltraGrid>(l_Wksh, "ultraGrid");
                System.Drawing.Rectangle l_Selector = l_Grid.GetCellDisplayRectangle(-1, 0, false);
                POP.Tests.OrderJobs.UserDriver.ClickAt(l_Grid, l_Selector.Left + l_Selector.Width / 2, l_Selector.Top + l_Selector.Height / 2);
                Assert.True(MainWindow.Tool(l_Wksh, "SHOW1").Enabled);
                l_Wksh.Close();
                Assert.Empty(main.Unexpected);
                Assert.Contains("1", l_Message);
                Assert.Equal("1:18", OrderOf(main, "TI1"));
            }
        }

        /// <summary>
        /// J38: the unidose worksheet creates a purchase order; the wizard leaves no line active, and a
        /// click on the first line's row selector makes it active (its Show tools enable).
        /// </summary>
        [Fact]
        public void UnidoseWorksheetCreatesAnOrder()
        {
            using (var main = new MainWindow(_server))
            {
                bool l_Shown = false;
                string l_Message = RunReqWorksheet(main, "WZ_UNIDOSE", "UD1", true, w =>
                {
                    var l_Grid = MainWindow.Find<UltraGrid>(w, "ultraGrid");
                    System.Drawing.Rectangle l_Selector = l_Grid.GetCellDisplayRectangle(-1, 0, false);
                    POP.Tests.OrderJobs.UserDriver.ClickAt(l_Grid, l_Selector.Left + l_Selector.Width / 2, l_Selector.Top + l_Selector.Height / 2);
                    l_Shown = MainWindow.Tool(w, "SHOW1").Enabled;
                });
                Assert.True(l_Shown);
                Assert.Empty(main.Unexpected);
                Assert.Contains("1", l_Message);
                Assert.Equal("0:18", OrderOf(main, "UD1"));
            }
        }
    
        /// <summary>
        /// J44: the cost-adjustment worksheet gives an item the cost of the posted supplier
        /// invoice of its receipt (a click on its document line enables Show > Document), and an
        /// open order's lines the supplier's cost (with the order's total); its grid scrolls
        /// sideways to every column of the lines.
        /// </summary>
        [Fact]
        public void CostAdjustmentGivesTheItemItsInvoicedCost()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('CA1', 'Cost Supplier')");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Quantity, Cost, SupplierID) VALUES ('CA-A', 'Oil', 0, 3, (SELECT ID FROM Supplier WHERE Code = 'CA1'))");
                boOrder l_Order = Global.BRule.Activator.CreateOrder();
                l_Order.Init(PurchaseOrderType.PurchaseOrder, false, false);
                l_Order.Current.SetSupplierCode("CA1");
                l_Order.Current.Items.Init(0);
                l_Order.Current.Items.Current.SetItemID(Convert.ToInt32(main.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'CA-A'")), null, true, false, false);
                l_Order.Current.Items.Current.SetQuantity(4);
                l_Order.Current.Items.Current.SetUnitCost(3m);
                l_Order.Current.Items.Save(true);
                l_Order.Save(true);
                // Received at 3, invoiced at 3.6.
                l_Order.Release(false);
                l_Order.Load(l_Order.Current.ID, boOrderEditMode.boOrderDelivery_Edit);
                boReceipt l_Receipt = null;
                l_Order.onOrderReceived += r => l_Receipt = r;
                l_Order.Current.UpdateQtyToPost(boOrderPostMode.boDelivery_Post);
                l_Order.Post(boOrderPostMode.boTransferPost_Normal);
                boInvoice l_Invoice = Global.BRule.Activator.CreateInvoice();
                l_Invoice.Init(InvoiceType.Invoice);
                aoInvoice.LoadReceipt(l_Invoice, l_Receipt.Current.Items.Select(e => e.ID), true);
                l_Invoice.Current.Items.First().SetUnitCost(3.6m);
                Assert.True(l_Invoice.Post(false));

                main.Then(f =>
                {
                    // The receipt task, on the invoices posted today.
                    MainWindow.Find<UltraButton>(f, "cmdNext").PerformClick();
                    var l_Invoices = MainWindow.Find<MELDADEX.POP.FormWksh.ctlInvFilter>(f, "InvFilter2");
                    MainWindow.Find<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(l_Invoices, "datDatePosted1").Value = DateTime.Today;
                    Finish(f);
                });
                main.ClickItem("ORDER", "COSTADJ");
                var l_Wksh = Assert.IsType<frmInvWksh>(main.Master.ActiveMdiChild);
                Assert.Equal(1, MainWindow.Find<UltraGrid>(l_Wksh, "ultraGrid").Rows.Count);
                // A click on the item's document line enables Show > Document, a click back on the item greys it.
                bool ClickLine(int row)
                {
                    var l_Lines = (DataGridView)MainWindow.Find<UltraGrid>(l_Wksh, "ultraGrid");
                    System.Drawing.Rectangle l_Selector = l_Lines.GetCellDisplayRectangle(-1, row, false);
                    POP.Tests.OrderJobs.UserDriver.ClickAt(l_Lines, l_Selector.Left + l_Selector.Width / 2, l_Selector.Top + l_Selector.Height / 2);
                    return MainWindow.Tool(l_Wksh, "SHOW3").Enabled;
                }
                Assert.Equal(new[] { true, false }, new[] { ClickLine(1), ClickLine(0) });
                // The item's and its line's Invoice Cost columns show the cost Commit writes.
                var l_Shown = (DataGridView)MainWindow.Find<UltraGrid>(l_Wksh, "ultraGrid");
                Assert.Equal(new[] { 3.6m, 3.6m }, l_Shown.Columns.Cast<DataGridViewColumn>()
                    .Where(c => c.Visible && c.HeaderText == MELDADEX.APP.Resources.AppResource.COL_CAP_INVOICE_COST)
                    .SelectMany(c => l_Shown.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[c.Index].Value))
                    .Where(v => v != null && v != DBNull.Value).Select(Convert.ToDecimal));
                Commit(main, l_Wksh, "COMMIT", false);
                Assert.Empty(main.Unexpected);
                Assert.Equal(3.6m, Convert.ToDecimal(main.Scalar("SELECT Cost FROM Item WHERE ItemLookupCode = 'CA-A'")));
                l_Wksh.Close();

                // An open order's lines take the supplier's listed cost, and its total follows them.
                main.Execute("INSERT INTO SupplierList (ItemID, SupplierID, Cost) SELECT ID, SupplierID, 4 FROM Item WHERE ItemLookupCode = 'CA-A'");
                boOrder l_Open = Global.BRule.Activator.CreateOrder();
                l_Open.Init(PurchaseOrderType.PurchaseOrder, false, false);
                l_Open.Current.SetSupplierCode("CA1");
                l_Open.Current.Items.Init(0);
                l_Open.Current.Items.Current.SetItemID(Convert.ToInt32(main.Scalar("SELECT ID FROM Item WHERE ItemLookupCode = 'CA-A'")), null, true, false, false);
                l_Open.Current.Items.Current.SetQuantity(2);
                l_Open.Current.Items.Current.SetUnitCost(3m);
                l_Open.Current.Items.Save(true);
                l_Open.Save(true);
                main.Then(f =>
                {
                    MainWindow.Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cmbTask").Value = (int)boInvoiceWkshTask.SupplierOrder;
                    Finish(f);
                });
                main.ClickItem("ORDER", "COSTADJ");
                // Its grid, wider than the window, scrolls sideways to the lines' last column (the new cost).
                var l_Grid = (DataGridView)MainWindow.Find<UltraGrid>(main.Master.ActiveMdiChild, "ultraGrid");
                var l_Bar = l_Grid.Controls.OfType<HScrollBar>().Single();
                l_Bar.Value = l_Bar.Maximum - l_Bar.LargeChange + 1;
                typeof(ScrollBar).GetMethod("OnScroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(l_Bar, new object[] { new ScrollEventArgs(ScrollEventType.EndScroll, l_Bar.Value) });
                DataGridViewColumn l_Last = l_Grid.Columns.Cast<DataGridViewColumn>().Last(c => c.Visible);
                System.Drawing.Rectangle l_At = l_Grid.GetColumnDisplayRectangle(l_Last.Index, false);
                Assert.Equal("AdjCost", l_Last.Name);
                Assert.True(l_At.Width == l_Last.Width && l_At.Right <= l_Grid.ClientSize.Width, l_At + " outside " + l_Grid.ClientSize);
                Commit(main, Assert.IsType<frmInvWksh>(main.Master.ActiveMdiChild), "COMMIT", false);
                Assert.Empty(main.Unexpected);
                Assert.Equal(8m, Convert.ToDecimal(main.Scalar("SELECT TotalAmount FROM POD_Order WHERE ID = " + l_Open.Current.ID)));
            }
        }

        /// <summary>
        /// J66: the inventory worksheet marks the items of a supplier "do not order" (Delete acts on no
        /// line while none is active); an item added from the item lookup keeps its own value.
        /// </summary>
        [Fact]
        public void InventoryWorksheetCommitsDoNotOrder()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('IW1', 'Closing Supplier')");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, SupplierID) SELECT 'IW-A', 'Tea', ID FROM Supplier WHERE Code = 'IW1'");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, SupplierID) SELECT 'IW-B', 'Coffee', ID FROM Supplier WHERE Code = 'IW1'");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('IW-C', 'Sugar')");
                main.Then(f =>
                {
                    MainWindow.Find<UltraButton>(f, "cmdNext").PerformClick();
                    Filter(f, "Supplier", "IW1");
                    MainWindow.Find<UltraButton>(f, "cmdNext").PerformClick();
                    MainWindow.Find<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(f, "chkDoNotOrder").Checked = true;
                    Finish(f);
                });
                main.ClickItem("DB", "DB_INVTWKSH");
                var l_Wksh = Assert.IsType<frmInvtWksh>(main.Master.ActiveMdiChild);
                var l_Grid = MainWindow.Find<UltraGrid>(l_Wksh, "ultraGrid");
                Assert.Equal(2, l_Grid.Rows.Count);
                // The wizard leaves no line active: Delete acts on none (asks nothing).
                MainWindow.Tool(l_Wksh, "RecDel").PerformClick();
                Application.DoEvents();
                Assert.Empty(main.Unexpected);
                Assert.Equal(2, l_Grid.Rows.Count);
                // An item added from the item lookup joins the worksheet as it is.
                main.Then(f =>
                {
                    var l_Items = MainWindow.Find<UltraGrid>(f, "ultraGrid");
                    l_Items.ActiveRow = l_Items.Rows.Cast<UltraGridRow>().First(r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "IW-C");
                    MainWindow.Find<Button>(f, "cmdSelect").PerformClick();
                });
                MainWindow.Tool(l_Wksh, "RecAdd").PerformClick();
                Assert.Equal(3, l_Grid.Rows.Count);
                Commit(main, l_Wksh, "COMMIT", false);
                Assert.Empty(main.Unexpected);
                Assert.Equal(2, Convert.ToInt32(main.Scalar("SELECT COUNT(*) FROM Item WHERE ItemLookupCode LIKE 'IW-%' AND DoNotOrder <> 0")));
                Assert.False(Convert.ToBoolean(main.Scalar("SELECT DoNotOrder FROM Item WHERE ItemLookupCode = 'IW-C'")));
            }
        }

        /// <summary>
        /// J73: the supplier worksheet gives a typed supplier a minimum order amount; a supplier
        /// added from the supplier lookup keeps its own.
        /// </summary>
        [Fact]
        public void SupplierWorksheetCommitsAMinimumOrderAmount()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('VW1', 'Bulk Supplier')");
                main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('VW2', 'Other Supplier')");
                main.Then(f =>
                {
                    var l_Task = MainWindow.Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cmbTask");
                    l_Task.Value = boSupplierWkshTask.CHANGE_MIN_ORDER_AMT;
                    MainWindow.Find<UltraButton>(f, "cmdNext").PerformClick();
                    var l_Filter = MainWindow.Find<RrStdFilter>(f, "ItemFilter");
                    var l_Type = MainWindow.All(l_Filter).OfType<ComboBox>().First();
                    l_Type.SelectedIndex = Enumerable.Range(0, l_Type.Items.Count).First(i => l_Type.Items[i].ToString() == "Codes");
                    MainWindow.All(l_Filter).OfType<TextBox>().First(t => t.Multiline).Text = "VW1";
                    MainWindow.Find<UltraButton>(f, "cmdNext").PerformClick();
                    MainWindow.Find<Infragistics.Win.UltraWinEditors.UltraCurrencyEditor>(f, "numMinAmount").Value = 80m;
                    Finish(f);
                });
                main.ClickItem("DB", "DB_VENDWKSH");
                var l_Wksh = Assert.IsType<frmVendWksh>(main.Master.ActiveMdiChild);
                var l_Grid = MainWindow.Find<UltraGrid>(l_Wksh, "ultraGrid");
                Assert.Equal(1, l_Grid.Rows.Count);
                // A supplier added from the supplier lookup (one the host made: no row of the
                // program's own yet) joins the worksheet as it is.
                main.Then(f =>
                {
                    var l_Suppliers = MainWindow.Find<UltraGrid>(f, "ultraGrid");
                    l_Suppliers.ActiveRow = l_Suppliers.Rows.Cast<UltraGridRow>().First(r => Convert.ToString(r.Cells["Code"].Value) == "VW2");
                    MainWindow.Find<Button>(f, "cmdSelect").PerformClick();
                });
                MainWindow.Tool(l_Wksh, "RecAdd").PerformClick();
                Assert.Equal(2, l_Grid.Rows.Count);
                Commit(main, l_Wksh, "COMMIT", false);
                Assert.Empty(main.Unexpected);
                Assert.Equal(80m, Convert.ToDecimal(main.Scalar("SELECT MinOrderValue FROM POA_Supplier P JOIN Supplier S ON S.ID = P.ID WHERE S.Code = 'VW1'")));
                Assert.Equal(0, Convert.ToInt32(main.Scalar("SELECT COUNT(*) FROM POA_Supplier P JOIN Supplier S ON S.ID = P.ID WHERE S.Code = 'VW2' AND P.MinOrderValue <> 0")));
            }
        }
    
        /// <summary>
        /// J76: the advanced item update wizard, past its filter step, gives the filtered item a
        /// new MSRP typed key by key into its cell and a new price from the Item Formula (cost
        /// times 2); the item left out of the filter keeps its values.
        /// </summary>
        [Fact]
        public void AdvancedItemUpdateSavesTypedValuesAndFormulas()
        {
            using (var main = new MainWindow(_server))
            {
                string l_Message = null;
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Cost, Price, MSRP) VALUES ('AW-A', 'Salt', 1.5, 2, 2)");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Cost, Price, MSRP) VALUES ('AW-B', 'Pepper', 1.5, 2, 2)");
                main.Then(f =>
                {
                    var l_Filter = MainWindow.Find<RrStdFilter>(f, "ItemFilter");
                    var l_Type = MainWindow.All(l_Filter).OfType<ComboBox>().First();
                    l_Type.SelectedIndex = Enumerable.Range(0, l_Type.Items.Count).First(i => l_Type.Items[i].ToString() == "Codes");
                    MainWindow.All(l_Filter).OfType<TextBox>().First(t => t.Multiline).Text = "AW-A";
                    Finish(f);
                }).Then(f =>
                {
                    var l_Bar = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(MELDADEX.RMSPOP.Forms.Base.frmBaseList).GetProperty("_toolBar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                    // The first task: prices.
                    ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)l_Bar.Tools[frmUpdateItemWizard.TOOL_SELECTED_TASK]).Value = 1;
                    var l_Grid = MainWindow.Find<UltraGrid>(f, "ultraGrid");
                    Assert.Equal(1, l_Grid.Rows.Count);
                    l_Grid.ActiveRow = l_Grid.Rows[0];
                    l_Grid.ActiveCell = l_Grid.Rows[0].Cells["New MSRP"];
                    Assert.True(l_Grid.PerformAction(UltraGridAction.EnterEditMode));
                    foreach (char l_Key in "2.75")
                        l_Grid.EditingControl.Text += l_Key;
                    Assert.True(l_Grid.PerformAction(UltraGridAction.ExitEditMode));
                    l_Grid.ActiveCell = l_Grid.Rows[0].Cells["New Price"];
                    MainWindow.Find<UltraButton>(f, "btnFormula").PerformClick();
                    Assert.Equal(3m, Convert.ToDecimal(l_Grid.Rows[0].Cells["New Price"].Value));
                    MainWindow.Find<UltraButton>(f, "btnCommit").PerformClick();
                }).Then(f =>
                {
                    MainWindow.Find<UltraComboEditor>(f, "cmbPriceType").Text = "Cost";
                    MainWindow.Find<UltraComboEditor>(f, "cmbAction").SelectedIndex = 2;
                    MainWindow.Find<UltraNumericEditor>(f, "txtValue").Value = 2m;
                    MainWindow.Tool(f, "SAVE1").PerformClick();
                }).Then(f => f.DialogResult = DialogResult.Yes)
                .Then(f => { l_Message = MainWindow.Describe(f); f.Close(); });
                main.ClickItem("DB", "AdvItemUpdateWzd");
                Assert.True(main.Unexpected.Count == 0, string.Join("\n", main.Unexpected));
                Assert.Contains("success", l_Message);
                Assert.Equal(2.75m, Convert.ToDecimal(main.Scalar("SELECT MSRP FROM Item WHERE ItemLookupCode = 'AW-A'")));
                Assert.Equal(3m, Convert.ToDecimal(main.Scalar("SELECT Price FROM Item WHERE ItemLookupCode = 'AW-A'")));
                Assert.Equal(2m, Convert.ToDecimal(main.Scalar("SELECT Price FROM Item WHERE ItemLookupCode = 'AW-B'")));
            }
        }
    
        /// <summary>
        /// J78: the ticked purchase request lines of a batch become one order of their supplier
        /// and leave the batch; the unticked line stays.
        /// </summary>
        [Fact]
        public void RequestLinesBecomeAnOrder()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('RQ1', 'Request Supplier')");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, SupplierID) SELECT 'RQ-A', 'Flour', ID FROM Supplier WHERE Code = 'RQ1'");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, SupplierID) SELECT 'RQ-B', 'Yeast', ID FROM Supplier WHERE Code = 'RQ1'");
                main.Execute("INSERT INTO POH_ReqBatch (Code, Name) VALUES ('RQB', 'Bakery requests')");
                main.Execute("INSERT INTO POP_ReqEntry (BatchID, DocType, ItemID, Quantity, SupplierID) SELECT B.ID, 0, I.ID, 6, I.SupplierID FROM POH_ReqBatch B, Item I WHERE B.Code = 'RQB' AND I.ItemLookupCode = 'RQ-A'");
                main.Execute("INSERT INTO POP_ReqEntry (BatchID, DocType, ItemID, Quantity, SupplierID) SELECT B.ID, 0, I.ID, 3, I.SupplierID FROM POH_ReqBatch B, Item I WHERE B.Code = 'RQB' AND I.ItemLookupCode = 'RQ-B'");
                int l_Rows = -1;
                main.Then(f =>
                {
                    var l_Batch = MainWindow.Find<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtBatch");
                    MainWindow.All(l_Batch).OfType<Button>().First().PerformClick();
                    var l_Grid = MainWindow.Find<UltraGrid>(f, "grdReqBatch");
                    Assert.Equal(2, l_Grid.Rows.Count);
                    Assert.True(ClickCheck(l_Grid, l_Grid.Rows.Cast<UltraGridRow>().First(r => Convert.ToString(r.Cells["ItemLookupCode"].Value) == "RQ-A"), "Select"));
                    MainWindow.Find<Button>(f, "btnCreatePO").PerformClick();
                    l_Rows = l_Grid.Rows.Count;
                    f.Close();
                }).Then(f =>
                {
                    var l_Grid = MainWindow.Find<UltraGrid>(f, "ultraGrid");
                    l_Grid.ActiveRow = l_Grid.Rows.Cast<UltraGridRow>().First(r => Convert.ToString(r.Cells["Code"].Value) == "RQB");
                    MainWindow.Find<Button>(f, "cmdSelect").PerformClick();
                }).Then(f => f.DialogResult = DialogResult.Yes);
                main.ClickItem("DB", "DB_REQPUR");
                Assert.Empty(main.Unexpected);
                Assert.Equal(1, l_Rows);
                Assert.Equal("0:6", OrderOf(main, "RQ-A"));
                Assert.Equal("", OrderOf(main, "RQ-B"));
                Assert.Equal("RQ1", Convert.ToString(main.Scalar("SELECT S.Code FROM POD_Order O JOIN Supplier S ON S.ID = O.SupplierID WHERE O.ID = (SELECT MAX(ID) FROM POD_Order)")));
            }
        }

        /// <summary>J78: Delete leaves in the batch a ticked request line that its order type's box hides.</summary>
        [Fact]
        public void DeleteKeepsHiddenRequestLines()
        {
            using (var main = new MainWindow(_server))
            {
                main.Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('RD-A', 'Rye')");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description) VALUES ('RD-B', 'Oats')");
                main.Execute("INSERT INTO POH_ReqBatch (Code, Name) VALUES ('RQD', 'Mill requests')");
                main.Execute("INSERT INTO POP_ReqEntry (BatchID, DocType, ItemID, Quantity) SELECT B.ID, CASE I.ItemLookupCode WHEN 'RD-A' THEN 0 ELSE 1 END, I.ID, 2 FROM POH_ReqBatch B, Item I WHERE B.Code = 'RQD' AND I.ItemLookupCode LIKE 'RD-%'");
                main.Then(f =>
                {
                    var l_Batch = MainWindow.Find<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtBatch");
                    MainWindow.All(l_Batch).OfType<Button>().First().PerformClick();
                    var l_Grid = MainWindow.Find<UltraGrid>(f, "grdReqBatch");
                    foreach (UltraGridRow l_Row in l_Grid.Rows.Cast<UltraGridRow>().ToList())
                        Assert.True(ClickCheck(l_Grid, l_Row, "Select"));
                    MainWindow.Find<CheckBox>(f, "chkTI").Checked = false;
                    MainWindow.Find<Button>(f, "btnDelete").PerformClick();
                    f.Close();
                }).Then(f =>
                {
                    var l_Grid = MainWindow.Find<UltraGrid>(f, "ultraGrid");
                    l_Grid.ActiveRow = l_Grid.Rows.Cast<UltraGridRow>().First(r => Convert.ToString(r.Cells["Code"].Value) == "RQD");
                    MainWindow.Find<Button>(f, "cmdSelect").PerformClick();
                }).Then(f => f.DialogResult = DialogResult.Yes);
                main.ClickItem("DB", "DB_REQPUR");
                Assert.Empty(main.Unexpected);
                Assert.Equal("RD-B", Convert.ToString(main.Scalar("SELECT I.ItemLookupCode FROM POP_ReqEntry R JOIN Item I ON I.ID = R.ItemID WHERE I.ItemLookupCode LIKE 'RD-%'")));
                Assert.Equal(1, Convert.ToInt32(main.Scalar("SELECT COUNT(*) FROM POP_ReqEntry R JOIN Item I ON I.ID = R.ItemID WHERE I.ItemLookupCode LIKE 'RD-%'")));
            }
        }
    
        /// <summary>
        /// J24: order lines read from a tab-delimited file land on the new order; the log of the
        /// line it rejects opens (handed to the desktop's opener, here a script of the test).
        /// </summary>
        [Fact]
        public void OrderLinesAreImportedFromAFile()
        {
            string l_File = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".txt");
            string l_Bin = System.IO.Directory.CreateDirectory(l_File + ".bin").FullName;
            string l_Opened = System.IO.Path.Combine(l_Bin, "opened");
            System.IO.File.WriteAllText(System.IO.Path.Combine(l_Bin, "xdg-open"), "#!/bin/sh\ncp \"$1\" \"" + l_Opened + ".part\" && mv \"" + l_Opened + ".part\" \"" + l_Opened + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + System.IO.Path.Combine(l_Bin, "xdg-open") + "\"").WaitForExit();
            string l_Path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", l_Bin + ":" + l_Path);
            using (var main = new MainWindow(_server))
            using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
            {
                main.Execute("INSERT INTO Supplier (Code, SupplierName) VALUES ('IM1', 'Import Supplier')");
                main.Execute("INSERT INTO Item (ItemLookupCode, Description, Cost, SupplierID) SELECT 'IM-A', 'Honey', 4, ID FROM Supplier WHERE Code = 'IM1'");
                main.Execute("INSERT INTO SupplierList (ItemID, SupplierID, Cost) SELECT I.ID, I.SupplierID, 4 FROM Item I WHERE I.ItemLookupCode = 'IM-A'");
                System.IO.File.WriteAllText(l_File, "Code\tQty On Ord\tCost\r\nIM-A\t7\t3.5\r\nIM-NONE\t1\t1\r\n");
                Assert.True(card.OpenRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction.AddNew, 0));
                // In the main window, as the order list opens it.
                card.MdiParent = main.Master;
                card.Show();
                Application.DoEvents();
                POP.Tests.OrderJobs.UserDriver.Enter(card, "txtSupplier", "IM1");
                var l_Tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)card.Controls.Find("ultraTC", true)[0];
                l_Tabs.SelectedTab = l_Tabs.Tabs["IT"];
                Application.DoEvents();
                string l_Message = null;
                main.Then(f =>
                {
                    MainWindow.Find<Control>(f, "txtFileName").Text = l_File;
                    MainWindow.Find<UltraButton>(f, "cmdOK").PerformClick();
                }).Then(f => { l_Message = MainWindow.Describe(f); f.Close(); });
                POP.Tests.OrderJobs.UserDriver.Press(card, "cmdImportItems");
                Assert.StartsWith("1 Items imported successfully!", l_Message);
                for (int i = 0; i < 50 && !System.IO.File.Exists(l_Opened); i++) System.Threading.Thread.Sleep(100);
                Assert.Contains("IM-NONE", System.IO.File.ReadAllText(l_Opened));
                POP.Tests.OrderJobs.UserDriver.Click(card, "SAVE3");
                Assert.Empty(main.Unexpected);
                Assert.Equal("0:7", OrderOf(main, "IM-A"));
                Assert.Equal(3.5m, Convert.ToDecimal(main.Scalar("SELECT UnitCost FROM POD_OrderEntry E JOIN Item I ON I.ID = E.EntryID WHERE I.ItemLookupCode = 'IM-A'")));
            }
            Environment.SetEnvironmentVariable("PATH", l_Path);
            System.IO.File.Delete(l_File);
            System.IO.Directory.Delete(l_Bin, true);
        }
    }
}
