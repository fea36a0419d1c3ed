namespace MELDADEX.Reports.Core
{
    /// <summary>A filter of a report definition: a field, a comparison and its limits.</summary>
    public class Filter
    {
        /// <summary>Field the filter is on ("Table.Field" or a column title).</summary>
        public string FieldName { get; set; }

        /// <summary>How it joins the filter before it.</summary>
        public FilterConnectorEnum FilterConnector { get; set; }

        /// <summary>The comparison.</summary>
        public FilterOperator FilterOperator { get; set; }

        /// <summary>True to negate the comparison.</summary>
        public bool FilterNegated { get; set; }

        /// <summary>Low limit (the value of one-value comparisons), as text.</summary>
        public string FilterLoLimit { get; set; }

        /// <summary>High limit, as text.</summary>
        public string FilterHiLimit { get; set; }
    }
}
