/*
 * Builds the About text from the program name, version, optional session details and licence
 * state, then shows it in a fixed-size modal dialog built in code. ShowAbout calls GetAboutText,
 * so the box always shows the same text that method returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>The About box: the program, its version, the store database and the licence state.</summary>
    public static class InfoManagement
    {
        /// <summary>The text the About box shows.</summary>
        public static string GetAboutText(string appName, string version, SessionRMS session)
        {
            string l_Text = appName + Environment.NewLine + "Version " + version + Environment.NewLine + Environment.NewLine;
            // With no session the store, server and database lines are left out, so the box can be
            // shown before any connection exists.
            if (session != null)
            {
                l_Text += "Store: " + session.Store.Name + Environment.NewLine
                    + "Server: " + session.ConnectionParam.Server + Environment.NewLine
                    + "Database: " + session.ConnectionParam.Database + Environment.NewLine;
            }
            // The + binds inside the false branch of the conditional, so the bracketed licence
            // message is added only to "Unregistered copy"; a registered copy shows no message.
            l_Text += Environment.NewLine + (LicenseManagement.Registered ? "Registered copy" : "Unregistered copy"
                + (string.IsNullOrEmpty(LicenseManagement.Message) ? string.Empty : " (" + LicenseManagement.Message + ")"));
            return l_Text;
        }

        /// <summary>Shows the About box.</summary>
        public static void ShowAbout(string appName, string version, SessionRMS session)
        {
            // The using disposes the form and its controls once ShowDialog returns.
            using (Form l_Dlg = new Form())
            {
                l_Dlg.Text = "About " + appName;
                l_Dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                l_Dlg.StartPosition = FormStartPosition.CenterScreen;
                l_Dlg.MaximizeBox = false;
                l_Dlg.MinimizeBox = false;
                l_Dlg.ClientSize = new Size(360, 200);
                Label l_Info = new Label { Text = GetAboutText(appName, version, session), Location = new Point(12, 12), Size = new Size(336, 145) };
                Button l_Ok = new Button { Text = "OK", Location = new Point(273, 165), DialogResult = DialogResult.OK };
                l_Dlg.Controls.Add(l_Info);
                l_Dlg.Controls.Add(l_Ok);
                l_Dlg.AcceptButton = l_Ok;
                // OK is both the accept and the cancel button, so Enter and Esc both close the
                // box.
                l_Dlg.CancelButton = l_Ok;
                l_Dlg.ShowDialog();
            }
        }
    }
}
