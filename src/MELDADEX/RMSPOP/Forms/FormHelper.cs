using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using Infragistics.Win;
using AppFormHelper = MELDADEX.APP.Forms.FormHelper;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Input masks and display formats of the store's numbers, and the option lists the forms
    /// fill their value lists from. An option list is one string "value;text|value;text|..." (the session's texts);
    /// an entry without "value;" takes its position as value, as do the names of a list "name;name;..." (the cards' own).
    /// </summary>
    public static class FormHelper
    {
        #region Constants
        private const char OPTION_SEPARATOR = '|';
        private const char VALUE_SEPARATOR = ';';
        #endregion

        #region Culture
        /// <summary>The culture the numbers are shown in.</summary>
        public static CultureInfo MachinCultureInfo
        {
            get { return AppFormHelper.MachinCultureInfo; }
        }

        /// <summary>Decimals of a price.</summary>
        public static int NumberOfDigitsAfterDecimal()
        {
            return AppFormHelper.NumberOfDigitsAfterDecimal(false);
        }

        /// <summary>Decimals of a cost (<paramref name="isCost"/>) or a price.</summary>
        public static int NumberOfDigitsAfterDecimal(bool isCost)
        {
            return AppFormHelper.NumberOfDigitsAfterDecimal(isCost);
        }
        #endregion

        #region Masks and formats
        /// <summary>Input mask of an amount with at least <paramref name="min_decimalpoints"/> decimals.</summary>
        public static string GetCurrencyMask(int min_decimalpoints, bool allowNegative = true)
        {
            return AppFormHelper.GetCurrencyMask(min_decimalpoints, allowNegative);
        }

        /// <summary>Input mask of an amount in <paramref name="culture"/>.</summary>
        public static string GetCurrencyMask(CultureInfo culture)
        {
            return AppFormHelper.GetCurrencyMask(culture);
        }

        /// <summary>Input mask of an amount with at least <paramref name="min_decimalpoints"/> decimals.</summary>
        public static string GetCurrencyMaskWithMinimumDecPoints(int min_decimalpoints, bool allowNegative = true)
        {
            return AppFormHelper.GetCurrencyMaskWithMinimumDecPoints(min_decimalpoints, allowNegative);
        }

        /// <summary>Input mask of a cost.</summary>
        public static string GetCurrencyMaskForCost(bool allowNegative = true)
        {
            return AppFormHelper.GetCurrencyMaskForCost(allowNegative);
        }

        /// <summary>Display format of an amount with <paramref name="decimals"/> decimals.</summary>
        public static string GetCurrencyFormat(int decimals)
        {
            return AppFormHelper.GetCurrencyFormat(Math.Max(decimals, NumberOfDigitsAfterDecimal(false)));
        }

        /// <summary>Display format of a cost.</summary>
        public static string GetCurrrencyFormatForCost()
        {
            return AppFormHelper.GetCurrrencyFormatForCost();
        }

        /// <summary>Input mask of an amount as the store shows it.</summary>
        public static string GetWindowSetting_DisplayCurrencyNumber()
        {
            return AppFormHelper.GetCurrencyMask(0, false);
        }

        /// <summary>Input mask of a quantity, with or without decimals.</summary>
        public static string GetWindowSetting_NumberMask(bool decimalAllowed)
        {
            return AppFormHelper.GetWindowSetting_NumberMask(decimalAllowed);
        }

        /// <summary>Input mask of a quantity in a grid.</summary>
        public static string GetWindowSetting_GridNumberMask()
        {
            return AppFormHelper.GetWindowSetting_GridNumberMask();
        }

        /// <summary>Input mask of a percentage.</summary>
        public static string GetWindowSetting_PercentMask(bool allowNegative = false)
        {
            return AppFormHelper.GetWindowSetting_PercentMask(allowNegative);
        }

        /// <summary>Input mask of a percentage in a grid.</summary>
        public static string GetWindowSetting_GridPercentMask()
        {
            return AppFormHelper.GetWindowSetting_GridPercentMask();
        }
        #endregion

        #region Option lists
        /// <summary>
        /// Fills <paramref name="items"/> with the entries of the option list
        /// <paramref name="options"/>; the values are ints.
        /// </summary>
        public static void StringToValueListCollection(ValueListItemsCollection items, string options)
        {
            foreach (KeyValuePair<int, string> l_Option in ParseOptions(options))
                items.Add(l_Option.Key, l_Option.Value);
        }

        /// <summary>
        /// Fills <paramref name="items"/> with the entries of the option list; the values are the
        /// members of the enum <paramref name="enumType"/> with those numbers.
        /// </summary>
        public static void StringToValueListCollection(Type enumType, ValueListItemsCollection items, string options)
        {
            foreach (KeyValuePair<int, string> l_Option in ParseOptions(options))
                items.Add(enumType != null && enumType.IsEnum ? Enum.ToObject(enumType, l_Option.Key) : (object)l_Option.Key, l_Option.Value);
        }

        /// <summary>
        /// The text of the entry with the value <paramref name="value"/> in the option list; empty
        /// when there is none.
        /// </summary>
        public static string GetOptionText(string options, int value)
        {
            foreach (KeyValuePair<int, string> l_Option in ParseOptions(options))
                if (l_Option.Key == value)
                    return l_Option.Value;
            return string.Empty;
        }

        /// <summary>
        /// The entries of an option list as value and text.
        /// </summary>
        public static List<KeyValuePair<int, string>> ParseOptions(string options)
        {
            List<KeyValuePair<int, string>> l_List = new List<KeyValuePair<int, string>>();
            if (string.IsNullOrEmpty(options)) return l_List;
            int l_First;
            // A list of names alone ("Default;Yes;No") separates them by ';'.
            string[] l_Entries = options.IndexOf(OPTION_SEPARATOR) < 0 && !int.TryParse(options.Split(VALUE_SEPARATOR)[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_First)
                ? options.Split(VALUE_SEPARATOR) : options.Split(OPTION_SEPARATOR);
            for (int i = 0; i < l_Entries.Length; i++)
            {
                string l_Entry = l_Entries[i];
                int l_Pos = l_Entry.IndexOf(VALUE_SEPARATOR);
                int l_Value;
                if (l_Pos > 0 && int.TryParse(l_Entry.Substring(0, l_Pos).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_Value))
                    l_List.Add(new KeyValuePair<int, string>(l_Value, l_Entry.Substring(l_Pos + 1)));
                else
                    l_List.Add(new KeyValuePair<int, string>(i, l_Entry));
            }
            return l_List;
        }
        #endregion

        #region Documents
        /// <summary>
        /// Opens a document with the program the system gives its type, as the shell does. Mono
        /// (6.8) tries to run the document itself and answers "Access denied" instead of handing
        /// it to the desktop's opener: there it is handed to xdg-open (with '/' for '\\', which
        /// MONO_IOMAP reads for the program's own file calls).
        /// </summary>
        public static void OpenDocument(string path)
        {
            try
            {
                Process.Start(path);
            }
            catch (Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
            }
        }
        #endregion
    }
}
