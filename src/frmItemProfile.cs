/*
 * Edits one item profile in a card form: loads a record into the business object, shows its
 * fields, writes the edited values back, validates them and saves. The constructor fills the combo
 * boxes, sets localized labels, hides the record navigation tools and adds a Mask ribbon button.
 * InitRecord loads or initializes BO, then SetItemProfile copies BO.current into the controls.
 * SaveRecord calls ReadProperties to copy the controls back into BO.current before Validate and
 * Save. The three matrix title IDs live in intTitleId, which is filled on load, changed by the
 * title editor buttons, checked for duplicates, and read back on save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Lookup;
using MELDADEX.RMSPOP.Forms.CommonEvents;
using MELDADEX.RMSPOP.Forms.Base;

using MELDADEX.APP.Resources;

using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.POP.Properties;
using System.Windows.Forms;

using MELDADEX.APP.Core.Shared;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Core;
using Infragistics.Win.UltraWinEditors;
using ValidationException = MELDADEX.RMSPOP.Common.ValidationException;

namespace MELDADEX.POP
{
    public partial class frmItemProfile : frmBaseCard
    {
        #region Private Field
        /// <summary>
        /// Holds the loaded profile. BO.current is the entity that the controls are read from and
        /// written to.
        /// </summary>
        private RMSPOP.Forms.ItemProfile BO;
        /// <summary>
        /// ID of the record being edited. SetItemProfile sets it from the loaded entity, and
        /// ReadProperties writes it back, so a value of 0 makes the save a new record.
        /// </summary>
        int _RecordID = 0;
        /// <summary>
        /// Title IDs for matrix dimensions 1 to 3, by slot. The editor buttons write them,
        /// checkDuplication compares against them, and ReadProperties saves them as MatrixTitleID1
        /// to MatrixTitleID3.
        /// </summary>
        int[] intTitleId = new int[3];
        /// <summary>
        /// Used first as the source of the tax list in BindDefaultsTax. InitRecordControl later
        /// points it at BO.current.
        /// </summary>
        borItemProfile _borItemProfile = new borItemProfile();
        #endregion

        #region Public Property
        public MELDADEX.RMSPOP.Forms.ItemProfile CBO
        {
            get { return BO; }
        }
        public override int RecordID
        {
            get { return _RecordID; }
        }
        #endregion

        #region Constructor
        public frmItemProfile()
        {
            // Controls must exist before the binding and labelling calls below can touch them.
            InitializeComponent();
            BO = new ItemProfile();
            // The mode list must be filled before any record is shown, because SetItemProfile
            // selects the create mode by list position.
            BindModeList();
            BindBarCode();
            BindDefaultsTax();
            AssignLabel();
            FillMatrixTitle();
            // Only one profile is edited at a time, so first/previous/next/last, the NAV group and
            // refresh are hidden.
            _toolBar.Tools["FIRST"].SharedProps.Visible = false;
            _toolBar.Tools["PREV"].SharedProps.Visible = false;
            _toolBar.Tools["NEXT"].SharedProps.Visible = false;
            _toolBar.Tools["LAST"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;

            // Default calculation order for a new profile. SetItemProfile replaces it with the
            // stored FormulaOrder when a record is loaded.
            txtCalc.Text = "C;RC;P;PA;PB;PC";
            //////////////////MASK
            RibbonGroup grpTabMask = new RibbonGroup("MASK", "Mask");
            // Puts the Mask group second on the HOME ribbon tab. Its FN_MASK button is handled in
            // ultraTB_ToolClick, which opens the mask dialog.
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, grpTabMask);
            ButtonTool cmdMask = new ButtonTool("FN_MASK");
            cmdMask.SharedProps.Caption = AppResource.LBL_MASK;
            cmdMask.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.legend_2_48a;
            cmdMask.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.legend_2_24a;
            _toolBar.Tools.Add(cmdMask);
            grpTabMask.Tools.AddTool("FN_MASK");
            grpTabMask.PreferredToolSize = RibbonToolSize.Large;
        }
        #endregion

        #region Private Member onControlHelp
        private void FillMatrixTitle()
        {
        }
        #endregion
        #region Private Member onFormEvent
        private void AssignLabel()
        {
            // Tab positions 0 to 3 follow the designer order General, Calculation, Mask, Defaults.
            // Reordering the tabs there would put these captions on the wrong pages.
            ultraTabControl1.Tabs[0].Text = AppResource.LBL_GENERAL;
            ultraTabControl1.Tabs[1].Text = AppResource.TAB_CALCULATION;
            ultraTabControl1.Tabs[2].Text = AppResource.LBL_MASK;
            ultraTabControl1.Tabs[3].Text = AppResource.TAB_DEFAULTS;

            // Each caption gets a trailing colon added to the resource text, so the resource
            // strings themselves carry no colon.
            lblCode.Text = AppResource.FRM_SELECT_CODE + ":";
            lblDesc.Text = AppResource.LBL_GENERAL_DESCRIPTION + ":";
            lblSeq.Text = AppResource.LBL_PROFILE_MATRIX_SEQ + ":";
            lblMatrixAttr.Text = AppResource.CHK_MATRIX_ATTR + ":";
            lblPrivateUserF.Text = AppResource.CHK_USER_FIELD + ":";
            lblCreateMode.Text = AppResource.LBL_CREATE_MODE + ":";
            lblChieldQty.Text = AppResource.LBL_DIMENTIONS + ":";

            lblTitle1.Text = AppResource.LBL_TITLE1 + ":";
            lblTitle2.Text = AppResource.LBL_TITLE2 + ":";
            lblTitle3.Text = AppResource.LBL_TITLE3 + ":";

            ultraLabel1.Text = AppResource.LBL_COST + ":";
            ultraLabel3.Text = AppResource.LBL_REPLACEMENT_COST + ":";
            ultraLabel4.Text = AppResource.LBL_PRICEP + ":";
            ultraLabel5.Text = AppResource.LBL_PRICEA + ":";
            ultraLabel6.Text = AppResource.LBL_PRICEB + ":";
            ultraLabel7.Text = AppResource.LBL_PRICEC + ":";
            ultraLabel8.Text = AppResource.LBL_CALC_ORDER + ":";

            btnItemLookupCode.Text = AppResource.LBL_LOOKUP_CODE + ":";
            btnDesc.Text = AppResource.LBL_DESCRIPTION + ":";
            btnExtDesc.Text = AppResource.LBL_EXT_DESC + ":";
            btnBin.Text = AppResource.LBL_BINLOCATION + ":";
            btnSubDesc1.Text = AppResource.ITEM_COLCAP_SUBDESC1 + ":";
            btnSubDesc2.Text = AppResource.ITEM_COLCAP_SUBDESC2 + ":";
            btnSubDesc3.Text = AppResource.ITEM_COLCAP_SUBDESC3 + ":";

            ultraLabel9.Text = AppResource.LBL_TAX + ":";
            lblDefaultBarCode.Text = AppResource.LBL_BARCODE + ":";
            lblDefaultsTaxRate.Text = AppResource.LBL_SUPP_TAXRATE + ":";

            btnChieldLookupcode.Text = AppResource.CMD_CHILD_LOOKUP_CODE + ":";
            btnChieldQty.Text = AppResource.CMD_CHILD_DESC + ":";
        }
        /// <summary>
        /// This member is bind Defaults Tax Type
        /// </summary>
        private void BindDefaultsTax()
        {
            // Tax rows come from the profile business object. The combo value is the ID column,
            // which ReadProperties saves as ItemTaxID.
            DataTable dtTax = _borItemProfile.LoadItemTax();
            this.cmbDefaultItemTax.ValueMember = "ID";
            this.cmbDefaultItemTax.DisplayMember = "Description";
            this.cmbDefaultItemTax.DataSource = dtTax.DefaultView;
            // Preselects the first tax row, so a new profile has a tax value before the user picks
            // one.
            this.cmbDefaultItemTax.SelectedIndex = 0;
        }
        /// <summary>
        /// This member is bind BarCode
        /// </summary>
        private void BindBarCode()
        {
            DataTable dtBarcodeFormat = PreviewData.BarcodeType;
            this.cmbBarCodeDeafults.ValueMember = "ID";
            this.cmbBarCodeDeafults.DisplayMember = "Description";
            // Only the row position of this combo is saved, as ItemBarcodeFormat, so the row order
            // of PreviewData.BarcodeType decides which format a stored number means.
            this.cmbBarCodeDeafults.DataSource = dtBarcodeFormat;
            this.cmbBarCodeDeafults.SelectedIndex = 0;
        }
        /// <summary>
        /// This member is bind Mdoe List
        /// </summary>
        private void BindModeList()
        {
            // Simple is added first and SingleLevelMatrix second. Mode is saved and restored by
            // SelectedIndex, so index 1 means single-level matrix throughout this form, and
            // changing this order changes what stored CreateMode values mean.
            this.cmbCreateMode.ValueList.ValueListItems.Add(Convert.ToInt16(enumMode.Simple), Convert.ToString(enumMode.Simple));
            this.cmbCreateMode.ValueList.ValueListItems.Add(Convert.ToInt16(enumMode.SingleLevelMatrix), Convert.ToString(enumMode.SingleLevelMatrix));
        }
        #endregion
        #region Public Member
        /// <summary>
        /// This member is use for call from outsite for edit
        /// </summary>
        /// <param name="action"></param>
        /// <param name="ID"></param>
        public void EditRow(CardFormAction action, int ID)
        {

            // Loads and shows the record, then tells the base card form that loading is done.
            InitRecord(action, ID);
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            OnFormLoadFinished();
        }
        #endregion
        #region Private Member onFormEvent
        /// <summary>
        /// Picks how BO gets its data. A new row with ID 0 starts an empty record. A new row with
        /// an ID loads that record as a starting point, and InitRecordControl then clears its ID.
        /// Any other action loads the record by ID.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            this.Text = AppResource.FORM_CAPTION_PROFILE;
            bool result;
            if (action == CardFormAction.NewRow)
            {
                if (ID == 0)
                {
                    result = BO.InitRec();
                    this.Text = AppResource.FORM_CAPTION_PROFILE;
                }
                else
                {
                    result = BO.Load(ID);
                }
            }
            else
            {
                result = BO.Load(ID);
                // Fills the controls right after the load. They are filled again below once the
                // base form is initialized.
                SetItemProfile(BO.current);
                this.Text = AppResource.FORM_CAPTION_PROFILE; ;
            }

            // A failed init or load returns false before the base form is initialized, so the
            // controls keep their previous contents.
            if (result == false)
                return false;
            else
            {
                // The base init runs before InitRecordControl, which reads Action.
                base.InitRecord(action, ID);
                InitRecordControl();
                _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
                // Run after InitRecordControl so that an ID cleared for a copied new row reaches
                // _RecordID. For example, a new row from ID 7 gives ID 0 here, so the save inserts
                // a new profile.
                SetItemProfile(BO.current);
                // Puts the cursor on the code box, the field the validation handler also returns
                // to.
                ActiveControl = this.txtCode;
                return true;
            }
        }

        protected override void InitRecordControl()
        {
            // The field now refers to the same entity as BO.current, so the ID change below also
            // changes BO.current.
            _borItemProfile = BO.current;
            if (Action == CardFormAction.NewRow)
            {
                if (_borItemProfile.ID != 0)
                {
                    // Clearing the loaded ID turns the record into a new one. The field is then
                    // given a fresh entity, while BO.current keeps the copied values.
                    _borItemProfile.ID = 0;
                    _borItemProfile = new borItemProfile();
                }
            }
        }
        /// <summary>
        /// This member is get borItemProfile entity
        /// </summary>
        /// <returns></returns>
        private borItemProfile GetDetails()
        {
            // The controls must be copied into BO.current before it is validated and saved.
            ReadProperties();
            return BO.current;
        }
        /// <summary>
        /// This event is fired when data are validated during the save
        /// </summary>
        /// <param name="e"></param>
        private void borItemProfile_ValidationResult(RREventArgs e)
        {
            // Shows the validation message. Status 0 moves focus to the code box, and other
            // statuses leave focus where it is.
            GlobalRMS.HandleValidation(e.CustomMessage);
            switch (e.CustomStatus)
            {
                case 0:
                    txtCode.Focus();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// This member is save record
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        protected override bool SaveRecord(int action)
        {
            bool blnResult = false;
            try
            {
                // This local hides the field of the same name and is the same entity as
                // BO.current.
                borItemProfile _borItemProfile = GetDetails();
                // Registers the callback that shows messages raised during Validate.
                _borItemProfile.ValidationResult = new ValidatonResultHandler(borItemProfile_ValidationResult);
                if (_borItemProfile.Validate())
                {
                    // Saves only when validation passes. A failed validation returns false without
                    // an exception.
                    BO.Save(BO.current);
                    blnResult = true;
                }
            }
            catch (CancellException) { }
            catch (ValidationException e)
            {
                ActiveControl = this.txtCode;

                GlobalRMS.HandleError(e.Message);
            }
            catch (FormatException e)
            {
                // A FormatException most likely comes from float.Parse of the supplier tax rate in
                // ReadProperties, so focus goes to that box.
                ActiveControl = this.txtSuppTaxRateDefaults;

                GlobalRMS.HandleError(e.Message);
            }
            return blnResult;
        }
        /// <summary>
        /// This member is read Controls value;
        /// </summary>
        private void ReadProperties()
        {
            #region Basic Details
            // A new row carries 0 here, as set in InitRecord.
            BO.current.ID = _RecordID;
            BO.current.Code = txtCode.Text;
            BO.current.Description = txtDesc.Text;
            if (chkUserFields.Checked == true)
                BO.current.UserFields = true;
            else
                BO.current.UserFields = false;
            if (chkMatrixAttr.Checked == true)
                BO.current.UseAttributes = true;
            else
                BO.current.UseAttributes = false;
            // Saves the list position, not the enum value held in the ValueList item. With no
            // selection the position is -1.
            BO.current.CreateMode = Convert.ToInt16(cmbCreateMode.SelectedIndex);
            if (chkSeqMatrix.Checked == true)
                BO.current.SeqNoInMatrix = true;
            else
                BO.current.SeqNoInMatrix = false;
            // Dimension count, limited to 1 to 3 in matrix mode and 1 to 999 otherwise by
            // cmbCreateMode_ValueChanged.
            BO.current.CreateQty = Convert.ToInt32(numChieldQty.Value);

            #endregion
            #region Matrix Title
            // Slots that no button or loaded record has set keep their default of 0.
            BO.current.MatrixTitleID1 = intTitleId[0];
            BO.current.MatrixTitleID2 = intTitleId[1];
            BO.current.MatrixTitleID3 = intTitleId[2];
            #endregion
            #region Mask
            BO.current.ItemLookupCodeMask = txtLookupCodeMask.Text;
            BO.current.DescriptionMask = txtDescMask.Text;
            BO.current.ExtendedDescriptionMask = txtExtDescMask.Text;
            BO.current.BinLocationMask = txtBinLocationMask.Text;
            // Sub-description masks come from txtSubDesc1 to txtSubDesc3 on the Mask tab.
            BO.current.SubDescription1Mask = txtSubDesc1.Text;
            BO.current.SubDescription2Mask = txtSubDesc2.Text;
            BO.current.SubDescription3Mask = txtSubDesc3.Text;
            BO.current.LinkedLookupCodeMask = txtChieldLookupCodeMask.Text;
            BO.current.LinkedDescriptionMask = txtChieldDescMask.Text;
            #endregion
            #region Calculations
            BO.current.CostFormula = txtC.Text;
            BO.current.ReplacementCostFormula = txtReplacmentCost.Text;
            BO.current.PriceFormula = txtPr.Text;
            BO.current.PriceAFormula = txtPrA.Text;
            BO.current.PriceBFormula = txtPrB.Text;
            BO.current.PriceCFormula = txtPrC.Text;
            // The calculation order text, for example the default "C;RC;P;PA;PB;PC", is stored as
            // typed without checking it here.
            BO.current.FormulaOrder = txtCalc.Text;
            #endregion
            #region Default Values
            // Saves the ID column of the chosen tax row, unlike the barcode below, which saves its
            // position.
            BO.current.ItemTaxID = Convert.ToInt32(cmbDefaultItemTax.Value);
            BO.current.ItemBarcodeFormat = Convert.ToInt16(cmbBarCodeDeafults.SelectedIndex);
            // float.Parse throws FormatException for empty or non-numeric text such as "abc", and
            // SaveRecord catches it. The parse uses the current culture, so the decimal separator
            // follows the machine settings.
            BO.current.SupplierTaxRate = float.Parse(txtSuppTaxRateDefaults.Text);
            #endregion
        }
        /// <summary>
        /// This member is Set Controls Value
        /// </summary>
        /// <param name="borItemProfile"></param>
        private void SetItemProfile(borItemProfile borItemProfile)
        {
            // Keeps the loaded ID so ReadProperties writes the same ID back and the save updates
            // this record.
            _RecordID = borItemProfile.ID;
            txtCode.Text = borItemProfile.Code;
            txtDesc.Text = borItemProfile.Description;
            if (borItemProfile.UserFields == true)
                chkUserFields.Checked = true;
            else
                chkUserFields.Checked = false;
            if (borItemProfile.UseAttributes == true)
                chkMatrixAttr.Checked = true;
            else
                chkMatrixAttr.Checked = false;
            if (borItemProfile.SeqNoInMatrix == true)
                chkSeqMatrix.Checked = true;
            else
                chkSeqMatrix.Checked = false;
            // The stored mode is used as a list position, so 1 selects SingleLevelMatrix. Setting
            // it raises cmbCreateMode_ValueChanged, which sets the dimension range and title
            // visibility.
            cmbCreateMode.SelectedIndex = borItemProfile.CreateMode;
            // Set after the mode so the range for that mode is already in force. The change raises
            // numChieldQty_ValueChanged, which shows the matching number of title rows.
            numChieldQty.Value = (Int32)borItemProfile.CreateQty;
            txtLookupCodeMask.Text = borItemProfile.ItemLookupCodeMask;
            txtDescMask.Text = borItemProfile.DescriptionMask;
            txtExtDescMask.Text = borItemProfile.ExtendedDescriptionMask;
            txtBinLocationMask.Text = borItemProfile.BinLocationMask;
            txtSubDesc1.Text = borItemProfile.SubDescription1Mask;
            txtSubDesc2.Text = borItemProfile.SubDescription2Mask;
            txtSubDesc3.Text = borItemProfile.SubDescription3Mask;
            txtChieldLookupCodeMask.Text = borItemProfile.LinkedLookupCodeMask;
            txtChieldDescMask.Text = borItemProfile.LinkedDescriptionMask;
            txtC.Text = borItemProfile.CostFormula;
            txtReplacmentCost.Text = borItemProfile.ReplacementCostFormula;
            txtPr.Text = borItemProfile.PriceFormula;
            txtPrA.Text = borItemProfile.PriceAFormula;
            txtPrB.Text = borItemProfile.PriceBFormula;
            txtPrC.Text = borItemProfile.PriceCFormula;
            txtCalc.Text = borItemProfile.FormulaOrder;
            cmbDefaultItemTax.Value = borItemProfile.ItemTaxID;
            // Position in the barcode list, the counterpart of the SelectedIndex saved in
            // ReadProperties.
            cmbBarCodeDeafults.SelectedIndex = borItemProfile.ItemBarcodeFormat;
            txtSuppTaxRateDefaults.Text = borItemProfile.SupplierTaxRate.ToString();

            // The slots are restored before fillTitle so it can match the returned rows to the
            // right title boxes.
            intTitleId[0] = borItemProfile.MatrixTitleID1;
            intTitleId[1] = borItemProfile.MatrixTitleID2;
            intTitleId[2] = borItemProfile.MatrixTitleID3;
            fillTitle(intTitleId);
        }
        private void fillTitle(int[] TitleID)
        {
            DataSet titleInfo = new DataSet();
            // Looks up the title rows for the three IDs through the entity.
            titleInfo = BO.current.Title(TitleID);

            if (titleInfo.Tables[0].Rows.Count > 0)
            {
                // Each row fills the first slot whose ID matches, tested in the order 1, 2, 3.
                // Slots with no matching row keep their current text.
                foreach (DataRow dr in titleInfo.Tables[0].Rows)
                {
                    if (TitleID[0] == Convert.ToInt32(dr["ID"]))
                        this.txtMatrixTitle1.Value = dr["Title"];
                    else if (TitleID[1] == Convert.ToInt32(dr["ID"]))
                        this.txtMatrixTitle2.Value = dr["Title"];
                    else if (TitleID[2] == Convert.ToInt32(dr["ID"]))
                        this.txtMatrixTitle3.Value = dr["Title"];
                }
            }
        }

        #endregion

        private void chkMatrixAtt_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkMatrixSeq_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnILCode_Click(object sender, EventArgs e)
        {
        }

        private void numChieldQty_ValueChanged(object sender, EventArgs e)
        {
            // Acts only in single-level matrix mode, index 1. In Simple mode the title rows stay
            // as cmbCreateMode_ValueChanged left them.
            if (cmbCreateMode.SelectedIndex == 1)
            {
                // The value is compared as text. "1" shows one title row, "2" shows two, and any
                // other value shows all three, so 3, the matrix maximum, shows titles 1 to 3.
                if (numChieldQty.Value.ToString() == "1")
                {
                    lblTitle1.Visible = true;
                    txtMatrixTitle1.Visible = true;
                    lblTitle2.Visible = false;
                    txtMatrixTitle2.Visible = false;
                    lblTitle3.Visible = false;
                    txtMatrixTitle3.Visible = false;
                }
                else if (numChieldQty.Value.ToString() == "2")
                {
                    lblTitle1.Visible = true;
                    txtMatrixTitle1.Visible = true;
                    lblTitle2.Visible = true;
                    txtMatrixTitle2.Visible = true;
                    lblTitle3.Visible = false;
                    txtMatrixTitle3.Visible = false;
                }
                else
                {
                    lblTitle1.Visible = true;
                    txtMatrixTitle1.Visible = true;
                    lblTitle2.Visible = true;
                    txtMatrixTitle2.Visible = true;
                    lblTitle3.Visible = true;
                    txtMatrixTitle3.Visible = true;
                }
            }
        }

        private void cmbCreateMode_ValueChanged(object sender, EventArgs e)
        {
            // Matrix mode allows 1 to 3 dimensions and shows at least the first title row.
            // numChieldQty_ValueChanged shows the others.
            if (cmbCreateMode.SelectedIndex == 1)
            {
                numChieldQty.MinValue = 1;
                numChieldQty.MaxValue = 3;
                lblTitle1.Visible = true;
                txtMatrixTitle1.Visible = true;
            }
            else
            {
                // Simple mode allows 1 to 999 for the dimension count and hides all title rows.
                numChieldQty.MinValue = 1;
                numChieldQty.MaxValue = 999;
                lblTitle1.Visible = false;
                txtMatrixTitle1.Visible = false;
                lblTitle2.Visible = false;
                txtMatrixTitle2.Visible = false;
                lblTitle3.Visible = false;
                txtMatrixTitle3.Visible = false;
            }
        }
        /// <summary>
        /// This member is check duplication
        /// </summary>
        /// <param name="ComboNo"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool checkDuplication(int ComboNo, int index)
        {
            // ComboNo is the title slot, 1 to 3. The index is compared against the other two slots
            // only, so picking the slot's current title again is allowed. Any other ComboNo
            // returns false.
            bool blnResult = false;
            try
            {
                switch (ComboNo)
                {
                    case 1:
                        if ((intTitleId[1] == index) || (intTitleId[2] == index))
                        {
                            // The warning names the slot's current text, not the newly chosen
                            // title.
                            MessageBox.Show(string.Format(AppResource.ITEMPROFILE_CHECKTITLE, txtMatrixTitle1.Text),
                                            AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            blnResult = true;
                        }
                        break;
                    case 2:
                        if ((intTitleId[0] == index) || (intTitleId[2] == index))
                        {
                            MessageBox.Show(string.Format(AppResource.ITEMPROFILE_CHECKTITLE, txtMatrixTitle2.Text),
                                            AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            blnResult = true;
                        }
                        break;
                    case 3:
                        if ((intTitleId[0] == index) || (intTitleId[1] == index))
                        {
                            MessageBox.Show(string.Format(AppResource.ITEMPROFILE_CHECKTITLE, txtMatrixTitle3.Text),
                                            AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            blnResult = true;
                        }
                        break;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                // Rethrows to the caller. The catch does no handling of its own.
                throw ex;
            }
        }

        private void txtMatrixTitle1_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Opens the matrix dimension card as a new row. strTitle[0] is the title text and
            // strTitle[1] is its ID.
            frmMatrixDimension frm = new frmMatrixDimension();
            if (frm.OpenRecord(CardFormAction.NewRow, 0))
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // On a duplicate the slot keeps its old title and ID. The ID must fit in 16
                    // bits, because Convert.ToInt16 throws for larger values.
                    if (checkDuplication(1, Convert.ToInt16(frm.strTitle[1]))) return;
                    txtMatrixTitle1.Value = Convert.ToString(frm.strTitle[0]);
                    // The text is written before the ID. Both come from the same dialog result, so
                    // they stay paired.
                    intTitleId[0] = Convert.ToInt16(frm.strTitle[1]);
                }
        }

        private void txtMatrixTitle2_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            frmMatrixDimension frm = new frmMatrixDimension();
            if (frm.OpenRecord(CardFormAction.NewRow, 0))
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (checkDuplication(2, Convert.ToInt16(frm.strTitle[1]))) return; ;
                    txtMatrixTitle2.Value = Convert.ToString(frm.strTitle[0]);
                    // Stores the slot 2 ID that ReadProperties saves as MatrixTitleID2.
                    intTitleId[1] = Convert.ToInt16(frm.strTitle[1]);
                }
        }

        private void txtMatrixTitle3_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            frmMatrixDimension frm = new frmMatrixDimension();
            if (frm.OpenRecord(CardFormAction.NewRow, 0))
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (checkDuplication(3, Convert.ToInt16(frm.strTitle[1]))) return;
                    txtMatrixTitle3.Value = Convert.ToString(frm.strTitle[0]);
                    // Stores the slot 3 ID that ReadProperties saves as MatrixTitleID3.
                    intTitleId[2] = Convert.ToInt16(frm.strTitle[1]);
                }
        }

        private void chkSeqMatrix_CheckedChanged(object sender, EventArgs e)
        {
            // Sequential numbering and matrix attributes exclude each other. Checking the first
            // clears and locks the second, and unchecking it only unlocks the second without
            // restoring its old state.
            if (chkSeqMatrix.CheckState == CheckState.Checked)
            {
                chkMatrixAttr.CheckState = CheckState.Unchecked;
                chkMatrixAttr.Enabled = false;
            }
            else chkMatrixAttr.Enabled = true;
        }

        #region ToolBar Event
        private void ultraTB_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "FN_MASK":
                    frmShowMask _frmShowMask = new frmShowMask();
                    _frmShowMask.ShowDialog();
                    break;
                // All three save keys only raise onUpdateItemProfile here and are not passed to
                // base.ToolbarClicked. With no subscriber, this handler does nothing for them.
                case "SAVE1":
                case "SAVE3":
                case "SAVE2":
                    if (onUpdateItemProfile != null)
                        onUpdateItemProfile();
                    break;
                default:
                    // Every other tool is left to the base card form.
                    base.ToolbarClicked(e);
                    break;
            }
        }

        /// <summary>
        /// Raised from the save tools so a subscriber can act on the profile update.
        /// </summary>
        public event System.Action onUpdateItemProfile;
        #endregion
    }
}
