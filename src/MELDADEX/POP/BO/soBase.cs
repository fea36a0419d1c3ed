using System;
using System.Data;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// A print object: a copy of a document in the tables its report template prints (the
    /// document's header table and its lines, e.g. "Order" and "OrderEntry").
    /// </summary>
    public class soBase
    {
        private readonly BusinessRule _brule;
        /// <summary>The tables the report prints.</summary>
        protected readonly DataSet _storage = new DataSet("Print");

        /// <summary>Creates the print object for a template.</summary>
        public soBase(BusinessRule brule, string templateName)
        {
            _brule = brule;
            TemplateName = templateName;
        }

        /// <summary>The business rule.</summary>
        public BusinessRule BRule { get { return _brule; } }
        /// <summary>The report data.</summary>
        public DataSet Storage { get { return _storage; } }
        /// <summary>Name of the report template.</summary>
        public string TemplateName { get; protected set; }
        /// <summary>True when nothing was copied.</summary>
        public bool IsEmpty { get { return _storage.Tables.Count == 0 || _storage.Tables[0].Rows.Count == 0; } }

        /// <summary>Name of the header table.</summary>
        protected string HeaderTable = "Header";
        /// <summary>Name of the line table.</summary>
        protected string LinesTable = "Lines";

        /// <summary>
        /// Adds the copy of a header row and its line rows.
        /// </summary>
        protected void CopyRows(DataRow header, DataTable lines)
        {
            if (!_storage.Tables.Contains(HeaderTable))
            {
                DataTable h = header.Table.Clone();
                h.TableName = HeaderTable;
                h.Constraints.Clear();
                h.PrimaryKey = null;
                _storage.Tables.Add(h);
                DataTable l = lines.Clone();
                l.TableName = LinesTable;
                l.Constraints.Clear();
                l.PrimaryKey = null;
                foreach (DataColumn c in l.Columns) { c.AutoIncrement = false; if (c.Expression.Length == 0) c.ReadOnly = false; }
                _storage.Tables.Add(l);
            }
            _storage.Tables[HeaderTable].ImportRow(header);
            foreach (DataRow r in lines.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted))
                _storage.Tables[LinesTable].ImportRow(r);
        }
    }

    /// <summary>Print object of an order.</summary>
    public class soOrder : soBase
    {
        public soOrder(BusinessRule brule) : base(brule, "Order") { HeaderTable = "Order"; LinesTable = "OrderEntry"; }

        /// <summary>The print object of an order type: Order, TransferIn or TransferOut template.</summary>
        public soOrder(BusinessRule brule, PurchaseOrderType type) : base(brule, TemplateOf(type, "")) { HeaderTable = "Order"; LinesTable = "OrderEntry"; }

        internal static string TemplateOf(PurchaseOrderType type, string suffix)
        {
            if (boOrder.IsTransferIn(type)) return "TransferIn" + suffix;
            if (boOrder.IsOutgoing(type)) return "TransferOut" + suffix;
            return "Order" + suffix;
        }

        /// <summary>Adds an order (header, item lines then charges).</summary>
        public void Copy(boOrder order)
        {
            if (order == null || order.Current == null) return;
            DataTable lines = order.Storage.Tables[boOrder.TBL_ITEM].Copy();
            lines.Merge(order.Storage.Tables[boOrder.TBL_CHARGE], false, MissingSchemaAction.Add);
            CopyRows(order.Current.Row, lines);
        }
    }

    /// <summary>Print object of an order in matrix layout.</summary>
    public class soMatrix : soBase
    {
        public soMatrix(BusinessRule brule) : base(brule, "OrderMatrix") { HeaderTable = "Order"; LinesTable = "OrderEntry"; }

        /// <summary>The matrix print object of an order type.</summary>
        public soMatrix(BusinessRule brule, PurchaseOrderType type) : base(brule, soOrder.TemplateOf(type, "Matrix")) { HeaderTable = "Order"; LinesTable = "OrderEntry"; }

        /// <summary>Adds an order's item lines (matrix layout prints the same lines by item class).</summary>
        public void Copy(boOrder order)
        {
            if (order == null || order.Current == null) return;
            CopyRows(order.Current.Row, order.Storage.Tables[boOrder.TBL_ITEM]);
        }
    }

    /// <summary>Print object of a receipt or shipment.</summary>
    public class soReceipt : soBase
    {
        public soReceipt(BusinessRule brule, ReceiptType type) : base(brule, type == ReceiptType.PurchaseOrder ? "Return" : "Receipt") { HeaderTable = "Receipt"; LinesTable = "ReceiptEntry"; }

        /// <summary>Adds a receipt of an order.</summary>
        public void Copy(boOrder order, boReceipt receipt)
        {
            if (receipt == null || receipt.Current == null) return;
            CopyRows(receipt.Current.Row, receipt.Storage.Tables[boReceipt.TBL_ENTRY]);
        }
    }

    /// <summary>Print object of an invoice or credit note.</summary>
    public class soInvoice : soBase
    {
        public soInvoice(BusinessRule brule, InvoiceType type) : base(brule, type == InvoiceType.CreditNote ? "CreditNote" : "Invoice") { HeaderTable = "Invoice"; LinesTable = "InvoiceEntry"; }

        /// <summary>Adds an invoice.</summary>
        public void Copy(boInvoice invoice)
        {
            if (invoice == null || invoice.Current == null) return;
            DataTable lines = invoice.Storage.Tables[boInvoice.TBL_ITEM].Copy();
            lines.Merge(invoice.Storage.Tables[boInvoice.TBL_CHARGE], false, MissingSchemaAction.Add);
            CopyRows(invoice.Current.Row, lines);
        }
    }
}
