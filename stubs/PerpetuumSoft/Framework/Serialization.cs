// Stand-in written for this program: saving and loading report templates
// (PerpetuumSoft.Framework.Serialization). The engine and its file format are not present; a
// template is kept in this program's own XML form: one element per object named by its type,
// its simple properties as attributes, its collections as child elements and a picture's image
// as base64 PNG.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Framework.Serialization
{
    /// <summary>
    /// Writes a report document to a file and reads it back.
    /// </summary>
    public static class XSerializationManager
    {
        #region Variable declarations
        private const string RootName = "ReportTemplate";
        private const string FormatVersion = "1";
        private static readonly Dictionary<string, Type> _types = typeof(XSerializationManager).Assembly.GetTypes()
            .Where(t => !t.IsAbstract && t.IsPublic && (t.Namespace == "PerpetuumSoft.Reporting.DOM" || t.Namespace == "PerpetuumSoft.Reporting.Data") && t.GetConstructor(Type.EmptyTypes) != null)
            .ToDictionary(t => t.Name, t => t);
        #endregion

        #region Public methods
        /// <summary>Writes the document to the file, replacing it.</summary>
        public static void Write(Document document, string fileName)
        {
            if (document == null) throw new ArgumentNullException(nameof(document));
            if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException(nameof(fileName));
            XDocument l_Xml = new XDocument(new XElement(RootName, new XAttribute("Version", FormatVersion), ToElement(document)));
            l_Xml.Save(fileName);
        }

        /// <summary>Reads a document written by Write.</summary>
        public static Document Read(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException(nameof(fileName));
            XDocument l_Xml = XDocument.Load(fileName);
            XElement l_Root = l_Xml.Root;
            if (l_Root == null || l_Root.Name.LocalName != RootName)
                throw new InvalidDataException(string.Format("\"{0}\" is not a report template.", fileName));
            XElement l_DocumentElement = l_Root.Element(typeof(Document).Name);
            if (l_DocumentElement == null)
                throw new InvalidDataException(string.Format("\"{0}\" holds no report document.", fileName));
            Document l_Document = new Document();
            Fill(l_Document, l_DocumentElement);
            return l_Document;
        }
        #endregion

        #region Writing
        private static XElement ToElement(object value)
        {
            XElement l_Element = new XElement(value.GetType().Name);
            foreach (PropertyInfo l_Property in SerializedProperties(value.GetType()))
            {
                object l_Value = l_Property.GetValue(value, null);
                if (l_Value == null) continue;
                if (IsCollection(l_Property.PropertyType))
                {
                    IList l_List = (IList)l_Value;
                    if (l_List.Count == 0) continue;
                    XElement l_Items = new XElement(l_Property.Name);
                    foreach (object l_Item in l_List) l_Items.Add(ToElement(l_Item));
                    l_Element.Add(l_Items);
                }
                else if (l_Property.CanWrite)
                {
                    l_Element.SetAttributeValue(l_Property.Name, ToText(l_Value));
                }
            }
            if (value is Picture l_Picture && l_Picture.Image != null)
            {
                using (MemoryStream l_Stream = new MemoryStream())
                {
                    l_Picture.Image.Save(l_Stream, ImageFormat.Png);
                    l_Element.Add(new XElement("Image", Convert.ToBase64String(l_Stream.ToArray())));
                }
            }
            return l_Element;
        }

        private static string ToText(object value)
        {
            switch (value)
            {
                case string l_String: return l_String;
                case Vector l_Vector: return l_Vector.ToString();
                case Margins l_Margins: return l_Margins.ToString();
                case Color l_Color: return l_Color.IsEmpty ? string.Empty : l_Color.ToArgb().ToString("X8", CultureInfo.InvariantCulture);
                case Type l_Type: return l_Type.AssemblyQualifiedName;
                default: return TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
            }
        }
        #endregion

        #region Reading
        private static void Fill(object target, XElement element)
        {
            foreach (PropertyInfo l_Property in SerializedProperties(target.GetType()))
            {
                if (IsCollection(l_Property.PropertyType))
                {
                    XElement l_Items = element.Element(l_Property.Name);
                    if (l_Items == null) continue;
                    IList l_List = (IList)l_Property.GetValue(target, null);
                    foreach (XElement l_ItemElement in l_Items.Elements())
                    {
                        if (!_types.TryGetValue(l_ItemElement.Name.LocalName, out Type l_Type))
                            throw new InvalidDataException(string.Format("Unknown report object \"{0}\".", l_ItemElement.Name.LocalName));
                        object l_Item = Activator.CreateInstance(l_Type);
                        Fill(l_Item, l_ItemElement);
                        l_List.Add(l_Item);
                    }
                }
                else if (l_Property.CanWrite)
                {
                    XAttribute l_Attribute = element.Attribute(l_Property.Name);
                    if (l_Attribute == null) continue;
                    l_Property.SetValue(target, FromText(l_Attribute.Value, l_Property.PropertyType), null);
                }
            }
            if (target is Picture l_Picture)
            {
                XElement l_Image = element.Element("Image");
                if (l_Image != null && l_Image.Value.Length > 0)
                    l_Picture.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(l_Image.Value)));
            }
        }

        private static object FromText(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type == typeof(Vector)) return Vector.Parse(text);
            if (type == typeof(Margins)) return Margins.Parse(text);
            if (type == typeof(Color)) return text.Length == 0 ? Color.Empty : Color.FromArgb(int.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            if (type == typeof(Type)) return Type.GetType(text, false);
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }
        #endregion

        #region Helpers
        private static IEnumerable<PropertyInfo> SerializedProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<XmlIgnoreAttribute>() == null && (p.CanWrite || IsCollection(p.PropertyType)));
        }

        private static bool IsCollection(Type type)
        {
            return typeof(IList).IsAssignableFrom(type) && type != typeof(string);
        }
        #endregion
    }
}
