namespace MELDADEX.RMSPOP.Common
{
    /// <summary>How many dimensions a matrix item has.</summary>
    public enum enumDimensionCount
    {
        /// <summary>One dimension.</summary>
        One = 1,
        /// <summary>One dimension (upper-case spelling).</summary>
        ONE = One,
        /// <summary>Two dimensions.</summary>
        Two = 2,
        /// <summary>Two dimensions (upper-case spelling).</summary>
        TWO = Two,
        /// <summary>Three dimensions.</summary>
        Three = 3,
        /// <summary>Three dimensions (upper-case spelling).</summary>
        THREE = Three
    }

    /// <summary>What a purchase limit is based on (RR1042_PurchaseLimit.LimitBaseType).</summary>
    public enum enumLimitbaseon
    {
        /// <summary>No base chosen.</summary>
        None = -1,
        /// <summary>All purchases.</summary>
        All = 0,
        /// <summary>Purchases of a department.</summary>
        Department = 1,
        /// <summary>Purchases of a category.</summary>
        Category = 2,
        /// <summary>Purchases of an item.</summary>
        Item = 3,
        /// <summary>All purchases of all limit holders.</summary>
        AllLimitHolder = 4
    }

    /// <summary>Who holds a purchase limit (RR1042_PurchaseLimit.LimitHolderType).</summary>
    public enum enumLimitHolder
    {
        /// <summary>No holder chosen.</summary>
        None = -1,
        /// <summary>A customer.</summary>
        Customer = 0,
        /// <summary>An employee.</summary>
        Employee = 1,
        /// <summary>An account type.</summary>
        AccountType = 2,
        /// <summary>All customers.</summary>
        AllCustomer = 3,
        /// <summary>All employees.</summary>
        AllEmployee = 4
    }

    /// <summary>Period of a purchase limit (RR1042_PurchaseLimit.LimitPeriod).</summary>
    public enum enumLimitperiod
    {
        /// <summary>No period chosen.</summary>
        None = -1,
        /// <summary>Per day.</summary>
        Day = 0,
        /// <summary>Per week.</summary>
        Week = 1,
        /// <summary>Per month.</summary>
        Month = 2,
        /// <summary>Per year.</summary>
        Year = 3
    }

    /// <summary>Which quantity a matrix grid shows.</summary>
    public enum enumQuantityView
    {
        /// <summary>Quantity on hand.</summary>
        Quantity = 0,
        /// <summary>Quantity on hand.</summary>
        QuantityOnHand = Quantity,
        /// <summary>Inventory quantity.</summary>
        Inventory = 1,
        /// <summary>Quantity on hand less committed.</summary>
        Available = 2,
        /// <summary>Quantity committed to orders.</summary>
        Committed = 3,
        /// <summary>Quantity on order.</summary>
        OnOrder = 4,
        /// <summary>Quantity on transfer-out orders.</summary>
        TransferOut = 5
    }

    /// <summary>Result of a logon.</summary>
    public enum LogonResult
    {
        /// <summary>The cashier logged on.</summary>
        Ok = 0,
        /// <summary>The user cancelled.</summary>
        Cancel = 1,
        /// <summary>The user wants to change the connection settings and try again.</summary>
        Retry = 2,
        /// <summary>Cashier number or password is wrong.</summary>
        Failed = 3
    }
}
