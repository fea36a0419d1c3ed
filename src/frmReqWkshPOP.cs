/*
 * Lets the user pick a requisition batch, shows its lines in the grid, and either deletes the
 * selected lines or turns them into orders. A batch lookup stores the chosen batch in lookup, and
 * FillGrid binds the grid to that batch's lines. The three order-type check boxes hide or show
 * rows by DocType, and every action skips hidden rows, so an unchecked type is left out even when
 * its rows are ticked. Create Order sorts the ticked rows into one table per order type and groups
 * each table by supplier. Each group goes to Calculate, and the group's lines are deleted only
 * when Calculate returns true. Each delete reloads the grid from the database.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;
using System.Data;
using System.Data.SqlClient;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Components;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.Reports.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;


namespace MELDADEX.POP
{
    public partial class frmReqWkshPOP : Form
    {
        /// <summary>
        /// Cleared at the start of each Calculate call. JO_OnProgressStep asks the user to confirm
        /// cancelling when this is true, then clears it again.
        /// </summary>
        private bool _cancelled;
        /// <summary>
        /// True only while Calculate is running a requisition job.
        /// </summary>
        private bool _jobactive;
        private boReqWksh BO;
        private RMSPOP.Common.recLookup _supplier = new RMSPOP.Common.recLookup();
        private MELDADEX.RMSPOP.Forms.RrStdFilter ItemFilter;
        /// <summary>
        /// The batch picked through the txtBatch lookup. It stays null until the first lookup, and
        /// FillGrid reads its ID.
        /// </summary>
        private MELDADEX.RMSPOP.Common.recLookup lookup;

        public frmReqWkshPOP()
        {
            InitializeComponent();
        }

        private void frmReqWkshPOP_Load(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Replaces the grid's data source with the lines of the batch in lookup, using a
        /// connection opened just for this query. The grid's rows, row visibility and Select ticks
        /// are rebuilt from the new data, so the InitializeLayout handler applies again.
        /// </summary>
        private void FillGrid()
        { 
            SqlConnection conn = new SqlConnection(((RMSPOP.Common.SessionRMS)Global.BRule.Session).ConnectionString);
            conn.Open();
            grdReqBatch.DataSource = Global.BRule.DbApp.DO.CommandBBConfig.GetReqInfo(lookup.ID, conn);
            conn.Close();
        }

        /// <summary>
        /// Gives known columns captions from the resource file and makes them read-only, leaves
        /// Select editable, and hides every other column. ID and SupplierID are hidden this way,
        /// but their cell values can still be read by the button handlers.
        /// </summary>
        private void grdReqBatch_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.ColumnEnumerator enumerator = e.Layout.Bands[0].Columns.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Infragistics.Win.UltraWinGrid.UltraGridColumn c1 = enumerator.Current;
                    switch (c1.Key)
                    {
                        case "Name":
                            c1.Header.Caption = AppResource.COL_CAP_BATCH_NAME;
                            c1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            break;
                        case "ItemLookupCode":
                            c1.Header.Caption = AppResource.TENDER_COLUMN_ITEMLOOKUP;
                            c1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            break;
                        case "Description":
                            c1.Header.Caption = AppResource.POLE_COLUMN_DESCRIPTION;
                            c1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            break;
                        case "Price":
                            c1.Header.Caption = AppResource.LBL_PRICE;
                            // The standard "c" format shows the price as currency in the current
                            // culture.
                            c1.Format = "c";
                            c1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            break;
                        case "DocType":
                            c1.Header.Caption = AppResource.LBL_ORDER_TYPE;
                            c1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            break;
                        case "SupplierName":
                            c1.Header.Caption = AppResource.LOTMATRIX_SUPPLIER;
                            c1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            break;
                        case "Quantity":
                            c1.Header.Caption = AppResource.LBL_QUANTITY;
                            c1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            break;
                        // Select is the only editable column. Its ticked value reads "True"
                        // through ToString, which is the string every handler checks.
                        case "Select":
                            c1.CellActivation = Activation.AllowEdit;
                            break;
                        default:
                            c1.Hidden = true;
                            break;
                    }
                }
            }
            finally
            {
                // Disposes the enumerator in finally so it is released even if a column setting
                // throws.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Does nothing when the grid is empty. When rows exist but none are both visible and
        /// ticked, it shows a warning instead of asking for confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.grdReqBatch.Rows.Count > 0)
            {
                if (this.ValidateGrid())
                {
                    if (MessageBox.Show(AppResource.MSG_ASK_SURE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Collects the IDs before deleting anything, because each DeleteRecords
                        // call reloads the grid and replaces the rows this loop is walking. For
                        // example, ticked visible rows with IDs 12 and 15 produce two deletes and
                        // two reloads.
                        ArrayList listRecords = new ArrayList();
                        foreach (UltraGridRow row in this.grdReqBatch.Rows)
                        {
                            if (!row.Hidden && row.Cells["Select"].Value.ToString() == "True")
                                listRecords.Add(row.Cells["ID"].Value);
                        }
                        if (listRecords.Count > 0)
                        {
                            for (int i = 0; i < listRecords.Count; i++)
                                DeleteRecords(Convert.ToInt32(listRecords[i]));
                        }
                    }
                }
                else
                {
                    MessageBox.Show(AppResource.MSG_SELECT1RECORD, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Deletes one requisition line by its ID, then reloads the grid. Deleting N lines
        /// therefore queries the batch N times.
        /// </summary>
        private void DeleteRecords(int id)
        {
            SqlConnection conn = new SqlConnection(((RMSPOP.Common.SessionRMS)Global.BRule.Session).ConnectionString);
            conn.Open();
            Global.BRule.DbApp.DO.CommandBBConfig.DeleteReqInfo(id, conn);
            conn.Close();

            this.FillGrid();
        }

        /// <summary>
        /// Builds three tables from the visible ticked rows: Purchase Order rows go to dt, Transfer
        /// In rows to dtTI and Transfer Out rows to dtTO. Rows with any other DocType are ignored.
        /// Each table is then split by the supplier IDs from GetSupplierID, and each supplier's
        /// group goes to Calculate. Order types are handled in order: purchase orders first, then
        /// transfers in, then transfers out.
        /// </summary>
        private void btnCreatePO_Click(object sender, EventArgs e)
        {
            if (this.grdReqBatch.Rows.Count > 0)
            {
                if (this.ValidateGrid())
                {
                    if (MessageBox.Show(AppResource.MSG_ASK_CONTINUE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DataTable dt = new DataTable();
                        // Column order matters: ID is read at position 0 when deleting, and
                        // Calculate reads the lookup code at position 1 and the quantity at
                        // position 2.
                        dt.Columns.Add("ID");                        
                        dt.Columns.Add("LookupCode");
                        dt.Columns.Add("Qty");
                        dt.Columns.Add("SuppID");

                        // Clone copies the four columns but no rows, so all three tables share the
                        // same layout.
                        DataTable dtTI = dt.Clone();
                        DataTable dtTO = dt.Clone();

                        foreach (UltraGridRow row in this.grdReqBatch.Rows)
                        {
                            if (!row.Hidden)
                            {
                                if (row.Cells["DocType"].Value.ToString() == "Purchase Order" && row.Cells["Select"].Value.ToString() == "True")
                                {
                                    DataRow dr = dt.NewRow();
                                    dr["ID"] = row.Cells["ID"].Value;  
                                    dr["LookupCode"] = row.Cells["ItemLookupCode"].Value;
                                    dr["Qty"] = row.Cells["Quantity"].Value;
                                    dr["SuppID"] = row.Cells["SupplierID"].Value;
                                    dt.Rows.Add(dr);
                                }
                                if (row.Cells["DocType"].Value.ToString() == "Transfer In" && row.Cells["Select"].Value.ToString() == "True")
                                {
                                    DataRow dr = dtTI.NewRow();
                                    dr["ID"] = row.Cells["ID"].Value;
                                    dr["LookupCode"] = row.Cells["ItemLookupCode"].Value;
                                    dr["Qty"] = row.Cells["Quantity"].Value;
                                    dr["SuppID"] = row.Cells["SupplierID"].Value;
                                    dtTI.Rows.Add(dr);
                                }
                                if (row.Cells["DocType"].Value.ToString() == "Transfer Out" && row.Cells["Select"].Value.ToString() == "True")
                                {
                                    DataRow dr = dtTO.NewRow();
                                    dr["ID"] = row.Cells["ID"].Value;                                    
                                    dr["LookupCode"] = row.Cells["ItemLookupCode"].Value;
                                    dr["Qty"] = row.Cells["Quantity"].Value;
                                    dr["SuppID"] = row.Cells["SupplierID"].Value;
                                    dtTO.Rows.Add(dr);
                                }
                            }
                        }

                        // Supplier IDs come from a separate query. A ticked row is processed only
                        // if its SupplierID appears in that list.
                        DataTable dts = new DataTable();
                        SqlConnection conn = new SqlConnection(((RMSPOP.Common.SessionRMS)Global.BRule.Session).ConnectionString);
                        conn.Open();
                        dts = Global.BRule.DbApp.DO.CommandBBConfig.GetSupplierID(conn);
                        conn.Close();

                        // For a supplier ID of 7, the filter "SuppID = 7" picks that supplier's
                        // purchase-order rows. Because dt is a copy, deletes that reload the grid
                        // do not change it.
                        foreach (System.Data.DataRow dr in dts.Rows)
                        { 
                            DataRow[] drs = dt.Select("SuppID = " + dr.ItemArray.GetValue(0).ToString());
                            if (drs.Length > 0)
                            {     
                                // Lines are deleted only when the job finished without an
                                // exception. A cancelled or failed group stays in the grid.
                                if (Calculate(drs, PurchaseOrderType.New_Order))
                                { 
                                    foreach (DataRow dr1 in drs)
                                    {
                                        this.DeleteRecords(Convert.ToInt32(dr1.ItemArray.GetValue(0)));
                                    }
                                }
                            }
                        }

                        // Does the same per-supplier grouping for Transfer In rows, finishing with
                        // the Transfer_In type.
                        foreach (System.Data.DataRow dr in dts.Rows)
                        {
                            DataRow[] drs = dtTI.Select("SuppID = " + dr.ItemArray.GetValue(0).ToString());
                            if (drs.Length > 0)
                            {
                                if (Calculate(drs, PurchaseOrderType.Transfer_In))
                                { 
                                    foreach (DataRow dr1 in drs)
                                    {
                                        this.DeleteRecords(Convert.ToInt32(dr1.ItemArray.GetValue(0)));
                                    }
                                }
                            }
                        }

                        // Does the same per-supplier grouping for Transfer Out rows, finishing
                        // with the Transfer_Out type.
                        foreach (System.Data.DataRow dr in dts.Rows)
                        {
                            DataRow[] drs = dtTO.Select("SuppID = " + dr.ItemArray.GetValue(0).ToString());
                            if (drs.Length > 0)
                            {
                                if (Calculate(drs, PurchaseOrderType.Transfer_Out))
                                { 
                                    foreach (DataRow dr1 in drs)
                                    {
                                        this.DeleteRecords(Convert.ToInt32(dr1.ItemArray.GetValue(0)));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(AppResource.MSG_SELECT1RECORD, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as it finds one visible row whose Select cell reads "True". Hidden
        /// ticked rows do not count.
        /// </summary>
        private bool ValidateGrid()
        {
            bool result = false;

            foreach (UltraGridRow row in this.grdReqBatch.Rows)
            {
                if (!row.Hidden)
                {
                    if (row.Cells["Select"].Value.ToString() == "True")
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Runs one requisition job for a group of rows that all share a supplier and order type.
        /// Each row adds one item, matched by its lookup code, with the row's quantity converted to
        /// double. Callers pass at least one row, since drs[0] is read without a check. Returns
        /// true only if every step completes. A cancel returns false quietly, and any other
        /// exception is reported and also returns false.
        /// </summary>
        private bool Calculate(DataRow[] drs,PurchaseOrderType oType)
        {
            bool result = false;

            _jobactive = true;
            _cancelled = false;

            try
            {
                // One job object is used for the whole group, so every item added below builds up
                // in the same job before the final run call.
                joReqWksh JO = Global.BRule.JobMngt.CreateReqWksh(null);

                // Connects the job's progress events to JO_OnProgressStep, where the user can
                // retry an error or confirm a cancel.
                JO.OnProgressStep += new RMSPOP.Common.ProgressHandler(JO_OnProgressStep);

                RMSPOP.DB.rrTableColumn TableColumn = new MELDADEX.RMSPOP.DB.rrTableColumn();
                TableColumn.Caption = "Item Lookup Code";
                TableColumn.Field = "ItemLookupCode";
                TableColumn.Name = "ItemLookupCode";
                TableColumn.Type = MELDADEX.RMSPOP.DB.rrTableColumnType.System;
                // The filter matches Item rows whose ItemLookupCode equals the first row's lookup
                // code, which is at position 1 of the row.
                RMSPOP.DB.rrFilterCondition fc = new MELDADEX.RMSPOP.DB.rrFilterCondition(TableColumn);
                fc.Operator = MELDADEX.RMSPOP.DB.rrFilterComparisionOperator.Equal;
                fc.Value = drs[0].ItemArray.GetValue(1); 
                RMSPOP.DB.rrFilterConditions o_filters = new MELDADEX.RMSPOP.DB.rrFilterConditions();
                o_filters.Add(fc);
                RMSPOP.DB.rrTable tbl = new MELDADEX.RMSPOP.DB.rrTable("Item", "Item", "ID");
                RMSPOP.DB.rrFilterQuery query = new MELDADEX.RMSPOP.DB.rrFilterQuery(tbl, o_filters);

                // The batch is stamped with the current time and restricted to items matched by
                // the filter query.
                bohReqBatch Batch = new  bohReqBatch(System.DateTime.Now, ReqWkshItemSelect.FilterItem, 0, query);

                // Processes pending window messages so the form can repaint before the job starts.
                Application.DoEvents();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;    
                // The first item goes through Calulate. Every later item goes through CalulateReq
                // inside the loop, with the same query shape.
                JO.Calulate(Batch, false, 0, Convert.ToDouble(drs[0].ItemArray.GetValue(2)));
                this.Cursor = System.Windows.Forms.Cursors.Default;


                // Starts at 1 because row 0 was already added above. A group with one row skips
                // this loop.
                for (int i = 1; i < drs.Length; i++)
                {
                    TableColumn = new MELDADEX.RMSPOP.DB.rrTableColumn();
                    TableColumn.Caption = "Item Lookup Code";
                    TableColumn.Field = "ItemLookupCode";
                    TableColumn.Name = "ItemLookupCode";
                    TableColumn.Type = MELDADEX.RMSPOP.DB.rrTableColumnType.System;
                    fc = new MELDADEX.RMSPOP.DB.rrFilterCondition(TableColumn);
                    fc.Operator = MELDADEX.RMSPOP.DB.rrFilterComparisionOperator.Equal;
                    fc.Value = drs[i].ItemArray.GetValue(1); 
                    o_filters = new MELDADEX.RMSPOP.DB.rrFilterConditions();
                    o_filters.Add(fc);
                    tbl = new MELDADEX.RMSPOP.DB.rrTable("Item", "Item", "ID");
                    query = new MELDADEX.RMSPOP.DB.rrFilterQuery(tbl, o_filters);

                    Batch = new bohReqBatch(System.DateTime.Now, ReqWkshItemSelect.FilterItem, 0, query);

                    Application.DoEvents();
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    JO.CalulateReq(Batch, false, 0, Convert.ToDouble(drs[i].ItemArray.GetValue(2)));

                }

                // Exactly one run call matches each of the three order types that the caller
                // passes.
                if (oType == PurchaseOrderType.New_Order)
                    JO.RunReq();

                if (oType == PurchaseOrderType.Transfer_In)
                    JO.MyRunReq();

                if (oType == PurchaseOrderType.Transfer_Out)
                    JO.MyRunReqTO();
                // Restores the cursor only after the run call, so it stays busy through all items
                // in the loop.
                this.Cursor = System.Windows.Forms.Cursors.Default;

                result = true;
            }
            catch (RMSPOP.Common.CancellException)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                RMSPOP.Forms.GlobalRMS.HandleError(this, err);
            }

            // Reached on success and on either caught exception, so _jobactive is always cleared
            // before returning.
            _jobactive = false;
            return result;
        }

        /// <summary>
        /// Handles each progress step of the job. On an error result, the job is cancelled when the
        /// user chooses not to retry. On other results, the form processes messages, and if
        /// _cancelled is set, the user is asked to confirm; Yes cancels the job. Any exception here
        /// is swallowed so it does not reach the running job.
        /// </summary>
        private void JO_OnProgressStep(object sender, RMSPOP.Common.ProgressEventArgs pe)
        {
            try
            {
                if (pe.Result == RMSPOP.Common.ProgressResultEnum.Error)
                {
                    Application.DoEvents();
                    pe.Cancelled = !RMSPOP.Forms.GlobalRMS.HandleErrorRetry(pe.Messsage);
                }
                else
                {
                    Application.DoEvents();
                    if (_cancelled)
                    {
                        // Clears the flag before asking, so each cancel request prompts only once.
                        _cancelled = false;

                        if (MessageBox.Show(AppResource.MSG_ASK_CANCEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            pe.Cancelled = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows or hides only the Purchase Order rows, so the three type filters work
        /// independently of one another.
        /// </summary>
        private void chkPO_CheckedChanged(object sender, EventArgs e)
        { 

            foreach (UltraGridRow row in this.grdReqBatch.Rows)
            {
                if (chkPO.Checked == true)
                {
                    if(row.Cells["DocType"].Value.ToString() == "Purchase Order")
                         row.Hidden = false;
                }
                else
                {
                    if (row.Cells["DocType"].Value.ToString() == "Purchase Order")
                        row.Hidden = true;
                }
            }
        }

        /// <summary>
        /// Shows or hides only the Transfer In rows. Rows of other types keep whatever visibility
        /// they already had.
        /// </summary>
        private void chkTI_CheckedChanged(object sender, EventArgs e)
        {

            foreach (UltraGridRow row in this.grdReqBatch.Rows)
            {
                if (chkTI.Checked == true)
                {
                    if (row.Cells["DocType"].Value.ToString() == "Transfer In")
                        row.Hidden = false;
                }
                else
                {
                    if (row.Cells["DocType"].Value.ToString() == "Transfer In")
                        row.Hidden = true;
                }
            }
        }

        /// <summary>
        /// Shows or hides only the Transfer Out rows. Rows of other types keep whatever visibility
        /// they already had.
        /// </summary>
        private void chkTO_CheckedChanged(object sender, EventArgs e)
        {

            foreach (UltraGridRow row in this.grdReqBatch.Rows)
            {
                if (chkTO.Checked == true)
                {
                    if (row.Cells["DocType"].Value.ToString() == "Transfer Out")
                        row.Hidden = false;
                }
                else
                {
                    if (row.Cells["DocType"].Value.ToString() == "Transfer Out")
                        row.Hidden = true;
                }
            }
        }

        /// <summary>
        /// Opens the batch lookup, starting from the ID kept in txtBatch.Tag (Convert.ToInt32 turns
        /// a null Tag into 0). When the user confirms a batch, the handler shows its name, stores
        /// its ID, reloads the grid and ticks all three type boxes. Ticking a box that was clear
        /// runs its handler, which unhides that type's rows. A cancel is ignored, validation and
        /// other errors are reported, and focus returns to the text box in every case.
        /// </summary>
        private void txtBatch_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {

            try
            {
                lookup = new RMSPOP.Common.recLookup();
                lookup.ID = Convert.ToInt32(txtBatch.Tag);
                // A false result means no batch was confirmed, so the current grid and lookup text
                // stay as they were.
                if (Global.LookupApp.Batch(lookup,DateTime.Now))
                {
                    txtBatch.Text = lookup.Name;
                    txtBatch.Tag = lookup.ID;
                    this.FillGrid();

                    this.chkPO.Checked = true;
                    this.chkTI.Checked = true;
                    this.chkTO.Checked = true;
                }
            }
            catch (RMSPOP.Common.CancellException) { }
            catch (RMSPOP.Common.ValidationException err)
            {
                RMSPOP.Forms.GlobalRMS.HandleValidation(err.Message);
            }
            catch (Exception err)
            {
                RMSPOP.Forms.GlobalRMS.HandleError(this, err);
            }

            txtBatch.Focus();
        }

      

    }

    
}
