using System;
using System.Collections.Generic;
using System.Reflection;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// The data layer's texts by key: option lists of the host's coded columns ("value;text" pairs
    /// separated by '|') and messages with {0} placeholders. A key it does not hold is looked up
    /// among the program's UI strings, and else comes back as the key itself.
    /// </summary>
    public class rrText
    {
        #region Variables
        private const string RESOURCE_TYPE = "MELDADEX.APP.Resources.AppResource";
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "TXT_NEW", "<New>" },
            { "ERR_CONCURRENCY", "The record was changed by another user. Reload it and try again." },
            { "MSG_NOT_BLANK", "{0} must not be blank." },
            { "MSG_VAL_DUPLICATE", "This value already exists." },
            { "TBL_ITEM_ITEMTYPE_OPTION", "0;Standard|1;Serialized|2;Matrix|3;Kit|4;Lot Matrix|5;Gift Card|6;Weighed|7;Non-inventory|8;Assembly|9;Voucher|11;Class|12;Combo|13;Movie|14;Open Tare|15;Preset Tare|16;Percent of Sales|17;Gasoline" },
            { "TBL_ITEM_ITEMTYPE_OPTION2", "0; |1;S/N|2;M|3;K|4;LM|5;GC|6;W|7;NI|8;A|9;V|11;C|12;CB|13;MV|14;OT|15;PT|16;PS|17;G" },
            { "TBL_MATRIX_CLASSTYPE_OPTION", "0;Matrix|1;Assembly|2;Lot Matrix" },
            { "TBL_MATRIX_CLASSTYPE_OPTION2", "0;M|1;A|2;LM" }
        };
        #endregion

        #region Property
        /// <summary>The text of the key, formatted with the arguments when any are given.</summary>
        public string this[string key, params object[] args]
        {
            get
            {
                string l_Text = Find(key);
                if (args == null || args.Length == 0)
                    return l_Text;
                try
                {
                    return string.Format(l_Text, args);
                }
                catch (FormatException)
                {
                    return l_Text;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>True when the key has a text of its own (not the key itself).</summary>
        public bool Contains(string key)
        {
            return !string.IsNullOrEmpty(key) && Find(key) != key;
        }

        private string Find(string key)
        {
            if (string.IsNullOrEmpty(key))
                return string.Empty;
            string l_Text;
            if (_texts.TryGetValue(key, out l_Text))
                return l_Text;
            Type l_Res = Assembly.GetExecutingAssembly().GetType(RESOURCE_TYPE, false);
            if (l_Res != null)
            {
                PropertyInfo l_Prop = l_Res.GetProperty(key, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                if (l_Prop != null && l_Prop.PropertyType == typeof(string))
                {
                    string l_Value = l_Prop.GetValue(null, null) as string;
                    if (!string.IsNullOrEmpty(l_Value))
                        return l_Value;
                }
            }
            return key;
        }
        #endregion
    }
}
