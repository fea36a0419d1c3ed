/*
 * Loads the current order entry into the card's controls and then sets which fields, grid columns
 * and commands can be changed, based on the order status, the document type and the form's
 * read-only flag. InitRecordControl copies the values across and then calls UpdateFieldStatus,
 * UpdateToolbarStatus and UpdateTotals, in that order. UpdateFieldStatus hands off to the
 * location, invoice-discount, currency and grid-entry helpers. Currency formatting and grid
 * editability go through cached helpers that remember the last key they applied in
 * _cachedCurrencyID, _cachedTotalCurID and _cachedGridStatus, and do nothing while that key is
 * unchanged. UpdateTotals also writes the charge sums back onto the business object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using PerpetuumSoft.Reporting.DOM;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Core.Shared;
using MELDADEX.POP.BO;
using static MELDADEX.POP.BO.boOrder;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.POP
{
    public partial class frmOrderCard : POP.frmOrderBaseCard
    {
        #region " Group: Init "

        /// <summary>
        /// Fills every header control from CBOE. A new card starts with today's dates, while an
        /// existing order shows its stored number and dates. The status helpers run afterwards, so
        /// locking and visibility always follow the values just loaded.
        /// </summary>
        protected override void InitRecordControl()
        {
            // borCurrent is the same entry as CBOE, so the credit-memo and pay-term assignments
            // below change the order itself and not just the display.
            borOrder borCurrent = CBOE;

            if (Action == CardFormAction.New)
            {
                // On a new card whose business object already carries an ID, the number is blanked.
                // Both dates start at today, as the new order's.
                if (BO.Current.ID != 0)
                {
                    txtOrderNo.Text = string.Empty;
                }
                this.txtOrderDate.Value = DateTime.Today;
                this.txtRequiredDate.Value = DateTime.Today;
            }
            else
            {
                txtOrderNo.Text = borCurrent.Number;
                this.txtOrderDate.Value = borCurrent.OrderDate;
                this.txtRequiredDate.Value = borCurrent.RequiredDate;
            }

            cmbStatus.Value = (int)borCurrent.OrderStatus;
            cmbDelStatus.Value = (int)borCurrent.DeliveryStatus;
            cmbInvStatus.Value = (int)borCurrent.InvoiceStatus;
            txtReference.Text = borCurrent.Reference;
            txtSupplierDocNo.Text = borCurrent.SupplierDocNo;
            // DatePlaced may be null, so it is tested first and the control is cleared instead of
            // being given a value from a null field.
            if (borCurrent.IsDatePlacedNull())
                txtDatePlaced.Value = null;
            else
                txtDatePlaced.Value = borCurrent.DatePlaced;
            txtSupplier.Text = borCurrent.SupplierCode;
            cmbLocation.Value = (int)borCurrent.LocationType;
            txtLocation.Text = borCurrent.LocationCode;
            txtAddrTo.Text = borCurrent.AddrTo;
            txtShipTo.Text = borCurrent.ShipTo;
            strStoreName = borCurrent.ShipTo;
            // Builds a multi-line block from the session store: the name, then each non-empty
            // address part followed by ",\r\n". Country and zip are joined with no separator. For
            // example, name N, Address1 A and City C with every other part empty give
            // "N\r\nA,\r\nC,\r\n".
            strStoreName = ((SessionRMS)Global.Session).Store.Name + "\r\n";
            if (((SessionRMS)Global.Session).Store.Address.Address1 != "")
                strStoreName = strStoreName + ((SessionRMS)Global.Session).Store.Address.Address1 + ",\r\n";
            if (((SessionRMS)Global.Session).Store.Address.Address2 != "")
                strStoreName = strStoreName + ((SessionRMS)Global.Session).Store.Address.Address2 + ",\r\n";
            if (((SessionRMS)Global.Session).Store.Address.City != "")
                strStoreName = strStoreName + ((SessionRMS)Global.Session).Store.Address.City + ",\r\n";
            if (((SessionRMS)Global.Session).Store.Address.State != "")
                strStoreName = strStoreName + ((SessionRMS)Global.Session).Store.Address.State + ",\r\n";
            if (((SessionRMS)Global.Session).Store.Address.Country != "")
                strStoreName = strStoreName + ((SessionRMS)Global.Session).Store.Address.Country + ((SessionRMS)Global.Session).Store.Address.Zip + "\r\n";
            if (((SessionRMS)Global.Session).Store.Address.Phone != "")
                strStoreName = strStoreName + "Phone : " + ((SessionRMS)Global.Session).Store.Address.Phone + "\r\n";

            // A credit memo with no addr-to text gets the store block as its addr-to. Ship-to is
            // cleared and ShipToID is set to -1, on both the controls and the entry, so the saved
            // order matches what is shown.
            if ((_docType == PurchaseOrderType.CreditMemo) && (this.txtAddrTo.Text == ""))
            {
                this.txtAddrTo.Text = strStoreName;
                this.txtShipTo.Text = "";
                borCurrent.ShipToID = -1;
                borCurrent.ShipTo = "";
                borCurrent.AddrTo = strStoreName;
            }
            txtPurchaser.Text = borCurrent.PurchaserCode;
            txtPurchaser2.Text = borCurrent.PurchaserName;
            txtRequisitioner.Text = borCurrent.Requisitioner;
            txtShipVia.Text = borCurrent.ShipViaCode;
            txtShipVia2.Text = borCurrent.ShipViaName;
            txtFOBPoint.Text = borCurrent.FOBPoint;
            txtFreight.Text = borCurrent.Freight;
            txtPayTerm.Text = borCurrent.PayTermCode;
            txtPayTerm2.Text = borCurrent.PayTermName;
            cmbInvDiscMode.Value = (int)borCurrent.InvDiscMode;
            numInvDiscValue.Value = borCurrent.InvDiscValue;
            txtCurrency.Text = borCurrent.CurrencyCode;
            numExchangeRate.Value = borCurrent.ExchangeRate;
            txtComment.Text = borCurrent.Comment;
            chkMatrixLayout.Checked = borCurrent.MatrixLayout;
            cmbSource.Value = (int)borCurrent.DocSource;

            // The source label and combo are shown only when the order came from a source other
            // than None.
            lblSource.Visible = (borCurrent.DocSource != PurchaseOrderSource.None);
            cmbSource.Visible = (borCurrent.DocSource != PurchaseOrderSource.None);

            // Field status runs before totals. Through UpdateFieldCurrency, the totals controls
            // receive their currency format providers before UpdateTotals assigns their values.
            UpdateFieldStatus();
            UpdateToolbarStatus();
            UpdateTotals();

            if (this.BO?.RmsOrder.Current != null)
            {
                // Terms from the linked order are copied when there is no worksheet, or when there
                // is a worksheet but no pay-term ID. For example, WorksheetID 5 with PayTermID 0
                // copies the terms, while WorksheetID 5 with PayTermID 3 keeps the existing name.
                var isPayTermID = this.BO.Current.WorksheetID != 0 && this.BO.Current.PayTermID == 0;

                if ((!string.IsNullOrEmpty(this.BO.RmsOrder.Current.Terms)) && (this.BO.Current.WorksheetID == 0 || isPayTermID))
                {
                    // The chained assignment sets both the displayed pay-term name and the entry's
                    // PayTermName to the linked order's terms.
                    this.txtPayTerm2.Text     =
                    borCurrent.PayTermName = this.BO.RmsOrder.Current.Terms;
                }
                
                // The cost distribution method is always taken from the linked order whenever one
                // is present, whatever happened with the terms.
                this.BO.Current.CostDistributionMethod  = this.BO.RmsOrder.Current.CostDistributionMethod;
            }
        }

        #endregion

        #region " Group: Utility "

        /// <summary>
        /// Works out the totals panel from the entry's stored totals and its charge lines, then
        /// saves the charge figures onto BO.Current. Subtotal is TotalAmount minus the charge sum,
        /// so TotalAmount is treated as already including the charges.
        /// </summary>
        private void UpdateTotals()
        {
            int currencyid  = CBOE.CurrencyID;
            decimal totamt  = CBOE.TotalAmount,
                    tottax  = CBOE.TotalTax,
                    minamt  = 0;

            decimal taxamt  = 0, unittaxamt = 0, unappliedamt = 0, unuappliedtaxamt = 0;

            // The supplier minimum is tracked only while the order is Open. Any other status
            // leaves it at zero, which hides the field further down.
            if (CBOE.OrderStatus == POAndTransferOrderStatus.Open) //New, monitor the Minimum Order Amount always an open status
                minamt  = CBOE.SupplierMinValue;

            if (CBOE.Charges.Count > 0)
            {
                // taxamt collects each charge's ExtendedCost, and unittaxamt collects UnitCost ×
                // ItemTaxRate × Quantity. For example, UnitCost 10, rate 0.05 and quantity 2 add
                // 1.00. Charges with nothing received yet are also summed into the two unapplied
                // totals.
                foreach(borOrderChargeEntry item in CBOE.Charges)
                {
                    taxamt              += item.ExtendedCost;
                    unittaxamt          += item.UnitCost * (decimal)item.ItemTaxRate * (decimal)item.Quantity;
                    if (item.QtyReceived == 0)
                    {
                        unappliedamt            += item.ExtendedCost;
                        unuappliedtaxamt        += item.UnitCost * (decimal)item.ItemTaxRate * (decimal)item.Quantity;
                    }
                }
            }

            // For example, TotalAmount 120, charges 20 and tax 6 display as charge 20, subtotal
            // 100, tax 6 and total 126.
            this.txtCharge.Value           = taxamt;
            this.numSubTotal.Value         = totamt - taxamt;
            this.numTax.Value              = tottax;
            this.numTotal.Value            = totamt + tottax;
            this.numMinOrderAmt.Value      = minamt;

            //For PO Calculations
            this.BO.Current.SubTotalAmount          = this.numSubTotal.Value;
            // The subtotal is read back from numSubTotal, so it is the value the control holds
            // after the assignment above.
            this.BO.Current.TaxAmount               = tottax;
            this.BO.Current.ChargesAmount           = taxamt;
            this.BO.Current.ChargesTaxAmount        = unittaxamt;
            this.BO.Current.ChargesUnAppliedAmount  = unappliedamt;
            this.BO.Current.ChargesTaxUnAppliedAmount = unuappliedtaxamt;

            // A zero minimum hides the field and its label. Otherwise it turns red when the
            // minimum is more than the total including tax: a minimum of 150 against 120 + 6
            // leaves 24, which shows red.
            if (minamt == decimal.Zero)
            {
                this.numMinOrderAmt.Visible             = false;
                this.lblMinOrderAmt.Visible             = false;
            }
            else
            {
                this.numMinOrderAmt.Appearance.ForeColor    = (minamt - totamt - tottax) > decimal.Zero ? Color.Red : Color.Black;
                this.numMinOrderAmt.Visible                 = true;
                this.lblMinOrderAmt.Visible                 = true;
            }
        }

        #endregion

        #region " Group: Utility - Update Field Status "

        /// <summary>
        /// The order number can be edited only on an Open order that is being created or copied.
        /// Opening an existing order for edit always leaves it locked.
        /// </summary>
        private bool IsAllowEditOrderNumber()
        {
            POAndTransferOrderStatus orderstatus    = CBOE.OrderStatus;
            bool isallow                            = false;

            if (orderstatus == POAndTransferOrderStatus.Open)  //New
            {
                if ((this.Action == CardFormAction.New) || (this.Action == CardFormAction.Copy))
                {
                    isallow = true;
                }
            }
            return isallow;
        }

        /// <summary>
        /// Uses two lock levels. isreadonly, meaning any status other than Open or a read-only
        /// form, locks the identity fields: order date, supplier, location, store and type.
        /// iscomplete, meaning Completed or a read-only form, locks the rest. An order that is
        /// neither Open nor Completed can therefore still have its reference, dates, addresses and
        /// terms edited.
        /// </summary>
        private void UpdateFieldStatus()
        {
            POAndTransferOrderStatus orderstatus    = CBOE.OrderStatus;
            bool isreadonly                         = (orderstatus != POAndTransferOrderStatus.Open) || this.ReadOnly;
            bool iscomplete                         = (orderstatus == POAndTransferOrderStatus.Completed) || this.ReadOnly;

            txtOrderNo.ReadOnly             = !IsAllowEditOrderNumber();  
            txtReference.ReadOnly           = iscomplete;
            txtSupplierDocNo.ReadOnly       = iscomplete;
            txtOrderDate.ReadOnly           = isreadonly;
            txtRequiredDate.ReadOnly        = iscomplete;
            txtDatePlaced.ReadOnly          = iscomplete;
            txtSupplier.ReadOnly            = isreadonly;
            cmbLocation.ReadOnly            = isreadonly;
            txtLocation.ReadOnly            = isreadonly;

            // The location lookup button "FL" is hidden whenever the location field is locked, so
            // it cannot be used to change the location.
            txtLocation.ButtonsRight["FL"].Visible = !isreadonly;
            txtAddrTo.ReadOnly              = iscomplete;
            txtShipTo.ReadOnly              = iscomplete;
            txtPurchaser.ReadOnly           = iscomplete;
            txtRequisitioner.ReadOnly       = iscomplete;
            txtShipVia.ReadOnly             = iscomplete;
            txtFOBPoint.ReadOnly            = iscomplete;
            txtFreight.ReadOnly             = iscomplete;
            txtPayTerm.ReadOnly             = iscomplete;
            cmbInvDiscMode.ReadOnly         = iscomplete;
            numInvDiscValue.ReadOnly        = iscomplete;
            txtComment.ReadOnly             = iscomplete;
            txtSupplier2.ReadOnly           = isreadonly;
            txtStore2.ReadOnly              = isreadonly;
            txtStore1.ReadOnly              = isreadonly;
            cmbType.ReadOnly                = isreadonly;
            // The "TOT" button on the subtotal stays available until the order is completed or the
            // form is read-only.
            numSubTotal.ButtonsRight["TOT"].Visible = !iscomplete;

            // The helpers run after the lock flags are set and read CBOE directly.
            UpdateFieldLocation();
            UpdateFieldInvDiscount();
            UpdateFieldCurrency();
            UpdateGridEntries();
        }

        /// <summary>
        /// The location code is shown for any location type except None. The ship-to address
        /// command and its label also need the document to be a purchase order rather than another
        /// type, such as a credit memo.
        /// </summary>
        private void UpdateFieldLocation()
        {
            this.txtLocation.Visible    = (CBOE.LocationType != POAndTransferOrderLocationType.None);
            this.cmdShipToAddress.Visible = _docType == PurchaseOrderType.Order && (CBOE.LocationType != POAndTransferOrderLocationType.None);
            this.lblShipToAddress.Visible = _docType == PurchaseOrderType.Order && (CBOE.LocationType != POAndTransferOrderLocationType.None);
        }

        /// <summary>
        /// Amount mode shows the value with no input mask. Percentage mode uses the mask "nn.nn",
        /// which allows up to two digits before and after the point. Any other mode hides the
        /// value.
        /// </summary>
        private void UpdateFieldInvDiscount()
        {
            switch (CBOE.InvDiscMode)
            {
                case InvoiceDiscountMode.Amount:
                    this.numInvDiscValue.Visible = true;
                    this.numInvDiscValue.MaskInput = "";
                    break;
                case InvoiceDiscountMode.Percentage:
                    this.numInvDiscValue.Visible = true;
                    this.numInvDiscValue.MaskInput = "nn.nn";
                    break;
                default:
                    this.numInvDiscValue.Visible = false;
                    this.numInvDiscValue.MaskInput = "";
                    break;
            }
        }

        /// <summary>
        /// The exchange rate and local-currency box appear only when the order has a currency ID.
        /// When local currency is checked, the cached helpers get key 0, so grids and totals fall
        /// back to default formatting.
        /// </summary>
        private void UpdateFieldCurrency()
        {
            int     currencyid      = CBOE.CurrencyID;
            bool    isvisible       = (currencyid != 0); 
            this.numExchangeRate.Visible    = isvisible;
            this.chkLocCurrency.Visible     = isvisible;
            UpdateFieldCurrencyCached(this.chkLocCurrency.Checked ? 0 : currencyid);
            this.UpdateTotalsCached(this.chkLocCurrency.Checked ? 0 : currencyid);
            // The currency function follows the order's currency, also while local formats are
            // shown (their cache key 0 is also that of no currency).
            tbbFuncCurrency.SharedProps.Enabled = CBOE.Currency != null;
            
            UpdateFieldExchRate();
        }

        /// <summary>
        /// Reapplies column formats only when the key differs from the last call. If the order has
        /// a currency, the item and charge grid money columns use its culture unless local currency
        /// is checked; without a currency they are reset to default formatting.
        /// </summary>
        private void UpdateFieldCurrencyCached(int currencyid)
        {
            if (currencyid == _cachedCurrencyID)
                return;
            _cachedCurrencyID           = currencyid;
            UltraGridBand band;

            horCurrency currency            = CBOE.Currency;
            if (currency != null)
            {
                band                                                = this.ugItem.DisplayLayout.Bands[0];
                band.Columns["UnitCost"].FormatInfo                 = this.chkLocCurrency.Checked ? null : currency.Culture;
                band.Columns[ColumnUnitAmount].FormatInfo                 = this.chkLocCurrency.Checked ? null : currency.Culture;
                band.Columns["ExtendedCost"].FormatInfo             = this.chkLocCurrency.Checked ? null : currency.Culture;

                band                                                = this.ugCharge.DisplayLayout.Bands[0];
                band.Columns["UnitCost"].FormatInfo                 = this.chkLocCurrency.Checked ? null : currency.Culture;
                band.Columns["ExtendedCost"].FormatInfo             = this.chkLocCurrency.Checked ? null : currency.Culture;
            }
            else
            {
                band                                                = this.ugItem.DisplayLayout.Bands[0];
                band.Columns["UnitCost"].FormatInfo                 = null;
                band.Columns[ColumnUnitAmount].FormatInfo                 = null;
                band.Columns["ExtendedCost"].FormatInfo             = null;

                band                                                = this.ugCharge.DisplayLayout.Bands[0];
                band.Columns["UnitCost"].FormatInfo                 = null;
                band.Columns["ExtendedCost"].FormatInfo             = null;
            }
        }

        /// <summary>
        /// Reapplies formats only when the key changes. The totals controls use the order
        /// currency's culture only when a currency exists and the key is non-zero; otherwise they
        /// get a null provider.
        /// </summary>
        private void UpdateTotalsCached(int currencyid)
        {
            if (currencyid == _cachedTotalCurID)
                return;
            _cachedTotalCurID         = currencyid;

            horCurrency currency            = CBOE.Currency;
            if ((currency != null) && (currencyid != 0))
            {
                this.numInvDiscValue.FormatProvider        = currency.Culture;
                this.numSubTotal.FormatProvider            = currency.Culture;
                this.numTax.FormatProvider                 = currency.Culture;
                this.numTotal.FormatProvider               = currency.Culture;
                this.numMinOrderAmt.FormatProvider         = currency.Culture;
                this.txtCharge.FormatProvider              = currency.Culture;
            }
            else
            {
                this.numInvDiscValue.FormatProvider        = null;
                this.numSubTotal.FormatProvider            = null;
                this.numTax.FormatProvider                 = null;
                this.numTotal.FormatProvider               = null;
                this.numMinOrderAmt.FormatProvider         = null;
                this.txtCharge.FormatProvider              = null;
            }
        }

        /// <summary>
        /// On an editable form, puts the currency's current rate as error text on the exchange-rate
        /// field when the order's stored rate differs from it. A null text clears any earlier
        /// error, for example once the rates match again.
        /// </summary>
        private void UpdateFieldExchRate()
        {
            string errText  = null;

            if (!this.ReadOnly && (CBOE.Currency != null))
                if (CBOE.ExchangeRate != CBOE.Currency.ExchangeRate)
                    errText     = CBOE.Currency.ExchangeRate.ToString();
            this._errPRV.SetError(this.numExchangeRate, errText);
        }

        private void UpdateGridEntries()
        {
            // enableitems allows deleting lines on any order that is not Completed on an editable
            // form. enableitemAdd also requires _dtTransferItem to be null before adding or
            // editing is allowed.
            bool enableitems    = (CBOE.OrderStatus != POAndTransferOrderStatus.Completed) && !this.ReadOnly;
            bool enableitemAdd  = this._dtTransferItem is null ? enableitems : false;
            // On a read-only form the matrix and edit commands stay enabled while discount stays
            // disabled; otherwise they follow enableitemAdd.
            tbbMatrix.SharedProps.Enabled = this.ReadOnly ? true : enableitemAdd;
            cmdItemAdd.Enabled            = enableitemAdd;
            cmdItemDel.Enabled            = enableitems;
            cmdItemEdit.Enabled           = this.ReadOnly ? true : enableitemAdd;
            cmddiscount.Enabled           = this.ReadOnly ? false : enableitemAdd;
            
            // Set for charges
            cmdChargeAdd.Enabled        = enableitemAdd;
            cmdChargeEdit.Enabled       = this.ReadOnly ? true : enableitemAdd;
            cmdChargeDel.Enabled        = enableitems;

            // Import is allowed only on Open orders, while export is always available.
            cmdImportItems.Enabled      = (this.CBOE.OrderStatus == POAndTransferOrderStatus.Open);
            cmdExportItems.Enabled      = true;
            
            // Key 0 makes the grids editable and key 1 locks them, which lets the cached helper
            // skip repeat calls.
            this.UpdateGridEntriesCached(enableitemAdd ? 0 : 1);
            
            // This runs on every call, outside the cache: an enabled scan command turns item-grid
            // updating on, and otherwise clicking a cell only selects it.
            if (this.cmdItemScan.Enabled)
            {
                ugItem.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;                            
            
            }
            else
            {
                ugItem.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;                                            
            }
        }

        /// <summary>
        /// Sets the update permission and the cell activation of the listed columns for both grids
        /// from one flag. The item grid also covers the unit-amount and bid-price columns, and the
        /// charge grid covers five columns.
        /// </summary>
        private void UpdateGridEntriesCached(int gridstatus)
        {
            if (gridstatus == _cachedGridStatus)
                return;
            _cachedGridStatus = gridstatus;
            UltraGridBand band;

            Activation  activation  = (gridstatus == 0) ? Activation.AllowEdit : Activation.NoEdit;

            this.ugItem.DisplayLayout.Override.AllowUpdate  = (gridstatus == 0) ? DefaultableBoolean.True : DefaultableBoolean.False;
            band                                            = this.ugItem.DisplayLayout.Bands[0];
            band.Columns["LineNumber"].CellActivation       = activation;
            band.Columns["OrderNumber"].CellActivation      = activation;
            band.Columns["Description"].CellActivation      = activation;
            band.Columns["Quantity"].CellActivation         = activation;
            band.Columns["UnitCost"].CellActivation         = activation;
            band.Columns[ColumnUnitAmount].CellActivation         = activation;
            band.Columns["BIDPrice"].CellActivation         = activation;

            this.ugCharge.DisplayLayout.Override.AllowUpdate    = (gridstatus == 0) ? DefaultableBoolean.True : DefaultableBoolean.False;
            band                                        = this.ugCharge.DisplayLayout.Bands[0];
            band.Columns["LineNumber"].CellActivation   = activation;
            band.Columns["OrderNumber"].CellActivation  = activation;
            band.Columns["Description"].CellActivation  = activation;
            band.Columns["Quantity"].CellActivation     = activation;
            band.Columns["UnitCost"].CellActivation     = activation;
        }
        #endregion
    }
}
