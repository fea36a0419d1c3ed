namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Type of a receipt document: goods received, or goods shipped out.
    /// </summary>
    public enum ReceiptType
    {
        /// <summary>Goods received.</summary>
        Receipt = 0,
        /// <summary>Same as Receipt.</summary>
        Normal = Receipt,
        /// <summary>Same as Receipt.</summary>
        PurchaseReceipt = Receipt,
        /// <summary>Same as Receipt.</summary>
        Delivery = Receipt,
        /// <summary>Goods shipped out (transfer out or return).</summary>
        Shipment = 1,
        /// <summary>Same as Shipment.</summary>
        TransferReceipt = Shipment,
        /// <summary>Same as Shipment.</summary>
        Return = Shipment,
        /// <summary>Same as Shipment.</summary>
        PurchaseOrder = Shipment
    }
}
