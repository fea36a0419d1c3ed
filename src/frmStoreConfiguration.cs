/*
 * Declares the state of the store configuration card form, a frmBaseCard subclass: business-object
 * references, fixed index and count constants, and the editor, grid, tab and panel controls that
 * every part of this partial class shares. Its only logic is the GetManagerRightKey override,
 * which reads the _storeDetails display mode and maps it to a manager-rights key. The key is
 * recomputed on each read, so a caller gets the mapping for whatever value _storeDetails holds at
 * that moment, and the enum's zero value decides it until the field is assigned. Until assigned,
 * reference fields are null, the bool is false and the DialogResult is None.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MELDADEX.APP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.ServiceClient;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.DB.com.selneria.rms.www.ServiceReference;
using MELDADEX.SR.Core;
using MELDADEX.RV.ServiceClient.Helpers;
using MELDADEX.Framework.License.LicenseSpring;
using MELDADEX.RV.ServiceClient;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        /// <summary>
        /// Display mode that GetManagerRightKey switches on. As an enum field it holds the enum's
        /// zero value until assigned. Only All, Order and AdvancedItemSetup produce a non-empty
        /// rights key.
        /// </summary>
        FormMngApp.EnumDisplayStoreDetails _storeDetails;
        /// <summary>
        /// Private business-object reference, null until assigned, so any member access before then
        /// throws NullReferenceException.
        /// </summary>
        MELDADEX.POP.BO.boBaseUom BO;
        /// <summary>
        /// Typed as AssignGLAccount from the RMSPOP forms namespace and, like BO, null until
        /// assigned.
        /// </summary>
        MELDADEX.RMSPOP.Forms.AssignGLAccount BO_AssignGL;
        
        /// <summary>
        /// Six consecutive index constants, 0 through 5, one per option. Where they address
        /// positions in a single collection, each must stay distinct, because reusing a value would
        /// make two options read or write the same slot.
        /// </summary>
        private const int cAllowExpDateTobeChanged = 0;
        private const int cDispWarningWhenExpCrossed = 1;
        private const int cStopSaleWhenExpCrossed = 2;
        private const int cDispLotScanScreen = 3;
        private const int cDispLabelPreviewBfPrint = 4;
        private const int cAlwaysDisplayFindWindowForCustomers = 5;

        /// <summary>
        /// Indexes 0 and 1. Being const, they are folded into each use at compile time, so changing
        /// a value here changes every reference compiled against it.
        /// </summary>
        private const int cSelect = 0;
        private const int cDescription = 1;

        /// <summary>
        /// cSessionTitleRow and cSessionVarNo both equal 0 but are named for a row and a variable
        /// slot, so they must not be merged even though their values coincide. cSessionVarProgram
        /// is 1.
        /// </summary>
        private const int cSessionTitleRow = 0;
        private const int cSessionVarNo = 0;
        private const int cSessionVarProgram = 1;

        /// <summary>
        /// Tab positions 0 and 1. cTabSesionVar keeps its spelling as written, and renaming it
        /// means updating every use.
        /// </summary>
        private const int cTabConnection = 0;
        private const int cTabSesionVar = 1;

        /// <summary>
        /// Fixed counts of 10 and 1. Any loop bound or array size built from them is fixed at
        /// compile time, and a loop bounded by cProgVarCount runs exactly once.
        /// </summary>
        private const int cSessVarCount = 10;
        private const int cProgVarCount = 1;

        /// <summary>
        /// String fields start as null. String concatenation treats a null operand as no text, but
        /// calling a method such as Split or reading Length on one before it is assigned throws.
        /// </summary>
        string strMaskSeperator;
        string strMask;
        string strc1;
        string strc2;
        /// <summary>
        /// Untyped ArrayList fields that stay null until constructed. ArrayList stores each element
        /// as object, so reading one back needs a cast, and a wrong cast throws
        /// InvalidCastException at run time instead of failing to compile. Their names line up with
        /// the five numbered rows of range, multiple and end-price editors declared below.
        /// </summary>
        ArrayList txtRangeFr;
        ArrayList txtRangeTo;
        ArrayList chkMultiple;
        ArrayList txtMultiple;
        ArrayList chkEndPrice;
        ArrayList txtEndPrice;
        /// <summary>
        /// Tab control declared outside the auto-created region. Like the other control fields, it
        /// is null until assigned.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabBuyback;
        string strc3;
        /// <summary>
        /// Public flag, so any code holding the form can read or overwrite it. It defaults to
        /// false.
        /// </summary>
        public bool isStandard;
        /// <summary>
        /// _boItemUpdateWzd, cmdConfig and _appSession are private references, each null until
        /// assigned.
        /// </summary>
        private MELDADEX.POP.BO.boAdvItemUpdateWzd _boItemUpdateWzd;
        private CommandConfiguration cmdConfig;
        /// <summary>
        /// Public DialogResult that any code holding the form can set. As an enum field it starts
        /// at DialogResult.None, the zero member.
        /// </summary>
        public DialogResult _openGLForm;
        private MELDADEX.APP.Core.Shared.ApplicationSession _appSession;

        #region Declared global variable For Sales Receipt

        /// <summary>
        /// Infragistics ValueList, which holds value/display item pairs that a combo editor or grid
        /// column can bind to. It is null until created.
        /// </summary>
        private ValueList vlTender;
        /// <summary>
        /// Public business-object field, so outside code can replace it. It is null until assigned.
        /// </summary>
        public boCustomField BO2;
        private const int KEY = 101100003;
        /// <summary>
        /// BO1 and CBO are private references typed from the POP and RMSPOP namespaces, both null
        /// until assigned.
        /// </summary>
        private MELDADEX.POP.BO.boGlAccount BO1;
        /// <summary>
        /// Same ValueList type as vlTender, written with its full namespace. It is null until
        /// built.
        /// </summary>
        private Infragistics.Win.ValueList vlAccType;
        private MELDADEX.RMSPOP.Forms.borMatrix CBO;
        #endregion

        #region Auto Created Object

        /// <summary>
        /// Top-level tab control. An UltraTabSharedControlsPage holds controls shown on every tab
        /// of its control, while each UltraTabPageControl holds the controls for one tab.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlConfiguration;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageStoreAddress;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageOrdering;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageInventory;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageSalesTax;
        private System.Windows.Forms.Panel pnlStoreAddress;
        private System.Windows.Forms.Panel pnlOrdering;
        private System.Windows.Forms.Panel pnlInventory;
        private System.Windows.Forms.Panel pnlSalesTax;
        private Infragistics.Win.Misc.UltraGroupBox ugrpBackOrder;
        private Infragistics.Win.Misc.UltraGroupBox ugrpWorkOrder;
        private Infragistics.Win.Misc.UltraGroupBox ugrpQuote;
        private Infragistics.Win.Misc.UltraGroupBox ugrpLayaway;
        private Infragistics.Win.Misc.UltraGroupBox ugrpCostUpdateMethod;
        private Infragistics.Win.Misc.UltraGroupBox ugrpLandedCost;
        private Infragistics.Win.Misc.UltraGroupBox ugrpPriceCalculation;
        private Infragistics.Win.Misc.UltraGroupBox ugrpMethodOfTaxation;
        private Infragistics.Win.Misc.UltraGroupBox ugrpTaxScheduleBasis;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Panel pnlOptions;
        /// <summary>
        /// UltraTree whose nodes are reached by key or index through its Nodes collection.
        /// lblExplanation next to it is a plain WinForms Label, not an Infragistics one.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree ultraTreeOptions;
        private System.Windows.Forms.Label lblExplanation;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblAddress;
        private Infragistics.Win.Misc.UltraLabel lblCityState;
        private Infragistics.Win.Misc.UltraLabel lblZipCountry;
        private Infragistics.Win.Misc.UltraLabel lblPhoneFax;
        private Infragistics.Win.Misc.UltraLabel lblEmailAddress;
        /// <summary>
        /// Address fields are UltraTextEditor, so their values come back as unconstrained text.
        /// txtAddress and txtAddress1 are two separate editors.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtState;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtZip;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFax;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmailAddress;
        /// <summary>
        /// These expiration and due-day fields use UltraTextEditor, unlike the deposit fields
        /// further down, which use UltraNumericEditor. Reading a number from them therefore means
        /// parsing text that may be blank or non-numeric.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtQuoteExpiration;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLayawayExpiration;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtWorkOrderDueDays;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBackOrderExpiration;
        private Infragistics.Win.Misc.UltraLabel lblQuoteExpiration;
        private Infragistics.Win.Misc.UltraLabel lblBackOrderExpiration;
        private Infragistics.Win.Misc.UltraLabel lblBackOrderDeposit;
        private Infragistics.Win.Misc.UltraLabel lblLayawayDeposit;
        private Infragistics.Win.Misc.UltraLabel lblLayawayExpiration;
        private Infragistics.Win.Misc.UltraLabel lblWorkOrderDueDays;
        private Infragistics.Win.Misc.UltraLabel lblWorkOrderDeposit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        /// <summary>
        /// An UltraOptionSet holds a list of items of which at most one is checked. The choice is
        /// read through CheckedIndex, which is -1 when nothing is checked, or through Value.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionCostUpdateMethod;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkbLandedCost;
        private Infragistics.Win.Misc.UltraLabel lblDefaultCostDistMethod;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionPriceCalculation;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDefaultCostDistMethod;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionMethodOfTaxation;
        private Infragistics.Win.Misc.UltraLabel lblVATDetailID;
        private Infragistics.Win.Misc.UltraLabel lblVATRegNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVATRegNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVATDetailID;
        private Infragistics.Win.Misc.UltraLabel lblSelectTheLocalTax;
        private Infragistics.Win.Misc.UltraLabel lblNoteForPOS;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDefaultItemTaxGroup;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCustomerFieldTaxMatch;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// Five numbered rows, 1 to 5, of From and To numeric editors, declared in descending
        /// order. UltraNumericEditor exposes Value as object, so readers must convert it before
        /// doing arithmetic.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFr5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFr4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFr3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFr2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFr1;
        private Infragistics.Win.Misc.UltraLabel lblFrom;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo1;
        private Infragistics.Win.Misc.UltraLabel lblTo;
        /// <summary>
        /// Each numbered row pairs a check editor with a numeric editor, once for multiple and once
        /// for end price. This gives five sets whose names mirror the chkMultiple, txtMultiple,
        /// chkEndPrice and txtEndPrice lists.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple1;
        /// <summary>
        /// Plain WinForms RadioButtons. With AutoCheck on, checking one clears the others in the
        /// same parent container, so optDown, optUp and OptNear act as one choice only while they
        /// share a container.
        /// </summary>
        private System.Windows.Forms.RadioButton optDown;
        private System.Windows.Forms.RadioButton optUp;
        private System.Windows.Forms.RadioButton OptNear;
        private Infragistics.Win.Misc.UltraLabel lblEndPrice;
        private Infragistics.Win.Misc.UltraLabel lblMakePrice;
        private Infragistics.Win.Misc.UltraLabel lblRoundingRules;
        private Infragistics.Win.Misc.UltraLabel lblPriceRange;
        /// <summary>
        /// UltraCheckEditor exposes Checked as a bool and CheckState for a possible indeterminate
        /// third state.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEntryRounding;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPriceRounding;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// UltraGrid, whose rows and cells are reached through its Rows collection and shaped
        /// through DisplayLayout once a data source is bound.
        /// </summary>
        private UltraGrid ulgUOM;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDay;
        private Infragistics.Win.Misc.UltraLabel lblDays;
        private Infragistics.Win.Misc.UltraLabel lblVoucher;
        private Infragistics.Win.Misc.UltraLabel lblDefaultTender;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDefaultTender;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        /// <summary>
        /// Nested tab control with its own shared-controls page and page controls 7 through 10,
        /// separate from the top-level tab control's pages.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabOrder;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPlaceOrder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBlockPurchaseOrder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDisableOrderNumberEditing;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBlockShippingTO;
        private Infragistics.Win.Misc.UltraLabel lblSortEntries;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSortEntries;
        private Infragistics.Win.Misc.UltraLabel lblCreditNote;
        private Infragistics.Win.Misc.UltraLabel lblPurchaseReceipt;
        private Infragistics.Win.Misc.UltraLabel lblTransferOut;
        private Infragistics.Win.Misc.UltraLabel lblTransferIn;
        private Infragistics.Win.Misc.UltraLabel lblPurchaseOrder;
        /// <summary>
        /// Two sets of five text editors. The names in the second set, ending in 1 except
        /// txtInvoice, line up with the five buttons, the five example editors and the five
        /// next-number editors declared below.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCreditNote;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchaseReceipt1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTransferOut;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTransferIn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchaseOrder;
        private Infragistics.Win.Misc.UltraLabel lblCreditNote1;
        private Infragistics.Win.Misc.UltraLabel lblInvoice;
        private Infragistics.Win.Misc.UltraLabel lblTransferOut1;
        private Infragistics.Win.Misc.UltraLabel lblTransferIn1;
        private Infragistics.Win.Misc.UltraLabel lblPurchaseOrder1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCreditNote1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtInvoice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTransferOut1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTransferIn1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPurchaseOrder1;
        private Infragistics.Win.Misc.UltraButton btnCreditNote1;
        private Infragistics.Win.Misc.UltraButton btnInvoice;
        private Infragistics.Win.Misc.UltraButton btnTransferOut1;
        private Infragistics.Win.Misc.UltraButton btnTransferIn1;
        private Infragistics.Win.Misc.UltraButton btnPurchaseOrder1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExampleCrNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExampleInv;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExampleTO;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExampleTI;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExamplePO;
        /// <summary>
        /// Next-number fields are UltraNumericEditor and hold a number rather than text. Their
        /// names keep the txtNumebr spelling as written.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumebrCredit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumebrInv;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumebrTo;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumebrTI;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumebrPO;
        private Infragistics.Win.Misc.UltraLabel lblNextNumber;
        private Infragistics.Win.Misc.UltraLabel lblExample;
        private Infragistics.Win.Misc.UltraLabel lblMask;
        /// <summary>
        /// OpenFileDialog: ShowDialog returns DialogResult.OK only when a file is confirmed, and
        /// FileName is meaningful only after that.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog dlgFileName;
        /// <summary>
        /// chkDes and chkASC are RadioButtons despite the chk prefix. When they share a container
        /// they behave as a mutually exclusive pair, not as independent check boxes.
        /// </summary>
        private System.Windows.Forms.RadioButton chkDes;
        private System.Windows.Forms.RadioButton chkASC;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        /// <summary>
        /// Third tab control, with shared-controls page 3 and page controls 12 through 17.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utbItemCreate;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl16;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl17;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMatrixSeq;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lblLookUpLength;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLookupCodeCheck;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDescription;
        /// <summary>
        /// The cost and price fields here are UltraTextEditor, while txtSuppTaxRate and
        /// txtLookupCodeLength are UltraNumericEditor. Only the latter limit entry to numbers.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCalcOrder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPriceC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPriceB;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPriceA;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRCost;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCost;
        private Infragistics.Win.Misc.UltraLabel lblCalcOrder;
        private Infragistics.Win.Misc.UltraLabel lblPriceC;
        private Infragistics.Win.Misc.UltraLabel lblPriceB;
        private Infragistics.Win.Misc.UltraLabel lblPriceA;
        private Infragistics.Win.Misc.UltraLabel lblPrice;
        private Infragistics.Win.Misc.UltraLabel lblRCost;
        private Infragistics.Win.Misc.UltraLabel lblCost;
        private Infragistics.Win.Misc.UltraLabel lblSuppTaxRate;
        private Infragistics.Win.Misc.UltraLabel lblBarcode;
        private Infragistics.Win.Misc.UltraLabel lblTax;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBarCode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTax;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLookupCodeLength;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSupplierCurr;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkItemAlise;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMatrixAtt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBinLocation;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWeight;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chksubDesc3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chksubDesc2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chksubDesc1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCategory;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDepartment;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkExtDescription;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSuppTaxRate;
        private Infragistics.Win.Misc.UltraLabel lblLookupCodeAtt;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl20;
        /// <summary>
        /// User controls from the POP namespace. ctlItemProfile1 is public, so code outside the
        /// form can reach it directly.
        /// </summary>
        private MELDADEX.POP.UserControls.ctlUserFields ctlUserFields1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl18;
        public MELDADEX.POP.UserControls.ctlItemProfile ctlItemProfile1;
        /// <summary>
        /// Nineteen ctlMaskButton user controls are declared from here through ctlILCodeMatrix.
        /// </summary>
        private MELDADEX.POP.UserControls.ctlMaskButton ctLItemLookupCode;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlChildDiscription;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlChildLCode;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlSDesc3;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlSDesc2;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlSDesc1;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlBinLocation;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlExtDiscription;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlDescription;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlAttLookupCode;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlMatrixDesc;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlMatrixLookupCode;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlSDescMatrix3;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlSDescMatrix2;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlSDescMatrix1;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlBinLocationMatrix;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlExtDescriptionMatrix;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlDescriptionMatrix;
        private MELDADEX.POP.UserControls.ctlMaskButton ctlILCodeMatrix;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlAutoMode;
        private System.Windows.Forms.Panel pnlMatrix;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl19;
        private System.Windows.Forms.Panel panel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkChildReorder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkKitReorder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCheckMPQ;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl21;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Matrix display settings: a check editor, two combo editors for dimensions 2 and 3, and
        /// numMtxColumns, a numeric editor whose Value is an object and needs converting before use
        /// as a count.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHideMatrixHeader;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMatrixDim2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMatrixDim3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numMtxColumns;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl22;
        private Infragistics.Win.Misc.UltraGroupBox grpAccInformation;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAccInfo;
        private Infragistics.Win.Misc.UltraLabel lblAccountingInfo;
        /// <summary>
        /// Tab control with one shared-controls page and two page controls, each holding an
        /// UltraPanel. grdGLAcc and grdGLAccount are two separate grids.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraGLAccount;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl23;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl24;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private UltraGrid grdGLAcc;
        private UltraGrid grdGLAccount;
        /// <summary>
        /// Deposit editors are numeric, unlike the matching expiration and due-day editors, which
        /// are plain text.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLayawayDeposit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtWorkOrderDeposit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBackOrderDeposit;
        /// <summary>
        /// txtServerURL is free text, while txtStoreID is an UltraNumericEditor, so the store ID
        /// cannot hold non-numeric characters.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnableCentralMode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServerURL;
        private Infragistics.Win.Misc.UltraLabel lblCentralServerURL;
        private Infragistics.Win.Misc.UltraButton btnTestServerConnection;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtStoreID;
        private Infragistics.Win.Misc.UltraLabel lblNoteCMode;
        private Infragistics.Win.Misc.UltraGroupBox grpCentralMode;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHideCostInfoOnPO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHideCostInfoOnTO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHideCostInfoInTrIn;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoNotAllowChangePOWhenShipped;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoNotAllowNegativeTendering;
        /// <summary>
        /// Uses a uck prefix rather than chk, but it is the same UltraCheckEditor type as the check
        /// editors above.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uckShippingToTheCustomer;

        #endregion

        #region .NET Auto generted code

        /// <summary>
        /// Overrides the base card's rights key with one chosen by _storeDetails. For example,
        /// Order returns ORDER_SETTING from Setup.InventoryAndPurchasing, AdvancedItemSetup returns
        /// ITEM_CREATION_SETTING from Setup.Merchandising, and All returns MANAGE_CONFIGURATION.
        /// There is no setter.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get
            {
                // The field is read on every get with no caching, so changing _storeDetails
                // changes what the next read returns.
                switch (_storeDetails)
                {
                    // The All mode takes the top-level MANAGE_CONFIGURATION key rather than a key
                    // under Setup.
                    case FormMngApp.EnumDisplayStoreDetails.All:
                        return MELDADEX.APP.Common.ManagerRights.MANAGE_CONFIGURATION;
                    case FormMngApp.EnumDisplayStoreDetails.Order:
                        return MELDADEX.APP.Common.ManagerRights.Setup.InventoryAndPurchasing.ORDER_SETTING;
                    case FormMngApp.EnumDisplayStoreDetails.AdvancedItemSetup:
                        return MELDADEX.APP.Common.ManagerRights.Setup.Merchandising.ITEM_CREATION_SETTING;
                    // Any other value, including the field's zero value if it is not one of the
                    // three listed members, returns an empty string. A new display mode needs its
                    // own case here, or it falls through to this branch.
                    default:
                        return "";
                }
            }
        }

        #endregion
    }
}
