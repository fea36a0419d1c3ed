namespace MELDADEX.RMS.BO
{
    /// <summary>
    /// A preset tare of a weighing scale (host table MELDADEX_WAM_TareConfig) as the item card lists
    /// it: checked when the item uses it.
    /// </summary>
    public class borPresetTareDetails
    {
        /// <summary>ID of the tare configuration.</summary>
        public int TareConfigID { get; set; }

        /// <summary>Code of the tare.</summary>
        public string Code { get; set; } = string.Empty;

        /// <summary>Description of the tare.</summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>Tare weight.</summary>
        public double Weight { get; set; }

        /// <summary>True when the item uses the tare.</summary>
        public bool Select { get; set; }
    }
}
