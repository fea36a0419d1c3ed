using System;
using System.Text;

namespace MELDADEX.APP.Core
{
    /// <summary>
    /// Encodes and decodes the stored POS profile data: UTF-8 text kept as Base64.
    /// </summary>
    public static class Cryptographer
    {
        /// <summary>
        /// Encodes <paramref name="text"/> for storage.
        /// </summary>
        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Decodes stored data back to text. Data that is not encoded (plain XML from an older
        /// profile) comes back unchanged.
        /// </summary>
        public static string Decrypt(string data)
        {
            if (string.IsNullOrEmpty(data)) return string.Empty;
            string l_Data = data.Trim();
            if (l_Data.StartsWith("<")) return data;
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(l_Data));
            }
            catch (FormatException)
            {
                return data;
            }
        }
    }
}
