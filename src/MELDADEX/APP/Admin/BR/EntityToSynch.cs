namespace MELDADEX.APP.Admin.BR
{
    /// <summary>
    /// Kind of record whose change is sent to the other stores.
    /// </summary>
    public enum EntityToSynch
    {
        /// <summary>Item.</summary>
        Item = 0,
        /// <summary>Supplier.</summary>
        Supplier = 1,
        /// <summary>Customer.</summary>
        Customer = 2
    }
}
