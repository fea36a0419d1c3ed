using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// The connection settings of the store database: server, database, user and password, as the
    /// setup dialog keeps them.
    /// </summary>
    public class DbConnectionParam
    {
        #region Property
        /// <summary>Server name or address, with the port after a comma (e.g. "127.0.0.1,14330").</summary>
        public string Server { get; set; } = string.Empty;

        /// <summary>Name of the store database.</summary>
        public string Database { get; set; } = string.Empty;

        /// <summary>SQL login name; empty for Windows authentication.</summary>
        public string User { get; set; } = string.Empty;

        /// <summary>Password of the SQL login.</summary>
        public string Password { get; set; } = string.Empty;

        /// <summary>Seconds a connection attempt may take.</summary>
        public int Timeout { get; set; } = 15;

        /// <summary>The SqlClient connection string for these settings.</summary>
        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder l_Builder = new SqlConnectionStringBuilder();
                l_Builder.DataSource = Server ?? string.Empty;
                l_Builder.InitialCatalog = Database ?? string.Empty;
                if (string.IsNullOrEmpty(User))
                    l_Builder.IntegratedSecurity = true;
                else
                {
                    l_Builder.UserID = User;
                    l_Builder.Password = Password ?? string.Empty;
                }
                l_Builder.ConnectTimeout = Timeout;
                l_Builder.Pooling = false;
                return l_Builder.ConnectionString;
            }
        }
        #endregion

        #region Methods
        /// <summary>A copy of these settings.</summary>
        public DbConnectionParam Clone()
        {
            return (DbConnectionParam)MemberwiseClone();
        }
        #endregion
    }
}
