using System;
using System.IO;
using System.Xml.Serialization;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// The database the program works on.
    /// </summary>
    public class DatabaseSettings
    {
        /// <summary>Connection string of the store database.</summary>
        public string ConnectionString { get; set; }

        /// <summary>Kind of database server.</summary>
        public DatabaseType DatabaseType { get; set; }
    }

    /// <summary>
    /// Folders the program reads and writes.
    /// </summary>
    public class PathSettings
    {
        /// <summary>Folder of the grid reports (memorized layouts are under it).</summary>
        public string ActiveReports { get; set; }
    }

    /// <summary>
    /// Settings of the store.
    /// </summary>
    public class StoreSettings
    {
        /// <summary>Whether new prices are checked against the markup before they are used.</summary>
        public bool MarkupCheckOurSalesProcess { get; set; }
    }

    /// <summary>
    /// The mail server orders are e-mailed through.
    /// </summary>
    public class SMTPSettings
    {
        /// <summary>Sender address.</summary>
        public string EmailFrom { get; set; }

        /// <summary>Host name of the mail server.</summary>
        public string SmtpHost { get; set; }

        /// <summary>Port of the mail server.</summary>
        public int SmtpPort { get; set; }

        /// <summary>How the program signs in to the server (a SmtpAuthenticationMethod value).</summary>
        public int SmtpAuth { get; set; }

        /// <summary>User name to sign in with.</summary>
        public string UserName { get; set; }

        /// <summary>Password to sign in with.</summary>
        public string Password { get; set; }

        /// <summary>Whether the connection must use SSL/TLS.</summary>
        public bool RequireSecureConnection { get; set; }

        /// <summary>
        /// Settings with the standard mail port and no sign-in.
        /// </summary>
        public SMTPSettings()
        {
            EmailFrom = string.Empty;
            SmtpHost = string.Empty;
            SmtpPort = 25;
            UserName = string.Empty;
            Password = string.Empty;
        }
    }

    /// <summary>
    /// The program's settings. The database comes from the session at logon; the mail server
    /// settings are kept between runs in a file under the user's application data folder.
    /// </summary>
    public static class AppSettings
    {
        #region Fields
        private static readonly DatabaseSettings _database = new DatabaseSettings();
        private static readonly PathSettings _path = new PathSettings();
        private static readonly StoreSettings _store = new StoreSettings();
        private static SMTPSettings _smtp;
        private static string _smtpFile;
        #endregion

        #region Properties
        /// <summary>The database the program works on.</summary>
        public static DatabaseSettings Database
        {
            get { return _database; }
        }

        /// <summary>Folders the program reads and writes.</summary>
        public static PathSettings Path
        {
            get { return _path; }
        }

        /// <summary>Settings of the store.</summary>
        public static StoreSettings Store
        {
            get { return _store; }
        }

        /// <summary>
        /// The mail server settings, read from their file on first use.
        /// </summary>
        public static SMTPSettings SMTPConfiguration
        {
            get
            {
                if (_smtp == null) _smtp = LoadSmtp();
                return _smtp;
            }
        }

        /// <summary>
        /// The file the mail server settings are kept in.
        /// </summary>
        public static string SmtpSettingsFile
        {
            get
            {
                if (string.IsNullOrEmpty(_smtpFile))
                    _smtpFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "POP", "smtp.xml");
                return _smtpFile;
            }
            set
            {
                _smtpFile = value;
                _smtp = null;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads the mail server settings; defaults when the file is missing or unreadable.
        /// </summary>
        private static SMTPSettings LoadSmtp()
        {
            string l_File = SmtpSettingsFile;
            if (File.Exists(l_File))
            {
                try
                {
                    using (FileStream l_Stream = File.OpenRead(l_File))
                        return (SMTPSettings)new XmlSerializer(typeof(SMTPSettings)).Deserialize(l_Stream) ?? new SMTPSettings();
                }
                catch (InvalidOperationException)
                {
                }
            }
            return new SMTPSettings();
        }

        /// <summary>
        /// Keeps the mail server settings for the next runs.
        /// </summary>
        public static void SaveSMTPConfiguration()
        {
            string l_File = SmtpSettingsFile;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(l_File));
            using (FileStream l_Stream = File.Create(l_File))
                new XmlSerializer(typeof(SMTPSettings)).Serialize(l_Stream, SMTPConfiguration);
        }
        #endregion
    }
}
