/*
 * Loads a purchase order or transfer record into the order card and sets the form's captions,
 * icons, grids and cost visibility to match the document type. InitRecord is the main path. It
 * clears and suspends the item and charge grids and sets up the business object for a new, copied
 * or existing record. For new records it can build item lines and serials from _dtTransferItem
 * through SelectItem. It then resumes the grids, refreshes panels, restores the cached focus,
 * locks cost columns when needed and resets row states. _docType, _dtTransferItem,
 * Global.intTranstype and the SortGrid fields strColName and sortStyle are shared across these
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.Framework;
using MELDADEX.Framework.DB;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.Reports.Core;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
namespace MELDADEX.POP
{
    public partial class frmOrderCard : frmOrderBaseCard
    {
        /// <summary>
        /// In view mode, AcceptChanges marks every storage row as unchanged once the form is shown,
        /// so values written while loading no longer count as pending row edits.
        /// </summary>
        private void FrmOrderCard_Shown(object sender, System.EventArgs e)
        {
            if (Action == RMSPOP.Forms.Base.CardFormAction.View && BO.Storage != null)
                BO.Storage.AcceptChanges();
        }
        /// <summary>
        /// Writes the pay-term text into the current record on every text change; BO.Current must
        /// be set and must be a borOrderBase.
        /// </summary>
        private void TxtPayTerm2_TextChanged(object sender, System.EventArgs e)
        {
            ((boOrder.borOrderBase)BO.Current).PayTermName = ((Control)txtPayTerm2).Text;
        }

        /// <summary>
        /// Hands record navigation to the shared Navigator and passes this form as the target.
        /// </summary>
        protected override void Navigate(int action)
        {
            Navigator.Navigate(action,this);
        }

        /// <summary>
        /// Setting the type also restyles the deliver button. Transfer gets the ship caption and
        /// delivery icons; every other value, including Transfer_In and Transfer_Out, gets the
        /// receive caption and icons.
        /// </summary>
        public MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType DocType
        {
            get { return _docType; }
            set { _docType = value; 

                tbbDeliver.SharedProps.Caption = value == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer ? AppResource.LBL_SHIP : AppResource.LBL_RECEIVE;
                if (value == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer)
                {
                    tbbDeliver.SharedProps.Caption = AppResource.LBL_SHIP;
                    tbbDeliver.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Delivery_6_24;
                    tbbDeliver.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Delivery_6_48;
                }
                else
                {
                    tbbDeliver.SharedProps.Caption = AppResource.LBL_RECEIVE;
                    tbbDeliver.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Receive_6_24;
                    tbbDeliver.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Receive_6_48;
                } 
            }
        }
        /// <summary>
        /// Plain pass-through to _setType with no side effects.
        /// </summary>
        public bool setType
        {
            get { return _setType; }
            set { _setType = value; }
        }
        /// <summary>
        /// Returns 0 while no current record is loaded.
        /// </summary>
        public override int RecordID
        {
            get { return BO.Current != null ? BO.Current.ID : 0; }
        }
        protected override bool HasChanges { get { return BO.HasChanges; } }
        /// <summary>
        /// Exposes the form's business object, and below it the current record, to code outside the
        /// form.
        /// </summary>
        public MELDADEX.POP.BO.boOrder CBO
        {
            get { return BO; }
        }     
        public MELDADEX.POP.BO.boOrder.borOrder CBOE
        {
            get { return BO.Current; }
        }        

        /// <summary>
        /// Runs the base setup and the stamp setup first. The history button is then labelled
        /// shipments for Transfer and receipts for any other type, using _docType as it stands at
        /// this point. Always reports success.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);            
            InitStamp();

            tbbHistDel.SharedProps.Caption = (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer ? AppResource.BTN_SHIPMENTS : AppResource.LBL_RECEIPTS); 

            return true;
        }

        /// <summary>
        /// Turns the rows of _dtTransferItem into order lines, one line per ItemlookupCode group.
        /// Example: two rows with the same code and quantities 2 and 3 become one line of quantity
        /// 5. Each row's serials are attached to that line through BO1.
        /// </summary>
        private void SelectItem(bool allowDoNotOrder = false,bool Inactive = false)
        {
            var linqResult = from selctor in _dtTransferItem.AsEnumerable() group selctor by selctor.Field<string>("ItemlookupCode");
            List<string> sdata = new List<string>();
            foreach (var s in linqResult)
            {
                // A fresh list per group keeps serials from one item off the next item's line;
                // Init(0) starts a new current line.
                sdata = new List<string>();
                BO.Current.Items.Init(0);
                double groupQty = 0;
                int itemId = 0;
                string serialNo = null;
                int id = 0, inventoryOffLineID = 0;

                foreach (var qytyrow in s)
                {
                    // ItemID and ID are overwritten on every row, so the last row of the group
                    // supplies them; the rows of a group are expected to share one ItemID.
                    groupQty += qytyrow.Field<double>("Quantity");
                    itemId = qytyrow.Field<int>("ItemID");
                    // Packs the row as "SerialNo1,SerialNo2,SerialNo3,SerialID". A null serial
                    // field adds nothing to the string, so a row with no serial numbers and
                    // SerialID 7 gives ",,,7".
                    serialNo = qytyrow.Field<string>("SerialNo1");
                    serialNo += "," + qytyrow.Field<string>("SerialNo2");
                    serialNo += "," + qytyrow.Field<string>("SerialNo3");
                    serialNo += "," + qytyrow.Field<int>("SerialID");
                    sdata.Add(serialNo);
                    inventoryOffLineID = qytyrow.Field<int>("ID");
                }

                // Only Transfer_In and Transfer_Out may turn a do-not-order item into an ordered
                // one.
                var canAllowConvertDoNotOrderToOrder = _docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_In
                                                      || _docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_Out
                                                      ;
                BO.Current.Items.Current.SetItemID(itemId, 
                    groupQty, 
                    allowDoNotOrder, 
                    Inactive, 
                    canAllowConvertDoNotOrderToOrder);
                BO.Current.Items.Current.InventoryOfflineID = inventoryOffLineID;
                // The line is saved and selected in the item sub-list before its Serials
                // collection is loaded into BO1.
                BO.Current.Items.Save(true);
                SubListSelect("Item", itemId);
                var boSerialNo = CBOE.Items.Current.Serials;
                // Uses the transaction type that InitRecord sets from _docType before it calls
                // this method.
                BO1.Load(boSerialNo,Global.intTranstype);
                foreach (var intSerialRecords in sdata)
                {
                    // The foreach walks the list object it captured at the start, so reusing sdata
                    // for the split fields does not change the iteration. Index 0 to 2 are serial
                    // numbers and index 3 is the SerialID.
                    sdata = null;
                    sdata = intSerialRecords.Split(',').ToList();
                    id = Convert.ToInt32(sdata[3]); 
                    // Rows whose first serial number is empty, such as ",,,7", add no serial.
                    if (!string.IsNullOrEmpty(sdata[0]))
                    {
                        BO1.Add(sdata[0], sdata[1], sdata[2], id, inventoryOffLineID);
                        
                    }
                }
                // Serials are saved once per group, after all of that group's rows have been
                // added.
                BO1.Save();
            }
        }

        /// <summary>
        /// Returns true for every record and every document type.
        /// </summary>
        protected override bool PromptForSaveOnExit()
        {
            return true;
        }
        /// <summary>
        /// Prepares the form for Add, copy or load. Returns false when the business object fails to
        /// initialise or load, or when a Void record is opened in any action other than Edit;
        /// otherwise returns true after the base setup.
        /// </summary>
        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            bool isAdd = (action == CardFormAction.Add);
            // Keeps both a local flag and the isAdd field, so other members can see whether this
            // is an Add.
            this.isAdd = action == CardFormAction.Add;
            if (isAdd)
            {
                this.ultraTC.Tabs["HD"].Selected = true;
                this.ActiveControl = this.txtOrderNo;
            }
            // Both grids are cleared and their row synchronisation is suspended while the business
            // object is rebuilt. They are resumed before the success check, so a failed load also
            // leaves them resumed.
            GridHelper.DisposeAndClearGridRows(ugItem?.Rows);
            ugItem.SuspendRowSynchronization();
            GridHelper.DisposeAndClearGridRows(ugCharge?.Rows);
            ugCharge.SuspendRowSynchronization();
            // Must be set before SelectItem runs, because BO1.Load reads this transaction type.
            Global.intTranstype = Convert.ToInt32(_docType);

            if (action == CardFormAction.Add)
            {
                // A new record starts with empty number and store fields and the first type entry.
                txtOrderNo.Text = "";
                txtStore1.Text = "";
                cmbType.SelectedIndex = 0;
            }

            // re-setting wrongly changed inShipTo and AdrTo requirement
            if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_In)
            {
                // Transfer_In hides txtStore1 and Transfer_Out hides txtStore2; both enable the
                // address and ship-to fields.
                txtAddrTo.Enabled = true;
                txtStore1.Visible = false;
                txtShipTo.Enabled = true;
            }
            else if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_Out)
            {
                txtShipTo.Enabled = true;
                txtAddrTo.Enabled = true;
                txtStore2.Visible = false;
            }

            bool ok;
            int i;
            if (action == CardFormAction.Add)
            {
                // With Add, ID 0 means a blank record; any other ID copies that record as a new
                // one.
                if (ID == 0)
                {
                    this.BO.ViewInLocalCurrency = true;
                    // _CHECK_INVOFFLINEFORM goes both to Init and, as the Inactive flag, to
                    // SelectItem.
                    ok = this.BO.Init(_docType,_CHECK_INVOFFLINEFORM,true);

                    if(_dtTransferItem != null)
                      SelectItem(_ALLOW_DONOTORDER, _CHECK_INVOFFLINEFORM);
                    
                    if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Order)
                    {
                        this.Text = AppResource.LBL_PURCHASE_ORDER + ": " + AppResource.TXT_NEW;
                        this.Icon = Properties.Resources.Purchase_4_16;
                    }
                    else if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_In)
                    {
                        this.Text = AppResource.LBL_TRANSFER_IN + ": " + AppResource.TXT_NEW ;
                        this.Icon = Properties.Resources.transfer_in_4_16;
                    }
                    else if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_Out)
                    {
                        this.Text = AppResource.LBL_TRANSFER_OUT + ": " + AppResource.TXT_NEW;
                        this.Icon = Properties.Resources.transfer_out_2_16;
                    }  
                    // SortGrid only records the sort column and direction in fields.
                    SortGrid();
                }
                else
                {
                    // InitCopy brings in the source record; its header row is then reset to an
                    // open, undelivered, unlinked order dated today.
                    ok = this.BO.InitCopy(ID);
                    
                    // Set to initial head values.

                    this.BO.Storage.Tables[FORM_CAPTION].Rows[0]["Status"] = (int)POAndTransferOrderStatus.Open;
                    this.BO.Storage.Tables[FORM_CAPTION].Rows[0]["DelStatus"] = (int)Rules.DelStatus.NotDelivered;
                    this.BO.Storage.Tables[FORM_CAPTION].Rows[0]["RmsID"] = 0;
                    this.BO.Storage.Tables[FORM_CAPTION].Rows[0]["OrderDate"] = DateTime.Today;
                    this.BO.Storage.Tables[FORM_CAPTION].Rows[0]["RequiredDate"] = DateTime.Today;

                    // Set child row state to added.
                    for (i = 0; i < this.BO.Storage.Tables["OrderEntry"].Rows.Count; i++)
                    {
                        // SetAdded works only on rows in the Unchanged state; it makes each copied
                        // line save as a new row, with received quantity and RmsID cleared.
                        this.BO.Storage.Tables["OrderEntry"].Rows[i].SetAdded();
                        this.BO.Storage.Tables["OrderEntry"].Rows[i]["QtyReceived"] = 0;
                        this.BO.Storage.Tables["OrderEntry"].Rows[i]["RmsID"] = 0;
                    }
                }
            }
            else
            {
                // Edit and View load the stored record; the title uses " : " and the record number
                // instead of the new-record text.
                ok = this.BO.Load(ID);
                if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Order)
                {
                    this.Text = AppResource.LBL_PURCHASE_ORDER + " : " + BO.Current.Number;
                    this.Icon = Properties.Resources.Purchase_4_16;
                }
                else if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_In)
                {
                    this.Text = AppResource.LBL_TRANSFER_IN + " : " + BO.Current.Number;
                    this.Icon = Properties.Resources.transfer_in_4_16;
                }
                else if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_Out)
                {
                    this.Text = AppResource.LBL_TRANSFER_OUT + " : " + BO.Current.Number;
                    this.Icon = Properties.Resources.transfer_out_2_16;
                }

            }
            //Check if order is void do not allow to make it visible in LCRN until PO Resolution Wave.
            if (BO.Current.OrderStatus == POAndTransferOrderStatus.Void)
            {
                // Erratum Fix - RTMS-1562
                this.BO.ViewInLocalCurrency = true;
                // A void order is forced to local currency and the currency checkbox is locked.
                chkLocCurrency.Enabled = false;
                
            }
            chkLocCurrencySet(this.BO.ViewInLocalCurrency);

            // Set to true when any Transfer_Out line came from offline inventory, that is, has a
            // nonzero InventoryOfflineID. For other types the field keeps its earlier value.
            if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_Out)
                _isCreatedFromOffInventory = BO.Current.Items
                                           .Cast<boOrder.borOrderItemEntry>()
                                           .FirstOrDefault(e => e.InventoryOfflineID != 0) != null;

            ugCharge.ResumeRowSynchronization();
            ugItem.ResumeRowSynchronization();
            if (ok)
            {
                // A void record may only be opened in Edit; an Add or View of it returns false.
                if (CBOE.OrderStatus == POAndTransferOrderStatus.Void && action != CardFormAction.Edit)
                {
                    return false;
                }
                else
                {
                    base.InitRecord(action, ID);

                    // When the record has a currency and is not shown in local currency, unit
                    // costs are recalculated for display.
                    if (!this.CBOE.BO.ViewInLocalCurrency && this.CBOE.CurrencyID != 0)
                    {
                        this.CBOE.BO.Current.ReCalcUnitCost(false, false);
                    }
                    InitRecordControl();
                    UpdateItemInfoPanel();
                    UpdateChargeInfoPanel();

                    lblEntriesdetails.Text =  GetItemEntryDetails();

                    // Transfer and Transfer_Out get the ship caption here, which replaces the
                    // receive caption the DocType setter gives Transfer_Out.
                    if (_docType == MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.Transfer || _docType == MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.Transfer_Out)
                    {
                        tbbDeliver.SharedProps.Caption = AppResource.LBL_SHIP;
                    }
                    else
                    {
                            tbbDeliver.SharedProps.Caption = AppResource.LBL_RECEIVE;
                    }

                    if (!(action == CardFormAction.Add))
                    {
                        // Runs only for Edit and View.
                        NewAfterChanges();
                    }

                    //MULTI TRANSFER RECORDS INVTRANSFEROFFLINE
                    if (BO.CheckInvOffRefExit || _dtTransferItem != null)
                    {
                        // Scanning and discounts are switched off when the order refers to offline
                        // inventory or was built from the transfer item table.
                        cmdItemScan.Enabled = false;
                        cmddiscount.Enabled = false;
                    }
                    //END MULTI TRANSFER RECORDS INVTRANSFEROFFLINE

                    //Prevent user from changing the Date_Placed. SQA16305 786094
                    if (CBOE.OrderStatus == POAndTransferOrderStatus.Open)
                        txtDatePlaced.Value = null; 
                    // 927564: NRF-DV - Set Date placed is not updating properly in DV Client and next day in CRN.
                    if (CBOE.OrderStatus == POAndTransferOrderStatus.Pending || CBOE.OrderStatus == POAndTransferOrderStatus.Shipped)
                    {
                        // A pending or shipped order with no placed date gets the current time,
                        // which is written into the record as well.
                        if (string.IsNullOrEmpty(Convert.ToString(txtDatePlaced.Value)))
                        {
                            txtDatePlaced.Value = DateTime.Now;
                            CBOE.SetDatePlaced(Convert.ToDateTime(txtDatePlaced.Value));
                        }
                    }

                    //VI #542731 if statement to exclude the CardFormAction.ADD or new PO
                    if (action == CardFormAction.View)
                    {
                        // The handler is detached while the box is set, so loading does not run
                        // the currency-change logic; it is then attached again.
                        chkLocCurrency.CheckedChanged -= new EventHandler(this.chkLocCurrency_CheckedChanged);
                        chkLocCurrency.Checked = this.BO.ViewInLocalCurrency;
                        chkLocCurrency.CheckedChanged += new EventHandler(this.chkLocCurrency_CheckedChanged);

                        this.UpdateFieldCurrency();
                    }
                    //VI #542731

                    ((StateButtonTool)this._toolBar.Tools["ENABLE"]).Checked = false;

                    // A cached tuple of (grid, row index, column key) brings back the grid, row
                    // and cell and opens the cell's dropdown editor. Example: index 3 in a grid of
                    // two rows only focuses the grid. Any other cached value is treated as a plain
                    // control.
                    if (this.cachedActiveControl != null)
                    {
                        var tuple = (object)this.cachedActiveControl as Tuple<object, int?, string>;
                        if (tuple != null)
                        {
                            var ultragrid = tuple.Item1 as UltraGrid;
                            if (ultragrid != null)
                            {
                                ultragrid.Select();
                                this.ActiveControl = ultragrid;
                                if (tuple.Item2 != null)
                                    if (ultragrid.Rows.Count > tuple.Item2)
                                    {
                                        ultragrid.ActiveRow = ultragrid.Rows[tuple.Item2.Value];
                                        if (!string.IsNullOrEmpty(tuple.Item3))
                                        {
                                            ultragrid.ActiveCell = ultragrid.ActiveRow.Cells[tuple.Item3];
                                            ultragrid.Focus();
                                            ultragrid.PerformAction(UltraGridAction.EnterEditModeAndDropdown);                                            
                                        }
                                    }
                            }
                        }
                        else
                        {
                            this.ActiveControl = this.cachedActiveControl as Control;
                            this.ActiveControl.Focus();
                        }
                    }
                    //DO NOT ALLOW TO VIEW COST INFO 
                    if (!this.BO.BRule.Login.IsAdmin && !(BO.BRule.Login.User.ManagerRoleID == -91933321))
                    {
                        // For non-admins outside the one manager role tested above, cost
                        // visibility comes from a per-type setting; for other types _canViewCost
                        // keeps its earlier value.
                        switch (this.BO.Current.DocType)
                        {
                            case PurchaseOrderType.Order:
                                _canViewCost = !Global.BRule.Session.Config.HideCostInformationOnPO;
                                break;
                            case PurchaseOrderType.Transfer_In:
                                _canViewCost = !Global.BRule.Session.Config.HideCostInformationOnTI;
                                break;
                            case PurchaseOrderType.Transfer_Out:
                                _canViewCost = !Global.BRule.Session.Config.HideCostInformationOnTO;
                                break;
                        }
                        if (!_canViewCost)
                        {
                            // Hides cell tips, greys out and locks the unit, extended and
                            // unit-amount cost columns, and disables the subtotal, tax and total
                            // boxes.
                            this.ugItem.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
                            this._disabledAppearance = new Infragistics.Win.Appearance() { BackColorDisabled = Color.Gray, ForeColorDisabled = Color.Gray };
                            this.ugItem.DisplayLayout.Bands[0].Columns["UnitCost"].CellAppearance = this.ugItem.DisplayLayout.Bands[0].Columns["ExtendedCost"].CellAppearance= this._disabledAppearance;
                            this.ugItem.DisplayLayout.Bands[0].Columns["UnitCost"].CellActivation = this.ugItem.DisplayLayout.Bands[0].Columns["ExtendedCost"].CellActivation = Activation.NoEdit;

                            this.ugItem.DisplayLayout.Bands[0].Columns[ColumnUnitAmount].CellAppearance = this._disabledAppearance;
                            this.ugItem.DisplayLayout.Bands[0].Columns[ColumnUnitAmount].CellActivation = Activation.NoEdit;

                            this.numSubTotal.Appearance = this.numTotal.Appearance = this.numTax.Appearance = this._disabledAppearance;
                            this.numSubTotal.Enabled = this.numTax.Enabled = this.numTotal.Enabled = false;

                        }
                    }
                    //DO NOT ALLOW TO VIEW COST INFO 
                    this.BO.Storage.AcceptChanges();
                    // After AcceptChanges, an Add marks every row in every table as Added, so the
                    // whole record is inserted on save. The check reads the Action property, not
                    // the action parameter.
                    if (Action == CardFormAction.Add)
                    {
                        foreach (DataTable dt in this.BO.Storage.Tables)
                        {
                            foreach (DataRow dr in dt.Rows)
                                dr.SetAdded();
                        }
                    }           
                    
                    // For a record sourced from RMS, a clone's current record is passed as the
                    // previous state. It is raised between the saved-before and saved-after events
                    // for the live record.
                    if (((boOrder.borOrderBase)this.CBOE.BO.Current).DocSource == OrderSourceType.RMS)
                    {
                        
                        var old = this.BO.Clone().Current;
                        _appSession.RaiseEvent_onOrderSavedBefore(this.BO.Current);
                        _appSession.RaiseEvent_onOrderEditedAfter(old);
                        _appSession.RaiseEvent_onOrderSavedAfter(this.BO.Current);
                    }

                    return true;
                }                                                                        
            }
            else { return false; }

        }

        /// <summary>
        /// Setting 0 leaves the sort fields as they are. Values 1 to 9 pick a column; for example,
        /// 3 picks ColumnUnitAmount. Any other value keeps the previous strColName but still
        /// updates the direction.
        /// </summary>
        public void SortGrid()
        {
            if (BO.BRule.Session.Config.SortEntries == 0)
                return;
            switch (BO.BRule.Session.Config.SortEntries)
            {
                case 1:
                    strColName = "DepartmentName";
                    break;
                case 2:
                    strColName = "CategoryName";
                    break;
                case 3:
                    strColName = ColumnUnitAmount;
                    break;
                case 4:
                    strColName = "Description";
                    break;
                case 5:
                    strColName = "LineDiscRate";
                    break;
                case 6:
                    strColName = "Quantity";
                    break;
                case 7:
                    strColName = "EntryCode";
                    break;
                case 8:
                    strColName = "OrderNumber";
                    break;
                case 9:
                    strColName = "ItemQtyOnHand";
                    break;
            }
            if (BO.BRule.Session.Config.Ascending)
                sortStyle = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            else
                sortStyle = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
        }
        /// <summary>
        /// Only purchase orders show or hide the ship button; for transfers the call does nothing.
        /// </summary>
        public void ShowShipButtonTool(bool isShow)
        {
            if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Order)
            {
                this.tbbShip.SharedProps.Visible = isShow;
            }
        }

        /// <summary>
        /// True only for a purchase order that is Shipped while the setting forbids changes after
        /// shipping. Any exception while reading these is swallowed, and the result stays false.
        /// </summary>
        public bool IsNotAllowChangePOWhenShipped()
        { 
            bool isNotAllow = false;
            try
            {
                if (_docType == APP.Core.Shared.Contracts.PurchaseOrderType.Order
                    && BO.BRule.Session.Config.DoNotAllowChangePOWhenShipped
                    && BO.Current.OrderStatus == APP.Core.Shared.Contracts.POAndTransferOrderStatus.Shipped)
                {
                    isNotAllow = true ;
                }
              
            }
            catch(Exception) { }
            return isNotAllow;
        }
    }

}
