/*
 * Keeps one card form per record kind (pay term, purchaser, ship-via, charge, item, supplier,
 * order, delivery, receipt, invoice) and opens it as a modal dialog for a record ID. Each form is
 * built on first use, kept in its field and reused by later calls. The order card is the
 * exception: it is rebuilt once it has been disposed. Hyperlink turns link text of the form
 * KIND:ID into one of these calls. Close disposes every cached form and clears its field.
 */
using System;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Core.Shared.Contracts;
using System.Collections.Generic;
using MELDADEX.APP.Core.Shared.Helpers;
using System.Windows.Forms;

namespace MELDADEX.POP
{
	public class FormCardMgt
	{
		private frmPayTermCard _payterm;
		private frmPurchaserCard _purchaser;
		private frmShipViaCard _shipvia;
		private frmChargeCard _charge;
		private frmCreateItem _item;
		private frmSupplierCard _supplier;
		private frmOrderCard _order;
		private frmReceiptCard _receipt;
		private frmInvoiceCard _invoice;
		private frmOrderDelCard _delivery;

		public FormCardMgt()
		{
		}

		/// <summary>
		/// Disposes each cached card and resets its field to null, so the next open for that kind
		/// builds a fresh form.
		/// </summary>
		public void Close()
		{
			if (_payterm != null)
			{
				_payterm.Dispose();
				_payterm = null;
			}

			if (_purchaser != null)
			{
				_purchaser.Dispose();
				_purchaser = null;
			}
			if (_shipvia != null)
			{
				_shipvia.Dispose();
				_shipvia = null;
			}
			if (_charge != null)
			{
				_charge.Dispose();
				_charge = null;
			}
			if (_item != null)
			{
				_item.Dispose();
				_item = null;
			}
			if (_supplier != null)
			{
				_supplier.Dispose();
				_supplier = null;
			}
			if (_order != null)
			{
				_order.Dispose();
				_order = null;
			}
			if (_delivery != null)
			{
				_delivery.Dispose();
				_delivery = null;
			}
			if (_receipt != null)
			{
				_receipt.Dispose();
				_receipt = null;
			}

			if (_invoice != null)
			{
				_invoice.Dispose();
				_invoice = null;
			}
		}

		public void PayTerm(int ID)
		{
			// ID 0 means no record, so nothing opens; every opener below starts with the same
			// guard.
			if (ID == 0)
				return;
			if (_payterm == null)
				_payterm = new frmPayTermCard();
			// A card that is already on screen is left as it is rather than reloaded under the
			// user.
			if (_payterm.Visible)
				return;
			// The dialog is shown only if OpenRecord loads the record in View mode; a false result
			// leaves the form hidden.
			if (_payterm.OpenRecord(CardFormAction.View, ID))
				_payterm.ShowDialog();
		}

		public void Purchaser(int ID)
		{
			if (ID == 0)
				return;
			if (_purchaser == null)
				_purchaser = new frmPurchaserCard();
			if (_purchaser.Visible)
				return;
			if (_purchaser.OpenRecord(CardFormAction.View, ID))
				_purchaser.ShowDialog();
		}

		public void ShipVia(int ID)
		{
			if (ID == 0)
				return;
			if (_shipvia == null)
				_shipvia = new frmShipViaCard();
			if (_shipvia.Visible)
				return;
			if (_shipvia.OpenRecord(CardFormAction.View, ID))
				_shipvia.ShowDialog();
		}

		public void Charge(int ID)
		{
			if (ID == 0)
				return;
			if (_charge == null)
				_charge = new frmChargeCard();
			if (_charge.Visible)
				return;
			if (_charge.OpenRecord(CardFormAction.View, ID))
				_charge.ShowDialog();
		}

        /// <summary>
        /// Routes a drill-down action; any ActionType other than the two handled here does nothing.
        /// </summary>
        private void ShowItemDrillDown(object item, ActionType drillDown, Dictionary<string, string> filterExpression)
        {
            switch (drillDown)
            {
                case ActionType.OpenLabelWizard:
                    OpenPrintLabelWizard(item, filterExpression);
                    break;
                case ActionType.ShowReport:
                    // For ShowReport the item must be the report name as a string; any other type
                    // makes this cast throw InvalidCastException.
                    string reportName = (string)item;
                    Global.FormApp.ShowReport(reportName, filterExpression);
                    break;
            }
        }

