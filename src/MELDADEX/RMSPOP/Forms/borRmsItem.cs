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
    /// Gives the tax part of a price, for the item card's profit margin (tax ID, price, cost).
    /// </summary>
    public delegate decimal TaxValueHandler(int taxId, decimal price, decimal cost);

    /// <summary>
    /// An item of the host table Item as the item card edits it: the columns of the row, the
    /// names the card shows beside them (department, category, parent, tag-along) and its aliases
    /// (host table Alias).
    /// </summary>
    public class borRmsItem : MELDADEX.POP.BO.IItemPrices
    {
        private Include.frmBase.enumItemEntryStatus _entStatus = Include.frmBase.enumItemEntryStatus.NONE;
        private readonly AliasList _aliases = new AliasList();
        private readonly ItemSupplierList _suppliers = new ItemSupplierList();
        private readonly KitList _kit = new KitList();
        private readonly SubstituteList _substitutes = new SubstituteList();
        private readonly ItemSerialList _serialNumbers = new ItemSerialList();
        private readonly QuantityDiscountList _quantityDiscounts = new QuantityDiscountList();
        private readonly ItemPresetTare _presetTare = new ItemPresetTare();
        private DataSet _gmroi;
        private bool _dirty;
        private object[] _clean;

        /// <summary>ID of the item (0 until saved).</summary>
        public int ID { get; set; }

        /// <summary>1 when the item is marked for removal (from a matrix), else 0.</summary>
        public int Deleted { get; set; }

        /// <summary>ID of the item at headquarters.</summary>
        public int HQID { get; set; }

        /// <summary>The item lookup code.</summary>
        public string ItemLookupCode { get; set; } = string.Empty;

        /// <summary>The description.</summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>The extended description.</summary>
        public string ExtendedDescription { get; set; } = string.Empty;

        /// <summary>Sub description 1.</summary>
        public string SubDescription1 { get; set; } = string.Empty;

        /// <summary>Sub description 2.</summary>
        public string SubDescription2 { get; set; } = string.Empty;

        /// <summary>Sub description 3.</summary>
        public string SubDescription3 { get; set; } = string.Empty;

        /// <summary>The kind of item.</summary>
        public ItemType ItemType { get; set; }

        /// <summary>ID of the department.</summary>
        public int DepartmentID { get; set; }

        /// <summary>Name of the department.</summary>
        public string Department { get; set; } = string.Empty;

        /// <summary>ID of the category.</summary>
        public int CategoryID { get; set; }

        /// <summary>Name of the category.</summary>
        public string Category { get; set; } = string.Empty;

        /// <summary>ID of the main supplier.</summary>
        public int SupplierID { get; set; }

        /// <summary>ID of the item tax.</summary>
        public int TaxID { get; set; }

        /// <summary>ID of the item message.</summary>
        public int MessageID { get; set; }

        /// <summary>Text of the item message.</summary>
        public string Message { get; set; } = string.Empty;

        /// <summary>ID of the quantity discount.</summary>
        public int QuantityDiscountID { get; set; }

        /// <summary>Quantity discount ID kept while the card edits the discounts.</summary>
        public int TempQuantityDiscountID { get; set; }

        /// <summary>Quantity on hand.</summary>
        public double Quantity { get; set; }

        /// <summary>Quantity on hand when the item was loaded.</summary>
        public double PrvQuantity { get; set; }

        /// <summary>Quantity committed.</summary>
        public double QuantityCommitted { get; set; }

        /// <summary>Quantity available (on hand less committed).</summary>
        public double QuantityAvailable { get; set; }

        /// <summary>Quantity on order.</summary>
        public double OnOrder { get; set; }

        /// <summary>Quantity in transfers out.</summary>
        public double TransferOut { get; set; }

        /// <summary>Quantity held offline.</summary>
        public double Offline { get; set; }

        /// <summary>Reorder point.</summary>
        public double ReorderPoint { get; set; }

        /// <summary>Restock level.</summary>
        public double RestockLevel { get; set; }

        /// <summary>Regular price.</summary>
        public decimal Price { get; set; }

        /// <summary>Price level A.</summary>
        public decimal PriceA { get; set; }

        /// <summary>Price level B.</summary>
        public decimal PriceB { get; set; }

        /// <summary>Price level C.</summary>
        public decimal PriceC { get; set; }

        /// <summary>Lowest price allowed.</summary>
        public decimal PriceLowerBound { get; set; }

        /// <summary>Highest price allowed.</summary>
        public decimal PriceUpperBound { get; set; }

        /// <summary>Sale price.</summary>
        public decimal SalePrice { get; set; }

        /// <summary>How the sale price applies.</summary>
        public enumSaleType SaleType { get; set; }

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

        /// <summary>Cost.</summary>
        public decimal Cost { get; set; }

        /// <summary>Last cost.</summary>
        public decimal LastCost { get; set; }

        /// <summary>Replacement cost.</summary>
        public decimal ReplacementCost { get; set; }

        /// <summary>Manufacturer's suggested retail price.</summary>
        public decimal MSRP { get; set; }

        /// <summary>
        /// Profit margin in percent of the price (0 without a price); setting it below 100 sets the
        /// price that gives it over the cost.
        /// </summary>
        public decimal ProfitMargin
        {
            get { return Price == 0m ? 0m : Math.Round((Price - Cost) / Price * 100m, 2); }
            set
            {
                if (value < 100m)
                    Price = Cost / (1m - value / 100m);
            }
        }

        /// <summary>Weight.</summary>
        public double Weight { get; set; }

        /// <summary>Fixed tare weight.</summary>
        public double TareWeight { get; set; }

        /// <summary>Tare as a percent of the weight.</summary>
        public double TareWeightPercent { get; set; }

        /// <summary>Bin location.</summary>
        public string BinLocation { get; set; } = string.Empty;

        /// <summary>File name of the picture.</summary>
        public string PictureName { get; set; } = string.Empty;

        /// <summary>Barcode format.</summary>
        public MELDADEXBarcodeFormatType BarcodeFormat { get; set; }

        /// <summary>How many serial numbers a unit has.</summary>
        public enumSerialNumberCount SerialNumberCount { get; set; }

        /// <summary>Unit of measure.</summary>
        public string UnitOfMeasure { get; set; } = string.Empty;

        /// <summary>Number format.</summary>
        public string NumberFormat { get; set; } = string.Empty;

        /// <summary>Notes.</summary>
        public string Notes { get; set; } = string.Empty;

        /// <summary>Whether the item is inactive.</summary>
        public bool Inactive { get; set; }

        /// <summary>Whether the item may not be ordered.</summary>
        public bool DoNotOrder { get; set; }

        /// <summary>Whether food stamps pay for the item.</summary>
        public bool FoodStampable { get; set; }

        /// <summary>Whether the price is entered at the POS.</summary>
        public bool PriceMustBeEntered { get; set; }

        /// <summary>Whether the quantity may not be entered at the POS.</summary>
        public bool QuantityEntryNotAllowed { get; set; }

        /// <summary>Whether the item may not be discounted.</summary>
        public bool ItemNotDiscountable { get; set; }

        /// <summary>Whether the item cannot be returned.</summary>
        public bool ItemCannotBeRet { get; set; }

        /// <summary>Whether the item cannot be sold.</summary>
        public bool ItemCannotBeSold { get; set; }

        /// <summary>Whether the item is taxable.</summary>
        public bool Taxable { get; set; }

        /// <summary>Whether the item is sold on the web.</summary>
        public bool WebItem { get; set; }

        /// <summary>Whether the voucher is valid in every store.</summary>
        public bool IsGlobalvoucher { get; set; }

        /// <summary>Whether a voucher with no balance left is deleted.</summary>
        public bool DeleteZeroBalanceEntry { get; set; }

        /// <summary>Whether the lookup code was generated.</summary>
        public bool IsAutogenerated { get; set; }

        /// <summary>How sales are blocked.</summary>
        public enumSaleType BlockSalesType { get; set; }

        /// <summary>Sales are blocked before this day.</summary>
        public DateTime? BlockSalesBeforeDate { get; set; }

        /// <summary>Sales are blocked after this day.</summary>
        public DateTime? BlockSalesAfterDate { get; set; }

        /// <summary>Why sales are blocked.</summary>
        public string BlockSalesReason { get; set; } = string.Empty;

        /// <summary>Schedule of the sales block.</summary>
        public int BlockSalesScheduleID { get; set; }

        /// <summary>How the commission is calculated.</summary>
        public enumCommissionMode CommissionMode { get; set; }

        /// <summary>Commission amount.</summary>
        public decimal CommissionAmount { get; set; }

        /// <summary>Largest commission.</summary>
        public decimal CommissionMaximum { get; set; }

        /// <summary>Commission in percent of the profit.</summary>
        public double CommissionPercentProfit { get; set; }

        /// <summary>Commission in percent of the sale.</summary>
        public double CommissionPercentSale { get; set; }

        /// <summary>Kind of quantity discount.</summary>
        public enumDiscountMode DiscountMode { get; set; }

        /// <summary>ID of the parent item.</summary>
        public int ParentItem { get; set; }

        /// <summary>Lookup code of the parent item.</summary>
        public string ParentItemName { get; set; } = string.Empty;

        /// <summary>Units of the parent item.</summary>
        public double ParentQuantity { get; set; }

        /// <summary>ID of the tag-along item.</summary>
        public int TagAlongItem { get; set; }

        /// <summary>Lookup code of the tag-along item.</summary>
        public string TagAlongItemName { get; set; } = string.Empty;

        /// <summary>Units of the tag-along item.</summary>
        public double TagAlongQuantity { get; set; }

        /// <summary>When the item was created.</summary>
        public DateTime? DateCreated { get; set; }

        /// <summary>When the item was last ordered.</summary>
        public DateTime? LastOrdered { get; set; }

        /// <summary>When the item was last received.</summary>
        public DateTime? LastReceived { get; set; }

        /// <summary>When the item was last changed.</summary>
        public DateTime? LastUpdated { get; set; }

        /// <summary>When the item was last sold.</summary>
        public DateTime? LastSold { get; set; }

        /// <summary>Points of the item in a purchase limit.</summary>
        public double Points { get; set; }

        /// <summary>Cashier who changes the item.</summary>
        public int CashierID { get; set; }

        /// <summary>Tender of a voucher item.</summary>
        public int TenderID { get; set; }

        /// <summary>What the kit card does with the kit.</summary>
        public enumKitAction KitAction { get; set; }

        /// <summary>Kits to build or break out.</summary>
        public double KitToBuildBreakout { get; set; }

        /// <summary>Whether the item is a copy of another.</summary>
        public bool IsCopy { get; set; }

        /// <summary>Whether the card edits the item.</summary>
        public bool IsEditing { get; set; }

        /// <summary>Whether the price table is valid.</summary>
        public bool IsValidPriceTable { get; set; }

        /// <summary>
        /// Whether the item changed since it was loaded: marked so, or one of its values differs
        /// from the one it held when it was last marked unchanged.
        /// </summary>
        public bool IsDirty
        {
            get { return _dirty || (_clean != null && !_clean.SequenceEqual(Values())); }
            set { _dirty = value; _clean = value ? null : Values(); }
        }

        /// <summary>Reason code of a quantity change.</summary>
        public int _ReasonCodeID { get; set; }

        /// <summary>The aliases of the item.</summary>
        public AliasList Aliases
        {
            get { return _aliases; }
        }

        /// <summary>The suppliers of the item.</summary>
        public ItemSupplierList Suppliers
        {
            get { return _suppliers; }
        }

        /// <summary>The components of a kit item.</summary>
        public KitList Kit
        {
            get { return _kit; }
        }

        /// <summary>The substitutes of the item.</summary>
        public SubstituteList Substitutes
        {
            get { return _substitutes; }
        }

        /// <summary>The serial numbers of the item.</summary>
        public ItemSerialList SerialNumbers
        {
            get { return _serialNumbers; }
        }

        /// <summary>The price levels of the item's quantity discount.</summary>
        public QuantityDiscountList QuantityDiscounts
        {
            get { return _quantityDiscounts; }
        }

        /// <summary>The preset tares of a preset-tare item.</summary>
        public ItemPresetTare PresetTare
        {
            get { return _presetTare; }
        }

        /// <summary>The item's GMROI key figures (null for an item not saved yet).</summary>
        public DataTable KPIData
        {
            get { return Gmroi("KPIFields"); }
        }

        /// <summary>The item's order history (null for an item not saved yet).</summary>
        public DataTable OrderHistory
        {
            get { return Gmroi("OrderHistory"); }
        }

        /// <summary>The item's ordering guidance (null for an item not saved yet).</summary>
        public DataTable OrderingGuidance
        {
            get { return Gmroi("OrderingGuidance"); }
        }

        /// <summary>The item's sales history (null for an item not saved yet).</summary>
        public DataTable SaleHistory
        {
            get { return Gmroi("SalesHistory"); }
        }

        /// <summary>Whether a quantity change needs a reason code (the quantity on hand changed).</summary>
        public bool CheckReasonCodeQuantityUpdate
        {
            get { return ID != 0 && Quantity != PrvQuantity; }
        }

        /// <summary>Description of the voucher's tender.</summary>
        public string TenderDesc
        {
            get
            {
                if (TenderID == 0)
                    return string.Empty;
                return Convert.ToString(RecordDb.Scalar("SELECT Description FROM Tender WHERE ID = @ID", new SqlParameter("@ID", TenderID)));
            }
        }

        /// <summary>Disposition of the item in a matrix: the entry status the matrix card gave it.</summary>
        public int DispositionCode
        {
            get { return (int)_entStatus; }
        }

        /// <summary>Receives the outcome of <see cref="Validate"/> (status 0: lookup code, 1: description, 2: price).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>Asked for the tax part of a price when the margin is worked out.</summary>
        public event TaxValueHandler OnTaxId_ProfitMargin_Change_GetTaxValue;

        /// <summary>
        /// The lookup code must be given and belong to no other item or matrix; the description
        /// must be given; no price may be negative.
        /// </summary>
        public bool Validate()
        {
            if (string.IsNullOrEmpty(ItemLookupCode))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.ITEM_COLCAP_ITEMLC), 0);
            if (RecordDb.Exists(Item.TABLE, "ItemLookupCode", ItemLookupCode, ID) ||
                Convert.ToInt32(RecordDb.Scalar("SELECT COUNT(*) FROM ItemClass WHERE ItemLookupCode = @C", new SqlParameter("@C", ItemLookupCode))) > 0)
                return RecordDb.Fail(ValidationResult, AppResource.VAL_ITEMLOOKUPCODEUNIQUE, 0);
            if (string.IsNullOrEmpty(Description))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_DESCRIPTION), 1);
            if (Price < 0 || PriceA < 0 || PriceB < 0 || PriceC < 0 || Cost < 0)
                return RecordDb.Fail(ValidationResult, AppResource.MSG_NUMBER_VALIDATION, 2);
            return true;
        }

        /// <summary>
        /// The margin must lie below 100 percent unless the item costs nothing; the message is
        /// raised when it does not.
        /// </summary>
        public bool ValidateProfitMargin(string message)
        {
            if (ProfitMargin < 100m || Cost <= 0m)
                return true;
            return RecordDb.Fail(ValidationResult, message, 2);
        }

        /// <summary>A fixed tare weight is either a weight or a percent, not blank.</summary>
        public bool ValidateTareWeightBlank()
        {
            return TareWeight > 0 || TareWeightPercent > 0;
        }

        /// <summary>
        /// True when the tag-along item leads back to the item through its own tag-alongs.
        /// </summary>
        public bool IsCircularReference(int tagAlongItemId, int itemId)
        {
            HashSet<int> l_Seen = new HashSet<int>();
            int l_Next = tagAlongItemId;
            while (l_Next != 0 && l_Seen.Add(l_Next))
            {
                if (l_Next == itemId)
                    return true;
                DataTable l_Tbl = RecordDb.Select("SELECT TagAlongItem FROM Item WHERE ID = @ID", new SqlParameter("@ID", l_Next));
                l_Next = l_Tbl.Rows.Count == 0 || l_Tbl.Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt32(l_Tbl.Rows[0][0]);
            }
            return false;
        }

        /// <summary>Drops the aliases (a copied item gets none).</summary>
        public void ClearAlisesSerialNum()
        {
            _aliases.Clear();
            _gmroi = null;
        }

        /// <summary>The entry status the matrix card gave the item.</summary>
        public Include.frmBase.enumItemEntryStatus Get_EntStatus()
        {
            return _entStatus;
        }

        /// <summary>Sets the entry status of the item in a matrix.</summary>
        public void Set_EntStatus(Include.frmBase.enumItemEntryStatus status)
        {
            _entStatus = status;
        }

        /// <summary>Marks that the item changes in the store (matrix update).</summary>
        public void Set_ChgStore(bool changed)
        {
            IsDirty = IsDirty || changed;
        }

        /// <summary>Marks that the item's fields come from its matrix.</summary>
        public void Set_MtrxSourceLink(bool linked)
        {
            IsAutogenerated = linked;
        }

        /// <summary>The values the item holds (its properties the card sets, not its validation handler), to tell a change by.</summary>
        private object[] Values()
        {
            return ValueProperties().Select(p => p.GetValue(this, null)).ToArray();
        }

        /// <summary>The names of the values that differ from those the item held when it was last marked unchanged (none before that).</summary>
        public List<string> ChangedFields()
        {
            object[] l_Values = Values();
            return ValueProperties().Where((p, i) => _clean != null && !Equals(_clean[i], l_Values[i])).Select(p => p.Name).ToList();
        }

        /// <summary>The properties whose values tell a change (those the card sets).</summary>
        private IEnumerable<System.Reflection.PropertyInfo> ValueProperties()
        {
            return GetType().GetProperties().Where(p => p.CanWrite && p.Name != "IsDirty" && p.Name != "IsEditing" && p.Name != "ValidationResult");
        }

        /// <summary>One table of the item's GMROI figures, read the first time one is asked for.</summary>
        private DataTable Gmroi(string table)
        {
            if (ID == 0)
                return null;
            if (_gmroi == null)
            {
                MELDADEX.RMSPOP.DB.GMROI.LoadGMROI(GlobalRMS.DbRms.Session, ID);
                _gmroi = new DataSet();
                _gmroi.Tables.Add(MELDADEX.RMSPOP.DB.GMROI.KPIFields.Copy());
                _gmroi.Tables.Add(MELDADEX.RMSPOP.DB.GMROI.OrderHistory.Copy());
                _gmroi.Tables.Add(MELDADEX.RMSPOP.DB.GMROI.OrderingGuidance.Copy());
                _gmroi.Tables.Add(MELDADEX.RMSPOP.DB.GMROI.SalesHistory.Copy());
            }
            return _gmroi.Tables[table];
        }

        /// <summary>The tax part of the price, from the card's handler (0 without one).</summary>
        internal decimal TaxValue()
        {
            TaxValueHandler l_H = OnTaxId_ProfitMargin_Change_GetTaxValue;
            return l_H == null ? 0m : l_H(TaxID, Price, Cost);
        }

        /// <summary>
        /// The captions the store gave the item's custom fields (FieldName, Style, Caption): styles
        /// 16, 17 and 18 are the sub descriptions 1 to 3. The store keeps no captions of its own
        /// here, so each caption is empty and the forms show their own text.
        /// </summary>
        public static DataTable GetCustomCaption()
        {
            DataTable l_Tbl = new DataTable("CustomCaption");
            l_Tbl.Columns.Add("FieldName", typeof(string));
            l_Tbl.Columns.Add("Style", typeof(int));
            l_Tbl.Columns.Add("Caption", typeof(string));
            string[] l_Fields = { "SubDescription1", "SubDescription2", "SubDescription3" };
            for (int i = 0; i < l_Fields.Length; i++)
                l_Tbl.Rows.Add(l_Fields[i], 16 + i, string.Empty);
            return l_Tbl;
        }

        /// <summary>
        /// The aliases of an item (host table Alias), found by their text.
        /// </summary>
        public class AliasList : List<borAlias>
        {
            /// <summary>The alias with the text, or null.</summary>
            public borAlias Search(string alias)
            {
                return this.FirstOrDefault(a => string.Equals(a.Alias, alias, StringComparison.OrdinalIgnoreCase));
            }

            /// <summary>Removes the alias with the text.</summary>
            public void Remove(string alias)
            {
                borAlias l_A = Search(alias);
                if (l_A != null)
                    base.Remove(l_A);
            }

            /// <summary>The aliases as the card's grid binds them.</summary>
            public List<borAlias> DataSource
            {
                get { return this; }
            }
        }
    }

    /// <summary>An alias (another code) of an item, host table Alias.</summary>
    public class borAlias
    {
        /// <summary>ID of the row (0 until saved).</summary>
        public int ID { get; set; }
        /// <summary>The item the alias belongs to.</summary>
        public int ItemID { get; set; }
        /// <summary>The alias.</summary>
        public string Alias { get; set; } = string.Empty;
        /// <summary>The key the card's grid finds the alias by.</summary>
        public string Key
        {
            get { return Alias; }
        }
    }

    /// <summary>
    /// Places the forms share: the entry status of a matrix's items.
    /// </summary>
    public static class Include
    {
        /// <summary>The base of the matrix card's item handling.</summary>
        public static class frmBase
        {
            /// <summary>What happens to an item of a matrix when the matrix is saved.</summary>
            public enum enumItemEntryStatus
            {
                /// <summary>Nothing.</summary>
                NONE = 0,
                /// <summary>The item is updated.</summary>
                UPDATE = 1,
                /// <summary>The item is deleted.</summary>
                DELETE = 2
            }
        }
    }
}
