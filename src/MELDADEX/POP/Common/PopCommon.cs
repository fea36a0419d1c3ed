using System;

namespace MELDADEX.POP.Common
{
    /// <summary>
    /// The program's shared helpers (the serial number form names it; it holds none of its own).
    /// </summary>
    public static class Common
    {
    }

    /// <summary>
    /// An open order whose cost of an item is revalued when the item's supplier cost changes.
    /// </summary>
    public class clsSuppUp
    {
        /// <summary>ID of the program's order.</summary>
        public int PoPOPID { get; set; }
        /// <summary>ID of the host's purchase order.</summary>
        public int PoRMSID { get; set; }
        /// <summary>Supplier of the order.</summary>
        public int PoSupplierId { get; set; }
        /// <summary>New cost of the item on the order.</summary>
        public decimal PoItemCost { get; set; }
    }

    /// <summary>Characters a user field accepts.</summary>
    public enum EnumFormat
    {
        enumAnyCharacter = 0,
        enumAlphaUppercase = 1,
        enumAlphaLowercase = 2,
        enumPositiveNumberDash = 3,
        enumAlphaPositiveNumberDash = 4,
        enumAlphaUppercasePositiveNumberDash = 5,
        enumAlphaLowercasePositiveNumberDash = 6
    }

    /// <summary>
    /// A numbering mask of a document type (table POP_Mask): the mask, separator, constants and
    /// the next number.
    /// </summary>
    public class Mask
    {
        /// <summary>Document type the mask numbers.</summary>
        public int Type { get; set; }
        /// <summary>The mask (positions of the constants and the number).</summary>
        public string MaskS { get; set; } = string.Empty;
        /// <summary>Separator between the parts.</summary>
        public string Seperator { get; set; } = string.Empty;
        public string Constant1 { get; set; } = string.Empty;
        public string Constant2 { get; set; } = string.Empty;
        public string Constant3 { get; set; } = string.Empty;
        /// <summary>The next number.</summary>
        public long StartNo { get; set; } = 1;
    }
}