        public void OpenPrintLabelWizard(object items, Dictionary<string, string> filterExpression)
        {
            // A new wizard is built on every call and is not cached like the card forms.
            frmWizard frm = new frmWizard(items);
            frm.filterExpression = filterExpression;
            frm.ShowDialog();
        }


        public void Item(int ID)
		{
			if ( ID == 0)
				return;
			if (_item == null)
			{
				_item = new frmCreateItem();
			}
			if (_item.Visible)
				return;
			// Item cards load through OpenDrillDownRecord, which takes no CardFormAction, unlike
			// the other cards.
			if (_item.OpenDrillDownRecord( ID))
				_item.ShowDialog();
		}

		public void Matrix(int ID)
		{
		}

		public void Supplier(int ID)
		{
			if (ID == 0)
				return;
			if (_supplier == null)
				_supplier = new frmSupplierCard();
			if (_supplier.Visible)
				return;
			if (_supplier.OpenRecord(CardFormAction.View, ID))
				_supplier.ShowDialog();
		}

		public void Customer(int ID)
		{
		}

		public void Order(int ID)
		{
			if (ID == 0)
				return;
            // The order card disposes itself when it closes: a closed one is made anew.
            if (_order == null || _order.IsDisposed)
            {
                _order = new frmOrderCard(PurchaseOrderType.PurchaseOrder, null);

                _order.DocType = PurchaseOrderType.PurchaseOrder;
            }
			if (_order.Visible)
				return;
			// A Retry result from the order dialog goes on to the delivery card for the same ID,
			// after the order dialog has closed.
			if (_order.OpenRecord(CardFormAction.View, ID))
				if (_order.ShowDialog() == System.Windows.Forms.DialogResult.Retry)
					Delivery(ID);
		}
		public void Delivery(int ID)
		{
			if (ID == 0)
				return;
            if (_delivery == null)
            {
                _delivery = new frmOrderDelCard();
                _delivery.DocType = PurchaseOrderType.PurchaseOrder;
            }
			if (_delivery.Visible)
				return;
			// Unlike the other cards, the delivery card opens in Edit mode, so it is the one
			// opener here that allows changes.
			if (_delivery.OpenRecord(CardFormAction.Edit, ID))
				_delivery.ShowDialog();
		}
		public void Receipt(int ID)
		{
			if (ID == 0)
				return;
			if (_receipt == null)
				_receipt = new frmReceiptCard();
			if (_receipt.Visible)
				return;
			if (_receipt.OpenRecord(CardFormAction.View, ID))
				_receipt.ShowDialog();
		}
		public void Invoice(int ID)
		{
			if (ID == 0)
				return;
			if (_invoice == null)
				_invoice = new frmInvoiceCard();
			if (_invoice.Visible)
				return;
			if (_invoice.OpenRecord(CardFormAction.View, ID))
				_invoice.ShowDialog();
		}

		public void Hyperlink(object sender, HyperLinkEventArgs e)
		{
			try
			{
				// Marked handled before any check, so a link that is empty, malformed or of
				// unknown kind is still consumed.
				e.Handled = true;
				if (e.HyperLink == null) return;
				string[] str;
				// Only the first two ':'-separated parts are read: "ORDER:42" opens order 42, and
				// "ORDER:42:x" does the same.
				str = e.HyperLink.Split(':');
				if (str.Length < 2) return;
				int recordId = Convertor.TextToNumber(str[1]);
				// A zero from the conversion is treated as no record, so the link is ignored.
				if (recordId == 0) return;
				// Only ORDER, RECEIPT and SUPPLIER are matched; other prefixes fall through with
				// no action.
				switch (str[0])
				{
					case "ORDER":
						Order(recordId);
						break;
					case "RECEIPT":
						Receipt(recordId);
						break;
					case "SUPPLIER":
						Supplier(recordId);
						break;
				}
			}
			catch (Exception ex)
			{
				// Any exception from parsing or from opening a card is passed to the shared error
				// handler instead of reaching the caller.
				GlobalRMS.HandleError(this, ex);
			}
		}

		private void UpdateBatchInfo(int batchNumber, int registerNo, int BatchStatus)
		{
		}
	}
}
