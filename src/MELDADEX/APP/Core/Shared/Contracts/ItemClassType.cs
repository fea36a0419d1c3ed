namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Type of an item class.
    /// </summary>
    public enum ItemClassType
    {
        /// <summary>Matrix class.</summary>
        ClassMatrix = 0,
        /// <summary>Kit class.</summary>
        ClassKit = 1
    }
}
