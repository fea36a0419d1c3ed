using System;
using System.Collections.Generic;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.DB
{
    #region Enums
    /// <summary>Kind of a general-ledger account (POE_Accounting.AccountType).</summary>
    public enum NominalAccountType
    {
        /// <summary>Stock account.</summary>
        Stock = 0,
        /// <summary>Account of non-stock purchases.</summary>
        NonStock = 1,
        /// <summary>Account of stock adjustments.</summary>
        StockAdjustment = 2,
        /// <summary>Account of administration expenses.</summary>
        AdministrationExpenses = 3
    }

    /// <summary>Which items the purchase worksheet takes.</summary>
    public enum ReqWkshItemSelect
    {
        /// <summary>The items the filter selects.</summary>
        FilterItem = 0,
        /// <summary>Items sold in the period.</summary>
        Sold = 1,
        /// <summary>Items sold in the period, in the quantity sold.</summary>
        ItemsSold = 2,
        /// <summary>Items sold recently.</summary>
        Recent = 3,
        /// <summary>Items by their percentage of sales.</summary>
        SalesPercentage = 4
    }

    /// <summary>Which suppliers the purchase worksheet orders from.</summary>
    public enum ReqWkshSupplierSelect
    {
        /// <summary>Each item's primary supplier.</summary>
        SelectedAllSuppliers = 0,
        /// <summary>Each item's supplier of the lowest cost.</summary>
        LowestCost = 1,
        /// <summary>The specified supplier (the wizards offer it as their third option).</summary>
        Specified = 2
    }
    #endregion

    #region Records
    /// <summary>An item as order entry reads it: type, supplier, tax and its units of measure.</summary>
    public class recItemPO
    {
        private readonly Dictionary<int, KeyValuePair<int, float>> _uoms = new Dictionary<int, KeyValuePair<int, float>>();

        /// <summary>ID of the item.</summary>
        public int ID { get; set; }

        /// <summary>Lookup code of the item.</summary>
        public string ItemLookupCode { get; set; } = string.Empty;

        /// <summary>Description of the item.</summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>Type of the item.</summary>
        public ItemType ItemType { get; set; }

        /// <summary>Primary supplier of the item.</summary>
        public int SupplierID { get; set; }

        /// <summary>Tax of the item.</summary>
        public int TaxID { get; set; }

        /// <summary>True when the item is counted in whole units.</summary>
        public bool IsWholeNumber { get; set; }

        /// <summary>Unit of measure the item is purchased in.</summary>
        public int PurchaseUOM { get; set; }

        /// <summary>Sets the unit and quantity of a unit of measure of the item.</summary>
        public void SetUOM(int uom, int uomID, float quantity)
        {
            _uoms[uom] = new KeyValuePair<int, float>(uomID, quantity);
        }

        /// <summary>The unit and quantity of a unit of measure of the item (the single unit when unknown).</summary>
        public void GetUOM(int uom, out int uomID, out float quantity)
        {
            KeyValuePair<int, float> l_Uom;
            if (_uoms.TryGetValue(uom, out l_Uom))
            {
                uomID = l_Uom.Key;
                quantity = l_Uom.Value;
            }
            else
            {
                uomID = 0;
                quantity = 1;
            }
        }
    }

    /// <summary>Order statistics of an item.</summary>
    public class recItemStat
    {
        /// <summary>Quantity on open orders.</summary>
        public double QtyOrder { get; set; }

        /// <summary>Quantity on open transfers.</summary>
        public double QtyTransfer { get; set; }

        /// <summary>Quantity held offline.</summary>
        public double QtyOffline { get; set; }

        /// <summary>When the item was last ordered (as shown).</summary>
        public string LastOrdered { get; set; } = string.Empty;
    }

    /// <summary>A payment term (POA_PayTerm).</summary>
    public class recPayTerm : recLookup
    {
    }

    /// <summary>A purchaser (POA_Purchaser).</summary>
    public class recPurchaser : recLookup
    {
    }

    /// <summary>A supplier as the worksheets read it.</summary>
    public class recSupplier
    {
        /// <summary>ID of the supplier.</summary>
        public int ID { get; set; }

        /// <summary>Code of the supplier.</summary>
        public string Code { get; set; } = string.Empty;

        /// <summary>Name of the supplier.</summary>
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>A supplier as order entry reads it.</summary>
    public class recSupplierPO : recSupplier
    {
        /// <summary>True when purchases from the supplier are tax exempt.</summary>
        public bool TaxExempt { get; set; }
    }
    #endregion
}
