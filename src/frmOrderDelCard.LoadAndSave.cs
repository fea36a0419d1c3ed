/*
 * Drives the card form that ships or receives an existing purchase or transfer order. InitRecord
 * loads the order in delivery edit mode and refuses orders that are closed or fully delivered. It
 * then sets the captions, the landed-cost and cost-visibility rules, and the grid sort. Toolbar
 * clicks first check quantities against the order's placed date, then either save (SaveRecord
 * action 0) or commit (Commit, which posts through SaveRecordBase with action 1 and raises the
 * before and after session events). The methods share the business object BO and its current
 * record CBOE, the field _canViewCost, and the global Global.intTranstype, which InitForm sets
 * from _docType before InitRecord tests it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BO = MELDADEX.POP.BO;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.DOM;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SelneRia.POS.Receipt;
using SelneRia.POS.Device;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using System.Data.SqlClient;
using System.Linq;

namespace MELDADEX.POP
{
    public partial class frmOrderDelCard : frmOrderBaseCard
    {
        #region : Vars and Props :
        /// <summary>
        /// Wraps _docType, the form's own document type. CanViewLandedCost and the window caption
        /// read it rather than CBOE.DocType, and InitForm copies its integer value into
        /// Global.intTranstype.
        /// </summary>
        public PurchaseOrderType DocType
        {
            get { return _docType; }
            set { _docType = value; }
        }

        private void ultraTC_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // "IT" is the items tab; choosing it puts focus in the item grid so typing goes
            // straight to the rows.
            if (e.Tab.Key.Equals("IT"))
                ugItem.Select();
        }
        #endregion

        #region Property Definations
        public override int RecordID
        {
            get
            {
                // Returns 0 while no record is loaded, so callers never dereference a null
                // Current.
                return this.BO.Current != null ? this.BO.Current.ID : 0;
            }
        }

        protected override bool HasChanges
        {
            get
            {
                return this.BO.HasChanges;
            }
        }

        public BO.boOrder CBO
        {
            get
            {
                return this.BO;
            }
        }

        /// <summary>
        /// Null until BO.Load succeeds; most handlers below read the order through this property.
        /// </summary>
        public BO.boOrder.borOrder CBOE
        {
            get
            {
                return this.BO.Current;
            }
        }

        #endregion

        #region : Override :

        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            // Global.intTranstype is shared state that InitRecord compares later, so it must be
            // set here from _docType first.
            Global.intTranstype = Convert.ToInt32(_docType);
            _toolBar.Tools["SAVE2"].SharedProps.Visible = false;
            UpdateFieldStatus();
            UpdateGridEntries();
            // A read-only card stays off the taskbar; an editable one gets its own taskbar button.
            ShowInTaskbar = !readOnly;
            InitStamp();
            return true;
        }

        protected override bool PromptForSaveOnExit()
        {
            return true;
        }

        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            if (action != MELDADEX.RMSPOP.Forms.Base.CardFormAction.caEdit)
                return false;

            // Row synchronization stays suspended while the order loads and the optional
            // lot-number step runs, so the grid does not react to each row. It is resumed before
            // the load result is checked, so a failed load never leaves the grid suspended.
            ugItem.SuspendRowSynchronization();
            bool blnResult = this.BO.Load(ID, MELDADEX.POP.BO.boOrderEditMode.boOrderDelivery_Edit);

            // Compares the document-type code that InitForm stored in Global.intTranstype.
            if (Global.intTranstype == 2)
            {
                ShowSuggestiveQuantityForLotNumber();
            }

            ugItem.ResumeRowSynchronization();
            if (!blnResult)
                return false;

            // Check the status of the transfer order
            if (CBOE.OrderStatus != POAndTransferOrderStatus.Open && CBOE.OrderStatus != POAndTransferOrderStatus.InProgress ||
                CBOE.DeliveryStatus == POAndTransferOrderDeliveryStatus.FullDelivery)
            {
                // && binds tighter than ||, so the record is rejected when its status is neither
                // Open nor InProgress, or when its delivery is already FullDelivery, whatever the
                // status.
                return false;
            }
            else
            {
                // The base initialisation runs only after the order has passed the status checks.
                base.InitRecord(action, ID);
                InitRecordControl();
                UpdateItemInfoPanel();

                // Outgoing documents (TransferOut, PurchaseReturnOut) get ship wording; every
                // other type gets receive wording.
                if (CBOE.DocType == PurchaseOrderType.TransferOut ||
                    CBOE.DocType == PurchaseOrderType.PurchaseReturnOut)
                {
                    tbbSelAll.SharedProps.Caption = AppResource.LBL_SHIP + AppResource.CMD_ALL;
                }
                else
                {
                    tbbSelAll.SharedProps.Caption = AppResource.LBL_RECEIVE + AppResource.CMD_ALL;
                }

                // The card always opens on the "PS" tab.
                if (!ultraTC.Tabs["PS"].Selected)
                    ultraTC.Tabs["PS"].Selected = true;

                ActiveControl = null;
                //30-01-2013 TPV-POS-0052
                if (CBOE.DocType == PurchaseOrderType.TransferOut ||
                    CBOE.DocType == PurchaseOrderType.PurchaseReturnOut)
                {
                    // Placeholder {3} comes first, so the title reads as the ship label, then the
                    // document-type option text for _docType, then FORM_CAPTION, then " - " and
                    // the order number.
                    this.Text = string.Format("{3} {0} {1} - {2}",
                                              MELDADEX.RMSPOP.Forms.FormHelper.GetOptionText(
                                                  this.BO.BRule.Session.TextApp["TBL_ORDER_DOCTYPE_OPTION"], (int)_docType), FORM_CAPTION, CBOE.Number,
                                              AppResource.LBL_SHIP);
                }
                else
                {
                    this.Text = string.Format("{3} {0} {1} - {2}",
                                              MELDADEX.RMSPOP.Forms.FormHelper.GetOptionText(
                                                  this.BO.BRule.Session.TextApp["TBL_ORDER_DOCTYPE_OPTION"], (int)_docType), FORM_CAPTION, CBOE.Number,
                                              AppResource.LBL_RECEIVE);
                }
                // Applies the configured entry sort before columns are hidden or shown.
                SortGrid();

                // All four landed-cost columns are hidden together whenever CanViewLandedCost is
                // false; the cost-method combo and its label follow the same rule.
                ugItem.DisplayLayout.Bands[0].Columns["Charges"].Hidden =
                        ugItem.DisplayLayout.Bands[0].Columns["Ext.Charges"].Hidden =
                        ugItem.DisplayLayout.Bands[0].Columns["LandedCost"].Hidden =
                        ugItem.DisplayLayout.Bands[0].Columns["Ext.LandedCost"].Hidden = 
                        !CanViewLandedCost();

                cmbCostUpdateMethod.Visible = lblCostUpdateMethod.Visible = CanViewLandedCost();

                // The handler is detached while the combo is seeded from the record, so assigning
                // Value does not run CmbCostUpdateMethod_ValueChanged; it is reattached
                // afterwards.
                cmbCostUpdateMethod.ValueChanged -= this.CmbCostUpdateMethod_ValueChanged;
                // A record with no distribution method takes the store's default, cast into the
                // business-object enum, before it is shown.
                if (this.BO.Current.CostDistributionMethod == MELDADEX.POP.BO.CostDistributionMethod.NotSet)
                {
                    this.BO.Current.CostDistributionMethod = (MELDADEX.POP.BO.CostDistributionMethod)((MELDADEX.RMSPOP.Common.SessionRMS)this.BO.BRule.Session).Store.DefaultDistributionMethod;
                }
                cmbCostUpdateMethod.Value = this.BO.Current.CostDistributionMethod;
                cmbCostUpdateMethod.ValueChanged += this.CmbCostUpdateMethod_ValueChanged;

                ((Infragistics.Win.UltraWinToolbars.StateButtonTool)_toolBar.Tools["ENABLE"]).Checked = false;

                // Runs only after the distribution method on the record has been set above.
                CalculateLandedCost();

                //Check if user is Administrator or manager
                if (this.BO.BRule.Login.IsAdmin || this.BO.BRule.Login.User.ManagerRoleID == -91933321)
                {
                    // Administrators, and users whose ManagerRoleID equals this fixed value, skip
                    // the cost-hiding below, so _canViewCost keeps whatever value it already had.
                    return true;
                }

                // Only PurchaseOrder, TransferIn and TransferOut consult a hide-cost setting; any
                // other type, such as PurchaseReturnOut, leaves _canViewCost unchanged.
                switch (this.BO.Current.DocType)
                {
                    case PurchaseOrderType.PurchaseOrder:
                        _canViewCost = !Global.BRule.Session.Config.HideCostInformationOnPO;
                        break;
                    case PurchaseOrderType.TransferIn:
                        _canViewCost = !Global.BRule.Session.Config.HideCostInformationOnTI;
                        break;
                    case PurchaseOrderType.TransferOut:
                        _canViewCost = !Global.BRule.Session.Config.HideCostInformationOnTO;
                        break;
                }

                if (!_canViewCost)
                {
                    // Cell tips are hidden so that hovering cannot reveal the cost values.
                    ugItem.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;

                    // Gray is used for both the back and fore colours of disabled cells, so the
                    // cost text blends into its background.
                    _disabledAppearance = new Infragistics.Win.Appearance();
                    _disabledAppearance.BackColorDisabled = System.Drawing.Color.Gray;
                    _disabledAppearance.ForeColorDisabled = System.Drawing.Color.Gray;

                    var colUnitCost = ugItem.DisplayLayout.Bands[0].Columns["UnitCost"];
                    var colExtCost = ugItem.DisplayLayout.Bands[0].Columns["ExtendedCost"];

                    var appearance = _disabledAppearance; //One appearance for both columns


                    colExtCost.CellAppearance = appearance;
                    colUnitCost.CellAppearance = appearance;

                    //TOT-125
                    ugItem.DisplayLayout.Bands[0].Columns["UnitCost"].CellActivation =
                        ugItem.DisplayLayout.Bands[0].Columns["ExtendedCost"].CellActivation =
                            Activation.Disabled;


                    //Dont show value on Total
                    numTotal.Appearance = _disabledAppearance;
                    // Disabling the total editor makes the gray disabled appearance apply, hiding
                    // the order total as well.
                    numTotal.Enabled = false;
                }
                return true;
            }
        }

      
        /// <summary>
        /// Recalculates landed cost only when the view allows it and something has been received.
        /// For example, entries with QtyReceived+QtyRTD of 2+0 and 0+1 sum to 3, so the calculation
        /// runs; an empty ReceivedEntries list sums to 0 and nothing happens.
        /// </summary>
        private void CalculateLandedCost()
        {
            if (!CanViewLandedCost())
            {
                return; 
            }

            double QtyReceive = this.BO.Current.ReceivedEntries.Sum(r => r.QtyReceived + r.QtyRTD);

            if (QtyReceive > 0)
            {
                this.BO.Current.CalculateLandedCost();
            }
        }


        private bool CanViewLandedCost()
        {
            // True only for PurchaseOrder or TransferIn documents and only when the store has
            // UseLandedCost switched on.
            return (DocType == PurchaseOrderType.PurchaseOrder ||
                    DocType == PurchaseOrderType.TransferIn) &&
                   ((MELDADEX.RMSPOP.Common.SessionRMS)this.BO.BRule.Session).Store.UseLandedCost;
        }
        private void ShowSuggestiveQuantityForLotNumber()
        {
            int outletid = 0;
            int lid = 0;
            double QuantityReceived = 0, Quantity = 0;
            string StoreID = string.Empty, OrderNumber = string.Empty;
            // The connection is built from the session connection string; the finally block closes
            // it on every path.
            SqlConnection cn = new SqlConnection(((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).ConnectionString);
            cn.Open();
            try
            {
                ParseOrderNumber(ref lid, ref OrderNumber);

                for (int rows = 0; rows < ugItem.Rows.Count; rows++)
                {
                    QuantityReceived = 0;
                    Quantity = 0;
                    outletid = Convert.ToInt32(ugItem.Rows[rows].Cells["EntryID"].Value);
                }
                cn.Close();
            }
            catch
            {
                cn.Close();
            }
            finally
            {
                cn.Close();
            }
        }//ShowSuggestiveQuantityForLotNumber


        /// <summary>
        /// Splits CBOE.Number at "_" into a numeric store ID and an order number; "12_PO100" yields
        /// 12 and "PO100". Any failure is swallowed. With "12" alone, iStoreID is set to 12 and
        /// then indexing the missing second part throws, so sOrderNumber keeps its incoming value.
        /// A non-numeric first part leaves both values unchanged.
        /// </summary>
        private void ParseOrderNumber(ref int iStoreID, ref string sOrderNumber)
        {
            try
            {
                string delimStr = "_";
                string tmpStr = string.Empty;
                string strTemp = string.Empty;


                //Seperate StoreId and OrderNumber
                string[] sNumber = new string[2];
                BO.boOrder.borOrder boOrderEntry = CBOE;
                strTemp = boOrderEntry.Number;
                sNumber = strTemp.Split(delimStr.ToCharArray());
                tmpStr = sNumber[0];
                iStoreID = int.Parse(tmpStr);
                sOrderNumber = sNumber[1];
            }
            catch
            {
            }
        }

        #region Sort The Grid
        public void SortGrid()
        {
            int idx = 0;
            string col = string.Empty;
            SortIndicator dir = new SortIndicator();

            // A SortEntries value of 0 means no configured sort, so the grid keeps its loaded
            // order.
            if (this.BO.BRule.Session.Config.SortEntries == 0)
            {
                return;
            }
            // Maps SortEntries codes 1 to 9 to a column key. For example, code 3 with
            // Config.Ascending true puts an ascending indicator on "UnitCost".
            switch (this.BO.BRule.Session.Config.SortEntries)
            {
                case 1: idx = 11; col = "DepartmentName"; break;
                case 2: idx = 13; col = "CategoryName"; break;
                case 3: idx = 23; col = "UnitCost"; break;
                case 4: idx = 14; col = "Description"; break;
                case 5: idx = 24; col = "LineDiscRate"; break;
                case 6: idx = 17; col = "Quantity"; break;
                case 7: idx = 11; col = "EntryCode"; break;
                case 8: idx = 13; col = "OrderNumber"; break;
                case 9:
                    col = "ItemQtyOnHand";
                    break;

            }
            if (this.BO.BRule.Session.Config.Ascending)
            {
                dir = SortIndicator.Ascending;
            }
            else
            {
                dir = SortIndicator.Descending;
            }
            ugItem.DisplayLayout.Bands[0].Columns[col].SortIndicator = dir;
            // With Select as the header click action, clicking a header selects the column instead
            // of re-sorting, so the configured order stays in place.
            ugItem.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
        }

        #endregion

        #endregion


        private void BO_ColumnChanged(object sender, MELDADEX.RMSPOP.Common.boColumnChangeEventArgs e)
        {
            // Changes raised while the form is hidden are ignored.
            if (!Visible)
                return;

            // Reacts only to columns of the current order's own table; changes in other tables,
            // such as entry rows, are skipped here.
            if (CBOE != null && e.Table != null && e.Table.Equals(CBOE.TableName))
            {
                switch (e.Column)
                {
                    case "ExtAmount":
                        UpdateTotals();
                        break;

                    case "ExchangeRate":
                        // Copies the new rate into the editor before UpdateFieldExchRate refreshes
                        // the dependent fields.
                        numExchangeRate.Value = CBOE.ExchangeRate;
                        UpdateFieldExchRate();
                        break;
                }
            }
        }

        #region : Business Rules Event Provider :
        private void BO_ConfirmAction(object sender, BO.boConfirmActionEventArgs e)
        {
            // Lets business rules ask the user a question. The message, buttons, icon and default
            // button come from the rule, and the answer is written back into e.Result for the rule
            // to read.
            e.Result = MessageBox.Show(e.Message, AppResource.STORE_OPR_MANAGER, e.Buttons, e.Icon, e.DefaultButton);
        }

        private bool CheckQuantity_QuantityRec( DataSet ds)
        {
           
            // Deleted rows are filtered out because reading fields from a deleted DataRow throws.
            foreach (var row in ds.Tables["OrderEntry"].Rows.OfType<DataRow>().Where(rw => rw.RowState != DataRowState.Deleted))
            {
                // The placed-date test does not depend on the row. In effect, the user is asked
                // once when the order has no DatePlaced and any row has a positive QtyToReceive,
                // and that answer is returned; otherwise the check passes.
                if (Convert.ToDecimal(row["QtyToReceive"]) > 0 && CBOE.IsDatePlacedNull())
                {

                    if (MessageBox.Show(AppResource.MSG_PO_RECEV, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                
            }
            return true;
        }

        protected override bool SaveRecord(int action)
        {
            UltraGridRow currentRow = ugItem.ActiveRow;
            bool blnResult = false;
            try
            {
                BO.boOrder.borOrder br = this.CBOE;
                br.SupplierDelNo = txtSupplierDelNo.Text;
                br.PostingComment = txtPostingComment.Text;

                // A null editor value clears the column instead of being converted.
                if (txtSupplierDelDate.Value == null)
                    br.SetSupplierDelDateNull();
                else
                    br.SetSupplierDelDate(Convert.ToDateTime(txtSupplierDelDate.Value));



                // For Oracle databases only, the sync GUIDs of deleted entry rows are looked up
                // before saving and attached to the record. Each lookup runs only when its ID list
                // is non-empty, and it uses the AppSettings connection rather than the session
                // one.
                using (var cn = new SqlConnection(AppSettings.Database.ConnectionString))
                {
                    cn.Open();
                    if (AppSettings.Database.DatabaseType == DatabaseType.Oracle)
                    {
                        if (this.BO.Current.DeletedPurchaseOrderEntryIds.Count() > 0)
                        {
                            this.BO.Current.AddToDeletedPurchaseOrderEntrySyncGuids(this.BO.BRule.DbApp.DO.Order.GetSyncGuidsOfDeletedPurchaseOrderEntries(cn, this.BO.Current.DeletedPurchaseOrderEntryIds.ToArray()));
                        }

                        if (this.BO.Current.DeletedPOD_OrderEntryIds.Count() > 0)
                        {
                            this.BO.Current.AddToDeletedPOD_OrderEntrySyncGuids(this.BO.BRule.DbApp.DO.Order.GetSyncGuidsOfDeletedPOD_OrderEntries(cn, this.BO.Current.DeletedPOD_OrderEntryIds.ToArray()));
                        }
                    }
                    cn.Close();
                }

                switch (action)
                {
                    // Action 0 is a plain save. The store ID is set on both the business object
                    // and the record. After saving, the totals are read back from the first row of
                    // the FORM_CAPTION table, and a clone is handed to the edited-after event.
                    case 0:
                        this.BO.SetProperty = true;
                        this.BO.StoreId = ((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Store.ID;
                        this.BO.Current.SetStoreId(((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Store.ID);
                        this.BO.Save(false);
                        Global.blnIsbtnClick = false;
                        this.BO.Current.OrderTotalAmount = Convert.ToDecimal(this.BO.Storage.Tables[FORM_CAPTION].Rows[0]["TotalAmount"]);
                        this.BO.Current.OrderTaxAmount = Convert.ToDecimal(this.BO.Storage.Tables[FORM_CAPTION].Rows[0]["TotalTax"]);

                        var rec = this.BO.Clone().Current;
                        _appSession.RaiseEvent_onOrderEditedAfter(rec);
                        break;

                    // Action 1 posts the delivery in normal transfer mode; the totals and post
                    // events for this path are handled in Commit.
                    case 1: //Commit
                        this.BO.SetProperty = true;
                        this.BO.StoreId = ((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Store.ID;
                        this.BO.Current.SetStoreId(((MELDADEX.RMSPOP.Common.SessionRMS)Global.Session).Store.ID);
                        this.BO.Post(MELDADEX.POP.BO.boOrderPostMode.boTransferPost_Normal);
                        break;
                }
                // Reached only when no exception was thrown. Any action value other than 0 or 1
                // also lands here and returns true without saving anything.
                blnResult = true;
            }
            catch (CancellException) { }// do nothing
            catch (ValidationException ex)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(ex.Message);
            }
            finally
            {
                // Runs even after a caught exception. For each stock item with a non-zero
                // QtyToReceive, serial-number editing opens when no serials are held for the row,
                // or when the held count (Item2) is below Quantity. For example, Quantity 5 with 3
                // held opens the editor, while 5 held skips it. The flag is then cleared and the
                // order posted again, and that result replaces blnResult.
                if (CBOE.serialNumCountNotEqualToQnt)
                {
                    for (int rowIndex = 0; rowIndex < CBOE.OrderItems.Count(); rowIndex++)
                    {
                        var row = (BO.boOrder.borOrderItemEntry)CBOE.OrderItems.ElementAt(rowIndex);

                        if (row.ItemType != ItemType.Stock)
                            continue;
                        if (this.serialNumberOnCommitHolder.ContainsKey(row.ID))
                        {
                            if (this.serialNumberOnCommitHolder[row.ID].Item2 < row.Quantity)
                            {
                                if(row.QtyToReceive!= 0)
                                    this.SerialNumberEdit(row.ID);
                            }
                        }
                        else
                        {
                            if (row.QtyToReceive != 0)
                                this.SerialNumberEdit(row.ID);
                        }
                    }
                    CBOE.serialNumCountNotEqualToQnt = false;
                    blnResult = this.BO.Post(MELDADEX.POP.BO.boOrderPostMode.boTransferPost_Normal);
                }
                
            }
            return blnResult;
        }

        void BO_onOrderReceived(BO.boReceipt obj)
        {
            // Runs after a receipt is produced and offers to print it.
            if (MessageBox.Show(string.Format("Print Receipt?"), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                // A PurchaseReturnOut order prints as a purchase-order receipt; every other type
                // prints as a delivery receipt.
                BO.soReceipt bo = Global.BRule.DocMngt.CreateReceipt(
                                        CBOE.DocType == PurchaseOrderType.PurchaseReturnOut ? 
                                        ReceiptType.PurchaseOrder : ReceiptType.Delivery);

                bo.BRule.strOrderType = CBOE.DocType.ToString();

                bo.Copy(this.BO, obj);
                // Nothing is printed when the copied receipt has no content.
                if (bo.IsEmpty)
                    return;

                //admin changed the receipt template -35718
                if (Convert.ToString(_docType) == "Receipt")
                {
                    Global.BRule.strOrderType = "OrderReceipt";
                }

                using (new MELDADEX.RMSPOP.Forms.WaitCursor())
                {
                    Global.Report.PrintOut(bo.TemplateName, bo.Storage, null, Global.BRule);
                }
            }

            
        }

        #endregion

        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Ends any cell edit first, so the value being typed reaches the data before
            // quantities are checked.
            ugItem.PerformAction(UltraGridAction.ExitEditMode);
            switch (e.Tool.Key)
            {
                case "SAVE1":
                    // SAVE1 stops silently when the user declines; COMMIT also shows the
                    // not-committed message. Both keys go on to the second switch when the check
                    // passes.
                    if (!CheckQuantity_QuantityRec(this.BO.Storage))
                        return;
                    break;
                case "COMMIT":
                    if (!CheckQuantity_QuantityRec(this.BO.Storage))
                    {
                        MessageBox.Show(AppResource.MSG_PO_NOTCOMMIT, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    break;
                default:
                    break;
            }

            #region . Event Processing .

            // SAVE1 has no case of its own here and falls to default, so the base class performs
            // the save.
            switch (e.Tool.Key)
            {
                case ("MOVEMENTRPT"):
                    {
                        if (ugItem.Rows.Count > 0)
                        {
                            // The movement report uses the active row's item code, or the first
                            // row's code when no row is active; with an empty grid no report
                            // opens.
                            string strCode = Convert.ToString(ugItem.Rows[0].Cells["EntryCode"].Value);
                            if (ugItem.ActiveRow != null)
                                strCode = Convert.ToString(ugItem.ActiveRow.Cells["EntryCode"].Value);
                            Global.FormApp.ShowReport("IMH", new Dictionary<string, string>() { { "ItemLookupCode;ItemLookupCode", strCode } });
                        }
                    }
                    break;
                case ("ENABLE"):
                case ("DISABLE"):
                    // ENABLE and DISABLE both toggle through EnableExtComment.
                    EnableExtComment();
                    break;
                case "MATRIX":
                    if (this.Validate())
                        MatrixEdit();
                    break;
                case ("SELALL"):
                    if (this.Validate())
                    {
                        SelectAll();
                    }
                    break;
                case ("COMMIT"):
                    if (this.Validate())
                        if (Commit())
                        {
                            // On a modal form, setting DialogResult closes it, so a successful
                            // commit closes the card with Abort.
                            this.DialogResult = DialogResult.Abort;
                        }
                    break;
                case "Find":
                    GridSearch(ugItem);
                    _formSearch = null;
                    break;
                default:
                    // Focus moves to cmdLable, off the editors, before the base class handles the
                    // tool.
                    cmdLable.Focus();
                    base.ToolbarClicked(e);
                    break;
            }
     #endregion
            
     #region Focus To active Tab + refresh Stock.  
            // After every tool, focus goes back to the item grid when the items tab is showing.
            if (this.Visible && ultraTC.SelectedTab != null)
            {
                string key = ultraTC.SelectedTab.Key;
                switch (key)
                {
                    case ("IT"):
                        ugItem.Select();
                        break;
                }
            }
     #endregion
        }

        /// <summary>
        /// After confirmation with the ship or receive wording, UpdateQtyToPost in delivery post
        /// mode fills the quantities to post for all entries; Refresh then redraws the grid with
        /// them.
        /// </summary>
        private void SelectAll()
        {
            if (CBOE.DocType== PurchaseOrderType.TransferOut ||
                CBOE.DocType == PurchaseOrderType.PurchaseReturnOut )
            {
                if (MessageBox.Show(string.Format(AppResource.MSG_ASK_ALL, AppResource.LBL_SHIP), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    return;
            }
            else
            {
                if (MessageBox.Show(string.Format(AppResource.MSG_ASK_ALL, AppResource.LBL_RECEIVE), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    return;
            }
            CBOE.UpdateQtyToPost(MELDADEX.POP.BO.boOrderPostMode.boDelivery_Post);
            ugItem.Refresh();
        }

        /// <summary>
        /// True for the outgoing types TransferOut and PurchaseReturnOut, which use ship wording.
        /// </summary>
        private bool CheckType(PurchaseOrderType otype)
        {
            if (otype == PurchaseOrderType.TransferOut || otype == PurchaseOrderType.PurchaseReturnOut)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        
        private bool Commit()
        {
            UltraGridRow currentRow = ugItem.ActiveRow;

            // Cancelling the confirmation ends the commit before any event is raised.
            if (MessageBox.Show(string.Format(AppResource.MSG_CONFIG_MODIFY_QTY, (CheckType(CBOE.DocType) ? AppResource.LBL_SHIP : AppResource.LBL_RECEIVE)), AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                return false;

            // A true return from the before-event means a handler vetoed the post, so the
            // cancellation event is raised and nothing is saved.
            if (_appSession.RaiseEvent_OnOrderPostCompletedBefore(this.BO.Current))
            {
                _appSession.RaiseEvent_OnOrderPostCancelled();
                return false;
            }

            // Passes action 1, the code that SaveRecord treats as a post; a failed save stops the
            // commit before the completion event.
            if (!SaveRecordBase(1))
                return false;

            // Totals are refreshed from the first row of the FORM_CAPTION table in Storage, so the
            // completed-event receives the posted amounts.
            this.BO.Current.OrderTotalAmount = Convert.ToDecimal(this.BO.Storage.Tables[FORM_CAPTION].Rows[0]["TotalAmount"]);
            this.BO.Current.OrderTaxAmount = Convert.ToDecimal(this.BO.Storage.Tables[FORM_CAPTION].Rows[0]["TotalTax"]);

            var rec = this.BO.Clone().Current; //clone it first, cannot pass business object because of recursive business rule call
            _appSession.RaiseEvent_OnOrderPostCompleted(rec);
            return true;

        }

        /// <summary>
        /// Builds a DROP TABLE statement by appending strTempTableName and runs it on the given
        /// connection; any error from the drop is ignored.
        /// </summary>
        private void DropTempReportTable(SqlConnection cn)
        {
            try
            {
                string drpTempTable = "drop table  " + this.strTempTableName;
                SqlHelper.ExecuteNonQuery(cn, CommandType.Text, drpTempTable);
            }
            catch { }
        }

    }
}
