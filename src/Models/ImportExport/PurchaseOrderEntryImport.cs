/*
 * Holds an imported purchase-order line together with the same header-to-property tables and
 * mutators as PurchaseOrderEntry, but in separate static fields. Adding or removing a mapping here
 * leaves PurchaseOrderEntry's tables as they were, and the reverse also holds. ItemRestockLevel
 * and ItemReorderPoint are nullable here, so an imported row can leave them without a value
 * instead of zero. The active table starts as the default, is edited by the Add and Remove
 * methods, and is replaced whole by ResetMapping.
 */
using System.Collections.Generic;
using System.Linq;


namespace MELDADEX.POP.Models.ImportExport
{
    public class PurchaseOrderEntryImport : MELDADEX.POP.Models.ImportExport.IPurchaseOrderEntry
    {
        private double _itemRestockLevel;
        private double _itemReorderPoint;
        /// <summary>
        /// All mappable headers for imports. QtyReceived is reached from both QTY ITD and QTY RTD,
        /// and QtyToReceive from both QTY ISS and QTY RCV, so searching by property name can hit
        /// two keys.
        /// </summary>
        private static Dictionary<string, string> fullMappingDictionary = new Dictionary<string, string>
        {
            { "LINE NO", "LineNumber" },
            { "DEPARTMENT", "DepartmentName" },
            { "CATEGORY", "CategoryName" },
            { "TYPE", "EntryType" },
            { "CODE", "EntryCode" },
            { "ITEM TYPE", "ItemType" },
            { "ORDER NO", "OrderNumber" },
            { "DESCRIPTION", "Description" },
            { "UOM", "UOMCode" },
            { "QTY ON ORD", "Quantity" },
            { "RESTOCK LEVEL", "ItemRestockLevel" },
            { "REORDER POINT", "ItemReorderPoint" },
            { "QTY ON HAND", "ItemQtyOnHand" },
            { "COST", "UnitCost" },
            { "DISCOUNT", "LineDiscRate" },
            { "BID", "BIDPrice" },
            { "EXTENDED COST", "ExtendedCost" },
            { "TAX CODE", "ItemTaxCode" },
            { "ON ORDER", "OnOrder" },
            { "COMMITTED", "ItemQtyCommitted" },
            { "PRICE", "Price" },
            { "NEW PRICE", "NewPrice" },
            { "QTY ITD", "QtyReceived" },
            { "QTY RTD", "QtyReceived" },
            { "QTY ISS", "QtyToReceive" },
            { "QTY RCV", "QtyToReceive" },
            { "CHARGES", "Charges" },
            { "EXT.CHARGES", "ExtCharges" },
            { "LANDED COST", "LandedCost" },
            { "EXT.LANDED COST", "ExtLandedCost" },
        };

        /// <summary>
        /// Current import mapping, starting with the 21 default headers. Optional headers such as
        /// NEW PRICE, CHARGES or QTY RCV take part only after one of the Add methods puts them
        /// here.
        /// </summary>
        private static Dictionary<string, string> mappingDictionary = new Dictionary<string, string>
        {
            { "LINE NO", "LineNumber" },
            { "DEPARTMENT", "DepartmentName" },
            { "CATEGORY", "CategoryName" },
            { "TYPE", "EntryType" },
            { "CODE", "EntryCode" },
            { "ITEM TYPE", "ItemType" },
            { "ORDER NO", "OrderNumber" },
            { "DESCRIPTION", "Description" },
            { "UOM", "UOMCode" },
            { "QTY ON ORD", "Quantity" },
            { "RESTOCK LEVEL", "ItemRestockLevel" },
            { "REORDER POINT", "ItemReorderPoint" },
            { "QTY ON HAND", "ItemQtyOnHand" },
            { "COST", "UnitCost" },
            { "DISCOUNT", "LineDiscRate" },
            { "BID", "BIDPrice" },
            { "EXTENDED COST", "ExtendedCost" },
            { "TAX CODE", "ItemTaxCode" },
            { "ON ORDER", "OnOrder" },
            { "COMMITTED", "ItemQtyCommitted" },
            { "PRICE", "Price" },
        };

        /// <summary>
        /// Creates a new dictionary every time it is read, so callers can change the result without
        /// affecting later defaults or ResetMapping.
        /// </summary>
        public static Dictionary<string, string> DefaultMappingDictionary => new Dictionary<string, string>
        {
            { "LINE NO", "LineNumber" },
            { "DEPARTMENT", "DepartmentName" },
            { "CATEGORY", "CategoryName" },
            { "TYPE", "EntryType" },
            { "CODE", "EntryCode" },
            { "ITEM TYPE", "ItemType" },
            { "ORDER NO", "OrderNumber" },
            { "DESCRIPTION", "Description" },
            { "UOM", "UOMCode" },
            { "QTY ON ORD", "Quantity" },
            { "RESTOCK LEVEL", "ItemRestockLevel" },
            { "REORDER POINT", "ItemReorderPoint" },
            { "QTY ON HAND", "ItemQtyOnHand" },
            { "COST", "UnitCost" },
            { "DISCOUNT", "LineDiscRate" },
            { "BID", "BIDPrice" },
            { "EXTENDED COST", "ExtendedCost" },
            { "TAX CODE", "ItemTaxCode" },
            { "ON ORDER", "OnOrder" },
            { "COMMITTED", "ItemQtyCommitted" },
            { "PRICE", "Price" },
        };
        public int LineNumber { get; set; }


