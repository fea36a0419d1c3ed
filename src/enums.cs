namespace MELDADEX.POP
{
    public enum ActionType
    {
        ItemTreePricing,
        OpenLabelWizard,
        ShowReport
    }

    /// <summary>
    /// Update Batch Enum
    /// </summary>
    public enum UpdateBatchEnum
    {
        /// <summary>
        /// Explicit numbers stay fixed if members are reordered.
        /// </summary>
        enterOpeningAmount = 0,
        enterClosingAmount = 1,
        GenerateXReport = 2,
        GenerateZReport = 3,
    }

    /// <summary>
    /// The user over short limit type
    /// </summary>
    public enum UserOverShortLimitType
    {
        /// <summary>
        /// An unset field defaults to zero, which reads as NoLimit.
        /// </summary>
        NoLimit = 0,
        LimitAmount = 1,
        LimitPercentage = 2,
    }
}
