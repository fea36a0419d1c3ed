/*
 * Builds and tears down the purchase-order card form. The constructor creates the business objects
 * and sets up the toolbar tools, combo lists and grid value lists from session text tables. It
 * then binds the item and charge grids to BO.Storage and wires the grid, BO and control events.
 * Grid handlers keep item line numbers in display order after a sort, and move the active row to a
 * nearby row after a delete. A delete uses _previousDeletedRowIndex, which is set just before rows
 * go and read just after. Closing the form calls Dispose, deep-disposes the BO and item tables,
 * then forces a garbage collection.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common.Helper;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using static MELDADEX.POP.BO.boOrder;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Form displays Purchase Order record.
    /// </summary>
    public partial class frmOrderCard : frmOrderBaseCard
    {
        /// <summary>
        /// dtItem is optional and kept in _dtTransferItem, which is deep-disposed when the form
        /// closes. BO1 and _appSession are set before any layout work. Only the Order document type
        /// gets a GridViewManager here.
        /// </summary>
        public frmOrderCard(PurchaseOrderType PurchaseOrderType, DataTable dtItem = null)
        {
            InitializeComponent();
            this.ShowInTaskbar = true;
            BO1 = Global.BRule.Activator.CreateSerialNumber();
            _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
            _dtTransferItem = dtItem;

            // For orders, a GridViewManager wraps ugItem with fresh layout settings, GetGridLayout
            // as the layout source and a callback that runs InitSortOrder. It then sets grid
            // defaults: total-column autofit, group-by enabled, record settings and the default
            // record limit.
            if(PurchaseOrderType == PurchaseOrderType.Order)
            {
                FormLayoutSettings gvSetting = new FormLayoutSettings();
                rrListDataExt gvDataExt = new rrListDataExt(gvSetting) { RecLimitType = rrListRecLimitType._Unlimited };
                _gvm = new GridViewManager(gvDataExt, ugItem, GetGridLayout, delegate()
                {
                    InitSortOrder();
                });
                _gvm.Data.DefaultSettings.AutoFit = rrGridAutoFit.TotalColumns;
                _gvm.Data.DefaultSettings.GroupBy = true;
                _gvm.Data.SettingsType = rrListSettingsType.Records;
                _gvm.Data.RecLimitType = rrListRecLimitType._Default;
            }
            
            // FormName joins the assembly name and the form's Name with a dot, for example
            // assembly "Shop" and name "frmOrderCard" give "Shop.frmOrderCard".
            FormName = GetType().Assembly.GetName().Name + "." + this.Name;
            _docType = PurchaseOrderType;

            // SuspendLayout is paired with ResumeLayout below, so the toolbar and panel changes
            // between them are laid out once.
            this.SuspendLayout();

            ugItem.DrawFilter = new NoFocusRectDrawFilter();
            ugCharge.DrawFilter = new NoFocusRectDrawFilter();

            // SET tool bar
            _toolBar.ImageListSmall = imgList;
            // Every string-key lookup on _toolBar.Tools below depends on the tools this call
            // creates.
            MenuManager.CreateOrderToolBarMenu(_toolBar);

            _toolBar.Tools["PRINT"].SharedProps.Visible = true;            
            _toolBar.Tools["EMAIL"].SharedProps.Visible = true;            
            _toolBar.Tools["MOVEMENTRPT"].SharedProps.Visible = true;            
            _toolBar.Tools["MATRIX"].SharedProps.Visible = true;

            // for enable comments visibility
            StateButtonTool tbs = (StateButtonTool)_toolBar.Tools["ENABLE"];
            tbs.SharedProps.Visible = true;
            tbs.SharedProps.Caption = AppResource.LBL_SHOW_COMMENTS;

            tbpFunction = (PopupMenuTool)_toolBar.Tools["FUNCTION"];
            tbpHistory = (PopupMenuTool)_toolBar.Tools["HISTORY"];
            tbbCopyOrder = (ButtonTool)_toolBar.Tools["FCOPYORDER"];
            tbbHistDel = (ButtonTool)_toolBar.Tools["HISTDEL"];
            tbbFind = (ButtonTool)_toolBar.Tools["FIND"];
            tbbDeliver = (ButtonTool)_toolBar.Tools["DELIVER"];
            tbbStatus = (ButtonTool)_toolBar.Tools["STATUS"];
            tbbMatrix = (ButtonTool)_toolBar.Tools["MATRIX"];

            tbbFuncCalcCost = (ButtonTool)_toolBar.Tools["FCALCCOST"];
            tbbFuncCurrency = (ButtonTool)_toolBar.Tools["FCURRENCY"];

            tbbCreateItem = (ButtonTool)_toolBar.Tools["CreateItem"];
            tbbShip = (ButtonTool)_toolBar.Tools["SHIP"];
            tbbShip.SharedProps.Visible = false;
            tbbShip.SharedProps.Tag = 4;
            tbbShip.SharedProps.Caption = AppResource.LBL_SHIP;
            tbbShip.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Delivery_6_24;
            tbbShip.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Delivery_6_48;

            tbbCreateItem.SharedProps.Visible = true;
            tbbFind.SharedProps.Visible = false;
            tbbFuncCalcCost.SharedProps.Visible = true;
            tbbFuncCurrency.SharedProps.Visible = true;
            tbbStatus.SharedProps.Visible = false;
            tbbDeliver.SharedProps.Visible = false;

            // Creating items is disabled for the SelneRiaObsolete store type.
            tbbCreateItem.SharedProps.Enabled = ApplicationSession.Configuration.StoreType != StoreDatabaseType.SelneRiaObsolete;
            // Zero heights collapse the item and charge view panels when the form opens.
            pnlItimView.Height = 0;
            pnlChargeView.Height = 0;
            this.ResumeLayout();

            // BO must exist before this point, because the value lists and grid bindings below
            // read BO.BRule.Session and BO.Storage.
            BO = Global.BRule.Activator.CreateOrder();

            #region Bound combo
            // FormHelper turns each option string from the session text table into items in the
            // combo's list.
            FormHelper.StringToValueListCollection(cmbStatus.Items, BO.BRule.Session.TextApp["TBL_ORDER_STATUS_OPTION"]);
            FormHelper.StringToValueListCollection(cmbDelStatus.Items, BO.BRule.Session.TextApp["TBL_ORDER_DELSTATUS_OPTION"]);
            FormHelper.StringToValueListCollection(cmbInvStatus.Items, BO.BRule.Session.TextApp["TBL_ORDER_INVSTATUS_OPTION"]);

            FormHelper.StringToValueListCollection(cmbInvDiscMode.Items, BO.BRule.Session.TextApp["TBL_ORDER_INVDSCMODE_OPTION"]);
            FormHelper.StringToValueListCollection(cmbLocation.Items, BO.BRule.Session.TextApp["TBL_ORDER_LOCTYPE_OPTION"]);
            FormHelper.StringToValueListCollection(cmbSource.Items, BO.BRule.Session.TextApp["TBL_ORDER_DOCSOURCE_OPTION"]);
            // ugItem
            ugItem.DisplayLayout.ValueLists.Add("ITEM");
            ugItem.DisplayLayout.ValueLists["ITEM"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormHelper.StringToValueListCollection(ugItem.DisplayLayout.ValueLists["ITEM"].ValueListItems, ((SessionRMS)BO.BRule.Session).TextRms["TBL_ITEM_ITEMTYPE_OPTION2"]);

            ugItem.DisplayLayout.ValueLists.Add("MATRIX");
            ugItem.DisplayLayout.ValueLists["MATRIX"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormHelper.StringToValueListCollection(ugItem.DisplayLayout.ValueLists["MATRIX"].ValueListItems, ((SessionRMS)BO.BRule.Session).TextRms["TBL_MATRIX_CLASSTYPE_OPTION2"]);

            ugItem.DisplayLayout.ValueLists.Add("ENTRY");
            ugItem.DisplayLayout.ValueLists["ENTRY"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormHelper.StringToValueListCollection(ugItem.DisplayLayout.ValueLists["ENTRY"].ValueListItems, BO.BRule.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION2"]);

            ugItem.DisplayLayout.ValueLists.Add("BLANK");
            ugItem.DisplayLayout.ValueLists["BLANK"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            // The BLANK list is built from a one-space string rather than from a session text
            // table.
            FormHelper.StringToValueListCollection(ugItem.DisplayLayout.ValueLists["BLANK"].ValueListItems, " ");

            // ugCharge has its own value list collection, so it gets a separate ENTRY list built
            // from the same entry-type text as ugItem.
            ugCharge.DisplayLayout.ValueLists.Add("ENTRY");
            ugCharge.DisplayLayout.ValueLists["ENTRY"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            FormHelper.StringToValueListCollection(ugCharge.DisplayLayout.ValueLists["ENTRY"].ValueListItems, BO.BRule.Session.TextApp["TBL_ORDERENTRY_ENTRYTYPE_OPTION2"]);
            #endregion

            // These CurrencyManagers track the "Order.ItemEntry" and "Order.ChargeEntry" lists of
            // BO.Storage, which are the same members the two grids are bound to below.
            _cmItem = (CurrencyManager)BindingContext[BO.Storage, "Order.ItemEntry"];
            _cmCharge = (CurrencyManager)BindingContext[BO.Storage, "Order.ChargeEntry"];

            ugItem.SetDataBinding(BO.Storage, "Order.ItemEntry");
            ugCharge.SetDataBinding(BO.Storage, "Order.ChargeEntry");

            BO.ColumnChanged += new ColumnChangeEventHandler(BO_ColumnChanged);
            BO.ConfirmAction += new ConfirmActionEventHandler(BO_ConfirmAction);

            // Keeping the delegate in a field gives a reference that can later be passed to -= to
            // detach this exact handler.
            chkLocCurrencyEH = new EventHandler(chkLocCurrency_CheckedChanged);
            chkLocCurrency.CheckedChanged += chkLocCurrencyEH; 
            // Order number editing is turned off when the session configuration sets
            // DisableOrderNumberEditing.
            if (Global.BRule.Session.Config.DisableOrderNumberEditing)
                txtOrderNo.Enabled = false;
            else
                txtOrderNo.Enabled = true;
            // AssignLabel sets cmdGMROI.Text to the hide-details caption. The store-setting lines
            // below run afterwards and overwrite it.
            AssignLabel();
            this.Text = AppResource.ORDERCARD_FORM_CAPTION;
            grdGMROI.BeforeCellActivate += new CancelableCellEventHandler(GrdGMROI_BeforeCellActivate);
            ugItem.BeforeSortChange += (s, e) => { };
            // After a sort, line numbers are rewritten in the new display order under a wait
            // cursor. The finally block restores the default cursor even if ChangeLineNumbers
            // throws.
            ugItem.AfterSortChange += (s, e) =>
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor; ChangeLineNumbers();
                }
                finally { this.Cursor = Cursors.Default; }
            };

            ugItem.AfterRowsDeleted += UgItem_AfterRowsDeleted;
            // This records the highest index among the rows about to be deleted.
            // UgItem_AfterRowsDeleted then uses it to choose the next active row.
            ugItem.BeforeRowsDeleted += (s, e) =>
            {
                _previousDeletedRowIndex = e.Rows.Max(x => x.Index);
            };
            // The movement report tool is enabled only while the tab with key "IT" is selected.
            ultraTC.SelectedTabChanged += (s, e) =>
            {
                _toolBar.Tools["MOVEMENTRPT"].SharedProps.Enabled = e.Tab.Key == "IT";
            };
            // This is a second AfterSortChange handler. Both run, with the line-numbering lambda
            // first because it was attached first.
            ugItem.AfterSortChange += UgItem_AfterSortChange;
            // The GMROI details panel starts collapsed when the store's hide-by-default setting is
            // on. In that case the Tag is 0 and the caption offers to show details; otherwise the
            // Tag is 1 and the caption offers to hide them.
            spcGMROI.Panel2Collapsed = Global.Session.Store.PurchaseOrder_HideDetailsByDefault;
            cmdGMROI.Tag = Global.Session.Store.PurchaseOrder_HideDetailsByDefault ? 0 : 1;
            cmdGMROI.Text = Global.Session.Store.PurchaseOrder_HideDetailsByDefault ? AppResource.LBL_SHOWDETAILS : AppResource.ORDERCARD_LBL_HIDEDETAILS;

            txtPayTerm2.TextChanged += TxtPayTerm2_TextChanged;

            this.FormClosed += frmOrderCard_FormClosed;

            // Only the root band (index 0) of ugItem stays visible, and every child band is
            // hidden.
            foreach (UltraGridBand band in ugItem.DisplayLayout.Bands)
            {
                band.Hidden = (band.Index == 0) ? false : true;
            }
        }

        /// <summary>
        /// The form is disposed first, then the BO and both item tables are deep-disposed. The
        /// finally block makes GC.Collect run even if one of these disposals throws.
        /// </summary>
        private void frmOrderCard_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.Dispose();
                ObjectDisposer.DeepDispose(this.BO);
                ObjectDisposer.DeepDispose(_dtTransferItem);
                ObjectDisposer.DeepDispose(dtItemReorder);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// After a sort, the grid scrolls back to the top and clears the row selection, so the view
        /// starts at the first sorted row.
        /// </summary>
        private void UgItem_AfterSortChange(object sender, BandEventArgs e)
        {
            ugItem.ActiveRowScrollRegion.Scroll(RowScrollAction.Top);
            ugItem.ActiveRowScrollRegion.ScrollPosition = 0;
            this.ugItem.Selected.Rows.Clear();
        }

        /// <summary>
        /// Rows are walked in their current display order. Each bound DataRow is wrapped in a
        /// borOrderItemEntry together with BO.Current, and its LineNumber is set to the row's index
        /// plus one. After a sort, the row shown third gets line number 3.
        /// </summary>
        private void ChangeLineNumbers()
        {
            DataRow drCurrent;
            foreach (UltraGridRow row in this.ugItem.DisplayLayout.Rows)
            {
                drCurrent = ((System.Data.DataRowView)row.ListObject).Row;
                borOrderItemEntry orderEntry1 = new borOrderItemEntry(drCurrent, BO.Current);
                orderEntry1.LineNumber = row.Index + 1;
            }
        }

        /// <summary>
        /// The entry-details label is refreshed, and if any rows remain, a row near the deleted
        /// ones becomes active.
        /// </summary>
        private void UgItem_AfterRowsDeleted(object sender, EventArgs e)
        {
            lblEntriesdetails.Text = GetItemEntryDetails();
            lblEntriesdetails.Refresh();
            if (ugItem.Rows.Count > 0)
            {
                // If the recorded index is past the end, the last row is used; otherwise the row
                // now at that index is used. Deleting indices 3 and 4 from 5 rows records 4,
                // leaves 3 rows and activates row 2. Deleting index 1 from 5 rows activates the
                // new row 1, which was row 2 before.
                if (_previousDeletedRowIndex >= ugItem.Rows.Count)
                    ugItem.ActiveRow = ugItem.Rows[ugItem.Rows.Count - 1];
                else
                    ugItem.ActiveRow = ugItem.Rows[_previousDeletedRowIndex];
            }
        }
        /// <summary>
        /// Cells in grdGMROI that are not AllowEdit cannot be activated. Activation is cancelled
        /// and focus moves to ugItem.
        /// </summary>
        private void GrdGMROI_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Activation != Activation.AllowEdit)
            {
                e.Cancel = true;
                base.ActiveControl = this.ugItem;
            }
        }

        #region User Method

        /// <summary>
        /// Captions come from AppResource, and most field labels get a " : " suffix. The code
        /// indexes ultraTC.Tabs 0 to 2, so it needs at least three tabs.
        /// </summary>
        public void AssignLabel()
        {
            ultraTC.Tabs[0].Text = AppResource.INVOICES_TAB_CAPTION1;
            ultraTC.Tabs[1].Text = AppResource.INVOICES_TAB_CAPTION2;
            ultraTC.Tabs[2].Text = AppResource.INVOICES_TAB_CAPTION3;

            lblOrderNo.Text = AppResource.ORDERCARD_LBL_ORDERNO + " : ";
            lblStatus.Text = AppResource.ORDERCARD_LBL_STATUS + " : ";
            lblSource.Text = AppResource.ORDERCARD_LBL_SOURCE + " : ";
            lblSupplierDocNo.Text = AppResource.ORDERCARD_LBL_SUPPLIERORDERNO + " : ";
            lblOrderDate.Text = AppResource.ORDERCARD_LBL_ORDERDATE + " : ";
            lblRequiredDate.Text = AppResource.ORDERCARD_LBL_DATEREQUIRED + " : ";
            lblSupplier.Text = AppResource.ORDERCARD_LBL_SUPPLIER + " : ";
            lblPurchaser.Text = AppResource.ORDERCARD_LBL_PURCHASER + " : ";
            lbltRequisitioner.Text = AppResource.ORDERCARD_LBL_REQUISITIONER + " : ";
            lblPayTerm.Text = AppResource.INVOICE_LBL_TERMS + " : ";
            lblInvDiscMode.Text = AppResource.ORDERCARD_LBL_INVOICEDIS + " : ";
            lblShipStatus.Text = AppResource.ORDERCARD_LBL_DELIVERYSTATUS + " : ";
            lblInvStatus.Text = AppResource.INVOICE_LBL_INVOICESTATUS + " : ";
            lbltReference.Text = AppResource.INVOICE_LBL_REFERANCE + " : ";
            lblDatePlaced.Text = AppResource.ORDERCARD_LBL_DATEPLACED + " : ";
            chkMatrixLayout.Text = AppResource.ORDERCARD_CHK_MATRIXLAYOUT;

            lblType.Text = AppResource.ORDERCARD_LBL_TRANSFERTYPE + " : ";
            lblLocation.Text = AppResource.ORDERCARD_LBL_SHIPTO + " : ";
            lblShipVia.Text = AppResource.ORDERCARD_LBL_SHIPVIA + " : ";
            lblFOBPoint.Text = AppResource.ORDERCARD_LBL_FOB + " : ";
            lblCurrency.Text = AppResource.ORDERCARD_LBL_CURRENCY + " : ";
            lblMinOrderAmt.Text = AppResource.ORDERCARD_LBL_MINORDERVALUE + " : ";
            lblComment.Text = AppResource.INVOICE_LBL_COMMENT + " : ";
            chkLocCurrency.Text = AppResource.ORDERCARD_CHK_LOCALCURRENCY;

            // This starting caption is replaced by GetItemEntryDetails whenever item rows are
            // deleted.
            lblEntriesdetails.Text = AppResource.ORDERCARD_LBL_ITEMENTRIES + " : 100 ";
            lblSubTotal.Text = AppResource.INVOICE_LBL_SUBTOTAL + " : ";
            lblTax.Text = AppResource.INVOICE_LBL_SALESTAX + " : ";
            lblTotal.Text = AppResource.OPT_SHIPPINGCARSERVICE_TOTAL + " : ";

            cmdItemAdd.Text = AppResource.CMD_ADD;
            cmdItemEdit.Text = AppResource.ATN_Edit;
            cmdItemDel.Text = AppResource.ATN_Delete;
            cmdItemScan.Text = AppResource.QUICKSCAN_FORM_CAPTION;
            cmddiscount.Text = AppResource.LBL_DISCOUNT;
            cmdformula.Text = AppResource.ITEMFORMULA_FORM_CAPTION;
            cmdGMROI.Text = AppResource.ORDERCARD_LBL_HIDEDETAILS;

            lblDetails.Text = AppResource.ORDERCARD_LBL_DETAILS;
            lblQtyOnHand2.Text = AppResource.ORDERCARD_LBL_QTYONHAND;
            lblQtyCommitted2.Text = AppResource.ORDERCARD_LBL_QTYCOMM;
            lblQtyItemRTD2.Text = AppResource.ORDERCARD_LBL_QTYRTD;
            lblQtyItemITD2.Text = AppResource.ORDERCARD_LBL_QTYITD;

            cmdChargeAdd.Text = AppResource.CMD_ADD;
            cmdChargeEdit.Text = AppResource.ATN_Edit;
            cmdChargeDel.Text = AppResource.ATN_Delete;
            cmdRecalculate.Text = AppResource.ORDERCARD_LBL_RECALCULATE;
            cmdUpdate.Text = AppResource.ORDERCARD_LBL_UPDATE;
            lblQtyChargeITD2.Text = AppResource.ORDERCARD_LBL_QTYITD;
        }
        #endregion

        #region V E T F P

        /// <summary>
        /// Dispose also runs from frmOrderCard_FormClosed. Each child card form is disposed and its
        /// field set to null, so a later call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (this._formItemCard != null)
                {
                    this._formItemCard.Dispose();
                    this._formItemCard = null;
                }

                if (this._formChargeCard != null)
                {
                    this._formChargeCard.Dispose();
                    this._formChargeCard = null;
                }

                if (this._formMatrixCard != null)
                {
                    this._formMatrixCard.Dispose();
                    this._formMatrixCard = null;
                }

                if (this._formHistoryDel != null)
                {
                    this._formHistoryDel.Dispose();
                    this._formHistoryDel = null;
                }

                // Both grids are emptied and released through GridHelper before the base form
                // disposes its controls.
                if (this.ugItem != null)
                {
                    GridHelper.DisposeAndClearGrid(this.ugItem);
                }

                if (this.ugCharge != null)
                {
                    GridHelper.DisposeAndClearGrid(this.ugCharge);
                }

                // cachedActiveControl is disposed only if it implements IDisposable, and the field
                // is cleared in either case.
                if (this.cachedActiveControl != null)
                {
                    (this.cachedActiveControl as IDisposable)?.Dispose();
                    this.cachedActiveControl = null;
                }

                // The active control is disposed and cleared before base.Dispose, which runs last
                // for every value of disposing.
                if (this.ActiveControl != null)
                {
                    this.ActiveControl.Dispose();
                    this.ActiveControl = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
