using System;
using System.Windows.Forms;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// How an order document is opened: plain editing, read only, or for entering a delivery.
    /// </summary>
    public enum boOrderEditMode
    {
        Normal = 0,
        View = 1,
        boOrderDelivery_Edit = 2
    }

    /// <summary>
    /// What a post or status change of an order does with its lines.
    /// </summary>
    public enum boOrderPostMode
    {
        /// <summary>Status change only.</summary>
        Normal = 0,
        /// <summary>Receive every open quantity and close the order.</summary>
        Complete = 1,
        /// <summary>Set the quantity to post of every line to its open quantity.</summary>
        boDelivery_Post = 2,
        /// <summary>Post the entered quantities to post as a receipt (or shipment).</summary>
        boTransferPost_Normal = 3
    }

    /// <summary>
    /// How landed costs (charges) of a delivery are spread over its item lines.
    /// </summary>
    public enum CostDistributionMethod
    {
        NotSet = 0,
        Manual = 1,
        ByQuantity = 2,
        ByValue = 3
    }

    /// <summary>
    /// Kinds of supplier promotion a line can carry.
    /// </summary>
    public enum HOPSupplierPromoType
    {
        None = 0,
        POrderLine = 1
    }

    /// <summary>
    /// The tax systems of the store, as the store's TaxSystem value holds them.
    /// </summary>
    public static class TaxSystemEnum
    {
        public const short SalesTax = 0;
        public const short Vat = 1;
        public const short Gst = 2;
    }

    /// <summary>
    /// The configuration fields that hold the supplier tax codes, as the store's TaxField value
    /// holds them.
    /// </summary>
    public static class TaxFieldEnum
    {
        public const int TaxCodeSupplier1 = 1;
        public const int TaxCodeSupplier2 = 2;
        public const int TaxCodeSupplier3 = 3;
        public const int TaxCodeSupplier4 = 4;
    }

    /// <summary>
    /// Options shared by the document collections.
    /// </summary>
    public static class Quantifiers
    {
        /// <summary>
        /// Which fields a new line takes over from the current one.
        /// </summary>
        public enum RecordInitOption
        {
            None = 0,
            Description = 1
        }
    }

    /// <summary>
    /// Handles a business object's request for confirmation.
    /// </summary>
    public delegate void ConfirmActionEventHandler(object sender, boConfirmActionEventArgs e);

    /// <summary>
    /// Raised by a document when it needs the user to confirm an action; the handler sets
    /// <see cref="Result"/>.
    /// </summary>
    public class boConfirmActionEventArgs : EventArgs
    {
        private readonly string _number;
        private readonly string _message;
        private readonly MessageBoxButtons _buttons;
        private readonly MessageBoxIcon _icon;
        private readonly MessageBoxDefaultButton _defaultButton;

        /// <summary>
        /// Creates the question with its message number (e.g. "W001") and text.
        /// </summary>
        public boConfirmActionEventArgs(string number, string message, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DialogResult result)
        {
            _number = number ?? string.Empty;
            _message = message;
            _buttons = buttons;
            _icon = icon;
            _defaultButton = defaultButton;
            Result = result;
        }

        /// <summary>Number of the message, e.g. "W001".</summary>
        public string Number { get { return _number; } }
        /// <summary>The question text.</summary>
        public string Message { get { return _message; } }
        /// <summary>The buttons to offer.</summary>
        public MessageBoxButtons Buttons { get { return _buttons; } }
        /// <summary>The icon to show.</summary>
        public MessageBoxIcon Icon { get { return _icon; } }
        /// <summary>The default button.</summary>
        public MessageBoxDefaultButton DefaultButton { get { return _defaultButton; } }
        /// <summary>The answer; the default answer when nobody handles the event.</summary>
        public DialogResult Result { get; set; }
    }
}

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// Messages of the business rules that the resources do not hold.
    /// </summary>
    internal static class boText
    {
        public const string MSG_NO_RECORD = "No document is loaded.";
        public const string MSG_SUPPLIER_REQUIRED = "A supplier must be selected.";
        public const string MSG_NO_ORDER_LINES = "The document has no lines.";
        public const string MSG_NEGATIVE_QUANTITY = "A line has a negative quantity.";
        public const string MSG_LINE_RECEIVED = "A line that has been received cannot be deleted.";
        public const string MSG_ORDER_NOT_OPEN = "The order's status does not allow this action.";
        public const string MSG_ORDER_DELIVERED = "The order has deliveries and cannot be reopened.";
        public const string MSG_DUPLICATE_ORDER_NUMBER = "An order with this number already exists.";
        public const string MSG_ORDER_NOT_RELEASED = "Only a released or shipped order can be received.";
        public const string MSG_NOTHING_TO_POST = "No quantity to receive has been entered.";
        public const string MSG_OVER_RECEIVED = "The quantity to receive exceeds the open quantity of a line.";
        public const string MSG_INVOICE_POSTED = "The invoice is already posted.";
        public const string MSG_INVOICE_OVER_RECEIPT = "An invoice line exceeds the quantity received and not yet invoiced.";
        public const string MSG_INVOICE_AMOUNT = "The supplier's invoice amount differs from the invoice total.";
        public const string MSG_ITEM_NOT_ON_ORDER = "The item is not on the order.";
        public const string MSG_SERIAL_EMPTY = "The serial number is empty.";
        public const string MSG_SERIAL_DUPLICATE = "The serial number is already used.";
        public const string MSG_SERIAL_MISSING = "A serialized line needs one serial number for each unit it receives.";
        public const string MSG_NO_ITEM = "The item does not exist.";
        public const string MSG_RECEIPT_INVOICED = "The receipt has been invoiced.";
    }
}
