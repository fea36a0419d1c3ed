using System;

namespace MELDADEX.POP.PhoneCharge
{
    /// <summary>Kinds of roles of the program's users (the privilege type the role list takes).</summary>
    public static class RolesType
    {
        /// <summary>Roles of the back-office managers.</summary>
        public const int Manager = 0;
        /// <summary>Roles of the cashiers at the registers.</summary>
        public const int POS = 1;
    }

    /// <summary>
    /// Raised when the store database lacks what the phone-charge set-up needs.
    /// </summary>
    public class InvalidDatabaseException : Exception
    {
        public InvalidDatabaseException() : base("The store database is not valid for this function.") { }
    }

    /// <summary>
    /// Finds the table and column that fill the choices of a report column: a column drilled
    /// down to a "Table.Column" field takes its choices from that field.
    /// </summary>
    public static class FillableColumnValuesHolder
    {
        /// <summary>
        /// The table (Item1) and column (Item2) whose values fill the column's choices; null when
        /// the column has none.
        /// </summary>
        public static Tuple<string, string> GetFillableTableAndColumnName(object column)
        {
            if (column == null)
                return null;
            var prop = column.GetType().GetProperty("DrillDownFieldName");
            string field = prop == null ? null : prop.GetValue(column) as string;
            if (string.IsNullOrWhiteSpace(field) || field.IndexOf('.') <= 0)
                return null;
            int dot = field.IndexOf('.');
            return Tuple.Create(field.Substring(0, dot), field.Substring(dot + 1));
        }
    }
}
