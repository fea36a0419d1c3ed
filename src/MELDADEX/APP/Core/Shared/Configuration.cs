using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// The configuration of the store the program is connected to; registered with the
    /// <see cref="ServiceProvider"/> as <see cref="IConfiguration"/> after logon.
    /// </summary>
    public class Configuration : IConfiguration
    {
        /// <summary>
        /// A single-store configuration.
        /// </summary>
        public Configuration()
        {
            StoreType = StoreDatabaseType.Classic;
        }

        /// <summary>
        /// The configuration of the store a session logged on to: a headquarters database, a store
        /// database headquarters controls, or else a store database of the chain's stores.
        /// </summary>
        public Configuration(rrStore store)
        {
            StoreID = store.ID;
            StoreType = store.Type == EStoreType.HQ ? StoreDatabaseType.Headquarters : store.IsHQControlled ? StoreDatabaseType.Client : StoreDatabaseType.MultiStore;
        }

        /// <summary>
        /// ID of the store.
        /// </summary>
        public int StoreID { get; set; }

        /// <summary>
        /// Role of the store database.
        /// </summary>
        public StoreDatabaseType StoreType { get; set; }
    }
}
