namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Type of an order document. Several names stand for one type: callers name the purchase order, the transfer in and the transfer out in different ways.
    /// </summary>
    public enum PurchaseOrderType
    {
        /// <summary>Purchase order to a supplier.</summary>
        Purchase = 0,
        /// <summary>Same as Purchase.</summary>
        PurchaseOrder = Purchase,
        /// <summary>Same as Purchase.</summary>
        Order = Purchase,
        /// <summary>Same as Purchase.</summary>
        PO = Purchase,
        /// <summary>Same as Purchase.</summary>
        InventoryPO = Purchase,
        /// <summary>Same as Purchase.</summary>
        PoReceive = Purchase,
        /// <summary>Same as Purchase.</summary>
        New_Order = Purchase,
        /// <summary>Same as Purchase.</summary>
        SupplierOrder = Purchase,
        /// <summary>Same as Purchase.</summary>
        Standard = Purchase,
        /// <summary>Same as Purchase.</summary>
        Supplier = Purchase,
        /// <summary>Transfer in: goods received from another store.</summary>
        TransferIn = 1,
        /// <summary>Same as TransferIn.</summary>
        TrIn = TransferIn,
        /// <summary>Same as TransferIn.</summary>
        Transfer_In = TransferIn,
        /// <summary>Same as TransferIn.</summary>
        TransIn = TransferIn,
        /// <summary>Same as TransferIn.</summary>
        TransferInOrder = TransferIn,
        /// <summary>Same as TransferIn.</summary>
        TransferInPO = TransferIn,
        /// <summary>Same as TransferIn.</summary>
        TransferToInventory = TransferIn,
        /// <summary>Same as TransferIn.</summary>
        TransferInventory = TransferIn,
        /// <summary>Same as TransferIn.</summary>
        TRANSFER_LIST = TransferIn,
        /// <summary>Same as TransferIn.</summary>
        Receive = TransferIn,
        /// <summary>Transfer out: goods shipped to another store.</summary>
        TransferOut = 2,
        /// <summary>Same as TransferOut.</summary>
        TrOut = TransferOut,
        /// <summary>Same as TransferOut.</summary>
        Transfer_Out = TransferOut,
        /// <summary>Same as TransferOut.</summary>
        TransOut = TransferOut,
        /// <summary>Same as TransferOut.</summary>
        TransferOutPO = TransferOut,
        /// <summary>Same as TransferOut.</summary>
        TransferToLocation = TransferOut,
        /// <summary>Same as TransferOut.</summary>
        Transfer = TransferOut,
        /// <summary>Same as TransferOut.</summary>
        Initiate = TransferOut,
        /// <summary>Return of goods to the supplier.</summary>
        Return = 3,
        /// <summary>Same as Return.</summary>
        PurchaseReturnOut = Return,
        /// <summary>Order of lot-tracked matrix items.</summary>
        LotTrackingMatrixItem = 4,
        /// <summary>Stock transfer between locations.</summary>
        StockTransfer = 5,
        /// <summary>Transfer at the regular transfer price.</summary>
        RegularTransferPrice = 6,
        /// <summary>Purchase request worksheet.</summary>
        REQUEST = 7,
        /// <summary>Offline inventory invoice.</summary>
        Invoice = 8,
        /// <summary>Ticket.</summary>
        Ticket = 9,
        /// <summary>Write-off ticket.</summary>
        WriteOffTicket = 10,
        /// <summary>Buy back.</summary>
        BuyBack = 11,
        /// <summary>Credit memo.</summary>
        CreditMemo = 12,
        /// <summary>Warehouse document.</summary>
        Warehouse = 13,
        /// <summary>Recurring order.</summary>
        RecurringOrder = 14,
        /// <summary>Order created from a recurring order.</summary>
        AtRecurringOrder = 15
    }
}
