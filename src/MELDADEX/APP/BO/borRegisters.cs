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
        private const string SQL_LOAD = "SELECT ID, Description, POSProfileID FROM Register WHERE Number = @Number";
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
            using (SqlConnection l_Cn = new SqlConnection(AppSettings.Database.ConnectionString))
            using (SqlCommand l_Cmd = new SqlCommand(SQL_LOAD, l_Cn))
            {
                l_Cmd.Parameters.AddWithValue("@Number", number);
                l_Cn.Open();
                using (SqlDataReader l_Reader = l_Cmd.ExecuteReader())
                {
                    if (!l_Reader.Read()) return false;
                    ID = l_Reader.IsDBNull(0) ? 0 : System.Convert.ToInt32(l_Reader.GetValue(0));
                    Description = l_Reader.IsDBNull(1) ? string.Empty : System.Convert.ToString(l_Reader.GetValue(1));
                    POSProfileID = l_Reader.IsDBNull(2) ? 0 : System.Convert.ToInt32(l_Reader.GetValue(2));
                    return true;
                }
            }
        }
        #endregion
    }
}
