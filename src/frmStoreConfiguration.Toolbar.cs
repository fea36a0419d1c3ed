/*
 * Runs the ribbon toolbar and a few grid and option handlers of the store configuration card.
 * InitForm and InitRecord set which tools, ribbon groups and tree nodes are shown. ToolbarClicked
 * then routes each tool key by the selected tab of ultraTabControlConfiguration. For units of
 * measure and GL accounts, NEW, EDIT and COPY open a dialog, run a duplicate check, and add or
 * change rows in the dataset bound to ulgUOM or grdGLAcc. Item profiles go through frmItemProfile
 * and a reload of ctlItemProfile1, and the EDIT, DELETE and COPY tools follow whether the affected
 * table or grid has rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Configuration;
using System.ComponentModel;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.Forms.Utilities;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.Forms.AdminUtilities;
using MELDADEX.APP.Resources;
using Infragistics.Win;


namespace MELDADEX.POP
{
    #region frmStoreConfiguration

    public partial class frmStoreConfiguration : frmBaseCard
    {
        #region Event Handlers

        /// <summary>
        /// Hides the four record-navigation tools and the SAVE2 and SAVE3 tools, which leaves SAVE1
        /// as the one visible save tool. It then sets captions from AppResource and returns true in
        /// every case.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            _toolBar.Tools["FIRST"].SharedProps.Visible = false;
            _toolBar.Tools["PREV"].SharedProps.Visible = false;
            _toolBar.Tools["NEXT"].SharedProps.Visible = false;
            _toolBar.Tools["LAST"].SharedProps.Visible = false;

            _toolBar.Tools["SAVE1"].SharedProps.Visible = true;
            _toolBar.Tools["SAVE2"].SharedProps.Visible = false;

            _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            
            _toolBar.Tools["SAVE1"].SharedProps.Caption = AppResource.TOOL_BTN_SAVE1;

            
            _toolBar.Tools["REFRESH"].SharedProps.Caption = AppResource.LBL_REFRESH;
            _toolBar.Tools["CLOSE"].SharedProps.Caption = AppResource.CMD_CLOSE;
            _toolBar.Tools["NEW"].SharedProps.Caption = AppResource.LBL_NEW;
            _toolBar.Tools["DELETE"].SharedProps.Caption = AppResource.ATN_Delete;
            return true;
        }
        /// <summary>
        /// Ignores both action and ID. It hides the NAV group on the HOME ribbon tab and the
        /// General2 node under General in ultraTreeOptions; rst is already true when it is
        /// returned.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            bool rst = false;

            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;            
            rst = true;

            ultraTreeOptions.Nodes["General"].Nodes["General2"].Visible = false;
            return rst;
        }
        /// <summary>
        /// Each case picks its target from SelectedTab.Key; the tab checks are separate if blocks,
        /// but one selected tab has one Key, so at most one of them matches per click.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "NEW":
                    {
                        frmItemProfile frmItemProfile = new frmItemProfile();
                        // The handler is attached before the dialog opens, so any
                        // onUpdateItemProfile raised while it is shown calls LoadItemProfile on
                        // this card.
                        frmItemProfile.onUpdateItemProfile += () => { LoadItemProfile(); };
                        if (ultraTabControlConfiguration.SelectedTab.Key == "ADVITEMSETUP")
                        {
                            // Item profiles are acted on only when the tab at index 7 of
                            // utbItemCreate is selected inside the ADVITEMSETUP tab.
                            if (utbItemCreate.Tabs[7].Selected == true)
                            {
                                // The dialog is shown only if OpenRecord for a new record with ID
                                // 0 returns true; the item profile grid is reloaded either way.
                                if (frmItemProfile.OpenRecord(CardFormAction.New, 0))
                                    frmItemProfile.ShowDialog();
                                ctlItemProfile1.LoadItemProfile();

                                // Toolbar state is read after the reload, so for example an empty
                                // grid disables EDIT, DELETE and COPY together.
                                this._toolBar.Tools["EDIT"].SharedProps.Enabled = ctlItemProfile1.UltraGrid.Rows.Count > 0;
                                this._toolBar.Tools["DELETE"].SharedProps.Enabled = ctlItemProfile1.UltraGrid.Rows.Count > 0;
                                this._toolBar.Tools["COPY"].SharedProps.Enabled = ctlItemProfile1.UltraGrid.Rows.Count > 0;
                            }
                        }

                        if (ultraTabControlConfiguration.SelectedTab.Key == "UnitOfMeasure")
                        {
                            frmUnitOfMeasure frmUnitOfMeasure = new frmUnitOfMeasure();
                            frmUnitOfMeasure.ShowDialog();
                            // The duplicate check runs only when the grid already has rows and
                            // gets ID 0, the ID every new row is given below; a false result
                            // leaves the handler before anything is added.
                            if (ulgUOM.Rows.Count > 0)
                                if (CheckDuplicateUOM_Code(frmUnitOfMeasure.strCode, 0) == false) return;

                            // An empty strCode adds no row, and only the toolbar state below is
                            // recomputed.
                            if (!string.IsNullOrEmpty(frmUnitOfMeasure.strCode))
                            {
                                // The new row goes into the first table of dsSelectUOM with ID 0
                                // and an empty ExtCode, and ulgUOM is rebound to that dataset so
                                // the row appears at once.
                                DataRow drow = BO.dsSelectUOM.Tables[0].NewRow();
                                drow["ID"] = 0;
                                drow["Code"] = frmUnitOfMeasure.strCode;
                                drow["Name"] = frmUnitOfMeasure.strName;
                                drow["ExtCode"] = "";
                                BO.dsSelectUOM.Tables[0].Rows.Add(drow);
                                ulgUOM.DataSource = BO.dsSelectUOM;
                                ulgUOM.DataBind();
                            }
                            this._toolBar.Tools["EDIT"].SharedProps.Enabled = BO.dsSelectUOM.Tables[0].Rows.Count > 0;
                            this._toolBar.Tools["DELETE"].SharedProps.Enabled = BO.dsSelectUOM.Tables[0].Rows.Count > 0;
                            this._toolBar.Tools["COPY"].SharedProps.Enabled = BO.dsSelectUOM.Tables[0].Rows.Count > 0;
                        }

                        // GLAccount
                        if (ultraTabControlConfiguration.SelectedTab.Key == "GLAccount")
                        {
                            frmGLAccount frmGLAccount = new frmGLAccount();
                            // Seeding _openGLForm with OK makes the loop body run at least once.
                            // Each pass clears and reshows the same dialog, so several accounts
                            // can be entered one after another until Cancel returns from the
                            // handler or a duplicate ends the loop.
                            _openGLForm = DialogResult.OK;
                            while (_openGLForm == DialogResult.OK)
                            {
                                frmGLAccount.ClearGLAcc();
                                _openGLForm = frmGLAccount.ShowDialog();
                                if (_openGLForm == DialogResult.Cancel) return;
                                // A duplicate account type sets _openGLForm to Cancel before the
                                // break, so the loop ends and the entered values are not added.
                                if (grdGLAcc.Rows.Count > 0 && _openGLForm != DialogResult.Cancel)
                                    if (CheckDuplicateGLAcc_AccountType(frmGLAccount.intAccountType, 0) == false)
                                    {
                                        _openGLForm = DialogResult.Cancel;
                                        break;
                                    }

                                if (!string.IsNullOrEmpty(frmGLAccount.strAccountNo))
                                {
                                    DataRow drow = BO1.dsSelectGLAcc.Tables[0].NewRow();
                                    drow["ID"] = 0;
                                    // Type holds display text: "Non Stock" for NonStock, "Stock
                                    // Adj." for StockAdjustment, otherwise the account type value
                                    // itself. AccountType always keeps the raw value, e.g.
                                    // StockAdjustment gives Type "Stock Adj." and AccountType
                                    // StockAdjustment.
                                    if (frmGLAccount.intAccountType == MELDADEX.POP.DB.NominalAccountType.NonStock)
                                        drow["Type"] = "Non Stock";
                                    else if (frmGLAccount.intAccountType == MELDADEX.POP.DB.NominalAccountType.StockAdjustment)
                                        drow["Type"] = "Stock Adj.";
                                    else
                                        drow["Type"] = frmGLAccount.intAccountType;
                                    drow["AccountType"] = frmGLAccount.intAccountType;
                                    drow["AccountNo"] = frmGLAccount.strAccountNo;
                                    drow["Description"] = frmGLAccount.strDescription;
                                    BO1.dsSelectGLAcc.Tables[0].Rows.Add(drow);
                                    grdGLAcc.DataSource = BO1.dsSelectGLAcc;
                                    grdGLAcc.DataBind();
                                }
                                // Recomputed on every pass of the loop, so the tools reflect each
                                // account as it is added.
                                this._toolBar.Tools["EDIT"].SharedProps.Enabled = BO1.dsSelectGLAcc.Tables[0].Rows.Count > 0;
                                this._toolBar.Tools["DELETE"].SharedProps.Enabled = BO1.dsSelectGLAcc.Tables[0].Rows.Count > 0;
                                this._toolBar.Tools["COPY"].SharedProps.Enabled = BO1.dsSelectGLAcc.Tables[0].Rows.Count > 0;
                            }
                        }
                        break;
                    }

                case "EDIT":
                    {
                        if (ultraTabControlConfiguration.SelectedTab.Key == "ADVITEMSETUP")
                        {
                            if (utbItemCreate.Tabs[7].Selected == true)
                            {
                                // The ID comes from the active row of the item profile grid; the
                                // grid is reloaded only when the dialog closes with OK.
                                int ID = Convert.ToInt32(ctlItemProfile1.UltraGrid.ActiveRow.Cells["ID"].Value);
                                frmItemProfile frmItemProfile = new frmItemProfile();
                                frmItemProfile.onUpdateItemProfile += () => { LoadItemProfile(); };
                                frmItemProfile.EditRow(CardFormAction.Edit, ID);
                                if (frmItemProfile.ShowDialog() == DialogResult.OK)
                                {                                    
                                    ctlItemProfile1.LoadItemProfile();
                                }
                            }
                        }

                        if (ultraTabControlConfiguration.SelectedTab.Key == "UnitOfMeasure")
                        {
                            // The row count guard is the only check before ActiveRow is read, so
                            // the edit always targets whichever row is active.
                            if (ulgUOM.Rows.Count > 0)
                            {
                                frmUnitOfMeasure frmUnitOfMeasure = new frmUnitOfMeasure();
                                // lID is kept so it can be written back to the ID cell after the
                                // edit and handed to the duplicate check, as in the GL branch
                                // below.
                                Int32 lID = Convert.ToInt32(ulgUOM.ActiveRow.Cells["ID"].Value);
                                frmUnitOfMeasure.EditRow(lID, Convert.ToString(ulgUOM.ActiveRow.Cells["Code"].Value), Convert.ToString(ulgUOM.ActiveRow.Cells["Name"].Value));
                                if (frmUnitOfMeasure.ShowDialog() == DialogResult.OK)
                                {
                                    if (ulgUOM.Rows.Count > 0)
                                        if (CheckDuplicateUOM_Code(frmUnitOfMeasure.strCode, lID) == false) return;

                                    // The new values are written straight into the active row's
                                    // cells and the grid is rebound; no new DataRow is created for
                                    // an edit.
                                    ulgUOM.ActiveRow.Cells["ID"].Value = lID;
                                    ulgUOM.ActiveRow.Cells["Code"].Value = frmUnitOfMeasure.strCode;
                                    ulgUOM.ActiveRow.Cells["Name"].Value = frmUnitOfMeasure.strName;
                                    ulgUOM.DataBind();
                                }
                            }
                        }

                        // GLAccount
                        if (ultraTabControlConfiguration.SelectedTab.Key == "GLAccount")
                        {
                            if (grdGLAcc.Rows.Count > 0)
                            {
                                frmGLAccount frmGLAccount = new frmGLAccount();
                                Int32 lID = Convert.ToInt32(grdGLAcc.ActiveRow.Cells["ID"].Value);
                                // The Type cell's text, such as "Non Stock", is what the dialog
                                // receives, not the raw AccountType value.
                                frmGLAccount.EditRow(lID, Convert.ToString(grdGLAcc.ActiveRow.Cells["Type"].Value), Convert.ToString(grdGLAcc.ActiveRow.Cells["AccountNo"].Value), Convert.ToString(grdGLAcc.ActiveRow.Cells["Description"].Value));
                                if (frmGLAccount.ShowDialog() == DialogResult.OK)
                                {
                                    // The duplicate check runs for saved and unsaved rows alike;
                                    // a saved row leaves itself out by its ID.
                                    if (grdGLAcc.Rows.Count > 0)
                                        if (CheckDuplicateGLAcc_AccountType(frmGLAccount.intAccountType, lID) == false) return;

                                    // Applies the same Type text mapping as NEW, so edited and
                                    // newly added rows show the same labels.
                                    grdGLAcc.ActiveRow.Cells["ID"].Value = lID;
                                    if (frmGLAccount.intAccountType == MELDADEX.POP.DB.NominalAccountType.NonStock)
                                        grdGLAcc.ActiveRow.Cells["Type"].Value = "Non Stock";
                                    else if (frmGLAccount.intAccountType == MELDADEX.POP.DB.NominalAccountType.StockAdjustment)
                                        grdGLAcc.ActiveRow.Cells["Type"].Value = "Stock Adj.";
                                    else
                                        grdGLAcc.ActiveRow.Cells["Type"].Value = frmGLAccount.intAccountType;
                                    grdGLAcc.ActiveRow.Cells["AccountType"].Value = frmGLAccount.intAccountType;
                                    grdGLAcc.ActiveRow.Cells["AccountNo"].Value = frmGLAccount.strAccountNo;
                                    grdGLAcc.ActiveRow.Cells["Description"].Value = frmGLAccount.strDescription;
                                    grdGLAcc.DataSource = BO1.dsSelectGLAcc;
                                    grdGLAcc.DataBind();
                                }
                            }
                        }
                        break;
                    }

                case "DELETE":
                    {
                        if (ultraTabControlConfiguration.SelectedTab.Key == "GLAccount")
                        {
                            // After the delete, the first remaining row is made active, so later
                            // EDIT or COPY clicks that read ActiveRow find a row while any exist.
                            DeleteGLAccount();
                            if (grdGLAcc.Rows.Count >= 1)
                                grdGLAcc.ActiveRow = grdGLAcc.Rows[0];
                        }

                        if (ultraTabControlConfiguration.SelectedTab.Key == "UnitOfMeasure")
                        {
                            // Same as the GL branch: the first remaining unit of measure becomes
                            // the active row.
                            DeleteUOM();
                            if (ulgUOM.Rows.Count >= 1)
                                ulgUOM.ActiveRow = ulgUOM.Rows[0];
                        }

                        // Unlike the other two branches, this one needs both the ADVITEMSETUP tab
                        // and the tab at index 7 of utbItemCreate to be selected.
                        if (ultraTabControlConfiguration.SelectedTab.Key == "ADVITEMSETUP" && utbItemCreate.Tabs[7].Selected == true)
                        {
                            ItemProfile frmItemProfile = new ItemProfile();
                            // A row whose ID is 0 is not passed to Delete; the grid is reloaded
                            // and the toolbar state refreshed in both cases.
                            if (Convert.ToInt32(ctlItemProfile1.UltraGrid.ActiveRow.Cells["ID"].Value) != 0)
                                frmItemProfile.Delete(Convert.ToInt32(ctlItemProfile1.UltraGrid.ActiveRow.Cells["ID"].Value));
                            ctlItemProfile1.LoadItemProfile();

                            this._toolBar.Tools["EDIT"].SharedProps.Enabled = ctlItemProfile1.UltraGrid.Rows.Count > 0;
                            this._toolBar.Tools["DELETE"].SharedProps.Enabled = ctlItemProfile1.UltraGrid.Rows.Count > 0;
                            this._toolBar.Tools["COPY"].SharedProps.Enabled = ctlItemProfile1.UltraGrid.Rows.Count > 0;
                        }
                        break;
                    }

                case "COPY":
                    {
                        if (ultraTabControlConfiguration.SelectedTab.Key == "UnitOfMeasure")
                        {
                            frmUnitOfMeasure frmUnitOfMeasure = new frmUnitOfMeasure();
                            Int32 lID = Convert.ToInt32(ulgUOM.ActiveRow.Cells["ID"].Value);
                            // CopyRow fills the dialog from the active row; Cancel returns without
                            // touching the grid.
                            frmUnitOfMeasure.CopyRow(lID, Convert.ToString(ulgUOM.ActiveRow.Cells["Code"].Value), Convert.ToString(ulgUOM.ActiveRow.Cells["Name"].Value));
                            if (frmUnitOfMeasure.ShowDialog() == DialogResult.Cancel) return;

                            // A copy is treated as a new row: ID 0 goes to the duplicate check and
                            // into the new DataRow, so the copy never takes the source row's ID.
                            if (ulgUOM.Rows.Count > 0)
                                if (CheckDuplicateUOM_Code(frmUnitOfMeasure.strCode, 0) == false) return;

                            DataRow drow = BO.dsSelectUOM.Tables[0].NewRow();
                            drow["ID"] = 0;
                            drow["Code"] = frmUnitOfMeasure.strCode;
                            drow["Name"] = frmUnitOfMeasure.strName;
                            drow["ExtCode"] = "";
                            BO.dsSelectUOM.Tables[0].Rows.Add(drow);
                            ulgUOM.DataSource = BO.dsSelectUOM;
                            ulgUOM.DataBind();
                        }

                        // GLAccount
                        if (ultraTabControlConfiguration.SelectedTab.Key == "GLAccount")
                        {
                            frmGLAccount frmGLAccount = new frmGLAccount();
                            Int32 lID = Convert.ToInt32(grdGLAcc.ActiveRow.Cells["ID"].Value);
                            // The copied values come from the active GL row, with its Type text
                            // passed as shown in the grid.
                            frmGLAccount.CopyRow(lID, Convert.ToString(grdGLAcc.ActiveRow.Cells["Type"].Value), Convert.ToString(grdGLAcc.ActiveRow.Cells["AccountNo"].Value), Convert.ToString(grdGLAcc.ActiveRow.Cells["Description"].Value));
                            if (frmGLAccount.ShowDialog() == DialogResult.Cancel) return;
                            if (grdGLAcc.Rows.Count > 0)
                                if (CheckDuplicateGLAcc_AccountType(frmGLAccount.intAccountType, 0) == false) return;

                            DataRow drow = BO1.dsSelectGLAcc.Tables[0].NewRow();
                            drow["ID"] = 0;
                            drow["Type"] = frmGLAccount.intAccountType;
                            drow["AccountType"] = frmGLAccount.intAccountType;
                            drow["AccountNo"] = frmGLAccount.strAccountNo;
                            drow["Description"] = frmGLAccount.strDescription;
                            BO1.dsSelectGLAcc.Tables[0].Rows.Add(drow);
                            grdGLAcc.DataSource = BO1.dsSelectGLAcc;
                            grdGLAcc.DataBind();
                        }

                        break;
                    }

                case "REFRESH":
                    {
                        // Only the tab at index 7 of utbItemCreate is checked, not the selected
                        // main tab, so REFRESH reloads item profiles whenever that inner tab is
                        // selected.
                        if (utbItemCreate.Tabs[7].Selected == true)
                        {
                            ctlItemProfile1.LoadItemProfile();
                        }
                        break;
                    }

                case "SAVE1":
                    {
                        // SAVE1 is the one save tool left visible by InitForm, and it calls
                        // SaveStoreConfig.
                        SaveStoreConfig();
                        
                         
                        break;
                    }
                case "FN_MASK":
                    {
                        // Opens frmShowMask modally; nothing is read back from it.
                        frmShowMask formShowMask = new frmShowMask();
                        formShowMask.ShowDialog();
                        break;
                    }
                case "CLOSE":
                    {
                        this.Close();
                        break;
                    }
            }
        }
        #endregion

        #region

        #region Member Configuration
        /// <summary>
        /// Runs after any cell of a unit of measure row changes. It looks for another row in the
        /// table with the same Code, and a match reverts the edited cell through CancelUpdate.
        /// </summary>
        private void ulgUOM_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty((ulgUOM.ActiveRow.Cells["Code"].Value).ToString()))
                {
                    // A blank ID cell counts as 0, so the filter still builds for a row that has
                    // no ID yet.
                    int lID = string.IsNullOrEmpty((ulgUOM.ActiveRow.Cells["ID"].Value).ToString()) ? 0 : Convert.ToInt32(ulgUOM.ActiveRow.Cells["ID"].Value);
                    // Single quotes are doubled so the code fits inside the filter's quoted
                    // literal. For example, editing the row with ID 5 to code KG gives "Code ='KG'
                    // and ID <> '5'", which matches another row already coded KG.
                    string sFilter = string.Format("Code ='{0}' and ID <> '{1}'", (ulgUOM.ActiveRow.Cells["Code"].Value).ToString().Replace("'", "''"), lID);
                    DataRow[] dRow = BO.dsSelectUOM.Tables[0].Select(sFilter);
                    

                    if (dRow != null && dRow.Length > 0)
                    {
                        MessageBox.Show(AppResource.MSG_VAL_DUPLICATE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK);
                        e.Cell.CancelUpdate();
                    }
                }
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
        /// <summary>
        /// The cost distribution combo is enabled only while the landed cost box is fully Checked;
        /// Unchecked and Indeterminate both disable it.
        /// </summary>
        private void chkbLandedCost_CheckedValueChanged(object sender, EventArgs e)
        {
            try
            {
                cmbDefaultCostDistMethod.Enabled = chkbLandedCost.CheckState == CheckState.Checked;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
        private void ultraOptionMethodOfTaxation_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both VAT fields are enabled only when the option value converts to 1. Any other
                // value disables them, including a null value, which Convert.ToInt16 turns into 0.
                txtVATRegNo.Enabled = (Convert.ToInt16(ultraOptionMethodOfTaxation.Value) == 1);
                txtVATDetailID.Enabled = (Convert.ToInt16(ultraOptionMethodOfTaxation.Value) == 1);

            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        /// <summary>
        /// Runs before a unit of measure row is committed. A blank Code cancels the row update with
        /// a warning and returns before the duplicate check.
        /// </summary>
        private void ulgUOM_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(ulgUOM.Rows[e.Row.Index].Cells["Code"].Value.ToString()))
                {
                    MessageBox.Show(AppResource.VAL_CODEBLANCK, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Row.CancelUpdate();
                    return;
                }
                if (ulgUOM.Rows[e.Row.Index].Cells["Code"].Value != null)
                {
                    // Builds the same Code and ID filter as ulgUOM_AfterCellUpdate from the active
                    // row; a match sets e.Cancel so the row is not committed.
                    int lID = string.IsNullOrEmpty((ulgUOM.ActiveRow.Cells["ID"].Value).ToString()) ? 0 : Convert.ToInt32(ulgUOM.ActiveRow.Cells["ID"].Value);
                    string sFilter = string.Format("Code ='{0}' and ID <> '{1}'", (ulgUOM.ActiveRow.Cells["Code"].Value).ToString().Replace("'", "''"), lID);
                    DataRow[] dRow = BO.dsSelectUOM.Tables[0].Select(sFilter);
                    if (dRow != null && dRow.Length > 0)
                    {
                        MessageBox.Show(AppResource.MSG_VAL_DUPLICATE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK);
                        e.Cancel = true;
                        return;
                    }
                }

                // DELETE is switched on when rows exist and it is not already enabled, and
                // switched off when the grid is empty.
                if (ulgUOM.Rows.Count > 0 && _toolBar.Tools["DELETE"].SharedProps.Enabled != true)
                {
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
                }
                else if (ulgUOM.Rows.Count == 0)
                    _toolBar.Tools["DELETE"].SharedProps.Enabled = false;

            }
            catch (Exception Exc)
            {
                // Errors in this handler go to GlobalRMS.HandleError as a message instead of being
                // thrown to the grid.
                GlobalRMS.HandleError(Exc.Message);
            }

        }

        /// <summary>
        /// Rebuilds vlTender on each call and clears the combo's items first, so repeated calls do
        /// not pile up entries.
        /// </summary>
        private void FillTender()
        {
            vlTender = new ValueList();
            cmbDefaultTender.Items.Clear();
            DataTable dTable = new DataTable();
            // The empty DataTable created above is replaced by the one LoadTender returns.
            dTable = BO.LoadTender();
            foreach (DataRow r1 in dTable.Rows)
            {
                // Each tender row becomes one list item with ID as its data value and Description
                // as its text; Convert.ToString turns a DBNull description into an empty string.
                vlTender.ValueListItems.Add(r1["ID"], Convert.ToString(r1["Description"]));
            }
            this.cmbDefaultTender.ValueList = vlTender;
        }
        #endregion Member Configuration

        #endregion     
    }
    #endregion frmStoreConfiguration

}
