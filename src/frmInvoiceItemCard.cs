/*
 * A modal card for viewing and editing one item line of an invoice or credit note, bound to a
 * boInvoice business object whose current line is BO.Current.Items.Current. The card is built with
 * the invoice object and the owning order card, loads or creates a line in InitRecord, and copies
 * its fields into the editors in InitRecordControl. Each editor's Validating handler writes the
 * user's value back through the line's setters, reverting the editor and keeping focus when a
 * ValidationException is thrown. Changes made on the business side flow back through
 * BO_ColumnChanged. Navigation, selection and line numbering are delegated to the owning card's
 * "Item" sub-list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Common;
using MELDADEX.POP.BO;

namespace MELDADEX.POP
{
    public class frmInvoiceItemCard : frmBaseCard 
    {
        /// <summary>
        /// Used as the middle part of the window caption and as the caption of the ITEM popup menu.
        /// </summary>
        private const string FORM_CAPTION = "Item";
        private const string LIST_NAME = "Item";

        /// <summary>
        /// Invoice business object shared with the owning card; the line being edited is always
        /// read through its Items.Current, so this form never holds a row of its own.
        /// </summary>
        private boInvoice BO;
        /// <summary>
        /// Owning card that holds the item sub-list; it may be null, and every use checks for that
        /// and then skips navigation, selection, comment refresh and line numbering.
        /// </summary>
        private frmOrderBaseCard _cowner;
        /// <summary>
        /// True from InitForm until the end of the first InitRecord, so only the first new line
        /// takes its number from the owner's list; later new lines use the line shown before.
        /// </summary>
        private bool _firstrec;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC1;
        private UltraComboEditor cmbItemType;
        private Label lblDescription;
        private UltraTextEditor txtComment;
        private Label lblComment;
        private UltraTextEditor txtDescription;
        private UltraComboEditor cmbEntryType;
        private Label lblCode;
        private Label lblEntryType;
        private Label lblLineNumber;
        private UltraNumericEditor numLineNumber;
        private Label lblUOM;
        private UltraNumericEditor numQuantity;
        private Label lblQuantity;
        private UltraComboEditor cmbUOM;
        private Label lblOrderNumber;
        private UltraTextEditor txtOrderNumber;
        private UltraNumericEditor numQtyReceived;
        private Label lblQtyReceived;
        private UltraCurrencyEditor numUnitCost;
        private Label lblUnitCost;
        private Label lblLineDiscount;
        private Label lblExtendedCost;
        private UltraCurrencyEditor numExtendedCost;
        private UltraTextEditor txtCode;
        private UltraNumericEditor numLineDiscount;
        private Label lblItemTax;
        private UltraComboEditor cmbItemTax;
        private Label lblReceiptCode;
        private UltraTextEditor txtReceiptCode;
        private UltraCheckEditor chkBidPrice;
        private Infragistics.Win.UltraWinToolbars.PopupMenuTool tbpItem;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tbbItemOrder;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tbbItemReceipt;
        private IContainer components = null;

        /// <summary>
        /// GetManagerRightKey
        /// </summary>
        protected override string GetManagerRightKey {
            // Credit notes get a different rights key from invoices; any exception while reading
            // the document type, such as when no document is loaded, yields an empty key.
            get { try { return (BO.Current.DocType == InvoiceType.Invoice) ? ManagerRights.InventoryAndPurchase.INV_INVOICE : ManagerRights.InventoryAndPurchase.INV_CR_NOTE; }
                  catch (System.Exception) { return ""; } }
        }

        /// <summary>
        /// Builds only the layout and localized labels; BO, the owner and the ITEM menu are left
        /// unset, so this overload has no record to work on.
        /// </summary>
        public frmInvoiceItemCard()
        {
            InitializeComponent();
            AssignLabel();
            this.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_FORM_CAPTION;
        }

        /// <summary>
        /// Each caption comes from the resource table and has " : " appended, except the bid check
        /// box, whose text sits next to its box.
        /// </summary>
        private void AssignLabel()
        {
            ultraTC.Tabs[0].Text = MELDADEX.APP.Resources.AppResource.LBL_TENDER_TAB_0 + " : ";
            lblEntryType.Text = MELDADEX.APP.Resources.AppResource.SUPPLIER_COLUMN_TYPE + " : ";
            lblCode.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_CODE + " : ";
            lblDescription.Text = MELDADEX.APP.Resources.AppResource.DESCRIPTION_CAPTION + " : ";
            lblComment.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_DETAILS + " : ";
            lblLineNumber.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_LINENO + " : ";
            lblUOM.Text = MELDADEX.APP.Resources.AppResource.SUPPLIERDIS_LBL_UOM + " : ";
            lblQuantity.Text = MELDADEX.APP.Resources.AppResource.ITEMMOVE_LBL_QUANTITY + " : ";
            lblItemTax.Text = MELDADEX.APP.Resources.AppResource.CARD_TAX_CODE + " : ";
            lblQtyReceived.Text = MELDADEX.APP.Resources.AppResource.INVOICE_LBL_QTYDELNI + " : ";
            lblOrderNumber.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_ORDERNUMBER + " : ";
            lblUnitCost.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_UNITCOST + " : ";
            lblLineDiscount.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_LINEDIS + " : ";
            lblExtendedCost.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_EXTCOST + " : ";
            lblReceiptCode.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_ORDERNO + " : ";
            chkBidPrice.Text = MELDADEX.APP.Resources.AppResource.COL_CAP_BID;
        }

        /// <summary>
        /// BO must be assigned before InitializeCard, because that method reads the shared tax
        /// table and subscribes to ColumnChanged on it. The currency and percent masks are applied
        /// afterwards, and AssignLabel runs last so its captions replace the designer's defaults.
        /// </summary>
        public frmInvoiceItemCard(boInvoice bo, frmOrderBaseCard owner)
        {
            InitializeComponent();
            BO = bo;
            _cowner = owner;
            InitializeCard();
            // EDITORS
            string mask = MELDADEX.APP.Forms.FormHelper.GetCurrencyMask(0, true);
            numUnitCost.MaskInput = mask;
            numExtendedCost.MaskInput = mask;
            numLineDiscount.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask();
            AssignLabel();
        }

        /// <summary>
        /// Adds an ITEM popup holding Order and Receipt buttons to the ribbon and hides the save,
        /// data, function and view groups; InitRecordMenu later shows the save group again for new
        /// lines. The keys "ITEMORD" and "ITEMRCP" must match the cases in ToolbarClicked, and each
        /// button is added to _toolBar.Tools before the popup refers to it by key.
        /// </summary>
        private void InitializeCard()
        {
            // TOOLBAR MENU
            MenuManager.CreateOrderToolBarMenu(_toolBar);
            // Item
            tbpItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ITEM");
            tbpItem.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            tbpItem.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.item_1_48;
            tbpItem.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.item_1_24;
            tbpItem.SharedProps.Caption = FORM_CAPTION;
            _toolBar.Tools.Add(tbpItem);
            _toolBar.Tools["ITEM"].InstanceProps.IsFirstInGroup = true;
            tbbItemOrder = new Infragistics.Win.UltraWinToolbars.ButtonTool("ITEMORD");
            tbbItemOrder.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.LBL_ORDER;
            _toolBar.Tools.Add(tbbItemOrder);
            tbpItem.Tools.AddTool("ITEMORD");
            tbbItemReceipt = new Infragistics.Win.UltraWinToolbars.ButtonTool("ITEMRCP");
            tbbItemReceipt.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.LBL_RECEIPT;
            _toolBar.Tools.Add(tbbItemReceipt);
            tbpItem.Tools.AddTool("ITEMRCP");
            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["VIEW"].Visible = false;
            // ENTRYTYPE
            cmbEntryType.Items.Add((int)OrderEntryType.ItemEntry,
                MELDADEX.RMSPOP.Forms.FormHelper.GetOptionText(Global.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION"], (int)OrderEntryType.ItemEntry));
            // ITEMTYPE
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(cmbItemType.Items, ((SessionRMS)Global.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION"]);
            // ITEMTAX
            cmbItemTax.Items.Clear();
            // Each tax code is added as both value and display text, which lets
            // cmbItemTax_Validating compare the combo's Text directly with ItemTaxCode.
            foreach (MELDADEX.POP.BO.horItemTax tempItemTax in BO.BRule.Shared.ItemTax)
                cmbItemTax.Items.Add(tempItemTax.Code);
            // BUTTON
            txtCode.ImageList = Global.FormRes.IconList;
            // Points the lookup button at the first image of the shared icon list; UpdateFieldType
            // decides whether it is shown.
            txtCode.ButtonsRight["FL"].Appearance.Image = 0;
            // EVENTS
            BO.ColumnChanged +=new MELDADEX.RMSPOP.Common.ColumnChangeEventHandler(BO_ColumnChanged);
        }

        /// <summary>
        /// Releases the designer container and then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTPG2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoiceItemCard));
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTPC1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkBidPrice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblReceiptCode = new System.Windows.Forms.Label();
            this.txtReceiptCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblItemTax = new System.Windows.Forms.Label();
            this.cmbItemTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.numLineDiscount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblUOM = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblExtendedCost = new System.Windows.Forms.Label();
            this.numExtendedCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numUnitCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblLineDiscount = new System.Windows.Forms.Label();
            this.lblUnitCost = new System.Windows.Forms.Label();
            this.txtComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblComment = new System.Windows.Forms.Label();
            this.numQtyReceived = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblQtyReceived = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.cmbUOM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.txtOrderNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.lblLineNumber = new System.Windows.Forms.Label();
            this.numLineNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTPC1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBidPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExtendedCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnitCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyReceived)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTPC1
            // 
            this.ultraTPC1.Controls.Add(this.chkBidPrice);
            this.ultraTPC1.Controls.Add(this.lblReceiptCode);
            this.ultraTPC1.Controls.Add(this.txtReceiptCode);
            this.ultraTPC1.Controls.Add(this.lblItemTax);
            this.ultraTPC1.Controls.Add(this.cmbItemTax);
            this.ultraTPC1.Controls.Add(this.numLineDiscount);
            this.ultraTPC1.Controls.Add(this.txtCode);
            this.ultraTPC1.Controls.Add(this.cmbItemType);
            this.ultraTPC1.Controls.Add(this.lblUOM);
            this.ultraTPC1.Controls.Add(this.lblDescription);
            this.ultraTPC1.Controls.Add(this.lblExtendedCost);
            this.ultraTPC1.Controls.Add(this.numExtendedCost);
            this.ultraTPC1.Controls.Add(this.numUnitCost);
            this.ultraTPC1.Controls.Add(this.lblLineDiscount);
            this.ultraTPC1.Controls.Add(this.lblUnitCost);
            this.ultraTPC1.Controls.Add(this.txtComment);
            this.ultraTPC1.Controls.Add(this.lblComment);
            this.ultraTPC1.Controls.Add(this.numQtyReceived);
            this.ultraTPC1.Controls.Add(this.numQuantity);
            this.ultraTPC1.Controls.Add(this.lblQtyReceived);
            this.ultraTPC1.Controls.Add(this.lblQuantity);
            this.ultraTPC1.Controls.Add(this.cmbUOM);
            this.ultraTPC1.Controls.Add(this.txtDescription);
            this.ultraTPC1.Controls.Add(this.lblOrderNumber);
            this.ultraTPC1.Controls.Add(this.txtOrderNumber);
            this.ultraTPC1.Controls.Add(this.cmbEntryType);
            this.ultraTPC1.Controls.Add(this.lblCode);
            this.ultraTPC1.Controls.Add(this.lblEntryType);
            this.ultraTPC1.Controls.Add(this.lblLineNumber);
            this.ultraTPC1.Controls.Add(this.numLineNumber);
            this.ultraTPC1.Location = new System.Drawing.Point(1, 20);
            this.ultraTPC1.Name = "ultraTPC1";
            this.ultraTPC1.Size = new System.Drawing.Size(516, 288);
            // 
            // chkBidPrice
            // 
            this.chkBidPrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBidPrice.Location = new System.Drawing.Point(462, 189);
            this.chkBidPrice.Name = "chkBidPrice";
            this.chkBidPrice.Size = new System.Drawing.Size(46, 20);
            this.chkBidPrice.TabIndex = 12;
            this.chkBidPrice.Text = "BID";
            this.chkBidPrice.Validating += new System.ComponentModel.CancelEventHandler(this.chkBidPrice_Validating);
            // 
            // lblReceiptCode
            // 
            this.lblReceiptCode.Location = new System.Drawing.Point(248, 266);
            this.lblReceiptCode.Name = "lblReceiptCode";
            this.lblReceiptCode.Size = new System.Drawing.Size(100, 16);
            this.lblReceiptCode.TabIndex = 28;
            this.lblReceiptCode.Text = "Order/Del. No.:";
            // 
            // txtReceiptCode
            // 
            this.txtReceiptCode.Location = new System.Drawing.Point(356, 264);
            this.txtReceiptCode.MaxLength = 25;
            this.txtReceiptCode.Name = "txtReceiptCode";
            this.txtReceiptCode.ReadOnly = true;
            this.txtReceiptCode.Size = new System.Drawing.Size(152, 21);
            this.txtReceiptCode.TabIndex = 15;
            this.txtReceiptCode.TabStop = false;
            // 
            // lblItemTax
            // 
            this.lblItemTax.Location = new System.Drawing.Point(8, 238);
            this.lblItemTax.Name = "lblItemTax";
            this.lblItemTax.Size = new System.Drawing.Size(100, 16);
            this.lblItemTax.TabIndex = 17;
            this.lblItemTax.Text = "Tax Code:";
            // 
            // cmbItemTax
            // 
            this.cmbItemTax.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbItemTax.Location = new System.Drawing.Point(116, 236);
            this.cmbItemTax.Name = "cmbItemTax";
            this.cmbItemTax.Nullable = false;
            this.cmbItemTax.Size = new System.Drawing.Size(100, 21);
            this.cmbItemTax.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbItemTax.TabIndex = 8;
            this.cmbItemTax.AfterCloseUp += new System.EventHandler(this.cmbItemTax_AfterCloseUp);
            this.cmbItemTax.Validating += new System.ComponentModel.CancelEventHandler(this.cmbItemTax_Validating);
            // 
            // numLineDiscount
            // 
            this.numLineDiscount.FormatString = "";
            this.numLineDiscount.Location = new System.Drawing.Point(356, 212);
            this.numLineDiscount.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numLineDiscount.MaxValue = 100;
            this.numLineDiscount.MinValue = 0;
            this.numLineDiscount.Name = "numLineDiscount";
            this.numLineDiscount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numLineDiscount.Size = new System.Drawing.Size(100, 21);
            this.numLineDiscount.TabIndex = 13;
            this.numLineDiscount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numLineDiscount.Enter += new System.EventHandler(this.numLineDiscount_Enter);
            this.numLineDiscount.Validating += new System.ComponentModel.CancelEventHandler(this.numLineDiscount_Validating);
            // 
            // txtCode
            // 
            this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            appearance3.Image = 0;
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "FL";
            this.txtCode.ButtonsRight.Add(editorButton1);
            this.txtCode.Location = new System.Drawing.Point(116, 36);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(202, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCode_EditorButtonClick);
            // 
            // cmbItemType
            // 
            this.cmbItemType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbItemType.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.cmbItemType.DropDownListWidth = -1;
            this.cmbItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbItemType.Location = new System.Drawing.Point(335, 36);
            this.cmbItemType.Name = "cmbItemType";
            this.cmbItemType.ReadOnly = true;
            this.cmbItemType.Size = new System.Drawing.Size(122, 21);
            this.cmbItemType.TabIndex = 2;
            this.cmbItemType.TabStop = false;
            // 
            // lblUOM
            // 
            this.lblUOM.Location = new System.Drawing.Point(8, 190);
            this.lblUOM.Name = "lblUOM";
            this.lblUOM.Size = new System.Drawing.Size(100, 16);
            this.lblUOM.TabIndex = 13;
            this.lblUOM.Text = "UOM:";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 68);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 16);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "Description:";
            // 
            // lblExtendedCost
            // 
            this.lblExtendedCost.Location = new System.Drawing.Point(248, 238);
            this.lblExtendedCost.Name = "lblExtendedCost";
            this.lblExtendedCost.Size = new System.Drawing.Size(100, 16);
            this.lblExtendedCost.TabIndex = 26;
            this.lblExtendedCost.Text = "Extended Cost:";
            // 
            // numExtendedCost
            // 
            this.numExtendedCost.Location = new System.Drawing.Point(356, 236);
            this.numExtendedCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numExtendedCost.Name = "numExtendedCost";
            this.numExtendedCost.PromptChar = ' ';
            this.numExtendedCost.ReadOnly = true;
            this.numExtendedCost.Size = new System.Drawing.Size(100, 21);
            this.numExtendedCost.TabIndex = 14;
            this.numExtendedCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numExtendedCost.TabStop = false;
            // 
            // numUnitCost
            // 
            this.numUnitCost.Location = new System.Drawing.Point(356, 188);
            this.numUnitCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numUnitCost.Name = "numUnitCost";
            this.numUnitCost.Size = new System.Drawing.Size(100, 21);
            this.numUnitCost.TabIndex = 11;
            this.numUnitCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numUnitCost.Enter += new System.EventHandler(this.numUnitCost_Enter);
            this.numUnitCost.Validating += new System.ComponentModel.CancelEventHandler(this.numUnitCost_Validating);
            // 
            // lblLineDiscount
            // 
            this.lblLineDiscount.Location = new System.Drawing.Point(248, 214);
            this.lblLineDiscount.Name = "lblLineDiscount";
            this.lblLineDiscount.Size = new System.Drawing.Size(100, 16);
            this.lblLineDiscount.TabIndex = 24;
            this.lblLineDiscount.Text = "Line Discount:";
            // 
            // lblUnitCost
            // 
            this.lblUnitCost.Location = new System.Drawing.Point(248, 190);
            this.lblUnitCost.Name = "lblUnitCost";
            this.lblUnitCost.Size = new System.Drawing.Size(100, 16);
            this.lblUnitCost.TabIndex = 21;
            this.lblUnitCost.Text = "Unit Cost:";
            this.lblUnitCost.Click += new System.EventHandler(this.lblUnitCost_Click);
            // 
            // txtComment
            // 
            this.txtComment.AcceptsReturn = true;
            this.txtComment.Location = new System.Drawing.Point(116, 88);
            this.txtComment.MaxLength = 255;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(392, 64);
            this.txtComment.TabIndex = 4;
            this.txtComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtComment_Validating);
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(8, 92);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(100, 16);
            this.lblComment.TabIndex = 7;
            this.lblComment.Text = "Details:";
            // 
            // numQtyReceived
            // 
            this.numQtyReceived.Location = new System.Drawing.Point(116, 264);
            this.numQtyReceived.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numQtyReceived.Name = "numQtyReceived";
            this.numQtyReceived.PromptChar = ' ';
            this.numQtyReceived.ReadOnly = true;
            this.numQtyReceived.Size = new System.Drawing.Size(100, 21);
            this.numQtyReceived.TabIndex = 9;
            this.numQtyReceived.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numQtyReceived.TabStop = false;
            // 
            // numQuantity
            // 
            this.numQuantity.Location = new System.Drawing.Point(116, 212);
            this.numQuantity.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numQuantity.MinValue = 0;
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(100, 21);
            this.numQuantity.TabIndex = 7;
            this.numQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numQuantity.Enter += new System.EventHandler(this.numQuantity_Enter);
            this.numQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.numQuantity_Validating);
            // 
            // lblQtyReceived
            // 
            this.lblQtyReceived.Location = new System.Drawing.Point(8, 266);
            this.lblQtyReceived.Name = "lblQtyReceived";
            this.lblQtyReceived.Size = new System.Drawing.Size(100, 16);
            this.lblQtyReceived.TabIndex = 19;
            this.lblQtyReceived.Text = "Qty.  Del. NI:";
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(8, 214);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(100, 16);
            this.lblQuantity.TabIndex = 15;
            this.lblQuantity.Text = "Quantity:";
            // 
            // cmbUOM
            // 
            this.cmbUOM.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbUOM.Location = new System.Drawing.Point(116, 188);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Nullable = false;
            this.cmbUOM.ReadOnly = true;
            this.cmbUOM.Size = new System.Drawing.Size(100, 21);
            this.cmbUOM.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbUOM.TabIndex = 6;
            this.cmbUOM.TabStop = false;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(116, 64);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(392, 21);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.TextFieldValidating);
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.Location = new System.Drawing.Point(248, 162);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(100, 16);
            this.lblOrderNumber.TabIndex = 11;
            this.lblOrderNumber.Text = "Order Number:";
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Location = new System.Drawing.Point(356, 160);
            this.txtOrderNumber.MaxLength = 25;
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Size = new System.Drawing.Size(152, 21);
            this.txtOrderNumber.TabIndex = 10;
            this.txtOrderNumber.Validating += new System.ComponentModel.CancelEventHandler(this.TextFieldValidating);
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbEntryType.Location = new System.Drawing.Point(116, 8);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.ReadOnly = true;
            this.cmbEntryType.Size = new System.Drawing.Size(104, 21);
            this.cmbEntryType.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(8, 38);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 16);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Code:";
            // 
            // lblEntryType
            // 
            this.lblEntryType.Location = new System.Drawing.Point(8, 10);
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Size = new System.Drawing.Size(100, 16);
            this.lblEntryType.TabIndex = 0;
            this.lblEntryType.Text = "Type:";
            // 
            // lblLineNumber
            // 
            this.lblLineNumber.Location = new System.Drawing.Point(8, 162);
            this.lblLineNumber.Name = "lblLineNumber";
            this.lblLineNumber.Size = new System.Drawing.Size(100, 16);
            this.lblLineNumber.TabIndex = 9;
            this.lblLineNumber.Text = "Line Number:";
            // 
            // numLineNumber
            // 
            this.numLineNumber.FormatString = "#;;#";
            this.numLineNumber.Location = new System.Drawing.Point(116, 160);
            this.numLineNumber.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numLineNumber.MinValue = 0;
            this.numLineNumber.Name = "numLineNumber";
            this.numLineNumber.Size = new System.Drawing.Size(100, 21);
            this.numLineNumber.TabIndex = 5;
            this.numLineNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numLineNumber.Enter += new System.EventHandler(this.numLineNumber_Enter);
            this.numLineNumber.Validating += new System.ComponentModel.CancelEventHandler(this.numLineNumber_Validating);
            // 
            // ultraTC
            // 
            this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTC.Controls.Add(this.ultraTPC1);
            this.ultraTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTC.Location = new System.Drawing.Point(8, 151);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(518, 309);
            this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2010;
            this.ultraTC.TabIndex = 0;
            ultraTPG2.Key = "GN";
            ultraTPG2.TabPage = this.ultraTPC1;
            ultraTPG2.Text = "General";
            this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTPG2});
            this.ultraTC.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(516, 288);
            // 
            // frmInvoiceItemCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(534, 468);
            this.Controls.Add(this.ultraTC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(524, 468);
            this.Name = "frmInvoiceItemCard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Invoice Item Card";
            this.Load += new System.EventHandler(this.frmInvoiceItemCard_Load);
            this.Controls.SetChildIndex(this.ultraTC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTPC1.ResumeLayout(false);
            this.ultraTPC1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBidPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExtendedCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnitCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyReceived)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Methods

        /// <summary>
        /// Zero when no line is current, so callers such as SelectParent receive 0 rather than an
        /// exception.
        /// </summary>
        public override int RecordID
        {
            get { return BO.Current.Items.Current != null ? BO.Current.Items.Current.ID : 0; }
        }

        /// <summary>
        /// Shorthand for the current invoice line that every handler reads and writes; it is null
        /// until InitRecord has loaded or created a line.
        /// </summary>
        public boInvoice.borInvoiceItemEntry CBOE
        {
            get { return BO.Current.Items.Current; }
        }

        /// <summary>
        /// Runs once per opening: it hides Refresh, arms _firstrec for the first numbering, and
        /// makes the free-text fields follow the read-only flag. The numeric and combo editors are
        /// handled per record in UpdateFieldItem instead.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            // TOOLBAR
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            // VALUES
            _firstrec = true;
            // READ ONLY
            txtDescription.ReadOnly = readOnly;
            txtComment.ReadOnly = readOnly;
            numLineNumber.ReadOnly = readOnly;
            txtOrderNumber.ReadOnly = readOnly;
            // FIELD
            UpdateFieldCurrency();
            return true;
        }

        /// <summary>
        /// Creates or loads the line, then refreshes toolbar, limits, controls and caption in that
        /// order. A false result from Init or Load, or a missing document, returns false before any
        /// control is touched.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (BO == null || BO.Current == null)
                return false;
            bool result = false;
            // INIT-LOAD
            switch (action)
            {
                case CardFormAction.New: 
                    // The line number passed in comes from NextLineNumber, which reads _firstrec
                    // before this method clears it at the end.
                    result = BO.Current.Items.Init(NextLineNumber());
                    break;
                case CardFormAction.Edit: case CardFormAction.Read:
                    result = BO.Current.Items.Load(ID); 
                    break;
                default:
                    break;
            }
            // On failure the previous record's controls and caption stay as they were, and callers
            // such as the NEW button then close the card.
            if (!result)
                return false;
            // INIT RECORD
            base.InitRecord(action, RecordID);
            // The menu and the caption read the Action property rather than the action parameter,
            // so they run after base.InitRecord.
            InitRecordMenu();
            // MIN/MAX QUANTITY
            if (BO.Current.DocType == InvoiceType.CreditNote)
            {
                // Credit note quantities are held at zero or below, e.g. a return of 3 units is
                // entered as -3; invoice quantities range from 0 up to int.MaxValue.
                numQuantity.MaxValue = 0;
                numQuantity.MinValue = -int.MaxValue;
            }
            else
            {
                numQuantity.MaxValue = int.MaxValue;
                numQuantity.MinValue = 0;
            }
            // CONTROL
            InitRecordControl();
            // CAPTION
            bool newrec = Action == CardFormAction.New;
            this.Text = string.Format("{0} {1} - {2}",
                Global.Session.TextOpt["invoice_doctype", (int)BO.Current.DocType],
                FORM_CAPTION,
                newrec ? ((SessionRMS)BO.BRule.Session).TextRms["TXT_NEW"] : CBOE.EntryCode);
            // FOCUS
            if (newrec)
                ActiveControl = txtCode;
            // Cleared here so that any later NEW press numbers from the line currently shown
            // instead of asking the owner again.
            _firstrec = false;
            return true;
        }

        /// <summary>
        /// Returns true only when the line's Save succeeds. SelectParent runs whenever Save returns
        /// without throwing, so the owner's list moves to the saved line's ID. A CancellException
        /// is swallowed and gives false; a ValidationException is shown to the user and also gives
        /// false.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool result = false;
            try
            {
                result = BO.Current.Items.Save();
                SelectParent(RecordID);
            }
            catch (CancellException)
            { }
            catch (ValidationException ex)
            { GlobalRMS.HandleValidation(ex.Message); }
            return result;
        }

        #endregion

        #region Event

        /// <summary>
        /// Keeps the editors in step with values the business object changes itself, for instance
        /// the extended cost after a quantity or cost change. Events are ignored while the form is
        /// hidden or when they concern another table.
        /// </summary>
        private void BO_ColumnChanged(object sender, boColumnChangeEventArgs e)
        {
            if (!this.Visible)
                return;
            // The table name check matters because the same boInvoice raises events for other
            // tables as well as for the item lines.
            if (!(CBOE != null && e.Table != null) || !e.Table.Equals(CBOE.TableName))
                return;
            // Only the columns listed below are pushed to the screen; others, such as the comment,
            // line number, UOM or received quantity, are refreshed only by InitRecordControl.
            switch (e.Column)
            {
                // The column is named ExtAmount in the data, while the line exposes it as
                // ExtendedCost.
                case "ExtAmount":
                    numExtendedCost.Value = CBOE.ExtendedCost;
                    break;
                case "EntryType":
                    cmbEntryType.Value = (int)CBOE.EntryType;
                    break;
                case "EntryCode":
                    txtCode.Text = CBOE.EntryCode;
                    break;
                case "ItemType":
                    cmbItemType.Value = (int)CBOE.ItemType;
                    break;
                case "Description":
                    txtDescription.Text = CBOE.Description;
                    break;
                case "OrderNumber":
                    txtOrderNumber.Text = CBOE.OrderNumber;
                    break;
                case "Quantity":
                    numQuantity.Value = CBOE.Quantity;
                    break;
                case "UnitCost":
                    numUnitCost.Value = CBOE.UnitCost;
                    break;
                case "LineDiscRate":
                    numLineDiscount.Value = CBOE.LineDiscRate;
                    break;
                case "ItemTaxCode":
                    cmbItemTax.Value = CBOE.ItemTaxCode;
                    break;
                case "BIDPrice":
                    chkBidPrice.Checked = CBOE.BIDPrice;
                    break;
            }
        }

        /// <summary>
        /// Shows the business object's confirmation as a message box only when its number starts
        /// with "IE", and passes the chosen button back through e.Result.
        /// </summary>
        private void BO_ConfirmAction(object sender, boConfirmActionEventArgs e)
        {
            if (e.Number.Substring(0, 2).Equals("IE"))
                e.Result = MessageBox.Show(e.Message, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, e.Buttons, e.Icon, e.DefaultButton);
        }

        /// <summary>
        /// Every navigation button first calls Validate, so the pending edit in the focused editor
        /// is written through its Validating handler; if that handler cancels, the card stays on
        /// the current line.
        /// </summary>
        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "NEW":
                    // A failed New sets DialogResult to Abort, which closes the modal card.
                    if (Validate())
                        if (!InitRecord(CardFormAction.New, 0))
                            DialogResult = DialogResult.Abort;
                    break;
                case "FIRST":
                    if (Validate())
                        NavigateParent((int)NavigateType.First);
                    break;
                case "PREV":
                    if (Validate())
                        NavigateParent((int)NavigateType.Previous);
                    break;
                case "NEXT":
                    if (Validate())
                        NavigateParent((int)NavigateType.Next);
                    break;
                case "LAST":
                    if (Validate())
                        NavigateParent((int)NavigateType.Last);
                    break;
                // Index 0 opens the order the line came from and index 1 opens the receipt (see
                // ShowDocument).
                case "ITEMORD":
                    ShowDocument(0);
                    break;
                case "ITEMRCP":
                    ShowDocument(1);
                    break;
                // Save, copy and any other keys go to the base card.
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }

        #endregion

        #region Record

        /// <summary>
        /// Copies every field of the current line into its editor, including the read-only delivery
        /// fields, and then sets the lookup button and the editability of the pricing fields from
        /// the entry type. It needs CBOE to be non-null, which InitRecord ensures before calling
        /// it.
        /// </summary>
        protected override void InitRecordControl()
        {
            boInvoice.borInvoiceItemEntry item = CBOE;
            //
            cmbEntryType.Value = (int)item.EntryType;
            txtCode.Text = item.EntryCode;
            cmbItemType.Value = (int)item.ItemType;
            txtDescription.Text = item.Description;
            txtComment.Text = item.Comment;
            numLineNumber.Value = item.LineNumber;
            txtOrderNumber.Text = item.OrderNumber;
            numQuantity.Value = item.Quantity;
            cmbUOM.Value = item.UOMCode;
            numUnitCost.Value = item.UnitCost;
            numLineDiscount.Value = item.LineDiscRate;
            numExtendedCost.Value = item.ExtendedCost;
            cmbItemTax.Value = item.ItemTaxCode;
            chkBidPrice.Checked = item.BIDPrice;
            // DELIVER
            numQtyReceived.Value = item.QtyRecNotInv;
            txtReceiptCode.Text = item.ReceiptNumberCode;
            // FIELD
            UpdateFieldType();
            UpdateFieldItem();
        }

        /// <summary>
        /// Read and Edit hide saving and show first/previous/next/last; NEW is offered only in Edit
        /// mode, and the data-options group follows the visibility of NEW. A new line shows the
        /// save tools and hides navigation. _noCommit is set to true only in Edit mode.
        /// </summary>
        private void InitRecordMenu()
        {
            if (Action == CardFormAction.Read || Action == CardFormAction.Edit)
            {
                _toolBar.Tools["SAVE1"].SharedProps.Visible = false;
                _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
                _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
                _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = false;
                _toolBar.Tools["COPY"].SharedProps.Visible = false;
                _toolBar.Tools["NEW"].SharedProps.Visible = Action == CardFormAction.Edit;
                _toolBar.Tools["FIRST"].SharedProps.Visible = true;
                _toolBar.Tools["PREV"].SharedProps.Visible = true;
                _toolBar.Tools["NEXT"].SharedProps.Visible = true;
                _toolBar.Tools["LAST"].SharedProps.Visible = true;
                _noCommit = Action == CardFormAction.Edit;
            }
            else // CardFormAction.New
            {
                _toolBar.Tools["SAVE1"].SharedProps.Visible = true;
                _toolBar.Tools["SAVE2"].SharedProps.Visible = true;
                _toolBar.Tools["SAVE3"].SharedProps.Visible = true;
                _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = true;
                _toolBar.Tools["COPY"].SharedProps.Visible = false;
                _toolBar.Tools["NEW"].SharedProps.Visible = false;
                _toolBar.Tools["FIRST"].SharedProps.Visible = false;
                _toolBar.Tools["PREV"].SharedProps.Visible = false;
                _toolBar.Tools["NEXT"].SharedProps.Visible = false;
                _toolBar.Tools["LAST"].SharedProps.Visible = false;
                _noCommit = false;
            }
            //
            tbpItem.SharedProps.Visible = CBOE.EntryType == OrderEntryType.ItemEntry;
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = _toolBar.Tools["NEW"].SharedProps.Visible;
        }

        private void UpdateFieldCurrency()
        {
            MELDADEX.POP.BO.horCurrency cur = null;
            if (cur != null)
            {
                numUnitCost.FormatProvider = cur.Culture;
                numExtendedCost.FormatProvider = cur.Culture;
            }
            else
            {
                numUnitCost.FormatProvider = null;
                numExtendedCost.FormatProvider = null;
            }
        }

        /// <summary>
        /// The lookup button is hidden for free-text lines; for other lines it is shown, though
        /// txtCode_EditorButtonClick opens a card only for item entries.
        /// </summary>
        private void UpdateFieldType()
        {
            txtCode.ButtonsRight["FL"].Visible = BO.Current.Items.Current.EntryType != OrderEntryType.FreeText;
        }

        /// <summary>
        /// Pricing fields are editable only when the line is an item entry and the form itself is
        /// not read-only. Quantities are whole numbers, except for percent-of-sales items, which
        /// take decimals in both the quantity and the received quantity.
        /// </summary>
        private void UpdateFieldItem()
        {
            boInvoice.borInvoiceItemEntry item = CBOE;
            //
            bool readOnly = !item.IsItemEntry || ReadOnly;
            Infragistics.Win.UltraWinEditors.NumericType qtyType = (item.Item != null &&
                item.Item.ItemType == ItemType.PercentSales) ?
                Infragistics.Win.UltraWinEditors.NumericType.Double : Infragistics.Win.UltraWinEditors.NumericType.Integer;
            //
            cmbItemType.Visible = item.IsItemEntry;
            numQuantity.ReadOnly = readOnly;
            numQuantity.NumericType = qtyType;
            numQtyReceived.NumericType = qtyType;
            numUnitCost.ReadOnly = readOnly;
            numLineDiscount.ReadOnly = readOnly;
            cmbItemTax.ReadOnly = readOnly;
            chkBidPrice.Enabled = !readOnly;
        }

        /// <summary>
        /// The line carries the IDs of its source order and receipt; any value other than 0 opens
        /// the receipt.
        /// </summary>
        private void ShowDocument(int type)
        {
            if (type == 0)
                Global.FormCard.Order(CBOE.OrderID);
            else
                Global.FormCard.Receipt(CBOE.ReceiptID);
        }

        /// <summary>
        /// Asks the owner for the ID of the neighbouring line and reloads this card in the current
        /// mode; an ID of 0 from the owner leaves the card where it is.
        /// </summary>
        private void NavigateParent(int action)
        {
            if (_cowner == null)
                return;
            //
            int id = _cowner.SubListNavigate("Item", action);
            if (id != 0)
                InitRecord(Action, id);
        }

        /// <summary>
        /// Highlights the line with the given ID in the owner's "Item" list.
        /// </summary>
        private void SelectParent(int ID)
        {
            if (_cowner == null)
                return;
            _cowner.SubListSelect("Item", ID);
        }

        private int NextLineNumber()
        {
            int lineNo = 0;
            if (_firstrec)
            {
                if (_cowner != null)
                    lineNo = _cowner.SubListLineNumber("Item");
            }
            else
            {
                if (CBOE != null)
                    lineNo = CBOE.LineNumber;
            }
            return lineNo;
        }

        #endregion

        #region Field event

        /// <summary>
        /// Opens the item card of the line's item; any other entry type does nothing, and errors
        /// are reported instead of being raised.
        /// </summary>
        private void txtCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                if (e.Button.Key != "FL")
                    return;
                OrderEntryType entryType = CBOE.EntryType;
                if (entryType == OrderEntryType.ItemEntry)
                    Global.FormCard.Item(CBOE.EntryID);
            }
            catch (Exception ex)
            { GlobalRMS.HandleError(this, ex); }
        }

        private void numLineNumber_Enter(object sender, System.EventArgs e)
        {
            GridHelper.ActivateNumEditor(numLineNumber);
        }

        /// <summary>
        /// Writes the typed line number to the line only when it differs, so unchanged values do
        /// not trigger the business rules. An empty editor converts to 0. If a rule rejects the
        /// value, the editor shows the stored number again and keeps focus.
        /// </summary>
        private void numLineNumber_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || numLineNumber.ReadOnly)
                return;
            bool valid = false;
            try
            {
                int _newval = Convert.ToInt32(numLineNumber.Value);
                if (!CBOE.LineNumber.Equals(_newval))
                    CBOE.LineNumber = _newval;
                valid = true;
            }
            catch (ValidationException ex)
            { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex)
            { GlobalRMS.HandleError(this, ex); }
            if (!valid)
            {
                numLineNumber.Value = CBOE.LineNumber;
                e.Cancel = true;
            }
        }

        private void numQuantity_Enter(object sender, System.EventArgs e)
        {
            GridHelper.ActivateNumEditor(numQuantity);
        }

        /// <summary>
        /// Quantity goes through SetQuantity rather than a plain property, so the business side can
        /// react, for example by recalculating the extended cost, which returns through
        /// BO_ColumnChanged. On failure the stored quantity is put back and focus stays.
        /// </summary>
        private void numQuantity_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || numQuantity.ReadOnly)
                return;
            bool valid = false;
            try
            {
                double _newval = Convert.ToDouble(numQuantity.Value);
                if (!CBOE.Quantity.Equals(_newval))
                    CBOE.SetQuantity(_newval);
                valid = true;
            }
            catch (ValidationException ex)
            { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex)
            { GlobalRMS.HandleError(this, ex); }
            if (!valid)
            {
                numQuantity.Value = CBOE.Quantity;
                e.Cancel = true;
            }
        }

        private void numUnitCost_Enter(object sender, System.EventArgs e)
        {
            GridHelper.ActivateNumEditor(numUnitCost);
        }

        /// <summary>
        /// Same pattern as the quantity, converting to decimal for currency; a rejected cost
        /// restores the stored unit cost and keeps focus in the editor.
        /// </summary>
        private void numUnitCost_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || numUnitCost.ReadOnly)
                return;
            bool valid = false;
            try
            {
                decimal _newval = Convert.ToDecimal(numUnitCost.Value);
                if (!CBOE.UnitCost.Equals(_newval))
                    CBOE.SetUnitCost(_newval);
                valid = true;
            }
            catch (ValidationException ex)
            { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex)
            { GlobalRMS.HandleError(this, ex); }
            if (!valid)
            {
                numUnitCost.Value = CBOE.UnitCost;
                e.Cancel = true;
            }
        }

        private void numLineDiscount_Enter(object sender, System.EventArgs e)
        {
            GridHelper.ActivateNumEditor(numLineDiscount);
        }

        /// <summary>
        /// The rate is bounded to 0..100 by the editor itself; a value that the business rules
        /// refuse is reverted and focus stays.
        /// </summary>
        private void numLineDiscount_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || numLineDiscount.ReadOnly)
                return;
            bool valid = false;
            try
            {
                double _newval = Convert.ToDouble(numLineDiscount.Value);
                if (!CBOE.LineDiscRate.Equals(_newval))
                    CBOE.SetLineDiscRate(_newval);
                valid = true;
            }
            catch (ValidationException ex)
            { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex)
            { GlobalRMS.HandleError(this, ex); }
            if (!valid)
            {
                numLineDiscount.Value = CBOE.LineDiscRate;
                e.Cancel = true;
            }
        }

        private void cmbItemTax_AfterCloseUp(object sender, EventArgs e)
        {
            lblItemTax.Focus();
        }

        /// <summary>
        /// changed records the outcome: 0 means the setter threw, 1 means a new code was stored, 2
        /// means the text already matched. Only 0 cancels; both 0 and 1 reload the combo from the
        /// line, so after a change it shows the code as stored rather than as typed. For example,
        /// typing an already stored code gives 2 and leaves the combo untouched.
        /// </summary>
        private void cmbItemTax_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || cmbItemTax.ReadOnly)
                return;
            int changed = 0;
            try
            {
                string _newval = cmbItemTax.Text;
                if (!CBOE.ItemTaxCode.Equals(_newval))
                {
                    CBOE.SetItemTaxCode(_newval);
                    changed = 1;
                }
                else
                    changed = 2;
            }
            catch (ValidationException ex)
            { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex)
            { GlobalRMS.HandleError(this, ex); }
            if (changed == 0)
                e.Cancel = true;
            if (changed < 2)
                cmbItemTax.Value = CBOE.ItemTaxCode;
        }

        /// <summary>
        /// After a comment change the owner's SubListExtText is called for the "Item" list. A
        /// rejected comment restores the stored text and keeps focus.
        /// </summary>
        private void txtComment_Validating(object sender, CancelEventArgs e)
        {
            if (ReadOnly || txtComment.ReadOnly)
                return;
            bool valid = false;
            try
            {
                string _newval = txtComment.Text;
                if (!CBOE.Comment.Equals(_newval))
                {
                    CBOE.Comment = _newval;
                    if (_cowner != null)
                        _cowner.SubListExtText("Item");
                }
                valid = true;
            }
            catch (ValidationException ex)
            { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex)
            { GlobalRMS.HandleError(this, ex); }
            if (!valid)
            {
                txtComment.Text = CBOE.Comment;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shared by the description and order-number boxes and dispatched on the control's Name,
        /// so these case strings must match the designer names. Returning early for a read-only box
        /// leaves the method from inside the try, which skips the revert-and-cancel block.
        /// </summary>
        private void TextFieldValidating(object sender, CancelEventArgs e)
        {
            if (ReadOnly)
                return;
            UltraTextEditor Editor = sender as UltraTextEditor;
            if (Editor == null)
                return;
            bool valid = false;
            try
            {
                switch (Editor.Name)
                {
                    case "txtDescription":
                        if (txtDescription.ReadOnly)
                            return;
                        if (!CBOE.Description.Equals(txtDescription.Text))
                            CBOE.Description = txtDescription.Text;
                        break;
                    case "txtOrderNumber":
                        if (txtOrderNumber.ReadOnly)
                            return;
                        if (!CBOE.OrderNumber.Equals(txtOrderNumber.Text))
                            CBOE.OrderNumber = txtOrderNumber.Text;
                        break;
                }
                valid = true;
            }
            catch (ValidationException ex)
            { GlobalRMS.HandleValidation(ex.Message); }
            catch (Exception ex)
            { GlobalRMS.HandleError(this, ex); }
            if (!valid)
            {
                switch (Editor.Name)
                {
                    case "txtDescription":
                        txtDescription.Text = CBOE.Description;
                        break;
                    case "txtOrderNumber":
                        txtOrderNumber.Text = CBOE.OrderNumber;
                        break;
                }
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Writes the bid flag only when it changes; errors are reported but never cancel
        /// validation, so focus always moves on.
        /// </summary>
        private void chkBidPrice_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                bool _newval = chkBidPrice.Checked;
                if (!CBOE.BIDPrice.Equals(_newval))
                    CBOE.SetBIDPrice(_newval);
            }
            catch (Exception ex)
            { GlobalRMS.HandleError(this, ex); }
        }

        #endregion

        /// <summary>
        /// Translation runs when the form loads, after the constructor has already set the resource
        /// captions.
        /// </summary>
        private void frmInvoiceItemCard_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);
        }

        private void lblUnitCost_Click(object sender, EventArgs e)
        {

        }

    }   
}
