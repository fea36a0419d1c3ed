namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Type of a matrix class.
    /// </summary>
    public enum enumClasstype
    {
        /// <summary>Regular.</summary>
        Regular = 0,
        /// <summary>Lot.</summary>
        Lot = 1
    }
}
