using System;
using Infragistics.Win;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Fills value lists from arrays of texts.
    /// </summary>
    public static class FormOptionText
    {
        /// <summary>
        /// Adds one item per text: its value is the text itself when <paramref name="textAsValue"/>,
        /// else its position counted from <paramref name="firstValue"/>.
        /// </summary>
        public static void ArrayToValueListCollection(ValueListItemsCollection items, string[] texts, bool textAsValue, int firstValue = 0)
        {
            ArrayToValueListCollection(null, items, texts, textAsValue, firstValue);
        }

        /// <summary>
        /// Adds one item per text; with <paramref name="enumType"/> each text is the name of a
        /// member of that enum and the member is the value.
        /// </summary>
        public static void ArrayToValueListCollection(Type enumType, ValueListItemsCollection items, string[] texts, bool textAsValue, int firstValue = 0)
        {
            if (items == null || texts == null) return;
            for (int i = 0; i < texts.Length; i++)
            {
                string l_Text = texts[i] ?? string.Empty;
                object l_Value;
                if (enumType != null && enumType.IsEnum)
                    l_Value = Enum.Parse(enumType, l_Text);
                else if (textAsValue)
                    l_Value = l_Text;
                else
                    l_Value = firstValue + i;
                items.Add(l_Value, l_Text);
            }
        }
    }
}
