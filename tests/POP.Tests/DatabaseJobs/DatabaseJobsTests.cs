using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.POP;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.DatabaseJobs
{
    /// <summary>
    /// §E, explorer group "Database": the jobs run as a user runs them, from the main window's
    /// explorer bar through the list's tools to the dialogs and cards they open, on a fresh store
    /// database. Dialogs are answered from a timer while they are shown modally.
    /// </summary>
    public class DatabaseJobsTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public DatabaseJobsTests(StoreServer server)
        {
            _server = server;
            var config = new RmsAppConfig();
            config.Database = new DbConnectionParam { Server = "127.0.0.1," + _server.Port, Database = _server.Database, User = "sa", Password = "sa" };
            Assert.True(new Global().LoadAppForUtility("1", "1", config, false));
        }

        #region Helpers

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        private static Control Find(Control parent, string name)
        {
            return All(parent).First(c => c.Name == name);
        }

        private static void ClickTool(Control form, string key)
        {
            All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == key).PerformClick();
        }

        private static void ClickButton(Control form, string text)
        {
            All(form).OfType<Button>().First(b => string.Equals(b.Text.Replace("&", ""), text, StringComparison.OrdinalIgnoreCase)).PerformClick();
        }

        /// <summary>
        /// Answers the modal forms as they appear: the first form whose type name is the next
        /// step's gets that step's action (run after the timer's tick returns). A message box
        /// nobody expects is recorded and closed.
        /// </summary>
        private sealed class DialogDriver : IDisposable
        {
            private readonly Queue<KeyValuePair<string, Action<Form>>> _steps = new Queue<KeyValuePair<string, Action<Form>>>();
            private readonly HashSet<Form> _busy = new HashSet<Form>();
            private readonly Timer _timer = new Timer { Interval = 200 };

            public readonly List<string> Messages = new List<string>();

            public DialogDriver()
            {
                _timer.Tick += OnTick;
                _timer.Start();
            }

            public DialogDriver Then(string formType, Action<Form> action)
            {
                _steps.Enqueue(new KeyValuePair<string, Action<Form>>(formType, action));
                return this;
            }

            public bool Done { get { return _steps.Count == 0; } }

            private void OnTick(object sender, EventArgs e)
            {
                foreach (Form l_Form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!l_Form.Visible || !l_Form.Modal || _busy.Contains(l_Form))
                        continue;
                    Form l_Target = l_Form;
                    Action<Form> l_Action;
                    if (_steps.Count > 0 && (l_Form.GetType().Name == _steps.Peek().Key || _steps.Peek().Key == "*" && l_Form.GetType().Name != "MessageBoxForm"))
                    {
                        l_Action = _steps.Dequeue().Value;
                    }
                    else if (l_Form.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo l_Text = l_Form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Messages.Add(l_Text == null ? l_Form.Text : Convert.ToString(l_Text.GetValue(l_Form)));
                        l_Action = f =>
                        {
                            Button l_No = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "No");
                            if (l_No != null) l_No.PerformClick(); else f.Close();
                        };
                    }
                    else
                    {
                        continue;
                    }
                    _busy.Add(l_Target);
                    l_Target.BeginInvoke((Action)(() =>
                    {
                        _busy.Remove(l_Target);
                        try
                        {
                            l_Action(l_Target);
                        }
                        catch (Exception ex)
                        {
                            Messages.Add(ex.ToString());
                            l_Target.Close();
                        }
                    }));
                }
            }

            public void Dispose()
            {
                _timer.Stop();
                _timer.Dispose();
            }
        }

        private static UltraExplorerBar Bar(frmMaster master)
        {
            return (UltraExplorerBar)typeof(frmMaster).GetField("ultraEB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(master);
        }

        private frmMaster OpenMaster()
        {
            var master = new frmMaster();
            Assert.True(master.Init());
            master.Show();
            Application.DoEvents();
            return master;
        }

        private object Scalar(string sql)
        {
            using (var cn = new SqlConnection(_server.ConnectionString))
            using (var cmd = new SqlCommand(sql, cn))
            {
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        #endregion

        /// <summary>
        /// J59: Items opens the item list on the store's items (also when the list is empty); New
        /// asks the item type, then the standard item card saves the item the list then shows, and
        /// Edit opens it again.
        /// </summary>
        [Fact]
        public void ItemListOpensAndANewStandardItemSavedOnItsCardIsListed()
        {
            using (var master = OpenMaster())
            using (var driver = new DialogDriver())
            {
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["DB_ITEM"]);
                var list = Assert.IsType<frmCreateItemList>(master.ActiveMdiChild);
                var grid = All(list).OfType<UltraGrid>().First();
                Assert.Empty(driver.Messages);
                Assert.Equal(0, grid.Rows.Count);

                driver.Then("frmItemType", f => ClickButton(f, "OK"))
                      .Then("frmCreateItem", f =>
                      {
                          Find(f, "txtItemlookupcode").Text = "DBJ-1";
                          Find(f, "txtDescription").Text = "Database job item";
                          ClickTool(f, "SAVE1");
                    ClickTool(f, "CLOSE");
                      });
                ClickTool(list, "RecAdd");
                Assert.Empty(driver.Messages);
                Assert.True(driver.Done);
                Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Item WHERE ItemLookupCode = 'DBJ-1'")));
            }

            // Reopened, the list shows the saved item; Edit opens it on its card (with its sales
            // figures and the classes it belongs to; the Inventory tab fills its panels with the
            // item's figures and orders), which saves a changed description; its
            // Next, Previous, Last and First then move it through the list's items.
            Scalar("INSERT INTO Item (ItemLookupCode, Description) VALUES ('DBJ-2', 'Second item')");
            Scalar("UPDATE Item SET Quantity = 7 WHERE ItemLookupCode = 'DBJ-1'");
            Scalar("INSERT INTO POD_Order (Number, OrderDate) VALUES ('PO-DBJ', GETDATE())");
            Scalar("INSERT INTO POD_OrderEntry (OrderID, EntryType, EntryID, Quantity) SELECT O.ID, 2, I.ID, 4 FROM POD_Order O, Item I WHERE O.Number = 'PO-DBJ' AND I.ItemLookupCode = 'DBJ-1'");
            using (var master = OpenMaster())
            using (var driver = new DialogDriver())
            {
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["DB_ITEM"]);
                var grid = All(master.ActiveMdiChild).OfType<UltraGrid>().First();
                var l_Rows = grid.Rows.Cast<UltraGridRow>().Select(r => Convert.ToString(r.Cells["ItemLookupCode"].Value)).ToList();
                grid.ActiveRow = grid.Rows[l_Rows.IndexOf("DBJ-2")];
                // A click on DBJ-1's row selector makes it the row Edit opens.
                var l_Selector = grid.GetRowDisplayRectangle(l_Rows.IndexOf("DBJ-1"), false);
                POP.Tests.OrderJobs.UserDriver.ClickAt(grid, grid.RowHeadersWidth / 2, l_Selector.Top + l_Selector.Height / 2);
                string l_Shown = null, l_Figures = null, l_Outside = null;
                var l_Moved = new List<string>();
                driver.Then("frmCreateItem", f =>
                {
                    l_Shown = Find(f, "txtItemlookupcode").Text;
                    ((Infragistics.Win.UltraWinTabControl.UltraTabControl)Find(f, "TabItem")).Tabs["Inventory"].Selected = true;
                    var l_Panels = new[] { "ctlOrdG", "ctlSalesHistory", "ctlKPIData", "ctlOrderHistory" }.Select(n => ((MELDADEX.APP.Forms.CustomGridControl)Find(f, n)).Grid).ToArray();
                    for (DateTime l_End = DateTime.Now.AddSeconds(10); !(l_Panels[3].DataSource is System.Data.DataSet) && DateTime.Now < l_End; )
                        Application.DoEvents();
                    Application.DoEvents();
                    // The panels (two columns, as the designer lays them out) lie within the tab.
                    Control l_Page = Find(f, "ultraTabPageControl2");
                    l_Outside = string.Join(" ", new[] { "ctlOrdG", "ctlSalesHistory", "ctlKPIData", "ctlOrderHistory" }.Select(n => Find(f, n)).Where(c => l_Page.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)).Right > l_Page.ClientSize.Width).Select(c => c.Name));
                    l_Figures = string.Join(" ", l_Panels.Take(3).Select(g => g.Rows.Count > 0 ? Convert.ToString(g.Rows[0].Cells["FieldCaption"].Value) + "=" + g.Rows[0].Cells["Value"].Value : "none"))
                        + " " + l_Panels[3].Rows[0].Cells["PO Number"].Value + "=" + l_Panels[3].Rows[0].Cells["On Order"].Value;
                    Find(f, "txtDescription").Text = "Changed item";
                    // Saved, the item is shown again on its tab, whose panels load anew.
                    ClickTool(f, "SAVE3");
                    for (DateTime l_End = DateTime.Now.AddSeconds(10); !(l_Panels[3].DataSource is System.Data.DataSet) && DateTime.Now < l_End; )
                        Application.DoEvents();
                    foreach (string l_Tool in new[] { "NEXT", "PREV", "LAST", "FIRST" })
                    {
                        ClickTool(f, l_Tool);
                        l_Moved.Add(Find(f, "txtItemlookupcode").Text);
                    }
                    // A description changed and not saved is asked for on Next (No drops it).
                    Find(f, "txtDescription").Text = "Changed item X";
                    ClickTool(f, "NEXT");
                    l_Moved.Add(Find(f, "txtItemlookupcode").Text);
                    ClickTool(f, "CLOSE");
                });
                ClickTool(master.ActiveMdiChild, "RecEdit");
                Assert.Equal(new[] { "Do you want to save the changes?" }, driver.Messages);
                Assert.Equal("DBJ-1", l_Shown);
                Assert.Equal("", l_Outside);
                Assert.Equal("Quantity on hand=7 Units sold last 4 weeks=0 GMROI=0 PO-DBJ=4", l_Figures);
                Assert.Equal(new[] { "DBJ-2", "DBJ-1", "DBJ-2", "DBJ-1", "DBJ-2" }, l_Moved);
                Assert.Equal("Changed item", Convert.ToString(Scalar("SELECT Description FROM Item WHERE ItemLookupCode = 'DBJ-1'")));
            }
        }

        /// <summary>
        /// J59: the standard item card opened by New is placed on the screen (the card is wider
        /// than the main window it is centred on).
        /// </summary>
        [Fact]
        public void NewStandardItemCardOpensOnTheScreen()
        {
            using (var master = OpenMaster())
            using (var driver = new DialogDriver())
            {
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["DB_ITEM"]);
                System.Drawing.Rectangle l_Card = System.Drawing.Rectangle.Empty, l_Screen = System.Drawing.Rectangle.Empty;
                driver.Then("frmItemType", f => ClickButton(f, "OK"))
                      .Then("frmCreateItem", f => { l_Card = f.Bounds; l_Screen = Screen.FromControl(f).WorkingArea; f.Close(); });
                ClickTool(master.ActiveMdiChild, "RecAdd");
                Assert.True(driver.Done);
                Assert.True(l_Screen.Contains(l_Card), l_Card + " outside " + l_Screen);
            }
        }

        /// <summary>
        /// J59, J63, J64: the item types Matrix, Lot and Assembly of the new-item dialog open the
        /// matrix card and the lot and assembly card, with their component grids laid out.
        /// </summary>
        [Fact]
        public void MatrixLotAndAssemblyTypesOpenTheirCards()
        {
            using (var master = OpenMaster())
            using (var driver = new DialogDriver())
            {
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["DB_ITEM"]);
                Form list = master.ActiveMdiChild;
                var opened = new List<string>();
                foreach (int l_Index in new[] { 1, 2, 3 })
                {
                    string l_Card = l_Index == 1 ? "frmCreateMatrixItem" : "frmLotNAssembly";
                    driver.Then("frmItemType", f =>
                          {
                              ((Infragistics.Win.UltraWinEditors.UltraOptionSet)Find(f, "optType")).CheckedIndex = l_Index;
                              ClickButton(f, "OK");
                          })
                          .Then(l_Card, f => { opened.Add(f.GetType().Name); f.Close(); });
                    ClickTool(list, "RecAdd");
                }
                Assert.Empty(driver.Messages);
                Assert.Equal(new[] { "frmCreateMatrixItem", "frmLotNAssembly", "frmLotNAssembly" }, opened);
            }
        }

        /// <summary>
        /// J65, J67, J71, J72, J74, J77, J80-J83, J87, J91: each master-data list of the Database
        /// group adds a record through the card its New tool opens, lists it after Save, and
        /// deletes it again.
        /// </summary>
        [Fact]
        public void MasterDataListsAddAndDeleteARecord()
        {
            string[] l_Keys = { "DB_CHARGE", "DB_VENDOR", "DB_SHIPVIA", "DB_PAYTERM", "DB_PURCHASER", "DB_BATCH", "QTYDISC",
                "SHIPCAR", "SALESREP", "TENDER", "POLE_DISPLAY", "RECEIPT_FORMATS" };
            string[] l_Fields = { "txtCode", "txtName", "txtDescription", "txtNumber", "txtTitle", "txtSupplierName", "txtLine1" };
            var l_Added = new List<string>();
            using (var master = OpenMaster())
            using (var driver = new DialogDriver())
            {
                foreach (string l_Key in l_Keys)
                {
                    Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items[l_Key]);
                    Form list = master.ActiveMdiChild;
                    UltraGrid grid = All(list).OfType<UltraGrid>().First();
                    int l_Before = grid.Rows.Count;
                    driver.Then("*", f =>
                    {
                        foreach (Control l_Field in All(f).Where(c => l_Fields.Contains(c.Name)))
                            l_Field.Text = l_Field.Name == "txtNumber" ? "7" : "DBJ";
                        ClickTool(f, "SAVE1");
                    });
                    ClickTool(list, "RecAdd");
                    Application.DoEvents();
                    Assert.True(driver.Done, l_Key);
                    if (grid.Rows.Count != l_Before + 1)
                        continue;

                    // Delete, confirmed, takes it off the list again.
                    grid.ActiveRow = grid.Rows[grid.Rows.Count - 1];
                    driver.Then("MessageBoxForm", f => ClickButton(f, "Yes"));
                    ClickTool(list, "RecDel");
                    Application.DoEvents();
                    if (grid.Rows.Count == l_Before)
                        l_Added.Add(l_Key);
                }
                Assert.Empty(driver.Messages);
            }
            Assert.Equal(l_Keys, l_Added);
        }

        /// <summary>
        /// J67: a new supplier card closed at once, nothing typed, closes without asking to save.
        /// A currency added to the store after logon, accepted on a supplier card and saved, opens
        /// the card again with Minimum Order in that currency's format. With CHF and EUR beside it,
        /// a new card and a supplier saved without a currency show it in the store's own (USD), one
        /// saved in CHF in CHF.
        /// </summary>
        [Fact]
        public void NewSupplierCardClosedUntouchedAsksNothing()
        {
            using (var master = OpenMaster())
            using (var driver = new DialogDriver())
            {
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["DB_VENDOR"]);
                driver.Then("frmSupplierCard", f => ClickTool(f, "CLOSE"));
                ClickTool(master.ActiveMdiChild, "RecAdd");
                Assert.True(driver.Done);
                Assert.Empty(driver.Messages);

                Scalar("INSERT INTO Currency (Code, Description, ExchangeRate, LocaleID) VALUES ('GBP', 'Pound Sterling', 1.5, 2057)");
                Scalar("INSERT INTO Currency (Code, Description, ExchangeRate, LocaleID) VALUES ('CHF', 'Swiss Franc', 0.9, 2055)");
                Scalar("INSERT INTO Currency (Code, Description, ExchangeRate, LocaleID) VALUES ('EUR', 'Euro', 0.9, 1031)");
                string l_MinOrder = null;
                driver.Then("frmSupplierCard", f =>
                {
                    Find(f, "txtCode").Text = "GBPS";
                    Find(f, "txtName").Text = "Sterling supplier";
                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor)Find(f, "cmbCurrency")).Value = Convert.ToInt32(Scalar("SELECT ID FROM Currency WHERE Code = 'GBP'"));
                    ((Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)Find(f, "numMinAmount")).Value = 25m;
                    ClickTool(f, "SAVE3");
                    l_MinOrder = Find(f, "numMinAmount").Text;
                    ClickTool(f, "CLOSE");
                });
                ClickTool(master.ActiveMdiChild, "RecAdd");
                Assert.Equal(25m.ToString("C", new System.Globalization.CultureInfo(2057)), l_MinOrder);

                var l_Shown = new List<string>();
                driver.Then("frmSupplierCard", f =>
                {
                    l_Shown.Add(Find(f, "numMinAmount").Text);
                    Find(f, "txtCode").Text = "LOCS";
                    Find(f, "txtName").Text = "Local supplier";
                    ((Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)Find(f, "numMinAmount")).Value = 25m;
                    ClickTool(f, "SAVE3");
                    l_Shown.Add(Find(f, "numMinAmount").Text);
                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor)Find(f, "cmbCurrency")).Value = Convert.ToInt32(Scalar("SELECT ID FROM Currency WHERE Code = 'CHF'"));
                    ClickTool(f, "SAVE3");
                    l_Shown.Add(Find(f, "numMinAmount").Text);
                    ClickTool(f, "CLOSE");
                });
                ClickTool(master.ActiveMdiChild, "RecAdd");
                Assert.Equal(new[] { 0m.ToString("C", new System.Globalization.CultureInfo(1033)), 25m.ToString("C", new System.Globalization.CultureInfo(1033)),
                    25m.ToString("C", new System.Globalization.CultureInfo(2055)) }, l_Shown);
            }
        }

        /// <summary>
        /// J66, J73, J76: the inventory and supplier worksheet wizards and the advanced item update
        /// wizard step through to Finish and open their worksheet.
        /// </summary>
        [Fact]
        public void WorksheetWizardsFinishIntoTheirWorksheet()
        {
            using (var master = OpenMaster())
            using (var driver = new DialogDriver())
            {
                Action<Form> l_Finish = f =>
                {
                    Button l_Next = (Button)Find(f, "cmdNext");
                    Button l_Done = (Button)Find(f, "cmdFinish");
                    for (int i = 0; i < 6 && !l_Done.Enabled && l_Next.Enabled; i++)
                        l_Next.PerformClick();
                    l_Done.PerformClick();
                };
                driver.Then("frmInvtOpen", l_Finish);
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["DB_INVTWKSH"]);
                Assert.IsType<frmInvtWksh>(master.ActiveMdiChild);

                driver.Then("frmVendOpen", l_Finish);
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["DB_VENDWKSH"]);
                Assert.IsType<frmVendWksh>(master.ActiveMdiChild);

                bool l_Wizard = false;
                driver.Then("frmUpdateItemOpen", l_Finish).Then("frmUpdateItemWizard", f => { l_Wizard = true; f.Close(); });
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["AdvItemUpdateWzd"]);
                Assert.True(l_Wizard);
                Assert.Empty(driver.Messages);
            }
        }

        /// <summary>
        /// J84: Store configuration opens from the explorer bar with its option groups (every choice of
        /// its option sets in sight); an option
        /// checked and saved (the units of measure grid saved with it) is checked again when it
        /// reopens; the tax system, not touched, is saved as it was. The value added tax chosen on
        /// the Sales taxes tab opens the VAT boxes, is saved and shows chosen when it reopens.
        /// </summary>
        [Fact]
        public void StoreConfigurationKeepsASavedOption()
        {
            using (var master = OpenMaster())
            using (var driver = new DialogDriver())
            {
                object l_TaxSystem = Scalar("SELECT TaxSystem FROM Configuration");
                string[] l_Groups = null;
                driver.Then("frmStoreConfiguration", f =>
                {
                    var tree = (Infragistics.Win.UltraWinTree.UltraTree)typeof(frmStoreConfiguration).GetField("ultraTreeOptions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    l_Groups = tree.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Select(n => n.Key).ToArray();
                    // Every choice of its option sets shows its circle and text, clear of the others.
                    foreach (var set in All(f).OfType<Infragistics.Win.UltraWinEditors.UltraOptionSet>())
                        foreach (RadioButton b in set.Controls)
                            Assert.True(set.ClientRectangle.Contains(b.Bounds) && !set.Controls.Cast<Control>().Any(o => o != b && o.Bounds.IntersectsWith(b.Bounds)), set.Name + ": " + b.Text + " at " + b.Bounds);
                    tree.Nodes["General"].Nodes["General3"].CheckedState = CheckState.Checked;
                    ClickTool(f, "SAVE1");
                    ClickTool(f, "CLOSE");
                });
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["STORE_CONFIG"]);
                Assert.True(driver.Done);
                Assert.Contains(MELDADEX.APP.Resources.AppResource.MSG_CHANGES_TO_TAKE_EFFECT, Assert.Single(driver.Messages));
                driver.Messages.Clear();
                Assert.Equal(new[] { "Customer", "General", "Item", "POS", "PurchaseOrder", "ReasonCode", "SerialNumber" }, l_Groups);
                Assert.Equal(l_TaxSystem, Scalar("SELECT TaxSystem FROM Configuration"));
                CheckState l_State = CheckState.Indeterminate;
                var l_Taxation = new List<string>();
                bool l_ListClosedAlone = false;
                Action<Form> l_ShowTaxation = f =>
                {
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)Find(f, "ultraTabControlConfiguration");
                    tabs.SelectedTab = tabs.Tabs[3];
                    Application.DoEvents();
                    RadioButton l_Chosen = All(Find(f, "ultraOptionMethodOfTaxation")).OfType<RadioButton>().FirstOrDefault(b => b.Checked && b.Visible);
                    l_Taxation.Add((l_Chosen == null ? "none" : l_Chosen.Text) + " " + Find(f, "txtVATRegNo").Enabled);
                };
                driver.Then("frmStoreConfiguration", f =>
                {
                    var tree = (Infragistics.Win.UltraWinTree.UltraTree)typeof(frmStoreConfiguration).GetField("ultraTreeOptions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    l_State = tree.Nodes["General"].Nodes["General3"].CheckedState;
                    l_ShowTaxation(f);
                    All(Find(f, "ultraOptionMethodOfTaxation")).OfType<RadioButton>().Last().PerformClick();
                    l_ShowTaxation(f);
                    ClickTool(f, "SAVE1");
                    ClickTool(f, "CLOSE");
                }).Then("frmStoreConfiguration", f =>
                {
                    l_ShowTaxation(f);
                    // Escape with the cost distribution list dropped down closes the list alone.
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)Find(f, "ultraTabControlConfiguration");
                    tabs.SelectedTab = tabs.Tabs[2];
                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Find(f, "chkbLandedCost")).Checked = true;
                    Application.DoEvents();
                    var list = Find(f, "cmbDefaultCostDistMethod").Controls.OfType<ComboBox>().Single();
                    list.Focus();
                    list.DroppedDown = true;
                    Message key = Message.Create(list.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                    list.PreProcessMessage(ref key);
                    l_ListClosedAlone = !f.IsDisposed && !list.DroppedDown;
                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Find(f, "chkbLandedCost")).Checked = false;
                    ClickTool(f, "CLOSE");
                });
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["STORE_CONFIG"]);
                Assert.Contains(MELDADEX.APP.Resources.AppResource.MSG_CHANGES_TO_TAKE_EFFECT, Assert.Single(driver.Messages));
                Assert.Equal(2, Convert.ToInt32(Scalar("SELECT TaxSystem FROM Configuration")));
                Bar(master).PerformItemClick(Bar(master).Groups["DB"].Items["STORE_CONFIG"]);
                Scalar("UPDATE Configuration SET TaxSystem = 1");
                Assert.Single(driver.Messages);
                Assert.Equal(CheckState.Checked, l_State);
                string l_Vat = MELDADEX.APP.Resources.AppResource.OPT_VALUE_ADDED_TAX + " True";
                Assert.Equal(new[] { MELDADEX.APP.Resources.AppResource.OPT_TAX_EXCLUSIVE + " False", l_Vat, l_Vat }, l_Taxation);
                Assert.True(l_ListClosedAlone);
            }
        }

        /// <summary>
        /// J86: the store configuration opened for order settings (as the host opens it) edits the
        /// purchase-order mask: Up with no field chosen moves nothing, and OK is refused while the
        /// separator chosen makes the example number longer than the 20 characters an order number
        /// holds; the mask stays as it was, and a start number typed before stays typed.
        /// </summary>
        [Fact]
        public void OrderMaskRefusesANumberLongerThanAnOrderNumber()
        {
            Scalar("DELETE FROM POP_Mask WHERE Type = 0; INSERT INTO POP_Mask (Type, MaskS, Seperator, Constant1, Constant2, Constant3, StartNo) VALUES (0, 'C1SNDATI', '', 'PO', '', '', 1)");
            using (var master = OpenMaster())
            using (var driver = new DialogDriver())
            {
                string l_Example = null;
                bool l_Refused = false;
                object l_StartNo = null;
                driver.Then("frmStoreConfiguration", f =>
                {
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)Find(f, "ultraTabOrder");
                    tabs.SelectedTab = tabs.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().Single(t => t.TabPage.Contains(Find(f, "btnPurchaseOrder1")));
                    Application.DoEvents();
                    ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)Find(f, "txtNumebrPO")).Value = 500;
                    ((Button)Find(f, "btnPurchaseOrder1")).PerformClick();
                    l_StartNo = ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)Find(f, "txtNumebrPO")).Value;
                    ClickTool(f, "CLOSE");
                }).Then("frmMaskOrder", f =>
                {
                    ((Button)Find(f, "cmdUp")).PerformClick();
                    ((ComboBox)Find(f, "cmbSeparator")).SelectedItem = "/";
                    l_Example = Find(f, "lblExample").Text;
                    ((Button)Find(f, "cmdOk")).PerformClick();
                    l_Refused = f.Visible && driver.Messages.Count == 1;
                    ((Button)Find(f, "cmdCancel")).PerformClick();
                });
                Global.FormApp.OpenStoreConfiguration(master, null, null, FormMngApp.EnumDisplayStoreDetails.Order);
                Assert.True(driver.Done, string.Join(" | ", driver.Messages));
                Assert.Equal(21, l_Example.Length);
                Assert.True(l_Refused, string.Join(" | ", driver.Messages));
                Assert.Equal("C1SNDATI", Scalar("SELECT MaskS FROM POP_Mask WHERE Type = 0"));
                Assert.Equal(500, Convert.ToInt32(l_StartNo));
            }
        }
    }
}
