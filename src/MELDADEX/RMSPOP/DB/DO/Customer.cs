namespace MELDADEX.RMSPOP.DB.DO
{
    /// <summary>Kind of a purchase limit (RR1042_PurchaseLimit.LimitType).</summary>
    public enum enumLimitType
    {
        /// <summary>Limit on units.</summary>
        Unit = 0,
        /// <summary>Limit on the amount.</summary>
        Amount = 1,
        /// <summary>Limit on points.</summary>
        Point = 2
    }

    /// <summary>How a purchase limit may be overridden.</summary>
    public enum enumLimitOverride
    {
        /// <summary>By a value.</summary>
        ByValue = 0,
        /// <summary>By a percentage.</summary>
        ByPercentage = 1
    }

    /// <summary>A customer of the host table Customer, as the purchase limit card shows it.</summary>
    public class Customer
    {
        /// <summary>ID of the customer.</summary>
        public int ID { get; set; }

        /// <summary>Account number.</summary>
        public string AccountNumber { get; set; } = string.Empty;

        /// <summary>First name.</summary>
        public string FirstName { get; set; } = string.Empty;

        /// <summary>Last name.</summary>
        public string LastName { get; set; } = string.Empty;

        /// <summary>Company.</summary>
        public string Company { get; set; } = string.Empty;

        /// <summary>Phone number.</summary>
        public string PhoneNumber { get; set; } = string.Empty;
    }
}
