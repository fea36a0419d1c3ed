/*
 * Builds and fills an item card form. The constructor runs the designer setup and derives FormName
 * from the assembly and control name. It then adds two toolbar buttons and creates the item
 * business object. That object supplies the unit-of-measure and tax code lists, which are loaded
 * next alongside the type lists, and the localized captions are applied last. AssignLabel only
 * sets texts, so it can run again at any time. Navigate hands moves to the shared Navigator, and
 * Dispose releases the designer container plus the price and movement child forms kept in fields,
 * when they are set.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using MELDADEX.RMSPOP.Forms;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.POP.RP;
using MELDADEX.APP.Resources;
using Infragistics.Win.UltraWinEditors;

namespace MELDADEX.POP
{
    /// <summary>
    /// Item Card.
    /// </summary>
    public partial class frmItemCard : frmBaseCard, MELDADEX.APP.Forms.IParentForm
    {        
        /// <summary>
        /// Instance field read from the resources when the form is constructed, so it takes the
        /// resource culture in effect at that moment.
        /// </summary>
        private string		FORM_CAPTION	= MELDADEX.APP.Resources.AppResource.ITEMCARD_FORM_CAPTION;

        /// <summary>
        /// Tab control whose first three tabs are captioned in AssignLabel, so it must hold at
        /// least three tabs.
        /// </summary>
        private UltraTabControl ultraTC;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private System.Windows.Forms.Label lblItemLookupCode;
        private UltraTextEditor txtItemLookupCode;
        private UltraTextEditor txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.Label lbltxtExtDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExtDescription;
        private System.Windows.Forms.Label lblItemType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbItemType;
        private UltraTabPageControl lblSubDesc2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSubDescription1;
        private System.Windows.Forms.Label lblSubDescription1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSubDescription2;
        private System.Windows.Forms.Label lblSubDescription2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSubDescription3;
        private System.Windows.Forms.Label lblSubDescription3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBinLocation;
        private System.Windows.Forms.Label lblBinLocation;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDepartment;
        private System.Windows.Forms.Label lblDepartment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCategory;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblMemberOF;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblTareWeight;
        private UltraCurrencyEditor numPrice;
        private UltraCurrencyEditor numCost;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numWeight;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numTareWeight;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numTareWeightPct;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numParentQuantity;
        private System.Windows.Forms.Label lblParentQuantity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtParentItem;
        private System.Windows.Forms.Label lbltParentItem;
        private GroupBox grpHistory;
        private GroupBox grpCurrent;
        private GroupBox grpReorder;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numOffline;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numTransferOut;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numOnOrder;
        private System.Windows.Forms.Label lblOffline;
        private System.Windows.Forms.Label lblTransferOut;
        private System.Windows.Forms.Label lblOnOrder;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numAvailable;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numCommitted;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numOnHand;
        private System.Windows.Forms.Label lblAvailable;
        private System.Windows.Forms.Label lblCommitted;
        private System.Windows.Forms.Label lblOnHand;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numReorderPoint;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numRestockLevel;
        private System.Windows.Forms.Label lblReorderPoint;
        private System.Windows.Forms.Label lblRestockLevel;
        private UltraCurrencyEditor numReplacementCost;
        private UltraCurrencyEditor numLastCost;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLastSold;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLastOrdered;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDateCreated;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLastReceived;
        private System.Windows.Forms.Label lblReplacementCost;
        private System.Windows.Forms.Label lblLastCost;
        private System.Windows.Forms.Label lblLastSold;
        private System.Windows.Forms.Label lblLastOrdered;
        private System.Windows.Forms.Label lblLastReceived;
        private System.Windows.Forms.Label lblDateCreated;
        /// <summary>
        /// Member grid; the constructor gives it a draw filter and a value list keyed "TYPE".
        /// </summary>
        private UltraGrid ugMember;
        private UltraComboEditor cmbPurchUOM3;
        private UltraComboEditor cmbPurchUOM2;
        private UltraComboEditor cmbPurchUOM1;
        private UltraNumericEditor numPurchUOM3;
        private UltraNumericEditor numPurchUOM2;
        private UltraNumericEditor numPurchUOM1;
        private System.Windows.Forms.Label lblPurchUOM3;
        private System.Windows.Forms.Label lblPurchUOM2;
        private System.Windows.Forms.Label lblPurchUOM1;
        /// <summary>
        /// Purchase unit combo; unlike cmbUnitOfMeasure and cmbPurchUOM1 to cmbPurchUOM3, the
        /// constructor does not clear or fill it.
        /// </summary>
        private UltraComboEditor cmbPurchaseUOM;
        private System.Windows.Forms.Label lblPurchaseUOM;
        private System.Windows.Forms.Label lblUnitOfMeasure;
        private bool isAdd;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoNotOrder;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbChildReorder;
        private System.Windows.Forms.Label lblChildReorder;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUnitOfMeasure;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUnitOfMeasure;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchaseUOM;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchUOM1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchUOM2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchUOM3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtItemTax;
        private System.Windows.Forms.Label lblItemTax;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbItemTax;
        
        /// <summary>
        /// Toolbar buttons created in the constructor, not the designer, and keyed "PRICE" and
        /// "ISTAT" in the toolbar's tool collection.
        /// </summary>
        private ButtonTool	tbbPrice;
        private ButtonTool	tbbIStat;

        /// <summary>
        /// Item business object; it must exist before the combo loops below read BaseUOM and BRule
        /// from it.
        /// </summary>
        BO.boItem       BO;
        /// <summary>
        /// Child forms that stay null until assigned; Dispose disposes them and clears the fields
        /// when they are set.
        /// </summary>
        private frmItemPrice    _formItemPrice;

        private frmItemMovement _formItemMovement;


        /// <summary>
		/// Initializes form components.
		/// </summary>
		public frmItemCard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Name is only set inside InitializeComponent, so this line must come after it. The
			// result is the assembly name and the form name joined by a dot, for example
			// "MELDADEX.PET.frmItemCard".
			this.FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
			// Installs a NoFocusRectDrawFilter instance on the member grid, so the grid's drawing
			// passes through that object; it needs ugMember, which InitializeComponent creates.
			this.ugMember.DrawFilter = new NoFocusRectDrawFilter();
            //
			// Set toolBar properties
			//	
			this._toolBar.ImageListSmall = Global.FormRes.IconList;

            // The small image list is assigned just above, so the image index 6 set here resolves
            // against Global.FormRes.IconList.
            this.tbbIStat = new ButtonTool("ISTAT");
            // Image only on toolbars, so the caption set below shows only where the tool is drawn
            // outside a toolbar.
            this.tbbIStat.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            this.tbbIStat.SharedProps.AppearancesSmall.Appearance.Image = 6;
            this._toolBar.Tools.Add(this.tbbIStat);
            this.tbbIStat.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.TAB_CAPTION_MOVEMENT;

            // No image is set for this button, so with ImageAndText it shows just its caption
            // text.
            this.tbbPrice = new ButtonTool("PRICE");
            this.tbbPrice.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this._toolBar.Tools.Add(this.tbbPrice);
            this.tbbPrice.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.TAB_CAPTION_PRICING;

            //
			// Set business logic object
			//
			this.BO = (BO.boItem) Global.BRule.Activator.CreateItem();

            //
			// Init cmbItemType
			//  Init System lists for UltraWinGrid - Member of list
			//
			
			FormHelper.StringToValueListCollection(this.cmbItemType.Items, ( ((SessionRMS)Global.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION"]) );

			// The value list is registered by key on the grid layout before items are added,
			// because the next two lines look it up by that key.
			this.ugMember.DisplayLayout.ValueLists.Add("TYPE");
			// Shows both display text and data value for each entry in the grid.
			this.ugMember.DisplayLayout.ValueLists["TYPE"].DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndDataValue;
			// Fixed entries M, A and L.
			FormHelper.StringToValueListCollection(this.ugMember.DisplayLayout.ValueLists["TYPE"].ValueListItems, "M;A;L");

			//
			// Set properties of controls for Item object
			//
			FormHelper.StringToValueListCollection(this.cmbChildReorder.Items,"Default;Yes;No");

            //
			// Init cmbUnitOfMeasure, cmbPurchUOM1, cmbPurchUOM2, cmbPurchUOM3

			this.cmbUnitOfMeasure.Items.Clear();
			// Clearing first drops any items the designer added, so each combo ends up holding
			// only the codes loaded below.
			this.cmbPurchUOM1.Items.Clear();
			this.cmbPurchUOM2.Items.Clear();
			this.cmbPurchUOM3.Items.Clear();

			// With an empty BaseUOM, all four unit combos stay empty.
			foreach (horBaseUOM bu in BO.BaseUOM)
			{
				// Inactive base units are skipped, so only active codes are offered. All four
				// combos get the same codes in the same order.
				if (!bu.Inactive)
				{
					this.cmbUnitOfMeasure.Items.Add(bu.Code);
					this.cmbPurchUOM1.Items.Add(bu.Code);
					this.cmbPurchUOM2.Items.Add(bu.Code);
					this.cmbPurchUOM3.Items.Add(bu.Code);
				}
			}

            //
			// Init cmbItemTax
			//  
			this.cmbItemTax.Items.Clear();
			// Unlike the unit loop, this one has no Inactive filter, so every item tax code from
			// the shared rules is listed.
			foreach (horItemTax itax in BO.BRule.Shared.ItemTax)
				this.cmbItemTax.Items.Add(itax.Code);

            //
			// Init captions
			//	
			this.AssignLabel();
		}

        /// <summary>
        /// Sets the tab, label, check box and group captions from AppResource. It only assigns
        /// text, so calling it again just rewrites the same values.
        /// </summary>
        public void AssignLabel()
        {
            // Indexes tabs 0 to 2 directly, so a tab control with fewer tabs throws here.
            ultraTC.Tabs[0].Text = AppResource.LBL_TENDER_TAB_0;
            ultraTC.Tabs[1].Text = AppResource.ITEMCARD_TAB_CAPTION;
            ultraTC.Tabs[2].Text = AppResource.ITEMCARD_TAB_PURCHASE;

            // Several captions reuse resource keys from other screens, such as tender, merchandise
            // and shipping keys, so editing one of those strings also changes this form.
            this.lblItemLookupCode.Text = AppResource.TENDER_COLUMN_ITEMLOOKUP;
            this.lblDescription.Text = AppResource.DESCRIPTION_CAPTION;
            this.lbltxtExtDescription.Text = AppResource.CARD_EXT_DESC;
            this.lblSubDescription1.Text = AppResource.ITEM_COLCAP_SUBDESC1;
            this.lblSubDescription2.Text = AppResource.ITEM_COLCAP_SUBDESC2;
            this.lblSubDescription3.Text = AppResource.ITEM_COLCAP_SUBDESC3;
            this.lblBinLocation.Text = AppResource.ITEMCARD_LBL_BINLOC;
            this.lblDepartment.Text = AppResource.MERCH_DEPT;
            this.lblCategory.Text = AppResource.MERCH_CATEGORY;
            this.lblItemType.Text = AppResource.ITEMCARD_LBL_ITEMTYPE;
            this.lblMemberOF.Text = AppResource.ITEMCARD_LBL_MEMBEROF;
            this.lblPrice.Text = AppResource.MULTIITEMLIST_LBL_PRICE;
            this.lblCost.Text = AppResource.ITEMPRICE_LBL_COST;
            this.lblWeight.Text = AppResource.OPT_SHIPPINGCARSERVICE_WEIGHT;
            this.lblTareWeight.Text = AppResource.ITEMCARD_LBL_TAREWT;
            this.lbltParentItem.Text = AppResource.ITEMCARD_LBL_PARENTITEM;
            this.lblParentQuantity.Text = AppResource.ITEMCARD_LBL_CHILDQUANTITY;

            // Pairs grpCurrent with grbCurrent1 and grpHistory with grbHistory on the same
            // resource keys, so each pair always shows identical captions.
            this.grpCurrent.Text = AppResource.ITEMCARD_GRB_CURRENT;
            this.grpHistory.Text = AppResource.ITEMCARD_GRB_HISTORY;
            this.grpReorder.Text = AppResource.ITEMCARD_GRB_REORDER;
            // grbCurrent1 and the group boxes after it are UltraGroupBox fields declared near the
            // end of the class, not the GroupBox fields used above.
            this.grbCurrent1.Text = AppResource.ITEMCARD_GRB_CURRENT;
            this.grpOrderingGuidance.Text = AppResource.ITEMCARD_GRB_ORDERGUIDANCE;
            this.grpOrderHistory.Text = AppResource.ITEMCARD_GRB_ORDERHISTORY;
            this.grbHistory.Text = AppResource.ITEMCARD_GRB_HISTORY;
            this.grpSaleHistory.Text = AppResource.ITEMCARD_GRB_SALEHISTORY;
            this.grpKPIData.Text = AppResource.ITEMCARD_GRB_KPIDATA;
            this.lblItemTax.Text = AppResource.CARD_TAX_CODE;

            this.lblChildReorder.Text = AppResource.ITEMCARD_LBL_CHILDREORDER;
            this.chkDoNotOrder.Text = AppResource.ITEMCARD_LBL_DONOTORDER;

            this.lblUnitOfMeasure.Text = AppResource.ITEMCARD_LBL_UNITOFM;
            this.lblPurchUOM1.Text = AppResource.ITEMCARD_LBL_UNMQTY1;
            this.lblPurchUOM2.Text = AppResource.ITEMCARD_LBL_UNMQTY2;
            this.lblPurchUOM3.Text = AppResource.ITEMCARD_LBL_UNMQTY3;
            this.lblPurchaseUOM.Text = AppResource.ITEMCARD_LBL_PURCHASEUOM;
        }
        /// <summary>
        /// Passes the action code and this form to the Navigator, which decides what the action
        /// means; the card adds no logic of its own.
        /// </summary>
        protected override void Navigate(int action)
        {
            this.Navigator.Navigate(action, this);
        }

        protected override void Dispose(bool disposing)
		{
			// Managed members are released only when disposing is true; base.Dispose runs in both
			// cases.
			if (disposing)
			{
                // components stays null unless the designer creates a container, hence the null
                // check.
                if (components != null)
                {
                    components.Dispose();
                }

                // Each field is set to null after disposal, so a second Dispose call skips the
                // child form instead of disposing it again.
                if (_formItemPrice != null)
				{
					_formItemPrice.Dispose();
					_formItemPrice = null;
				}

				if (_formItemMovement != null)
				{
					_formItemMovement.Dispose();
					_formItemMovement = null;
				}
			}

			// Called last so the base form tears down after this form's own resources are
			// released.
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer container, null by default and disposed in Dispose when present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls declared here are placed by the designer; AssignLabel captions only the group
        /// boxes among them, leaving the rest with their designer texts.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox grbCurrent1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUOM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel70;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numOffline2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numOnHand2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private Infragistics.Win.Misc.UltraGroupBox grpSaleHistory;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdSaleHistory;
        private Infragistics.Win.Misc.UltraGroupBox grpKPIData;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdKPIData;
        private Infragistics.Win.Misc.UltraGroupBox grpOrderingGuidance;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdOrdGuidance;
        private Infragistics.Win.Misc.UltraGroupBox grbHistory;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLastSold2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLastOrdered2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLastReceived2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDateCreated2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numReplacementCost2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private System.Windows.Forms.SplitContainer spcGMROI;
        private Infragistics.Win.Misc.UltraGroupBox grpOrderHistory;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdOrderHistory;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer1;

    }
}
