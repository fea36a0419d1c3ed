/*
 * Shows and edits one supplier record in a tabbed card form built on frmBaseCard, with General,
 * Additional, Notes and Purchase tabs. The constructor adds Discount and Item List ribbon buttons,
 * creates the boSupplier object held in BO, fills the currency list and reads the custom field
 * captions. The base card calls InitRecord to load, add or copy a record, and InitRecordControl
 * then copies BO.Current and its Purchase row into the controls. SaveRecord runs the reverse path
 * through FillSupplierDetails and then asks BO to validate and save. Each custom date editor
 * carries a state button, and whether that button is checked decides if the date is kept or stored
 * as null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.POP.BO;
using MELDADEX.APP.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.BO;
using Infragistics.Win;


namespace MELDADEX.POP
{
    /// <summary>
    /// Supplier card form. All record data goes through the single BO instance, and the form also
    /// implements IParentForm so other code can read RecordID, CBO and CBOE.
    /// </summary>
    public class frmSupplierCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard, MELDADEX.APP.Forms.IParentForm
    {
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl lblSubDescription2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private System.Windows.Forms.Label lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private System.Windows.Forms.Label lblCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtZip;
        private System.Windows.Forms.Label lblZip;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPayTerm;
        private System.Windows.Forms.Label lblPayTerm;
        private System.Windows.Forms.Label lblState;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtState;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCity;
        private System.Windows.Forms.Label lblCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress1;
        private System.Windows.Forms.Label lblAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCountry;
        private System.Windows.Forms.Label lblCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtWebPageAddress;
        private System.Windows.Forms.Label lblWebPageAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmailAddress;
        private System.Windows.Forms.Label lblEmailAddress;
        private System.Windows.Forms.Label lblCurrency;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFaxNumber;
        private System.Windows.Forms.Label lblFaxNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhoneNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContactName;
        private System.Windows.Forms.Label lblContactName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTaxNumber;
        private System.Windows.Forms.Label lblTaxNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAccountNumber;
        private System.Windows.Forms.Label lblAccountNumber;
        private Label lblPhoneNumber;
        private UltraTextEditor txtNotes;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numMinAmount;
        private System.Windows.Forms.Label lblMinAmount;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInactive;

        /// <summary>
        /// Business object for the supplier being edited. It is created once in the constructor and
        /// reused for every record this card loads, so its Current row changes whenever InitRecord
        /// runs.
        /// </summary>
        private MELDADEX.POP.BO.boSupplier BO;
        /// <summary>
        /// Discount dialog. EditDiscount creates it on first use and reuses it after that, and
        /// Dispose releases it.
        /// </summary>
        private frmSupplierDiscount _formSuplDscnt;
        /// <summary>
        /// Item list dialog. ShowItemList obtains it from Global.FormApp on first use, and Dispose
        /// releases it.
        /// </summary>
        private frmSupplierItem _formSuplItem;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkTaxExempt;
        private String FORM_CAPTION;
        private UltraComboEditor cmbCurrency;
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtChild5;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtChild4;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtChild3;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtChild2;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtChild1;
        private Infragistics.Win.Misc.UltraLabel lblCustom1;
        private Infragistics.Win.Misc.UltraLabel lblCustom2;
        private Infragistics.Win.Misc.UltraLabel lblCustom3;
        private Infragistics.Win.Misc.UltraLabel lblCustom4;
        private Infragistics.Win.Misc.UltraLabel lblCustom5;
        private Infragistics.Win.Misc.UltraLabel lblCustomNo5;
        private Infragistics.Win.Misc.UltraLabel lblCustomNo4;
        private Infragistics.Win.Misc.UltraLabel lblCustomNo3;
        private Infragistics.Win.Misc.UltraLabel lblCustomNo2;
        private Infragistics.Win.Misc.UltraLabel lblCustomNo1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtCustomNo5;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtCustomNo4;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtCustomNo3;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtCustomNo2;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor txtCustomNo1;
        private Infragistics.Win.Misc.UltraLabel lblCustomDate3;
        private Infragistics.Win.Misc.UltraLabel lblCustomDate2;
        private Infragistics.Win.Misc.UltraLabel lblCustomDate1;
        private Infragistics.Win.Misc.UltraLabel lblCustomDate5;
        private Infragistics.Win.Misc.UltraLabel lblCustomDate4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtCustomDate1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtCustomDate5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtCustomDate4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtCustomDate3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtCustomDate2;
        /// <summary>
        /// Set by InitRecord to true only when the card was opened with CardFormAction.Add, which
        /// covers both a blank new record and a copy.
        /// </summary>
        private Boolean isAdd;


        /// <summary>
        /// Rights key this card reports to its base class for the suppliers screen.
        /// </summary>
        protected override string GetManagerRightKey { get { return ManagerRights.InventoryAndPurchase.MERCH_SUPPLIERS; } }

        /// <summary>
        /// Builds the controls and the ribbon, then prepares the business object and the combo and
        /// label data that depend on it.
        /// </summary>
        public frmSupplierCard()
        {
            InitializeComponent();

            ButtonTool _discTool = new ButtonTool("DISCOUNT");
            _discTool.SharedProps.Caption = AppResource.MERCH_DISCOUNTS;
            _discTool.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.POP.Properties.Resources.Discounts_2_48;
            _discTool.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.POP.Properties.Resources.Discounts_2_24;
            // The tool has to be in the toolbar's Tools collection before the ribbon group can add
            // it by its key "DISCOUNT" further down.
            _toolBar.Tools.Add(_discTool);

            ButtonTool _itemTool = new ButtonTool("ITEMLIST");
            _itemTool.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.POP.Properties.Resources.item_1_24;
            _itemTool.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.POP.Properties.Resources.item_1_48;
            _itemTool.SharedProps.Caption = AppResource.MERCH_ITEM;
            _toolBar.Tools.Add(_itemTool);


            RibbonGroup _suppGroupFn = new RibbonGroup("SUPP_FUNC");

            // The group is placed at index 3 of the HOME tab's groups, so any groups the base
            // class put at index 3 or later move one place to the right.
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(3, _suppGroupFn);
            _suppGroupFn.Tools.AddTool("DISCOUNT");
            _suppGroupFn.Tools.AddTool("ITEMLIST");

            _suppGroupFn.Caption = AppResource.TOOL_DISOCUNT_AND_ITEMS;
            _suppGroupFn.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;

            FORM_CAPTION = AppResource.SUPPLIER_CARD_CAPTION;
            
            // BO must exist before FillCurrency and AssignAdditionalLabel run, because both pass
            // it to aoSupplier.
            this.BO = Global.BRule.Activator.CreateSupplier();
            FillCurrency();
            AssignLabel();
            AssignAdditionalLabel();
            // Each of the five date editors gets the same pair of handlers. Click checks the
            // editor's state button, and Leave clears it again if no date is left in the editor.
            this.txtCustomDate1.Click += new EventHandler(HandleClick);
            this.txtCustomDate1.Leave += new EventHandler(HandleLeave);
            this.txtCustomDate2.Click += new EventHandler(HandleClick);
            this.txtCustomDate2.Leave += new EventHandler(HandleLeave);
            this.txtCustomDate3.Click += new EventHandler(HandleClick);
            this.txtCustomDate3.Leave += new EventHandler(HandleLeave);
            this.txtCustomDate4.Click += new EventHandler(HandleClick);
            this.txtCustomDate4.Leave += new EventHandler(HandleLeave);
            this.txtCustomDate5.Click += new EventHandler(HandleClick);
            this.txtCustomDate5.Leave += new EventHandler(HandleLeave);
            
        }

        #region "Methods"

        /// <summary>
        /// Replaces the designer's fixed captions with localized AppResource strings. The keys GN,
        /// AD, NT and PO must match the tab keys set in InitializeComponent.
        /// </summary>
        private void AssignLabel()
        {
            ultraTC.Tabs["GN"].Text = AppResource.LBL_GENERAL;
            ultraTC.Tabs["AD"].Text = AppResource.CUST_TAB_ADDITIONAL;
            ultraTC.Tabs["NT"].Text = AppResource.CUST_LBL_NOTES;
            ultraTC.Tabs["PO"].Text = AppResource.ITEMCARD_TAB_PURCHASE;

            lblCode.Text = AppResource.LBL_CODE; lblName.Text = AppResource.LBL_NAME;
            lblPayTerm.Text = AppResource.SUPPLIER_TERM; lblAddress.Text = AppResource.SUPPLIERS_ADDRESS;
            lblCity.Text = AppResource.SUPPLIER_CITY;
            lblState.Text = AppResource.SUPPLIER_STATE;
            lblZip.Text = AppResource.SUPPLIER_ZIP; lblCountry.Text = AppResource.SUPPLIER_COUNTRY;
            lblAccountNumber.Text = AppResource.SUPPLIER_ACC_NO; lblTaxNumber.Text = AppResource.SUPPLIER_TAX_NO;
            lblCurrency.Text = AppResource.SUPPLIER_ACC_CUR;
            lblContactName.Text = AppResource.LBL_CONTACT_NAME;
            lblPhoneNumber.Text = AppResource.SALESREP_COLUMN_TELEPHONE; lblFaxNumber.Text = AppResource.LBL_FAX_NUMBER;
            lblEmailAddress.Text = AppResource.LBL_SALESREPR_EMAIL;
            lblWebPageAddress.Text = AppResource.SUPPLIER_WEBPAGE;
            lblMinAmount.Text = AppResource.SUPPLIER_MIN_AMT;
            chkTaxExempt.Text = AppResource.SUPPLIER_TAXEXEMPT;
            chkInactive.Text = AppResource.CARD_COLUMN_INACTIVE;
        }


        /// <summary>
        /// Passes record navigation actions such as next or previous straight to the shared
        /// Navigator, together with this form.
        /// </summary>
        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }
  
        /// <summary>
        /// Besides the designer components, it disposes the two lazily created child dialogs and
        /// clears their fields, so a later null check sees them as absent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_formSuplDscnt != null)
                {
                    _formSuplDscnt.Dispose();
                    _formSuplDscnt = null;
                }

                if (_formSuplItem != null)
                {
                    _formSuplItem.Dispose();
                    _formSuplItem = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The General page (lblSubDescription2), the Additional page
        /// (ultraTabPageControl3), the Notes page and the Purchase page are tied to the tab keys
        /// GN, AD, NT and PO. Each custom date editor gets a StateEditorButton in ButtonsLeft[0],
        /// and the date handlers below rely on that slot.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.StateEditorButton chkSupplierCustoDate1State = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton chkSupplierCustoDate5State = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton chkSupplierCustoDate3State = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton chkSupplierCustoDate2State = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton chkSupplierCustoDate4State = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinTabControl.UltraTab _ultraTC_GN = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab _ultraTC_AD = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab _ultraTC_NT = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab _ultraTC_PO = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSupplierCard));
            this.lblSubDescription2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmbCurrency = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.txtWebPageAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblWebPageAddress = new System.Windows.Forms.Label();
            this.txtEmailAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtFaxNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblFaxNumber = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtContactName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblContactName = new System.Windows.Forms.Label();
            this.txtTaxNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTaxNumber = new System.Windows.Forms.Label();
            this.txtAccountNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAccountNumber = new System.Windows.Forms.Label();
            this.txtCountry = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtZip = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblZip = new System.Windows.Forms.Label();
            this.txtPayTerm = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPayTerm = new System.Windows.Forms.Label();
            this.txtState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblState = new System.Windows.Forms.Label();
            this.txtCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblName = new System.Windows.Forms.Label();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCode = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtCustomDate5 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtCustomDate4 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtCustomDate3 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtCustomDate2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtCustomDate1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblCustomDate5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomDate4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomDate3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomDate2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomDate1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNo5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNo4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNo3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNo2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomNo1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCustomNo5 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.txtCustomNo4 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.txtCustomNo3 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.txtCustomNo2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.txtCustomNo1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.lblCustom5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustom4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustom3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustom2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustom1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtChild5 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.txtChild4 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.txtChild3 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.txtChild2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.txtChild1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkTaxExempt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.numMinAmount = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblMinAmount = new System.Windows.Forms.Label();
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.lblSubDescription2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebPageAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaxNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayTerm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxExempt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB.MenuSettings
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            // 
            // ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings
            // 
            appearance9.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance9;
            // 
            // ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance
            // 
            appearance10.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance10;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblSubDescription2
            // 
            this.lblSubDescription2.Controls.Add(this.cmbCurrency);
            this.lblSubDescription2.Controls.Add(this.lblPhoneNumber);
            this.lblSubDescription2.Controls.Add(this.txtWebPageAddress);
            this.lblSubDescription2.Controls.Add(this.lblWebPageAddress);
            this.lblSubDescription2.Controls.Add(this.txtEmailAddress);
            this.lblSubDescription2.Controls.Add(this.lblEmailAddress);
            this.lblSubDescription2.Controls.Add(this.lblCurrency);
            this.lblSubDescription2.Controls.Add(this.txtFaxNumber);
            this.lblSubDescription2.Controls.Add(this.lblFaxNumber);
            this.lblSubDescription2.Controls.Add(this.txtPhoneNumber);
            this.lblSubDescription2.Controls.Add(this.txtContactName);
            this.lblSubDescription2.Controls.Add(this.lblContactName);
            this.lblSubDescription2.Controls.Add(this.txtTaxNumber);
            this.lblSubDescription2.Controls.Add(this.lblTaxNumber);
            this.lblSubDescription2.Controls.Add(this.txtAccountNumber);
            this.lblSubDescription2.Controls.Add(this.lblAccountNumber);
            this.lblSubDescription2.Controls.Add(this.txtCountry);
            this.lblSubDescription2.Controls.Add(this.lblCountry);
            this.lblSubDescription2.Controls.Add(this.txtZip);
            this.lblSubDescription2.Controls.Add(this.lblZip);
            this.lblSubDescription2.Controls.Add(this.txtPayTerm);
            this.lblSubDescription2.Controls.Add(this.lblPayTerm);
            this.lblSubDescription2.Controls.Add(this.txtState);
            this.lblSubDescription2.Controls.Add(this.lblState);
            this.lblSubDescription2.Controls.Add(this.txtCity);
            this.lblSubDescription2.Controls.Add(this.lblCity);
            this.lblSubDescription2.Controls.Add(this.txtAddress2);
            this.lblSubDescription2.Controls.Add(this.txtAddress1);
            this.lblSubDescription2.Controls.Add(this.lblAddress);
            this.lblSubDescription2.Controls.Add(this.txtName);
            this.lblSubDescription2.Controls.Add(this.lblName);
            this.lblSubDescription2.Controls.Add(this.txtCode);
            this.lblSubDescription2.Controls.Add(this.lblCode);
            this.lblSubDescription2.Location = new System.Drawing.Point(-10000, -10000);
            this.lblSubDescription2.Name = "lblSubDescription2";
            this.lblSubDescription2.Size = new System.Drawing.Size(716, 315);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbCurrency.Location = new System.Drawing.Point(426, 59);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(146, 21);
            this.cmbCurrency.TabIndex = 22;
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.Location = new System.Drawing.Point(320, 114);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(100, 16);
            this.lblPhoneNumber.TabIndex = 25;
            this.lblPhoneNumber.Text = "&Telephone";
            // 
            // txtWebPageAddress
            // 
            this.txtWebPageAddress.Location = new System.Drawing.Point(428, 208);
            this.txtWebPageAddress.MaxLength = 255;
            this.txtWebPageAddress.Name = "txtWebPageAddress";
            this.txtWebPageAddress.Size = new System.Drawing.Size(192, 21);
            this.txtWebPageAddress.TabIndex = 32;
            // 
            // lblWebPageAddress
            // 
            this.lblWebPageAddress.Location = new System.Drawing.Point(320, 210);
            this.lblWebPageAddress.Name = "lblWebPageAddress";
            this.lblWebPageAddress.Size = new System.Drawing.Size(100, 16);
            this.lblWebPageAddress.TabIndex = 31;
            this.lblWebPageAddress.Text = "&Web Page";
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(428, 184);
            this.txtEmailAddress.MaxLength = 255;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(192, 21);
            this.txtEmailAddress.TabIndex = 30;
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.Location = new System.Drawing.Point(320, 186);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(100, 16);
            this.lblEmailAddress.TabIndex = 29;
            this.lblEmailAddress.Text = "&E-Mail";
            // 
            // lblCurrency
            // 
            this.lblCurrency.Location = new System.Drawing.Point(320, 62);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(100, 16);
            this.lblCurrency.TabIndex = 21;
            this.lblCurrency.Text = "Accepted &Currency";
            // 
            // txtFaxNumber
            // 
            this.txtFaxNumber.Location = new System.Drawing.Point(428, 136);
            this.txtFaxNumber.MaxLength = 30;
            this.txtFaxNumber.Name = "txtFaxNumber";
            this.txtFaxNumber.Size = new System.Drawing.Size(192, 21);
            this.txtFaxNumber.TabIndex = 28;
            // 
            // lblFaxNumber
            // 
            this.lblFaxNumber.Location = new System.Drawing.Point(320, 138);
            this.lblFaxNumber.Name = "lblFaxNumber";
            this.lblFaxNumber.Size = new System.Drawing.Size(100, 16);
            this.lblFaxNumber.TabIndex = 27;
            this.lblFaxNumber.Text = "&Fax Number";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(428, 112);
            this.txtPhoneNumber.MaxLength = 30;
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(192, 21);
            this.txtPhoneNumber.TabIndex = 26;
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new System.Drawing.Point(428, 88);
            this.txtContactName.MaxLength = 30;
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(192, 21);
            this.txtContactName.TabIndex = 24;
            // 
            // lblContactName
            // 
            this.lblContactName.Location = new System.Drawing.Point(320, 90);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new System.Drawing.Size(100, 16);
            this.lblContactName.TabIndex = 23;
            this.lblContactName.Text = "Co&ntact";
            // 
            // txtTaxNumber
            // 
            this.txtTaxNumber.Location = new System.Drawing.Point(428, 32);
            this.txtTaxNumber.MaxLength = 20;
            this.txtTaxNumber.Name = "txtTaxNumber";
            this.txtTaxNumber.Size = new System.Drawing.Size(144, 21);
            this.txtTaxNumber.TabIndex = 20;
            // 
            // lblTaxNumber
            // 
            this.lblTaxNumber.Location = new System.Drawing.Point(320, 34);
            this.lblTaxNumber.Name = "lblTaxNumber";
            this.lblTaxNumber.Size = new System.Drawing.Size(100, 16);
            this.lblTaxNumber.TabIndex = 19;
            this.lblTaxNumber.Text = "Ta&x Number";
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.Location = new System.Drawing.Point(428, 8);
            this.txtAccountNumber.MaxLength = 20;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new System.Drawing.Size(144, 21);
            this.txtAccountNumber.TabIndex = 18;
            // 
            // lblAccountNumber
            // 
            this.lblAccountNumber.Location = new System.Drawing.Point(320, 10);
            this.lblAccountNumber.Name = "lblAccountNumber";
            this.lblAccountNumber.Size = new System.Drawing.Size(100, 16);
            this.lblAccountNumber.TabIndex = 17;
            this.lblAccountNumber.Text = "Account Num&ber";
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(116, 210);
            this.txtCountry.MaxLength = 20;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(144, 21);
            this.txtCountry.TabIndex = 16;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(8, 210);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(100, 16);
            this.lblCountry.TabIndex = 15;
            this.lblCountry.Text = "Co&untry";
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(116, 185);
            this.txtZip.MaxLength = 20;
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(144, 21);
            this.txtZip.TabIndex = 14;
            // 
            // lblZip
            // 
            this.lblZip.Location = new System.Drawing.Point(8, 186);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(100, 16);
            this.lblZip.TabIndex = 13;
            this.lblZip.Text = "&Zip";
            // 
            // txtPayTerm
            // 
            this.txtPayTerm.Location = new System.Drawing.Point(116, 59);
            this.txtPayTerm.MaxLength = 20;
            this.txtPayTerm.Name = "txtPayTerm";
            this.txtPayTerm.Size = new System.Drawing.Size(144, 21);
            this.txtPayTerm.TabIndex = 5;
            // 
            // lblPayTerm
            // 
            this.lblPayTerm.Location = new System.Drawing.Point(8, 62);
            this.lblPayTerm.Name = "lblPayTerm";
            this.lblPayTerm.Size = new System.Drawing.Size(100, 16);
            this.lblPayTerm.TabIndex = 4;
            this.lblPayTerm.Text = "Te&rms";
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(116, 160);
            this.txtState.MaxLength = 30;
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(192, 21);
            this.txtState.TabIndex = 12;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(8, 162);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(100, 16);
            this.lblState.TabIndex = 11;
            this.lblState.Text = "&State";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(116, 135);
            this.txtCity.MaxLength = 30;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(192, 21);
            this.txtCity.TabIndex = 10;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(8, 138);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(100, 16);
            this.lblCity.TabIndex = 9;
            this.lblCity.Text = "Cit&y";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(116, 111);
            this.txtAddress2.MaxLength = 30;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(192, 21);
            this.txtAddress2.TabIndex = 8;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(116, 86);
            this.txtAddress1.MaxLength = 30;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(192, 21);
            this.txtAddress1.TabIndex = 7;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(8, 90);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(100, 16);
            this.lblAddress.TabIndex = 6;
            this.lblAddress.Text = "&Address";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(116, 34);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(192, 21);
            this.txtName.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(8, 34);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Na&me";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(116, 9);
            this.txtCode.MaxLength = 17;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(144, 21);
            this.txtCode.TabIndex = 1;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(8, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 16);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "&Code";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.txtCustomDate5);
            this.ultraTabPageControl3.Controls.Add(this.txtCustomDate4);
            this.ultraTabPageControl3.Controls.Add(this.txtCustomDate3);
            this.ultraTabPageControl3.Controls.Add(this.txtCustomDate2);
            this.ultraTabPageControl3.Controls.Add(this.txtCustomDate1);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomDate5);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomDate4);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomDate3);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomDate2);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomDate1);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomNo5);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomNo4);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomNo3);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomNo2);
            this.ultraTabPageControl3.Controls.Add(this.lblCustomNo1);
            this.ultraTabPageControl3.Controls.Add(this.txtCustomNo5);
            this.ultraTabPageControl3.Controls.Add(this.txtCustomNo4);
            this.ultraTabPageControl3.Controls.Add(this.txtCustomNo3);
            this.ultraTabPageControl3.Controls.Add(this.txtCustomNo2);
            this.ultraTabPageControl3.Controls.Add(this.txtCustomNo1);
            this.ultraTabPageControl3.Controls.Add(this.lblCustom5);
            this.ultraTabPageControl3.Controls.Add(this.lblCustom4);
            this.ultraTabPageControl3.Controls.Add(this.lblCustom3);
            this.ultraTabPageControl3.Controls.Add(this.lblCustom2);
            this.ultraTabPageControl3.Controls.Add(this.lblCustom1);
            this.ultraTabPageControl3.Controls.Add(this.txtChild5);
            this.ultraTabPageControl3.Controls.Add(this.txtChild4);
            this.ultraTabPageControl3.Controls.Add(this.txtChild3);
            this.ultraTabPageControl3.Controls.Add(this.txtChild2);
            this.ultraTabPageControl3.Controls.Add(this.txtChild1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(700, 276);
            // 
            // txtCustomDate5
            // 
            this.txtCustomDate5.ButtonsLeft.Add(chkSupplierCustoDate1State);
            this.txtCustomDate5.Location = new System.Drawing.Point(453, 204);
            this.txtCustomDate5.Name = "txtCustomDate5";
            this.txtCustomDate5.Size = new System.Drawing.Size(192, 21);
            this.txtCustomDate5.TabIndex = 29;
            // 
            // txtCustomDate4
            // 
            this.txtCustomDate4.ButtonsLeft.Add(chkSupplierCustoDate5State);
            this.txtCustomDate4.Location = new System.Drawing.Point(453, 177);
            this.txtCustomDate4.Name = "txtCustomDate4";
            this.txtCustomDate4.Size = new System.Drawing.Size(192, 21);
            this.txtCustomDate4.TabIndex = 28;
            // 
            // txtCustomDate3
            // 
            this.txtCustomDate3.ButtonsLeft.Add(chkSupplierCustoDate3State);
            this.txtCustomDate3.Location = new System.Drawing.Point(125, 234);
            this.txtCustomDate3.Name = "txtCustomDate3";
            this.txtCustomDate3.Size = new System.Drawing.Size(192, 21);
            this.txtCustomDate3.TabIndex = 27;
            // 
            // txtCustomDate2
            // 
            this.txtCustomDate2.ButtonsLeft.Add(chkSupplierCustoDate2State);
            this.txtCustomDate2.Location = new System.Drawing.Point(125, 204);
            this.txtCustomDate2.Name = "txtCustomDate2";
            this.txtCustomDate2.Size = new System.Drawing.Size(192, 21);
            this.txtCustomDate2.TabIndex = 26;
            // 
            // txtCustomDate1
            // 
            this.txtCustomDate1.ButtonsLeft.Add(chkSupplierCustoDate4State);
            this.txtCustomDate1.Location = new System.Drawing.Point(125, 177);
            this.txtCustomDate1.Name = "txtCustomDate1";
            this.txtCustomDate1.Size = new System.Drawing.Size(192, 21);
            this.txtCustomDate1.TabIndex = 25;
            // 
            // lblCustomDate5
            // 
            this.lblCustomDate5.Location = new System.Drawing.Point(335, 208);
            this.lblCustomDate5.Name = "lblCustomDate5";
            this.lblCustomDate5.Size = new System.Drawing.Size(100, 16);
            this.lblCustomDate5.TabIndex = 24;
            // 
            // lblCustomDate4
            // 
            this.lblCustomDate4.Location = new System.Drawing.Point(335, 182);
            this.lblCustomDate4.Name = "lblCustomDate4";
            this.lblCustomDate4.Size = new System.Drawing.Size(100, 16);
            this.lblCustomDate4.TabIndex = 23;
            // 
            // lblCustomDate3
            // 
            this.lblCustomDate3.Location = new System.Drawing.Point(7, 234);
            this.lblCustomDate3.Name = "lblCustomDate3";
            this.lblCustomDate3.Size = new System.Drawing.Size(100, 16);
            this.lblCustomDate3.TabIndex = 22;
            // 
            // lblCustomDate2
            // 
            this.lblCustomDate2.Location = new System.Drawing.Point(8, 204);
            this.lblCustomDate2.Name = "lblCustomDate2";
            this.lblCustomDate2.Size = new System.Drawing.Size(100, 16);
            this.lblCustomDate2.TabIndex = 21;
            // 
            // lblCustomDate1
            // 
            this.lblCustomDate1.Location = new System.Drawing.Point(8, 182);
            this.lblCustomDate1.Name = "lblCustomDate1";
            this.lblCustomDate1.Size = new System.Drawing.Size(100, 16);
            this.lblCustomDate1.TabIndex = 20;
            // 
            // lblCustomNo5
            // 
            this.lblCustomNo5.Location = new System.Drawing.Point(336, 114);
            this.lblCustomNo5.Name = "lblCustomNo5";
            this.lblCustomNo5.Size = new System.Drawing.Size(100, 16);
            this.lblCustomNo5.TabIndex = 19;
            // 
            // lblCustomNo4
            // 
            this.lblCustomNo4.Location = new System.Drawing.Point(336, 87);
            this.lblCustomNo4.Name = "lblCustomNo4";
            this.lblCustomNo4.Size = new System.Drawing.Size(100, 16);
            this.lblCustomNo4.TabIndex = 18;
            // 
            // lblCustomNo3
            // 
            this.lblCustomNo3.Location = new System.Drawing.Point(335, 60);
            this.lblCustomNo3.Name = "lblCustomNo3";
            this.lblCustomNo3.Size = new System.Drawing.Size(100, 16);
            this.lblCustomNo3.TabIndex = 17;
            // 
            // lblCustomNo2
            // 
            this.lblCustomNo2.Location = new System.Drawing.Point(336, 38);
            this.lblCustomNo2.Name = "lblCustomNo2";
            this.lblCustomNo2.Size = new System.Drawing.Size(100, 16);
            this.lblCustomNo2.TabIndex = 16;
            // 
            // lblCustomNo1
            // 
            this.lblCustomNo1.Location = new System.Drawing.Point(335, 11);
            this.lblCustomNo1.Name = "lblCustomNo1";
            this.lblCustomNo1.Size = new System.Drawing.Size(100, 16);
            this.lblCustomNo1.TabIndex = 15;
            // 
            // txtCustomNo5
            // 
            this.txtCustomNo5.Location = new System.Drawing.Point(453, 118);
            this.txtCustomNo5.Name = "txtCustomNo5";
            this.txtCustomNo5.Size = new System.Drawing.Size(192, 21);
            this.txtCustomNo5.TabIndex = 14;
            this.txtCustomNo5.Value = "";
            // 
            // txtCustomNo4
            // 
            this.txtCustomNo4.Location = new System.Drawing.Point(453, 91);
            this.txtCustomNo4.Name = "txtCustomNo4";
            this.txtCustomNo4.Size = new System.Drawing.Size(192, 21);
            this.txtCustomNo4.TabIndex = 13;
            this.txtCustomNo4.Value = "";
            // 
            // txtCustomNo3
            // 
            this.txtCustomNo3.Location = new System.Drawing.Point(453, 64);
            this.txtCustomNo3.Name = "txtCustomNo3";
            this.txtCustomNo3.Size = new System.Drawing.Size(192, 21);
            this.txtCustomNo3.TabIndex = 12;
            this.txtCustomNo3.Value = "";
            // 
            // txtCustomNo2
            // 
            this.txtCustomNo2.Location = new System.Drawing.Point(453, 37);
            this.txtCustomNo2.Name = "txtCustomNo2";
            this.txtCustomNo2.Size = new System.Drawing.Size(192, 21);
            this.txtCustomNo2.TabIndex = 11;
            this.txtCustomNo2.Value = "";
            // 
            // txtCustomNo1
            // 
            this.txtCustomNo1.Location = new System.Drawing.Point(453, 11);
            this.txtCustomNo1.Name = "txtCustomNo1";
            this.txtCustomNo1.Size = new System.Drawing.Size(192, 21);
            this.txtCustomNo1.TabIndex = 10;
            this.txtCustomNo1.Value = "";
            // 
            // lblCustom5
            // 
            this.lblCustom5.Location = new System.Drawing.Point(8, 118);
            this.lblCustom5.Name = "lblCustom5";
            this.lblCustom5.Size = new System.Drawing.Size(100, 16);
            this.lblCustom5.TabIndex = 9;
            // 
            // lblCustom4
            // 
            this.lblCustom4.Location = new System.Drawing.Point(8, 91);
            this.lblCustom4.Name = "lblCustom4";
            this.lblCustom4.Size = new System.Drawing.Size(100, 16);
            this.lblCustom4.TabIndex = 8;
            // 
            // lblCustom3
            // 
            this.lblCustom3.Location = new System.Drawing.Point(7, 64);
            this.lblCustom3.Name = "lblCustom3";
            this.lblCustom3.Size = new System.Drawing.Size(100, 16);
            this.lblCustom3.TabIndex = 7;
            // 
            // lblCustom2
            // 
            this.lblCustom2.Location = new System.Drawing.Point(7, 38);
            this.lblCustom2.Name = "lblCustom2";
            this.lblCustom2.Size = new System.Drawing.Size(100, 16);
            this.lblCustom2.TabIndex = 6;
            // 
            // lblCustom1
            // 
            this.lblCustom1.Location = new System.Drawing.Point(7, 15);
            this.lblCustom1.Name = "lblCustom1";
            this.lblCustom1.Size = new System.Drawing.Size(100, 16);
            this.lblCustom1.TabIndex = 5;
            // 
            // txtChild5
            // 
            this.txtChild5.Location = new System.Drawing.Point(125, 118);
            this.txtChild5.Name = "txtChild5";
            this.txtChild5.Size = new System.Drawing.Size(192, 21);
            this.txtChild5.TabIndex = 4;
            this.txtChild5.Value = "";
            // 
            // txtChild4
            // 
            this.txtChild4.Location = new System.Drawing.Point(125, 91);
            this.txtChild4.Name = "txtChild4";
            this.txtChild4.Size = new System.Drawing.Size(192, 21);
            this.txtChild4.TabIndex = 3;
            this.txtChild4.Value = "";
            // 
            // txtChild3
            // 
            this.txtChild3.Location = new System.Drawing.Point(125, 64);
            this.txtChild3.Name = "txtChild3";
            this.txtChild3.Size = new System.Drawing.Size(192, 21);
            this.txtChild3.TabIndex = 2;
            this.txtChild3.Value = "";
            // 
            // txtChild2
            // 
            this.txtChild2.Location = new System.Drawing.Point(125, 37);
            this.txtChild2.Name = "txtChild2";
            this.txtChild2.Size = new System.Drawing.Size(192, 21);
            this.txtChild2.TabIndex = 1;
            this.txtChild2.Value = "";
            // 
            // txtChild1
            // 
            this.txtChild1.Location = new System.Drawing.Point(125, 11);
            this.txtChild1.Name = "txtChild1";
            this.txtChild1.Size = new System.Drawing.Size(192, 21);
            this.txtChild1.TabIndex = 0;
            this.txtChild1.Value = "";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.txtNotes);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(700, 276);
            // 
            // txtNotes
            // 
            this.txtNotes.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtNotes.Location = new System.Drawing.Point(8, 8);
            this.txtNotes.MaxLength = 0;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(679, 254);
            this.txtNotes.TabIndex = 0;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.chkTaxExempt);
            this.ultraTabPageControl1.Controls.Add(this.chkInactive);
            this.ultraTabPageControl1.Controls.Add(this.numMinAmount);
            this.ultraTabPageControl1.Controls.Add(this.lblMinAmount);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(716, 315);
            // 
            // chkTaxExempt
            // 
            this.chkTaxExempt.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTaxExempt.Location = new System.Drawing.Point(8, 40);
            this.chkTaxExempt.Name = "chkTaxExempt";
            this.chkTaxExempt.Size = new System.Drawing.Size(120, 20);
            this.chkTaxExempt.TabIndex = 1;
            this.chkTaxExempt.Text = "Tax Exempt";
            // 
            // chkInactive
            // 
            this.chkInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInactive.Location = new System.Drawing.Point(8, 68);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(120, 20);
            this.chkInactive.TabIndex = 2;
            this.chkInactive.Text = "Inactive";
            // 
            // numMinAmount
            // 
            this.numMinAmount.FormatString = "c";
            this.numMinAmount.Location = new System.Drawing.Point(116, 8);
            this.numMinAmount.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numMinAmount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numMinAmount.Name = "numMinAmount";
            this.numMinAmount.PromptChar = ' ';
            this.numMinAmount.Size = new System.Drawing.Size(100, 21);
            this.numMinAmount.TabIndex = 0;
            this.numMinAmount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numMinAmount.Enter += new System.EventHandler(this.numMinAmount_Enter);
            // 
            // lblMinAmount
            // 
            this.lblMinAmount.Location = new System.Drawing.Point(8, 12);
            this.lblMinAmount.Name = "lblMinAmount";
            this.lblMinAmount.Size = new System.Drawing.Size(100, 16);
            this.lblMinAmount.TabIndex = 53;
            this.lblMinAmount.Text = "Min. Order Amt.:";
            // 
            // ultraTC
            // 
            this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTC.Controls.Add(this.lblSubDescription2);
            this.ultraTC.Controls.Add(this.ultraTabPageControl2);
            this.ultraTC.Controls.Add(this.ultraTabPageControl1);
            this.ultraTC.Controls.Add(this.ultraTabPageControl3);
            this.ultraTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTC.Location = new System.Drawing.Point(8, 151);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(718, 336);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisioPages;
            this.ultraTC.TabIndex = 9;
            _ultraTC_GN.Key = "GN";
            _ultraTC_GN.TabPage = this.lblSubDescription2;
            _ultraTC_GN.Text = "General";
            _ultraTC_AD.Key = "AD";
            _ultraTC_AD.TabPage = this.ultraTabPageControl3;
            _ultraTC_AD.Text = "Additonal";
            _ultraTC_NT.Key = "NT";
            _ultraTC_NT.TabPage = this.ultraTabPageControl2;
            _ultraTC_NT.Text = "Notes";
            _ultraTC_PO.Key = "PO";
            _ultraTC_PO.TabPage = this.ultraTabPageControl1;
            _ultraTC_PO.Text = "Purchase";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            _ultraTC_GN,
            _ultraTC_AD,
            _ultraTC_NT,
            _ultraTC_PO});
            this.ultraTC.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(716, 315);
            // 
            // frmSupplierCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(734, 495);
            this.Controls.Add(this.ultraTC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(646, 418);
            this.Name = "frmSupplierCard";
            this.Load += new System.EventHandler(this.frmSupplierCard_Load);
            this.Controls.SetChildIndex(this.ultraTC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.lblSubDescription2.ResumeLayout(false);
            this.lblSubDescription2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebPageAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaxNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayTerm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomDate1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxExempt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        //IParentForm properties
        public override int RecordID
        {
            get
            {
                // Returns 0 while BO has no current row, for example before any record has been
                // loaded.
                return BO.Current != null ? BO.Current.ID : 0;
            }
        }

        protected override bool HasChanges
        {
            get
            {
                // The card's dirty state is whatever BO reports. Edits count only after they have
                // been copied into BO.Current, which FillSupplierDetails does when saving.
                return BO.HasChanges;
            }
        }

        /// <summary>
        /// Exposes the business object to callers that work through this form.
        /// </summary>
        public MELDADEX.POP.BO.boSupplier CBO { get { return BO; } }
        /// <summary>
        /// Current supplier row. SaveRecord, ToolbarClicked and InitRecordControl all read through
        /// it, so it must not be null while a record is open.
        /// </summary>
        public MELDADEX.POP.BO.boSupplier.borSupplier CBOE { get { return BO.Current; } }


        /// <summary>
        /// Binds the currency combo to the table returned by aoSupplier, with the ID column as the
        /// stored value and Description as the shown text, and preselects the first row.
        /// </summary>
        private void FillCurrency()
        { 
            DataTable _dtCurrency = new DataTable();
            _dtCurrency = aoSupplier.FillCurrrency(BO);          
          cmbCurrency.ValueMember = "ID";
          cmbCurrency.DisplayMember  = "Description";
          cmbCurrency.DataSource = _dtCurrency;
          // Gives the combo a starting selection before any record has been loaded.
          // InitRecordControl later overwrites it with the record's currency.
          cmbCurrency.SelectedIndex = 0;
        }


   
        /// <summary>
        /// Calls the base setup first and then adjusts the toolbar. The three save tools are made
        /// visible, and the Purchase tab controls follow the read-only flag.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
   
            _toolBar.Tools["SAVE2"].SharedProps.Visible = true;
            UpdateFieldStatus(readOnly);
            _toolBar.Tools["SAVE1"].SharedProps.Visible = _toolBar.Tools["SAVE3"].SharedProps.Visible = true;
            return true;
        }

        /// <summary>
        /// Turns every General, Notes and Purchase editor on or off together through checkMode. The
        /// custom fields on the Additional tab are left to AssignAdditionalLabel.
        /// </summary>
        private void EnableDisableControl(bool checkMode)
        {
            txtCode.Enabled = checkMode;
            txtName.Enabled = checkMode;
            txtPayTerm.Enabled = checkMode;
            txtAddress1.Enabled = checkMode;
            txtAddress2.Enabled = checkMode;
            txtCity.Enabled = checkMode;
            txtState.Enabled = checkMode;
            txtZip.Enabled = checkMode;
            txtCountry.Enabled = checkMode;

            txtAccountNumber.Enabled = checkMode;
            txtTaxNumber.Enabled = checkMode;
            cmbCurrency.Enabled = checkMode;

            txtContactName.Enabled = checkMode;
            txtPhoneNumber.Enabled = checkMode;
            txtFaxNumber.Enabled = checkMode;
            txtEmailAddress.Enabled = checkMode;
            txtWebPageAddress.Enabled = checkMode;
            txtNotes.Enabled = checkMode;

            numMinAmount.Enabled = checkMode;
            chkInactive.Enabled = checkMode;
            chkTaxExempt.Enabled = checkMode;
        }

        /// <summary>
        /// Clears the General, Notes and Purchase controls, sets the minimum amount to 0 and
        /// unchecks both flags. The custom fields on the Additional tab are not touched.
        /// </summary>
        private void Blank_Controls()
        {
            txtCode.Text = String.Empty;
            txtName.Text = String.Empty;
            txtPayTerm.Text = String.Empty;
            txtAddress1.Text = String.Empty;
            txtAddress2.Text = String.Empty;
            txtCity.Text = String.Empty;
            txtState.Text = String.Empty;
            txtZip.Text = String.Empty;
            txtCountry.Text = String.Empty;

            txtAccountNumber.Text = String.Empty;
            txtTaxNumber.Text = String.Empty;
            cmbCurrency.Text = String.Empty;

            txtContactName.Text = String.Empty;
            txtPhoneNumber.Text = String.Empty;
            txtFaxNumber.Text = String.Empty;
            txtEmailAddress.Text = String.Empty;
            txtWebPageAddress.Text = String.Empty;
            txtNotes.Text = String.Empty;

            numMinAmount.Value = 0;
            chkInactive.CheckState = CheckState.Unchecked;
            chkTaxExempt.CheckState = CheckState.Unchecked;
        }

     



        //IParentForm methods
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // On Add the focus moves to the code box first, so the user can type a code straight
            // away.
            if (action == CardFormAction.Add)
                this.ActiveControl = txtCode;
            isAdd = (action == CardFormAction.Add);

            if (action == CardFormAction.Add)
            {             
                //set BO to add mode
                Boolean _blnRevalue;
                // ID 0 starts a fresh record named with the session's TXT_NEW text. Any other ID
                // asks BO to copy that supplier. InitRecordControl later clears the copy's ID and
                // Code so it is saved as a new record.
                if (ID == 0)
                {
                    _blnRevalue = BO.InitRec(((SessionRMS)(BO.BRule.Session)).TextRms["TXT_NEW"], boSupplierEditMode.NA);
                }                   
                else
                {
                    _blnRevalue = BO.InitCopy(ID, boSupplierEditMode.NA);                   
                }

                this.Text = AppResource.ITEMPRICE_LBL_SUPPLIER + " : " + AppResource.TXT_NEW;
            
            }
            else
            {
                // If the load fails, the method returns false before base.InitRecord runs and
                // before any control is filled, so the controls keep their previous contents.
                if(!BO.Load(ID, boSupplierEditMode.NA))
                    return false;

                //check if the supplier name is empty then don't append the text
                if (BO.Current.SupplierName != "")
                    this.Text = AppResource.ITEMPRICE_LBL_SUPPLIER + " : " + BO.Current.SupplierName + " - " + BO.Current.Code;
                else
                    this.Text = AppResource.ITEMPRICE_LBL_SUPPLIER + " : " + BO.Current.Code;
            }
            // The base card is updated before the controls are filled from BO.Current, and focus
            // returns to the code box whichever action was taken.
            base.InitRecord(action, ID);
            this.ActiveControl = txtCode;
     
            //set Control
            InitRecordControl();
         

            return true;
        }

        /// <summary>
        /// Copies every General, Notes and Additional control into BO.Current. Purchase values are
        /// set separately in SaveRecord.
        /// </summary>
        private void FillSupplierDetails()
        {
            this.BO.Current.Country = txtCountry.Text;
            this.BO.Current.State = txtState.Text;
            this.BO.Current.SupplierName = txtName.Text;
            this.BO.Current.ContactName = txtContactName.Text;
            this.BO.Current.Address1 = txtAddress1.Text;
            this.BO.Current.Address2 = txtAddress2.Text;
            this.BO.Current.City = txtCity.Text;
            this.BO.Current.Zip = txtZip.Text;
            this.BO.Current.EmailAddress = txtEmailAddress.Text;
            this.BO.Current.WebPageAddress = txtWebPageAddress.Text;
            this.BO.Current.Code = txtCode.Text;
            this.BO.Current.AccountNumber = txtAccountNumber.Text;

            this.BO.Current.TaxNumber = txtTaxNumber.Text;
            // The combo's Value is the currency ID because ValueMember is "ID". If nothing is
            // selected the value is null, and Convert.ToInt32 turns null into 0.
            this.BO.Current.CurrencyID = Convert.ToInt32(cmbCurrency.Value);

            this.BO.Current.PhoneNumber = txtPhoneNumber.Text;
            this.BO.Current.FaxNumber = txtFaxNumber.Text;
            this.BO.Current.Notes = txtNotes.Text;
            this.BO.Current.Terms = txtPayTerm.Text;
            this.BO.Current.CustomText1 =  txtChild1.Text ;
            this.BO.Current.CustomText2 = txtChild2.Text;
            this.BO.Current.CustomText3 =  txtChild3.Text;
            this.BO.Current.CustomText4 = txtChild4.Text;
            this.BO.Current.CustomText5 = txtChild5.Text;
            this.BO.Current.CustomNumber1 = txtCustomNo1.Text == "" ? 0 : Convert.ToDouble(txtCustomNo1.Text);
            this.BO.Current.CustomNumber2 = txtCustomNo2.Text == "" ? 0 : Convert.ToDouble(txtCustomNo2.Text);
            this.BO.Current.CustomNumber3 = txtCustomNo3.Text == "" ? 0 : Convert.ToDouble(txtCustomNo3.Text);
            this.BO.Current.CustomNumber4 = txtCustomNo4.Text == "" ? 0 : Convert.ToDouble(txtCustomNo4.Text);
            this.BO.Current.CustomNumber5 = txtCustomNo5.Text == "" ? 0 : Convert.ToDouble(txtCustomNo5.Text);
            this.BO.Current.CustomDate1 = Convert.ToDateTime(txtCustomDate1.Value);
            this.BO.Current.CustomDate2 = Convert.ToDateTime(txtCustomDate2.Value);
            this.BO.Current.CustomDate3 = Convert.ToDateTime(txtCustomDate3.Value);
            this.BO.Current.CustomDate4 = Convert.ToDateTime(txtCustomDate4.Value);
            this.BO.Current.CustomDate5 = Convert.ToDateTime(txtCustomDate5.Value);
            // The stored dates are the values setDateTimeValue returns. A date whose state button
            // is unchecked is saved as null even if the editor still shows a date.
            this.BO.Current.CustomDate1 = setDateTimeValue(txtCustomDate1);
            this.BO.Current.CustomDate2 = setDateTimeValue(txtCustomDate2);
            this.BO.Current.CustomDate3 = setDateTimeValue(txtCustomDate3);
            this.BO.Current.CustomDate4 = setDateTimeValue(txtCustomDate4);
            this.BO.Current.CustomDate5 = setDateTimeValue(txtCustomDate5);			          
    
        }

        /// <summary>
        /// Copies the form into BO and saves. The Purchase row is fetched before
        /// FillSupplierDetails runs, then filled from the minimum amount and the two check boxes.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool _result = false;
            try
            {
                 //fill Supplier.Purchase
                boSupplier.borSupplierPurch _suplPurchase = this.CBOE.Purchase;
                boSupplier.borSupplier _suplData = this.CBOE;

                FillSupplierDetails();

                _suplPurchase.MinOrderValue = numMinAmount.Value;
                _suplPurchase.TaxExempt = chkTaxExempt.Checked;
                _suplPurchase.Inactive = chkInactive.Checked;               

                // Save runs only when checkValidation returns false for the code and name now in
                // the boxes.
                if (!BO.checkValidation(txtCode.Text.ToString(), txtName.Text))
                {
                    BO.Save();
                }
                _result = true;
            }
            catch (CancellException)
            {
                //nothing to do
            }
            catch (ValidationException e)
            {
                this.ActiveControl = txtCode;
                GlobalRMS.HandleError(e.Message);
            }
            catch (FormatException e)
            {
                GlobalRMS.HandleError(e.Message);
            }
            return _result;
        }
      
        /// <summary>
        /// Kept to satisfy the parent form contract. Nothing is done here.
        /// </summary>
        public void SynchRecord(int ID, int mode)
        { 
        }

        /// <summary>
        /// Handles the two ribbon buttons added in the constructor and passes every other key,
        /// including the base card's own tools, to the base class.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "DISCOUNT":
                    // CheckChanges(false) has to return true before either dialog opens, so the
                    // dialogs never start while the card still has unresolved changes.
                    if (CheckChanges(false))
                        EditDiscount(RecordID, Action);
                    break;
                case "ITEMLIST":
                    if (CheckChanges(false))
                    {                        
                        // The item list also needs Validate() to pass. It is then given the
                        // current supplier's ID, code and name in a recLookup.
                        if (Validate())
                        {
                            recLookup _pos = new recLookup();
                            _pos.ID = CBOE.ID; _pos.Code = CBOE.Code; _pos.Name = CBOE.SupplierName;
                            ShowItemList(_pos);
                        }
                    }
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }


        #endregion

       
        #region Form functions
        //forms are workforce for Discounts and Items on Suppliers
        public void EditDiscount(int ID, CardFormAction action)
        {
            // One discount dialog is kept for the life of the card. It is always opened in Edit
            // mode for the given supplier ID and shown modally only if OpenRecord succeeds.
            if (_formSuplDscnt == null)
            {
                _formSuplDscnt = new frmSupplierDiscount();
            }
           
            if (_formSuplDscnt.OpenRecord(CardFormAction.Edit, ID))
                _formSuplDscnt.ShowDialog();
        }


        /// <summary>
        /// Shows the modal item list for the supplier in lookup. It returns without a message if
        /// the application cannot supply the dialog, and shows nothing if SetSupplier or Open
        /// returns false.
        /// </summary>
        public void ShowItemList(recLookup lookup)
        {
            if (_formSuplItem == null)
                _formSuplItem = Global.FormApp.GetSupplierItem();

            if (_formSuplItem == null)
                return;

            
            //set supplier
            if (_formSuplItem.SetSupplier(lookup))
            {
                if (_formSuplItem.Open())
                    _formSuplItem.ShowDialog();
            }


        }


        #endregion

   
        #region "Methods
        /// <summary>
        /// Copies BO.Current and its Purchase row into the controls, then applies the record's
        /// currency culture and the custom field captions.
        /// </summary>
        protected override void InitRecordControl()
        {            

            // When adding from a copy, the copied row still carries the source supplier's ID and
            // Code. Resetting them to 0 and "" makes the copy a new record with an empty code box.
            if (Action == CardFormAction.Add)
                if (BO.Current.ID != 0)
                {
                    BO.Current.ID = 0;
                    BO.Current.Code = "";
                }

            //set value for the supplier
            MELDADEX.POP.BO.boSupplier.borSupplier _dr = this.CBOE;
            
            txtCode.Text = _dr.Code; 
            txtName.Text = _dr.SupplierName; txtPayTerm.Text = _dr.Terms;
            txtAddress1.Text = _dr.Address1; txtAddress2.Text = _dr.Address2;
            txtCity.Text = _dr.City; txtState.Text = _dr.State;
            txtZip.Text = _dr.Zip; txtCountry.Text = _dr.Country;
            txtAccountNumber.Text = _dr.AccountNumber; txtTaxNumber.Text = _dr.TaxNumber;
            cmbCurrency.Value = _dr.CurrencyCode ; txtContactName.Text = _dr.ContactName;
            txtPhoneNumber.Text = _dr.PhoneNumber; txtFaxNumber.Text = _dr.FaxNumber;
            txtEmailAddress.Text = _dr.EmailAddress; txtWebPageAddress.Text = _dr.WebPageAddress;
            txtNotes.Text = _dr.Notes;
            // The combo ends up holding CurrencyID, which matches its ID value member.
            cmbCurrency.Value = _dr.CurrencyID; 
            txtChild1.Text = _dr.CustomText1;
            txtChild2.Text = _dr.CustomText2;
            txtChild3.Text = _dr.CustomText3;
            txtChild4.Text = _dr.CustomText4;
            txtChild5.Text = _dr.CustomText5;

            // Custom numbers are shown as text, so a stored 0 appears as "0" rather than an empty
            // box.
            txtCustomNo1.Text = Convert.ToString(_dr.CustomNumber1);
            txtCustomNo2.Text = Convert.ToString(_dr.CustomNumber2);
            txtCustomNo3.Text = Convert.ToString(_dr.CustomNumber3);
            txtCustomNo4.Text = Convert.ToString(_dr.CustomNumber4);
            txtCustomNo5.Text = Convert.ToString(_dr.CustomNumber5);
            // A null date shows today's date in the editor, but setCheckState below unchecks its
            // button. If the user saves without touching it, setDateTimeValue returns null and the
            // date stays null.
            this.txtCustomDate1.DateTime = _dr.IsCustomDate1Null() ? DateTime.Now : Convert.ToDateTime(_dr.CustomDate1);
            this.txtCustomDate2.DateTime = _dr.IsCustomDate2Null() ? DateTime.Now : Convert.ToDateTime(_dr.CustomDate2);
            this.txtCustomDate3.DateTime = _dr.IsCustomDate3Null() ? DateTime.Now : Convert.ToDateTime(_dr.CustomDate3);
            this.txtCustomDate4.DateTime = _dr.IsCustomDate4Null() ? DateTime.Now : Convert.ToDateTime(_dr.CustomDate4);
            this.txtCustomDate5.DateTime = _dr.IsCustomDate5Null() ? DateTime.Now : Convert.ToDateTime(_dr.CustomDate5);
            setCheckState(this.txtCustomDate1, _dr.IsCustomDate1Null());
            setCheckState(this.txtCustomDate2, _dr.IsCustomDate2Null());
            setCheckState(this.txtCustomDate3, _dr.IsCustomDate3Null());
            setCheckState(this.txtCustomDate4, _dr.IsCustomDate4Null());
            setCheckState(this.txtCustomDate5, _dr.IsCustomDate5Null());
         

            //set puchase value
            MELDADEX.POP.BO.boSupplier.borSupplierPurch _dp = this.CBOE.Purchase;
            
            numMinAmount.Value = _dp.MinOrderValue;
            chkTaxExempt.Checked = _dp.TaxExempt;
            chkInactive.Checked = _dp.Inactive;
           
            // The minimum amount is formatted with the culture of the record's currency, looked up
            // in the shared currency table by CurrencyID.
            this.numMinAmount.FormatProvider = this.BO.BRule.Shared.Currency[_dr.CurrencyID].Culture;
            // The captions are read again for each record shown, which also reapplies each custom
            // editor's enabled state.
            AssignAdditionalLabel();
        }

        /// <summary>
        /// Only affects the Purchase tab. In read-only mode the amount editor becomes ReadOnly and
        /// the two check boxes are disabled.
        /// </summary>
        private void UpdateFieldStatus(bool disable)
        {
            numMinAmount.ReadOnly = disable;
            chkTaxExempt.Enabled = !disable;
            chkInactive.Enabled = !disable;
        }

        /// <summary>
        /// Wired to the amount editor's Enter event in InitializeComponent. It hands the editor to
        /// the shared GridHelper each time it gets focus.
        /// </summary>
        private void numMinAmount_Enter(object sender, EventArgs e)
        {
            MELDADEX.RMSPOP.Forms.GridHelper.ActivateNumEditor(this.numMinAmount);
        }
        #endregion

        private void frmSupplierCard_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Reads the custom caption rows for suppliers and applies each one by its Style value.
        /// Styles 19 to 23 go to the five text fields, 24 to 28 to the number fields and 29 to 33
        /// to the date fields. Rows with any other Style are ignored.
        /// </summary>
        private void AssignAdditionalLabel()
        {
            DataTable dt = new DataTable();
            int Style = 0;
            string strCaption = string.Empty;

            dt = aoSupplier.GetCustomCaption(BO);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Style = Convert.ToInt32(dt.Rows[i]["Style"]);
                strCaption = Convert.ToString(dt.Rows[i]["Caption"]);

                // A row with an empty or null caption clears that label and disables its editor,
                // so the field can't be edited. Slots that have no row at all keep their current
                // label and enabled state.
                bool _isEmpty = string.IsNullOrEmpty(strCaption);

                if (Style == 19)
                {
                    lblCustom1.Text = strCaption;
                    txtChild1.Enabled = !_isEmpty;
                }
                if (Style == 20)
                {
                    lblCustom2.Text = strCaption;
                    txtChild2.Enabled = !_isEmpty;
                }
                if (Style == 21)
                {
                    lblCustom3.Text = strCaption;
                    txtChild3.Enabled = !_isEmpty;
                }
                if (Style == 22)
                {
                    lblCustom4.Text = strCaption;
                    txtChild4.Enabled = !_isEmpty;
                }
                if (Style == 23)
                {
                    lblCustom5.Text = strCaption;
                    txtChild5.Enabled = !_isEmpty;
                }
                if (Style == 24)
                {
                    lblCustomNo1.Text = strCaption;
                    txtCustomNo1.Enabled = !_isEmpty;
                }
                if (Style == 25)
                {
                    lblCustomNo2.Text = strCaption;
                    txtCustomNo2.Enabled = !_isEmpty;
                }
                if (Style == 26)
                {
                    lblCustomNo3.Text = strCaption;
                    txtCustomNo3.Enabled = !_isEmpty;
                }
                if (Style == 27)
                {
                    lblCustomNo4.Text = strCaption;
                    txtCustomNo4.Enabled = !_isEmpty;
                }
                if (Style == 28)
                {
                    lblCustomNo5.Text = strCaption;
                    txtCustomNo5.Enabled = !_isEmpty;
                }
                if (Style == 29)
                {
                    lblCustomDate1.Text = strCaption;
                    txtCustomDate1.Enabled = !_isEmpty;
                }
                if (Style == 30)
                {
                    lblCustomDate2.Text = strCaption;
                    txtCustomDate2.Enabled = !_isEmpty;
                }
                if (Style == 31)
                {
                    lblCustomDate3.Text = strCaption;
                    txtCustomDate3.Enabled = !_isEmpty;
                }
                if (Style == 32)
                {
                    lblCustomDate4.Text = strCaption;
                    txtCustomDate4.Enabled = !_isEmpty;
                }
                if (Style == 33)
                {
                    lblCustomDate5.Text = strCaption;
                    txtCustomDate5.Enabled = !_isEmpty;
                }
            }

        }

        /// <summary>
        /// Clicking a date editor checks its state button, so a clicked date counts as set. The
        /// cast assumes the editor's first left button is a StateEditorButton, and any error is
        /// shown through GlobalRMS.HandleError.
        /// </summary>
        void HandleClick(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _editor = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;

            try
            {
                Infragistics.Win.UltraWinEditors.StateEditorButton button = (Infragistics.Win.UltraWinEditors.StateEditorButton)_editor.ButtonsLeft[0];
                button.Checked = true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            
        }

        /// <summary>
        /// When focus leaves an editor whose Value is null, its state button is unchecked, so
        /// setDateTimeValue later returns null for it.
        /// </summary>
        void HandleLeave(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _editor = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;

            try
            {
                if (_editor.Value == null)
                {
                    Infragistics.Win.UltraWinEditors.StateEditorButton button = (Infragistics.Win.UltraWinEditors.StateEditorButton)_editor.ButtonsLeft[0];
                    button.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

        }

        /// <summary>
        /// Shows the stored null state on the editor's button. A true state (the stored date is
        /// null) unchecks it, and false checks it.
        /// </summary>
        void setCheckState(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dt,bool state)
        {
             Infragistics.Win.UltraWinEditors.StateEditorButton button = (Infragistics.Win.UltraWinEditors.StateEditorButton)dt.ButtonsLeft[0];

             if (state)
                 button.CheckState = System.Windows.Forms.CheckState.Unchecked;
             else
                 button.CheckState = System.Windows.Forms.CheckState.Checked;
        }

       
     

        /// <summary>
        /// Turns the editor into the value to store. A checked button returns its Value as a
        /// DateTime, and any other check state returns null. For example, if the button is
        /// unchecked after HandleLeave, CustomDate2 is saved as null.
        /// </summary>
        System.Nullable<DateTime> setDateTimeValue(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dt)
        {
            Infragistics.Win.UltraWinEditors.StateEditorButton button =
                (Infragistics.Win.UltraWinEditors.StateEditorButton)dt.ButtonsLeft[0];

            if (button.CheckState == System.Windows.Forms.CheckState.Checked)
                return Convert.ToDateTime(dt.Value);
            else
                return null;
        }
    }

   
}
