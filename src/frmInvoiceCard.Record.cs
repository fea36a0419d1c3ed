/*
 * Handles the record side of an invoice or credit-note card: it loads or initialises the business
 * object, copies its header fields into the controls, and keeps control state in step with the
 * record's status. InitRecord chooses between a new document, a copy, or a loaded one, with grid
 * row synchronisation suspended while this happens. It then binds the controls through
 * InitRecordControl, which in turn calls the UpdateField*, UpdateGridEntries and UpdateTotals
 * helpers. BO_ColumnChanged pushes later business-object column changes into single controls.
 * Toolbar clicks lead to printing, posting, opening linked orders or receipts, or refreshing the
 * exchange rate. Posting saves with action 1 and then reopens the record view-only. Several
 * helpers store the last applied currency id or grid status in fields so they can skip repeated
 * layout work.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Attributes;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Data;

using MELDADEX.APP.Forms;
using MELDADEX.APP.BO;
using MELDADEX.APP.Common;

using MELDADEX.Entities.ExtendedProperties;

using MELDADEX.Reports.Core;
using MELDADEX.RV;

using MELDADEX.POP.Common;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;
using MELDADEX.POP.RP;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMS.DB;
using MELDADEX.RMS.BO;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;
using WaitCursor = MELDADEX.RMSPOP.Forms.WaitCursor;

namespace MELDADEX.POP
{
    public partial class frmInvoiceCard : frmOrderBaseCard
    {
        /// <summary>
        /// ID of the loaded record, or 0 when the business object has no current row yet.
        /// </summary>
        public override int RecordID
        {
            get
            {
                return (BO.Current != null) ? BO.Current.ID : 0;
            }
        }

        // invisible view properties
        protected override bool HasChanges
        {
            // Delegates to the business object, so the base card's unsaved-changes check reflects
            // edits held in BO.
            get { return BO.HasChanges; }
        }

        // inner stuffs
        public boInvoice CBO
        {
            get { return BO; }
        }

        /// <summary>
        /// Current invoice row. It is null until BO.Init, InitCopy or Load succeeds, and most
        /// helpers below dereference it without a check, so they rely on InitRecord having
        /// succeeded.
        /// </summary>
        public boInvoice.borInvoice CBOE
        {
            get { return BO.Current; }
        }

        /// <summary>
        /// Runs the base setup first. Only an editable card shows in the taskbar, and _docOpen is
        /// true exactly when the card is editable. It always returns true.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);

            // special setup
            ShowInTaskbar = (readOnly == false);

            // init front properties
            InitStamp();
            _docOpen = !readOnly;

            return true;
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // form setup
            bool readOnly = (action == CardFormAction.ViewOnly);

            // Re-runs the base form setup only when the requested mode differs from the current
            // one, for example when PostInvoice reopens an edited record as ViewOnly. This calls
            // base.InitForm, not the override above.
            if (ReadOnly != readOnly)
                base.InitForm(readOnly);

            bool isAppend = (action == CardFormAction.AddNew);

            isAdd = (action == CardFormAction.AddNew);

            // data source link
            if (isAppend)
            {
                // New documents open on the header tab, with focus in the number box.
                ultraTC.Tabs["HD"].Selected = true;
                ActiveControl = txtOrderNo;
            }
            else
            {
                // On an existing record with the item or charge tab showing, focus is taken out of
                // the grid before its rows are reloaded.
                if (ultraTC.Tabs["IT"].Selected || ultraTC.Tabs["CH"].Selected)
                    ActiveControl = null;
            }

            // Both grids stop syncing rows while BO rebuilds the record. They resume before _OK is
            // checked, so they are resumed even when init or load fails.
            ugItem.SuspendRowSynchronization();
            ugCharge.SuspendRowSynchronization();

            bool _OK;

            if (action == CardFormAction.AddNew)
            {
                // ID 0 starts an empty document of _docType. A nonzero ID starts a new document
                // copied from that record.
                if (ID == 0)
                    _OK = BO.Init(_docType);
                else
                    _OK = BO.InitCopy(ID);

                // The title shows the "new" text for added documents and the document number for
                // loaded ones. The icon depends only on whether this is an invoice or a credit
                // note.
                if (_docType == InvoiceType.Invoice)
                {
                    Text = MELDADEX.APP.Resources.AppResource.INV_INVOICE + " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;
                    Icon = MELDADEX.POP.Properties.Resources.Receipt_detail_3_16;
                }
                else
                {
                    Text = MELDADEX.APP.Resources.AppResource.INV_CR_NOTE + " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;
                    Icon = MELDADEX.POP.Properties.Resources.Receipt_enquiry_4_16;
                }
            }
            else
            {
                _OK = BO.Load(ID);

                if (_docType == InvoiceType.Invoice)
                {
                    Text = MELDADEX.APP.Resources.AppResource.INV_INVOICE + " : " + BO.Current.Number;
                    Icon = MELDADEX.POP.Properties.Resources.Receipt_detail_3_16;
                }
                else
                {
                    Text = MELDADEX.APP.Resources.AppResource.INV_CR_NOTE + " : " + BO.Current.Number;
                    Icon = MELDADEX.POP.Properties.Resources.Receipt_enquiry_4_16;
                }
            }

            ugCharge.ResumeRowSynchronization();
            ugItem.ResumeRowSynchronization();

            if (!_OK)
                return false;

            // field
            if (CBOE.Status == InvoiceStatus.Posted && action != CardFormAction.ViewOnly)
                return false;

            // The base record setup runs only after the record has loaded and passed the posted
            // check, and before the controls are bound.
            base.InitRecord(action, ID);

            // bind
            InitRecordControl();

            UpdateItemInfoPanel();
            UpdateChargeInfoPanel();

            #region set for Invoice / Credit Note ...

            // list text


            if (_docType == InvoiceType.CreditNote)
            {

                lblOrderNo.Text = MELDADEX.APP.Resources.AppResource.LBL_CREDIT_NO + ":";
                lblSupplierInvNo.Text = MELDADEX.APP.Resources.AppResource.LOTMATRIX_SUPPLIER + MELDADEX.APP.Resources.AppResource.LBL_CREDIT_NO + ":";
                lblStatus.Text = MELDADEX.APP.Resources.AppResource.LBL_CREDIT_STATUS + ":";
                lblSupplierInvDate.Text = MELDADEX.APP.Resources.AppResource.LBL_CREDIT_DATE + ":";
                lblSupplierInvAmt.Text = MELDADEX.APP.Resources.AppResource.LBL_CREDIT_AMT + ":";
            }
            else
            {
                lblOrderNo.Text = MELDADEX.APP.Resources.AppResource.COL_INVOICE_NO + ":";
                lblSupplierInvNo.Text = MELDADEX.APP.Resources.AppResource.INVOICE_LBL_SUPPINV_NO + ":";
                lblStatus.Text = MELDADEX.APP.Resources.AppResource.LBL_INVOICE_STATUS + ":";
                lblSupplierInvDate.Text = MELDADEX.APP.Resources.AppResource.COL_INVOICE_DATE + ":";
                lblSupplierInvAmt.Text = MELDADEX.APP.Resources.AppResource.LBL_INVOICE_AMT + ":";
            }

            #endregion set for Invoice / Credit Note

            // fixed
            (_toolBar.Tools["ENABLE"] as StateButtonTool).Checked = false;
            (_toolBar.Tools["DISABLE"] as StateButtonTool).Checked = false;

            return true;
        }

        /// <summary>
        /// Action 0 saves and 1 posts; any other value does neither. Afterwards an added or edited
        /// event is raised according to the form's Action, and none is raised for ViewOnly.
        /// CancellException returns false silently. ValidationException shows its message and
        /// returns false. Other exceptions propagate to the caller.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool _OK = false;

            try
            {
                switch (action)
                {
                    case 0:
                        BO.Save();
                        break;

                    case 1:
                        BO.Post(true);
                        break;
                }

                switch (Action)
                {
                    case CardFormAction.AddNew:
                        _appSession.RaiseEvent_onInvoiceAddedAfter(BO.Current);
                        break;

                    case CardFormAction.Edit:
                        _appSession.RaiseEvent_onInvoiceEditedAfter(BO.Current);
                        break;
                }


                _OK = true;
            }
            catch (CancellException)
            {
            }
            catch (ValidationException vex)
            {
                GlobalRMS.HandleValidation(vex.Message);
            }

            return _OK;
        }

        /// <summary>
        /// Refreshes only the control tied to the changed header column. It does nothing while the
        /// form is hidden, when there is no current row, or when the change belongs to a table
        /// other than the current row's, such as line tables.
        /// </summary>
        private void BO_ColumnChanged(object sender, boColumnChangeEventArgs e)
        {
            // Check Validation
            if (!Visible)
                return;

            if (CBOE == null || e.Table == null || !e.Table.Equals(CBOE.TableName))
                return;

            switch (e.Column)
            {
                case "ExtAmount":
                    UpdateTotals();
                    break;

                case "Status":
                    cmbStatus.Value = (int)CBOE.Status;
                    break;

                case "SupplierCode":
                    txtSupplier.Text = CBOE.SupplierCode;
                    break;

                case "AddrTo":
                    txtAddrTo.Text = CBOE.AddrTo;
                    break;

                case "ShipTo":
                    txtShipTo.Text = CBOE.ShipTo;
                    break;

                case "PurchaserCode":
                    txtPurchaser.Text = CBOE.PurchaserCode;
                    break;

                case "PurchaserName":
                    txtPurchaser2.Text = CBOE.PurchaserName;
                    break;

                case "PayTermCode":
                    txtPayTerm.Text = CBOE.PayTermCode;
                    break;

                case "PayTermName":
                    txtPayTerm2.Text = CBOE.PayTermName;
                    break;

                case "InvDiscValue":
                    numInvDiscValue.Value = CBOE.InvDiscValue;
                    break;

                case "CurrencyCode":
                    txtCurrency.Text = CBOE.CurrencyCode;
                    // A currency change also reapplies formatting, visibility and the
                    // exchange-rate warning.
                    UpdateFieldCurrency();
                    break;

                case "ExchangeRate":
                    numExchangeRate.Value = CBOE.ExchangeRate;
                    // The rate warning compares the document rate with the currency's own rate, so
                    // it must be recomputed whenever either one changes.
                    UpdateFieldExchRate();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Answers confirmation requests from the business object with a modal message box, and
        /// writes the user's choice back into e.Result for BO to read.
        /// </summary>
        private void BO_ConfirmAction(object sender, boConfirmActionEventArgs e)
        {
            e.Result = MessageBox.Show(e.Message, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, e.Buttons, e.Icon, e.DefaultButton);
        }

        #region Form OPERATION

        /// <summary>
        /// Handles the card's own tools and forwards any other key to the base class. After every
        /// click, focus returns to the grid of the selected tab.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "ENABLE":
                case "DISABLE":
                    // Both toggle tools share one handler, which reads only the ENABLE tool's
                    // checked state.
                    EnableExtComment();
                    break;

                case "NEW":
                    // If the card cannot start a new record, the dialog closes with Abort.
                    if (!InitRecord(CardFormAction.AddNew, 0))
                        DialogResult = DialogResult.Abort;
                    break;

                case "PRINT":
                    // Printing runs only after CheckChanges(true) succeeds.
                    if (CheckChanges(true))
                        PrintInvoice();
                    break;

                case "POST":
                    // Validate validates the focused control, so a pending edit that fails its
                    // validation blocks posting.
                    if (Validate())
                        PostInvoice();
                    break;

                case "ITEMORD":
                    if (Validate())
                        ShowDocument(0);
                    break;

                case "ITEMRCP":
                    if (Validate())
                        ShowDocument(1);
                    break;

                case "FCURRENCY":
                    // After the user confirms, the document's exchange rate is refreshed. Any
                    // ExchangeRate column change that BO raises is then reflected through
                    // BO_ColumnChanged.
                    if (Validate())
                        if (MessageBox.Show(e.Tool.SharedProps.Caption + MELDADEX.APP.Resources.AppResource.MSG_ASK_QUES,
                            MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                            CBOE.UpdateExchRate();
                    break;

                default:
                    base.ToolbarClicked(e);
                    break;
            }

            SelectActiveGrid();
        }

        /// <summary>
        /// Builds a printable object for the document type, fills it from the business object, and
        /// prints its template under a wait cursor. Nothing prints when the copy comes out empty.
        /// </summary>
        private void PrintInvoice()
        {
            // mapping data table
            soInvoice _SO = Global.BRule.DocMngt.CreateInvoice(CBOE.DocType);

            _SO.Copy(CBO);

            if (_SO.IsEmpty)
                return;

            using (new WaitCursor())
            {
                Global.Report.PrintOut(_SO.TemplateName, _SO.Storage, null, Global.BRule);
            }
        }

        /// <summary>
        /// The confirmation text depends on the document type; the first assignment is always
        /// overwritten. After the user confirms, the record is saved with action 1, which is the
        /// Post case in SaveRecord. It then reopens as ViewOnly, because InitRecord refuses to edit
        /// a posted document; if the reload fails, the dialog closes with Abort.
        /// </summary>
        private void PostInvoice()
        {
            string msg = "";

            msg = MELDADEX.APP.Resources.AppResource.MSG_POST_INVOICE + "?";
            if (_docType == InvoiceType.Invoice)
            {
                msg = MELDADEX.APP.Resources.AppResource.MSG_POST_INVOICE + "?";
            }
            else
            {
                msg = MELDADEX.APP.Resources.AppResource.MSG_POST_CREDIT_NOTE + "?";
            }
            if (MessageBox.Show(msg,
                MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                return;

            if (SaveRecordBase(1))
                if (!InitRecord(CardFormAction.ViewOnly, RecordID))
                    DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Opens the source order when type is 0, or the receipt for any other type, for the active
        /// item row. The item is first loaded into Items.Current by the row's ID cell. Nothing
        /// happens when no row is active or the load fails.
        /// </summary>
        private void ShowDocument(int type)
        {
            if (ugItem.ActiveRow == null)
                return;

            if (!BO.Current.Items.Load((int)ugItem.ActiveRow.Cells["ID"].Value))
                return;

            if (type == 0)
                Global.FormCard.Order(BO.Current.Items.Current.OrderID);
            else
                Global.FormCard.Receipt(BO.Current.Items.Current.ReceiptID);
        }

        #endregion Form OPERATION

        #region Toolbar

        /// <summary>
        /// The caption offers the opposite action to the current state. AutoPreview on the first
        /// band of both grids shows or hides the line comment previews.
        /// </summary>
        private void EnableExtComment()
        {
            bool enable = (_toolBar.Tools["ENABLE"] as StateButtonTool).Checked;

            if (!enable)
                _toolBar.Tools["ENABLE"].SharedProps.Caption = MELDADEX.APP.Resources.AppResource.LBL_SHOW_COMMENTS;
            else
                _toolBar.Tools["ENABLE"].SharedProps.Caption = MELDADEX.APP.Resources.AppResource.LBL_HIDE_COMMENTS;

            ugItem.DisplayLayout.Bands[0].AutoPreviewEnabled = enable;
            ugCharge.DisplayLayout.Bands[0].AutoPreviewEnabled = enable;
        }

        private bool ExtCommentEnabled()
        {
            return (_toolBar.Tools["ENABLE"] as StateButtonTool).Checked;
        }

        /// <summary>
        /// Selecting the item or charge tab moves focus into its grid; other tabs leave focus
        /// unchanged.
        /// </summary>
        private void ultraTC_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            switch (e.Tab.Key)
            {
                case "IT":
                    ugItem.Select();
                    break;

                case "CH":
                    ugCharge.Select();
                    break;
            }
        }

        #endregion Toolbar

        #region Preset

        /// <summary>
        /// Copies the header fields of the current row into the controls. It then applies read-only
        /// and visibility rules, toolbar visibility and totals. It assumes CBOE is not null.
        /// </summary>
        protected override void InitRecordControl()
        {
            boInvoice.borInvoice current = CBOE;

            txtOrderNo.Text = current.Number;
            cmbStatus.Value = (int)current.Status;
            txtDatePosted.Value = current.DatePosted;
            txtReference.Text = current.Reference;

            txtSupplierInvNo.Text = current.SupplierInvNo;
            txtSupplierInvDate.Value = current.SupplierInvDate;
            numSupplierInvAmt.Value = current.SupplierInvAmt;

            txtSupplier.Text = current.SupplierCode;

            txtAddrTo.Text = current.AddrTo;
            txtShipTo.Text = current.ShipTo;

            txtPurchaser.Text = current.PurchaserCode;
            txtPurchaser2.Text = current.PurchaserName;
            txtPayTerm.Text = current.PayTermCode;
            txtPayTerm2.Text = current.PayTermName;

            cmbInvDiscMode.Value = (int)current.InvDiscMode;
            numInvDiscValue.Value = current.InvDiscValue;
            txtCurrency.Text = current.CurrencyCode;
            numExchangeRate.Value = current.ExchangeRate;

            txtComment.Text = current.Comment;

            UpdateFieldStatus();
            UpdateToolbarStatus();

            UpdateTotals();
        }

        /// <summary>
        /// Subtotal and tax are stored in local currency. They are converted only when the document
        /// has a currency (id not 0) and the local-currency box is unchecked. Example with no
        /// currency: total 100 and tax 7 show as 100, 7 and 107.
        /// </summary>
        private void UpdateTotals()
        {
            // Valid only for currency transaction
            int currencyid = CBOE.CurrencyID;
            decimal total = CBOE.TotalAmount;
            decimal tax = CBOE.TotalTax;

            if (currencyid != 0 && !chkLocCurrency.Checked)
            {
                total = Global.BRule.Shared.Currency.ExchangeAmtLCtoFC(currencyid, total);
                tax = Global.BRule.Shared.Currency.ExchangeAmtLCtoFC(currencyid, tax);
            }

            numSubTotal.Value = total;
            numTax.Value = tax;
            numTotal.Value = total + tax;
        }

        /// <summary>
        /// The document number is editable only while adding. Most other header fields follow the
        /// form's ReadOnly flag, and the TOT button on the subtotal is hidden when read-only.
        /// </summary>
        private void UpdateFieldStatus()
        {
            bool readOnly = ReadOnly;
                
            txtOrderNo.ReadOnly = !(Action == CardFormAction.AddNew);
            txtDatePosted.ReadOnly = readOnly;
            txtReference.ReadOnly = readOnly;

            txtSupplierInvNo.ReadOnly = readOnly;
            txtSupplierInvDate.ReadOnly = readOnly;
            numSupplierInvAmt.ReadOnly = readOnly;

            txtAddrTo.ReadOnly = readOnly;
            txtShipTo.ReadOnly = readOnly;

            txtPurchaser.ReadOnly = readOnly;
            txtPayTerm.ReadOnly = readOnly;

            cmbInvDiscMode.ReadOnly = readOnly;
            numInvDiscValue.ReadOnly = readOnly;

            txtComment.ReadOnly = readOnly;

            // total
            numSubTotal.ButtonsRight["TOT"].Visible = !readOnly;

            UpdateFieldKey();
            UpdateFieldInvDiscount();
            UpdateFieldCurrency();
            UpdateGridEntries();
        }

        private void UpdateFieldKey()
        {
            // The supplier locks once the record is no longer empty, as well as on a read-only
            // form.
            txtSupplier.ReadOnly = ReadOnly || !CBOE.IsEmpty;
        }

        /// <summary>
        /// Amount mode uses a currency mask and percentage mode a percent mask. Any other mode
        /// hides the value box and clears its mask.
        /// </summary>
        private void UpdateFieldInvDiscount()
        {
            switch ((InvoiceDiscountMode)CBOE.InvDiscMode)
            {
                case InvoiceDiscountMode.DiscountLocAmt:
                    numInvDiscValue.Visible = true;
                    numInvDiscValue.MaskInput = FormHelper.GetCurrencyMask(0, true);
                    break;

                case InvoiceDiscountMode.DiscountPercentage:
                    numInvDiscValue.Visible = true;
                    numInvDiscValue.MaskInput = FormHelper.GetWindowSetting_PercentMask();
                    break;

                default:
                    numInvDiscValue.Visible = false;
                    numInvDiscValue.MaskInput = "";
                    break;
            }
        }

        /// <summary>
        /// The exchange rate and the local-currency box appear only when a currency is set. Totals
        /// formatting receives 0 when the box is checked, which matches UpdateTotals skipping the
        /// conversion in that case.
        /// </summary>
        private void UpdateFieldCurrency()
        {
            int currencyid = CBOE.CurrencyID;

            bool hascurrency = currencyid != 0;
            numExchangeRate.Visible = hascurrency;
            chkLocCurrency.Visible = hascurrency;

            // cached display field
            UpdateFieldCurrencyCached(currencyid);

            UpdateTotalsCached(chkLocCurrency.Checked ? 0 : currencyid);

            UpdateFieldExchRate();
        }

        /// <summary>
        /// Skips the work when the id matches the last one applied. Otherwise the cost columns in
        /// both grids take the currency's culture, or null for default formatting when there is no
        /// currency object. The functional-currency tool is enabled only when a currency object
        /// exists.
        /// </summary>
        private void UpdateFieldCurrencyCached(int currencyid)
        {
            if (currencyid == _cachedCurrencyID)
                return;

            _cachedCurrencyID = currencyid;

            // update cell config
            UltraGridBand band;
            horCurrency _HO = CBOE.Currency;

            if (_HO != null)
            {
                band = ugItem.DisplayLayout.Bands[0];
                band.Columns["UnitCost"].FormatInfo = _HO.Culture;
                band.Columns["ExtendedCost"].FormatInfo = _HO.Culture;

                band = ugCharge.DisplayLayout.Bands[0];
                band.Columns["UnitCost"].FormatInfo = _HO.Culture;
                band.Columns["ExtendedCost"].FormatInfo = _HO.Culture;

                // Functional Currency
                tbbFuncCurrency.SharedProps.Enabled = true;
            }
            else
            {
                band = ugItem.DisplayLayout.Bands[0];
                band.Columns["UnitCost"].FormatInfo = null;
                band.Columns["ExtendedCost"].FormatInfo = null;

                band = ugCharge.DisplayLayout.Bands[0];
                band.Columns["UnitCost"].FormatInfo = null;
                band.Columns["ExtendedCost"].FormatInfo = null;

                // Functional Currency
                tbbFuncCurrency.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Id 0 means either no currency or local display, and resets every amount box to default
        /// formatting. A repeated id is skipped.
        /// </summary>
        private void UpdateTotalsCached(int currencyid)
        {
            // update ui
            if (currencyid == _cachedTotalCurID)
                return;

            _cachedTotalCurID = currencyid;

            horCurrency _HO = CBOE.Currency;

            if (_HO != null && currencyid != 0)
            {
                numSupplierInvAmt.FormatProvider = _HO.Culture;

                numInvDiscValue.FormatProvider = _HO.Culture;
                numSubTotal.FormatProvider = _HO.Culture;
                numTax.FormatProvider = _HO.Culture;
                numTotal.FormatProvider = _HO.Culture;
            }
            else
            {
                numSupplierInvAmt.FormatProvider = null;

                numInvDiscValue.FormatProvider = null;
                numSubTotal.FormatProvider = null;
                numTax.FormatProvider = null;
                numTotal.FormatProvider = null;
            }
        }

        /// <summary>
        /// On an editable form, a document rate that differs from the currency's current rate shows
        /// that current rate as the error text. For example, 1.30 against 1.35 shows "1.35". A null
        /// message clears the error icon.
        /// </summary>
        private void UpdateFieldExchRate()
        {
            string msg = null;

            if (!ReadOnly && CBOE.Currency != null)
                if (CBOE.ExchangeRate != CBOE.Currency.ExchangeRate)
                    msg = CBOE.Currency.ExchangeRate.ToString();

            _errPRV.SetError(numExchangeRate, msg);
        }

        /// <summary>
        /// edit is true for a New, editable document. The local readOnly is true only when edit
        /// holds and the row IsValid, and it gates match and add. Delete needs only edit. The edit
        /// buttons stay enabled on a read-only form. Grid status is 0 when readOnly holds and 1
        /// otherwise.
        /// </summary>
        private void UpdateGridEntries()
        {
            bool edit = (CBOE.Status == InvoiceStatus.New && !ReadOnly);
            bool readOnly = edit && CBOE.IsValid;

            cmdMatch.Enabled = readOnly;

            cmdItemAdd.Enabled = readOnly;
            cmdItemEdit.Enabled = ReadOnly ? true : readOnly;
            cmdItemDel.Enabled = edit;

            cmdChargeAdd.Enabled = readOnly;
            cmdChargeEdit.Enabled = ReadOnly ? true : readOnly;
            cmdChargeDel.Enabled = edit;

            UpdateGridEntriesCached(readOnly ? 0 : 1);
        }

        /// <summary>
        /// Skips the work when the status matches the last one applied. Status 0 allows updates and
        /// cell editing on the listed columns; 1 disables them. Only the item grid includes
        /// BIDPrice.
        /// </summary>
        private void UpdateGridEntriesCached(int gridstatus)
        {
            // prevent unnecessary repeat
            if (gridstatus == _cachedGridStatus)
                return;

            _cachedGridStatus = gridstatus;

            UltraGridBand band;

            Activation activation = (gridstatus == 0) ? Activation.AllowEdit : Activation.Disabled;

            // editing format
            ugItem.DisplayLayout.Override.AllowUpdate = (gridstatus == 0) ? DefaultableBoolean.True : DefaultableBoolean.False;

            band = ugItem.DisplayLayout.Bands[0];

            band.Columns["LineNumber"].CellActivation = activation;
            band.Columns["OrderNumber"].CellActivation = activation;
            band.Columns["Description"].CellActivation = activation;
            band.Columns["Quantity"].CellActivation = activation;
            band.Columns["UnitCost"].CellActivation = activation;
            band.Columns["BIDPrice"].CellActivation = activation;

            ugCharge.DisplayLayout.Override.AllowUpdate = (gridstatus == 0) ? DefaultableBoolean.True : DefaultableBoolean.False;

            band = ugCharge.DisplayLayout.Bands[0];

            band.Columns["LineNumber"].CellActivation = activation;
            band.Columns["OrderNumber"].CellActivation = activation;
            band.Columns["Description"].CellActivation = activation;
            band.Columns["Quantity"].CellActivation = activation;
            band.Columns["UnitCost"].CellActivation = activation;
        }

        /// <summary>
        /// Post and the function menu are visible only for a New document on an editable form.
        /// </summary>
        private void UpdateToolbarStatus()
        {
            if (CBOE.Status == InvoiceStatus.New && !ReadOnly)
            {
                tbbPost.SharedProps.Visible = true;
                tbpFunction.SharedProps.Visible = true;
            }
            else
            {
                tbbPost.SharedProps.Visible = false;
                tbpFunction.SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Ignored while the form is hidden or no tab is selected. Otherwise it focuses the grid on
        /// the item or charge tab.
        /// </summary>
        private void SelectActiveGrid()
        {
            if (!Visible || ultraTC.SelectedTab == null)
                return;

            switch (ultraTC.SelectedTab.Key)
            {
                case "IT":
                    ugItem.Select();
                    break;

                case "CH":
                    ugCharge.Select();
                    break;
            }
        }


        #endregion Preset

    }
}
