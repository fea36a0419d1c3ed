using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>How errors are reported to the user.</summary>
    public enum ExceptionMode
    {
        /// <summary>The error's message only.</summary>
        Message = 0,
        /// <summary>The message with the error's details (type and stack).</summary>
        Detail = 1
    }

    /// <summary>
    /// The program's settings kept under its registry key: the connection to the store database
    /// and how errors are reported.
    /// </summary>
    public class RmsAppConfig
    {
        /// <summary>Settings with no database chosen yet.</summary>
        public RmsAppConfig()
        {
            Database = new DbConnectionParam();
            Exception = ExceptionMode.Message;
        }

        /// <summary>The connection to the store database.</summary>
        public DbConnectionParam Database { get; set; }

        /// <summary>How errors are reported.</summary>
        public ExceptionMode Exception { get; set; }
    }
}
