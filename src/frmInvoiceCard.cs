/*
 * Builds the edit card for a purchase invoice or credit note on top of frmOrderBaseCard. The
 * constructors run the designer setup and then InitializeCard. InitializeCard adds ribbon tools
 * and creates the invoice business object. It fills the combo and grid value lists from resource
 * text and binds the item and charge grids to the object's storage. It then subscribes to
 * business-object and checkbox events, and AssignLabel captions every label and button. The
 * access-right key comes from two values together: the flag set through SetInvoiceType and the
 * document type passed to the constructor. Dispose releases any child cards the form still holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Core.Shared;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.APP.Core.Shared.Contracts;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using MELDADEX.POP.BO;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    public partial class frmInvoiceCard : frmOrderBaseCard
    {
        private System.Windows.Forms.Panel pnlBody;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
        private System.Windows.Forms.Panel pnlBottom;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC3;
        #region Fields for Ultra Design
        private UltraGridBagLayoutManager ultraGB1;
        private System.Windows.Forms.Panel pnlRightTop;
        private System.Windows.Forms.Panel pnlLeftTop;
        private System.Windows.Forms.Panel pnlRightBot;
        private System.Windows.Forms.Panel pnlLeftBot;
        private System.Windows.Forms.Panel pnlComment;
        private System.Windows.Forms.Panel pnlTotal;
        private UltraComboEditor cmbStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblOrderNo;
        private UltraTextEditor txtOrderNo;
        private UltraTextEditor txtReference;
        private System.Windows.Forms.Label lbltReference;
        private UltraTextEditor txtShipTo;
        private UltraTextEditor txtAddrTo;
        private System.Windows.Forms.Label lblPayTerm;
        private System.Windows.Forms.Label lblPurchaser;
        private UltraTextEditor txtPurchaser;
        private UltraTextEditor txtPayTerm;
        private UltraTextEditor txtComment;
        private System.Windows.Forms.Label lblComment;
        private UltraNumericEditor numExchangeRate;
        private System.Windows.Forms.Label lblCurrency;
        private UltraTextEditor txtCurrency;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Label lblTotal;
        private UltraCurrencyEditor numTotal;
        private System.Windows.Forms.Label lblTax;
        private UltraCurrencyEditor numTax;
        private System.Windows.Forms.Label lblSubTotal;
        private UltraCurrencyEditor numSubTotal;
        private UltraTextEditor txtSupplier;
        private System.Windows.Forms.Panel pnlItimView;
        private System.Windows.Forms.Panel pnlItemGrid;
        private UltraGrid ugItem;
        private UltraButton cmdItemDel;
        private UltraButton cmdItemAdd;
        private UltraButton cmdItemEdit;
        private System.Windows.Forms.Panel pnlChargeView;
        private System.Windows.Forms.Panel pnlChargeGrid;
        private UltraGrid ugCharge;
        private UltraButton cmdChargeAdd;
        private UltraButton cmdChargeEdit;
        private UltraButton cmdChargeDel;
        private UltraCheckEditor chkLocCurrency;
        private UltraTextEditor txtPurchaser2;
        private UltraTextEditor txtPayTerm2;
        private UltraNumericEditor numInvDiscValue;
        private UltraComboEditor cmbInvDiscMode;
        private System.Windows.Forms.Label lblInvDiscMode;
        private UltraCurrencyEditor numSupplierInvAmt;
        private System.Windows.Forms.Label lblSupplierInvAmt;
        private System.Windows.Forms.Label lblSupplierInvDate;
        private UltraDateTimeEditor txtDatePosted;
        private UltraDateTimeEditor txtSupplierInvDate;
        private System.Windows.Forms.Label lblDatePosted;
        private System.Windows.Forms.Label lblSupplierInvNo;
        private UltraTextEditor txtSupplierInvNo;
        private System.Windows.Forms.Label lblQtyReceived1;
        private System.Windows.Forms.Label lblReceiptNo1;
        private System.Windows.Forms.Label lblQtyReceived2;
        private System.Windows.Forms.Label lblReceiptNo2;
        private UltraButton cmdMatch;
        private System.Windows.Forms.Label lblItemCostDel1;
        private System.Windows.Forms.Label lblItemCostDel2;
        private System.Windows.Forms.Label lblItemCost1;
        private System.Windows.Forms.Label lblItemCost2;
        private PopupMenuTool tbpFunction;
        private ButtonTool tbbFuncCurrency;
        private PopupMenuTool tbpItem;
        private ButtonTool tbbItemOrder;
        private ButtonTool tbbItemReceipt;
        private ButtonTool tbbPost;
        #endregion
        /// <summary>
        /// Invoice business object created in InitializeCard; its Storage is the data source for
        /// both grids and both currency managers, and its events feed BO_ColumnChanged and
        /// BO_ConfirmAction.
        /// </summary>
        private boInvoice BO;
        /// <summary>
        /// Row-position manager for the item entries, taken from BindingContext with the same
        /// source and member as ugItem, so it tracks the grid's current row.
        /// </summary>
        private System.Windows.Forms.CurrencyManager _cmItem;
        /// <summary>
        /// Row-position manager for the charge entries, paired with ugCharge in the same way as
        /// _cmItem is with ugItem.
        /// </summary>
        private System.Windows.Forms.CurrencyManager _cmCharge;
        /// <summary>
        /// Chooses between the invoice and credit-note right keys; only the two-argument
        /// constructor assigns it.
        /// </summary>
        private InvoiceType _docType;
        /// <summary>
        /// Written through SetInvoiceType; true selects the rights for working documents, false the
        /// history rights for posted ones.
        /// </summary>
        private bool _invoiceType;
        private bool _docOpen;
        /// <summary>
        /// Child cards are kept in fields so Dispose can release any that were created.
        /// </summary>
        private frmInvoiceItemCard _formItemCard;
        private frmInvoiceChargeCard _formChargeCard;
        private frmReceiptLines _formDelEntries;
        private frmInvoiceTaxCard _formTaxCard;
        /// <summary>
        /// Holds the exact delegate added to chkLocCurrency.CheckedChanged; a later removal with -=
        /// only succeeds when given this same delegate.
        /// </summary>
        private EventHandler chkLocCurrencyEH;
        private bool isAdd;
        private ApplicationSession _appSession;

        /// <summary>
        /// Four outcomes, for example _invoiceType false with _docType Invoice gives
        /// HIST_POSTED_INVS. Any _docType other than Invoice is treated as a credit note.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                if (_invoiceType)
                {
                    if (_docType == InvoiceType.Invoice)
                        return ManagerRights.InventoryAndPurchase.INV_INVOICE;
                    else
                        return ManagerRights.InventoryAndPurchase.INV_CR_NOTE;
                }
                else
                {
                    if (_docType == InvoiceType.Invoice)
                        return ManagerRights.InventoryAndPurchase.History.HIST_POSTED_INVS;
                    else
                        return ManagerRights.InventoryAndPurchase.History.HIST_POSTED_CRNOTES;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;
        private string FORM_CAPTION = AppResource.INVOICES_FORM_CAPTION;
        private int _cachedGridStatus = -1;
        private int _cachedCurrencyID = -1;
        private int _cachedTotalCurID = -1;

        /// <summary>
        /// Parameterless constructor: it runs the same card setup but leaves _appSession and
        /// _docType at their defaults and does not set the currency masks on the totals.
        /// </summary>
        public frmInvoiceCard()
        {
            InitializeComponent();
            InitializeCard();
        }

        /// <summary>
        /// _docType is assigned before InitializeCard runs, and the masks are applied only
        /// afterwards, once the designer has created the editors.
        /// </summary>
        public frmInvoiceCard(IParentForm owner, InvoiceType docType)
        {
            InitializeComponent();
            _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
            _docType = docType;
            InitializeCard();
            //
            string numberMask = MELDADEX.APP.Forms.FormHelper.GetCurrencyMask(0, true);
            this.numSubTotal.MaskInput = numberMask;
            this.numTax.MaskInput = numberMask;
            this.numTotal.MaskInput = numberMask;
            UltraMaskedEdit maskEditor = new UltraMaskedEdit();
            maskEditor.InputMask = MELDADEX.APP.Forms.FormHelper.GetWindowSetting_NumberMask(false);
        }

        /// <summary>
        /// Hands the navigation action to the base Navigator and passes this form as the target.
        /// </summary>
        protected override void Navigate(int action)
        {
            this.Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Must be set before GetManagerRightKey is read, because that key depends on it.
        /// </summary>
        public bool SetInvoiceType
        {
            get { return _invoiceType;}
            set { _invoiceType = value;}
        }
        #region private void InitializeCard()
        /// <summary>
        /// Layout is suspended only while the toolbar and panels change; the business object and
        /// bindings are set up after ResumeLayout.
        /// </summary>
        private void InitializeCard()
        {
            this.SuspendLayout();
            this.ugItem.DrawFilter = new NoFocusRectDrawFilter();
            this.ugCharge.DrawFilter = new NoFocusRectDrawFilter();
            this.txtSupplier.ImageList = Global.FormRes.IconList;
            this.txtPurchaser.ImageList = Global.FormRes.IconList;
            this.txtPayTerm.ImageList = Global.FormRes.IconList;
            this._toolBar.ImageListSmall = Global.FormRes.IconList;
            // Runs before the key lookups that follow, which read the HOME tab, FUNC group and
            // PRINT, ENABLE, FUNCTION and FCURRENCY tools from _toolBar by key.
            MenuManager.CreateOrderToolBarMenu(_toolBar);
            this._toolBar.Ribbon.Tabs["HOME"].Visible = true;
            this._toolBar.Tools["PRINT"].SharedProps.Visible = true;
            StateButtonTool toolEnable = (StateButtonTool)this._toolBar.Tools["ENABLE"];
            toolEnable.SharedProps.Visible = true;
            // The ENABLE state button is reused here with a show-comments caption.
            toolEnable.SharedProps.Caption = AppResource.LBL_SHOW_COMMENTS;
            //
            this.tbpItem = new PopupMenuTool("ITEM");
            this.tbpItem.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            this.tbpItem.SharedProps.Caption = AppResource.RADIO_ITEM;
            this.tbpItem.SharedProps.AppearancesSmall.Appearance.Image = POP.Properties.Resources.item_2_24;
            this.tbpItem.SharedProps.AppearancesLarge.Appearance.Image = POP.Properties.Resources.item_2_48;
            this._toolBar.Tools.Add(this.tbpItem);
            this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools.AddTool("ITEM");
            this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["ITEM"].InstanceProps.IsFirstInGroup = true;
            // The ITEM popup starts disabled; nothing in this setup enables it.
            this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["ITEM"].SharedProps.Enabled = false;
            //
            this.tbbItemOrder = new ButtonTool("ITEMORD");
            this.tbbItemOrder.SharedProps.Caption = AppResource.LBL_ORDER;
            this._toolBar.Tools.Add(this.tbbItemOrder);
            this.tbpItem.Tools.AddTool("ITEMORD");
            this.tbbItemReceipt = new ButtonTool("ITEMRCP");
            this.tbbItemReceipt.SharedProps.Caption = AppResource.LBL_RECEIPT;
            this._toolBar.Tools.Add(this.tbbItemReceipt);
            this.tbpItem.Tools.AddTool("ITEMRCP");
            this.tbpFunction = (PopupMenuTool)this._toolBar.Tools["FUNCTION"];
            this.tbbFuncCurrency = (ButtonTool)this._toolBar.Tools["FCURRENCY"];
            this.tbpFunction.SharedProps.Visible = true;
            this.tbbFuncCurrency.SharedProps.Visible = true;
            //
            this.tbbPost = new ButtonTool("POST");
            this.tbbPost.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            this.tbbPost.SharedProps.AppearancesSmall.Appearance.Image = POP.Properties.Resources.commit_1_24;
            this.tbbPost.SharedProps.AppearancesLarge.Appearance.Image = POP.Properties.Resources.commit_1_48;
            this.tbbPost.SharedProps.Caption = AppResource.LBL_POST;
            this._toolBar.Tools.Add(this.tbbPost);
            this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools.AddTool("POST");
            this._toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["POST"].InstanceProps.IsFirstInGroup = true;
            //
            this.tbbFuncCurrency = (ButtonTool)this._toolBar.Tools["FCURRENCY"];
            // The item and charge view panels start collapsed at zero height.
            this.pnlItimView.Height = 0;
            this.pnlChargeView.Height = 0;
            this.ResumeLayout();

            // Everything from here on depends on BO, so it must be created before the value lists,
            // the bindings and the event subscriptions.
            this.BO = Global.BRule.Activator.CreateInvoice();
            // Status choices come from an application resource string. Discount-mode choices come
            // from the session text table under TBL_ORDER_INVDSCMODE_OPTION.
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.cmbStatus.Items, AppResource.TBL_INVOICE_STATUS_OPTION);
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.cmbInvDiscMode.Items, this.BO.BRule.Session.TextApp["TBL_ORDER_INVDSCMODE_OPTION"]);
            //
            this.ugItem.DisplayLayout.ValueLists.Add("ITEM");
            this.ugItem.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            // Casting the session to SessionRMS is required to reach TextRms; the cast throws if
            // the session is of another type.
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.ugItem.DisplayLayout.ValueLists["ITEM"].ValueListItems,
                ((SessionRMS)this.BO.BRule.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);
            this.ugItem.DisplayLayout.ValueLists.Add("ENTRY");
            this.ugItem.DisplayLayout.ValueLists["ENTRY"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.ugItem.DisplayLayout.ValueLists["ENTRY"].ValueListItems,
                this.BO.BRule.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION2"]);
            this.ugItem.DisplayLayout.ValueLists.Add("BLANK");
            this.ugItem.DisplayLayout.ValueLists["BLANK"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.ugItem.DisplayLayout.ValueLists["BLANK"].ValueListItems, " ");
            // The charge grid gets its own ENTRY list, filled from the same entry-type text as the
            // item grid.
            this.ugCharge.DisplayLayout.ValueLists.Add("ENTRY");
            this.ugCharge.DisplayLayout.ValueLists["ENTRY"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.ugCharge.DisplayLayout.ValueLists["ENTRY"].ValueListItems,
                this.BO.BRule.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION2"]);
            // BindingContext returns one manager per data source and member pair. Because these
            // pairs match the SetDataBinding calls below, the managers and grids share a current
            // position.
            _cmItem = (CurrencyManager)this.BindingContext[this.BO.Storage, "Invoice.ItemEntry"];
            _cmCharge = (CurrencyManager)this.BindingContext[this.BO.Storage, "Invoice.ChargeEntry"];
            //
            this.ugItem.SetDataBinding(this.BO.Storage, "Invoice.ItemEntry");
            this.ugCharge.SetDataBinding(this.BO.Storage, "Invoice.ChargeEntry");
            //
            this.BO.ColumnChanged += new ColumnChangeEventHandler(BO_ColumnChanged);
            this.BO.ConfirmAction += new ConfirmActionEventHandler(BO_ConfirmAction);
            this.chkLocCurrencyEH = new EventHandler(chkLocCurrency_CheckedChanged);
            this.chkLocCurrency.CheckedChanged += chkLocCurrencyEH;
            //

            this.AssignLabel();
            
        }
        #endregion
        #region private void AssignLabel()
        /// <summary>
        /// Sets all captions from AppResource. The first three tabs are indexed directly, so
        /// ultraTC must have at least three tabs.
        /// </summary>
        private void AssignLabel()
        {
            ((UltraTab)this.ultraTC.Tabs[0]).Text = AppResource.INVOICES_TAB_CAPTION1;
            ((UltraTab)this.ultraTC.Tabs[1]).Text = AppResource.INVOICES_TAB_CAPTION2;
            ((UltraTab)this.ultraTC.Tabs[2]).Text = AppResource.INVOICES_TAB_CAPTION3;
            //Left Top Panel
            this.lblOrderNo.Text = AppResource.INVOICE_LBL_INVOICENO;
            this.lblStatus.Text = AppResource.INVOICE_LBL_INVOICESTATUS;
            this.lblDatePosted.Text = AppResource.INVOICE_LBL_POSTINGDT;
            this.lblSupplierInvNo.Text = AppResource.INVOICE_LBL_SUPPINV_NO;
            this.lblSupplierInvDate.Text = AppResource.INVOICE_LBL_INV_DT;
            this.lblSupplierInvAmt.Text = AppResource.INVOICE_LBL_INV_AMT;
            this.lblSupplier.Text = AppResource.INVOICE_LBL_SUPPLIERNAME;
            //Right Top Panel
            this.lbltReference.Text = AppResource.INVOICE_LBL_REFERANCE;
            this.lblPurchaser.Text = AppResource.INVOICE_LBL_PURCHASER;
            this.lblPayTerm.Text = AppResource.INVOICE_LBL_TERMS;
            this.lblInvDiscMode.Text = AppResource.INVOICE_LBL_INVDIS;
            //Left Bottom Panel
            this.lblCurrency.Text = AppResource.INVOICE_LBL_CUR;
            this.lblComment.Text = AppResource.INVOICE_LBL_COMMENT;
            //Right Bottom Panel
            this.chkLocCurrency.Text = AppResource.INVOICE_LBL_LOCALCUR;
            this.lblSubTotal.Text = AppResource.INVOICE_LBL_SUBTOTAL;
            this.lblTax.Text = AppResource.INVOICE_LBL_SALESTAX;
            // The total label reuses a caption resource from the shipping options.
            this.lblTotal.Text = AppResource.OPT_SHIPPINGCARSERVICE_TOTAL;
            this.cmdMatch.Text = AppResource.CMD_MATCH;
            this.cmdItemAdd.Text = AppResource.CMD_ADD;
            this.cmdItemDel.Text = AppResource.MNU_REC_DEL;
            this.cmdItemEdit.Text = AppResource.ATN_Edit;
            this.lblItemCost2.Text = AppResource.INVOICE_LBL_ITEMCOST;
            this.lblItemCostDel2.Text = AppResource.INVOICE_LBL_DELITEMCOST;
            this.lblQtyReceived2.Text = AppResource.INVOICE_LBL_QTYDELNI;
            this.lblReceiptNo2.Text = AppResource.INVOICE_LBL_DELIVERYNO;
            this.cmdChargeAdd.Text = AppResource.CMD_ADD;
            this.cmdChargeDel.Text = AppResource.MNU_REC_DEL;
            this.cmdChargeEdit.Text = AppResource.ATN_Edit;
        }
        #endregion
        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// When disposing, each child card that exists is disposed and its field cleared.
        /// base.Dispose is called in every case, last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (this._formItemCard != null)
                {
                    this._formItemCard.Dispose();
                    this._formItemCard = null;
                }
                if (this._formChargeCard != null)
                {
                    this._formChargeCard.Dispose();
                    this._formChargeCard = null;
                }
                if (this._formDelEntries != null)
                {
                    this._formDelEntries.Dispose();
                    this._formDelEntries = null;
                }
                if (this._formTaxCard != null)
                {
                    this._formTaxCard.Dispose();
                    this._formTaxCard = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
