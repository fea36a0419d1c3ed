using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A component of a matrix, lot or assembly (host table ItemClassComponent): the item with its
    /// dimension values, quantities and the defaults a new component item gets.
    /// </summary>
    public class borClassComponent
    {
        /// <summary>ID of the component's item once it is one (the cards tell a component's own item by it).</summary>
        public int ID { get; set; }
        /// <summary>ID of the component item.</summary>
        public int ItemID { get; set; }
        /// <summary>ID of the component's row of the class (0 until saved; a copied lot's start at 0).</summary>
        public int ComponentID { get; set; }
        /// <summary>The key the cards find the component by.</summary>
        public string Key { get; set; } = Guid.NewGuid().ToString();
        /// <summary>Lookup code of the component item.</summary>
        public string ItemLookupCode { get; set; } = string.Empty;
        /// <summary>Description of the component item.</summary>
        public string Description { get; set; } = string.Empty;
        /// <summary>Value of dimension 1.</summary>
        public string Dimension1 { get; set; } = string.Empty;
        /// <summary>Value of dimension 2.</summary>
        public string Dimension2 { get; set; } = string.Empty;
        /// <summary>Value of dimension 3.</summary>
        public string Dimension3 { get; set; } = string.Empty;
        /// <summary>1 when the component was removed.</summary>
        public int Deleted { get; set; }
        /// <summary>1 when the dimension values repeat another component's.</summary>
        public int Duplicate { get; set; }
        /// <summary>Quantity on hand of the item.</summary>
        public double Quantity { get; set; }
        /// <summary>Quantity committed of the item.</summary>
        public double QuantityCommitted { get; set; }
        /// <summary>Quantity on open orders.</summary>
        public double OnOrder { get; set; }
        /// <summary>Quantity in open transfers out.</summary>
        public double TransferOut { get; set; }
        /// <summary>Whether quantities of the item are whole numbers.</summary>
        public bool IsWholeNumber { get; set; } = true;
        /// <summary>Kind of the component item.</summary>
        public ItemType ItemType { get; set; }
        /// <summary>Price of a new component item.</summary>
        public decimal Price { get; set; }
        /// <summary>How many of the component one lot or assembly holds (1 in a matrix).</summary>
        public double ComponentQuantity { get; set; } = 1d;
        /// <summary>Price of the component in the lot or assembly (the item's price until changed).</summary>
        public decimal ComponentPrice { get; set; }
        /// <summary>Cost of a new component item.</summary>
        public decimal Cost { get; set; }
        /// <summary>Department of a new component item.</summary>
        public int DepartmentID { get; set; }
        /// <summary>Name of that department.</summary>
        public string Department { get; set; } = string.Empty;
        /// <summary>Category of a new component item.</summary>
        public int CategoryID { get; set; }
        /// <summary>Name of that category.</summary>
        public string Category { get; set; } = string.Empty;
        /// <summary>Supplier of a new component item.</summary>
        public int SupplierID { get; set; }
        /// <summary>Tax of a new component item.</summary>
        public int TaxID { get; set; }
        /// <summary>Whether a new component item is taxable.</summary>
        public bool Taxable { get; set; }
        /// <summary>Bin location of a new component item.</summary>
        public string BinLocation { get; set; } = string.Empty;
        /// <summary>Barcode format of a new component item.</summary>
        public MELDADEXBarcodeFormatType BarcodeFormat { get; set; }

        /// <summary>Receives the outcome of <see cref="ValidateItemLookupCode"/> (status 0: lookup code).</summary>
        public event ValidatonResultHandler ValidationResult;

        /// <summary>Fills the component from the item with the ID; false when there is none.</summary>
        public bool Load(int itemId)
        {
            DataTable l_Tbl = RecordDb.Select("SELECT ID, ID AS ItemID, ItemLookupCode, Description, ItemType, Quantity, QuantityCommitted, Price, Cost, " +
                "DepartmentID, CategoryID, SupplierID, TaxID, BinLocation FROM Item WHERE ID = @ID", new SqlParameter("@ID", itemId));
            if (l_Tbl.Rows.Count == 0)
                return false;
            RecordDb.Fill(this, l_Tbl.Rows[0]);
            return true;
        }

        /// <summary>The lookup code of a new component item must be given and used by no item or matrix.</summary>
        public bool ValidateItemLookupCode()
        {
            if (string.IsNullOrEmpty(ItemLookupCode))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.ITEM_COLCAP_ITEMLC), 0);
            object l_N = RecordDb.Scalar("SELECT (SELECT COUNT(*) FROM Item WHERE ItemLookupCode = @C) + (SELECT COUNT(*) FROM ItemClass WHERE ItemLookupCode = @C)",
                new SqlParameter("@C", ItemLookupCode));
            if (Convert.ToInt32(l_N) > 0)
                return RecordDb.Fail(ValidationResult, AppResource.VAL_ITEMLOOKUPCODEUNIQUE, 0);
            return true;
        }

        /// <summary>The lot or assembly with the ID (ItemLookupCode, Description, UseComponentPrice ...).</summary>
        public DataSet LoadLMItemClass(int id)
        {
            return RecordDb.SelectSet("SELECT * FROM ItemClass WHERE ID = @ID", new SqlParameter("@ID", id));
        }

        /// <summary>The components of the lot or assembly with the ID, with their items.</summary>
        public DataSet LoadLMItemClassComp(int id)
        {
            return RecordDb.SelectSet("SELECT ICC.ID, ICC.ItemID, ICC.Quantity, I.ItemLookupCode, I.Description, I.ItemType, I.Quantity AS ItemQuantity, " +
                "I.QuantityCommitted, I.Price, I.Cost, I.DepartmentID, I.CategoryID, I.SupplierID, I.TaxID, I.BarcodeFormat, ICC.Detail1, ICC.Detail2, ICC.Detail3 FROM ItemClassComponent ICC INNER JOIN Item I ON I.ID = ICC.ItemID " +
                "WHERE ICC.ItemClassID = @ID ORDER BY ICC.ID", new SqlParameter("@ID", id));
        }

        /// <summary>A component from a row of <see cref="LoadLMItemClassComp"/>.</summary>
        internal static borClassComponent FromRow(DataRow row)
        {
            return new borClassComponent
            {
                ID = Convert.ToInt32(row["ItemID"]),
                ItemID = Convert.ToInt32(row["ItemID"]),
                ComponentID = Convert.ToInt32(row["ID"]),
                ItemLookupCode = Convert.ToString(row["ItemLookupCode"]),
                Description = Convert.ToString(row["Description"]),
                ItemType = (ItemType)Convert.ToInt32(row["ItemType"]),
                Quantity = row["ItemQuantity"] == DBNull.Value ? 0d : Convert.ToDouble(row["ItemQuantity"]),
                QuantityCommitted = row["QuantityCommitted"] == DBNull.Value ? 0d : Convert.ToDouble(row["QuantityCommitted"]),
                Price = row["Price"] == DBNull.Value ? 0m : Convert.ToDecimal(row["Price"]),
                Cost = row["Cost"] == DBNull.Value ? 0m : Convert.ToDecimal(row["Cost"]),
                DepartmentID = Convert.ToInt32(row["DepartmentID"]),
                CategoryID = Convert.ToInt32(row["CategoryID"]),
                SupplierID = Convert.ToInt32(row["SupplierID"]),
                TaxID = Convert.ToInt32(row["TaxID"]),
                BarcodeFormat = (MELDADEXBarcodeFormatType)Convert.ToInt32(row["BarcodeFormat"]),
                Dimension1 = Convert.ToString(row["Detail1"]),
                Dimension2 = Convert.ToString(row["Detail2"]),
                Dimension3 = Convert.ToString(row["Detail3"]),
                ComponentQuantity = row["Quantity"] == DBNull.Value ? 1d : Convert.ToDouble(row["Quantity"]),
                ComponentPrice = row["Price"] == DBNull.Value ? 0m : Convert.ToDecimal(row["Price"]),
            };
        }

        /// <summary>The components of the matrix, lot or assembly with the ID.</summary>
        internal static IEnumerable<borClassComponent> LoadComponents(int classId)
        {
            return new borClassComponent().LoadLMItemClassComp(classId).Tables[0].Rows.Cast<DataRow>().Select(FromRow).ToList();
        }

        /// <summary>Inserts or updates a row of ItemClass; returns its ID.</summary>
        internal static int SaveClass(SqlTransaction trn, int id, string code, int classType, string description, int dimensions,
            string title1, string title2, string title3, bool useComponentPrice, borRmsItem header)
        {
            List<SqlParameter> l_P = new List<SqlParameter>
            {
                new SqlParameter("@Code", code ?? string.Empty), new SqlParameter("@Type", classType), new SqlParameter("@Desc", description ?? string.Empty),
                new SqlParameter("@Dims", dimensions), new SqlParameter("@T1", title1 ?? string.Empty), new SqlParameter("@T2", title2 ?? string.Empty),
                new SqlParameter("@T3", title3 ?? string.Empty), new SqlParameter("@UCP", useComponentPrice),
                new SqlParameter("@Price", header == null ? 0m : header.Price), new SqlParameter("@Cost", header == null ? 0m : header.Cost),
                new SqlParameter("@Dep", header == null ? 0 : header.DepartmentID), new SqlParameter("@Cat", header == null ? 0 : header.CategoryID),
                new SqlParameter("@Sup", header == null ? 0 : header.SupplierID), new SqlParameter("@Notes", header == null ? string.Empty : header.Notes),
                new SqlParameter("@Tax", header == null ? 0 : header.TaxID), new SqlParameter("@ID", id),
            };
            if (id == 0)
                return Convert.ToInt32(SqlHelperScalar(trn, "INSERT INTO ItemClass (ItemLookupCode, ClassType, Description, Dimensions, Title1, Title2, Title3, " +
                    "UseComponentPrice, Price, Cost, DepartmentID, CategoryID, SupplierID, Notes, TaxID) VALUES (@Code, @Type, @Desc, @Dims, @T1, @T2, @T3, @UCP, @Price, @Cost, " +
                    "@Dep, @Cat, @Sup, @Notes, @Tax); SELECT CAST(SCOPE_IDENTITY() AS int)", l_P.ToArray()));
            RecordDb.Execute(trn, "UPDATE ItemClass SET ItemLookupCode = @Code, ClassType = @Type, Description = @Desc, Dimensions = @Dims, Title1 = @T1, " +
                "Title2 = @T2, Title3 = @T3, UseComponentPrice = @UCP, Price = @Price, Cost = @Cost, DepartmentID = @Dep, CategoryID = @Cat, SupplierID = @Sup, Notes = @Notes, TaxID = @Tax " +
                "WHERE ID = @ID", l_P.ToArray());
            return id;
        }

        /// <summary>Writes the components that are not removed as the rows of the class.</summary>
        internal static void SaveComponents(SqlTransaction trn, int classId, IEnumerable<borClassComponent> components)
        {
            RecordDb.Execute(trn, "DELETE FROM ItemClassComponent WHERE ItemClassID = @ID", new SqlParameter("@ID", classId));
            foreach (borClassComponent l_C in components.Where(c => c.Deleted == 0 && c.ItemID != 0))
            {
                RecordDb.Execute(trn, "INSERT INTO ItemClassComponent (ItemClassID, ItemID, Quantity, Detail1, Detail2, Detail3) " +
                    "VALUES (@C, @I, @Q, @D1, @D2, @D3)", new SqlParameter("@C", classId), new SqlParameter("@I", l_C.ItemID),
                    new SqlParameter("@Q", l_C.ComponentQuantity), new SqlParameter("@D1", l_C.Dimension1 ?? string.Empty), new SqlParameter("@D2", l_C.Dimension2 ?? string.Empty),
                    new SqlParameter("@D3", l_C.Dimension3 ?? string.Empty));
            }
        }

        private static object SqlHelperScalar(SqlTransaction trn, string sql, params SqlParameter[] parameters)
        {
            return MELDADEX.RMSPOP.DB.SqlHelper.ExecuteScalar(trn, CommandType.Text, sql, parameters);
        }
    }

    /// <summary>The components of a matrix, found by their key.</summary>
    public class ClassComponents : List<borClassComponent>
    {
        /// <summary>The component with the key, or null.</summary>
        public borClassComponent Search(string key)
        {
            return this.FirstOrDefault(c => c.Key == key);
        }

        /// <summary>Marks the component with the key removed (the card removes while it goes through the list); saving leaves it out.</summary>
        public void Remove(string key)
        {
            ForEach(c => { if (c.Key == key) c.Deleted = 1; });
        }

        /// <summary>The components not removed, as the card's grid binds them.</summary>
        public List<borClassComponent> DataSouce
        {
            get { return FindAll(c => c.Deleted == 0); }
        }
    }

    /// <summary>
    /// A lot or assembly (host table ItemClass, class type 1 or 2) and its component items.
    /// </summary>
    public class borLotMatrixNAssembly
    {
        private readonly List<borClassComponent> _items = new List<borClassComponent>();

        /// <summary>ID of the lot or assembly (0 until saved).</summary>
        public int ID { get; set; }
        /// <summary>Its lookup code.</summary>
        public string ItemLookupCode { get; set; } = string.Empty;
        /// <summary>Its description.</summary>
        public string Description { get; set; } = string.Empty;
        /// <summary>1 lot, 2 assembly.</summary>
        public int ClassType { get; set; }
        /// <summary>Whether the price comes from the components.</summary>
        public bool UseComponentPrice { get; set; }
        /// <summary>Whether components were added or removed since the load.</summary>
        public bool IsDirty { get; private set; }
        /// <summary>The component items.</summary>
        public List<borClassComponent> Items
        {
            get { return _items; }
        }

        /// <summary>Receives the outcome of <see cref="ValidateItemLookupCode"/> (status 0: lookup code).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>
        /// Adds the item with the ID as a component: true when added, false when it is one
        /// already, null when there is no such item.
        /// </summary>
        public bool? AddComponent(int itemId)
        {
            if (_items.Any(c => c.ItemID == itemId))
                return false;
            borClassComponent l_C = new borClassComponent();
            if (!l_C.Load(itemId))
                return null;
            _items.Add(l_C);
            IsDirty = true;
            return true;
        }

        /// <summary>Adds a component read with LoadLMItemClassComp.</summary>
        public void AddItemClassComp(DataRow row)
        {
            _items.Add(borClassComponent.FromRow(row));
        }

        /// <summary>Removes a component.</summary>
        public void RemoveComponent(borClassComponent component)
        {
            if (_items.Remove(component))
                IsDirty = true;
        }

        /// <summary>
        /// 0 when the lookup code can be saved; 1 (after the result is raised) when it is blank or
        /// used by an item or another matrix, lot or assembly.
        /// </summary>
        public int ValidateItemLookupCode(ItemType itemType)
        {
            if (string.IsNullOrEmpty(ItemLookupCode))
            {
                RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.ITEM_COLCAP_ITEMLC), 0);
                return 1;
            }
            object l_N = RecordDb.Scalar("SELECT (SELECT COUNT(*) FROM Item WHERE ItemLookupCode = @C) + (SELECT COUNT(*) FROM ItemClass WHERE ItemLookupCode = @C AND ID <> @ID)",
                new SqlParameter("@C", ItemLookupCode), new SqlParameter("@ID", ID));
            if (Convert.ToInt32(l_N) > 0)
            {
                RecordDb.Fail(ValidationResult, AppResource.VAL_ITEMLOOKUPCODEUNIQUE, 0);
                return 1;
            }
            return 0;
        }
    }

    /// <summary>Saves the lots and assemblies with their components.</summary>
    public class LotMatrixNAssembly
    {
        /// <summary>Inserts or updates the lot or assembly and its components, in one transaction.</summary>
        public void Save(borLotMatrixNAssembly rec)
        {
            using (SqlConnection l_Cn = new SqlConnection(RecordDb.ConnectionString))
            {
                l_Cn.Open();
                using (SqlTransaction l_Trn = l_Cn.BeginTransaction())
                {
                    rec.ID = borClassComponent.SaveClass(l_Trn, rec.ID, rec.ItemLookupCode, rec.ClassType, rec.Description, 0, string.Empty, string.Empty,
                        string.Empty, rec.UseComponentPrice, null);
                    borClassComponent.SaveComponents(l_Trn, rec.ID, rec.Items);
                    l_Trn.Commit();
                }
            }
        }
    }
}
