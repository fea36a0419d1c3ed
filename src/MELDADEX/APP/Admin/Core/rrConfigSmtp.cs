/*
 * Builds a plain-text MailMessage from the arguments and hands it to an SmtpClient set up from an
 * rrSmtpConnection. The message and the client are both disposed when the send finishes or fails.
 * AddAddresses splits the To and CC lists into single addresses.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using MELDADEX.APP.Common;

namespace MELDADEX.APP.Admin.Core
{
    /// <summary>
    /// Sends e-mail through the configured mail server (System.Net.Mail).
    /// </summary>
    public class rrConfigSmtp
    {
        /// <summary>
        /// Sends a plain-text mail from <paramref name="from"/> to <paramref name="to"/> through
        /// <paramref name="connection"/>, with <paramref name="attachment"/> attached when it is a
        /// file. Several recipients in <paramref name="to"/> and <paramref name="cc"/> are
        /// separated by ';' or ','.
        /// </summary>
        /// <exception cref="SmtpException">The server refused or could not be reached.</exception>
        public void Send(rrSmtpConnection connection, string from, string to, string subject, string body, string attachment, string cc)
        {
            if (connection == null) throw new ArgumentNullException("connection");
            if (string.IsNullOrEmpty(connection.Host)) throw new InvalidOperationException("No mail server is configured.");
            // An empty sender falls back to the connection's e-mail address. If that is empty as
            // well, building the MailAddress throws.
            if (string.IsNullOrEmpty(from)) from = connection.EMail;

            using (MailMessage l_Message = new MailMessage())
            {
                l_Message.From = new MailAddress(from);
                AddAddresses(l_Message.To, to);
                AddAddresses(l_Message.CC, cc);
                l_Message.Subject = subject ?? string.Empty;
                l_Message.Body = body ?? string.Empty;
                // An attachment path that does not point to a file is skipped without error, and
                // the mail is sent without it.
                if (!string.IsNullOrEmpty(attachment) && File.Exists(attachment))
                    l_Message.Attachments.Add(new Attachment(attachment));

                // A port of 0 or less falls back to 25.
                using (SmtpClient l_Client = new SmtpClient(connection.Host, connection.Port > 0 ? connection.Port : 25))
                {
                    l_Client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    l_Client.EnableSsl = connection.RequireSecureConnection;
                    // Basic sends the stored credential, and Windows sends the process's default
                    // credentials. Any other value sends no credentials at all.
                    switch (connection.Authentication)
                    {
                        case SmtpAuthenticationMethod.Basic:
                            l_Client.UseDefaultCredentials = false;
                            l_Client.Credentials = connection.Credential;
                            break;
                        case SmtpAuthenticationMethod.Windows:
                            l_Client.UseDefaultCredentials = true;
                            break;
                        default:
                            l_Client.UseDefaultCredentials = false;
                            l_Client.Credentials = null;
                            break;
                    }
                    l_Client.Send(l_Message);
                }
            }
        }

        private static void AddAddresses(MailAddressCollection collection, string addresses)
        {
            if (string.IsNullOrEmpty(addresses)) return;
            // For example "a; ;b,,c" gives a, b and c, because empty and whitespace-only pieces
            // are dropped. A piece that is not a valid address makes Add throw, and the mail is
            // then not sent.
            foreach (string l_Address in addresses.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (l_Address.Trim().Length > 0) collection.Add(l_Address.Trim());
        }
    }
}
