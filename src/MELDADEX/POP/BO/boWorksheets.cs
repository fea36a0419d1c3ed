/*
 * Two purchase worksheets, one for suppliers and one for items, work the same way. Each keeps one
 * DataTable in which every editable value has a current column and a matching "New" column. The
 * job's Run(batch) reads the rows picked by a filter and copies current values into the New
 * columns. Unless the batch is a manual update, it then puts the batch's value into the New column
 * of the chosen task. CopyTo hands that result and the task to the worksheet for editing. The
 * parameterless Run then writes, in one transaction, only the rows whose New values differ from
 * the current ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    #region Supplier worksheet

    /// <summary>Task of the supplier worksheet (the first names are the wizard's, the st names the grid's).</summary>
    public enum boSupplierWkshTask
    {
        /// <summary>
        /// stwtReadOnly is the starting task of both the worksheet and the job until a batch sets
        /// one. Aliases share a value, so a switch can name only one alias per value, and that case
        /// matches all of its aliases.
        /// </summary>
        stwtReadOnly = -1,
        Inactive = 0, CHANGE_INACTIVE = 0, stwtInactive = 0,
        TaxExempt = 1, CHANGE_TAX_EXEMPT = 1, stwtTaxExempt = 1,
        MinOrderAmt = 2, CHANGE_MIN_ORDER_AMT = 2, stwtMinOrderAmt = 2
    }

    /// <summary>What the supplier worksheet changes, and the new values.</summary>
    public class bohSupplierBatch
    {
        /// <summary>
        /// Task and Filter are fixed here; the new values keep their defaults (false, 0) until set.
        /// </summary>
        public bohSupplierBatch(boSupplierWkshTask task, rrFilterQuery filter)
        {
            Task = task;
            Filter = filter;
        }

        public boSupplierWkshTask Task { get; private set; }
        public rrFilterQuery Filter { get; private set; }
        /// <summary>True when the user sets the new values line by line.</summary>
        public bool ManualUpdate { get; set; }
        /// <summary>
        /// Run(batch) applies only the value that matches Task and ignores the other two.
        /// </summary>
        public bool Inactive { get; set; }
        public bool TaxExempt { get; set; }
        public decimal MinOrderValue { get; set; }
    }

    /// <summary>
    /// The supplier worksheet: suppliers with their current and new purchase settings
    /// (inactive, tax exempt, minimum order value).
    /// </summary>
    public class boSupplierWksh : boWkshBase
    {
        internal const string TBL = "Supplier";
        /// <summary>
        /// Stays read only until joSupplierWksh.CopyTo sets the task of the batch it ran.
        /// </summary>
        private boSupplierWkshTask _task = boSupplierWkshTask.stwtReadOnly;
        private readonly borWkshList<borSupplierLine> _suppliers;

        public boSupplierWksh(BusinessRule brule) : base(brule)
        {
            // The storage must exist first; the list reads the table through a lambda, so it sees
            // whatever _storage holds when accessed, not the table from construction.
            _storage = CreateStorage();
            _suppliers = new borWkshList<borSupplierLine>(() => _storage.Tables[TBL], r => new borSupplierLine(r));
        }

        public boSupplierWkshTask Task { get { return _task; } internal set { _task = value; } }
        public borWkshList<borSupplierLine> Suppliers { get { return _suppliers; } }

        /// <summary>Caption of the worksheet's task.</summary>
        public string Caption
        {
            get
            {
                // Any value other than the three tasks, including stwtReadOnly, gives the generic
                // caption.
                switch (_task)
                {
                    case boSupplierWkshTask.Inactive: return "Change Inactive";
                    case boSupplierWkshTask.TaxExempt: return "Change Tax Exempt";
                    case boSupplierWkshTask.MinOrderAmt: return "Change Minimum Order Amount";
                    default: return "Suppliers";
                }
            }
        }

        /// <summary>
        /// The same schema backs the worksheet, the rows built by Read and the job's _result, so
        /// Merge and copies by column name line up. Each value has a current column and a "New"
        /// twin, and the parameterless job Run compares the two.
        /// </summary>
        internal static DataSet CreateStorage()
        {
            DataSet ds = new DataSet("SupplierWksh");
            DataTable t = ds.Tables.Add(TBL);
            Col(t, "ID", typeof(int), 0);
            Col(t, "Code", typeof(string), "");
            Col(t, "SupplierName", typeof(string), "");
            Col(t, "ContactName", typeof(string), "");
            Col(t, "City", typeof(string), "");
            Col(t, "Country", typeof(string), "");
            Col(t, "PhoneNumber", typeof(string), "");
            Col(t, "Inactive", typeof(bool), false);
            Col(t, "InactiveNew", typeof(bool), false);
            Col(t, "TaxExempt", typeof(bool), false);
            Col(t, "TaxExemptNew", typeof(bool), false);
            Col(t, "MinOrderValue", typeof(decimal), 0m);
            Col(t, "MinOrderValueNew", typeof(decimal), 0m);
            return ds;
        }

        /// <summary>Adds a supplier to the worksheet with its current values as new values.</summary>
        public bool AddSupplier(int id)
        {
            // Uses the same reader as the job, so a row added for one id comes from the same query
            // as rows read for a batch.
            return AddRow(TBL, id, joSupplierWksh.Read);
        }

        /// <summary>A supplier of the worksheet.</summary>
        public class borSupplierLine : borRecord
        {
            public borSupplierLine(DataRow row) : base(row) { }
            public bool InactiveNew { get { return GetBool("InactiveNew"); } set { Set("InactiveNew", value); } }
            public bool TaxExemptNew { get { return GetBool("TaxExemptNew"); } set { Set("TaxExemptNew", value); } }
            /// <summary>
            /// Negative values are clamped: setting -5 stores 0.
            /// </summary>
            public decimal MinOrderValueNew { get { return GetDec("MinOrderValueNew"); } set { Set("MinOrderValueNew", Math.Max(0m, value)); } }
        }
    }

    /// <summary>
    /// The supplier worksheet's job: reads the suppliers of a filter with the new values of
    /// the batch, and writes the new values of the worksheet.
    /// </summary>
    public class joSupplierWksh : joBaseOne
    {
        private readonly boSupplierWksh _wksh;
        /// <summary>
        /// Holds the rows of the last Run(batch) until CopyTo passes them on.
        /// </summary>
        private DataSet _result = boSupplierWksh.CreateStorage();
        private boSupplierWkshTask _task = boSupplierWkshTask.stwtReadOnly;

        public joSupplierWksh(BusinessRule brule, boSupplierWksh wksh) : base(brule)
        {
            _wksh = wksh;
        }

        /// <summary>
        /// Reads every supplier and keeps only those in ids, in Code order. Duplicate ids collapse
        /// in the HashSet, and an empty id list gives an empty table. The LEFT JOIN with ISNULL
        /// makes a supplier without a POA_Supplier row read as not inactive, not tax exempt,
        /// minimum 0.
        /// </summary>
        internal static DataTable Read(SqlConnection cn, IEnumerable<int> ids)
        {
            HashSet<int> set = new HashSet<int>(ids);
            DataTable t = Query(cn, "SELECT S.ID, S.Code, S.SupplierName, S.ContactName, S.City, S.Country, S.PhoneNumber, ISNULL(P.Inactive, 0) AS Inactive, " +
                "ISNULL(P.TaxExempt, 0) AS TaxExempt, ISNULL(P.MinOrderValue, 0) AS MinOrderValue FROM Supplier S LEFT JOIN POA_Supplier P ON P.ID = S.ID ORDER BY S.Code");
            DataTable r = boSupplierWksh.CreateStorage().Tables[0];
            foreach (DataRow s in t.Rows)
            {
                if (!set.Contains(Convert.ToInt32(s["ID"]))) continue;
                DataRow n = r.NewRow();
                // Copies by name, so every query alias must match a storage column; an unknown
                // name makes the DataRow indexer throw.
                foreach (DataColumn c in t.Columns) n[c.ColumnName] = s[c];
                // New values start equal to the current ones, so a row nobody changes compares
                // equal and the write Run skips it.
                n["InactiveNew"] = n["Inactive"]; n["TaxExemptNew"] = n["TaxExempt"]; n["MinOrderValueNew"] = n["MinOrderValue"];
                r.Rows.Add(n);
            }
            return r;
        }

        /// <summary>Reads the suppliers of the batch's filter; without manual update they get the batch's new value.</summary>
        public int Run(bohSupplierBatch batch)
        {
            // Remembered so CopyTo can give the worksheet the task of this batch.
            _task = batch.Task;
            using (SqlConnection cn = Open())
            {
                DataTable t = Read(cn, FilterIds(cn, batch.Filter, "Supplier"));
                int n = 0;
                foreach (DataRow r in t.Rows)
                {
                    // Called for every row, including rows left alone under manual update.
                    Step(n++, t.Rows.Count, Convert.ToString(r["Code"]));
                    // With manual update, the New columns keep the current values and the user
                    // edits them line by line in the worksheet.
                    if (batch.ManualUpdate) continue;
                    // Only the column of the batch's task is overwritten. stwtReadOnly matches no
                    // case, so its rows come out unchanged.
                    switch (batch.Task)
                    {
                        case boSupplierWkshTask.Inactive: r["InactiveNew"] = batch.Inactive; break;
                        case boSupplierWkshTask.TaxExempt: r["TaxExemptNew"] = batch.TaxExempt; break;
                        case boSupplierWkshTask.MinOrderAmt: r["MinOrderValueNew"] = batch.MinOrderValue; break;
                    }
                }
                // Clearing first makes the result replace the rows of an earlier run instead of
                // being appended to them.
                _result.Tables[0].Clear();
                _result.Tables[0].Merge(t);
                _result.AcceptChanges();
                return t.Rows.Count;
            }
        }

        /// <summary>Puts the suppliers read into the worksheet.</summary>
        public void CopyTo(boSupplierWksh wksh)
        {
            // Meant to follow Run(batch); before any run, _result is empty and the task is read
            // only.
            wksh.Task = _task;
            wksh.SetStorage(_result);
        }

        /// <summary>Writes the new values of the worksheet's suppliers; returns the number changed.</summary>
        public override int Run()
        {
            // Writes from the worksheet's data, which holds the user's edits, not from _result.
            DataTable t = _wksh.Data.Tables[boSupplierWksh.TBL];
            int changed = 0, n = 0;
            using (SqlConnection cn = Open())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                foreach (DataRow r in t.Rows)
                {
                    Step(n++, t.Rows.Count, Convert.ToString(r["Code"]));
                    // A row is written only if at least one of the three values differs; unchanged
                    // rows are not counted.
                    if ((bool)r["Inactive"] == (bool)r["InactiveNew"] && (bool)r["TaxExempt"] == (bool)r["TaxExemptNew"] && (decimal)r["MinOrderValue"] == (decimal)r["MinOrderValueNew"])
                        continue;
                    SqlParameter[] p = { new SqlParameter("@ID", r["ID"]), new SqlParameter("@I", r["InactiveNew"]), new SqlParameter("@T", r["TaxExemptNew"]), new SqlParameter("@M", r["MinOrderValueNew"]) };
                    // An UPDATE that touches no row means the supplier has no POA_Supplier row
                    // yet, so one is inserted. The insert gets fresh parameter objects with the
                    // same names and values instead of reusing those attached to the update.
                    if (SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE POA_Supplier SET Inactive = @I, TaxExempt = @T, MinOrderValue = @M WHERE ID = @ID", p) == 0)
                        SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "INSERT INTO POA_Supplier (ID, Inactive, TaxExempt, MinOrderValue) VALUES (@ID, @I, @T, @M)",
                            p.Select(x => new SqlParameter(x.ParameterName, x.Value)).ToArray());
                    // Current values take the new ones, so running again skips rows already
                    // written.
                    r["Inactive"] = r["InactiveNew"]; r["TaxExempt"] = r["TaxExemptNew"]; r["MinOrderValue"] = r["MinOrderValueNew"];
                    changed++;
                }
                // All rows commit together; an exception before this point disposes the
                // uncommitted transaction, which rolls back every write.
                trn.Commit();
            }
            // Done after the commit so the rows' edit state is cleared only once the writes are
            // stored.
            t.AcceptChanges();
            return changed;
        }
    }

    #endregion

    #region Inventory worksheet

    /// <summary>Task of the inventory worksheet (the first names are the wizard's, the e names the grid's).</summary>
    public enum boInvtWkshTask
    {
        /// <summary>
        /// eNone is the starting task until a batch sets one. ExpandUOM and ShrinkUOM have no
        /// aliases: GetTaskName gives them the generic name and Run(batch) changes nothing for
        /// them.
        /// </summary>
        eNone = -1,
        Inactive = 0, CheckByDepartment = 0, eDoNotOrder = 0,
        ChangeTax = 1, CheckBySupplier = 1, eTaxGroup = 1,
        ChangeUOM = 2, PhysicalCount = 2, eUOM = 2,
        ManageUOM = 3, Othe = 3, eUOMMisc = 3,
        ExpandUOM = 4,
        ShrinkUOM = 5
    }

    /// <summary>What the inventory worksheet changes, and the new values.</summary>
    public class bohInvtBatch
    {
        public bohInvtBatch(boInvtWkshTask task, rrFilterQuery filter)
        {
            Task = task;
            Filter = filter;
        }

        public boInvtWkshTask Task { get; private set; }
        public rrFilterQuery Filter { get; private set; }
        public bool ManualUpdate { get; set; }
        public bool DoNotOrder { get; set; }
        /// <summary>New tax of orders (-1: the item's own tax).</summary>
        public int PurchTaxID { get; set; }
        /// <summary>1: add/change quantity, 2: delete, -1: the item's own unit.</summary>
        public int UpdateMode { get; set; }
        /// <summary>
        /// For ChangeUOM, Run(batch) uses only PurchUOMID1 and PurchUOMQty1. ManageUOM uses UOMID,
        /// all three units and quantities, and PurchaseUOM.
        /// </summary>
        public int UOMID { get; set; }
        public int PurchaseUOM { get; set; }
        public int PurchUOMID1 { get; set; }
        public int PurchUOMID2 { get; set; }
        public int PurchUOMID3 { get; set; }
        public double PurchUOMQty1 { get; set; }
        public double PurchUOMQty2 { get; set; }
        public double PurchUOMQty3 { get; set; }
    }

    /// <summary>
    /// The inventory worksheet: items with their current and new purchase settings (do not
    /// order, tax of orders, units of measure).
    /// </summary>
    public class boInvtWksh : boWkshBase
    {
        internal const string TBL = "Item";
        /// <summary>
        /// Stays eNone until joInvtWksh.CopyTo sets the task of the batch it ran.
        /// </summary>
        private boInvtWkshTask _task = boInvtWkshTask.eNone;
        private readonly borWkshList<borInvtItem> _items;

        public boInvtWksh(BusinessRule brule) : base(brule)
        {
            _storage = CreateStorage();
            // Each item gets the worksheet so it can look up unit codes through BaseUOM.
            _items = new borWkshList<borInvtItem>(() => _storage.Tables[TBL], r => new borInvtItem(r, this));
        }

        public boInvtWkshTask Task { get { return _task; } internal set { _task = value; } }
        public borWkshList<borInvtItem> Items { get { return _items; } }
        public horBaseUOMList BaseUOM { get { return BRule.Shared.BaseUOM; } }

        public string Caption { get { return GetTaskName(_task); } }

        /// <summary>Name of a task.</summary>
        public string GetTaskName(boInvtWkshTask task)
        {
            switch (task)
            {
                case boInvtWkshTask.Inactive: return "Change Do Not Order";
                case boInvtWkshTask.ChangeTax: return "Change Purchase Tax";
                case boInvtWkshTask.ChangeUOM: return "Change Purchase Unit of Measure";
                case boInvtWkshTask.ManageUOM: return "Manage Units of Measure";
                default: return "Items";
            }
        }

        /// <summary>
        /// PurchUOMID, with no number, holds the slot of the ordered unit (0 base, 1 to 3), not a
        /// unit id. The loop adds four columns per slot, for example PurchUOMID2, PurchUOMID2New,
        /// PurchQtyUOM2 and PurchQtyUOM2New.
        /// </summary>
        internal static DataSet CreateStorage()
        {
            DataSet ds = new DataSet("InvtWksh");
            DataTable t = ds.Tables.Add(TBL);
            Col(t, "ID", typeof(int), 0);
            Col(t, "ItemLookupCode", typeof(string), "");
            Col(t, "Description", typeof(string), "");
            Col(t, "ItemType", typeof(int), 0);
            Col(t, "DepartmentCode", typeof(string), "");
            Col(t, "CategoryCode", typeof(string), "");
            Col(t, "Cost", typeof(decimal), 0m);
            Col(t, "Price", typeof(decimal), 0m);
            Col(t, "TaxID", typeof(int), 0);
            Col(t, "DoNotOrder", typeof(bool), false);
            Col(t, "DoNotOrderNew", typeof(bool), false);
            Col(t, "TaxGroupID", typeof(int), 0);
            Col(t, "TaxGroupIDNew", typeof(int), 0);
            Col(t, "UnitOfMeasure", typeof(int), 0);
            Col(t, "UnitOfMeasureNew", typeof(int), 0);
            Col(t, "PurchUOMID", typeof(int), 0);
            Col(t, "PurchUOMIDNew", typeof(int), 0);
            for (int i = 1; i <= 3; i++)
            {
                Col(t, "PurchUOMID" + i, typeof(int), 0);
                Col(t, "PurchUOMID" + i + "New", typeof(int), 0);
                Col(t, "PurchQtyUOM" + i, typeof(double), 0d);
                Col(t, "PurchQtyUOM" + i + "New", typeof(double), 0d);
            }
            return ds;
        }

        /// <summary>Adds an item to the worksheet with its current values as new values.</summary>
        public bool AddItem(int id)
        {
            // Uses the item job's reader, so the row is built by the same query as rows read for a
            // batch.
            return AddRow(TBL, id, joInvtWksh.Read);
        }

        /// <summary>An item of the worksheet.</summary>
        public class borInvtItem : borRecord
        {
            private readonly boInvtWksh _parent;

            public borInvtItem(DataRow row, boInvtWksh parent) : base(row) { _parent = parent; }

            public bool DoNotOrderNew { get { return GetBool("DoNotOrderNew"); } set { Set("DoNotOrderNew", value); } }
            /// <summary>
            /// The purchase tax is kept in the TaxGroupIDNew column, which Read fills from
            /// POA_Item.PurchTaxID.
            /// </summary>
            public int PurchTaxIDNew { get { return GetInt("TaxGroupIDNew"); } set { Set("TaxGroupIDNew", value); } }

            /// <summary>Sets the unit items are ordered in (0: base, 1 to 3: purchase units).</summary>
            public void SetPurchUOMID(int slot) { Set("PurchUOMIDNew", slot); }

            /// <summary>Sets the unit of a slot (0: base unit).</summary>
            public void SetPurchUOMID(int slot, int uomId) { Set(slot == 0 ? "UnitOfMeasureNew" : "PurchUOMID" + slot + "New", uomId); }

            /// <summary>Sets the base units in a purchase unit.</summary>
            public void SetPurchUOMQty(int slot, double qty) { if (slot > 0) Set("PurchQtyUOM" + slot + "New", Math.Max(0d, qty)); }

            /// <summary>Code of a unit (-1: the ordered unit, 0: base, 1 to 3: purchase units).</summary>
            public string PurchUOMText(int slot)
            {
                // Slot -1 first reads the ordered slot and then its unit. For example,
                // PurchUOMIDNew 2 leads to the unit in PurchUOMID2New, while slot 0 reads
                // UnitOfMeasureNew.
                int id = slot < 0 ? UomOfSlot(GetInt("PurchUOMIDNew")) : UomOfSlot(slot);
                return _parent.BaseUOM[id].Code;
            }

            /// <summary>Base units in a purchase unit, as text ("" for none).</summary>
            public string PurchUOMQtyText(int slot)
            {
                // The base unit always counts 1. A purchase slot with quantity 0 gives empty text,
                // and 12 gives "12".
                double q = slot <= 0 ? 1d : GetDbl("PurchQtyUOM" + slot + "New");
                return q == 0d ? string.Empty : q.ToString();
            }

            private int UomOfSlot(int slot) { return slot == 0 ? GetInt("UnitOfMeasureNew") : GetInt("PurchUOMID" + slot + "New"); }
        }
    }

    /// <summary>
    /// The inventory worksheet's job: reads the items of a filter with the new values of the
    /// batch, and writes the new values of the worksheet (Item.DoNotOrder, POA_Item).
    /// </summary>
    public class joInvtWksh : joBaseOne
    {
        private readonly boInvtWksh _wksh;
        /// <summary>
        /// Holds the rows of the last Run(batch) until CopyTo passes them on.
        /// </summary>
        private readonly DataSet _result = boInvtWksh.CreateStorage();
        private boInvtWkshTask _task = boInvtWkshTask.eNone;

        public joInvtWksh(BusinessRule brule, boInvtWksh wksh) : base(brule)
        {
            _wksh = wksh;
        }

        /// <summary>
        /// Reads every item with its department, category and POA_Item settings, and keeps only
        /// those in ids, in ItemLookupCode order. Duplicate ids collapse, and items without a
        /// POA_Item row read as 0 throughout.
        /// </summary>
        internal static DataTable Read(SqlConnection cn, IEnumerable<int> ids)
        {
            HashSet<int> set = new HashSet<int>(ids);
            DataTable t = Query(cn, "SELECT I.ID, I.ItemLookupCode, I.Description, I.ItemType, ISNULL(D.Code, '') AS DepartmentCode, ISNULL(C.Code, '') AS CategoryCode, " +
                "I.Cost, I.Price, I.TaxID, I.DoNotOrder, ISNULL(P.PurchTaxID, 0) AS TaxGroupID, ISNULL(P.UnitOfMeasureID, 0) AS UnitOfMeasure, ISNULL(P.PurchaseUOM, 0) AS PurchUOMID, " +
                "ISNULL(P.PurchUOMID1, 0) AS PurchUOMID1, ISNULL(P.PurchUOMID2, 0) AS PurchUOMID2, ISNULL(P.PurchUOMID3, 0) AS PurchUOMID3, ISNULL(P.PurchQtyUOM1, 0) AS PurchQtyUOM1, " +
                "ISNULL(P.PurchQtyUOM2, 0) AS PurchQtyUOM2, ISNULL(P.PurchQtyUOM3, 0) AS PurchQtyUOM3 FROM Item I LEFT JOIN Department D ON D.ID = I.DepartmentID " +
                "LEFT JOIN Category C ON C.ID = I.CategoryID LEFT JOIN POA_Item P ON P.ID = I.ID ORDER BY I.ItemLookupCode");
            DataTable r = boInvtWksh.CreateStorage().Tables[0];
            foreach (DataRow s in t.Rows)
            {
                if (!set.Contains(Convert.ToInt32(s["ID"]))) continue;
                DataRow n = r.NewRow();
                foreach (DataColumn c in t.Columns)
                {
                    n[c.ColumnName] = s[c];
                    // Every queried column that has a New twin seeds it, for example TaxGroupID
                    // into TaxGroupIDNew. Columns without a twin, such as Cost, are copied once.
                    if (r.Columns.Contains(c.ColumnName + "New")) n[c.ColumnName + "New"] = s[c];
                }
                n["DoNotOrderNew"] = n["DoNotOrder"];
                r.Rows.Add(n);
            }
            return r;
        }

        /// <summary>Reads the items of the batch's filter; without manual update they get the batch's new values.</summary>
        public int Run(bohInvtBatch batch)
        {
            _task = batch.Task;
            using (SqlConnection cn = Open())
            {
                DataTable t = Read(cn, FilterIds(cn, batch.Filter, "Item"));
                int n = 0;
                foreach (DataRow r in t.Rows)
                {
                    // Called for every row, including rows left alone under manual update.
                    Step(n++, t.Rows.Count, Convert.ToString(r["ItemLookupCode"]));
                    if (batch.ManualUpdate) continue;
                    switch (batch.Task)
                    {
                        // Inactive is the wizard's name for the DoNotOrder task.
                        case boInvtWkshTask.Inactive: r["DoNotOrderNew"] = batch.DoNotOrder; break;
                        // The batch's tax id is stored as given, -1 included.
                        case boInvtWkshTask.ChangeTax: r["TaxGroupIDNew"] = batch.PurchTaxID; break;
                        case boInvtWkshTask.ChangeUOM:
                            // UpdateMode -1 points the ordered unit back at slot 0, the base unit,
                            // and leaves the slots' units and quantities as they are.
                            if (batch.UpdateMode == -1) r["PurchUOMIDNew"] = 0;
                            else if (batch.UpdateMode == 2)
                            {
                                // Delete mode matches against the current slot units and clears
                                // both the unit and the quantity of every slot that holds
                                // PurchUOMID1.
                                for (int i = 1; i <= 3; i++)
                                    if (Convert.ToInt32(r["PurchUOMID" + i]) == batch.PurchUOMID1) { r["PurchUOMID" + i + "New"] = 0; r["PurchQtyUOM" + i + "New"] = 0d; }
                            }
                            else if (batch.PurchUOMID1 != 0)
                            {
                                // Other modes reuse a slot that already holds the unit, or else
                                // the first empty slot; FirstOrDefault gives 0 when none fits.
                                // With slots 5, 0, 7: unit 7 goes to slot 3 and unit 9 to slot 2.
                                // With slots 5, 6, 7, unit 9 finds no slot and the row is
                                // unchanged.
                                int slot = Enumerable.Range(1, 3).FirstOrDefault(i => Convert.ToInt32(r["PurchUOMID" + i]) == batch.PurchUOMID1);
                                if (slot == 0) slot = Enumerable.Range(1, 3).FirstOrDefault(i => Convert.ToInt32(r["PurchUOMID" + i]) == 0);
                                if (slot != 0)
                                {
                                    r["PurchUOMID" + slot + "New"] = batch.PurchUOMID1;
                                    // Only mode 1 writes the quantity; other modes keep the slot's
                                    // quantity. The ordered unit switches to the slot in every
                                    // mode.
                                    if (batch.UpdateMode == 1) r["PurchQtyUOM" + slot + "New"] = batch.PurchUOMQty1;
                                    r["PurchUOMIDNew"] = slot;
                                }
                            }
                            break;
                        case boInvtWkshTask.ManageUOM:
                            // A zero unit in the batch keeps the item's own unit, and a quantity
                            // is written only with its unit. PurchaseUOM is always written, so 0
                            // orders in the base unit.
                            if (batch.UOMID != 0) r["UnitOfMeasureNew"] = batch.UOMID;
                            if (batch.PurchUOMID1 != 0) { r["PurchUOMID1New"] = batch.PurchUOMID1; r["PurchQtyUOM1New"] = batch.PurchUOMQty1; }
                            if (batch.PurchUOMID2 != 0) { r["PurchUOMID2New"] = batch.PurchUOMID2; r["PurchQtyUOM2New"] = batch.PurchUOMQty2; }
                            if (batch.PurchUOMID3 != 0) { r["PurchUOMID3New"] = batch.PurchUOMID3; r["PurchQtyUOM3New"] = batch.PurchUOMQty3; }
                            r["PurchUOMIDNew"] = batch.PurchaseUOM;
                            break;
                    }
                }
                // Clearing first makes the result replace the rows of an earlier run instead of
                // being appended to them.
                _result.Tables[0].Clear();
                _result.Tables[0].Merge(t);
                _result.AcceptChanges();
                return t.Rows.Count;
            }
        }

        /// <summary>Puts the items read into the worksheet.</summary>
        public void CopyTo(boInvtWksh wksh)
        {
            // Meant to follow Run(batch); before any run, _result is empty and the task is eNone.
            wksh.Task = _task;
            wksh.SetStorage(_result);
        }

        /// <summary>Writes the new values of the worksheet's items; returns the number changed.</summary>
        public override int Run()
        {
            // Writes from the worksheet's data, which holds the user's edits, not from _result.
            DataTable t = _wksh.Data.Tables[boInvtWksh.TBL];
            // These are the columns whose New twins go to POA_Item. DoNotOrder is handled apart
            // because it is stored in the Item table.
            string[] pairs = { "TaxGroupID", "UnitOfMeasure", "PurchUOMID", "PurchUOMID1", "PurchUOMID2", "PurchUOMID3", "PurchQtyUOM1", "PurchQtyUOM2", "PurchQtyUOM3" };
            int changed = 0, n = 0;
            using (SqlConnection cn = Open())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                foreach (DataRow r in t.Rows)
                {
                    Step(n++, t.Rows.Count, Convert.ToString(r["ItemLookupCode"]));
                    bool dno = (bool)r["DoNotOrder"] != (bool)r["DoNotOrderNew"];
                    // Equals(object, object) compares the boxed values by value, so two boxed 3s
                    // are equal; != on the object values would compare references.
                    bool purch = pairs.Any(c => !Equals(r[c], r[c + "New"]));
                    // Rows with no difference in either table are skipped and not counted.
                    if (!dno && !purch) continue;
                    // Item is updated only when DoNotOrder changed, and the update stamps
                    // LastUpdated with the local time.
                    if (dno)
                        SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE Item SET DoNotOrder = @D, LastUpdated = @U WHERE ID = @ID",
                            new SqlParameter("@D", r["DoNotOrderNew"]), new SqlParameter("@U", DateTime.Now), new SqlParameter("@ID", r["ID"]));
                    if (purch)
                    {
                        // Each call builds a new array, so the UPDATE and the fallback INSERT
                        // never share parameter objects.
                        Func<SqlParameter[]> p = () => new[]
                        {
                            new SqlParameter("@ID", r["ID"]), new SqlParameter("@T", r["TaxGroupIDNew"]), new SqlParameter("@U", r["UnitOfMeasureNew"]), new SqlParameter("@P", r["PurchUOMIDNew"]),
                            new SqlParameter("@U1", r["PurchUOMID1New"]), new SqlParameter("@U2", r["PurchUOMID2New"]), new SqlParameter("@U3", r["PurchUOMID3New"]),
                            new SqlParameter("@Q1", r["PurchQtyUOM1New"]), new SqlParameter("@Q2", r["PurchQtyUOM2New"]), new SqlParameter("@Q3", r["PurchQtyUOM3New"])
                        };
                        // An UPDATE that touches no row means the item has no POA_Item row yet, so
                        // one is inserted with all settings.
                        if (SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE POA_Item SET PurchTaxID = @T, UnitOfMeasureID = @U, PurchaseUOM = @P, PurchUOMID1 = @U1, PurchUOMID2 = @U2, " +
                            "PurchUOMID3 = @U3, PurchQtyUOM1 = @Q1, PurchQtyUOM2 = @Q2, PurchQtyUOM3 = @Q3 WHERE ID = @ID", p()) == 0)
                            SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "INSERT INTO POA_Item (ID, PurchTaxID, UnitOfMeasureID, PurchaseUOM, PurchUOMID1, PurchUOMID2, PurchUOMID3, " +
                                "PurchQtyUOM1, PurchQtyUOM2, PurchQtyUOM3) VALUES (@ID, @T, @U, @P, @U1, @U2, @U3, @Q1, @Q2, @Q3)", p());
                    }
                    // Current values take the new ones in both groups, so running again skips rows
                    // already written.
                    r["DoNotOrder"] = r["DoNotOrderNew"];
                    foreach (string c in pairs) r[c] = r[c + "New"];
                    changed++;
                }
                // All rows commit together; an exception before this point disposes the
                // uncommitted transaction, which rolls back every write.
                trn.Commit();
            }
            // Done after the commit so the rows' edit state is cleared only once the writes are
            // stored.
            t.AcceptChanges();
            return changed;
        }
    }

    #endregion

    public partial class boActivator
    {
        /// <summary>
        /// Both worksheets are built with the activator's own business rule.
        /// </summary>
        public boSupplierWksh CreateSupplierWksh() { return new boSupplierWksh(_brule); }
        public boInvtWksh CreateInvtWksh() { return new boInvtWksh(_brule); }
    }

    public partial class boJobMngt
    {
        /// <summary>
        /// Each job is tied to the worksheet it will write, and shares the manager's business rule.
        /// </summary>
        public joSupplierWksh CreateSupplierWksh(boSupplierWksh wksh) { return new joSupplierWksh(_brule, wksh); }
        public joInvtWksh CreateInvtWksh(boInvtWksh wksh) { return new joInvtWksh(_brule, wksh); }
    }
}
