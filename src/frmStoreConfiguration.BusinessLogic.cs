/*
 * Saves the store configuration edits made on this form, with all writes in one SQL transaction,
 * after first checking the option choices. SaveStoreConfig opens a connection and begins a
 * transaction, then picks a branch from _storeDetails. Two branches save only order settings or
 * only item-creation settings. The default branch runs the checks, has FillObject copy the
 * controls into config, then calls SaveData, SaveUOM, SaveGLAccount, SaveItemCreate, SaveConfig
 * and the GL assignment save, all on the same transaction, before one commit. DeleteUOM only
 * stages deletions, and SaveUOM later writes both the grid rows and those staged deletions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;

using SelneRia.POS.Core.Shared.Service.Logging;

using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration : frmBaseCard
    {
        #region - Business Logic Methods -
        /// <summary>
        /// Sets DialogResult to OK after a branch commits. The Order and AdvancedItemSetup branches
        /// each make one save call, commit and ask for a manager restart; every other value of
        /// _storeDetails takes the full save.
        /// </summary>
        private void SaveStoreConfig()
        {
            using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                CommandConfiguration Cmd = new CommandConfiguration();
                SqlTransaction tran = null;

                // The connection is opened before BeginTransaction, and every save call below gets
                // tran, so their writes are committed or rolled back together.
                con.Open();
                tran = con.BeginTransaction();

                try
                {
                    switch (this._storeDetails)
                    {
                        case FormMngApp.EnumDisplayStoreDetails.Order:
                            // If the matrix column editor is mid-edit with an invalid value, the
                            // method returns before any save or commit and leaves DialogResult
                            // unchanged.
                            if (this.numMtxColumns.Editor.IsInEditMode)
                                if (!this.numMtxColumns.Editor.IsValid)
                                    return;

                            SaveOrder(tran);
                            tran.Commit();
                            con.Close();
                            GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.MSG_RESTART_MANAGER_TO_EFFECTIVE_CHANGES);
                            break;

                        case FormMngApp.EnumDisplayStoreDetails.AdvancedItemSetup:
                            SaveItemCreate(tran);
                            tran.Commit();
                            con.Close();
                            GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.MSG_RESTART_MANAGER_TO_EFFECTIVE_CHANGES);
                            break;

                        default:
                            // ValidateReasonCodes throws ValidationException, which the first
                            // catch turns into a message and a rollback. The synchronize-quantity
                            // check shows its own message box and returns false instead, so the
                            // method leaves before any write.
                            ValidateCentralMode();

                            if (!EnforceOptionIfSynchrinizeQuntityChecked()) { return; }
                            IsValidStoreID();
                            ValidateReasonCodes();
                            // FillObject must run before the tax comparison, which reads
                            // this.config.
                            FillObject();


                            // True when the form's tax system or tax basis differs from the
                            // session store's. For example, a session TaxSystem of 1 with the
                            // second tax option picked (index 1, stored as 2) gives true, and the
                            // final message then also names the store manager.
                            bool taxSystemConfigChanged = ((Int16)GlobalRMS.DbRms.Session.Store.TaxSystem) != this.config.TaxSystem
                                || GlobalRMS.DbRms.Session.Store.TaxBasis != this.config.TaxBasis;

                            SaveData(tran);
                            Global.BRule.ReadConfig();

                            // SaveUOM returns false when BO.InitRec rejects a code. The rollback
                            // here also undoes SaveData's writes, and DialogResult None keeps the
                            // form open.
                            if (!SaveUOM(tran)) { tran.Rollback(); con.Close(); this.DialogResult = DialogResult.None; return; }
                            SaveGLAccount(tran);

                            SaveItemCreate(tran);

                            SaveConfig(tran);

                            // Leaving edit mode pushes any pending GL grid cell edit into its data
                            // source, so dsAccounting holds it before being saved.
                            this.grdGLAccount.PerformAction(UltraGridAction.ExitEditMode);
                            this.BO_AssignGL.Save(tran, this.BO_AssignGL.current.dsAccounting);

                            // The commit comes before the central-office event and the messages,
                            // so nothing after this point can undo the saved data.
                            tran.Commit();
                            con.Close();

                            // The event fires only for a central office database, and its failure
                            // is logged here. This keeps it from reaching the outer catches, whose
                            // Rollback expects a transaction that has not been committed.
                            try
                            {
                                bool isCentralDb = ApplicationSession.Configuration.StoreType == StoreDatabaseType.CentralOfficeStoreId;

                                if (isCentralDb)
                                {
                                    var event_config = new MELDADEX.APP.Core.Shared.Configuration();
                                    event_config.StoreID = this.config.StoreID;
                                    this._appSession.RaiseEvent_onConfigurationPostCompleted(event_config);
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.WriteException(ex);
                            }

                            string message = MELDADEX.APP.Resources.AppResource.MSG_CHANGES_TO_TAKE_EFFECT;
                            // When tax settings changed, the message is prefixed with the store
                            // manager text and " and" plus a line break.
                            if (taxSystemConfigChanged)
                                message = MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER + " and" + "\r\n" + MELDADEX.APP.Resources.AppResource.MSG_CHANGES_TO_TAKE_EFFECT;

                            GlobalRMS.HandleValidation(message);

                            // After the central-mode message the application is told to exit. The
                            // break still runs, so DialogResult is set to OK.
                            if (this.chkEnableCentralMode.Enabled && this.chkEnableCentralMode.Checked)
                            {
                                GlobalRMS.HandleValidation("Central Mode has enabled. Application must be restarted.");
                                Application.Exit();
                            }
                            break;
                    }

                    this.DialogResult = DialogResult.OK;

                }
                catch (ValidationException ex)
                {
                    // A ValidationException shows its text and rolls back. An
                    // InvalidOperationException rolls back without any message; other exceptions
                    // are logged and their text shown. The form stays open because DialogResult is
                    // None.
                    GlobalRMS.HandleValidation(ex.Message);
                    tran.Rollback();
                    con.Close();

                    this.DialogResult = DialogResult.None;
                    return;
                }
                catch (InvalidOperationException) { tran.Rollback(); con.Close(); this.DialogResult = DialogResult.None; }
                catch (Exception ex) { tran.Rollback(); con.Close(); Logger.WriteException(ex); GlobalRMS.HandleValidation(ex.Message); this.DialogResult = DialogResult.None; }
            }
        }


        private void ValidateReasonCodes()
        {
            // Takes the direct children of the ReasonCode node whose Tag begins with "ReasonCode",
            // ignoring case. Convert.ToString turns a null Tag into an empty string, which fails
            // StartsWith.
            var reasonCodes = this.ultraTreeOptions.Nodes["ReasonCode"].Nodes.Cast<UltraTreeNode>()
                .Where(n => Convert.ToString(n.Tag).StartsWith("ReasonCode", StringComparison.OrdinalIgnoreCase))
                .ToArray();

            foreach (UltraTreeNode reasonNode in reasonCodes)
            {
                if (reasonNode.CheckedState == (CheckState.Unchecked))
                {
                    continue;
                }

                var reasonName = Convert.ToString(reasonNode.Tag);

                if (String.IsNullOrEmpty(reasonName))
                {
                    continue;
                }

                // A checked node's Tag is used as the key of a sibling node. If a sibling with
                // that key exists and is unchecked, the save stops with a message naming both
                // nodes' texts.
                if (this.ultraTreeOptions.Nodes["ReasonCode"].Nodes.Exists(reasonName))
                {
                    if (this.ultraTreeOptions.Nodes["ReasonCode"].Nodes[reasonName].CheckedState == (CheckState.Unchecked))
                    {
                        throw new ValidationException(String.Format(MELDADEX.APP.Resources.AppResource.MSG_REASON_CODE_REQUIRED_AND_PROMPT_CHECKBOX, ultraTreeOptions.Nodes["ReasonCode"].Nodes[reasonName].Text, reasonNode.Text));
                    }
                }
            }
        }

        private bool EnforceOptionIfSynchrinizeQuntityChecked()
        {
            // Checking SerialNumber5 requires SerialNumber2, 3 and 4 as well. Only Unchecked fails
            // the test, so an indeterminate node passes.
            if (this.ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber5"].CheckedState == (CheckState.Checked))
            {
                if (this.ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber2"].CheckedState == (CheckState.Unchecked) ||
                    this.ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber3"].CheckedState == (CheckState.Unchecked) ||
                    this.ultraTreeOptions.Nodes["SerialNumber"].Nodes["SerialNumber4"].CheckedState == (CheckState.Unchecked))
                {
                    MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_ENFORCETOCHECKOPTION, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            return true;
        }

        private void DeleteUOM()
        {
            // Leaving edit mode commits the active cell's typed value before the row is read.
            this.ulgUOM.PerformAction(UltraGridAction.ExitEditMode);

            if (this.ulgUOM.ActiveRow == null)
                return;

            if (this.ulgUOM.Rows.Count > 0)
            {
                // A row with an ID already exists in the database. Its matching rows in
                // BO.dsSelectUOM get their ID added to deleteUOM for SaveUOM and are marked
                // deleted in the data set. A row without an ID is only removed from the grid.
                if (!String.IsNullOrEmpty(this.ulgUOM.ActiveRow.Cells["ID"].Value.ToString()))
                {
                    DataRow drUOMdtls; 
                    // Single quotes in Code are doubled for the DataTable.Select filter, so a code
                    // O'Z becomes 'O''Z' in the expression.
                    var empCode = string.Format("Code = '{0}' and ID = '{1}'", this.ulgUOM.ActiveRow.Cells["Code"].Value.ToString().Replace("'", "''")
                        , this.ulgUOM.ActiveRow.Cells["ID"].Value.ToString());

                    var selectedUOM = this.BO.dsSelectUOM.Tables[0].Select(empCode);

                    foreach (var item in selectedUOM)
                    {
                        drUOMdtls = this.deleteUOM.NewRow();
                        drUOMdtls["ID"] = ulgUOM.ActiveRow.Cells["ID"].Value;
                        this.deleteUOM.Rows.Add(drUOMdtls);
                        item.Delete();
                    }
                    // EDIT, DELETE and COPY stay enabled only while the grid still has rows.
                    this._toolBar.Tools["EDIT"].SharedProps.Enabled = this.ulgUOM.Rows.Count != 0;
                    this._toolBar.Tools["DELETE"].SharedProps.Enabled = this.ulgUOM.Rows.Count != 0;
                    this._toolBar.Tools["COPY"].SharedProps.Enabled = this.ulgUOM.Rows.Count != 0;
                }
                else
                {
                    if (this.ulgUOM.ActiveRow != null)
                        this.ulgUOM.ActiveRow.Delete();
                }
            }
        }
        private bool SaveUOM(SqlTransaction tran)
        {
            bool result = false;

            try
            {
                this.ulgUOM.PerformAction(UltraGridAction.ExitEditMode);

                // Builds a new data set with the five columns the business object saves. Every row
                // added below gets Inactive set to false.
                DataSet dsUOM = new DataSet();
                dsUOM.Tables.Add(new DataTable());
                dsUOM.Tables[0].Columns.Add("ID", typeof(Int32));
                dsUOM.Tables[0].Columns.Add("Code", typeof(String));
                dsUOM.Tables[0].Columns.Add("ExtCode", typeof(String));
                dsUOM.Tables[0].Columns.Add("Name", typeof(String));
                dsUOM.Tables[0].Columns.Add("Inactive", typeof(Boolean));


                for (Int32 i = 0; i < this.ulgUOM.Rows.Count; i++)
                {
                    // Rows with a blank Code are skipped. Each other code must pass BO.InitRec,
                    // and a single failure returns false before any UOM write, which makes
                    // SaveStoreConfig roll back.
                    if (!String.IsNullOrEmpty(this.ulgUOM.Rows[i].Cells["Code"].Value.ToString()))
                    {
                        if (!this.BO.InitRec(this.ulgUOM.Rows[i].Cells["Code"].Value.ToString()))
                            return result;

                        #region ' Update setup data '

                        Int32 ID;
                        // A row with a blank ID, such as one just added, is sent with ID 0.
                        if (String.IsNullOrEmpty(this.ulgUOM.Rows[i].Cells["ID"].Value.ToString()))
                            ID = 0;
                        else
                            ID = Convert.ToInt32(this.ulgUOM.Rows[i].Cells["ID"].Value);

                        dsUOM.Tables[0].Rows.Add(new Object[] {  ID,
                                                                    this.ulgUOM.Rows[i].Cells["Code"].Value,
                                                                    this.ulgUOM.Rows[i].Cells["ExtCode"].Value,
                                                                    this.ulgUOM.Rows[i].Cells["Name"].Value,
                                                                    false
                                                                });
                        #endregion
                    }
                    else if (String.IsNullOrEmpty(this.ulgUOM.Rows[i].Cells["Code"].Value.ToString()))
                    {
                        if (!String.IsNullOrEmpty(this.ulgUOM.Rows[i].Cells["Code"].Value.ToString()))
                            if (!this.BO.InitRec(this.ulgUOM.Rows[i].Cells["Code"].Value.ToString()))
                                return result;

                    }
                }

                // Writes the collected rows, then the IDs staged by DeleteUOM, both on the
                // caller's transaction.
                this.BO.SaveData(dsUOM, tran);
                this.BO.DeleteData(this.deleteUOM, tran);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region - Getter/Setter Methods -
        /// <summary>
        /// Copies form fields into config. Convert throws on non-numeric or empty text, such as a
        /// blank store ID, and that reaches SaveStoreConfig's general catch, which rolls back,
        /// logs it and shows its text.
        /// </summary>
        private void FillObject()
        {
            this.config.StoreName = this.txtName.Text.Trim();
            this.config.StoreAddress1 = this.txtAddress.Text.Trim();
            this.config.StoreAddress2 = this.txtAddress1.Text.Trim();
            this.config.StoreCity = this.txtCity.Text.Trim();
            this.config.StoreZip = this.txtZip.Text.Trim();
            this.config.StoreState = this.txtState.Text.Trim();
            this.config.StoreCountry = this.txtCountry.Text.Trim();
            this.config.StorePhone = this.txtPhone.Text.Trim();
            this.config.StoreFax = this.txtFax.Text.Trim();
            this.config.StoreEmail = this.txtEmailAddress.Text.Trim();
            // A store ID that is not an Int32 number makes Convert throw, so nothing is saved.
            this.config.StoreID = Convert.ToInt32(this.txtStoreID.Text.Trim());

            //Accounting Configuration
            this.config.AccountingInterface = Convert.ToInt32(this.cmbAccInfo.Value);
            //Layaway Options
            this.config.LayawayExpirationDays = Convert.ToInt16(this.txtLayawayExpiration.Text.Trim());
            // Deposits are converted to double and then narrowed to float.
            this.config.LayawayDeposit = (float)Convert.ToDouble(this.txtLayawayDeposit.Value);
            //Back Orders
            this.config.BackOrderExpirationDays = Convert.ToInt16(this.txtBackOrderExpiration.Text.Trim());
            this.config.BackorderDeposit = (float)Convert.ToDouble(this.txtBackOrderDeposit.Value);
            //Work Orders
            this.config.WorkOrderDueDays = Convert.ToInt16(this.txtWorkOrderDueDays.Text.Trim());
            this.config.WorkOrderDeposit = (float)Convert.ToDouble(this.txtWorkOrderDeposit.Value);
            //Quote Options
            this.config.QuoteExpirationDays = Convert.ToInt16(this.txtQuoteExpiration.Text.Trim());
            //Cost and Price
            this.config.CostUpdateMethod = this.ultraOptionCostUpdateMethod.CheckedIndex;
            this.config.UseLandedCost = this.chkbLandedCost.Checked;
            this.config.DefaultDistributionMethod = this.cmbDefaultCostDistMethod.SelectedIndex;
            this.config.PriceCalculationRule = this.ultraOptionPriceCalculation.CheckedIndex;

            //Taxes
            this.config.TaxSystem = this.ultraOptionMethodOfTaxation.CheckedIndex + 1;
            // TaxBasis is 1 only when the box is Checked; Unchecked and Indeterminate both give 0.
            this.config.TaxBasis = this.uckShippingToTheCustomer.CheckState == System.Windows.Forms.CheckState.Checked ? 1 : 0;
            this.config.TaxField = this.GetTaxField();

            this.config.ItemTaxID = Convert.ToInt32(this.cmbDefaultItemTaxGroup.Value);
            this.config.VATDetailID = this.txtVATDetailID.Text.Trim();
            this.config.VATRegistrationNumber = this.txtVATRegNo.Text.Trim();
            // The default tender is set only when an item is selected; otherwise config keeps its
            // earlier value.
            if (cmbDefaultTender.SelectedItem != null)
                this.config.defaultTenderId = Convert.ToInt32(cmbDefaultTender.SelectedItem.DataValue);

            // The text passes through Int16, so a value above 32767 throws OverflowException and
            // the save stops.
            this.config.VoucherExpirationDays = (int)Convert.ToInt16(this.txtDay.Value);

            // The four option fields are taken from the session store after FillOptionsDetails has
            // run.
            FillOptionsDetails();
            this.config.Options = ((SessionRMS)Global.Session).Store.Options;
            this.config.Options2 = ((SessionRMS)Global.Session).Store.Options2;
            this.config.Options3 = ((SessionRMS)Global.Session).Store.Options3;
            this.config.Options4 = ((SessionRMS)Global.Session).Store.Options4;
        }
        #endregion
    }
}
