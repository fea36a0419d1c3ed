namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Action on a kit.
    /// </summary>
    public enum enumKitAction
    {
        /// <summary>Build kits from components.</summary>
        Build = 0,
        /// <summary>Break kits into components.</summary>
        Breakout = 1
    }
}
