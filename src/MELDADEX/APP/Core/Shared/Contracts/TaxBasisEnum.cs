namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// What tax is computed on.
    /// </summary>
    public enum TaxBasisEnum
    {
        /// <summary>The price.</summary>
        TaxBasisPrice = 0,
        /// <summary>The cost.</summary>
        TaxBasisCost = 1
    }
}
