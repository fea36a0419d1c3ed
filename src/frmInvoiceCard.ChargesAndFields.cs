/*
 * Event handlers for the invoice card's charges grid and header fields, each writing user input
 * into CBOE or into the charge records under BO.Current.Charges. Most header Validating handlers
 * follow one pattern: skip when read-only, write the control's value only if it differs from the
 * stored one, and on any failure restore the control from CBOE and cancel the focus change. Code
 * fields (order number, supplier, purchaser, pay term) also rewrite the control after a successful
 * change. Charges are added or edited through a modal charge card, and the total and tax buttons
 * recalculate through CBOE.CalcTotal before refreshing the shown totals.
 */
namespace MELDADEX.POP
{
	#region Using Directive
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using System.Collections;

	using MELDADEX.APP.Admin.Core;
	using MELDADEX.APP.Core;
	using MELDADEX.APP.Core.Shared.Contracts;
	using MELDADEX.APP.BO;
	using MELDADEX.APP.DB;
	using MELDADEX.APP.Forms;
	using MELDADEX.RMSPOP.Forms.Base;
    using MELDADEX.APP.Resources;
    using MELDADEX.RMSPOP.Common;
	using MELDADEX.RMSPOP.DB;
	using MELDADEX.RMSPOP.Forms;
	using MELDADEX.POP.BO;
    using MELDADEX.POP.DB;
    using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;
	#endregion
	
	
	public partial class frmInvoiceCard : POP.frmOrderBaseCard
	{
		/// <summary>
		/// Writes an in-grid edit of a charge row to the charge record whose ID is in the row. When
		/// there is no active row, it returns before cancelling, so the grid's own update goes
		/// ahead untouched.
		/// </summary>
		private void ugCharge_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			try
			{
				Infragistics.Win.UltraWinGrid.UltraGridRow rowCurrent = ugCharge.ActiveRow;
				if (rowCurrent == null) return;

				// Cancelled before any other step, so every later exit, including a thrown
				// exception, rejects the grid's own cell update; the value is applied only by the
				// setters below.
				e.Cancel = true;
				// An emptied cell is rejected and leaves the charge unchanged.
				if (System.Convert.IsDBNull(e.NewValue)) return;

				int ID = System.Convert.ToInt32(rowCurrent.Cells["ID"].Value);
				// If the row's ID no longer loads, the edit is dropped silently.
				if (!this.BO.Current.Charges.Load(ID)) return;
				
				// Only these five columns are written; any other key ends with the cell update
				// cancelled and nothing changed. Quantity and UnitCost go through setter methods
				// rather than plain properties.
				switch (e.Cell.Column.Key)
				{
					case "LineNumber": 
						this.BO.Current.Charges.Current.LineNumber = System.Convert.ToInt32(e.NewValue);
						break;
					case "OrderNumber": 
						this.BO.Current.Charges.Current.OrderNumber = System.Convert.ToString(e.NewValue);
						break;
					case "Description": 
						this.BO.Current.Charges.Current.Description = System.Convert.ToString(e.NewValue);
						break;
					case "Quantity": 
						this.BO.Current.Charges.Current.SetQuantity(System.Convert.ToDouble(e.NewValue));
						break;
					case "UnitCost": 
						this.BO.Current.Charges.Current.SetUnitCost(System.Convert.ToDecimal(e.NewValue));
						break;
				}
			}
			catch (MELDADEX.RMSPOP.Common.CancellException)
			{
			} 
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
		}
		
		/// <summary>
		/// Deletes the selected charge rows after a Yes/No confirmation. Marking the active row as
		/// selected lets a single focused row be deleted without an explicit selection. The early
		/// returns leave the method before UpdateFieldKey and the grid focus run.
		/// </summary>
		private void cmdChargeDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (ugCharge.ActiveRow != null) ugCharge.ActiveRow.Selected = true;
				if (ugCharge.Selected.Rows.Count == 0) return;
				if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
				
