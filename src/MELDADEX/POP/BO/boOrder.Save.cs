/*
 * Writes a loaded purchase or transfer order and its lines to the database, and moves it through
 * its statuses. Save and the status methods (Open, Release, Ship, Complete) each open a connection
 * and a transaction. They then either call SaveInternal, which writes the header and the item and
 * charge lines from fixed column lists, or update only the status fields. Finally they commit and
 * accept the in-memory changes. Each column list builds both the SQL text and the parameter names,
 * so every name must exist as a DataRow column and as a table column. The status methods expect an
 * order to be loaded in _current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.BO
{
    public partial class boOrder
    {
        #region Columns written

        private static readonly string[] HeaderColumns =
        {
            "Number", "DocType", "DocSource", "DocOption", "Status", "DelStatus", "InvStatus", "SupplierID", "PurchaserID",
            "PayTermID", "ShipViaID", "LocationType", "LocationID", "LocationCode", "ShipToID", "CustomerID", "StoreID",
            "OtherStoreID", "RmsID", "CurrencyID", "ExchangeRate", "SupplierDocNo", "Reference", "Requisitioner", "AddrTo",
            "ShipTo", "FOBPoint", "Freight", "Comment", "PostingComment", "SupplierDelNo", "SupplierDelDate", "InvDiscMode",
            "InvDiscValue", "TotalAmount", "TotalTax", "DatePlaced", "OrderDate", "RequiredDate", "DateCreated",
            "ViewLocalCurrency", "MatrixLayout", "CostDistribution"
        };

        /// <summary>
        /// Columns common to item and charge lines in POD_OrderEntry.
        /// </summary>
        private static readonly string[] EntryColumns =
        {
            "OrderID", "LineNumber", "EntryType", "EntryID", "Description", "Comment", "OrderNumber", "Quantity",
            "QtyReceived", "QtyInvoiced", "UnitCost", "ExtendedCost", "ItemTaxID", "TaxRate"
        };

        /// <summary>
        /// Appended after EntryColumns only for item lines; charge lines never write these.
        /// </summary>
        private static readonly string[] ItemEntryColumns =
        {
            "MatrixID", "UOMID", "LineDiscRate", "QtyToReceive", "BIDPrice", "RmsID", "InventoryOfflineID", "LandedCost", "NewPrice"
        };

        #endregion

        #region Save / Delete

        /// <summary>
        /// Saves the order in one transaction. With <paramref name="validate"/> the header is
        /// checked first (a purchase order needs a supplier, every order a line or charge).
        /// </summary>
        public void Save(bool validate)
        {
            // With no order loaded there is nothing to save.
            if (_current == null)
                throw new ValidationException(boText.MSG_NO_RECORD);
            if (validate)
                Validate();
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                SaveInternal(trn);
                // Commit runs only after the header and every line are written; if SaveInternal
                // throws, the transaction is disposed without a commit and everything rolls back.
                trn.Commit();
            }
            // Row states are cleared only after a successful commit; clearing them earlier would
            // make the next save skip rows the database never received.
            _storage.AcceptChanges();
        }

        /// <summary>
        /// Checks the header before a save.
        /// </summary>
        private void Validate()
        {
            // Transfer and outgoing types need no supplier; a SupplierID of 0 counts as none.
            if (IsPurchase(_current.DocType) && _current.SupplierID == 0)
                throw new ValidationException(boText.MSG_SUPPLIER_REQUIRED);
            // An order with only charges and no items still passes.
            if (_current.Items.Count == 0 && _current.Charges.Count == 0)
                throw new ValidationException(boText.MSG_NO_ORDER_LINES);
            foreach (borOrderItemEntry e in _current.Items)
            {
                // A zero quantity is allowed; only negatives are rejected.
                if (e.Quantity < 0)
                    throw new ValidationException(boText.MSG_NEGATIVE_QUANTITY);
            }
        }

        /// <summary>
        /// Writes header and lines inside a transaction (no commit).
        /// </summary>
        internal void SaveInternal(SqlTransaction trn)
        {
            DataRow h = _current.Row;
            // Costs shown in the order's currency are written as the order's own (local) costs.
            bool l_InOrderCurrency = _current.InOrderCurrency;
            // When costs are viewed in the order's currency they are recalculated before totals
            // and writes, and switched back in the finally block so the in-memory view is restored
            // even if a write throws.
            if (l_InOrderCurrency) _current.ReCalcUnitCost(true, true);
            try
            {
                // Totals are computed before the header is written, so TotalAmount and TotalTax
                // match the lines.
                _current.CalcTotal();
                // A StoreId of 0 keeps the StoreID already on the row.
                if (StoreId != 0)
                    h["StoreID"] = StoreId;
                // An ID of zero or below marks an order that was never inserted.
                if (_current.ID <= 0)
                {
                    // A number the user entered is kept; only a null or empty number draws the
                    // next one for the doc type's mask, inside the same transaction.
                    if (string.IsNullOrEmpty(Convert.ToString(h["Number"])))
                        h["Number"] = BRule.Configuration.TakeNumber(trn, BusinessRule.MaskTypeOf(_current.DocType));
                    h["DateCreated"] = DateTime.Now;
                    h["ViewLocalCurrency"] = _viewInLocalCurrency;
                    int id = Insert(trn, BuildInsert("POD_Order", HeaderColumns), HeaderParams(h));
                    // The new key goes onto the header row before the lines are written, because
                    // added lines copy _current.ID into OrderID.
                    h["ID"] = id;
                }
                else
                {
                    h["ViewLocalCurrency"] = _viewInLocalCurrency;
                    // The header parameters plus @ID for the WHERE clause built by BuildUpdate.
                    Exec(trn, BuildUpdate("POD_Order", HeaderColumns), HeaderParams(h).Concat(new[] { P("@ID", _current.ID) }).ToArray());
                }
                // Items are written first, then charges. Each row's state decides whether it is
                // inserted, updated or deleted.
                SaveEntries(trn, _storage.Tables[TBL_ITEM], true);
                SaveEntries(trn, _storage.Tables[TBL_CHARGE], false);
            }
            finally
            {
                if (l_InOrderCurrency) _current.ReCalcUnitCost(false, true);
            }
        }

        private SqlParameter[] HeaderParams(DataRow h)
        {
            // For example, "Freight" becomes the parameter "@Freight" with the value h["Freight"].
            return HeaderColumns.Select(c => P("@" + c, h[c])).ToArray();
        }

        private void SaveEntries(SqlTransaction trn, DataTable t, bool items)
        {
            // Item lines write 14 + 9 = 23 columns; charge lines write 14.
            string[] cols = items ? EntryColumns.Concat(ItemEntryColumns).ToArray() : EntryColumns;
            foreach (DataRow r in t.Rows.Cast<DataRow>().ToList())
            {
                switch (r.RowState)
                {
                    case DataRowState.Deleted:
                        // A deleted row only exposes its Original version, so the ID and
                        // QtyReceived are read from that version.
                        int oldId = Convert.ToInt32(r["ID", DataRowVersion.Original]);
                        // A line with an ID of zero or below was never stored, so removing it
                        // needs no SQL.
                        if (oldId > 0)
                        {
                            // A line that has received stock cannot be removed; the exception
                            // aborts the whole save transaction.
                            if (Convert.ToDouble(r["QtyReceived", DataRowVersion.Original]) != 0)
                                throw new ValidationException(boText.MSG_LINE_RECEIVED);
                            // Serial numbers that point to the entry are deleted before the entry
                            // itself.
                            Exec(trn, "DELETE FROM POD_SerialNumber WHERE OrderEntryID = @ID", P("@ID", oldId));
                            Exec(trn, "DELETE FROM POD_OrderEntry WHERE ID = @ID", P("@ID", oldId));
                        }
                        break;
                    case DataRowState.Added:
                        r["OrderID"] = _current.ID;
                        // ExtendedCost is recomputed from the row just before the write, so the
                        // stored value matches its quantity and cost.
                        r["ExtendedCost"] = borOrderEntry.CalcExtended(r);
                        int id = Insert(trn, BuildInsert("POD_OrderEntry", cols), cols.Select(c => P("@" + c, r[c])).ToArray());
                        // Writing the key back lets a later save, after AcceptChanges, update this
                        // row by ID instead of inserting it again.
                        r["ID"] = id;
                        break;
                    // Unchanged rows match no case and cause no SQL.
                    case DataRowState.Modified:
                        r["ExtendedCost"] = borOrderEntry.CalcExtended(r);
                        Exec(trn, BuildUpdate("POD_OrderEntry", cols),
                            cols.Select(c => P("@" + c, r[c])).Concat(new[] { P("@ID", r["ID"]) }).ToArray());
                        break;
                }
            }
        }

        internal static string BuildInsert(string table, string[] cols)
        {
            // For example, BuildInsert("T", {"A","B"}) gives "INSERT INTO T (A, B) VALUES (@A,
            // @B)". The names are concatenated into the SQL, and the callers here pass only the
            // fixed column arrays and literal table names.
            return "INSERT INTO " + table + " (" + string.Join(", ", cols) + ") VALUES (" +
                string.Join(", ", cols.Select(c => "@" + c).ToArray()) + ")";
        }

        internal static string BuildUpdate(string table, string[] cols)
        {
            // For example, "UPDATE T SET A = @A, B = @B WHERE ID = @ID"; the caller must supply
            // @ID itself.
            return "UPDATE " + table + " SET " + string.Join(", ", cols.Select(c => c + " = @" + c).ToArray()) + " WHERE ID = @ID";
        }

        /// <summary>
        /// Deletes the loaded order. Only an open order from which nothing was received can go.
        /// </summary>
        public bool Delete()
        {
            // No order, or one never saved, returns false without asking the user.
            if (_current == null || _current.ID <= 0)
                return false;
            if (_current.OrderStatus != POAndTransferOrderStatus.Open)
                throw new ValidationException(boText.MSG_ORDER_NOT_OPEN);
            // Only item lines are checked for received quantities.
            if (_current.Items.Cast<borOrderEntry>().Any(e => e.QtyReceived != 0))
                throw new ValidationException(boText.MSG_LINE_RECEIVED);
            // If the user declines, false is returned and the order is left as it was.
            if (Confirm("W001", AppResource.ATN_Delete, MessageBoxButtons.YesNo, DialogResult.Yes) != DialogResult.Yes)
                return false;
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                // Rows are removed child first: serial numbers, then entries, then the header.
                Exec(trn, "DELETE FROM POD_SerialNumber WHERE OrderID = @ID", P("@ID", _current.ID));
                Exec(trn, "DELETE FROM POD_OrderEntry WHERE OrderID = @ID", P("@ID", _current.ID));
                Exec(trn, "DELETE FROM POD_Order WHERE ID = @ID", P("@ID", _current.ID));
                trn.Commit();
            }
            // In-memory data is cleared only after the commit succeeds.
            Reset(null);
            _current = null;
            return true;
        }

        /// <summary>
        /// True when another order already has the current number (the duplicate is reported
        /// through ConfirmAction).
        /// </summary>
        public bool CheckOrderNumber()
        {
            if (_current == null || string.IsNullOrEmpty(_current.Number))
                return false;
            using (SqlConnection cn = OpenConnection())
            {
                // ID <> @ID keeps the order from matching itself.
                object n = Scalar(cn, null, "SELECT COUNT(*) FROM POD_Order WHERE Number = @Number AND ID <> @ID",
                    P("@Number", _current.Number), P("@ID", _current.ID));
                // Any count above zero means another order already uses the number.
                bool dup = n != null && Convert.ToInt32(n) > 0;
                if (dup)
                    Confirm("E002", boText.MSG_DUPLICATE_ORDER_NUMBER, MessageBoxButtons.OK, DialogResult.OK);
                return dup;
            }
        }

        /// <summary>
        /// Checks every item line's restock level against its reorder point; on failure the
        /// item's lookup code is returned.
        /// </summary>
        public Tuple<bool, string> CheckReorderPointAndRestockLevels()
        {
            if (_current != null)
            {
                foreach (borOrderItemEntry e in _current.Items)
                {
                    // Restock 5 with reorder point 10 fails and returns that item's code. A
                    // restock of 0 is skipped, and the check stops at the first failing line.
                    double restock = e.GetItemRestockLevel(), reorder = e.GetItemReorderPoint();
                    if (restock != 0 && restock < reorder)
                        return Tuple.Create(false, e.EntryCode);
                }
            }
            return Tuple.Create(true, string.Empty);
        }

        /// <summary>
        /// Stores whether the order is shown in local currency.
        /// </summary>
        public void MemorizeViewLocalCurrency(SqlConnection cn, int orderId, bool value)
        {
            _viewInLocalCurrency = value;
            // For an unsaved order the flag is only kept in memory; SaveInternal writes it with
            // the header. The update runs on the given connection without a transaction.
            if (orderId <= 0) return;
            MELDADEX.RMSPOP.DB.SqlHelper.ExecuteNonQuery(cn, CommandType.Text,
                "UPDATE POD_Order SET ViewLocalCurrency = @V WHERE ID = @ID", P("@V", value), P("@ID", orderId));
        }

        #endregion

        #region Status changes

        /// <summary>
        /// Reopens a released order from which nothing was received.
        /// </summary>
        public bool Open(bool save)
        {
            // Reopening an order that is already open does nothing and returns true.
            if (_current.OrderStatus == POAndTransferOrderStatus.Open)
                return true;
            // Any received quantity blocks reopening, whatever the current status.
            if (_current.Items.Cast<borOrderEntry>().Any(e => e.QtyReceived != 0))
                throw new ValidationException(boText.MSG_ORDER_DELIVERED);
            return ChangeStatus(save, POAndTransferOrderStatus.Open, false);
        }

        /// <summary>
        /// Releases an open order to the supplier (or the other store); it can then be received.
        /// </summary>
        public bool Release(bool save)
        {
            if (_current.OrderStatus != POAndTransferOrderStatus.Open)
                throw new ValidationException(boText.MSG_ORDER_NOT_OPEN);
            if (_current.Items.Count == 0)
                throw new ValidationException(boText.MSG_NO_ORDER_LINES);
            // DatePlaced is set only when empty, so releasing again after a reopen keeps the first
            // date.
            if (_current.IsDatePlacedNull())
                _current.SetDatePlaced(DateTime.Now);
            return ChangeStatus(save, POAndTransferOrderStatus.Released, false);
        }

        /// <summary>
        /// Marks a released purchase order as shipped by the supplier.
        /// </summary>
        public bool Ship(bool save)
        {
            POAndTransferOrderStatus s = _current.OrderStatus;
            // Open orders are accepted as well, so an order can go straight to Shipped without
            // being released.
            if (s != POAndTransferOrderStatus.Released && s != POAndTransferOrderStatus.Open)
                throw new ValidationException(boText.MSG_ORDER_NOT_OPEN);
            if (_current.IsDatePlacedNull())
                _current.SetDatePlaced(DateTime.Now);
            return ChangeStatus(save, POAndTransferOrderStatus.Shipped, false);
        }

        /// <summary>
        /// Closes the order. With <see cref="boOrderPostMode.Complete"/> every open quantity is
        /// received (or shipped) first; otherwise what is still open is left unreceived.
        /// </summary>
        public bool Complete(boOrderPostMode mode, bool save)
        {
            if (_current.OrderStatus == POAndTransferOrderStatus.Complete)
                return true;
            if (mode == boOrderPostMode.Complete)
            {
                // Quantities to post are computed first; posting happens only if some item line
                // then has a non-zero QtyToReceive.
                _current.UpdateQtyToPost(boOrderPostMode.boDelivery_Post);
                if (_current.Items.Cast<borOrderItemEntry>().Any(e => e.QtyToReceive != 0))
                {
                    // If posting fails, completion stops and false is returned.
                    if (!Post(boOrderPostMode.boTransferPost_Normal))
                        return false;
                    // Posting may itself complete the order, and then there is nothing left to
                    // change.
                    if (_current.OrderStatus == POAndTransferOrderStatus.Complete)
                        return true;
                    // After posting, save is dropped, so ChangeStatus writes only the status
                    // fields unless the order has never been saved.
                    save = false;
                }
            }
            return ChangeStatus(save, POAndTransferOrderStatus.Complete, true);
        }

        private bool ChangeStatus(bool save, POAndTransferOrderStatus status, bool closing)
        {
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                _current.Row["Status"] = (int)status;
                // Closing with quantities still outstanding marks delivery complete anyway. For
                // example, 10 ordered and 6 received sets DelStatus to Complete. When every line
                // is fully received, DelStatus is left as it is.
                if (closing && !DeliveryDone())
                    _current.Row["DelStatus"] = (int)POAndTransferOrderDeliveryStatus.Complete;
                // An order with no row in the database always gets a full save, since there is
                // nothing to update yet.
                if (save || _current.ID <= 0)
                    SaveInternal(trn);
                else
                    Exec(trn, "UPDATE POD_Order SET Status = @S, DelStatus = @D, DatePlaced = @DP WHERE ID = @ID",
                        P("@S", _current.Row["Status"]), P("@D", _current.Row["DelStatus"]),
                        P("@DP", _current.Row["DatePlaced"]), P("@ID", _current.ID));
                trn.Commit();
            }
            _storage.AcceptChanges();
            return true;
        }

        private bool DeliveryDone()
        {
            // All returns true on an empty list, so an order without item lines counts as
            // delivered.
            return _current.Items.Cast<borOrderItemEntry>().All(e => e.QtyReceived >= e.Quantity);
        }

        #endregion

        #region Helpers

        /// <summary>True for a purchase (supplier) order type.</summary>
        internal static bool IsPurchase(PurchaseOrderType t)
        {
            // Any type that is neither transfer-in nor outgoing counts as a purchase, and so
            // requires a supplier in Validate.
            return !IsTransferIn(t) && !IsOutgoing(t);
        }

        /// <summary>True for the transfer-in types.</summary>
        internal static bool IsTransferIn(PurchaseOrderType t)
        {
            // Three enum members are all treated as the same transfer-in type.
            return t == PurchaseOrderType.TransferIn || t == PurchaseOrderType.TrIn || t == PurchaseOrderType.Transfer_In;
        }

        /// <summary>True for the types whose delivery takes goods out of the store.</summary>
        internal static bool IsOutgoing(PurchaseOrderType t)
        {
            // PurchaseReturnOut counts as outgoing, so IsPurchase is false for it and Validate
            // does not require a supplier.
            return t == PurchaseOrderType.TransferOut || t == PurchaseOrderType.TrOut || t == PurchaseOrderType.Transfer_Out
                || t == PurchaseOrderType.PurchaseReturnOut;
        }

        #endregion
    }
}
