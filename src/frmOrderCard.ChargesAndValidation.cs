using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using MELDADEX.POP.Common;
using Global = MELDADEX.RMSPOP.Forms.GlobalRMS;
using SelneRia.POS.Core.Shared.Contracts;

using MELDADEX.POP.BO;
using static MELDADEX.POP.BO.boOrder;
using Ref = MELDADEX.POP.DB.Constant.Reference;
using MELDADEX.POP.DB;
using MELDADEX.POP.Entity;
using MELDADEX.POP.Forms.Item.Props;
using MELDADEX.APP.Entities.ExtendedProperties;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

using MELDADEX.RMSPOP.Forms.Command;

namespace MELDADEX.POP
{

  /// <summary>
  /// The frmOrderCard class is the card form to maintain an order.
  /// </summary>
  public partial class frmOrderCard : frmOrderBaseCard
  {
    private void cmdItemScan_Click(object sender, EventArgs e)
    {
      //pending field to start with
      int cnt = ugItem.Rows.Count + 1;

      using (frmOrderQuickScan frm = new frmOrderQuickScan(this.CBO, this, 0, _lastStamp, cnt))
      {
        // The dialog must be modal so the sort indicator and entry count below are refreshed only
        // after scanning ends.
        frm.ShowDialog()/* Need to open modal */;
        
        // Issue 24565 - display sort symbol in column heading after quick scan is done
        if (strColName != String.Empty)
          ugItem.DisplayLayout.Bands[0].Columns[strColName].SortIndicator = sortStyle;
      }
      lblEntriesdetails.Text = GetItemEntryDetails();
    }
    private void InitChargeCardForm()
    {
      // The charge card is created once and reused for every add, edit or view.
      if (_formChargeCard == null)
        _formChargeCard = new frmOrderChargeCard(this.BO, this);
    }
    private void ugCharge_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
    {
      try
      {
        Infragistics.Win.UltraWinGrid.UltraGridRow grow = this.ugCharge.ActiveRow;
        if (grow == null)
          return;
        // Cancel the update, but we will do it below
        e.Cancel = true;

        // Check if anything to update
        if (Convert.IsDBNull(e.NewValue))
          return;

        // Before we edit anything, we need to lock the child record first
        if (!this.BO.Current.Charges.Load((int)grow.Cells["ID"].Value))
          return;

        // Do the update
        switch (e.Cell.Column.Key)
        {
          case "LineNumber": ((borOrderEntry)this.BO.Current.Charges.Current).LineNumber = Convert.ToInt32(e.NewValue); break;
          case "OrderNumber": ((borOrderEntry)this.BO.Current.Charges.Current).OrderNumber = Convert.ToString(e.NewValue); break;
          case "Description": ((borOrderEntry)this.BO.Current.Charges.Current).Description = Convert.ToString(e.NewValue); break;
          case "Quantity": this.BO.Current.Charges.Current.SetQuantity(Convert.ToDouble(e.NewValue)); break;
          case "UnitCost": this.BO.Current.Charges.Current.SetUnitCost(Convert.ToDecimal(e.NewValue)); break;
          // Tax rate edits are ignored, and the cancelled edit keeps the old value.
          case "TaxRate": break;
        }
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }
    }
    private void cmdChargeDel_Click(object sender, EventArgs e)
    {
      try
      {
        // Set the selected row
        if (this.ugCharge.ActiveRow != null)
          this.ugCharge.ActiveRow.Selected = true;

        // Check if anything to delete
        if (this.ugCharge.Selected.Rows.Count == 0)
          return;

        // Ask user if they really want to delete
        if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
          == DialogResult.No)
          return;

        // The IDs are copied first because deleting a charge changes Selected.Rows, and
        // enumerating a collection while it changes would fail or skip rows.
        ArrayList ids = new ArrayList();
        foreach (UltraGridRow grow in this.ugCharge.Selected.Rows)
          ids.Add((int)grow.Cells["ID"].Value);

        // A charge whose Load fails is skipped, so the remaining selected charges are still
        // deleted.
        foreach (int i in ids)
          if (this.BO.Current.Charges.Load(i))
            this.BO.Current.Charges.Delete(false);
      }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // Focus returns to the charge grid even after an error.
      this.ugCharge.Select();
    }
    private void cmdChargeAdd_Click(object sender, EventArgs e)
    {
      try
      {
        // A new charge has no ID yet, so 0 is passed with the Add action.
        EditChargeRowOpen(RMSPOP.Forms.Base.CardFormAction.Add, 0);
      }
      catch (Exception ex) { Global.HandleError(this, ex); }

      this.ugCharge.Select();
    }
    private void cmdChargeEdit_Click(object sender, EventArgs e)
    {
      try
      {
        this.EditChargeRow();
      }
      catch (Exception ex) { Global.HandleError(this, ex); }

      this.ugCharge.Select();
    }
    private void EditChargeRow()
    {
      UltraGridRow grow = this.ugCharge.ActiveRow;
      if (grow == null)
        return;

      // On a read-only order the charge opens for viewing only.
      this.EditChargeRowOpen(
        this.ReadOnly ? MELDADEX.RMSPOP.Forms.Base.CardFormAction.View : MELDADEX.RMSPOP.Forms.Base.CardFormAction.Edit,
        (int)grow.Cells["ID"].Value);
    }
    private void EditChargeRowOpen(RMSPOP.Forms.Base.CardFormAction action, int ID)
    {
      this.InitChargeCardForm();
      // The stamp is copied before each open so the reused card works with this form's current
      // stamp.
      _formChargeCard.LastStamp = this.LastStamp;

      // If record opening is successfull, canvas it; a new charge its card did not save is dropped
      if (_formChargeCard.OpenRecord(action, ID) && _formChargeCard.ShowDialog() != DialogResult.OK
        && _formChargeCard.Action == RMSPOP.Forms.Base.CardFormAction.New)
        this.BO.Current.Charges.Delete();
    }
    protected override UltraGrid GetSubListByName(string list)
    {
      if (list == null)
        return null;

      // Matching is on the lowercased name, so ITEM_LIST must be lowercase to match. An unknown
      // name, like null, gives null.
      switch (list.ToLower())
      {
        case ITEM_LIST: return this.ugItem;
        case "charge": return this.ugCharge;
      }
      return null;
    }
    protected override CurrencyManager GetSubListCmByName(string list)
    {
      if (list == null)
        return null;

      switch (list.ToLower())
      {
        case ITEM_LIST: return this._cmItem;
        case "charge": return this._cmCharge;
      }
      return null;
    }

