/*
 * Drives the start's modal dialogs from a test: a WinForms timer finds the open modal form and
 * acts on it while the call that showed it waits. The setup dialog first gets settings that fail,
 * then settings that connect. The saved configuration is read back from the registry and deleted
 * afterwards. The logon dialog first gets a wrong cashier password, then the right one.
 */
using System;
using System.Windows.Forms;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Common;
using Microsoft.Win32;
using POP.Tests.Db;
using Xunit;

namespace POP.Tests.Data
{
    /// <summary>The start's dialogs: the connection setup (ConfigManagement) and the cashier logon (LoginManagement).</summary>
    public class StartDialogTests : IClassFixture<StoreServer>
    {
        private readonly StoreServer _server;

        public StartDialogTests(StoreServer server)
        {
            _server = server;
        }

        /// <summary>Runs the modal dialog the action opens, handing the first dialog that shows to the answer.</summary>
        private static T WithDialog<T>(Func<T> action, Action<Form> answer)
        {
            // The WinForms timer ticks on the UI thread inside the modal dialog's message loop, so
            // the answer can work on the dialog directly.
            Timer timer = new Timer { Interval = 50 };
            Exception failure = null;
            timer.Tick += (s, e) =>
            {
                Form dialog = Form.ActiveForm;
                // The last modal form among the open forms wins over the active one. A tick that
                // finds no modal form leaves the timer running for the next tick.
                foreach (Form f in Application.OpenForms)
                    if (f.Modal) dialog = f;
                if (dialog == null || !dialog.Modal)
                    return;
                // Stopping first means only the first dialog found is answered, and a slow answer
                // is never entered twice.
                timer.Stop();
                try
                {
                    answer(dialog);
                }
                catch (Exception ex)
                {
                    failure = ex;
                    // Closing the dialog with Abort ends its modal loop. Without it, the action
                    // would never return and the failure would never surface.
                    dialog.DialogResult = DialogResult.Abort;
                }
            };
            timer.Start();
            try
            {
                T result = action();
                // A failure inside the answer, such as a failed assertion, is rethrown only after
                // the dialog has closed and the action has returned.
                if (failure != null)
                    throw new Exception("The dialog's answer failed.", failure);
                return result;
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void SetupKeepsSettingsThatConnect()
        {
            // A fresh name per run keeps this setup's registry key apart from all others. The
            // finally block removes the key tree and does not fail if the key is absent.
            string app = "POPTEST" + Guid.NewGuid().ToString("N");
            try
            {
                bool saved = WithDialog(() => ConfigManagement.ShowSetup(app), f =>
                {
                    frmDbSetup dlg = (frmDbSetup)f;
                    dlg.ShowMessages = false;
                    dlg.Server = "127.0.0.1,1";
                    dlg.Database = _server.Database;
                    dlg.User = "sa";
                    dlg.Password = "s3cret";
                    // Accept refuses a port nothing answers on, then accepts the working port.
                    Assert.False(dlg.Accept());
                    dlg.Server = "127.0.0.1," + _server.Port;
                    Assert.True(dlg.Accept());
                });

                Assert.True(saved);
                RmsAppConfig config = ConfigManagement.ReadConfig(app);
                Assert.Equal("127.0.0.1," + _server.Port, config.Database.Server);
                Assert.Equal(_server.Database, config.Database.Database);
                Assert.Equal("s3cret", config.Database.Password);
                Assert.True(MELDADEX.RMSPOP.DB.DataAccess.TestConnection(config.Database));

                Assert.False(WithDialog(() => ConfigManagement.ShowSetup(app), f => f.DialogResult = DialogResult.Cancel));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(ConfigManagement.GetKeyName(app), false);
            }
        }

        [Fact]
        public void LogonAcceptsTheSeededCashierAndRefusesAWrongPassword()
        {
            SessionRMS session = new SessionRMS(new DbConnectionParam { Server = "127.0.0.1," + _server.Port, Database = _server.Database, User = "sa", Password = "sa" });
            string refusal = null;
            DialogResult result = WithDialog(() => LoginManagement.Logon(null, "POP", "2.0.0.0", session), f =>
            {
                frmLogon dlg = (frmLogon)f;
                dlg.Number = "1";
                dlg.Password = "wrong";
                Assert.False(dlg.TryLogon());
                // The refusal message is kept so it can be checked after the dialog has closed.
                refusal = dlg.Message;
                dlg.Password = "1";
                Assert.True(dlg.TryLogon());
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Manager", LoginManagement.Cashier.Name);
            Assert.False(string.IsNullOrEmpty(refusal));
            // Whatever result closes the dialog is what Logon returns.
            Assert.Equal(DialogResult.Retry, WithDialog(() => LoginManagement.Logon(null, "POP", "2.0.0.0", session), f => f.DialogResult = DialogResult.Retry));
        }
    }
}
