/*
 * Seeds two customers with three ship-to addresses, two of them for C1, saves an order for S1, and
 * opens its card to send the order to customer C1. Pressing the ship-to button opens a list; the
 * handler records the names listed and selects "Front door". The test then checks the ShipToID,
 * the four-line address shown before and after saving, the stored values, and that the printed
 * address box is four times the height of the one-line "Ship to" label.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.OrderJobs;
using Xunit;

namespace POP.Tests.AppJobs
{
    /// <summary>
    /// J31: on the card of an order delivered to a customer, the ship-to button lists that
    /// customer's addresses and the one picked is kept with the order.
    /// </summary>
    public class ShipToTests : IClassFixture<LoadedStore>
    {
        private readonly LoadedStore _store;

        public ShipToTests(LoadedStore store)
        {
            _store = store;
            _store.Load();
        }

        [Fact]
        public void ShipToButtonPicksAnAddressOfTheOrdersCustomer()
        {
            // The checks below take C1 as customer 1 and the three ShipTo rows as IDs 1 to 3 in
            // insert order, so "Front door" is 3.
            _store.Exec("INSERT INTO Customer (AccountNumber, Company) VALUES ('C1', 'Corner Shop')");
            _store.Exec("INSERT INTO Customer (AccountNumber, Company) VALUES ('C2', 'Other')");
            _store.Exec("INSERT INTO ShipTo (CustomerID, Name, Company, Address, City) VALUES (1, 'Back door', 'Corner Shop', '1 Lane', 'Town')");
            // C2's address sits between C1's two, so the list has to be limited to the order's
            // customer.
            _store.Exec("INSERT INTO ShipTo (CustomerID, Name, Company, Address, City) VALUES (2, 'Elsewhere', 'Other', '9 Road', 'City')");
            _store.Exec("INSERT INTO ShipTo (CustomerID, Name, Company, Address, City) VALUES (1, 'Front door', 'Corner Shop', '2 Lane', 'Town')");
            boOrder bo = Global.BRule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.Purchase, false, false);
            bo.Current.SetSupplierCode("S1");
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(1, null, true, false, false);
            bo.Current.Items.Current.SetQuantity(1);
            bo.Current.Items.Save(true);
            bo.Save(true);
            int id = bo.Current.ID;

            using (var user = new UserDriver())
            using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
            {
                Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                card.Show();
                Application.DoEvents();
                // The order goes to customer C1.
                UserDriver.Enter(card, "cmbLocation", (int)OrderLocationType.Customer);
                Control location = card.Controls.Find("txtLocation", true)[0];
                // A positive width shows the field is actually laid out, not only flagged visible.
                Assert.True(location.Visible && location.Width > 0);
                UserDriver.Enter(card, "txtLocation", "C1");
                Control button = card.Controls.Find("cmdShipToAddress", true)[0];
                Assert.True(button.Visible && button.Enabled);

                string[] listed = null;
                // Runs when the lookup list opens: it reads the rows through the private currency
                // manager, moves to "Front door" and presses Select.
                user.On<frmBaseList>(list =>
                {
                    var cm = (CurrencyManager)typeof(frmBaseList).GetField("_listMng", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
                    var rows = ((DataView)cm.List).Cast<DataRowView>().ToList();
                    listed = rows.Select(r => Convert.ToString(r["Name"])).ToArray();
                    cm.Position = rows.FindIndex(r => Convert.ToString(r["Name"]) == "Front door");
                    UserDriver.Press(list, "cmdSelect");
                });
                UserDriver.Press(card, "cmdShipToAddress");
                Assert.Null(user.Fault);
                // Only C1's addresses may be listed, so "Elsewhere" must be missing.
                Assert.Equal(new[] { "Back door", "Front door" }, listed);
                // 3 is the ID of the "Front door" row.
                Assert.Equal(3, card.CBO.Current.ShipToID);
                // The card shows the address picked, and shows it again once saved and read back.
                const string address = "Front door\r\nCorner Shop\r\n2 Lane\r\nTown";
                Control shipTo = card.Controls.Find("txtShipTo", true)[0];
                Assert.Equal(address, shipTo.Text);

                UserDriver.Click(card, "SAVE3");
                // No message box on save means it went through without a warning or error.
                Assert.Empty(user.Messages);
                Assert.Equal(address, shipTo.Text);
                Assert.Equal(address, Convert.ToString(_store.Scalar("SELECT ShipTo FROM POD_Order WHERE ID = " + id)));

                // Printed from the card (the order template written anew), the address has room for its four lines.
                System.IO.File.Delete(Global.Report.TemplateFile("Order"));
                Global.Report.Output = MELDADEX.APP.BO.ReportEngineOutput.Preview;
                // Closes the preview window so the click returns.
                user.On<Form>(preview => preview.DialogResult = DialogResult.Cancel);
                UserDriver.Click(card, "PRINT");
                var texts = Global.Report.LastDocument.Pages.SelectMany(p => p.Items).OfType<PerpetuumSoft.Reporting.Rendering.RenderedText>().ToList();
                // The address box should fit four lines of the label's height; the heights are
                // compared to six decimal places.
                Assert.Equal(4 * texts.Single(t => t.Text == "Ship to").Height, texts.Single(t => t.Text == address).Height, 6);
            }
            // Checked after the card is disposed, straight from the database: ShipToID 3 for
            // "Front door" and LocationID 1 for customer C1.
            Assert.Equal(3, Convert.ToInt32(_store.Scalar("SELECT ShipToID FROM POD_Order WHERE ID = " + id)));
            Assert.Equal(1, Convert.ToInt32(_store.Scalar("SELECT LocationID FROM POD_Order WHERE ID = " + id)));
        }
    }
}
