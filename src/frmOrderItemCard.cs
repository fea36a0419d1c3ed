/*
 * Provides the card form for editing one line item of a purchase order, transfer-in or
 * transfer-out document, working on the current item entry of a shared boOrder object. InitRecord
 * creates, copies or loads an entry through BO.Current.Items, and InitRecordControl copies its
 * fields into the controls. From then on, each control's Validating handler writes its value into
 * the entry through a setter; if that throws, the handler puts the control back to the entry's
 * value and cancels the focus change. BO.ColumnChanged carries changes made inside the business
 * object back to the controls. The owner card form supplies starting line numbers,
 * first/previous/next/last navigation and reselection after a save. The _firstrec flag is set by
 * InitForm and cleared by the first successful InitRecord, and NextLineNumber reads it.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.POP.BO;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;

#endregion

namespace MELDADEX.POP
{
    /// <summary>
    /// Purchase Order : Order Item Card
    /// </summary>
    /// 
    public class frmOrderItemCard : frmBaseCard
    {
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabControl ultraTC;
		private UltraTabPageControl ultraTPC1;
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
		private UltraNumericEditor numQtyInvoiced;
		private Label lblQtyInvoiced;
		private UltraCurrencyEditor numUnitCost;
		private Label lblUnitCost;
		private Label lblLineDiscount;
		private Label lblExtendedCost;
		private UltraCurrencyEditor numExtendedCost;
		private UltraTextEditor txtCode;
		private UltraNumericEditor numLineDiscount;
		private UltraComboEditor cmbMatrixType;
		private Label lblItemTax;
		private UltraComboEditor cmbItemTax;
		private UltraCheckEditor chkBidPrice;
		/// <summary>
		/// Passed through to the item lookup dialog opened from the code box's FL button.
		/// </summary>
		public bool _CHECK_INVOFFLINEFORM = false;
		/// <summary>
		/// When true, UpdateFieldItem keeps the quantity editor read-only whatever the entry type.
		/// </summary>
		public bool IsCreatedFromOffInventory = false;
		private ImageList imgList;
		private System.ComponentModel.IContainer components = null;
		#region Constant

		/// <summary>
		/// Middle part of the window title that InitRecord builds.
		/// </summary>
		private const string FORM_CAPTION = "Order Item";
        /// <summary>
        /// Key that identifies this card's list in every sub-list call to the owner form: navigate,
        /// select, line number and extended text.
        /// </summary>
        public const string LIST_NAME = "Item";

        #endregion

        #region Override methods

        /// <summary>
        /// Disposes the designer component container, which owns the image list, before base
        /// disposal.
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

        /// <summary>
        /// Maps the document type to the manager-rights key for that document. Any other type gives
        /// an empty string. InitRecordMenu passes this key to the view-only access check that
        /// decides whether the save tools are shown.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                switch (docType)
                {
                    case PurchaseOrderType.PurchaseOrder:
                        return ManagerRights.InventoryAndPurchase.INV_PURCHASE_ORDERS;
                    case PurchaseOrderType.TransferIn:
                        return ManagerRights.InventoryAndPurchase.INV_TRANSFER_INS;
                    case PurchaseOrderType.TransferOut:
                        return ManagerRights.InventoryAndPurchase.INV_TRANSFER_OUTS;
                }
                return "";
            }
        }

        /// <summary>
        /// Prepares the form once before records load. Setting _firstrec here makes the first
        /// NewCard take its line number from the owner. It also makes InitRecord fail when the
        /// order refuses new entries at that point.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);

            // The card has no refresh action of its own, so the base REFRESH tool is hidden.
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            _firstrec = true;

            txtDescription.ReadOnly = readOnly;
            txtComment.ReadOnly = readOnly;
            numLineNumber.ReadOnly = readOnly;
            txtOrderNumber.ReadOnly = readOnly;

            // Depends on BO.Current already being set, because it reads the order's currency.
            UpdateFieldCurrency();
            return true;
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // A card built with the parameterless constructor has no BO, so it always stops here.
            if (BO == null || BO.Current == null) return false;

            bool _ok = false;
            switch (action)
            {
                case CardFormAction.NewCard:
                    // If the order does not allow entry, no item is created. On the first record
                    // _ok becomes false and the card does not open. On later records the card
                    // stays on the current entry, switched to view mode.
                    if (BO.Current.IsOrderEntryOK)
                    {
                        // ID 0 starts a blank entry numbered by NextLineNumber. Any other ID
                        // copies that entry; the COPY tool passes the current RecordID.
                        if (ID == 0) _ok = BO.Current.Items.Init(NextLineNumber());
                        else _ok = BO.Current.Items.Copy(ID, false);
                    }
                    else
                    {
                        _ok = !_firstrec;
                        action = CardFormAction.ViewCard;
                    }
                    break;
                case CardFormAction.EditCard:
                case CardFormAction.ViewCard:
                    _ok = BO.Current.Items.Load(ID);
                    break;
            }
            if (!_ok) return false;

            // Passes RecordID, the ID of whatever entry Init, Copy or Load has made current, not
            // the ID argument. Menu and control setup read base.Action, so they run after this
            // call.
            base.InitRecord(action, RecordID);
            InitRecordMenu();
            InitRecordControl();

            bool _new = (base.Action == CardFormAction.NewCard);
            Text = string.Format("{0} {1} - {2}",
                FormHelper.GetOptionText(BO.BRule.Session.TextApp["TBL_ORDER_DOCTYPE_OPTION"], (int)BO.Current.DocType),
                FORM_CAPTION,
                _new ? ((SessionRMS)BO.BRule.Session).TextRms["TXT_NEW"] : CBOE.EntryCode);
            // New cards start with focus on the code box, because the code decides which item the
            // line holds.
            if (_new) ActiveControl = txtCode;

            // After the first record, NextLineNumber counts on from the current entry instead of
            // asking the owner.
            _firstrec = false;
            return true;
        }

        /// <summary>
        /// Saves the current entry and reselects it in the owner's list. A CancellException returns
        /// false without a message, and a ValidationException shows its message and also returns
        /// false.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool _ok = false;
            try
            {
                // For matrix entries, moving focus off the code box runs its Validating handler,
                // which commits a typed code before Save reads the entry.
                if (CBOE.EntryType == OrderEntryType.Matrix && txtCode.Focused) txtDescription.Select();

                _ok = BO.Current.Items.Save(true);
                SelectParent(RecordID);
            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            return _ok;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gives 0 when the item list has no current entry.
        /// </summary>
        public override int RecordID
        {
            get
            {
                return (BO.Current.Items.Current != null) ? BO.Current.Items.Current.ID : 0;
            }
        }

        /// <summary>
        /// The current entry of the current order's item list. Every field handler on this card
        /// reads and writes through it.
        /// </summary>
        public boOrder.borOrderItemEntry CBOE
        {
            get
            {
                return BO.Current.Items.Current;
            }
        }

        #endregion

        #region Memebers

        /// <summary>
        /// The constructor replaces this with gray disabled colors when the user may not view cost.
        /// InitializeComponent and UpdateFieldItem apply it to the cost editors.
        /// </summary>
        private Infragistics.Win.Appearance _disabledAppearance = new Infragistics.Win.Appearance();
        /// <summary>
        /// business object for order
        /// </summary>
        private boOrder BO;
        /// <summary>
        /// owner card form
        /// </summary>
        private frmOrderBaseCard _cowner;
        /// <summary>
        /// is first record
        /// </summary>
        public bool _firstrec;
        /// <summary>
        /// document type
        /// </summary>
        private PurchaseOrderType docType;
        /// <summary>
        /// Read by InitializeComponent and UpdateFieldItem to disable the unit and extended cost
        /// editors.
        /// </summary>
        private bool _canViewCost;

        private int _isReceiveMode;

        #endregion

        #region Constructor

        /// <summary>
        /// Used by designers. BO and the owner stay unset, so InitRecord returns false on this
        /// instance.
        /// </summary>
        public frmOrderItemCard()
        {
            InitializeComponent();
            AssignLabel();
        }

        public frmOrderItemCard(boOrder bo, frmOrderBaseCard owner, PurchaseOrderType _docType, bool canViewCost, int isReceiveMode = 0)
        {
            // These two fields must be set before InitializeComponent, because the designer code
            // reads them when it builds the cost editors.
            _canViewCost = canViewCost;
            _isReceiveMode = isReceiveMode;
            if (!canViewCost)
            {
                _disabledAppearance = new Infragistics.Win.Appearance() { BackColorDisabled = Color.Gray, ForeColorDisabled = Color.Gray };
            }
            InitializeComponent();

            docType = _docType;
            BO = bo;
            _cowner = owner;

            // Entry type options 1 and 2 come from the TBL_ORDERENTRY_ENTRYTYPE_OPTION text table.
            cmbEntryType.Items.Add(1, FormHelper.GetOptionText(Global.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION"], 1));
            cmbEntryType.Items.Add(2, FormHelper.GetOptionText(Global.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION"], 2));

            FormHelper.StringToValueListCollection(cmbItemType.Items, ((SessionRMS)Global.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION"]);
            FormHelper.StringToValueListCollection(cmbMatrixType.Items, ((SessionRMS)Global.Session).TextRms["TBL_MATRIX_CLASSTYPE_OPTION"]);

            // The tax code list is rebuilt from the business rule's shared item tax table, one
            // code per entry.
            cmbItemTax.Items.Clear();
            foreach (horItemTax hot in BO.BRule.Shared.ItemTax)
                cmbItemTax.Items.Add(hot.Code);

            // Subscribes so that column changes made inside the business object refresh the
            // matching controls. BO_ColumnChanged ignores events while the form is hidden.
            BO.ColumnChanged += BO_ColumnChanged;

            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;

            // Runs after InitializeComponent so the resource texts replace the designer's default
            // label texts.
            AssignLabel();
        }

        /// <summary>
        /// Sets each label from application resources and adds a trailing colon. The check box
        /// caption has no colon.
        /// </summary>
        private void AssignLabel()
        {
            lblEntryType.Text = AppResource.COL_CAPTION_TYPE + ":";
            lblCode.Text = AppResource.FRM_SELECT_CODE + ":";
            lblDescription.Text = AppResource.LBL_GENERAL_DESCRIPTION + ":";
            lblComment.Text = AppResource.INVOICEITEMCARD_LBL_DETAILS + ":";
            lblLineNumber.Text = AppResource.INVOICEITEMCARD_LBL_LINENO + ":";
            lblUOM.Text = AppResource.SUPPLIERDIS_LBL_UOM + ":";
            lblQuantity.Text = AppResource.LBL_ITEM_QUANTITY + ":";
            lblQtyReceived.Text = AppResource.ORDERITEMCARD_LBL_QTYRECEIVE + ":";
            lblQtyInvoiced.Text = AppResource.ORDERITEMCARD_LBL_QTYINV + ":";
            lblOrderNumber.Text = AppResource.INVOICEITEMCARD_LBL_ORDERNUMBER + ":";
            lblUnitCost.Text = AppResource.INVOICEITEMCARD_LBL_UNITCOST + ":";
            lblLineDiscount.Text = AppResource.INVOICEITEMCARD_LBL_LINEDIS + ":";
            lblExtendedCost.Text = AppResource.INVOICEITEMCARD_LBL_EXTCOST + ":";
            lblItemTax.Text = AppResource.COL_TAX_CODE + ":";

            ultraTC.Tabs[0].Text = AppResource.LBL_GENERAL + ":";

            chkBidPrice.Text = AppResource.ORDERITEMCARD_CHK_BID;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Builds the layout: one General tab holding all editors, each wired to its Validating
        /// handler. The cost editors are disabled here when _canViewCost is false. The line
        /// discount editor is limited to 0 to 100. Quantity and line number have a minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            EditorButton editorButton1 = new EditorButton("FL");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderItemCard));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraTab ultraTab1 = new UltraTab();
            this.ultraTPC1 = new UltraTabPageControl();
            this.chkBidPrice = new UltraCheckEditor();
            this.lblItemTax = new Label();
            this.cmbItemTax = new UltraComboEditor();
            this.numLineDiscount = new UltraNumericEditor();
            this.txtCode = new UltraTextEditor();
            this.imgList = new ImageList(this.components);
            this.cmbItemType = new UltraComboEditor();
            this.lblUOM = new Label();
            this.lblDescription = new Label();
            this.lblExtendedCost = new Label();
            this.numExtendedCost = new UltraCurrencyEditor();
            this.numUnitCost = new UltraCurrencyEditor();
            this.lblLineDiscount = new Label();
            this.lblUnitCost = new Label();
            this.txtComment = new UltraTextEditor();
            this.lblComment = new Label();
            this.numQtyInvoiced = new UltraNumericEditor();
            this.numQtyReceived = new UltraNumericEditor();
            this.numQuantity = new UltraNumericEditor();
            this.lblQtyInvoiced = new Label();
            this.lblQtyReceived = new Label();
            this.lblQuantity = new Label();
            this.cmbUOM = new UltraComboEditor();
            this.txtDescription = new UltraTextEditor();
            this.lblOrderNumber = new Label();
            this.txtOrderNumber = new UltraTextEditor();
            this.cmbEntryType = new UltraComboEditor();
            this.lblCode = new Label();
            this.lblEntryType = new Label();
            this.lblLineNumber = new Label();
            this.numLineNumber = new UltraNumericEditor();
            this.cmbMatrixType = new UltraComboEditor();
            this.ultraTC = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTPC1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBidPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExtendedCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnitCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyInvoiced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyReceived)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMatrixType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
            this.ultraTC.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            // 
            // ultraTPC1
            // 
            this.ultraTPC1.Controls.Add(this.chkBidPrice);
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
            this.ultraTPC1.Controls.Add(this.numQtyInvoiced);
            this.ultraTPC1.Controls.Add(this.numQtyReceived);
            this.ultraTPC1.Controls.Add(this.numQuantity);
            this.ultraTPC1.Controls.Add(this.lblQtyInvoiced);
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
            this.ultraTPC1.Controls.Add(this.cmbMatrixType);
            this.ultraTPC1.Location = new System.Drawing.Point(1, 20);
            this.ultraTPC1.Name = "ultraTPC1";
            this.ultraTPC1.Size = new System.Drawing.Size(515, 299);
            // 
            // chkBidPrice
            // 
            this.chkBidPrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBidPrice.Location = new System.Drawing.Point(462, 188);
            this.chkBidPrice.Name = "chkBidPrice";
            this.chkBidPrice.Size = new System.Drawing.Size(46, 20);
            this.chkBidPrice.TabIndex = 23;
            this.chkBidPrice.Text = "BID";
            this.chkBidPrice.Validating += new System.ComponentModel.CancelEventHandler(this.chkBidPrice_Validating);
            // 
            // lblItemTax
            // 
            this.lblItemTax.Location = new System.Drawing.Point(248, 262);
            this.lblItemTax.Name = "lblItemTax";
            this.lblItemTax.Size = new System.Drawing.Size(100, 16);
            this.lblItemTax.TabIndex = 28;
            this.lblItemTax.Text = "Tax Code:";
            // 
            // cmbItemTax
            // 
            this.cmbItemTax.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbItemTax.Location = new System.Drawing.Point(356, 260);
            this.cmbItemTax.Name = "cmbItemTax";
            this.cmbItemTax.Nullable = false;
            this.cmbItemTax.Size = new System.Drawing.Size(100, 21);
            this.cmbItemTax.SortStyle = ValueListSortStyle.Ascending;
            this.cmbItemTax.TabIndex = 29;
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
            this.numLineDiscount.NumericType = NumericType.Double;
            this.numLineDiscount.PromptChar = ' ';
            this.numLineDiscount.Size = new System.Drawing.Size(100, 21);
            this.numLineDiscount.TabIndex = 25;
            this.numLineDiscount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numLineDiscount.Enter += new System.EventHandler(this.numLineDiscount_Enter);
            this.numLineDiscount.Validating += new System.ComponentModel.CancelEventHandler(this.numLineDiscount_Validating);
            // 
            // txtCode
            // 
            appearance3.Image = 0;
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "FL";
            this.txtCode.ButtonsRight.Add(editorButton1);
            this.txtCode.ImageList = this.imgList;
            this.txtCode.Location = new System.Drawing.Point(116, 36);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(232, 21);
            this.txtCode.TabIndex = 3;
            this.txtCode.EditorButtonClick += new EditorButtonEventHandler(this.txtCode_EditorButtonClick);
            this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCode_Validating);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            // 
            // cmbItemType
            // 
            this.cmbItemType.DropDownListAlignment = DropDownListAlignment.Right;
            this.cmbItemType.DropDownListWidth = -1;
            this.cmbItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbItemType.Location = new System.Drawing.Point(353, 33);
            this.cmbItemType.Name = "cmbItemType";
            this.cmbItemType.ReadOnly = true;
            this.cmbItemType.Size = new System.Drawing.Size(155, 21);
            this.cmbItemType.TabIndex = 4;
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
            this.lblDescription.Location = new System.Drawing.Point(8, 64);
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
            this.numExtendedCost.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            this.numExtendedCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numExtendedCost.Name = "numExtendedCost";
            this.numExtendedCost.PromptChar = ' ';
            this.numExtendedCost.ReadOnly = true;
            this.numExtendedCost.Size = new System.Drawing.Size(100, 21);
            this.numExtendedCost.TabIndex = 27;
            this.numExtendedCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numExtendedCost.TabStop = false;
            if (!_canViewCost)
            {
                this.numExtendedCost.Appearance = _disabledAppearance;
                this.numExtendedCost.Enabled = false;
            }
            // 
            // numUnitCost
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.numUnitCost.Location = new System.Drawing.Point(356, 188);
            this.numUnitCost.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numUnitCost.Name = "numUnitCost";
            this.numUnitCost.PromptChar = ' ';
            this.numUnitCost.MaskInput = MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(true);
            this.numUnitCost.Size = new System.Drawing.Size(100, 21);
            this.numUnitCost.TabIndex = 22;
            this.numUnitCost.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numUnitCost.Enter += new System.EventHandler(this.numUnitCost_Enter);
            this.numUnitCost.Validating += new System.ComponentModel.CancelEventHandler(this.numUnitCost_Validating);
            if (!_canViewCost)
            {
                this.numUnitCost.Appearance = _disabledAppearance;
                this.numUnitCost.Enabled = false;
            }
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
            // 
            // txtComment
            // 
            this.txtComment.AcceptsReturn = true;
            this.txtComment.Location = new System.Drawing.Point(116, 88);
            this.txtComment.MaxLength = 255;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(392, 56);
            this.txtComment.TabIndex = 8;
            this.txtComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtComment_Validating);
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(8, 89);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(100, 16);
            this.lblComment.TabIndex = 7;
            this.lblComment.Text = "Details:";
            // 
            // numQtyInvoiced
            // 
            this.numQtyInvoiced.Location = new System.Drawing.Point(116, 260);
            this.numQtyInvoiced.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numQtyInvoiced.Name = "numQtyInvoiced";
            this.numQtyInvoiced.PromptChar = ' ';
            this.numQtyInvoiced.ReadOnly = true;
            this.numQtyInvoiced.Size = new System.Drawing.Size(100, 21);
            this.numQtyInvoiced.TabIndex = 20;
            this.numQtyInvoiced.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numQtyInvoiced.TabStop = false;
            // 
            // numQtyReceived
            // 
            this.numQtyReceived.Location = new System.Drawing.Point(116, 236);
            this.numQtyReceived.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numQtyReceived.Name = "numQtyReceived";
            this.numQtyReceived.PromptChar = ' ';
            this.numQtyReceived.ReadOnly = true;
            this.numQtyReceived.Size = new System.Drawing.Size(100, 21);
            this.numQtyReceived.TabIndex = 18;
            this.numQtyReceived.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numQtyReceived.TabStop = false;
            // 
            // numQuantity
            // 
            this.numQuantity.Location = new System.Drawing.Point(116, 212);
            this.numQuantity.MinValue = 0;
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(100, 21);
            this.numQuantity.TabIndex = 16;
            this.numQuantity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numQuantity.Enter += new System.EventHandler(this.numQuantity_Enter);
            this.numQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.numQuantity_Validating);
            // 
            // lblQtyInvoiced
            // 
            this.lblQtyInvoiced.Location = new System.Drawing.Point(8, 262);
            this.lblQtyInvoiced.Name = "lblQtyInvoiced";
            this.lblQtyInvoiced.Size = new System.Drawing.Size(100, 16);
            this.lblQtyInvoiced.TabIndex = 19;
            this.lblQtyInvoiced.Text = "Qty. Invoiced:";
            // 
            // lblQtyReceived
            // 
            this.lblQtyReceived.Location = new System.Drawing.Point(8, 238);
            this.lblQtyReceived.Name = "lblQtyReceived";
            this.lblQtyReceived.Size = new System.Drawing.Size(100, 16);
            this.lblQtyReceived.TabIndex = 17;
            this.lblQtyReceived.Text = "Qty. Received:";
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
            this.cmbUOM.Size = new System.Drawing.Size(100, 21);
            this.cmbUOM.SortStyle = ValueListSortStyle.Ascending;
            this.cmbUOM.TabIndex = 14;
            this.cmbUOM.AfterCloseUp += new System.EventHandler(this.cmbUOM_AfterCloseUp);
            this.cmbUOM.Validating += new System.ComponentModel.CancelEventHandler(this.cmbUOM_Validating);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(116, 62);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(392, 21);
            this.txtDescription.TabIndex = 6;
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
            this.txtOrderNumber.TabIndex = 12;
            this.txtOrderNumber.Validating += new System.ComponentModel.CancelEventHandler(this.TextFieldValidating);
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbEntryType.Location = new System.Drawing.Point(116, 8);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.Size = new System.Drawing.Size(123, 21);
            this.cmbEntryType.TabIndex = 1;
            this.cmbEntryType.AfterCloseUp += new System.EventHandler(this.cmbEntryType_AfterCloseUp);
            this.cmbEntryType.Validating += new System.ComponentModel.CancelEventHandler(this.cmbEntryType_Validating);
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
            this.numLineNumber.TabIndex = 10;
            this.numLineNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.numLineNumber.Enter += new System.EventHandler(this.numLineNumber_Enter);
            this.numLineNumber.Validating += new System.ComponentModel.CancelEventHandler(this.numLineNumber_Validating);
            // 
            // cmbMatrixType
            // 
            this.cmbMatrixType.DropDownListAlignment = DropDownListAlignment.Right;
            this.cmbMatrixType.DropDownListWidth = -1;
            this.cmbMatrixType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbMatrixType.Location = new System.Drawing.Point(353, 36);
            this.cmbMatrixType.Name = "cmbMatrixType";
            this.cmbMatrixType.ReadOnly = true;
            this.cmbMatrixType.Size = new System.Drawing.Size(155, 21);
            this.cmbMatrixType.TabIndex = 2;
            this.cmbMatrixType.TabStop = false;
            // 
            // ultraTC
            // 
            this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTC.Controls.Add(this.ultraTPC1);
            this.ultraTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTC.Location = new System.Drawing.Point(8, 151);
            this.ultraTC.Name = "ultraTC";
            this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTC.Size = new System.Drawing.Size(517, 320);
            this.ultraTC.Style = UltraTabControlStyle.Office2007Ribbon;
            this.ultraTC.TabIndex = 0;
            ultraTab1.Key = "GN";
            ultraTab1.TabPage = this.ultraTPC1;
            ultraTab1.Text = "General";
            this.ultraTC.Tabs.AddRange(new UltraTab[] { ultraTab1 });
            this.ultraTC.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(515, 299);
            // 
            // frmOrderItemCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 479);
            this.Controls.Add(this.ultraTC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(525, 479);
            this.Name = "frmOrderItemCard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmOrderItemCard_Load);
            this.Controls.SetChildIndex(this.ultraTC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTPC1.ResumeLayout(false);
            this.ultraTPC1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBidPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numExtendedCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnitCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyInvoiced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQtyReceived)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMatrixType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
            this.ultraTC.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Refreshes one control when the business object reports a change to a column of the
        /// current entry's table. Columns not listed here, such as Comment and LineNumber, leave
        /// their controls unchanged.
        /// </summary>
        private void BO_ColumnChanged(object sender, boColumnChangeEventArgs e)
        {
            if (!Visible) return;
            // Events from other tables, or arriving when there is no current entry, are ignored.
            if (!(CBOE != null && e.Table != null) || !e.Table.Equals(CBOE.TableName)) return;

            switch (e.Column)
            {
                // The ExtAmount column is shown from the entry's ExtendedCost.
                case "ExtAmount": numExtendedCost.Value = CBOE.ExtendedCost; break;
                case "EntryType": cmbEntryType.Value = (int)CBOE.EntryType; break;
                case "EntryCode": txtCode.Text = CBOE.EntryCode; break;
                case "ItemType": cmbItemType.Value = (int)CBOE.ItemType; break;
                case "ClassType": cmbMatrixType.Value = (int)CBOE.ClassType; break;
                case "Description": txtDescription.Text = CBOE.Description; break;
                case "OrderNumber": txtOrderNumber.Text = CBOE.OrderNumber; break;

                // A UOM change rebuilds the whole unit list, because the item and its purchase
                // units may have changed with it.
                case "UOM": InitItemUOM(); break;
                // With ItemCheckMPQ on, a zero quantity is shown as 1 and any other value as is.
                // With it off, the quantity is shown as is.
                case "Quantity":
                    if (BO.BRule.Session.Config.ItemCheckMPQ)
                    {
                        if (CBOE.Quantity == 0)
                            numQuantity.Value = 1;
                        else
                            numQuantity.Value = CBOE.Quantity;
                    }
                    else
                        numQuantity.Value = CBOE.Quantity;
                    break;
                case "UnitCost": numUnitCost.Value = CBOE.UnitCost; break;
                case "LineDiscRate": numLineDiscount.Value = CBOE.LineDiscRate; break;
                case "ItemTaxCode":
                    cmbItemTax.Value = CBOE.ItemTaxCode;
                    break;
                case "BIDPrice":
                    chkBidPrice.Checked = CBOE.BIDPrice;
                    break;
            }
        }

        private void BO_ConfirmAction(object sender, boConfirmActionEventArgs e)
        {

        }


        /// <summary>
        /// Records the clicked key, then handles the record tools. Validate() commits the focused
        /// control first, and the action runs only if that succeeds.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            ToolbarClickedKey = e.Tool.Key;
            switch (e.Tool.Key)
            {
                case "CLOSE": DialogResult = DialogResult.Cancel; break;
                // If no new entry can be started, DialogResult Abort closes the card.
                case "NEW": if (Validate()) if (!InitRecord(CardFormAction.NewCard, 0)) DialogResult = DialogResult.Abort; break;
                case "COPY": if (Validate()) if (!InitRecord(CardFormAction.NewCard, RecordID)) DialogResult = DialogResult.Abort; break;
                // FIRST, PREV, NEXT and LAST map to owner navigate codes 0, 1, 2 and 3.
                case "FIRST": if (Validate()) NavigateParent(0); break;
                case "PREV": if (Validate()) NavigateParent(1); break;
                case "NEXT": if (Validate()) NavigateParent(2); break;
                case "LAST": if (Validate()) NavigateParent(3); break;
                default: base.ToolbarClicked(e); break;
            }
        }

        /// <summary>
        /// Copies every field of the current entry into its control. Then it rebuilds the UOM list
        /// and reapplies the entry-type and item-dependent read-only states.
        /// </summary>
        protected override void InitRecordControl()
        {
            boOrder.borOrderItemEntry R = CBOE;

            cmbEntryType.Value = (int)R.EntryType;
            txtCode.Text = R.EntryCode;
            cmbItemType.Value = (int)R.ItemType;
            cmbMatrixType.Value = (int)R.ClassType;
            txtDescription.Text = R.Description;
            txtComment.Text = R.Comment;
            numLineNumber.Value = R.LineNumber;
            txtOrderNumber.Text = R.OrderNumber;
            numQuantity.Value = R.Quantity;
            numQtyReceived.Value = R.QtyReceived;
            numQtyInvoiced.Value = R.QtyInvoiced;
            numUnitCost.Value = R.UnitCost;
            // The line discount mask is set before the value so the value is shown with that mask.
            numLineDiscount.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_NumberMask(decimalAllowed: false);
            numLineDiscount.Value = R.LineDiscRate;
            numExtendedCost.Value = R.ExtendedCost;
            cmbItemTax.Value = R.ItemTaxCode;
            chkBidPrice.Checked = R.BIDPrice;

            // Runs after the plain fields because it also sets the UOM value from the entry.
            InitItemUOM();
            UpdateFieldType();
            UpdateFieldItem();
        }

        /// <summary>
        /// Sets toolbar visibility for the card's mode. Edit and view show a single save tool and
        /// the navigation tools, and view mode also shows NEW. New cards show all three save tools
        /// but neither NEW nor navigation. Save tools are hidden when the user has view-only
        /// access, either overall or for this document type's rights key.
        /// </summary>
        private void InitRecordMenu()
        {
            if (base.Action == CardFormAction.EditCard || base.Action == CardFormAction.ViewCard)
            {
                _toolBar.Tools["SAVE1"].SharedProps.Visible = !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey);
                _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
                _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
                _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey);
                _toolBar.Tools["COPY"].SharedProps.Visible = false;

                _toolBar.Tools["NEW"].SharedProps.Visible = (base.Action == CardFormAction.ViewCard);

                _toolBar.Tools["FIRST"].SharedProps.Visible = true;
                _toolBar.Tools["PREV"].SharedProps.Visible = true;
                _toolBar.Tools["NEXT"].SharedProps.Visible = true;
                _toolBar.Tools["LAST"].SharedProps.Visible = true;
                // View mode sets the base _noCommit flag; edit and new modes clear it.
                _noCommit = (base.Action == CardFormAction.ViewCard);
            }
            else
            {
                _toolBar.Tools["SAVE1"].SharedProps.Visible = !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey);
                _toolBar.Tools["SAVE2"].SharedProps.Visible = !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey);
                _toolBar.Tools["SAVE3"].SharedProps.Visible = !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey);
                _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey);
                _toolBar.Tools["COPY"].SharedProps.Visible = false;
                _toolBar.Tools["NEW"].SharedProps.Visible = false;
                _toolBar.Tools["FIRST"].SharedProps.Visible = false;
                _toolBar.Tools["PREV"].SharedProps.Visible = false;
                _toolBar.Tools["NEXT"].SharedProps.Visible = false;
                _toolBar.Tools["LAST"].SharedProps.Visible = false;
                _noCommit = false;
            }

            // The DATAOPT ribbon group is shown only when NEW is shown, which means only in view
            // mode.
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = _toolBar.Tools["NEW"].SharedProps.Visible;
        }

        /// <summary>
        /// In local-currency view the provider is null, so the cost editors use their default
        /// formatting. Otherwise they format with the order currency's culture.
        /// </summary>
        private void UpdateFieldCurrency()
        {
            horCurrency cur = (BO.ViewInLocalCurrency) ? null : BO.Current.Currency;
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

        private void UpdateFieldType()
        {
            // The entry type can only be chosen on a new card.
            cmbEntryType.ReadOnly = (base.Action == CardFormAction.EditCard || base.Action == CardFormAction.ViewCard);
            // The code is editable only on a new card whose entry type is not Unassigned.
            txtCode.ReadOnly = !(base.Action == CardFormAction.NewCard || base.Action == CardFormAction.NewCard)
                                    || (BO.Current.Items.Current.EntryType == OrderEntryType.Unassigned);
            // The FL lookup button is hidden while the entry type's numeric value is 0.
            txtCode.ButtonsRight["FL"].Visible = ((int)BO.Current.Items.Current.EntryType != 0);
        }

        /// <summary>
        /// Applies item-dependent state. Quantity, UOM, cost, discount, tax and bid price are
        /// editable only when the entry is an item entry and the card is not read-only. Number
        /// types follow the item's whole-number and weighed settings.
        /// </summary>
        private void UpdateFieldItem()
        {
            boOrder.borOrderItemEntry IT = CBOE;

            bool _readOnly = !IT.IsItemEntry || base.ReadOnly;
            // Received and invoiced quantities are Integer only when the entry is whole-number and
            // the item is missing or not weighed. For example, a weighed item marked whole-number
            // still gets Double.
            NumericType _numType = ((IT.Item == null || IT.Item.ItemType != ItemType.Weighed) && IT.IsWholeNumber) ? NumericType.Integer : NumericType.Double;

            cmbItemType.Visible = IT.IsItemEntry;
            cmbMatrixType.Visible = IT.IsMatrixEntry;

            cmbUOM.ReadOnly = _readOnly;

            numQuantity.ReadOnly = _readOnly || IsCreatedFromOffInventory;
            // The quantity editor follows IsWholeNumber alone: an 11-digit integer mask, or a
            // decimal mask from the window settings.
            if (CBOE.IsWholeNumber)
            {
                numQuantity.MaskInput = "nnnnnnnnnnn";
                numQuantity.NumericType = NumericType.Integer;
            }
            else
            {
                numQuantity.NumericType = NumericType.Double;
                numQuantity.MaskInput = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_NumberMask(decimalAllowed: true);
            }


            numQtyReceived.NumericType = _numType;
            numQtyInvoiced.NumericType = _numType;

            numUnitCost.ReadOnly = _readOnly;
            numLineDiscount.ReadOnly = _readOnly;
            cmbItemTax.ReadOnly = _readOnly;
            chkBidPrice.Enabled = !_readOnly;

            // Reapplied on every record because UpdateFieldItem runs again for each load and entry
            // change.
            if (!_canViewCost)
            {
                numUnitCost.Enabled = false;
                numExtendedCost.Enabled = false;
                numUnitCost.Appearance = numExtendedCost.Appearance = _disabledAppearance;
            }

            SetControlProperty();
        }

        /// <summary>
        /// Fills the UOM list with the item's base unit and then each purchase unit, and selects
        /// the entry's UOM code. With no item, the list is empty.
        /// </summary>
        private void InitItemUOM()
        {
            boOrder.borOrderItemEntry IT = CBOE;

            cmbUOM.Items.Clear();
            if (IT.Item != null)
            {
                string nm;
                int id;
                // Index -1 stands for the base unit. For example, UnitOfMeasure 5 with PurchUOMID
                // {0, 7} visits ids 5, 0 and 7. Id 0 is skipped, and so is any unit whose code is
                // empty.
                for (int i = -1; i < IT.Item.PurchUOMID.Length; i++)
                {
                    if (i == -1) id = IT.Item.UnitOfMeasure; else id = IT.Item.PurchUOMID[i];
                    if (id != 0)
                    {
                        nm = BO.BaseUOM[id].Code;
                        if (nm != null && nm.Length > 0) cmbUOM.Items.Add(nm);
                    }
                }
            }
            // Set after the list is filled, so a code that is in the list shows as selected.
            cmbUOM.Value = IT.UOMCode;
        }

        /// <summary>
        /// navigates parent button's items
        /// </summary>
        /// <param name="action">
        /// 0 : FIRST
        /// 1 : PREV
        /// 2 : NEXT
        /// 3 : LAST
        /// </param>
        private void NavigateParent(int action)
        {
            // Without an owner, navigation does nothing. An id of 0 from the owner leaves the card
            // where it is. Any other id is loaded with the card's current action.
            if (_cowner == null) return;
            int id = _cowner.SubListNavigate(LIST_NAME, action);
            if (id != 0) InitRecord(base.Action, id);
        }

        /// <summary>
        /// select parent button's items
        /// </summary>
        private void SelectParent(int ID)
        {
            // Makes the owner's item list select the given entry. SaveRecord calls this after each
            // save.
            if (_cowner == null) return;
            _cowner.SubListSelect(LIST_NAME, ID);
        }

        /// <summary>
        /// Returns the line number for a new entry. On the first record it is the owner's sub-list
        /// line number plus 1 (owner gives 3, new line is 4). Later it is the current entry's line
        /// plus 1. With neither owner nor entry, it is 1.
        /// </summary>
        private int NextLineNumber()
        {
            int _line = 0;
            if (_firstrec)
            {
                if (_cowner != null)
                    _line = _cowner.SubListLineNumber(LIST_NAME);
            }
            else
            {
                if (CBOE != null) _line = CBOE.LineNumber;
            }
            return _line + 1;
        }

        #endregion

        /// <summary>
        /// Applies a changed entry type through SetEntryType and refreshes the type and item state.
        /// This is the same pattern the other handlers follow: skip when read-only, write only when
        /// different, and on any exception put the control back to the entry's value and cancel the
        /// focus change.
        /// </summary>
        private void cmbEntryType_Validating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly || cmbEntryType.ReadOnly) return;
            bool _ok = false;
            try
            {
                OrderEntryType _type = (OrderEntryType)cmbEntryType.Value;
                if (!CBOE.EntryType.Equals(_type))
                {
                    CBOE.SetEntryType(_type);	// SetEntryType

                    UpdateFieldType();
                    UpdateFieldItem();
                }
                _ok = true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (!_ok)
            {
                cmbEntryType.Value = (int)CBOE.EntryType;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Writes the entry type directly as soon as the list closes, while the code box is
        /// enabled, so txtCode handling sees the new type before Validating runs.
        /// </summary>
        private void cmbEntryType_AfterCloseUp(object sender, EventArgs e)
        {
            if (txtCode.Enabled)
                CBOE.EntryType = (OrderEntryType)cmbEntryType.Value;
        }

        /// <summary>
        /// rs records the outcome: 0 failed, 1 code changed, 2 unchanged. Failure cancels the focus
        /// change. Outcomes 0 and 1 reload the text from the entry, so the box shows the code the
        /// entry accepted. Outcome 1 moves focus to quantity when it is editable.
        /// </summary>
        private void txtCode_Validating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly || txtCode.ReadOnly) return;

            int rs = 0;
            try
            {
                bool isOffInventory = false;
                // Transfer documents look codes up in off-inventory mode.
                if (CBOE.Parent.DocType == PurchaseOrderType.TransferIn ||
                    CBOE.Parent.DocType == PurchaseOrderType.TransferOut)
                {
                    isOffInventory = true;
                }
                // The entry type is reapplied from the combo before the code, because code
                // resolution depends on it.
                CBOE.EntryType = (OrderEntryType)cmbEntryType.Value;

                string _code = txtCode.Text;
                if (!CBOE.EntryCode.Equals(_code))
                {
                    CBOE.SetEntryCode(_code, isOffInventory);

                    UpdateFieldType();
                    UpdateFieldItem();

                    rs = 1;
                }
                else rs = 2;
            }
            catch (CancellException) { }
            catch (ReturnValueException re)
            {
                // The exception carries a record ID. The card switches to viewing that entry, and
                // the validation counts as a change.
                if (InitRecord(CardFormAction.ViewCard, re.Result)) rs = 1;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (rs == 0) e.Cancel = true;
            if (rs < 2) txtCode.Text = CBOE.EntryCode;
            if (rs == 1 && !numQuantity.ReadOnly) numQuantity.Select();
        }

        /// <summary>
        /// Handles the FL button. On existing entries it opens the item or matrix card. On new
        /// entries it opens a lookup and, if a different record is picked, assigns it to the entry
        /// and refreshes item-dependent state. Other buttons and entry types return at once.
        /// </summary>
        private void txtCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            bool _ok = false;
            try
            {
                if (e.Button.Key != "FL") return;

                switch (CBOE.EntryType)
                {
                    case OrderEntryType.Item:
                        if (base.Action == CardFormAction.EditCard || base.Action == CardFormAction.ViewCard)
                        {
                            Global.FormCard.Item(CBOE.EntryID);
                        }
                        else
                        {
                            recItem _rec = new recItem();
                            _rec.ID = CBOE.EntryID;

                            // In Transfer (In/Out), recall function should not include non-inventory item (giftcard items)
                            bool _noGift = false;
                            if ((CBOE.Parent.DocType == PurchaseOrderType.TransferIn) || (CBOE.Parent.DocType == PurchaseOrderType.TransferOut))
                                _noGift = true; 

                            // The chosen record is applied only if the lookup is accepted and a
                            // different ID is picked. A gift card choice is refused with a
                            // non-inventory message.
                            if (Global.LookupApp.Item(_rec, _lastStamp, CBOE.Parent.SupplierLookup, _CHECK_INVOFFLINEFORM, _noGift))
                                if (_rec.ID != CBOE.EntryID) //this to check if i hit recall button and i'm gonna to change the item or not
                                    if (_rec.ItemType != ItemType.Giftcard)
                                    {
                                        bool _isOffInventory = ((CBOE.Parent.DocType == PurchaseOrderType.TransferIn) || (CBOE.Parent.DocType == PurchaseOrderType.TransferOut));
                                        if (CBOE.SetItemID(_rec.ID, null, _noGift, false, _isOffInventory))
                                        {
                                            UpdateFieldItem();
                                            _ok = true;
                                        }
                                    }
                                    else GlobalRMS.HandleValidation(AppResource.FRM_NAME_ITEM + " '" + _rec.ItemLookupCode + "' " + AppResource.VAL_MSG_NON_INVENTORY_ITEM);
                        }
                        break;

                    case OrderEntryType.Matrix:
                        if (base.Action == CardFormAction.EditCard || base.Action == CardFormAction.ViewCard)
                        {
                            Global.FormCard.Matrix(CBOE.EntryID);
                        }
                        else
                        {
                            recLookup _rec = new recLookup();
                            _rec.ID = CBOE.EntryID;
                            // A matrix pick is applied only if the lookup is accepted and
                            // SetMatrixID returns true.
                            if (Global.LookupApp.Matrix(_rec, _lastStamp, CBOE.Parent.SupplierLookup))
                                if (CBOE.SetMatrixID(_rec.ID)) { UpdateFieldItem(); _ok = true; }
                        }
                        break;

                    default: return;
                }
            }
            catch (CancellException) { }
            catch (ReturnValueException re)
            {
                if (InitRecord(CardFormAction.ViewCard, re.Result)) _ok = true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            // After a successful pick, focus goes to the quantity, as it does after typing a code.
            if (_ok && !numQuantity.ReadOnly) numQuantity.Select();
        }

        /// <summary>
        /// Each numeric editor's Enter handler passes the editor to GridHelper.ActivateNumEditor.
        /// </summary>
        private void numLineNumber_Enter(object sender, EventArgs e)
        {
            MELDADEX.RMSPOP.Forms.GridHelper.ActivateNumEditor(numLineNumber);
        }

        private void numLineNumber_Validating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly || numLineNumber.ReadOnly) return;

            bool _ok = false;
            try
            {
                // An empty editor value gives 0, because Convert.ToInt32 returns 0 for null. A
                // DBNull value throws and is handled as a failure, which restores the entry's line
                // number.
                int _value = Convert.ToInt32(numLineNumber.Value);
                if (!CBOE.LineNumber.Equals(_value))
                    CBOE.LineNumber = _value;

                _ok = true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (!_ok)
            {
                numLineNumber.Value = CBOE.LineNumber;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reads Text rather than Value, so a typed code is checked as well as one chosen from the
        /// list. The rs outcomes and the restore rule match txtCode_Validating.
        /// </summary>
        private void cmbUOM_Validating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly || cmbUOM.ReadOnly) return;

            int rs = 0;
            try
            {
                string _code = cmbUOM.Text;
                if (!CBOE.UOMCode.Equals(_code))
                {
                    CBOE.SetUOMCode(_code);

                    rs = 1;
                }
                else rs = 2;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (rs == 0) e.Cancel = true;
            if (rs < 2) cmbUOM.Value = CBOE.UOMCode;
        }

        /// <summary>
        /// Moving focus to the quantity after a choice also runs the UOM Validating handler.
        /// </summary>
        private void cmbUOM_AfterCloseUp(object sender, EventArgs e)
        {
            if (numQuantity.Enabled)
                numQuantity.Focus();
        }

        private void numQuantity_Enter(object sender, EventArgs e)
        {
            MELDADEX.RMSPOP.Forms.GridHelper.ActivateNumEditor(numQuantity);
        }

        /// <summary>
        /// A CancellException from SetQuantity leaves rs at 0. The focus change is then cancelled
        /// and the editor shows the entry's quantity again.
        /// </summary>
        private void numQuantity_Validating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly || numQuantity.ReadOnly) return;

            int rs = 0;
            try
            {
                double _value = Convert.ToDouble(numQuantity.Value);
                if (!CBOE.Quantity.Equals(_value))
                {
                    CBOE.SetQuantity(_value);

                    rs = 1;
                }
                else rs = 2;
            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (rs == 0) e.Cancel = true;
            if (rs < 2) numQuantity.Value = CBOE.Quantity;
        }

        private void numUnitCost_Enter(object sender, EventArgs e)
        {
            MELDADEX.RMSPOP.Forms.GridHelper.ActivateNumEditor(numUnitCost);
        }

        private void numUnitCost_Validating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly || numUnitCost.ReadOnly) return;

            bool _ok = false;
            try
            {
                // The unit cost is committed as a decimal. SetUnitCost runs only when the value
                // differs, so tabbing through the field does nothing.
                decimal _value = Convert.ToDecimal(numUnitCost.Value);
                if (!CBOE.UnitCost.Equals(_value)) CBOE.SetUnitCost(_value);

                _ok = true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (!_ok)
            {
                numUnitCost.Value = CBOE.UnitCost;
                e.Cancel = true;
            }
        }

        private void numLineDiscount_Enter(object sender, EventArgs e)
        {
            MELDADEX.RMSPOP.Forms.GridHelper.ActivateNumEditor(numLineDiscount);
        }

        private void numLineDiscount_Validating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly || numLineDiscount.ReadOnly) return;

            bool _ok = false;
            try
            {
                // The discount rate is committed as a double. The designer limits the editor to 0
                // to 100.
                double _value = Convert.ToDouble(numLineDiscount.Value);
                if (!CBOE.LineDiscRate.Equals(_value)) CBOE.SetLineDiscRate(_value);

                _ok = true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (!_ok)
            {
                numLineDiscount.Value = CBOE.LineDiscRate;
                e.Cancel = true;
            }
        }

        private void txtComment_Validating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly || txtComment.ReadOnly) return;

			bool _ok = false;
            try
            {
                string _text = txtComment.Text;
                // When the comment changes, the owner is told so its extended-text view of this
                // list can update.
                if (!CBOE.Comment.Equals(_text))
                {
                    CBOE.Comment = _text;

                    //for external tab
                    if (_cowner != null) _cowner.SubListExtText(LIST_NAME);
                }
                _ok = true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (!_ok)
            {
                txtComment.Text = CBOE.Comment;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shared Validating handler for the description and order number boxes. It chooses the
        /// field by control name, so renaming either control stops it from being saved here. A
        /// read-only box returns without cancelling.
        /// </summary>
        private void TextFieldValidating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly) return;
            UltraTextEditor _obj = sender as UltraTextEditor;
            if (_obj == null) return;

            bool _ok = false;
            try
            {
                switch (_obj.Name)
                {
                    case "txtDescription":
                        {
                            if (txtDescription.ReadOnly) return;

                            if (!CBOE.Description.Equals(txtDescription.Text))
                                CBOE.Description = txtDescription.Text;
                        }
                        break;
                    case "txtOrderNumber":
                        {
                            if (txtOrderNumber.ReadOnly) return;

                            if (!CBOE.OrderNumber.Equals(txtOrderNumber.Text))
                                CBOE.OrderNumber = txtOrderNumber.Text;
                        }
                        break;
                }

                _ok = true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (!_ok)
            {
                switch (_obj.Name)
                {
                    case "txtDescription": txtDescription.Text = CBOE.Description; break;
                    case "txtOrderNumber": txtOrderNumber.Text = CBOE.OrderNumber; break;
                }

                e.Cancel = true;
            }
        }
        private void cmbItemTax_AfterCloseUp(object sender, EventArgs e)
        {
            lblItemTax.Focus();
        }
        /// <summary>
        /// Same outcome rules as the UOM handler: failure cancels, and outcomes 0 and 1 reload the
        /// code from the entry.
        /// </summary>
        private void cmbItemTax_Validating(object sender, CancelEventArgs e)
        {
            if (base.ReadOnly || cmbItemTax.ReadOnly) return;

            int rs = 0;
            try
            {
                string _code = cmbItemTax.Text;
                if (!CBOE.ItemTaxCode.Equals(_code))
                {
                    CBOE.SetItemTaxCode(_code);
                    rs = 1;
                }
                else rs = 2;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (rs == 0) e.Cancel = true;
            if (rs < 2) cmbItemTax.Value = CBOE.ItemTaxCode;
        }
        /// <summary>
        /// Commits the check state when it differs from the entry. Errors are reported, but the
        /// focus change is never cancelled and the box is not reset.
        /// </summary>
        private void chkBidPrice_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                bool _value = chkBidPrice.Checked;
                if (CBOE.BIDPrice != _value)
                    CBOE.SetBIDPrice(_value);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Translates the form's texts through the session, then sets the title from resources.
        /// </summary>
        private void frmOrderItemCard_Load(object sender, EventArgs e)
        {
            ((SessionRMS)Global.Session).Translate.TranslateForm(this);

            this.Text = AppResource.LBL_ORDER_ITEM_CARD;
        }

        private void SetControlProperty()
        {
        }
}
}
