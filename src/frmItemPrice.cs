/*
 * Item pricing card. It creates one item business object and binds two grids and two currency
 * managers to its "Item.SupplierList" and "Item.ItemCost" lists. The base card drives it through
 * InitForm, InitRecord and SaveRecord. Grid edits are cancelled in BeforeCellUpdate and written
 * through CBOE.Suppliers or CBOE.Costs instead, so the business object stays the only writer of
 * its storage. The pricing editors are filled from a borItem given to the second constructor. On
 * save, grid supplier costs are copied into BO.SuppArray before BO.Save runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.RMS.BO;
using MELDADEX.RMS.DB;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Common;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using D = MELDADEX.POP.BO.boItem;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;
namespace MELDADEX.POP {
	/// <summary>
	/// Implements IParentForm: ParentRecordID below reports the supplier entry this card was opened
	/// for, once OpenSupplier has run.
	/// </summary>
	public class frmItemPrice : frmBaseCard, IParentForm {
		private string FORM_CAPTION = AppResource.ITEMPRICE_FORM_CAPTION;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Panel pnlCmd1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private System.Windows.Forms.Panel pnlCmd2;
		private Infragistics.Win.Misc.UltraButton cmdCostDel;
		private Infragistics.Win.Misc.UltraButton cmdSuplDel;
		private Infragistics.Win.Misc.UltraButton cmdSuplAdd;
		private Infragistics.Win.Misc.UltraButton cmdCostAdd1;
		/// <summary>
		/// Item business object, created once in the constructor. The grids, CMS, CMC, CBO and CBOE
		/// all refer to its Storage, so putting another object here would leave the grids bound to
		/// the old storage.
		/// </summary>
		private boItem BO;
		protected override string GetManagerRightKey {
			get {
				return ManagerRights.Merchandising.ITEM;
			}
		}
		/// <summary>
		/// Currency managers for the supplier and cost lists. GridHelper.FindIndexByID uses them to
		/// turn an entry ID into a grid row index, and cmdSuplAdd_Click searches CMS for duplicate
		/// suppliers.
		/// </summary>
		private System.Windows.Forms.CurrencyManager CMS, CMC;
		private MELDADEX.RMSPOP.Forms.Item PriceItem;
		/// <summary>
		/// Cost entry card. It is created on the first cost add, reused for later adds, and
		/// disposed in Dispose.
		/// </summary>
		private frmItemPriceAdd _formAddCard = null;
		/// <summary>
		/// Set by OpenSupplier and read by ParentRecordID. InitForm resets only the supplier ID,
		/// and a zero supplier ID makes ParentRecordID ignore the entry ID.
		/// </summary>
		private int _calledFromSupplierID = 0, _calledFromEntryID = 0;
		private Infragistics.Win.Misc.UltraButton cmdRevaluatePO;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private System.Windows.Forms.SplitContainer splitContainer4;
		private Infragistics.Win.Misc.UltraGroupBox grbGeneralPricing;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPPrice;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMSRP;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPriceC;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPriceB;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPriceA;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPProfitMargin;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPCost;
		private Infragistics.Win.Misc.UltraLabel lblMSRP;
		private Infragistics.Win.Misc.UltraLabel lblPriceC;
		private Infragistics.Win.Misc.UltraLabel lblPriceB;
		private Infragistics.Win.Misc.UltraLabel lblPriceA;
		private Infragistics.Win.Misc.UltraLabel lblProfitMargin;
		private Infragistics.Win.Misc.UltraLabel lblCost;
		private Infragistics.Win.Misc.UltraLabel lblPrice;
		private Infragistics.Win.Misc.UltraGroupBox grbPriceBound;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtUpperBound;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLowerBound;
		private Infragistics.Win.Misc.UltraLabel lblUpperBound;
		private Infragistics.Win.Misc.UltraLabel lblLowerBound;
		private Infragistics.Win.Misc.UltraGroupBox grbSalePricing;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSalePrice;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSchedule;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpSaleEndDate;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpSaleStartDate;
		private System.Windows.Forms.RadioButton optSchedule;
		private System.Windows.Forms.RadioButton optPeriod;
		private Infragistics.Win.Misc.UltraLabel lblSchedule;
		private Infragistics.Win.Misc.UltraLabel lblEndDate;
		private Infragistics.Win.Misc.UltraLabel lblStartDate;
		private Infragistics.Win.Misc.UltraLabel lblSalePrice;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkItemOnSale;
		private Infragistics.Win.Misc.UltraGroupBox grbBuyDownPricing;
		private Infragistics.Win.Misc.UltraLabel lblBuyDownQuantity;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBuydownqty;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBuydownprice;
		private Infragistics.Win.Misc.UltraLabel lblBuyDownPricing;
		private System.Windows.Forms.Label lblPurchaseUOM2;
		private System.Windows.Forms.Label lblPurchaseUOM1;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugSupl;
		private Infragistics.Win.Misc.UltraButton cmdSuplPrim;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugCost;
		// Data Members That Displays value in Form
		private borItem _borItem;
		/// <summary>
		/// Shared appearance with gray disabled colours, assigned to both cost columns of the
		/// supplier grid. Changing it affects both columns.
		/// </summary>
		private Infragistics.Win.Appearance _disableReadEdit;
		/// <summary>
		/// Its value is copied directly to Visible of the FIRST, PREV, NEXT and LAST tools in
		/// InitForm, so true shows those buttons.
		/// </summary>
		private bool _hideNavButtons;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// InitializeComponent must run first because the grids used below are created there. BO
		/// must exist before the bindings because they read BO.Storage.
		/// </summary>
		public frmItemPrice() {
			InitializeComponent();
			_disableReadEdit = new Infragistics.Win.Appearance();
			_disableReadEdit.BackColorDisabled = Color.Gray;
			_disableReadEdit.ForeColorDisabled = Color.Gray;
			ugSupl.DrawFilter = new MELDADEX.RMSPOP.Forms.NoFocusRectDrawFilter();
			ugCost.DrawFilter = new MELDADEX.RMSPOP.Forms.NoFocusRectDrawFilter();
			BO = Global.BRule.Activator.CreateItem();
			BO.SuppArray.Clear();
			// The managers are taken from the same binding context and data member as the grid
			// bindings below, so they share the grids' current position.
			CMS = this.BindingContext[BO.Storage,"Item.SupplierList"] as CurrencyManager;
			CMC = this.BindingContext[BO.Storage,"Item.ItemCost"] as CurrencyManager;
			ugSupl.SetDataBinding(BO.Storage,"Item.SupplierList");
			ugCost.SetDataBinding(BO.Storage,"Item.ItemCost");
			AssignLabel();
			// In a Transection store the add, delete and primary buttons stay disabled. InitForm
			// enables only the panels that hold them, not the buttons themselves.
			bool disabled = ApplicationSession.Configuration.StoreType == StoreDatabaseType.Transection;
			cmdCostAdd1.Enabled = cmdSuplAdd.Enabled = cmdSuplDel.Enabled	= cmdCostDel.Enabled = cmdSuplPrim.Enabled = !disabled;
		}

		/// <summary>
		/// Replaces the designer texts with resource strings. Tabs 0 to 2 are General, Suppliers
		/// and Cost, in the order InitializeComponent adds them. Field labels get a " : " suffix,
		/// for example "Price : ".
		/// </summary>
		private void AssignLabel()
		{
			this.ultraTC.Tabs[0].Text = AppResource.LBL_TENDER_TAB_0;
			this.ultraTC.Tabs[1].Text = AppResource.ITEMPRICE_TAB_LBL_SUPPLIER;
			this.ultraTC.Tabs[2].Text = AppResource.ITEMPRICE_LBL_COST;

			this.grbGeneralPricing.Text = AppResource.ITEMPRICE_GRB_GENPRICING;
			this.grbPriceBound.Text = AppResource.ITEMPRICE_GRB_PRICEBOUND;
			this.grbSalePricing.Text = AppResource.ITEMPRICE_GRB_SALEPRICING;
			this.grbBuyDownPricing.Text = AppResource.ITEMPRICE_GRB_BUYDOWNPRICING;

			this.lblPrice.Text = AppResource.MULTIITEMLIST_LBL_PRICE + " : ";
			this.lblCost.Text = AppResource.ITEMPRICE_LBL_COST + " : ";
			this.lblProfitMargin.Text = AppResource.ITEMPRICING_LBL_PROFITMARGIN + " : ";
			this.lblPriceA.Text = AppResource.ITEM_COLCAP_PRICEA + " : ";
			this.lblPriceB.Text = AppResource.ITEM_COLCAP_PRICEB + " : ";
			this.lblPriceC.Text = AppResource.ITEM_COLCAP_PRICEC + " : ";
			this.lblMSRP.Text = AppResource.ITEMPRICING_LBL_MSRP + " : ";

			this.lblUpperBound.Text = AppResource.ITEMPRICING_LBL_UPPERBOUND + " : ";
			this.lblLowerBound.Text = AppResource.ITEMPRICING_LBL_LOWERBOUND + " : ";

			this.chkItemOnSale.Text = AppResource.ITEMPRICING_CHK_ITEMONSALE;
			this.lblSalePrice.Text = AppResource.ITEMPRICING_LBL_SALEPRICE + " : ";
			this.optPeriod.Text = AppResource.ITEMPRICING_OPT_PERIOD;
			this.lblStartDate.Text = AppResource.SUPPLIERDIS_LBL_STARTDATE + " : ";
			this.lblEndDate.Text = AppResource.SUPPLIERDIS_LBL_ENDDATE + " : ";
			this.optSchedule.Text = AppResource.ITEMPRICING_OPT_SCHEDULE;
			this.lblSchedule.Text = AppResource.SETUP_SCHEDULES + " : ";

			this.lblBuyDownPricing.Text = AppResource.ITEMPRICING_OPT_BUYDNPRICE + " : ";
			this.lblBuyDownQuantity.Text = AppResource.ITEMPRICING_OPT_BUYDNQUN + " : ";

			this.cmdSuplPrim.Text = AppResource.ITEMPRICE_LBL_PRIMARY; 
			this.cmdRevaluatePO.Text = AppResource.CMD_REVALUATEPO;
			this.cmdSuplAdd.Text = AppResource.CMD_ADD;
			this.cmdSuplDel.Text  = AppResource.MNU_REC_DEL;
			this.lblPurchaseUOM2.Text = AppResource.ITEMPRICING_OPT_UOM + " : ";
		}
		// Constructor to show the form with pricing detail
		public frmItemPrice(borItem item, bool hideNavButons) : this() {
			// SetPricing reads _borItem, so the item passed in must not be null.
			_borItem = item; _hideNavButtons = hideNavButons; SetPricing();
		}
		// Disable the form navigation
		protected override void Navigate(int action) {}

		/// <summary>
		/// Disposes the lazily created cost card along with the designer components, and clears the
		/// field.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
				if (_formAddCard != null) {
					_formAddCard.Dispose();
					_formAddCard = null;
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. AssignLabel later overwrites most of the Text values set here. The
		/// General tab (ultraTab1) starts hidden, so Suppliers and Cost are the tabs shown.
		/// </summary>
		private void  InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton1 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
			Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton2 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemPrice));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.grbGeneralPricing = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtPPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtMSRP = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtPriceC = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtPriceB = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtPriceA = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtPProfitMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtPCost = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblMSRP = new Infragistics.Win.Misc.UltraLabel();
			this.lblPriceC = new Infragistics.Win.Misc.UltraLabel();
			this.lblPriceB = new Infragistics.Win.Misc.UltraLabel();
			this.lblPriceA = new Infragistics.Win.Misc.UltraLabel();
			this.lblProfitMargin = new Infragistics.Win.Misc.UltraLabel();
			this.lblCost = new Infragistics.Win.Misc.UltraLabel();
			this.lblPrice = new Infragistics.Win.Misc.UltraLabel();
			this.grbPriceBound = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtUpperBound = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtLowerBound = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblUpperBound = new Infragistics.Win.Misc.UltraLabel();
			this.lblLowerBound = new Infragistics.Win.Misc.UltraLabel();
			this.grbSalePricing = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtSalePrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.cmbSchedule = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.dtpSaleEndDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.dtpSaleStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.optSchedule = new System.Windows.Forms.RadioButton();
			this.optPeriod = new System.Windows.Forms.RadioButton();
			this.lblSchedule = new Infragistics.Win.Misc.UltraLabel();
			this.lblEndDate = new Infragistics.Win.Misc.UltraLabel();
			this.lblStartDate = new Infragistics.Win.Misc.UltraLabel();
			this.lblSalePrice = new Infragistics.Win.Misc.UltraLabel();
			this.chkItemOnSale = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.grbBuyDownPricing = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblBuyDownQuantity = new Infragistics.Win.Misc.UltraLabel();
			this.txtBuydownqty = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtBuydownprice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblBuyDownPricing = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.lblPurchaseUOM1 = new System.Windows.Forms.Label();
			this.lblPurchaseUOM2 = new System.Windows.Forms.Label();
			this.pnlCmd1 = new System.Windows.Forms.Panel();
			this.cmdRevaluatePO = new Infragistics.Win.Misc.UltraButton();
			this.cmdSuplPrim = new Infragistics.Win.Misc.UltraButton();
			this.cmdSuplDel = new Infragistics.Win.Misc.UltraButton();
			this.cmdSuplAdd = new Infragistics.Win.Misc.UltraButton();
			this.ugSupl = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pnlCmd2 = new System.Windows.Forms.Panel();
			this.cmdCostDel = new Infragistics.Win.Misc.UltraButton();
			this.cmdCostAdd1 = new Infragistics.Win.Misc.UltraButton();
			this.ugCost = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grbGeneralPricing)).BeginInit();
			this.grbGeneralPricing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPPrice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMSRP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPProfitMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grbPriceBound)).BeginInit();
			this.grbPriceBound.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtUpperBound)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLowerBound)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grbSalePricing)).BeginInit();
			this.grbSalePricing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSalePrice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSchedule)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSaleEndDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSaleStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkItemOnSale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grbBuyDownPricing)).BeginInit();
			this.grbBuyDownPricing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBuydownqty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBuydownprice)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.pnlCmd1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugSupl)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.pnlCmd2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugCost)).BeginInit();
			this.pnlBody.SuspendLayout();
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
			this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.splitContainer4);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(574, 187);
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new System.Drawing.Point(0, 0);
			this.splitContainer4.Name = "splitContainer4";
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add(this.grbGeneralPricing);
			this.splitContainer4.Panel1.Controls.Add(this.grbPriceBound);
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add(this.grbSalePricing);
			this.splitContainer4.Panel2.Controls.Add(this.grbBuyDownPricing);
			this.splitContainer4.Size = new System.Drawing.Size(574, 187);
			this.splitContainer4.SplitterDistance = 282;
			this.splitContainer4.SplitterWidth = 10;
			this.splitContainer4.TabIndex = 5;
			// 
			// grbGeneralPricing
			// 
			this.grbGeneralPricing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grbGeneralPricing.Controls.Add(this.txtPPrice);
			this.grbGeneralPricing.Controls.Add(this.txtMSRP);
			this.grbGeneralPricing.Controls.Add(this.txtPriceC);
			this.grbGeneralPricing.Controls.Add(this.txtPriceB);
			this.grbGeneralPricing.Controls.Add(this.txtPriceA);
			this.grbGeneralPricing.Controls.Add(this.txtPProfitMargin);
			this.grbGeneralPricing.Controls.Add(this.txtPCost);
			this.grbGeneralPricing.Controls.Add(this.lblMSRP);
			this.grbGeneralPricing.Controls.Add(this.lblPriceC);
			this.grbGeneralPricing.Controls.Add(this.lblPriceB);
			this.grbGeneralPricing.Controls.Add(this.lblPriceA);
			this.grbGeneralPricing.Controls.Add(this.lblProfitMargin);
			this.grbGeneralPricing.Controls.Add(this.lblCost);
			this.grbGeneralPricing.Controls.Add(this.lblPrice);
			this.grbGeneralPricing.Location = new System.Drawing.Point(6, 8);
			this.grbGeneralPricing.Name = "grbGeneralPricing";
			this.grbGeneralPricing.Size = new System.Drawing.Size(264, 209);
			this.grbGeneralPricing.TabIndex = 0;
			this.grbGeneralPricing.Text = "General pricing";
			// 
			// txtPPrice
			// 
			this.txtPPrice.FormatString = "c";
			this.txtPPrice.Location = new System.Drawing.Point(131, 26);
			this.txtPPrice.Name = "txtPPrice";
			this.txtPPrice.Nullable = true;
			this.txtPPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtPPrice.PromptChar = ' ';
			this.txtPPrice.Size = new System.Drawing.Size(136, 21);
			this.txtPPrice.TabIndex = 0;
			this.txtPPrice.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// txtMSRP
			// 
			this.txtMSRP.FormatString = "c";
			this.txtMSRP.Location = new System.Drawing.Point(131, 175);
			this.txtMSRP.Name = "txtMSRP";
			this.txtMSRP.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtMSRP.PromptChar = ' ';
			this.txtMSRP.Size = new System.Drawing.Size(136, 21);
			this.txtMSRP.TabIndex = 6;
			// 
			// txtPriceC
			// 
			this.txtPriceC.FormatString = "c";
			this.txtPriceC.Location = new System.Drawing.Point(131, 150);
			this.txtPriceC.Name = "txtPriceC";
			this.txtPriceC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtPriceC.PromptChar = ' ';
			this.txtPriceC.Size = new System.Drawing.Size(136, 21);
			this.txtPriceC.TabIndex = 5;
			// 
			// txtPriceB
			// 
			this.txtPriceB.FormatString = "c";
			this.txtPriceB.Location = new System.Drawing.Point(131, 125);
			this.txtPriceB.Name = "txtPriceB";
			this.txtPriceB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtPriceB.PromptChar = ' ';
			this.txtPriceB.Size = new System.Drawing.Size(136, 21);
			this.txtPriceB.TabIndex = 4;
			// 
			// txtPriceA
			// 
			this.txtPriceA.FormatString = "c";
			this.txtPriceA.Location = new System.Drawing.Point(131, 100);
			this.txtPriceA.Name = "txtPriceA";
			this.txtPriceA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtPriceA.PromptChar = ' ';
			this.txtPriceA.Size = new System.Drawing.Size(136, 21);
			this.txtPriceA.TabIndex = 3;
			// 
			// txtPProfitMargin
			// 
			this.txtPProfitMargin.FormatString = "";
			this.txtPProfitMargin.Location = new System.Drawing.Point(131, 75);
			this.txtPProfitMargin.MaskInput = "{LOC}-nnnnnnnnnn.nnn%";
			this.txtPProfitMargin.Name = "txtPProfitMargin";
			this.txtPProfitMargin.Nullable = true;
			this.txtPProfitMargin.NullText = "N/A";
			this.txtPProfitMargin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtPProfitMargin.PromptChar = ' ';
			this.txtPProfitMargin.Size = new System.Drawing.Size(136, 21);
			this.txtPProfitMargin.TabIndex = 2;
			// 
			// txtPCost
			// 
			this.txtPCost.FormatString = "c";
			this.txtPCost.Location = new System.Drawing.Point(131, 50);
			this.txtPCost.Name = "txtPCost";
			this.txtPCost.Nullable = true;
			this.txtPCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtPCost.PromptChar = ' ';
			this.txtPCost.Size = new System.Drawing.Size(136, 21);
			this.txtPCost.TabIndex = 1;
			// 
			// lblMSRP
			// 
			this.lblMSRP.Location = new System.Drawing.Point(11, 179);
			this.lblMSRP.Name = "lblMSRP";
			this.lblMSRP.Size = new System.Drawing.Size(87, 19);
			this.lblMSRP.TabIndex = 0;
			this.lblMSRP.Text = "MSRP:";
			// 
			// lblPriceC
			// 
			this.lblPriceC.Location = new System.Drawing.Point(11, 155);
			this.lblPriceC.Name = "lblPriceC";
			this.lblPriceC.Size = new System.Drawing.Size(87, 19);
			this.lblPriceC.TabIndex = 0;
			this.lblPriceC.Text = "Price level C:";
			// 
			// lblPriceB
			// 
			this.lblPriceB.Location = new System.Drawing.Point(11, 129);
			this.lblPriceB.Name = "lblPriceB";
			this.lblPriceB.Size = new System.Drawing.Size(87, 19);
			this.lblPriceB.TabIndex = 0;
			this.lblPriceB.Text = "Price level B:";
			// 
			// lblPriceA
			// 
			this.lblPriceA.Location = new System.Drawing.Point(11, 104);
			this.lblPriceA.Name = "lblPriceA";
			this.lblPriceA.Size = new System.Drawing.Size(87, 19);
			this.lblPriceA.TabIndex = 0;
			this.lblPriceA.Text = "Price level A:";
			// 
			// lblProfitMargin
			// 
			this.lblProfitMargin.Location = new System.Drawing.Point(11, 77);
			this.lblProfitMargin.Name = "lblProfitMargin";
			this.lblProfitMargin.Size = new System.Drawing.Size(87, 19);
			this.lblProfitMargin.TabIndex = 0;
			this.lblProfitMargin.Text = "Profit margin:";
			// 
			// lblCost
			// 
			this.lblCost.Location = new System.Drawing.Point(11, 51);
			this.lblCost.Name = "lblCost";
			this.lblCost.Size = new System.Drawing.Size(87, 19);
			this.lblCost.TabIndex = 0;
			this.lblCost.Text = "Cost:";
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(11, 26);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(87, 19);
			this.lblPrice.TabIndex = 0;
			this.lblPrice.Text = "Price:";
			// 
			// grbPriceBound
			// 
			this.grbPriceBound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grbPriceBound.Controls.Add(this.txtUpperBound);
			this.grbPriceBound.Controls.Add(this.txtLowerBound);
			this.grbPriceBound.Controls.Add(this.lblUpperBound);
			this.grbPriceBound.Controls.Add(this.lblLowerBound);
			this.grbPriceBound.Location = new System.Drawing.Point(6, 231);
			this.grbPriceBound.Name = "grbPriceBound";
			this.grbPriceBound.Size = new System.Drawing.Size(264, 124);
			this.grbPriceBound.TabIndex = 1;
			this.grbPriceBound.Text = "Price bounds";
			// 
			// txtUpperBound
			// 
			this.txtUpperBound.FormatString = "c";
			this.txtUpperBound.Location = new System.Drawing.Point(131, 55);
			this.txtUpperBound.Name = "txtUpperBound";
			this.txtUpperBound.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtUpperBound.PromptChar = ' ';
			this.txtUpperBound.Size = new System.Drawing.Size(136, 21);
			this.txtUpperBound.TabIndex = 1;
			// 
			// txtLowerBound
			// 
			this.txtLowerBound.FormatString = "c";
			this.txtLowerBound.Location = new System.Drawing.Point(131, 29);
			this.txtLowerBound.Name = "txtLowerBound";
			this.txtLowerBound.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtLowerBound.PromptChar = ' ';
			this.txtLowerBound.Size = new System.Drawing.Size(136, 21);
			this.txtLowerBound.TabIndex = 0;
			// 
			// lblUpperBound
			// 
			this.lblUpperBound.Location = new System.Drawing.Point(15, 58);
			this.lblUpperBound.Name = "lblUpperBound";
			this.lblUpperBound.Size = new System.Drawing.Size(105, 21);
			this.lblUpperBound.TabIndex = 0;
			this.lblUpperBound.Text = "Upper bound:";
			// 
			// lblLowerBound
			// 
			this.lblLowerBound.Location = new System.Drawing.Point(15, 31);
			this.lblLowerBound.Name = "lblLowerBound";
			this.lblLowerBound.Size = new System.Drawing.Size(105, 21);
			this.lblLowerBound.TabIndex = 0;
			this.lblLowerBound.Text = "Lower bound:";
			// 
			// grbSalePricing
			// 
			this.grbSalePricing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grbSalePricing.Controls.Add(this.txtSalePrice);
			this.grbSalePricing.Controls.Add(this.cmbSchedule);
			this.grbSalePricing.Controls.Add(this.dtpSaleEndDate);
			this.grbSalePricing.Controls.Add(this.dtpSaleStartDate);
			this.grbSalePricing.Controls.Add(this.optSchedule);
			this.grbSalePricing.Controls.Add(this.optPeriod);
			this.grbSalePricing.Controls.Add(this.lblSchedule);
			this.grbSalePricing.Controls.Add(this.lblEndDate);
			this.grbSalePricing.Controls.Add(this.lblStartDate);
			this.grbSalePricing.Controls.Add(this.lblSalePrice);
			this.grbSalePricing.Controls.Add(this.chkItemOnSale);
			this.grbSalePricing.Location = new System.Drawing.Point(3, 8);
			this.grbSalePricing.Name = "grbSalePricing";
			this.grbSalePricing.Size = new System.Drawing.Size(260, 211);
			this.grbSalePricing.TabIndex = 0;
			this.grbSalePricing.Text = "Sale pricing";
			// 
			// txtSalePrice
			// 
			this.txtSalePrice.FormatString = "c";
			this.txtSalePrice.Location = new System.Drawing.Point(162, 47);
			this.txtSalePrice.Name = "txtSalePrice";
			this.txtSalePrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtSalePrice.PromptChar = ' ';
			this.txtSalePrice.Size = new System.Drawing.Size(137, 21);
			this.txtSalePrice.TabIndex = 1;
			// 
			// cmbSchedule
			// 
			this.cmbSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSchedule.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbSchedule.Location = new System.Drawing.Point(162, 175);
			this.cmbSchedule.Name = "cmbSchedule";
			this.cmbSchedule.Size = new System.Drawing.Size(82, 21);
			this.cmbSchedule.TabIndex = 6;
			// 
			// dtpSaleEndDate
			// 
			this.dtpSaleEndDate.ButtonsLeft.Add(stateEditorButton1);
			this.dtpSaleEndDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
			this.dtpSaleEndDate.Location = new System.Drawing.Point(163, 125);
			this.dtpSaleEndDate.Name = "dtpSaleEndDate";
			this.dtpSaleEndDate.Size = new System.Drawing.Size(136, 21);
			this.dtpSaleEndDate.TabIndex = 4;
			// 
			// dtpSaleStartDate
			// 
			this.dtpSaleStartDate.ButtonsLeft.Add(stateEditorButton2);
			this.dtpSaleStartDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
			this.dtpSaleStartDate.Location = new System.Drawing.Point(163, 100);
			this.dtpSaleStartDate.Name = "dtpSaleStartDate";
			this.dtpSaleStartDate.Size = new System.Drawing.Size(136, 21);
			this.dtpSaleStartDate.TabIndex = 3;
			// 
			// optSchedule
			// 
			this.optSchedule.AutoSize = true;
			this.optSchedule.Location = new System.Drawing.Point(37, 155);
			this.optSchedule.Name = "optSchedule";
			this.optSchedule.Size = new System.Drawing.Size(235, 17);
			this.optSchedule.TabIndex = 5;
			this.optSchedule.TabStop = true;
			this.optSchedule.Text = "This sale is in effect according to a schedule";
			this.optSchedule.UseVisualStyleBackColor = true;
			// 
			// optPeriod
			// 
			this.optPeriod.AutoSize = true;
			this.optPeriod.Location = new System.Drawing.Point(37, 77);
			this.optPeriod.Name = "optPeriod";
			this.optPeriod.Size = new System.Drawing.Size(213, 17);
			this.optPeriod.TabIndex = 2;
			this.optPeriod.TabStop = true;
			this.optPeriod.Text = "This sale is in effect for a specific period";
			this.optPeriod.UseVisualStyleBackColor = true;
			// 
			// lblSchedule
			// 
			this.lblSchedule.Location = new System.Drawing.Point(54, 179);
			this.lblSchedule.Name = "lblSchedule";
			this.lblSchedule.Size = new System.Drawing.Size(94, 21);
			this.lblSchedule.TabIndex = 1;
			this.lblSchedule.Text = "Schedule:";
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(54, 129);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(97, 21);
			this.lblEndDate.TabIndex = 1;
			this.lblEndDate.Text = "End date:";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(54, 104);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(97, 21);
			this.lblStartDate.TabIndex = 1;
			this.lblStartDate.Text = "Start date:";
			// 
			// lblSalePrice
			// 
			this.lblSalePrice.Location = new System.Drawing.Point(38, 51);
			this.lblSalePrice.Name = "lblSalePrice";
			this.lblSalePrice.Size = new System.Drawing.Size(120, 21);
			this.lblSalePrice.TabIndex = 1;
			this.lblSalePrice.Text = "Sale price:";
			// 
			// chkItemOnSale
			// 
			this.chkItemOnSale.Location = new System.Drawing.Point(18, 23);
			this.chkItemOnSale.Name = "chkItemOnSale";
			this.chkItemOnSale.Size = new System.Drawing.Size(291, 24);
			this.chkItemOnSale.TabIndex = 0;
			this.chkItemOnSale.Text = "This item is on sale";
			this.chkItemOnSale.CheckedChanged += new System.EventHandler(this.chkItemOnSale_CheckedChanged);
			// 
			// grbBuyDownPricing
			// 
			this.grbBuyDownPricing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grbBuyDownPricing.Controls.Add(this.lblBuyDownQuantity);
			this.grbBuyDownPricing.Controls.Add(this.txtBuydownqty);
			this.grbBuyDownPricing.Controls.Add(this.txtBuydownprice);
			this.grbBuyDownPricing.Controls.Add(this.lblBuyDownPricing);
			this.grbBuyDownPricing.Location = new System.Drawing.Point(3, 233);
			this.grbBuyDownPricing.Name = "grbBuyDownPricing";
			this.grbBuyDownPricing.Size = new System.Drawing.Size(260, 122);
			this.grbBuyDownPricing.TabIndex = 3;
			this.grbBuyDownPricing.Text = "Buydown pricing";
			// 
			// lblBuyDownQuantity
			// 
			this.lblBuyDownQuantity.Location = new System.Drawing.Point(18, 58);
			this.lblBuyDownQuantity.Name = "lblBuyDownQuantity";
			this.lblBuyDownQuantity.Size = new System.Drawing.Size(105, 21);
			this.lblBuyDownQuantity.TabIndex = 0;
			this.lblBuyDownQuantity.Text = "Buydown quantity:";
			// 
			// txtBuydownqty
			// 
			this.txtBuydownqty.Location = new System.Drawing.Point(163, 54);
			this.txtBuydownqty.Name = "txtBuydownqty";
			this.txtBuydownqty.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtBuydownqty.PromptChar = ' ';
			this.txtBuydownqty.Size = new System.Drawing.Size(136, 21);
			this.txtBuydownqty.TabIndex = 1;
			// 
			// txtBuydownprice
			// 
			this.txtBuydownprice.FormatString = "c";
			this.txtBuydownprice.Location = new System.Drawing.Point(163, 28);
			this.txtBuydownprice.Name = "txtBuydownprice";
			this.txtBuydownprice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtBuydownprice.PromptChar = ' ';
			this.txtBuydownprice.Size = new System.Drawing.Size(136, 21);
			this.txtBuydownprice.TabIndex = 0;
			// 
			// lblBuyDownPricing
			// 
			this.lblBuyDownPricing.Location = new System.Drawing.Point(18, 31);
			this.lblBuyDownPricing.Name = "lblBuyDownPricing";
			this.lblBuyDownPricing.Size = new System.Drawing.Size(105, 21);
			this.lblBuyDownPricing.TabIndex = 0;
			this.lblBuyDownPricing.Text = "Buydown price:";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.lblPurchaseUOM1);
			this.ultraTabPageControl3.Controls.Add(this.lblPurchaseUOM2);
			this.ultraTabPageControl3.Controls.Add(this.pnlCmd1);
			this.ultraTabPageControl3.Controls.Add(this.ugSupl);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(574, 186);
			// 
			// lblPurchaseUOM1
			// 
			this.lblPurchaseUOM1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPurchaseUOM1.Location = new System.Drawing.Point(120, 8);
			this.lblPurchaseUOM1.Name = "lblPurchaseUOM1";
			this.lblPurchaseUOM1.Size = new System.Drawing.Size(100, 20);
			this.lblPurchaseUOM1.TabIndex = 0;
			this.lblPurchaseUOM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPurchaseUOM2
			// 
			this.lblPurchaseUOM2.Location = new System.Drawing.Point(8, 10);
			this.lblPurchaseUOM2.Name = "lblPurchaseUOM2";
			this.lblPurchaseUOM2.Size = new System.Drawing.Size(100, 16);
			this.lblPurchaseUOM2.TabIndex = 62;
			this.lblPurchaseUOM2.Text = "Purchase UOM:";
			// 
			// pnlCmd1
			// 
			this.pnlCmd1.Controls.Add(this.cmdRevaluatePO);
			this.pnlCmd1.Controls.Add(this.cmdSuplPrim);
			this.pnlCmd1.Controls.Add(this.cmdSuplDel);
			this.pnlCmd1.Controls.Add(this.cmdSuplAdd);
			this.pnlCmd1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlCmd1.Location = new System.Drawing.Point(0, 154);
			this.pnlCmd1.Name = "pnlCmd1";
			this.pnlCmd1.Size = new System.Drawing.Size(574, 32);
			this.pnlCmd1.TabIndex = 1;
			// 
			// cmdRevaluatePO
			// 
			this.cmdRevaluatePO.Location = new System.Drawing.Point(100, 4);
			this.cmdRevaluatePO.Name = "cmdRevaluatePO";
			this.cmdRevaluatePO.Size = new System.Drawing.Size(92, 23);
			this.cmdRevaluatePO.TabIndex = 1;
			this.cmdRevaluatePO.Text = "Revaluate PO";
			this.cmdRevaluatePO.Click += new System.EventHandler(this.cmdRevaluatePO_Click);
			// 
			// cmdSuplPrim
			// 
			this.cmdSuplPrim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdSuplPrim.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdSuplPrim.Location = new System.Drawing.Point(8, 4);
			this.cmdSuplPrim.Name = "cmdSuplPrim";
			this.cmdSuplPrim.Size = new System.Drawing.Size(75, 23);
			this.cmdSuplPrim.TabIndex = 0;
			this.cmdSuplPrim.Text = "Primary";
			this.cmdSuplPrim.Click += new System.EventHandler(this.cmdSuplPrim_Click);
			// 
			// cmdSuplDel
			// 
			this.cmdSuplDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSuplDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdSuplDel.Location = new System.Drawing.Point(496, 4);
			this.cmdSuplDel.Name = "cmdSuplDel";
			this.cmdSuplDel.Size = new System.Drawing.Size(72, 23);
			this.cmdSuplDel.TabIndex = 3;
			this.cmdSuplDel.Text = "Delete";
			this.cmdSuplDel.Click += new System.EventHandler(this.cmdSuplDel_Click);
			// 
			// cmdSuplAdd
			// 
			this.cmdSuplAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSuplAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdSuplAdd.Location = new System.Drawing.Point(416, 4);
			this.cmdSuplAdd.Name = "cmdSuplAdd";
			this.cmdSuplAdd.Size = new System.Drawing.Size(72, 23);
			this.cmdSuplAdd.TabIndex = 2;
			this.cmdSuplAdd.Text = "Add";
			this.cmdSuplAdd.Click += new System.EventHandler(this.cmdSuplAdd_Click);
			// 
			// ugSupl
			// 
			this.ugSupl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ugSupl.Cursor = System.Windows.Forms.Cursors.Default;
			appearance3.BackColor = System.Drawing.Color.White;
			this.ugSupl.DisplayLayout.Appearance = appearance3;
			this.ugSupl.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.ugSupl.DisplayLayout.Override.CardAreaAppearance = appearance4;
			this.ugSupl.DisplayLayout.Override.CellPadding = 3;
			appearance5.TextHAlignAsString = "Left";
			this.ugSupl.DisplayLayout.Override.HeaderAppearance = appearance5;
			appearance6.BorderColor = System.Drawing.Color.LightGray;
			appearance6.TextVAlignAsString = "Middle";
			this.ugSupl.DisplayLayout.Override.RowAppearance = appearance6;
			appearance7.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance7.BorderColor = System.Drawing.Color.Black;
			appearance7.ForeColor = System.Drawing.Color.Black;
			this.ugSupl.DisplayLayout.Override.SelectedRowAppearance = appearance7;
			this.ugSupl.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.ugSupl.Location = new System.Drawing.Point(8, 36);
			this.ugSupl.Name = "ugSupl";
			this.ugSupl.Size = new System.Drawing.Size(566, 116);
			this.ugSupl.TabIndex = 0;
			this.ugSupl.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugSupl_InitializeLayout);
			this.ugSupl.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugSupl_InitializeRow);
			this.ugSupl.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugSupl_ClickCellButton);
			this.ugSupl.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugSupl_BeforeCellUpdate);
			this.ugSupl.Enter += new System.EventHandler(this.ugSupl_Enter);
			this.ugSupl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugSupl_KeyDown);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.pnlCmd2);
			this.ultraTabPageControl4.Controls.Add(this.ugCost);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 20);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(574, 187);
			// 
			// pnlCmd2
			// 
			this.pnlCmd2.Controls.Add(this.cmdCostDel);
			this.pnlCmd2.Controls.Add(this.cmdCostAdd1);
			this.pnlCmd2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlCmd2.Location = new System.Drawing.Point(0, 155);
			this.pnlCmd2.Name = "pnlCmd2";
			this.pnlCmd2.Size = new System.Drawing.Size(574, 32);
			this.pnlCmd2.TabIndex = 1;
			// 
			// cmdCostDel
			// 
			this.cmdCostDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCostDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdCostDel.Location = new System.Drawing.Point(496, 4);
			this.cmdCostDel.Name = "cmdCostDel";
			this.cmdCostDel.Size = new System.Drawing.Size(72, 23);
			this.cmdCostDel.TabIndex = 1;
			this.cmdCostDel.Text = "Delete";
			this.cmdCostDel.Click += new System.EventHandler(this.cmdCostDel_Click);
			// 
			// cmdCostAdd1
			// 
			this.cmdCostAdd1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCostAdd1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdCostAdd1.Location = new System.Drawing.Point(416, 4);
			this.cmdCostAdd1.Name = "cmdCostAdd1";
			this.cmdCostAdd1.Size = new System.Drawing.Size(72, 23);
			this.cmdCostAdd1.TabIndex = 0;
			this.cmdCostAdd1.Text = "Add";
			this.cmdCostAdd1.Click += new System.EventHandler(this.cmdCostAdd_Click);
			// 
			// ugCost
			// 
			this.ugCost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ugCost.Cursor = System.Windows.Forms.Cursors.Default;
			appearance8.BackColor = System.Drawing.Color.White;
			this.ugCost.DisplayLayout.Appearance = appearance8;
			this.ugCost.DisplayLayout.GroupByBox.Prompt = " ";
			this.ugCost.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			appearance9.BackColor = System.Drawing.Color.Transparent;
			this.ugCost.DisplayLayout.Override.CardAreaAppearance = appearance9;
			this.ugCost.DisplayLayout.Override.CellPadding = 3;
			appearance10.TextHAlignAsString = "Left";
			this.ugCost.DisplayLayout.Override.HeaderAppearance = appearance10;
			appearance11.BorderColor = System.Drawing.Color.LightGray;
			appearance11.TextVAlignAsString = "Middle";
			this.ugCost.DisplayLayout.Override.RowAppearance = appearance11;
			appearance12.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance12.BorderColor = System.Drawing.Color.Black;
			appearance12.ForeColor = System.Drawing.Color.Black;
			this.ugCost.DisplayLayout.Override.SelectedRowAppearance = appearance12;
			this.ugCost.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.ugCost.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugCost.Location = new System.Drawing.Point(8, 8);
			this.ugCost.Name = "ugCost";
			this.ugCost.Size = new System.Drawing.Size(558, 139);
			this.ugCost.TabIndex = 0;
			this.ugCost.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugCost_InitializeLayout);
			this.ugCost.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCost_ClickCellButton);
			this.ugCost.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugCost_BeforeCellUpdate);
			this.ugCost.Enter += new System.EventHandler(this.ugCost_Enter);
			this.ugCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugCost_KeyDown);
			// 
			// pnlBody
			// 
			this.pnlBody.Controls.Add(this.ultraTC);
			this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBody.Location = new System.Drawing.Point(8, 150);
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.Size = new System.Drawing.Size(584, 214);
			this.pnlBody.TabIndex = 9;
			// 
			// ultraTC
			// 
			this.ultraTC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTC.Controls.Add(this.ultraTabPageControl3);
			this.ultraTC.Controls.Add(this.ultraTabPageControl4);
			this.ultraTC.Controls.Add(this.ultraTabPageControl1);
			this.ultraTC.Location = new System.Drawing.Point(4, 3);
			this.ultraTC.Name = "ultraTC";
			this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTC.Size = new System.Drawing.Size(576, 208);
			this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.ultraTC.TabIndex = 0;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "General";
			ultraTab1.Visible = false;
            ultraTab2.Key = "SP";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Suppliers";
            ultraTab3.Key = "SC";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Cost";
			this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			this.ultraTC.TabStop = false;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(574, 187);
			// 
			// frmItemPrice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(600, 372);
			this.Controls.Add(this.pnlBody);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(600, 372);
			this.Name = "frmItemPrice";
			this.Load += new System.EventHandler(this.frmItemPrice_Load);
			this.Controls.SetChildIndex(this.pnlBody, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
			this.splitContainer4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grbGeneralPricing)).EndInit();
			this.grbGeneralPricing.ResumeLayout(false);
			this.grbGeneralPricing.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPPrice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMSRP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPriceA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPProfitMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grbPriceBound)).EndInit();
			this.grbPriceBound.ResumeLayout(false);
			this.grbPriceBound.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtUpperBound)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLowerBound)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grbSalePricing)).EndInit();
			this.grbSalePricing.ResumeLayout(false);
			this.grbSalePricing.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSalePrice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSchedule)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSaleEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpSaleStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkItemOnSale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grbBuyDownPricing)).EndInit();
			this.grbBuyDownPricing.ResumeLayout(false);
			this.grbBuyDownPricing.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBuydownqty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBuydownprice)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.pnlCmd1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugSupl)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.pnlCmd2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugCost)).EndInit();
			this.pnlBody.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
			this.ultraTC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		// Retrieve Current Record ID
		public override int RecordID { get { return BO.Current == null ? 0 : BO.Current.ID; } }
		// Check to see if any item fields changed
		protected override bool HasChanges { get { return BO.HasChanges;} }
		/// <summary>
		/// The item business object, typed through the D alias for boItem.
		/// </summary>
		public D CBO { get { return BO;} }
		/// <summary>
		/// The loaded item record. It is null until InitRecord loads one, and every supplier and
		/// cost handler dereferences it.
		/// </summary>
		public D.borItem CBOE { get { return BO.Current;} }
		// Initialize a new entry
		protected override bool InitForm(bool readOnly) {
			// Also hides the SAVE2 tool and the NAV ribbon group. In read-only mode the grids
			// refuse updates and both command panels are disabled.
			base.InitForm(readOnly);
			
			this._toolBar.Tools["SAVE2"].SharedProps.Visible = false;
			this.ultraTB.Tools["FIRST"].SharedProps.Visible = _hideNavButtons;
			this.ultraTB.Tools["PREV"].SharedProps.Visible = _hideNavButtons;
			this.ultraTB.Tools["NEXT"].SharedProps.Visible = _hideNavButtons;
			this.ultraTB.Tools["LAST"].SharedProps.Visible = _hideNavButtons;
			this._toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
			this._toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Caption = "";

			ugSupl.DisplayLayout.Override.AllowUpdate = (readOnly ? Infragistics.Win.DefaultableBoolean.False : Infragistics.Win.DefaultableBoolean.True);
			ugCost.DisplayLayout.Override.AllowUpdate = (readOnly ? Infragistics.Win.DefaultableBoolean.False : Infragistics.Win.DefaultableBoolean.True);
			pnlCmd1.Enabled = !readOnly;
			pnlCmd2.Enabled = !readOnly;
			ShowInTaskbar = !readOnly;
			InitStamp();
			// Clears the supplier link so ParentRecordID falls back to the base value until
			// OpenSupplier runs again.
			_calledFromSupplierID = 0;
			return true;
		}
		// Initialize a record
		protected override bool InitRecord(CardFormAction action, int ID) {
			ActiveControl = null;
			// Row synchronisation is paused while BO reloads and resumed before the success check,
			// so the grids are never left suspended. The cost sort is cleared first so the rows
			// appear in loaded order.
			ugSupl.SuspendRowSynchronization();
			ugCost.SuspendRowSynchronization();
			ugCost.DisplayLayout.Bands[0].SortedColumns.Clear();
			bool successful = BO.Load(ID, boItemEditMode.Normal);
			ugSupl.ResumeRowSynchronization();
			ugCost.ResumeRowSynchronization();
			// On a failed load the method returns before base.InitRecord, and the caption and UOM
			// label keep the previous record's values.
			if (!successful) return false;
			base.InitRecord(action, ID);
			lblPurchaseUOM1.Text = CBOE.Purchase.UOMCode;
			// Caption format, for example "<caption>: ABC123 - Blue widget".
			this.Text = string.Format("{0}: {1} - {2}",FORM_CAPTION,BO.Current.ItemLookupCode,BO.Current.Description);
			return true;
		}
		// Save Data
		protected override bool SaveRecord(int action) {
			bool successful = false;
			
			// Ending edit mode first sends any pending supplier cell edit through
			// ugSupl_BeforeCellUpdate into BO before the costs are collected.
			ugSupl.PerformAction(UltraGridAction.ExitEditMode);
			try {
				// With an empty SuppArray there is nothing to copy, and the item is saved
				// directly.
				if (BO.SuppArray.Count == 0){
				}
				else{
					CollectUpdatedPrice();	
				}
				// A CancellException gives false with no message, and a ValidationException shows
				// its message and gives false. Other exceptions leave this method.
				BO.Save();
				successful = true;
			}
			catch (CancellException) {}
			catch (ValidationException ex) {
				GlobalRMS.HandleValidation(ex.Message);
			}
			return successful;
		}

		// Assign Price details in Local member
		private void AssignPriceDetails() {
			_borItem = new borItem();
			_borItem.Price = Convert.ToDecimal(txtPPrice.Value);
			_borItem.Cost = Convert.ToDecimal(txtPCost.Value);
			_borItem.ProfitMargin = Convert.ToDouble(txtPProfitMargin.Value);
			_borItem.PriceA = Convert.ToDecimal(txtPriceA.Value);
			_borItem.PriceB = Convert.ToDecimal(txtPriceB.Value);
			_borItem.PriceC = Convert.ToDecimal(txtPriceC.Value);
			_borItem.MSRP = Convert.ToDecimal(txtMSRP.Value);
			_borItem.PriceLowerBound = Convert.ToDouble(txtLowerBound.Value);
			_borItem.PriceUpperBound = Convert.ToDouble(txtUpperBound.Value);
			// Unchecked box gives None. A checked box gives Period when optPeriod is checked,
			// otherwise Schedule.
			_borItem.SaleType = chkItemOnSale.Checked ? (	optPeriod.Checked ? enumSaleType.Period : enumSaleType.Schedule) : enumSaleType.None;
			_borItem.SalePrice = Convert.ToDouble(txtSalePrice.Value);
			// Dates are kept only for a Period sale and become null for Schedule or None.
			_borItem.SaleStartDate = optPeriod.Checked ? (DateTime?)dtpSaleStartDate.Value : null;
			_borItem.SaleEndDate = optPeriod.Checked ? (DateTime?)dtpSaleEndDate.Value : null;
			_borItem.SaleScheduleID = Convert.ToInt32(cmbSchedule.Value);
			_borItem.BuydownPrice = Convert.ToDecimal(txtBuydownprice.Value);
			_borItem.BuydownQuantity = Convert.ToDouble(txtBuydownqty.Value);
		}
		// Enable/Disable Sale Type
		private void EnableSaleType(enumSaleType saleType) {
			// Every sale control is disabled first, then the case re-enables the ones its type
			// needs. Setting chkItemOnSale.Checked raises CheckedChanged again only when the value
			// actually changes.
			txtSalePrice.Enabled = false; optPeriod.Enabled = false; optSchedule.Enabled = false; dtpSaleStartDate.Enabled = false; dtpSaleEndDate.Enabled = false;
			switch (saleType) {
				case enumSaleType.None:
					chkItemOnSale.Checked = false;
					txtSalePrice.Enabled = false; optPeriod.Enabled = false; optSchedule.Enabled = false;
					cmbSchedule.Enabled = false;
					optPeriod.Checked = false;
					break;
				// Example: the user ticks the box while _borItem.SaleType is None. The handler
				// passes Period, so the sale price, both options, both dates and the schedule
				// combo are all enabled.
				case enumSaleType.Period:
					chkItemOnSale.Checked = true; optPeriod.Checked = true; txtSalePrice.Enabled = true; optPeriod.Enabled = true; optSchedule.Enabled = true; dtpSaleStartDate.Enabled = true; dtpSaleEndDate.Enabled = true;
					cmbSchedule.Enabled = true;
					break;
				case enumSaleType.Schedule:
					chkItemOnSale.Checked = true; optSchedule.Checked = true; optSchedule.Enabled = true; txtSalePrice.Enabled = true; optPeriod.Enabled = true;
					cmbSchedule.Enabled = true;
					break;
			}
		}//End of Enable/Disable Sale Type

		/// <summary>
		/// Copies grid costs into BO.SuppArray. For each supplier row it reads the cell at index 4
		/// as the supplier ID and the cell at index 12 as the cost. These indexes are positional
		/// and shift if the column order changes, including the inserted Primary column.
		/// </summary>
		public void CollectUpdatedPrice(){
	
			UltraGridBand gBand = ugSupl.DisplayLayout.Bands[0];
			int supID=0;
			decimal cost=0;
			if( ugSupl.Rows.Count > 0) {
				foreach (UltraGridRow row in gBand.Layout.Rows){							
					supID =Convert.ToInt32(row.Cells[4].Value);
					cost=Convert.ToDecimal(row.Cells[12].Value);
					// Every SuppArray entry with a matching PoSupplierId gets the cost. For
					// example, a row with supplier 7 and cost 3.50 updates all entries for
					// supplier 7, and entries with no matching row are left as they were.
					foreach (Common.clsSuppUp ls in BO.SuppArray ){
						if(ls.PoSupplierId== supID){
							ls.PoItemCost=cost;						
						}				
					}
				}
			}
		}

		/// <summary>
		/// Compares each grid row's cost (cell 12) with the Cost stored in SUPPLIERLIST for that
		/// supplier (cell 4) and the current item.
		/// </summary>
		public bool CheckIfPOUpdateRequired(){

			SqlDataReader sqlRed;
			string sqlGrid="SELECT Cost FROM SUPPLIERLIST where SupplierId=SID and ItemId=IID";
			string sqlVal="";			
			UltraGridBand gBand = ugSupl.DisplayLayout.Bands[0];
			if( ugSupl.Rows.Count > 0) {
				foreach (UltraGridRow row in gBand.Layout.Rows){							
				
					sqlVal = sqlGrid;
					// The SID and IID placeholders are replaced with the integer IDs, giving for
					// example "...where SupplierId=7 and ItemId=120".
					sqlVal=sqlVal.Replace("SID",Convert.ToInt32(row.Cells[4].Value).ToString());
					sqlVal=sqlVal.Replace("IID",BO.Current.ID.ToString());
					sqlRed=SqlHelper.ExecuteReader(BO.BRule.DbRms.Session.ConnectionString,CommandType.Text,sqlVal);
					// A supplier with no stored row is skipped. The first differing cost returns
					// true after closing the reader. The result is false when every stored cost
					// matches or the grid is empty.
					if (sqlRed.HasRows){
						sqlRed.Read();
						if( Convert.ToDecimal(sqlRed["Cost"]) != Convert.ToDecimal(row.Cells[12].Value)){
							sqlRed.Close();
							return true ;
						}
					}
					sqlRed.Close();
				}
			}
			return false;
		}
		// Show Priicing detail
		private void SetPricing() {
			// Mirror of AssignPriceDetails. Setting chkItemOnSale.Checked can raise
			// CheckedChanged, which reads _borItem, so _borItem must already be assigned.
			txtPPrice.Value = _borItem.Price;
			txtPCost.Value = _borItem.Cost;
			txtPProfitMargin.Value = _borItem.ProfitMargin;
			txtPriceA.Value = _borItem.PriceA;
			txtPriceB.Value = _borItem.PriceB;
			txtPriceC.Value = _borItem.PriceC;
			txtMSRP.Value = _borItem.MSRP;
			txtLowerBound.Value = _borItem.PriceLowerBound;
			txtUpperBound.Value = _borItem.PriceUpperBound;
			chkItemOnSale.Checked = (_borItem.SaleType == enumSaleType.None ? false : true);
			optPeriod.Checked = (_borItem.SaleType == enumSaleType.Period ? true : false);
			optSchedule.Checked = (_borItem.SaleType == enumSaleType.Schedule ? true : false);
			txtSalePrice.Value = _borItem.SalePrice;
			SetDate(dtpSaleStartDate, _borItem.SaleStartDate);
			SetDate(dtpSaleEndDate, _borItem.SaleEndDate);
			// ComboHelper maps the stored schedule ID to a combo index.
			cmbSchedule.SelectedIndex = ComboHelper.GetCmbIndex(cmbSchedule, _borItem.SaleScheduleID);
			txtBuydownprice.Value = _borItem.BuydownPrice;
			txtBuydownqty.Value = _borItem.BuydownQuantity;
		}
		//Sets The date from the parameter to the editors
		private void SetDate(UltraDateTimeEditor dtp, DateTime? date) {
			// The left state button added in InitializeComponent acts as the editor's check box. A
			// null date unchecks it and leaves the previous value in place. A date checks it and
			// shows the date.
			Infragistics.Win.UltraWinEditors.StateEditorButton btn = (Infragistics.Win.UltraWinEditors.StateEditorButton) dtp.ButtonsLeft[0];
			if (!date.HasValue) { btn.Checked = false; }
			else { btn.Checked = true; dtp.Value = Convert.ToDateTime(date); }
		}
		//Opens a selected supplier
		public bool OpenSupplier(CardFormAction action, int supplierID) {
			// Supplier ID 0 is refused at once. Otherwise the entry is found by supplier, and
			// added only when missing and the action is Add.
			if (supplierID == 0) return false;
			int ID = 0;
			ugSupl.SuspendRowSynchronization();
			try {
				ID = CBOE.Suppliers.FindSupplier(supplierID);
				if (ID == 0 && action == CardFormAction.Add) if (CBOE.Suppliers.Add(supplierID)) ID = CBOE.Suppliers.Current.ID;
			}
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
			ugSupl.ResumeRowSynchronization();
			if (ID == 0) return false;
			// Selects the entry's grid row and records both IDs for ParentRecordID.
			GridHelper.ActivateGridRow(ugSupl, GridHelper.FindIndexByID(CMS, ID), false);
			_calledFromSupplierID = supplierID;
			_calledFromEntryID = ID;
			return true;
		}
		public override int ParentRecordID {
			get {
				// The entry is looked up again on each read, so a current entry for that supplier
				// wins over the ID stored when the card was opened.
				if (_calledFromSupplierID == 0) return base.ParentRecordID;
				int suppID = CBOE.Suppliers.FindSupplier(_calledFromSupplierID);
				if (suppID!=0) return suppID;
				return _calledFromEntryID;
			}
		}
		//Opens a selected supplier card
		private void ShowEntryCard(UltraGridRow cRow) {
			// Opens the supplier card for the row's SupplierID. Errors are reported, not thrown.
			if (cRow==null) return;
			try { Global.FormCard.Supplier(Convert.ToInt32(cRow.Cells["SupplierID"].Value)); }
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
		}
		// Supplier grid initialize layout
		private void ugSupl_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
			// Adds an unbound Primary column at index 0 and shows only the columns named below.
			// Every other column is hidden.
			Color cellColor = Color.Gainsboro;
			e.Layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			e.Layout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			e.Layout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Default;
			e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			e.Layout.Bands[0].Columns.Insert(0,"Primary");
			// Space left after the fixed widths. For example, a client width of 566 gives 566 -
			// 110 = 456. Supplier and reorder columns then get 0.26 * 456 = 118.56, which rounds
			// to 119, minimum order gets 50 and cost gets 59. AutoFit then rescales them all.
			int vGrd = ugSupl.ClientSize.Width - 20 - 30 - 60;
			e.Layout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			foreach (UltraGridColumn gCol in e.Layout.Bands[0].Columns) {
				int wMin,wMax;
				switch (gCol.Key) {
					case "Primary":
						gCol.Header.Caption = AppResource.ITEMPRICE_LBL_PRIMARY;
						gCol.DataType = typeof(bool);
						gCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						gCol.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
						gCol.CellActivation=Infragistics.Win.UltraWinGrid.Activation.Disabled;
						gCol.CellAppearance.BackColor = cellColor;
						// Primary and currency columns are pinned by equal width, minimum and
						// maximum values, and the width is also kept in Tag.
						gCol.Width = gCol.MaxWidth = gCol.MinWidth = wMax = wMin = 30;
						gCol.Tag = wMin;
						break;
					case "SupplierCode":
						gCol.Header.Caption = AppResource.ITEMPRICE_LBL_SUPPLIER;
						gCol.CellActivation=Infragistics.Win.UltraWinGrid.Activation.Disabled;
						gCol.CellAppearance.BackColor = cellColor;
						gCol.Width = Convert.ToInt32(vGrd * 0.26);
						gCol.CellButtonAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
						gCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
						break;
					case "CurrencyCode":
						gCol.Header.Caption = AppResource.COL_CAP_CURR;
						gCol.CellActivation=Infragistics.Win.UltraWinGrid.Activation.Disabled;
						gCol.CellAppearance.BackColor = cellColor;
						gCol.Width = gCol.MaxWidth = gCol.MinWidth = wMax = wMin = 60;
						gCol.Tag = wMin;
						break;
					case "ReorderNumber":
						gCol.Header.Caption = AppResource.ITEMPRICE_LBL_REORDER;
						gCol.Width = Convert.ToInt32(vGrd * 0.26);
						break;
					case "MinimumOrder2":
						gCol.Header.Caption = AppResource.ITEMPRICE_LBL_MINORDER;
						gCol.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						gCol.Width = Convert.ToInt32(vGrd * 0.11);
						break;
					case "MasterPackQuantity2":
						gCol.Header.Caption = AppResource.ITEMPRICE_LBL_MPQ;
						gCol.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						gCol.Width = Convert.ToInt32(vGrd * 0.11);
						break;
					case "TaxRate":
						gCol.Hidden = true;
						break;
					case "Cost2":
						gCol.Header.Caption = AppResource.COL_CAPTION_COST;
						gCol.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        gCol.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        gCol.MaskDisplayMode = MaskMode.IncludeLiterals;
						gCol.PromptChar = ' ';
						gCol.Width = Convert.ToInt32(vGrd * 0.13);
						// Cost cells are editable only for a cashier allowed to view cost
						// information, otherwise they are read-only.
						gCol.CellActivation = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? Infragistics.Win.UltraWinGrid.Activation.AllowEdit : Infragistics.Win.UltraWinGrid.Activation.NoEdit;
						gCol.CellAppearance = _disableReadEdit;
						break;
					case "CostLC2":
						gCol.Header.Caption = AppResource.ITEMPRICE_LBL_LOCALCOST;
						gCol.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						gCol.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
						gCol.PromptChar = ' ';
						gCol.Width = Convert.ToInt32(vGrd * 0.13);
						gCol.CellActivation = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation ? Infragistics.Win.UltraWinGrid.Activation.AllowEdit : Infragistics.Win.UltraWinGrid.Activation.NoEdit;
						gCol.CellAppearance = _disableReadEdit;
						break;
					default:
						gCol.Hidden = true;
						break;
				}
			}
			e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
		}
		// Initialize row
		private void ugSupl_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e) {
			try {
				// Primary is ticked when the row's SupplierID equals the item's SupplierID. Any
				// failure, such as a DBNull ID or no loaded item, is swallowed and leaves the cell
				// unchanged.
				e.Row.Cells["Primary"].Value = ((int)e.Row.Cells["SupplierID"].Value == CBOE.SupplierID);
			}
			catch {}
		}
		// Before cell update
		private void ugSupl_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e) {
			try {
				// Only the unbound Primary cell is applied by the grid. Every other edit is
				// cancelled below and sent through the business object's setters, and the binding
				// then shows the stored value.
				if(e.Cell.Column.Key == "Primary") return;
				
				UltraGridRow cRow = ugSupl.ActiveRow;
				if (cRow == null) return;
				e.Cancel = true;
				// Clearing a cell is discarded, so the old value stays.
				if (Convert.IsDBNull(e.NewValue)) return;
				// Loading by the row's ID makes that entry Suppliers.Current before the setter
				// runs. An ID that fails to load drops the edit.
				if (!CBOE.Suppliers.Load((int)cRow.Cells["ID"].Value)) return;
				switch (e.Cell.Column.Key) {
					case "ReorderNumber": CBOE.Suppliers.Current.ReorderNumber = Convert.ToString(e.NewValue); break;
					case "MinimumOrder2": CBOE.Suppliers.Current.SetMinimumOrder(Convert.ToDouble(e.NewValue)); break;
					case "MasterPackQuantity2": CBOE.Suppliers.Current.SetMasterPackQuantity(Convert.ToInt32(e.NewValue)); break;
					case "TaxRate": break;
					case "Cost2":
						CBOE.Suppliers.Current.SetCost(Convert.ToDecimal(e.NewValue));
						break;
					case "CostLC2":
						CBOE.Suppliers.Current.SetCostLC(Convert.ToDecimal(e.NewValue));
						break;
				}
			}
			catch (CancellException) {}
			catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
		}
		// Activate the editable cell when focus moves to the grid
		private void ugSupl_Enter(object sender, System.EventArgs e) {
			// Puts focus on ReorderNumber when the grid gains focus.
			GridHelper.ActivateGridCell(ugSupl, "ReorderNumber");
		}
		// Handle arrow key press
		private void ugSupl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			GridHelper.ActiveCellKeyDown(ugSupl, e);
		}
		// If ctrl key is pressed user can see the supplier entry card
		private void ugSupl_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e) {
			// The supplier button opens the supplier card only when exactly Ctrl is held.
			if (!(Control.ModifierKeys == Keys.Control)) return;
			if (!e.Cell.Column.Key.Equals("SupplierCode")) return;
			ShowEntryCard(e.Cell.Row);
		}
		// User add new supplier into the grid
		private void cmdSuplAdd_Click(object sender, System.EventArgs e) {
			// Row synchronisation is resumed on every path, including the early return on a
			// duplicate.
			ugSupl.SuspendRowSynchronization();
			try {
				recSupplierLookup eItem = new recSupplierLookup();
				if (Global.LookupApp.Supplier(eItem, _lastStamp)) {
					if(CMS!=null){
						PropertyDescriptor pe = CMS.GetItemProperties()["SupplierID"];
                        IBindingList blist = (IBindingList)CMS.List;
						// Searches the bound list for the chosen SupplierID. A non-negative index
						// means the supplier is already listed, so a message is shown and nothing
						// is added.
						int cIndex = blist.Find(pe, eItem.ID);
                        if (!(cIndex < 0))
                        {
                        	MessageBox.Show(AppResource.VAL_FOR_DUPLICATE_SUPPLIER, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
							ugSupl.ResumeRowSynchronization();
							return;
						}
					}
					CBOE.Suppliers.Add(eItem.ID);
					if (CBOE.Suppliers.Current != null) GridHelper.ActivateGridRow(ugSupl, GridHelper.FindIndexByID(CMS, CBOE.Suppliers.Current.ID));
				}
			}
			catch (CancellException) {}
			catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
			catch (System.Data.ConstraintException) { GlobalRMS.HandleValidation(AppResource.LBL_MSG_SUPP_HAS_UNIQUE); }
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
			ugSupl.ResumeRowSynchronization();
			ugSupl.Select();
		}
		// Delete supplier selected
		private void cmdSuplDel_Click(object sender, System.EventArgs e) {
			try {
				// The active row counts as selected, so Delete works with only a focused row.
				if (ugSupl.ActiveRow != null) ugSupl.ActiveRow.Selected = true;
				if (ugSupl.Selected.Rows.Count == 0) return;
				if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
				ArrayList rowCollection = new ArrayList();
				// The bound rows are copied out first because each deletion changes the grid's
				// selected row collection.
				foreach (UltraGridRow uRow in ugSupl.Selected.Rows) rowCollection.Add(uRow.ListObject as DataRowView);
				foreach (DataRowView cRow in rowCollection) 
					if (cRow != null) if (CBOE.Suppliers.Load((int)cRow["ID"])) CBOE.Suppliers.Delete();
			}
			catch (CancellException) {}
			catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
			// Re-runs InitializeRow so the Primary ticks reflect the remaining suppliers.
			ugSupl.Rows.Refresh(RefreshRow.FireInitializeRow);
			ugSupl.Select();
		}
		// Make selected supplier as primary supplier
		private void cmdSuplPrim_Click(object sender, System.EventArgs e) {
			try {
				if (ugSupl.ActiveRow == null) return;
				if (CBOE.Suppliers.Load((int)ugSupl.ActiveRow.Cells["ID"].Value)) {
					// After SetPrimary, refreshing the rows re-runs InitializeRow so only the new
					// primary supplier shows a tick.
					CBOE.Suppliers.Current.SetPrimary();
					ugSupl.Rows.Refresh(RefreshRow.FireInitializeRow);
				}
			}
			catch (CancellException) {}
			catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
			ugSupl.Select();
		}
		// Cost grid initialize layout
		private void ugCost_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
			// Same pattern as the supplier layout without a Primary column. For example, a width
			// of 558 leaves 478, so the supplier column gets 0.25 * 478 = 119.5, which rounds to
			// 120, and both date columns get 72.
			Color cellColor = Color.Gainsboro;
			e.Layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			e.Layout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			e.Layout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Default;
			e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Default;
			int vGrd = ugCost.ClientSize.Width - 20 - 60;
			foreach (UltraGridColumn gCol in e.Layout.Bands[0].Columns) {
				switch (gCol.Key) {
					case "SupplierCode":
						gCol.Header.Caption = AppResource.COL_CAP_SUPPLIER;
						gCol.CellActivation=Infragistics.Win.UltraWinGrid.Activation.Disabled;
						gCol.CellAppearance.BackColor = cellColor;
						gCol.Width = Convert.ToInt32(vGrd * 0.25);
						gCol.CellButtonAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
						gCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
						break;
					case "CurrencyCode":
						gCol.Header.Caption = AppResource.COL_CAP_CURR;
						gCol.CellActivation=Infragistics.Win.UltraWinGrid.Activation.Disabled;
						gCol.CellAppearance.BackColor = cellColor;
						int wMax, wMin;
						gCol.Width = gCol.MaxWidth = gCol.MinWidth = wMax = wMin = 60;
						gCol.Tag = wMin;
						break;
					case "UOMCode":
						gCol.Header.Caption = AppResource.SUPPLIERDIS_LBL_UOM;
						gCol.CellActivation=Infragistics.Win.UltraWinGrid.Activation.Disabled;
						gCol.CellAppearance.BackColor = cellColor;
						gCol.Width = Convert.ToInt32(vGrd * 0.15);
						break;
					case "MinQuantity":
						gCol.Header.Caption = AppResource.COL_CAP_MIN_QTY + ".";
						gCol.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						gCol.Width = Convert.ToInt32(vGrd * 0.10);
						break;
					case "StartingDate":
						gCol.Header.Caption = AppResource.COL_CAP_STARTING_DATE;
						gCol.Width = Convert.ToInt32(vGrd * 0.15);
						break;
					case "EndingDate":
						gCol.Header.Caption = AppResource.COL_CAP_ENDING_DATE;
						gCol.Width = Convert.ToInt32(vGrd * 0.15);
						break;
					case "UnitCost":
						gCol.Header.Caption = AppResource.COL_CAPTION_COST;
						gCol.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        gCol.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                        gCol.MaskDisplayMode = MaskMode.IncludeLiterals;
						gCol.PromptChar = ' ';
						gCol.Width = Convert.ToInt32(vGrd * 0.10);
						break;
					case "UnitCostLC":
						gCol.Header.Caption = AppResource.ITEMPRICE_LBL_LOCALCOST;
						gCol.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
						gCol.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
						gCol.PromptChar = ' ';
						gCol.Width = Convert.ToInt32(vGrd * 0.10);
						break;
					default:
						gCol.Hidden = true;
						break;
				}
			}
			e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
		}
		// Before cell update
		private void ugCost_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e) {
			try {
				// With no active row, or an ID that fails to load, the method returns before the
				// cancel at its end, so the grid applies that edit itself.
				UltraGridRow cRow = ugCost.ActiveRow;
				if (cRow == null) return;
				if (!CBOE.Costs.Load((int)cRow.Cells["ID"].Value)) return;

				switch (e.Cell.Column.Key) {
					// A cleared MinQuantity is ignored. Cleared dates are stored as null through
					// their own setters.
					case "MinQuantity": if (!Convert.IsDBNull(e.NewValue)) CBOE.Costs.Current.MinQuantity = Convert.ToDouble(e.NewValue); break;
					case "StartingDate":
						if (Convert.IsDBNull(e.NewValue)) CBOE.Costs.Current.SetStartingDateNull();
						else CBOE.Costs.Current.SetStartingDate(Convert.ToDateTime(e.NewValue));
						break;
					case "EndingDate":
						if (Convert.IsDBNull(e.NewValue)) CBOE.Costs.Current.SetEndingDateNull();
						else CBOE.Costs.Current.SetEndingDate(Convert.ToDateTime(e.NewValue));
						break;
					case "UnitCost": CBOE.Costs.Current.SetUnitCost(Convert.ToDecimal(e.NewValue)); break;
					case "UnitCostLC": CBOE.Costs.Current.SetUnitCostLC(Convert.ToDecimal(e.NewValue)); break;
				}
			}
			catch (CancellException) {}
			catch (System.Data.ConstraintException) { GlobalRMS.HandleValidation(AppResource.VAL_UNIQUEMSG); }
			catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
			// Reached after a successful setter or a handled exception, so the grid never writes
			// these values itself.
			e.Cancel = true;
		}
		// Activate the editable cell when focus moves to the grid
		private void ugCost_Enter(object sender, System.EventArgs e) {
			// Puts focus on UnitCost when the grid gains focus.
			GridHelper.ActivateGridCell(ugCost, "UnitCost");
		}
		// Handle arrow key press
		private void ugCost_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			GridHelper.ActiveCellKeyDown(ugCost, e);
		}
		
		// If ctrl key is pressed user can see the supplier entry card
		private void ugCost_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e) {
			// Same Ctrl-click rule as the supplier grid.
			if (!(Control.ModifierKeys == Keys.Control)) return;
			if (!e.Cell.Column.Key.Equals("SupplierCode")) return;
			ShowEntryCard(e.Cell.Row);
		}
		// User add the new wholesale cost, Special cost for the supplier
		private void cmdCostAdd_Click(object sender, System.EventArgs e) {
			try {
				// A cost needs at least one supplier, so the button does nothing while the
				// supplier grid is empty.
				if (ugSupl.Rows.Count == 0) return;

				if (_formAddCard == null ) {
					// The card works on this form's BO, so the cost it adds becomes
					// CBOE.Costs.Current.
					_formAddCard = new frmItemPriceAdd(BO);
				}
				// A cost its card did not save is dropped.
				if (_formAddCard.OpenRecord(CardFormAction.Add,0) && _formAddCard.ShowDialog() != DialogResult.OK) CBOE.Costs.Delete();
			}
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
			ugCost.Select();
		}
		// User can delete the wholesale cost
		private void cmdCostDel_Click(object sender, System.EventArgs e) {
			try {
				// Same selection-snapshot pattern as the supplier delete.
				if (ugCost.ActiveRow != null) ugCost.ActiveRow.Selected = true;
				if (ugCost.Selected.Rows.Count == 0) return;
				if (MessageBox.Show(AppResource.MSG_ASK_DEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
				ArrayList rowCollection = new ArrayList();
				foreach (UltraGridRow uRow in ugCost.Selected.Rows) rowCollection.Add(uRow.ListObject as DataRowView);
				foreach (DataRowView cRow in rowCollection) 
					if (cRow != null) if (CBOE.Costs.Load((int)cRow["ID"])) CBOE.Costs.Delete();
			}
			catch (CancellException) {}
			catch (ValidationException ex) { GlobalRMS.HandleValidation(ex.Message); }
			catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
			ugCost.Select();
		}
		// Synch the current cost record when call from the inventory main form
		public void SynchRecord(int ID, int mode) {
			// Activates the cost row with the given entry ID. The mode is not used, and a failure
			// is ignored.
			try { GridHelper.ActivateGridRow(ugCost, GridHelper.FindIndexByID(CMC, ID)); }
			catch { }
		}		
		private void cmdRevaluatePO_Click(object sender, System.EventArgs e){
			// A new dialog is created each time and shares this form's BO, so its changes act on
			// the same item.
			frmUpdatePO ff = new frmUpdatePO();
			ff.BOU =  BO ;
			ff.HideMenu(false);
			ff.ShowDialog();
		}

		/// <summary>
		/// Applies the session's translations to the form's controls when it loads.
		/// </summary>
		private void frmItemPrice_Load(object sender, System.EventArgs e){
			((SessionRMS)Global.Session).Translate.TranslateForm(this);			
		}

		private void chkItemOnSale_CheckedChanged(object sender, System.EventArgs e) {
			enumSaleType saleType = enumSaleType.None;
			// Ticking the box restores the sale type from _borItem, or uses Period when that type
			// is None. Unticking always gives None.
			if (chkItemOnSale.Checked) saleType = (_borItem.SaleType == enumSaleType.None ? enumSaleType.Period : _borItem.SaleType);
			EnableSaleType(saleType);
		}
	}
}
