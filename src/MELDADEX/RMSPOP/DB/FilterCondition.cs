/*
 * Holds one grid-filter condition (a column, a comparison and a value, fixed at construction) and
 * tests cell values against it. MeetsCriteria turns every comparison except Like into a single
 * ordering number, then maps the operator onto the sign of that number.
 */
using System;
using System.Collections;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// A condition a grid column's filter applies to the grid's rows: the column, a comparison and
    /// a value.
    /// </summary>
    public class FilterCondition
    {
        /// <summary>A condition on the grid column.</summary>
        public FilterCondition(object column, FilterComparisionOperator comparisionOperator, object compareValue)
        {
            Column = column;
            ComparisionOperator = comparisionOperator;
            CompareValue = compareValue;
        }

        /// <summary>The grid column.</summary>
        public object Column { get; private set; }

        /// <summary>The comparison.</summary>
        public FilterComparisionOperator ComparisionOperator { get; private set; }

        /// <summary>The value compared with.</summary>
        public object CompareValue { get; private set; }

        /// <summary>True when the cell value passes the condition.</summary>
        public bool MeetsCriteria(object value)
        {
            // Like skips the ordering entirely. Both sides become strings and are matched with the
            // Visual Basic Like operator using text comparison, so letter case is ignored.
            if (ComparisionOperator == FilterComparisionOperator.Like)
                return Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(Convert.ToString(value), Convert.ToString(CompareValue), Microsoft.VisualBasic.CompareMethod.Text);
            int l_Cmp;
            // Null and DBNull rank below every other value and equal each other. For a null cell
            // against 5 the result is 0 - 1 = -1, so LessThan passes; two nulls give 0.
            if (value == null || value == DBNull.Value || CompareValue == null || CompareValue == DBNull.Value)
                l_Cmp = (value == null || value == DBNull.Value ? 0 : 1) - (CompareValue == null || CompareValue == DBNull.Value ? 0 : 1);
            else
            {
                double a, b;
                // When both sides parse as doubles they compare as numbers, so "10" is greater
                // than "9". Otherwise they compare as invariant strings, where "10" sorts before
                // "9".
                if (double.TryParse(Convert.ToString(value), out a) && double.TryParse(Convert.ToString(CompareValue), out b))
                    l_Cmp = a.CompareTo(b);
                else
                    l_Cmp = Comparer.DefaultInvariant.Compare(Convert.ToString(value), Convert.ToString(CompareValue));
            }
            // Any operator not listed here, Equals included, falls to the default and tests for
            // equality.
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.NotEquals: return l_Cmp != 0;
                case FilterComparisionOperator.GreaterThan: return l_Cmp > 0;
                case FilterComparisionOperator.GreaterThanOrEqualTo: return l_Cmp >= 0;
                case FilterComparisionOperator.LessThan: return l_Cmp < 0;
                case FilterComparisionOperator.LessThanOrEqualTo: return l_Cmp <= 0;
                default: return l_Cmp == 0;
            }
        }
    }
}
