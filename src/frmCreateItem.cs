/*
 * Holds the state of the frmCreateItem partial class, a card form derived from frmBaseCard, and
 * adds no behaviour beyond a few property getters. Its fields are a MELDADEX.RMSPOP.Forms.Item
 * business object in BO, record identifiers, discount, commission and serial-count mode enums,
 * references to secondary forms, and the controls laid out in tabs, split containers, grids and
 * editors. All partial declarations compile into one type, so every method of frmCreateItem reads
 * and writes these same fields. RecordID reads through BO.Current, so BO must be assigned before
 * the base card asks for it. ParentRecordID only returns a stored int.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    public partial class frmCreateItem : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        /// <summary>
        /// BO has no initializer, so it stays at its default until assigned. RecordID and CBO both
        /// read it, and RecordID also needs BO.Current to be present, or the getter fails with a
        /// NullReferenceException.
        /// </summary>
        MELDADEX.RMSPOP.Forms.Item BO;
        /// <summary>
        /// Backs ParentRecordID. As an int field it reads 0 until something assigns it.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Returns the stored value, unlike RecordID, which is read from BO on every call. The two
        /// can differ: with _RecordID still 0 and BO.Current.ID equal to 42, ParentRecordID returns
        /// 0 while RecordID returns 42.
        /// </summary>
        public override int ParentRecordID { get { return _RecordID; } }
        /// <summary>
        /// Nothing is cached here. Each read goes through BO.Current, so moving BO to another
        /// current row changes the value the base card sees on its next read.
        /// </summary>
        public override int RecordID { get { return this.BO.Current.ID; } }
        /// <summary>
        /// CMS and CMC are WinForms CurrencyManager references. A CurrencyManager keeps the
        /// Position within a bound list and raises PositionChanged when it moves. Both fields are
        /// unset until assigned.
        /// </summary>
        CurrencyManager CMS;
        CurrencyManager CMC;
        /// <summary>
        /// Public field, so any code holding the form can read or replace this object. It is a
        /// separate member from BO and has a different declared type.
        /// </summary>
        public MELDADEX.POP.BO.boItem _boItem;
        #region Variables

        /// <summary>
        /// Private flag that starts false on every new form.
        /// </summary>
        private bool pendingChanges;
        /// <summary>
        /// Public field of type borRmsItem, readable and replaceable from outside the form, like
        /// _boItem.
        /// </summary>
        public MELDADEX.RMSPOP.Forms.borRmsItem _borItem;
        /// <summary>
        /// The alias, serial, kit and tare fields each hold one reference to a secondary form. They
        /// start unset and must be checked before use.
        /// </summary>
        MELDADEX.RMSPOP.Forms.frmAlias alias;
        MELDADEX.RMSPOP.Forms.frmSerialNumber serial;
        MELDADEX.RMSPOP.Forms.frmKit kit;
        frmTareCard tare;
        /// <summary>
        /// Both discount fields share the enumDiscountMode type, so their values can be compared
        /// directly. As enum fields they start at the member whose underlying value is 0 until
        /// assigned.
        /// </summary>
        private MELDADEX.APP.Core.Shared.Contracts.enumDiscountMode _discountMode;
        private MELDADEX.APP.Core.Shared.Contracts.enumDiscountMode _prvDiscountMode;

        /// <summary>
        /// Like the discount fields, the commission mode and serial-number count start at the enum
        /// member with value 0 until assigned.
        /// </summary>
        private MELDADEX.APP.Core.Shared.Contracts.enumCommissionMode _commissionMode;
        private MELDADEX.APP.Core.Shared.Contracts.enumSerialNumberCount _serialNumberCount;
        /// <summary>
        /// Reads 0 until assigned, so 0 is what the form holds when no supplier ID has been stored.
        /// </summary>
        private int _calledFromSupplierID;
        /// <summary>
        /// Private references to the price-add form, the item-movement form and a GMROIViewer. Each
        /// is unset until created.
        /// </summary>
        private frmItemPriceAdd _formAddCard;
        private frmItemMovement _formItemMovement;
        private GMROIViewer _gmroiViewer;

        /// <summary>
        /// Integer counter that starts at 0 on every new form.
        /// </summary>
        private int _tasksCount;

        /// <summary>
        /// Enable/Disable control over checkbox events
        /// </summary>
        private bool checkMode;

        /// <summary>
        /// False by default, so it only becomes true once some code sets it explicitly.
        /// </summary>
        private bool haveCentralModeDeleteSerialPermission;
        /// <summary>
        /// Public so the caller can set it before showing the form. It stays 0 if the caller does
        /// not.
        /// </summary>
        public int CashierID;
        /// <summary>
        /// Stores a CardFormAction value for the form. Being private, it can only change from
        /// inside the class.
        /// </summary>
        private CardFormAction _action;
        /// <summary>
        /// Holds one Infragistics Appearance object. Appearances are reference objects, so one
        /// instance can be shared by several controls or cells, and changing its properties affects
        /// all of them.
        /// </summary>
        private Infragistics.Win.Appearance _disableReadEdit;
        #endregion


        #region Designer
        /// <summary>
        /// Every field in this region is a control reference. Each stays null until the control is
        /// created and assigned, so none of them can be used from a field initializer or before the
        /// controls exist.
        /// </summary>
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraTabPageControl ultraTabPageControl11;
        private UltraTabPageControl ultraTabPageControl12;
        /// <summary>
        /// A WinForms ImageList keeps images by index and key for controls that display them, such
        /// as tabs and buttons.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        /// <summary>
        /// Text and combo editors for the item's descriptive fields. Combo editors such as
        /// cmbBarcode, cmbItemType and cmbItemTax take their values from their own value lists.
        /// </summary>
        private UltraTextEditor txtExtDescription;
        private UltraTextEditor txtDescription;
        private UltraTextEditor txtItemlookupcode;
        private UltraComboEditor cmbBarcode;
        private UltraComboEditor cmbItemType;
        private UltraTextEditor txtDepartment;
        private UltraTextEditor txtCategory;
        private UltraComboEditor cmbItemTax;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.Misc.UltraLabel ultraLabel35;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private Infragistics.Win.Misc.UltraLabel ultraLabel39;
        private Infragistics.Win.Misc.UltraLabel ultraLabel38;
        /// <summary>
        /// Controls for sale settings: a check editor, two date editors and a schedule combo.
        /// optPeriod and optSchedule are plain WinForms radio buttons, which clear each other
        /// automatically only when they share a parent container.
        /// </summary>
        private UltraCheckEditor chkItemOnSale;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private System.Windows.Forms.RadioButton optPeriod;
        private Infragistics.Win.Misc.UltraLabel ultraLabel42;
        private Infragistics.Win.Misc.UltraLabel ultraLabel41;
        private System.Windows.Forms.RadioButton optSchedule;
        private UltraDateTimeEditor dtpSaleEndDate;
        private UltraDateTimeEditor dtpSaleStartDate;
        private UltraComboEditor cmbSchedule;
        private Infragistics.Win.Misc.UltraLabel ultraLabel43;
        private Infragistics.Win.Misc.UltraLabel ultraLabel45;
        private Infragistics.Win.Misc.UltraLabel ultraLabel44;
        /// <summary>
        /// The discount radio buttons follow the same WinForms rule: optMixDiscount, optNoDiscount,
        /// optBuyXDiscount and optQtyDiscount exclude one another only if they sit in the same
        /// container.
        /// </summary>
        private System.Windows.Forms.RadioButton optMixDiscount;
        private System.Windows.Forms.RadioButton optNoDiscount;
        private UltraComboEditor cmbMixDiscount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel46;
        private System.Windows.Forms.RadioButton optBuyXDiscount;
        private UltraComboEditor cmbBuyDiscount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel47;
        private System.Windows.Forms.RadioButton optQtyDiscount;
        private UltraCheckEditor chkOddItems;
        private Infragistics.Win.Misc.UltraLabel ultraLabel48;
        /// <summary>
        /// Infragistics UltraGrid used for the price table. Each UltraGrid shows rows from whatever
        /// data source is bound to it.
        /// </summary>
        private UltraGrid grdPriceTable;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox8;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox9;
        /// <summary>
        /// An UltraOptionSet keeps several items in one control with at most one checked at a time,
        /// unlike the separate radio buttons above.
        /// </summary>
        private UltraOptionSet optCommissionBasis;
        private Infragistics.Win.Misc.UltraLabel ultraLabel52;
        private Infragistics.Win.Misc.UltraLabel ultraLabel51;
        private Infragistics.Win.Misc.UltraLabel ultraLabel50;
        private Infragistics.Win.Misc.UltraLabel ultraLabel49;
        /// <summary>
        /// UltraNumericEditor fields for commission, gross and pricing figures. Each has a Value
        /// that can be null when empty, so reads must allow for that.
        /// </summary>
        private UltraNumericEditor txtMaxCommission;
        private UltraNumericEditor txtPercentProfit;
        private UltraNumericEditor txtPercentSale;
        private UltraNumericEditor txtFixedAmt;
        private UltraNumericEditor txtGProfitMargin;
        private UltraNumericEditor txtGCost;
        private UltraNumericEditor txtGPrice;
        private UltraNumericEditor txtOffline;
        private UltraNumericEditor txtReplacementcost;
        private UltraNumericEditor txtPPrice;
        private UltraNumericEditor txtPriceB;
        private UltraNumericEditor txtPriceA;
        private UltraNumericEditor txtPProfitMargin;
        private UltraNumericEditor txtPCost;
        private UltraNumericEditor txtLowerBound;
        private UltraNumericEditor txtPriceC;
        private UltraNumericEditor txtBuydownqty;
        private UltraNumericEditor txtBuydownprice;
        private UltraNumericEditor txtSalePrice;
        private UltraNumericEditor txtUpperBound;
        private Infragistics.Win.Misc.UltraLabel ultraLabel53;
        /// <summary>
        /// Text editors and numeric editors for tag-along, notes, bin location, weight and quantity
        /// fields, with their labels.
        /// </summary>
        private UltraTextEditor txtTagAlongItem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel61;
        private Infragistics.Win.Misc.UltraLabel ultraLabel59;
        private Infragistics.Win.Misc.UltraLabel ultraLabel58;
        private Infragistics.Win.Misc.UltraLabel ultraLabel57;
        private Infragistics.Win.Misc.UltraLabel ultraLabel56;
        private Infragistics.Win.Misc.UltraLabel ultraLabel55;
        private Infragistics.Win.Misc.UltraLabel ultraLabel54;
        private UltraTextEditor txtNotes;
        private UltraTextEditor txtBinLocation;
        private UltraNumericEditor txtWeight;
        private UltraNumericEditor txtChildQty;
        private UltraNumericEditor txtTagQuantity;

        private UltraTextEditor txtItemMessage;
        private UltraTextEditor txtParentItem;
        private UltraTextEditor txtPicture;
        private Infragistics.Win.Misc.UltraLabel ultraLabel63;
        /// <summary>
        /// Standard WinForms PictureBox, separate from the txtPicture text editor declared above
        /// it.
        /// </summary>
        private System.Windows.Forms.PictureBox picItem;

        /// <summary>
        /// Buttons placed beside the supplier grid declared below.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btnDelSupplier;
        private Infragistics.Win.Misc.UltraButton btnPrimary;
        private Infragistics.Win.Misc.UltraButton btnAddSupplier;

        /// <summary>
        /// Separate grids for suppliers, aliases and substitutes, each with its own binding.
        /// </summary>
        private UltraGrid grdSupplier;
        private UltraGrid grdAlias;
        private UltraGrid grdSubstitute;

        /// <summary>
        /// Option set and grid used for the serial-number controls.
        /// </summary>
        private UltraOptionSet optSerialCount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel68;
        private UltraGrid grdSerialNumber;

        /// <summary>
        /// ultraTabControl1 is private, while TabItem and ultraTabPageControl1 are protected. Only
        /// the protected two are reachable from classes derived from frmCreateItem.
        /// </summary>
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraGrid grdKit;
        private Infragistics.Win.Misc.UltraLabel lblKit;
        private UltraNumericEditor txtKitToBuild;
        private UltraNumericEditor txtMSRP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel70;
        private UltraTextEditor txtUOM;
        private UltraTextEditor txtLastSold;
        private UltraTextEditor txtLastOrdered;
        private UltraTextEditor txtLastReceived;
        private UltraTextEditor txtDateCreated;
        protected UltraTabControl TabItem;
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// SplitContainers divide each area into two resizable panels. spcGeneral, spcInventory,
        /// spcPricing and spcInv each split one region.
        /// </summary>
        private System.Windows.Forms.SplitContainer spcGeneral;
        private System.Windows.Forms.SplitContainer spcInventory;
        private System.Windows.Forms.SplitContainer spcPricing;
        private System.Windows.Forms.SplitContainer spcInv;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        /// <summary>
        /// Reorder point and restock level are numeric editors. The txt...2 editors that follow are
        /// separate controls from the similarly named txtLastSold and related editors above, so
        /// each pair needs its own update.
        /// </summary>
        private UltraNumericEditor txtReorderPoint;
        private UltraNumericEditor txtRestockLevel;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox12;
        private UltraTextEditor txtLastSold2;
        private UltraTextEditor txtLastOrdered2;
        private UltraTextEditor txtLastReceived2;
        private UltraTextEditor txtDateCreated2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private UltraNumericEditor txtLastCost;
        private UltraNumericEditor txtReplacementCost2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel69;

        private System.Windows.Forms.SplitContainer splitContainer7;
        /// <summary>
        /// Generic-named editors and labels in this group differ from each other only by their
        /// numeric suffix.
        /// </summary>
        private UltraGroupBox ultraGroupBox13;
        private UltraTextEditor ultraTextEditor5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel71;
        private UltraNumericEditor ultraNumericEditor2;
        private UltraNumericEditor txtCommited;
        private UltraNumericEditor ultraNumericEditor3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel72;
        private Infragistics.Win.Misc.UltraLabel ultraLabel73;
        private Infragistics.Win.Misc.UltraLabel ultraLabel77;
        private Infragistics.Win.Misc.UltraLabel ultraLabel78;
        private UltraTabPageControl ultraTabPageControl13;
        /// <summary>
        /// Purchase-side tax and unit-of-measure controls. Each UOM appears as a text editor, a
        /// combo editor and, for the three extra purchase UOMs, a numeric editor with a label.
        /// </summary>
        private UltraComboEditor cmbItemPurchaseTax;
        private UltraTextEditor txtItemTax;
        private System.Windows.Forms.Label lblItemTax;
        private UltraTextEditor txtPurchUOM3;
        private UltraTextEditor txtPurchUOM2;
        private UltraTextEditor txtPurchUOM1;
        private UltraTextEditor txtPurchaseUOM;
        private UltraTextEditor txtUnitOfMeasure;
        private UltraComboEditor cmbUnitOfMeasure;
        private UltraCheckEditor chkDoNotOrder;
        private UltraComboEditor cmbChildReorder;
        private System.Windows.Forms.Label lblChildReorder;
        private UltraComboEditor cmbPurchUOM3;
        private UltraComboEditor cmbPurchUOM2;
        private UltraComboEditor cmbPurchUOM1;
        private UltraNumericEditor numPurchUOM3;
        private UltraNumericEditor numPurchUOM2;
        private UltraNumericEditor numPurchUOM1;
        private System.Windows.Forms.Label lblPurchUOM3;
        private System.Windows.Forms.Label lblPurchUOM2;
        private System.Windows.Forms.Label lblPurchUOM1;
        private UltraComboEditor cmbPurchaseUOM;
        private System.Windows.Forms.Label lblPurchaseUOM;
        private System.Windows.Forms.Label lblUnitOfMeasure;
        private System.Windows.Forms.SplitContainer spcPurchase;
        /// <summary>
        /// ugSupl and ugCost are grids in the purchase/supplier split area, with their own group
        /// boxes declared below.
        /// </summary>
        private UltraGrid ugSupl;
        private UltraGrid ugCost;
        private System.Windows.Forms.SplitContainer spcSupp;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlSNCount;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private UltraGroupBox ultraGroupBox10;
        /// <summary>
        /// Check editors for item flags, each holding its own checked state.
        /// </summary>
        private UltraCheckEditor chkNOPO;
        private UltraCheckEditor chkInactive;
        private UltraCheckEditor chkWebsite;
        private UltraCheckEditor chkItemDiscountatPOS;
        private UltraCheckEditor chkQtyAtPOS;
        private UltraCheckEditor chkFoodStamp;
        private UltraCheckEditor chkEnterPrice;
        private UltraGroupBox ultraGroupBox11;
        /// <summary>
        /// Block-sale controls mirror the sale-period layout: a schedule combo, two date editors
        /// and a pair of radio buttons.
        /// </summary>
        private UltraComboEditor cmbBlockSchedule;
        private UltraDateTimeEditor dtpBlockAfter;
        private UltraDateTimeEditor dtpBlockBefore;
        private System.Windows.Forms.RadioButton optBlockSchedule;
        private System.Windows.Forms.RadioButton optBlockPeriod;
        private UltraTextEditor txtReason;
        private Infragistics.Win.Misc.UltraLabel ultraLabel67;
        private Infragistics.Win.Misc.UltraLabel ultraLabel66;
        private Infragistics.Win.Misc.UltraLabel ultraLabel65;
        private Infragistics.Win.Misc.UltraLabel ultraLabel64;
        private UltraCheckEditor chkBlockSale;
        /// <summary>
        /// TableLayoutPanels place child controls in a grid of rows and columns and resize them
        /// with the panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private UltraGrid grdMemberof;
        private UltraPanel pnlDiscount;
        private UltraGroupBox grpSupp;
        private UltraGroupBox grpSuppCost;
        private UltraTabPageControl ultraTabPageControl14;
        private UltraPanel ultraPanel2;
        private UltraGroupBox grbOptions;
        private UltraTextEditor txtVoucherTender;
        private Infragistics.Win.Misc.UltraLabel lblLinkedTender;
        private UltraCheckEditor chkItem_canntreturn;
        private UltraCheckEditor chkItem_cnntsold;
        private UltraGroupBox grbNunbering;
        private Infragistics.Win.Misc.UltraLabel lblSampleText;
        private Infragistics.Win.Misc.UltraLabel lblSample;
        private System.Windows.Forms.RadioButton rbAutoGenerated;
        private System.Windows.Forms.RadioButton rbCashierEntered;
        private UltraTextEditor txtNumberFormat;
        private Infragistics.Win.Misc.UltraLabel lblNumberFormat;
        private Infragistics.Win.Misc.UltraLabel lblText;
        private System.Windows.Forms.SplitContainer spcVoucher;
        private UltraCheckEditor chkTaxable;
        /// <summary>
        /// Tare controls: open-tare rounding, fixed tare, and a pair of radio buttons choosing
        /// between weight and percent, each with a numeric editor.
        /// </summary>
        private UltraTabPageControl utabPageTareWeight;
        private UltraCheckEditor chkAllowOpenTare;
        private UltraNumericEditor numOpenTareRouding;
        private Infragistics.Win.Misc.UltraLabel lblOpenTareRounding;
        /// <summary>
        /// grdWAM is protected, so classes derived from this form can bind or read it directly.
        /// </summary>
        protected UltraGrid grdWAM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel80;
        private Infragistics.Win.Misc.UltraLabel lblTaxAmt;
        private System.Windows.Forms.Panel pnlCommission;
        private UltraNumericEditor txtTarePercent;
        private UltraNumericEditor txtTareWeight;
        private UltraCheckEditor chkFixedTareWt;
        private System.Windows.Forms.RadioButton rbTarePercent;
        private System.Windows.Forms.RadioButton rbTareWeight;

        /// <summary>
        /// Stock figure editors: available, on order, transfer out and on hand.
        /// </summary>
        private UltraNumericEditor txtAvailable;
        private Infragistics.Win.Misc.UltraLabel ultraLabel76;
        private UltraTextEditor txtOnOrder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel75;
        private Infragistics.Win.Misc.UltraLabel ultraLabel74;
        private UltraNumericEditor txtTransferOut;
        private UltraCheckEditor chkGlobal;
        private UltraCheckEditor chkVoucher_canreuse;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        /// <summary>
        /// Despite the txt prefix, the three sub-description fields are declared as
        /// UltraComboEditor, so their values come through combo value lists.
        /// </summary>
        private UltraComboEditor txtSubDescription1;
        private UltraComboEditor txtSubDescription2;
        private UltraComboEditor txtSubDescription3;
        private UltraPanel pnlOG;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// Four CustomGridControl instances, each a separate control with its own content.
        /// </summary>
        private MELDADEX.APP.Forms.CustomGridControl ctlOrdG;
        private MELDADEX.APP.Forms.CustomGridControl ctlSalesHistory;
        private UltraNumericEditor txtOnHand;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MELDADEX.APP.Forms.CustomGridControl ctlOrderHistory;
        private MELDADEX.APP.Forms.CustomGridControl ctlKPIData;
        private UltraPanel pnl1;
        private UltraLabel ultraLabel60;
        /// <summary>
        /// A WinForms ErrorProvider shows an icon beside a control after SetError is called for
        /// that control.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel panel1;

        #endregion
        /// <summary>
        /// Overrides the base card's key and returns the same ManagerRights.Merchandising.ITEM
        /// constant on every read, so every instance of this form reports the same right key.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                return ManagerRights.Merchandising.ITEM;
            }
        }
        /// <summary>
        /// Auto-property that starts false on a new form. Its public setter lets outside code mark
        /// or clear it.
        /// </summary>
        public bool IsMovementHistoryReportGenerated { get; set; }

        /// <summary>
        /// Returns the BO field. There is no setter, so BO can only be assigned from inside the
        /// class.
        /// </summary>
        public MELDADEX.RMSPOP.Forms.Item CBO
        {
            get { return BO; }
        }
    }
}
