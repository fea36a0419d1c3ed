using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared;

namespace MELDADEX.APP.DB
{
    /// <summary>
    /// Opens connections to the program's database.
    /// </summary>
    public static class DBManager
    {
        /// <summary>
        /// An open connection to the database of <see cref="AppSettings.Database"/>.
        /// </summary>
        public static SqlConnection OpenConnection()
        {
            SqlConnection l_Connection = new SqlConnection(AppSettings.Database.ConnectionString);
            l_Connection.Open();
            return l_Connection;
        }
    }
}
