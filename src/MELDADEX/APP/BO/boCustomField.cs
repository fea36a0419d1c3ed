using System.Collections.Generic;

namespace MELDADEX.APP.BO
{
    /// <summary>
    /// The user-defined fields of the store configuration: a caption per field number.
    /// </summary>
    public class boCustomField
    {
        private readonly Dictionary<int, string> _captions = new Dictionary<int, string>();

        /// <summary>
        /// Caption of the user-defined field <paramref name="number"/>; empty when not set.
        /// </summary>
        public string this[int number]
        {
            get
            {
                string l_Caption;
                return _captions.TryGetValue(number, out l_Caption) ? l_Caption : string.Empty;
            }
            set { _captions[number] = value ?? string.Empty; }
        }
    }
}
