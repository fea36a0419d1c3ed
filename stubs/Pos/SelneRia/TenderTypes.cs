// Stand-in written for this program: the tender list of the SelneRia POS library
// (SelneRia.POS.Core.Shared.Enumerations), used by the batch opening/closing amount screen. The POS
// library is not present; this reads the host's tenders through SqlClient when the host has set
// PosDatabase.ConnectionString (else the list is empty), and keeps no tender totals of its own.
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelneRia.POS.Core.Shared.Enumerations
{
    /// <summary>
    /// The kind of extra detail a tender asks for, as stored in the tender's AdditionalDetailType.
    /// </summary>
    public enum TenderType : short
    {
        None = 0,
        Check = 1,
        CreditCard = 2,
        Account = 3,
        Voucher = 4
    }

    /// <summary>
    /// Loads the store's tenders with their currency for one batch's opening or closing amounts.
    /// </summary>
    public class TenderTypes
    {
        #region Methods
        /// <summary>
        /// One row per tender: ID, TENDERTOTALID, AdditionalDetailType, Description, ExchangeRate,
        /// LocaleID, OPEN, OPENFOREIGN, CLOSE, CLOSEFOREIGN and DBTIMESTAMP. The amounts are empty,
        /// since this stand-in keeps no tender totals for the batch.
        /// </summary>
        public DataTable LoadTenderAmount(int batchNumber)
        {
            DataTable l_Table = new DataTable("TenderAmount");
            l_Table.Columns.Add("ID", typeof(int));
            l_Table.Columns.Add("TENDERTOTALID", typeof(int));
            l_Table.Columns.Add("BatchNumber", typeof(int));
            l_Table.Columns.Add("AdditionalDetailType", typeof(short));
            l_Table.Columns.Add("Description", typeof(string));
            l_Table.Columns.Add("ExchangeRate", typeof(double));
            l_Table.Columns.Add("LocaleID", typeof(int));
            l_Table.Columns.Add("OPEN", typeof(decimal));
            l_Table.Columns.Add("OPENFOREIGN", typeof(decimal));
            l_Table.Columns.Add("CLOSE", typeof(decimal));
            l_Table.Columns.Add("CLOSEFOREIGN", typeof(decimal));
            l_Table.Columns.Add("DBTIMESTAMP", typeof(byte[]));

            string l_ConnectionString = SelneRia.POS.Core.Shared.PosDatabase.ConnectionString;
            if (string.IsNullOrEmpty(l_ConnectionString)) return l_Table;

            DataTable l_Tenders = new DataTable();
            try
            {
                using (SqlConnection l_Cn = new SqlConnection(l_ConnectionString))
                using (SqlDataAdapter l_Da = new SqlDataAdapter("SELECT T.ID, T.Description, T.AdditionalDetailType, C.ExchangeRate, C.LocaleID FROM Tender T LEFT JOIN Currency C ON C.ID = T.CurrencyID ORDER BY T.ID", l_Cn))
                {
                    l_Da.Fill(l_Tenders);
                }
            }
            catch (SqlException)
            {
                // A store database without tender tables has no tenders.
                return l_Table;
            }
            foreach (DataRow l_Row in l_Tenders.Rows)
            {
                DataRow l_New = l_Table.NewRow();
                l_New["ID"] = Convert.ToInt32(l_Row["ID"]);
                l_New["TENDERTOTALID"] = 0;
                l_New["BatchNumber"] = batchNumber;
                l_New["AdditionalDetailType"] = l_Row["AdditionalDetailType"] == DBNull.Value ? (short)0 : Convert.ToInt16(l_Row["AdditionalDetailType"]);
                l_New["Description"] = Convert.ToString(l_Row["Description"]);
                l_New["ExchangeRate"] = l_Row["ExchangeRate"] == DBNull.Value ? 1D : Convert.ToDouble(l_Row["ExchangeRate"]);
                l_New["LocaleID"] = l_Row["LocaleID"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt32(l_Row["LocaleID"]);
                l_Table.Rows.Add(l_New);
            }
            return l_Table;
        }
        #endregion
    }
}
