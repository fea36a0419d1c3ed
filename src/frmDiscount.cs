/*
 * Windows Forms card for creating, copying and editing a quantity discount of one of four types:
 * mix-and-match at unit prices, mix-and-match at percent off, buy X get Y at a price, and buy X
 * get Y at a percent off. InitRecord loads a record through ClsConnection.LoadData as a one-row
 * DataTable and spreads it over the controls. The two mix-and-match types become a four-row grid
 * of quantities and price levels, and the buy-X-get-Y types fill three numeric editors. The option
 * items carry data values 1, 3, 2, 4 in that order, so some code switches on CheckedIndex and some
 * on Value. Changing the option runs SetBlankControl, which shows the matching controls and either
 * reloads saved values, when the choice matches mDiscountType, or blanks them. SaveRecord commits
 * grid edits, copies the visible controls into the shared objDiscount with the fields the chosen
 * type does not use set to zero, validates it and saves it, then keeps the resulting ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.POP.RP;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.Common;
using System.Data;
using MELDADEX.RMSPOP.Forms;
using Microsoft.VisualBasic;
using MELDADEX.APP.Forms.Common;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card form built on the frmBaseCard hooks: InitForm checks access, InitRecord fills the
    /// controls from the database, SaveRecord writes them back and Navigate hands moves to the base
    /// navigator.
    /// </summary>
    public class frmDiscount : MELDADEX.RMSPOP.Forms.Base.frmBaseCard, IParentForm
    {
        /// <summary>
        /// Discount type numbers as stored in the record's Type column and used as the option set's
        /// DataValues. The option items are ordered 1, 3, 2, 4, so an item's CheckedIndex is not
        /// its value: index 1 is Mix_And_Match_Percentoff (3) and index 2 is
        /// BuyX_And_GetY_forZUnitPrice (2).
        /// </summary>
        public enum EnumOptionsType
        {
            Mix_And_Match_UnitPrice = 1,
            Mix_And_Match_Percentoff = 3,
            BuyX_And_GetY_forZUnitPrice = 2,
            BuyX_And_GetY_forZPercentoff = 4,
        }



        #region ILayoutRPFields
        /// <summary>
        /// Returns _RecordID, which is 0 for a blank new record and becomes the saved ID after a
        /// successful save.
        /// </summary>
        public override int ParentRecordID
        {
            get
            { return _RecordID; }
        }

        /// <summary>
        /// Returns the key of the record on screen; it stays 0 while a new or copied record has not
        /// been saved.
        /// </summary>
        public override int RecordID
        {
            get
            { return mQuantityDiscountID; }
        }
        /// <summary>
        /// The same right that InitForm probes before the form may open.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get {return ManagerRights.Merchandising.MERCH_DISCOUNTS;}
        }
        #endregion

        /// <summary>
        /// Key of the discount being edited, passed to LoadData and to Save. A copy sets it back to
        /// 0 in SetSavedDiscountDetails, and a successful save replaces it with objDiscount.ID.
        /// </summary>
        private int mQuantityDiscountID = 0;

        /// <summary>
        /// Backing value for ParentRecordID; set to 0 for a blank new record and to the saved ID
        /// alongside mQuantityDiscountID.
        /// </summary>
        private int _RecordID;

        private string FORM_CAPTION = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_FORM_CAPTION;
        /// <summary>
        /// Type numbers for each option index, matching the DataValues given to the option items:
        /// index 0 gives 1, index 1 gives 3, index 2 gives 2 and index 3 gives 4. GetDiscountType
        /// maps indexes through them.
        /// </summary>
        private const int _MixandMatchUnitPrice = 1;
        private const int _MixandMatchPercentoff = 3;
        private const int _BuyXandgetYforZUnitPrice = 2;
        private const int _BuyXandgetYforZPercentoff = 4;
        /// <summary>
        /// Type of the record last loaded from the database, or 0 while none has been loaded.
        /// SetBlankControl compares it with the selected option to decide between reloading saved
        /// values and showing blanks.
        /// </summary>
        private int mDiscountType = 0;
 


        #region " VARIABLE "
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.Misc.UltraGroupBox ugrpType;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionsType;
        private Infragistics.Win.Misc.UltraLabel lblPricingSchedule;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridMixAndMatchUnitPrice;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkbDiscountOddItems;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridMixAndMatchPercentOff;
        private Infragistics.Win.Misc.UltraLabel lblQuantityToBuyAtFullPrice;
        private Infragistics.Win.Misc.UltraLabel lblQuantityToGetAtDiscount;
        private Infragistics.Win.Misc.UltraLabel lblDiscountPricePercent;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtQuantityToBuyAtFullPrice;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDiscountPricePercent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtQuantityToGetAtDiscount;
        private Infragistics.Win.Misc.UltraLabel lblPercent;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        /// <summary>
        /// Shared object that FillObject fills from the controls and SaveRecord validates and
        /// saves. It is reused across saves, so any field a fill does not assign keeps its earlier
        /// value.
        /// </summary>
        public clsDiscount objDiscount = new RMSPOP.DB.clsDiscount();
        private System.ComponentModel.IContainer components = null;

        #endregion


        /// <summary>
        /// Builds the controls, adds the grid handlers that the designer code does not wire, then
        /// replaces the designer's literal texts with resource strings.
        /// </summary>
        public frmDiscount()
        {
            InitializeComponent();
            // Only the percent-off grid gets a BeforeEnterEditMode handler, which strips '%' from
            // its string price cells; both grids get AfterExitEditMode and InitializeRow handlers.
            this.ultraGridMixAndMatchPercentOff.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ultraGridMixAndMatchPercentOff_BeforeEnterEditMode);
            this.ultraGridMixAndMatchPercentOff.AfterExitEditMode += new System.EventHandler(this.ultraGridMixAndMatchPercentOff_AfterExitEditMode);
            this.ultraGridMixAndMatchPercentOff.InitializeRow += UltraGridMixAndMatchPercentOff_InitializeRow;
            this.ultraGridMixAndMatchUnitPrice.InitializeRow += UltraGridMixAndMatchUnitPrice_InitializeRow;
            this.ultraGridMixAndMatchUnitPrice.AfterExitEditMode += new System.EventHandler(this.ultraGridMixAndMatchUnitPrice_AfterExitEditMode);
            // Runs after InitializeComponent, so the resource texts overwrite the captions the
            // designer set.
            AssignLabel();
        }

        // Replaces the decimal symbol with the current culture's decimal separator
        private string FormatStringFollowCulture(string orgString)
        {
            string DecimalSymbol = ".";
            // Cached culture data is cleared first, and the culture is then taken from a freshly
            // created, never-started Thread rather than from the current thread; if that culture
            // is null the '.' default stays.
            Thread.CurrentThread.CurrentCulture.ClearCachedData();
            System.Globalization.CultureInfo CurCulture = new Thread(() => { }).CurrentCulture;
            if (CurCulture != null)
            { DecimalSymbol = CurCulture.NumberFormat.NumberDecimalSeparator; }
            Regex re = new Regex(@"[.,]");
            return re.Replace(orgString, DecimalSymbol);
        }

        /// <summary>
        /// Gives each of the five cells a Double style whenever the grid initializes a row. The
        /// keys must match the column names that FormatGridForType1 and BlankDataSource create.
        /// </summary>
        private void UltraGridMixAndMatchUnitPrice_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            e.Row.Cells["Quantity"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            e.Row.Cells["Reg. Price"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            e.Row.Cells["Level A"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            e.Row.Cells["Level B"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            e.Row.Cells["Level C"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
        }

        /// <summary>
        /// Same Double style for the percent-off grid; the keys must match the columns made by
        /// FormatGridForType3 and BlankDataSource.
        /// </summary>
        private void UltraGridMixAndMatchPercentOff_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            
            e.Row.Cells["Quantity"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            e.Row.Cells["Reg. Price"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            e.Row.Cells["Level A"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            e.Row.Cells["Level B"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            e.Row.Cells["Level C"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
        }

        /// <summary>
        /// To Assign Labels
        /// </summary>
        private void AssignLabel()
        {
            this.lblDescription.Text = MELDADEX.APP.Resources.AppResource.LBL_DESCRIPTION + " : ";
            this.ugrpType.Text = MELDADEX.APP.Resources.AppResource.SUPPLIER_COLUMN_TYPE;
            this.lblPricingSchedule.Text = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_LBL_PRICINGSCH;
            this.lblQuantityToBuyAtFullPrice.Text = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_LBL_QTYFULLPRICE + " : ";
            this.lblQuantityToGetAtDiscount.Text = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_LBL_QTYGETPRICE + " : ";
            this.lblDiscountPricePercent.Text = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_LBL_DISCOUNTPRICE + " : ";
            this.chkbDiscountOddItems.Text = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_CHK_DISOCUNT;
            // Option texts follow the item order 1, 3, 2, 4. InitRecord and
            // SetSavedDiscountDetails later replace them with the DISCOUNT_OPTION labels.
            this.ultraOptionsType.Items[0].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_MIXMATCH_UNITPRICE;
            this.ultraOptionsType.Items[1].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_MIXMATCH_PERCENTOFF;
            this.ultraOptionsType.Items[2].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_XY_UNITPRICE;
            this.ultraOptionsType.Items[3].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_XY_PERCENTOFF;
        }
        
        /// <summary>
        /// Throws PermissionException before any base initialization when the user lacks the
        /// discounts right; otherwise defers to the base form.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            if (!Global.BRule.AccessManager.Probe(ManagerRights.Merchandising.MERCH_DISCOUNTS))
                throw new MELDADEX.APP.Core.PermissionException(MELDADEX.APP.Resources.ResAppText.ErrorAccessDenied(MELDADEX.APP.Resources.AppResource.MERCH_DISCOUNTS));
            return base.InitForm(readOnly);
        }

        /// <summary>
        /// Passes the navigation action and this form to the base class's navigator.
        /// </summary>
        protected override void Navigate(int action)
        {
            base.Navigator.Navigate(action, this);
        }
        /// <summary>
        /// To Assign Discount ID
        /// </summary>
        /// <param name="ID"></param>
        public frmDiscount(int ID) : this()
        {
            // Runs after the parameterless constructor has built the controls; the stored ID is
            // what RecordID reports until InitRecord sets it.
            mQuantityDiscountID = ID;
        }

        private void frmDiscount_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Returns true only when validation passes and Save returns without throwing. A
        /// CancellException ends the save quietly with false. A ValidationException moves focus to
        /// the description, shows its message and also returns false. Any other exception
        /// propagates out of the method.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            // Ending edit mode first commits a cell that is still being typed into, and lets the
            // AfterExitEditMode handlers turn an emptied cell into 0, before FillObject reads the
            // grid values.
            ultraGridMixAndMatchPercentOff.PerformAction(UltraGridAction.ExitEditMode);
            ultraGridMixAndMatchUnitPrice.PerformAction(UltraGridAction.ExitEditMode);
            bool isSaved = false;
            try
            {
                // A FormatException from parsing the controls here is caught by neither handler
                // below.
                FillObject();
                if (ClsConnection.checkValidation(objDiscount))
                {
                    // Receives mQuantityDiscountID, which is 0 for a new or copied record.
                    // Afterwards objDiscount.ID becomes the key for both RecordID and
                    // ParentRecordID, so a later save passes that ID instead of 0.
                    ClsConnection.Save(objDiscount,mQuantityDiscountID);
                    _RecordID = objDiscount.ID;
                    mQuantityDiscountID = objDiscount.ID;
                    isSaved = true;
                }
            }
            catch (CancellException ex)
            {
                //Don't do anything.
            }
            catch (ValidationException ex)
            {
                // The description box takes focus before the message is shown.
                ActiveControl = txtDescription;
                GlobalRMS.HandleError(ex.Message);
            }
            return isSaved;
        }

        /// <summary>
        /// Loads or blanks the form for the requested action and always returns true. AddNew with
        /// ID 0 starts a blank record, AddNew with another ID copies that record, and any other
        /// action edits record ID. The title shows the "new" text for both AddNew paths and the
        /// stored description when editing.
        /// </summary>
        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            string Name = "";
            // Cleared before loading because only mix-and-match records set the check box again.
            chkbDiscountOddItems.Checked = false;
            //note: only initialize the record from UI in THIS method.
            if (action ==RMSPOP.Forms.Base.CardFormAction.AddNew)
            {
                if (ID == 0)
                {
                    // Both keys go to 0, so RecordID, ParentRecordID and the next save all see an
                    // unsaved record.
                    mQuantityDiscountID = ID;
                    _RecordID = ID;
                    //these steps are for: Initial load form, blank status.
                    SetBlankControl();
                    // The option labels and the first option are set after SetBlankControl. If
                    // selecting item 0 (type 1) changes the value, ultraOptionsType_ValueChanged
                    // runs SetBlankControl again for that option.
                    ultraOptionsType.Items[0].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_OPTION1_LBL;
                    ultraOptionsType.Items[1].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_OPTION2_LBL;
                    ultraOptionsType.Items[2].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_OPTION3_LBL;
                    ultraOptionsType.Items[3].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_OPTION4_LBL;
                    ultraOptionsType.CheckedItem = ultraOptionsType.Items[0];             
                    // Replaces the designer's default description with the resource text.
                    txtDescription.Text = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_TEXT;
                }
                else
                {
                    // For a copy this is the source record's ID. SetSavedDiscountDetails then sets
                    // mQuantityDiscountID back to 0 and blanks the description, so the copy is
                    // saved with ID 0.
                    mQuantityDiscountID = ID;//we we handle action = Copy, ID already is new ID
                    DataTable objDataTable = GetSavedDiscountDetails(mQuantityDiscountID);
                    // Rows[0] needs LoadData to return at least one row; an empty table throws
                    // IndexOutOfRangeException here, before the row check inside
                    // SetSavedDiscountDetails runs.
                    Name = Convert.ToString(objDataTable.Rows[0]["Description"]);
                    //showing the selected details if the user is editing
                    
                    SetSavedDiscountDetails(objDataTable, action);
                }

                this.Text = MELDADEX.APP.Resources.AppResource.FRM_NAME_DISCOUNT+ " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;
            }
            else
            {
                // Editing keeps the record's own ID, so the save passes that same key.
                mQuantityDiscountID = ID;
                //showing the selected details if the user is editing
                DataTable objDataTable = GetSavedDiscountDetails(ID);
                Name = Convert.ToString(objDataTable.Rows[0]["Description"]);
                SetSavedDiscountDetails(objDataTable, action);
                // The caption uses the description read from the record.
                this.Text = MELDADEX.APP.Resources.AppResource.FRM_NAME_DISCOUNT + " : " + Name;
            }
            // The base InitRecord runs only after the controls are filled.
            base.InitRecord(action, ID);
            ActiveControl = txtDescription;
            return true;
        }

        /// <summary>
        /// Reloads the record for mQuantityDiscountID and refills only the type-specific controls,
        /// leaving the selected option as it is. SetBlankControl calls it when the selection
        /// matches mDiscountType.
        /// </summary>
        private void ShowDiscountDetailsWithoutType()
        {
            //showing the selected details if the user is editing
            DataTable objDataTable = GetSavedDiscountDetails(mQuantityDiscountID);
            SetSavedDiscountDetailsWithoutType(objDataTable);
        }


        /// <summary>
        /// Returns the table that LoadData gives for the ID; the empty table created first is
        /// simply replaced.
        /// </summary>
        private DataTable GetSavedDiscountDetails(int ID)
        {
            DataTable discountTable = new DataTable();
            discountTable = ClsConnection.LoadData(ID);
            return discountTable;

        }

        /// <summary>
        /// showing the details in the grid according to the type.
        /// <example>
        ///     If user does Fresh Save. mQuantityDiscountID =0 
        ///     In case of modifying old Saved data mQuantityDiscountID = they use selected record id 
        /// </example>
        /// </summary>
        /// <param name="discountTable"></param>
        private void SetSavedDiscountDetails(DataTable discountTable, MELDADEX.RMSPOP.Forms.Base.CardFormAction action)
        {
            // Under AddNew, the else belongs to the mQuantityDiscountID test. A non-zero ID means
            // a copy, so the key drops to 0 and the row's description is blanked before it is
            // shown; ID 0 gets the default description instead.
            if (action == RMSPOP.Forms.Base.CardFormAction.AddNew)
                if (mQuantityDiscountID != 0)
                {
                    mQuantityDiscountID = 0;
                    discountTable.Rows[0]["Description"] = "";
                }
                else
                {
                    txtDescription.Text = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_TEXT;
                }

            // Nothing more is shown when the table is null or empty, or when Type is 0.
            if (discountTable != null && discountTable.Rows.Count != 0)
            {
                // Local object, separate from the objDiscount field, that only holds the parsed
                // Type.
                clsDiscount objDiscount = new clsDiscount();

                objDiscount.Type = Convert.ToInt16(discountTable.Rows[0]["Type"]);
                if (objDiscount.Type != 0)
                {
                    // mDiscountType is set before Value is assigned below. If that assignment
                    // raises ValueChanged, SetBlankControl then finds the option matching the
                    // loaded type and reloads instead of blanking.
                    mDiscountType = objDiscount.Type;
                    ultraOptionsType.Items[0].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_OPTION1_LBL;
                    ultraOptionsType.Items[1].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_OPTION2_LBL;
                    ultraOptionsType.Items[2].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_OPTION3_LBL;
                    ultraOptionsType.Items[3].DisplayText = MELDADEX.APP.Resources.AppResource.DISCOUNT_OPTION4_LBL;
                    txtDescription.Text = Convert.ToString(discountTable.Rows[0]["Description"]);
                    // Selects the item whose DataValue equals the type; for example, type 3
                    // selects the second item, CheckedIndex 1.
                    ultraOptionsType.Value = objDiscount.Type;
                    chkbDiscountOddItems.Checked = Convert.ToBoolean(discountTable.Rows[0]["DiscountOddItems"]);
                    EnumOptionsType enumOptionsType = (EnumOptionsType)ultraOptionsType.CheckedIndex;
                    // Shows the controls for the type now held in ultraOptionsType.Value before
                    // they are filled.
                    EnableDisableControls();

                    // Each case fills the controls its type uses: grids for types 1 and 3, the
                    // three numeric editors for types 2 and 4. Any other value fills nothing.
                    switch (objDiscount.Type)
                    {
                        case (int)EnumOptionsType.Mix_And_Match_UnitPrice:
                            SetType1Details(discountTable);
                            break;
                        case (int)EnumOptionsType.BuyX_And_GetY_forZUnitPrice:
                            SetType2Details(discountTable);
                            break;
                        case (int)EnumOptionsType.Mix_And_Match_Percentoff:
                            SetType3Details(discountTable);
                            break;
                        case (int)EnumOptionsType.BuyX_And_GetY_forZPercentoff:
                            SetType4Details(discountTable);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Same load as SetSavedDiscountDetails but without touching the option set, check box,
        /// labels or visibility, so the selection is not assigned again. The cases use the raw type
        /// numbers 1 to 4.
        /// </summary>
        private void SetSavedDiscountDetailsWithoutType(DataTable discountTable)
        {
            if (discountTable != null && discountTable.Rows.Count != 0)
            {
                clsDiscount objDiscount = new clsDiscount();

                objDiscount.Type = Convert.ToInt16(discountTable.Rows[0]["Type"]);
                if (objDiscount.Type != 0)
                {
                    mDiscountType = objDiscount.Type;
                    txtDescription.Text = Convert.ToString(discountTable.Rows[0]["Description"]);
                  
                    switch (objDiscount.Type)
                    {
                        case 1:
                            SetType1Details(discountTable);
                            break;
                        case 2:
                            SetType2Details(discountTable);
                            break;
                        case 3:
                            SetType3Details(discountTable);
                            break;
                        case 4:
                            SetType4Details(discountTable);
                            break;

                    }
                }
            }
        }
        /// <summary>
        /// Type 1, mix-and-match at unit prices, goes straight to the grid builder.
        /// </summary>
        private void SetType1Details(DataTable discountTable)
        {
            FormatGridForType1(discountTable);
        }

        /// <summary>
        /// Pivots the single record row into a four-row table: row n takes Quantityn, Pricen,
        /// PricenA, PricenB and PricenC, so row 2 reads Quantity2, Price2, Price2A, Price2B and
        /// Price2C. FillDetailsForOption0 reads the cells back by the same row and column
        /// positions.
        /// </summary>
        private void FormatGridForType1(DataTable discountTable)
        {
            DataTable newTable = new DataTable();
            ultraGridMixAndMatchUnitPrice.DataSource = null;
            newTable.Columns.Add("Quantity", typeof(float));
            newTable.Columns.Add("Reg. Price", typeof(float));
            newTable.Columns.Add("Level A", typeof(float));
            newTable.Columns.Add("Level B", typeof(float));
            newTable.Columns.Add("Level C", typeof(float));

            DataRow new1stRow = newTable.NewRow();
            DataRow new2ndRow = newTable.NewRow();
            DataRow new3rdRow = newTable.NewRow();
            DataRow new4thRow = newTable.NewRow();

            new1stRow[0] = discountTable.Rows[0]["Quantity1"];
            new1stRow[1] = discountTable.Rows[0]["Price1"];
            new1stRow[2] = discountTable.Rows[0]["Price1A"];
            new1stRow[3] = discountTable.Rows[0]["Price1B"];
            new1stRow[4] = discountTable.Rows[0]["Price1C"];

            new2ndRow[0] = discountTable.Rows[0]["Quantity2"];
            new2ndRow[1] = discountTable.Rows[0]["Price2"];
            new2ndRow[2] = discountTable.Rows[0]["Price2A"];
            new2ndRow[3] = discountTable.Rows[0]["Price2B"];
            new2ndRow[4] = discountTable.Rows[0]["Price2C"];

            new3rdRow[0] = discountTable.Rows[0]["Quantity3"];
            new3rdRow[1] = discountTable.Rows[0]["Price3"];
            new3rdRow[2] = discountTable.Rows[0]["Price3A"];
            new3rdRow[3] = discountTable.Rows[0]["Price3B"];
            new3rdRow[4] = discountTable.Rows[0]["Price3C"];

            new4thRow[0] = discountTable.Rows[0]["Quantity4"];
            new4thRow[1] = discountTable.Rows[0]["Price4"];
            new4thRow[2] = discountTable.Rows[0]["Price4A"];
            new4thRow[3] = discountTable.Rows[0]["Price4B"];
            new4thRow[4] = discountTable.Rows[0]["Price4C"];

            newTable.Rows.Add(new1stRow);
            newTable.Rows.Add(new2ndRow);
            newTable.Rows.Add(new3rdRow);
            newTable.Rows.Add(new4thRow);

            // The table is bound before formatting, because FormatGrid_MixAndMatchUnitPrice
            // addresses the band's columns by index.
            ultraGridMixAndMatchUnitPrice.DataSource = newTable;
            FormatGrid_MixAndMatchUnitPrice();
        }

        /// <summary>
        /// Lays out the unit-price grid after binding: no band header, a width of 81 for each
        /// column and currency format on the four price columns.
        /// </summary>
        private void FormatGrid_MixAndMatchUnitPrice()
        {
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].HeaderVisible = false;
            // Both grids sit at the same location and size in the designer, so the one brought to
            // the front is the one the user sees.
            ultraGridMixAndMatchUnitPrice.BringToFront();
            //Quantity
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].Columns[0].Width = 81;

            //Percent Off
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[0].MaskInput = FormHelper.GetWindowSetting_NumberMask(false);
            // Together with the mask line above, this acts on the percent-off grid's Quantity
            // column, not on the unit-price grid.
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[0].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;

            //Reg. Price
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].Columns[1].Width = 81;
            // "c" shows the float as currency in the current culture; for example, 2.5 appears as
            // $2.50 under en-US.
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].Columns[1].Format = "c";

            //Level A
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].Columns[2].Width = 81;
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].Columns[2].Format = "c";

            //Level B
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].Columns[3].Width = 81;
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].Columns[3].Format = "c";

            //Level C
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].Columns[4].Width = 81;
            ultraGridMixAndMatchUnitPrice.DisplayLayout.Bands[0].Columns[4].Format = "c";


            ultraGridMixAndMatchUnitPrice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
          
        }


        /// <summary>
        /// Type 2, buy X get Y at a price: Quantity1 goes to the full-price editor, Quantity2 to
        /// the discounted-quantity editor and Price2 to the third editor, the same fields
        /// FillDetailsForOption1 writes back.
        /// </summary>
        private void SetType2Details(DataTable discountTable)
        {
            txtQuantityToBuyAtFullPrice.Text = Convert.ToString(discountTable.Rows[0]["Quantity1"]).Trim();
            txtQuantityToGetAtDiscount.Text = Convert.ToString(discountTable.Rows[0]["Quantity2"]).Trim();
            txtDiscountPricePercent.Value = Convert.ToString(discountTable.Rows[0]["Price2"]).Trim();
        }

        /// <summary>
        /// Type 3, mix-and-match at percent off, goes straight to the grid builder.
        /// </summary>
        private void SetType3Details(DataTable discountTable)
        {
            FormatGridForType3(discountTable);
        }

        /// <summary>
        /// Builds four rows with quantity "0" and culture-formatted "0.00" prices, strings that the
        /// float columns convert to 0. Both grids are bound to this one DataTable instance, so they
        /// share the same rows until one of them is rebound.
        /// </summary>
        private void BlankDataSource()
        {
            DataTable newTable = new DataTable();
            newTable.Columns.Add("Quantity", typeof(float));
            newTable.Columns.Add("Reg. Price", typeof(float));
            newTable.Columns.Add("Level A", typeof(float));
            newTable.Columns.Add("Level B", typeof(float));
            newTable.Columns.Add("Level C", typeof(float));
            string strPrice = FormatStringFollowCulture("0.00");
            for (int ctr = 0; ctr < 4; ctr++)
            {
                DataRow blank1stRow = newTable.NewRow();
                blank1stRow["Quantity"] = "0"; 
                blank1stRow["Reg. Price"] = strPrice;
                blank1stRow["Level A"] = strPrice;
                blank1stRow["Level B"] = strPrice;
                blank1stRow["Level C"] = strPrice;
                newTable.Rows.Add(blank1stRow);
            }
            ultraGridMixAndMatchUnitPrice.DataSource = newTable;
            ultraGridMixAndMatchPercentOff.DataSource = newTable;
        }

        /// <summary>
        /// Type 3 counterpart of FormatGridForType1, reading PercentOffPricen and PercentOffPricenA
        /// to C. Quantity is a Single column but the four price columns are strings, which is why
        /// BeforeEnterEditMode and the save path strip any '%' from those cells.
        /// </summary>
        private void FormatGridForType3(DataTable discountTable)
        {
            DataTable newTable = new DataTable();
            ultraGridMixAndMatchPercentOff.DataSource = null;
            DataColumn col = new DataColumn(("Quantity"), System.Type.GetType("System.Single"));
            col.Caption = MELDADEX.APP.Resources.AppResource.LBL_QUANTITY;
            newTable.Columns.Add(col);
            col = new DataColumn(("Reg. Price"), System.Type.GetType("System.String"));
            col.Caption = MELDADEX.APP.Resources.AppResource.LBL_REG_PRICE;
            newTable.Columns.Add(col);
            col = new DataColumn(("Level A"), System.Type.GetType("System.String"));
            col.Caption = MELDADEX.APP.Resources.AppResource.LBL_LEVEL_A;
            newTable.Columns.Add(col);
            col = new DataColumn(("Level B"), System.Type.GetType("System.String"));
            col.Caption = MELDADEX.APP.Resources.AppResource.LBL_LEVEL_B;
            newTable.Columns.Add(col);
            col = new DataColumn(("Level C"), System.Type.GetType("System.String"));
            col.Caption = MELDADEX.APP.Resources.AppResource.LBL_LEVEL_C;
            newTable.Columns.Add(col);

            DataRow new1stRow = newTable.NewRow();
            DataRow new2ndRow = newTable.NewRow();
            DataRow new3rdRow = newTable.NewRow();
            DataRow new4thRow = newTable.NewRow();

            new1stRow[0] = Convert.ToString(discountTable.Rows[0]["Quantity1"]);
            new1stRow[1] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice1"]);
            new1stRow[2] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice1A"]);
            new1stRow[3] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice1B"]);
            new1stRow[4] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice1C"]);

            new2ndRow[0] = Convert.ToString(discountTable.Rows[0]["Quantity2"]);
            new2ndRow[1] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice2"]);
            new2ndRow[2] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice2A"]);
            new2ndRow[3] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice2B"]);
            new2ndRow[4] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice2C"]);

            new3rdRow[0] = Convert.ToString(discountTable.Rows[0]["Quantity3"]);
            new3rdRow[1] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice3"]);
            new3rdRow[2] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice3A"]);
            new3rdRow[3] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice3B"]);
            new3rdRow[4] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice3C"]);

            new4thRow[0] = Convert.ToString(discountTable.Rows[0]["Quantity4"]);
            new4thRow[1] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice4"]);
            new4thRow[2] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice4A"]);
            new4thRow[3] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice4B"]);
            new4thRow[4] = Convert.ToString(discountTable.Rows[0]["PercentOffPrice4C"]);

            newTable.Rows.Add(new1stRow);
            newTable.Rows.Add(new2ndRow);
            newTable.Rows.Add(new3rdRow);
            newTable.Rows.Add(new4thRow);

            // Bound before FormatGrid_MixAndMatchPercentOff, which addresses columns by index.
            ultraGridMixAndMatchPercentOff.DataSource = newTable;
            FormatGrid_MixAndMatchPercentOff();

        }

        /// <summary>
        /// Percent-off grid layout: number mask on Quantity, percent mask on the four price
        /// columns, IncludeLiterals so mask literals show with the value, and a width of 81 each.
        /// BringToFront puts this grid over the unit-price grid that shares its position.
        /// </summary>
        private void FormatGrid_MixAndMatchPercentOff()
        {
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].HeaderVisible = false;
            ultraGridMixAndMatchPercentOff.BringToFront();
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[0].MaskInput = FormHelper.GetWindowSetting_NumberMask(false);
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[0].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[0].Width = 81;
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[1].Width = 81;
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[1].MaskInput = FormHelper.GetWindowSetting_PercentMask();
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[1].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[2].Width = 81;
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[2].MaskInput = FormHelper.GetWindowSetting_PercentMask();
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[2].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[3].Width = 81;
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[3].MaskInput = FormHelper.GetWindowSetting_PercentMask();
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[3].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[4].Width = 81;
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[4].MaskInput = FormHelper.GetWindowSetting_PercentMask();
            ultraGridMixAndMatchPercentOff.DisplayLayout.Bands[0].Columns[4].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridMixAndMatchPercentOff.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

        }


        /// <summary>
        /// Type 4, buy X get Y at percent off: like SetType2Details, except that the third editor
        /// gets PercentOffPrice2, the field that FillDetailsForOption3 writes back.
        /// </summary>
        private void SetType4Details(DataTable discountTable)
        {
            txtQuantityToBuyAtFullPrice.Text = Convert.ToString(discountTable.Rows[0]["Quantity1"]);
            txtQuantityToGetAtDiscount.Text = Convert.ToString(discountTable.Rows[0]["Quantity2"]);
            txtDiscountPricePercent.Text = Convert.ToString(discountTable.Rows[0]["PercentOffPrice2"]);
        }

        private void frmDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// filling the object from the UI
        /// </summary>
        private void FillObject()
        {
            // Type comes from the option's DataValue (1 to 4), not its index; a null value
            // converts to 0.
            objDiscount.Type = Convert.ToInt16(ultraOptionsType.Value);
            objDiscount.Description = txtDescription.Text;
            FillOtherDetails();
        }

        /// <summary>
        /// Picks the reader by CheckedIndex, so index 1 (type 3) uses FillDetailsForOption2 and
        /// index 2 (type 2) uses FillDetailsForOption1. The whole step is skipped when the
        /// percent-off grid has no rows, even for the types that read the editors, and with no item
        /// checked; objDiscount's detail fields then keep their earlier values.
        /// </summary>
        private void FillOtherDetails()
        {

            if (ultraGridMixAndMatchPercentOff.Rows.Count > 0)
            {
                switch (ultraOptionsType.CheckedIndex)
                {
                    case 0:
                        FillDetailsForOption0();
                        break;
                    case 1:
                        FillDetailsForOption2();
                        break;
                    case 2:
                        FillDetailsForOption1();
                        break;
                    case 3:
                        FillDetailsForOption3();
                        break;
                }
            }
        }

        /// <summary>
        /// Index 0, type 1: quantities come from column 0 and prices from columns 1 to 4 of the
        /// unit-price grid, with row n feeding Quantityn and Pricen, PricenA, PricenB and PricenC.
        /// Cells are read by position, so the column order Quantity, Reg. Price, Level A, Level B,
        /// Level C must stay as the table builders create it.
        /// </summary>
        private void FillDetailsForOption0()
        {
            objDiscount.DiscountOddItems = chkbDiscountOddItems.Checked;
            objDiscount.Quantity1 = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[0].Cells[0].Value);
            objDiscount.Quantity2 = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[1].Cells[0].Value);
            objDiscount.Quantity3 = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[2].Cells[0].Value);
            objDiscount.Quantity4 = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[3].Cells[0].Value);
            objDiscount.Price1 = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[0].Cells[1].Value);
            objDiscount.Price1A = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[0].Cells[2].Value);
            objDiscount.Price1B = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[0].Cells[3].Value);
            objDiscount.Price1C = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[0].Cells[4].Value);
            objDiscount.Price2 = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[1].Cells[1].Value);
            objDiscount.Price2A = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[1].Cells[2].Value);
            objDiscount.Price2B = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[1].Cells[3].Value);
            objDiscount.Price2C = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[1].Cells[4].Value);
            objDiscount.Price3 = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[2].Cells[1].Value);
            objDiscount.Price3A = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[2].Cells[2].Value);
            objDiscount.Price3B = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[2].Cells[3].Value);
            objDiscount.Price3C = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[2].Cells[4].Value);
            objDiscount.Price4 = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[3].Cells[1].Value);
            objDiscount.Price4A = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[3].Cells[2].Value);
            objDiscount.Price4B = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[3].Cells[3].Value);
            objDiscount.Price4C = (float)Convert.ToDouble(ultraGridMixAndMatchUnitPrice.Rows[3].Cells[4].Value);
	        // All sixteen percent-off fields are zeroed, so only the unit-price schedule is stored
	        // for this type.
	        objDiscount.PercentOffPrice1 = 0;
	        objDiscount.PercentOffPrice1A = 0;
	        objDiscount.PercentOffPrice1B = 0;
	        objDiscount.PercentOffPrice1C = 0;
	        objDiscount.PercentOffPrice2 = 0;
	        objDiscount.PercentOffPrice2A = 0;
	        objDiscount.PercentOffPrice2B = 0;
	        objDiscount.PercentOffPrice2C = 0;
            objDiscount.PercentOffPrice3 = 0;
            objDiscount.PercentOffPrice3A = 0;
            objDiscount.PercentOffPrice3B = 0;
            objDiscount.PercentOffPrice3C = 0;
            objDiscount.PercentOffPrice4 = 0;
            objDiscount.PercentOffPrice4A = 0;
            objDiscount.PercentOffPrice4B = 0;
            objDiscount.PercentOffPrice4C = 0;
        }

        private void FillDetailsForOption1()
        {
            string strNum = FormatStringFollowCulture("0.00");
            objDiscount.DiscountOddItems = false;
            //Added following attributes for validation
            if (txtQuantityToBuyAtFullPrice.Text == "")
                objDiscount.Quantity1 = (float)Convert.ToDouble(strNum);
            else
                objDiscount.Quantity1 = (float)Convert.ToDouble(txtQuantityToBuyAtFullPrice.Text.Trim());
            
            if (txtQuantityToGetAtDiscount.Text == "")
                objDiscount.Quantity2 = (float)Convert.ToDouble(strNum);
            else
                objDiscount.Quantity2 = (float)Convert.ToDouble(txtQuantityToGetAtDiscount.Text.Trim());
            
            if (txtDiscountPricePercent.Text == "")
                objDiscount.Price2 = (float)Convert.ToDouble(strNum);
            else
            {
                // The third editor may show currency formatting, so the first run of digits,
                // commas and dots is taken: "$12.50" yields "12.50", which parses as 12.5 under a
                // '.' culture. When nothing matches, Price2 is not assigned and keeps its previous
                // value.
                Regex rx = new Regex(@"([\d,.]+)");
                Match match = rx.Match(txtDiscountPricePercent.Text);
                if (match.Success)
                     objDiscount.Price2 = (float)Convert.ToDouble(match.Groups[1].Value);
            }

            objDiscount.Price1 = (float)Convert.ToDouble(strNum);
            objDiscount.Price1A = (float)Convert.ToDouble(strNum);
            objDiscount.Price1B = (float)Convert.ToDouble(strNum);
            objDiscount.Price1C = (float)Convert.ToDouble(strNum);
            objDiscount.Price2A = (float)Convert.ToDouble(strNum);
            objDiscount.Price2B = (float)Convert.ToDouble(strNum);
            objDiscount.Price2C = (float)Convert.ToDouble(strNum);
            // Quantity3, Quantity4 and all percent-off fields are zeroed because this type uses
            // only the first two quantities.
            objDiscount.Quantity3 = 0;
            objDiscount.Price3 = (float)Convert.ToDouble(strNum);
            objDiscount.Price3A = (float)Convert.ToDouble(strNum);
            objDiscount.Price3B = (float)Convert.ToDouble(strNum);
            objDiscount.Price3C = (float)Convert.ToDouble(strNum);
            objDiscount.Quantity4 = 0;
            objDiscount.Price4 = (float)Convert.ToDouble(strNum);
            objDiscount.Price4A = (float)Convert.ToDouble(strNum);
            objDiscount.Price4B = (float)Convert.ToDouble(strNum);
            objDiscount.Price4C = (float)Convert.ToDouble(strNum);
            objDiscount.PercentOffPrice1 = 0;
            objDiscount.PercentOffPrice1A = 0;
            objDiscount.PercentOffPrice1B = 0;
            objDiscount.PercentOffPrice1C = 0;
            objDiscount.PercentOffPrice2 = 0;
            objDiscount.PercentOffPrice2A = 0;
            objDiscount.PercentOffPrice2B = 0;
            objDiscount.PercentOffPrice2C = 0;
            objDiscount.PercentOffPrice3 = 0;
            objDiscount.PercentOffPrice3A = 0;
            objDiscount.PercentOffPrice3B = 0;
            objDiscount.PercentOffPrice3C = 0;
            objDiscount.PercentOffPrice4 = 0;
            objDiscount.PercentOffPrice4A = 0;
            objDiscount.PercentOffPrice4B = 0;
            objDiscount.PercentOffPrice4C = 0;
        }

        /// <summary>
        /// Index 1, type 3, mix-and-match at percent off: quantities and percent-off values come
        /// from the percent-off grid through RemovePercentageSymbolInGrid, using the same row and
        /// column positions as FillDetailsForOption0.
        /// </summary>
        private void FillDetailsForOption2()
        {
            objDiscount.DiscountOddItems = chkbDiscountOddItems.Checked;
            objDiscount.Quantity1 = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[0].Cells[0].Value);
            objDiscount.Quantity2 = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[1].Cells[0].Value);
            objDiscount.Quantity3 = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[2].Cells[0].Value);
            objDiscount.Quantity4 = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[3].Cells[0].Value);
            // All sixteen Price fields are zeroed, so only the percent-off schedule is stored for
            // this type.
            objDiscount.Price1 = 0;
            objDiscount.Price1A = 0;
            objDiscount.Price1B = 0;
            objDiscount.Price1C = 0;
            objDiscount.Price2 = 0;
            objDiscount.Price2A = 0;
            objDiscount.Price2B = 0;
            objDiscount.Price2C = 0;
            objDiscount.Price3 = 0;
            objDiscount.Price3A = 0;
            objDiscount.Price3B = 0;
            objDiscount.Price3C = 0;
            objDiscount.Price4 = 0;
            objDiscount.Price4A = 0;
            objDiscount.Price4B = 0;
            objDiscount.Price4C = 0;
            objDiscount.PercentOffPrice1 = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[0].Cells[1].Value);
            objDiscount.PercentOffPrice1A = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[0].Cells[2].Value);
            objDiscount.PercentOffPrice1B = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[0].Cells[3].Value);
            objDiscount.PercentOffPrice1C = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[0].Cells[4].Value);
            objDiscount.PercentOffPrice2 = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[1].Cells[1].Value);
            objDiscount.PercentOffPrice2A = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[1].Cells[2].Value);
            objDiscount.PercentOffPrice2B = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[1].Cells[3].Value);
            objDiscount.PercentOffPrice2C = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[1].Cells[4].Value);
            objDiscount.PercentOffPrice3 = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[2].Cells[1].Value);
            objDiscount.PercentOffPrice3A = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[2].Cells[2].Value);
            objDiscount.PercentOffPrice3B = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[2].Cells[3].Value);
            objDiscount.PercentOffPrice3C = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[2].Cells[4].Value);
            objDiscount.PercentOffPrice4 = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[3].Cells[1].Value);
            objDiscount.PercentOffPrice4A = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[3].Cells[2].Value);
            objDiscount.PercentOffPrice4B = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[3].Cells[3].Value);
            objDiscount.PercentOffPrice4C = (float)RemovePercentageSymbolInGrid(ultraGridMixAndMatchPercentOff.Rows[3].Cells[4].Value);
        }

        private double RemovePercentageSymbolInGrid(object column)
        {
            char[] deli = { '%' };
            string strFinal = Convert.ToString(column);
            // A one-slot array, so the no-'%' branch can place the whole text at index 0.
            string[] strWords = new string[1];
            if (Convert.ToString(strFinal).Contains('%'))
            {
                strWords = strFinal.Split(deli);    
            }
            else
            {
                strWords[0] = strFinal;
            }
            // Parsing uses the current culture, so "12,5" gives 12.5 only under a culture whose
            // decimal separator is ','.
            return Convert.ToDouble(strWords[0]);
        }

        /// <summary>
        /// Index 3, type 4, buy X get Y at percent off. Blank editors give 0, and the percent text
        /// loses any trailing '%' characters, so "20%" becomes 20.
        /// </summary>
        private void FillDetailsForOption3()
        {
            string strNum = FormatStringFollowCulture("0.00");
            objDiscount.DiscountOddItems = false;
            if (string.IsNullOrEmpty(txtQuantityToBuyAtFullPrice.Text.Trim()))
            { objDiscount.Quantity1 = 0; }
            else { objDiscount.Quantity1 = (float)Convert.ToDouble(txtQuantityToBuyAtFullPrice.Text.Trim()); }

            if (string.IsNullOrEmpty(txtQuantityToGetAtDiscount.Text.Trim()))
            { objDiscount.Quantity2 = 0; }

            else { objDiscount.Quantity2 = (float)Convert.ToDouble(txtQuantityToGetAtDiscount.Text.Trim()); }

            if (string.IsNullOrEmpty(txtDiscountPricePercent.Text.Trim()))
            { objDiscount.PercentOffPrice2 = 0; }
           
            else { objDiscount.PercentOffPrice2 = (float)Convert.ToDouble(txtDiscountPricePercent.Text.TrimEnd('%')); }
            objDiscount.Price1 = (float)Convert.ToDouble(strNum);
            objDiscount.Price1A = (float)Convert.ToDouble(strNum);
            objDiscount.Price1B = (float)Convert.ToDouble(strNum);
            objDiscount.Price1C = (float)Convert.ToDouble(strNum);
            objDiscount.Price2 = (float)Convert.ToDouble(strNum);
            objDiscount.Price2A = (float)Convert.ToDouble(strNum);
            objDiscount.Price2B = (float)Convert.ToDouble(strNum);
            objDiscount.Price2C = (float)Convert.ToDouble(strNum);
            objDiscount.Quantity3 = 0;
            objDiscount.Price3 = (float)Convert.ToDouble(strNum);
            objDiscount.Price3A = (float)Convert.ToDouble(strNum);
            objDiscount.Price3B = (float)Convert.ToDouble(strNum);
            objDiscount.Price3C = (float)Convert.ToDouble(strNum);
            objDiscount.Quantity4 = 0;
            objDiscount.Price4 = (float)Convert.ToDouble(strNum);
            objDiscount.Price4A = (float)Convert.ToDouble(strNum);
            objDiscount.Price4B = (float)Convert.ToDouble(strNum);
            objDiscount.Price4C = (float)Convert.ToDouble(strNum);
            objDiscount.PercentOffPrice1 = 0;
            objDiscount.PercentOffPrice1A = 0;
            objDiscount.PercentOffPrice1B = 0;
            objDiscount.PercentOffPrice1C = 0;
           
            objDiscount.PercentOffPrice2A = 0;
            objDiscount.PercentOffPrice2B = 0;
            objDiscount.PercentOffPrice2C = 0;
            objDiscount.PercentOffPrice3 = 0;
            objDiscount.PercentOffPrice3A = 0;
            objDiscount.PercentOffPrice3B = 0;
            objDiscount.PercentOffPrice3C = 0;
            objDiscount.PercentOffPrice4 = 0;
            objDiscount.PercentOffPrice4A = 0;
            objDiscount.PercentOffPrice4B = 0;
            objDiscount.PercentOffPrice4C = 0;
        }

        /// <summary>
        /// Maps the selected index to its type number, the same mapping as the option DataValues;
        /// with no item checked (index -1) it returns 0.
        /// </summary>
        private int GetDiscountType()
        {
            int discountType = 0;
            switch (ultraOptionsType.CheckedIndex)
            {
                case 0:
                    discountType = _MixandMatchUnitPrice;
                    break;
                case 1:
                    discountType = _MixandMatchPercentoff;
                    break;
                case 2:
                    discountType = _BuyXandgetYforZUnitPrice;
                    break;
                case 3:
                    discountType = _BuyXandgetYforZPercentoff;
                    break;
            }
            return discountType;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex) {ex.ToString(); }
        }

        /// <summary>
        /// Zeroes the three numeric editors, then rebinds both grids to a fresh blank table and
        /// reapplies both layouts, so the index-based formatting finds five columns in each grid.
        /// </summary>
        private void ClearControls()
        {
            txtQuantityToBuyAtFullPrice.Value = 0;
            txtQuantityToGetAtDiscount.Value = 0;
            txtDiscountPricePercent.Value = 0;
            ultraGridMixAndMatchPercentOff.DataSource = null;
            ultraGridMixAndMatchUnitPrice.DataSource = null;
            BlankDataSource();
            FormatGrid_MixAndMatchUnitPrice();
            FormatGrid_MixAndMatchPercentOff();
        }

        /// <summary>
        /// Shows the controls for the selected option and fills them. When the selection
        /// corresponds to the loaded type (index 0 with 1, 1 with 3, 2 with 2, 3 with 4), the saved
        /// values are reloaded; otherwise blanks are shown. For example, with a type 3 record open,
        /// picking index 0 shows a blank unit-price grid, and picking index 1 again restores the
        /// saved percent-off rows. While mDiscountType is 0, every choice gets blanks.
        /// </summary>
        public void SetBlankControl()
        {
            try
            {
                // Visibility is set first, from ultraOptionsType.Value, before any control is
                // refilled.
                EnableDisableControls();
                switch (ultraOptionsType.CheckedIndex)
                {
                    case 0:
                        if (mDiscountType == 1)
                        {
                            ClearControls();
                            ShowDiscountDetailsWithoutType();
                        }
                        else
                        { 
                            ClearControls();
                            BlankDataSource();
                            FormatGrid_MixAndMatchUnitPrice();
                        }
                        break;
                    case 1:
                        if (mDiscountType == 3)
                        {
                            ClearControls();
                            ShowDiscountDetailsWithoutType();
                        }
                        else
                        { 
                            ClearControls();
                            BlankDataSource();
                            FormatGrid_MixAndMatchPercentOff();
                        }
                        break;
                    case 2:
                        if (mDiscountType == 2)
                        {
                            ClearControls();
                            ShowDiscountDetailsWithoutType();
                        }
                        else
                        { 
                            ClearControls();
                        }
                        break;
                    case 3:
                        if (mDiscountType == 4)
                        {
                            ClearControls();
                            ShowDiscountDetailsWithoutType();
                        }
                        else
                        { 
                            ClearControls();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from LoadData during a reload, is discarded,
                // leaving the controls in whatever state they had reached.
                ex.ToString();
            }
        }
     
        /// <summary>
        /// For index 2, buy X get Y at a price, the shared third editor takes a currency mask and
        /// "c" display format; for every other choice it takes the percent mask with no format
        /// string. The mask is set before SetBlankControl refills the editor.
        /// </summary>
        private void ultraOptionsType_ValueChanged(object sender, EventArgs e)
        {
            //Change Mask to Currency when select Fix Price
            if (ultraOptionsType.CheckedIndex == 2)
            {
                string PercentMask = FormHelper.GetCurrencyMask(0, true);
                txtDiscountPricePercent.MaskInput = PercentMask;
                txtDiscountPricePercent.FormatString = "c";
            }
            else
            {
                txtDiscountPricePercent.MaskInput = FormHelper.GetWindowSetting_PercentMask();
                txtDiscountPricePercent.FormatString = "";
            }

            SetBlankControl();
        }

        /// <summary>
        /// Visibility follows ultraOptionsType.Value, not the index: the three editors and their
        /// labels show for types 2 and 4, the unit-price grid for type 1, the percent-off grid for
        /// type 3, and the odd-items check box for types 1 and 3. With no value, Convert.ToInt16
        /// yields 0 and all of them are hidden.
        /// </summary>
        private void EnableDisableControls()
        {
           
            EnumOptionsType enumOptionsType = (EnumOptionsType)Convert.ToInt16(ultraOptionsType.Value);
            lblQuantityToBuyAtFullPrice.Visible = (enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZUnitPrice || enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZPercentoff);
            txtQuantityToBuyAtFullPrice.Visible = (enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZUnitPrice || enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZPercentoff);
            lblQuantityToGetAtDiscount.Visible = (enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZUnitPrice || enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZPercentoff);
            txtQuantityToGetAtDiscount.Visible = (enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZUnitPrice || enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZPercentoff);
            lblDiscountPricePercent.Visible = (enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZUnitPrice || enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZPercentoff);    
            txtDiscountPricePercent.Visible = (enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZUnitPrice || enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZPercentoff);
            
            // for grid control
            if (enumOptionsType == EnumOptionsType.Mix_And_Match_UnitPrice)
                ultraGridMixAndMatchUnitPrice.Visible = true;
            else
                ultraGridMixAndMatchUnitPrice.Visible = false;
            if (enumOptionsType == EnumOptionsType.Mix_And_Match_Percentoff)
                ultraGridMixAndMatchPercentOff.Visible = true;
            else
                ultraGridMixAndMatchPercentOff.Visible = false;
            chkbDiscountOddItems.Visible = (enumOptionsType == EnumOptionsType.Mix_And_Match_UnitPrice || enumOptionsType == EnumOptionsType.Mix_And_Match_Percentoff);
           
            // The shared third label reads as a price for type 2 and as a percent for type 4; for
            // the other types it keeps its last text while hidden.
            if (enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZUnitPrice)
            {
                lblDiscountPricePercent.Text = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_LBL_PRICE;
            }
            else if (enumOptionsType == EnumOptionsType.BuyX_And_GetY_forZPercentoff)
            {
                lblDiscountPricePercent.Text = MELDADEX.APP.Resources.AppResource.QUANTITYDIS_LBL_PERCENT;
            }
        }

        /// <summary>
        /// Turns an emptied percent-off cell into 0 when editing ends, so
        /// RemovePercentageSymbolInGrid reads "0" instead of empty text when the record is saved.
        /// </summary>
        private void ultraGridMixAndMatchPercentOff_AfterExitEditMode(object sender, EventArgs e)
        {
            if (ultraGridMixAndMatchPercentOff.ActiveCell != null)
            {
                if (string.IsNullOrEmpty(ultraGridMixAndMatchPercentOff.ActiveCell.Text))
                { 
                     ultraGridMixAndMatchPercentOff.ActiveCell.Value = 0;
                }
            }
        }

        /// <summary>
        /// An emptied cell is set back to 0 so that FillDetailsForOption0 never converts an empty
        /// value when the record is saved.
        /// </summary>
        private void ultraGridMixAndMatchUnitPrice_AfterExitEditMode(object sender, EventArgs e)
        {
            if (ultraGridMixAndMatchUnitPrice.ActiveCell != null)
            {
                if (string.IsNullOrEmpty(ultraGridMixAndMatchUnitPrice.ActiveCell.Text))
                {
                    ultraGridMixAndMatchUnitPrice.ActiveCell.Value = 0;
                }
            }
        }
        /// <summary>
        /// Before a price cell enters edit mode its '%' is removed, so "12.5%" becomes "12.5" and
        /// the percent mask edits a plain number; Quantity cells are left as they are. The handler
        /// reads ActiveCell without a null check.
        /// </summary>
        private void ultraGridMixAndMatchPercentOff_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ultraGridMixAndMatchPercentOff.ActiveCell.Column.Key != "Quantity")
            {
                ultraGridMixAndMatchPercentOff.ActiveCell.Value = Convert.ToString(ultraGridMixAndMatchPercentOff.ActiveCell.Value).Replace("%", "");
            }
        }

        #region IParentForm Members

        /// <summary>
        /// IParentForm member with an empty body; calls to it have no effect on this form.
        /// </summary>
        public void SynchRecord(int ID, int mode)
        {
        }

        #endregion
     
        /// <summary>
        /// Returns true when the text is invalid, meaning non-empty and not numeric by
        /// Information.IsNumeric, after showing a warning box. Null, empty and numeric text return
        /// false with no message; for example, "12a" warns and returns true, while "12.5" returns
        /// false.
        /// </summary>
        private bool CheckNumber(string strNumber)
        {
            bool bAnswer = false;
            if (!string.IsNullOrEmpty(strNumber))
            {
                bool isnumeric = Information.IsNumeric(strNumber);
                if (!isnumeric)
                {
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_NUMBER_VALIDATION, MELDADEX.APP.Resources.AppResource.MSG_TITLE_STORE_ADMIN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bAnswer = true;
              
                }
            }
   
            return bAnswer;
        
        }

    #region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on Dispose(true); the base form then releases
			// its own resources in either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiscount));
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.ugrpType = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraOptionsType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblPricingSchedule = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGridMixAndMatchUnitPrice = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.chkbDiscountOddItems = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGridMixAndMatchPercentOff = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblQuantityToBuyAtFullPrice = new Infragistics.Win.Misc.UltraLabel();
            this.lblQuantityToGetAtDiscount = new Infragistics.Win.Misc.UltraLabel();
            this.lblDiscountPricePercent = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblPercent = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiscountPricePercent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtQuantityToGetAtDiscount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtQuantityToBuyAtFullPrice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpType)).BeginInit();
            this.ugrpType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMixAndMatchUnitPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkbDiscountOddItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMixAndMatchPercentOff)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountPricePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityToGetAtDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityToBuyAtFullPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance60.Image = ((object)(resources.GetObject("appearance60.Image")));
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance60;
            appearance61.Image = ((object)(resources.GetObject("appearance61.Image")));
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance61;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(12, 23);
            this.txtDescription.MaxLength = 30;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(411, 21);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.Text = "New Quantity Discount";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 3);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(64, 14);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "D&escription:";
            // 
            // ugrpType
            // 
            this.ugrpType.Controls.Add(this.ultraOptionsType);
            this.ugrpType.Location = new System.Drawing.Point(12, 50);
            this.ugrpType.Name = "ugrpType";
            this.ugrpType.Size = new System.Drawing.Size(251, 114);
            this.ugrpType.TabIndex = 1;
            this.ugrpType.Text = "Type";
            // 
            // ultraOptionsType
            // 
            this.ultraOptionsType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = ((short)(1));
            valueListItem2.DataValue = ((short)(3));
            valueListItem3.DataValue = ((short)(2));
            valueListItem4.DataValue = ((short)(4));
            this.ultraOptionsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.ultraOptionsType.ItemSpacingVertical = 9;
            this.ultraOptionsType.Location = new System.Drawing.Point(11, 17);
            this.ultraOptionsType.Name = "ultraOptionsType";
            this.ultraOptionsType.Size = new System.Drawing.Size(219, 91);
            this.ultraOptionsType.TabIndex = 1;
            this.ultraOptionsType.ValueChanged += new System.EventHandler(this.ultraOptionsType_ValueChanged);
            // 
            // lblPricingSchedule
            // 
            this.lblPricingSchedule.AutoSize = true;
            this.lblPricingSchedule.Location = new System.Drawing.Point(11, 167);
            this.lblPricingSchedule.Name = "lblPricingSchedule";
            this.lblPricingSchedule.Size = new System.Drawing.Size(92, 14);
            this.lblPricingSchedule.TabIndex = 2;
            this.lblPricingSchedule.Text = "Pricing Schedule:";
            // 
            // ultraGridMixAndMatchUnitPrice
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Appearance = appearance1;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.MaxRows = 4;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.GroupByBox.Hidden = true;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.CellAppearance = appearance68;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.HeaderAppearance = appearance70;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.RowAppearance = appearance71;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridMixAndMatchUnitPrice.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridMixAndMatchUnitPrice.Location = new System.Drawing.Point(11, 183);
            this.ultraGridMixAndMatchUnitPrice.Name = "ultraGridMixAndMatchUnitPrice";
            this.ultraGridMixAndMatchUnitPrice.Size = new System.Drawing.Size(413, 115);
            this.ultraGridMixAndMatchUnitPrice.TabIndex = 44;
            this.ultraGridMixAndMatchUnitPrice.Text = "ultraGrid1";
            // 
            // chkbDiscountOddItems
            // 
            this.chkbDiscountOddItems.Location = new System.Drawing.Point(11, 302);
            this.chkbDiscountOddItems.Name = "chkbDiscountOddItems";
            this.chkbDiscountOddItems.Size = new System.Drawing.Size(307, 20);
            this.chkbDiscountOddItems.TabIndex = 9;
            this.chkbDiscountOddItems.Text = "Discount odd items";
            // 
            // ultraGridMixAndMatchPercentOff
            // 
            appearance122.BackColor = System.Drawing.SystemColors.Window;
            appearance122.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Appearance = appearance122;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.MaxRows = 4;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance123.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance123.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance123.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance123.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.GroupByBox.Appearance = appearance123;
            appearance124.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.GroupByBox.BandLabelAppearance = appearance124;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.GroupByBox.Hidden = true;
            appearance125.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance125.BackColor2 = System.Drawing.SystemColors.Control;
            appearance125.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance125.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.GroupByBox.PromptAppearance = appearance125;
            appearance126.BackColor = System.Drawing.SystemColors.Window;
            appearance126.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.ActiveCellAppearance = appearance126;
            appearance127.BackColor = System.Drawing.SystemColors.Highlight;
            appearance127.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.ActiveRowAppearance = appearance127;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance128.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.CardAreaAppearance = appearance128;
            appearance129.BorderColor = System.Drawing.Color.Silver;
            appearance129.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.CellAppearance = appearance129;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.CellPadding = 0;
            appearance130.BackColor = System.Drawing.SystemColors.Control;
            appearance130.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance130.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance130.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance130.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.GroupByRowAppearance = appearance130;
            appearance131.TextHAlignAsString = "Left";
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.HeaderAppearance = appearance131;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance132.BackColor = System.Drawing.SystemColors.Window;
            appearance132.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.RowAppearance = appearance132;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            appearance133.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Override.TemplateAddRowAppearance = appearance133;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridMixAndMatchPercentOff.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridMixAndMatchPercentOff.Location = new System.Drawing.Point(11, 183);
            this.ultraGridMixAndMatchPercentOff.Name = "ultraGridMixAndMatchPercentOff";
            this.ultraGridMixAndMatchPercentOff.Size = new System.Drawing.Size(413, 115);
            this.ultraGridMixAndMatchPercentOff.TabIndex = 46;
            this.ultraGridMixAndMatchPercentOff.Text = "ultraGrid1";
            // 
            // lblQuantityToBuyAtFullPrice
            // 
            this.lblQuantityToBuyAtFullPrice.Location = new System.Drawing.Point(15, 196);
            this.lblQuantityToBuyAtFullPrice.Name = "lblQuantityToBuyAtFullPrice";
            this.lblQuantityToBuyAtFullPrice.Size = new System.Drawing.Size(155, 14);
            this.lblQuantityToBuyAtFullPrice.TabIndex = 3;
            this.lblQuantityToBuyAtFullPrice.Text = "Quantity to Buy at full price:";
            // 
            // lblQuantityToGetAtDiscount
            // 
            this.lblQuantityToGetAtDiscount.AutoSize = true;
            this.lblQuantityToGetAtDiscount.Location = new System.Drawing.Point(15, 223);
            this.lblQuantityToGetAtDiscount.Name = "lblQuantityToGetAtDiscount";
            this.lblQuantityToGetAtDiscount.Size = new System.Drawing.Size(138, 14);
            this.lblQuantityToGetAtDiscount.TabIndex = 5;
            this.lblQuantityToGetAtDiscount.Text = "Quantity to Get at discount";
            // 
            // lblDiscountPricePercent
            // 
            this.lblDiscountPricePercent.AutoSize = true;
            this.lblDiscountPricePercent.Location = new System.Drawing.Point(15, 250);
            this.lblDiscountPricePercent.Name = "lblDiscountPricePercent";
            this.lblDiscountPricePercent.Size = new System.Drawing.Size(80, 14);
            this.lblDiscountPricePercent.TabIndex = 7;
            this.lblDiscountPricePercent.Text = "Discount Price:";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblPercent);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDiscountPricePercent);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtQuantityToGetAtDiscount);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtQuantityToBuyAtFullPrice);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblDescription);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblDiscountPricePercent);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDescription);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblQuantityToGetAtDiscount);
            this.ultraPanel1.ClientArea.Controls.Add(this.ugrpType);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblQuantityToBuyAtFullPrice);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblPricingSchedule);
            this.ultraPanel1.ClientArea.Controls.Add(this.chkbDiscountOddItems);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGridMixAndMatchPercentOff);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGridMixAndMatchUnitPrice);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(8, 151);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(432, 326);
            this.ultraPanel1.TabIndex = 0;
            // 
            // lblPercent
            // 
            this.lblPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercent.Location = new System.Drawing.Point(319, 250);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(19, 14);
            this.lblPercent.TabIndex = 53;
            this.lblPercent.Text = "%";
            this.lblPercent.Visible = false;
            // 
            // txtDiscountPricePercent
            // 
            this.txtDiscountPricePercent.Location = new System.Drawing.Point(207, 250);
            this.txtDiscountPricePercent.Name = "txtDiscountPricePercent";
            this.txtDiscountPricePercent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtDiscountPricePercent.PromptChar = ' ';
            this.txtDiscountPricePercent.Size = new System.Drawing.Size(106, 21);
            this.txtDiscountPricePercent.TabIndex = 8;
            // 
            // txtQuantityToGetAtDiscount
            // 
            this.txtQuantityToGetAtDiscount.Location = new System.Drawing.Point(207, 223);
            this.txtQuantityToGetAtDiscount.Name = "txtQuantityToGetAtDiscount";
            this.txtQuantityToGetAtDiscount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtQuantityToGetAtDiscount.PromptChar = ' ';
            this.txtQuantityToGetAtDiscount.Size = new System.Drawing.Size(106, 21);
            this.txtQuantityToGetAtDiscount.TabIndex = 6;
            // 
            // txtQuantityToBuyAtFullPrice
            // 
            this.txtQuantityToBuyAtFullPrice.Location = new System.Drawing.Point(207, 196);
            this.txtQuantityToBuyAtFullPrice.Name = "txtQuantityToBuyAtFullPrice";
            this.txtQuantityToBuyAtFullPrice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtQuantityToBuyAtFullPrice.PromptChar = ' ';
            this.txtQuantityToBuyAtFullPrice.Size = new System.Drawing.Size(106, 21);
            this.txtQuantityToBuyAtFullPrice.TabIndex = 4;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // frmDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 485);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(436, 473);
            this.Name = "frmDiscount";
            this.Text = "Discount - New Quantity Discount";
            this.Load += new System.EventHandler(this.frmDiscount_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDiscount_KeyDown);
            this.Controls.SetChildIndex(this.ultraPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpType)).EndInit();
            this.ugrpType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMixAndMatchUnitPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkbDiscountOddItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMixAndMatchPercentOff)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountPricePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityToGetAtDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityToBuyAtFullPrice)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    #endregion
    }
}
