/*
 * Runs a three-page wizard (Welcome, ItemProp, Complete) that collects a new item's properties,
 * checks its lookup code, saves it inside a SQL transaction and records it in a collection the
 * caller can read. Next and Back are routed through switches on the selected tab's key. The
 * ItemProp step builds _borItemCC from the controls and validates it. The Complete step saves that
 * same object, so it must already have been built by the step before. After a save the user can
 * restart the wizard for another item, open the item in an edit form, or close with OK. The Next
 * button's enabled state is recomputed whenever the tab or the lookup code or description text
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.BO;
using MELDADEX.APP.Resources;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    public class frmNewItemWizard : Form
    {
        /// <summary>
        /// Business object whose Save call writes _borItemCC within the transaction opened by
        /// SaveRecord.
        /// </summary>
        private Item BO;
        /// <summary>
        /// Backing field read by both ParentRecordID and RecordID.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// The item currently being built. ReadProperties replaces it with a fresh object on every
        /// pass through the ItemProp step, and SaveRecord and the Complete branches all act on this
        /// instance.
        /// </summary>
        private borClassComponent _borItemCC;
        /// <summary>
        /// Existing components passed to the constructor, against which a new lookup code must not
        /// collide.
        /// </summary>
        private ClassComponents _ClassComps;
        /// <summary>
        /// Every component saved while this wizard is open, including those saved before a restart
        /// through rbNew; exposed through the ClassComponents property.
        /// </summary>
        private ClassComponents _CompsAdded;

        /// <summary>
        /// Tab keys "Welcome", "ItemProp" and "Complete" set in InitializeComponent are the exact
        /// strings matched by the switch statements below.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabItem;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraButton btnBack;
        private Infragistics.Win.Misc.UltraButton btnNext;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraLabel lblWelcome;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCost;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPrice;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtQuantity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLookupCode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbItemType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        /// <summary>
        /// The department, category and supplier editors are read-only; their Tag holds the chosen
        /// record's ID, with 0 meaning none, and Text holds its display name.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBinLocation;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSupplier;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCategory;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDepartment;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTax;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBarCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// rbEdit and rbNew are check editors, not radio buttons; their CheckedChanged handlers
        /// disable the other one so that at most one is ticked.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rbEdit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rbNew;

        public int ParentRecordID
        {
            get { return this._RecordID; }
        }
        public int RecordID
        {
            get { return this._RecordID; }
        }
        /// <summary>
        /// Exposes the Item business object used for saving.
        /// </summary>
        public Item CBO
        {
            get { return this.BO; }
        }

        private System.ComponentModel.IContainer components = null;
       
        public frmNewItemWizard()
        {
            InitializeComponent();
            BO = new Item();
            _CompsAdded = new ClassComponents();
            AssignLabel();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist before the currency
        /// masks are applied.
        /// </summary>
        public frmNewItemWizard(ClassComponents compItems) : this()
        {
            _ClassComps = compItems;
            // The same currency mask is applied to both price and cost, so both editors accept
            // identical input formats.
            String sMask = FormHelper.GetCurrencyMask(Convert.ToInt16(0), true);
            txtPrice.MaskInput = sMask;
            txtCost.MaskInput = sMask; 
            AssignLabel();
        }
        /// <summary>
        /// Replaces designer captions with resource strings. Load later also passes the form to the
        /// session translator.
        /// </summary>
        private void AssignLabel()
        {
            this.Text = MELDADEX.APP.Resources.AppResource.MERCH_ITEM_WIZARD;
            lblWelcome.Text = MELDADEX.APP.Resources.AppResource.LBL_WELCOME_PAGE;
            ultraLabel1.Text = MELDADEX.APP.Resources.AppResource.WIZ_STEPS_TO_CREATE_ITEM;
            ultraLabel3.Text = MELDADEX.APP.Resources.AppResource.WIZ_ABLE_TO;
            ultraLabel4.Text = MELDADEX.APP.Resources.AppResource.WIZ_SET_ITEMS_TYPE;
            ultraLabel5.Text = MELDADEX.APP.Resources.AppResource.WIZ_DEFINE_MATRIX_COMPO;
            ultraLabel6.Text = MELDADEX.APP.Resources.AppResource.WIZ_SET_STAND_ITEM;
            ultraLabel7.Text = MELDADEX.APP.Resources.AppResource.WIZ_TO_CONTINUE;
            ultraLabel2.Text = MELDADEX.APP.Resources.AppResource.LBL_DEFINE_NEW_ITEM_PROP;
            ultraLabel8.Text = MELDADEX.APP.Resources.AppResource.LBL_SPECIFY_PROP_OF_THIS_ITEM;
            ultraLabel10.Text = MELDADEX.APP.Resources.AppResource.COL_CAPTION_TYPE;
            ultraLabel11.Text = MELDADEX.APP.Resources.AppResource.LBL_LOOKUPCODE;
            ultraLabel12.Text = MELDADEX.APP.Resources.AppResource.LBL_GENERAL_DESCRIPTION;
            ultraLabel13.Text = MELDADEX.APP.Resources.AppResource.LBL_QUANTITY;
            ultraLabel14.Text = MELDADEX.APP.Resources.AppResource.LBL_PRICE;
            ultraLabel15.Text = MELDADEX.APP.Resources.AppResource.COL_CAPTION_COST;
            ultraLabel16.Text = MELDADEX.APP.Resources.AppResource.MASK_DEPARTMENT;
            ultraLabel17.Text = MELDADEX.APP.Resources.AppResource.LBL_CATEGORY;
            ultraLabel18.Text = MELDADEX.APP.Resources.AppResource.ITEMCARD_LBL_BINLOC;
            ultraLabel19.Text = MELDADEX.APP.Resources.AppResource.LOTMATRIX_SUPPLIER;
            ultraLabel20.Text = MELDADEX.APP.Resources.AppResource.LBL_BARCODE;
            ultraLabel21.Text = MELDADEX.APP.Resources.AppResource.LBL_TAX;
            ultraLabel22.Text = MELDADEX.APP.Resources.AppResource.WIZ_COMPLETING_NEW_ITEM_WIZ;
            ultraLabel23.Text = MELDADEX.APP.Resources.AppResource.WIZ_GIVEN_WIZ_ALL_INFOR;
            ultraLabel24.Text = MELDADEX.APP.Resources.AppResource.WIZ_YOU_MAY_SELECT_OPTION_TO_CONTINUE;
            ultraLabel25.Text = MELDADEX.APP.Resources.AppResource.WIZ_CREATE_NEW_ITEM_AND_CONTINUE;
            rbNew.Text = MELDADEX.APP.Resources.AppResource.WIZ_CREATE_ANOTHER_NEW_ITEM;
            ultraLabel26.Text = MELDADEX.APP.Resources.AppResource.WIZ_RESTART_NEW_ITEM_WIZ;
            rbEdit.Text = MELDADEX.APP.Resources.AppResource.WIZ_EDIT_ITEM_PROPERTIES;
            ultraLabel27.Text = MELDADEX.APP.Resources.AppResource.WIZ_SHOW_ITEM_PROPERTIES;
            btnBack.Text = MELDADEX.APP.Resources.AppResource.CMD_BACK;
            btnNext.Text = MELDADEX.APP.Resources.AppResource.CMD_NEXT;
            btnCancel.Text = MELDADEX.APP.Resources.AppResource.CMD_CANCEL;
        }

        /// <summary>
        /// On the Complete page this acts as Finish; on every other page it only advances through
        /// ManageNextTabs.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (tabItem.SelectedTab.Key)
            { 
                case "Complete":
                    // The save result gates every branch below, and the CheckedChanged handlers
                    // keep at most one of rbNew and rbEdit ticked.
                    Boolean sel=SaveRecord();
                    // Restart path: the saved item is recorded, the fields are cleared and the
                    // wizard returns to ItemProp. Next stays disabled until a lookup code and
                    // description are typed again.
                    if (sel && rbNew.Checked)
                    {
                        _CompsAdded.Add(_borItemCC);
                        ClearControls();
                        btnNext.Text = AppResource.BTN_NEXT;
                        btnNext.Enabled = false;
                    }
                    // Edit path: opens the saved item by ID in frmCreateItem. If OpenRecord fails
                    // or the dialog is not confirmed with OK, the wizard stays open on this page
                    // and nothing is added to _CompsAdded.
                    if (sel && rbEdit.Checked)
                    {
                        frmCreateItem frm = new frmCreateItem();
                        if (frm.OpenRecord(RMSPOP.Forms.Base.CardFormAction.Edit, _borItemCC.ID))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                // Reloads the component from the store so that edits made in the
                                // dialog are picked up, then restores the dimension placeholders,
                                // lookup code and description from the wizard's copy.
                                borClassComponent b = new borClassComponent();
                                b.Load(_borItemCC.ID);
                                b.Dimension1 = "(none)";
                                b.Dimension2 = "(none)";
                                b.Dimension3 = "(none)";
                                b.ItemLookupCode = _borItemCC.ItemLookupCode;
                                b.Description = _borItemCC.Description;
                                _CompsAdded.Add(b);
                                this.DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                    }
                    // Neither option is ticked, so the wizard ends with OK after recording the
                    // saved item.
                    if (!rbNew.Checked && !rbEdit.Checked && sel)
                    {
                        _CompsAdded.Add(_borItemCC);
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
                    break;
                default :
                    ManageNextTabs();
                    break;
            }
        }

        /// <summary>
        /// Read by the caller after the dialog closes to get all components saved in this session.
        /// </summary>
        public ClassComponents ClassComponents
        {
            get { return this._CompsAdded; }
        }

        /// <summary>
        /// Item type, tax and barcode combos are left as they were, so the next item inherits them.
        /// Selecting ItemProp fires SelectedTabChanged, and with an empty lookup code
        /// EnableNextButton disables Next.
        /// </summary>
        private void ClearControls()
        {
            txtLookupCode.Text = String.Empty;
            txtDescription.Text = String.Empty;
            txtQuantity.Value = 0;
            txtPrice.Value = 0;
            txtCost.Value = 0;
            txtDepartment.Text = String.Empty;
            txtDepartment.Tag = 0;
            txtCategory.Text = String.Empty;
            txtCategory.Tag = 0;
            txtSupplier.Text = String.Empty;
            txtSupplier.Tag = 0;
            // Department Tag is now 0, so this disables the category lookup and delete buttons.
            SetCategory();
            txtBinLocation.Text = String.Empty;
            tabItem.Tabs["ItemProp"].Selected = true;
        }
        /// <summary>
        /// Returns to the first page. Back is disabled because there is no earlier page.
        /// </summary>
        private void InitForm()
        {
            tabItem.Tabs["Welcome"].Selected = true;
            btnNext.Text = AppResource.BTN_NEXT;
            btnNext.Enabled = true;
            btnBack.Enabled = false;
        }
        /// <summary>
        /// Welcome → ItemProp needs no checks. ItemProp → Complete only happens when the lookup
        /// code passes both validations.
        /// </summary>
        private void ManageNextTabs()
        {
            switch (tabItem.SelectedTab.Key)
            {
                case "Welcome":
                    tabItem.Tabs["ItemProp"].Selected = true;
                    btnBack.Enabled = true;
                    break;
                case "ItemProp":
                    // Must run before ValidateItemLookupCode, which reads _borItemCC rather than
                    // the controls.
                    borClassComponent borItem = GetDetails();
                    // The handler is attached to the new object built by GetDetails, so each pass
                    // subscribes on a fresh instance instead of stacking handlers on one object.
                    borItem.ValidationResult += new RMSPOP.Forms.CommonEvents.ValidatonResultHandler(borItem_ValidationResult);

                    if (ValidateItemLookupCode())
                    {
                        tabItem.Tabs["Complete"].Selected = true;
                        // The Complete page relabels Next as Finish; ManageBackTabs restores the
                        // label when going back.
                        btnNext.Text = AppResource.BTN_FINISH;
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Every result shows its message. Only status 0 also sends the user back to ItemProp with
        /// focus in the lookup code; other statuses leave the page unchanged.
        /// </summary>
        private void borItem_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);

            int stat = e.CustomStatus;

            switch (stat)
            {
                case 0:
                    tabItem.Tabs["ItemProp"].Selected = true;
                    txtLookupCode.Focus();
                    break;
            }
        }

        private borClassComponent GetDetails()
        {
            ReadProperties();            
            return _borItemCC;
        }

        /// <summary>
        /// Trim is applied to lookup code, description and bin location, so surrounding spaces are
        /// never stored. A Tag still at its initial null converts to 0, because
        /// Convert.ToInt32(null) returns 0, so an untouched department yields DepartmentID 0.
        /// </summary>
        private void ReadProperties() 
        {
            _borItemCC = new borClassComponent();
            _borItemCC.Dimension1 = "(none)";
            _borItemCC.Dimension2 = "(none)";
            _borItemCC.Dimension3 = "(none)";
            _borItemCC.ItemLookupCode = txtLookupCode.Text.Trim();
            _borItemCC.Description = txtDescription.Text.Trim();
            _borItemCC.ItemType = (ItemType)ComboHelper.SelectDataValue(cmbItemType);
            _borItemCC.Quantity = Convert.ToDouble(txtQuantity.Value);
            _borItemCC.Price = Convert.ToDecimal(txtPrice.Value);
            _borItemCC.Cost = Convert.ToDecimal(txtCost.Value);
            _borItemCC.DepartmentID = Convert.ToInt32(txtDepartment.Tag);
            _borItemCC.Department = Convert.ToString(txtDepartment.Text);
            _borItemCC.CategoryID = Convert.ToInt32(txtCategory.Tag);
            _borItemCC.Category = Convert.ToString(txtCategory.Text);
            _borItemCC.SupplierID = Convert.ToInt32(txtSupplier.Tag);
            _borItemCC.BinLocation = Convert.ToString(txtBinLocation.Text.Trim());
            // The combo value is unboxed as int before narrowing to Int16, so the barcode combo's
            // data values must be boxed ints or this cast throws.
            _borItemCC.BarcodeFormat = (MELDADEXBarcodeFormatType)Convert.ToInt16((int)ComboHelper.SelectDataValue(cmbBarCode));
            _borItemCC.TaxID = Convert.ToInt32(ComboHelper.SelectDataValue(cmbTax));
            // Taxable is true only when the store's tax basis equals the price-based basis; any
            // other basis leaves the item non-taxable.
            _borItemCC.Taxable = Global.Session.Store.TaxBasis == Convert.ToInt16(TaxBasisEnum.TaxBasisPrice) ? true : false;
        }

        /// <summary>
        /// Two checks run in order: the object's own rule first, then uniqueness against
        /// _ClassComps only. Comparison is exact and case-sensitive on the trimmed code. For
        /// example, with "ABC" present, " ABC " trims to "ABC" and is rejected, while "abc" passes
        /// this check.
        /// </summary>
        private bool ValidateItemLookupCode()
        {
            if (!_borItemCC.ValidateItemLookupCode())
            {
                return false;
            }
            else
            {
                var result = from b in this._ClassComps where b.ItemLookupCode == _borItemCC.ItemLookupCode select b;
                if (result.Count() > 0)
                {
                    GlobalRMS.HandleValidation(AppResource.VAL_ITEMLOOKUPCODEUNIQUE);                  
                    txtLookupCode.Focus();
                    return false;
                }
                else
                    return true;
            }
        }
        /// <summary>
        /// From ItemProp, Back resets to Welcome through InitForm. From Complete it returns to
        /// ItemProp, and the tab change re-evaluates whether Next is enabled.
        /// </summary>
        private void ManageBackTabs()
        {
            switch (tabItem.SelectedTab.Key)
            {
                case "ItemProp":
                    InitForm();
                    break;
                case "Complete":
                    tabItem.Tabs["ItemProp"].Selected = true;
                    btnNext.Text = AppResource.BTN_NEXT;
                    break;
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            ManageBackTabs();
        }
        /// <summary>
        /// Combos are filled here rather than in the constructor, and translation runs last so it
        /// sees the final captions.
        /// </summary>
        private void frmNewItemWizard_Load(object sender, EventArgs e)
        {
            InitForm();
            InitData();
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }

        /// <summary>
        /// Returns false only when the user declines the confirmation. If Save throws, Commit is
        /// never reached and the exception propagates to the caller with the connection disposed by
        /// the using block.
        /// </summary>
        private Boolean SaveRecord()
        {
            if (GlobalRMS.Confirm(AppResource.CONFIRM_ITEM_SAVE, true))
            {
                using (SqlConnection myConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    myConnection.Open();
                    SqlTransaction myTxn = myConnection.BeginTransaction();
                    this.BO.Save(_borItemCC,myTxn);
                    myTxn.Commit();
                }
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// The tax combo defaults to the store's item tax ID after being filled, so it must be
        /// filled first for that value to match an entry.
        /// </summary>
        private void InitData()
        {
            ComboHelper.FillCombo(this.cmbItemType, PreviewData.ItemTypes, "Description");
            ComboHelper.FillCombo(cmbTax, PreviewData.ItemTax(), "Description");
            ComboHelper.FillCombo(cmbBarCode, PreviewData.BarcodeType, "Description", 0);
            this.cmbTax.Value = Global.Session.Store.ItemTaxID;
        }

        /// <summary>
        /// A successful department lookup clears the category, because categories are looked up per
        /// department. SetCategory runs even when the lookup is cancelled, refreshing the category
        /// buttons from the current department Tag.
        /// </summary>
        private void txtDepartment_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup" :
                    recLookup rec = new recLookup();
                    DateTime dt = DateTime.Now;
                    if (GlobalRMS.Lookup.Department(rec,dt))
                    {
                        txtDepartment.Text = Convert.ToString(rec.Name);
                        txtDepartment.Tag = rec.ID;
                        // As department value has changed set category = 0 because category is
                        // dependent on department value
                        txtCategory.Text = "";
                        txtCategory.Tag = 0;
                    }
                    SetCategory();
                    break;
                case "delete" :
                    // set department = 0 because deleting it
                    txtDepartment.Text = "";
                    txtDepartment.Tag = 0;
                    // set category = 0 because deleting it, category prompt will appear
                    txtCategory.Text = "";
                    txtCategory.Tag = 0;
                    SetCategory();
                    break;
            }
        }
        
        /// <summary>
        /// Category buttons are enabled only when a department is chosen. For example, Tag 5
        /// enables them; Tag 0 disables them.
        /// </summary>
        private void SetCategory()
        {
            txtCategory.ButtonsRight["lookup"].Enabled = Convert.ToInt32(txtDepartment.Tag) > 0 ? true : false;
            txtCategory.ButtonsRight["delete"].Enabled = Convert.ToInt32(txtDepartment.Tag) > 0 ? true : false;
        }

        /// <summary>
        /// The category lookup is filtered by the department ID held in txtDepartment.Tag.
        /// </summary>
        private void txtCategory_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup" :
                    recLookup rec = new recLookup();
                    DateTime dt = DateTime.Now;
                    if (GlobalRMS.Lookup.Category(rec, dt,Convert.ToInt32(txtDepartment.Tag)))
                    {
                        txtCategory.Text = Convert.ToString(rec.Name);
                        txtCategory.Tag = rec.ID;
                    }
                    break;
                case "delete" :
                    // set category = 0 because deleting it
                    txtCategory.Text = "";
                    txtCategory.Tag = 0;
                    break;
            }
        }

        /// <summary>
        /// Supplier is independent of department and category, so changing it clears nothing else.
        /// </summary>
        private void txtSupplier_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup" :
                    recLookup rec = new recLookup();
                    DateTime dt = DateTime.Now;
                    if (GlobalRMS.Lookup.Supplier(rec, dt))
                    {
                        txtSupplier.Text = Convert.ToString(rec.Name);
                        txtSupplier.Tag = rec.ID;
                    }
                    break;
                case "delete" :
                    // set supplier = 0 because deleting it
                    txtSupplier.Text = "";
                    txtSupplier.Tag = 0;
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only governs Next on the ItemProp page. Whitespace-only input counts as empty, so a
        /// description of "  " keeps Next disabled.
        /// </summary>
        private void EnableNextButton()
        {
            if (tabItem.SelectedTab.Key == "ItemProp")
            {
                if (txtLookupCode.Text.Trim().Length == 0 || txtDescription.Text.Trim().Length == 0)
                    btnNext.Enabled = false;
                else
                    btnNext.Enabled = true;
            }
        }

        private void tabItem_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            EnableNextButton();
        }

        private void txtLookupCode_ValueChanged(object sender, EventArgs e)
        {
            EnableNextButton();
        }

        private void txtDescription_ValueChanged(object sender, EventArgs e)
        {
            EnableNextButton();
        }

        /// <summary>
        /// Checking rbNew disables rbEdit, and unchecking re-enables it; RbEdit_CheckedChanged
        /// mirrors this in the other direction.
        /// </summary>
        private void RbNew_CheckedChanged(object sender, EventArgs e)
        {
            rbEdit.Enabled = rbNew.Checked ? false : true;
        }

        private void RbEdit_CheckedChanged(object sender, EventArgs e)
        {
            rbNew.Enabled = rbEdit.Checked ? false : true;
        }

        /// <summary>
        /// Disposes the designer's component container, which owns imageList1, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tab pages, the editors and the buttons. It sets the "lookup" and
        /// "delete" editor-button keys that the EditorButtonClick handlers switch on. btnNext is
        /// the AcceptButton, so Enter triggers Next, and btnCancel is the CancelButton with
        /// DialogResult Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewItemWizard));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblWelcome = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtBinLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSupplier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtCategory = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDepartment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCost = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLookupCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbTax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbBarCode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rbEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.rbNew = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.tabItem = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnBack = new Infragistics.Win.Misc.UltraButton();
            this.btnNext = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBinLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookupCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBarCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabItem)).BeginInit();
            this.tabItem.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Controls.Add(this.lblWelcome);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(553, 295);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(181, 275);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(218, 233);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel7.TabIndex = 3;
            this.ultraLabel7.Text = "To Continue, Click Next";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(218, 181);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(159, 19);
            this.ultraLabel6.TabIndex = 3;
            this.ultraLabel6.Text = "Set standard item properties";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(218, 161);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(159, 19);
            this.ultraLabel5.TabIndex = 3;
            this.ultraLabel5.Text = "Define matrix and components";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(218, 143);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Set the item's type";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(199, 118);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "You will be able to: ";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(199, 68);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(369, 52);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "This wizard will guide you through the steps to create a new item in your database";
            // 
            // lblWelcome
            // 
            this.lblWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcome.Location = new System.Drawing.Point(199, 13);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(346, 25);
            this.lblWelcome.TabIndex = 1;
            this.lblWelcome.Text = "Welcome to the New Item Wizard";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.txtBinLocation);
            this.ultraTabPageControl2.Controls.Add(this.txtSupplier);
            this.ultraTabPageControl2.Controls.Add(this.txtCategory);
            this.ultraTabPageControl2.Controls.Add(this.txtDepartment);
            this.ultraTabPageControl2.Controls.Add(this.txtCost);
            this.ultraTabPageControl2.Controls.Add(this.txtPrice);
            this.ultraTabPageControl2.Controls.Add(this.txtQuantity);
            this.ultraTabPageControl2.Controls.Add(this.txtDescription);
            this.ultraTabPageControl2.Controls.Add(this.txtLookupCode);
            this.ultraTabPageControl2.Controls.Add(this.cmbTax);
            this.ultraTabPageControl2.Controls.Add(this.cmbBarCode);
            this.ultraTabPageControl2.Controls.Add(this.cmbItemType);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel15);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel14);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel13);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel12);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel19);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel21);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel20);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel18);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel17);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel16);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(553, 295);
            // 
            // txtBinLocation
            // 
            this.txtBinLocation.Location = new System.Drawing.Point(377, 153);
            this.txtBinLocation.Name = "txtBinLocation";
            this.txtBinLocation.Size = new System.Drawing.Size(164, 21);
            this.txtBinLocation.TabIndex = 9;
            // 
            // txtSupplier
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtSupplier.Appearance = appearance1;
            this.txtSupplier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            appearance2.Image = "lookup.ico";
            editorButton1.Appearance = appearance2;
            editorButton1.Key = "lookup";
            appearance3.Image = "Delete.BMP";
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "delete";
            this.txtSupplier.ButtonsRight.Add(editorButton1);
            this.txtSupplier.ButtonsRight.Add(editorButton2);
            this.txtSupplier.ImageList = this.imageList1;
            this.txtSupplier.Location = new System.Drawing.Point(377, 124);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.ReadOnly = true;
            this.txtSupplier.Size = new System.Drawing.Size(164, 21);
            this.txtSupplier.TabIndex = 8;
            this.txtSupplier.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSupplier_EditorButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.BMP");
            // 
            // txtCategory
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtCategory.Appearance = appearance4;
            this.txtCategory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            appearance5.Image = "lookup.ico";
            editorButton3.Appearance = appearance5;
            editorButton3.Key = "lookup";
            appearance6.Image = "Delete.BMP";
            editorButton4.Appearance = appearance6;
            editorButton4.Key = "delete";
            this.txtCategory.ButtonsRight.Add(editorButton3);
            this.txtCategory.ButtonsRight.Add(editorButton4);
            this.txtCategory.ImageList = this.imageList1;
            this.txtCategory.Location = new System.Drawing.Point(377, 95);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.ReadOnly = true;
            this.txtCategory.Size = new System.Drawing.Size(164, 21);
            this.txtCategory.TabIndex = 7;
            this.txtCategory.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCategory_EditorButtonClick);
            // 
            // txtDepartment
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.txtDepartment.Appearance = appearance7;
            this.txtDepartment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            appearance8.Image = "lookup.ico";
            editorButton5.Appearance = appearance8;
            editorButton5.Key = "lookup";
            appearance9.Image = "Delete.BMP";
            editorButton6.Appearance = appearance9;
            editorButton6.Key = "delete";
            this.txtDepartment.ButtonsRight.Add(editorButton5);
            this.txtDepartment.ButtonsRight.Add(editorButton6);
            this.txtDepartment.ImageList = this.imageList1;
            this.txtDepartment.Location = new System.Drawing.Point(377, 67);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.ReadOnly = true;
            this.txtDepartment.Size = new System.Drawing.Size(164, 21);
            this.txtDepartment.TabIndex = 6;
            this.txtDepartment.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtDepartment_EditorButtonClick);
            // 
            // txtCost
            // 
            this.txtCost.Location = new System.Drawing.Point(94, 211);
            this.txtCost.Name = "txtCost";
            this.txtCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCost.PromptChar = ' ';
            this.txtCost.Size = new System.Drawing.Size(154, 21);
            this.txtCost.TabIndex = 5;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(94, 182);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPrice.PromptChar = ' ';
            this.txtPrice.Size = new System.Drawing.Size(154, 21);
            this.txtPrice.TabIndex = 4;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(94, 153);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(154, 21);
            this.txtQuantity.TabIndex = 3;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(94, 124);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(154, 21);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.ValueChanged += new System.EventHandler(this.txtDescription_ValueChanged);
            // 
            // txtLookupCode
            // 
            this.txtLookupCode.Location = new System.Drawing.Point(94, 95);
            this.txtLookupCode.Name = "txtLookupCode";
            this.txtLookupCode.Size = new System.Drawing.Size(154, 21);
            this.txtLookupCode.TabIndex = 1;
            this.txtLookupCode.ValueChanged += new System.EventHandler(this.txtLookupCode_ValueChanged);
            // 
            // cmbTax
            // 
            this.cmbTax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbTax.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbTax.Location = new System.Drawing.Point(377, 211);
            this.cmbTax.Name = "cmbTax";
            this.cmbTax.Size = new System.Drawing.Size(164, 21);
            this.cmbTax.TabIndex = 11;
            // 
            // cmbBarCode
            // 
            this.cmbBarCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbBarCode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbBarCode.Location = new System.Drawing.Point(377, 182);
            this.cmbBarCode.Name = "cmbBarCode";
            this.cmbBarCode.Size = new System.Drawing.Size(164, 21);
            this.cmbBarCode.TabIndex = 10;
            // 
            // cmbItemType
            // 
            this.cmbItemType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbItemType.Location = new System.Drawing.Point(94, 67);
            this.cmbItemType.Name = "cmbItemType";
            this.cmbItemType.Size = new System.Drawing.Size(155, 21);
            this.cmbItemType.TabIndex = 0;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(13, 214);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(80, 15);
            this.ultraLabel15.TabIndex = 4;
            this.ultraLabel15.Text = "Cost:";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(13, 185);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(80, 18);
            this.ultraLabel14.TabIndex = 4;
            this.ultraLabel14.Text = "Price:";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(13, 156);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(80, 17);
            this.ultraLabel13.TabIndex = 4;
            this.ultraLabel13.Text = "Quantity:";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(13, 127);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(80, 18);
            this.ultraLabel12.TabIndex = 4;
            this.ultraLabel12.Text = "Description:";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(13, 98);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(80, 18);
            this.ultraLabel11.TabIndex = 4;
            this.ultraLabel11.Text = "Lookup Code:";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(296, 127);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(75, 17);
            this.ultraLabel19.TabIndex = 4;
            this.ultraLabel19.Text = "Supplier:";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Location = new System.Drawing.Point(296, 214);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(75, 15);
            this.ultraLabel21.TabIndex = 4;
            this.ultraLabel21.Text = "Tax";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Location = new System.Drawing.Point(296, 185);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(75, 17);
            this.ultraLabel20.TabIndex = 4;
            this.ultraLabel20.Text = "Bar Code:";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Location = new System.Drawing.Point(296, 156);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(75, 17);
            this.ultraLabel18.TabIndex = 4;
            this.ultraLabel18.Text = "Bin Location:";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Location = new System.Drawing.Point(296, 98);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(95, 18);
            this.ultraLabel17.TabIndex = 4;
            this.ultraLabel17.Text = "Category:";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(296, 69);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(75, 17);
            this.ultraLabel16.TabIndex = 4;
            this.ultraLabel16.Text = "Department:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(13, 69);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(80, 19);
            this.ultraLabel10.TabIndex = 4;
            this.ultraLabel10.Text = "Type:";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel9.Location = new System.Drawing.Point(13, 49);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(531, 1);
            this.ultraLabel9.TabIndex = 3;
            this.ultraLabel9.Text = "ultraLabel9";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(64, 30);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(215, 19);
            this.ultraLabel8.TabIndex = 2;
            this.ultraLabel8.Text = "Specify the properties of this item";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(26, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(269, 22);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Define New Item's Properties";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.rbEdit);
            this.ultraTabPageControl3.Controls.Add(this.rbNew);
            this.ultraTabPageControl3.Controls.Add(this.pictureBox3);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel27);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel26);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel25);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel24);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel23);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel28);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(553, 295);
            // 
            // rbEdit
            // 
            this.rbEdit.AutoSize = true;
            this.rbEdit.Location = new System.Drawing.Point(201, 181);
            this.rbEdit.Name = "rbEdit";
            this.rbEdit.Size = new System.Drawing.Size(120, 17);
            this.rbEdit.TabIndex = 12;
            this.rbEdit.Text = "Edit Item Properties";
            this.rbEdit.CheckedChanged += new System.EventHandler(this.RbEdit_CheckedChanged);
            // 
            // rbNew
            // 
            this.rbNew.AutoSize = true;
            this.rbNew.Location = new System.Drawing.Point(201, 136);
            this.rbNew.Name = "rbNew";
            this.rbNew.Size = new System.Drawing.Size(149, 17);
            this.rbNew.TabIndex = 11;
            this.rbNew.Text = "Create Another New Item";
            this.rbNew.CheckedChanged += new System.EventHandler(this.RbNew_CheckedChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(7, 11);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(181, 275);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.Location = new System.Drawing.Point(218, 204);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(308, 19);
            this.ultraLabel27.TabIndex = 9;
            this.ultraLabel27.Text = "Show the Item Properties form after this item is created.";
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.Location = new System.Drawing.Point(218, 159);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(308, 19);
            this.ultraLabel26.TabIndex = 9;
            this.ultraLabel26.Text = "Restart the New Item Wizard after this item is created.";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.Location = new System.Drawing.Point(201, 110);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(240, 18);
            this.ultraLabel25.TabIndex = 7;
            this.ultraLabel25.Text = "To create new item and continue, click Finish";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.Location = new System.Drawing.Point(201, 86);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(240, 18);
            this.ultraLabel24.TabIndex = 7;
            this.ultraLabel24.Text = "You may select an option to continue";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.Location = new System.Drawing.Point(199, 51);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(350, 27);
            this.ultraLabel23.TabIndex = 6;
            this.ultraLabel23.Text = "You have given the wizard all the necessary information to create the item(s)";
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel22.Location = new System.Drawing.Point(194, 14);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(332, 30);
            this.ultraLabel22.TabIndex = 0;
            this.ultraLabel22.Text = "Completing the New Item Wizard";
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel28.Location = new System.Drawing.Point(5, 292);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(540, 1);
            this.ultraLabel28.TabIndex = 0;
            this.ultraLabel28.Text = "ultraLabel28";
            // 
            // tabItem
            // 
            this.tabItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabItem.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabItem.Controls.Add(this.ultraTabPageControl1);
            this.tabItem.Controls.Add(this.ultraTabPageControl2);
            this.tabItem.Controls.Add(this.ultraTabPageControl3);
            this.tabItem.Location = new System.Drawing.Point(5, 4);
            this.tabItem.Name = "tabItem";
            this.tabItem.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraLabel28});
            this.tabItem.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabItem.Size = new System.Drawing.Size(553, 295);
            this.tabItem.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabItem.TabIndex = 0;
            ultraTab1.Key = "Welcome";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Welcome";
            ultraTab2.Key = "ItemProp";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "ItemProp";
            ultraTab3.Key = "Complete";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Complete";
            this.tabItem.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tabItem.UseAppStyling = false;
            this.tabItem.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabItem_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraLabel28);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(553, 295);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(310, 307);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 25);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(393, 307);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(79, 25);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(475, 307);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNewItemWizard
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(562, 344);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.tabItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewItemWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Item Wizard";
            this.Load += new System.EventHandler(this.frmNewItemWizard_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBinLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookupCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBarCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemType)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabItem)).EndInit();
            this.tabItem.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
