using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Asks for the address, subject and text of an e-mail, starting from the address and subject
    /// the caller proposes. OK needs a valid address.
    /// </summary>
    public class frmSendEmail : frmSimpleDialog
    {
        private const string MSG_INVALID_ADDRESS = "Enter a valid e-mail address.";

        private UltraTextEditor txtEmail;
        private UltraTextEditor txtSubject;
        private TextBox txtMessage;

        public frmSendEmail(string emailAddress, string subject)
        {
            Text = "E-mail";
            txtEmail = AddField(AppResource.COL_EMAIL, new UltraTextEditor { Name = "txtEmail", Text = emailAddress ?? string.Empty });
            txtSubject = AddField("Subject", new UltraTextEditor { Name = "txtSubject", Text = subject ?? string.Empty });
            txtMessage = AddField(null, new TextBox { Name = "txtMessage", Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }, 140);
        }

        /// <summary>Address entered.</summary>
        public string EmailAddress
        {
            get { return txtEmail.Text.Trim(); }
        }

        /// <summary>Subject entered.</summary>
        public string Subject
        {
            get { return txtSubject.Text.Trim(); }
        }

        /// <summary>Text of the message entered.</summary>
        public string MessageText
        {
            get { return txtMessage.Text; }
        }

        protected override bool Accept()
        {
            try
            {
                // Several addresses may be given separated by commas.
                foreach (string l_Address in EmailAddress.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    new System.Net.Mail.MailAddress(l_Address.Trim());
                if (EmailAddress.Length > 0)
                    return true;
            }
            catch (FormatException)
            {
            }
            GlobalRMS.HandleValidation(MSG_INVALID_ADDRESS);
            txtEmail.Focus();
            return false;
        }
    }
}
