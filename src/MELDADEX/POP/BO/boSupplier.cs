/*
 * Holds one supplier in memory as a three-table DataSet: the Supplier row, its POA_Supplier
 * purchase row and its POA_SupplierDiscount rows, related by supplier ID. Read fills the tables
 * from the database, and Attach hands them to the base storage, makes sure a purchase row exists
 * and wraps the supplier row in a borSupplier record. The nested record classes read and write the
 * rows in _storage directly, so every edit shows up as a DataRow state. Save turns those states
 * into writes in one transaction, supplier first, so that a new supplier's ID reaches its purchase
 * row and discounts. The discount list keeps new rows under negative IDs until they are saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>How much of a supplier is loaded.</summary>
    public enum boSupplierEditMode
    {
        /// <summary>Everything (card and discounts).</summary>
        NA = 0,
        /// <summary>The card.</summary>
        Card = 1,
        /// <summary>The supplier row only (for a delete).</summary>
        Simple = 2
    }

    /// <summary>What a supplier discount applies to.</summary>
    public enum SupplierDiscountEntryType
    {
        None = 0,
        Item = 1,
        Department = 2,
        /// <summary>
        /// The numbers are the values stored in POA_SupplierDiscount.EntryType; Read's joins and
        /// SetEntryCode's queries match on exactly 1, 2 and 5.
        /// </summary>
        Category = 5
    }

    /// <summary>
    /// A supplier: the host's Supplier row, the program's purchase settings (POA_Supplier) and
    /// the supplier's discounts (POA_SupplierDiscount).
    /// </summary>
    public class boSupplier : boBase
    {
        #region Constants

        /// <summary>
        /// These are the table names inside the in-memory DataSet, not database tables;
        /// TBL_DISCOUNT is also the name of the supplier-to-discount relation that bindings go
        /// through.
        /// </summary>
        internal const string TBL_SUPPLIER = "Supplier", TBL_PURCH = "SupplierPurch", TBL_DISCOUNT = "SupplierDiscount";

        #endregion

        /// <summary>
        /// Stays null until Load, InitRec or InitCopy succeeds; Save, Delete and checkValidation
        /// test for that case.
        /// </summary>
        private borSupplier _current;

        /// <summary>
        /// Creates the object for a business rule, with the tables the discount card binds to
        /// once, when it is built (loads refill them). They hold a blank supplier until then: a
        /// binding to the discounts of the supplier reads the supplier row.
        /// </summary>
        public boSupplier(BusinessRule brule) : base(brule)
        {
            // Read(-1) is used for the table schemas only; the placeholder row added next gives a
            // discount binding a parent row to resolve before anything is loaded.
            DataSet ds = Read(-1);
            DataRow r = ds.Tables[TBL_SUPPLIER].NewRow();
            foreach (DataColumn c in ds.Tables[TBL_SUPPLIER].Columns)
                r[c] = boSimpleBase.DefaultOf(c);
            ds.Tables[TBL_SUPPLIER].Rows.Add(r);
            // AcceptChanges leaves the placeholder Unchanged, so it does not count as an edit.
            ds.AcceptChanges();
            _storage = ds;
        }

        #region Properties

        /// <summary>The loaded supplier.</summary>
        public borSupplier Current { get { return _current; } }

        /// <summary>The units of measure (for discounts by unit).</summary>
        public IEnumerable<horBaseUOM> BaseUOM { get { return BRule.Shared.BaseUOM; } }

        #endregion

        #region Load / Init

        /// <summary>Loads a supplier with its purchase settings and discounts.</summary>
        public bool Load(int id, boSupplierEditMode mode)
        {
            DataSet ds = Read(id);
            // An empty Supplier table means no row has that ID; nothing is attached, and the
            // record loaded before stays current.
            if (ds.Tables[TBL_SUPPLIER].Rows.Count == 0)
                return false;
            Attach(ds);
            return true;
        }

        /// <summary>Starts a new supplier (the text is the caption of a new record).</summary>
        public bool InitRec(string newText, boSupplierEditMode mode)
        {
            DataSet ds = Read(-1);
            DataRow r = ds.Tables[TBL_SUPPLIER].NewRow();
            foreach (DataColumn c in ds.Tables[TBL_SUPPLIER].Columns)
                r[c] = boSimpleBase.DefaultOf(c);
            // ID 0 marks the record as new: Save always writes a row with ID 0, even after Attach
            // has accepted its changes.
            r["ID"] = 0;
            ds.Tables[TBL_SUPPLIER].Rows.Add(r);
            Attach(ds);
            return true;
        }

        /// <summary>Starts a new supplier as a copy of a saved one (discounts are not copied).</summary>
        public bool InitCopy(int id, boSupplierEditMode mode)
        {
            DataSet src = Read(id);
            if (src.Tables[TBL_SUPPLIER].Rows.Count == 0)
                return false;
            // InitRec runs first so that the copy gets empty discount and purchase tables; the
            // source's values are then written over the blank row, and the changed columns leave
            // it Modified for Save.
            InitRec(null, mode);
            DataRow s = src.Tables[TBL_SUPPLIER].Rows[0];
            foreach (DataColumn c in s.Table.Columns)
                if (c.ColumnName != "SyncGuid")
                    _current.Row[c.ColumnName] = s[c];
            // Only MinOrderValue comes from the source's purchase row; Inactive and TaxExempt keep
            // the false that Attach gives a new purchase row. A source with no purchase row gives
            // 0.
            _current.Purchase.MinOrderValue = src.Tables[TBL_PURCH].Rows.Count > 0 ? Convert.ToDecimal(src.Tables[TBL_PURCH].Rows[0]["MinOrderValue"]) : 0m;
            return true;
        }

        private DataSet Read(int id)
        {
            DataSet ds = new DataSet();
            using (SqlConnection cn = OpenConnection())
            {
                // All three queries run on one connection and each returns its own DataSet; the
                // loop below moves the tables into a single set.
                DataTable sup = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT * FROM Supplier WHERE ID = @ID", P("@ID", id)).Tables[0];
                sup.TableName = TBL_SUPPLIER;
                DataTable pur = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT ID, MinOrderValue, Inactive, TaxExempt FROM POA_Supplier WHERE ID = @ID", P("@ID", id)).Tables[0];
                pur.TableName = TBL_PURCH;
                // The EntryType condition on each join lets at most one of Item, Department or
                // Category match a row, so the ISNULL chain yields that match's code and name. For
                // example, EntryType 2 gives the department's Code and Name, or '' when the
                // department row no longer exists.
                DataTable dis = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT D.ID, D.SupplierID, D.EntryType, D.EntryID, ISNULL(I.ItemLookupCode, ISNULL(DP.Code, ISNULL(C.Code, ''))) AS EntryCode, " +
                    "ISNULL(I.Description, ISNULL(DP.Name, ISNULL(C.Name, ''))) AS EntryName, D.UOMID, ISNULL(U.Code, '') AS UOMCode, D.MinQuantity, D.Discount, " +
                    "D.StartDate AS StartingDate, D.EndDate AS EndingDate FROM POA_SupplierDiscount D LEFT JOIN POA_UOM U ON U.ID = D.UOMID " +
                    "LEFT JOIN Item I ON D.EntryType = 1 AND I.ID = D.EntryID LEFT JOIN Department DP ON D.EntryType = 2 AND DP.ID = D.EntryID " +
                    "LEFT JOIN Category C ON D.EntryType = 5 AND C.ID = D.EntryID WHERE D.SupplierID = @ID ORDER BY D.EntryType, D.ID",
                    P("@ID", id)).Tables[0];
                dis.TableName = TBL_DISCOUNT;
                foreach (DataTable t in new[] { sup, pur, dis })
                {
                    // A DataTable can belong to only one DataSet, so each one is removed from the
                    // set it came in before it is added to ds.
                    t.DataSet.Tables.Remove(t);
                    // Columns are made writable so that the records can set every column,
                    // including the joined EntryCode, EntryName and UOMCode values.
                    foreach (DataColumn c in t.Columns) c.ReadOnly = false;
                    ds.Tables.Add(t);
                }
            }
            // The last argument, false, creates the relation without a foreign key constraint, so
            // discount rows whose SupplierID matches no supplier row (such as rows of a new
            // supplier with ID 0) are still accepted.
            ds.Relations.Add(TBL_DISCOUNT, ds.Tables[TBL_SUPPLIER].Columns["ID"], ds.Tables[TBL_DISCOUNT].Columns["SupplierID"], false);
            return ds;
        }

        private void Attach(DataSet ds)
        {
            // From here on the code works with _storage as Reset left it, not with the set passed
            // in.
            Reset(ds);
            ds = _storage;
            DataRow r = ds.Tables[TBL_SUPPLIER].Rows[0];
            // A supplier that has no POA_Supplier row yet gets one with neutral values here,
            // because borSupplier's constructor and Save both read row 0 of this table.
            if (ds.Tables[TBL_PURCH].Rows.Count == 0)
            {
                DataRow p = ds.Tables[TBL_PURCH].NewRow();
                p["ID"] = r["ID"]; p["MinOrderValue"] = 0m; p["Inactive"] = false; p["TaxExempt"] = false;
                ds.Tables[TBL_PURCH].Rows.Add(p);
            }
            // A record as loaded or started holds no changes yet (Save writes a new one by its ID 0).
            ds.AcceptChanges();
            // The record is built only after the purchase row exists, because its constructor
            // reads that row.
            _current = new borSupplier(r, this);
        }

        #endregion

        #region Save / Delete

        /// <summary>
        /// Checks the code and name of the supplier: a code is required and no other supplier
        /// may hold it. Returns false when they pass (a fault raises ValidationException).
        /// </summary>
        public bool checkValidation(string code, string name)
        {
            // A null code counts as empty, and surrounding spaces are ignored; for example " ab "
            // is checked as "ab".
            code = (code ?? string.Empty).Trim();
            if (code.Length == 0)
                throw new ValidationException(string.Format(mdText.MSG_CODE_REQUIRED, "Supplier"));
            using (SqlConnection cn = OpenConnection())
            {
                // Excluding the current ID lets a supplier keep its own code. With no record or a
                // new one the ID is 0, so every saved supplier is compared.
                object n = Scalar(cn, null, "SELECT COUNT(*) FROM Supplier WHERE Code = @C AND ID <> @ID", P("@C", code), P("@ID", _current == null ? 0 : _current.ID));
                if (Convert.ToInt32(n) > 0)
                    throw new ValidationException(string.Format(mdText.MSG_CODE_EXISTS, "Supplier", code));
            }
            // Reaching here means both checks passed; every failure leaves by throwing
            // ValidationException.
            return false;
        }

        /// <summary>
        /// Saves the supplier, its purchase settings and its discounts in one transaction.
        /// </summary>
        public bool Save()
        {
            if (_current == null)
                throw new ValidationException(mdText.MSG_NO_RECORD);
            if (_current.Code.Trim().Length == 0)
                throw new ValidationException(string.Format(mdText.MSG_CODE_REQUIRED, "Supplier"));
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                DataRow r = _current.Row;
                // An unchanged row with a real ID is skipped; a new record (ID 0) is always
                // written, even though Attach left it Unchanged.
                if (r.RowState != DataRowState.Unchanged || _current.ID == 0)
                {
                    r["LastUpdated"] = DateTime.Now;
                    // The ID SaveRow returns goes back into the row, so a new supplier has its
                    // real ID before the purchase row and discounts below use it.
                    r["ID"] = boSimpleBase.SaveRow(trn, r, "Supplier", true);
                }
                DataRow p = _storage.Tables[TBL_PURCH].Rows[0];
                // The purchase row shares the supplier's ID; this copy is what links it to a newly
                // inserted supplier.
                p["ID"] = r["ID"];
                boSimpleBase.SaveRow(trn, p, "POA_Supplier", false);
                // Discounts go last, after the supplier ID is known; _current.ID reads the ID just
                // written to the row.
                SaveDiscounts(trn, _current.ID);
                trn.Commit();
            }
            // Row states are accepted only after the commit; if a write throws, disposing the
            // uncommitted transaction rolls it back, and the rows stay changed so a later Save
            // writes them again.
            _storage.AcceptChanges();
            return true;
        }

        internal void SaveDiscounts(SqlTransaction trn, int supplierId)
        {
            DataTable t = _storage.Tables[TBL_DISCOUNT];
            // The rows are iterated from a list copy, so the loop does not run over the table's
            // own row collection while it changes rows.
            foreach (DataRow d in t.Rows.Cast<DataRow>().ToList())
            {
                if (d.RowState == DataRowState.Deleted)
                {
                    // A Deleted row's current values cannot be read, so its ID comes from the
                    // Original version. A row added and then deleted before a save is removed from
                    // the table, so it never reaches this point.
                    Exec(trn, "DELETE FROM POA_SupplierDiscount WHERE ID = @ID", P("@ID", d["ID", DataRowVersion.Original]));
                    continue;
                }
                if (d.RowState == DataRowState.Unchanged)
                    continue;
                // Every row written is linked to the supplier passed in, so discounts added while
                // the supplier was new (SupplierID 0) get its real ID.
                d["SupplierID"] = supplierId;
                SqlParameter[] prms =
                {
                    P("@S", supplierId), P("@T", d["EntryType"]), P("@E", d["EntryID"]),
                    P("@U", d["UOMID"]), P("@Q", d["MinQuantity"]), P("@D", d["Discount"]), P("@SD", d["StartingDate"]), P("@ED", d["EndingDate"]), P("@ID", d["ID"])
                };
                // Rows with an ID of zero or below were started by borSupplierDiscountList.Init
                // and are inserted. The ID that Insert returns replaces the negative one, so the
                // next Save updates the row. Take(8) leaves out @ID, which the INSERT does not
                // use.
                if (Convert.ToInt32(d["ID"]) <= 0)
                    d["ID"] = Insert(trn, "INSERT INTO POA_SupplierDiscount (SupplierID, EntryType, EntryID, UOMID, MinQuantity, Discount, StartDate, EndDate) " +
                        "VALUES (@S, @T, @E, @U, @Q, @D, @SD, @ED)", prms.Take(8).ToArray());
                else
                    Exec(trn, "UPDATE POA_SupplierDiscount SET SupplierID = @S, EntryType = @T, EntryID = @E, UOMID = @U, " +
                        "MinQuantity = @Q, Discount = @D, StartDate = @SD, EndDate = @ED WHERE ID = @ID", prms);
            }
        }

        /// <summary>
        /// Deletes the loaded supplier when no order, item or invoice uses it.
        /// </summary>
        public bool Delete()
        {
            // A record that was never saved has nothing in the database, so the result is false
            // rather than an exception.
            if (_current == null || _current.ID == 0)
                return false;
            using (SqlConnection cn = OpenConnection())
            {
                // The three counts are added up in one query; any order, item or invoice that
                // names the supplier blocks the delete.
                object used = Scalar(cn, null, "SELECT (SELECT COUNT(*) FROM POD_Order WHERE SupplierID = @ID) + (SELECT COUNT(*) FROM Item WHERE SupplierID = @ID) " +
                    "+ (SELECT COUNT(*) FROM POD_Invoice WHERE SupplierID = @ID)", P("@ID", _current.ID));
                if (Convert.ToInt32(used) > 0)
                    throw new ValidationException("The supplier is in use and cannot be deleted.");
                using (SqlTransaction trn = cn.BeginTransaction())
                {
                    // The rows that refer to the supplier are deleted before the Supplier row
                    // itself, all in one transaction, so either every row goes or none does.
                    Exec(trn, "DELETE FROM POA_SupplierDiscount WHERE SupplierID = @ID", P("@ID", _current.ID));
                    Exec(trn, "DELETE FROM SupplierList WHERE SupplierID = @ID", P("@ID", _current.ID));
                    Exec(trn, "DELETE FROM POA_Supplier WHERE ID = @ID", P("@ID", _current.ID));
                    Exec(trn, "DELETE FROM Supplier WHERE ID = @ID", P("@ID", _current.ID));
                    trn.Commit();
                }
            }
            return true;
        }

        /// <summary>
        /// The supplier items whose reorder number starts with the text (supplier list search).
        /// </summary>
        public DataSet Load_SupplierByRONum(string reorderNumber)
        {
            // The text is a prefix: "AB" becomes "AB%" and matches "AB12". A null or empty text
            // becomes "%", which matches every supplier list row.
            using (SqlConnection cn = OpenConnection())
                return SqlHelper.ExecuteDataset(cn, CommandType.Text,
                    "SELECT S.ID, S.Code, S.SupplierName, L.ReorderNumber, L.ItemID FROM SupplierList L INNER JOIN Supplier S ON S.ID = L.SupplierID " +
                    "WHERE L.ReorderNumber LIKE @R", P("@R", (reorderNumber ?? string.Empty) + "%"));
        }

        #endregion

        #region Records

        /// <summary>A supplier.</summary>
        public class borSupplier : borRecord
        {
            private readonly boSupplier _parent;
            private readonly borSupplierPurch _purchase;
            private readonly borSupplierDiscountList _discounts;

            public borSupplier(DataRow row, boSupplier parent) : base(row)
            {
                _parent = parent;
                // Row 0 of the purchase table always exists at this point, because Attach adds one
                // before it creates this record.
                _purchase = new borSupplierPurch(parent._storage.Tables[TBL_PURCH].Rows[0]);
                _discounts = new borSupplierDiscountList(this);
            }

            internal boSupplier Parent { get { return _parent; } }

            /// <summary>The supplier as a lookup record.</summary>
            public recLookup Lookup { get { return new recLookup { ID = ID, Code = Code, Name = SupplierName }; } }

            public new int ID { get { return GetInt("ID"); } set { Set("ID", value); } }
            /// <summary>
            /// Codes are stored trimmed and upper-case within 17 characters, so " ab1 " is stored
            /// as "AB1"; checkValidation compares against the stored column.
            /// </summary>
            public string Code { get { return GetStr("Code"); } set { S("Code", (value ?? "").Trim().ToUpperInvariant(), 17); } }
            public string SupplierName { get { return GetStr("SupplierName"); } set { S("SupplierName", value, 30); } }
            public string ContactName { get { return GetStr("ContactName"); } set { S("ContactName", value, 30); } }
            public string Address1 { get { return GetStr("Address1"); } set { S("Address1", value, 30); } }
            public string Address2 { get { return GetStr("Address2"); } set { S("Address2", value, 30); } }
            public string City { get { return GetStr("City"); } set { S("City", value, 30); } }
            public string State { get { return GetStr("State"); } set { S("State", value, 20); } }
            public string Zip { get { return GetStr("Zip"); } set { S("Zip", value, 15); } }
            public string Country { get { return GetStr("Country"); } set { S("Country", value, 20); } }
            public string PhoneNumber { get { return GetStr("PhoneNumber"); } set { S("PhoneNumber", value, 30); } }
            public string FaxNumber { get { return GetStr("FaxNumber"); } set { S("FaxNumber", value, 30); } }
            public string EmailAddress { get { return GetStr("EmailAddress"); } set { S("EmailAddress", value, 255); } }
            public string WebPageAddress { get { return GetStr("WebPageAddress"); } set { S("WebPageAddress", value, 255); } }
            public string AccountNumber { get { return GetStr("AccountNumber"); } set { S("AccountNumber", value, 20); } }
            public string TaxNumber { get { return GetStr("TaxNumber"); } set { S("TaxNumber", value, 20); } }
            public string Terms { get { return GetStr("Terms"); } set { S("Terms", value, 30); } }
            /// <summary>
            /// Notes is the only text column here that does not go through S, so no length limit is
            /// applied to it.
            /// </summary>
            public string Notes { get { return GetStr("Notes"); } set { Set("Notes", value ?? ""); } }
            public int CurrencyID { get { return GetInt("CurrencyID"); } set { Set("CurrencyID", value); } }

            /// <summary>Code of the supplier's currency ("" for the local one).</summary>
            public string CurrencyCode
            {
                get
                {
                    // A CurrencyID that Find does not match, such as 0, gives an empty code.
                    horCurrency c = _parent.BRule.Shared.Currency.Find(CurrencyID);
                    return c == null ? string.Empty : c.Code;
                }
            }

            public string CustomText1 { get { return GetStr("CustomText1"); } set { S("CustomText1", value, 30); } }
            public string CustomText2 { get { return GetStr("CustomText2"); } set { S("CustomText2", value, 30); } }
            public string CustomText3 { get { return GetStr("CustomText3"); } set { S("CustomText3", value, 30); } }
            public string CustomText4 { get { return GetStr("CustomText4"); } set { S("CustomText4", value, 30); } }
            public string CustomText5 { get { return GetStr("CustomText5"); } set { S("CustomText5", value, 30); } }
            public double CustomNumber1 { get { return GetDbl("CustomNumber1"); } set { Set("CustomNumber1", value); } }
            public double CustomNumber2 { get { return GetDbl("CustomNumber2"); } set { Set("CustomNumber2", value); } }
            public double CustomNumber3 { get { return GetDbl("CustomNumber3"); } set { Set("CustomNumber3", value); } }
            public double CustomNumber4 { get { return GetDbl("CustomNumber4"); } set { Set("CustomNumber4", value); } }
            public double CustomNumber5 { get { return GetDbl("CustomNumber5"); } set { Set("CustomNumber5", value); } }
            public DateTime? CustomDate1 { get { return D("CustomDate1"); } set { Set("CustomDate1", value); } }
            public DateTime? CustomDate2 { get { return D("CustomDate2"); } set { Set("CustomDate2", value); } }
            public DateTime? CustomDate3 { get { return D("CustomDate3"); } set { Set("CustomDate3", value); } }
            public DateTime? CustomDate4 { get { return D("CustomDate4"); } set { Set("CustomDate4", value); } }
            public DateTime? CustomDate5 { get { return D("CustomDate5"); } set { Set("CustomDate5", value); } }
            public bool IsCustomDate1Null() { return IsNull("CustomDate1"); }
            public bool IsCustomDate2Null() { return IsNull("CustomDate2"); }
            public bool IsCustomDate3Null() { return IsNull("CustomDate3"); }
            public bool IsCustomDate4Null() { return IsNull("CustomDate4"); }
            public bool IsCustomDate5Null() { return IsNull("CustomDate5"); }

            /// <summary>The program's purchase settings of the supplier.</summary>
            public borSupplierPurch Purchase { get { return _purchase; } }

            /// <summary>The supplier's discounts.</summary>
            public borSupplierDiscountList Discounts { get { return _discounts; } }

            /// <summary>
            /// A DBNull column reads as null instead of going through GetDate.
            /// </summary>
            private DateTime? D(string col) { return IsNull(col) ? (DateTime?)null : GetDate(col); }
            /// <summary>
            /// A null value is stored as an empty string, and the string passes through
            /// borSimple.Cut with the column's length before Set.
            /// </summary>
            private void S(string col, string value, int length) { Set(col, borSimple.Cut(value ?? string.Empty, length)); }
        }

        /// <summary>The program's purchase settings of a supplier.</summary>
        public class borSupplierPurch : borRecord
        {
            public borSupplierPurch(DataRow row) : base(row) { }
            /// <summary>Smallest order value the supplier accepts.</summary>
            public decimal MinOrderValue { get { return GetDec("MinOrderValue"); } set { Set("MinOrderValue", value); } }
            /// <summary>True when no new orders go to the supplier.</summary>
            public bool Inactive { get { return GetBool("Inactive"); } set { Set("Inactive", value); } }
            /// <summary>True when orders of the supplier carry no tax.</summary>
            public bool TaxExempt { get { return GetBool("TaxExempt"); } set { Set("TaxExempt", value); } }
        }

        /// <summary>The discounts of a supplier.</summary>
        public class borSupplierDiscountList
        {
            private readonly borSupplier _supplier;
            private borSupplierDiscount _current;

            internal borSupplierDiscountList(borSupplier supplier) { _supplier = supplier; }

            /// <summary>
            /// The table is looked up through the parent on every use, so the list always works on
            /// the table now held in _storage, with no reference of its own to keep in step.
            /// </summary>
            private DataTable Table { get { return _supplier.Parent._storage.Tables[TBL_DISCOUNT]; } }

            /// <summary>The discount loaded or started last.</summary>
            public borSupplierDiscount Current { get { return _current; } }

            /// <summary>Number of discounts.</summary>
            public int Count { get { return Table.Rows.Cast<DataRow>().Count(r => r.RowState != DataRowState.Deleted); } }

            /// <summary>Makes the discount with the ID current.</summary>
            public bool Load(int id)
            {
                // Deleted rows are skipped, so a discount removed but not yet saved cannot be made
                // current again. New rows can be found by their negative IDs.
                DataRow r = Table.Rows.Cast<DataRow>().FirstOrDefault(x => x.RowState != DataRowState.Deleted && Convert.ToInt32(x["ID"]) == id);
                _current = r == null ? null : new borSupplierDiscount(r, _supplier);
                return r != null;
            }

            /// <summary>Starts a new discount of a kind.</summary>
            public bool Init(SupplierDiscountEntryType entryType)
            {
                DataRow r = Table.NewRow();
                // New IDs count down below zero so they never clash with saved IDs. With saved IDs
                // 5 and 8 the minimum is 5, Math.Min gives 0, and the new row gets -1; the next
                // new row sees -1 and gets -2. An empty table takes the default 0 and also gives
                // -1.
                int min = Table.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted).Select(x => Convert.ToInt32(x["ID"])).DefaultIfEmpty(0).Min();
                r["ID"] = Math.Min(min, 0) - 1;
                // SupplierID is 0 for a supplier not yet saved; SaveDiscounts puts the real ID in
                // when it writes the row.
                r["SupplierID"] = _supplier.ID;
                r["EntryType"] = (int)entryType; r["EntryID"] = 0; r["EntryCode"] = ""; r["EntryName"] = "";
                r["UOMID"] = 0; r["UOMCode"] = ""; r["MinQuantity"] = 0d; r["Discount"] = 0d;
                Table.Rows.Add(r);
                // The new row is added before it becomes current, so Count and the bound table
                // include it right away.
                _current = new borSupplierDiscount(r, _supplier);
                return true;
            }

            /// <summary>Checks the current discount (it is written with the supplier).</summary>
            public bool Save()
            {
                if (_current == null)
                    return false;
                // A discount of a real kind needs an entry chosen; a None discount passes with
                // EntryID 0.
                if (_current.EntryType != SupplierDiscountEntryType.None && _current.EntryID == 0)
                    throw new ValidationException(string.Format(mdText.MSG_CODE_REQUIRED, "Discount"));
                // Nothing is written here; the row is written to the database only when the
                // supplier's Save calls SaveDiscounts.
                return true;
            }

            /// <summary>Removes the current discount.</summary>
            public bool Delete()
            {
                if (_current == null)
                    return false;
                // Deleting a saved row only marks it Deleted, for SaveDiscounts to remove it from
                // the database. A row never saved leaves the table at once.
                _current.Row.Delete();
                _current = null;
                return true;
            }
        }

        /// <summary>A discount of a supplier on an item, department or category.</summary>
        public class borSupplierDiscount : borRecord
        {
            private readonly borSupplier _parent;

            public borSupplierDiscount(DataRow row, borSupplier parent) : base(row) { _parent = parent; }

            /// <summary>The supplier of the discount.</summary>
            public borSupplier Parent { get { return _parent; } }

            /// <summary>
            /// EntryType, the entry and UOMID have no setters; they change only through
            /// SetEntryType, SetEntryCode and SetUnitofMeasure, which keep the code, name and unit
            /// code columns in step with them.
            /// </summary>
            public SupplierDiscountEntryType EntryType { get { return (SupplierDiscountEntryType)GetInt("EntryType"); } }
            public int EntryID { get { return GetInt("EntryID"); } }
            public string EntryCode { get { return GetStr("EntryCode"); } }
            public string EntryName { get { return GetStr("EntryName"); } }
            public int UOMID { get { return GetInt("UOMID"); } }
            public double MinQuantity { get { return GetDbl("MinQuantity"); } set { Set("MinQuantity", value); } }
            public double Discount { get { return GetDbl("Discount"); } set { Set("Discount", value); } }
            public DateTime StartingDate { get { return GetDate("StartingDate"); } }
            public DateTime EndingDate { get { return GetDate("EndingDate"); } }
            public bool IsStartingDateNull() { return IsNull("StartingDate"); }
            public bool IsEndingDateNull() { return IsNull("EndingDate"); }
            public void SetStartingDate(DateTime d) { Set("StartingDate", d); }
            public void SetStartingDateNull() { Set("StartingDate", DBNull.Value); }
            public void SetEndingDate(DateTime d) { Set("EndingDate", d); }
            public void SetEndingDateNull() { Set("EndingDate", DBNull.Value); }

            /// <summary>Sets the kind of the discount; the entry is cleared.</summary>
            public void SetEntryType(SupplierDiscountEntryType t)
            {
                // The entry is cleared only when Set reports true; the old item, department or
                // category ID would mean nothing under a different kind.
                if (Set("EntryType", (int)t))
                    SetEntry(0, "", "");
            }

            /// <summary>Sets the unit of measure of the discount (0: any).</summary>
            public void SetUnitofMeasure(int uomId)
            {
                Set("UOMID", uomId);
                // UOMCode is filled from the shared units so the grid can show the code without a
                // join. The id is used as the index into BaseUOM.
                Set("UOMCode", _parent.Parent.BRule.Shared.BaseUOM[uomId].Code);
            }

            /// <summary>Sets the entry from a lookup.</summary>
            public void SetEntryCode(recLookup rec)
            {
                // A null lookup clears the entry, the same as an empty code does in the string
                // version.
                if (rec == null) SetEntry(0, "", "");
                else SetEntry(rec.ID, rec.Code, rec.Name);
            }

            /// <summary>Sets the entry by its code (item lookup code, department or category code).</summary>
            public void SetEntryCode(string code)
            {
                code = (code ?? string.Empty).Trim();
                // An empty or blank code clears the entry without querying the database.
                if (code.Length == 0) { SetEntry(0, "", ""); return; }
                string sql;
                switch (EntryType)
                {
                    case SupplierDiscountEntryType.Item: sql = "SELECT ID, ItemLookupCode, Description FROM Item WHERE ItemLookupCode = @C"; break;
                    case SupplierDiscountEntryType.Department: sql = "SELECT ID, Code, Name FROM Department WHERE Code = @C"; break;
                    case SupplierDiscountEntryType.Category: sql = "SELECT ID, Code, Name FROM Category WHERE Code = @C"; break;
                    // A discount of kind None has no table to look in, so its entry is cleared.
                    default: SetEntry(0, "", ""); return;
                }
                // The lookup uses its own connection from the session, outside any save
                // transaction, and sees only committed rows.
                using (SqlConnection cn = new SqlConnection(_parent.Parent.BRule.Session.ConnectionString))
                {
                    cn.Open();
                    DataTable t = SqlHelper.ExecuteDataset(cn, CommandType.Text, sql, new SqlParameter("@C", code)).Tables[0];
                    // An unknown code throws and leaves the current entry as it was.
                    if (t.Rows.Count == 0)
                        throw new ValidationException(string.Format("The code {0} does not exist.", code));
                    // The columns are read by position, and each query selects them in the order
                    // ID, code, name; for an item, the lookup code and description fill code and
                    // name.
                    SetEntry(Convert.ToInt32(t.Rows[0][0]), Convert.ToString(t.Rows[0][1]), Convert.ToString(t.Rows[0][2]));
                }
            }

            private void SetEntry(int id, string code, string name)
            {
                // Null code or name is stored as an empty string, so the joined columns never hold
                // null after an edit.
                Set("EntryID", id); Set("EntryCode", code ?? ""); Set("EntryName", name ?? "");
            }
        }

        #endregion
    }

    public partial class boActivator
    {
        /// <summary>
        /// Each call gives a new supplier object on the activator's business rule, holding only the
        /// placeholder row until Load or InitRec.
        /// </summary>
        public boSupplier CreateSupplier() { return new boSupplier(_brule); }
    }
}
