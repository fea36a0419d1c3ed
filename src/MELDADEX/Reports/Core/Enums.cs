namespace MELDADEX.Reports.Core
{
    /// <summary>Type of the values of a report column.</summary>
    public enum ColumnDataType
    {
        /// <summary>Text.</summary>
        String = 0,
        /// <summary>Unicode text.</summary>
        UnicodeString = 1,
        /// <summary>Long text.</summary>
        Memo = 2,
        /// <summary>Whole number.</summary>
        Integer = 3,
        /// <summary>Number.</summary>
        Number = 4,
        /// <summary>Floating point number.</summary>
        Float = 5,
        /// <summary>Amount of money.</summary>
        Currency = 6,
        /// <summary>Date.</summary>
        Date = 7,
        /// <summary>Date and time.</summary>
        DateTime = 8,
        /// <summary>Time of day.</summary>
        Time = 9,
        /// <summary>Yes or no.</summary>
        Boolean = 10,
        /// <summary>One of a list of values.</summary>
        Discrete = 11
    }

    /// <summary>Comparison of a report filter.</summary>
    public enum FilterOperator
    {
        /// <summary>Equal to the low limit.</summary>
        Equal = 0,
        /// <summary>Exactly the low limit.</summary>
        IsExactly = 1,
        /// <summary>Not the low limit.</summary>
        IsNot = 2,
        /// <summary>Between the limits.</summary>
        IsBetween = 3,
        /// <summary>Outside the limits.</summary>
        IsNotBetween = 4,
        /// <summary>Less than the low limit.</summary>
        IsLessThan = 5,
        /// <summary>More than the low limit.</summary>
        IsMoreThan = 6,
        /// <summary>At most the low limit.</summary>
        IsExactlyOrLessThan = 7,
        /// <summary>At least the low limit.</summary>
        IsExactlyOrMoreThan = 8,
        /// <summary>Contains the low limit.</summary>
        IsInTheRangeOf = 9,
        /// <summary>Does not contain the low limit.</summary>
        IsNotInTheRangeOf = 10,
        /// <summary>Has a value.</summary>
        IsNotNull = 11
    }

    /// <summary>How a filter joins the one before it.</summary>
    public enum FilterConnectorEnum
    {
        /// <summary>First filter.</summary>
        None = 0,
        /// <summary>Both must hold.</summary>
        And = 1,
        /// <summary>Either may hold.</summary>
        Or = 2
    }
}
