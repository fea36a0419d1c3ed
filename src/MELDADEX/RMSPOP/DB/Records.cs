using System;
using System.Data;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>Which field a lookup by text searches.</summary>
    public enum LookupType
    {
        /// <summary>By ID.</summary>
        ID = 0,
        /// <summary>By code.</summary>
        Code = 1,
        /// <summary>By name.</summary>
        Name = 2
    }

    /// <summary>Kind of a grid row.</summary>
    public enum GridRowType
    {
        /// <summary>A row bound to a data row.</summary>
        DataRow = 0,
        /// <summary>A group-by row.</summary>
        GroupByRow = 1,
        /// <summary>A summary row.</summary>
        SummaryRow = 2
    }

    /// <summary>Lookup record of an item: the chosen item with the type, quantity and price entered.</summary>
    public class recItemLookup : recLookup
    {
        /// <summary>Type of the item.</summary>
        public MELDADEX.APP.Core.Shared.Contracts.ItemType ItemType { get; set; }

        /// <summary>Quantity entered for the item.</summary>
        public double Quantity { get; set; }

        /// <summary>Price of the item.</summary>
        public decimal Price { get; set; }

        /// <summary>Forgets the chosen item.</summary>
        public override void Clear()
        {
            base.Clear();
            Quantity = 0;
            Price = 0;
        }
    }

    /// <summary>Lookup record of a customer's shipping address.</summary>
    public class recShippingAddressLookup : recLookup
    {
        /// <summary>The customer whose addresses are listed.</summary>
        public int CustomerID { get; set; }
    }

    /// <summary>Lookup record of a supplier.</summary>
    public class recSupplierLookup : recLookup
    {
        /// <summary>Contact name of the supplier.</summary>
        public string Contact { get; set; } = string.Empty;
    }
}
