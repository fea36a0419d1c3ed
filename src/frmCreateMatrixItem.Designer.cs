using System;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;
namespace MELDADEX.POP
{
    public partial class frmCreateMatrixItem : frmBaseCard
    {
        private void wizard_finished(ClassComponents components)
        {
            foreach (borClassComponent item in components)
            {
                _ClassComponents.Add(item);
            }
            FillComponentItem();
        }

        private void grdCompItem_CellListSelect(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            
            borClassComponent strComp = null;
            switch (e.Cell.Column.Key)
            {
                case "Dimension1":                    
                case "Dimension2":
                case "Dimension3":
                    strComp = _ClassComponents.Search(Convert.ToString(e.Cell.Row.Cells["Key"].Value));
                    strComp.Dimension1 = Convert.ToString(e.Cell.Row.Cells["Dimension1"].Value);
                    strComp.Dimension2 = Convert.ToString(e.Cell.Row.Cells["Dimension2"].Value);
                    strComp.Dimension3 = Convert.ToString(e.Cell.Row.Cells["Dimension3"].Value);
                    break;
                
            }
        }
       
        private void txtSupplier_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    recLookup lkpSupplier  = new recLookup();
                    DateTime dteDefault = System.DateTime.Now;
                    if (MELDADEX.RMSPOP.Forms.GlobalRMS.Lookup.Supplier((MELDADEX.RMSPOP.Common.ILookupable)lkpSupplier, dteDefault))
                    {
                        txtSupplier.Text = Convert.ToString(lkpSupplier.Name);
                        txtSupplier.Tag = lkpSupplier.ID;
                    }
                    break;
                case "delete":
                    txtSupplier.Text = "<" + AppResource.TXT_ACTION_NONE + ">";
                    txtSupplier.Tag = 0;
                    break;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {

            Infragistics.Win.UltraWinGrid.UltraGridRow activerow = this.grdCompItem.ActiveRow;
            if (activerow != null)
            {
                
                var returnVal = _ClassComponents.Search(Convert.ToString(activerow.Cells["Key"].Value));
                _ClassComponents.Remove(Convert.ToString(activerow.Cells["Key"].Value));
                FillComponentItem();
                UpdateButtonsEnableAndDimensions();
            }
        }

        void FormatQuantityGrid()
        {
            EnableQuantityGrid();
            int keyIndex = this.grdQuantity.DisplayLayout.Bands[0].Columns.IndexOf("(none)");
            if (keyIndex > 0)
                this.grdQuantity.DisplayLayout.Bands[0].Columns[keyIndex].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        }


        private void btnFilter_Click(object sender, EventArgs e)
        {
            GetDimensionCount();
            frmCompFilter frmfilter = new frmCompFilter(_Dimensions, _dimensionMode);
            if (frmfilter.ShowDialog() == DialogResult.OK)
            {
                filter_Ok_Cliked(frmfilter.Attribute1, frmfilter.Attribute2, frmfilter.Attribute3);
            }
        }

        private void filter_Ok_Cliked(System.Collections.ArrayList aryList1, System.Collections.ArrayList aryList2, System.Collections.ArrayList aryList3)
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.grdCompItem.Rows)
            {
                row.Hidden = true;
            }

