/*
 * Defines purchasing, stock and register reports as subclasses of roBase. Each constructor passes
 * a code and title to the base. It then declares the columns (name, SQL expression, heading,
 * type), the parameters through AddPeriod, AddSupplierCode and AddParameter, and where wanted a
 * SetLink. The overridden From, Where and OrderBy give the fixed parts of the query text. Column
 * expressions and conditions use the table aliases set in From, so an alias can only change in all
 * of these places at once.
 */
using System;

namespace MELDADEX.POP.RP
{
    #region Orders
    /// <summary>Orders placed in a period, by supplier.</summary>
    public class roOrderList : roBase
    {
        /// <summary>Creates the report.</summary>
        public roOrderList(ReportMgt mgt)
            : base(mgt, "PO_LIST", "Order list")
        {
            AddColumn("Number", "O.Number", "Number", typeof(string));
            AddColumn("OrderDate", "O.OrderDate", "Order date", typeof(DateTime));
            AddColumn("RequiredDate", "O.RequiredDate", "Required", typeof(DateTime));
            AddColumn("SupplierCode", "S.Code", "Supplier", typeof(string));
            AddColumn("SupplierName", "S.SupplierName", "Name", typeof(string));
            AddColumn("Reference", "O.Reference", "Reference", typeof(string));
            AddColumn("Amount", "O.TotalAmount", "Amount", typeof(decimal));
            // The ID column stays, unprinted, because SetLink below names it next to Number;
            // removing it leaves the link without its ID column.
            AddColumn("ID", "O.ID", "ID", typeof(int)).Printed = false;
            SetLink("ORDER", "Number", "ID");
            // The period is tested on O.OrderDate, the same expression as the OrderDate column.
            AddPeriod("O.OrderDate", "Order date from", "Order date to");
            AddSupplierCode();
        }

        /// <inheritdoc/>
        protected override string From
        {
            // The LEFT JOIN keeps orders whose SupplierID matches no supplier: their supplier code
            // and name come back null instead of the order being dropped.
            get { return "FROM POD_Order O LEFT JOIN Supplier S ON S.ID = O.SupplierID"; }
        }

        /// <inheritdoc/>
        protected override string OrderBy
        {
            // The order number breaks ties between orders of the same date.
            get { return "O.OrderDate, O.Number"; }
        }
    }

    /// <summary>Item lines of orders not yet received in full.</summary>
    public class roOpenOrderLines : roBase
    {
        /// <summary>Creates the report.</summary>
        public roOpenOrderLines(ReportMgt mgt)
            : base(mgt, "PO_OPEN", "Open order lines")
        {
            AddColumn("OrderNumber", "O.Number", "Order", typeof(string));
            AddColumn("SupplierCode", "S.Code", "Supplier", typeof(string));
            AddColumn("ItemLookupCode", "I.ItemLookupCode", "Item", typeof(string));
            AddColumn("Description", "I.Description", "Description", typeof(string));
            AddColumn("Quantity", "E.Quantity", "Ordered", typeof(double));
            AddColumn("QtyReceived", "E.QtyReceived", "Received", typeof(double));
            // Computed in SQL from the two columns above, and with the Where filter it is always
            // greater than zero: 10 ordered and 4 received gives 6, while 10 of 10 received drops
            // the line.
            AddColumn("Outstanding", "E.Quantity - E.QtyReceived", "Outstanding", typeof(double));
            AddSupplierCode();
            // @Order is both the parameter name and the placeholder in the condition, so the two
            // must be renamed together.
            AddParameter("@Order", "Order number", typeof(string), "O.Number = @Order", null);
        }

        /// <inheritdoc/>
        protected override string From
        {
            // Inner joins drop entries whose order or item row is missing; since E.EntryID is
            // joined to Item.ID, only entries pointing at items can appear.
            get { return "FROM POD_OrderEntry E INNER JOIN POD_Order O ON O.ID = E.OrderID INNER JOIN Item I ON I.ID = E.EntryID LEFT JOIN Supplier S ON S.ID = O.SupplierID"; }
        }

