namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// The program's order settings of the store (Store Configuration, Order tab): how orders
    /// are numbered, sorted, released and shown, and the report templates of each document.
    /// </summary>
    public class ConfigApp
    {
        /// <summary>
        /// The settings of a new store: entries sorted ascending by the first sort choice, ten
        /// matrix columns, everything else off.
        /// </summary>
        public ConfigApp()
        {
            Ascending = true;
            MatixLayoutCol = 10;
            PathPurchaseOrder = string.Empty;
            PathTransferIn = string.Empty;
            PathTransferOut = string.Empty;
            PathInvoice = string.Empty;
            PathCreditNote = string.Empty;
        }

        #region Orders
        /// <summary>Place the order (set its date placed) when it is released.</summary>
        public bool PlaceOrderOnRelease { get; set; }
        /// <summary>Position of the sort choice for the entries of printed orders.</summary>
        public int SortEntries { get; set; }
        /// <summary>Sort the entries ascending (else descending).</summary>
        public bool Ascending { get; set; }
        /// <summary>Do not allow transfer-out orders to be shipped.</summary>
        public bool BlockShippingTO { get; set; }
        /// <summary>Order numbers cannot be edited.</summary>
        public bool DisableOrderNumberEditing { get; set; }
        /// <summary>Do not allow purchase orders.</summary>
        public bool BlockPurchaseOrder { get; set; }
        /// <summary>A purchase order cannot be changed once shipped.</summary>
        public bool DoNotAllowChangePOWhenShipped { get; set; }
        /// <summary>Hide costs on purchase orders.</summary>
        public bool HideCostInformationOnPO { get; set; }
        /// <summary>Hide costs on transfer-in orders.</summary>
        public bool HideCostInformationOnTI { get; set; }
        /// <summary>Hide costs on transfer-out orders.</summary>
        public bool HideCostInformationOnTO { get; set; }
        /// <summary>Show the advanced POP panel at start.</summary>
        public bool IsEnableAdvPOP { get; set; }
        #endregion

        #region Items
        /// <summary>Reorder the children of matrix items.</summary>
        public bool ItemChildReorder { get; set; }
        /// <summary>Reorder the components of kits.</summary>
        public bool ItemKitReorder { get; set; }
        /// <summary>Check the master pack quantity when ordering.</summary>
        public bool ItemCheckMPQ { get; set; }
        #endregion

        #region Matrix layout
        /// <summary>Number of columns of the matrix entry grid.</summary>
        public int MatixLayoutCol { get; set; }
        /// <summary>Layout of two-dimension matrices (0: dimension 1 in rows).</summary>
        public int MatixLayout2 { get; set; }
        /// <summary>Layout of three-dimension matrices.</summary>
        public int MatixLayout3 { get; set; }
        /// <summary>Hide the header of the matrix entry grid.</summary>
        public bool HideMatrixHeader { get; set; }
        #endregion

        #region Report templates
        /// <summary>Template of purchase orders.</summary>
        public string PathPurchaseOrder { get; set; }
        /// <summary>Template of transfer-in orders.</summary>
        public string PathTransferIn { get; set; }
        /// <summary>Template of transfer-out orders.</summary>
        public string PathTransferOut { get; set; }
        /// <summary>Template of invoices.</summary>
        public string PathInvoice { get; set; }
        /// <summary>Template of credit notes.</summary>
        public string PathCreditNote { get; set; }
        #endregion
    }
}