        public string DepartmentName { get; set; }


        public string CategoryName { get; set; }


        public string EntryType { get; set; }


        public string EntryCode { get; set; }


        public string ItemType { get; set; }


        public string OrderNumber { get; set; }


        public string Description { get; set; }


        public string UOMCode { get; set; }


        public double Quantity { get; set; }

        /// <summary>
        /// Nullable, unlike PurchaseOrderEntry, so a missing restock level stays null instead of
        /// becoming 0; ItemReorderPoint below works the same way.
        /// </summary>
        public double? ItemRestockLevel { get; set; }

        public double? ItemReorderPoint { get; set; }

        public double ItemQtyOnHand { get; set; }

        public double QtyReceived { get; set; }

        public double QtyToReceive { get; set; }

        public double UnitCost { get; set; }

        public string LineDiscRate { get; set; }

        public string BIDPrice { get; set; }

        public double ExtendedCost { get; set; }

        public string ItemTaxCode { get; set; }

        public double OnOrder { get; set; }

        public double ItemQtyCommitted { get; set; }

        public double Price { get; set; }

        /// <summary>
        /// Null means the imported line carries no new price.
        /// </summary>
        public double? NewPrice { get; set; }

        /// <summary>
        /// Stored as decimal, while quantity and cost fields are double; combining them requires an
        /// explicit cast.
        /// </summary>
        public decimal Charges { get; set; }

        public decimal ExtCharges { get; set; }

        public decimal LandedCost { get; set; }

        public decimal ExtLandedCost { get; set; }

        /// <summary>
        /// A new list is built on each read. Code and Cost appear in every list, and only the
        /// quantity column changes between Qty On Ord, Qty RCV and Qty ISS.
        /// </summary>
        public static List<string> MandatoryColumns => new List<string> { "Code", "Qty On Ord", "Cost" };
        public static List<string> PoTiMandatoryColumns => new List<string> { "Code", "Qty RCV", "Cost" };
        public static List<string> ToMandatoryColumns => new List<string> { "Code", "Qty ISS", "Cost" };
        /// <summary>
        /// Exposes the current dictionary itself; after ResetMapping this property returns a
        /// different object than before.
        /// </summary>
        public static Dictionary<string, string> MappingDictionary { get => mappingDictionary; }
        public static Dictionary<string, string> FullColumnMappingDictionary { get => fullMappingDictionary; }

        /// <summary>
        /// Searches the full table for the first entry whose value is headerName and copies it into
        /// the active table. A failed search returns a default pair with a null Key, which is
        /// filtered out, and an existing key is not added twice. For QtyToReceive this adds only
        /// one of QTY ISS or QTY RCV.
        /// </summary>
        public static void AddMapping(string headerName)
        {
            var map = fullMappingDictionary.FirstOrDefault(m => m.Value == headerName);

            if (!string.IsNullOrWhiteSpace(map.Key) && !MappingDictionary.ContainsKey(map.Key))
                MappingDictionary.Add(map.Key, map.Value);
        }

        /// <summary>
        /// Matches keyName against full-table headers with case-sensitive equality; "QTY ITD" adds
        /// QtyReceived, while "qty itd" or an unknown header leaves the table unchanged.
        /// </summary>
        public static void AddMappingByKey(string keyName)
        {
            var map = fullMappingDictionary.FirstOrDefault(m => m.Key == keyName);

            if (!string.IsNullOrWhiteSpace(map.Key) && !MappingDictionary.ContainsKey(map.Key))
                MappingDictionary.Add(map.Key, map.Value);
        }

        /// <summary>
        /// Deletes the first active entry mapped to headerName. When two active headers share that
        /// property name, a second call is needed to remove the other.
        /// </summary>
        public static void RemoveMapping(string headerName)
        {
            var map = MappingDictionary.FirstOrDefault(m => m.Value == headerName);

            if (!string.IsNullOrWhiteSpace(map.Key))
                MappingDictionary.Remove(map.Key);
        }

        /// <summary>
        /// Replaces the active table with a new default copy, discarding every addition and
        /// restoring every removed default entry.
        /// </summary>
        public static void ResetMapping() => mappingDictionary = DefaultMappingDictionary;
    }
}
