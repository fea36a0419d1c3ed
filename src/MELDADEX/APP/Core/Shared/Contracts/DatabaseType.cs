namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Kind of database server the program works with.
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>SQL Server.</summary>
        MSSqlServer = 0,
        /// <summary>Same as MSSqlServer.</summary>
        SQLServer = MSSqlServer,
        /// <summary>SQLite.</summary>
        SQLite = 1,
        /// <summary>Oracle.</summary>
        Oracle = 2,
        /// <summary>Hosted.</summary>
        Hosted = 3,
        /// <summary>Azure SQL.</summary>
        C_AZure = 4,
        /// <summary>SQL Server in central mode.</summary>
        MSSQLCentralMode = 5,
        /// <summary>Client database.</summary>
        Client = 6,
        /// <summary>Synchronisation server.</summary>
        SyncServer = 7,
        /// <summary>Redshift.</summary>
        Amazon_Redshift = 8
    }
}
