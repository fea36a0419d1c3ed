namespace MELDADEX.SR.Core.Shared
{
    /// <summary>Constants of the price adjustment (update item) wizard.</summary>
    public static class PAConstants
    {
        /// <summary>How a new price is rounded.</summary>
        public enum ItemPriceRoundingType
        {
            /// <summary>Not rounded.</summary>
            NONE = 0,
            /// <summary>Rounded by the store's price rounding rules.</summary>
            ROUND_ANY_DIGIT = 1,
            /// <summary>Rounded up to a whole unit.</summary>
            ROUND_UP = 2,
            /// <summary>Rounded down to a whole unit.</summary>
            ROUND_DOWN = 3
        }
    }

    /// <summary>
    /// Item types of master items (items that only stand for their variants); the store database
    /// codes its item types 0 to 16, so these never match one of its items.
    /// </summary>
    public enum ParentType
    {
        /// <summary>Master of standard items.</summary>
        NormalMaster = 101,
        /// <summary>Master of service items.</summary>
        ServiceMaster = 102,
        /// <summary>Master of items taxed as a composite.</summary>
        TaxCompositeMaster = 103
    }

    /// <summary>
    /// A supplier found by a lookup (the supplier list or a search by name): its ID (0 when none
    /// was found), code and name.
    /// </summary>
    public class recSupplierLookup : MELDADEX.RMSPOP.Common.recLookup
    {
    }
}
