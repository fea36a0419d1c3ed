using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms.Common;
using MELDADEX.POP.BO;
using MELDADEX.POP.BO.Settings;
using MELDADEX.RMS.BO;
using MELDADEX.RMSPOP.CrossDB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The suppliers of an item (host table SupplierList); the primary one is the item's
    /// SupplierID. A supplier removed from the card is marked deleted until the item is saved.
    /// </summary>
    public class ItemSupplierList : List<Supplier>
    {
        /// <summary>The supplier with the key (its supplier ID), or null.</summary>
        public Supplier Search(string key)
        {
            return this.FirstOrDefault(s => s.Deleted == 0 && Convert.ToString(s.SupplierID) == key);
        }

        /// <summary>Marks the supplier with the key deleted (a supplier not saved yet is dropped).</summary>
        public void Remove(string key)
        {
            Supplier l_S = Search(key);
            if (l_S == null)
                return;
            if (l_S.ID == 0)
                base.Remove(l_S);
            else
                l_S.Deleted = 1;
        }

        /// <summary>The suppliers not deleted, as the card's grid binds them.</summary>
        public List<Supplier> DataSource
        {
            get { return this.Where(s => s.Deleted == 0).ToList(); }
        }

        internal void Load(int itemId, int primarySupplierId)
        {
            Clear();
            foreach (DataRow l_Row in RecordDb.Select("SELECT L.ID, L.ItemID, L.SupplierID, ISNULL(S.SupplierName, '') AS SupplierName, L.Cost, " +
                "L.MasterPackQuantity, L.MinimumOrder, L.ReorderNumber FROM SupplierList L LEFT JOIN Supplier S ON S.ID = L.SupplierID " +
                "WHERE L.ItemID = @ID ORDER BY L.ID", new SqlParameter("@ID", itemId)).Rows)
            {
                Supplier l_S = new Supplier();
                RecordDb.Fill(l_S, l_Row);
                l_S.Primary = l_S.SupplierID == primarySupplierId;
                Add(l_S);
            }
        }

        internal void Save(SqlTransaction trn, borRmsItem item)
        {
            foreach (Supplier l_S in this.ToList())
            {
                if (l_S.Deleted != 0)
                {
                    if (l_S.ID != 0)
                        RecordDb.Delete("SupplierList", l_S.ID, trn);
                    base.Remove(l_S);
                    continue;
                }
                l_S.ItemID = item.ID;
                l_S.ID = RecordDb.Save(l_S, "SupplierList", l_S.ID, trn);
            }
            Supplier l_Primary = this.FirstOrDefault(s => s.Primary);
            if (l_Primary != null && item.SupplierID != l_Primary.SupplierID)
            {
                item.SupplierID = l_Primary.SupplierID;
                RecordDb.Execute(trn, "UPDATE Item SET SupplierID = @S WHERE ID = @ID", new SqlParameter("@S", item.SupplierID), new SqlParameter("@ID", item.ID));
            }
        }
    }

    /// <summary>The components of a kit item (host table Kit), found by their lookup code.</summary>
    public class KitList : List<KitComponent>
    {
        /// <summary>The component with the key (its lookup code), or null.</summary>
        public KitComponent Search(string key)
        {
            return this.FirstOrDefault(k => string.Equals(k.ItemLookupCode, key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Removes the component with the key.</summary>
        public void Remove(string key)
        {
            KitComponent l_K = Search(key);
            if (l_K != null)
                base.Remove(l_K);
        }

        /// <summary>The components as the card's grid binds them.</summary>
        public List<KitComponent> DataSource
        {
            get { return this; }
        }

        internal void Load(int itemId)
        {
            Clear();
            foreach (DataRow l_Row in RecordDb.Select("SELECT K.ID, K.ItemID AS KitItemID, K.ComponentItemID, I.ItemLookupCode, I.Description, K.Quantity, I.Quantity AS ActualQuantity, " +
                "I.QuantityCommitted, I.Cost, I.Price, CASE WHEN I.ItemType = 6 THEN 0 ELSE 1 END AS IsWholeNumber FROM Kit K INNER JOIN Item I ON I.ID = K.ComponentItemID WHERE K.ItemID = @ID ORDER BY K.ID",
                new SqlParameter("@ID", itemId)).Rows)
            {
                KitComponent l_K = new KitComponent();
                RecordDb.Fill(l_K, l_Row);
                Add(l_K);
            }
        }

        internal void Save(SqlTransaction trn, int itemId)
        {
            RecordDb.Execute(trn, "DELETE FROM Kit WHERE ItemID = @ID", new SqlParameter("@ID", itemId));
            foreach (KitComponent l_K in this.Where(k => k.Deleted == 0))
                RecordDb.Execute(trn, "INSERT INTO Kit (ItemID, ComponentItemID, Quantity) VALUES (@I, @C, @Q)", new SqlParameter("@I", itemId),
                    new SqlParameter("@C", l_K.ComponentItemID), new SqlParameter("@Q", l_K.Quantity));
        }
    }

    /// <summary>The serial numbers of an item (host table Serial), found by their first serial number.</summary>
    public class ItemSerialList : List<ItemSerial>
    {
        private readonly List<int> _removed = new List<int>();
        private readonly Dictionary<int, DataRow> _sales = new Dictionary<int, DataRow>();

        /// <summary>Removes the serial number; a saved one is deleted from the table on the next save.</summary>
        public void Remove(string serialNumber)
        {
            foreach (ItemSerial l_S in this.Where(s => string.Equals(s.SerialNumber, serialNumber, StringComparison.OrdinalIgnoreCase)).ToList())
            {
                if (l_S.ID != 0)
                    _removed.Add(l_S.ID);
                base.Remove(l_S);
            }
        }

        /// <summary>The serial numbers as the card's grid binds them, one line each.</summary>
        public List<ItemSerialLine> DataSource
        {
            get
            {
                return this.Select(s =>
                {
                    DataRow l_Sale;
                    return new ItemSerialLine(s, _sales.TryGetValue(s.ID, out l_Sale) ? l_Sale : null);
                }).ToList();
            }
        }

        internal void Load(int itemId)
        {
            Clear();
            _removed.Clear();
            _sales.Clear();
            foreach (DataRow l_Row in RecordDb.Select("SELECT S.ID, S.ItemID, S.SerialNumber, S.SerialNumber2, S.SerialNumber3, S.Status, S.TransactionEntryID, " +
                "ISNULL(T.StoreID, 0) AS StoreID, ISNULL(C.AccountNumber, '') AS AccountNumber, ISNULL(C.FirstName + ' ' + C.LastName, '') AS Customer " +
                "FROM Serial S LEFT JOIN TransactionEntry E ON E.ID = S.TransactionEntryID LEFT JOIN [Transaction] T ON T.TransactionNumber = E.TransactionNumber " +
                "LEFT JOIN Customer C ON C.ID = T.CustomerID WHERE S.ItemID = @ID ORDER BY S.ID", new SqlParameter("@ID", itemId)).Rows)
            {
                ItemSerial l_S = new ItemSerial();
                RecordDb.Fill(l_S, l_Row);
                Add(l_S);
                _sales[l_S.ID] = l_Row;
            }
        }

        /// <summary>Adds the new serial numbers and deletes the removed ones; saved ones keep their sale history.</summary>
        internal void Save(SqlTransaction trn, int itemId)
        {
            foreach (int l_ID in _removed)
                RecordDb.Delete("Serial", l_ID, trn);
            _removed.Clear();
            foreach (ItemSerial l_S in this.Where(s => s.ID == 0))
            {
                l_S.ItemID = itemId;
                l_S.ID = RecordDb.Save(l_S, "Serial", 0, trn);
            }
        }
    }

    /// <summary>
    /// A serial number as a line of the item card's grid: the serial's columns, the key the card
    /// removes it by and its removal mark.
    /// </summary>
    public class ItemSerialLine
    {
        private readonly ItemSerial _serial;
        private readonly DataRow _sale;

        /// <summary>The line of a serial number; the sale is its row as read (null for a new one).</summary>
        public ItemSerialLine(ItemSerial serial, DataRow sale)
        {
            _serial = serial;
            _sale = sale;
        }

        public int ID { get { return _serial.ID; } }
        public int ItemID { get { return _serial.ItemID; } }
        public string SerialNumber { get { return _serial.SerialNumber; } set { _serial.SerialNumber = value ?? string.Empty; } }
        public string SerialNumber2 { get { return _serial.SerialNumber2; } set { _serial.SerialNumber2 = value ?? string.Empty; } }
        public string SerialNumber3 { get { return _serial.SerialNumber3; } set { _serial.SerialNumber3 = value ?? string.Empty; } }
        /// <summary>Status of the serial number (0 in stock).</summary>
        public int Status { get { return _sale == null ? 0 : Convert.ToInt32(_sale["Status"]); } }
        /// <summary>The sale line that sold it (0 when unsold).</summary>
        public int TransactionEntryId { get { return _sale == null ? 0 : Convert.ToInt32(_sale["TransactionEntryID"]); } }
        /// <summary>The store that sold it (0 when unsold).</summary>
        public int StoreID { get { return _sale == null ? 0 : Convert.ToInt32(_sale["StoreID"]); } }
        /// <summary>Account number and name of the customer it was sold to.</summary>
        public string AccountNumber { get { return _sale == null ? string.Empty : Convert.ToString(_sale["AccountNumber"]); } }
        public string Customer { get { return _sale == null ? string.Empty : Convert.ToString(_sale["Customer"]).Trim(); } }
        /// <summary>The host keeps no change time nor sync ID for a serial number here.</summary>
        public DateTime? LastUpdated { get { return null; } }
        public Guid SyncGuid { get { return Guid.Empty; } }
        /// <summary>Always 0: a removed serial number leaves the list.</summary>
        public int Deleted { get { return 0; } }
        /// <summary>The key the card removes the serial number by: its first serial number.</summary>
        public string Key { get { return _serial.SerialNumber; } }
    }

    /// <summary>The substitutes of an item (host table Substitute), found by their lookup code.</summary>
    public class SubstituteList : List<Substitute>
    {
        /// <summary>Removes the substitute with the lookup code.</summary>
        public void Remove(string itemLookupCode)
        {
            RemoveAll(s => string.Equals(s.ItemLookupCode, itemLookupCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The substitutes as the card's grid binds them.</summary>
        public List<Substitute> DataSource
        {
            get { return this; }
        }

        internal void Load(int itemId)
        {
            Clear();
            foreach (DataRow l_Row in RecordDb.Select("SELECT S.ID, S.ItemID, S.SubstituteItemID, I.ItemLookupCode, I.Description, I.Price FROM Substitute S " +
                "INNER JOIN Item I ON I.ID = S.SubstituteItemID WHERE S.ItemID = @ID ORDER BY S.ID", new SqlParameter("@ID", itemId)).Rows)
            {
                Substitute l_S = new Substitute();
                RecordDb.Fill(l_S, l_Row);
                Add(l_S);
            }
        }

        internal void Save(SqlTransaction trn, int itemId)
        {
            RecordDb.Execute(trn, "DELETE FROM Substitute WHERE ItemID = @ID", new SqlParameter("@ID", itemId));
            foreach (Substitute l_S in this)
            {
                l_S.ItemID = itemId;
                l_S.ID = RecordDb.Save(l_S, "Substitute", 0, trn);
            }
        }
    }

    /// <summary>
    /// The four price levels of an item's quantity discount (host table QuantityDiscount, the row
    /// the item's QuantityDiscountID names), as the price table of the card edits them.
    /// </summary>
    public class QuantityDiscountList : List<QuantityDiscount>
    {
        /// <summary>Whether odd items get the discount too.</summary>
        public bool DiscountOddItems { get; set; }

        /// <summary>Whether the discount lets the odd items choice be changed (a price table discount).</summary>
        public bool DiscountOddItemsCheckCheckBox { get; set; }

        /// <summary>The level in the row of the price table, or null.</summary>
        public QuantityDiscount Search(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < Count ? this[rowIndex] : null;
        }

        /// <summary>The levels as the price table binds them.</summary>
        public List<QuantityDiscount> DataSouce
        {
            get
            {
                for (int i = 0; i < Count; i++)
                    this[i].RowIndex = i;
                return this;
            }
        }

        /// <summary>
        /// Loads the levels of the discount with the ID; returns its kind: type 0 is the item's
        /// own price table, the discount card's types 1 and 3 are mix and match, 2 and 4 buy X get Y.
        /// </summary>
        internal enumDiscountMode Load(int discountId)
        {
            Clear();
            DiscountOddItems = false;
            DiscountOddItemsCheckCheckBox = false;
            if (discountId == 0)
                return enumDiscountMode.None;
            DataTable l_Tbl = RecordDb.Select("SELECT * FROM QuantityDiscount WHERE ID = @ID", new SqlParameter("@ID", discountId));
            if (l_Tbl.Rows.Count == 0)
                return enumDiscountMode.None;
            DataRow l_Row = l_Tbl.Rows[0];
            int l_Type = Convert.ToInt32(l_Row["Type"]);
            DiscountOddItems = Convert.ToBoolean(l_Row["DiscountOddItems"]);
            DiscountOddItemsCheckCheckBox = l_Type == 0;
            for (int l_N = 1; l_N <= 4; l_N++)
                Add(new QuantityDiscount
                {
                    Quantity = Convert.ToDecimal(l_Row["Quantity" + l_N]),
                    Price = Convert.ToDecimal(l_Row["Price" + l_N]),
                    PriceA = Convert.ToDecimal(l_Row["Price" + l_N + "A"]),
                    PriceB = Convert.ToDecimal(l_Row["Price" + l_N + "B"]),
                    PriceC = Convert.ToDecimal(l_Row["Price" + l_N + "C"]),
                });
            return l_Type == 0 ? enumDiscountMode.Quantity : l_Type % 2 == 1 ? enumDiscountMode.Mix : enumDiscountMode.Buy;
        }

        /// <summary>Writes the levels as the item's own price table over the one with the ID, or as a new one; returns its ID.</summary>
        internal int Save(SqlTransaction trn, int discountId)
        {
            Hashtable l_Values = new Hashtable { { "ID", discountId }, { "Type", 0 }, { "DiscountOddItems", DiscountOddItems } };
            for (int l_N = 1; l_N <= Count; l_N++)
            {
                l_Values["Quantity" + l_N] = this[l_N - 1].Quantity;
                l_Values["Price" + l_N] = this[l_N - 1].Price;
                l_Values["Price" + l_N + "A"] = this[l_N - 1].PriceA;
                l_Values["Price" + l_N + "B"] = this[l_N - 1].PriceB;
                l_Values["Price" + l_N + "C"] = this[l_N - 1].PriceC;
            }
            CommandQuantityDiscount l_Cmd = GlobalRMS.DbRms.DO.CommandQuantityDiscount;
            return l_Cmd.UpdateQuantityDiscount(trn, l_Values) > 0 ? discountId : l_Cmd.InsertQuantityDiscount(trn, l_Values);
        }
    }

    /// <summary>
    /// The preset tares of a preset-tare item: every tare of the scales with the ones the item
    /// uses checked (program table MELDADEX_WAM_ItemTare), and the item's open-tare settings
    /// (MELDADEX_WAM_ItemOpenTare).
    /// </summary>
    public class ItemPresetTare
    {
        private const string LINKS = "MELDADEX_WAM_ItemTare";
        private const string SETTINGS = "MELDADEX_WAM_ItemOpenTare";
        private readonly List<borPresetTareDetails> _tares = new List<borPresetTareDetails>();
        private int _itemID;

        /// <summary>The open-tare settings of the item.</summary>
        public OpenTareSettings ItemTares { get; } = new OpenTareSettings();

        /// <summary>The tares as the card's grid binds them.</summary>
        public List<borPresetTareDetails> DataSource
        {
            get { return _tares; }
        }

        /// <summary>Reads every tare again, keeping which ones the item uses.</summary>
        public void Init()
        {
            HashSet<int> l_Used = new HashSet<int>(_tares.Where(t => t.Select).Select(t => t.TareConfigID));
            if (_tares.Count == 0 && _itemID != 0)
            {
                EnsureTables(null);
                foreach (DataRow l_Row in RecordDb.Select("SELECT TareConfigID FROM " + LINKS + " WHERE ItemID = @ID", new SqlParameter("@ID", _itemID)).Rows)
                    l_Used.Add(Convert.ToInt32(l_Row[0]));
            }
            _tares.Clear();
            foreach (DataRow l_Row in RecordDb.Select("SELECT ID, Code, Description, Weight FROM " + Tare.TABLE + " ORDER BY Code").Rows)
            {
                int l_Id = Convert.ToInt32(l_Row["ID"]);
                _tares.Add(new borPresetTareDetails { TareConfigID = l_Id, Code = Convert.ToString(l_Row["Code"]),
                    Description = Convert.ToString(l_Row["Description"]), Weight = Convert.ToDouble(l_Row["Weight"]), Select = l_Used.Contains(l_Id) });
            }
        }

        /// <summary>Marks the tare used by the item.</summary>
        public void LinkNewTare(borPresetTareDetails tare)
        {
            tare.Select = true;
        }

        /// <summary>Marks the tare not used by the item.</summary>
        public void UnlinkTare(borPresetTareDetails tare)
        {
            tare.Select = false;
        }

        internal void Load(int itemId)
        {
            _itemID = itemId;
            _tares.Clear();
            EnsureTables(null);
            DataTable l_Tbl = RecordDb.Select("SELECT AllowOpenTare, Rounding FROM " + SETTINGS + " WHERE ItemID = @ID", new SqlParameter("@ID", itemId));
            ItemTares.AllowOpenTare = l_Tbl.Rows.Count == 0 ? (short)0 : Convert.ToInt16(l_Tbl.Rows[0][0]);
            ItemTares.Rounding = l_Tbl.Rows.Count == 0 ? (short)0 : Convert.ToInt16(l_Tbl.Rows[0][1]);
            Init();
        }

        internal void Save(SqlTransaction trn, int itemId)
        {
            EnsureTables(trn);
            RecordDb.Execute(trn, "DELETE FROM " + LINKS + " WHERE ItemID = @ID", new SqlParameter("@ID", itemId));
            foreach (borPresetTareDetails l_T in _tares.Where(t => t.Select))
                RecordDb.Execute(trn, "INSERT INTO " + LINKS + " (ItemID, TareConfigID) VALUES (@I, @T)", new SqlParameter("@I", itemId), new SqlParameter("@T", l_T.TareConfigID));
            RecordDb.Execute(trn, "DELETE FROM " + SETTINGS + " WHERE ItemID = @ID", new SqlParameter("@ID", itemId));
            RecordDb.Execute(trn, "INSERT INTO " + SETTINGS + " (ItemID, AllowOpenTare, Rounding) VALUES (@I, @A, @R)", new SqlParameter("@I", itemId),
                new SqlParameter("@A", (int)ItemTares.AllowOpenTare), new SqlParameter("@R", (int)ItemTares.Rounding));
            _itemID = itemId;
        }

        private static void EnsureTables(SqlTransaction trn)
        {
            RecordDb.Ensure(LINKS, "[ItemID] [int] NOT NULL DEFAULT ((0)), [TareConfigID] [int] NOT NULL DEFAULT ((0))", trn);
            RecordDb.Ensure(SETTINGS, "[ItemID] [int] NOT NULL DEFAULT ((0)), [AllowOpenTare] [smallint] NOT NULL DEFAULT ((0)), [Rounding] [smallint] NOT NULL DEFAULT ((0))", trn);
        }

        /// <summary>Whether an open tare may be entered at the scale and how it is rounded.</summary>
        public class OpenTareSettings
        {
            /// <summary>1 when an open tare may be entered.</summary>
            public short AllowOpenTare { get; set; }

            /// <summary>Rounding of an open tare.</summary>
            public short Rounding { get; set; }
        }
    }
}
