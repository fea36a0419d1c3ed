using System.Data.SqlClient;

namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// Brings cashier privileges kept by older versions into the current form during a database
    /// upgrade: a cashier without privileges (NULL) gets none (0), so the privilege bits of
    /// <see cref="MELDADEX.APP.Core.Shared.Models.CashierPrivileges"/> can be read for every cashier.
    /// </summary>
    public class LegacyCashierPrivilegesResovler
    {
        #region Constants
        private const string SQL_REPAIR =
            "IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Cashier' AND COLUMN_NAME = 'Privileges') " +
            "UPDATE Cashier SET Privileges = 0 WHERE Privileges IS NULL";
        #endregion

        /// <summary>
        /// Repairs the privileges of every cashier inside <paramref name="transaction"/>.
        /// </summary>
        /// <returns>The number of cashiers repaired.</returns>
        public int RepairAllCashierPrivileges(SqlConnection connection, SqlTransaction transaction)
        {
            using (SqlCommand l_Cmd = new SqlCommand(SQL_REPAIR, connection, transaction))
            {
                int l_Count = l_Cmd.ExecuteNonQuery();
                return l_Count < 0 ? 0 : l_Count;
            }
        }
    }
}
