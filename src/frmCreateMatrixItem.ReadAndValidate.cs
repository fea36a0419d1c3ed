/*
 * Copies the matrix item card's controls into the shared _borMatrix object, checks the matrix's
 * component items for repeated lookup codes and repeated dimension combinations, and fills the
 * quantity view that shows per-component quantities. GetDetails first runs GetDimensionCount so
 * that _dimensionMode is set, then ReadProperties copies it and the field values onto _borMatrix.
 * Validate and the tab-change handler both call the duplicate checks. Those checks set a Duplicate
 * flag on entries of _ClassComponents, refresh the component grid and colour the flagged rows. The
 * department and category lookup handlers keep the category tied to the chosen department through
 * the text boxes' Tag values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;

using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using MELDADEX.APP.Common.Account;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Contracts.Activity;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Common;
using MELDADEX.APP.Common.Helper;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.DB;
using MELDADEX.POP.DB;
using MELDADEX.POP.DB.DO;

namespace MELDADEX.POP
{
    public partial class frmCreateMatrixItem : frmBaseCard
    {
        /// <summary>
        /// Fills the quantity view (_dtQuantityView) with quantities loaded per component item. For
        /// each view row it looks up the matching components by dimension values and passes each
        /// one to AssignQuantity. The branch taken depends on _dimensionMode, so GetDimensionCount
        /// must have run first. cmbDisplayQty value 3 calls LoadQuantity and value 4 calls
        /// LoadTransferOutQuantity. Both results are read from the TransferOutQty column of their
        /// first row.
        /// </summary>
        private void AssignComponentItemsQuantityTodimension()
        {
            IEnumerable<borClassComponent> dr = null;

            switch (_dimensionMode)
            {
                // In one-dimension mode each view row stands for one Dimension1 value. The
                // quantity goes into the Quantity column, and SubTotal is overwritten with the
                // same value rather than summed.
                case enumDimensionCount.One:
                    for (int i = 0; i <= _dtQuantityView.Rows.Count - 1; i++)
                    {
                        DataRow dataRow = _dtQuantityView.Rows[i];

                        dr = GetComponentItem(Convert.ToString(dataRow["Dimension1"]), "", "");

                        foreach (borClassComponent classComponet in dr)
                        {
                            // Starts as an empty table, so when the display option is neither 3
                            // nor 4 the Rows.Count test fails and only AssignQuantity runs.
                            DataTable dtQuantity = new DataTable();
                            if (ComboHelper.SelectDataValue(cmbDisplayQty) == 3)
                            {
                                dtQuantity = _borMatrix.LoadQuantity(classComponet.ItemID);
                            }
                            else if (ComboHelper.SelectDataValue(cmbDisplayQty) == 4)
                            {
                                dtQuantity = _borMatrix.LoadTransferOutQuantity(classComponet.ItemID);
                            }
                            if (dtQuantity.Rows.Count > 0)
                            {
                                dataRow["Quantity"] = dtQuantity.Rows[0]["TransferOutQty"];
                                dataRow["SubTotal"] = dtQuantity.Rows[0]["TransferOutQty"];

                            }

                            AssignQuantity(classComponet, dataRow, "Quantity");
                        }
                    }
                    break;
                // In two-dimension mode each view row is a Dimension1 value. Each distinct
                // Dimension2 of the non-deleted components is a column named by that value.
                case enumDimensionCount.Two:
                    for (int i = 0; i <= _dtQuantityView.Rows.Count - 1; i++)
                    {
                        DataRow dataRow = _dtQuantityView.Rows[i];

                        // This list is rebuilt inside the row loop, so it is computed once per
                        // view row.
                        var dim2 = _ClassComponents.Where(c => c.Deleted == 0)
                                                    .Select(c => c.Dimension2).Distinct();

                        foreach (string item in dim2)
                        {
                            dr = GetComponentItem(Convert.ToString(dataRow["Dimension1"]), item, "");

                            foreach (borClassComponent classComponet in dr)
                            {
                                DataTable dtQuantity = new DataTable();
                                if (ComboHelper.SelectDataValue(cmbDisplayQty) == 3)
                                {
                                    dtQuantity = _borMatrix.LoadQuantity(classComponet.ItemID);
                                }
                                else if (ComboHelper.SelectDataValue(cmbDisplayQty) == 4)
                                {
                                    dtQuantity = _borMatrix.LoadTransferOutQuantity(classComponet.ItemID);
                                }
                                if (dtQuantity.Rows.Count > 0)
                                {
                                    // DBNull converts to an empty string, so a missing
                                    // TransferOutQty is written as 0 instead of null.
                                    dataRow[item] = string.IsNullOrEmpty(dtQuantity.Rows[0]["TransferOutQty"].ToString()) ? (object)0 : dtQuantity.Rows[0]["TransferOutQty"];
                                    // SubTotal accumulates across the row's columns, with an empty
                                    // SubTotal counted as 0. For example, quantities 2 and 5 in
                                    // two Dimension2 columns give 0+2=2 and then 2+5=7.
                                    dataRow["SubTotal"] = Convert.ToInt32(string.IsNullOrEmpty(dataRow["SubTotal"].ToString()) ? (object)0 : dataRow["SubTotal"])
                                                        + Convert.ToInt32(string.IsNullOrEmpty(dtQuantity.Rows[0]["TransferOutQty"].ToString()) ? (object)0 : dtQuantity.Rows[0]["TransferOutQty"]);
                                }
                                AssignQuantity(classComponet, dataRow, item);
                            }
                        }


                    }
                    break;
                // In three-dimension mode each view row carries both Dimension1 and Dimension2.
                // The columns are the distinct Dimension3 values of non-deleted components whose
                // Dimension2 is not empty.
                case enumDimensionCount.Three:
                    for (int i = 0; i <= _dtQuantityView.Rows.Count - 1; i++)
                    {
                        DataRow dataRow = _dtQuantityView.Rows[i];

                        var dim3 = _ClassComponents.Where(c => c.Deleted == 0 && !string.IsNullOrEmpty(c.Dimension2))
                                                             .Select(c => c.Dimension3).Distinct();

                        foreach (string item in dim3)
                        {
                            dr = GetComponentItem(Convert.ToString(dataRow["Dimension1"]), Convert.ToString(dataRow["Dimension2"]), item);

                            foreach (borClassComponent classComponet in dr)
                            {
                                DataTable dtQuantity = new DataTable();
                                if (ComboHelper.SelectDataValue(cmbDisplayQty) == 3)
                                {
                                    dtQuantity = _borMatrix.LoadQuantity(classComponet.ItemID);
                                }
                                else if (ComboHelper.SelectDataValue(cmbDisplayQty) == 4)
                                {
                                    dtQuantity = _borMatrix.LoadTransferOutQuantity(classComponet.ItemID);
                                }
                                if (dtQuantity.Rows.Count > 0)
                                {
                                    dataRow[item] = string.IsNullOrEmpty(dtQuantity.Rows[0]["TransferOutQty"].ToString()) ? (object)0 : dtQuantity.Rows[0]["TransferOutQty"];
                                    dataRow["SubTotal"] = Convert.ToInt32(string.IsNullOrEmpty(dataRow["SubTotal"].ToString()) ? (object)0 : dataRow["SubTotal"])
                                                        + Convert.ToInt32(string.IsNullOrEmpty(dtQuantity.Rows[0]["TransferOutQty"].ToString()) ? (object)0 : dtQuantity.Rows[0]["TransferOutQty"]);
                                }

                                AssignQuantity(classComponet, dataRow, item);
                            }
                        }


                    }
                    break;
            }

        }

        /// <summary>
        /// Order matters here: GetDimensionCount sets _dimensionMode, and ReadProperties then
        /// stores it in DimensionsCount.
        /// </summary>
        private borMatrix GetDetails()
        {
            GetDimensionCount();
            ReadProperties();
            return _borMatrix;
        }

        /// <summary>
        /// Copies the card fields onto _borMatrix.Item. Lookup code, description and notes are
        /// trimmed, but the sub-descriptions are not. Department, category and supplier IDs come
        /// from the text boxes' Tag values, which the lookup handlers set to the chosen ID or to 0.
        /// </summary>
        private void ReadProperties()
        {
            _borMatrix.Item.ItemLookupCode = txtLookupCode.Text.Trim();
            _borMatrix.Item.Description = txtDescription.Text.Trim();
            _borMatrix.Item.SubDescription1 = txtSubDesc1.Text;
            _borMatrix.Item.SubDescription2 = txtSubDesc2.Text;
            _borMatrix.Item.SubDescription3 = txtDesc3.Text;
            _borMatrix.Item.Notes = txtNotes.Text.Trim();
            _borMatrix.Item.DepartmentID = Convert.ToInt32(txtDepartment.Tag);
            _borMatrix.Item.Department = txtDepartment.Text;
            _borMatrix.Item.CategoryID = Convert.ToInt32(txtCategory.Tag);
            _borMatrix.Item.Category = txtCategory.Text;
            _borMatrix.Item.TaxID = ComboHelper.SelectDataValue(cmbItemTax);
            _borMatrix.Item.Price = Convert.ToDecimal(this.txtPrice.Value);
            _borMatrix.Item.Cost = Convert.ToDecimal(this.txtCost.Value);
            _borMatrix.Item.SupplierID = Convert.ToInt32(txtSupplier.Tag);

            _borMatrix.Item.BarcodeFormat = (MELDADEXBarcodeFormatType)ComboHelper.SelectDataValue(cmbBarcode);

            AddComponent();
            _borMatrix.Dimensions = _Dimensions;

            // If _borMatrix already holds components, entries of _ClassComponents that Contains
            // does not find there are appended. Otherwise the form's list is assigned to it
            // directly.
            if (_borMatrix.ClassComponents.Count > 0)
            {
                foreach (borClassComponent attribute in _ClassComponents)
                {
                    if (!_borMatrix.ClassComponents.Contains(attribute))
                        _borMatrix.ClassComponents.Add(attribute);
                }
            }
            else
                _borMatrix.ClassComponents = _ClassComponents;

            _borMatrix.ClassType = enumClasstype.Regular;
            _borMatrix.DimensionsCount = (short)_dimensionMode;
            _borMatrix.Title1 = ctlDimension1.DimensionName;
            _borMatrix.Title2 = ctlDimension2.DimensionName;
            _borMatrix.Title3 = ctlDimension3.DimensionName;


        }

        /// <summary>
        /// Shows the dimension set list modally, but only when both Initialize and Open return
        /// true.
        /// </summary>
        public void OpenDimensionSet()
        {
            frmDimensionSetList f = new frmDimensionSetList();
            if (f.Initialize(GlobalRMS.TableSchema["DimensionList"], false))
                if (f.Open())
                    f.ShowDialog();

        }

        private void frmCreateMatrixItem_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Choosing a department clears the category, because the category lookup is filtered by
        /// the department Tag. SetCategory runs even when the lookup is cancelled, so the category
        /// buttons always match the current department Tag.
        /// </summary>
        private void txtDepartment_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":

                    recLookup lu = new recLookup();

                    DateTime date = DateTime.Now;
                    if (GlobalRMS.Lookup.Department(lu, date))
                    {
                        this.txtDepartment.Text = Convert.ToString(lu.Name);
                        this.txtDepartment.Tag = lu.ID;
                        this.txtCategory.Text = "";
                        this.txtCategory.Tag = 0;
                    }
                    SetCategory();
                    break;
                case "delete":
                    this.txtDepartment.Text = "";
                    this.txtDepartment.Tag = 0;
                    this.txtCategory.Text = "";
                    this.txtCategory.Tag = 0;
                    SetCategory();
                    break;
            }
        }

        private void SetCategory()
        {
            // Both category buttons are enabled only while a department ID above 0 is set. After
            // "delete" the Tag is 0, so both are disabled.
            this.txtCategory.ButtonsRight["lookup"].Enabled = Convert.ToInt32(this.txtDepartment.Tag) > 0;

            this.txtCategory.ButtonsRight["delete"].Enabled = Convert.ToInt32(this.txtDepartment.Tag) > 0;

        }


        private void txtCategory_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":

                    recLookup lu = new recLookup();
                    DateTime date = DateTime.Now;
                    // The department ID from the Tag limits the category lookup to that
                    // department.
                    if (GlobalRMS.Lookup.Category(lu, date, Convert.ToInt32(this.txtDepartment.Tag)))
                    {
                        this.txtCategory.Text = Convert.ToString(lu.Name);
                        this.txtCategory.Tag = lu.ID;
                    }
                    break;
                case "delete":
                    this.txtCategory.Text = "";
                    this.txtCategory.Tag = 0;
                    break;
            }
        }

        /// <summary>
        /// When the user leaves the General tab, the lookup code is pushed to _borMatrix and
        /// validated, unless NavigateOtherItemIsDifferentItemType is set. A failed
        /// ValidateItemLookupCode returns before any quantity-view work. When any tab other than
        /// General or CompItem is entered, the dimensions are checked, the component lookup codes
        /// are validated and the quantity view is filled. On failure the user is sent back to
        /// CompItem.
        /// </summary>
        protected virtual void tabMatrix_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.PreviousSelectedTab == null) return;

            switch (e.PreviousSelectedTab.Key)
            {
                case "General":


                    _borMatrix.Item.ItemLookupCode = txtLookupCode.Text.Trim();

                    if (!NavigateOtherItemIsDifferentItemType)
                    {
                        if (!_borMatrix.ValidateItemLookupCode())
                            return;

                        // The object's code was set from this same box just above, so a non-blank
                        // value here when the box is blank can only come from
                        // ValidateItemLookupCode. That value is shown back in the box.
                        if (string.IsNullOrWhiteSpace(txtLookupCode.Text))
                        {
                            if (!string.IsNullOrWhiteSpace(_borMatrix.Item.ItemLookupCode))
                            {
                                txtLookupCode.Text = _borMatrix.Item.ItemLookupCode;
                            }
                        }
                    }

                    break;
            }
            if (!e.Tab.Key.Equals("General"))
            {
                if (!e.Tab.Key.Equals("CompItem"))
                {
                    // A false result from LoadQuantityView, which means some dimension changed,
                    // returns the user to the component tab instead of showing quantities.
                    if (!LoadQuantityView())
                    {
                        tabMatrix.Tabs["CompItem"].Selected = true;
                    }
                    else if (grdCompItem.Rows.Count > 0)
                    {
                        // Duplicate lookup codes block the quantity view.
                        // ValidateComponetItemLookupCode has already coloured the offending grid
                        // rows by this point.
                        if (!ValidateComponetItemLookupCode())
                        {
                            GlobalRMS.HandleValidation(AppResource.VAL_ITEMLOOKUPCODEUNIQUE);
                            tabMatrix.Tabs["CompItem"].Selected = true;
                            return;
                        }


                        FillQuantityView();
                    }
                    else
                    {
                        // With no component rows, the view is cleared only when navigating to an
                        // item of a different type.
                        if (NavigateOtherItemIsDifferentItemType)
                        {
                            ClearQuantityView();
                        }
                    }
                }
            }
        }

        private Boolean SaveDimensionAndComponents()
        {


            Boolean success = true;

            return success;

        }

        /// <summary>
        /// Runs its checks in order and stops at the first failure. On a failure it shows the
        /// message, selects the tab that holds the problem and focuses the relevant control. A
        /// blank lookup code is allowed only when auto-numbering is configured; the XBS store type
        /// never reads that setting, so for it auto-numbering stays off. With auto-numbering, a new
        /// code is fetched from the database, announced in a message box and written into the box.
        /// </summary>
        private Boolean Validate()
        {
            try
            {

                if (this.txtLookupCode.Text.Trim().Length == 0)
                {
                    if (string.IsNullOrWhiteSpace(txtLookupCode.Text))
                    {
                        using (SqlConnection oCon = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                        {
                        oCon.Open();
                        var useAutoNumberConfig = false;

                        if (ApplicationSession.Configuration.StoreType != StoreDatabaseType.XBS)
                        {
                            useAutoNumberConfig = GlobalRMS.DbRms.DO.CommandConfiguration.GetStatusUseAutoNumberConfig(oCon);
                        }
                        if (!useAutoNumberConfig)
                        {
                            GlobalRMS.HandleValidation(AppResource.VAL_ITEMLOOKUPCODE);
                            tabMatrix.Tabs["General"].Selected = true;
                            this.txtLookupCode.Focus();
                            return false;
                        }
                        else
                        {
                            Tuple<string, string> resultFromProc = GlobalRMS.DbRms.DO.CommandItem.GetNewAutoItemLookupCode(oCon);
                            // Item1 equal to "Exception" marks a failed procedure call. In that
                            // case Item2 holds the message to show.
                            if (resultFromProc.Item1.Equals("Exception"))
                            {
                                GlobalRMS.HandleValidation(resultFromProc.Item2);
                                tabMatrix.Tabs["General"].Selected = true;
                                this.txtLookupCode.Focus();
                                return false;
                            }

                            string msgBoxMessage = AppResource.ITEM_LOOKUP_CODE_HAS_BEEN_ASSIGNED + " " + resultFromProc.Item2;
                            MessageBox.Show(msgBoxMessage, AppResource.ITEMLOOKUPCODE
                                            , MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            txtLookupCode.Text = resultFromProc.Item2;
                        }
                        }

                    }
                }


                // At least the first dimension must be defined before a matrix can be saved.
                if (ctlDimension1.GetDetails() == null)
                {
                    GlobalRMS.HandleValidation(AppResource.VAL_ITEMONEDIMENSION);
                    tabMatrix.Tabs["CompItem"].Selected = true;
                    ctlDimension1.Focus();
                    return false;
                }

                if (_ClassComponents.Count == 0)
                {
                    GlobalRMS.HandleValidation(AppResource.VAL_ITEMCHANGEATTRIBUTEFORMATRIX);
                    tabMatrix.Tabs["CompItem"].Selected = true;
                    btnCreateComp.Focus();
                    return false;
                }

                // Both duplicate checks mark grid rows as a side effect. The dimension check runs
                // only once the lookup codes are unique.
                if (!ValidateComponetItemLookupCode())
                {
                    GlobalRMS.HandleValidation(AppResource.VAL_ITEMLOOKUPCODEUNIQUE);
                    tabMatrix.Tabs["CompItem"].Selected = true;
                    return false;
                }

                if (!ValidateComponentDimension())
                {
                    GlobalRMS.HandleValidation(AppResource.VAL_DIMENSIONUNIQUE);
                    tabMatrix.Tabs["CompItem"].Selected = true;
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns true only when none of the three dimension controls reports a change. The
        /// non-short-circuit &amp; reads all three DimensionChanged values. When the dimensions
        /// validate, a confirmation is shown, and either answer leads to false.
        /// </summary>
        private bool LoadQuantityView()
        {

            if (!ctlDimension1.DimensionChanged & !ctlDimension2.DimensionChanged & !ctlDimension3.DimensionChanged)
            {

                return true;
            }
            else
            {
                if (ValidateDimensions())
                {
                    if (GlobalRMS.Confirm(AppResource.VAL_ITEMCHANGEATTRIBUTEFORMATRIX, true))
                    {
                        return false;
                    }
                    else
                    {
                        return false;

                    }
                }
                else
                {
                    return false;
                }



            }

        }

        /// <summary>
        /// Flags components whose lookup code is not unique and returns false if any were flagged.
        /// The first pass works inside the form's own non-deleted components. For each code used
        /// more than once, the entry with the smallest Key stays unflagged and the rest get
        /// Duplicate = 1; for example, keys A1, A2 and A3 sharing code X flag A2 and A3. The second
        /// pass checks the codes against the database. Flags are only set here, never cleared. The
        /// result is also stored in blnDuplicate.
        /// </summary>
        private bool ValidateComponetItemLookupCode()
        {
            bool success = true;

            // Lookup codes that more than one non-deleted component shares.
            var query = (from CC in _ClassComponents
                         where CC.Deleted == 0
                         group CC.ItemID by new { CC.ItemLookupCode } into g
                         where g.Count() > 1 // if count greater than 1, it means duplicated
                         select new { g.Key.ItemLookupCode }).Distinct();

            // Every distinct lookup code in use, sent to the database check below.
            var query2 = (from CC in _ClassComponents
                          where CC.Deleted == 0
                          group CC.ItemID by new { CC.ItemLookupCode } into g
                          select new { g.Key.ItemLookupCode }).Distinct();


            // Starts at -1 and is incremented before each write, so the first code lands at index
            // 0.
            int count = -1;

            // select using existing componentitem info 
            foreach (var item in query.ToList())
            {
                var row = (from CC in _ClassComponents
                           where CC.Deleted == 0 && CC.ItemLookupCode == item.ItemLookupCode
                           select CC);

                string minKey = row.Min(cc => cc.Key);
                var dt = row.Where(cd => cd.Key != minKey);

                foreach (borClassComponent item1 in dt)
                {
                    borClassComponent _compItem = _ClassComponents.Search(item1.Key);
                    _compItem.Duplicate = 1;
                }
                success = false;
            }

            //else select from db

            count = -1;
            string[] strArray = new string[query2.Count()];
            foreach (var a in query2)
            {
                count++;

                // Each code is wrapped in single quotes after its own quotes are escaped, so codes
                // A and B give 'A','B'.
                strArray[count] = "'" + a.ItemLookupCode.ToEscapedSigleQuoteString() + "'";
            }
            string joinedString = string.Join(",", strArray);
            // With no non-deleted components the list is empty, so the literal text Null is sent
            // instead.
            if (string.IsNullOrEmpty(joinedString)) joinedString = "Null";

            DataSet _ds = _borMatrix.GetDuplicateItemLookupCodes(joinedString);

            for (int j = 0; j <= _ds.Tables[0].Rows.Count - 1; j++)
            {

                DataRow dr = _ds.Tables[0].Rows[j];

                // A returned row with the same code but a different ID is another record, so the
                // matching components are flagged. A component whose ID equals the returned ID is
                // the same record and is left alone.
                var row = (from d in _ClassComponents
                           where d.ItemLookupCode == Convert.ToString(dr["ItemLookupCode"])
                            && d.ID != Convert.ToInt32(dr["ID"]) && d.Deleted == 0
                           select d);

                foreach (borClassComponent item in row)
                {
                    borClassComponent _compItem = _ClassComponents.Search(item.Key);
                    _compItem.Duplicate = 1;
                    success = false;
                }


            }

            //show duplicated lookupcode from _Classcomponent
            FillComponentItem();
            MarkDuplicateRows();
            blnDuplicate = success;
            return success;

        }

        /// <summary>
        /// Flags every component whose dimension combination was already seen and returns false if
        /// any was flagged. The key is "D1-D2-D3" with "(none)" removed, so Red/(none)/(none)
        /// becomes "Red--". The seen-list is declared outside the loops, so a combination repeated
        /// under different lookup codes is caught too. The grouping by lookup code only sets the
        /// visiting order.
        /// </summary>
        private bool ValidateComponentDimension()
        {

            bool success = true;

            List<string> dim = new List<string>();

            foreach (var item in _ClassComponents.GroupBy(c => c.ItemLookupCode).Select(g => g.First()))
            {
                // The grouping above includes deleted components' codes, but this filter skips
                // deleted entries, so they are never compared.
                var row = from CC in _ClassComponents
                          where CC.ItemLookupCode == item.ItemLookupCode
                          && CC.Deleted == 0
                          select CC;

                foreach (borClassComponent i in row)
                {
                    string d = string.Format("{0}-{1}-{2}", i.Dimension1, i.Dimension2, i.Dimension3).Replace("(none)", "");

                    if (dim.Contains(d))
                    {

                        borClassComponent _compItem = _ClassComponents.Search(i.Key);
                        _compItem.Duplicate = 1;
                        success = false;
                    }
                    else
                    {
                        dim.Add(d);
                    }
                }
            }

            FillComponentItem();
            MarkDuplicateRows();

            blnDuplicate = success;
            return success;
        }

        /// <summary>
        /// Reads the Duplicate cell of each grid row and paints it red when the value is 1,
        /// otherwise transparent. Both validators call it after FillComponentItem, so the colours
        /// match the flags just set.
        /// </summary>
        private void MarkDuplicateRows()
        {
            for (int i = 0; i <= grdCompItem.Rows.Count - 1; i++)
            {

                if (Convert.ToInt16(grdCompItem.Rows[i].Cells["Duplicate"].Value) == 1)
                    grdCompItem.Rows[i].Appearance.BackColor = Color.Red;
                else
                    grdCompItem.Rows[i].Appearance.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Builds an ID/Description table of the dimensions that have non-deleted attributes, with
        /// ID set to the DimensionCount enum value. It uses this table to fill the three
        /// quantity-axis combos and then the display-mode combo, then sets up and formats the
        /// quantity grid.
        /// </summary>
        private void FillQuantityView()
        {
            int ctr = 0;
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Description");

            foreach (borDimension dimension in _Dimensions)
            {
                if (dimension.DimensionAttributes.NonDeletedCount > 0)
                {
                    DataRow dr = dt.NewRow();
                    dr["ID"] = Convert.ToInt32(dimension.DimensionCount);
                    dr["Description"] = dimension.Description;
                    dt.Rows.Add(dr);
                    ctr++;
                }
            }


            // The number of used dimensions decides which combos are editable. With two, cmbQty1
            // and cmbQty3 are enabled and cmbQty2 is disabled. With zero or more than three, the
            // enabled states are left as they were.
            if (ctr == 1)
            {
                this.cmbQty1.Enabled = true;
                this.cmbQty2.Enabled = false;
                this.cmbQty3.Enabled = false;
            }
            else if (ctr == 2)
            {
                this.cmbQty1.Enabled = true;
                this.cmbQty2.Enabled = false;
                this.cmbQty3.Enabled = true;
            }
            else if (ctr == 3)
            {
                this.cmbQty1.Enabled = true;
                this.cmbQty2.Enabled = true;
                this.cmbQty3.Enabled = true;
            }

            ComboHelper.FillCombo(cmbQty1, dt, "Description", 0);
            ComboHelper.FillCombo(cmbQty2, dt, "Description", 1);
            ComboHelper.FillCombo(cmbQty3, dt, "Description", 2);
            ComboHelper.FillCombo(cmbDisplayQty, PreviewData.QuantityView, "Description", 0);


            InitQuantityTable();
            FormatQuantityGrid();
        }

        /// <summary>
        /// Sets _dimensionMode from the non-deleted dimension records for levels 3 and 2. It is
        /// Three if level 3 has any non-deleted attribute, otherwise Two if level 2 does, otherwise
        /// One. SingleOrDefault throws if more than one non-deleted record matches a level. Both
        /// results are dereferenced, so each level is expected to have a non-deleted record.
        /// </summary>
        private void GetDimensionCount()
        {
            borDimension tempDim3 = (borDimension)_Dimensions.SingleOrDefault(dim => dim.DimensionCount ==
                                                                                     enumDimensionCount.Three &&
                                                                                     dim.Deleted == 0);
            borDimension tempDim2 = (borDimension)_Dimensions.SingleOrDefault(dim => dim.DimensionCount ==
                                                                                           enumDimensionCount.Two &&
                                                                                           dim.Deleted == 0);

            if (tempDim3.DimensionAttributes.NonDeletedCount == 0)
            {
                // Level 2 is examined only when level 3 is empty, so three dimensions are reported
                // even if level 2 has no attributes.
                if (tempDim2.DimensionAttributes.NonDeletedCount == 0)
                {
                    _dimensionMode = enumDimensionCount.One;

                }
                else
                {
                    _dimensionMode = enumDimensionCount.Two;
                }
            }
            else
            {
                _dimensionMode = enumDimensionCount.Three;
            }
        }

    }
}
