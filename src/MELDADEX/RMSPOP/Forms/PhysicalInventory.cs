using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A physical inventory count (host table PhysicalInventory): reference number, description,
    /// status (0 open, 1 calculated, 2 committed) and its times; its lines are rows of
    /// PhysicalInventoryEntry.
    /// </summary>
    public class borPhysicalInventory
    {
        // The columns of a count line as the count card's grid shows them.
        private const string LINE_COLUMNS = "0 AS StoreID, {0} AS PhysicalInventoryID, 0 AS ReasonCodeID, {3} AS Code, Item.ID AS ItemID, Item.BinLocation, " +
            "Item.Price, Item.Cost, {1}, Item.ItemLookupCode, Item.Description, ISNULL(Department.Name, '') AS Department, " +
            "ISNULL(Category.Name, '') AS Category, Item.CategoryID, Item.DepartmentID, Item.SupplierID, {2}, Item.ItemType ";
        private const string NEW_QUANTITIES = "CAST(0 AS float) AS QuantitySold, CAST(0 AS float) AS QuantityReturned, CAST(0 AS float) AS QuantityXferIn, " +
            "CAST(0 AS float) AS QuantityXferOut, CAST(0 AS float) AS QuantityAdjusted, CAST(0 AS float) AS QuantityToOffline, " +
            "CAST(0 AS float) AS QuantityFromOffline, CAST(0 AS float) AS QuantityRefreshed";
        private const string ITEM_JOINS = "FROM Item LEFT OUTER JOIN Department ON Item.DepartmentID = Department.ID " +
            "LEFT OUTER JOIN Category ON Item.CategoryID = Category.ID ";

        /// <summary>ID of the count (0 until saved).</summary>
        public int ID { get; set; }
        /// <summary>The store counted.</summary>
        public int StoreID { get; set; }
        /// <summary>The reference number.</summary>
        public string Code { get; set; } = string.Empty;
        /// <summary>The description.</summary>
        public string Description { get; set; } = string.Empty;
        /// <summary>0 open, 1 calculated, 2 committed.</summary>
        public int Status { get; set; }
        /// <summary>When the count was opened.</summary>
        public DateTime? OpenTime { get; set; }
        /// <summary>When the count was committed.</summary>
        public DateTime? CloseTime { get; set; }
        /// <summary>When the count was last calculated.</summary>
        public DateTime? LastRefresh { get; set; }
        /// <summary>The lines the card adds.</summary>
        public List<PhysicalInventoryEntry> EntryList { get; set; } = new List<PhysicalInventoryEntry>();

        /// <summary>Asks whether to go on with a count that has no reference number (status 1 yes, 2 no).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }
        /// <summary>Tells that the reference number is missing.</summary>
        public ValidatonRefNoHandler ValidateRefNo { get; set; }
        /// <summary>Tells that another count has the reference number.</summary>
        public ValidatonRefNoHandler ValidateCode { get; set; }

        /// <summary>
        /// 0 when the reference number is given. Without one: when asking, the status the card's
        /// answer gives (1 go on with a generated number, 2 not); else the status the missing
        /// number is reported with.
        /// </summary>
        public int Validate(bool ask)
        {
            if (!string.IsNullOrEmpty(Code))
                return 0;
            RREventArgs l_E = new RREventArgs(string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_REF_NUMBER), ask ? 1 : 3);
            if (ask && ValidationResult != null)
                ValidationResult(l_E);
            else if (!ask && ValidateRefNo != null)
                ValidateRefNo(l_E);
            return l_E.CustomStatus;
        }

        /// <summary>0 when no other count has the reference number; else the status it is reported with (3).</summary>
        public int CheckCode(int id, string code)
        {
            if (!RecordDb.Exists(PhysicalInventory.TABLE, "Code", code ?? string.Empty, id))
                return 0;
            RREventArgs l_E = new RREventArgs(AppResource.VAL_UNIQUEMSG, 3);
            if (ValidateCode != null)
                ValidateCode(l_E);
            return l_E.CustomStatus;
        }

        /// <summary>The next reference number: one more than the highest count ID.</summary>
        public int GetRefrenceNo()
        {
            return Convert.ToInt32(RecordDb.Scalar("SELECT ISNULL(MAX(ID), 0) + 1 FROM PhysicalInventory"));
        }

        /// <summary>
        /// The lines of the count grid: the saved lines of the count ("EditInv"), no lines
        /// ("BlankInv"), or a line per stock item of every item ("AllInv", "LastCount"), of the
        /// departments, categories, suppliers or main suppliers in the ID list ("SelDpt", "SelCat",
        /// "SelSup", "SelPriSup"), or of the filter ("SpecFilter", a WHERE clause on Item).
        /// </summary>
        public DataSet Load_PhysicalInventoryCountGrid(string param, string filter, int id, string date, string time)
        {
            if (param == "EditInv")
                return RecordDb.SelectSet("SELECT E.ID, " + string.Format(LINE_COLUMNS, "E.PhysicalInventoryID", "E.QuantitySold, E.QuantityReturned, E.QuantityXferIn, " +
                    "E.QuantityXferOut, E.QuantityAdjusted, CAST(0 AS float) AS QuantityToOffline, CAST(0 AS float) AS QuantityFromOffline, E.QuantityRefreshed",
                    "E.QuantityCounted, E.CountTime, E.Quantity, E.Status", "P.Code") +
                    // The count's own description and times beside each line, as the count card shows them.
                    ", P.Description AS DESCR, P.OpenTime, P.LastRefresh, P.CloseTime FROM PhysicalInventoryEntry E INNER JOIN Item ON Item.ID = E.ItemID " +
                    "INNER JOIN PhysicalInventory P ON P.ID = E.PhysicalInventoryID " +
                    "LEFT OUTER JOIN Department ON Item.DepartmentID = Department.ID LEFT OUTER JOIN Category ON Item.CategoryID = Category.ID " +
                    "WHERE E.PhysicalInventoryID = @ID ORDER BY E.ID", new SqlParameter("@ID", id));
            DateTime l_When;
            if (!DateTime.TryParseExact((date ?? string.Empty) + " " + (time ?? string.Empty), "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out l_When))
                l_When = DateTime.Now;
            string l_Where = "WHERE Item.ItemType <> 7";
            List<SqlParameter> l_Params = new List<SqlParameter> { new SqlParameter("@When", l_When) };
            int[] l_Ids = (filter ?? string.Empty).Split(',').Select(s => { int n; return int.TryParse(s.Trim(), out n) ? n : 0; }).Where(n => n != 0).ToArray();
            string l_In = "(" + (l_Ids.Length == 0 ? "0" : string.Join(", ", l_Ids)) + ")";
            switch (param)
            {
                case "BlankInv":
                    l_Where += " AND 1 = 0";
                    break;
                case "SelDpt":
                    l_Where += " AND Item.DepartmentID IN " + l_In;
                    break;
                case "SelCat":
                    l_Where += " AND Item.CategoryID IN " + l_In;
                    break;
                case "SelPriSup":
                    l_Where += " AND Item.SupplierID IN " + l_In;
                    break;
                case "SelSup":
                    l_Where += " AND Item.ID IN (SELECT ItemID FROM SupplierList WHERE SupplierID IN " + l_In + ")";
                    break;
                case "SpecFilter":
                    string l_Filter = (filter ?? string.Empty).Trim();
                    if (l_Filter.StartsWith("Where", StringComparison.OrdinalIgnoreCase))
                        l_Where += " AND (" + l_Filter.Substring(5) + ")";
                    break;
            }
            return RecordDb.SelectSet("SELECT 0 AS ID, " + string.Format(LINE_COLUMNS, "0", NEW_QUANTITIES,
                "CAST(0 AS float) AS QuantityCounted, @When AS CountTime, Item.Quantity, 0 AS Status", "''") + ITEM_JOINS + l_Where +
                " ORDER BY Item.ItemLookupCode", l_Params.ToArray());
        }

        /// <summary>The departments to choose from (ID1 the check box, ID, Name).</summary>
        public DataSet Load_ItelForAllDepartment()
        {
            return RecordDb.SelectSet("SELECT CAST(0 AS bit) AS ID1, ID, Name FROM Department ORDER BY Name");
        }

        /// <summary>The categories to choose from (ID1 the check box, ID, Name).</summary>
        public DataSet Load_ItemForAllCategory()
        {
            return RecordDb.SelectSet("SELECT CAST(0 AS bit) AS ID1, ID, Name FROM Category ORDER BY Name");
        }

        /// <summary>The suppliers to choose from (ID1 the check box, ID, Name).</summary>
        public DataSet Load_ItemForPrimarySupplier()
        {
            return RecordDb.SelectSet("SELECT CAST(0 AS bit) AS ID1, ID, SupplierName AS Name FROM Supplier ORDER BY SupplierName");
        }
    }

    /// <summary>A line of a physical inventory count (host table PhysicalInventoryEntry).</summary>
    public class PhysicalInventoryEntry
    {
        /// <summary>ID of the line.</summary>
        public int ID { get; set; }
        /// <summary>The count the line belongs to.</summary>
        public int PhysicalInventoryID { get; set; }
        /// <summary>The item counted.</summary>
        public int ItemID { get; set; }
        /// <summary>The quantity counted.</summary>
        public double QuantityCounted { get; set; }
        /// <summary>When it was counted.</summary>
        public DateTime? CountTime { get; set; }
    }

    /// <summary>
    /// Loads and saves the physical inventory counts with their lines, and commits a count to the
    /// items' quantities.
    /// </summary>
    public class PhysicalInventory
    {
        internal const string TABLE = "PhysicalInventory";
        private const string ENTRY = "PhysicalInventoryEntry";
        private static readonly string[] _entryColumns = { "StoreID", "ReasonCodeID", "ItemID", "BinLocation", "Price", "Cost", "QuantitySold",
            "QuantityReturned", "QuantityXferIn", "QuantityXferOut", "QuantityAdjusted", "QuantityRefreshed", "QuantityCounted", "Quantity", "CountTime", "Status" };
        private borPhysicalInventory _current = new borPhysicalInventory();

        /// <summary>The count the card shows.</summary>
        public borPhysicalInventory Current
        {
            get { return _current; }
        }

        /// <summary>Starts a new count, opened now.</summary>
        public bool InitRec()
        {
            _current = new borPhysicalInventory { OpenTime = DateTime.Now };
            return true;
        }

        /// <summary>Loads the count with the ID; false when there is none.</summary>
        public bool Load(int id)
        {
            borPhysicalInventory l_Rec = new borPhysicalInventory();
            if (!RecordDb.Load(l_Rec, TABLE, id))
                return false;
            _current = l_Rec;
            return true;
        }

        /// <summary>Inserts or updates the count and writes the grid's lines as its lines, in one transaction.</summary>
        public void Save(borPhysicalInventory rec, DataSet lines)
        {
            using (SqlConnection l_Cn = new SqlConnection(RecordDb.ConnectionString))
            {
                l_Cn.Open();
                using (SqlTransaction l_Trn = l_Cn.BeginTransaction())
                {
                    Save(rec, lines, l_Trn);
                    l_Trn.Commit();
                }
            }
            _current = rec;
        }

        /// <summary>
        /// Saves the count as committed (status 2, closed now) and sets the quantity on hand of
        /// each item of the calculated table (ItemLookupCode, Counted) to what was counted.
        /// </summary>
        public void CommitData(borPhysicalInventory rec, DataSet lines, DataTable counted)
        {
            rec.Status = 2;
            if (rec.CloseTime == null)
                rec.CloseTime = DateTime.Now;
            using (SqlConnection l_Cn = new SqlConnection(RecordDb.ConnectionString))
            {
                l_Cn.Open();
                using (SqlTransaction l_Trn = l_Cn.BeginTransaction())
                {
                    Save(rec, lines, l_Trn);
                    if (counted != null)
                        foreach (DataRow l_Row in counted.Rows)
                            RecordDb.Execute(l_Trn, "UPDATE Item SET Quantity = @Q, LastUpdated = @Now WHERE ItemLookupCode = @C",
                                new SqlParameter("@Q", Convert.ToDouble(l_Row["Counted"])), new SqlParameter("@Now", DateTime.Now),
                                new SqlParameter("@C", Convert.ToString(l_Row["ItemLookupCode"])));
                    l_Trn.Commit();
                }
            }
            _current = rec;
        }

        private static void Save(borPhysicalInventory rec, DataSet lines, SqlTransaction trn)
        {
            rec.ID = RecordDb.Save(rec, TABLE, rec.ID, trn);
            RecordDb.Execute(trn, "DELETE FROM " + ENTRY + " WHERE PhysicalInventoryID = @ID", new SqlParameter("@ID", rec.ID));
            if (lines == null || lines.Tables.Count == 0)
                return;
            DataTable l_Tbl = lines.Tables[0];
            string[] l_Cols = _entryColumns.Where(c => l_Tbl.Columns.Contains(c)).ToArray();
            string l_Sql = "INSERT INTO " + ENTRY + " (PhysicalInventoryID, " + string.Join(", ", l_Cols) + ") VALUES (@PI, " +
                string.Join(", ", l_Cols.Select(c => "@" + c)) + ")";
            foreach (DataRow l_Row in l_Tbl.Rows)
            {
                if (l_Row.RowState == DataRowState.Deleted)
                    continue;
                List<SqlParameter> l_P = new List<SqlParameter> { new SqlParameter("@PI", rec.ID) };
                l_P.AddRange(l_Cols.Select(c => new SqlParameter("@" + c, l_Row[c] ?? DBNull.Value)));
                RecordDb.Execute(trn, l_Sql, l_P.ToArray());
            }
        }
    }
}
