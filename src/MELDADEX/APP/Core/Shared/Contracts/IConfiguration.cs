namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// The configuration of the store the program is connected to.
    /// </summary>
    public interface IConfiguration
    {
        /// <summary>
        /// ID of the store.
        /// </summary>
        int StoreID { get; set; }

        /// <summary>
        /// Role of the store database.
        /// </summary>
        StoreDatabaseType StoreType { get; set; }
    }
}
