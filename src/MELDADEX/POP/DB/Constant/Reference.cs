namespace MELDADEX.POP.DB.Constant
{
    /// <summary>Fixed values the order tables keep in their reference columns.</summary>
    public static class Reference
    {
        /// <summary>No reference.</summary>
        public const int NONE = 0;
        /// <summary>Reference to a supplier.</summary>
        public const int SUPPLIER = 1;
        /// <summary>Reference to a customer.</summary>
        public const int CUSTOMER = 2;
        /// <summary>Reference to a store.</summary>
        public const int STORE = 3;
    }
}
