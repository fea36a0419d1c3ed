namespace MELDADEX.Reports.Core.BO
{
    /// <summary>The custom fields of a supplier, by the name of their column.</summary>
    public static class CustomCaptionStyleSupplier
    {
        /// <summary>Custom text field 1.</summary>
        public static readonly string CustomText1 = "CustomText1";
        /// <summary>Custom text field 2.</summary>
        public static readonly string CustomText2 = "CustomText2";
        /// <summary>Custom text field 3.</summary>
        public static readonly string CustomText3 = "CustomText3";
        /// <summary>Custom text field 4.</summary>
        public static readonly string CustomText4 = "CustomText4";
        /// <summary>Custom text field 5.</summary>
        public static readonly string CustomText5 = "CustomText5";
        /// <summary>Custom number field 1.</summary>
        public static readonly string CustomNumber1 = "CustomNumber1";
        /// <summary>Custom number field 2.</summary>
        public static readonly string CustomNumber2 = "CustomNumber2";
        /// <summary>Custom number field 3.</summary>
        public static readonly string CustomNumber3 = "CustomNumber3";
        /// <summary>Custom number field 4.</summary>
        public static readonly string CustomNumber4 = "CustomNumber4";
        /// <summary>Custom number field 5.</summary>
        public static readonly string CustomNumber5 = "CustomNumber5";
        /// <summary>Custom date field 1.</summary>
        public static readonly string CustomDate1 = "CustomDate1";
        /// <summary>Custom date field 2.</summary>
        public static readonly string CustomDate2 = "CustomDate2";
        /// <summary>Custom date field 3.</summary>
        public static readonly string CustomDate3 = "CustomDate3";
        /// <summary>Custom date field 4.</summary>
        public static readonly string CustomDate4 = "CustomDate4";
        /// <summary>Custom date field 5.</summary>
        public static readonly string CustomDate5 = "CustomDate5";

        /// <summary>All the supplier's custom fields.</summary>
        public static readonly string[] All =
        {
            CustomText1, CustomText2, CustomText3, CustomText4, CustomText5,
            CustomNumber1, CustomNumber2, CustomNumber3, CustomNumber4, CustomNumber5,
            CustomDate1, CustomDate2, CustomDate3, CustomDate4, CustomDate5
        };
    }
}
