using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared;

namespace MELDADEX.APP.BO
{
    /// <summary>
    /// A register of the store, read from the Register table by its number.
    /// </summary>
    public class borRegisters
    {
        #region Constants
        private const string SQL_LOAD = "SELECT * FROM Register WHERE Number = @Number";
        #endregion

        #region Properties
        /// <summary>ID of the register; 0 when not loaded.</summary>
        public int ID { get; private set; }
        /// <summary>Number of the register.</summary>
        public int Number { get; private set; }
        /// <summary>Description of the register.</summary>
        public string Description { get; private set; }
        /// <summary>POS profile of the register; 0 when it has none.</summary>
        public int POSProfileID { get; private set; }
        /// <summary>File of the store logo the register prints; empty when there is none.</summary>
        public string StoreLogo { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Reads the register numbered <paramref name="number"/>.
        /// </summary>
        /// <returns>Whether the register exists.</returns>
        public bool Load(int number)
        {
            Number = number;
            ID = 0;
            POSProfileID = 0;
            Description = string.Empty;
            StoreLogo = string.Empty;
            using (SqlConnection l_Cn = new SqlConnection(AppSettings.Database.ConnectionString))
            using (SqlCommand l_Cmd = new SqlCommand(SQL_LOAD, l_Cn))
            {
                l_Cmd.Parameters.AddWithValue("@Number", number);
                l_Cn.Open();
                using (SqlDataReader l_Reader = l_Cmd.ExecuteReader())
                {
                    if (!l_Reader.Read()) return false;
                    ID = System.Convert.ToInt32(GetValue(l_Reader, "ID", 0));
                    Description = System.Convert.ToString(GetValue(l_Reader, "Description", string.Empty));
                    POSProfileID = System.Convert.ToInt32(GetValue(l_Reader, "POSProfileID", 0));
                    StoreLogo = System.Convert.ToString(GetValue(l_Reader, "StoreLogo", string.Empty));
                    return true;
                }
            }
        }

        /// <summary>
        /// The value of <paramref name="column"/> in the current row; <paramref name="fallback"/>
        /// when the table has no such column or the value is NULL.
        /// </summary>
        private static object GetValue(SqlDataReader reader, string column, object fallback)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (string.Equals(reader.GetName(i), column, System.StringComparison.OrdinalIgnoreCase))
                    return reader.IsDBNull(i) ? fallback : reader.GetValue(i);
            }
            return fallback;
        }
        #endregion
    }
}
