/*
 * Code-behind for the order card form that moves values between the editors and the order object
 * CBOE, and adapts the card to the document type and to the order-type combo. Each Validating
 * handler writes to CBOE only when the value differs. If that write throws, the handler restores
 * the control from CBOE and cancels, so focus stays put. NewChanges builds the combo's value list
 * per document type, and NewAfterChanges then picks the initial entry from the loaded order. The
 * store and supplier lookups share intStoreId and CBOE.iOtherStoreId, and DochangesForSelectedType
 * resets them when the order type is picked again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.Framework.Common;
using MELDADEX.App.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RV;

using MELDADEX.POP.BO;
using MELDADEX.POP.DB;
using MELDADEX.RMS.DB;

using MELDADEX.Entities.ExtendedProperties;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.POP
{
	public partial class frmOrderCard : frmOrderBaseCard
	{

		private void cmbInvDiscMode_AfterCloseUp(object sender, System.EventArgs e)
		{
			// Moving focus to the label after the dropdown closes fires the combo's validation.
			// cmbInvDiscMode_Validated then sees the label focused and passes focus on to the
			// value editor.
			lblInvDiscMode2.Focus();
		}


		private void numInvDiscValue_Enter(object sender, System.EventArgs e)
		{
			GridHelper.ActivateNumEditor(numInvDiscValue);
		}

		private void numInvDiscValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Read-only states skip validation entirely, so nothing is pushed to CBOE and the edit
			// is never cancelled.
			if (ReadOnly || numInvDiscValue.ReadOnly)
				return;
			bool success = false;
			try
			{
				double value = Convert.ToDouble(numInvDiscValue.Value);
				// The setter runs only when the value changed, so merely tabbing through the field
				// does not re-run CBOE's discount logic.
				if (!CBOE.InvDiscValue.Equals(value))
					CBOE.SetInvDiscValue(value);
				success = true;
			}
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
			// Any exception leaves success false: the editor shows the last accepted CBOE value
			// again and focus is kept in the field.
			if (!success)
			{
				numInvDiscValue.Value = CBOE.InvDiscValue;
				e.Cancel = true;
			}
			
		}
		private void cmbInvDiscMode_Validated(object sender, System.EventArgs e)
		{
			// Only redirects when focus reached the label from the AfterCloseUp handler; a hidden
			// discount editor cannot take focus, so it is skipped.
			if (lblInvDiscMode2.Focused)
			{
				if (numInvDiscValue.Visible)
					numInvDiscValue.Focus();
			}

		}

		private void txtShipVia_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || txtShipVia.ReadOnly)
				return;
			// Result codes: 0 means the write failed or was cancelled, 1 means CBOE accepted a new
			// code, 2 means the text already matched.
			int result = 0;
			try
			{
				string value = txtShipVia.Text;
				if (!CBOE.ShipViaCode.Equals(value))
				{
					CBOE.SetShipViaCode(value);
					result = 1;
				}
				else
					result = 2;
			}
			catch (CancellException) { }
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
			// Code 0 cancels the edit, including a CancellException, which shows no message.
			if (result == 0)
				e.Cancel = true;
			// Codes 0 and 1 both rewrite the text from CBOE. For 0 this reverts the edit; for 1 it
			// shows the code as CBOE stored it. Code 2 leaves the text alone.
			if (result < 2)
				txtShipVia.Text = CBOE.ShipViaCode;
		}
		private void txtShipVia_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "ShipVia")
					return;
				// A read-only field still lets the button open the current ship-via record,
				// instead of offering a lookup that could change it.
				if (txtShipVia.ReadOnly)
				{
					Global.FormCard.ShipVia(CBOE.ShipViaID);
					return;
				}
				recShipVia rec = new recShipVia();
				rec.ID = CBOE.ShipViaID;
				// CBOE is updated only when the lookup returns true and a different record was
				// chosen; picking the same one changes nothing.
				if (Global.LookupApp.ShipVia(rec, _lastStamp))
					if (rec.ID != CBOE.ShipViaID)
						CBOE.SetShipViaObj(rec);
			}
			catch (CancellException) { }
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
		}

		private void txtFOBPoint_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || txtFOBPoint.ReadOnly)
				return;
			bool success = false;
			try
			{
				string value = txtFOBPoint.Text;
				// Same compare-then-assign pattern as the discount value; the property setter
				// itself may throw ValidationException, which triggers the revert below.
				if (!CBOE.FOBPoint.Equals(value))
					CBOE.FOBPoint = value;
				success = true;
			}
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
			if (!success)
			{
				txtFOBPoint.Text = CBOE.FOBPoint;
				e.Cancel = true;
			}
		}

		private void txtFreight_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || txtFreight.ReadOnly)
				return;

			bool success = false;
			try
			{
				string value = txtFreight.Text;
				if (!CBOE.Freight.Equals(value))
					CBOE.Freight = value;
				success = true;
			}
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
			if (!success)
			{
				txtFreight.Text = CBOE.Freight;
				e.Cancel = true;
			}
		}

		private void txtComment_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || txtComment.ReadOnly)
				return;
			bool success = false;
			try
			{
				string value = txtComment.Text;
				if (!CBOE.Comment.Equals(value))
					CBOE.Comment = value;
				success = true;
			}
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
			if (!success)
			{
				txtComment.Text = CBOE.Comment;
				e.Cancel = true;
			}
		}

		private void chkMatrixLayout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				bool value = chkMatrixLayout.Checked;
				// Failures here are reported, but the edit is not cancelled and the checkbox is
				// not reset.
				if (CBOE.MatrixLayout != value)
					CBOE.MatrixLayout = value;
			}
			catch (Exception err) { GlobalRMS.HandleError(this, err); }

		}

		private void chkLocCurrency_CheckedChanged(object sender, System.EventArgs e)
		{	
			try
			{
				//to recalc unit cost 
				BO.ViewInLocalCurrency = chkLocCurrency.Checked;
				// The unit-cost recalculation reads the new flag, so ViewInLocalCurrency must be
				// set first; the currency labels and the ordering guidance are then refreshed to
				// match.
				BO.Current.ReCalcUnitCostV2(chkLocCurrency.Checked, false);

				UpdateFieldCurrency();
				FormatOrderingGuidance();
			}
			catch { }
		}


		public void NewChanges() 
		{
			// The value list is assigned to cmbType only at the end, after every type-specific
			// entry has been added.
			cmbType.SelectedIndex = 0;
			valList.ValueListItems.Add(((int)PurchaseOrderType.Supplier), AppResource.FLD_ITEM_TYPE0);
			

			switch (this._docType)
			{
				// Supplier orders keep only the supplier entry and lock the combo.
				case PurchaseOrderType.Supplier: //supplier order
					cmbType.Enabled = false;
					txtStore1.Visible = false;
					txtStore2.Visible = false;
					break;
				case PurchaseOrderType.Initiate: //initiate purchase order
					//All fields will be write able
					//Default 
					break;
				case PurchaseOrderType.Receive: //receive purchase order(New Acceptance)
					lblSupplier.Text = AppResource.COL_CAP_TRANSFER_FROM;
					cmbLocation.Enabled = false;
					txtSupplier.Visible = false;
					lblSupplierDocNo.Visible = false;
					txtSupplierDocNo.Visible = false;
					lblPurchaser.Visible = false;
					txtPurchaser.Visible = false;
					txtPurchaser2.Visible = false;
					txtStore2.Visible = false;
					// In an HQ-controlled store the receive card gets an inter-store entry too and
					// the combo stays enabled; otherwise the combo is locked to its single entry.
					if (Global.Session.Store.IsHQControlled)
					{
						valList.ValueListItems.Add(((int)PurchaseOrderType.Initiate), AppResource.LBL_INTER_STORE);
						txtStore1.Visible = false;
						txtSupplier.Visible = false;
					}
					else
					{
						cmbType.Enabled = false;
					}
					break;

				// Stock transfers hide every supplier and store field here. The store or supplier
				// box is shown again later by NewAfterChanges or DochangesForSelectedType,
				// according to the chosen type.
				case PurchaseOrderType.StockTransfer:  // Stock Transfer
					lblSupplier.Text = AppResource.COL_CAP_TRANSFER_FROM;
					cmbLocation.Enabled = false;
					txtSupplier.Visible = false;
					lblSupplierDocNo.Visible = false;
					txtSupplierDocNo.Visible = false;
					lblPurchaser.Visible = false;
					txtPurchaser.Visible = false;
					txtPurchaser2.Visible = false;
					txtStore2.Visible = false;
					txtStore1.Visible = false;
					cmbLocation.Visible = false;
					if (Global.Session.Store.IsHQControlled)
					{
						valList.ValueListItems.Add(((int)PurchaseOrderType.Initiate), AppResource.LBL_INTER_STORE);
						txtSupplier.Visible = false;
					}
					valList.ValueListItems.Add(((int)PurchaseOrderType.Receive), AppResource.ITEMPRICE_LBL_SUPPLIER);
					break;
			}
			
			cmbType.ValueList = valList;
		
		}

		public void NewAfterChanges()
		{
			// The chained assignment stores the other-store id both in the form field used by the
			// lookups and in CBOE.
			CBOE.iOtherStoreId = intStoreId = BO.GetOtherStoreId();
			
			cmbType.SelectedIndex = 0;
			if (CBOE.OtherStoreId != 0)
			{
				cmbType.Text = AppResource.LBL_INTER_STORE;
			}

			// Both text assignments can run; when the order has a supplier and is not a receive,
			// the supplier label wins over the inter-store label. Non-short-circuit & still
			// evaluates both comparisons, with the same result.
			if (CBOE.SupplierID != 0& _docType != PurchaseOrderType.Receive)//inclue the supplierID,store not contain suppID
			{
				cmbType.Text = AppResource.LOTMATRIX_SUPPLIER;
			}

			if (_docType == PurchaseOrderType.StockTransfer)//10501
			{
				txtStore2.Visible = false;
				txtSupplier2.Visible = false;

				// cmbType.Value is read after the Text assignments above, so it reflects the entry
				// they selected. Value 1 takes the store path and value 2 the supplier path, as in
				// the other handlers.
				if (Convert.ToInt16(cmbType.Value) == 1)
				{
					txtStore2.Visible = true;
					txtStore2.Text = BO.GetStoreCode(intStoreId);
				}

				if (Convert.ToInt16(cmbType.Value) == 2)
				{
					txtSupplier2.Visible = true;
					txtSupplier2.Text = CBOE.SupplierCode;
				}
			}

            if (_docType == PurchaseOrderType.Receive) //10501
			{
				txtStore1.Visible = false;
                if (Convert.ToInt16(cmbType.Value) == 1)
				{
					txtStore1.Visible = true;
					txtStore1.Text = BO.GetStoreCode(intStoreId);
               
                }
			}

			// Runs last so it follows all the assignments made above, including iOtherStoreId.
			BO.Storage.AcceptChanges();
		}

		private void chkLocCurrencySet(bool value)
		{
			if (chkLocCurrency.Checked == value)
				return;
			// The handler stored in chkLocCurrencyEH is detached while Checked is set, so a
			// programmatic change does not trigger a unit-cost recalculation. It is reattached
			// right away, and the early return above avoids work when the state already matches.
			chkLocCurrency.CheckedChanged -= this.chkLocCurrencyEH;
			chkLocCurrency.Checked = value;
			chkLocCurrency.CheckedChanged += this.chkLocCurrencyEH;
		}

		private void numSubTotal_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// Only the button keyed "TOT" recalculates; the grid is reselected afterwards so the
			// user can keep editing lines.
			if (ReadOnly || e.Button.Key != "TOT")
				return;

			try
			{
				CBOE.CalcTotal();
				UpdateTotals();
				SelectActiveGrid();
			}
			catch { }
		}

		private void cmdStore_Click(object sender, System.EventArgs e)
		{
			try
			{
				recStore rec = new recStore();
				rec.ID = intStoreId;
				if (Global.LookupApp.StoreList(rec, _lastStamp))
					if (rec.ID != intStoreId)
					{
						// A receive from another store, with combo value 1, must not name the
						// current session store. The error is shown and no state changes.
						if (Convert.ToInt16(cmbType.Value) == 1)
						{
							if (_docType == PurchaseOrderType.Receive)
							{
								if (rec.ID == Global.Session.Store.ID)
								{
									GlobalRMS.HandleValidation(AppResource.ERR_MSG_STORE_CANNOT_SAME);
									return;
								}
							}
						}
						intStoreId = rec.ID;
						CBOE.iOtherStoreId = rec.ID;
						txtAddrTo.Text = rec.Name;
						CBOE.AddrTo = rec.Name;
					}
			}
			catch (CancellException) { }
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
		}
		private void DochangesForSelectedType()
		{
			// The previous counterpart store is cleared first, so switching type never leaves a
			// store id from the earlier choice in CBOE.
			CBOE.iOtherStoreId = 0; 
			string strAddrFrom = Format.Address(
			((SessionRMS)BO.BRule.Session).Store.Name,
			null,
			BO.GetStoreAddress());

			if (_docType == PurchaseOrderType.Receive)
			{
				// Value 1 on a receive locks ship-to to this store's formatted address. Any other
				// value re-enables the fields and uses strStoreName instead.
				if (Convert.ToInt16(cmbType.Value) == 1)
				{
					txtAddrTo.Enabled = false;
					txtStore1.Visible = true;
					txtShipTo.Enabled = false;
					txtShipTo.Text = CBOE.ShipTo = BO.Current.ShipTo = strAddrFrom;
				}
				else
				{
					txtAddrTo.Enabled = true;
					txtStore1.Visible = false;
					txtShipTo.Enabled = true;
					txtShipTo.Text = CBOE.ShipTo = BO.Current.ShipTo = strStoreName;
				}
			}
			else if (_docType == PurchaseOrderType.StockTransfer)
			{
				// Switching the type on a transfer discards the chosen store and supplier, so a
				// new pick is required through cmdStore2 or the txtStore2/txtSupplier2 buttons.
				intStoreId = 0;
				CBOE.SetSupplierID(0);
				CBOE.iOtherStoreId = 0;
				txtShipTo.Text = "";
				// AddrTo is written to the text box, CBOE and BO.Current together. Value 1 gets
				// this store's address; every other value gets strStoreName.
				txtAddrTo.Text = CBOE.AddrTo = BO.Current.AddrTo = (Convert.ToInt16(cmbType.Value) == 1) ? strAddrFrom : strStoreName;
				if (Convert.ToInt16(cmbType.Value) == 1 || Convert.ToInt16(cmbType.Value) == 2)
				{
					txtAddrTo.Enabled = false;
					txtShipTo.Enabled = false;
					txtStore2.Visible = false;
					txtSupplier2.Visible = false;
					if (Convert.ToInt16(cmbType.Value) == 1)
					{ 
						txtStore2.Visible = true;
					}
					if (Convert.ToInt16(cmbType.Value) == 2)
					{
						txtSupplier2.Visible = true;
					}
				}
				else
				{
					txtShipTo.Enabled = true;
					txtAddrTo.Enabled = true;
					txtStore2.Visible = false;
					txtSupplier2.Visible = false;
				}
			}
		}

		private void cmbType_AfterCloseUp(object sender, System.EventArgs e)
		{
			DochangesForSelectedType();

		}

		private void cmdStore2_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Combo value 1 picks a destination store for ship-to; value 2 picks a supplier.
				// Any other value does nothing.
				if (Convert.ToInt16(cmbType.Value) == 1)///11115
				{
					recStore rec = new recStore();
					rec.ID = intStoreId;
					if (Global.LookupApp.StoreList(rec, _lastStamp))
					{
						if (_docType == PurchaseOrderType.StockTransfer)
						{
							// A transfer cannot target the current store. Unlike cmdStore_Click,
							// this path also applies a reselection of the same store.
							if (rec.ID == Global.Session.Store.ID)
							{
								GlobalRMS.HandleValidation(AppResource.ERR_MSG_STORE_CANNOT_SAME);
								return;
							}
						}
						intStoreId = rec.ID;
						CBOE.iOtherStoreId = rec.ID;
						txtShipTo.Text = rec.Name;
						CBOE.ShipTo = rec.Name;
					}
				}
				else if (Convert.ToInt16(cmbType.Value) == 2)
				{
					recSupplierLookup rec = new recSupplierLookup();
					rec.ID = CBOE.SupplierID;
					if (Global.LookupApp.Supplier(rec, _lastStamp))
						if (rec.ID != CBOE.SupplierID)
							if (CBOE.SetSupplierID(rec.ID))
								UpdateGridEntries();
				}
			}
			catch (CancellException) { }
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }


		}

		private void cmbType_ValueChanged(object sender, System.EventArgs e)
		{

		}

		private void frmOrderCard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Resets the shared global flag and intStoreId, and clears the GMROI cache, so the
			// next card starts without this order's state.
			Global.blnSaveSN = false;
			intStoreId = 0;
			GMROI.ClearCache();
		}

		private void frmOrderCard_Load(object sender, System.EventArgs e)
		{
			// blnValidStore is set only when the config option is on, the card is a supplier
			// order, and the franchise mapping has at least one row for the session store;
			// otherwise it keeps its prior value.
			if (Global.BRule.Configuration.EnableRRFranPOToInvoice) //11214
			{
				if (CBOE.DocType == PurchaseOrderType.Supplier)
				{
					DataSet dsStoreMapping = new DataSet();
					dsStoreMapping = Global.BRule.DbApp.DO.CommandPOToInvoiceConfig.SelectStoreFromFranMapping(((SessionRMS)BO.BRule.Session).ConnectionString, ((SessionRMS)BO.BRule.Session).Store.ID);//11218
					if (dsStoreMapping.Tables[0].Rows.Count > 0)
					{
						blnValidStore = true;
					}
				}
			}
			ApplySecurity();
			CreateDataTableItem();

		}

		private void ApplySecurity()
		{
		}

		private void txtStore1_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL")
					return;
				// Changing the counterpart store is allowed only on Open orders. The exception is
				// caught below and shown as a validation message.
				if (CBOE.OrderStatus != PurchaseOrderStatus.Open)
					throw new ValidationException(string.Format("Order Status has to be {0}.", "Open"));
				recSupplierLookup rec = new recSupplierLookup();
				rec.ID = intStoreId;
				if (Global.LookupApp.StoreList(rec, _lastStamp))
					if (rec.ID != intStoreId)
					{
						if (Convert.ToInt16(cmbType.Value) == 1)
						{
							if (_docType == PurchaseOrderType.Receive)
							{
								if (rec.ID == Global.Session.Store.ID)
								{
									GlobalRMS.HandleValidation(AppResource.ERR_MSG_STORE_CANNOT_SAME);
									return;
								}
							}
						}
						// On success the id goes to both intStoreId and CBOE, the code to
						// txtStore1, and the store name to the "to" address.
						intStoreId = rec.ID;
						CBOE.iOtherStoreId = rec.ID;
						txtStore1.Text = rec.Code;
						txtAddrTo.Text = rec.Name;
						CBOE.AddrTo = rec.Name;
					}
					
				
			}
			catch (CancellException) { }
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
		}

        private void txtStore2_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL")
					return;
                // Same Open-status rule as txtStore1, but the result goes to ship-to and
                // txtStore2, and it is applied even when the same store is picked again.
                if (CBOE.OrderStatus != PurchaseOrderStatus.Open)
                    throw new ValidationException(string.Format("Order Status has to be {0}.", "Open"));
				recSupplierLookup rec = new recSupplierLookup();
				rec.ID = intStoreId;
				if (Global.LookupApp.StoreList(rec, _lastStamp))
				{
					if (_docType == PurchaseOrderType.StockTransfer)
					{
						if (rec.ID == Global.Session.Store.ID)
						{
							GlobalRMS.HandleValidation(AppResource.ERR_MSG_STORE_CANNOT_SAME);
							return;
						}
					}
					intStoreId = rec.ID;
					CBOE.iOtherStoreId = rec.ID;
					txtStore2.Text = rec.Code;
					txtShipTo.Text = rec.Name;
					CBOE.ShipTo = rec.Name;
				}
				
				
			}
			catch (CancellException) { }
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
		
		}

		private void txtSupplier2_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			try
			{
				recSupplierLookup rec = new recSupplierLookup();
				rec.ID = CBOE.SupplierID;
				// No button-key check here: any editor button on txtSupplier2 opens the supplier
				// lookup. The code box updates only after SetSupplierID succeeds.
				if (Global.LookupApp.Supplier(rec, _lastStamp))
					if (rec.ID != CBOE.SupplierID)
						if (CBOE.SetSupplierID(rec.ID))
						{
							UpdateGridEntries();
							txtSupplier2.Text = rec.Code;
                        }
			}
			catch (CancellException) { }
			catch (ValidationException err) { GlobalRMS.HandleValidation(err.Message); }
			catch (Exception err) { GlobalRMS.HandleError(this, err); }
		}

        private void pnlItemGrid_Paint(object sender, PaintEventArgs e)
        {
            // The entry summary is recomputed on every repaint of the panel, so it follows grid
            // changes without explicit refresh calls.
            lblEntriesdetails.Text = GetItemEntryDetails();
        }



		private void ugItem_MouseDown(object sender, MouseEventArgs e)
		{
			// A right-click first makes the row under the pointer the active row, so the context
			// menu acts on the clicked row. Clicks that do not land on a cell show no menu.
			if (e.Button == MouseButtons.Right)
			{
				Point point = new Point(e.X, e.Y);				
				UIElement element = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(point);
				UltraGridCell cell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
				if (cell != null)
				{
					ugItem.ActiveRow = cell.Row;					
					ShowMenu(point);					
				}				
			}
		}



	}
}
