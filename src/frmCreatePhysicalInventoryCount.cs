/*
 * Collects how a physical inventory count should be generated, then opens
 * frmPhysicalInventoryCount with those choices. Picking a generation option in optItemSelection
 * runs ControlDisEnable, which shows the matching panel and sets the shared parameter key. In the
 * all-items mode, optItemType loads departments, categories or suppliers into grdItem through the
 * PhysicalInventory business object. btnNone and btnAll act on the grid check boxes, or in the
 * filter mode on a single filter built with frmFilter and held in lstManualEntry and
 * _listView.UserFilters. OK checks the filter case and calls AddRow, which closes this dialog and
 * shows the count form modally with the key, the checked IDs or the filter, and the date and time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

using MELDADEX.APP.Resources;
using MELDADEX.APP.Common;


namespace MELDADEX.POP
{
    public partial class frmCreatePhysicalInventoryCount : Form
    {
        public MELDADEX.POP.UserControls.ctlPhysicalInventoryText ctlPhysicalInventoryText;

        private frmPhysicalInventoryCount _frmPhysicalInventoryCount;

        private SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);

        /// <summary>
        /// The numeric values are the data values of optItemSelection's items, and ControlDisEnable
        /// casts optItemSelection.Value back to this type. The constructor does not list the items
        /// in numeric order.
        /// </summary>
        public enum EnumItemSelectionOption
        {
            For_All_Items = 0,
            For_Manual_Entry_Items = 1,
            For_Specified_Filter = 2,
            For_Specified_Date = 3
        }

        /// <summary>
        /// Values 0 to 4 match the optItemType items in order and index the key array in
        /// ControlDisEnable, so a new member needs a key there too.
        /// </summary>
        public enum EnumItemType
        {
            All_Items = 0,
            Selected_Departments_Item = 1,
            Selected_Category_Item = 2,
            Selected_Supplier_Item = 3,
            Selected_Primary_Supplier_Item = 4
        }

        #region PRIVATE VARIABLE

        /// <summary>
        /// Tells frmPhysicalInventoryCount what kind of count to build: AllInv, SelDpt, SelCat,
        /// SelSup, SelPriSup, BlankInv, SpecFilter or LastCount. ControlDisEnable and
        /// optItemType_ValueChanged write it; btnOk_Click and AddRow read it.
        /// </summary>
        private string parameter;

        private const int For_AllItems = 0;
        private const int For_ManualEntryItems = 1;
        private const int For_SpecifiedFilter = 2;
        private const int For_SpecifiedDate = 3;

        private const int For_All_Items = 0;
        private const int For_Sele_Departments_Item = 1;
        private const int For_Sele_Category_Item = 2;
        private const int For_Sele_Supplier_Item = 3;
        private const int For_Sele_Primary_Supplier_Item = 4;

        #endregion

        /// <summary>
        /// Business object whose Current record loads the department, category and supplier lists
        /// shown in grdItem.
        /// </summary>
        MELDADEX.RMSPOP.Forms.PhysicalInventory BO;
        ArrayList OptArray = new ArrayList();
        private frmFilter _formFilter = null;
        /// <summary>
        /// Item table view whose UserFilters keep the filter chosen in frmFilter; AddRow hands them
        /// to the count form.
        /// </summary>
        protected rrTableView _listView = null;
        public rrFilterConditions ItemFilters = null;
        /// <summary>
        /// A second instance of this dialog, created on first need and then reused, shown after the
        /// count form is cancelled having saved.
        /// </summary>
        private frmCreatePhysicalInventoryCount _formInventoryCard;
        /// <summary>
        /// Result of the last count-form dialog. Being a field, it keeps its earlier value when
        /// OpenRecord returns false and no dialog is shown.
        /// </summary>
        private DialogResult _DialogResult;


        public frmCreatePhysicalInventoryCount()
        {
            InitializeComponent();

            this.BO = new MELDADEX.RMSPOP.Forms.PhysicalInventory();
            _listView = new MELDADEX.RMSPOP.DB.rrTableView(GlobalRMS.TableSchema["Item"]);

            // The third item carries For_Specified_Date (3) and the fourth For_Specified_Filter
            // (2), so code must test enum values, not positions.
            optItemSelection.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                            new Infragistics.Win.ValueListItem(EnumItemSelectionOption.For_All_Items, AppResource.LBL_GENERATION_SELECTION_OPT1),
                        new Infragistics.Win.ValueListItem(EnumItemSelectionOption.For_Manual_Entry_Items,AppResource.LBL_GENERATION_SELECTION_OPT2),
                        new Infragistics.Win.ValueListItem(EnumItemSelectionOption.For_Specified_Date, AppResource.LBL_GENERATION_SELECTION_OPT3),
                        new Infragistics.Win.ValueListItem(EnumItemSelectionOption.For_Specified_Filter,AppResource.LBL_GENERATION_SELECTION_OPT4)});

            // Checking the first item raises ValueChanged, so ControlDisEnable already runs here,
            // before optItemType has any items.
            optItemSelection.CheckedItem = optItemSelection.Items[0];

            optItemType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                            new Infragistics.Win.ValueListItem(EnumItemType.All_Items, AppResource.LBL_GROUP_SELECTION_OPT1),
                        new Infragistics.Win.ValueListItem(EnumItemType.Selected_Departments_Item,AppResource.LBL_GROUP_SELECTION_OPT2),
                        new Infragistics.Win.ValueListItem(EnumItemType.Selected_Category_Item, AppResource.LBL_GROUP_SELECTION_OPT3),
                        new Infragistics.Win.ValueListItem(EnumItemType.Selected_Supplier_Item,AppResource.LBL_GROUP_SELECTION_OPT4),
                        new Infragistics.Win.ValueListItem(EnumItemType.Selected_Primary_Supplier_Item, AppResource.LBL_GROUP_SELECTION_OPT5)});

            // This raises optItemType_ValueChanged for All_Items, which clears the grid, sets
            // parameter to AllInv and attaches the grid layout handler.
            optItemType.CheckedItem = optItemType.Items[0];

            ControlDisEnable();

            // Runs last and resets the group caption and button texts to the all-items wording,
            // which matches the mode checked above.
            AssignLabel();
        }

        #region METHODS
        public void ControlDisEnable()
        {
            // The enum value picks the panel. For_Specified_Date shows the filter list with its
            // set-filter and clear buttons. For_Specified_Filter shows the date and time pickers
            // under the last-counted caption.
            EnumItemSelectionOption enumType = (EnumItemSelectionOption)optItemSelection.Value;

            if (enumType == EnumItemSelectionOption.For_All_Items)
            {
                grpSelectedGroupItems.Text = AppResource.LBL_GROUP_SELECTION;
                btnNone.Text = AppResource.TXT_ACTION_NONE;
                btnAll.Text = AppResource.CMD_ALL;
                // The group option and its checked rows are kept while another option is shown, so
                // its key comes back with them (AllInv, SelDpt, SelCat, SelSup or SelPriSup; AllInv
                // while the constructor has not yet filled the group option, whose Value is null).
                parameter = new[] { "AllInv", "SelDpt", "SelCat", "SelSup", "SelPriSup" }[Convert.ToInt32(optItemType.Value)];
            }
            else if (enumType == EnumItemSelectionOption.For_Manual_Entry_Items) { grpSelectedGroupItems.Text = ""; parameter = "BlankInv"; }
            else if (enumType == EnumItemSelectionOption.For_Specified_Date)
            {
                grpSelectedGroupItems.Text = AppResource.LBL_FILTER_SPECIFICATION;
                btnNone.Text = AppResource.LBL_SET_FILTER;
                btnAll.Text = AppResource.LBL_CLEAR;
                parameter = "SpecFilter";
            }
            else if (enumType == EnumItemSelectionOption.For_Specified_Filter) { grpSelectedGroupItems.Text = AppResource.GRP_LAST_COUNTED; parameter = "LastCount"; }

            // Visibility of every panel control is recomputed from the mode on each call, so no
            // control from the previous mode stays shown. The grid and its checked rows are
            // hidden, not cleared.
            lblNoOption.Visible = enumType == EnumItemSelectionOption.For_Manual_Entry_Items;
            lstManualEntry.Visible = enumType == EnumItemSelectionOption.For_Specified_Date;
            optItemType.Visible = enumType == EnumItemSelectionOption.For_All_Items;
            grdItem.Visible = enumType == EnumItemSelectionOption.For_All_Items;

            btnNone.Visible = (enumType == EnumItemSelectionOption.For_All_Items || enumType == EnumItemSelectionOption.For_Specified_Date);
            btnAll.Visible = (enumType == EnumItemSelectionOption.For_All_Items || enumType == EnumItemSelectionOption.For_Specified_Date);

            lblDate.Visible = (enumType == EnumItemSelectionOption.For_Specified_Filter);
            lblTime.Visible = (enumType == EnumItemSelectionOption.For_Specified_Filter);
            dtpDate.Visible = enumType == EnumItemSelectionOption.For_Specified_Filter;
            dtpTime.Visible = enumType == EnumItemSelectionOption.For_Specified_Filter;
        }
        #endregion

        #region EVENT HANDLING
        private void btnOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < grdItem.Rows.Count; i++)
            {
                OptArray.Add(grdItem.Rows[i].Cells["Name"].Value);
            }
            // In the filter mode, an empty filter list stops here with a message and the dialog
            // stays open. Every other mode goes straight to AddRow, including a group mode with no
            // row checked.
            if (parameter == "SpecFilter" && lstManualEntry.Items.Count == 0) MessageBox.Show(AppResource.VAL_FILTER_NOT_BLANK, AppResource.STORE_OPR_MANAGER);
            else AddRow();
        }

        private void InitCardForm()
        {
            // Closed once the click is handled (its date, time and choices are still read below).
            Close();

            if (_frmPhysicalInventoryCount != null)
            {
                _frmPhysicalInventoryCount.Dispose();
                _frmPhysicalInventoryCount = null;
            }
        }

        protected bool AddRow()
        {
            string CategoryID = "";

            int i = 0;
            int selectedCount = 0;
            // In the group modes, the IDs of rows whose ID1 check box is true are joined with
            // commas in grid order. For example, checked rows with ID 4 and 9 give "4,9"; with no
            // checked row the string stays empty.
            if (parameter == "SelCat" || parameter == "SelDpt" || parameter == "SelPriSup" || parameter == "SelSup")
            {
                for (i = 0; i < grdItem.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(grdItem.Rows[i].Cells["ID1"].Value))
                    {
                        if (selectedCount == 0)
                        {
                            CategoryID = Convert.ToString(grdItem.Rows[i].Cells["ID"].Value);
                        }
                        else { CategoryID = CategoryID + "," + Convert.ToString(grdItem.Rows[i].Cells["ID"].Value); }
                        selectedCount++;
                    }
                }
            }
            // InitCardForm closes this dialog and disposes any earlier count form, so the null
            // test below always creates a fresh frmPhysicalInventoryCount.
            InitCardForm();
            bool NewState;
            NewState = false;
            if (_frmPhysicalInventoryCount == null) _frmPhysicalInventoryCount = new frmPhysicalInventoryCount(parameter, CardFormAction.New_Form, 0); 
            if (parameter == "SelCat" || parameter == "SelDpt" || parameter == "SelPriSup" || parameter == "SelSup")
                _frmPhysicalInventoryCount.filterString = CategoryID;
            else if (parameter == "SpecFilter" && lstManualEntry.Items.Count > 0)
            {
                // Only the first list entry is used, and btnNone_Click never leaves more than one.
                // The text gets a leading newline and Where, and the structured filters are passed
                // too.
                _frmPhysicalInventoryCount.filterString = "\nWhere " + (lstManualEntry.Items[0]).ToString();
                _frmPhysicalInventoryCount.LoadFilters(_listView.UserFilters);
            }
            _frmPhysicalInventoryCount.date = dtpDate.Value.ToString(("MM/dd/yyyy"));
            // A 24-hour clock, as the grid load reads it: 2:05:00 PM is sent as "14:05:00".
            _frmPhysicalInventoryCount.time = dtpTime.Value.ToString(("HH:mm:ss"));
            // The count form is shown only when OpenRecord returns true; otherwise _DialogResult
            // is left as it was.
            if (_frmPhysicalInventoryCount.OpenRecord(CardFormAction.New_Form, 0)) _DialogResult = _frmPhysicalInventoryCount.ShowDialog();
            if (_DialogResult == DialogResult.OK)
            {
                NewState = true;
            }
            else if (_DialogResult == DialogResult.Cancel && _frmPhysicalInventoryCount.SaveNewStatus)
            {
                // After a cancel on a count form that saved, this dialog is shown again as a
                // separate instance, so another count can be set up.
                if (_formInventoryCard == null) _formInventoryCard = new frmCreatePhysicalInventoryCount();
                if (_formInventoryCard.ShowDialog() == DialogResult.OK)
                {
                }
            }
            // True only when the count form returned OK; btnOk_Click does not use the value.
            return NewState;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void optItemSelection_ValueChanged(object sender, EventArgs e)
        {
            ControlDisEnable();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            // The mode is read from the button caption, which ControlDisEnable sets to
            // AppResource.LBL_SET_FILTER in the filter mode.
            if (btnNone.Text == AppResource.LBL_SET_FILTER)
            {
                lstManualEntry.Items.Clear();
            }
            else
            {
                for (int i = 0; i < grdItem.Rows.Count; i++)
                {
                    // Ticks every row's ID1 check box, which AddRow then collects as IDs.
                    grdItem.Rows[i].Cells["ID1"].Value = true;
                }
            }
        }

        private void btnNone_Click(object sender, EventArgs e)
        {
            // In the filter mode this button opens frmFilter instead of clearing the check boxes.
            if (btnNone.Text == AppResource.LBL_SET_FILTER)
            {
                lstManualEntry.Items.Clear();
                // The filter dialog is created once and reused. It is shown only if Init accepts
                // the current user filters, table and filter column. The list is already empty
                // when the dialog is not shown or is cancelled.
                if (_formFilter == null) _formFilter = new frmFilter();
                if (_formFilter.Init(_listView.UserFilters, _listView.Table, _listView.FilterColumn))
                    if (_formFilter.ShowDialog() == DialogResult.OK)
                    {
                        lstManualEntry.Items.Add(_formFilter.Filters.ToString());
                        // Copying into _listView.UserFilters keeps the structured filter that
                        // AddRow passes to LoadFilters, alongside the text shown in the list.
                        _listView.UserFilters.Copy(_formFilter.Filters);
                    }
            }
            else
            {
                for (int i = 0; i < grdItem.Rows.Count; i++)
                {
                    grdItem.Rows[i].Cells["ID1"].Value = false;
                }
            }
        }

        private void optItemType_ValueChanged(object sender, EventArgs e)
        {
            // Each group choice reloads grdItem from the business object after InitRec. The table
            // it loads must carry the ID1, Name and ID columns that the layout handler and AddRow
            // read.
            EnumItemType enumType = (EnumItemType)optItemType.Value;
            DataSet ds = new DataSet();

            if (enumType == EnumItemType.All_Items)
            {
                grdItem.DataSource = null;
                parameter = "AllInv";
            }

            else if (enumType == EnumItemType.Selected_Departments_Item)
            {
                BO.InitRec();
                ds = BO.Current.Load_ItelForAllDepartment();
                grdItem.DataSource = ds.Tables[0];
                parameter = "SelDpt";
            }

            else if (enumType == EnumItemType.Selected_Category_Item)
            {
                BO.InitRec();
                ds = BO.Current.Load_ItemForAllCategory();
                grdItem.DataSource = ds.Tables[0];
                parameter = "SelCat";
            }

            else if (enumType == EnumItemType.Selected_Supplier_Item)
            {
                BO.InitRec();
                // Both supplier choices load the same Load_ItemForPrimarySupplier data; only the
                // parameter key differs.
                ds = BO.Current.Load_ItemForPrimarySupplier();
                grdItem.DataSource = ds.Tables[0];
                parameter = "SelSup";
            }

            else if (enumType == EnumItemType.Selected_Primary_Supplier_Item)
            {
                BO.InitRec();
                ds = BO.Current.Load_ItemForPrimarySupplier();
                grdItem.DataSource = ds.Tables[0];
                parameter = "SelPriSup";
            }
            //gridLayout
            grdItem.InitializeLayout += new InitializeLayoutEventHandler(grdItem_InitializeLayout);
        }
        /// <summary>
        /// Gives each bound table the same look: headers hidden and columns fitted to the grid
        /// width. ID1 is drawn as a narrow check box and Name is shown. Every other column, ID
        /// included, is hidden yet still readable by AddRow.
        /// </summary>
        void grdItem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.Bands[0].ColHeadersVisible = false;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            UltraGridColumn grdcol;

            foreach (UltraGridColumn grdcol_loopVariable in e.Layout.Bands[0].Columns)
            {
                grdcol = grdcol_loopVariable;
                switch (grdcol.Key)
                {
                    case "ID1":
                        {
                            grdcol.Style = ColumnStyle.CheckBox;
                            grdcol.Width = 5;
                            break;
                        }
                    case "Name":
                        {
                            break;
                        }
                    default:
                        grdcol.Hidden = true;
                        break;
                }
            }
        
        }
		#endregion

        /// <summary>
        /// Fills captions from AppResource. The two group-panel buttons get their all-items texts,
        /// which ControlDisEnable replaces in the filter mode.
        /// </summary>
        private void AssignLabel()
        {
            ultraGroupBox1.Text = AppResource.LBL_GEN_SELECTION;
            grpSelectedGroupItems.Text = AppResource.LBL_GROUP_SELECTION;
            btnNone.Text = AppResource.TXT_ACTION_NONE;
            btnAll.Text = AppResource.CMD_ALL;
            btnOk.Text = AppResource.CMD_OK;
            btnCancel.Text = AppResource.CMD_CANCEL;
            btnHelp.Text = AppResource.CMD_HELP;
        }
    }
}
