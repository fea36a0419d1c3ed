/*
 * Properties marked with this are left out of CsvSerializer's column list.
 */
using System;

namespace MELDADEX.POP.Helpers {
    public class CsvIgnoreAttribute : Attribute {
    }
}
