namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// One level of a quantity discount: from <see cref="Quantity"/> units on, the regular price
    /// and the A, B and C prices.
    /// </summary>
    public class QuantityDiscount
    {
        /// <summary>Quantity from which the level applies.</summary>
        public decimal Quantity { get; set; }
        /// <summary>Regular price.</summary>
        public decimal Price { get; set; }
        /// <summary>Price level A.</summary>
        public decimal PriceA { get; set; }
        /// <summary>Price level B.</summary>
        public decimal PriceB { get; set; }
        /// <summary>Price level C.</summary>
        public decimal PriceC { get; set; }
        /// <summary>The level's row in the item card's price table.</summary>
        public int RowIndex { get; set; }
        /// <summary>The key the price table finds the level by: its row as text.</summary>
        public string Key
        {
            get { return RowIndex.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        }
    }
}
