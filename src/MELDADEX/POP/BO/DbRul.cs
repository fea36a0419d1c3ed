using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// The records order entry reads from the host's tables (items as an order takes them,
    /// suppliers with their tax status).
    /// </summary>
    public class DbRul
    {
        private readonly DbRulRecord _record;

        /// <summary>Creates the readers of a session.</summary>
        public DbRul(SessionRMS session)
        {
            _record = new DbRulRecord(session);
        }

        /// <summary>Reads single records.</summary>
        public DbRulRecord Record { get { return _record; } }
    }

    /// <summary>
    /// Reads items and suppliers for order entry.
    /// </summary>
    public class DbRulRecord
    {
        private const string ITEM =
            "SELECT I.ID, I.ItemLookupCode, I.Description, I.ItemType, I.SupplierID, I.TaxID FROM Item I ";

        private readonly SessionRMS _session;

        internal DbRulRecord(SessionRMS session) { _session = session; }

        private DataSet Query(string sql, params SqlParameter[] prms)
        {
            using (SqlConnection cn = new SqlConnection(_session.ConnectionString))
            {
                cn.Open();
                return SqlHelper.ExecuteDataset(cn, CommandType.Text, sql, prms);
            }
        }

        /// <summary>
        /// The item with a lookup code (with <paramref name="withAlias"/> also by alias); null
        /// when there is none. Kits are taken only with <paramref name="allowKit"/>.
        /// </summary>
        public recItemPO GetItem(string code, bool withAlias, bool allowKit)
        {
            if (string.IsNullOrEmpty(code)) return null;
            string sql = ITEM + "WHERE I.ItemLookupCode = @Code" +
                (withAlias ? " OR I.ID IN (SELECT A.ItemID FROM Alias A WHERE A.Alias = @Code)" : string.Empty);
            return ToItem(Query(sql, new SqlParameter("@Code", code)), allowKit);
        }

        /// <summary>The item with the ID; null when there is none.</summary>
        public recItemPO GetItem(int id, bool withAlias, bool allowKit)
        {
            return ToItem(Query(ITEM + "WHERE I.ID = @ID", new SqlParameter("@ID", id)), allowKit);
        }

        /// <summary>How many items have the lookup code (with <paramref name="withAlias"/> also the alias).</summary>
        public int GetItemCount(string code, bool withAlias)
        {
            if (string.IsNullOrEmpty(code)) return 0;
            string sql = "SELECT COUNT(*) FROM Item I WHERE I.ItemLookupCode = @Code" +
                (withAlias ? " OR I.ID IN (SELECT A.ItemID FROM Alias A WHERE A.Alias = @Code)" : string.Empty);
            DataSet ds = Query(sql, new SqlParameter("@Code", code));
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        private static recItemPO ToItem(DataSet ds, bool allowKit)
        {
            if (ds.Tables[0].Rows.Count == 0) return null;
            DataRow r = ds.Tables[0].Rows[0];
            ItemType type = (ItemType)Convert.ToInt32(r["ItemType"]);
            if (type == ItemType.Kit && !allowKit) return null;
            return new recItemPO
            {
                ID = Convert.ToInt32(r["ID"]),
                ItemLookupCode = Convert.ToString(r["ItemLookupCode"]),
                Description = Convert.ToString(r["Description"]),
                ItemType = type,
                SupplierID = Convert.ToInt32(r["SupplierID"]),
                TaxID = Convert.ToInt32(r["TaxID"]),
                IsWholeNumber = type != ItemType.Weighed && type != ItemType.Weighted
            };
        }

        /// <summary>A supplier with its tax status (lookup type 0 by ID); null when there is none.</summary>
        public recSupplierPO GetSupplier(int supplierId, int lookupType)
        {
            if (supplierId == 0) return null;
            DataSet ds = Query("SELECT S.ID, S.Code, S.SupplierName, ISNULL(A.TaxExempt, 0) AS TaxExempt FROM Supplier S " +
                "LEFT JOIN POA_Supplier A ON A.ID = S.ID WHERE S.ID = @ID", new SqlParameter("@ID", supplierId));
            if (ds.Tables[0].Rows.Count == 0) return null;
            DataRow r = ds.Tables[0].Rows[0];
            return new recSupplierPO
            {
                ID = supplierId,
                Code = Convert.ToString(r["Code"]),
                Name = Convert.ToString(r["SupplierName"]),
                TaxExempt = Convert.ToBoolean(r["TaxExempt"])
            };
        }
    }
}
