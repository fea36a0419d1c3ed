using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Loads, saves and deletes the items of the host table Item with their aliases (table Alias),
    /// for the item card, the item lists and the new-item wizard.
    /// </summary>
    public class Item
    {
        internal const string TABLE = "Item";
        private borRmsItem _current = new borRmsItem();

        /// <summary>The item as it was before the card changed it.</summary>
        public borRmsItem _beforeItemupdate;

        /// <summary>The item the card shows.</summary>
        public borRmsItem Current
        {
            get { return _current; }
        }

        /// <summary>Starts a new item: a standard, taxable item created today.</summary>
        public bool InitRec()
        {
            _current = new borRmsItem { ItemType = ItemType.Standard, Taxable = true, DateCreated = DateTime.Today };
            return true;
        }

        /// <summary>Loads the item with the ID, the names beside it and its aliases; false when there is none.</summary>
        public bool Load(int id)
        {
            DataTable l_Tbl = RecordDb.Select("SELECT I.*, ISNULL(D.Name, '') AS Department, ISNULL(C.Name, '') AS Category, " +
                "ISNULL(P.ItemLookupCode, '') AS ParentItemName, ISNULL(T.ItemLookupCode, '') AS TagAlongItemName, ISNULL(M.Title, '') AS Message " +
                "FROM Item I LEFT JOIN Department D ON D.ID = I.DepartmentID LEFT JOIN Category C ON C.ID = I.CategoryID " +
                "LEFT JOIN Item P ON P.ID = I.ParentItem LEFT JOIN Item T ON T.ID = I.TagAlongItem LEFT JOIN ItemMessage M ON M.ID = I.MessageID " +
                "WHERE I.ID = @ID", new SqlParameter("@ID", id));
            if (l_Tbl.Rows.Count == 0)
                return false;
            borRmsItem l_Rec = new borRmsItem();
            RecordDb.Fill(l_Rec, l_Tbl.Rows[0]);
            l_Rec.PrvQuantity = l_Rec.Quantity;
            l_Rec.QuantityAvailable = l_Rec.Quantity - l_Rec.QuantityCommitted;
            foreach (DataRow l_Row in RecordDb.Select("SELECT ID, ItemID, Alias FROM Alias WHERE ItemID = @ID ORDER BY ID", new SqlParameter("@ID", id)).Rows)
            {
                borAlias l_Alias = new borAlias();
                RecordDb.Fill(l_Alias, l_Row);
                l_Rec.Aliases.Add(l_Alias);
            }
            l_Rec.Suppliers.Load(id, l_Rec.SupplierID);
            l_Rec.Kit.Load(id);
            l_Rec.Substitutes.Load(id);
            l_Rec.SerialNumbers.Load(id);
            l_Rec.DiscountMode = l_Rec.QuantityDiscounts.Load(l_Rec.QuantityDiscountID);
            l_Rec.PresetTare.Load(id);
            l_Rec.IsDirty = false;
            _current = l_Rec;
            return true;
        }

        /// <summary>
        /// Inserts or updates the item and writes its aliases again, in one transaction; the
        /// second argument says whether the card closes after the save (not used here).
        /// </summary>
        public void Save(borRmsItem rec, bool close)
        {
            using (SqlConnection l_Cn = new SqlConnection(RecordDb.ConnectionString))
            {
                l_Cn.Open();
                using (SqlTransaction l_Trn = l_Cn.BeginTransaction())
                {
                    Save(rec, l_Trn);
                    l_Trn.Commit();
                }
            }
            rec.PrvQuantity = rec.Quantity;
            rec.IsDirty = false;
            _current = rec;
        }

        /// <summary>Inserts a component item a matrix or lot wizard made, in the caller's transaction.</summary>
        public void Save(borClassComponent component, SqlTransaction trn)
        {
            borRmsItem l_Rec = new borRmsItem
            {
                ItemLookupCode = component.ItemLookupCode,
                Description = component.Description,
                ItemType = component.ItemType,
                DepartmentID = component.DepartmentID,
                CategoryID = component.CategoryID,
                SupplierID = component.SupplierID,
                TaxID = component.TaxID,
                Taxable = component.Taxable,
                Price = component.Price,
                Cost = component.Cost,
                BinLocation = component.BinLocation,
                BarcodeFormat = component.BarcodeFormat,
                Quantity = component.Quantity,
                DateCreated = DateTime.Today,
            };
            Save(l_Rec, trn);
            component.ID = component.ItemID = l_Rec.ID;
        }

        private static void Save(borRmsItem rec, SqlTransaction trn)
        {
            rec.LastUpdated = DateTime.Now;
            // Kits built (or broken out) on the card: the kit's stock grows (shrinks) by their
            // number and each component's by that number times its quantity in the kit.
            double l_Kits = rec.KitToBuildBreakout <= 0d ? 0d : rec.KitAction == enumKitAction.Build ? rec.KitToBuildBreakout : -rec.KitToBuildBreakout;
            rec.Quantity += l_Kits;
            rec.KitToBuildBreakout = 0d;
            if (rec.DiscountMode == enumDiscountMode.Quantity && rec.IsValidPriceTable)
                rec.QuantityDiscountID = rec.QuantityDiscounts.Save(trn, rec.QuantityDiscountID);
            rec.ID = RecordDb.Save(rec, TABLE, rec.ID, trn);
            if (l_Kits != 0d)
            {
                foreach (MELDADEX.POP.BO.Settings.KitComponent l_K in rec.Kit.Where(k => k.Deleted == 0))
                    RecordDb.Execute(trn, "UPDATE Item SET Quantity = Quantity - @Q WHERE ID = @ID", new SqlParameter("@Q", l_Kits * l_K.Quantity),
                        new SqlParameter("@ID", l_K.ComponentItemID));
            }
            RecordDb.Execute(trn, "DELETE FROM Alias WHERE ItemID = @ID", new SqlParameter("@ID", rec.ID));
            foreach (borAlias l_Alias in rec.Aliases)
            {
                l_Alias.ItemID = rec.ID;
                l_Alias.ID = RecordDb.Save(l_Alias, "Alias", 0, trn);
            }
            rec.Suppliers.Save(trn, rec);
            rec.Kit.Save(trn, rec.ID);
            rec.Substitutes.Save(trn, rec.ID);
            rec.SerialNumbers.Save(trn, rec.ID);
            if (rec.ItemType == ItemType.PresetTare)
                rec.PresetTare.Save(trn, rec.ID);
        }

        /// <summary>Deletes the item with the ID, its aliases, supplier lines, kit components and substitutes.</summary>
        public bool Delete(int id)
        {
            RecordDb.Execute(null, "DELETE FROM Alias WHERE ItemID = @ID", new SqlParameter("@ID", id));
            RecordDb.Execute(null, "DELETE FROM Kit WHERE ItemID = @ID", new SqlParameter("@ID", id));
            RecordDb.Execute(null, "DELETE FROM Substitute WHERE ItemID = @ID", new SqlParameter("@ID", id));
            RecordDb.Execute(null, "DELETE FROM SupplierList WHERE ItemID = @ID", new SqlParameter("@ID", id));
            return RecordDb.Delete(TABLE, id);
        }

        /// <summary>The matrices and lots the item is a component of (ID, Item Lookup Code, Description).</summary>
        public DataSet GetMemberOf(int itemId)
        {
            return RecordDb.SelectSet("SELECT IC.ID, IC.ClassType AS [Type], IC.ItemLookupCode AS [Item Lookup Code], IC.Description FROM ItemClassComponent ICC " +
                "INNER JOIN ItemClass IC ON IC.ID = ICC.ItemClassID WHERE ICC.ItemID = @ID ORDER BY IC.ItemLookupCode", new SqlParameter("@ID", itemId));
        }

        /// <summary>The captions of the item's custom fields.</summary>
        public DataTable GetCustomCaptionTable()
        {
            return borRmsItem.GetCustomCaption();
        }

        /// <summary>The sub descriptions the items use, by number (1 to 3), for the card's suggestions.</summary>
        public static Dictionary<short, List<string>> LoadSubDescriptions()
        {
            Dictionary<short, List<string>> l_Result = new Dictionary<short, List<string>>();
            for (short l_N = 1; l_N <= 3; l_N++)
            {
                string l_Col = "SubDescription" + l_N;
                l_Result[l_N] = RecordDb.Select("SELECT DISTINCT " + l_Col + " FROM Item WHERE " + l_Col + " <> '' ORDER BY " + l_Col)
                    .Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).ToList();
            }
            return l_Result;
        }
    }

    /// <summary>The prices of an item as the price card edits them.</summary>
    public class borItem
    {
        /// <summary>ID of the item.</summary>
        public int ID { get; set; }
        /// <summary>Quantity on hand.</summary>
        public double Quantity { get; set; }
        /// <summary>Regular price.</summary>
        public decimal Price { get; set; }
        /// <summary>Price level A.</summary>
        public decimal PriceA { get; set; }
        /// <summary>Price level B.</summary>
        public decimal PriceB { get; set; }
        /// <summary>Price level C.</summary>
        public decimal PriceC { get; set; }
        /// <summary>Cost.</summary>
        public decimal Cost { get; set; }
        /// <summary>Manufacturer's suggested retail price.</summary>
        public decimal MSRP { get; set; }
        /// <summary>Profit margin in percent.</summary>
        public double ProfitMargin { get; set; }
        /// <summary>Lowest price allowed.</summary>
        public double PriceLowerBound { get; set; }
        /// <summary>Highest price allowed.</summary>
        public double PriceUpperBound { get; set; }
        /// <summary>How the sale price applies.</summary>
        public enumSaleType SaleType { get; set; }
        /// <summary>Sale price.</summary>
        public double SalePrice { get; set; }
        /// <summary>First day of the sale.</summary>
        public DateTime? SaleStartDate { get; set; }
        /// <summary>Last day of the sale.</summary>
        public DateTime? SaleEndDate { get; set; }
        /// <summary>Schedule of the sale.</summary>
        public int SaleScheduleID { get; set; }
        /// <summary>Buydown price.</summary>
        public decimal BuydownPrice { get; set; }
        /// <summary>Buydown quantity.</summary>
        public double BuydownQuantity { get; set; }
    }

    /// <summary>An item chosen in a list (an item lookup record): ID, lookup code and kind.</summary>
    public class recItem : MELDADEX.RMSPOP.DB.recItemLookup
    {
        /// <summary>The item lookup code (the lookup's code).</summary>
        public string ItemLookupCode
        {
            get { return Code; }
            set { Code = value; }
        }
    }

    /// <summary>
    /// The POS profile settings the item and order cards read: parsed from the decrypted text of a
    /// register's profile (host table MELDADEX_POSProfile).
    /// </summary>
    public class borPOSProfile
    {
        /// <summary>Decimals of quantities.</summary>
        public int NoOfDecimalPoint { get; set; }
        /// <summary>Whether the weighing scales module is on.</summary>
        public bool WAMEnable { get; set; }
    }

    /// <summary>An attribute definition of the items (the item card lists them).</summary>
    public class borAttributeDefinition
    {
        /// <summary>ID of the attribute.</summary>
        public int ID { get; set; }
        /// <summary>Name of the attribute.</summary>
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>An item of a matrix, as the matrix card updates it.</summary>
    public class borMatrixItem : borRmsItem
    {
    }
}
