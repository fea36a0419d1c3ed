using System.Net;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// The mail server an e-mail is sent through, and the account it is sent from.
    /// </summary>
    public class rrSmtpConnection
    {
        /// <summary>
        /// A connection to port 25 without sign-in.
        /// </summary>
        public rrSmtpConnection()
        {
            Host = string.Empty;
            Port = 25;
            EMail = string.Empty;
            Authentication = SmtpAuthenticationMethod.None;
        }

        /// <summary>Host name of the mail server.</summary>
        public string Host { get; set; }

        /// <summary>Port of the mail server.</summary>
        public int Port { get; set; }

        /// <summary>Sender address.</summary>
        public string EMail { get; set; }

        /// <summary>How to sign in to the server.</summary>
        public SmtpAuthenticationMethod Authentication { get; set; }

        /// <summary>User name and password for <see cref="SmtpAuthenticationMethod.Basic"/>.</summary>
        public NetworkCredential Credential { get; set; }

        /// <summary>Whether the connection must use SSL/TLS.</summary>
        public bool RequireSecureConnection { get; set; }
    }
}
