using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Lookups of the supplier card: the currencies a supplier may use and the captions the
    /// store gave the supplier's custom fields.
    /// </summary>
    public static class aoSupplier
    {
        /// <summary>The store's currencies (ID, Code, Description), by code.</summary>
        public static DataTable FillCurrrency(boSupplier supplier)
        {
            using (SqlConnection cn = new SqlConnection(supplier.BRule.Session.ConnectionString))
            {
                cn.Open();
                return SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT ID, Code, Description FROM Currency ORDER BY Code").Tables[0];
            }
        }

        /// <summary>
        /// The captions of the supplier's custom fields (Style, Caption) from the host's
        /// CustomCaption table; none where the database has no such table, so the fields keep
        /// their own labels.
        /// </summary>
        public static DataTable GetCustomCaption(boSupplier supplier)
        {
            using (SqlConnection cn = new SqlConnection(supplier.BRule.Session.ConnectionString))
            {
                cn.Open();
                object n = SqlHelper.ExecuteScalar(cn, CommandType.Text,
                    "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @T", new SqlParameter("@T", "CustomCaption"));
                if (Convert.ToInt32(n) == 0)
                {
                    DataTable empty = new DataTable("CustomCaption");
                    empty.Columns.Add("Style", typeof(int));
                    empty.Columns.Add("Caption", typeof(string));
                    return empty;
                }
                return SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT Style, Caption FROM CustomCaption WHERE Style BETWEEN @From AND @To",
                    new SqlParameter("@From", 19), new SqlParameter("@To", 33)).Tables[0];
            }
        }
    }
}
