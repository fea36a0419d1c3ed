namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// A quantity discount of the host table QuantityDiscount: up to four quantity levels, each
    /// with a price or a percent off for the regular price and price levels A, B and C.
    /// </summary>
    public class clsDiscount
    {
        /// <summary>ID of the quantity discount.</summary>
        public int ID { get; set; }

        /// <summary>Description of the discount.</summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>Kind of the discount (how the levels are given).</summary>
        public short Type { get; set; }

        /// <summary>True when items beyond the last full level are discounted too.</summary>
        public bool DiscountOddItems { get; set; }

        /// <summary>Quantity of level 1.</summary>
        public float Quantity1 { get; set; }

        /// <summary>Quantity of level 2.</summary>
        public float Quantity2 { get; set; }

        /// <summary>Quantity of level 3.</summary>
        public float Quantity3 { get; set; }

        /// <summary>Quantity of level 4.</summary>
        public float Quantity4 { get; set; }

        /// <summary>Price of level 1.</summary>
        public float Price1 { get; set; }

        /// <summary>Percent off the price at level 1.</summary>
        public float PercentOffPrice1 { get; set; }

        /// <summary>Price of level 1 for price level A.</summary>
        public float Price1A { get; set; }

        /// <summary>Percent off the price at level 1 for price level A.</summary>
        public float PercentOffPrice1A { get; set; }

        /// <summary>Price of level 1 for price level B.</summary>
        public float Price1B { get; set; }

        /// <summary>Percent off the price at level 1 for price level B.</summary>
        public float PercentOffPrice1B { get; set; }

        /// <summary>Price of level 1 for price level C.</summary>
        public float Price1C { get; set; }

        /// <summary>Percent off the price at level 1 for price level C.</summary>
        public float PercentOffPrice1C { get; set; }

        /// <summary>Price of level 2.</summary>
        public float Price2 { get; set; }

        /// <summary>Percent off the price at level 2.</summary>
        public float PercentOffPrice2 { get; set; }

        /// <summary>Price of level 2 for price level A.</summary>
        public float Price2A { get; set; }

        /// <summary>Percent off the price at level 2 for price level A.</summary>
        public float PercentOffPrice2A { get; set; }

        /// <summary>Price of level 2 for price level B.</summary>
        public float Price2B { get; set; }

        /// <summary>Percent off the price at level 2 for price level B.</summary>
        public float PercentOffPrice2B { get; set; }

        /// <summary>Price of level 2 for price level C.</summary>
        public float Price2C { get; set; }

        /// <summary>Percent off the price at level 2 for price level C.</summary>
        public float PercentOffPrice2C { get; set; }

        /// <summary>Price of level 3.</summary>
        public float Price3 { get; set; }

        /// <summary>Percent off the price at level 3.</summary>
        public float PercentOffPrice3 { get; set; }

        /// <summary>Price of level 3 for price level A.</summary>
        public float Price3A { get; set; }

        /// <summary>Percent off the price at level 3 for price level A.</summary>
        public float PercentOffPrice3A { get; set; }

        /// <summary>Price of level 3 for price level B.</summary>
        public float Price3B { get; set; }

        /// <summary>Percent off the price at level 3 for price level B.</summary>
        public float PercentOffPrice3B { get; set; }

        /// <summary>Price of level 3 for price level C.</summary>
        public float Price3C { get; set; }

        /// <summary>Percent off the price at level 3 for price level C.</summary>
        public float PercentOffPrice3C { get; set; }

        /// <summary>Price of level 4.</summary>
        public float Price4 { get; set; }

        /// <summary>Percent off the price at level 4.</summary>
        public float PercentOffPrice4 { get; set; }

        /// <summary>Price of level 4 for price level A.</summary>
        public float Price4A { get; set; }

        /// <summary>Percent off the price at level 4 for price level A.</summary>
        public float PercentOffPrice4A { get; set; }

        /// <summary>Price of level 4 for price level B.</summary>
        public float Price4B { get; set; }

        /// <summary>Percent off the price at level 4 for price level B.</summary>
        public float PercentOffPrice4B { get; set; }

        /// <summary>Price of level 4 for price level C.</summary>
        public float Price4C { get; set; }

        /// <summary>Percent off the price at level 4 for price level C.</summary>
        public float PercentOffPrice4C { get; set; }
    }
}
