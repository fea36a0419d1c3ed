using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Helpers of the import dialogs: reading CSV and Excel files into rows of text, converting a
    /// cell's text to a column's type, and counting the digit positions of a number format.
    /// </summary>
    public static class CommonHelper
    {
        #region CSV
        /// <summary>
        /// The rows of a CSV file, each as its cells' text. Cells may be quoted ("a, b"), with ""
        /// for a quote inside; the separator is a comma, or a semicolon when the first line holds
        /// more semicolons than commas.
        /// </summary>
        public static List<List<string>> ReadCsvContent(string filePath)
        {
            List<List<string>> l_Rows = new List<List<string>>();
            string l_Text = File.ReadAllText(filePath, Encoding.UTF8);
            if (l_Text.Length == 0)
                return l_Rows;
            int l_FirstEnd = l_Text.IndexOf('\n');
            string l_First = l_FirstEnd < 0 ? l_Text : l_Text.Substring(0, l_FirstEnd);
            char l_Sep = Count(l_First, ';') > Count(l_First, ',') ? ';' : ',';

            List<string> l_Cells = new List<string>();
            StringBuilder l_Cell = new StringBuilder();
            bool l_Quoted = false;
            for (int i = 0; i < l_Text.Length; i++)
            {
                char c = l_Text[i];
                if (l_Quoted)
                {
                    if (c == '"')
                    {
                        if (i + 1 < l_Text.Length && l_Text[i + 1] == '"')
                        {
                            l_Cell.Append('"');
                            i++;
                        }
                        else
                            l_Quoted = false;
                    }
                    else
                        l_Cell.Append(c);
                }
                else if (c == '"')
                    l_Quoted = true;
                else if (c == l_Sep)
                {
                    l_Cells.Add(l_Cell.ToString());
                    l_Cell.Clear();
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < l_Text.Length && l_Text[i + 1] == '\n')
                        i++;
                    l_Cells.Add(l_Cell.ToString());
                    l_Cell.Clear();
                    l_Rows.Add(new List<string>(l_Cells));
                    l_Cells.Clear();
                }
                else
                    l_Cell.Append(c);
            }
            if (l_Cell.Length > 0 || l_Cells.Count > 0)
            {
                l_Cells.Add(l_Cell.ToString());
                l_Rows.Add(new List<string>(l_Cells));
            }
            return l_Rows;
        }

        private static int Count(string text, char c)
        {
            int n = 0;
            foreach (char x in text)
                if (x == c) n++;
            return n;
        }
        #endregion

        #region Excel
        /// <summary>
        /// The rows of the first worksheet of an Excel workbook (.xlsx), each as its cells' text.
        /// </summary>
        public static List<List<string>> ReadExcelContent(string filePath)
        {
            return XlsxReader.ReadFirstSheet(filePath);
        }
        #endregion

        #region Conversion
        /// <summary>
        /// Converts the text of a cell to the column's type. False when the text is not a value of
        /// that type; the result then stays as it was.
        /// </summary>
        public static bool AdjustExcelCellValue<T>(Type type, object value, ref T result)
        {
            if (type == null)
                return false;
            string l_Text = Convert.ToString(value, CultureInfo.CurrentCulture)?.Trim() ?? string.Empty;
            object l_Value = null;
            Type l_Type = Nullable.GetUnderlyingType(type) ?? type;
            if (l_Type == typeof(string))
                l_Value = l_Text;
            else if (l_Text.Length == 0)
                return false;
            else if (l_Type == typeof(int) || l_Type == typeof(short) || l_Type == typeof(long) || l_Type == typeof(byte))
            {
                double d;
                if (!TryDouble(l_Text, out d) || d != Math.Floor(d))
                    return false;
                try
                {
                    l_Value = Convert.ChangeType(d, l_Type, CultureInfo.InvariantCulture);
                }
                catch (OverflowException)
                {
                    return false;
                }
            }
            else if (l_Type == typeof(double) || l_Type == typeof(float) || l_Type == typeof(decimal))
            {
                double d;
                if (!TryDouble(l_Text, out d))
                    return false;
                l_Value = Convert.ChangeType(d, l_Type, CultureInfo.InvariantCulture);
            }
            else if (l_Type == typeof(bool))
            {
                string t = l_Text.ToLowerInvariant();
                if (t == "1" || t == "true" || t == "yes" || t == "y")
                    l_Value = true;
                else if (t == "0" || t == "false" || t == "no" || t == "n")
                    l_Value = false;
                else
                    return false;
            }
            else if (l_Type == typeof(DateTime))
            {
                DateTime dt;
                double oa;
                if (DateTime.TryParse(l_Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
                    || DateTime.TryParse(l_Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    l_Value = dt;
                else if (TryDouble(l_Text, out oa) && oa > 0 && oa < 2958466)
                    l_Value = DateTime.FromOADate(oa);
                else
                    return false;
            }
            else
            {
                try
                {
                    l_Value = Convert.ChangeType(l_Text, l_Type, CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            if (!(l_Value is T) && typeof(T) != typeof(object))
            {
                try
                {
                    l_Value = Convert.ChangeType(l_Value, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            result = (T)l_Value;
            return true;
        }

        private static bool TryDouble(string text, out double value)
        {
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value)
                || double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
        }
        #endregion

        #region Number format
        /// <summary>
        /// How many digit positions the format ends with: the length of the run of the symbol at
        /// the right end of the text ("ITEM-####" with "#" gives 4); 0 when it does not end with
        /// the symbol.
        /// </summary>
        public static int GetNumberSubStringFromRight(string symbol, string text)
        {
            if (string.IsNullOrEmpty(symbol) || string.IsNullOrEmpty(text))
                return 0;
            int l_Count = 0;
            int i = text.Length;
            while (i - symbol.Length >= 0 && string.CompareOrdinal(text, i - symbol.Length, symbol, 0, symbol.Length) == 0)
            {
                l_Count++;
                i -= symbol.Length;
            }
            return l_Count;
        }
        #endregion
    }
}
