/*
 * Edits the serial numbers booked against one order line, using a business object whose
 * "SerialEntry" table is bound to the grid. The constructor creates that object and binds both the
 * grid and a CurrencyManager to the same table. Callers set the order type, call Init(readOnly),
 * then Open, which loads the data through InitRecord; OK runs Save. Entries come from the three
 * text boxes, typed by hand or generated as a numbered sequence, or for return orders they are
 * copied from existing Serial records through a lookup. The item's SerialNumberCount decides how
 * many of the three serial columns and boxes can be edited, and every add or delete refreshes the
 * "booked/needed" total.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.POP.BO;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.POP
{
    public partial class frmOrderSerialEdit : FrmBase
    {
        BusinessRule _br = Global.BRule;
        /// <summary>
        /// Holds the Storage dataset behind the grid; every load, add, delete and save goes through
        /// it.
        /// </summary>
        private boSerialNumber BO = null;
        

        /// <summary>
        /// Tracks positions over the same binding as the grid, so GridHelper.FindIndexByID can turn
        /// a row ID into a grid index after an add or a failed validation.
        /// </summary>
        private CurrencyManager CM = null;
        /// <summary>
        /// Set by Init and read through ReadOnly in InitRecord and InitGridEntry, so Init must run
        /// before Open for read-only mode to take effect.
        /// </summary>
        private bool _readonly = false;
        /// <summary>
        /// Patterns that take the serial index 1 to 3; for example, SN_TEXT_2 with 2 gives "Serial
        /// 2 Prefix".
        /// </summary>
        const string SN_TEXT_1 = "Serial Number {0}";
        const string SN_TEXT_2 = "Serial {0} Prefix";
        /// <summary>
        /// Defaults to Warehouse; only Return makes cmdSelectRms visible.
        /// </summary>
        PurchaseOrderType _DocType = PurchaseOrderType.Warehouse;

        /// <summary>
        /// Call before Init and Open, because both read _DocType to decide whether cmdSelectRms is
        /// shown.
        /// </summary>
        public void SetOrderType(PurchaseOrderType Otype) 
        {
            _DocType = Otype;
        }

        public frmOrderSerialEdit()
        {
            InitializeComponent();
            // Must exist before the binding below, which reads BO.Storage.
            BO = Global.BRule.Activator.CreateSerialNumber();

            // With OnUpdate, grid edits reach the bound table only when an update is requested,
            // not on every cell change.
            ugSerial.UpdateMode = UpdateMode.OnUpdate;

            // Temporary captions; AssignLabel replaces them with resource text when the form
            // loads.
            lblSerial1.Text = string.Format(SN_TEXT_1, 1) + ":";
            lblSerial2.Text = string.Format(SN_TEXT_1, 2) + ":";
            lblSerial3.Text = string.Format(SN_TEXT_1, 3) + ":";

            // The start-number check boxes and numeric editors stay disabled until chkSerialAuto
            // is ticked.
            chkSerial1.Enabled = chkSerial2.Enabled = chkSerial3.Enabled = false;
            numSerial1.Enabled = numSerial2.Enabled = numSerial3.Enabled = false;
            numSerialAuto.Enabled = false;

            // Uses the same source and member as the grid, so the manager's positions match the
            // grid rows.
            CM = BindingContext[BO.Storage, "SerialEntry"] as CurrencyManager;            
            ugSerial.SetDataBinding(BO.Storage, "SerialEntry");

           
        }

        /// <summary>
        /// Init the serial number entry form
        /// </summary>
        /// <param name="readOnly">if true only display the serials, no entry is made</param>
        public void Init(bool readOnly)
        {
            // In read-only mode these stay disabled, because InitRecord then skips
            // InitNumberEntry; in edit mode InitNumberEntry later narrows them to
            // SerialNumberCount.
            txtSerial1.Enabled = txtSerial2.Enabled = txtSerial3.Enabled = !readOnly;
            chkSerialAuto.Enabled = !readOnly;

            if (readOnly)
            {
                cmdAdd.Visible = false;
                cmdDelete.Visible = false;
                cmdSelect.Visible = false;
                cmdOK.Visible = false;
                cmdCancel.Text = APP.Resources.AppResource.CMD_CLOSE;

                CancelButton = cmdCancel;
                // Shrinks the window by the group box height plus 4 px, for example 400 - 116 - 4
                // = 280, which cuts off the entry group that starts at y 276.
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - grpNumber.Height - 4);

                // InitRecord repeats this choice for both modes.
                if (_DocType == PurchaseOrderType.Return){
                    cmdSelectRms.Visible = true;
                }
                else {
                    cmdSelectRms.Visible = false;
                }
            }

            _readonly = readOnly;
        }

        private void AssignLabel()
        {
            lblCode.Text = APP.Resources.AppResource.TENDER_COLUMN_ITEMLOOKUP + ":";
            lblDescription.Text = APP.Resources.AppResource.DESCRIPTION_CAPTION;

            cmdAdd.Text = APP.Resources.AppResource.MNU_REC_ADD;
            cmdDelete.Text = APP.Resources.AppResource.ATN_Delete;

            lblSerialAuto.Text = APP.Resources.AppResource.LBL_NUM_TO_CREATE;
            chkSerialAuto.Text = APP.Resources.AppResource.LBL_AUTO_GENERATE_NO;
            chkSerial3.Text = APP.Resources.AppResource.LBL_START_SN_3 + ":";
            chkSerial2.Text = APP.Resources.AppResource.LBL_START_SN_2 + ":";
            chkSerial1.Text = APP.Resources.AppResource.LBL_START_SN_1 + ":";
            lblSerial3.Text = APP.Resources.AppResource.LBL_SERIAL_NUMBER + "3:";
            lblSerial2.Text = APP.Resources.AppResource.LBL_SERIAL_NUMBER + "2:";
            lblSerial1.Text = APP.Resources.AppResource.LBL_SERIAL_NUMBER + "1:";
            lblTotal.Text = APP.Resources.AppResource.LBL_TOTAL + ":";

            cmdOK.Text = APP.Resources.AppResource.CMD_OK;
            cmdCancel.Text = APP.Resources.AppResource.CMD_CANCEL;
            cmdSelect.Text = APP.Resources.AppResource.CMD_SELECT;

            cmdSelectRms.Text = APP.Resources.AppResource.CMD_SELECT;

        }

        /// <summary>
        /// Returns false when the load fails or throws; exceptions are reported through HandleError
        /// and not passed on.
        /// </summary>
        public bool Open(biSerialNumberEdit sne)
        {
            bool Result = false;
            try
            {
                Result = InitRecord(sne);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return Result;
        }

        /// <summary>
        /// First checks that every grid row holds a value in each of the first SerialNumberCount
        /// columns. Any stops at the first bad row, shows the message for its first empty column
        /// and returns false without saving. For example, with snCount 2, a row with SN1 "A" and
        /// SN2 blank gives MSG_CHECKSERIALNUM_2. With snCount 1, a blank SN2 passes.
        /// </summary>
        public bool Save()
        {
            bool Result = false;
            try
            {
                int snCount = BO.Item.SerialNumberCount;
                if ((ugSerial.Rows.Any(rw => {
                    bool vr = false;
                    vr = string.IsNullOrWhiteSpace(Convert.ToString(rw.Cells["SerialNumber1"].Value));
                    if (!vr)
                    {
                        if (snCount > 1) vr = string.IsNullOrWhiteSpace(Convert.ToString(rw.Cells["SerialNumber2"].Value));
                        if (!vr)
                        {
                            if (snCount > 2)
                            {
                                vr = string.IsNullOrWhiteSpace(Convert.ToString(rw.Cells["SerialNumber3"].Value));
                                if (vr) GlobalRMS.HandleValidation(APP.Resources.AppResource.MSG_CHECKSERIALNUM_3);
                            }
                        }
                        else GlobalRMS.HandleValidation(APP.Resources.AppResource.MSG_CHECKSERIALNUM_2);
                    }
                    else GlobalRMS.HandleValidation(APP.Resources.AppResource.MSG_CHECKSERIALNUM_1);
                    return vr;
                }
                                       ))) return false;

                // Reached only when every row passed the check.
                Result = BO.Save();
            }
            catch (CancellException)
            {
                // A cancellation counts as success, so cmdOK_Click still closes the dialog.
                Result = true;
            }
            catch (ValidationException ex)
            {
                // The exception's Source may carry the failing row's ID as text; if it parses to a
                // non-zero number, that row is activated. Otherwise only the message is shown.
                int ID = 0;
                try
                {
                    if (ex.Source != null) ID = int.Parse(ex.Source);
                }
                catch { }

                if (ID != 0) GridHelper.ActivateGridRow(ugSerial, GridHelper.FindIndexByID(CM, ID), false);
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return Result;
        }

        #region private helpers

        public bool ReadOnly
        {
            get { return _readonly; }
        }

        public boSerialNumber CBO
        {
            get { return BO; }
        }

        /// <summary>
        /// Loads with grid row synchronization suspended, then rebinds the grid to the loaded
        /// storage. It then fills the header fields and total and sets column editability. In edit
        /// mode it also resets the entry controls. Returns false without touching the controls if
        /// the load fails.
        /// </summary>
        bool InitRecord(biSerialNumberEdit sne)
        {
            ugSerial.SuspendRowSynchronization();
            bool result = BO.Load(sne, Global.intTranstype);
            ugSerial.ResumeRowSynchronization();

            if (!result) return false;

            ugSerial.SetDataBinding(BO.Storage, "SerialEntry");

            if (_DocType == PurchaseOrderType.Return)
            {
                cmdSelectRms.Visible = true;
            }
            else
            {
                cmdSelectRms.Visible = false;
            }



            txtCode.Text = BO.Item.Code;
            txtDescription.Text = BO.Item.Description;
            
            UpdateTotalQty();

          

            InitGridEntry();
            if (!ReadOnly)
            {
                // cmdSelect is shown only when BO.Positive is false.
                cmdSelect.Visible = !BO.Positive;
                ClearNumberEntry();
                InitNumberEntry();
            }

            txtSerial1.Select();
            return true;
        }

        /// <summary>
        /// For example, QtyBooked 3 and QtyNeeded 5 show "3/5".
        /// </summary>
        void UpdateTotalQty()
        {
            txtTotal.Text = string.Format("{0}/{1}", BO.QtyBooked, BO.QtyNeeded);
        }
        #endregion

        #region grid control
        /// <summary>
        /// Shows only the three serial columns and hides all others. Deleting through the grid is
        /// off, so rows are removed only through cmdDelete, while new rows may still be added in
        /// the grid.
        /// </summary>
        private void ugSerial_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Appearance.BackColor = System.Drawing.Color.White;
            e.Layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.AllowAddNew = AllowAddNew.Yes;
            e.Layout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Default;
            e.Layout.TabNavigation = TabNavigation.NextControl;

            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "SerialNumber1":
                        col.Header.Caption = string.Format(SN_TEXT_1, 1);
                        col.MaxLength = 50;
                        break;
                    case "SerialNumber2":
                        col.Header.Caption = string.Format(SN_TEXT_1, 2);
                        col.MaxLength = 50;
                        break;
                    case "SerialNumber3":
                        col.Header.Caption = string.Format(SN_TEXT_1, 3);
                        col.MaxLength = 50;
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }

            }
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        private void ugSerial_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // Rows with a non-zero SerialID are locked. If the cast fails, for example on a
                // null value, the catch leaves the row at the column defaults.
                if ((int)e.Row.Cells["SerialID"].Value != 0)
                {
                    e.Row.Cells["SerialNumber1"].Activation = Activation.NoEdit;
                    e.Row.Cells["SerialNumber2"].Activation = Activation.NoEdit;
                    e.Row.Cells["SerialNumber3"].Activation = Activation.NoEdit;
                }
            }
            catch { }
        }

        private void ugSerial_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateGridCell(ugSerial, "SerialNumber1", false);
        }

        private void ugSerial_KeyDown(object sender, KeyEventArgs e)
        {
            GridHelper.ActiveCellKeyDown(ugSerial, e, true);
        }

        /// <summary>
        /// Column n is editable only when the item uses at least n serials and the form is not
        /// read-only; columns the item does not use are greyed. For example, snCount 2 makes
        /// columns 1 and 2 white and editable, and column 3 Gainsboro and locked.
        /// </summary>
        private void InitGridEntry()
        {
            int snCount = BO.Item.SerialNumberCount;

            UltraGridColumn rowSN = ugSerial.DisplayLayout.Bands[0].Columns["SerialNumber1"];
            rowSN.CellActivation = ((snCount >= 1) && !ReadOnly) ? Activation.AllowEdit : Activation.NoEdit;
            rowSN.CellAppearance.BackColor = (snCount < 1) ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
            rowSN = ugSerial.DisplayLayout.Bands[0].Columns["SerialNumber2"];
            rowSN.CellActivation = ((snCount >= 2) && !ReadOnly) ? Activation.AllowEdit : Activation.NoEdit;
            rowSN.CellAppearance.BackColor = (snCount < 2) ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
            rowSN = ugSerial.DisplayLayout.Bands[0].Columns["SerialNumber3"];
            rowSN.CellActivation = ((snCount >= 3) && !ReadOnly) ? Activation.AllowEdit : Activation.NoEdit;
            rowSN.CellAppearance.BackColor = (snCount < 3) ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;

        }
        #endregion

        #region serial number entry controls
        /// <summary>
        /// Unticking chkSerialAuto raises its CheckedChanged, which also resets the start-number
        /// boxes and the count.
        /// </summary>
        private void ClearNumberEntry()
        {
            txtSerial1.Text = txtSerial2.Text = txtSerial3.Text = string.Empty;
            chkSerialAuto.Checked = false;
        }

        /// <summary>
        /// Enables only the first snCount boxes; for example, snCount 1 leaves only txtSerial1
        /// usable.
        /// </summary>
        private void InitNumberEntry()
        {
            int snCount = BO.Item.SerialNumberCount;

            txtSerial1.Enabled = (snCount > 0);
            txtSerial2.Enabled = (snCount > 1);
            txtSerial3.Enabled = (snCount > 2);
           
            
        }

        /// <summary>
        /// Any toggle first unticks all three start checks, which runs their handlers: they zero
        /// the editors and restore the labels. When auto is on, only the first snCount checks are
        /// enabled, and the count to create is reset to 0.
        /// </summary>
        private void chkSerialAuto_CheckedChanged(object sender, EventArgs e)
        {
            int snCount = BO.Item.SerialNumberCount;

            chkSerial1.Checked = chkSerial2.Checked = chkSerial3.Checked = false;
            chkSerial1.Enabled = chkSerialAuto.Checked && (snCount > 0);
            chkSerial2.Enabled = chkSerialAuto.Checked && (snCount > 1);
            chkSerial3.Enabled = chkSerialAuto.Checked && (snCount > 2);

            numSerialAuto.Value = 0;
            numSerialAuto.Enabled = chkSerialAuto.Checked;
        }

        /// <summary>
        /// Resets the start value to 0 and enables its editor only while checked. The label
        /// switches from "Serial Number 1:" to "Serial 1 Prefix:", which replaces the resource
        /// caption set in AssignLabel.
        /// </summary>
        private void chkSerial1_CheckedChanged(object sender, EventArgs e)
        {
            numSerial1.Value = 0;
            numSerial1.Enabled = chkSerial1.Checked;
            lblSerial1.Text = string.Format(chkSerial1.Checked ? SN_TEXT_2 : SN_TEXT_1, 1) + ":";
        }

        private void chkSerial2_CheckedChanged(object sender, EventArgs e)
        {
            numSerial2.Value = 0;
            numSerial2.Enabled = chkSerial2.Checked;
            lblSerial2.Text = string.Format(chkSerial2.Checked ? SN_TEXT_2 : SN_TEXT_1, 2) + ":";
        }

        private void chkSerial3_CheckedChanged(object sender, EventArgs e)
        {
            numSerial3.Value = 0;
            numSerial3.Enabled = chkSerial3.Checked;
            lblSerial3.Text = string.Format(chkSerial3.Checked ? SN_TEXT_2 : SN_TEXT_1, 3) + ":";
        }


        /// <summary>
        /// Each numeric editor hands its focus handling to GridHelper.ActivateNumEditor.
        /// </summary>
        private void numSerial1_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateNumEditor(numSerial1);
        }

        private void numSerial2_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateNumEditor(numSerial2);
        }

        private void numSerial3_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateNumEditor(numSerial3);
        }

        private void numSerialAuto_Enter(object sender, EventArgs e)
        {
            GridHelper.ActivateNumEditor(numSerialAuto);
        }
        #endregion

        #region event handler

        /// <summary>
        /// Checks for a duplicate first, then in auto mode validates the generation inputs. It then
        /// adds one entry, or a generated series, refreshes the total and clears the inputs. Focus
        /// returns to txtSerial1 whatever the outcome, if that box is enabled.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                

                // Compares only SerialNumber1, with exact, case-sensitive string equality, against
                // every row of the first table.
                foreach (DataRow dr in BO.Storage.Tables[0].Rows)
                {
                    if (dr["SerialNumber1"].ToString() == txtSerial1.Text)
                    {
                        MessageBox.Show(string.Format(APP.Resources.AppResource.VAL_DUPLICATE_SERIAL_NO, txtSerial1.Text), APP.Resources.AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                int ID;
                // A failed check is reported with the 50-character maximum-length message; the
                // numeric editors have MinValue 0.
                if (chkSerialAuto.Checked && !BO.ValidateSerialNumbers(txtSerial1.Text, txtSerial2.Text, txtSerial3.Text, (int)numSerial1.Value, (int)numSerial2.Value, (int)numSerial3.Value, (int)numSerialAuto.Value))
                {
                    MessageBox.Show(string.Format(APP.Resources.AppResource.VAL_MAX_LENGTH_SERIAL_NO, 50), APP.Resources.AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (chkSerialAuto.Checked) ID = BO.Add(txtSerial1.Text, txtSerial2.Text, txtSerial3.Text, (int)numSerial1.Value, (int)numSerial2.Value, (int)numSerial3.Value, (int)numSerialAuto.Value);
                else ID = BO.Add(txtSerial1.Text, txtSerial2.Text, txtSerial3.Text);

                UpdateTotalQty();
                ClearNumberEntry();

                // An ID of 0 means there is no row to activate.
                if (ID != 0) GridHelper.ActivateGridRow(ugSerial, GridHelper.FindIndexByID(CM, ID), false);
            }
            catch (CancellException)
            {
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

            if (txtSerial1.Enabled) txtSerial1.Select();
        }

        /// <summary>
        /// The active row is added to the selection, so a single row is deleted without a prompt.
        /// Confirmation is asked only when more than one row is selected.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ugSerial.ActiveRow != null) ugSerial.ActiveRow.Selected = true;
                if (ugSerial.Selected.Rows.Count == 0) return;
                bool bContinue = true;
                if (ugSerial.Selected.Rows.Count > 1) bContinue = (MessageBox.Show(APP.Resources.AppResource.MSG_ASK_DEL, APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes);
                if (bContinue)
                {
                    ArrayList ids = new ArrayList();
                    // The IDs are collected before any delete, so the loop over the selection ends
                    // before rows are removed.
                    foreach (UltraGridRow dr in ugSerial.Selected.Rows) ids.Add((int)dr.Cells["ID"].Value);
                    foreach (int oDT_ID in ids)
                    {
                        BO.Delete(oDT_ID);
                    }
                }
                // Runs even when the user declines, so the selection is always cleared.
                ugSerial.Selected.Rows.Clear();

                UpdateTotalQty();
            }
            catch (CancellException)
            {
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            ugSerial.Select();
        }

        /// <summary>
        /// ID stays 0 here, so the handler only refreshes the total and returns focus to the grid.
        /// </summary>
        private void cmdSelect_Click(object sender, EventArgs e)
        {
            try
            {
                int ID = 0;
              
                UpdateTotalQty();
                if (ID != 0) GridHelper.ActivateGridRow(ugSerial, GridHelper.FindIndexByID(CM, ID), false);
            }
            catch (CancellException)
            {
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            ugSerial.Select();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when Save returns true; otherwise it stays open.
            if (Save()) DialogResult = DialogResult.OK;
        }

        private void txtTotal_ValueChanged(object sender, EventArgs e)
        {
        }

        private void frmOrderSerialEdit_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so the resource captions overwrite the ones set there.
            Text = APP.Resources.AppResource.LBL_SERILISED_ITEM_DETAIL;
            AssignLabel();
        }

        private void frmOrderSerialEdit_Click(object sender, EventArgs e)
        {

        }              
        #endregion

        /// <summary>
        /// Opens the serial lookup for this item. lk.Code is split on commas into Serial IDs, and
        /// each non-empty piece is read from the Serial table and added as a new entry. For
        /// example, "12,,15" adds the records 12 and 15.
        /// </summary>
        private void cmdSelectRms_Click(object sender, EventArgs e)
        {
            int ID = 0;
            MELDADEX.RMSPOP.Common.recLookup lk = new MELDADEX.RMSPOP.Common.recLookup();

            int newID = 0;

            bool CopyFrom = false;

            CopyFrom = false;
            // Returns false when nothing is chosen, and the handler then does nothing.
            CopyFrom = Global.LookupApp.Serial(lk, DateTime.Now, Convert.ToInt32(BO.Item.ID), true);

            if (!CopyFrom) return;

            DataSet dst = new DataSet();
            string str = "";
            string sn1 = "";
            string sn2 = "";
            string sn3 = "";
            string sqlsel = "select SerialNumber , SerialNumber2, SerialNumber3 from Serial where ID =@@ID";
            string sqlstr = "";
            string[] snIDS = lk.Code.Split(',');
            if (snIDS != null)
            {
                for (int i = 0; i < snIDS.Length; i++)
                {
                    if (snIDS[i].Length > 0)
                    {
                        // copy items from snIDS[i]
                        ID = Convert.ToInt32(snIDS[i]);
                        dst.Clear();
                        // The placeholder is replaced with the text of the already parsed integer.
                        sqlstr = sqlsel.Replace("@@ID", ID.ToString());
                        dst = SqlHelper.ExecuteDataset(Global.Session.ConnectionString, CommandType.Text, sqlstr);

                        if (dst.Tables[0].Rows.Count > 0)
                        {
                            // Only the first row is read, and its columns are taken by position:
                            // SerialNumber, SerialNumber2, SerialNumber3.
                            DataRow dr = dst.Tables[0].Rows[0];
                            sn1 = (string)dr[0];
                            sn2 = (string)dr[1];
                            sn3 = (string)dr[2];

                            // The new row is not activated; the total is refreshed and the inputs
                            // are cleared after each copy.
                            newID = BO.Add(sn1, sn2, sn3);

                            UpdateTotalQty();
                            ClearNumberEntry();

                        }
                    }
                }
            }
        }

       
    }
}
