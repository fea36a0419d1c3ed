namespace MELDADEX.APP.Forms.Common
{
    /// <summary>
    /// A supplier of an item (a SupplierList row): what the item costs from the supplier and how
    /// it is ordered.
    /// </summary>
    public class Supplier
    {
        /// <summary>ID of the SupplierList row; 0 for a new one.</summary>
        public int ID { get; set; }
        /// <summary>ID of the item.</summary>
        public int ItemID { get; set; }
        /// <summary>ID of the supplier.</summary>
        public int SupplierID { get; set; }
        /// <summary>Name of the supplier.</summary>
        public string SupplierName { get; set; }
        /// <summary>Cost of the item from this supplier.</summary>
        public double Cost { get; set; }
        /// <summary>Units in a master pack.</summary>
        public double MasterPackQuantity { get; set; }
        /// <summary>Smallest quantity the supplier takes.</summary>
        public double MinimumOrder { get; set; }
        /// <summary>The supplier's number for the item.</summary>
        public string ReorderNumber { get; set; }
        /// <summary>Whether this is the item's primary supplier.</summary>
        public bool Primary { get; set; }
        /// <summary>1 when the row is marked for deletion, else 0.</summary>
        public int Deleted { get; set; }
        /// <summary>The key the item card's grid finds the line by: the supplier's ID as text.</summary>
        public string Key
        {
            get { return System.Convert.ToString(SupplierID); }
        }
    }
}
