using System;
using System.Collections.Generic;
using System.Globalization;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// The option lists the program shows for its coded columns (order status, entry type ...).
    /// A list is one string of "value;text" pairs separated by '|', as the data layer keeps its
    /// own lists, the values being those of the matching enum ("0;Open|1;Released|2;Complete"). <see cref="this[string]"/> gives a
    /// whole list by its table key (TBL_...), <see cref="this[string, object]"/> the text of one
    /// value by the list's short name (order_status ...).
    /// </summary>
    public class AppTexts
    {
        #region Fields
        private static readonly Dictionary<string, string> _lists = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "TBL_ACCOUNT_TYPE", "0;Stock|1;Non Stock|2;Stock Adj.|3;AdministrationExpenses" },
            { "TBL_INVOICE_DOCTYPE_OPTION2", "0;Invoice|1;Credit Note" },
            { "TBL_INVOICE_STATUS_OPTION2", "0;New|1;Posted" },
            { "TBL_ORDERENTRY_ENTRYTYPE_OPTION", "0;Unassigned|1;Comment|2;Item|3;Charge|4;Matrix|5;Free Item" },
            { "TBL_ORDERENTRY_ENTRYTYPE_OPTION2", "0;Unassigned|1;Comment|2;Item|3;Charge|4;Matrix|5;Free Item" },
            { "TBL_ORDER_DELSTATUS_OPTION", "0;Open|1;Partial|2;Complete" },
            { "TBL_ORDER_DOCSOURCE_OPTION", "0;POP|1;RMS|2;Supplier B2B" },
            { "TBL_ORDER_SOURCE", "0;POP|1;RMS|2;Supplier B2B" },
            { "TBL_ORDER_DOCTYPE_OPTION", "0;Purchase Order|1;Transfer In|2;Transfer Out|3;Return" },
            { "TBL_ORDER_INVDSCMODE_OPTION", "0;Percentage|1;Amount" },
            { "TBL_ORDER_INVSTATUS_OPTION", "0;Not Invoiced|1;Partly Invoiced|2;Invoiced" },
            { "TBL_ORDER_LOCTYPE_OPTION", "0;Store|1;Customer|2;Free Location|3;Registry" },
            { "TBL_ORDER_LOCTYPE_OPTION2", "0;Store|1;Customer|2;Free Location|3;Registry" },
            { "TBL_ORDER_STATUS_OPTION", "0;Open|1;Released|2;Complete|3;Shipped|4;Void" },
            { "TBL_RECEIPT_DOCTYPE_OPTION2", "0;Receipt|1;Shipment" },
            { "TBL_RECEIPT_STATUS_OPTION", "0;Open|1;Closed" },
            { "TBL_REQWKSH_ACTIONTYPE2", "0;None|1;Order|2;Transfer" },
            { "TBL_SUPPLDISC_ENTRYTYPE_OPTION", "1;Item|2;Department|5;Category" },
            { "TBL_SUPPLDISC_ENTRYTYPE_OPTION2", "0;None|1;Item|2;Department|5;Category" }
        };

        private static readonly Dictionary<string, string> _shortNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "invoice_doctype", "TBL_INVOICE_DOCTYPE_OPTION2" },
            { "invoice_status", "TBL_INVOICE_STATUS_OPTION2" },
            { "order_loctype", "TBL_ORDER_LOCTYPE_OPTION" },
            { "order_status", "TBL_ORDER_STATUS_OPTION" },
            { "orderentry_entrytype", "TBL_ORDERENTRY_ENTRYTYPE_OPTION" },
            { "reqwksh_action", "TBL_REQWKSH_ACTIONTYPE2" }
        };
        #endregion

        #region Indexers
        /// <summary>
        /// The option list stored under <paramref name="key"/>; empty for an unknown key.
        /// </summary>
        public string this[string key]
        {
            get
            {
                string l_List;
                return key != null && _lists.TryGetValue(key, out l_List) ? l_List : string.Empty;
            }
        }

        /// <summary>
        /// The text of <paramref name="value"/> in the list named <paramref name="name"/> (a short
        /// name or a table key); the value itself when the list has no such entry.
        /// </summary>
        public string this[string name, object value]
        {
            get
            {
                string l_Key;
                if (name == null) return string.Empty;
                if (!_shortNames.TryGetValue(name, out l_Key)) l_Key = name;
                int l_Value = value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
                string l_Text;
                return ParseOptions(this[l_Key]).TryGetValue(l_Value, out l_Text) ? l_Text : l_Value.ToString(CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The values and texts of an option list, in list order.
        /// </summary>
        public static Dictionary<int, string> ParseOptions(string list)
        {
            Dictionary<int, string> l_Options = new Dictionary<int, string>();
            if (string.IsNullOrEmpty(list)) return l_Options;
            int l_Next = 0;
            foreach (string l_Part in list.Split('|'))
            {
                if (l_Part.Length == 0) continue;
                int l_Pos = l_Part.IndexOf(';');
                int l_Value;
                if (l_Pos > 0 && int.TryParse(l_Part.Substring(0, l_Pos), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_Value))
                    l_Options[l_Value] = l_Part.Substring(l_Pos + 1);
                else
                {
                    l_Value = l_Next;
                    l_Options[l_Value] = l_Part;
                }
                l_Next = l_Value + 1;
            }
            return l_Options;
        }
        #endregion
    }
}
