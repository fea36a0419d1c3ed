/*
 * Builds the item card form and handles its editor and grid events. The constructor runs once, in
 * order. It creates the designer controls, hooks handlers on the supplier, cost, kit and WAM grids
 * and on the combos, tare and date controls, then fills the unit of measure, tax, commission and
 * serial count lists from shared business rule data. It then sets the input masks, reads the store
 * configuration to load the register and its POS profile, and applies the WAM masks last. Later,
 * per-row handlers give cost and kit cells their own masked editors. Extended property changes
 * swap masks between whole and fractional quantities, and each date state button clears or enables
 * its picker.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Core;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.Reports.Core;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MELDADEX.RMSPOP.Common;
using borAttributeDefinition = MELDADEX.RMSPOP.Forms.borAttributeDefinition;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMS.DB;
using SelneRia.POS.Device.ReceiptPrinter.Contracts;
using SelneRia.POS.Receipt;
using SelneRia.POS.Receipt.Contracts;
using SelneRia.POS.Core.Shared.Contracts;
using Receipt.Shared.Contracts;
using MELDADEX.APP.ServiceClient;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;
using MELDADEX.Entities.ExtendedProperties;

/// <summary>
/// These partial classes contains declaration and implementation
/// </summary>
namespace MELDADEX.POP
{
    public partial class frmCreateItem : frmBaseCard
    {
        #region Variable declaration

        private VerticalButton btnRefreshOG = new VerticalButton();
        private decimal? _lastGasolineEditPrice = null;
        /// <summary>
        /// Created with the "RMS" key and placed by the constructor as the only right-side button
        /// of the purchase tax combo; the key is assigned again later with the same value.
        /// </summary>
        private StateEditorButton stateEditorButton1 = new StateEditorButton("RMS");
        private bool _isCopy = false;
        #endregion

        /// <summary>
        /// Store configuration read in the constructor; its register number selects the register
        /// whose POS profile is loaded.
        /// </summary>
        private rrappConfiguration rrappConfig = null;
        /// <summary>
        /// Stays null when the register's profile has no current entry or its profile text is
        /// blank, so any reader must handle null.
        /// </summary>
        private borPOSProfile currentPOSProfile = null;
        private string invalidCurrencyMessage = "";
        private bool isSaving = false;
        private bool _setPictureSuccessfully = true;
        private bool _showedPictureValMessage = false;
        public bool NavigateOtherItemIsDifferentItemType = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Steps run in order: designer controls, event wiring, list filling, masks, then the
        /// configuration and POS profile reads. An exception from any step leaves the constructor,
        /// so no form is created.
        /// </summary>
        public frmCreateItem()
        {
            // Must run first, because every later line reads or hooks a control that this call
            // creates.
            InitializeComponent();
            // The purchase panel widens as the card was scaled (ScaleControl): its quantity boxes,
            // moved with the font, would lie under the suppliers.
            spcPurchase.SplitterDistance = (int)(spcPurchase.SplitterDistance * _scaledBy);
            // The constructor sets only the button's name.
            btnRefreshOG.Name = "btnRefreshOG";
            // Runs before the tare check box and radio handlers are hooked below, so any control
            // changes it makes do not raise those handlers.
            EnableDisableTare(false);
            // Gray is used for both the disabled back color and the disabled fore color, so
            // disabled text in this appearance takes the same color as its background.
            _disableReadEdit = new Appearance();
            _disableReadEdit.BackColorDisabled = Color.Gray;
            _disableReadEdit.ForeColorDisabled = Color.Gray;
            TabItem.ActiveTabChanged += new ActiveTabChangedEventHandler(TabItem_ActiveTabChanged);

            // Supplier grid handlers are attached in code after InitializeComponent, so they fire
            // for layouts and rows bound from here on.
            ugSupl.InitializeLayout += new InitializeLayoutEventHandler(ugSupl_InitializeLayout);
            ugSupl.InitializeRow += new InitializeRowEventHandler(ugSupl_InitializeRow);
            ugSupl.BeforeCellUpdate += new BeforeCellUpdateEventHandler(ugSupl_BeforeCellUpdate);
            ugSupl.Enter += new EventHandler(ugSupl_Enter);
            ugSupl.KeyDown += new KeyEventHandler(ugSupl_KeyDown);
            ugSupl.ClickCellButton += new CellEventHandler(ugSupl_ClickCellButton);
            ugSupl.CellDataError += new CellDataErrorEventHandler(ugSupl_CellDataError);

            // UgCost_InitializeRow below gives each cost row its own currency editor when the row
            // is bound.
            ugCost.InitializeRow += new InitializeRowEventHandler(UgCost_InitializeRow);
            ugCost.InitializeLayout += new InitializeLayoutEventHandler(ugCost_InitializeLayout);
            ugCost.BeforeCellUpdate += new BeforeCellUpdateEventHandler(ugCost_BeforeCellUpdate);
            ugCost.Enter += new EventHandler(ugCost_Enter);
            ugCost.KeyDown += new KeyEventHandler(ugCost_KeyDown);
            ugCost.ClickCellButton += new CellEventHandler(ugCost_ClickCellButton);


			#region Init ComboBox            

            // Clearing first makes the state button the only right-side button on the purchase tax
            // combo.
            cmbItemPurchaseTax.ButtonsRight.Clear();
            cmbItemPurchaseTax.ButtonsRight.Add(stateEditorButton1);
            cmbItemPurchaseTax.AfterCloseUp += cmbItemPurchaseTax_AfterCloseUp;
            cmbItemPurchaseTax.Validating += cmbItemPurchaseTax_Validating;
            cmbItemPurchaseTax.EditorButtonClick += cmbItemPurchaseTax_EditorButtonClick;

            // Each unit of measure combo gets an AfterCloseUp and a Validating handler, and each
            // purchase quantity box an Enter and a Validating handler.
            cmbUnitOfMeasure.AfterCloseUp += cmbUnitOfMeasure_AfterCloseUp;
            cmbUnitOfMeasure.Validating += cmbUnitOfMeasure_Validating;

            cmbPurchUOM1.AfterCloseUp += cmbPurchUOM1_AfterCloseUp;
            cmbPurchUOM1.Validating += cmbPurchUOM1_Validating;

            cmbPurchUOM2.AfterCloseUp += cmbPurchUOM2_AfterCloseUp;
            cmbPurchUOM2.Validating += cmbPurchUOM2_Validating;

            cmbPurchUOM3.AfterCloseUp += cmbPurchUOM3_AfterCloseUp;
            cmbPurchUOM3.Validating += cmbPurchUOM3_Validating;

            numPurchUOM1.Enter += numPurchUOM1_Enter;
            numPurchUOM1.Validating += numPurchUOM1_Validating;

            numPurchUOM2.Enter += numPurchUOM2_Enter;
            numPurchUOM2.Validating += numPurchUOM2_Validating;


            numPurchUOM3.Enter += numPurchUOM3_Enter;
            numPurchUOM3.Validating += numPurchUOM3_Validating;

            cmbPurchaseUOM.AfterCloseUp += cmbPurchaseUOM_AfterCloseUp;
            cmbPurchaseUOM.Validating += cmbPurchaseUOM_Validating;

            chkNOPO.Visible = false;
            this.chkDoNotOrder.CheckedChanged += new EventHandler(chkDoNotOrder_CheckedChanged);
            #endregion
            #region Create new item
            // FormName joins the assembly name and this form's Name with a dot.
            BO = new Item();
            FormName = GetType().Assembly.GetName().Name + "." + this.Name;

            // Exactly one inventory panel shows: when GMROIViewable is true Panel1 is collapsed
            // and Panel2 shown, and when it is false the reverse.
            spcInv.Panel1Collapsed = GlobalRMS.DbRms.Session.GMROIViewable;
            spcInv.Panel2Collapsed = !GlobalRMS.DbRms.Session.GMROIViewable;

            ugSupl.DrawFilter = new NoFocusRectDrawFilter();
            ugCost.DrawFilter = new NoFocusRectDrawFilter();
			// _boItem is a separate item from BO, created through the business rule activator. Its
			// supplier array is emptied so the card starts with no suppliers, and the DELETE tool
			// is enabled only while the supplier grid has at least one row.
			_boItem = Global.BRule.Activator.CreateItem();
			_boItem.SuppArray.Clear();
			this._toolBar.Tools["DELETE"].SharedProps.Enabled = ugSupl.Rows.Count > 0;
            #endregion

            #region Set text to combobox cmbChildReorder
            // The three choices come from one semicolon-separated string.
            FormHelper.StringToValueListCollection(this.cmbChildReorder.Items, "Default;Yes;No");
            #endregion
            stateEditorButton1.Key = "RMS";
            #region Base UOM
            cmbUnitOfMeasure.Items.Clear();
            cmbPurchUOM1.Items.Clear();
            cmbPurchUOM2.Items.Clear();
            cmbPurchUOM3.Items.Clear();
            // InitUOM is called before _boItem.BaseUOM is read. The four combos receive the same
            // active codes in the same order, and inactive units are skipped.
            Global.BRule.Shared.InitUOM();
            foreach (horBaseUOM uom in _boItem.BaseUOM)
                if (!uom.Inactive)
                {
                    cmbUnitOfMeasure.Items.Add(uom.Code);
                    cmbPurchUOM1.Items.Add(uom.Code);
                    cmbPurchUOM2.Items.Add(uom.Code);
                    cmbPurchUOM3.Items.Add(uom.Code);
                }
            #endregion
            // Every tax code loaded by InitTax goes into the purchase tax combo; unlike the unit
            // loop, no inactive filter is applied.
            cmbItemTax.Items.Clear();
            Global.BRule.Shared.InitTax();
            foreach (horItemTax itemTax in Global.BRule.Shared.ItemTax)
                this.cmbItemPurchaseTax.Items.Add(itemTax.Code);
            CreateMenuItems();

            #region: Others
            // Stored values are 0, 1 and 2, each paired with resource text.
            this.optCommissionBasis.Items.Clear();
            this.optCommissionBasis.Items.AddRange(new Infragistics.Win.ValueListItem[]{
                                                     new Infragistics.Win.ValueListItem(0, MELDADEX.APP.Resources.AppResource.OPT_DONT_ALLOW_COMM_TO_ITEM),
                                                    new Infragistics.Win.ValueListItem(1, MELDADEX.APP.Resources.AppResource.OPT_ITEM_COMM_FOR_SCHEDULE),
                                                    new Infragistics.Win.ValueListItem(2, MELDADEX.APP.Resources.AppResource.OPT_ITEM_COOM_SCHDULE_BEFORE)});
            // Each option's text is its digit followed by the serial number label, and One is
            // selected by default.
            this.optSerialCount.Items.Clear();
            this.optSerialCount.Items.AddRange(new Infragistics.Win.ValueListItem[]{
                                                     new Infragistics.Win.ValueListItem(enumSerialNumberCount.One, "1 " + MELDADEX.APP.Resources.AppResource.LBL_SERIAL_NUMBER),
                                                    new Infragistics.Win.ValueListItem(enumSerialNumberCount.Two, "2 " + MELDADEX.APP.Resources.AppResource.LBL_SERIAL_NUMBER),
                                                    new Infragistics.Win.ValueListItem(enumSerialNumberCount.Three, "3 " + MELDADEX.APP.Resources.AppResource.LBL_SERIAL_NUMBER)});

            this.optSerialCount.Value = enumSerialNumberCount.One;
            #endregion

            #region Backdate/Postdate
            // Each date picker must carry a StateEditorButton as its first left button; otherwise
            // the as-cast gives null and hooking its event throws NullReferenceException.
            var blockBeforeButton = dtpBlockBefore.ButtonsLeft[0] as StateEditorButton;
            var stateEditorButton2 = dtpBlockAfter.ButtonsLeft[0] as StateEditorButton;

            // The handlers below clear and lock a picker when its button is unchecked, and fill in
            // the current time and unlock it when the button is checked.
            blockBeforeButton.AfterCheckStateChanged += new EditorButtonEventHandler(editorButtonBeforeDate_AfterCheckStateChanged);
            stateEditorButton2.AfterCheckStateChanged += new EditorButtonEventHandler(editorButtonAfterDate_AfterCheckStateChanged);

            var stateEditorButton3 = dtpSaleStartDate.ButtonsLeft[0] as StateEditorButton;
            var stateEditorButton4 = dtpSaleEndDate.ButtonsLeft[0] as StateEditorButton;

            stateEditorButton3.AfterCheckStateChanged += new EditorButtonEventHandler(salesStartDate_AfterCheckStateChanged);
            stateEditorButton4.AfterCheckStateChanged += new EditorButtonEventHandler(salesEndDate_AfterCheckStateChanged);
            #endregion
			this._toolBar.Ribbon.Tabs["HOME"].Caption = MELDADEX.APP.Resources.AppResource.LBL_HOME;
            AssignLable();
            txtVoucherTender.EditorButtonClick += new EditorButtonEventHandler(txtVoucherTender_EditorButtonClick);
            this.rbAutoGenerated.CheckedChanged += new EventHandler(rbAutoGenerated_CheckedChanged);
            this.rbCashierEntered.CheckedChanged += new EventHandler(rbCashierEntered_CheckedChanged);

            this.txtNumberFormat.ValueChanged += new EventHandler(txtNumberFormat_ValueChanged);

            //  Handling Lock/Unlock margin/price/cost --- v3.40
            txtPProfitMargin.BeforeExitEditMode += new BeforeExitEditModeEventHandler(TxtPProfitMargin_BeforeExitEditMode);
            txtGProfitMargin.BeforeExitEditMode += new BeforeExitEditModeEventHandler(TxtGProfitMargin_BeforeExitEditMode);
            txtPCost.BeforeExitEditMode         += new BeforeExitEditModeEventHandler(TxtPCost_BeforeExitEditMode);
            txtGCost.BeforeExitEditMode         += new BeforeExitEditModeEventHandler(TxtGCost_BeforeExitEditMode);

            grdWAM.InitializeLayout += new InitializeLayoutEventHandler(GrdWAM_InitializeLayout);
            grdWAM.AfterCellUpdate += new CellEventHandler(GrdWAM_AfterCellUpdate);
            grdWAM.BeforeCellUpdate += new BeforeCellUpdateEventHandler(GrdWAM_BeforeCellUpdate);
            grdWAM.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(GrdWAM_AfterRowFilterChanged);
            chkFixedTareWt.CheckedValueChanged += new EventHandler(ChkFixedTareWt_CheckedValueChanged);
            rbTareWeight.CheckedChanged += new EventHandler(RbTareWeight_CheckedChanged);
            rbTarePercent.CheckedChanged += new EventHandler(RbTarePercent_CheckedChanged);
            chkAllowOpenTare.CheckedChanged += new EventHandler(ChkAllowOpenTare_CheckedChanged);
            grdKit.AfterCellUpdate += new CellEventHandler(GrdKit_AfterCellUpdate);
            grdKit.InitializeRow += new InitializeRowEventHandler(GrdKit_InitializeRow);

            // The number format controls start disabled; nothing in this constructor enables them.
            lblText.Enabled = false;
            lblNumberFormat.Enabled = false;
            txtNumberFormat.Enabled = false;
            lblSample.Enabled = false;
            lblSampleText.Enabled = false;
            // Extended property formatting waits for Shown, which fires after the constructor and
            // the first display.
            this.Shown += new EventHandler(FrmCreateItem_Shown);
            // Applies currency, cost and percent masks to the price, cost and level boxes.
            SetWindowsSettings();

            //  update lower/upper bound of weight checking
            txtLowerBound.Validating += new CancelEventHandler(TxtLowerBound_Validating);
            txtUpperBound.Validating += new CancelEventHandler(TxtUpperBound_Validating);

            SetPropertiesControl();

            // The configuration gives the register number, the register gives the POS profile ID,
            // and the profile's current entry holds encrypted text. That text is decrypted, then
            // parsed and cast to borPOSProfile. A failure in any of these calls leaves the
            // constructor.
            rrappConfig = ConfigurationManagement.Read("", rrappConfigurationType.Store);
            var reg = new borRegisters();
            reg.Load(rrappConfig.Register.Number);

            var pro = new POSProfile();
            pro.Load(reg.POSProfileID);

            if (pro.current != null)
            {
                if (!string.IsNullOrWhiteSpace(pro.current.Profile))
                {
                    currentPOSProfile = (borPOSProfile)ObjectEncoder.Parse(MELDADEX.APP.Core.Cryptographer.Decrypt(pro.current.Profile),
                       typeof(borPOSProfile));
                }
            }

            // Also called when WholeNumber is turned off, to restore the fractional masks.
            ApplyMaskInputFollowWAMConfig();
            // Limits the unit of measure text to 10 characters.
            txtUOM.MaxLength = 10;
        }

        /// <summary>
        /// Each cost row gets its own masked editor in the culture of that row's currency. A
        /// CurrencyID of 0, or a null value, which Convert.ToInt32 turns into 0, keeps the current
        /// culture. A currency that is missing or has no culture also falls back to the current
        /// culture.
        /// </summary>
        private void UgCost_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var currencyID = Convert.ToInt32(e.Row.Cells["CurrencyID"].Value);
            var cultureInf = System.Globalization.CultureInfo.CurrentCulture;
            if (currencyID != 0)
            {
                var currency = _boItem.BRule.Shared.Currency[currencyID];
                cultureInf = currency?.Culture ?? System.Globalization.CultureInfo.CurrentCulture;
            }
            var costControl = new UltraMaskedEdit();
            costControl.CultureInfo = cultureInf;
            costControl.InputMask = APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            costControl.EditAs = EditAsType.Double;


            e.Row.Cells["UnitCost"].EditorComponent = costControl;
            // MaskDisplayMode is set on the shared column, so each row sets the same value again.
            e.Row.Cells["UnitCost"].Column.MaskDisplayMode = MaskMode.IncludeLiterals;

        }
        #region Event of grid
        /// <summary>
        /// Cancelling keeps focus in the box until the bounds check passes.
        /// </summary>
        private void TxtUpperBound_Validating(object sender, CancelEventArgs e)
        {
            if (!CheckLower_UpperBoundValue()) e.Cancel = true;
        }

        /// <summary>
        /// Shares the same check as the upper bound, so editing either box re-tests both.
        /// </summary>
        private void TxtLowerBound_Validating(object sender, CancelEventArgs e)
        {
            if (!CheckLower_UpperBoundValue()) e.Cancel = true;
        }

        /// <summary>
        /// Both values are converted to Int64, which rounds fractions. The check applies only when
        /// both are non-zero, so lower 10 with upper 0 passes, and equal values pass. For lower 10
        /// and upper 5 the user is asked. Answering No focuses the upper bound and returns true,
        /// which lets validation pass. Any other answer returns false, which cancels it.
        /// </summary>
        private bool CheckLower_UpperBoundValue()
        {
            if (Convert.ToInt64(txtLowerBound.Value) != 0 && Convert.ToInt64(txtUpperBound.Value) != 0)
            {
                if (Convert.ToInt64(txtLowerBound.Value) > Convert.ToInt64(txtUpperBound.Value))
                {
                    if (MessageBox.Show(AppResource.MSG_CHECK_UPPERLOWERBOUND,
                        AppResource.STORE_OPR_MANAGER,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        txtUpperBound.Focus();
                        return true;
                    }
                    else return false;
                }
                else return true;

            }
            else return true;
        }

        #endregion

        private void FrmCreateItem_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible, after the constructor has built the extended property
            // controls' data.
            PerformFormattingOnExtendedProperties();
        }

        #region Event of grid kit
        /// <summary>
        /// Both editors are built for every row and one is used. A row whose IsWholeNumber value is
        /// true gets the eleven-digit mask with no decimals. A null value converts to false, so
        /// that row gets the fractional number mask from the window settings.
        /// </summary>
        private void GrdKit_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            var wholeNumberQty = new UltraMaskedEdit();
            wholeNumberQty.InputMask = "nnnnnnnnnnn";
            wholeNumberQty.EditAs = EditAsType.Double;

            var nonWholeNumberQty = new UltraMaskedEdit();
            nonWholeNumberQty.InputMask = APP.Forms.FormHelper.GetWindowSetting_NumberMask(false);
            nonWholeNumberQty.EditAs = EditAsType.Double;

            if (Convert.ToBoolean(e.Row.Cells["IsWholeNumber"].Value))
                e.Row.Cells["Quantity"].EditorComponent = wholeNumberQty;
            else
                e.Row.Cells["Quantity"].EditorComponent = nonWholeNumberQty;
        }

        #endregion

        #region Extended Object Changed
        /// <summary>
        /// Only WholeNumber and DoNotAllowEditUnitOfMeasure are handled; other names are ignored.
        /// itemEx comes from an as-cast, so an extendedObject that is not ItemModelExt throws on
        /// the two handled names.
        /// </summary>
        private void ExtendedObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var itemEx = extendedObject as ItemModelExt;
            switch (e.PropertyName)
            {
                case "WholeNumber":

                    // Turning WholeNumber on cuts the fractions off the current values. Turning it
                    // off later only changes masks, so the dropped fractions are not restored.
                    if (itemEx.WholeNumber)
                    {
                        txtAvailable.MaskInput = "nnnnnnnnnnn";
                        // The fractional part is dropped, so 12.75 becomes 12. This
                        // truncates rather than rounds.
                        txtAvailable.Value = TruncateToWholeNumber(txtAvailable.Value);
                        txtOnHand.MaskInput = "nnnnnnnnnnn";
                        txtOnHand.Value = TruncateToWholeNumber(txtOnHand.Value);
                        txtBuydownqty.MaskInput = "nnnnnnnnnnn";
                        txtBuydownqty.Value = TruncateToWholeNumber(txtBuydownqty.Value);

                        var grdWholeNumberColumn = grdPriceTable.DisplayLayout.Bands[0].Columns["Quantity"];
                        grdWholeNumberColumn.MaskInput = "nnnnnnnnnnn";
                        grdWholeNumberColumn.Format = APP.Forms.FormHelper.GetWindowSetting_GridNumberMask();
                    }
                    else
                    {
                        // NumericType is set to Double before the masks are applied, so the
                        // fractional masks accept decimals.
                        txtAvailable.NumericType = NumericType.Double;
                        txtOnHand.NumericType = NumericType.Double;
                        ApplyMaskInputFollowWAMConfig();

                        txtBuydownqty.NumericType = NumericType.Double;
                        txtBuydownqty.MaskInput = APP.Forms.FormHelper.GetWindowSetting_NumberMask(false);

                        var grdFractionColumn = grdPriceTable.DisplayLayout.Bands[0].Columns["Quantity"];
                        // {LOC} makes the mask use the current locale's separators, and the
                        // leading minus allows negative quantities with two decimal places.
                        grdFractionColumn.MaskInput = "{LOC}-nnnnnnnnnnnn.nn";
                        grdFractionColumn.Format = APP.Forms.FormHelper.GetDoubleFormat(0);
                    }


                    break;

                case "DoNotAllowEditUnitOfMeasure":                    
                    // True makes the unit of measure text read-only; false makes it editable
                    // again.
                    txtUOM.ReadOnly = itemEx.DoNotAllowEditUnitOfMeasure;
                    break;
            }
        }

        /// <summary>
        /// Null, DBNull and blank text come back unchanged. Any other value is converted to double
        /// and truncated toward zero, so -3.7 becomes -3. Text that is not a number throws
        /// FormatException.
        /// </summary>
        private static object TruncateToWholeNumber(object value)
        {
            if (value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString()))
                return value;
            return Math.Truncate(Convert.ToDouble(value));
        }

        private void FrmCreateItem_FormatExtendedGrid(UltraGrid obj)
        {
            // Each row's PropertyName selects its activation. On a local store database,
            // properties other than the two named cases are set to NoEdit; otherwise they can be
            // edited.
            var isLocalDb = MELDADEX.APP.Core.Shared.ApplicationSession.Configuration.StoreType == StoreDatabaseType.Local;
            foreach (var row in obj.DisplayLayout.Rows)
            {
                switch (Convert.ToString(row.Cells["PropertyName"].Value))
                {
                    case "WholeNumber":

                        // A GasService item type forces WholeNumber to false and disables its row.
                        // Any other type, or no selection, leaves it editable.
                        if (cmbItemType.SelectedItem != null && (ItemType)cmbItemType.SelectedItem.DataValue == ItemType.GasService)
                        {
                            row.Cells["Value"].Value = false;
                            row.Activation = Activation.Disabled;
                        }
                        else row.Activation = Activation.AllowEdit;
                        break;

                    case "DoNotAllowEditUnitOfMeasure":
                       // Activation is left as it is for this row.
                       break;

                    default:
                        row.Activation = isLocalDb? Activation.NoEdit : Activation.AllowEdit;
                        break;
                }
            }
        }
        #endregion

        private void SetWindowsSettings()
        {
            // qttyMask holds a currency mask. It is applied to prices, commission amounts, restock
            // and reorder levels and the weight bounds, while cost boxes get the cost-specific
            // currency mask.
            string qttyMask = APP.Forms.FormHelper.GetCurrencyMask(0, true);
            string percentMask = APP.Forms.FormHelper.GetWindowSetting_PercentMask(true);

            txtGPrice.MaskInput = qttyMask;
            txtGCost.MaskInput = APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            txtGProfitMargin.MaskInput = percentMask;

            txtCommited.MaskInput = qttyMask;
            txtSalePrice.MaskInput = qttyMask;
            txtBuydownprice.MaskInput = qttyMask;
            txtPProfitMargin.MaskInput = percentMask;
            txtPPrice.MaskInput = qttyMask;
            txtPCost.MaskInput = APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            txtPriceA.MaskInput = qttyMask;
            txtPriceB.MaskInput = qttyMask;
            txtPriceC.MaskInput = qttyMask;
            txtMSRP.MaskInput = qttyMask;
            txtFixedAmt.MaskInput = qttyMask;
            txtMaxCommission.MaskInput = qttyMask;
            txtPercentSale.MaskInput = percentMask;
            txtPercentProfit.MaskInput = percentMask;
            txtReplacementcost.MaskInput = APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            txtReplacementCost2.MaskInput = APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            txtRestockLevel.MaskInput = qttyMask;
            txtReorderPoint.MaskInput = qttyMask;

            // The weight bounds take this mask, but CheckLower_UpperBoundValue compares them as
            // Int64, so fractions are rounded before comparing.
            txtLowerBound.MaskInput = qttyMask;
            txtUpperBound.MaskInput = qttyMask;


        }

        #region Backdating/Postdating
        /// <summary>
        /// Unchecking clears the sale start date and makes it read-only. Checking unlocks it first
        /// and then fills in the current local date and time.
        /// </summary>
        private void salesStartDate_AfterCheckStateChanged(object sender, EditorButtonEventArgs e)
        {
            var stateEditorButton = e.Button as StateEditorButton;

            if (!stateEditorButton.Checked)
            {
                dtpSaleStartDate.Value = null;
                dtpSaleStartDate.ReadOnly = true;
            }
            else
            {
                dtpSaleStartDate.ReadOnly = false;
                dtpSaleStartDate.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Follows the same pattern as the sale start date, for the sale end date.
        /// </summary>
        private void salesEndDate_AfterCheckStateChanged(object sender, EditorButtonEventArgs e)
        {
            var stateEditorButton = e.Button as StateEditorButton;

            if (!stateEditorButton.Checked)
            {
                dtpSaleEndDate.Value = null;
                dtpSaleEndDate.ReadOnly = true;
            }
            else
            {
                dtpSaleEndDate.ReadOnly = false;
                dtpSaleEndDate.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Unchecking clears the block-before date and locks it. Checking sets the current local
        /// time before unlocking the picker.
        /// </summary>
        private void editorButtonBeforeDate_AfterCheckStateChanged(object sender, EditorButtonEventArgs e)
        {
            var stateEditorButton = e.Button as StateEditorButton;

            if (!stateEditorButton.Checked)
            {
                dtpBlockBefore.Value = null;
                dtpBlockBefore.ReadOnly = true;
            }
            else
            {
                dtpBlockBefore.Value = DateTime.Now;
                dtpBlockBefore.ReadOnly = false;
            }
        }

        /// <summary>
        /// Follows the same pattern as the block-before picker, for the block-after date.
        /// </summary>
        private void editorButtonAfterDate_AfterCheckStateChanged(object sender, EditorButtonEventArgs e)
        {
            var stateEditorButton = e.Button as StateEditorButton;

            if (!stateEditorButton.Checked)
            {
                dtpBlockAfter.Value = null;
                dtpBlockAfter.ReadOnly = true;
            }
            else
            {
                dtpBlockAfter.Value = DateTime.Now;
                dtpBlockAfter.ReadOnly = false;
            }
        }
        #endregion
    }
}
