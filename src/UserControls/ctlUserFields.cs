/*
 * Edits a profile's user-defined fields in a grid and saves them through a caller-supplied
 * transaction. LoadProfileUserFields stores the profile id. LoadUserField then loads the UserField
 * object for that id, builds the title list and binds and lays out the grid. ChangeFieldType
 * decides, per row, which cells can be edited from the row's FieldType, and the grid's update
 * events re-run it as the user edits. SaveRecord uses the object built by LoadUserField, so it
 * must not be called first or _UserField is still null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Data.Common;
using System.Data.SqlClient;

using Infragistics.Win.UltraWinTree;
using MELDADEX.POP.BO;

using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Common;

namespace MELDADEX.POP.UserControls
{
    public partial class ctlUserFields : UserControl
    {
        /// <summary>
        /// Title items keyed by integer ID, built from LoadTitle in LoadUserField; matrix rows use
        /// this shared list as their Format1 value list.
        /// </summary>
        private Infragistics.Win.ValueList Attributes;
        /// <summary>
        /// Set only by LoadProfileUserFields and read by LoadUserField; it stays 0 if LoadUserField
        /// runs first.
        /// </summary>
        private int _profileID;
        /// <summary>
        /// Null until LoadUserField runs; it supplies the grid's data source and the title data,
        /// and it performs validation and saving.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.UserField _UserField = null;

        public ctlUserFields()
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// Leaving edit mode first commits a half-typed cell value into the bound data, so Validate
        /// and Save see it; the caller owns the transaction and its commit or rollback.
        /// </summary>
        public void SaveRecord(SqlTransaction tran)
        {
            grdUserField.PerformAction(UltraGridAction.ExitEditMode);
            _UserField.Validate();
            _UserField.Save(tran);
        }

        #region "Public Methods"

        /// <summary>
        /// Only records the id; nothing is loaded until LoadUserField is called.
        /// </summary>
        public void LoadProfileUserFields(int profileID)
        {
            _profileID = profileID;
        }

        /// <summary>
        /// Attributes must be built before LoadUserFields, because ChangeFieldType assigns it to
        /// the Format1 cell of matrix rows during binding.
        /// </summary>
        public void LoadUserField()
        {
            _UserField = new MELDADEX.RMSPOP.Forms.UserField();
            _UserField.Load(_profileID);
            Attributes = GetTitle();
            LoadUserFields();
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Re-applies the edit rules to the active row after any cell changes, so picking a new
        /// FieldType immediately enables or greys out the dependent cells.
        /// </summary>
        private void grdUserFields_AfterCellUpdate(object sender, CellEventArgs e)
        {
            ChangeFieldType(grdUserField.ActiveRow);
        }

        /// <summary>
        /// Clears the old binding, binds the UserField data, then lays out columns, which exist
        /// only after binding. It then applies the type rules to the first five rows only, so the
        /// data source must hold at least five rows.
        /// </summary>
        private void LoadUserFields()
        {
            grdUserField.DataSource = null;
            grdUserField.DataSource = _UserField.DataSource;            
            LayoutGrid();

            for (int i = 0; i < 5; i++)
            {
                ChangeFieldType(grdUserField.Rows[i]);
            }
        }

        /// <summary>
        /// Reads FieldType as Int16 and applies the rules by type. For Text, FieldName, MaxLength,
        /// Format1 (a format drop-down) and Format2 are editable. For Numeric, FieldName and
        /// MaxLength are editable; for Date, only FieldName. For Matrix, FieldName and Format1 (an
        /// edit button with titles) are editable. For List, only ListValue is editable. Disabled
        /// cells turn Gainsboro and editable ones white.
        /// </summary>
        private void ChangeFieldType(UltraGridRow activeRow)
        {
            enumFieldType iFieldType = (enumFieldType)Convert.ToInt16(activeRow.Cells["FieldType"].Value);

            switch (iFieldType)
            {
                case enumFieldType.enumText:
                case enumFieldType.enumDate:
                case enumFieldType.enumMatrix:
                case enumFieldType.enumNumeric:
                    {   //enable all this type in fieldname column
                        // Text, Date, Matrix and Numeric rows need a name; List, None and any
                        // other value fall to the default and disable it.
                        activeRow.Cells["FieldName"].Activation = Activation.AllowEdit;
                        break;
                    }
                case enumFieldType.enumList:
                default:
                    {
                        activeRow.Cells["FieldName"].Activation = Activation.Disabled;
                        break;
                    }
            }

            // Only Text and Numeric fields have a length limit to enter.
            if (iFieldType == enumFieldType.enumText || (iFieldType == enumFieldType.enumNumeric))
            {
                //Max length
                activeRow.Cells["MaxLength"].Activation = Activation.AllowEdit;
                activeRow.Cells["MaxLength"].Appearance.BackColor = Color.White;
            }
            else
            {
                activeRow.Cells["MaxLength"].Activation = Activation.Disabled;
                activeRow.Cells["MaxLength"].Appearance.BackColor = Color.Gainsboro;
            }

            if (iFieldType == enumFieldType.enumText || (iFieldType == enumFieldType.enumMatrix))
            {
                //Format1
                activeRow.Cells["Format1"].Activation = Activation.AllowEdit;
                // Text rows get a fresh format list on every call; Matrix rows get the shared
                // title list and an edit button handled by grdUserField_ClickCellButton.
                if (iFieldType == enumFieldType.enumText)
                {
                    activeRow.Cells["Format1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    activeRow.Cells["Format1"].ValueList = GetFormat();
                }
                else if (iFieldType == enumFieldType.enumMatrix)
                {
                    activeRow.Cells["Format1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                    activeRow.Cells["Format1"].ValueList = Attributes;
                }
                // Removing before adding keeps exactly one subscription, since the removal matches
                // the designer's handler by target and method; without it, each call would add
                // another handler and a single edit would run the rules repeatedly.
                grdUserField.AfterCellUpdate -= new CellEventHandler(grdUserFields_AfterCellUpdate);
                grdUserField.AfterCellUpdate += new CellEventHandler(grdUserFields_AfterCellUpdate);
                activeRow.Cells["Format1"].Appearance.BackColor = Color.White;
            }
            else
            {
                activeRow.Cells["Format1"].Activation = Activation.Disabled;
                activeRow.Cells["Format1"].Appearance.BackColor = Color.Gainsboro;
            }

            // The allow-space checkbox applies only to Text fields.
            if (iFieldType == enumFieldType.enumText)
            {
                //Format2
                activeRow.Cells["Format2"].Activation = Activation.AllowEdit;
                activeRow.Cells["Format2"].Appearance.BackColor = Color.White;
            }
            else
            {
                activeRow.Cells["Format2"].Activation = Activation.Disabled;
                activeRow.Cells["Format2"].Appearance.BackColor = Color.Gainsboro;
            }

            // Only List rows take list values; every other type keeps that column greyed out.
            if (iFieldType == enumFieldType.enumList)
            {
                //enable listvalue column
                activeRow.Cells["ListValue"].Activation = Activation.AllowEdit;
                activeRow.Cells["ListValue"].Appearance.BackColor = Color.White;
            }
            else
            {
                activeRow.Cells["ListValue"].Activation = Activation.Disabled;
                activeRow.Cells["ListValue"].Appearance.BackColor = Color.Gainsboro;
            }
        }
        /// <summary>
        /// Walks the first band's columns by key and hides any column not named here, so new data
        /// source columns stay hidden unless added. Fixed widths are pinned by setting MinWidth and
        /// MaxWidth to Width.
        /// </summary>
        private void LayoutGrid()
        {
            foreach (UltraGridColumn oColumn in grdUserField.DisplayLayout.Bands[0].Columns)
            {
                switch (oColumn.Key)
                {
                    case "ID":
                        oColumn.Header.Caption = "";
                        oColumn.CellAppearance.BackColor = Color.Gainsboro;
                        break;

                    case "FieldType":
                        oColumn.Header.Caption = AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
                        oColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                        oColumn.ValueList = GetFieldTypeList();
                        oColumn.Width = 90;
                        oColumn.MinWidth = oColumn.Width;
                        oColumn.MaxWidth = oColumn.Width;
                        oColumn.Tag = oColumn.Width;//Fill value of width to Tag so that can be retrived when maximize grid
                        // FieldType is shown first and FieldName second; columns without an
                        // explicit position keep their order.
                        oColumn.Header.VisiblePosition = 1;
                        break;
                    case "FieldName":
                        oColumn.Header.Caption = AppResource.FRM_SELECT_NAME;
                        oColumn.CellActivation = Activation.AllowEdit;
                        oColumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                        oColumn.Header.VisiblePosition = 2;
                        // FieldName is limited to 30 characters, and MaxLength accepts only
                        // integers from 0 to 30.
                        oColumn.MaxLength = 30;//Limit user to only 30 characters
                        break;
                    case "MaxLength":
                        oColumn.Header.Caption = AppResource.USER_FIELD_MAXLENGTH;
                        oColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
                        oColumn.MinValue = 0;
                        oColumn.MaxValue = 30;
                        oColumn.Width = 70;
                        oColumn.MinWidth = oColumn.Width;
                        oColumn.MaxWidth = oColumn.Width;
                        oColumn.Tag = oColumn.Width;//Fill value of width to Tag so that can be retrived when maximize grid
                        break;
                    case "Format":
                        oColumn.Hidden = true;
                        break;
                    case "Format1":
                        oColumn.Header.Caption = AppResource.USER_FIELD_FORMAT;
                        oColumn.Width = 130;
                        oColumn.MinWidth = oColumn.Width;
                        oColumn.MaxWidth = oColumn.Width;
                        oColumn.Tag = oColumn.Width;//Fill value of width to Tag so that can be retrived when maximize grid
                        break;
                    case "Format2":
                        oColumn.Header.Caption = AppResource.USER_FIELD_ALLOWSPACE;
                        oColumn.Width = 80;
                        oColumn.MinWidth = oColumn.Width;
                        oColumn.MaxWidth = oColumn.Width;
                        oColumn.Tag = oColumn.Width;//Fill value of width to Tag so that can be retrived when maximize grid
                        oColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                        break;
                    case "ListValue":
                        oColumn.Header.Caption = AppResource.USER_FIELD_LISTVAL;
                        oColumn.Style = (Infragistics.Win.UltraWinGrid.ColumnStyle)40;
                        oColumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                        oColumn.Width = 100;
                        oColumn.MinWidth = oColumn.Width;
                        oColumn.MaxWidth = oColumn.Width;
                        oColumn.Tag = oColumn.Width;//Fill value of width to Tag so that can be retrived when maximize grid
                        oColumn.Hidden = false;
                        oColumn.MaxLength = 150;
                        break;
                    default:
                        oColumn.Hidden = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Builds one item per row of the first table LoadTitle returns, using ID converted to int
        /// as the value and Title as the text; no rows gives an empty list.
        /// </summary>
        private ValueList GetTitle()
        {
            ValueList vtlComboList = new ValueList();
            DataSet dsTitle = new DataSet();
            dsTitle = _UserField.LoadTitle();
            foreach (DataRow row in dsTitle.Tables[0].Rows)
            {
                vtlComboList.ValueListItems.Add(Convert.ToInt32(row["ID"]), row["Title"].ToString());
            }
            return vtlComboList;

        }       

        /// <summary>
        /// Value is the enum member and the shown text is its name, listed in the order None, Text,
        /// Numeric, Matrix, Date, List.
        /// </summary>
        private ValueList GetFieldTypeList()
        {
            ValueList vtlTypeList = new ValueList();
            vtlTypeList.ValueListItems.Add(enumFieldType.enumNone, Convert.ToString(enumFieldType.enumNone));
            vtlTypeList.ValueListItems.Add(enumFieldType.enumText, Convert.ToString(enumFieldType.enumText));
            vtlTypeList.ValueListItems.Add(enumFieldType.enumNumeric, Convert.ToString(enumFieldType.enumNumeric));
            vtlTypeList.ValueListItems.Add(enumFieldType.enumMatrix, Convert.ToString(enumFieldType.enumMatrix));
            vtlTypeList.ValueListItems.Add(enumFieldType.enumDate, Convert.ToString(enumFieldType.enumDate));
            vtlTypeList.ValueListItems.Add(enumFieldType.enumList, Convert.ToString(enumFieldType.enumList));
            return vtlTypeList;
        }

        /// <summary>
        /// Each format value is stored as Int16 with localized display text; the first entry, any
        /// character, is shown as none.
        /// </summary>
        private ValueList GetFormat()
        {
            ValueList vtlFormat = new ValueList();
            vtlFormat.ValueListItems.Add(Convert.ToInt16(EnumFormat.enumAnyCharacter), AppResource.TXT_ACTION_NONE);
            vtlFormat.ValueListItems.Add(Convert.ToInt16(EnumFormat.enumAlphaUppercase), AppResource.CTLUSERFIELD_UPPERCASE_AZ);           
            vtlFormat.ValueListItems.Add(Convert.ToInt16(EnumFormat.enumAlphaLowercase), AppResource.CTLUSERFIELD_LOWERCASE_az);           
            vtlFormat.ValueListItems.Add(Convert.ToInt16(EnumFormat.enumPositiveNumberDash), AppResource.CTLUSERFIELD_NUMBERS_09);
            vtlFormat.ValueListItems.Add(Convert.ToInt16(EnumFormat.enumAlphaUppercasePositiveNumberDash), AppResource.CTLUSERFIELD_UPPERCASE_ALPHANUM_AZ_09);
            vtlFormat.ValueListItems.Add(Convert.ToInt16(EnumFormat.enumAlphaLowercasePositiveNumberDash), AppResource.CTLUSERFIELD_LOWERCASE_ALPHANUM_AZ_09);
            vtlFormat.ValueListItems.Add(Convert.ToInt16(EnumFormat.enumAlphaPositiveNumberDash), AppResource.CTLUSERFIELD_ALPHANUM_AZ__az_09);
            return vtlFormat;
        }

        private ValueList GetAttribute()
        {
            ValueList vtlAttribute = new ValueList();
            DataSet dsTitle = new DataSet();
            int iScopeID = 0;                       
            dsTitle = _UserField.SelectDimention(iScopeID);
            return vtlAttribute;
        }

        private void ClearFields(UltraGridRow activeRow)
        {
            activeRow.Cells["FieldName"].Value = "";
        }

        private void grdUserField_CellListSelect(object sender, CellEventArgs e)
        {
            var o = e.Cell.Column.Key;
            switch (o)
            {
                case "FieldType":
                    grdUserField.PerformAction(UltraGridAction.ExitEditMode);
                    UltraGridRow row = e.Cell.Row;
                    
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Fires before the new value is committed, so this pass still uses the row's old
        /// FieldType; the AfterCellUpdate pass then applies the new one.
        /// </summary>
        private void grdUserField_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            ChangeFieldType(grdUserField.ActiveRow);
        }

        /// <summary>
        /// Acts only on a Format1 cell of a Matrix row. The dimension dialog is opened in update
        /// mode with id 0 and shown only if OpenRecord succeeds. If strTitle[0] is set afterwards,
        /// Format1 takes strTitle[1].
        /// </summary>
        private void grdUserField_ClickCellButton(object sender, CellEventArgs e)
        {
            if (grdUserField.ActiveCell != null)
                if (grdUserField.ActiveCell.Column.Key == "Format1")
                {
                    if (Convert.ToInt16(grdUserField.ActiveRow.Cells["FieldType"].Value) == (Int16)enumFieldType.enumMatrix)
                    {
                        frmMatrixDimension oMatrix = new frmMatrixDimension();

                        if (oMatrix.OpenRecord(CardFormAction.Update, 0))
                            oMatrix.ShowDialog();

                        // This check runs even when the dialog was not shown, so Format1 changes
                        // only if strTitle already holds a title.
                        if (oMatrix.strTitle[0] != null)
                        {
                            grdUserField.ActiveRow.Cells["Format1"].Value = oMatrix.strTitle[1];
                        }
                    }
                    else if (Convert.ToInt16(grdUserField.ActiveRow.Cells["FieldType"].Value) == (Int16)enumFieldType.enumText)
                    {
                        
                    }
                }
        }
    }
}