				// IDs are copied out first, so the delete loop does not walk the grid's selected
				// rows while their records are being removed.
				ArrayList al = new ArrayList();
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugCharge.Selected.Rows)
					al.Add(System.Convert.ToInt32(row.Cells["ID"].Value));
				// An ID that fails to load is skipped, not treated as an error.
				foreach (int id in al)
					if (this.BO.Current.Charges.Load(id)) this.BO.Current.Charges.Delete();
			}
			catch (System.Exception ex) {GlobalRMS.HandleError(this,ex);}
			// Runs after a completed delete and also after a handled error, so the key fields are
			// refreshed either way.
			UpdateFieldKey();
			ugCharge.Select();
		}
		/// <summary>
		/// Opens the charge card for a new charge. ID 0 is passed because no record exists yet.
		/// </summary>
		private void cmdChargeAdd_Click(object sender, System.EventArgs e)
		{
			try{EditChargeRowOpen(CardFormAction.Create, 0);}
			catch (System.Exception ex) {GlobalRMS.HandleError(this,ex);}
			UpdateFieldKey();
			ugCharge.Select();
		}
		private void cmdChargeEdit_Click(object sender, System.EventArgs e)
		{
			try{EditChargeRow();}
			catch (System.Exception ex) {GlobalRMS.HandleError(this,ex);}
			UpdateFieldKey();
			ugCharge.Select();
		}
		/// <summary>
		/// Opens the active charge row, in view mode when the whole card is read-only and in edit
		/// mode otherwise. Without an active row it does nothing.
		/// </summary>
		private void EditChargeRow()
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow rowCurrent = ugCharge.ActiveRow;
			if (rowCurrent == null) return;
			EditChargeRowOpen(ReadOnly ? CardFormAction.View : CardFormAction.Edit, 
				System.Convert.ToInt32(rowCurrent.Cells["ID"].Value));
		}
		private void EditChargeRowOpen(CardFormAction action, int ID)
		{
			InitChargeCardForm();
			// The stamp is passed to the charge card before OpenRecord, which may use it. The
			// dialog is shown only when the record opened; a new charge it starts in the invoice is
			// dropped when the card closes without saving it.
			_formChargeCard.LastStamp = LastStamp;
			if (_formChargeCard.OpenRecord(action, ID) && _formChargeCard.ShowDialog() != DialogResult.OK && _formChargeCard.Action == CardFormAction.New)
				BO.Current.Charges.Delete();
		}

		/// <summary>
		/// Matches against the lowercased name, so ITEM_LIST matches only if the constant itself is
		/// lowercase. A null or unknown name gives null.
		/// </summary>
		protected override Infragistics.Win.UltraWinGrid.UltraGrid GetSubListByName(string list)
		{
			if (list == null) return null;
			switch (list.ToLower())
			{
				case ITEM_LIST: return this.ugItem;
				case "charge": return this.ugCharge;
			}
			return null;
		}
		
		/// <summary>
		/// Must stay in step with GetSubListByName, so each name returns the currency manager of
		/// the grid returned there.
		/// </summary>
		protected override System.Windows.Forms.CurrencyManager GetSubListCmByName(string list)
		{
			if (list == null) return null;
			switch (list.ToLower())
			{
				case ITEM_LIST: return this._cmItem;
				case "charge": return this._cmCharge;
			}
			return null;
		}

		/// <summary>
		/// result 0 = failed: cancel and restore. 1 = changed: rewrite the text from CBOE.Number,
		/// which shows whatever SetNumber stored. 2 = unchanged: leave the text as typed. For
		/// example, retyping the current number gives 2 and nothing is written.
		/// </summary>
		private void txtOrderNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtOrderNo.ReadOnly) return;
			int cancel = 0;
			try
			{
				string str = this.txtOrderNo.Text;
				if (!CBOE.Number.Equals(str)) {CBOE.SetNumber(str); cancel = 1;}
				else cancel = 2;
			}
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			// Any exception leaves cancel at 0, keeping focus in the box.
			if (cancel == 0) e.Cancel = true;
			if (cancel < 2) this.txtOrderNo.Text = CBOE.Number;
		}
		
		/// <summary>
		/// A CancellException is not reported, but it still leaves proceed false, so the stored
		/// date is restored and focus stays.
		/// </summary>
		private void txtDatePosted_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtDatePosted.ReadOnly) return;
			bool proceed = false;
			try
			{
				System.DateTime dt = System.Convert.ToDateTime(this.txtDatePosted.Value);
				if (!CBOE.DatePosted.Equals(dt)) CBOE.SetDatePosted(dt);
				proceed = true;
			}
			catch (MELDADEX.RMSPOP.Common.CancellException) 
			{
			} 
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			if (!proceed) 
			{
				this.txtDatePosted.Value = CBOE.DatePosted;
				e.Cancel = true;				
			}
		}

		/// <summary>
		/// Plain property assignment. A ValidationException from the setter is reported, then the
		/// old value is restored and focus stays.
		/// </summary>
		private void txtSupplierInvNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtSupplierInvNo.ReadOnly) return;
			bool proceed = false;
			try
			{
				System.String str = this.txtSupplierInvNo.Text;
				if (!CBOE.SupplierInvNo.Equals(str)) CBOE.SupplierInvNo = str;
				proceed = true;
			}
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			if (!proceed) 
			{
				this.txtSupplierInvNo.Text = CBOE.SupplierInvNo;
				e.Cancel = true;				
			}
		}
		
		/// <summary>
		/// Same restore-on-failure handling as the posted date, but through a property setter
		/// instead of SetSupplierInvDate.
		/// </summary>
		private void txtSupplierInvDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtSupplierInvDate.ReadOnly) return;
			bool proceed = false;
			try
			{
				System.DateTime dt = System.Convert.ToDateTime(this.txtSupplierInvDate.Value);
				if (!CBOE.SupplierInvDate.Equals(dt)) CBOE.SupplierInvDate = dt;
				proceed = true;
			}
			catch (MELDADEX.RMSPOP.Common.CancellException) 
			{
			} 
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			if (!proceed) 
			{
				this.txtSupplierInvDate.Value = CBOE.SupplierInvDate;
				e.Cancel = true;				
			}
		}
		
		private void numSupplierInvAmt_Enter(object sender, System.EventArgs e)
		{
			MELDADEX.RMSPOP.Forms.GridHelper.ActivateNumEditor(this.numSupplierInvAmt);
		}
		/// <summary>
		/// The control value is converted to decimal before comparison, so a conversion error also
		/// restores the stored amount.
		/// </summary>
		private void numSupplierInvAmt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.numSupplierInvAmt.ReadOnly) return;
			bool proceed = false;
			try
			{
				decimal dc = System.Convert.ToDecimal(this.numSupplierInvAmt.Value);
				if (!CBOE.SupplierInvAmt.Equals(dc)) CBOE.SupplierInvAmt = dc;
				proceed = true;
			}
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			if (!proceed) 
			{
				this.numSupplierInvAmt.Value = CBOE.SupplierInvAmt;
				e.Cancel = true;				
			}
		}

		/// <summary>
		/// Same pattern as the supplier invoice number.
		/// </summary>
		private void txtReference_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtReference.ReadOnly) return;
			bool proceed = false;
			try
			{
				string str = this.txtReference.Text;
				if (!CBOE.Reference.Equals(str)) CBOE.Reference = str;
				proceed = true;
			}
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			if (!proceed) 
			{
				this.txtReference.Text = CBOE.Reference;
				e.Cancel = true;				
			}
		}

		/// <summary>
		/// Uses the same three-state result as the order number. UpdateGridEntries runs only after
		/// SetSupplierCode returns without throwing, so the grids follow the new supplier.
		/// </summary>
		private void txtSupplier_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtSupplier.ReadOnly) return;
			int result = 0;
			try
			{
				string str = this.txtSupplier.Text;
				if (!CBOE.SupplierCode.Equals(str))
				{
					CBOE.SetSupplierCode(str);
                    UpdateGridEntries();
					result = 1;
				}
				else result = 2;
			}
			catch (MELDADEX.RMSPOP.Common.CancellException) 
			{
			} 
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
			if (result == 0) e.Cancel = true;
			if (result < 2) this.txtSupplier.Text = CBOE.SupplierCode;
		}
		/// <summary>
		/// Handles only the "FL" button. A read-only box opens the supplier card for the current
		/// ID. Otherwise a lookup seeded with the current ID opens, and a change is applied only
		/// when the lookup returns true with a different ID. The grids refresh only when
		/// SetSupplierID returns true.
		/// </summary>
		private void txtSupplier_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL") return;
				if (txtSupplier.ReadOnly)	//View mode
				{
					Global.FormCard.Supplier(this.CBOE.SupplierID);
				}
				else
				{
					MELDADEX.RMSPOP.DB.recSupplierLookup rec = new MELDADEX.RMSPOP.DB.recSupplierLookup();
					rec.ID = this.CBOE.SupplierID;
					if (Global.LookupApp.Supplier(rec, this._lastStamp)) if (rec.ID != this.CBOE.SupplierID) 
					if (CBOE.SetSupplierID(rec.ID)) UpdateGridEntries();
				}
			}
			catch (MELDADEX.RMSPOP.Common.CancellException) 
			{
			} 
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
		}
		
		/// <summary>
		/// Same pattern as the reference field.
		/// </summary>
		private void txtAddrTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtAddrTo.ReadOnly) return;
			bool proceed = false;
			try
			{
				string str = this.txtAddrTo.Text;
				if (!CBOE.AddrTo.Equals(str)) CBOE.AddrTo = str;
				proceed = true;
			}
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			if (!proceed) 
			{
				this.txtAddrTo.Text = CBOE.AddrTo;
				e.Cancel = true;				
			}
		}
		/// <summary>
		/// Same pattern as the reference field.
		/// </summary>
		private void txtShipTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtShipTo.ReadOnly) return;
			bool proceed = false;
			try
			{
				string str = this.txtShipTo.Text;
				if (!CBOE.ShipTo.Equals(str)) CBOE.ShipTo = str;
				proceed = true;
			}
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			if (!proceed) 
			{
				this.txtShipTo.Text = CBOE.ShipTo;
				e.Cancel = true;				
			}
		}

		/// <summary>
		/// Same three-state result as the supplier code, but without refreshing the grids.
		/// </summary>
		private void txtPurchaser_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtPurchaser.ReadOnly) return;
			int result = 0;
			try
			{
				string str = this.txtPurchaser.Text;
				if (!CBOE.PurchaserCode.Equals(str)) {CBOE.SetPurchaserCode(str); result = 1;}
				else result = 2;
			}
			catch (MELDADEX.RMSPOP.Common.CancellException) 
			{
			} 
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
			if (result == 0) e.Cancel = true;
			if (result < 2) this.txtPurchaser.Text = CBOE.PurchaserCode;
		}
		/// <summary>
		/// Like the supplier button, but the whole picked record is handed to SetPurchaserObj
		/// rather than just its ID.
		/// </summary>
		private void txtPurchaser_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL") return;
				if (txtPurchaser.ReadOnly)	//View mode
				{
					Global.FormCard.Purchaser(this.CBOE.PurchaserID);
				}
				else
				{
					recPurchaser rec = new recPurchaser();
					rec.ID = this.CBOE.PurchaserID;
					if (Global.LookupApp.Purchaser(rec, this._lastStamp)) if (rec.ID != this.CBOE.PurchaserID) 
					CBOE.SetPurchaserObj(rec);
				}
			}
			catch (MELDADEX.RMSPOP.Common.CancellException) 
			{
			} 
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		/// <summary>
		/// Same three-state handling as the purchaser code.
		/// </summary>
		private void txtPayTerm_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtPayTerm.ReadOnly) return;
			int result = 0;
			try
			{
				string str = this.txtPayTerm.Text;
				if (!CBOE.PayTermCode.Equals(str)) {CBOE.SetPayTermCode(str); result = 1;}
				else result = 2;
			}
			catch (MELDADEX.RMSPOP.Common.CancellException) 
			{
			} 
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
			if (result == 0) e.Cancel = true;
			if (result < 2) this.txtPayTerm.Text = CBOE.PayTermCode;
		}
		/// <summary>
		/// Same flow as the purchaser button, applying the picked pay term record.
		/// </summary>
		private void txtPayTerm_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			try
			{
				if (e.Button.Key != "FL") return;
				if (txtPayTerm.ReadOnly)	//View mode
				{
					Global.FormCard.PayTerm(this.CBOE.PayTermID);
				}
				else
				{
					recPayTerm rec = new recPayTerm();
					rec.ID = this.CBOE.PayTermID;
					if (Global.LookupApp.PayTerm(rec, this._lastStamp)) if (rec.ID != this.CBOE.PayTermID) 
					CBOE.SetPayTermObj(rec);
				}
			}
			catch (MELDADEX.RMSPOP.Common.CancellException) 
			{
			} 
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
		}

		/// <summary>
		/// The cast of the combo value to the mode enum throws when the value is null or of another
		/// type; the general handler reports that and the stored mode is restored.
		/// UpdateFieldInvDiscount runs only when the mode actually changed.
		/// </summary>
		private void cmbInvDiscMode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.cmbInvDiscMode.ReadOnly) return;
			bool valid = false;
			try
			{
				MELDADEX.APP.Core.Shared.Contracts.InvoiceDiscountMode mode = (MELDADEX.APP.Core.Shared.Contracts.InvoiceDiscountMode)this.cmbInvDiscMode.Value;
				if (!CBOE.InvDiscMode.Equals(mode))
				{
					CBOE.SetInvDiscMode(mode);
					UpdateFieldInvDiscount();
				}
				valid = true;
			}
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
			if (!valid) 
			{
				// Written back as an int, the same form the combo value is compared in when read.
				this.cmbInvDiscMode.Value = (int)CBOE.InvDiscMode;
				e.Cancel = true;				
			}
		}
		/// <summary>
		/// Moving focus to the label after the drop-down closes makes the combo validate right
		/// away.
		/// </summary>
		private void cmbInvDiscMode_AfterCloseUp(object sender, System.EventArgs e)
		{
			this.lblInvDiscMode.Focus();
		}
		
		/// <summary>
		/// Prepares the numeric editor on entry, as for the supplier invoice amount.
		/// </summary>
		private void numInvDiscValue_Enter(object sender, System.EventArgs e)
		{
			MELDADEX.RMSPOP.Forms.GridHelper.ActivateNumEditor(this.numInvDiscValue);
		}
		/// <summary>
		/// Doubles are compared exactly, so any difference, however small, calls SetInvDiscValue.
		/// </summary>
		private void numInvDiscValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.numInvDiscValue.ReadOnly) return;
			bool proceed = false;
			try
			{
				double dbl = Convert.ToDouble(this.numInvDiscValue.Value);
				if (!this.CBOE.InvDiscValue.Equals(dbl)) CBOE.SetInvDiscValue(dbl);
				proceed = true;
			}
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			if (!proceed) 
			{
				this.numInvDiscValue.Value = CBOE.InvDiscValue;
				e.Cancel = true;				
			}
		}
		/// <summary>
		/// Acts only when focus sits on the label, which happens after a close-up. It then moves on
		/// to the discount value if that box is visible, so tabbing away normally is not
		/// redirected.
		/// </summary>
		private void cmbInvDiscMode_Validated(object sender, System.EventArgs e)
		{
			if (!lblInvDiscMode.Focused) return;
			if (numInvDiscValue.Visible) numInvDiscValue.Focus();
		}

		/// <summary>
		/// Same pattern as the reference field.
		/// </summary>
		private void txtComment_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ReadOnly || this.txtComment.ReadOnly) return;
			bool proceed = false;
			try
			{
				string str = this.txtComment.Text;
				if (!CBOE.Comment.Equals(str)) CBOE.Comment = str;
				proceed = true;
			}
			catch (MELDADEX.RMSPOP.Common.ValidationException ex) 
			{
				GlobalRMS.HandleValidation(ex.Message);
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this,ex);
			}
			if (!proceed) 
			{
				this.txtComment.Text = CBOE.Comment;
				e.Cancel = true;				
			}
		}
		
		/// <summary>
		/// Refreshes the totals and the currency fields when the view currency toggles. Exceptions
		/// are swallowed, so a failed refresh is not reported.
		/// </summary>
		private void chkLocCurrency_CheckedChanged(object sender, System.EventArgs e)
		{
			try 
			{
				UpdateTotals();
				UpdateFieldCurrency();
			} 
			catch {}
		}
		/// <summary>
		/// Returns early when the box already has the wanted state, so CBOE.ViewInLocalCurrency is
		/// written only on a real change.
		/// </summary>
		private void chkLocCurrencySet(bool value)
		{
			if (chkLocCurrency.Checked==value) return;
			chkLocCurrency.Checked = value;
			CBOE.ViewInLocalCurrency = value;
		}
		
		/// <summary>
		/// Handles the "TOT" button only when the card is editable. It recalculates, refreshes the
		/// totals and returns focus to the active grid, and errors are swallowed.
		/// </summary>
		private void numSubTotal_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (ReadOnly) return;
			if (e.Button.Key != "TOT") return;
			try
			{
				CBOE.CalcTotal();
				UpdateTotals();
				SelectActiveGrid();
			}
			catch {}
		}
		/// <summary>
		/// The tax card is created once, with the TaxCalc held by CBOE at that moment, and reused
		/// afterwards. In edit mode the totals are recalculated before the card opens, and after OK
		/// the taxes are saved and the totals recalculated.
		/// </summary>
		private void numTax_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (e.Button.Key != "TOT") return;
			try
			{
				if (_formTaxCard==null)	_formTaxCard = new frmInvoiceTaxCard(CBOE.TaxCalc,this);
				if (ReadOnly)			//View mode
				{
					if (_formTaxCard.OpenRecord(CardFormAction.View,0)) _formTaxCard.ShowDialog();
				}
				else
				{
					CBOE.CalcTotal();
					if (_formTaxCard.OpenRecord(CardFormAction.Edit,0))
						if (_formTaxCard.ShowDialog() == DialogResult.OK)
						{
							CBOE.Taxes.Save();
							CBOE.CalcTotal();
						}
				}
			}
			catch (System.Exception ex) 
			{
				GlobalRMS.HandleError(this, ex);
			}
			// Runs whatever happened above, so the shown totals are refreshed after a view, a
			// cancel or a handled error.
			try 
			{
				UpdateTotals();
				SelectActiveGrid();
			} 
			catch {}
		}

		/// <summary>
		/// Sets the invoice to be viewed in local currency when the form loads. If the box is
		/// already checked, chkLocCurrencySet returns early and nothing changes.
		/// </summary>
		private void frmInvoiceCard_Load(object sender, System.EventArgs e)
		{
			chkLocCurrencySet(true);
		}
	}
}
