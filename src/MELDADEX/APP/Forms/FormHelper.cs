using System;
using System.Globalization;
using System.Text;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Input masks and display formats for numbers, amounts and percentages, built from the
    /// machine's regional settings. Masks use the editors' syntax: 'n' is a digit, '-' allows a
    /// sign, '{LOC}' makes the separators follow the current culture.
    /// </summary>
    public static class FormHelper
    {
        #region Constants
        /// <summary>Number of integer digits a mask allows.</summary>
        private const int INTEGER_DIGITS = 9;
        /// <summary>Decimals of a cost, which carries more precision than a price.</summary>
        private const int COST_DECIMALS = 4;
        /// <summary>Decimals of a percentage.</summary>
        private const int PERCENT_DECIMALS = 2;
        #endregion

        #region Culture
        /// <summary>
        /// The machine's regional settings.
        /// </summary>
        public static CultureInfo MachinCultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }

        /// <summary>
        /// Decimals of an amount in the current culture; a cost gets at least four.
        /// </summary>
        public static int NumberOfDigitsAfterDecimal(bool isCost)
        {
            int l_Digits = MachinCultureInfo.NumberFormat.CurrencyDecimalDigits;
            return isCost ? Math.Max(l_Digits, COST_DECIMALS) : l_Digits;
        }
        #endregion

        #region Masks
        /// <summary>
        /// Builds a mask with <paramref name="decimals"/> decimals, grouped thousands and an
        /// optional sign.
        /// </summary>
        private static string BuildMask(int decimals, bool allowNegative, bool grouped)
        {
            StringBuilder l_Mask = new StringBuilder("{LOC}");
            if (allowNegative) l_Mask.Append('-');
            for (int i = INTEGER_DIGITS; i > 0; i--)
            {
                l_Mask.Append('n');
                if (grouped && i > 1 && (i - 1) % 3 == 0) l_Mask.Append(',');
            }
            if (decimals > 0)
            {
                l_Mask.Append('.');
                l_Mask.Append('n', decimals);
            }
            return l_Mask.ToString();
        }

        /// <summary>
        /// Mask for an amount with the culture's currency decimals, but at least
        /// <paramref name="min_decimalpoints"/>.
        /// </summary>
        public static string GetCurrencyMask(int min_decimalpoints, bool allowNegative = true)
        {
            int l_Decimals = Math.Max(min_decimalpoints, MachinCultureInfo.NumberFormat.CurrencyDecimalDigits);
            return BuildMask(l_Decimals, allowNegative, true);
        }

        /// <summary>
        /// Mask for an amount with the currency decimals of <paramref name="culture"/>.
        /// </summary>
        public static string GetCurrencyMask(CultureInfo culture)
        {
            return BuildMask((culture ?? MachinCultureInfo).NumberFormat.CurrencyDecimalDigits, true, true);
        }

        /// <summary>
        /// Mask for an amount with at least <paramref name="min_decimalpoints"/> decimals.
        /// </summary>
        public static string GetCurrencyMaskWithMinimumDecPoints(int min_decimalpoints, bool allowNegative = true)
        {
            return GetCurrencyMask(min_decimalpoints, allowNegative);
        }

        /// <summary>
        /// Mask for a cost (at least four decimals).
        /// </summary>
        public static string GetCurrencyMaskForCost(bool allowNegative = true)
        {
            return BuildMask(NumberOfDigitsAfterDecimal(true), allowNegative, true);
        }

        /// <summary>
        /// Mask for a number with <paramref name="decimals"/> decimals.
        /// </summary>
        public static string GetDoubleMask(int decimals, bool allowNegative)
        {
            return BuildMask(decimals, allowNegative, true);
        }

        /// <summary>
        /// Mask for a quantity: with the culture's decimals when <paramref name="decimalAllowed"/>,
        /// else whole numbers.
        /// </summary>
        public static string GetWindowSetting_NumberMask(bool decimalAllowed)
        {
            return BuildMask(decimalAllowed ? MachinCultureInfo.NumberFormat.NumberDecimalDigits : 0, true, true);
        }

        /// <summary>
        /// Mask for a quantity in a grid cell. The grids take it as the column's display format, so
        /// it is one: up to the culture's decimals (a whole number shows none).
        /// </summary>
        public static string GetWindowSetting_GridNumberMask()
        {
            return "#,##0." + new string('#', MachinCultureInfo.NumberFormat.NumberDecimalDigits);
        }

        /// <summary>
        /// Mask for a percentage (0 to 100 with two decimals); a sign only when
        /// <paramref name="allowNegative"/>.
        /// </summary>
        public static string GetWindowSetting_PercentMask(bool allowNegative = false)
        {
            return (allowNegative ? "{LOC}-nnn." : "{LOC}nnn.") + new string('n', PERCENT_DECIMALS);
        }

        /// <summary>
        /// Mask for a percentage in a grid cell; a display format like the grid number mask, with up
        /// to two decimals.
        /// </summary>
        public static string GetWindowSetting_GridPercentMask()
        {
            return "#,##0." + new string('#', PERCENT_DECIMALS);
        }
        #endregion

        #region Formats
        /// <summary>
        /// Display format for an amount with <paramref name="decimals"/> decimals, at least the
        /// currency's.
        /// </summary>
        public static string GetCurrencyFormat(int decimals)
        {
            return GetDoubleFormat(Math.Max(decimals, NumberOfDigitsAfterDecimal(false)));
        }

        /// <summary>
        /// Display format for a cost.
        /// </summary>
        public static string GetCurrrencyFormatForCost()
        {
            return GetCurrencyFormat(NumberOfDigitsAfterDecimal(true));
        }

        /// <summary>
        /// Display format for a number with <paramref name="decimals"/> decimals.
        /// </summary>
        public static string GetDoubleFormat(int decimals)
        {
            return decimals > 0 ? "#,##0." + new string('0', decimals) : "#,##0";
        }

        /// <summary>
        /// Display format for a whole number, with or without thousands separators.
        /// </summary>
        public static string GetIntegerFormat(bool grouped)
        {
            return grouped ? "#,##0" : "0";
        }
        #endregion
    }
}
