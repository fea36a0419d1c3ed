using MELDADEX.RMSPOP.Common;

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

        /// <summary>
        /// The address of a store as the data layer keeps it.
        /// </summary>
        public static implicit operator recAddress(rrAddress address)
        {
            if (address == null) return null;
            return new recAddress
            {
                Address1 = address.Address1,
                Address2 = address.Address2,
                City = address.City,
                State = address.State,
                Zip = address.Zip,
                Country = address.Country
            };
        }
    }
}
