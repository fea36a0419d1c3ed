using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MELDADEX.Reports.Core.BO;

namespace MELDADEX.Reports.Core.Helper
{
    /// <summary>
    /// Captions of the custom fields ("Custom Text 1" ...), by field; a field whose caption is
    /// blank is not shown.
    /// </summary>
    public static class CustomCaptionHelper
    {
        private static readonly Dictionary<string, string> _supplier = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Captions of the supplier's custom fields.</summary>
        public static Dictionary<string, string> SupplierCustomCaptions
        {
            get
            {
                if (_supplier.Count == 0) Init();
                return _supplier;
            }
        }

        /// <summary>Gives each custom field that has no caption yet its plain name ("CustomText1" → "Custom Text 1").</summary>
        public static void Init()
        {
            foreach (string l_Field in CustomCaptionStyleSupplier.All)
                if (!_supplier.ContainsKey(l_Field))
                    _supplier[l_Field] = Regex.Replace(l_Field, "(?<=[a-z])(?=[A-Z0-9])", " ");
        }
    }
}
