using System;

namespace MELDADEX.RMS.BO
{
    /// <summary>
    /// Base of the business objects of the host's records: the connection string they work on and
    /// the time their data was loaded.
    /// </summary>
    public abstract class boBase
    {
        /// <summary>A business object on the database of the connection string.</summary>
        protected boBase(string connectionString)
        {
            ConnectionString = connectionString;
            LastStamp = DateTime.MinValue;
        }

        /// <summary>Connection string of the store database.</summary>
        public string ConnectionString { get; private set; }

        /// <summary>When the data was last loaded.</summary>
        public DateTime LastStamp { get; protected set; }
    }
}