        /// <inheritdoc/>
        protected override string Where
        {
            // Only entries of type 2 are listed, and only while less was received than ordered; a
            // line with a null quantity fails the comparison and is left out.
            get { return "E.EntryType = 2 AND E.QtyReceived < E.Quantity"; }
        }

        /// <inheritdoc/>
        protected override string OrderBy
        {
            get { return "O.Number, I.ItemLookupCode"; }
        }
    }
    #endregion

    #region Receipts and invoices
    /// <summary>Receipts posted in a period.</summary>
    public class roReceiptList : roBase
    {
        /// <summary>Creates the report.</summary>
        public roReceiptList(ReportMgt mgt)
            : base(mgt, "RC_LIST", "Receipt list")
        {
            AddColumn("Number", "R.Number", "Number", typeof(string));
            AddColumn("SupplierDelNo", "R.SupplierDelNo", "Delivery note", typeof(string));
            AddColumn("SupplierDelDate", "R.SupplierDelDate", "Delivered", typeof(DateTime));
            AddColumn("DatePosted", "R.DatePosted", "Posted", typeof(DateTime));
            AddColumn("SupplierCode", "S.Code", "Supplier", typeof(string));
            AddColumn("SupplierName", "S.SupplierName", "Name", typeof(string));
            AddColumn("Reference", "R.Reference", "Reference", typeof(string));
            // Hidden ID column, named by SetLink below together with Number, as in roOrderList.
            AddColumn("ID", "R.ID", "ID", typeof(int)).Printed = false;
            SetLink("RECEIPT", "Number", "ID");
            // Receipts are chosen by posting date, not by the supplier's delivery date.
            AddPeriod("R.DatePosted", "Posted from", "Posted to");
            AddSupplierCode();
        }

        /// <inheritdoc/>
        protected override string From
        {
            // As with orders, the LEFT JOIN keeps receipts without a matching supplier.
            get { return "FROM POD_Receipt R LEFT JOIN Supplier S ON S.ID = R.SupplierID"; }
        }

        /// <inheritdoc/>
        protected override string OrderBy
        {
            get { return "R.Number"; }
        }
    }

    /// <summary>Supplier invoices of a period.</summary>
    public class roInvoiceList : roBase
    {
        /// <summary>Creates the report.</summary>
        public roInvoiceList(ReportMgt mgt)
            : base(mgt, "IN_LIST", "Invoice list")
        {
            AddColumn("Number", "N.Number", "Number", typeof(string));
            AddColumn("SupplierInvNo", "N.SupplierInvNo", "Supplier invoice", typeof(string));
            AddColumn("SupplierInvDate", "N.SupplierInvDate", "Invoice date", typeof(DateTime));
            AddColumn("DatePosted", "N.DatePosted", "Posted", typeof(DateTime));
            AddColumn("SupplierCode", "S.Code", "Supplier", typeof(string));
            AddColumn("SupplierName", "S.SupplierName", "Name", typeof(string));
            AddColumn("Reference", "N.Reference", "Reference", typeof(string));
            // Invoices are chosen by the supplier's invoice date while the list also shows
            // DatePosted, so an invoice dated inside the period but posted after it still appears.
            AddPeriod("N.SupplierInvDate", "Invoice date from", "Invoice date to");
            AddSupplierCode();
        }

        /// <inheritdoc/>
        protected override string From
        {
            get { return "FROM POD_Invoice N LEFT JOIN Supplier S ON S.ID = N.SupplierID"; }
        }

        /// <inheritdoc/>
        protected override string OrderBy
        {
            get { return "N.Number"; }
        }
    }
    #endregion

