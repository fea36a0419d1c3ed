/*
 * Registers the filterable lists. Define creates each list through Table with a list name, a
 * source and a key column, adds its columns with a name, a caption and an rrTableColumnType, and
 * at the end attaches the OPT_ option strings to coded integer columns. Several lists share one
 * source and differ only in name or in the columns they expose. Each is defined on its own, so a
 * change to one does not carry over to its twins. A column can only be filtered in a list that
 * adds it here.
 */
namespace MELDADEX.RMSPOP.DB
{
    public partial class TableSchema
    {
        #region Options
        /// <summary>Item types, by value.</summary>
        public const string OPT_ITEM_TYPE = "0;Standard|1;Serialized|2;Matrix|3;Kit|4;Lot Matrix|5;Gasoline|6;Weighed|7;Non-inventory|8;Assembly|9;Voucher|10;Lot|11;Class|12;Combo|13;Movie|14;Open Tare|15;Preset Tare|16;Percent of Sales";
        /// <summary>Order types, by value.</summary>
        public const string OPT_ORDER_TYPE = "0;Purchase Order|1;Transfer In|2;Transfer Out|3;Return|4;Lot Matrix|5;Stock Transfer|6;Transfer at Regular Price|7;Request|8;Invoice|9;Ticket|10;Write-off Ticket|11;Buy Back|12;Credit Memo|13;Warehouse|14;Recurring Order|15;At Recurring Order";
        /// <summary>Order statuses, by value; the last entry captions the history.</summary>
        public const string OPT_ORDER_STATUS = "0;Open|1;Released|2;Complete|3;Shipped|4;Void|5;History";
        /// <summary>Receipt types, by value.</summary>
        public const string OPT_RECEIPT_TYPE = "0;Receipt|1;Shipment";
        /// <summary>Invoice types, by value.</summary>
        public const string OPT_INVOICE_TYPE = "0;Invoice|1;Credit Note";
        /// <summary>Invoice statuses, by value.</summary>
        public const string OPT_INVOICE_STATUS = "0;New|1;Posted";
        /// <summary>Matrix class types, by value.</summary>
        public const string OPT_CLASS_TYPE = "0;Matrix|1;Assembly|2;Lot Matrix";
        #endregion

