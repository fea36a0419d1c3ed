/*
 * Defines an attribute, usable only on properties and nested in an otherwise empty class, that
 * carries one name string set by its constructor.
 */
using System;

namespace MELDADEX.POP.Models.ImportExport
{
    public class HeaderContentAttribute
    {
        [AttributeUsage(AttributeTargets.Property)]
        public class HeaderContent : Attribute
        {
            public string Name { get; set; }
            
            public HeaderContent(string name)
            {
                this.Name = name;
            }
        }
    }
}
