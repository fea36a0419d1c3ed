/*
 * Runs the store configuration form's load sequence, field checks and grid maintenance. On load it
 * reads the saved settings and groups the five numbered controls of each price-rounding row into
 * index-addressed lists, so a single handler serves rows 0 to 4. It then binds the UOM and GL
 * account grids and wires the central-mode controls. GL account deletions are queued in
 * deleteGLAcc and written, before the inserts and updates, by SaveGLAccount inside the caller's
 * SqlTransaction. The central-mode and URL checks report failure by throwing ValidationException
 * rather than by returning false.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.APP.ServiceClient;
using static MELDADEX.POP.BO.boGlAccount;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration : frmBaseCard
    {
        /// <summary>
        /// Keeps the five rounding bands contiguous: each band's From is the previous band's To
        /// plus 0.01. For example, with row 0 To = 4.99 and row 1 To = 9.99, editing row 1 sets row
        /// 1 From to about 5.00 and, if row 2 To is nonzero, row 2 From to about 10.00.
        /// Convert.ToInt32 rounds, so a To below 0.5 counts as zero and clears the neighbouring
        /// From values instead.
        /// </summary>
        private void RangeToChanged(int Index)
        {
            if (Convert.ToInt32(((UltraNumericEditor)txtRangeTo[Index]).Value) != 0)
            {
                // Row 0 has no previous band, so its From is never derived here.
                if (Index > 0)
                {
                    if (Convert.ToInt32(((UltraNumericEditor)txtRangeTo[Index - 1]).Value) != 0)
                    {
                        ((UltraNumericEditor)txtRangeFr[Index]).Value = Convert.ToDouble(((UltraNumericEditor)txtRangeTo[Index - 1]).Value) + 0.01;
                    }
                }

                // Index 4 is the last of the five list entries, so this bound keeps Index + 1
                // inside the lists.
                if (Index < 4)
                {
                    if (Convert.ToInt32(((UltraNumericEditor)txtRangeTo[Index + 1]).Value) != 0)
                    {
                        ((UltraNumericEditor)txtRangeFr[Index + 1]).Value = Convert.ToDouble(((UltraNumericEditor)txtRangeTo[Index]).Value) + 0.01;
                    }
                }

            }
            else
            {
                // A zero To means the band is unused, so the From values that depended on it are
                // reset to 0.
                if (Index > 0)
                {
                    ((UltraNumericEditor)txtRangeFr[Index]).Value = 0;
                }
                if (Index < 4)
                {
                    ((UltraNumericEditor)txtRangeFr[Index + 1]).Value = 0;
                }
            }
        }

        /// <summary>
        /// The end-price amount can only be edited while its row's checkbox is ticked; otherwise it
        /// is locked and greyed.
        /// </summary>
        private void EndPriceChanged(int Index)
        {
            if (((UltraCheckEditor)chkEndPrice[Index]).Checked)
            {
                ((UltraNumericEditor)txtEndPrice[Index]).ReadOnly = false;
                ((UltraNumericEditor)txtEndPrice[Index]).Appearance.BackColor = System.Drawing.Color.White;
            }
            else
            {
                ((UltraNumericEditor)txtEndPrice[Index]).ReadOnly = true;
                ((UltraNumericEditor)txtEndPrice[Index]).Appearance.BackColor = System.Drawing.Color.LightGray;
            }
        }

        /// <summary>
        /// Same lock-and-grey rule as EndPriceChanged, applied to the multiple amount of the row.
        /// </summary>
        private void MultipleChanged(int Index)
        {
            if (((UltraCheckEditor)chkMultiple[Index]).Checked)
            {
                ((UltraNumericEditor)txtMultiple[Index]).ReadOnly = false;
                ((UltraNumericEditor)txtMultiple[Index]).Appearance.BackColor = System.Drawing.Color.White;
            }
            else
            {
                ((UltraNumericEditor)txtMultiple[Index]).ReadOnly = true;
                ((UltraNumericEditor)txtMultiple[Index]).Appearance.BackColor = System.Drawing.Color.LightGray;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Clears the form-level flag before closing so it is not left set after a cancel.
            blnLTMaskClick = false;
            Close();
        }

        /// <summary>
        /// Returns true when the Validating event must be cancelled, which keeps focus in the To
        /// field. During load it always returns false, so values being filled in are not checked.
        /// </summary>
        private bool txtRangeToValidate(int Index)
        {
            if (FormInLoad)
                return false;

            // The band's From values are recomputed first, so the comparison below uses the From
            // that follows from the previous row. Example: From 5.00 with To 4.00 shows the
            // message and cancels.
            RangeToChanged(Index);

            if (Convert.ToDouble(((UltraNumericEditor)txtRangeTo[Index]).Value) < Convert.ToDouble(((UltraNumericEditor)txtRangeFr[Index]).Value))
            {
                GlobalRMS.HandleValidation(AppResource.TOVALCANNOTBELESSTHENFORMVAL);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The FormInLoad guard returns before the control lists are indexed while the form is
        /// still loading.
        /// </summary>
        private void chkMultipleValidate(int Index)
        {
            if (FormInLoad)
                return;

            MultipleChanged(Index);
        }

        private void chkEndPriceValidate(int Index)
        {
            if (FormInLoad)
                return;

            EndPriceChanged(Index);
        }

        /// <summary>
        /// A cleared numeric editor holds null, and this turns it into 0 so later Convert calls
        /// read a number.
        /// </summary>
        private void ValidateNumber(UltraNumericEditor obj)
        {
            if (obj.Value == null)
            {
                obj.Value = 0;
            }
        }

        /// <summary>
        /// Accepts only a non-blank, all-digit ID after trimming: " 42 " passes, while "12a" or
        /// "4.2" fail and show a message. char.IsDigit also accepts non-ASCII Unicode decimal
        /// digits.
        /// </summary>
        private Boolean IsValidStoreID()
        {
            bool blnRet = !string.IsNullOrEmpty(txtStoreID.Text.Trim()) && txtStoreID.Text.Trim().All(char.IsDigit);

            if (!blnRet)
                MessageBox.Show("'" + txtStoreID.Text.Trim() + "' is not a valid Store ID.", AppResource.STORE_OPR_MANAGER);

            return blnRet;
        }

        private void frmStoreConfiguration_Load(object sender, EventArgs e)
        {
            // Saved settings are read before the control lists exist, so anything this call
            // triggers must not rely on them.
            LoadConfiguration();

            // List position equals the control's number minus one, which is the Index the range,
            // multiple and end-price helpers expect.
            this.txtRangeFr = new ArrayList();
            txtRangeFr.Add(this.txtRangeFr1);
            txtRangeFr.Add(this.txtRangeFr2);
            txtRangeFr.Add(this.txtRangeFr3);
            txtRangeFr.Add(this.txtRangeFr4);
            txtRangeFr.Add(this.txtRangeFr5);

            this.txtRangeTo = new ArrayList();
            txtRangeTo.Add(this.txtRangeTo1);
            txtRangeTo.Add(this.txtRangeTo2);
            txtRangeTo.Add(this.txtRangeTo3);
            txtRangeTo.Add(this.txtRangeTo4);
            txtRangeTo.Add(this.txtRangeTo5);

            this.chkMultiple = new ArrayList();
            chkMultiple.Add(this.chkMultiple1);
            chkMultiple.Add(this.chkMultiple2);
            chkMultiple.Add(this.chkMultiple3);
            chkMultiple.Add(this.chkMultiple4);
            chkMultiple.Add(this.chkMultiple5);

            this.txtMultiple = new ArrayList();
            txtMultiple.Add(this.txtMultiple1);
            txtMultiple.Add(this.txtMultiple2);
            txtMultiple.Add(this.txtMultiple3);
            txtMultiple.Add(this.txtMultiple4);
            txtMultiple.Add(this.txtMultiple5);

            this.chkEndPrice = new ArrayList();
            chkEndPrice.Add(this.chkEndPrice1);
            chkEndPrice.Add(this.chkEndPrice2);
            chkEndPrice.Add(this.chkEndPrice3);
            chkEndPrice.Add(this.chkEndPrice4);
            chkEndPrice.Add(this.chkEndPrice5);

            this.txtEndPrice = new ArrayList();
            txtEndPrice.Add(this.txtEndPrice1);
            txtEndPrice.Add(this.txtEndPrice2);
            txtEndPrice.Add(this.txtEndPrice3);
            txtEndPrice.Add(this.txtEndPrice4);
            txtEndPrice.Add(this.txtEndPrice5);

            // Runs only after all six lists are filled.
            LoadPriceRounding();

            if (blnFBChkEnabled)
            {
                chkPriceRounding.Visible = true;
                chkEntryRounding.Visible = true;
            }

            BO.LoadData();
            ulgUOM.DataSource = BO.dsSelectUOM;
            ulgUOM.DataBind();
            ulgUOM.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            // deleteUOM and deleteGLAcc collect the IDs of removed saved rows so that they can be
            // deleted from the database at save time.
            deleteUOM.Columns.Add("ID", typeof(string));

            BO1.LoadData();
            grdGLAcc.DataSource = BO1.dsSelectGLAcc;
            grdGLAcc.DataBind();

            deleteGLAcc.Columns.Add("ID", typeof(string));
            // The item-create settings are applied only when at least one row comes back.
            DataTable dtbItemCreateTab = cmdConfig.LoadData_ItemCreateTab(ClsConnection.GetConnection());
            if (dtbItemCreateTab.Rows.Count > 0)
                LoadItemCreateTab(dtbItemCreateTab);

            ultraTabControlConfiguration.Tabs["Accounting"].Visible = false;//Temporary off operation for Account

            // Central-mode setup runs last, after the other settings and grids are loaded.
            LoadConfigExt();
        }

        /// <summary>
        /// Never returns false: a ticked central mode with a store ID of 0 or less throws
        /// ValidationException, and any other case returns true.
        /// </summary>
        private bool ValidateCentralMode()
        {
            if (!chkEnableCentralMode.Checked) return true;

            if (!(Convert.ToInt32(txtStoreID.Value) > 0))
                throw new ValidationException(AppResource.MSG_STOREID_CANNOT_ZERO);

            return true;
        }

        /// <summary>
        /// Either returns true or throws ValidationException. The URL must be non-blank and an
        /// absolute http or https URI, so an ftp URL or a relative path fails.
        /// </summary>
        private bool validateCentralServerURL(bool requiresServiceIsRunning = false)
        {
            if (string.IsNullOrEmpty(txtServerURL.Text))
                throw new ValidationException(AppResource.MSG_CENTRAL_SERVER_URL_CANNT_BLANK);

            bool isValid = Uri.TryCreate(txtServerURL.Text, UriKind.Absolute, out Uri _uri) &&
                    (_uri.Scheme == Uri.UriSchemeHttp || _uri.Scheme == Uri.UriSchemeHttps);
            if (!isValid)
                throw new ValidationException(AppResource.MSG_INVALID_CENTRAL_URL_FORMAT);

            // The health check runs only on request. A server that is not responding blocks only
            // while the central-mode box is still enabled and ticked; once central mode is locked
            // on, a down server does not raise this error.
            if (requiresServiceIsRunning)
            {
                Cursor = Cursors.WaitCursor;
                // Check central server service is running.
                bool isServiceRunning = RestServiceHelper.CheckServerHealth(txtServerURL.Text);
                Cursor = Cursors.Default;
                if (!isServiceRunning && chkEnableCentralMode.Enabled && chkEnableCentralMode.Checked)
                    throw new ValidationException(AppResource.MSG_VALIDATE_SERVER_PORT);
            }
            return true;
        }

        /// <summary>
        /// Checks the URL format first (without the health check), then queries the server itself
        /// and shows success or failure. Validation errors and other errors go to separate dialogs,
        /// and the finally block restores the cursor on every path.
        /// </summary>
        private void TestServerConnection()
        {
            try
            {
                validateCentralServerURL();
                Cursor = Cursors.WaitCursor;
                bool isServiceRunning = RestServiceHelper.CheckServerHealth(txtServerURL.Text);
                if (!isServiceRunning)
                    MELDADEX.APP.Forms.Dialog.Message(AppResource.MSG_VALIDATE_SERVER_PORT);
                else
                    MELDADEX.APP.Forms.Dialog.Message(AppResource.MSG_SERVER_TEST_CONN_SUCCESS);
                Cursor = Cursors.Default;
            }
            catch (ValidationException ve)
            {
                MELDADEX.APP.Forms.Dialog.HandleValidation(ve.Message);
            }
            catch (Exception ex)
            {
                MELDADEX.APP.Forms.Dialog.HandleError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The handlers are attached before the stored values are assigned, so the assignments
        /// below run them. This sets the test button's state from the loaded URL and runs the
        /// central-mode handler if the stored flag ticks the box.
        /// </summary>
        private void LoadConfigExt()
        {
            txtServerURL.Enabled = chkEnableCentralMode.Checked;
            txtServerURL.TextChanged += (s, e) =>
            {
                btnTestServerConnection.Enabled = txtServerURL.Text.Length > 0;
            };
            btnTestServerConnection.Enabled = txtServerURL.Text.Length > 0;
            btnTestServerConnection.Click += (s, e) =>
            {
                TestServerConnection();
            };

            // configurationModelExt is kept in a field because the CheckedChanged handler reads it
            // later to tell a stored central mode from one newly ticked.
            CommandConfiguration cmdConfigurationExt = new CommandConfiguration();
            configurationModelExt = cmdConfigurationExt.GetConfigurationModelExtData();

            chkEnableCentralMode.CheckedChanged += (s, e) =>
            {
                txtServerURL.Enabled = chkEnableCentralMode.Checked;

                // Confirmation is asked only when central mode is not already saved. Ticking it
                // from the stored value at load therefore does not prompt.
                if (!Convert.ToBoolean(configurationModelExt.CentralMode))
                {
                    if (chkEnableCentralMode.CheckState == CheckState.Checked)
                    {
                        // Answering No unticks the box, which runs this handler again; the state
                        // is then Unchecked, so no second prompt appears, and focus moves to the
                        // store ID for correction.
                        if (MessageBox.Show(AppResource.MSG_CONFIRM_STOREID, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            txtStoreID.Focus();
                            chkEnableCentralMode.Checked = false;
                        }
                    }
                }
            };


            txtServerURL.Text = configurationModelExt.ServerURL;
            chkEnableCentralMode.Checked = Convert.ToBoolean(configurationModelExt.CentralMode);
            chkEnableCentralMode.Enabled = !chkEnableCentralMode.Checked; // Once it is activated it should be read only thereafter
            // The store ID is locked together with central mode, so it cannot change once central
            // mode is active.
            txtStoreID.Enabled = !chkEnableCentralMode.Checked;
            chkDoNotAllowNegativeTendering.Checked = Convert.ToBoolean(configurationModelExt.DoNotAllowNegativeTendering);
        }

        private void AddNewRowUOM()
        {
            try
            {
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Column widths are taken from grdGLAcc's client width minus 20: Code gets 30% and Name
        /// 35%. For example, a width of 520 gives 500, so Code is 150 and Name 175. Equal min and
        /// max widths stop the user from resizing, and columns other than Code and Name are hidden.
        /// </summary>
        private void ulgUOM_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            int autoSize = ((grdGLAcc.ClientSize.Width) - 20);

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "Code":
                        column.Width = Convert.ToInt32(autoSize * 0.3);
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        // Code length is capped by cSessVarCount, while Name is capped at a fixed
                        // 50.
                        column.MaxLength = cSessVarCount;
                        column.Header.Caption = AppResource.FRM_SELECT_CODE;
                        break;
                    case "Name":
                        column.Width = Convert.ToInt32(autoSize * 0.35);
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        column.MaxLength = 50;
                        column.Header.Caption = AppResource.FRM_SELECT_NAME;
                        break;

                    default:
                        column.Hidden = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Each numbered checkbox handler passes its number minus one as the list index.
        /// </summary>
        private void chkMultiple1_CheckedChanged(object sender, EventArgs e)
        {
            chkMultipleValidate(0);
        }

        private void chkMultiple2_CheckedChanged(object sender, EventArgs e)
        {
            chkMultipleValidate(1);
        }

        private void chkMultiple3_CheckedChanged(object sender, EventArgs e)
        {
            chkMultipleValidate(2);
        }

        private void chkMultiple4_CheckedChanged(object sender, EventArgs e)
        {
            chkMultipleValidate(3);
        }

        private void chkMultiple5_CheckedChanged(object sender, EventArgs e)
        {
            chkMultipleValidate(4);
        }

        private void chkEndPrice1_CheckedChanged(object sender, EventArgs e)
        {
            chkEndPriceValidate(0);
        }

        private void chkEndPrice2_CheckedChanged(object sender, EventArgs e)
        {
            chkEndPriceValidate(1);
        }

        private void chkEndPrice3_CheckedChanged(object sender, EventArgs e)
        {
            chkEndPriceValidate(2);
        }

        private void chkEndPrice4_CheckedChanged(object sender, EventArgs e)
        {
            chkEndPriceValidate(3);
        }

        private void chkEndPrice5_CheckedChanged(object sender, EventArgs e)
        {
            chkEndPriceValidate(4);
        }

        /// <summary>
        /// Setting e.Cancel to true keeps focus in the field until To is no longer below From.
        /// </summary>
        private void txtRangeTo1_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(0);
        }

        private void txtRangeTo2_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(1);
        }

        private void txtRangeTo3_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(2);
        }

        private void txtRangeTo4_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(3);
        }

        private void txtRangeTo5_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(4);
        }

        #region GLAccount

        /// <summary>
        /// Exposes the record that BO1.InitRec prepares, and SaveGLAccount fills it before each
        /// save.
        /// </summary>
        public borGlAccount CBOE
        {
            get { return BO1.Current; }
        }

        /// <summary>
        /// A row with an ID has been saved before: its ID is queued in deleteGLAcc and the matching
        /// dataset rows are marked deleted, so the database delete happens only in SaveGLAccount. A
        /// row without an ID exists only in the grid and is simply removed. Either way, the toolbar
        /// buttons are then enabled or disabled by whether any rows remain.
        /// </summary>
        private void DeleteGLAccount()
        {
            if (grdGLAcc.Rows.Count > 0 && grdGLAcc.ActiveRow != null)
            {
                if (!string.IsNullOrEmpty(grdGLAcc.ActiveRow.Cells["ID"].Value.ToString()))
                {
#pragma warning disable IDE0059 // Unnecessary assignment of a value to 'drNew'
                    DataRow drNew;
#pragma warning restore IDE0059 // Unnecessary assignment of a value to 'drNew'
                    // AccountType is compared as a number and ID as quoted text, so the filter
                    // matches only rows with both the same type and the same ID.
                    string strExpr = string.Format("{0} = {1} and {2} = '{3}'", "AccountType", grdGLAcc.ActiveRow.Cells["AccountType"].Value, "ID", grdGLAcc.ActiveRow.Cells["ID"].Value);
                    DataRow[] aDataRows = BO1.dsSelectGLAcc.Tables[0].Select(strExpr);
                    {
                        foreach (DataRow dr in aDataRows)
                        {
                            drNew = deleteGLAcc.NewRow();
                            drNew["ID"] = grdGLAcc.ActiveRow.Cells["ID"].Value;
                            deleteGLAcc.Rows.Add(drNew);
                            dr.Delete();
                        }

                        _toolBar.Tools["EDIT"].SharedProps.Enabled = (grdGLAcc.Rows.Count > 0);
                        _toolBar.Tools["DELETE"].SharedProps.Enabled = (grdGLAcc.Rows.Count > 0);
                        _toolBar.Tools["COPY"].SharedProps.Enabled = (grdGLAcc.Rows.Count > 0);
                    }
                }
                else
                {
                    if (grdGLAcc.ActiveRow != null)
                        grdGLAcc.ActiveRow.Delete();
                }
            }
            if ((grdGLAcc.Rows.Count > 0) && !_toolBar.Tools["DELETE"].SharedProps.Enabled)
                _toolBar.Tools["DELETE"].SharedProps.Enabled = true;

            else if (grdGLAcc.Rows.Count == 0)
                _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
        }

        private void grdGLAcc_CellChange(object sender, CellEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void grdGLAcc_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Commits any cell still being edited, runs the queued deletes and then saves every grid
        /// row, all through tran. Returns true if at least one delete or save ran, and false if
        /// there was nothing to do. If InitRec fails, it returns the result reached so far.
        /// </summary>
        private bool SaveGLAccount(SqlTransaction tran)
        {
            bool blResult = false;
            grdGLAcc.PerformAction(UltraGridAction.ExitEditMode);

            try
            {
                for (int i = 0; i < deleteGLAcc.Rows.Count; i++)
                {
                    BO1.InitRec();
                    borGlAccount objBO = BO1.Current;
                    objBO.ID = Convert.ToInt32(deleteGLAcc.Rows[i]["ID"]);
                    BO1.Delete(tran);
                    blResult = true;
                }

                for (int i = 0; i < grdGLAcc.Rows.Count; i++)
                {
                    if (!BO1.InitRec()) return blResult;
                    borGlAccount objBO = CBOE;
                    // A blank ID becomes 0, which marks the row as new to SaveGLAcc. A blank type
                    // defaults to AdministrationExpenses.
                    objBO.ID = string.IsNullOrEmpty(grdGLAcc.Rows[i].Cells["ID"].Value.ToString()) ? 0 : Convert.ToInt32(grdGLAcc.Rows[i].Cells["ID"].Value);
                    objBO.AccountType = string.IsNullOrEmpty(grdGLAcc.Rows[i].Cells["AccountType"].Value.ToString()) ? NominalAccountType.AdministrationExpenses : (NominalAccountType)grdGLAcc.Rows[i].Cells["AccountType"].Value;
                    objBO.AccountNo = string.IsNullOrEmpty(grdGLAcc.Rows[i].Cells["AccountNo"].Value.ToString()) ? "" : Convert.ToString(grdGLAcc.Rows[i].Cells["AccountNo"].Value);
                    objBO.Description = string.IsNullOrEmpty(grdGLAcc.Rows[i].Cells["Description"].Value.ToString()) ? "" : Convert.ToString(grdGLAcc.Rows[i].Cells["Description"].Value);

                    // A row with no account number stops the whole save by throwing, so the rows
                    // after it are not saved. The warning appears only if the row has an account
                    // type.
                    if (!string.IsNullOrEmpty(objBO.AccountNo))
                        BO1.SaveGLAcc(tran);
                    else
                    {
                        if (!string.IsNullOrEmpty(grdGLAcc.Rows[i].Cells["AccountType"].Value.ToString()))
                            MessageBox.Show(string.Format(AppResource.MSG_NOT_BLANK, AppResource.ACCOUNTLISTEDIT_LBL_ACCNO), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        blResult = false;
                        throw new InvalidOperationException("");
                    }

                    blResult = true;
                }

                return blResult;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// True = No Duplicate
        /// False =  Duplicate
        /// </summary>
        private bool CheckDuplicateUOM_Code(string strCode, int _ID)
        {
            // A null code counts as no duplicate. rawDV counts unsaved rows (ID '0'): when any
            // exist, every row with the same code counts as a duplicate. Otherwise the row with
            // _ID is excluded, so a saved row keeping its own code passes.
            if (strCode != null)
            {
                System.Data.DataView rawDV = new DataView(BO.dsSelectUOM.Tables[0]);

                string strExpr;
                strExpr = string.Format("{0} = '{1}'", "ID", 0);
                rawDV.RowFilter = strExpr;

                System.Data.DataView dv = new DataView(BO.dsSelectUOM.Tables[0]);
                if (rawDV.Count >= 1)
                    strExpr = string.Format("{0} = '{1}'", "Code", strCode);
                else
                    strExpr = string.Format("{0} = '{1}' and {2} <> '{3}'", "Code", strCode, "ID", _ID);

                dv.RowFilter = strExpr;
                if ((dv != null) && (dv.Count > 0))
                {
                    MessageBox.Show(AppResource.MSG_VAL_DUPLICATE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True = No Duplicate
        /// False =  Duplicate
        /// </summary>
        private bool CheckDuplicateGLAcc_AccountType(NominalAccountType AccountType, int ID)
        {
            bool check = true;

            // Works like CheckDuplicateUOM_Code, but the all-rows comparison is used only when
            // unsaved rows exist and ID is also 0. The type is compared as a number through its
            // Int16 value.
            System.Data.DataView rawDV = new DataView(BO1.dsSelectGLAcc.Tables[0]);

            string strExpr;
            strExpr = string.Format("{0} = '{1}'", "ID", 0);
            rawDV.RowFilter = strExpr;

            System.Data.DataView dv = new DataView(BO1.dsSelectGLAcc.Tables[0]);
            if (rawDV.Count >= 1 && ID == 0)
                strExpr = string.Format("{0} = {1}", "AccountType", System.Convert.ToInt16(AccountType));
            else
                strExpr = string.Format("{0} = {1} and {2} <> '{3}'", "AccountType", System.Convert.ToInt16(AccountType), "ID", ID);

            dv.RowFilter = strExpr;
            if ((dv != null) && (dv.Count > 0))
            {
                MessageBox.Show(AppResource.MSG_VAL_DUPLICATE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK);
                return false;
            } 
            else
            {
                return check;
            }
        }

        /// <summary>
        /// Called before a GL grid row is committed. It refreshes BO1's dataset reference from the
        /// grid, rejects a row with no type or account number, and rejects a duplicate type.
        /// Exceptions are shown through GlobalRMS.HandleError and are not rethrown.
        /// </summary>
        private void grdGLAcc_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            grdGLAcc.PerformAction(UltraGridAction.ExitEditMode);

            try
            {
                BO1.dsSelectGLAcc = grdGLAcc.DataSource as System.Data.DataSet;
                if (grdGLAcc.Rows[e.Row.Index].Cells["AccountType"].Value == null || string.IsNullOrEmpty(grdGLAcc.ActiveRow.Cells["AccountNo"].Value.ToString()))
                {
                    MessageBox.Show(string.Format(AppResource.MSG_NOT_BLANK, AppResource.ACCOUNTLISTEDIT_LBL_ACCNO), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // CancelUpdate discards the row's pending edits, while the duplicate case
                    // below only cancels the commit through e.Cancel.
                    e.Row.CancelUpdate();
                    return;
                }

                if (grdGLAcc.Rows[e.Row.Index].Cells["AccountType"].Value != null)
                {
                    string strExpr = "AccountType = " + grdGLAcc.ActiveRow.Cells["AccountType"].Value;
                    DataRow[] dr = BO1.dsSelectGLAcc.Tables[0].Select(strExpr);
                    // The row counts as a duplicate when the first row having this account type
                    // has 0 in its first column.
                    if ((dr != null) && (dr.Length != 0) && (Convert.ToInt32(dr[0].ItemArray[0])) == 0)
                    {
                        MessageBox.Show(AppResource.MSG_VAL_DUPLICATE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK);
                        e.Cancel = true;
                        return;
                    }
                }

                // Keeps the DELETE tool in step with whether the grid has rows, as DeleteGLAccount
                // does.
                if ((grdGLAcc.Rows.Count > 0) && !_toolBar.Tools["DELETE"].SharedProps.Enabled)
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
                else if (grdGLAcc.Rows.Count == 0)
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
        #endregion GLAccount
    }
}