    #region Items and suppliers
    /// <summary>Suppliers and how to reach them.</summary>
    public class roSupplierList : roBase
    {
        /// <summary>Creates the report.</summary>
        public roSupplierList(ReportMgt mgt)
            : base(mgt, "SUP_LIST", "Supplier list")
        {
            AddColumn("Code", "S.Code", "Code", typeof(string));
            AddColumn("SupplierName", "S.SupplierName", "Name", typeof(string));
            AddColumn("ContactName", "S.ContactName", "Contact", typeof(string));
            AddColumn("City", "S.City", "City", typeof(string));
            AddColumn("PhoneNumber", "S.PhoneNumber", "Phone", typeof(string));
            AddColumn("EmailAddress", "S.EmailAddress", "E-mail", typeof(string));
            AddColumn("ID", "S.ID", "ID", typeof(int)).Printed = false;
            // Here the link goes by Code rather than a number column, again with the hidden ID.
            SetLink("SUPPLIER", "Code", "ID");
            // A prefix match built in SQL: @Code AB gives the pattern AB%, which matches AB and
            // ABC but not XAB; a % or _ in the value also acts as a wildcard.
            AddParameter("@Code", "Code starts with", typeof(string), "S.Code LIKE @Code + '%'", null);
        }

        /// <inheritdoc/>
        protected override string From
        {
            get { return "FROM Supplier S"; }
        }

        /// <inheritdoc/>
        protected override string OrderBy
        {
            get { return "S.Code"; }
        }
    }

    /// <summary>Active items at or below their reorder point.</summary>
    public class roItemReorder : roBase
    {
        /// <summary>Creates the report.</summary>
        public roItemReorder(ReportMgt mgt)
            : base(mgt, "ITEM_REORDER", "Items to reorder")
        {
            AddColumn("ItemLookupCode", "I.ItemLookupCode", "Item", typeof(string));
            AddColumn("Description", "I.Description", "Description", typeof(string));
            AddColumn("Quantity", "I.Quantity", "On hand", typeof(double));
            AddColumn("ReorderPoint", "I.ReorderPoint", "Reorder point", typeof(double));
            AddColumn("RestockLevel", "I.RestockLevel", "Restock level", typeof(double));
            AddColumn("SupplierCode", "S.Code", "Supplier", typeof(string));
            AddSupplierCode();
        }

        /// <inheritdoc/>
        protected override string From
        {
            // The LEFT JOIN keeps items with no supplier, and since OrderBy starts with S.Code,
            // their null codes sort them together.
            get { return "FROM Item I LEFT JOIN Supplier S ON S.ID = I.SupplierID"; }
        }

        /// <inheritdoc/>
        protected override string Where
        {
            // An item is listed once its on-hand quantity reaches the reorder point: 5 on hand
            // with a reorder point of 5 is listed, 6 is not. Inactive items and items marked
            // DoNotOrder are left out.
            get { return "I.Inactive = 0 AND I.DoNotOrder = 0 AND I.Quantity <= I.ReorderPoint"; }
        }

        /// <inheritdoc/>
        protected override string OrderBy
        {
            get { return "S.Code, I.ItemLookupCode"; }
        }
    }

    /// <summary>Movements of items in a period.</summary>
    public class roItemMovement : roBase
    {
        /// <summary>Creates the report.</summary>
        public roItemMovement(ReportMgt mgt)
            : base(mgt, "ITEM_MOVE", "Item movement")
        {
            // Date is bracketed so SQL Server reads it as a column name; the same bracketed form
            // is used in the period and in OrderBy.
            AddColumn("Date", "A.[Date]", "Date", typeof(DateTime));
            AddColumn("ItemLookupCode", "I.ItemLookupCode", "Item", typeof(string));
            AddColumn("Description", "I.Description", "Description", typeof(string));
            // The movement type is shown as its raw number.
            AddColumn("Type", "A.Type", "Type", typeof(int));
            AddColumn("PONumber", "A.PONumber", "Document", typeof(string));
            AddColumn("Quantity", "A.Quantity", "Quantity", typeof(double));
            AddColumn("CashierName", "A.CashierName", "Cashier", typeof(string));
            AddPeriod("A.[Date]", "Date from", "Date to");
            // An exact match on the lookup code, not a prefix as in roSupplierList.
            AddParameter("@Item", "Item lookup code", typeof(string), "I.ItemLookupCode = @Item", null);
        }

