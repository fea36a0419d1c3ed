<<<<<<< HEAD
using System.Data;
using System.Data.SqlClient;
using MELDADEX.Reports.Core.BO;
using MELDADEX.Reports.Core.Helper;
=======
using System;
using System.Data;
using System.Data.SqlClient;
>>>>>>> main
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
<<<<<<< HEAD
    /// Lists the supplier card fills its choices and labels from.
    /// </summary>
    public static class aoSupplier
    {
        /// <summary>The first style number of the supplier's custom fields (Custom Text 1).</summary>
        public const int CUSTOM_STYLE_FIRST = 19;

        /// <summary>
        /// The store's currencies (ID, Code, Description), by code.
        /// </summary>
=======
    /// Lookups of the supplier card: the currencies a supplier may use and the captions the
    /// store gave the supplier's custom fields.
    /// </summary>
    public static class aoSupplier
    {
        /// <summary>The store's currencies (ID, Code, Description), by code.</summary>
>>>>>>> main
        public static DataTable FillCurrrency(boSupplier supplier)
        {
            using (SqlConnection cn = new SqlConnection(((SessionRMS)supplier.BRule.Session).ConnectionString))
            {
                cn.Open();
                return SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT ID, Code, Description FROM Currency ORDER BY Code").Tables[0];
            }
        }

        /// <summary>
<<<<<<< HEAD
        /// The captions of the supplier's custom fields (Style, Caption): styles 19 to 23 are the
        /// five texts, 24 to 28 the numbers and 29 to 33 the dates.
        /// </summary>
        public static DataTable GetCustomCaption(boSupplier supplier)
        {
            DataTable l_Tbl = new DataTable("CustomCaption");
            l_Tbl.Columns.Add("Style", typeof(int));
            l_Tbl.Columns.Add("Caption", typeof(string));
            for (int i = 0; i < CustomCaptionStyleSupplier.All.Length; i++)
                l_Tbl.Rows.Add(CUSTOM_STYLE_FIRST + i, CustomCaptionHelper.SupplierCustomCaptions[CustomCaptionStyleSupplier.All[i]]);
            return l_Tbl;
=======
        /// The captions of the supplier's custom fields (Style, Caption) from the host's
        /// CustomCaption table; none where the database has no such table, so the fields keep
        /// their own labels.
        /// </summary>
        public static DataTable GetCustomCaption(boSupplier supplier)
        {
            using (SqlConnection cn = new SqlConnection(((SessionRMS)supplier.BRule.Session).ConnectionString))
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
>>>>>>> main
        }
    }
}
