using MELDADEX.APP.Core.Shared.Contracts;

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
        /// ID of the store.
        /// </summary>
        public int StoreID { get; set; }

        /// <summary>
        /// Role of the store database.
        /// </summary>
        public StoreDatabaseType StoreType { get; set; }
    }
}