            Infragistics.Win.UltraWinGrid.UltraGridRow[] searchedrows = GetRow(aryList1, aryList2, aryList3);
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in searchedrows)
            {
                row.Hidden = false;
            }
        }
        Infragistics.Win.UltraWinGrid.UltraGridRow[] GetRow(System.Collections.ArrayList Dim1, System.Collections.ArrayList Dim2, System.Collections.ArrayList Dim3)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow[] rows = (Infragistics.Win.UltraWinGrid.UltraGridRow[])(this.grdCompItem.Rows.All);
            var searchedRows = rows.Where(r => ContainsString(Convert.ToString(r.Cells["Dimension1"].Value), Dim1) 
                && ContainsString(Convert.ToString(r.Cells["Dimension2"].Value), Dim2) 
                && ContainsString(Convert.ToString(r.Cells["Dimension3"].Value), Dim3));
            return searchedRows.ToArray();
        }
        bool ContainsString(string compareTo, System.Collections.ArrayList aryList)
        {
            bool IsCheck = false;
            if (aryList.Count > 0)
            {
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in aryList)
                {
                    if (compareTo.Contains(Convert.ToString(item.Value)))
                        IsCheck = true;
                }
            }
            else {
                IsCheck = true;
            }
            return IsCheck;
        }
        private void btnChooseColms_Click(object sender, EventArgs e)
        {
            frmAddColumns frm = new frmAddColumns();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                columns_Ok();
            }
        }
        private void columns_Ok()
        {
            System.Collections.ArrayList colms = this.BO.ShowFields;
            System.Collections.ArrayList availableColms = this.BO.AvailableFields;
            var listColms = this.grdCompItem.DisplayLayout.Bands[0].Columns.Cast<Infragistics.Win.UltraWinGrid.UltraGridColumn>().Select(col => col.Key).ToList();
            foreach (System.Data.DataRow row in availableColms)
            {
                if (listColms.Contains(row["Description"].ToString()))
                {
                    Infragistics.Win.UltraWinGrid.UltraGridColumn colm = this.grdCompItem.DisplayLayout.Bands[0].Columns[row["Description"].ToString()];
                    colm.Hidden = true;
                }
            }
            foreach (String value in colms)
            {
                if (listColms.Contains(value))
                {
                    Infragistics.Win.UltraWinGrid.UltraGridColumn colm = this.grdCompItem.DisplayLayout.Bands[0].Columns[value.ToString()];
                    colm.Hidden = false;
                    if (value.ToLower().Equals("quantity"))
                    {
                        if (AllowToChangeItemOnHandQuantity())
                            colm.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        else
                            colm.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    }
                }
            }
        }
        public Infragistics.Win.ValueList FillDepartmentList()
        {
            Infragistics.Win.ValueList department = new Infragistics.Win.ValueList();
            System.Data.DataSet ds = new System.Data.DataSet();
            ds = _borMatrix.LoadDepartment();
            department.ValueListItems.Add(new Infragistics.Win.ValueListItem(0, AppResource.TXT_LIST_NONE));
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                department.ValueListItems.Add(ds.Tables[0].Rows[i]["ID"], ds.Tables[0].Rows[i]["Name"].ToString());
            }
            return department;
        }
        
        public Infragistics.Win.ValueList FillCategoryList(int DeptID)
        {
            Infragistics.Win.ValueList Category = new Infragistics.Win.ValueList();
            System.Data.DataSet ds = new System.Data.DataSet();
            ds = _borMatrix.LoadCategory(DeptID);
            Category.ValueListItems.Add(new Infragistics.Win.ValueListItem(0, AppResource.TXT_LIST_NONE));
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                Category.ValueListItems.Add(ds.Tables[0].Rows[i]["ID"], ds.Tables[0].Rows[i]["Name"].ToString());
            }
            return Category;
        }
        private bool AllowToChangeItemOnHandQuantity()
        {
            try
            {
                if (this.AccessManager.Probe(MELDADEX.APP.Common.ManagerRights.ItemsPrivileges.KEY) || this.AccessManager.Probe(MELDADEX.APP.Common.ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY))
                    return true;
                if (this.AccessManager.Probe(MELDADEX.APP.Common.ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY +":"+ 0))
                    return false;
                return true;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        private void ClearQuantityView()
        {
            this.cmbQty1.Items.Clear();
            this.cmbQty2.Items.Clear();
            this.cmbQty3.Items.Clear();
            this.cmbDisplayQty.Items.Clear();
            this.grdQuantity.DataSource = null;
            this.grdQuantity.Refresh();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
