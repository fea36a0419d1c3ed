/// <summary>
/// The POP enum type.
/// </summary>
namespace MELDADEX.POP.Enums
{
    /// <summary>
    /// The status of import item
    /// </summary>
    public enum OrderImportStatus
    {
        /// <summary>
        /// The item details not included in master data.
        /// </summary>
        NotExist = -1,

        /// <summary>
        /// The file format error happen while parsing the fields
        /// </summary>
        ParsingFieldError = -2,

        /// <summary>
        /// The item details not under supplier.
        /// </summary>
        NotBelongToSelectedSupplier = -3,

        /// <summary>
        /// The item details under do not order list.
        /// </summary>
        DoNotOrder = -4,

        /// <summary>
        /// The items details under entry-level not matched level parameter.
        /// </summary>
        EntryNotMatchOrder = -5,
    }
}
