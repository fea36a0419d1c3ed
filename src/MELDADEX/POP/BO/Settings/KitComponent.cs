namespace MELDADEX.POP.BO.Settings
{
    /// <summary>
    /// A component of a kit item as the item card lists it.
    /// </summary>
    public class KitComponent
    {
        /// <summary>ID of the component line (0 for a new one).</summary>
        public int ID { get; set; }
        /// <summary>1 when the component was removed from the kit, 0 while it belongs to it.</summary>
        public int Deleted { get; set; }
        /// <summary>Whether the component is counted in whole units (it is not a weighed item).</summary>
        public bool IsWholeNumber { get; set; } = true;
        /// <summary>The kit item the component belongs to (Kit.ItemID).</summary>
        public int KitItemID { get; set; }
        public int ComponentItemID { get; set; }
        public string ItemLookupCode { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>Quantity of the component in one kit.</summary>
        public double Quantity { get; set; }
        /// <summary>Quantity of the component on hand.</summary>
        public double ActualQuantity { get; set; }
        public double QuantityCommitted { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
        /// <summary>The key the item card's grid finds the component by: its lookup code.</summary>
        public string Key
        {
            get { return ItemLookupCode; }
        }
    }
}