        /// <summary>
        /// The definitions: each list's source table, key and filter columns. Columns of the main
        /// table are read on its alias A; the others name the joined table they come from.
        /// </summary>
        private void Define()
        {
            // The full item list, keyed on ID. ItemList, ItemForLabelWizard and advitemupdwzd read
            // the same Item source but carry only subsets, so a column added here is not offered
            // by them until it is added to each.
            rrTable tItem = Table("Item", "Item", "ID");
            tItem.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tItem.AddColumn(new rrTableColumn("ItemLookupCode", "Item Lookup Code", rrTableColumnType.rrStringType));
            tItem.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tItem.AddColumn(new rrTableColumn("ItemType", "Item Type", rrTableColumnType.Integer));
            // DepartmentID, CategoryID and SupplierID keep their ID names but drop ID from their
            // captions. They are integer filters on the numbers, not on names or codes.
            tItem.AddColumn(new rrTableColumn("DepartmentID", "Department", rrTableColumnType.Integer));
            tItem.AddColumn(new rrTableColumn("CategoryID", "Category", rrTableColumnType.Integer));
            tItem.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer));
            tItem.AddColumn(new rrTableColumn("Price", "Price", rrTableColumnType.ptNegative));
            tItem.AddColumn(new rrTableColumn("Cost", "Cost", rrTableColumnType.ptNegative));
            tItem.AddColumn(new rrTableColumn("Quantity", "Quantity on Hand", rrTableColumnType.ptNegative));
            tItem.AddColumn(new rrTableColumn("ReorderPoint", "Reorder Point", rrTableColumnType.ptNegative));
            tItem.AddColumn(new rrTableColumn("RestockLevel", "Restock Level", rrTableColumnType.ptNegative));
            tItem.AddColumn(new rrTableColumn("BinLocation", "Bin Location", rrTableColumnType.rrStringType));
            tItem.AddColumn(new rrTableColumn("SubDescription1", "Sub Description 1", rrTableColumnType.rrStringType));
            tItem.AddColumn(new rrTableColumn("SubDescription2", "Sub Description 2", rrTableColumnType.rrStringType));
            tItem.AddColumn(new rrTableColumn("SubDescription3", "Sub Description 3", rrTableColumnType.rrStringType));
            tItem.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));
            tItem.AddColumn(new rrTableColumn("DoNotOrder", "Do Not Order", rrTableColumnType.Boolean));
            // The date columns of items and documents are typed rrDateType, unlike the
            // rrDateTimeType of time-stamped lists such as batches, item movement and the time
            // clock.
            tItem.AddColumn(new rrTableColumn("DateCreated", "Date Created", rrTableColumnType.rrDateType));
            tItem.AddColumn(new rrTableColumn("LastSold", "Last Sold", rrTableColumnType.rrDateType));
            tItem.AddColumn(new rrTableColumn("LastReceived", "Last Received", rrTableColumnType.rrDateType));

            // This list is keyed on ItemID rather than ID. Its ItemID column reads the item's own
            // ID on alias A, so the key and a filter on ItemID both resolve to Item.ID.
            rrTable tItemList = Table("ItemList", "Item", "ItemID");
            tItemList.AddColumn(new rrTableColumn("ItemID", "Item ID", rrTableColumnType.Integer, "A", "ID", 0, null));
            tItemList.AddColumn(new rrTableColumn("ItemLookupCode", "Item Lookup Code", rrTableColumnType.rrStringType));
            tItemList.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tItemList.AddColumn(new rrTableColumn("ItemType", "Item Type", rrTableColumnType.Integer));
            tItemList.AddColumn(new rrTableColumn("DepartmentID", "Department", rrTableColumnType.Integer));
            tItemList.AddColumn(new rrTableColumn("CategoryID", "Category", rrTableColumnType.Integer));
            tItemList.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer));
            tItemList.AddColumn(new rrTableColumn("Price", "Price", rrTableColumnType.ptNegative));
            tItemList.AddColumn(new rrTableColumn("Cost", "Cost", rrTableColumnType.ptNegative));
            tItemList.AddColumn(new rrTableColumn("Quantity", "Quantity on Hand", rrTableColumnType.ptNegative));
            tItemList.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));
            tItemList.AddColumn(new rrTableColumn("DoNotOrder", "Do Not Order", rrTableColumnType.Boolean));

            // Same source and key as Item, but it offers only identity, grouping, price and
            // quantity columns. Cost, reorder figures and the Inactive and DoNotOrder flags cannot
            // be filtered here.
            rrTable tItemForLabelWizard = Table("ItemForLabelWizard", "Item", "ID");
            tItemForLabelWizard.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tItemForLabelWizard.AddColumn(new rrTableColumn("ItemLookupCode", "Item Lookup Code", rrTableColumnType.rrStringType));
            tItemForLabelWizard.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tItemForLabelWizard.AddColumn(new rrTableColumn("ItemType", "Item Type", rrTableColumnType.Integer));
            tItemForLabelWizard.AddColumn(new rrTableColumn("DepartmentID", "Department", rrTableColumnType.Integer));
            tItemForLabelWizard.AddColumn(new rrTableColumn("CategoryID", "Category", rrTableColumnType.Integer));
            tItemForLabelWizard.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer));
            tItemForLabelWizard.AddColumn(new rrTableColumn("Price", "Price", rrTableColumnType.ptNegative));
            tItemForLabelWizard.AddColumn(new rrTableColumn("Quantity", "Quantity on Hand", rrTableColumnType.ptNegative));

            // Has the columns of ItemList except DoNotOrder, and is keyed on ID directly. Its
            // ItemType still receives the item type options at the end of Define.
            rrTable tadvitemupdwzd = Table("advitemupdwzd", "Item", "ID");
            tadvitemupdwzd.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tadvitemupdwzd.AddColumn(new rrTableColumn("ItemLookupCode", "Item Lookup Code", rrTableColumnType.rrStringType));
            tadvitemupdwzd.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tadvitemupdwzd.AddColumn(new rrTableColumn("ItemType", "Item Type", rrTableColumnType.Integer));
            tadvitemupdwzd.AddColumn(new rrTableColumn("DepartmentID", "Department", rrTableColumnType.Integer));
            tadvitemupdwzd.AddColumn(new rrTableColumn("CategoryID", "Category", rrTableColumnType.Integer));
            tadvitemupdwzd.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer));
            tadvitemupdwzd.AddColumn(new rrTableColumn("Price", "Price", rrTableColumnType.ptNegative));
            tadvitemupdwzd.AddColumn(new rrTableColumn("Cost", "Cost", rrTableColumnType.ptNegative));
            tadvitemupdwzd.AddColumn(new rrTableColumn("Quantity", "Quantity on Hand", rrTableColumnType.ptNegative));
            tadvitemupdwzd.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));

            // Every column except Inactive comes from Supplier itself. Inactive has an empty alias
            // and the expression POA_Supplier.Inactive, so it is taken from that joined table.
            rrTable tSupplier = Table("Supplier", "Supplier", "ID");
            tSupplier.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tSupplier.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("SupplierName", "Supplier Name", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("ContactName", "Contact", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("City", "City", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("State", "State", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("Zip", "Zip", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("Country", "Country", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("PhoneNumber", "Phone", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("EmailAddress", "E-mail", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("AccountNumber", "Account Number", rrTableColumnType.rrStringType));
            tSupplier.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean, string.Empty, "POA_Supplier.Inactive", 0, null));

            // Supplier-item links, listed as SupplierItem but read from SupplierList. ItemID and
            // SupplierID are plain integers, so filters on them compare IDs, not lookup codes or
            // names.
            rrTable tSupplierItem = Table("SupplierItem", "SupplierList", "ID");
            tSupplierItem.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tSupplierItem.AddColumn(new rrTableColumn("ItemID", "Item", rrTableColumnType.Integer));
            tSupplierItem.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer));
            tSupplierItem.AddColumn(new rrTableColumn("ReorderNumber", "Reorder Number", rrTableColumnType.rrStringType));
            tSupplierItem.AddColumn(new rrTableColumn("MinimumOrder", "Minimum Order", rrTableColumnType.ptNegative));
            tSupplierItem.AddColumn(new rrTableColumn("MasterPackQuantity", "Master Pack", rrTableColumnType.ptNegative));
            tSupplierItem.AddColumn(new rrTableColumn("TaxRate", "Tax Rate", rrTableColumnType.ptNegative));
            tSupplierItem.AddColumn(new rrTableColumn("Cost", "Cost", rrTableColumnType.ptNegative));

            // Orders from POD_Order. SupplierID filters by number, while the Supplier column reads
            // Supplier.Code from the joined supplier table so the list can also be filtered by the
            // code text.
            rrTable tOrder = Table("Order", "POD_Order", "ID");
            tOrder.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tOrder.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.rrStringType));
            tOrder.AddColumn(new rrTableColumn("Status", "Status", rrTableColumnType.Integer));
            // DelStatus and InvStatus stay plain integers; of the order columns, only DocType and
            // Status receive option lists at the end of Define.
            tOrder.AddColumn(new rrTableColumn("DelStatus", "Delivery Status", rrTableColumnType.Integer));
            tOrder.AddColumn(new rrTableColumn("InvStatus", "Invoice Status", rrTableColumnType.Integer));
            tOrder.AddColumn(new rrTableColumn("DocType", "Type", rrTableColumnType.Integer));
            tOrder.AddColumn(new rrTableColumn("DocSource", "Source", rrTableColumnType.Integer));
            tOrder.AddColumn(new rrTableColumn("SupplierID", "Supplier ID", rrTableColumnType.Integer));
            tOrder.AddColumn(new rrTableColumn("Supplier", "Supplier", rrTableColumnType.rrStringType, string.Empty, "Supplier.Code", 0, null));
            tOrder.AddColumn(new rrTableColumn("PurchaserID", "Purchaser", rrTableColumnType.Integer));
            tOrder.AddColumn(new rrTableColumn("SupplierDocNo", "Supplier Doc. No.", rrTableColumnType.rrStringType));
            tOrder.AddColumn(new rrTableColumn("DatePlaced", "Date Placed", rrTableColumnType.rrDateType));
            tOrder.AddColumn(new rrTableColumn("OrderDate", "Order Date", rrTableColumnType.rrDateType));
            tOrder.AddColumn(new rrTableColumn("RequiredDate", "Required Date", rrTableColumnType.rrDateType));
            tOrder.AddColumn(new rrTableColumn("Reference", "Reference", rrTableColumnType.rrStringType));
            tOrder.AddColumn(new rrTableColumn("LocationType", "Location Type", rrTableColumnType.Integer));
            tOrder.AddColumn(new rrTableColumn("LocationID", "Location", rrTableColumnType.Integer));

            // Receipt headers from POD_Receipt, with the same Supplier.Code column as orders.
            // DocType is coded with OPT_RECEIPT_TYPE below; Status stays a plain integer.
            rrTable tReceipt = Table("Receipt", "POD_Receipt", "ID");
            tReceipt.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tReceipt.AddColumn(new rrTableColumn("OrderID", "Order", rrTableColumnType.Integer));
            tReceipt.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.rrStringType));
            tReceipt.AddColumn(new rrTableColumn("Status", "Status", rrTableColumnType.Integer));
            tReceipt.AddColumn(new rrTableColumn("DocType", "Type", rrTableColumnType.Integer));
            tReceipt.AddColumn(new rrTableColumn("SupplierID", "Supplier ID", rrTableColumnType.Integer));
            tReceipt.AddColumn(new rrTableColumn("Supplier", "Supplier", rrTableColumnType.rrStringType, string.Empty, "Supplier.Code", 0, null));
            tReceipt.AddColumn(new rrTableColumn("PurchaserID", "Purchaser", rrTableColumnType.Integer));
            tReceipt.AddColumn(new rrTableColumn("SupplierDelNo", "Supplier Delivery No.", rrTableColumnType.rrStringType));
            tReceipt.AddColumn(new rrTableColumn("SupplierDelDate", "Supplier Delivery Date", rrTableColumnType.rrDateType));
            tReceipt.AddColumn(new rrTableColumn("DatePosted", "Date Posted", rrTableColumnType.rrDateType));
            // OrderDate is read from the receipt header itself on alias A, next to the receipt's
            // own DatePosted.
            tReceipt.AddColumn(new rrTableColumn("OrderDate", "Order Date", rrTableColumnType.rrDateType));
            tReceipt.AddColumn(new rrTableColumn("Reference", "Reference", rrTableColumnType.rrStringType));

            // Receipt lines from the POD_ReceiptEntryVw view, keyed on the line ID. Header fields
            // such as Number, DatePosted and the supplier delivery details are read per line, so
            // lines can be filtered by header values.
            rrTable treceiptentry = Table("receiptentry", "POD_ReceiptEntryVw", "ID");
            treceiptentry.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            treceiptentry.AddColumn(new rrTableColumn("ReceiptID", "Receipt", rrTableColumnType.Integer));
            treceiptentry.AddColumn(new rrTableColumn("OrderID", "Order", rrTableColumnType.Integer));
            treceiptentry.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.rrStringType));
            treceiptentry.AddColumn(new rrTableColumn("OrderDate", "Order Date", rrTableColumnType.rrDateType));
            treceiptentry.AddColumn(new rrTableColumn("DatePosted", "Date Posted", rrTableColumnType.rrDateType));
            treceiptentry.AddColumn(new rrTableColumn("SupplierDelNo", "Supplier Delivery No.", rrTableColumnType.rrStringType));
            treceiptentry.AddColumn(new rrTableColumn("SupplierDelDate", "Supplier Delivery Date", rrTableColumnType.rrDateType));
            treceiptentry.AddColumn(new rrTableColumn("Reference", "Reference", rrTableColumnType.rrStringType));
            // The line's item is the view's EntryID, exposed under the name ItemID, so a filter on
            // ItemID matches EntryID values.
            treceiptentry.AddColumn(new rrTableColumn("ItemID", "Item", rrTableColumnType.Integer, "A", "EntryID", 0, null));
            // ItemType reads Item.ItemType from the joined item table. Unlike the item lists, it
            // gets no option list, so it filters by number only.
            treceiptentry.AddColumn(new rrTableColumn("ItemType", "Item Type", rrTableColumnType.Integer, string.Empty, "Item.ItemType", 0, null));
            // OrderNumber is read from the view as text and is separate from the receipt Number
            // above.
            treceiptentry.AddColumn(new rrTableColumn("OrderNumber", "Order Number", rrTableColumnType.rrStringType));
            treceiptentry.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            treceiptentry.AddColumn(new rrTableColumn("Quantity", "Quantity", rrTableColumnType.ptNegative));
            treceiptentry.AddColumn(new rrTableColumn("QtyInvoiced", "Quantity Invoiced", rrTableColumnType.ptNegative));
            treceiptentry.AddColumn(new rrTableColumn("UnitCost", "Unit Cost", rrTableColumnType.ptNegative));
            // The supplier is not taken from the view: a correlated subquery reads it from the
            // receipt header whose ID equals A.ReceiptID. The expression only resolves while the
            // view stays on alias A.
            treceiptentry.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer, string.Empty, "(SELECT R.SupplierID FROM POD_Receipt R WHERE R.ID = A.ReceiptID)", 0, null));
            // DocType, Status and EntryType are line-level integers; only DocType is coded below,
            // with the receipt types.
            treceiptentry.AddColumn(new rrTableColumn("DocType", "Type", rrTableColumnType.Integer));
            treceiptentry.AddColumn(new rrTableColumn("Status", "Status", rrTableColumnType.Integer));
            treceiptentry.AddColumn(new rrTableColumn("EntryType", "Entry Type", rrTableColumnType.Integer));

            // Invoice headers from POD_Invoice, with Supplier.Code as the text supplier column.
            // Both DocType and Status get option lists below, so a status of 1 shows as Posted.
            rrTable tInvoice = Table("Invoice", "POD_Invoice", "ID");
            tInvoice.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tInvoice.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.rrStringType));
            tInvoice.AddColumn(new rrTableColumn("DocType", "Type", rrTableColumnType.Integer));
            tInvoice.AddColumn(new rrTableColumn("Status", "Status", rrTableColumnType.Integer));
            tInvoice.AddColumn(new rrTableColumn("SupplierID", "Supplier ID", rrTableColumnType.Integer));
            tInvoice.AddColumn(new rrTableColumn("Supplier", "Supplier", rrTableColumnType.rrStringType, string.Empty, "Supplier.Code", 0, null));
            tInvoice.AddColumn(new rrTableColumn("SupplierInvNo", "Supplier Invoice No.", rrTableColumnType.rrStringType));
            tInvoice.AddColumn(new rrTableColumn("SupplierInvDate", "Supplier Invoice Date", rrTableColumnType.rrDateType));
            tInvoice.AddColumn(new rrTableColumn("DatePosted", "Date Posted", rrTableColumnType.rrDateType));
            tInvoice.AddColumn(new rrTableColumn("Reference", "Reference", rrTableColumnType.rrStringType));
            tInvoice.AddColumn(new rrTableColumn("PurchaserID", "Purchaser", rrTableColumnType.Integer));

            // Invoice lines from POD_InvoiceEntryVw. ItemID and ItemType follow the receipt lines,
            // with ItemID read from A.EntryID and ItemType from the joined item table.
            rrTable tinvoiceentry = Table("invoiceentry", "POD_InvoiceEntryVw", "ID");
            tinvoiceentry.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tinvoiceentry.AddColumn(new rrTableColumn("InvoiceID", "Invoice", rrTableColumnType.Integer));
            tinvoiceentry.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.rrStringType));
            tinvoiceentry.AddColumn(new rrTableColumn("DocType", "Type", rrTableColumnType.Integer));
            tinvoiceentry.AddColumn(new rrTableColumn("Status", "Status", rrTableColumnType.Integer));
            tinvoiceentry.AddColumn(new rrTableColumn("DatePosted", "Date Posted", rrTableColumnType.rrDateType));
            tinvoiceentry.AddColumn(new rrTableColumn("SupplierInvNo", "Supplier Invoice No.", rrTableColumnType.rrStringType));
            tinvoiceentry.AddColumn(new rrTableColumn("SupplierInvDate", "Supplier Invoice Date", rrTableColumnType.rrDateType));
            tinvoiceentry.AddColumn(new rrTableColumn("Reference", "Reference", rrTableColumnType.rrStringType));
            tinvoiceentry.AddColumn(new rrTableColumn("ItemID", "Item", rrTableColumnType.Integer, "A", "EntryID", 0, null));
            tinvoiceentry.AddColumn(new rrTableColumn("ItemType", "Item Type", rrTableColumnType.Integer, string.Empty, "Item.ItemType", 0, null));
            tinvoiceentry.AddColumn(new rrTableColumn("OrderNumber", "Order Number", rrTableColumnType.rrStringType));
            tinvoiceentry.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tinvoiceentry.AddColumn(new rrTableColumn("Quantity", "Quantity", rrTableColumnType.ptNegative));
            tinvoiceentry.AddColumn(new rrTableColumn("UnitCost", "Unit Cost", rrTableColumnType.ptNegative));
            // As with receipt lines, SupplierID comes from the header through a subquery matching
            // A.InvoiceID.
            tinvoiceentry.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer, string.Empty, "(SELECT I.SupplierID FROM POD_Invoice I WHERE I.ID = A.InvoiceID)", 0, null));
            // ReceiptEntryID is looked up in POD_InvoiceEntry by the line's own ID, so it relies
            // on the view's ID being the POD_InvoiceEntry ID. A view row with no match there
            // yields NULL.
            tinvoiceentry.AddColumn(new rrTableColumn("ReceiptEntryID", "Receipt Entry", rrTableColumnType.Integer, string.Empty, "(SELECT E.ReceiptEntryID FROM POD_InvoiceEntry E WHERE E.ID = A.ID)", 0, null));
            tinvoiceentry.AddColumn(new rrTableColumn("EntryType", "Entry Type", rrTableColumnType.Integer));

            // The open order lines the cost-adjustment worksheet filters (no view of its own: the
            // lines joined to their order).
            rrTable torderentry = Table("orderentry", "(SELECT E.ID, E.OrderID, O.Number, O.DocType, O.Status, O.OrderDate, O.SupplierID, E.EntryType, E.EntryID, "
                + "E.Description, E.Quantity, E.QtyReceived, E.UnitCost FROM POD_OrderEntry E INNER JOIN POD_Order O ON O.ID = E.OrderID)", "ID");
            // The source is a parenthesised SELECT, so every column added below must also appear
            // in its select list under the same name. A column added here but not there names
            // nothing the query can resolve.
            torderentry.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            torderentry.AddColumn(new rrTableColumn("OrderID", "Order", rrTableColumnType.Integer));
            torderentry.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.rrStringType));
            torderentry.AddColumn(new rrTableColumn("DocType", "Type", rrTableColumnType.Integer));
            // Status, DocType, Number, OrderDate and SupplierID come from the joined order header,
            // so every line of one order shows the same values. None of them gets an option list
            // here, unlike the Order list.
            torderentry.AddColumn(new rrTableColumn("Status", "Status", rrTableColumnType.Integer));
            torderentry.AddColumn(new rrTableColumn("OrderDate", "Order Date", rrTableColumnType.rrDateType));
            torderentry.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer));
            // The item is EntryID exposed as ItemID, as in the receipt and invoice lines. GMROI
            // counts only lines with EntryType 2 as item lines, so a filter on ItemID alone also
            // matches lines of other entry types that share the number.
            torderentry.AddColumn(new rrTableColumn("ItemID", "Item", rrTableColumnType.Integer, "A", "EntryID", 0, null));
            torderentry.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            torderentry.AddColumn(new rrTableColumn("Quantity", "Quantity", rrTableColumnType.ptNegative));
            // Quantity minus QtyReceived is the open quantity of a line, the same difference GMROI
            // sums for its on-order figure.
            torderentry.AddColumn(new rrTableColumn("QtyReceived", "Quantity Received", rrTableColumnType.ptNegative));
            torderentry.AddColumn(new rrTableColumn("UnitCost", "Unit Cost", rrTableColumnType.ptNegative));
            torderentry.AddColumn(new rrTableColumn("EntryType", "Entry Type", rrTableColumnType.Integer));

            // Purchasers, pay terms, ship-via codes and charges follow one pattern over POA_
            // tables: ID, Code, a name or description, and an Inactive flag, keyed on ID.
            rrTable tPurchaser = Table("Purchaser", "POA_Purchaser", "ID");
            tPurchaser.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tPurchaser.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tPurchaser.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tPurchaser.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));

            rrTable tPayTerm = Table("PayTerm", "POA_PayTerm", "ID");
            tPayTerm.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tPayTerm.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tPayTerm.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            // Days is the only numeric filter of the pay terms besides ID.
            tPayTerm.AddColumn(new rrTableColumn("Days", "Days", rrTableColumnType.Integer));
            tPayTerm.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));

            rrTable tShipVia = Table("ShipVia", "POA_ShipVia", "ID");
            tShipVia.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tShipVia.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tShipVia.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tShipVia.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));

            rrTable tCharge = Table("Charge", "POA_Charge", "ID");
            tCharge.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tCharge.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tCharge.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tCharge.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));

            // poh_Batch and Batch are two list names over the same POH_ReqBatch source with
            // identical columns. Each is defined separately, so a column added to one is not seen
            // through the other.
            rrTable tpohBatch = Table("poh_Batch", "POH_ReqBatch", "ID");
            tpohBatch.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tpohBatch.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tpohBatch.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tpohBatch.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));

            rrTable tBatch = Table("Batch", "POH_ReqBatch", "ID");
            tBatch.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tBatch.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tBatch.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tBatch.AddColumn(new rrTableColumn("Inactive", "Inactive", rrTableColumnType.Boolean));

            // UpdateBatchInfo reads the Batch table, but its key column ID is read from
            // A.BatchNumber and captioned Batch. The key this list uses is therefore the batch
            // number, not a column named ID.
            rrTable tUpdateBatchInfo = Table("UpdateBatchInfo", "Batch", "ID");
            tUpdateBatchInfo.AddColumn(new rrTableColumn("ID", "Batch", rrTableColumnType.Integer, "A", "BatchNumber", 0, null));
            tUpdateBatchInfo.AddColumn(new rrTableColumn("Status", "Status", rrTableColumnType.Integer));
            tUpdateBatchInfo.AddColumn(new rrTableColumn("RegisterID", "Register", rrTableColumnType.Integer));
            // The opening and closing times use rrDateTimeType, where the document lists above use
            // rrDateType for their dates.
            tUpdateBatchInfo.AddColumn(new rrTableColumn("OpeningTime", "Opening Time", rrTableColumnType.rrDateTimeType));
            tUpdateBatchInfo.AddColumn(new rrTableColumn("ClosingTime", "Closing Time", rrTableColumnType.rrDateTimeType));
            tUpdateBatchInfo.AddColumn(new rrTableColumn("OpeningTotal", "Opening Total", rrTableColumnType.ptNegative));
            tUpdateBatchInfo.AddColumn(new rrTableColumn("ClosingTotal", "Closing Total", rrTableColumnType.ptNegative));

            // Application roles from MELDADEX_ApplicationRole. PrivilegesType is a plain integer
            // with no option list.
            rrTable tUserRole = Table("UserRole", "MELDADEX_ApplicationRole", "ID");
            tUserRole.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tUserRole.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tUserRole.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tUserRole.AddColumn(new rrTableColumn("PrivilegesType", "Privileges Type", rrTableColumnType.Integer));

            // Purchase limits from RR1042_PurchaseLimit. The captions drop the Limit prefix of the
            // column names, so Code filters LimitCode and Value filters LimitValue. Deleted is
            // offered as an ordinary flag column.
            rrTable tpurchaselimit = Table("purchaselimit", "RR1042_PurchaseLimit", "ID");
            tpurchaselimit.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tpurchaselimit.AddColumn(new rrTableColumn("LimitCode", "Code", rrTableColumnType.rrStringType));
            tpurchaselimit.AddColumn(new rrTableColumn("LimitDescription", "Description", rrTableColumnType.rrStringType));
            // LimitType, LimitBaseType, LimitHolderType and LimitPeriod are plain integers with no
            // option lists attached, so they filter by number.
            tpurchaselimit.AddColumn(new rrTableColumn("LimitType", "Limit Type", rrTableColumnType.Integer));
            tpurchaselimit.AddColumn(new rrTableColumn("LimitBaseType", "Based On", rrTableColumnType.Integer));
            tpurchaselimit.AddColumn(new rrTableColumn("LimitHolderType", "Holder", rrTableColumnType.Integer));
            tpurchaselimit.AddColumn(new rrTableColumn("LimitPeriod", "Period", rrTableColumnType.Integer));
            tpurchaselimit.AddColumn(new rrTableColumn("LimitValue", "Value", rrTableColumnType.ptNegative));
            tpurchaselimit.AddColumn(new rrTableColumn("Deleted", "Deleted", rrTableColumnType.Boolean));

            // purchasedepartment and Department are twins over Department, as purchasecategory and
            // Category are over Category. Each pair is defined twice, so the two names must be
            // kept in step by hand.
            rrTable tpurchasedepartment = Table("purchasedepartment", "Department", "ID");
            tpurchasedepartment.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tpurchasedepartment.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tpurchasedepartment.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));

            rrTable tDepartment = Table("Department", "Department", "ID");
            tDepartment.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tDepartment.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tDepartment.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));

            // Categories carry DepartmentID as a plain integer, so a category list can be narrowed
            // to one department by its ID.
            rrTable tpurchasecategory = Table("purchasecategory", "Category", "ID");
            tpurchasecategory.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tpurchasecategory.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tpurchasecategory.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tpurchasecategory.AddColumn(new rrTableColumn("DepartmentID", "Department", rrTableColumnType.Integer));

            rrTable tCategory = Table("Category", "Category", "ID");
            tCategory.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tCategory.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tCategory.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tCategory.AddColumn(new rrTableColumn("DepartmentID", "Department", rrTableColumnType.Integer));

            // purchaseaccount lists AccountType rows by code and description, keyed on ID.
            rrTable tpurchaseaccount = Table("purchaseaccount", "AccountType", "ID");
            tpurchaseaccount.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tpurchaseaccount.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tpurchaseaccount.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            // purchasecustomer carries fewer Customer columns than the Customer list below, which
            // adds City and EmailAddress.
            rrTable tpurchasecustomer = Table("purchasecustomer", "Customer", "ID");
            tpurchasecustomer.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tpurchasecustomer.AddColumn(new rrTableColumn("AccountNumber", "Account Number", rrTableColumnType.rrStringType));
            tpurchasecustomer.AddColumn(new rrTableColumn("FirstName", "First Name", rrTableColumnType.rrStringType));
            tpurchasecustomer.AddColumn(new rrTableColumn("LastName", "Last Name", rrTableColumnType.rrStringType));
            tpurchasecustomer.AddColumn(new rrTableColumn("Company", "Company", rrTableColumnType.rrStringType));
            tpurchasecustomer.AddColumn(new rrTableColumn("PhoneNumber", "Phone", rrTableColumnType.rrStringType));

            rrTable tCustomer = Table("Customer", "Customer", "ID");
            tCustomer.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tCustomer.AddColumn(new rrTableColumn("AccountNumber", "Account Number", rrTableColumnType.rrStringType));
            tCustomer.AddColumn(new rrTableColumn("FirstName", "First Name", rrTableColumnType.rrStringType));
            tCustomer.AddColumn(new rrTableColumn("LastName", "Last Name", rrTableColumnType.rrStringType));
            tCustomer.AddColumn(new rrTableColumn("Company", "Company", rrTableColumnType.rrStringType));
            tCustomer.AddColumn(new rrTableColumn("City", "City", rrTableColumnType.rrStringType));
            tCustomer.AddColumn(new rrTableColumn("PhoneNumber", "Phone", rrTableColumnType.rrStringType));
            tCustomer.AddColumn(new rrTableColumn("EmailAddress", "E-mail", rrTableColumnType.rrStringType));

            // The source #tmp is a SQL Server local temporary table. It exists only on the
            // connection that created it, so this list can be queried only there, after that table
            // has been created.
            rrTable tphiscInvEntries = Table("phiscInvEntries", "#tmp", "ID");
            tphiscInvEntries.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tphiscInvEntries.AddColumn(new rrTableColumn("ItemID", "Item", rrTableColumnType.Integer));
            tphiscInvEntries.AddColumn(new rrTableColumn("ItemLookupCode", "Item Lookup Code", rrTableColumnType.rrStringType));
            tphiscInvEntries.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            // Department and Category hold text here, with their numbers in separate DepartmentID
            // and CategoryID columns. In the item lists, DepartmentID and CategoryID themselves
            // carry those captions.
            tphiscInvEntries.AddColumn(new rrTableColumn("Department", "Department", rrTableColumnType.rrStringType));
            tphiscInvEntries.AddColumn(new rrTableColumn("Category", "Category", rrTableColumnType.rrStringType));
            tphiscInvEntries.AddColumn(new rrTableColumn("DepartmentID", "Department ID", rrTableColumnType.Integer));
            tphiscInvEntries.AddColumn(new rrTableColumn("CategoryID", "Category ID", rrTableColumnType.Integer));
            tphiscInvEntries.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer));
            tphiscInvEntries.AddColumn(new rrTableColumn("BinLocation", "Bin Location", rrTableColumnType.rrStringType));
            tphiscInvEntries.AddColumn(new rrTableColumn("Price", "Price", rrTableColumnType.ptNegative));
            tphiscInvEntries.AddColumn(new rrTableColumn("Cost", "Cost", rrTableColumnType.ptNegative));
            tphiscInvEntries.AddColumn(new rrTableColumn("Quantity", "Quantity", rrTableColumnType.ptNegative));
            // QuantityCounted sits beside the on-hand Quantity, so counted and recorded stock can
            // be filtered separately.
            tphiscInvEntries.AddColumn(new rrTableColumn("QuantityCounted", "Counted", rrTableColumnType.ptNegative));
            tphiscInvEntries.AddColumn(new rrTableColumn("ItemType", "Item Type", rrTableColumnType.Integer));

            // Reads the pop_RRBBLookupVw view. Its Date is a date-time and Amount is typed like
            // the amounts elsewhere.
            rrTable tbbitem = Table("bbitem", "pop_RRBBLookupVw", "ID");
            tbbitem.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tbbitem.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.rrStringType));
            tbbitem.AddColumn(new rrTableColumn("Date", "Date", rrTableColumnType.rrDateTimeType));
            tbbitem.AddColumn(new rrTableColumn("Accountnumber", "Account Number", rrTableColumnType.rrStringType));
            tbbitem.AddColumn(new rrTableColumn("Cashiername", "Cashier", rrTableColumnType.rrStringType));
            tbbitem.AddColumn(new rrTableColumn("Amount", "Amount", rrTableColumnType.ptNegative));

            // Matrix and DimensionList both read ItemClass. Only Matrix carries ClassType, which
            // gets OPT_CLASS_TYPE below, and SupplierID.
            rrTable tMatrix = Table("Matrix", "ItemClass", "ID");
            tMatrix.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tMatrix.AddColumn(new rrTableColumn("ItemLookupCode", "Item Lookup Code", rrTableColumnType.rrStringType));
            tMatrix.AddColumn(new rrTableColumn("ClassType", "Class Type", rrTableColumnType.Integer));
            tMatrix.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tMatrix.AddColumn(new rrTableColumn("Dimensions", "Dimensions", rrTableColumnType.Integer));
            tMatrix.AddColumn(new rrTableColumn("SupplierID", "Supplier", rrTableColumnType.Integer));

            rrTable tDimensionList = Table("DimensionList", "ItemClass", "ID");
            tDimensionList.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tDimensionList.AddColumn(new rrTableColumn("ItemLookupCode", "Item Lookup Code", rrTableColumnType.rrStringType));
            tDimensionList.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tDimensionList.AddColumn(new rrTableColumn("Dimensions", "Dimensions", rrTableColumnType.Integer));

            // ItemID names alias A and the column ItemID explicitly, reading the column under its
            // own name.
            rrTable tInventoryOffline = Table("InventoryOffline", "InventoryOffline", "ID");
            tInventoryOffline.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tInventoryOffline.AddColumn(new rrTableColumn("ItemID", "Item", rrTableColumnType.Integer, "A", "ItemID", 0, null));
            tInventoryOffline.AddColumn(new rrTableColumn("Quantity", "Quantity", rrTableColumnType.ptNegative));
            tInventoryOffline.AddColumn(new rrTableColumn("Date", "Date", rrTableColumnType.rrDateTimeType));
            tInventoryOffline.AddColumn(new rrTableColumn("ReasonCodeID", "Reason Code", rrTableColumnType.Integer));

            // Movements from POH_ItemMovement mix numeric and text references. TransactionNumber
            // is an integer; PONumber, SerialNumber and ReasonCode are text; Type is a plain
            // integer without options.
            rrTable tItemMovement = Table("ItemMovement", "POH_ItemMovement", "ID");
            tItemMovement.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tItemMovement.AddColumn(new rrTableColumn("ItemID", "Item", rrTableColumnType.Integer));
            tItemMovement.AddColumn(new rrTableColumn("Date", "Date", rrTableColumnType.rrDateTimeType));
            tItemMovement.AddColumn(new rrTableColumn("Type", "Type", rrTableColumnType.Integer));
            tItemMovement.AddColumn(new rrTableColumn("TransactionNumber", "Transaction", rrTableColumnType.Integer));
            tItemMovement.AddColumn(new rrTableColumn("PONumber", "PO Number", rrTableColumnType.rrStringType));
            tItemMovement.AddColumn(new rrTableColumn("Quantity", "Quantity", rrTableColumnType.ptNegative));
            tItemMovement.AddColumn(new rrTableColumn("SerialNumber", "Serial Number", rrTableColumnType.rrStringType));
            tItemMovement.AddColumn(new rrTableColumn("CashierName", "Cashier", rrTableColumnType.rrStringType));
            tItemMovement.AddColumn(new rrTableColumn("ReasonCode", "Reason Code", rrTableColumnType.rrStringType));

            // Layouts and panels read MELDADEX_Layout and MELDADEX_Panel with the same four
            // columns, with Version as an integer filter.
            rrTable tMELDADEXLayout = Table("MELDADEX_Layout", "MELDADEX_Layout", "ID");
            tMELDADEXLayout.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tMELDADEXLayout.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tMELDADEXLayout.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tMELDADEXLayout.AddColumn(new rrTableColumn("Version", "Version", rrTableColumnType.Integer));

            rrTable tMELDADEXPanel = Table("MELDADEX_Panel", "MELDADEX_Panel", "ID");
            tMELDADEXPanel.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tMELDADEXPanel.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tMELDADEXPanel.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tMELDADEXPanel.AddColumn(new rrTableColumn("Version", "Version", rrTableColumnType.Integer));

            // Tare configurations read MELDADEX_WAM_TareConfig. Weight is typed like the amounts
            // and quantities of the other lists.
            rrTable tMELDADEXWAMTareConfig = Table("MELDADEX_WAM_TareConfig", "MELDADEX_WAM_TareConfig", "ID");
            tMELDADEXWAMTareConfig.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tMELDADEXWAMTareConfig.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tMELDADEXWAMTareConfig.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tMELDADEXWAMTareConfig.AddColumn(new rrTableColumn("Weight", "Weight", rrTableColumnType.ptNegative));

            // Checks read the Check table. LookupCode is captioned Account Number, and StatusCode
            // is captioned Status and stays a plain integer.
            rrTable tChecks = Table("Checks", "Check", "ID");
            tChecks.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tChecks.AddColumn(new rrTableColumn("LookupCode", "Account Number", rrTableColumnType.rrStringType));
            tChecks.AddColumn(new rrTableColumn("AccountName", "Account Name", rrTableColumnType.rrStringType));
            tChecks.AddColumn(new rrTableColumn("StatusCode", "Status", rrTableColumnType.Integer));

            // Item taxes and, below, sales taxes share the Code and Description pattern. Only
            // sales taxes add a numeric Percentage filter.
            rrTable tItemTax = Table("ItemTax", "ItemTax", "ID");
            tItemTax.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tItemTax.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tItemTax.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            rrTable tSalesTax = Table("SalesTax", "SalesTax", "ID");
            tSalesTax.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tSalesTax.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tSalesTax.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tSalesTax.AddColumn(new rrTableColumn("Percentage", "Percentage", rrTableColumnType.ptNegative));

            rrTable tItemMessage = Table("ItemMessage", "ItemMessage", "ID");
            tItemMessage.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tItemMessage.AddColumn(new rrTableColumn("Title", "Title", rrTableColumnType.rrStringType));
            tItemMessage.AddColumn(new rrTableColumn("Message", "Message", rrTableColumnType.rrStringType));

            // Reason codes carry a plain Type integer, so a single list holds every reason type
            // unless it is filtered on Type.
            rrTable tReasonCode = Table("ReasonCode", "ReasonCode", "ID");
            tReasonCode.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tReasonCode.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tReasonCode.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tReasonCode.AddColumn(new rrTableColumn("Type", "Type", rrTableColumnType.Integer));

            rrTable tQtyDiscount = Table("QtyDiscount", "QuantityDiscount", "ID");
            tQtyDiscount.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tQtyDiscount.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tQtyDiscount.AddColumn(new rrTableColumn("Type", "Type", rrTableColumnType.Integer));

            // The Store list offers StoreCode under the caption Code and only Name and City beside
            // it.
            rrTable tStore = Table("Store", "Store", "ID");
            tStore.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tStore.AddColumn(new rrTableColumn("StoreCode", "Code", rrTableColumnType.rrStringType));
            tStore.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tStore.AddColumn(new rrTableColumn("City", "City", rrTableColumnType.rrStringType));

            rrTable tTender = Table("Tender", "Tender", "ID");
            tTender.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tTender.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tTender.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            // Tender and TenderTypes are twins over the Tender table with the same three columns.
            rrTable tTenderTypes = Table("TenderTypes", "Tender", "ID");
            tTenderTypes.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tTenderTypes.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tTenderTypes.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            // Registers read Register and filter Number as an integer, whereas
            // SalesRepresentative, reading SalesRep, keeps its Number as text.
            rrTable tRegisters = Table("Registers", "Register", "ID");
            tRegisters.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tRegisters.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.Integer));
            tRegisters.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            rrTable tSalesRepresentative = Table("SalesRepresentative", "SalesRep", "ID");
            tSalesRepresentative.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tSalesRepresentative.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.rrStringType));
            tSalesRepresentative.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));

            rrTable tShippingCarrier = Table("ShippingCarrier", "ShippingCarrier", "ID");
            tShippingCarrier.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tShippingCarrier.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tShippingCarrier.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            rrTable tReceiptFormat = Table("ReceiptFormat", "ReceiptFormat", "ID");
            tReceiptFormat.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tReceiptFormat.AddColumn(new rrTableColumn("Title", "Title", rrTableColumnType.rrStringType));
            tReceiptFormat.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            rrTable tPoleDisplayMessage = Table("PoleDisplayMessage", "PoleDisplayMessage", "ID");
            tPoleDisplayMessage.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tPoleDisplayMessage.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tPoleDisplayMessage.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            // Physical inventories carry a plain integer Status and date-time open and close
            // times.
            rrTable tPhysicalInventory = Table("PhysicalInventory", "PhysicalInventory", "ID");
            tPhysicalInventory.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tPhysicalInventory.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tPhysicalInventory.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));
            tPhysicalInventory.AddColumn(new rrTableColumn("Status", "Status", rrTableColumnType.Integer));
            tPhysicalInventory.AddColumn(new rrTableColumn("OpenTime", "Open Time", rrTableColumnType.rrDateTimeType));
            tPhysicalInventory.AddColumn(new rrTableColumn("CloseTime", "Close Time", rrTableColumnType.rrDateTimeType));

            // Time clock rows filter by CashierID as a number and by TimeIn and TimeOut as
            // date-times.
            rrTable tTimeClock = Table("TimeClock", "TimeClock", "ID");
            tTimeClock.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tTimeClock.AddColumn(new rrTableColumn("CashierID", "Cashier", rrTableColumnType.Integer));
            tTimeClock.AddColumn(new rrTableColumn("TimeIn", "Time In", rrTableColumnType.rrDateTimeType));
            tTimeClock.AddColumn(new rrTableColumn("TimeOut", "Time Out", rrTableColumnType.rrDateTimeType));

            rrTable tTaskPad = Table("TaskPad", "TaskPad", "ID");
            tTaskPad.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tTaskPad.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            // Custom buttons filter by button Number as an integer and by Caption and Command as
            // text.
            rrTable tCustomButtons = Table("CustomButtons", "CustomButtons", "ID");
            tCustomButtons.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tCustomButtons.AddColumn(new rrTableColumn("Number", "Number", rrTableColumnType.Integer));
            tCustomButtons.AddColumn(new rrTableColumn("Caption", "Caption", rrTableColumnType.rrStringType));
            tCustomButtons.AddColumn(new rrTableColumn("Command", "Command", rrTableColumnType.rrStringType));

            rrTable tItemCustomProperty = Table("ItemCustomProperty", "ItemCustomProperty", "ID");
            tItemCustomProperty.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tItemCustomProperty.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tItemCustomProperty.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            rrTable tNetDisplayChannel = Table("NetDisplayChannel", "NetDisplayChannel", "ID");
            tNetDisplayChannel.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tNetDisplayChannel.AddColumn(new rrTableColumn("Name", "Name", rrTableColumnType.rrStringType));
            tNetDisplayChannel.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            // The POS profile, the PSEFT profiles and PSAUTHTRANSACTION all share the ID, Code and
            // Description pattern, keyed on ID.
            rrTable tposprofile = Table("posprofile", "MELDADEX_POSProfile", "ID");
            tposprofile.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tposprofile.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tposprofile.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            rrTable tPSEFTPROFILE = Table("PSEFTPROFILE", "PSEFTPROFILE", "ID");
            tPSEFTPROFILE.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tPSEFTPROFILE.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tPSEFTPROFILE.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            rrTable tPSEFTFUNCTIONALITYPROFILE = Table("PSEFTFUNCTIONALITYPROFILE", "PSEFTFUNCTIONALITYPROFILE", "ID");
            tPSEFTFUNCTIONALITYPROFILE.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tPSEFTFUNCTIONALITYPROFILE.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tPSEFTFUNCTIONALITYPROFILE.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            rrTable tPSEFTDEVICEPROFILE = Table("PSEFTDEVICEPROFILE", "PSEFTDEVICEPROFILE", "ID");
            tPSEFTDEVICEPROFILE.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tPSEFTDEVICEPROFILE.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tPSEFTDEVICEPROFILE.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            rrTable tPSAUTHTRANSACTION = Table("PSAUTHTRANSACTION", "PSAUTHTRANSACTION", "ID");
            tPSAUTHTRANSACTION.AddColumn(new rrTableColumn("ID", "ID", rrTableColumnType.Integer));
            tPSAUTHTRANSACTION.AddColumn(new rrTableColumn("Code", "Code", rrTableColumnType.rrStringType));
            tPSAUTHTRANSACTION.AddColumn(new rrTableColumn("Description", "Description", rrTableColumnType.rrStringType));

            // Coded columns carry their option lists ("value;text" pairs, one per value from 0),
            // which the lists show and use as the captions of their filters.
            foreach (rrTable l_Items in new[] { tItem, tItemList, tItemForLabelWizard, tadvitemupdwzd })
                l_Items["ItemType"].Param = OPT_ITEM_TYPE;
            // With OPT_ORDER_TYPE, an order DocType of 0 reads Purchase Order and 2 reads Transfer
            // Out.
            tOrder["DocType"].Param = OPT_ORDER_TYPE;
            // Order statuses run from 0 (Open) to 5 (History). GMROI counts only orders below 4 as
            // open.
            tOrder["Status"].Param = OPT_ORDER_STATUS;
            // Receipt headers and receipt lines both use the receipt types, so a DocType of 1
            // reads Shipment in either list.
            tReceipt["DocType"].Param = OPT_RECEIPT_TYPE;
            treceiptentry["DocType"].Param = OPT_RECEIPT_TYPE;
            // Invoice headers and lines share the invoice types; only the header Status is coded,
            // with OPT_INVOICE_STATUS.
            tInvoice["DocType"].Param = OPT_INVOICE_TYPE;
            tInvoice["Status"].Param = OPT_INVOICE_STATUS;
            tinvoiceentry["DocType"].Param = OPT_INVOICE_TYPE;
            // Only Matrix gets class types. DimensionList reads the same ItemClass source but has
            // no ClassType column.
            tMatrix["ClassType"].Param = OPT_CLASS_TYPE;
        }
    }
}