        /// <inheritdoc/>
        protected override string From
        {
            // The inner join leaves out movements whose ItemID matches no item.
            get { return "FROM POH_ItemMovement A INNER JOIN Item I ON I.ID = A.ItemID"; }
        }

        /// <inheritdoc/>
        protected override string OrderBy
        {
            get { return "A.[Date], I.ItemLookupCode"; }
        }
    }
    #endregion

    #region Reports printed from their forms
    /// <summary>Batches (register shifts) opened in a period.</summary>
    public class roBatchInfo : roBase
    {
        /// <summary>Creates the report.</summary>
        public roBatchInfo(ReportMgt mgt)
            : base(mgt, "BatchInfo", "Batch information")
        {
            AddColumn("BatchNumber", "B.BatchNumber", "Batch", typeof(int));
            AddColumn("OpeningTime", "B.OpeningTime", "Opened", typeof(DateTime));
            AddColumn("ClosingTime", "B.ClosingTime", "Closed", typeof(DateTime));
            AddColumn("OpeningTotal", "B.OpeningTotal", "Opening total", typeof(decimal));
            AddColumn("Sales", "B.Sales", "Sales", typeof(decimal));
            AddColumn("Returns", "B.Returns", "Returns", typeof(decimal));
            AddColumn("Tax", "B.Tax", "Tax", typeof(decimal));
            AddColumn("ClosingTotal", "B.ClosingTotal", "Closing total", typeof(decimal));
            // The period tests OpeningTime, so a batch opened inside the period and closed after
            // it is included.
            AddPeriod("B.OpeningTime", "Opened from", "Opened to");
        }

        /// <inheritdoc/>
        protected override string From
        {
            get { return "FROM Batch B"; }
        }

        /// <inheritdoc/>
        protected override string OrderBy
        {
            // Sorted by batch number, not by opening time.
            get { return "B.BatchNumber"; }
        }
    }

    /// <summary>Count sheet of a physical inventory: its items, where they are and what was counted.</summary>
    public class roPhysicalInventory : roBase
    {
        /// <summary>Creates the report.</summary>
        public roPhysicalInventory(ReportMgt mgt)
            : base(mgt, "CONFIG_PHY_INV", "Physical inventory count sheet")
        {
            AddColumn("Code", "P.Code", "Inventory", typeof(string));
            AddColumn("BinLocation", "E.BinLocation", "Bin", typeof(string));
            AddColumn("ItemLookupCode", "I.ItemLookupCode", "Item", typeof(string));
            AddColumn("Description", "I.Description", "Description", typeof(string));
            AddColumn("Quantity", "E.Quantity", "Expected", typeof(double));
            AddColumn("QuantityCounted", "E.QuantityCounted", "Counted", typeof(double));
            // @Code is compared exactly to the inventory code, unlike the prefix match of
            // roSupplierList.
            AddParameter("@Code", "Inventory code", typeof(string), "P.Code = @Code", null);
        }

        /// <inheritdoc/>
        protected override string From
        {
            // Entries are inner-joined to their inventory and their item, so an entry whose
            // inventory or item row is missing is not listed.
            get { return "FROM PhysicalInventoryEntry E INNER JOIN PhysicalInventory P ON P.ID = E.PhysicalInventoryID INNER JOIN Item I ON I.ID = E.ItemID"; }
        }

        /// <inheritdoc/>
        protected override string OrderBy
        {
            // Bin comes before item, so the lines of one bin stand together within each inventory.
            get { return "P.Code, E.BinLocation, I.ItemLookupCode"; }
        }
    }
    #endregion
}
