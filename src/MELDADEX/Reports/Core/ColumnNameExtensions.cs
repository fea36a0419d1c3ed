using System.Text.RegularExpressions;

namespace MELDADEX.Reports.Core
{
    /// <summary>
    /// Names of grid report columns in SQL: a title or a "Table.Field" name made into a plain
    /// column name (letters, digits and '_'), the name the report's query gives the column.
    /// </summary>
    public static class ColumnNameExtensions
    {
        /// <summary>The column name of a title: "Item Lookup Code" → "Item_Lookup_Code".</summary>
        public static string ToFormattedSqlColumnTitle(this string title)
        {
            return Regex.Replace((title ?? string.Empty).Trim(), "[^A-Za-z0-9_]", "_");
        }

        /// <summary>The column name of a field: "[Item].[Description]" → "Item_Description".</summary>
        public static string ToSqlColumnNamedFormat(this string fieldName)
        {
            return ToFormattedSqlColumnTitle((fieldName ?? string.Empty).Replace("[", string.Empty).Replace("]", string.Empty));
        }
    }
}
