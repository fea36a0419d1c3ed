namespace MELDADEX.RMSPOP.DB
{
    /// <summary>Which part of an item's GMROI and KPI data a viewer shows.</summary>
    public enum GMROIViewOption
    {
        /// <summary>Everything.</summary>
        All = 3,
        /// <summary>All key performance indicators.</summary>
        ALLKPI = 1,
        /// <summary>Key performance indicators.</summary>
        KPI = 2,
        /// <summary>Gross margin return on inventory (0: the order card's view combo selects it by 0).</summary>
        GMROI = 0,
        /// <summary>Ordering guidance.</summary>
        Ordering = 4,
        /// <summary>Order history.</summary>
        OrderHistory = 5,
        /// <summary>Sales history.</summary>
        SalesHistory = 6,
        /// <summary>Sales over time.</summary>
        SalesTimeHist = 7,
        /// <summary>Per item.</summary>
        Item = 8,
        /// <summary>Per store.</summary>
        PerStore = 9,
        /// <summary>The last 4 weeks.</summary>
        Last4Weeks = 10,
        /// <summary>The last 4 weeks of this year.</summary>
        Last4WeeksTY = 11,
        /// <summary>The last 8 weeks of this year.</summary>
        Last8WeeksTY = 12,
        /// <summary>The last 12 weeks of this year.</summary>
        Last12WeeksTY = 13,
        /// <summary>The last 52 weeks of this year.</summary>
        Last52WeeksTY = 14
    }

    /// <summary>Comparison of a grid column filter.</summary>
    public enum FilterComparisionOperator
    {
        /// <summary>Equal to the value.</summary>
        Equals = 0,
        /// <summary>Not equal to the value.</summary>
        NotEquals = 1,
        /// <summary>Greater than the value.</summary>
        GreaterThan = 2,
        /// <summary>Greater than or equal to the value.</summary>
        GreaterThanOrEqualTo = 3,
        /// <summary>Less than the value.</summary>
        LessThan = 4,
        /// <summary>Less than or equal to the value.</summary>
        LessThanOrEqualTo = 5,
        /// <summary>Matches the LIKE pattern.</summary>
        Like = 6
    }
}
