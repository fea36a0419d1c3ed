using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace MELDADEX.POP.RP
{
    /// <summary>
    /// Turns an object into text that can be stored (a report's filters, a POS profile) and back:
    /// a serializable object as Base64 of its binary form, any other as XML.
    /// </summary>
    public static class ObjectEncoder
    {
        /// <summary>The object as text, or an empty string for null.</summary>
        public static string ToString(object value)
        {
            if (value == null) return string.Empty;
            using (MemoryStream l_Stream = new MemoryStream())
            {
                if (value.GetType().IsSerializable)
                {
                    new BinaryFormatter().Serialize(l_Stream, value);
                    return Convert.ToBase64String(l_Stream.ToArray());
                }
                using (StringWriter l_Writer = new StringWriter())
                {
                    new XmlSerializer(value.GetType()).Serialize(l_Writer, value);
                    return l_Writer.ToString();
                }
            }
        }

        /// <summary>The object a text from ToString stands for, or null for an empty text.</summary>
        /// <param name="text">The stored text.</param>
        /// <param name="type">Type of the object.</param>
        public static object Parse(string text, Type type)
        {
            if (string.IsNullOrEmpty(text)) return null;
            string l_Text = text.Trim();
            if (l_Text.StartsWith("<"))
            {
                using (StringReader l_Reader = new StringReader(l_Text))
                {
                    return new XmlSerializer(type).Deserialize(l_Reader);
                }
            }
            using (MemoryStream l_Stream = new MemoryStream(Convert.FromBase64String(l_Text)))
            {
                object l_Value = new BinaryFormatter().Deserialize(l_Stream);
                if (type != null && l_Value != null && !type.IsInstanceOfType(l_Value))
                    throw new InvalidCastException(string.Format("The stored object is a {0}, not a {1}.", l_Value.GetType().Name, type.Name));
                return l_Value;
            }
        }
    }
}
