/*
 * Keeps one supplier invoice or credit note in an in-memory DataSet, with a header table and two
 * line tables, and writes it to POD_Invoice and POD_InvoiceEntry. boInvoice loads, saves, deletes
 * and posts. borInvoice wraps the header row and recalculates line costs, discount, total and tax
 * through one hoTaxCalculator shared by every header the object creates. The entry classes and
 * borInvoiceEntryList wrap line rows and call CalcTotal after edits, and aoInvoice fills item
 * lines from open receipt lines. Posting books each matched quantity on its receipt and order
 * lines in the same transaction as the save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.POP.DB;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// A supplier invoice or credit note (tables POD_Invoice and POD_InvoiceEntry). Its item
    /// lines are matched to receipt lines (<see cref="aoInvoice"/>); posting books the invoiced
    /// quantities on the receipts and orders, in one transaction.
    /// </summary>
    public class boInvoice : boBase
    {
        #region Constants

        /// <summary>Header table.</summary>
        public const string TBL_INVOICE = "Invoice";
        /// <summary>Item line table.</summary>
        public const string TBL_ITEM = "InvoiceEntry";
        /// <summary>Charge line table.</summary>
        public const string TBL_CHARGE = "InvoiceCharge";

        /// <summary>
        /// Header columns written to POD_Invoice, each bound to a parameter named "@" plus the
        /// column. ID and the lookup code and name columns are for display only and are left out.
        /// SyncGuid is added on insert only.
        /// </summary>
        private static readonly string[] HeaderColumns =
        {
            "Number", "DocType", "Status", "SupplierID", "PurchaserID", "PayTermID", "CurrencyID", "ExchangeRate", "SupplierInvNo",
            "SupplierInvDate", "SupplierInvAmt", "Reference", "AddrTo", "ShipTo", "Comment", "InvDiscMode", "InvDiscValue",
            "TotalAmount", "TotalTax", "DatePosted", "DateCreated"
        };

        /// <summary>
        /// Line columns written to POD_InvoiceEntry for both item and charge lines. EntryCode,
        /// ItemType, ReceiptNumber, UOMCode, QtyRecNotInv, ExtendedCost and ItemTaxCode live only
        /// in memory and are filled by joins or by CalcTotal.
        /// </summary>
        private static readonly string[] EntryColumns =
        {
            "InvoiceID", "LineNumber", "EntryType", "EntryID", "OrderID", "ReceiptID", "ReceiptEntryID", "OrderNumber", "Description",
            "Comment", "UOMID", "Quantity", "UnitCost", "UnitCostRMS", "UnitCostRMSRec", "LineDiscRate", "BIDPrice", "ItemTaxID", "TaxRate"
        };

        #endregion

        /// <summary>
        /// The record for the header row. It is null until Init, InitCopy or Load succeeds, and it
        /// is cleared again by Delete.
        /// </summary>
        private borInvoice _current;
        // The invoice card's tax card keeps the calculator it is first given: one for the object,
        // taken anew by each invoice it holds.
        private readonly hoTaxCalculator _taxCalc = new hoTaxCalculator();

        /// <summary>Creates an empty invoice object.</summary>
        public boInvoice(BusinessRule brule) : base(brule)
        {
            // The card binds its grids to the storage once, when it is built (under a header row,
            // which the bindings of the line tables need).
            _storage = CreateStorage();
            _storage.Tables[TBL_INVOICE].Rows.Add(_storage.Tables[TBL_INVOICE].NewRow());
            _storage.AcceptChanges();
        }

        /// <summary>The loaded invoice.</summary>
        public borInvoice Current { get { return _current; } }

        #region Storage

        /// <summary>
        /// The header table holds the stored columns plus code and name columns that Load fills
        /// through joins. The defaults are what a new invoice starts with: ID 0 marks it as
        /// unsaved, and the invoice date is today.
        /// </summary>
        private DataSet CreateStorage()
        {
            DataSet ds = new DataSet("Invoice");
            DataTable h = ds.Tables.Add(TBL_INVOICE);
            Col(h, "ID", typeof(int), 0);
            Col(h, "Number", typeof(string), "");
            Col(h, "DocType", typeof(int), 0);
            Col(h, "Status", typeof(int), (int)InvoiceStatus.New);
            Col(h, "SupplierID", typeof(int), 0);
            Col(h, "SupplierCode", typeof(string), "");
            Col(h, "SupplierName", typeof(string), "");
            Col(h, "PurchaserID", typeof(int), 0);
            Col(h, "PurchaserCode", typeof(string), "");
            Col(h, "PurchaserName", typeof(string), "");
            Col(h, "PayTermID", typeof(int), 0);
            Col(h, "PayTermCode", typeof(string), "");
            Col(h, "PayTermName", typeof(string), "");
            Col(h, "CurrencyID", typeof(int), 0);
            Col(h, "CurrencyCode", typeof(string), "");
            Col(h, "ExchangeRate", typeof(double), 1d);
            Col(h, "SupplierInvNo", typeof(string), "");
            Col(h, "SupplierInvDate", typeof(DateTime), DateTime.Today);
            Col(h, "SupplierInvAmt", typeof(decimal), 0m);
            Col(h, "Reference", typeof(string), "");
            Col(h, "AddrTo", typeof(string), "");
            Col(h, "ShipTo", typeof(string), "");
            Col(h, "Comment", typeof(string), "");
            Col(h, "InvDiscMode", typeof(int), 0);
            Col(h, "InvDiscValue", typeof(double), 0d);
            Col(h, "TotalAmount", typeof(decimal), 0m);
            Col(h, "TotalTax", typeof(decimal), 0m);
            Col(h, "DatePosted", typeof(DateTime), null);
            Col(h, "DateCreated", typeof(DateTime), DateTime.Now);
            h.PrimaryKey = new[] { h.Columns["ID"] };
            // Item lines and charge lines get the same schema, because both are stored in
            // POD_InvoiceEntry and differ only in EntryType.
            foreach (string t in new[] { TBL_ITEM, TBL_CHARGE })
            {
                DataTable e = ds.Tables.Add(t);
                DataColumn id = Col(e, "ID", typeof(int), null);
                // Line IDs count down from -1 (-1, -2, ...), so an unsaved line never clashes with
                // a positive database ID. SaveInternal replaces the negative ID with the database
                // one on insert.
                id.AutoIncrement = true; id.AutoIncrementSeed = -1; id.AutoIncrementStep = -1;
                e.PrimaryKey = new[] { id };
                Col(e, "InvoiceID", typeof(int), 0);
                Col(e, "LineNumber", typeof(int), 0);
                Col(e, "EntryType", typeof(int), 0);
                Col(e, "EntryID", typeof(int), 0);
                Col(e, "EntryCode", typeof(string), "");
                Col(e, "ItemType", typeof(int), 0);
                Col(e, "OrderID", typeof(int), 0);
                Col(e, "ReceiptID", typeof(int), 0);
                Col(e, "ReceiptEntryID", typeof(int), 0);
                Col(e, "ReceiptNumber", typeof(string), "");
                Col(e, "OrderNumber", typeof(string), "");
                Col(e, "Description", typeof(string), "");
                Col(e, "Comment", typeof(string), "");
                Col(e, "UOMID", typeof(int), 0);
                Col(e, "UOMCode", typeof(string), "");
                Col(e, "Quantity", typeof(double), 0d);
                Col(e, "QtyRecNotInv", typeof(double), 0d);
                Col(e, "UnitCost", typeof(decimal), 0m);
                Col(e, "UnitCostRMS", typeof(decimal), 0m);
                Col(e, "UnitCostRMSRec", typeof(decimal), 0m);
                Col(e, "LineDiscRate", typeof(double), 0d);
                Col(e, "ExtendedCost", typeof(decimal), 0m);
                Col(e, "BIDPrice", typeof(bool), false);
                Col(e, "ItemTaxID", typeof(int), 0);
                Col(e, "ItemTaxCode", typeof(string), "");
                Col(e, "TaxRate", typeof(double), 0d);
            }
            // The relations require every line's InvoiceID to match a header ID. The cascade rule
            // carries a header's ID change, from 0 to the new database ID on insert, over to its
            // lines.
            ds.Relations.Add("ItemEntry", h.Columns["ID"], ds.Tables[TBL_ITEM].Columns["InvoiceID"], true);
            ds.Relations.Add("ChargeEntry", h.Columns["ID"], ds.Tables[TBL_CHARGE].Columns["InvoiceID"], true);
            ds.Relations["ItemEntry"].ChildKeyConstraint.UpdateRule = Rule.Cascade;
            ds.Relations["ChargeEntry"].ChildKeyConstraint.UpdateRule = Rule.Cascade;
            return ds;
        }

        #endregion

        #region Init / Load

        /// <summary>Starts a new invoice (or credit note).</summary>
        public bool Init(InvoiceType type)
        {
            // The new header row takes the column defaults set in CreateStorage, and only the type
            // and New status are written. Its ID 0 is what makes SaveInternal insert it.
            _current = null;
            Reset(null);
            DataRow r = _storage.Tables[TBL_INVOICE].NewRow();
            r["DocType"] = (int)type;
            r["Status"] = (int)InvoiceStatus.New;
            _storage.Tables[TBL_INVOICE].Rows.Add(r);
            _current = new borInvoice(r, this);
            return true;
        }

        /// <summary>Starts a new invoice as a copy of a saved one, without its receipt matches.</summary>
        public bool InitCopy(int id)
        {
            // Load replaces the current invoice. Its storage is copied before Init starts the new
            // one, and DocType is read from the loaded row before Init replaces that row.
            if (!Load(id)) return false;
            DataSet src = _storage.Copy();
            Init((InvoiceType)_current.Row["DocType"]);
            DataRow h = _current.Row;
            // Every header value is copied except ID, Number, Status and DatePosted, so the copy
            // saves as a new, unposted invoice and is given a fresh number.
            foreach (DataColumn c in src.Tables[TBL_INVOICE].Columns)
                if (c.ColumnName != "ID" && c.ColumnName != "Number" && c.ColumnName != "Status" && c.ColumnName != "DatePosted")
                    h[c.ColumnName] = src.Tables[TBL_INVOICE].Rows[0][c];
            // Only charge lines are copied, because item lines carry receipt matches. Each copy
            // takes a new negative ID from the autoincrement, and InvoiceID 0 to match the unsaved
            // header.
            foreach (DataRow s in src.Tables[TBL_CHARGE].Rows)
            {
                DataRow n = _storage.Tables[TBL_CHARGE].NewRow();
                foreach (DataColumn c in src.Tables[TBL_CHARGE].Columns)
                    if (c.ColumnName != "ID") n[c.ColumnName] = s[c];
                n["InvoiceID"] = 0;
                _storage.Tables[TBL_CHARGE].Rows.Add(n);
            }
            // The totals and tax are rebuilt from the copied charges and the copied discount
            // settings.
            _current.CalcTotal();
            return true;
        }

        /// <summary>Loads a saved invoice.</summary>
        public bool Load(int id)
        {
            // Reads into a fresh DataSet, so a missing invoice leaves the current one and its
            // storage untouched.
            DataSet ds = CreateStorage();
            using (SqlConnection cn = OpenConnection())
            {
                Fill(cn, null, ds.Tables[TBL_INVOICE],
                    "SELECT A.*, S.Code AS SupplierCode, S.SupplierName, P.Code AS PurchaserCode, P.Name AS PurchaserName, " +
                    "T.Code AS PayTermCode, T.Name AS PayTermName, C.Code AS CurrencyCode FROM POD_Invoice A " +
                    "LEFT JOIN Supplier S ON S.ID = A.SupplierID LEFT JOIN POA_Purchaser P ON P.ID = A.PurchaserID " +
                    "LEFT JOIN POA_PayTerm T ON T.ID = A.PayTermID LEFT JOIN Currency C ON C.ID = A.CurrencyID WHERE A.ID = @ID", P("@ID", id));
                if (ds.Tables[TBL_INVOICE].Rows.Count == 0)
                    return false;
                // QtyRecNotInv is the matched receipt line's quantity minus what has already been
                // invoiced on it, and 0 for a line with no receipt line. For example received 10
                // and invoiced 4 gives 6.
                string sel = "SELECT E.*, I.ItemLookupCode AS EntryCode, I.ItemType, R.Number AS ReceiptNumber, U.Code AS UOMCode, X.Code AS ItemTaxCode, " +
                    "ISNULL(RE.Quantity - RE.QtyInvoiced, 0) AS QtyRecNotInv FROM POD_InvoiceEntry E LEFT JOIN Item I ON I.ID = E.EntryID " +
                    "LEFT JOIN POD_Receipt R ON R.ID = E.ReceiptID LEFT JOIN POD_ReceiptEntry RE ON RE.ID = E.ReceiptEntryID " +
                    "LEFT JOIN POA_UOM U ON U.ID = E.UOMID LEFT JOIN ItemTax X ON X.ID = E.ItemTaxID WHERE E.InvoiceID = @ID AND E.EntryType ";
                // Lines whose EntryType is in the charge type list go to the charge table and all
                // others to the item table, each ordered by line number.
                Fill(cn, null, ds.Tables[TBL_ITEM], sel + "NOT IN (" + boOrder.ChargeTypeList() + ") ORDER BY E.LineNumber", P("@ID", id));
                Fill(cn, null, ds.Tables[TBL_CHARGE], sel + "IN (" + boOrder.ChargeTypeList() + ") ORDER BY E.LineNumber", P("@ID", id));
            }
            // Marks the loaded rows as unchanged, so SaveInternal writes only the edits made
            // later.
            ds.AcceptChanges();
            Reset(ds);
            _current = new borInvoice(_storage.Tables[TBL_INVOICE].Rows[0], this);
            // Creating the record clears the shared tax calculator, and CalcTotal rewrites
            // TotalTax. The saved tax is therefore read first and handed to KeepTax, so a tax
            // entered on the tax card survives the reload.
            decimal l_Tax = _current.TotalTax;
            _current.CalcTotal();
            _current.KeepTax(l_Tax);
            // Accepts the recalculated extended costs and totals, so a freshly loaded invoice
            // shows no pending changes.
            _storage.AcceptChanges();
            return true;
        }

        /// <summary>The sync GUID of a saved invoice.</summary>
        public Guid ReadInvoiceSyncGuid(int id)
        {
            using (SqlConnection cn = OpenConnection())
            {
                object v = Scalar(cn, null, "SELECT SyncGuid FROM POD_Invoice WHERE ID = @ID", P("@ID", id));
                // Returns Guid.Empty when the invoice does not exist or its SyncGuid is NULL.
                return v is Guid ? (Guid)v : Guid.Empty;
            }
        }

        #endregion

        #region Save / Delete / Post

        /// <summary>Saves the invoice in one transaction.</summary>
        public void Save()
        {
            // Posted invoices cannot be changed, and a supplier is required. These checks run
            // before a connection is opened.
            if (_current == null) throw new ValidationException(boText.MSG_NO_RECORD);
            if (_current.Status == InvoiceStatus.Posted) throw new ValidationException(boText.MSG_INVOICE_POSTED);
            if (_current.SupplierID == 0) throw new ValidationException(boText.MSG_SUPPLIER_REQUIRED);
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                // If SaveInternal throws, the transaction is disposed without Commit and rolled
                // back, so no part of the invoice is written.
                SaveInternal(trn);
                trn.Commit();
            }
            // Changes are accepted only after the commit has succeeded. SaveInternal picks its SQL
            // from each row's RowState, so a failed save keeps the pending states for another try.
            _storage.AcceptChanges();
        }

        /// <summary>
        /// Runs inside the caller's transaction. It recalculates the totals, inserts or updates the
        /// header, and then applies each line's pending insert, update or delete.
        /// </summary>
        private void SaveInternal(SqlTransaction trn)
        {
            DataRow h = _current.Row;
            _current.CalcTotal();
            // An ID of 0 or less means the invoice has never been saved.
            if (_current.ID <= 0)
            {
                // A number typed by the user is kept. Otherwise a number is taken within the same
                // transaction from the credit-note mask or the invoice mask, chosen by DocType.
                if (string.IsNullOrEmpty(_current.Number))
                    h["Number"] = BRule.Configuration.TakeNumber(trn,
                        Convert.ToInt32(h["DocType"]) == (int)InvoiceType.CreditNote ? BusinessRule.MASK_CREDIT : BusinessRule.MASK_INVOICE);
                h["DateCreated"] = DateTime.Now;
                // The generated INSERT is rewritten to add SyncGuid as its last column and
                // parameter, which relies on the text containing ") VALUES (" and ending in ")". A
                // new GUID is made only here, so updates keep the stored one. Writing the new ID
                // into h cascades it to the lines' InvoiceID.
                h["ID"] = Insert(trn, boOrder.BuildInsert("POD_Invoice", HeaderColumns) .Replace(") VALUES (", ", SyncGuid) VALUES (").TrimEnd(')') + ", @SyncGuid)",
                    HeaderColumns.Select(c => P("@" + c, h[c])).Concat(new[] { P("@SyncGuid", Guid.NewGuid()) }).ToArray());
            }
            else
                Exec(trn, boOrder.BuildUpdate("POD_Invoice", HeaderColumns),
                    HeaderColumns.Select(c => P("@" + c, h[c])).Concat(new[] { P("@ID", _current.ID) }).ToArray());
            foreach (string t in new[] { TBL_ITEM, TBL_CHARGE })
            {
                // Walks a copied list that also holds deleted rows, since their RowState is read
                // and their IDs are written during the loop.
                foreach (DataRow r in _storage.Tables[t].Rows.Cast<DataRow>().ToList())
                {
                    switch (r.RowState)
                    {
                        case DataRowState.Deleted:
                            // A deleted row can be read only in its Original version. A line
                            // without a positive ID was never saved, so it needs no DELETE.
                            int oid = Convert.ToInt32(r["ID", DataRowVersion.Original]);
                            if (oid > 0) Exec(trn, "DELETE FROM POD_InvoiceEntry WHERE ID = @ID", P("@ID", oid));
                            break;
                        case DataRowState.Added:
                            // InvoiceID is set here because the header may have been inserted just
                            // now. The ID returned by Insert then replaces the temporary negative
                            // one.
                            r["InvoiceID"] = _current.ID;
                            r["ID"] = Insert(trn, boOrder.BuildInsert("POD_InvoiceEntry", EntryColumns), EntryColumns.Select(c => P("@" + c, r[c])).ToArray());
                            break;
                        case DataRowState.Modified:
                            Exec(trn, boOrder.BuildUpdate("POD_InvoiceEntry", EntryColumns),
                                EntryColumns.Select(c => P("@" + c, r[c])).Concat(new[] { P("@ID", r["ID"]) }).ToArray());
                            break;
                    }
                }
            }
        }

        /// <summary>Deletes an unposted invoice.</summary>
        public bool Delete()
        {
            // An unsaved invoice returns false with no prompt, and a posted one throws. Nothing is
            // deleted unless the user answers Yes.
            if (_current == null || _current.ID <= 0) return false;
            if (_current.Status == InvoiceStatus.Posted) throw new ValidationException(boText.MSG_INVOICE_POSTED);
            if (Confirm("W001", MELDADEX.APP.Resources.AppResource.ATN_Delete, MessageBoxButtons.YesNo, DialogResult.Yes) != DialogResult.Yes)
                return false;
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                // The lines are deleted before the header, both in one transaction.
                Exec(trn, "DELETE FROM POD_InvoiceEntry WHERE InvoiceID = @ID", P("@ID", _current.ID));
                Exec(trn, "DELETE FROM POD_Invoice WHERE ID = @ID", P("@ID", _current.ID));
                trn.Commit();
            }
            // The record and the storage are cleared, so no deleted row stays reachable.
            _current = null;
            Reset(null);
            return true;
        }

        /// <summary>
        /// Posts the invoice: saves it, adds each matched line's quantity to the invoiced
        /// quantity of its receipt line and order line, closes fully invoiced receipts and sets
        /// the orders' invoice status, in one transaction. A line may not exceed what was received
        /// and not yet invoiced. With <paramref name="confirm"/> a supplier amount that differs
        /// from the total is put to the user first.
        /// </summary>
        public bool Post(bool confirm)
        {
            if (_current == null) throw new ValidationException(boText.MSG_NO_RECORD);
            if (_current.Status == InvoiceStatus.Posted) throw new ValidationException(boText.MSG_INVOICE_POSTED);
            if (_current.SupplierID == 0) throw new ValidationException(boText.MSG_SUPPLIER_REQUIRED);
            // The totals are recalculated so the amount check below compares up-to-date values.
            _current.CalcTotal();
            // TotalAmount excludes tax, so the supplier's amount is compared with the total plus
            // the tax, and a supplier amount of 0 skips the check. For example a total of 190.00
            // and tax of 14.25 match only a supplier amount of 204.25. Without confirm, or without
            // a Yes, posting stops with the amount message.
            if (_current.SupplierInvAmt != 0 && _current.SupplierInvAmt != _current.TotalAmount + _current.TotalTax)
            {
                if (!confirm || Confirm("W010", boText.MSG_INVOICE_AMOUNT, MessageBoxButtons.YesNo, DialogResult.No) != DialogResult.Yes)
                    throw new ValidationException(boText.MSG_INVOICE_AMOUNT);
            }
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                // The save shares the posting transaction, so any later throw rolls the save back
                // as well.
                SaveInternal(trn);
                HashSet<int> receipts = new HashSet<int>(), orders = new HashSet<int>();
                foreach (borInvoiceItemEntry e in _current.Items)
                {
                    // Lines not matched to a receipt line stay on the invoice but book no
                    // quantity.
                    if (e.ReceiptEntryID == 0) continue;
                    // The receipt line is read inside the transaction, so a second invoice line on
                    // the same receipt line sees the quantity the first one has just added.
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(trn, CommandType.Text,
                        "SELECT Quantity, QtyInvoiced, OrderEntryID, ReceiptID, OrderID FROM POD_ReceiptEntry WHERE ID = @ID", P("@ID", e.ReceiptEntryID));
                    // A receipt line that no longer exists is reported with the same over-receipt
                    // message.
                    if (ds.Tables[0].Rows.Count == 0) throw new ValidationException(boText.MSG_INVOICE_OVER_RECEIPT);
                    DataRow re = ds.Tables[0].Rows[0];
                    double open = Convert.ToDouble(re["Quantity"]) - Convert.ToDouble(re["QtyInvoiced"]);
                    // The open quantity is received minus invoiced, and the 1e-9 margin absorbs
                    // float rounding. For example received 10 and invoiced 4 leave 6, so a line of
                    // 6 passes, while 6.5 throws and rolls everything back.
                    if (e.Quantity > open + 1e-9) throw new ValidationException(boText.MSG_INVOICE_OVER_RECEIPT);
                    Exec(trn, "UPDATE POD_ReceiptEntry SET QtyInvoiced = QtyInvoiced + @Q WHERE ID = @ID", P("@Q", e.Quantity), P("@ID", e.ReceiptEntryID));
                    // The order line is reached through the receipt line's OrderEntryID. The two
                    // sets collect each receipt and order once, so each is re-checked only once.
                    Exec(trn, "UPDATE POD_OrderEntry SET QtyInvoiced = QtyInvoiced + @Q WHERE ID = @ID", P("@Q", e.Quantity), P("@ID", re["OrderEntryID"]));
                    receipts.Add(Convert.ToInt32(re["ReceiptID"]));
                    orders.Add(Convert.ToInt32(re["OrderID"]));
                }
                // A receipt is closed only when none of its lines has less invoiced than received.
                // A partly invoiced receipt keeps its status.
                foreach (int r in receipts)
                    Exec(trn, "UPDATE POD_Receipt SET Status = @RcpClosed WHERE ID = @ID AND NOT EXISTS (SELECT * FROM POD_ReceiptEntry " +
                        "WHERE ReceiptID = @ID AND QtyInvoiced < Quantity)", P("@RcpClosed", boOrder.RECEIPT_CLOSED), P("@ID", r));
                foreach (int o in orders)
                {
                    // The order's InvStatus becomes Posted when no line has QtyInvoiced below
                    // Quantity, and Active otherwise.
                    object left = Scalar(cn, trn, "SELECT COUNT(*) FROM POD_OrderEntry WHERE OrderID = @ID AND QtyInvoiced < Quantity", P("@ID", o));
                    Exec(trn, "UPDATE POD_Order SET InvStatus = @S WHERE ID = @ID",
                        P("@S", Convert.ToInt32(left) == 0 ? (int)InvoiceStatus.Posted : (int)InvoiceStatus.Active), P("@ID", o));
                }
                Exec(trn, "UPDATE POD_Invoice SET Status = @S, DatePosted = @D WHERE ID = @ID",
                    P("@S", (int)InvoiceStatus.Posted), P("@D", DateTime.Now), P("@ID", _current.ID));
                trn.Commit();
            }
            // Reloads after the commit, so the record and the storage show the posted status and
            // the quantities as the database holds them.
            Load(_current.ID);
            return true;
        }

        #endregion

        #region Records

        /// <summary>
        /// The invoice header.
        /// </summary>
        public class borInvoice : borRecord
        {
            private readonly boInvoice _bo;
            /// <summary>
            /// Both line lists read their rows from the storage that the header row belongs to, and
            /// they create a new wrapper per row on each access.
            /// </summary>
            private readonly borInvoiceEntryList<borInvoiceItemEntry> _items;
            private readonly borInvoiceEntryList<borInvoiceChargeEntry> _charges;
            private readonly hoTaxCalculator _taxCalc;

            internal borInvoice(DataRow row, boInvoice bo) : base(row)
            {
                _bo = bo;
                _taxCalc = bo._taxCalc;
                // Every new header record clears the shared calculator's entries, so the taxes of
                // an invoice held earlier do not carry over.
                _taxCalc.Entries.Clear();
                _items = new borInvoiceEntryList<borInvoiceItemEntry>(this, TBL_ITEM, r => new borInvoiceItemEntry(r, this));
                _charges = new borInvoiceEntryList<borInvoiceChargeEntry>(this, TBL_CHARGE, r => new borInvoiceChargeEntry(r, this));
            }

            internal boInvoice BO { get { return _bo; } }
            public borInvoiceEntryList<borInvoiceItemEntry> Items { get { return _items; } }
            public borInvoiceEntryList<borInvoiceChargeEntry> Charges { get { return _charges; } }
            public string Number { get { return GetStr("Number"); } }
            public InvoiceType DocType { get { return (InvoiceType)GetInt("DocType"); } }
            public InvoiceStatus Status { get { return (InvoiceStatus)GetInt("Status"); } }
            public int SupplierID { get { return GetInt("SupplierID"); } }
            public string SupplierCode { get { return GetStr("SupplierCode"); } }
            public int PurchaserID { get { return GetInt("PurchaserID"); } }
            public string PurchaserCode { get { return GetStr("PurchaserCode"); } }
            public string PurchaserName { get { return GetStr("PurchaserName"); } }
            public int PayTermID { get { return GetInt("PayTermID"); } }
            public string PayTermCode { get { return GetStr("PayTermCode"); } }
            public string PayTermName { get { return GetStr("PayTermName"); } }
            public int CurrencyID { get { return GetInt("CurrencyID"); } }
            public string CurrencyCode { get { return GetStr("CurrencyCode"); } }
            /// <summary>
            /// A stored rate of 0 is read as 1, so conversions never multiply by zero.
            /// </summary>
            public double ExchangeRate { get { double r = GetDbl("ExchangeRate"); return r == 0 ? 1d : r; } }
            public horCurrency Currency { get { return _bo.BRule.Shared.Currency.Find(CurrencyID); } }
            public string SupplierInvNo { get { return GetStr("SupplierInvNo"); } set { Set("SupplierInvNo", value ?? ""); } }
            public DateTime SupplierInvDate { get { return GetDate("SupplierInvDate"); } set { Set("SupplierInvDate", value); } }
            public decimal SupplierInvAmt { get { return GetDec("SupplierInvAmt"); } set { Set("SupplierInvAmt", value); } }
            public string Reference { get { return GetStr("Reference"); } set { Set("Reference", value ?? ""); } }
            public string AddrTo { get { return GetStr("AddrTo"); } set { Set("AddrTo", value ?? ""); } }
            public string ShipTo { get { return GetStr("ShipTo"); } set { Set("ShipTo", value ?? ""); } }
            public string Comment { get { return GetStr("Comment"); } set { Set("Comment", value ?? ""); } }
            public InvoiceDiscountMode InvDiscMode { get { return (InvoiceDiscountMode)GetInt("InvDiscMode"); } }
            public double InvDiscValue { get { return GetDbl("InvDiscValue"); } }
            public decimal TotalAmount { get { return GetDec("TotalAmount"); } }
            public decimal TotalTax { get { return GetDec("TotalTax"); } }
            public DateTime DatePosted { get { return GetDate("DatePosted"); } }
            public bool ViewInLocalCurrency { get; set; }
            /// <summary>
            /// Counts only lines that are not deleted.
            /// </summary>
            public bool IsEmpty { get { return _items.Count == 0 && _charges.Count == 0; } }
            /// <summary>
            /// A supplier is all that is required. Save and Post check the same condition.
            /// </summary>
            public bool IsValid { get { return SupplierID != 0; } }

            /// <summary>
            /// The tax per item tax of the invoice lines (the same calculator each time, so
            /// amounts entered on the tax card are kept).
            /// </summary>
            public hoTaxCalculator TaxCalc
            {
                get
                {
                    // Rebuilds the tax entries from the current lines and discount on every read,
                    // before the calculator is handed out.
                    RefreshTax(NetAmount());
                    return _taxCalc;
                }
            }

            /// <summary>The invoice's taxes; Save applies the calculator's amounts.</summary>
            public borInvoiceTaxes Taxes { get { return new borInvoiceTaxes(this); } }

            private IEnumerable<borInvoiceEntry> AllEntries()
            {
                // Items come first and charges second. Both the net amount and the tax take
                // charges into account.
                return _items.Cast<borInvoiceEntry>().Concat(_charges.Cast<borInvoiceEntry>());
            }

            private decimal NetAmount()
            {
                // The net amount before the invoice discount: the sum of each line's extended cost
                // from quantity, unit cost and line discount.
                return AllEntries().Sum(e => boOrder.borOrderEntry.Extended(e.Quantity, e.UnitCost, e.LineDiscRate));
            }

            private void RefreshTax(decimal net)
            {
                decimal disc = Discount(net);
                // The invoice discount is spread over the lines in proportion to their amounts
                // before tax is calculated. For example net 200 with a 5% discount gives factor
                // 0.95, so lines of 120 and 80 are taxed on 114.00 and 76.00. A net of 0 uses
                // factor 1 and avoids dividing by zero.
                decimal factor = net == 0 ? 1m : (net - disc) / net;
                _taxCalc.Calculate(AllEntries().Select(e => Tuple.Create(
                    e.Row["ItemTaxID"] == DBNull.Value ? 0 : Convert.ToInt32(e.Row["ItemTaxID"]), e.ItemTaxCode, e.TaxRate,
                    Math.Round(boOrder.borOrderEntry.Extended(e.Quantity, e.UnitCost, e.LineDiscRate) * factor, 2))));
            }

            internal void ApplyTax()
            {
                // Writes the calculator's total, including any amounts edited on the tax card,
                // into TotalTax.
                Set("TotalTax", _taxCalc.Total);
            }

            /// <summary>
            /// Keeps the tax an invoice was saved with where it differs from the calculated one (a
            /// tax entered on the tax card): the difference stays on its first tax as entered.
            /// </summary>
            internal void KeepTax(decimal tax)
            {
                // Nothing changes when the saved and calculated taxes agree or there are no tax
                // entries. For example a saved 15.00 against a calculated 14.98 adds 0.02 to the
                // first entry and marks it overridden, so TotalTax becomes 15.00 again.
                if (tax == _taxCalc.Total || _taxCalc.Entries.Count == 0) return;
                hoTaxEntry l_Entry = _taxCalc.Entries[0];
                l_Entry.Tax += tax - _taxCalc.Total;
                l_Entry.Overridden = true;
                ApplyTax();
            }

            public void SetNumber(string n) { Set("Number", (n ?? "").Trim()); }
            public void SetDatePosted(DateTime d) { Set("DatePosted", d); }
            /// <summary>
            /// Changing the discount mode or value recalculates the total and tax at once.
            /// </summary>
            public void SetInvDiscMode(InvoiceDiscountMode m) { Set("InvDiscMode", (int)m); CalcTotal(); }
            public void SetInvDiscValue(double v) { Set("InvDiscValue", v); CalcTotal(); }
            /// <summary>
            /// Takes ID, code and name from a record already found; a null code or name becomes an
            /// empty string.
            /// </summary>
            public void SetPurchaserObj(recPurchaser r) { Set("PurchaserID", r.ID); Set("PurchaserCode", r.Code ?? ""); Set("PurchaserName", r.Name ?? ""); }
            public void SetPayTermObj(recPayTerm r) { Set("PayTermID", r.ID); Set("PayTermCode", r.Code ?? ""); Set("PayTermName", r.Name ?? ""); }
            public void SetPurchaserCode(string code) { SetCoded("POA_Purchaser", "Purchaser", code); }
            public void SetPayTermCode(string code) { SetCoded("POA_PayTerm", "PayTerm", code); }

            /// <summary>
            /// An empty code clears the ID to 0 and the code and name to empty strings. An unknown
            /// code throws with the code as its message and leaves the fields unchanged. The table
            /// name comes only from the two callers above.
            /// </summary>
            private void SetCoded(string table, string prefix, string code)
            {
                int id = 0; string name = "";
                if (!string.IsNullOrEmpty(code))
                {
                    using (SqlConnection cn = _bo.OpenConnection())
                    {
                        DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                            "SELECT ID, Name FROM " + table + " WHERE Code = @Code", P("@Code", code));
                        if (ds.Tables[0].Rows.Count == 0) throw new ValidationException(code);
                        id = Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
                        name = Convert.ToString(ds.Tables[0].Rows[0]["Name"]);
                    }
                }
                Set(prefix + "ID", id); Set(prefix + "Code", code ?? ""); Set(prefix + "Name", name);
            }

            /// <summary>Sets the supplier by ID.</summary>
            public bool SetSupplierID(int id)
            {
                using (SqlConnection cn = _bo.OpenConnection())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT Code, SupplierName, CurrencyID FROM Supplier WHERE ID = @ID", P("@ID", id));
                    // An unknown ID returns false and leaves every supplier field unchanged.
                    if (ds.Tables[0].Rows.Count == 0) return false;
                    Set("SupplierID", id);
                    Set("SupplierCode", Convert.ToString(ds.Tables[0].Rows[0]["Code"]));
                    Set("SupplierName", Convert.ToString(ds.Tables[0].Rows[0]["SupplierName"]));
                    // The supplier's currency, at its rate.
                    int currencyId = Convert.ToInt32(ds.Tables[0].Rows[0]["CurrencyID"]);
                    horCurrency c = _bo.BRule.Shared.Currency.Find(currencyId);
                    // The supplier's currency is looked up in the shared list. When it is not
                    // found, the ID becomes 0 and the code empty, and a rate of 0 or less becomes
                    // 1.
                    Set("CurrencyID", c == null ? 0 : c.ID);
                    Set("CurrencyCode", c == null ? "" : c.Code);
                    Set("ExchangeRate", c != null && c.ExchangeRate > 0 ? c.ExchangeRate : 1d);
                    return true;
                }
            }

            /// <summary>Sets the supplier by code.</summary>
            public bool SetSupplierCode(string code)
            {
                using (SqlConnection cn = _bo.OpenConnection())
                {
                    object v = Scalar(cn, null, "SELECT ID FROM Supplier WHERE Code = @Code", P("@Code", code ?? ""));
                    // A null code is looked up as an empty string, and no match returns false.
                    return v != null && SetSupplierID(Convert.ToInt32(v));
                }
            }

            /// <summary>Takes the current exchange rate of the currency.</summary>
            public void UpdateExchRate()
            {
                // Reloads the shared currency list before reading the rate, so the rate is the
                // current one. A missing currency or a rate of 0 or less gives 1.
                _bo.BRule.Shared.InitCurrency();
                horCurrency c = Currency;
                Set("ExchangeRate", c != null && c.ExchangeRate > 0 ? c.ExchangeRate : 1d);
            }

            private decimal Discount(decimal net)
            {
                // In Percentage mode the value is a percent of net, rounded to cents; for example
                // 5 on 200.00 gives 10.00. In any other mode the value is taken as a fixed amount.
                return InvDiscMode == InvoiceDiscountMode.Percentage
                    ? Math.Round(net * (decimal)InvDiscValue / 100m, 2)
                    : (decimal)InvDiscValue;
            }

            /// <summary>Recalculates the lines' extended costs, the total (without tax) and the tax.</summary>
            public void CalcTotal()
            {
                foreach (borInvoiceEntry e in AllEntries())
                {
                    decimal ext = boOrder.borOrderEntry.Extended(e.Quantity, e.UnitCost, e.LineDiscRate);
                    // Writes only when the cost has changed, so lines whose extended cost is
                    // unchanged are not touched.
                    if (!Equals(e.Row["ExtendedCost"], ext)) e.Row["ExtendedCost"] = ext;
                }
                decimal net = NetAmount();
                RefreshTax(net);
                Set("TotalTax", _taxCalc.Total);
                // The total excludes tax and has the invoice discount taken off. For example net
                // 200.00 with a 10.00 discount gives 190.00.
                Set("TotalAmount", net - Discount(net));
            }
        }

        /// <summary>
        /// The taxes of an invoice.
        /// </summary>
        public class borInvoiceTaxes
        {
            private readonly borInvoice _invoice;

            /// <summary>
            /// A thin wrapper around one invoice record, with no state of its own; a new one is
            /// made on each read of Taxes.
            /// </summary>
            internal borInvoiceTaxes(borInvoice invoice) { _invoice = invoice; }

            /// <summary>Takes the tax amounts of the calculator (as edited) into the invoice.</summary>
            public void Save() { _invoice.ApplyTax(); }
        }

        /// <summary>
        /// A line of an invoice.
        /// </summary>
        public class borInvoiceEntry : borRecord
        {
            private readonly borInvoice _parent;

            /// <summary>
            /// Every line keeps its invoice record, so edits can recalculate the invoice totals.
            /// </summary>
            internal borInvoiceEntry(DataRow row, borInvoice parent) : base(row) { _parent = parent; }

            public borInvoice Parent { get { return _parent; } }
            public int LineNumber { get { return GetInt("LineNumber"); } set { Set("LineNumber", value); } }
            public string OrderNumber { get { return GetStr("OrderNumber"); } set { Set("OrderNumber", value ?? ""); } }
            public string Description { get { return GetStr("Description"); } set { Set("Description", value ?? ""); } }
            public string Comment { get { return GetStr("Comment"); } set { Set("Comment", value ?? ""); } }
            public OrderEntryType EntryType { get { return (OrderEntryType)GetInt("EntryType"); } }
            public int EntryID { get { return GetInt("EntryID"); } }
            public string EntryCode { get { return GetStr("EntryCode"); } }
            public double Quantity { get { return GetDbl("Quantity"); } }
            public decimal UnitCost { get { return GetDec("UnitCost"); } }
            public double LineDiscRate { get { return GetDbl("LineDiscRate"); } }
            public decimal ExtendedCost { get { return GetDec("ExtendedCost"); } }
            public string ItemTaxCode { get { return GetStr("ItemTaxCode"); } }
            public double TaxRate { get { return GetDbl("TaxRate"); } }
            /// <summary>
            /// True for lines whose EntryType is one of the charge types that Load sends to the
            /// charge table.
            /// </summary>
            public bool IsValueEntry { get { return boOrder.IsChargeType(GetInt("EntryType")); } }

            public void SetEntryType(OrderEntryType t) { Set("EntryType", (int)t); }
            public void SetEntryCode(string code) { Set("EntryCode", code ?? ""); }
            /// <summary>
            /// Every change to quantity, cost or discount recalculates the whole invoice's extended
            /// costs, total and tax.
            /// </summary>
            public void SetQuantity(double q) { Set("Quantity", q); _parent.CalcTotal(); }
            public void SetUnitCost(decimal c) { Set("UnitCost", c); _parent.CalcTotal(); }
            public void SetLineDiscRate(double v) { Set("LineDiscRate", v); _parent.CalcTotal(); }

            /// <summary>Sets the line's tax by item tax code.</summary>
            public void SetItemTaxCode(string code)
            {
                // An unknown code clears the tax ID, code and rate to 0 or empty. The invoice is
                // then recalculated.
                horItemTax t = _parent.BO.BRule.Shared.ItemTax.Find(code);
                Set("ItemTaxID", t == null ? 0 : t.ID);
                Set("ItemTaxCode", t == null ? "" : t.Code);
                Set("TaxRate", t == null ? 0d : t.Rate);
                _parent.CalcTotal();
            }

            /// <summary>Sets a charge by ID.</summary>
            public bool SetChargeID(int id)
            {
                using (SqlConnection cn = _parent.BO.OpenConnection())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT C.Code, C.Description, X.Code AS TaxCode FROM POA_Charge C LEFT JOIN ItemTax X ON X.ID = C.ItemTaxID WHERE C.ID = @ID", P("@ID", id));
                    // An unknown charge returns false and leaves the line unchanged.
                    if (ds.Tables[0].Rows.Count == 0) return false;
                    Set("EntryID", id);
                    Set("EntryCode", Convert.ToString(ds.Tables[0].Rows[0]["Code"]));
                    Set("Description", Convert.ToString(ds.Tables[0].Rows[0]["Description"]));
                    // A line with no quantity gets 1, so the charge counts in the total. A
                    // quantity already entered is kept.
                    if (Quantity == 0) Set("Quantity", 1d);
                    // Applies the charge's tax, which also recalculates the invoice.
                    SetItemTaxCode(Convert.ToString(ds.Tables[0].Rows[0]["TaxCode"]));
                    return true;
                }
            }

            /// <summary>Sets a non-inventory item as the entry.</summary>
            public bool SetItemID(int id)
            {
                using (SqlConnection cn = _parent.BO.OpenConnection())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT ItemLookupCode, Description, ItemType, Cost FROM Item WHERE ID = @ID", P("@ID", id));
                    // An unknown item returns false and leaves the line unchanged.
                    if (ds.Tables[0].Rows.Count == 0) return false;
                    DataRow r = ds.Tables[0].Rows[0];
                    Set("EntryID", id);
                    Set("EntryCode", Convert.ToString(r["ItemLookupCode"]));
                    Set("Description", Convert.ToString(r["Description"]));
                    Set("ItemType", Convert.ToInt32(r["ItemType"]));
                    // A line with no quantity gets 1. The item's type is stored, so the Item
                    // property can build its line item.
                    if (Quantity == 0) Set("Quantity", 1d);
                    _parent.CalcTotal();
                    return true;
                }
            }
        }

        /// <summary>An item line matched to a receipt line.</summary>
        public class borInvoiceItemEntry : borInvoiceEntry
        {
            internal borInvoiceItemEntry(DataRow row, borInvoice parent) : base(row, parent) { }

            public bool BIDPrice { get { return GetBool("BIDPrice"); } }
            public void SetBIDPrice(bool v) { Set("BIDPrice", v); }
            public bool IsItemEntry { get { return GetInt("EntryType") == (int)OrderEntryType.Item; } }
            public ItemType ItemType { get { return (ItemType)GetInt("ItemType"); } }
            public int OrderID { get { return GetInt("OrderID"); } }
            public int ReceiptID { get { return GetInt("ReceiptID"); } }
            public int ReceiptEntryID { get { return GetInt("ReceiptEntryID"); } }
            public string ReceiptNumberCode { get { return GetStr("ReceiptNumber"); } }
            public double QtyRecNotInv { get { return GetDbl("QtyRecNotInv"); } }
            public decimal UnitCostRMS { get { return GetDec("UnitCostRMS"); } }
            public decimal UnitCostRMSRec { get { return GetDec("UnitCostRMSRec"); } }
            public string UOMCode { get { return GetStr("UOMCode"); } }
            /// <summary>The line's item (null for lines without one).</summary>
            public boOrder.borLineItem Item { get { return EntryID == 0 ? null : new boOrder.borLineItem(EntryID, ItemType, GetInt("UOMID")); } }
        }

        /// <summary>A charge line of an invoice.</summary>
        public class borInvoiceChargeEntry : borInvoiceEntry
        {
            internal borInvoiceChargeEntry(DataRow row, borInvoice parent) : base(row, parent) { }
        }

        /// <summary>
        /// The item lines or charges of an invoice, with a current line.
        /// </summary>
        public class borInvoiceEntryList<T> : IEnumerable<T> where T : borInvoiceEntry
        {
            private readonly borInvoice _invoice;
            private readonly string _table;
            /// <summary>
            /// Builds the typed wrapper for a row. Each read creates a new wrapper, so wrappers
            /// hold no state of their own.
            /// </summary>
            private readonly Func<DataRow, T> _create;
            private T _current;

            internal borInvoiceEntryList(borInvoice invoice, string table, Func<DataRow, T> create)
            {
                _invoice = invoice; _table = table; _create = create;
            }

            /// <summary>
            /// Resolved through the header row's DataSet on every access, so it always follows the
            /// storage the current header lives in.
            /// </summary>
            internal DataTable Table { get { return _invoice.Row.Table.DataSet.Tables[_table]; } }
            /// <summary>
            /// Deleted rows are left out, since their current values can no longer be read.
            /// </summary>
            private IEnumerable<DataRow> Rows { get { return Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted); } }

            public T Current { get { return _current; } }
            /// <summary>
            /// Counts the rows again on every call.
            /// </summary>
            public int Count { get { return Rows.Count(); } }

            public bool Load(int id)
            {
                DataRow r = Rows.FirstOrDefault(x => Convert.ToInt32(x["ID"]) == id);
                // An unknown ID clears the current line and returns false.
                _current = r == null ? null : _create(r);
                return _current != null;
            }

            /// <summary>Makes the line of a grid row current.</summary>
            public bool Load(DataRowView row)
            {
                return row != null && Load(Convert.ToInt32(row["ID"]));
            }

            /// <summary>Adds a new line, filled first by <paramref name="fill"/> (a grid shows it as it is added), and makes it current.</summary>
            public bool Init(int lineNumber, Action<DataRow> fill = null)
            {
                DataRow r = Table.NewRow();
                r["InvoiceID"] = _invoice.ID;
                r["LineNumber"] = lineNumber > 0 ? lineNumber : Rows.Select(x => Convert.ToInt32(x["LineNumber"])).DefaultIfEmpty(0).Max() + 1;
                // The type follows the table the line belongs to, but fill may overwrite it, as
                // aoInvoice does with the receipt line's type.
                r["EntryType"] = (int)(_table == TBL_CHARGE ? OrderEntryType.Charge : OrderEntryType.Item);
                // fill runs before the row is added, so a bound grid sees the line complete when
                // it appears.
                if (fill != null) fill(r);
                Table.Rows.Add(r);
                _current = _create(r);
                return true;
            }

            /// <summary>
            /// Only recalculates the totals; the line reaches the database through boInvoice.Save.
            /// </summary>
            public bool Save() { _invoice.CalcTotal(); return _current != null; }

            public bool Delete()
            {
                if (_current == null) return false;
                // A line added since the last save is removed outright. A saved line stays in the
                // table as Deleted until SaveInternal issues its DELETE.
                _current.Row.Delete();
                _current = null;
                _invoice.CalcTotal();
                return true;
            }

            /// <summary>
            /// Takes a snapshot of the rows, so lines added or deleted while enumerating do not
            /// disturb the loop. Each pass yields new wrappers.
            /// </summary>
            public IEnumerator<T> GetEnumerator() { return Rows.ToList().Select(r => _create(r)).GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        #endregion
    }

    /// <summary>
    /// Adds receipt lines to an invoice: each open (received, not yet invoiced) quantity of a
    /// receipt line becomes an invoice line at the receipt's cost.
    /// </summary>
    public static class aoInvoice
    {
        /// <summary>
        /// Adds the open receipt lines with the given IDs to the invoice (<paramref name="all"/>: the
        /// lines were chosen one by one, else they are the lines of the chosen deliveries); returns
        /// the number of lines added.
        /// </summary>
        public static int LoadReceipt(boInvoice invoice, System.Collections.IEnumerable ids, bool all)
        {
            // Each ID is converted with Convert.ToInt32. An empty list returns 0 and leaves the
            // invoice untouched.
            List<int> list = ids.Cast<object>().Select(o => Convert.ToInt32(o)).ToList();
            if (list.Count == 0) return 0;
            DataTable rows = null;
            using (SqlConnection cn = new SqlConnection(invoice.BRule.Session.ConnectionString))
            {
                cn.Open();
                // Each ID is queried once. A receipt line comes back only while its receipt is
                // open and part of its quantity is still uninvoiced; any other ID simply adds
                // nothing.
                foreach (int id in list.Distinct())
                {
                    DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(cn, CommandType.Text,
                        "SELECT E.*, R.Number AS ReceiptNumber, R.SupplierID, R.CurrencyID, O.Number AS OrderNumberDoc, I.ItemLookupCode, I.ItemType, I.Cost AS ItemCost, X.Code AS ItemTaxCode " +
                        "FROM POD_ReceiptEntry E INNER JOIN POD_Receipt R ON R.ID = E.ReceiptID INNER JOIN POD_Order O ON O.ID = E.OrderID " +
                        "LEFT JOIN Item I ON I.ID = E.EntryID LEFT JOIN ItemTax X ON X.ID = E.ItemTaxID WHERE E.ID = @Key AND R.Status = @RcpOpen AND E.Quantity > E.QtyInvoiced " +
                        "ORDER BY E.ReceiptID, E.LineNumber", new SqlParameter("@Key", id), new SqlParameter("@RcpOpen", (object)boOrder.RECEIPT_OPEN));
                    // The result table takes its columns from the first query. Because the list is
                    // not empty, rows is always set by the time the loop ends.
                    if (rows == null) rows = ds.Tables[0].Clone();
                    foreach (DataRow r in ds.Tables[0].Rows) rows.ImportRow(r);
                }
            }
            boInvoice.borInvoice cur = invoice.Current;
            int n = 0;
            foreach (DataRow r in rows.Rows)
            {
                int reId = Convert.ToInt32(r["ID"]);
                // Receipt lines already matched on the invoice are skipped, so loading the same
                // delivery twice adds no duplicates.
                if (cur.Items.Any(x => x.ReceiptEntryID == reId)) continue;
                // An invoice without a supplier takes the supplier of the first receipt line
                // added.
                if (cur.SupplierID == 0) cur.SetSupplierID(Convert.ToInt32(r["SupplierID"]));
                cur.Items.Init(0, e =>
                {
                    e["EntryType"] = r["EntryType"];
                    // The line is invoiced for all that is still open. For example received 10 and
                    // invoiced 4 gives a quantity of 6, which is also its QtyRecNotInv.
                    double open = Convert.ToDouble(r["Quantity"]) - Convert.ToDouble(r["QtyInvoiced"]);
                    e["EntryID"] = r["EntryID"];
                    e["EntryCode"] = Convert.ToString(r["ItemLookupCode"]);
                    e["ItemType"] = r["ItemType"] == DBNull.Value ? 0 : Convert.ToInt32(r["ItemType"]);
                    e["OrderID"] = r["OrderID"];
                    e["ReceiptID"] = r["ReceiptID"];
                    e["ReceiptEntryID"] = reId;
                    e["ReceiptNumber"] = r["ReceiptNumber"];
                    e["OrderNumber"] = r["OrderNumberDoc"];
                    e["Description"] = r["Description"];
                    e["UOMID"] = r["UOMID"];
                    e["Quantity"] = open;
                    e["QtyRecNotInv"] = open;
                    e["UnitCost"] = r["UnitCost"];
                    // UnitCostRMSRec keeps the receipt's cost. UnitCostRMS takes the item's cost,
                    // or 0 when the line has no item.
                    e["UnitCostRMSRec"] = r["UnitCost"];
                    e["UnitCostRMS"] = r["ItemCost"] == DBNull.Value ? 0m : Convert.ToDecimal(r["ItemCost"]);
                    e["LineDiscRate"] = r["LineDiscRate"];
                    e["BIDPrice"] = r["BIDPrice"];
                    e["ItemTaxID"] = r["ItemTaxID"];
                    e["ItemTaxCode"] = Convert.ToString(r["ItemTaxCode"]);
                    e["TaxRate"] = r["TaxRate"];
                });
                n++;
            }
            // Items.Init does not recalculate, so the totals and tax are rebuilt once after all
            // lines are added.
            cur.CalcTotal();
            return n;
        }
    }
}
