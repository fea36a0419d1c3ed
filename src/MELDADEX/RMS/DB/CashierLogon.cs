using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMS.DB
{
    /// <summary>Checks a cashier's number and password against the host table Cashier.</summary>
    public static class CashierLogon
    {
        /// <summary>
        /// The cashier of the number when the password matches (case counts); null when there is
        /// no such cashier or the password is wrong.
        /// </summary>
        public static CashierModel Verify(string connectionString, string number, string password)
        {
            if (string.IsNullOrEmpty(number))
                return null;
            DataTable l_Table = SqlHelper.ExecuteDataset(connectionString, CommandType.Text,
                "SELECT * FROM Cashier WHERE Number = @Number",
                new SqlParameter("@Number", SqlDbType.NVarChar, 50) { Value = number.Trim() }).Tables[0];
            if (l_Table.Rows.Count == 0)
                return null;
            DataRow l_Row = l_Table.Rows[0];
            string l_Password = l_Row.Table.Columns.Contains("Password") && l_Row["Password"] != DBNull.Value
                ? Convert.ToString(l_Row["Password"]) : string.Empty;
            if (!string.Equals(l_Password.TrimEnd(), (password ?? string.Empty).TrimEnd(), StringComparison.Ordinal))
                return null;
            CashierModel l_Cashier = new CashierModel();
            l_Cashier.ID = Data.Int(l_Row, "ID");
            l_Cashier.Number = Data.Str(l_Row, "Number");
            l_Cashier.Name = Data.Str(l_Row, "Name");
            l_Cashier.SecurityLevel = Data.Int(l_Row, "SecurityLevel");
            if (Data.Has(l_Row, "Privileges"))
                l_Cashier.Privileges = Convert.ToInt64(l_Row["Privileges"]);
            return l_Cashier;
        }
    }
}
