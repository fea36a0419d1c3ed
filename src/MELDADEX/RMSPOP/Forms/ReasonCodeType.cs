namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Kind of a reason code (ReasonCode.Type) a reason code lookup offers.
    /// </summary>
    public enum ReasonCodeType
    {
        /// <summary>Reasons for an inventory adjustment of an invoice.</summary>
        INVENTORY_INVOICE_ADJUSTMENT = 4,
        /// <summary>Reasons for an inventory adjustment of an item.</summary>
        ExtendedIventory = 4
    }
}
