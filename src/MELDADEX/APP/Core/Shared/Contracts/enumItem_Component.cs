namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Component kind of an item.
    /// </summary>
    public enum enumItem_Component
    {
        /// <summary>Standard.</summary>
        EnumStandard = 0,
        /// <summary>Matrix.</summary>
        EnumMatrix = 1
    }
}