    protected override DialogResult ConfirmToSave()
    {
      DialogResult dr;
      try
      {
          // A shipped order that may no longer be changed answers "No" without asking the user.
          if(IsNotAllowChangePOWhenShipped())
          {
              dr = DialogResult.No;
          }
          else
          {
              dr = base.ConfirmToSave();
          }
      }
      catch (Exception) { dr = DialogResult.No; }
      return dr;
    }

    private void txtOrderNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtOrderNo.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      int flag = 0;

      try
      {
        // Get the input
        string tstr = this.txtOrderNo.Text;

        // If the BO is NULL, we don't do anything because some controls are enabled in this situation.
        if (this.CBOE == null)
          return;

        // Set the new property only if it has been modified
        if (!this.CBOE.Number.Equals(tstr))
        {
          // The setter may reject or reformat the number, and the flag below decides whether the
          // box shows the stored form.
          this.CBOE.SetNumber(tstr);
          flag = 1;
        }
        else
          flag = 2;
      }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // If it is not valid, we set it to cancel to process exit
      if (flag == 0)
        e.Cancel = true;

      // This will set back the formatted value to the UI
      if (flag < 2)
        this.txtOrderNo.Text = this.CBOE.Number;
    }
    private void txtReference_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtReference.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      bool validFlag = false;

      try
      {
        // Get the input
        string tstr = this.txtReference.Text;

        // Set the new property only if it has been modified
        if (!this.CBOE.Reference.Equals(tstr))
          this.CBOE.Reference = tstr;

        validFlag = true;
      }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // If it is not valid, we set it to cancel to process exit
      if (!validFlag)
      {
        this.txtReference.Text = this.CBOE.Reference;
        e.Cancel = true;
      }
    }

    private void txtSupplierDocNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtSupplierDocNo.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      bool validFlag = false;

      try
      {
        // Get the input
        string tstr = this.txtSupplierDocNo.Text;

        // Set the new property only if it has been modified
        if (!this.CBOE.SupplierDocNo.Equals(tstr))
          this.CBOE.SupplierDocNo = tstr;

        validFlag = true;
      }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // If it is not valid, we set it to cancel to process exit
      if (!validFlag)
      {
        this.txtSupplierDocNo.Text = this.CBOE.SupplierDocNo;
        e.Cancel = true;
      }
    }

    private void txtOrderDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtOrderDate.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      bool validFlag = false;

      try
      {
        // Get the input
        DateTime newDate = Convert.ToDateTime(this.txtOrderDate.Value);

        // Set the new property only if it has been modified
        if (!this.CBOE.OrderDate.Equals(newDate))
          this.CBOE.SetOrderDate(newDate);

        validFlag = true;
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }
      
      // If it is not valid, we set it to cancel to process exit
      if (!validFlag)
      {
        this.txtOrderDate.Value = this.CBOE.OrderDate;
        e.Cancel = true;
      }
    }

    private void txtRequiredDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtRequiredDate.ReadOnly)
        return;

      bool validFlag = false;

      try
      {
        // Get the input
        DateTime newDate = Convert.ToDateTime(this.txtRequiredDate.Value);

        // Set the new property only if it has been modified
        if (!this.CBOE.RequiredDate.Equals(newDate))
          this.CBOE.SetRequiredDate(newDate);

        validFlag = true; // accept value
      }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // If it is not valid, we set it to cancel to process exit
      if (!validFlag)
      {
        this.txtRequiredDate.Value = this.CBOE.RequiredDate;
        e.Cancel = true;
      }
    }

    private void txtDatePlaced_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtDatePlaced.ReadOnly)
        return;

      bool validFlag = false;

      try
      {
        // An empty date box means "not placed". The stored value is cleared only if it is
        // currently set, so an unchanged null does nothing.
        if (this.txtDatePlaced.Value == null)
        {
          if (!this.CBOE.IsDatePlacedNull())
            this.CBOE.SetDatePlacedNull();
        }
        else
        {
          // Get the input
          DateTime newDate = Convert.ToDateTime(this.txtDatePlaced.Value);

          // Set the new property only if it has been modified
          if (this.CBOE.IsDatePlacedNull() || !newDate.Equals(this.CBOE.DatePlaced))
            this.CBOE.SetDatePlaced(newDate);
        }

        validFlag = true; // accept value
      }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // If it is not valid, we set it to cancel to process exit
      if (!validFlag)
      {
        // The restore mirrors the nullable state: a null stored date empties the box rather than
        // showing a default date.
        if (this.CBOE.IsDatePlacedNull())
          this.txtDatePlaced.Value = null;
        else
          this.txtDatePlaced.Value = this.CBOE.DatePlaced;

        e.Cancel = true;
      }
    }

    private void txtSupplier_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtSupplier.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      int flag = 0;

      try
      {
        // Get the new input
        string tstr = this.txtSupplier.Text;

        // Set the new value only if it's changed
        if (!this.CBOE.SupplierCode.Equals(tstr))
        {
          this.CBOE.SetSupplierCode(tstr);
          // The item lines are refreshed because they depend on the supplier.
          this.UpdateGridEntries();
          flag = 1;
        }
        else
          flag = 2;
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // Update flag and exit flag
      if (flag == 0)
        e.Cancel = true;
      if (flag < 2)
        this.txtSupplier.Text = this.CBOE.SupplierCode;
    }
    private void txtSupplier_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      try
      {
        if (e.Button.Key != "SUPP")
          return;

        // A read-only supplier box opens the supplier card instead of the lookup.
        if (this.txtSupplier.ReadOnly)
        {
          // Simply open the card form
          Global.FormCard.Supplier(this.CBOE.SupplierID);
        }
        else
        {
          // This is the lookup record to hold the look up data
          recSupplierLookup rec = new recSupplierLookup();

          // Indicate the initial ID
          rec.ID = this.CBOE.SupplierID;

          // Open lookup form to select an entity
          if (Global.LookupApp.Supplier(rec, this._lastStamp))

            // Set the property only if it is changed
            if (rec.ID != this.CBOE.SupplierID)
            {
              // Lines are refreshed only when the business object reports that the supplier ID was
              // set.
              if (this.CBOE.SetSupplierID(rec.ID))
                this.UpdateGridEntries();
              if (Global.BRule.Configuration.EnableRRFranPOToInvoice)
              {
                if (blnValidStore)
                {
                  DataSet ds = new DataSet();
                  ds = Global.BRule.DbApp.DO.CommandPOToInvoiceConfig.SelectSupplierFromFranMapping(((SessionRMS)this.BO.BRule.Session).ConnectionString, CBOE.SupplierID);
                  // With no mapping row for the new supplier, matrix entry and quick scan are
                  // re-enabled. The early return means ApplySecurity below is not run on this
                  // path.
                  if (ds.Tables[0].Rows.Count == 0)
                  {
                    this.tbbMatrix.SharedProps.Enabled = true;
                    this.cmdItemScan.Enabled = true;
                    return;
                  }
                  else
                  {
                    // When the supplier has a mapping row, matrix entry and quick scan are
                    // disabled and every existing item line is deleted. IDs are collected first
                    // because deleting changes ugItem.Rows.
                    this.tbbMatrix.SharedProps.Enabled = false;
                    this.cmdItemScan.Enabled = false;
                    ArrayList ids = new ArrayList();
                    foreach (UltraGridRow grow in this.ugItem.Rows)
                      ids.Add((int)grow.Cells["ID"].Value);

                    foreach (int i in ids)
                      if (this.BO.Current.Items.Load(i))
                        this.BO.Current.Items.Delete(false);
                  }
                }
              }
            }
        }

        // This will affect some security restriction
        this.ApplySecurity();
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }
    }
    private void cmbLocation_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if (this.ReadOnly || this.cmbLocation.ReadOnly)
            return;

        // Indicate the validation flag and exit flag
        bool validFlag = false;

        try
        {
            // Get the input
            OrderLocationType val = (OrderLocationType)this.cmbLocation.Value;

            // Set the new property only if it has been modified
            if (!this.CBOE.LocationType.Equals(val))
            {
                this.CBOE.SetLocationType(val);
                // The location type decides whether the free-location editor and its lookup apply,
                // so the dependent fields are refreshed straight after the type changes.
                this.UpdateFieldLocation();
            }

            validFlag = true;
        }
        catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
        catch (Exception ex) { Global.HandleError(this, ex); }

        // If it is not valid, we set it to cancel to process exit
        if (!validFlag)
        {
            // The combo holds the location type as an int, so the enum is cast back to int when it
            // is restored.
            this.cmbLocation.Value = (int)this.CBOE.LocationType;
            e.Cancel = true;
        }

    }

    /// <summary>
    /// Moving focus to the label makes the combo run Validating and Validated.
    /// cmbLocation_Validated then moves on to txtLocation only if focus is still on this label.
    /// </summary>
    private void cmbLocation_AfterCloseUp(object sender, EventArgs e)
    {
        // Issue 28382 - prefer to take focus from combobox than force process, 
        // because we cannot determine whether the combobox selection is accepted if we set the focus earlier
        lblLocation2.Focus();
    }

    private void txtLocation_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtLocation.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      int flag = 0;
      
      try
      {
        // Get the new input
        string tstr = this.txtLocation.Text;

        // Set the new value only if it's changed
        if (!this.CBOE.LocationCode.Equals(tstr))
        {
          this.CBOE.SetLocationCode(tstr);
          flag = 1;
        }
        else
          flag = 2;
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // Update flag and exit flag
      if (flag == 0)
        e.Cancel = true;
      if (flag < 2)
        this.txtLocation.Text = this.CBOE.LocationCode;
    }
    /// <summary>
    /// This only follows a close-up: focus sits on lblLocation2 only after AfterCloseUp moved it
    /// there. The location editor is skipped when the chosen type hides it.
    /// </summary>
    private void cmbLocation_Validated(object sender, EventArgs e)
    {
        // Display the editor if it is valid
        if (this.lblLocation2.Focused && this.txtLocation.Visible)
            this.txtLocation.Focus();
    }
    private void txtLocation_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      try
      {
        if (e.Button.Key != "FL")
          return;

        if (this.txtLocation.ReadOnly)
          return;

        // The customer lookup applies only to a free location. For other types the button does
        // nothing.
        if (this.CBOE.LocationType != OrderLocationType.FreeLocation)
          return;
        // This is the lookup record to hold the look up data
        recCustomerLookup rec = new recCustomerLookup();

        // Indicate the initial ID
        rec.ID = this.CBOE.LocationID;

        // Open lookup form to select an entity
        if (Global.LookupApp.Customer(rec, this._lastStamp))
          // Set the property only if it is changed
          if (rec.ID != this.CBOE.LocationID)
            this.CBOE.SetCustomerID(rec.ID);
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }
    }

    private void txtAddrTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtAddrTo.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      bool validFlag = false;

      try
      {
        // Get the input
        string tstr = this.txtAddrTo.Text;

        // Set the new property only if it has been modified
        if (!this.CBOE.AddrTo.Equals(tstr))
          this.CBOE.AddrTo = tstr;

        validFlag = true;
      }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // If it is not valid, we set it to cancel to process exit
      if (!validFlag)
      {
        this.txtAddrTo.Text = this.CBOE.AddrTo;
        e.Cancel = true;
      }
    }

    private void txtShipTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtShipTo.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      bool validFlag = false;

      try
      {
        // Get the input
        string tstr = this.txtShipTo.Text;

        // Set the new property only if it has been modified
        if (!this.CBOE.ShipTo.Equals(tstr))
          this.CBOE.ShipTo = tstr;

        validFlag = true;
      }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // If it is not valid, we set it to cancel to process exit
      if (!validFlag)
      {
        this.txtShipTo.Text = this.CBOE.ShipTo;
        e.Cancel = true;
      }
    }
    private void txtPurchaser_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtPurchaser.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      int flag = 0;

      try
      {
        // Get the new input
        string tstr = this.txtPurchaser.Text;

        // Set the new value only if it's changed
        if (!this.CBOE.PurchaserCode.Equals(tstr))
        {
          this.CBOE.SetPurchaserCode(tstr);
          flag = 1;
        }
        else
          flag = 2;
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // Update flag and exit flag
      if (flag == 0)
        e.Cancel = true;
      if (flag < 2)
        this.txtPurchaser.Text = this.CBOE.PurchaserCode;
    }

    private void txtPurchaser_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      try
      {
        if (e.Button.Key != "PURC")
          return;

        if (this.txtPurchaser.ReadOnly)
        {
          // Simply open the card form
          Global.FormCard.Purchaser(this.CBOE.PurchaserID);
        }
        else
        {
          // This is the lookup record to hold the look up data
          recPurchaser rec = new recPurchaser();

          // Indicate the initial ID
          rec.ID = this.CBOE.PurchaserID;

          // Open lookup form to select an entity
          if (Global.LookupApp.Purchaser(rec, this._lastStamp))

            // Set the property only if it is changed
            if (rec.ID != this.CBOE.PurchaserID)
              this.CBOE.SetPurchaserObj(rec);
        }
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }
    }
    private void txtRequisitioner_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtRequisitioner.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      bool validFlag = false;

      try
      {
        // Get the input
        string tstr = this.txtRequisitioner.Text;

        // Set the new property only if it has been modified
        if (!this.CBOE.Requisitioner.Equals(tstr))
          this.CBOE.Requisitioner = tstr;

        validFlag = true;
      }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // If it is not valid, we set it to cancel to process exit
      if (!validFlag)
      {
        this.txtRequisitioner.Text = this.CBOE.Requisitioner;
        e.Cancel = true;
      }
    }
    private void txtPayTerm_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.txtPayTerm.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      int flag = 0;

      try
      {
        // Get the new input
        string tstr = this.txtPayTerm.Text;

        // Set the new value only if it's changed
        if (!this.CBOE.PayTermCode.Equals(tstr))
        {
          this.CBOE.SetPayTermCode(tstr);
          flag = 1;
        }
        else
          flag = 2;
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // Update flag and exit flag
      if (flag == 0)
        e.Cancel = true;
      if (flag < 2)
        this.txtPayTerm.Text = this.CBOE.PayTermCode;
    }
    private void txtPayTerm_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
    {
      try
      {
        if (e.Button.Key != "TERMS")
          return;

        if (this.txtPayTerm.ReadOnly)
        {
          // Simply open the card form
          Global.FormCard.PayTerm(this.CBOE.PayTermID);
        }
        else
        {
          // This is the lookup record to hold the look up data
          recPayTerm rec = new recPayTerm();

          // Indicate the initial ID
          rec.ID = this.CBOE.PayTermID;

          // Open lookup form to select an entity
          if (Global.LookupApp.PayTerm(rec, this._lastStamp))

            // Set the property only if it is changed
            if (rec.ID != this.CBOE.PayTermID)
              this.CBOE.SetPayTermObj(rec);
        }
      }
      catch (CancellException) { }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }
    }
    private void cmbInvDiscMode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.ReadOnly || this.cmbInvDiscMode.ReadOnly)
        return;

      // Indicate the validation flag and exit flag
      bool validFlag = false;

      try
      {
        // Get the input
        InvoiceDiscountMode val = (InvoiceDiscountMode)this.cmbInvDiscMode.Value;

        // Set the new property only if it has been modified
        if (!this.CBOE.InvDiscMode.Equals(val))
        {
          this.CBOE.SetInvDiscMode(val);
          // Fields that depend on the discount mode are refreshed only when the mode actually
          // changes.
          this.UpdateFieldInvDiscount();
        }

        validFlag = true;
      }
      catch (ValidationException ex) { Global.HandleValidation(ex.Message); }
      catch (Exception ex) { Global.HandleError(this, ex); }

      // If it is not valid, we set it to cancel to process exit
      if (!validFlag)
      {
        // The combo holds the discount mode as an int, so the enum is cast back to int when it is
        // restored.
        this.cmbInvDiscMode.Value = (int)this.CBOE.InvDiscMode;
        e.Cancel = true;
      }

    }
  }
}
