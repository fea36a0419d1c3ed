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
    }
}
