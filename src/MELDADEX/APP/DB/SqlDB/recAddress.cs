namespace MELDADEX.APP.DB.SqlDB
{
    /// <summary>
    /// A postal address.
    /// </summary>
    public class recAddress
    {
        /// <summary>Street and number.</summary>
        public string Address1 { get; set; }
        /// <summary>Second address line.</summary>
        public string Address2 { get; set; }
        /// <summary>City.</summary>
        public string City { get; set; }
        /// <summary>State or region.</summary>
        public string State { get; set; }
        /// <summary>Postal code.</summary>
        public string Zip { get; set; }
        /// <summary>Country.</summary>
        public string Country { get; set; }
    }
}
