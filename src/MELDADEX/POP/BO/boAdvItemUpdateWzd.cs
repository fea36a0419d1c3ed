using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// A column of the advanced item update wizard's grid: shown or not, its width, whether it
    /// may be edited and whether a price formula may start from it.
    /// </summary>
    public class boLayoutField
    {
        public boLayoutField(string colName, bool readOnly, bool formulaBase)
        {
            ColName = colName;
            ReadOnly = readOnly;
            FormulaBase = formulaBase;
        }

        public string ColName { get; private set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public bool ReadOnly { get; private set; }
        public bool FormulaBase { get; private set; }
    }

    /// <summary>The columns of the wizard's grid.</summary>
    public class boLayoutFieldList : List<boLayoutField>
    {
        /// <summary>The column of a name (null when there is none).</summary>
        public boLayoutField Search(string colName)
        {
            return this.FirstOrDefault(f => string.Equals(f.ColName, colName, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>The grid layout of the wizard, kept as XML in MELDADEX_Layout.</summary>
    public class boItemUpdateLayout
    {
        private readonly boLayoutFieldList _fields = new boLayoutFieldList();

        public boLayoutFieldList LayoutFields { get { return _fields; } }

        /// <summary>The layout as XML (name, visible and width of each column).</summary>
        public string LayoutToXML()
        {
            return new XElement("Layout", _fields.Select(f => new XElement("Field", new XAttribute("Name", f.ColName),
                new XAttribute("Visible", f.Visible), new XAttribute("Width", f.Width)))).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Takes visibility and widths from a saved layout.</summary>
        public void FromXML(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return;
            foreach (XElement e in XElement.Parse(xml).Elements("Field"))
            {
                boLayoutField f = _fields.Search((string)e.Attribute("Name"));
                if (f == null) continue;
                f.Visible = (bool?)e.Attribute("Visible") ?? true;
                f.Width = (int?)e.Attribute("Width") ?? 0;
            }
        }
    }

    /// <summary>
    /// The advanced item update wizard: the items of a filter with their current values and a
    /// "New ..." column for each value a task changes; the filled new values are written to the
    /// items.
    /// </summary>
    public class boAdvItemUpdateWzd : boBase
    {
        private const string LAYOUT_NAME = "ADV_ITEM_UPDATE";

        /// <summary>Columns of the grid: caption, item column (null: not one of the item's own), editable, formula base.</summary>
        private static readonly string[][] Columns =
        {
            new[] { "Item Lookup Code", "ItemLookupCode", "0", "0" },
            new[] { "Description", "Description", "0", "0" },
            new[] { "Department", null, "0", "0" },
            new[] { "Category", null, "0", "0" },
            new[] { "Supplier", null, "0", "0" },
            new[] { "Cost", "Cost", "0", "1" },
            new[] { "Price", "Price", "0", "1" },
            new[] { "PriceA", "PriceA", "0", "1" },
            new[] { "PriceB", "PriceB", "0", "1" },
            new[] { "PriceC", "PriceC", "0", "1" },
            new[] { "MSRP", "MSRP", "0", "1" },
            new[] { "Quantity", "Quantity", "0", "0" },
            new[] { "Reorder Point", "ReorderPoint", "0", "0" },
            new[] { "Restock Level", "RestockLevel", "0", "0" },
            new[] { "Bin Location", "BinLocation", "0", "0" },
            new[] { "New Description", "Description", "1", "0" },
            new[] { "New Price", "Price", "1", "1" },
            new[] { "New PriceA", "PriceA", "1", "1" },
            new[] { "New PriceB", "PriceB", "1", "1" },
            new[] { "New PriceC", "PriceC", "1", "1" },
            new[] { "New Cost", "Cost", "1", "1" },
            new[] { "New MSRP", "MSRP", "1", "1" },
            new[] { "New Reorder Point", "ReorderPoint", "1", "0" },
            new[] { "New Restock Level", "RestockLevel", "1", "0" },
            new[] { "New Bin Location", "BinLocation", "1", "0" },
            new[] { "New Price Lower Bound", null, "1", "0" },
            new[] { "New Price Upper Bound", null, "1", "0" },
            new[] { "NewDepartmentCode", null, "1", "0" },
            new[] { "NewCategoryCode", null, "1", "0" },
            new[] { "NewDepartment", null, "1", "0" },
            new[] { "NewCategory", null, "1", "0" },
            new[] { "NewSupplierCode", null, "1", "0" },
            new[] { "NewSupplierName", null, "1", "0" },
            new[] { "NewSupplierID", null, "1", "0" },
            new[] { "NewIsSupplierPrimary", null, "1", "0" }
        };

        private readonly boItemUpdateLayout _layout = new boItemUpdateLayout();

        public boAdvItemUpdateWzd(BusinessRule brule) : base(brule)
        {
            foreach (string[] c in Columns)
                _layout.LayoutFields.Add(new boLayoutField(c[0], c[2] == "0", c[3] == "1"));
            using (SqlConnection cn = OpenConnection())
            {
                object xml = Scalar(cn, null, "SELECT Data FROM MELDADEX_Layout WHERE Name = @N", P("@N", LAYOUT_NAME));
                if (xml != null) _layout.FromXML(Convert.ToString(xml));
            }
        }

        /// <summary>The grid layout.</summary>
        public boItemUpdateLayout Layout { get { return _layout; } }

        /// <summary>The query of the items the wizard lists.</summary>
        public string strboUpdateItemWzdQuery
        {
            get { return "SELECT I.ID, I.ItemType AS ItemTypeID, I.ItemLookupCode, I.Description FROM Item I"; }
        }

        /// <summary>Stores the grid layout.</summary>
        public void SaveFormatLayoutFields(string xml)
        {
            using (SqlConnection cn = OpenConnection())
            {
                if (SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "UPDATE MELDADEX_Layout SET Data = @D WHERE Name = @N", P("@D", xml), P("@N", LAYOUT_NAME)) == 0)
                    SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "INSERT INTO MELDADEX_Layout (Name, Description, Data) VALUES (@N, @N, @D)", P("@D", xml), P("@N", LAYOUT_NAME));
            }
        }

        /// <summary>The price fields a formula may start from (column Caption).</summary>
        public DataTable dtPriceType()
        {
            DataTable t = new DataTable("PriceType");
            t.Columns.Add("Caption", typeof(string));
            foreach (boLayoutField f in _layout.LayoutFields.Where(x => x.FormulaBase))
                t.Rows.Add(f.ColName);
            return t;
        }

        /// <summary>
        /// The items of the filter with their current values; every "New ..." column starts empty.
        /// </summary>
        public DataSet FillItemGrid(rrFilterQuery filter)
        {
            using (SqlConnection cn = OpenConnection())
            {
                HashSet<int> ids = filter == null ? null : new HashSet<int>(IdsOf(cn, filter));
                return ItemGrid(cn, r => ids == null || ids.Contains(Convert.ToInt32(r["ID"])));
            }
        }

        /// <summary>The grid rows of the items a condition keeps (on an open connection).</summary>
        internal static DataSet ItemGrid(SqlConnection cn, Func<DataRow, bool> keep)
        {
            if (cn.State != ConnectionState.Open) cn.Open();
            DataTable src = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                "SELECT I.*, ISNULL(D.Name, '') AS DepartmentName, ISNULL(C.Name, '') AS CategoryName, ISNULL(S.Code, '') AS SupplierCode FROM Item I " +
                "LEFT JOIN Department D ON D.ID = I.DepartmentID LEFT JOIN Category C ON C.ID = I.CategoryID LEFT JOIN Supplier S ON S.ID = I.SupplierID ORDER BY I.ItemLookupCode").Tables[0];
            DataSet ds = new DataSet("ItemUpdate");
            DataTable t = ds.Tables.Add("ItemList");
            t.Columns.Add("ID", typeof(int));
            t.Columns.Add("ItemTypeID", typeof(int));
            foreach (string[] c in Columns)
            {
                Type type = c[1] == null ? typeof(string) : src.Columns[c[1]].DataType;
                if (c[0].Contains("Bound")) type = typeof(decimal);
                if (c[0] == "NewIsSupplierPrimary") type = typeof(bool);
                if (c[0] == "NewSupplierID") type = typeof(int);
                t.Columns.Add(c[0], type);
            }
            foreach (DataRow r in src.Rows)
            {
                if (!keep(r)) continue;
                DataRow n = t.NewRow();
                n["ID"] = r["ID"];
                n["ItemTypeID"] = Convert.ToInt32(r["ItemType"]);
                foreach (string[] c in Columns)
                    if (!c[0].StartsWith("New") && c[1] != null) n[c[0]] = r[c[1]];
                n["Department"] = r["DepartmentName"];
                n["Category"] = r["CategoryName"];
                n["Supplier"] = r["SupplierCode"];
                t.Rows.Add(n);
            }
            ds.AcceptChanges();
            return ds;
        }

        private static IEnumerable<int> IdsOf(SqlConnection cn, rrFilterQuery filter)
        {
            using (SqlCommand cmd = new SqlCommand(string.Empty, cn))
            {
                string where = filter.GetWhere(cmd);
                // The wizard's primary-supplier choice reads the item's own supplier as Supplier.
                cmd.CommandText = "SELECT A.ID FROM Item A" + (where.Contains("Supplier.ID") ? " LEFT JOIN Supplier ON Supplier.ID = A.SupplierID" : string.Empty)
                    + (where.Length > 0 ? " WHERE " + where : string.Empty);
                using (SqlDataReader rd = cmd.ExecuteReader())
                    while (rd.Read())
                        yield return Convert.ToInt32(rd[0]);
            }
        }

        /// <summary>
        /// Writes the filled new values of the rows to their items in one transaction: the item's
        /// own columns, the department and category by code, and the supplier (added to the item,
        /// primary when asked).
        /// </summary>
        public void UpdateDetailsForEachTask(DataTable rows, string task)
        {
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                foreach (DataRow r in rows.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    int id = Convert.ToInt32(r["ID"]);
                    List<string> sets = new List<string>();
                    List<SqlParameter> prms = new List<SqlParameter> { P("@ID", id) };
                    foreach (string[] c in Columns.Where(x => x[0].StartsWith("New ") && x[1] != null))
                    {
                        if (!rows.Columns.Contains(c[0]) || r[c[0]] == DBNull.Value || Convert.ToString(r[c[0]]).Length == 0) continue;
                        sets.Add("[" + c[1] + "] = @P" + prms.Count);
                        prms.Add(P("@P" + prms.Count, r[c[0]]));
                    }
                    int dep = LookupId(trn, rows, r, "NewDepartmentCode", "SELECT ID FROM Department WHERE Code = @C");
                    if (dep > 0) { sets.Add("DepartmentID = @P" + prms.Count); prms.Add(P("@P" + prms.Count, dep)); }
                    int cat = LookupId(trn, rows, r, "NewCategoryCode", "SELECT ID FROM Category WHERE Code = @C");
                    if (cat > 0) { sets.Add("CategoryID = @P" + prms.Count); prms.Add(P("@P" + prms.Count, cat)); }
                    int sup = rows.Columns.Contains("NewSupplierID") && r["NewSupplierID"] != DBNull.Value ? Convert.ToInt32(r["NewSupplierID"]) : 0;
                    if (sup == 0) sup = LookupId(trn, rows, r, "NewSupplierCode", "SELECT ID FROM Supplier WHERE Code = @C");
                    if (sup > 0)
                    {
                        if (Convert.ToInt32(Scalar(null, trn, "SELECT COUNT(*) FROM SupplierList WHERE ItemID = @I AND SupplierID = @S", P("@I", id), P("@S", sup))) == 0)
                            Exec(trn, "INSERT INTO SupplierList (ItemID, SupplierID) VALUES (@I, @S)", P("@I", id), P("@S", sup));
                        if (rows.Columns.Contains("NewIsSupplierPrimary") && r["NewIsSupplierPrimary"] != DBNull.Value && Convert.ToBoolean(r["NewIsSupplierPrimary"]))
                        {
                            sets.Add("SupplierID = @P" + prms.Count);
                            prms.Add(P("@P" + prms.Count, sup));
                        }
                    }
                    if (sets.Count == 0) continue;
                    sets.Add("LastUpdated = @P" + prms.Count);
                    prms.Add(P("@P" + prms.Count, DateTime.Now));
                    Exec(trn, "UPDATE Item SET " + string.Join(", ", sets) + " WHERE ID = @ID", prms.ToArray());
                }
                trn.Commit();
            }
        }

        private static int LookupId(SqlTransaction trn, DataTable rows, DataRow r, string col, string sql)
        {
            if (!rows.Columns.Contains(col) || r[col] == DBNull.Value || Convert.ToString(r[col]).Trim().Length == 0) return 0;
            object v = Scalar(null, trn, sql, P("@C", Convert.ToString(r[col]).Trim()));
            if (v == null)
                throw new ValidationException(string.Format("The code {0} does not exist.", r[col]));
            return Convert.ToInt32(v);
        }

        /// <summary>ID of the item with the lookup code (0 when there is none).</summary>
        public int GetItemIDBaseOnItemLookupCode(string code)
        {
            using (SqlConnection cn = OpenConnection())
            {
                object v = Scalar(cn, null, "SELECT ID FROM Item WHERE ItemLookupCode = @C", P("@C", (code ?? "").Trim()));
                return v == null ? 0 : Convert.ToInt32(v);
            }
        }

        /// <summary>The suppliers of an item.</summary>
        public List<int> GetItemSupplierList(int itemId)
        {
            using (SqlConnection cn = OpenConnection())
                return SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT SupplierID FROM SupplierList WHERE ItemID = @I", P("@I", itemId)).Tables[0]
                    .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
        }

        /// <summary>ID of the supplier with the code (0 when there is none).</summary>
        public int GetSupplierID(string code)
        {
            using (SqlConnection cn = OpenConnection())
            {
                object v = Scalar(cn, null, "SELECT ID FROM Supplier WHERE Code = @C", P("@C", (code ?? "").Trim()));
                return v == null ? 0 : Convert.ToInt32(v);
            }
        }

        /// <summary>Fills the lookup with the supplier of the name (ID 0 when there is none).</summary>
        public void GetSupplierBasedOnName(string name, MELDADEX.SR.Core.Shared.recSupplierLookup data)
        {
            using (SqlConnection cn = OpenConnection())
            {
                DataTable t = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT ID, Code, SupplierName FROM Supplier WHERE SupplierName = @N", P("@N", (name ?? "").Trim())).Tables[0];
                data.ID = t.Rows.Count == 0 ? 0 : Convert.ToInt32(t.Rows[0]["ID"]);
                data.Code = t.Rows.Count == 0 ? string.Empty : Convert.ToString(t.Rows[0]["Code"]);
                data.Name = t.Rows.Count == 0 ? string.Empty : Convert.ToString(t.Rows[0]["SupplierName"]);
            }
        }
    }

    /// <summary>
    /// The saved filters of the advanced item update wizard (table POP_ItemUpdateFilter) and the
    /// items it adds by scan or import.
    /// </summary>
    public class CommandItemUpdateWzd
    {
        /// <summary>The filter type the wizard's item list applies (0: the filter of the wizard).</summary>
        public int FilterType { get; set; }

        /// <summary>The saved filter (columns FilterType, SelectedFilter, SelectedAdvFilter).</summary>
        public DataSet SelectFilter(int id, SqlConnection cn)
        {
            return SqlHelper.ExecuteDataset(Opened(cn), CommandType.Text,
                "SELECT FilterType, SelectedFilter, ISNULL(SelectedAdvFilter, '') AS SelectedAdvFilter FROM POP_ItemUpdateFilter WHERE ID = @ID", new SqlParameter("@ID", id));
        }

        /// <summary>Saves a simple filter under a name (a filter of the same name is replaced).</summary>
        public void SaveFilter(int filterType, string selected, string name, SqlConnection cn)
        {
            Save(Opened(cn), filterType, selected, null, name);
        }

        /// <summary>Saves the advanced filters of the rows (FilterType, selectedFilter, FilterName).</summary>
        public void SaveAdvanceFilter(DataTable filters, SqlConnection cn)
        {
            foreach (DataRow r in filters.Rows)
                Save(Opened(cn), Convert.ToInt32(r["FilterType"]), string.Empty, Convert.ToString(r["selectedFilter"]), Convert.ToString(r["FilterName"]));
        }

        private static void Save(SqlConnection cn, int filterType, string selected, string advanced, string name)
        {
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "DELETE FROM POP_ItemUpdateFilter WHERE Name = @N", new SqlParameter("@N", name ?? string.Empty));
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text,
                "INSERT INTO POP_ItemUpdateFilter (Name, FilterType, SelectedFilter, SelectedAdvFilter) VALUES (@N, @T, @S, @A)",
                new SqlParameter("@N", name ?? string.Empty), new SqlParameter("@T", filterType), new SqlParameter("@S", selected ?? string.Empty),
                new SqlParameter("@A", (object)advanced ?? DBNull.Value));
        }

        /// <summary>The grid row of a scanned item.</summary>
        public DataSet LoadItemByQuickScan(int itemId, SqlConnection cn)
        {
            return boAdvItemUpdateWzd.ItemGrid(Opened(cn), r => Convert.ToInt32(r["ID"]) == itemId);
        }

        /// <summary>The grid rows of the items with the lookup codes.</summary>
        public DataSet LoadItemsByLookupCodes(SqlConnection cn, IEnumerable<string> codes)
        {
            HashSet<string> set = new HashSet<string>(codes.Select(c => c.Trim()), StringComparer.OrdinalIgnoreCase);
            return boAdvItemUpdateWzd.ItemGrid(Opened(cn), r => set.Contains(Convert.ToString(r["ItemLookupCode"])));
        }

        private static SqlConnection Opened(SqlConnection cn)
        {
            if (cn.State != ConnectionState.Open) cn.Open();
            return cn;
        }
    }

    public partial class DbAppDO
    {
        private readonly CommandItemUpdateWzd _itemUpdateWzd = new CommandItemUpdateWzd();

        /// <summary>Saved filters and item rows of the advanced item update wizard.</summary>
        public CommandItemUpdateWzd ItemUpdatewzd { get { return _itemUpdateWzd; } }
    }

    public partial class boActivator
    {
        public boAdvItemUpdateWzd AdvanceItemUpdateWizard() { return new boAdvItemUpdateWzd(_brule); }
    }
}
