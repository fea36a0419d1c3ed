namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The number masks of the documents (POP_Mask.Type, the values the business layer numbers
    /// its documents with).
    /// </summary>
    public enum MaskOrderType
    {
        /// <summary>Purchase orders.</summary>
        PurchaseOrder = 0,
        /// <summary>Transfer-in orders.</summary>
        TransferIn = 1,
        /// <summary>Transfer-out orders.</summary>
        TransferOut = 2,
        /// <summary>Supplier invoices.</summary>
        Invoice = 3,
        /// <summary>Credit notes.</summary>
        CreditNote = 4,
        /// <summary>Invoices of bulk-buy suppliers.</summary>
        SupplierInvoice = 6,
        /// <summary>Credit invoices of customer accounts.</summary>
        ARCreditInvoice = 7
    }

    /// <summary>How a component is added to a matrix, lot or assembly.</summary>
    public enum RMSAddMatrixComponent
    {
        /// <summary>A new standard item.</summary>
        StanardItem = 0,
        /// <summary>A new item on the full item card.</summary>
        AdvancedItem = 1,
        /// <summary>An existing item.</summary>
        Component = 2,
        /// <summary>New items made by the wizard.</summary>
        Wizard = 3
    }

    /// <summary>
    /// Kinds of matrix the matrix lookup lists (ItemClass.ClassType): the basic matrices every
    /// supplier uses and those of one supplier.
    /// </summary>
    public enum rrMatrixType
    {
        /// <summary>A matrix of every supplier.</summary>
        Basic = 0,
        /// <summary>A matrix of one supplier.</summary>
        PerSupplier = 3
    }
}
