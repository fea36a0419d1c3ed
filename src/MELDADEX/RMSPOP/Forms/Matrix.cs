using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMS.CardControls;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A matrix (host table ItemClass): its header item (lookup code, description, prices,
    /// department, category, supplier), its dimension titles and its components (table
    /// ItemClassComponent, one item per combination of dimension values).
    /// </summary>
    public class borMatrix
    {
        /// <summary>ID of the matrix (0 until saved).</summary>
        public int ID { get; set; }
        /// <summary>The header of the matrix as an item.</summary>
        public borRmsItem Item { get; } = new borRmsItem();
        /// <summary>Kind of matrix (regular, lot, assembly).</summary>
        public enumClasstype ClassType { get; set; }
        /// <summary>How many dimensions the matrix has.</summary>
        public short DimensionsCount { get; set; }
        /// <summary>Title of dimension 1.</summary>
        public string Title1 { get; set; } = string.Empty;
        /// <summary>Title of dimension 2.</summary>
        public string Title2 { get; set; } = string.Empty;
        /// <summary>Title of dimension 3.</summary>
        public string Title3 { get; set; } = string.Empty;
        /// <summary>The dimensions with their values.</summary>
        public Dimensions Dimensions { get; set; } = new Dimensions();
        /// <summary>The component items.</summary>
        public ClassComponents ClassComponents { get; set; } = new ClassComponents();
        /// <summary>The header fields a component item takes from its matrix (columns of Item).</summary>
        private static readonly string[] ComponentFields = { "Description", "Price", "Cost", "DepartmentID", "CategoryID", "SupplierID", "TaxID", "BarcodeFormat" };
        /// <summary>The header fields the user changed since the matrix was loaded or saved, which go to the components on save.</summary>
        public List<string> UpdatedFields
        {
            get { return Item.ChangedFields().Intersect(ComponentFields).ToList(); }
        }
        /// <summary>Whether changed header fields must be copied to the components.</summary>
        public bool RequireUpdateComponents
        {
            get { return UpdatedFields.Count > 0 && ClassComponents.Count > 0; }
        }
        /// <summary>Code of the matrix's supplier.</summary>
        public string Supplier
        {
            get
            {
                if (Item.SupplierID == 0)
                    return null;
                return Convert.ToString(RecordDb.Scalar("SELECT Code FROM Supplier WHERE ID = @ID", new SqlParameter("@ID", Item.SupplierID)));
            }
        }

        /// <summary>Receives the outcome of <see cref="ValidateItemLookupCode"/> (status 0: lookup code).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>The lookup code must be given and belong to no item and no other matrix.</summary>
        public bool ValidateItemLookupCode()
        {
            string l_Code = Item.ItemLookupCode;
            if (string.IsNullOrEmpty(l_Code))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.ITEM_COLCAP_ITEMLC), 0);
            if (RecordDb.Exists("ItemClass", "ItemLookupCode", l_Code, ID) ||
                Convert.ToInt32(RecordDb.Scalar("SELECT COUNT(*) FROM Item WHERE ItemLookupCode = @C", new SqlParameter("@C", l_Code))) > 0)
                return RecordDb.Fail(ValidationResult, AppResource.VAL_ITEMLOOKUPCODEUNIQUE, 0);
            return true;
        }

        /// <summary>
        /// The items and matrices whose lookup codes are in the list (a quoted, comma separated
        /// list the card builds): ID, ItemLookupCode.
        /// </summary>
        public DataSet GetDuplicateItemLookupCodes(string quotedCodes)
        {
            string[] l_Codes = quotedCodes.Split(',').Select(c => c.Trim().Trim('\'').Replace("''", "'")).Where(c => c.Length > 0).ToArray();
            if (l_Codes.Length == 0)
                return RecordDb.SelectSet("SELECT ID, ItemLookupCode FROM Item WHERE 1 = 0");
            SqlParameter[] l_Params = l_Codes.Select((c, i) => new SqlParameter("@C" + i, c)).ToArray();
            string l_In = " WHERE ItemLookupCode IN (" + string.Join(", ", l_Params.Select(p => p.ParameterName)) + ")";
            return RecordDb.SelectSet("SELECT ID, ItemLookupCode FROM Item" + l_In + " UNION ALL SELECT ID, ItemLookupCode FROM ItemClass" + l_In, l_Params);
        }

        /// <summary>The departments (ID, Code, Name).</summary>
        public DataSet LoadDepartment()
        {
            return RecordDb.SelectSet("SELECT ID, Code, Name FROM Department ORDER BY Code");
        }

        /// <summary>The categories of a department (ID, Code, Name).</summary>
        public DataSet LoadCategory(int departmentId)
        {
            return RecordDb.SelectSet("SELECT ID, Code, Name FROM Category WHERE DepartmentID = @D ORDER BY Code", new SqlParameter("@D", departmentId));
        }

        /// <summary>The item taxes (ID, Code, Description), after none (ID 0).</summary>
        public DataTable LoadItemTax()
        {
            return PreviewData.ItemTaxWithNone();
        }

        /// <summary>The quantities of a component item (Quantity, QuantityCommitted).</summary>
        public DataTable LoadQuantity(int itemId)
        {
            return RecordDb.Select("SELECT Quantity, QuantityCommitted FROM Item WHERE ID = @ID", new SqlParameter("@ID", itemId));
        }

        /// <summary>What of a component item is on open orders and transfers out (OnOrder, TransferOut).</summary>
        public DataTable LoadTransferOutQuantity(int itemId)
        {
            return RecordDb.Select("SELECT ISNULL(SUM(CASE WHEN O.DocType = 2 THEN 0 ELSE E.Quantity - E.QtyReceived END), 0) AS OnOrder, " +
                "ISNULL(SUM(CASE WHEN O.DocType = 2 THEN E.Quantity - E.QtyReceived ELSE 0 END), 0) AS TransferOut " +
                "FROM POD_OrderEntry E INNER JOIN POD_Order O ON O.ID = E.OrderID WHERE E.EntryID = @ID AND E.EntryType = 2 AND O.Status < 5",
                new SqlParameter("@ID", itemId));
        }
    }

    /// <summary>
    /// Loads, saves and deletes the matrices with their components.
    /// </summary>
    public class Matrix
    {
        private borMatrix _current = new borMatrix();
        private readonly ArrayList _available = FieldRows("Price", "Cost", "Quantity", "QuantityCommitted", "OnOrder", "TransferOut");
        private readonly ArrayList _shown = new ArrayList { "ItemLookupCode", "Description", "Dimension1", "Dimension2", "Dimension3" };

        /// <summary>The matrix the card shows.</summary>
        public borMatrix Current
        {
            get { return _current; }
        }

        /// <summary>The offered component columns as rows of a field list (their name in Description).</summary>
        private static ArrayList FieldRows(params string[] names)
        {
            DataTable l_Fields = new DataTable("Fields");
            l_Fields.Columns.Add("Description", typeof(string));
            ArrayList l_Rows = new ArrayList();
            foreach (string l_Name in names)
                l_Rows.Add(l_Fields.Rows.Add(l_Name));
            return l_Rows;
        }

        /// <summary>The component columns the user can add (rows with the column name in Description).</summary>
        public ArrayList AvailableFields
        {
            get { return _available; }
        }

        /// <summary>The component columns shown.</summary>
        public ArrayList ShowFields
        {
            get { return _shown; }
        }

        /// <summary>Starts a new, empty matrix.</summary>
        public bool InitRec()
        {
            _current = new borMatrix();
            return true;
        }

        /// <summary>Loads the matrix with the ID and its components; false when there is none.</summary>
        public bool Load(int id)
        {
            DataTable l_Tbl = RecordDb.Select("SELECT C.*, D.Name AS Department, G.Name AS Category FROM ItemClass C LEFT JOIN Department D ON D.ID = C.DepartmentID " +
                "LEFT JOIN Category G ON G.ID = C.CategoryID WHERE C.ID = @ID", new SqlParameter("@ID", id));
            if (l_Tbl.Rows.Count == 0)
                return false;
            DataRow l_Row = l_Tbl.Rows[0];
            borMatrix l_Rec = new borMatrix { ID = id };
            RecordDb.Fill(l_Rec.Item, l_Row);
            l_Rec.Item.ID = 0;
            l_Rec.ClassType = (enumClasstype)Convert.ToInt32(l_Row["ClassType"]);
            l_Rec.DimensionsCount = Convert.ToInt16(l_Row["Dimensions"]);
            l_Rec.Title1 = Convert.ToString(l_Row["Title1"]);
            l_Rec.Title2 = Convert.ToString(l_Row["Title2"]);
            l_Rec.Title3 = Convert.ToString(l_Row["Title3"]);
            l_Rec.Item.IsDirty = false;
            foreach (borClassComponent l_C in borClassComponent.LoadComponents(id))
                l_Rec.ClassComponents.Add(l_C);
            // The host keeps a dimension as its title and the values its components have.
            string[] l_Titles = { l_Rec.Title1, l_Rec.Title2, l_Rec.Title3 };
            for (int i = 0; i < 3; i++)
            {
                if (i >= l_Rec.DimensionsCount && string.IsNullOrEmpty(l_Titles[i]))
                    continue;
                borDimension l_Dim = new borDimension { Description = l_Titles[i], DimensionCount = (enumDimensionCount)(i + 1) };
                foreach (string l_Value in l_Rec.ClassComponents.Select(c => i == 0 ? c.Dimension1 : i == 1 ? c.Dimension2 : c.Dimension3)
                    .Where(v => !string.IsNullOrEmpty(v)).Distinct(StringComparer.OrdinalIgnoreCase))
                    l_Dim.DimensionAttributes.Add(new DimensionAttribute { Code = l_Value, Attribute = l_Value });
                l_Rec.Dimensions.Add(l_Dim);
            }
            _current = l_Rec;
            return true;
        }

        /// <summary>Inserts or updates the matrix and its components (new ones as new items); returns its ID (0 when it was not saved).</summary>
        public int Save(borMatrix rec, enumTargetDatabase target)
        {
            using (SqlConnection l_Cn = new SqlConnection(RecordDb.ConnectionString))
            {
                l_Cn.Open();
                using (SqlTransaction l_Trn = l_Cn.BeginTransaction())
                {
                    rec.ID = borClassComponent.SaveClass(l_Trn, rec.ID, rec.Item.ItemLookupCode, (int)rec.ClassType, rec.Item.Description, rec.DimensionsCount,
                        rec.Title1, rec.Title2, rec.Title3, false, rec.Item);
                    // Components made on the card (created, or from the wizard) become items first.
                    Item l_Items = new Item();
                    foreach (borClassComponent l_C in rec.ClassComponents.Where(c => c.Deleted == 0 && c.ItemID == 0))
                        l_Items.Save(l_C, l_Trn);
                    // The changed header fields the card copied to the existing components (they hold the header's value) go to their items.
                    List<string> l_Fields = rec.UpdatedFields;
                    foreach (borClassComponent l_C in rec.ClassComponents.Where(c => c.Deleted == 0 && c.ItemID != 0))
                        foreach (string l_Field in l_Fields)
                        {
                            object l_Value = typeof(borClassComponent).GetProperty(l_Field).GetValue(l_C, null);
                            if (Equals(l_Value, typeof(borRmsItem).GetProperty(l_Field).GetValue(rec.Item, null)))
                                RecordDb.Execute(l_Trn, "UPDATE Item SET " + l_Field + " = @V WHERE ID = @ID", new SqlParameter("@V", l_Value), new SqlParameter("@ID", l_C.ItemID));
                        }
                    borClassComponent.SaveComponents(l_Trn, rec.ID, rec.ClassComponents);
                    l_Trn.Commit();
                }
            }
            rec.Item.IsDirty = false;
            _current = rec;
            return rec.ID;
        }

        /// <summary>Deletes the matrix with the ID and its component links (the items stay).</summary>
        public bool Delete(int id)
        {
            RecordDb.Execute(null, "DELETE FROM ItemClassComponent WHERE ItemClassID = @ID", new SqlParameter("@ID", id));
            return RecordDb.Delete("ItemClass", id);
        }
    }

    /// <summary>The dimensions of a matrix, found by their key.</summary>
    public class Dimensions : List<borDimension>
    {
        /// <summary>Marks the dimension with the key deleted (the card removes while it goes through the list).</summary>
        public void Remove(string key)
        {
            ForEach(d => { if (d.Key == key) d.Deleted = 1; });
        }

        /// <summary>
        /// Gives each count (1 to 3) with no dimension of the deleted flag an empty one with it: a
        /// dimension cleared on the card is marked deleted, and the card then finds an empty one
        /// of its count in use (0).
        /// </summary>
        public void UpdateDeleted(int deleted)
        {
            for (int i = 1; i <= 3; i++)
                if (!Exists(d => (int)d.DimensionCount == i && d.Deleted == deleted))
                    Add(new borDimension { DimensionCount = (enumDimensionCount)i, Deleted = deleted });
        }
    }

    /// <summary>One dimension of a matrix with its values.</summary>
    public class borDimension
    {
        /// <summary>The key the card finds the dimension by.</summary>
        public string Key { get; set; } = Guid.NewGuid().ToString();
        /// <summary>Title of the dimension.</summary>
        public string Description { get; set; } = string.Empty;
        /// <summary>Which dimension of the matrix it is.</summary>
        public enumDimensionCount DimensionCount { get; set; }
        /// <summary>1 when the dimension was removed.</summary>
        public int Deleted { get; set; }
        /// <summary>The values of the dimension.</summary>
        public DimensionAttributes DimensionAttributes { get; } = new DimensionAttributes();
    }

    /// <summary>The values of a dimension.</summary>
    public class DimensionAttributes : List<DimensionAttribute>
    {
        /// <summary>How many values are not removed.</summary>
        public int NonDeletedCount
        {
            get { return this.Count(a => a.Deleted == 0); }
        }
    }

    /// <summary>One value of a dimension (code and text).</summary>
    public class DimensionAttribute
    {
        /// <summary>Code of the value.</summary>
        public string Code { get; set; } = string.Empty;
        /// <summary>The value.</summary>
        public string Attribute { get; set; } = string.Empty;
        /// <summary>1 when the value was removed.</summary>
        public int Deleted { get; set; }
    }
}
