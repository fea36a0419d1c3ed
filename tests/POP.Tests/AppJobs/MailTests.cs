/*
 * Creates an order for supplier S1, points the program's mail settings at a loopback listener on a
 * free port, sends the order twice (once from the order list's current row and once from the order
 * card), and checks both messages the listener caught. Listen answers a single mail session on a
 * background thread with fixed reply codes and keeps the text sent between DATA and the closing
 * dot. Each send needs its own Listen call before the click, because a listener thread accepts
 * only one connection. The shared mails list is filled under a lock on those threads and read only
 * after their Join calls have returned. The finally block stops the listener, deletes the
 * temporary settings file and clears its path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms.Base;
using POP.Tests.OrderJobs;
using Xunit;

namespace POP.Tests.AppJobs
{
    /// <summary>
    /// J18: an order is e-mailed to its supplier from the order list and from the order card, through
    /// the mail server the settings name (a listener of the test on this machine).
    /// </summary>
    public class MailTests : IClassFixture<LoadedStore>
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so Load runs before every test
        /// that uses this shared fixture.
        /// </summary>
        private readonly LoadedStore _store;

        public MailTests(LoadedStore store)
        {
            _store = store;
            _store.Load();
        }

        /// <summary>Answers one mail session and keeps what came after DATA.</summary>
        private static Thread Listen(TcpListener listener, List<string> mails)
        {
            // The thread takes a single client; once the session ends, the usings close the
            // connection, and a later send needs a fresh Listen call on the same listener.
            var l_Thread = new Thread(() =>
            {
                using (TcpClient l_Client = listener.AcceptTcpClient())
                using (var l_Reader = new StreamReader(l_Client.GetStream()))
                using (var l_Writer = new StreamWriter(l_Client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    // The greeting goes out first because the client waits for a 220 line before
                    // it sends any command.
                    l_Writer.WriteLine("220 test");
                    string l_Line;
                    while ((l_Line = l_Reader.ReadLine()) != null)
                    {
                        // Only DATA and QUIT are handled; every other command line gets the plain
                        // 250 reply in the last branch.
                        if (l_Line.StartsWith("DATA"))
                        {
                            l_Writer.WriteLine("354 go on");
                            var l_Data = new System.Text.StringBuilder();
                            // Message lines are kept until the line holding a single dot, or until
                            // the stream ends; the dot itself is not kept.
                            while ((l_Line = l_Reader.ReadLine()) != null && l_Line != ".")
                                l_Data.AppendLine(l_Line);
                            // The list is shared with the test thread, so additions are made under
                            // its lock.
                            lock (mails) mails.Add(l_Data.ToString());
                            l_Writer.WriteLine("250 queued");
                        }
                        else if (l_Line.StartsWith("QUIT"))
                        {
                            l_Writer.WriteLine("221 bye");
                            // Leaving the loop disposes the client and ends the thread, which is
                            // what lets the test's Join return true.
                            break;
                        }
                        else
                            l_Writer.WriteLine("250 ok");
                    }
                }
            }) { IsBackground = true };
            l_Thread.Start();
            return l_Thread;
        }

        [Fact]
        public void OrderIsMailedToTheSupplierFromTheListAndFromTheCard()
        {
            // This address is both the one the send dialog should propose and the To header each
            // message must carry.
            _store.Exec("UPDATE Supplier SET EmailAddress = 'orders@supplier.test' WHERE Code = 'S1'");
            boOrder bo = Global.BRule.Activator.CreateOrder();
            bo.Init(PurchaseOrderType.Purchase, false, false);
            bo.Current.SetSupplierCode("S1");
            bo.Current.Items.Init(0);
            bo.Current.Items.Current.SetItemID(1, null, true, false, false);
            bo.Current.Items.Current.SetQuantity(4);
            bo.Current.Items.Save(true);
            bo.Save(true);
            int id = bo.Current.ID;

            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint for
            // the settings.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A unique temporary file keeps the saved mail settings apart from the user's own.
            string file = Path.Combine(Path.GetTempPath(), "smtp-" + Guid.NewGuid().ToString("N") + ".xml");
            var mails = new List<string>();
            try
            {
                // The mail settings as kept between runs.
                AppSettings.SmtpSettingsFile = file;
                AppSettings.SMTPConfiguration.SmtpHost = "127.0.0.1";
                AppSettings.SMTPConfiguration.SmtpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                AppSettings.SMTPConfiguration.EmailFrom = "store@pop.test";
                AppSettings.SaveSMTPConfiguration();
                AppSettings.SmtpSettingsFile = file;

                using (var user = new UserDriver())
                {
                    // From the list: the current row.
                    frmMaster master = _store.Master;
                    // The private ultraEB field is reached by reflection; clicking ORDER_1 in its
                    // ORDER group opens the order list as the master's active MDI child.
                    var bar = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)typeof(frmMaster).GetField("ultraEB", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(master);
                    bar.PerformItemClick(bar.Groups["ORDER"].Items["ORDER_1"]);
                    Form list = master.ActiveMdiChild;
                    // Refreshing makes the list include the order saved above.
                    UserDriver.Click(list, "Refresh");
                    var cm = (CurrencyManager)typeof(frmBaseList).GetField("_listMng", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(list);
                    // Moves the list's current row to the new order; FindIndex would give -1 if
                    // the order were missing.
                    cm.Position = ((System.Data.DataView)cm.List).Cast<System.Data.DataRowView>().ToList().FindIndex(r => Convert.ToInt32(r["ID"]) == id);
                    // Lets the form handle the position change before the EMAIL click acts on the
                    // current row.
                    Application.DoEvents();

                    // The listener must be waiting before the click, since the send connects as
                    // part of handling it.
                    Thread session = Listen(listener, mails);
                    string proposed = null;
                    // Registered before the click so the send dialog is answered: the proposed
                    // address is kept for the check below and OK is pressed.
                    user.On<frmSendEmail>(f => { proposed = f.EmailAddress; UserDriver.Press(f, "cmdOK"); });
                    UserDriver.Click(list, "EMAIL");
                    // Waits up to ten seconds for the session to end; on timeout the message shows
                    // the dialog texts and any fault the driver caught.
                    Assert.True(session.Join(10000), string.Join(" | ", user.Messages) + " " + user.Fault);
                    Assert.Null(user.Fault);
                    Assert.Equal("orders@supplier.test", proposed);

                    // From the card: the message is typed in the dialog.
                    session = Listen(listener, mails);
                    using (var card = new frmOrderCard(PurchaseOrderType.Purchase, null))
                    {
                        Assert.True(card.OpenRecord(CardFormAction.Edit, id));
                        card.Show();
                        Application.DoEvents();
                        user.On<frmSendEmail>(f => { UserDriver.Enter(f, "txtMessage", "Please deliver by Friday."); UserDriver.Press(f, "cmdOK"); });
                        UserDriver.Click(card, "EMAIL");
                    }
                    // The card is already disposed here; the session must still have completed
                    // within the timeout.
                    Assert.True(session.Join(10000), string.Join(" | ", user.Messages) + " " + user.Fault);
                    Assert.Null(user.Fault);
                    // One confirmation per send, in that order, and no other message box.
                    Assert.Equal(new[] { MELDADEX.APP.Resources.AppResource.MSG_EMAIL_SENT, MELDADEX.APP.Resources.AppResource.MSG_EMAIL_SENT }, user.Messages.ToArray());
                }

                Assert.Equal(2, mails.Count);
                // The order number is read from the database because the subject is built from it
                // followed by the supplier's name.
                string number = Convert.ToString(_store.Scalar("SELECT Number FROM POD_Order WHERE ID = " + id));
                foreach (string mail in mails)
                {
                    Assert.Contains("To: orders@supplier.test", mail);
                    Assert.Contains("From: store@pop.test", mail);
                    Assert.Contains("Subject: " + number + " Supplier One", mail);
                    Assert.Contains("attachment", mail);
                    Assert.Contains(".pdf", mail);
                }
                // The second mail is the card's, as the two sessions ran one after the other.
                Assert.Contains("Please deliver by Friday.", mails[1]);
            }
            finally
            {
                listener.Stop();
                File.Delete(file);
                AppSettings.SmtpSettingsFile = null;
            }
        }
    }
}
