namespace MELDADEX.Common.Configuration
{
    /// <summary>
    /// Store configuration settings beyond the standard ones: central mode and the REST service.
    /// </summary>
    public class ConfigurationModelExt
    {
        /// <summary>
        /// Settings with central mode off.
        /// </summary>
        public ConfigurationModelExt()
        {
            ServerURL = string.Empty;
        }

        /// <summary>1 when the store works in central mode, else 0.</summary>
        public short CentralMode { get; set; }

        /// <summary>1 when tendering a negative amount is refused, else 0.</summary>
        public short DoNotAllowNegativeTendering { get; set; }

        /// <summary>Address of the store's REST service.</summary>
        public string ServerURL { get; set; }
    }
}
