namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// The query of a list: its column list with the FROM clause ("A.ID, A.Code FROM X A"), the
    /// joins added after it, a fixed filter text and the tables it relates (for refreshes).
    /// rrTableView turns it into the SELECT the list runs.
    /// </summary>
    public class rrQuery
    {
        /// <summary>A query with its column list and FROM clause.</summary>
        public rrQuery(string select)
        {
            Select = select;
        }

        /// <summary>Column list and FROM clause (without SELECT).</summary>
        public string Select { get; set; }

        /// <summary>JOIN clauses added after the FROM clause.</summary>
        public string Join { get; set; }

        /// <summary>Fixed SQL predicate every load applies.</summary>
        public string Filters { get; set; }

        /// <summary>Tables the list shows rows of, separated by ';' (the alias first).</summary>
        public string Related { get; set; }

        /// <summary>The column list and FROM clause with the joins.</summary>
        public override string ToString()
        {
            return (Select ?? string.Empty) + (string.IsNullOrEmpty(Join) ? string.Empty : " " + Join);
        }
    }
}
