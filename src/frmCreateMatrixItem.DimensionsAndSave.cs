/*
 * Keeps up to three dimension attribute lists in step with the component-item grid, loads the card
 * from the matrix record, and saves it. An attribute edit in any dimension grid renames the
 * matching attribute in _Dimensions, then renames every component row that carried the old name.
 * Deleting a dimension drops its dimension records and each class component using it, then
 * rebuilds the component grid. SetDetails creates _Dimensions with one entry per dimension, so it
 * has to run before the edit and delete handlers. Saving ends pending grid edits, validates, warns
 * when there are fewer components than attribute combinations, can copy changed item fields onto
 * components by reflection, and then writes the record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.APP.Common.Helper;
using MELDADEX.APP.Resources;
using MELDADEX.POP.RP;
using MELDADEX.RMS.CardControls;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using System.Linq;

namespace MELDADEX.POP
{
    public partial class frmCreateMatrixItem : frmBaseCard
    {
        /// <summary>
        /// Runs only for the "Attribute" column of the first dimension grid. SingleOrDefault throws
        /// if more than one non-deleted dimension ONE exists. The attribute is found by the Code in
        /// the dimension grid row at the edited row's index. Its old name is kept so that matching
        /// component rows can be renamed. For example, renaming "Red" to "Crimson" changes each
        /// grdCompItem row whose Dimension1 is "Red".
        /// </summary>
        private void Grid_AfterCellUpdate1(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Attribute")
            {
                string dim1 = "";
                borDimension d = _Dimensions.SingleOrDefault(x => (x.DimensionCount == enumDimensionCount.ONE && x.Deleted == 0));
                if (d == null) return;
                if (d.DimensionAttributes.NonDeletedCount > 0)
                {
                    foreach (DimensionAttribute da in d.DimensionAttributes)
                    {
                        // Only the first attribute with a matching code is renamed, because of the
                        // break.
                        if (da.Code == Convert.ToString(ctlDimension1.Grid.Rows[e.Cell.Row.Index].Cells["Code"].Value))
                        {
                            dim1 = da.Attribute;
                            da.Attribute = Convert.ToString(e.Cell.Value);
                            break;
                        }
                    }
                }

                // dim1 stays empty when no code matched or the old attribute was itself empty, and
                // then no component row is renamed.
                if (grdCompItem.Rows.Count > 0 && dim1 != "")
                {
                    for (int ctr = 0; ctr <= grdCompItem.Rows.Count - 1; ctr++)
                    {
                        if (Convert.ToString(grdCompItem.Rows[ctr].Cells["Dimension1"].Value) == dim1)
                        {
                            grdCompItem.Rows[ctr].Cells["Dimension1"].Value = Convert.ToString(e.Cell.Value);
                        }
                    }
                }
                // The grid is reformatted after every Attribute edit, even when no row was
                // renamed.
                FormatCompItemGrid();
            }

        }
        /// <summary>
        /// Same flow as Grid_AfterCellUpdate1, but for dimension TWO, ctlDimension2 and the
        /// Dimension2 column of grdCompItem.
        /// </summary>
        private void Grid_AfterCellUpdate2(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Attribute")
            {
                string dim2 = "";
                borDimension d = _Dimensions.SingleOrDefault(x => (x.DimensionCount == enumDimensionCount.TWO && x.Deleted == 0));
                if (d == null) return;
                if (d.DimensionAttributes.NonDeletedCount > 0)
                {
                    foreach (DimensionAttribute da in d.DimensionAttributes)
                    {
                        if (da.Code == Convert.ToString(ctlDimension2.Grid.Rows[e.Cell.Row.Index].Cells["Code"].Value))
                        {
                            dim2 = da.Attribute;
                            da.Attribute = Convert.ToString(e.Cell.Value);
                            break;
                        }
                    }
                }

                // dim2 stays empty when no code matched or the old attribute was empty, and then
                // no component row is renamed.
                if (grdCompItem.Rows.Count > 0 && dim2 != "")
                {
                    for (int ctr = 0; ctr <= grdCompItem.Rows.Count - 1; ctr++)
                    {
                        if (Convert.ToString(grdCompItem.Rows[ctr].Cells["Dimension2"].Value) == dim2)
                        {
                            grdCompItem.Rows[ctr].Cells["Dimension2"].Value = Convert.ToString(e.Cell.Value);
                        }
                    }
                }
                FormatCompItemGrid();
            }
        }
        /// <summary>
        /// Same flow as Grid_AfterCellUpdate1, but for dimension THREE, ctlDimension3 and the
        /// Dimension3 column of grdCompItem.
        /// </summary>
        private void Grid_AfterCellUpdate3(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Attribute")
            {
                string dim3 = "";
                borDimension d = _Dimensions.SingleOrDefault(x => (x.DimensionCount == enumDimensionCount.THREE && x.Deleted == 0));
                if (d == null) return;
                if (d.DimensionAttributes.NonDeletedCount > 0)
                {
                    foreach (DimensionAttribute da in d.DimensionAttributes)
                    {
                        if (da.Code == Convert.ToString(ctlDimension3.Grid.Rows[e.Cell.Row.Index].Cells["Code"].Value))
                        {
                            dim3 = da.Attribute;
                            da.Attribute = Convert.ToString(e.Cell.Value);
                            break;
                        }
                    }
                }

                if (grdCompItem.Rows.Count > 0 && dim3 != "")
                {
                    for (int ctr = 0; ctr <= grdCompItem.Rows.Count - 1; ctr++)
                    {
                        if (Convert.ToString(grdCompItem.Rows[ctr].Cells["Dimension3"].Value) == dim3)
                        {
                            grdCompItem.Rows[ctr].Cells["Dimension3"].Value = Convert.ToString(e.Cell.Value);
                        }
                    }
                }
                FormatCompItemGrid();
            }
        }

        /// <summary>
        /// Drops every dimension record of count THREE, whatever its Deleted flag. It then drops
        /// every class component whose Dimension3 is not the empty string, and rebuilds the
        /// component grid and button states from what remains.
        /// </summary>
        private void ctlDimension3_DimensionDeleted()
        {
            var records = _Dimensions.Where(d => d.DimensionCount == enumDimensionCount.THREE);
            foreach (borDimension dim in records)
            {
                _Dimensions.Remove(dim.Key);
            }

            // A component with an empty Dimension3 is kept. For example, components made only from
            // dimensions one and two survive.
            var cmpRecords = _ClassComponents.Where(b => (b.Dimension3 != ""));
            foreach (borClassComponent b in cmpRecords)
            {
                _ClassComponents.Remove(b.Key);
            }

            // FillComponentItem runs after both removals, so the rebuilt grid no longer shows the
            // dropped components.
            FillComponentItem();
            UpdateButtonsEnableAndDimensions();
        }

        /// <summary>
        /// Same as ctlDimension3_DimensionDeleted, but for dimension TWO and the components'
        /// Dimension2 value.
        /// </summary>
        private void ctlDimension2_DimensionDeleted()
        {
            var records = _Dimensions.Where(d => d.DimensionCount == enumDimensionCount.TWO);
            foreach (borDimension dim in records)
            {
                _Dimensions.Remove(dim.Key);
            }

            var cmpRecords = _ClassComponents.Where(b => (b.Dimension2 != ""));
            foreach (borClassComponent b in cmpRecords)
            {
                _ClassComponents.Remove(b.Key);
            }

            FillComponentItem();
            UpdateButtonsEnableAndDimensions();
        }

        /// <summary>
        /// Same as ctlDimension3_DimensionDeleted, but for dimension ONE and the components'
        /// Dimension1 value.
        /// </summary>
        private void ctlDimension1_DimensionDeleted()
        {
            var records = _Dimensions.Where(d => d.DimensionCount == enumDimensionCount.ONE);
            foreach (borDimension dim in records)
            {
                _Dimensions.Remove(dim.Key);
            }

            var cmpRecords = _ClassComponents.Where(b => (b.Dimension1 != ""));
            foreach (borClassComponent b in cmpRecords)
            {
                _ClassComponents.Remove(b.Key);
            }

            FillComponentItem();
            UpdateButtonsEnableAndDimensions();
        }

        /// <summary>
        /// Shows the validation message. A CustomStatus of 0 also moves the user to the first tab
        /// and focuses the lookup code box.
        /// </summary>
        private void _borMatrix_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);

            if (e.CustomStatus == 0)
            {
                tabMatrix.Tabs[0].Selected = true;
                txtLookupCode.Focus();
            }

        }

        /// <summary>
        /// Fills the card from _borMatrix and rebuilds _Dimensions from scratch, so earlier
        /// dimension entries are discarded.
        /// </summary>
        private void SetDetails()
        {
            _Dimensions = new Dimensions();


            txtLookupCode.Text = Convert.ToString(_borMatrix.Item.ItemLookupCode);
            txtSubDesc1.Text = Convert.ToString(_borMatrix.Item.SubDescription1);
            txtSubDesc2.Text = Convert.ToString(_borMatrix.Item.SubDescription2);
            txtDesc3.Text = Convert.ToString(_borMatrix.Item.SubDescription3);
            txtNotes.Text = Convert.ToString(_borMatrix.Item.Notes);
            txtDescription.Text = Convert.ToString(_borMatrix.Item.Description);
            txtDepartment.Text = Convert.ToString(_borMatrix.Item.Department);
            // Department, category and supplier keep their IDs in the text boxes' Tag, next to the
            // display text.
            txtDepartment.Tag = Convert.ToInt32(_borMatrix.Item.DepartmentID);
            txtCategory.Text = Convert.ToString(_borMatrix.Item.Category);
            txtCategory.Tag = Convert.ToInt32(_borMatrix.Item.CategoryID);
            txtSupplier.Tag = Convert.ToInt32(_borMatrix.Item.SupplierID);
            txtPrice.Value = _borMatrix.Item.Price;
            txtCost.Value = _borMatrix.Item.Cost;
            // Price and cost share the same appearance. Each box is enabled only when the current
            // cashier has the matching privilege.
            txtCost.Appearance = txtPrice.Appearance = _disabledAppearance;
            txtCost.Enabled = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToViewCostInformation;
            txtPrice.Enabled = Global.BRule.AccessManager._Cashier.PrivilegesOptions.Allowed_ToAccessPricing;

            // A SupplierID of 0 shows the resource text for no action in angle brackets instead of
            // a supplier name.
            if (_borMatrix.Item.SupplierID == 0)
                txtSupplier.Text = "<" + AppResource.TXT_ACTION_NONE + ">";
            else
                txtSupplier.Text = Convert.ToString(_borMatrix.Supplier);
            // New items take the store's default tax, and existing items take their own TaxID.
            if (Action == CardFormAction.Add_new)
                cmbItemTax.SelectedIndex = ComboHelper.GetCmbIndex(cmbItemTax, ((SessionRMS)Global.Session).Store.ItemTaxID);
            else
                cmbItemTax.SelectedIndex = ComboHelper.GetCmbIndex(cmbItemTax, _borMatrix.Item.TaxID);
            cmbBarcode.SelectedIndex = ComboHelper.GetCmbIndex(cmbBarcode, Convert.ToInt32(_borMatrix.Item.BarcodeFormat));


            // Each of the three slots gets the matrix's non-deleted dimension of that count, or a
            // new blank one. The slot's count is set on it, it is passed to its control and it is
            // added to _Dimensions, so _Dimensions ends with three entries.
            borDimension BO = GetDimension(enumDimensionCount.ONE);
            BO.DimensionCount = enumDimensionCount.ONE;
            ctlDimension1.SetDetails(BO);
            _Dimensions.Add(BO);

            BO = GetDimension(enumDimensionCount.TWO);
            BO.DimensionCount = enumDimensionCount.TWO;
            ctlDimension2.SetDetails(BO);
            _Dimensions.Add(BO);

            BO = GetDimension(enumDimensionCount.THREE);
            BO.DimensionCount = enumDimensionCount.THREE;
            ctlDimension3.SetDetails(BO);
            _Dimensions.Add(BO);

            _ClassComponents = _borMatrix.ClassComponents;
            // When the matrix already has components, all three controls start with
            // DimensionChanged cleared.
            if (_ClassComponents.Count > 0)
            {
                ctlDimension1.DimensionChanged = false;
                ctlDimension2.DimensionChanged = false;
                ctlDimension3.DimensionChanged = false;
            }

            FillComponentItem();
        }

        /// <summary>
        /// Returns the single non-deleted dimension of the given count, or a new borDimension when
        /// there is none. SingleOrDefault throws if two such dimensions exist.
        /// </summary>
        private borDimension GetDimension(enumDimensionCount dimCount)
        {
            borDimension BO = _borMatrix.Dimensions.SingleOrDefault(D => (D.DimensionCount == dimCount && D.Deleted == 0));
            if (BO == null) BO = new borDimension();
            return BO;
        }

        /// <summary>
        /// Wraps SaveRecord and turns concurrency and SQL errors into error messages, with the
        /// concurrency error using a resource text. On success, when the form has an Owner, the
        /// record owner is told the new lookup code in the form "1:ItemLookupCode:0:&lt;code&gt;".
        /// On failure, the record control is reinitialised.
        /// </summary>
        protected override bool SaveRecordBase(int action)
        {
            bool isSaved = false;
            try
            {
                if (!this.SaveRecord(action)) return false;
                isSaved = true;
            }
            catch (DBConcurrencyException)
            {
                GlobalRMS.HandleError(GlobalRMS.DbRms.Session.TextRms["ERR_CONCURRENCY"]);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

            if (isSaved)
            {
                if (this.Owner != null)
                {
                    var m = this.RecordOwner as MELDADEX.APP.Forms.IParentFormV2;
                    m.SynchRecord(this.ParentRecordID, new List<string> {
                        $"1:ItemLookupCode:0:{this.BO.Current.Item.ItemLookupCode}"
                    });
                }
            }
            else
                this.InitRecordControl();

            return isSaved;
        }

        protected override bool SaveRecord(int action)
        {
            bool isSaved = false;
            try
            {
                // Ends editing in the grids so typed values are in their rows before Validate
                // runs. The first dimension grid commits its row, while the other grids only
                // deactivate the active cell.
                ctlDimension1.Grid.PerformAction(UltraGridAction.CommitRow);
                ctlDimension2.Grid.PerformAction(UltraGridAction.DeactivateCell);
                ctlDimension3.Grid.PerformAction(UltraGridAction.DeactivateCell);
                grdQuantity.PerformAction(UltraGridAction.DeactivateCell);

                if (Validate())
                {
                    // The three dimension controls are checked in order, and the first one that
                    // fails stops the save without an error message.
                    if (!ctlDimension1.CheckCodeEmpty()) return false;

                    if (!ctlDimension2.CheckCodeEmpty()) return false;

                    if (!ctlDimension3.CheckCodeEmpty()) return false;

                    borMatrix BO = GetDetails();

                    // count is the product of the attribute counts of the dimensions that have
                    // attributes. A dimension with none is skipped rather than making the product
                    // zero. For example, 3 colours, 4 sizes and no third dimension give 12, and 0
                    // remains only when no dimension has attributes.
                    int count=0;
                    int AttributeCnt = 0;
                    foreach (borDimension dimBO in BO.Dimensions)
                    {
                        AttributeCnt = dimBO.DimensionAttributes.Count();
                        if (AttributeCnt > 0)
                        {
                            if (count == 0) count = 1;
                            count = count * AttributeCnt;
                        }
                    }
                    // With fewer components than combinations, the user must confirm, and
                    // declining cancels the save.
                    if (BO.ClassComponents.Count() < count)
                    {
                        if (!GlobalRMS.Confirm(AppResource.VAL_ITEMCHANGEATTRIBUTEFORMATRIX + "\r\n" + AppResource.MSG_CLOSE_ITEM_WITHOUT_CREATING_NEWCOMPS, true)) return false;
                    }

                    // The lookup code is passed with its single quotes escaped and wrapped in
                    // quotes.
                    var ComponentBO = _borMatrix.GetDuplicateItemLookupCodes($"'{BO.Item.ItemLookupCode.ToEscapedSigleQuoteString()}'");
                    // Components are updated only if the matrix reports changes needing it, the
                    // lookup returned at least one row, and the user agrees.
                    if (BO.RequireUpdateComponents && ComponentBO.Tables[0].Rows.Count>0)
                    {
                        if (GlobalRMS.Confirm(AppResource.MSG_UPDATE_MATRIXCOMPONENT, false))
                        {
                            foreach (borClassComponent cmpItem in BO.ClassComponents)
                            {
                                if (cmpItem.Deleted == 0)
                                {
                                    // For each name in UpdatedFields, a public instance property
                                    // of that name is looked up on the component, ignoring case.
                                    // If it exists, the item's value of that name is read and
                                    // assigned to it, and names the component lacks are skipped.
                                    // Components marked deleted are left untouched.
                                    foreach (string field in BO.UpdatedFields)
                                    {
                                        PropertyInfo CmpItemProp = cmpItem
                                            .GetType().GetProperty(field, (BindingFlags.Public | BindingFlags.GetProperty |
                                            BindingFlags.Instance | BindingFlags.IgnoreCase));
                                        if (CmpItemProp != null)
                                        {
                                            object val = BO.Item
                                                .GetType().InvokeMember(field, (BindingFlags.Public | BindingFlags.GetProperty |
                                                BindingFlags.Instance | BindingFlags.IgnoreCase), null, BO.Item, null);
                                            CmpItemProp.SetValue(cmpItem, val);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The record is written only if the lookup code passes validation.
                    if (BO.ValidateItemLookupCode())
                    {
                        // A return of 0 from Save counts as failure. The component tab is shown
                        // and false is returned.
                        if (this.BO.Save(BO, enumTargetDatabase.RMSPOP) == 0)
                        {
                            tabMatrix.Tabs["CompItem"].Selected = true;
                            return false;
                        }

                        // On success the new item ID becomes the form's record ID.
                        _RecordID = BO.Item.ID;
                        isSaved = true;
                    }
                }

            }
            catch (CancellException) { }
            catch (ValidationException ex)
            {
                // A ValidationException is shown as an error and the method returns false, as does
                // a CancellException, which is ignored silently.
                GlobalRMS.HandleError(ex.Message);
            }

            return isSaved;
        }

        /// <summary>
        /// Adds one component's figure, chosen by _DisplayQtyView, to the row's column for its
        /// dimension value and to SubTotal. A DBNull cell counts as zero, and an empty dimension
        /// value goes to the "(none)" column. For example, under Available, components with
        /// Quantity 5 and Committed 1, then Quantity 3 and Committed 0, leave the column and
        /// SubTotal at 4 and then 7. Any other view leaves the row unchanged.
        /// </summary>
        private void AssignQuantity(borClassComponent compItem, System.Data.DataRow dr, string strDimension )
        {
            if (string.IsNullOrEmpty(strDimension)) strDimension = "(none)";
            switch (_DisplayQtyView)
            {
                case enumQuantityView.Quantity:
                    // The Quantity view adds in decimal, while the other views add in double.
                    dr[strDimension] = (dr[strDimension] == DBNull.Value)
                        ? decimal.Zero + Convert.ToDecimal(compItem.Quantity) : Convert.ToDecimal(dr[strDimension]) + Convert.ToDecimal(compItem.Quantity);
                    dr["SubTotal"] = (dr["SubTotal"] == DBNull.Value)
                        ? decimal.Zero + Convert.ToDecimal(compItem.Quantity) : Convert.ToDecimal(dr["SubTotal"]) + Convert.ToDecimal(compItem.Quantity);

                    break;
                case enumQuantityView.Committed:
                    dr[strDimension] = (dr[strDimension] == DBNull.Value)
                        ? 0.0 + compItem.QuantityCommitted : Convert.ToDouble(dr[strDimension]) + compItem.QuantityCommitted;
                    dr["SubTotal"] = (dr["SubTotal"] == DBNull.Value)
                        ? 0.0 + compItem.QuantityCommitted : Convert.ToDouble(dr["SubTotal"]) + compItem.QuantityCommitted;

                    break;
                case enumQuantityView.Available:
                    // Available is Quantity minus QuantityCommitted, so it can be negative when
                    // more is committed than held.
                    dr[strDimension] = (dr[strDimension] == DBNull.Value)
                        ? 0.0 + (compItem.Quantity - compItem.QuantityCommitted) : Convert.ToDouble(dr[strDimension]) + (compItem.Quantity - compItem.QuantityCommitted);
                    dr["SubTotal"] = (dr["SubTotal"] == DBNull.Value)
                        ? 0.0 + (compItem.Quantity - compItem.QuantityCommitted) : Convert.ToDouble(dr["SubTotal"]) + (compItem.Quantity - compItem.QuantityCommitted);

                    break;
                case enumQuantityView.OnOrder:
                    dr[strDimension] = (dr[strDimension] == DBNull.Value)
                        ? 0.0 + compItem.OnOrder : Convert.ToDouble(dr[strDimension]) + compItem.OnOrder;
                    dr["SubTotal"] = (dr["SubTotal"] == DBNull.Value)
                        ? 0.0 + compItem.OnOrder : Convert.ToDouble(dr["SubTotal"]) + compItem.OnOrder;

                    break;
                case enumQuantityView.TransferOut:
                    dr[strDimension] = (dr[strDimension] == DBNull.Value)
                        ? 0.0 + compItem.TransferOut : Convert.ToDouble(dr[strDimension]) + compItem.TransferOut;
                    dr["SubTotal"] = (dr["SubTotal"] == DBNull.Value)
                        ? 0.0 + compItem.TransferOut : Convert.ToDouble(dr["SubTotal"]) + compItem.TransferOut;
                    break;
            }

        }


    }
}
