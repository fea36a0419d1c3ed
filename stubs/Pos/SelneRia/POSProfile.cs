// Stand-in written for this program: the register's POS profile of the SelneRia POS library
// (SelneRia.POS.Receipt). The POS library is not present; Load reads the profile from the store
// database's POSProfile table when the host has set PosDatabase.ConnectionString. Without it (or
// without that table) no register has a profile, `current` stays empty and the program runs with
// its defaults.
using System;
using System.Data.SqlClient;
using SelneRia.POS.Core.Shared;

namespace SelneRia.POS.Receipt
{
    /// <summary>
    /// One stored POS profile: the encrypted profile text.
    /// </summary>
    public class POSProfileRecord
    {
        /// <summary>Profile ID.</summary>
        public int ID { get; set; }

        /// <summary>The encrypted profile text.</summary>
        public string Profile { get; set; }
    }

    /// <summary>
    /// Loads a register's POS profile by its ID.
    /// </summary>
    public class POSProfile
    {
        /// <summary>
        /// The profile loaded last, or null when there is none.
        /// </summary>
        public POSProfileRecord current { get; private set; }

        /// <summary>
        /// Loads the profile with the given ID; false (and `current` null) when there is none.
        /// </summary>
        public bool Load(int id)
        {
            current = null;
            if (id <= 0 || string.IsNullOrEmpty(PosDatabase.ConnectionString)) return false;
            try
            {
                using (SqlConnection l_Cn = new SqlConnection(PosDatabase.ConnectionString))
                using (SqlCommand l_Cmd = new SqlCommand("SELECT ID, Profile FROM POSProfile WHERE ID = @ID", l_Cn))
                {
                    l_Cmd.Parameters.AddWithValue("@ID", id);
                    l_Cn.Open();
                    using (SqlDataReader l_Reader = l_Cmd.ExecuteReader())
                    {
                        if (l_Reader.Read())
                            current = new POSProfileRecord { ID = Convert.ToInt32(l_Reader.GetValue(0)), Profile = l_Reader.IsDBNull(1) ? null : Convert.ToString(l_Reader.GetValue(1)) };
                    }
                }
            }
            catch (SqlException)
            {
                // A store database without a POSProfile table has no profiles.
                current = null;
            }
            return current != null;
        }
    }
}
