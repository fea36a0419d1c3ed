/*
 * Loads item-creation settings from a table of ID/Value rows into the form's controls. It also
 * keeps the ribbon's HOME groups and the NEW, EDIT, COPY and DELETE tools in step with the
 * selected configuration tab and sub-tab. The tab click handlers first set group visibility and
 * captions, then decide what is enabled from row counts, database type or access rights. Where a
 * final view-only check is present, it runs last so it overrides any earlier enabling. Smaller
 * handlers suppress grid delete prompts, tie a combo's enabled state to a checkbox, unlock store
 * address fields when a local license exists, and release components on dispose.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.UserControls;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration : frmBaseCard
    {
        /// <summary>
        /// Rows are applied one at a time in table order, so if two rows share an ID the later one
        /// wins, and IDs not listed in the switch are ignored. Any exception, such as a
        /// FormatException from a non-digit flag or an empty numeric value, is rethrown to the
        /// caller. Controls set by earlier rows keep their new values, and rows after the failing
        /// one are not applied.
        /// </summary>
        private void LoadItemCreateTab(DataTable dt)
        {
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Convert.ToString turns a DBNull column into an empty string, so a missing
                    // value reaches the cases below as empty rather than null.
                    string cID = System.Convert.ToString(row["ID"]);
                    string cValue = System.Convert.ToString(row["Value"]);
                    string cData = System.Convert.ToString(row["Data"]);
                    switch (cID)
                    {
                        case "1000":
                            txtLookupCodeLength.Value = cValue;
                            break;
                        case "1070":
                            int intCheckResult = 0;

                            // Each character is one digit flag read by position. Positions 0 to 3
                            // go to the four checkboxes, where any nonzero digit means checked,
                            // and position 4 becomes the lookup-code check combo's SelectedIndex.
                            // For "10112" the boxes become checked, unchecked, checked and
                            // checked, and the combo index is 2. Characters past position 4 are
                            // ignored, and a shorter string leaves the later controls as they
                            // were.
                            foreach (char chk in cValue)
                            {
                                if (intCheckResult == 0)
                                    chkMatrixSeq.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (intCheckResult == 1)
                                    chkMatrixAtt.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (intCheckResult == 2)
                                    chkItemAlise.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (intCheckResult == 3)
                                    chkSupplierCurr.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (intCheckResult == 4)
                                    cmbLookupCodeCheck.SelectedIndex = System.Convert.ToInt16(int.Parse(chk.ToString()));
                                intCheckResult++;
                            }
                            break;
                        case "1072":
                            int IntCheckResult1 = 0;

                            // Same positional digit scheme as case 1070, but with nine checkboxes
                            // at positions 0 to 8, ending with bin location. For example
                            // "110000001" checks description, extended description and bin
                            // location and clears the other six.
                            foreach (char chk in cValue)
                            {
                                if (IntCheckResult1 == 0)
                                    chkDescription.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (IntCheckResult1 == 1)
                                    chkExtDescription.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (IntCheckResult1 == 2)
                                    chkDepartment.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (IntCheckResult1 == 3)
                                    chkCategory.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (IntCheckResult1 == 4)
                                    chksubDesc1.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (IntCheckResult1 == 5)
                                    chksubDesc2.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (IntCheckResult1 == 6)
                                    chksubDesc3.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (IntCheckResult1 == 7)
                                    chkWeight.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                else if (IntCheckResult1 == 8)
                                    chkBinLocation.Checked = System.Convert.ToBoolean(int.Parse(chk.ToString()));
                                IntCheckResult1++;
                            }
                            break;
                        case "1040":
                            txtCalcOrder.Text = Convert.ToString(cValue);
                            break;
                        case "1041":
                            txtCost.Text = Convert.ToString(cValue);
                            break;
                        case "1042":
                            txtRCost.Text = Convert.ToString(cValue);
                            break;
                        case "1043":
                            txtPrice.Text = Convert.ToString(cValue);
                            break;
                        case "1044":
                            txtPriceA.Text = Convert.ToString(cValue);
                            break;
                        case "1045":
                            txtPriceB.Text = Convert.ToString(cValue);
                            break;
                        case "1046":
                            txtPriceC.Text = Convert.ToString(cValue);
                            break;
                        // An empty value, including a DBNull column, falls back to a default
                        // lookup-code mask so the control still receives a mask. Only this case
                        // and 1002 have such a fallback; the other mask cases pass an empty value
                        // straight through.
                        case "1001":
                            //ITEM DETAIL
                            if (!string.IsNullOrEmpty(cValue)) ctLItemLookupCode.SetText = Convert.ToString(cValue);
                            else
                                ctLItemLookupCode.SetText = "%N{5}";
                            break;
                        case "1006":
                            ctlDescription.SetText = Convert.ToString(cValue);
                            break;

                        case "1011":
                            ctlExtDiscription.SetText = Convert.ToString(cValue);
                            break;

                        case "1016":
                            ctlBinLocation.SetText = Convert.ToString(cValue);
                            break;

                        case "1021":
                            ctlSDesc1.SetText = Convert.ToString(cValue);
                            break;

                        case "1026":
                            ctlSDesc2.SetText = Convert.ToString(cValue);
                            break;

                        case "1027":
                            ctlSDesc3.SetText = Convert.ToString(cValue);
                            break;

                        case "1031":
                            ctlChildLCode.SetText = Convert.ToString(cValue);
                            break;

                        case "1036":
                            ctlChildDiscription.SetText = Convert.ToString(cValue);
                            break;

                        // Matrix counterpart of case 1001, with its own default mask used when the
                        // stored value is empty.
                        case "1002":
                            //MATRIX
                            if (!string.IsNullOrEmpty(cValue)) ctlILCodeMatrix.SetText = Convert.ToString(cValue);
                            else
                                ctlILCodeMatrix.SetText = "%P%K{2}";
                            break;

                        case "1007":
                            ctlDescriptionMatrix.SetText = Convert.ToString(cValue);
                            break;

                        case "1012":
                            ctlExtDescriptionMatrix.SetText = Convert.ToString(cValue);
                            break;

                        case "1017":
                            ctlBinLocationMatrix.SetText = Convert.ToString(cValue);
                            break;

                        case "1022":
                            ctlSDescMatrix1.SetText = Convert.ToString(cValue);
                            break;

                        case "1025":
                            ctlSDescMatrix2.SetText = Convert.ToString(cValue);
                            break;

                        case "1028":
                            ctlSDescMatrix3.SetText = Convert.ToString(cValue);
                            break;

                        case "1032":
                            ctlMatrixLookupCode.SetText = Convert.ToString(cValue);
                            break;

                        case "1037":
                            ctlMatrixDesc.SetText = Convert.ToString(cValue);
                            break;

                        case "1039":
                            ctlAttLookupCode.SetText = Convert.ToString(cValue);
                            break;
                        //' TAX
                        case "1080":
                            // Convert.ToInt16 needs a numeric string here and in case 1081. An
                            // empty or non-numeric value throws FormatException, which ends
                            // loading at this row.
                            cmbTax.Value = Convert.ToInt16(cValue);
                            break;
                        //' BARCODE
                        case "1081":
                            cmbBarCode.Value = Convert.ToInt16(cValue);
                            break;
                        // Stored as text without parsing, so unlike the tax and barcode cases an
                        // empty value is accepted.
                        case "1082":    // PURCHASE TAX
                            txtSuppTaxRate.Value = Convert.ToString(cValue);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        private void btnILCode_Click(object sender, EventArgs e)
        {
            CallAutoMode();
        }

        private void CallAutoMode()
        {
        }

        /// <summary>
        /// Acts on the ribbon only while the configuration tab at index cSessVarCount is selected.
        /// Sub-tab 6 shows the MASK group, sub-tab 7 shows DATAOPT with the item-profile tools, and
        /// any other sub-tab hides both groups.
        /// </summary>
        private void utbItemCreate_Click(object sender, EventArgs e)
        {
            if (this.ultraTabControlConfiguration.Tabs[cSessVarCount].Selected)
            {
                if (this.utbItemCreate.Tabs[6].Selected)
                {
                    _toolBar.Ribbon.Tabs["HOME"].Groups["MASK"].Visible = true;
                    _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
                }
                else if (this.utbItemCreate.Tabs[7].Selected)
                {
                    _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;
                    _toolBar.Ribbon.Tabs["HOME"].Groups["MASK"].Visible = false;
                    _toolBar.Tools["NEW"].SharedProps.Visible = true;
                    _toolBar.Tools["NEW"].SharedProps.Enabled = true;
                    _toolBar.Tools["EDIT"].SharedProps.Visible = true;
                    _toolBar.Tools["DELETE"].SharedProps.Visible = true;
                    // EDIT and DELETE need at least one item-profile row to act on, while NEW
                    // stays enabled even on an empty grid. COPY's state is left as it was.
                    if (ctlItemProfile1.UltraGrid.Rows.Count > 0)
                    {
                        _toolBar.Tools["EDIT"].SharedProps.Enabled = true;
                        _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
                    }
                    else
                    {
                        _toolBar.Tools["EDIT"].SharedProps.Enabled = false;
                        _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                    }
                }
                else
                {
                    _toolBar.Ribbon.Tabs["HOME"].Groups["MASK"].Visible = false;
                    _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
                }
            }
            // Runs even when the configuration tab is not selected, and after the branches above,
            // so view-only access disables all four tools whatever they were set to.
            if (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
            {
                _toolBar.Tools["NEW"].SharedProps.Enabled = false;
                _toolBar.Tools["EDIT"].SharedProps.Enabled = false;
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                _toolBar.Tools["COPY"].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Access rights are folded into each Enabled expression instead of a final override, and a
        /// null AccessManager counts as full access. With full access and no rows in the first
        /// table of BO1.dsSelectGLAcc, NEW is enabled and EDIT, COPY and DELETE are disabled.
        /// </summary>
        private void UltraGLAccount_Click(object sender, EventArgs e)
        {
            // The group is shown up front and hidden again only in the default case, so any tab
            // key other than INVOICE hides it.
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;
            switch (ultraGLAccount.SelectedTab.Key)
            {
                case "INVOICE":
                    _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Caption = AppResource.TAB_GL_ACC; ;
                    _toolBar.Tools["NEW"].SharedProps.Visible = true;
                    _toolBar.Tools["NEW"].SharedProps.Enabled = AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
                    _toolBar.Tools["EDIT"].SharedProps.Visible = true;
                    _toolBar.Tools["EDIT"].SharedProps.Enabled = (BO1.dsSelectGLAcc.Tables[0].Rows.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))));
                    _toolBar.Tools["COPY"].SharedProps.Visible = true;
                    _toolBar.Tools["COPY"].SharedProps.Enabled = (BO1.dsSelectGLAcc.Tables[0].Rows.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))));
                    _toolBar.Tools["DELETE"].SharedProps.Visible = true;
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = (BO1.dsSelectGLAcc.Tables[0].Rows.Count > 0 && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))));
                    break;
                default:
                    _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Chooses the DATAOPT caption and tool states by the selected tab's key, then applies the
        /// same view-only override as utbItemCreate_Click.
        /// </summary>
        private void ultraTabControlConfiguration_Click(object sender, EventArgs e)
        {
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;
            switch (ultraTabControlConfiguration.SelectedTab.Key)
            {
                case "UnitOfMeasure":
                    // On an Azure database the unit-of-measure list is edit-only: NEW, COPY and
                    // DELETE are disabled, while EDIT is enabled even with no rows. Elsewhere NEW
                    // is enabled, and EDIT, COPY and DELETE need at least one row in the first
                    // table of BO.dsSelectUOM.
                    var isAzure = AppSettings.Database.DatabaseType == DatabaseType.C_AZure;
                    _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Caption = AppResource.ITEM_PURCH_UOM;
                    _toolBar.Tools["NEW"].SharedProps.Visible = true;
                    _toolBar.Tools["NEW"].SharedProps.Enabled = !isAzure;
                    _toolBar.Tools["EDIT"].SharedProps.Visible = true;
                    _toolBar.Tools["EDIT"].SharedProps.Enabled = isAzure || BO.dsSelectUOM.Tables[0].Rows.Count > 0;
                    _toolBar.Tools["COPY"].SharedProps.Visible = true;
                    _toolBar.Tools["COPY"].SharedProps.Enabled = !isAzure && BO.dsSelectUOM.Tables[0].Rows.Count > 0;
                    _toolBar.Tools["DELETE"].SharedProps.Visible = true;
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = !isAzure && BO.dsSelectUOM.Tables[0].Rows.Count > 0;
                    break;
                case "ADVITEMSETUP":
                    _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Caption = AppResource.LBL_ITEM_PROFILE;
                    // Mirrors the sub-tab 7 branch of utbItemCreate_Click, so returning to this
                    // tab restores the same tool states. Any other sub-tab, including sub-tab 6,
                    // hides DATAOPT here, and the MASK group's visibility is not touched.
                    if (utbItemCreate.Tabs[7].Selected)
                    {
                        _toolBar.Tools["NEW"].SharedProps.Visible = true;
                        _toolBar.Tools["NEW"].SharedProps.Enabled = true;
                        _toolBar.Tools["EDIT"].SharedProps.Visible = true;
                        _toolBar.Tools["DELETE"].SharedProps.Visible = true;
                        if (ctlItemProfile1.UltraGrid.Rows.Count > 0)
                        {
                            _toolBar.Tools["EDIT"].SharedProps.Enabled = true;
                            _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
                        }
                        else
                        {
                            _toolBar.Tools["EDIT"].SharedProps.Enabled = false;
                            _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                        }
                    }
                    else
                    {
                        _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
                    }
                    break;
                case "GLAccount":
                    // Same row-count rules for INVOICE as in UltraGLAccount_Click, but access
                    // rights are applied afterwards by the view-only block instead of inside each
                    // expression.
                    switch (ultraGLAccount.SelectedTab.Key)
                    {
                        case "INVOICE":
                            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Caption = AppResource.TAB_GL_ACC; ;
                            _toolBar.Tools["NEW"].SharedProps.Visible = true;
                            _toolBar.Tools["NEW"].SharedProps.Enabled = true;
                            _toolBar.Tools["EDIT"].SharedProps.Visible = true;
                            _toolBar.Tools["EDIT"].SharedProps.Enabled = BO1.dsSelectGLAcc.Tables[0].Rows.Count > 0;
                            _toolBar.Tools["COPY"].SharedProps.Visible = true;
                            _toolBar.Tools["COPY"].SharedProps.Enabled = BO1.dsSelectGLAcc.Tables[0].Rows.Count > 0;
                            _toolBar.Tools["DELETE"].SharedProps.Visible = true;
                            _toolBar.Tools["DELETE"].SharedProps.Enabled = BO1.dsSelectGLAcc.Tables[0].Rows.Count > 0;
                            break;
                        default:
                            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
                            break;
                    }
                    break;
                default:
                    _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
                    break;
            }
            // Placed after the switch so it overrides every enabling done above, for every tab
            // key.
            if (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
            {
                _toolBar.Tools["NEW"].SharedProps.Enabled = false;
                _toolBar.Tools["EDIT"].SharedProps.Enabled = false;
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
                _toolBar.Tools["COPY"].SharedProps.Enabled = false;
            }

        }

        private void grdGLAcc_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turning off the grid's own confirmation only removes the prompt. The deletion still
            // goes ahead, because Cancel is left unset.
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Same prompt suppression for the unit-of-measure grid.
        /// </summary>
        private void ulgUOM_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        private void grdGLAcc_AfterCellUpdate(object sender, CellEventArgs e)
        {

        }

        private void uckShippingToTheCustomer_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Checked state enables the combo; Unchecked and Indeterminate both disable
            // it.
            if (this.uckShippingToTheCustomer.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                this.cmbCustomerFieldTaxMatch.Enabled = true;
            }
            else
                this.cmbCustomerFieldTaxMatch.Enabled = false;
        }

        /// <summary>
        /// Unlocks the name and address fields only when a local license is returned. It never sets
        /// them back to read-only, so without a license they keep whatever state they already have.
        /// </summary>
        private void AllowEditStoreDetailInLSMode()
        {
            bool hasLocalLicense = RMHCLicense.Instance.GetLocalLicense() != null;
            if (hasLocalLicense)
            {
                this.txtName.ReadOnly = false;
                this.txtAddress.ReadOnly = false;
                this.txtAddress1.ReadOnly = false;
                this.txtCity.ReadOnly = false;
                this.txtState.ReadOnly = false;
                this.txtZip.ReadOnly = false;
            }
        }

        /// <summary>
        /// components is disposed only on an explicit dispose, when disposing is true and the
        /// container exists. The base class is always called so its own cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
