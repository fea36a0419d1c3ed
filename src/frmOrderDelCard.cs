/*
 * Implements a Windows Forms card for one order document built on frmOrderBaseCard, where the
 * document type picks which inventory right guards the form: purchase order receive, transfer in
 * or transfer out. The constructor lays out the designer controls and adds Commit and Select All
 * buttons to the ribbon. It creates the order business object, subscribes to its events and fills
 * the combo and grid value lists from session text tables. It then obtains a currency manager over
 * the "Order.ItemEntry" rows of the business object's storage. Landed-cost controls are wired only
 * when the store uses landed cost, and SetBinding attaches the item grid to the same storage.
 * Dispose releases any cached child item, serial and matrix cards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

using MELDADEX.RMSPOP.Common;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;


namespace MELDADEX.POP {
  public partial class frmOrderDelCard : frmOrderBaseCard {

    #region Constants

    private const string ColumnUnitAmount = "UnitAmount";

    #endregion

    #region Components

    private System.Windows.Forms.Panel pnlBody;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.Misc.UltraButton ultraButton1;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
    private System.Windows.Forms.Panel pnlBottom;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC2;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTPC3;
    private Infragistics.Win.Misc.UltraGridBagLayoutManager ultraGB1;
    private System.Windows.Forms.Panel pnlRightTop;
    private System.Windows.Forms.Panel pnlLeftTop;
    private System.Windows.Forms.Panel pnlRightBot;
    private System.Windows.Forms.Panel pnlLeftBot;
    private System.Windows.Forms.Panel pnlComment;
    private System.Windows.Forms.Panel pnlTotal;
    private UltraDateTimeEditor txtOrderDate;
    private Label lblSupplierDocNo;
    private UltraTextEditor txtSupplierDocNo;
    private UltraComboEditor cmbStatus;
    private Label lblStatus;
    private Label lblOrderNo;
    private UltraTextEditor txtOrderNo;
    private Label lblOrderDate;
    private UltraTextEditor txtReference;
    private Label lbltReference;
    private Label lblInvStatus;
    private Label lblShipStatus;
    private UltraComboEditor cmbInvStatus;
    private UltraTextEditor txtShipTo;
    private UltraTextEditor txtAddrTo;
    private UltraTextEditor txtComment;
    private Label lblComment;
    private Label lblSupplier;
    private Label lblTotal;
    private UltraCurrencyEditor numTotal;
    private UltraTextEditor txtSupplier;
    private UltraTextEditor txtLocation;
    private System.Windows.Forms.ImageList imgList;
    private UltraComboEditor cmbDelStatus;
    private System.Windows.Forms.Panel pnlItimView;
    private System.Windows.Forms.Panel pnlItemGrid;
    private UltraGrid ugItem;
    private UltraButton cmdItemDel;
    private UltraButton cmdItemAdd;
    private UltraButton cmdItemEdit;
    private Label lblQtyCommitted1;
    private Label lblQtyOnHand1;
    private Label lblQtyCommitted2;
    private Label lblQtyOnHand2;
    private Panel pnlChargeGrid;
    private UltraDateTimeEditor txtRequiredDate;
    private Label lblRequiredDate;
    private Label lblLocation;
    private UltraComboEditor cmbLocation;
    private UltraTextEditor txtPostingComment;
    private Label lblPostingComment;
    private UltraDateTimeEditor txtSupplierDelDate;
    private Label lblSupplierDelDate;
    private Label lblSupplierDelNo;
    private UltraTextEditor txtSupplierDelNo;
    private UltraDateTimeEditor txtDatePlaced;
    private Label lblDatePlaced;
    private UltraTextEditor txtPayTerm2;
    private UltraTextEditor txtPurchaser2;
    private UltraTextEditor txtPayTerm;
    private UltraTextEditor txtPurchaser;
    private UltraNumericEditor numInvDiscValue;
    private UltraComboEditor cmbInvDiscMode;
    private Label lblInvDiscMode;
    private Label lblPayTerm;
    private Label lbltRequisitioner;
    private UltraTextEditor txtRequisitioner;
    private Label lblPurchaser;
    private UltraTextEditor txtShipVia2;
    private UltraTextEditor txtCurrency;
    private UltraTextEditor txtShipVia;
    private UltraTextEditor txtFreight;
    private Label lblFOBPoint;
    private UltraTextEditor txtFOBPoint;
    private Label lblShipVia;
    private UltraNumericEditor numExchangeRate;
    private Label lblCurrency;
    private UltraComboEditor cmbSource;
    private Label lblSource;
    private ButtonTool tbbMatrix;
    private ButtonTool tbbCommit;
    private ButtonTool tbbSelAll;
    private ButtonTool tbbFind;
    private const string FORM_CAPTION = "Order";
    /// <summary>
    /// Business object created in the constructor; its Storage, Session and Current order back
    /// every binding, value list and landed-cost calculation in this form.
    /// </summary>
    private boOrder BO;
    /// <summary>
    /// Position tracker for the item entry rows, fetched from this form's BindingContext with the
    /// same source and member the grid is bound to.
    /// </summary>
    private CurrencyManager _cmItem;
    /// <summary>
    /// Selects the rights key returned by GetManagerRightKey.
    /// </summary>
    private APP.Core.Shared.Contracts.PurchaseOrderType _docType;
    /// <summary>
    /// Child edit cards are kept in fields so Dispose can release whichever ones exist.
    /// </summary>
    private frmOrderItemCard _formItemCard;
    private frmOrderSerialEdit _formSerialCard;
    private frmOrderMatrixEdit _formMatrixCard;

    #endregion
    private UltraButton cmdItemScan;
    private UltraComboEditor cmbType;
    private Label lblType;
    /// <summary>
    /// Maps the document type to a manager-rights key: for example TransferOut yields
    /// INV_TRANSFER_OUTS. Any type not listed gets an empty string.
    /// </summary>
    protected override string GetManagerRightKey {
      get {
        switch (_docType) {
          case APP.Core.Shared.Contracts.PurchaseOrderType.PoReceive:
            return ManagerRights.InventoryAndPurchase.INV_PURCHASE_ORDERS;
          case APP.Core.Shared.Contracts.PurchaseOrderType.TransferIn:
            return ManagerRights.InventoryAndPurchase.INV_TRANSFER_INS;
          case APP.Core.Shared.Contracts.PurchaseOrderType.TransferOut:
            return ManagerRights.InventoryAndPurchase.INV_TRANSFER_OUTS;
          default:
            return "";
        }
      }
    }

    #region Initialization
    private System.ComponentModel.IContainer components = null;
    int _cachedCurrencyID = -1;
    MELDADEX.RMSPOP.Forms.frmSearch _formSearch = null;
    private string strTempTableName = "";
    private bool _canViewCost = true;
    private Infragistics.Win.Appearance _disabledAppearance = new Infragistics.Win.Appearance();
    private Dictionary<int, Tuple<int, int>> serialNumberOnCommitHolder = new Dictionary<int, Tuple<int, int>>();

    /// <summary>
    /// Disposes the designer container and each cached child card, then clears the fields so a
    /// later call skips them, and finally lets the base form dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
        if (_formItemCard != null) {
          _formItemCard.Dispose();
          _formItemCard = null;
        }
        if (_formSerialCard != null) {
          _formSerialCard.Dispose();
          _formSerialCard = null;
        }
        if (_formMatrixCard != null) {
          _formMatrixCard.Dispose();
          _formMatrixCard = null;
        }
      }
      base.Dispose(disposing);
    }

    #endregion

    /// <summary>
    /// Designer controls come first, then toolbar changes inside a suspended layout, then the
    /// business object. The value lists, bindings and event hookups after it all read from BO, so
    /// it must exist before they run.
    /// </summary>
    public frmOrderDelCard() {

      InitializeComponent();
      // Assigned after InitializeComponent, so the field holds this newly created label.
      lblEntriesdetails = new System.Windows.Forms.Label();

      // Layout is suspended while the toolbar tools are added and changed. ResumeLayout further
      // down ends this batch.
      base.SuspendLayout();

      this.ugItem.DrawFilter = new NoFocusRectDrawFilter();

      _toolBar.ImageListSmall = this.imgList;
      MenuManager.CreateOrderToolBarMenu(_toolBar);
      // The shared "ENABLE" state button is made visible and relabelled as the show-comments
      // toggle. It starts checked.
      StateButtonTool tb = (StateButtonTool)_toolBar.Tools["ENABLE"];
      tb.SharedProps.Visible = true;
      tb.SharedProps.Caption = APP.Resources.AppResource.LBL_SHOW_COMMENTS;
      tb.Checked = true;

      // The new Select All and Commit tools go into the toolbar's Tools collection first. The
      // ribbon group below adds them by key, so they must already be registered there.
      tbbSelAll = new ButtonTool("SELALL");
      tbbSelAll.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
      _toolBar.Tools.Add(tbbSelAll);
      tbbSelAll.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.POP.Properties.Resources.Shipping_4_48;

      tbbCommit = new ButtonTool("COMMIT");
      tbbCommit.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
      tbbCommit.SharedProps.Caption = APP.Resources.AppResource.LBL_COMMIT;
      tbbCommit.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.POP.Properties.Resources.commit_1_48;
      _toolBar.Tools.Add(tbbCommit);

      _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools.AddToolRange(
        new string[] {
          tbbCommit.Key,
          tbbSelAll.Key
        }
      );
      // Marking COMMIT as first in the group separates it from the group's earlier tools.
      _toolBar.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["COMMIT"].InstanceProps.IsFirstInGroup = true;

      // FIND, MATRIX and MOVEMENTRPT are tools created by the shared order menu, so they are
      // fetched by key and made visible here.
      tbbFind = (ButtonTool)_toolBar.Tools["FIND"];
      tbbFind.SharedProps.Visible = true;
      tbbMatrix = (ButtonTool)_toolBar.Tools["MATRIX"];
      tbbMatrix.SharedProps.Visible = true;
      this._toolBar.Tools["MOVEMENTRPT"].SharedProps.Visible = true;

      // Collapses the item view panel to zero height when the form opens.
      pnlItimView.Height = 0;

      base.ResumeLayout();

      BO = Global.BRule.Activator.CreateOrder();
      this.BO.onOrderReceived += BO_onOrderReceived;

      // Each status, discount-mode, location and source combo gets its items from a named text
      // table in the session.
      FormHelper.StringToValueListCollection(cmbStatus.Items, BO.BRule.Session.TextApp["TBL_ORDER_STATUS_OPTION"]);
      FormHelper.StringToValueListCollection(cmbDelStatus.Items, BO.BRule.Session.TextApp["TBL_ORDER_DELSTATUS_OPTION"]);
      FormHelper.StringToValueListCollection(cmbInvStatus.Items, BO.BRule.Session.TextApp["TBL_ORDER_INVSTATUS_OPTION"]);
      FormHelper.StringToValueListCollection(cmbInvDiscMode.Items, BO.BRule.Session.TextApp["TBL_ORDER_INVDSCMODE_OPTION"]);
      FormHelper.StringToValueListCollection(cmbLocation.Items, BO.BRule.Session.TextApp["TBL_ORDER_LOCTYPE_OPTION"]);
      FormHelper.StringToValueListCollection(cmbSource.Items, BO.BRule.Session.TextApp["TBL_ORDER_DOCSOURCE_OPTION"]);

      // The item grid gets four named value lists. ITEM and MATRIX come from the RMS session's
      // text tables, so the session must be a SessionRMS. ENTRY comes from the application text,
      // and BLANK holds one entry built from a single space.
      this.ugItem.DisplayLayout.ValueLists.Add("ITEM");
      this.ugItem.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.DisplayText;
      FormHelper.StringToValueListCollection(this.ugItem.DisplayLayout.ValueLists["ITEM"].ValueListItems, ((SessionRMS)BO.BRule.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);
      this.ugItem.DisplayLayout.ValueLists.Add("MATRIX");
      this.ugItem.DisplayLayout.ValueLists["MATRIX"].DisplayStyle = ValueListDisplayStyle.DisplayText;
      FormHelper.StringToValueListCollection(this.ugItem.DisplayLayout.ValueLists["MATRIX"].ValueListItems, ((SessionRMS)BO.BRule.Session).TextRms["TBL_MATRIX_CLASSTYPE_OPTION2"]);
      this.ugItem.DisplayLayout.ValueLists.Add("ENTRY");
      this.ugItem.DisplayLayout.ValueLists["ENTRY"].DisplayStyle = ValueListDisplayStyle.DisplayText;
      FormHelper.StringToValueListCollection(this.ugItem.DisplayLayout.ValueLists["ENTRY"].ValueListItems, BO.BRule.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION2"]);
      this.ugItem.DisplayLayout.ValueLists.Add("BLANK");
      this.ugItem.DisplayLayout.ValueLists["BLANK"].DisplayStyle = ValueListDisplayStyle.DisplayText;
      FormHelper.StringToValueListCollection(this.ugItem.DisplayLayout.ValueLists["BLANK"].ValueListItems, " ");


      // Because the data source and member match those used by SetBinding, a grid bound through
      // this form's BindingContext shares this manager and its current row.
      this._cmItem = (CurrencyManager)this.BindingContext[BO.Storage, "Order.ItemEntry"];

      // Column changes and confirmation requests from the business object are routed to this
      // form's handlers.
      this.BO.ColumnChanged += new ColumnChangeEventHandler(BO_ColumnChanged);
      this.BO.ConfirmAction += new ConfirmActionEventHandler(BO_ConfirmAction);

      this._toolBar.Tools["MOVEMENTRPT"].SharedProps.Visible = true;

      // The movement report tool is enabled only while the tab keyed "IT" is selected. On every
      // other tab it is disabled.
      this.ultraTC.SelectedTabChanged += (s, e) => {
        this._toolBar.Tools["MOVEMENTRPT"].SharedProps.Enabled = e.Tab.Key == "IT";
      };
      // The cost update method controls are shown only when the store uses landed cost.
      cmbCostUpdateMethod.Visible = lblCostUpdateMethod.Visible = ((SessionRMS)BO.BRule.Session).Store.UseLandedCost;
      // The value-changed handler and the Manual, Quantity and Value list are attached only in the
      // landed-cost case. Otherwise the combo stays hidden and unwired.
      if (((SessionRMS)BO.BRule.Session).Store.UseLandedCost) {
        cmbCostUpdateMethod.ValueChanged += CmbCostUpdateMethod_ValueChanged;
        ValueList valCostsMethods = new ValueList();
        valCostsMethods.ValueListItems.AddRange(new ValueListItem[] {
          new ValueListItem(CostDistributionMethod.Manual, "Manual"),
          new ValueListItem(CostDistributionMethod.ByQuantity, "Quantity"),
          new ValueListItem(CostDistributionMethod.ByValue, "Value")
        });
        cmbCostUpdateMethod.ValueList = valCostsMethods;
      }
      // The application session is looked up from the service provider at the end of construction.
      _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
    }

    /// <summary>
    /// Does nothing when no order is current. Otherwise it casts the combo value to
    /// CostDistributionMethod, stores it on the current order and recalculates landed cost straight
    /// away.
    /// </summary>
    private void CmbCostUpdateMethod_ValueChanged(object sender, EventArgs e) {
      if (BO.Current == null) return;
      BO.Current.CostDistributionMethod = (CostDistributionMethod)cmbCostUpdateMethod.Value;
      BO.Current.CalculateLandedCost();
    }

    /// <summary>
    /// Binds the item grid to the "Order.ItemEntry" member of the business object's storage, the
    /// same member the constructor's currency manager tracks.
    /// </summary>
    public void SetBinding() {
      ugItem.SetDataBinding(BO.Storage, "Order.ItemEntry");
    }

    private Button cmdStore;
    private Button cmdStore2;
    /// <summary>
    /// Starts at zero.
    /// </summary>
    private int intStoreId = 0;
    private CheckBox chkPrnBarCode;
    private UltraButton cmdLable;
    private System.Windows.Forms.Label lblEntriesdetails;
    DataTable _dtEntryID;

    /// <summary>
    /// Exposes the entry-ID table field directly with no checks, so callers may set it to null or
    /// replace it at any time.
    /// </summary>
    public DataTable dtEntryID {
      get { return _dtEntryID; }
      set { _dtEntryID = value; }
    }
    private UltraLabel lblCostUpdateMethod;
    private UltraComboEditor cmbCostUpdateMethod;
    ApplicationSession _appSession;
    private UltraButton cmdformula;
    private UltraButton cmdExportItems;
    private UltraButton cmdImportItems;
    private double serialNumberCount;
    
  }
}
