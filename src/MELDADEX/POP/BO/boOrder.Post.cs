using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.BO
{
    public partial class boOrder
    {
        /// <summary>Receipt document type of a receipt (goods in).</summary>
        public const int RECEIPT_DOC_RECEIPT = 0;
        /// <summary>Receipt document type of a shipment (goods out).</summary>
        public const int RECEIPT_DOC_SHIPMENT = 1;
        /// <summary>Receipt status: open for invoicing.</summary>
        public const int RECEIPT_OPEN = 0;
        /// <summary>Receipt status: closed.</summary>
        public const int RECEIPT_CLOSED = 1;

        /// <summary>
        /// Posts the order's lines. <see cref="boOrderPostMode.boDelivery_Post"/> only fills each
        /// line's quantity to post with its open quantity; <see cref="boOrderPostMode.boTransferPost_Normal"/>
        /// commits the delivery: a receipt (or shipment) is written with the quantities to post,
        /// they are added to each line's received quantity and booked into the item's stock and
        /// costs, all in one transaction. When every line is received the order completes.
        /// Raises <see cref="onOrderReceived"/> with the new receipt.
        /// </summary>
        public bool Post(boOrderPostMode mode)
        {
            if (_current == null)
                throw new ValidationException(boText.MSG_NO_RECORD);
            if (mode == boOrderPostMode.boDelivery_Post)
            {
                _current.UpdateQtyToPost(mode);
                return true;
            }
            POAndTransferOrderStatus st = _current.OrderStatus;
            if (st != POAndTransferOrderStatus.Released && st != POAndTransferOrderStatus.Shipped)
                throw new ValidationException(boText.MSG_ORDER_NOT_RELEASED);
            List<borOrderItemEntry> lines = _current.Items.Cast<borOrderItemEntry>().Where(e => e.QtyToReceive != 0).ToList();
            if (lines.Count == 0)
                throw new ValidationException(boText.MSG_NOTHING_TO_POST);
            foreach (borOrderItemEntry e in lines)
            {
                if (e.QtyToReceive > 0 && e.QtyReceived + e.QtyToReceive > e.Quantity && !BRule.Configuration.AllowOverReceipt)
                    throw new ValidationException(boText.MSG_OVER_RECEIVED);
            }

            // With serial numbers required, an incoming serialized line needs one serial number per
            // unit; otherwise nothing is posted and the card is told (serialNumCountNotEqualToQnt),
            // which then asks for the missing serial numbers.
            if (BRule.Configuration.EnableSerialNumber && !IsOutgoing(_current.DocType) && !SerialsComplete(lines))
            {
                _current.serialNumCountNotEqualToQnt = true;
                throw new ValidationException(boText.MSG_SERIAL_MISSING);
            }

            bool outgoing = IsOutgoing(_current.DocType);
            int receiptId;
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                SaveInternal(trn);
                receiptId = WriteReceipt(trn, lines, outgoing);
                foreach (borOrderItemEntry e in lines)
                {
                    double q = e.QtyToReceive;
                    Exec(trn, "UPDATE POD_OrderEntry SET QtyReceived = QtyReceived + @Q, QtyToReceive = 0, NewPrice = 0 WHERE ID = @ID",
                        P("@Q", q), P("@ID", e.ID));
                    if (e.IsItemEntry && e.EntryID != 0)
                        BookStock(trn, e, q, outgoing);
                }
                // Delivery status from the lines as they are now in the database.
                object open = Scalar(cn, trn, "SELECT COUNT(*) FROM POD_OrderEntry WHERE OrderID = @ID AND QtyReceived < Quantity AND EntryType NOT IN (" +
                    ChargeTypeList() + ")", P("@ID", _current.ID));
                bool full = Convert.ToInt32(open) == 0;
                int del = (int)(full ? POAndTransferOrderDeliveryStatus.Complete : POAndTransferOrderDeliveryStatus.Partial);
                int status = full ? (int)POAndTransferOrderStatus.Complete : (int)st;
                Exec(trn, "UPDATE POD_Order SET DelStatus = @D, Status = @S WHERE ID = @ID", P("@D", del), P("@S", status), P("@ID", _current.ID));
                trn.Commit();
            }
            Load(_current.ID, _editMode);
            Action<boReceipt> h = onOrderReceived;
            if (h != null)
            {
                boReceipt rc = BRule.Activator.CreateReceipt();
                if (rc.Load(receiptId))
                    h(rc);
            }
            return true;
        }

        /// <summary>
        /// True when every serialized line to post has as many serial numbers entered (not yet
        /// posted) as it receives.
        /// </summary>
        private bool SerialsComplete(List<borOrderItemEntry> lines)
        {
            using (SqlConnection cn = OpenConnection())
            {
                foreach (borOrderItemEntry e in lines.Where(l => l.QtyToReceive > 0 && l.ItemType == ItemType.Serialized))
                {
                    object n = Scalar(cn, null, "SELECT COUNT(*) FROM POD_SerialNumber WHERE OrderEntryID = @E AND ReceiptID = 0", P("@E", e.ID));
                    if (Convert.ToInt32(n) < e.QtyToReceive)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the receipt header and its lines; returns the receipt's ID.
        /// </summary>
        private int WriteReceipt(SqlTransaction trn, List<borOrderItemEntry> lines, bool outgoing)
        {
            DataRow h = _current.Row;
            string number = BRule.Configuration.TakeNumber(trn, BusinessRule.MASK_RECEIPT);
            decimal total = 0m, tax = 0m;
            foreach (borOrderItemEntry e in lines)
            {
                decimal ext = borOrderEntry.Extended(e.QtyToReceive, _current.LocalCost(e.UnitCost), e.LineDiscRate);
                total += ext;
                tax += Math.Round(ext * (decimal)e.TaxRate / 100m, 2);
            }
            int id = Insert(trn,
                "INSERT INTO POD_Receipt (OrderID, Number, DocType, Status, SupplierID, PurchaserID, ShipViaID, LocationType, LocationID, " +
                "LocationCode, CurrencyID, ExchangeRate, SupplierDelNo, SupplierDelDate, Reference, Requisitioner, AddrTo, ShipTo, FOBPoint, " +
                "Freight, PostingComment, OrderDate, DatePosted, TotalAmount, TotalTax, StoreID) VALUES (@OrderID, @Number, @DocType, @Status, " +
                "@SupplierID, @PurchaserID, @ShipViaID, @LocationType, @LocationID, @LocationCode, @CurrencyID, @ExchangeRate, @SupplierDelNo, " +
                "@SupplierDelDate, @Reference, @Requisitioner, @AddrTo, @ShipTo, @FOBPoint, @Freight, @PostingComment, @OrderDate, @DatePosted, " +
                "@TotalAmount, @TotalTax, @StoreID)",
                P("@OrderID", _current.ID), P("@Number", number), P("@DocType", outgoing ? RECEIPT_DOC_SHIPMENT : RECEIPT_DOC_RECEIPT),
                P("@Status", RECEIPT_OPEN), P("@SupplierID", h["SupplierID"]), P("@PurchaserID", h["PurchaserID"]),
                P("@ShipViaID", h["ShipViaID"]), P("@LocationType", h["LocationType"]), P("@LocationID", h["LocationID"]),
                P("@LocationCode", h["LocationCode"]), P("@CurrencyID", h["CurrencyID"]), P("@ExchangeRate", h["ExchangeRate"]),
                P("@SupplierDelNo", h["SupplierDelNo"]), P("@SupplierDelDate", h["SupplierDelDate"]), P("@Reference", h["Reference"]),
                P("@Requisitioner", h["Requisitioner"]), P("@AddrTo", h["AddrTo"]), P("@ShipTo", h["ShipTo"]), P("@FOBPoint", h["FOBPoint"]),
                P("@Freight", h["Freight"]), P("@PostingComment", h["PostingComment"]), P("@OrderDate", h["OrderDate"]),
                P("@DatePosted", DateTime.Now), P("@TotalAmount", total), P("@TotalTax", tax), P("@StoreID", h["StoreID"]));
            int line = 0;
            foreach (borOrderItemEntry e in lines)
            {
                Exec(trn,
                    "INSERT INTO POD_ReceiptEntry (ReceiptID, OrderID, OrderEntryID, LineNumber, EntryType, EntryID, Description, Comment, " +
                    "UOMID, Quantity, QtyInvoiced, UnitCost, LineDiscRate, BIDPrice, Correction, ItemTaxID, TaxRate) VALUES (@ReceiptID, " +
                    "@OrderID, @OrderEntryID, @LineNumber, @EntryType, @EntryID, @Description, @Comment, @UOMID, @Quantity, 0, @UnitCost, " +
                    "@LineDiscRate, @BIDPrice, @Correction, @ItemTaxID, @TaxRate)",
                    P("@ReceiptID", id), P("@OrderID", _current.ID), P("@OrderEntryID", e.ID), P("@LineNumber", ++line),
                    P("@EntryType", e.Row["EntryType"]), P("@EntryID", e.EntryID), P("@Description", e.Description),
                    P("@Comment", e.Comment), P("@UOMID", e.Row["UOMID"]), P("@Quantity", e.QtyToReceive), P("@UnitCost", _current.LocalCost(e.UnitCost)),
                    P("@LineDiscRate", e.LineDiscRate), P("@BIDPrice", e.BIDPrice), P("@Correction", e.QtyToReceive < 0),
                    P("@ItemTaxID", e.Row["ItemTaxID"]), P("@TaxRate", e.TaxRate));
            }
            Exec(trn, "UPDATE POD_SerialNumber SET ReceiptID = @R WHERE OrderID = @O AND ReceiptID = 0", P("@R", id), P("@O", _current.ID));
            BookSerials(trn, id, outgoing);
            return id;
        }

        /// <summary>
        /// Books the serial numbers of a receipt into the host's serial list: received ones come
        /// in (in stock, status 0), shipped ones go out (status 1).
        /// </summary>
        private void BookSerials(SqlTransaction trn, int receiptId, bool outgoing)
        {
            if (outgoing)
            {
                Exec(trn, "UPDATE Serial SET Status = 1 WHERE Status = 0 AND EXISTS (SELECT 1 FROM POD_SerialNumber P WHERE P.ReceiptID = @R " +
                    "AND (P.SerialID = Serial.ID OR (P.ItemID = Serial.ItemID AND P.SerialNumber = Serial.SerialNumber)))", P("@R", receiptId));
                return;
            }
            DataTable t = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(trn, CommandType.Text,
                "SELECT ID, ItemID, SerialNumber, SerialNumber2, SerialNumber3 FROM POD_SerialNumber WHERE ReceiptID = @R AND ISNULL(SerialID, 0) = 0",
                P("@R", receiptId)).Tables[0];
            foreach (DataRow r in t.Rows)
            {
                int serialId = Insert(trn, "INSERT INTO Serial (ItemID, SerialNumber, SerialNumber2, SerialNumber3, Status) VALUES (@I, @S1, @S2, @S3, 0)",
                    P("@I", r["ItemID"]), P("@S1", r["SerialNumber"]), P("@S2", r["SerialNumber2"]), P("@S3", r["SerialNumber3"]));
                Exec(trn, "UPDATE POD_SerialNumber SET SerialID = @S WHERE ID = @ID", P("@S", serialId), P("@ID", r["ID"]));
            }
        }

        /// <summary>
        /// Books a posted quantity into the host's item: stock on hand, and for goods in the
        /// cost (by the store's cost update method), last cost and date received. The movement is
        /// logged in POH_ItemMovement.
        /// </summary>
        private void BookStock(SqlTransaction trn, borOrderItemEntry e, double qty, bool outgoing)
        {
            // Unit cost in local currency, net of the line discount.
            decimal cost = borOrderEntry.Extended(1, _current.LocalCost(e.UnitCost), e.LineDiscRate);
            if (outgoing)
            {
                Exec(trn, "UPDATE Item SET Quantity = Quantity - @Q, LastUpdated = @Now WHERE ID = @ID",
                    P("@Q", qty), P("@Now", DateTime.Now), P("@ID", e.EntryID));
            }
            else
            {
                DataSet ds = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteDataset(trn, CommandType.Text,
                    "SELECT Quantity, Cost FROM Item WHERE ID = @ID", P("@ID", e.EntryID));
                if (ds.Tables[0].Rows.Count == 0)
                    throw new ValidationException(boText.MSG_NO_ITEM);
                double onHand = Convert.ToDouble(ds.Tables[0].Rows[0]["Quantity"]);
                decimal oldCost = ds.Tables[0].Rows[0]["Cost"] == DBNull.Value ? 0m : Convert.ToDecimal(ds.Tables[0].Rows[0]["Cost"]);
                double newQty = onHand + qty;
                // The store's cost update method: None keeps the cost, Last Cost takes the received cost.
                int method = BRule.Session.Store.CostUpdateMethod;
                decimal avg = method == 0 ? oldCost : method == 2 && newQty > 0 && onHand > 0
                    ? Math.Round(((decimal)onHand * oldCost + (decimal)qty * cost) / (decimal)newQty, 4)
                    : cost;
                Exec(trn, "UPDATE Item SET Quantity = Quantity + @Q, Cost = @Cost, LastCost = @Last, LastReceived = @Now, LastUpdated = @Now WHERE ID = @ID",
                    P("@Q", qty), P("@Cost", avg), P("@Last", cost), P("@Now", DateTime.Now), P("@ID", e.EntryID));
                if (e.NewPrice.HasValue)
                    Exec(trn, "UPDATE Item SET Price = @P WHERE ID = @ID", P("@P", (decimal)e.NewPrice.Value), P("@ID", e.EntryID));
            }
            Exec(trn, "INSERT INTO POH_ItemMovement (ItemID, Type, Date, TransactionNumber, PONumber, Quantity, SerialNumber, SerialNumber2, " +
                "SerialNumber3, CashierName, ReasonCode) VALUES (@ItemID, @Type, @Date, 0, @PONumber, @Quantity, '', '', '', @Cashier, '')",
                P("@ItemID", e.EntryID), P("@Type", (int)_current.DocType), P("@Date", DateTime.Now), P("@PONumber", _current.Number),
                P("@Quantity", outgoing ? -qty : qty), P("@Cashier", BRule.Login.UserName));
        }
    }
}
