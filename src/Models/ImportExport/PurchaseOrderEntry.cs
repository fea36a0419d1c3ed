/*
 * Describes one purchase-order line and keeps static tables, shared by the whole process, that map
 * upper-case spreadsheet column headers to the property names of that line. fullMappingDictionary
 * lists every known header. mappingDictionary is the current, editable subset; it starts equal to
 * the default and is changed by AddMapping, AddMappingByKey and RemoveMapping until ResetMapping
 * replaces it with a fresh default copy. Readers get the current subset through MappingDictionary
 * and the full list through FullColumnMappingDictionary, so a change made through the mutators is
 * seen by every later reader.
 */
using System.Collections.Generic;
using System.Linq;


namespace MELDADEX.POP.Models.ImportExport
{
    public class PurchaseOrderEntry : MELDADEX.POP.Models.ImportExport.IPurchaseOrderEntry
    {
        /// <summary>
        /// Every header this class can map. Some property names sit under two headers: QTY ITD and
        /// QTY RTD both map to QtyReceived, and QTY ISS and QTY RCV both map to QtyToReceive, so a
        /// lookup by value can match more than one key.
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
        /// The active mapping, seeded with the same 21 entries as DefaultMappingDictionary. It
        /// lacks NEW PRICE, the QTY ITD/RTD/ISS/RCV headers and the charge and landed-cost headers
        /// until they are added.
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
        /// Builds a new dictionary on each read, so editing the returned object never changes what
        /// the next read, or ResetMapping, gets.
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



        public double ItemRestockLevel { get; set; }



        public double ItemReorderPoint { get; set; }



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
        /// Nullable, so a line can carry no new price, which is distinct from a new price of zero.
        /// </summary>
        public double? NewPrice { get; set; }

        /// <summary>
        /// The charge and landed-cost amounts are decimal while the quantities and costs above are
        /// double, so arithmetic mixing the two needs an explicit conversion.
        /// </summary>
        public decimal Charges { get; set; }

        public decimal ExtCharges { get; set; }

        public decimal LandedCost { get; set; }

        public decimal ExtLandedCost { get; set; }

        /// <summary>
        /// Each read returns a new list. The names are mixed case, unlike the upper-case mapping
        /// keys, and the three lists differ only in their quantity column: Qty On Ord, Qty RCV or
        /// Qty ISS.
        /// </summary>
        public static List<string> MandatoryColumns => new List<string> { "Code", "Qty On Ord", "Cost" };
        public static List<string> PoTiMandatoryColumns => new List<string> { "Code", "Qty RCV", "Cost" };
        public static List<string> ToMandatoryColumns => new List<string> { "Code", "Qty ISS", "Cost" };
        /// <summary>
        /// Returns the live dictionary, not a copy; a reference taken before ResetMapping keeps
        /// pointing at the replaced dictionary.
        /// </summary>
        public static Dictionary<string, string> MappingDictionary { get => mappingDictionary; }
        public static Dictionary<string, string> FullColumnMappingDictionary { get => fullMappingDictionary; }

        /// <summary>
        /// Finds a header by property name in the full table and adds it to the active mapping.
        /// With no match, FirstOrDefault yields a pair whose Key is null, which the whitespace
        /// check rejects; a key already present is skipped instead of making Add throw. Since
        /// QtyReceived and QtyToReceive each have two headers, only the first match found is added;
        /// AddMappingByKey picks a specific one.
        /// </summary>
        public static void AddMapping(string headerName)
        {
            var map = fullMappingDictionary.FirstOrDefault(m => m.Value == headerName);

            if (!string.IsNullOrWhiteSpace(map.Key) && !MappingDictionary.ContainsKey(map.Key))
                MappingDictionary.Add(map.Key, map.Value);
        }

        /// <summary>
        /// Adds the full-table entry whose header equals keyName exactly. The match is
        /// case-sensitive, so "Qty Rcv" adds nothing while "QTY RCV" adds the QtyToReceive mapping;
        /// unknown and duplicate keys are ignored as in AddMapping.
        /// </summary>
        public static void AddMappingByKey(string keyName)
        {
            var map = fullMappingDictionary.FirstOrDefault(m => m.Key == keyName);

            if (!string.IsNullOrWhiteSpace(map.Key) && !MappingDictionary.ContainsKey(map.Key))
                MappingDictionary.Add(map.Key, map.Value);
        }

        /// <summary>
        /// Removes one active entry whose property name matches. If both QTY ITD and QTY RTD were
        /// added, RemoveMapping("QtyReceived") drops only one of them per call; an unknown name
        /// changes nothing.
        /// </summary>
        public static void RemoveMapping(string headerName)
        {
            var map = MappingDictionary.FirstOrDefault(m => m.Value == headerName);

            if (!string.IsNullOrWhiteSpace(map.Key))
                MappingDictionary.Remove(map.Key);
        }

        /// <summary>
        /// Assigns a fresh default copy rather than clearing the current dictionary, so every added
        /// header is dropped and every removed default header comes back.
        /// </summary>
        public static void ResetMapping() => mappingDictionary = DefaultMappingDictionary;
    }
}
