namespace MELDADEX.RMSPOP.DB.ExtMethods
{
    /// <summary>How a grid report sums up a column.</summary>
    public enum ColumnGroupMethod
    {
        /// <summary>No summary.</summary>
        None = 0,
        /// <summary>Sum of the values.</summary>
        Sum = 1,
        /// <summary>Average of the values.</summary>
        Average = 2,
        /// <summary>Number of values.</summary>
        Count = 3,
        /// <summary>Smallest value.</summary>
        Minimum = 4,
        /// <summary>Largest value.</summary>
        Maximum = 5
    }
}
