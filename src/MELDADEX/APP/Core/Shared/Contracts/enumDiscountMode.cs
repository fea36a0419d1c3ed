namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Quantity-discount mode of an item.
    /// </summary>
    public enum enumDiscountMode
    {
        /// <summary>No discount.</summary>
        None = 0,
        /// <summary>Same as None.</summary>
        NONE = None,
        /// <summary>Price table by quantity.</summary>
        Quantity = 1,
        /// <summary>Same as Quantity.</summary>
        PRICE_TABLE = Quantity,
        /// <summary>Same as Quantity.</summary>
        Escalating = Quantity,
        /// <summary>Mix and match.</summary>
        Mix = 2,
        /// <summary>Same as Mix.</summary>
        MIX_AND_MATCH = Mix,
        /// <summary>Same as Mix.</summary>
        Combination = Mix,
        /// <summary>Buy x get a discount.</summary>
        Buy = 3,
        /// <summary>Same as Buy.</summary>
        BUY_DISCOUNT = Buy,
        /// <summary>Same as Buy.</summary>
        BuyAnyxPriceY = Buy
    }
}
