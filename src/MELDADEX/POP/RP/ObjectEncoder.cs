/*
 * Turns an object into one-line XML and back by reflection. Encode recurses through settable
 * members and list items, tagging each node with a type name from TypeName. Decode walks the same
 * elements, resolves the names with FindType and sets the members back. Both sides must therefore
 * agree on the element names Null, Value, Bytes, Object, List, P and Item.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace MELDADEX.POP.RP
{
    /// <summary>
    /// Turns an object into text that can be stored (a report's filters, a POS profile) and back:
    /// XML of its public read-write properties and fields, of the items of a list, and of the
    /// simple values they hold, each marked with its type.
    /// </summary>
    public static class ObjectEncoder
    {
        #region Public methods
        /// <summary>The object as text, or an empty string for null.</summary>
        public static string ToString(object value)
        {
            if (value == null) return string.Empty;
            return Encode(value).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>The object a text from ToString stands for, or null for an empty text.</summary>
        /// <param name="text">The stored text.</param>
        /// <param name="type">Type of the object.</param>
        public static object Parse(string text, Type type)
        {
            if (string.IsNullOrEmpty(text)) return null;
            object l_Value = Decode(XElement.Parse(text));
            // A decoded null passes for any type, and a null type skips the check; any other
            // mismatch throws here rather than at the caller's cast.
            if (type != null && l_Value != null && !type.IsInstanceOfType(l_Value))
                throw new InvalidCastException(string.Format("The stored object is a {0}, not a {1}.", l_Value.GetType().Name, type.Name));
            return l_Value;
        }
        #endregion

        #region Encoding
        /// <summary>
        /// Each type here is written as a single Value element of invariant text, so Decode's Value
        /// case must be able to read every one of them back.
        /// </summary>
        private static bool IsSimple(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(Guid) || type == typeof(TimeSpan) || type == typeof(DBNull);
        }

        /// <summary>
        /// Types of this assembly or the core library are written by full name, which FindType
        /// resolves; others keep their assembly-qualified name so Type.GetType can load them.
        /// </summary>
        private static string TypeName(Type type)
        {
            return type.Assembly == typeof(ObjectEncoder).Assembly || type.Assembly == typeof(object).Assembly
                ? type.FullName : type.AssemblyQualifiedName;
        }

        private static XElement Encode(object value)
        {
            if (value == null) return new XElement("Null");
            Type l_Type = value.GetType();
            // Tested before the list check because string is IEnumerable. Invariant culture writes
            // a decimal 1.5 as 1.5 in every culture.
            if (IsSimple(l_Type))
                return new XElement("Value", new XAttribute("Type", TypeName(l_Type)), Convert.ToString(value, CultureInfo.InvariantCulture));
            // byte[] is IEnumerable too; caught here, it becomes one Base64 text rather than one
            // Item per byte.
            if (value is byte[])
                return new XElement("Bytes", Convert.ToBase64String((byte[])value));

            XElement l_Element = new XElement(value is IEnumerable ? "List" : "Object", new XAttribute("Type", TypeName(l_Type)));
            // Only members Decode can set back are written: readable properties with a public
            // setter and no index parameters.
            foreach (PropertyInfo l_Prop in l_Type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetSetMethod() != null))
                l_Element.Add(new XElement("P", new XAttribute("Name", l_Prop.Name), Encode(l_Prop.GetValue(value, null))));
            // Readonly fields are skipped because Decode could not assign them.
            foreach (FieldInfo l_Field in l_Type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.IsInitOnly))
                l_Element.Add(new XElement("P", new XAttribute("Name", l_Field.Name), Encode(l_Field.GetValue(value))));
            // A list keeps both its members and its items, and a null item still holds its place
            // as a Null element.
            if (value is IEnumerable)
                foreach (object l_Item in (IEnumerable)value)
                    l_Element.Add(new XElement("Item", Encode(l_Item)));
            return l_Element;
        }
        #endregion

        #region Decoding
        private static Type FindType(string name)
        {
            // An unqualified name that Type.GetType does not find is tried in this assembly; an
            // unknown name throws FormatException.
            Type l_Type = Type.GetType(name) ?? typeof(ObjectEncoder).Assembly.GetType(name);
            if (l_Type == null) throw new FormatException("Unknown type in stored object: " + name);
            return l_Type;
        }

        private static object Decode(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "Null":
                    return null;
                case "Bytes":
                    return Convert.FromBase64String(element.Value);
                case "Value":
                    Type l_Simple = FindType((string)element.Attribute("Type"));
                    if (l_Simple == typeof(DBNull)) return DBNull.Value;
                    // Enums come back from their name text. Guid and TimeSpan have their own
                    // parsers because Convert.ChangeType cannot produce them.
                    if (l_Simple.IsEnum) return Enum.Parse(l_Simple, element.Value);
                    if (l_Simple == typeof(Guid)) return new Guid(element.Value);
                    if (l_Simple == typeof(TimeSpan)) return TimeSpan.Parse(element.Value, CultureInfo.InvariantCulture);
                    return Convert.ChangeType(element.Value, l_Simple, CultureInfo.InvariantCulture);
            }

            Type l_Type = FindType((string)element.Attribute("Type"));
            // The true argument allows a non-public parameterless constructor; a class without any
            // parameterless constructor throws here.
            object l_Value = Activator.CreateInstance(l_Type, true);
            foreach (XElement l_Part in element.Elements("P"))
            {
                string l_Name = (string)l_Part.Attribute("Name");
                // Each P holds one child, the encoded value. A name that matches no public
                // property or field is skipped, so such text still loads.
                object l_Member = Decode(l_Part.Elements().First());
                PropertyInfo l_Prop = l_Type.GetProperty(l_Name, BindingFlags.Public | BindingFlags.Instance);
                if (l_Prop != null && l_Prop.CanWrite) l_Prop.SetValue(l_Value, l_Member, null);
                else
                {
                    FieldInfo l_Field = l_Type.GetField(l_Name, BindingFlags.Public | BindingFlags.Instance);
                    if (l_Field != null) l_Field.SetValue(l_Value, l_Member);
                }
            }
            if (element.Name.LocalName == "List")
            {
                // Items are added in stored order through the first public one-argument Add, after
                // the members have been set.
                MethodInfo l_Add = l_Type.GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1);
                if (l_Add == null) throw new FormatException("The stored list cannot be rebuilt: " + l_Type.Name);
                foreach (XElement l_Item in element.Elements("Item"))
                    l_Add.Invoke(l_Value, new[] { Decode(l_Item.Elements().First()) });
            }
            return l_Value;
        }
        #endregion
    }
}
