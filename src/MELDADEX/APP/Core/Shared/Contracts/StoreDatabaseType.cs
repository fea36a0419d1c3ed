namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Role of the store database.
    /// </summary>
    public enum StoreDatabaseType
    {
        /// <summary>Single store database.</summary>
        Classic = 0,
        /// <summary>Same as Classic.</summary>
        Local = Classic,
        /// <summary>Same as Classic.</summary>
        SinglePosDB = Classic,
        /// <summary>Headquarters database.</summary>
        Headquarters = 1,
        /// <summary>Same as Headquarters.</summary>
        Central = Headquarters,
        /// <summary>Same as Headquarters.</summary>
        CentralOfficeStoreId = Headquarters,
        /// <summary>Same as Headquarters.</summary>
        Server = Headquarters,
        /// <summary>Store database controlled by headquarters.</summary>
        Client = 2,
        /// <summary>Same as Client.</summary>
        Satellite = Client,
        /// <summary>Same as Client.</summary>
        Transection = Client,
        /// <summary>Cloud database.</summary>
        CloudSQL = 3,
        /// <summary>Multi-store database.</summary>
        MultiStore = 4,
        /// <summary>XBS.</summary>
        XBS = 5,
        /// <summary>System database.</summary>
        System = 6,
        /// <summary>Obsolete.</summary>
        SelneRiaObsolete = 7
    }
}
