/*
 * Saves the order card and runs its toolbar commands. SaveRecord checks restock levels, lets an
 * event subscriber cancel, checks inter-store transfer and order-number rules, and then opens a
 * SqlConnection. It publishes that connection through Global.BRule.CN while it calls the
 * business-object operation picked by the action code, and then raises after-save events.
 * BO_ColumnChanged copies header column changes from the business object onto the card's controls.
 * ToolbarClicked sends tool keys to reports, printing, status changes, copying, receipt history,
 * grid search and grid export, and passes unknown keys to the base card. The tab handler decides
 * what the item tab refreshes or requires when it is opened.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.POP.BO;
using System.Drawing;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using System.Collections.Generic;
using Infragistics.Win;
using System.Linq;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Resources;
using POS.Core.Shared.AppEventArgs;
using System.Data.SqlClient;
using MELDADEX.APP.DB.SqlDB;
using MELDADEX.APP.DB.SqlDB.SR;
using MELDADEX.APP.DB.SQLite;
using MELDADEX.APP.DB.SQLite.SR;
using MELDADEX.APP.Storages.Contracts.DAL.BO.SR;
using MELDADEX.APP.Storages.LocalDB.Logic;
using MELDADEX.APP.Storages.Contracts.Distributor.Inventory;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;

namespace MELDADEX.POP
{
    public partial class frmOrderCard : frmOrderBaseCard
    {
		#region Protected methods
		/// <summary>
		/// Save the current work
		/// </summary>
		/// <returns>Boolean</returns>
		protected override bool SaveRecord(int action)
		{
            // Item1 false means an item's restock or reorder values failed the check, and Item2
            // names that item in the message; the save stops before any store or connection work.
            Tuple<bool, string> restockReorderValidationBeforeSave = BO.CheckReorderPointAndRestockLevels();
            if (!restockReorderValidationBeforeSave.Item1)
            {
                string message = AppResource.FLD_ITEM_LC + ": '" + restockReorderValidationBeforeSave.Item2 + "'. " + AppResource.VAL_RESTOCK_LEVEL;
                MessageBox.Show(message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            
            // A subscriber that returns true cancels the save before anything is written.
            bool isOrderSavedBeforeCancelled = _appSession.RaiseEvent_onOrderSavedBefore(this.BO.Current);
            if (isOrderSavedBeforeCancelled)
                return false;

			// The session store's ID is stamped on both the order object and the header entry
			// before the checks below run.
			BO.StoreId = ((SessionRMS)Global.Session).Store.ID;
            CBOE.SetStoreId(((SessionRMS)Global.Session).Store.ID);
			bool blnRet = false;
            bool blnDuplicate = false;
			try
			{
				BO.SetProperty = true;

				BO.StoreId = ((SessionRMS)Global.Session).Store.ID;

                // For HQ-controlled stores, a type value of 1 with OtherStoreId 0 means a transfer
                // with no other store, so the save is refused; for example, type 1 with
                // OtherStoreId 0 shows the message and returns false.
                if (((SessionRMS)Global.Session).Store.IsHQControlled && Convert.ToInt16(cmbType.Value) == 1 &&
                    CBOE.OtherStoreId == 0)
                {
                    System.Windows.Forms.MessageBox.Show("An inter-store transfer has been specified, yet the other store is not selected.",
                                            AppResource.STORE_OPR_MANAGER,
                                            System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Question,
                                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                  return false;

                }

                // The duplicate number check runs only for a plain save (action 0) and only when
                // order numbers can be edited; a duplicate moves focus to the number box and
                // returns false before any connection is opened.
                if ((action == 0) && (!Global.BRule.Session.Config.DisableOrderNumberEditing))
                {
                    blnDuplicate = BO.CheckOrderNumber();
                    if (blnDuplicate)
                    {
                        txtOrderNo.Focus();
                        blnRet = false;
                        return false;
                    }
                }
				// The open connection is shared through Global.BRule.CN for the business-object
				// calls below; it is cleared after closing and again in finally, so it is not left
				// set after this method.
				using (SqlConnection cn = new SqlConnection(AppSettings.Database.ConnectionString))
				{
					cn.Open();
					Global.BRule.CN = cn;
                    // On SQLite, the sync GUIDs of deleted purchase order and POD entries are
                    // looked up by their IDs and added to the order before the save operation
                    // runs.
                    if (AppSettings.Database.DatabaseType == DatabaseType.SQLite)
                    {
                        if (CBO.Current.DeletedPurchaseOrderEntryIds.Count() > 0)
                        {
                            CBO.Current.AddToDeletedPurchaseOrderEntrySyncGuids(
                                BO.BRule.DbApp.DO.Order.GetSyncGuidsOfDeletedPurchaseOrderEntries(
                                        cn, CBO.Current.DeletedPurchaseOrderEntryIds.ToArray()));
                        }

                        if (CBO.Current.DeletedPOD_OrderEntryIds.Count() > 0)
                        {
                            CBO.Current.AddToDeletedPOD_OrderEntrySyncGuids(
                                BO.BRule.DbApp.DO.Order.GetSyncGuidsOfDeletedPOD_OrderEntries(
                                        cn, CBO.Current.DeletedPOD_OrderEntryIds.ToArray()));
                        }
                    }
					// Action codes are 0 save, 1 reopen, 2 release, 3 complete (receive stock and
					// book value) and 4 ship; any other code leaves blnRet false.
					switch( action )
					{
					case 0:
						// The order is saved first, then the local-currency view choice is stored,
						// the header ID is kept in _RmsIDInvOff, and pending GMROI grid edits are
						// committed before the item table update.
						BO.Save(true);
                        if (chkLocCurrency.Visible) BO.MemorizeViewLocalCurrency(cn, CBOE.ID, chkLocCurrency.Checked);   
                        _RmsIDInvOff = CBOE.ID;
                        grdGMROI.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        grdGMROI.PerformAction(UltraGridAction.CommitRow);
                        // This return happens after BO.Save has already run, so the method reports
                        // false and skips the update history and the after events even though the
                        // order was saved.
                        if (IsItemReorderValueInCorrect) return false;
                        UpdateItemTable();
						blnRet = true;
						break;
					case 1: // Reopen order
                        if (chkLocCurrency.Visible) BO.MemorizeViewLocalCurrency(cn, CBOE.ID, chkLocCurrency.Checked);   
                        BO.Open(true);
						blnRet = true;
						break;
					case 2: // Release order
                        if (chkLocCurrency.Visible) BO.MemorizeViewLocalCurrency(cn, CBOE.ID, chkLocCurrency.Checked);   
                        BO.Release(true);

                        _RmsIDInvOff = CBOE.ID;

                        if (IsItemReorderValueInCorrect) return false;

                        UpdateItemTable();
						blnRet = true;
						break;
					case 3: // Complete order receive stock and book value
						BO.Complete(boOrderPostMode.Complete, true);
						blnRet = true;
						break;
					case 4:
						BO.Ship(true);
						blnRet = true;
						break;
					}
                    // Update history is written only when an action succeeded, so unknown action
                    // codes record nothing and raise no events.
                    if (blnRet)
                        BO.BRule.DbApp.DO.RmsOrder.UpdatePOD_OrderUpdateHistory(cn, CBOE.RmsID, null);
					cn.Close();
					Global.BRule.CN = null;
				}

                if (blnRet)
				{
                    // For a foreign-currency order that is not viewed in local currency, the clone
                    // is taken between ReCalcUnitCost(true, true) and ReCalcUnitCost(false, true),
                    // so subscribers get the order as it stands after the first recalculation, and
                    // the live order is then recalculated with false.
                    if (CBOE.CurrencyID != 0 && !BO.ViewInLocalCurrency)
                        CBO.Current.ReCalcUnitCost(true, true);

				    boOrder.borOrder tempOrder = CBO.Clone().Current;

                    if (CBOE.CurrencyID != 0 && !BO.ViewInLocalCurrency)
                        CBO.Current.ReCalcUnitCost(false, true);

				    // Only Add and Edit modes raise their own after events; the saved event below
				    // fires in every mode and gets the live BO.Current, not the clone.
				    switch (this.Action)
				    {
                        case CardFormAction.Add:
                            _appSession.RaiseEvent_onOrderAddedAfter(tempOrder);
                            break;
                        case CardFormAction.Edit:
                            _appSession.RaiseEvent_onOrderEditedAfter(tempOrder);
                            break;
				    }

                    _appSession.RaiseEvent_onOrderSavedAfter(this.BO.Current);
                  }
            }
			catch (CancellException)
			{
			}
			catch (ValidationException cex)
			{
				// A validation failure shows its message, and the method returns blnRet as it
				// stood when the exception was thrown.
				GlobalRMS.HandleValidation(cex.Message);
			}
			finally
			{
				Global.BRule.CN = null;
			}
			return blnRet;

		}
		/// <summary>
		/// Receive notification from BO when a column is changed so that the corresponding
		/// display can be updated 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BO_ColumnChanged(object sender, boColumnChangeEventArgs e)
		{
			// Changes are ignored while the form is hidden, and also when they come from a table
			// other than the header entry's table.
			if( ! Visible)
				return;
			if (CBOE != null && e.Table != null && e.Table.Equals(CBOE.TableName))
			{
				switch (e.Column)
				{
				case "ExtAmount":
					UpdateTotals();
					break;
				case "Status":
					cmbStatus.Value = (int)CBOE.OrderStatus;
					break;
				case "SupplierCode":
					txtSupplier.Text = CBOE.SupplierCode;
					break;
				case "LocationCode":
					txtLocation.Text = CBOE.LocationCode;
                    // The ship-to address button is enabled only when the location has a nonzero
                    // ID and a nonblank code; the ShipTo case applies the same rule.
                    if (CBOE.LocationID != 0 && !CBOE.LocationCode.Trim().Equals(string.Empty))
                    {
                        cmdShipToAddress.Enabled = true;
                    }
                    else
                    {
                        cmdShipToAddress.Enabled = false;
                    }

					break;
				case "AddrTo":
                    if (_docType == PurchaseOrderType.TransIn)
                    {
                        txtAddrTo.Text = CBOE.AddrTo;

                    }
                    else
                    {
                        txtAddrTo.Text = CBOE.AddrTo;
                    }
					break;
                // ShipToID changes produce no display update.
                case "ShipToID":
                    break;
				case "ShipTo":
					txtShipTo.Text = CBOE.ShipTo;
                    if (CBOE.LocationID == 0 || CBOE.LocationCode.Trim().Equals(string.Empty))
                    {
                        cmdShipToAddress.Enabled = false;
                    }
                    else
                    {
                        cmdShipToAddress.Enabled = true;
                    }
					break;
				case "PurchaserCode":
					txtPurchaser.Text = CBOE.PurchaserCode;
					break;
                case "PurchaserName":
                    txtPurchaser2.Text = CBOE.PurchaserName;
                    break;
                case "ShipViaCode":
					txtShipVia.Text = CBOE.ShipViaCode;
					break;
                case "ShipViaName":
                    txtShipVia2.Text = CBOE.ShipViaName;
                    break;
                case "PayTermCode":
					txtPayTerm.Text = CBOE.PayTermCode;
					break;
                case "PayTermName":
                    txtPayTerm2.Text = CBOE.PayTermName;
                    break;
				case "InvDiscValue":
					numInvDiscValue.Value = CBOE.InvDiscValue;
					break;
				case "CurrencyCode":
					txtCurrency.Text = CBOE.CurrencyCode;
					// A currency change also refreshes the currency-dependent fields, and an
					// exchange-rate change refreshes the rate-dependent fields.
					UpdateFieldCurrency();
					break;
				case "ExchangeRate":
					numExchangeRate.Value = CBOE.ExchangeRate;
					UpdateFieldExchRate();
					break;
				}
			}
		}

		private void BO_ConfirmAction(object sender, boConfirmActionEventArgs e)
		{
			// Confirmation prompts raised by the business object are shown here, and the chosen
			// button goes back through e.Result so the object can act on it.
			e.Result = MessageBox.Show(e.Message,
										AppResource.STORE_OPR_MANAGER,
										e.Buttons, e.Icon, e.DefaultButton);
		}

		#endregion

		#region Control events
		/// <summary>
		/// Respond to toolbar clicks
		/// </summary>
		/// <param name="e"></param>
		protected override void ToolbarClicked(ToolClickEventArgs e)
		{
			try
			{
				// The wait cursor is restored in finally, and any exception from a command is
				// reported through HandleError instead of escaping the handler.
				this.Cursor = Cursors.WaitCursor;
				switch (e.Tool.Key)
				{
                    case "MOVEMENTRPT"://MovementHistory Report
                        // The movement report uses the active row's EntryCode, or the first row's
                        // when no row is active, and does nothing when the item grid is empty; its
                        // date filter is the first day of the current month, written as
                        // month/1/year.
                        if (ugItem.Rows.Count > 0)
                        {
                            string EntryCode = Convert.ToString(ugItem.Rows[0].Cells["EntryCode"].Value);
                            if (ugItem.ActiveRow != null)
                                EntryCode = Convert.ToString(ugItem.ActiveRow.Cells["EntryCode"].Value);
                            Global.FormApp.ShowReport("IMH", new Dictionary<string, string>() { { "Date;DateTransferred ", string.Join("/", DateTime.Now.Month, 1, DateTime.Now.Year) },
                                    { "Cashier Inactive;Inactive","0"},{ "ItemLookupCode;ItemLookupCode",EntryCode} });
                        }
                        break;
					case "ENABLE" :
						EnDisExtComment();
						break;
					case "PRINT" :
                        // Printing and emailing go ahead only when CheckChanges(true) succeeds;
                        // mode 0 prints and mode 1 emails.
                        if(CheckChanges(true))
                            OrderPrintManager.PrintOrder(BO, 0);
						break;
					case "EMAIL" :
                        if (CheckChanges(true))
                            OrderPrintManager.PrintOrder(BO, 1);
						break;
					case "STATUS" :
						if( Validate() )
						{
							// STATUS and SHIP read the target status from the tool's Tag, which
							// must hold a boxed int for the cast; a blank tag does nothing.
							if( e.Tool.SharedProps.Tag.ToString().Trim().Length > 0 )
							{
								ChangeStatus( (int)e.Tool.SharedProps.Tag, e.Tool.SharedProps.Caption );
							}
						}
						break;
					case "MATRIX" :
						if( Validate() )
							MatrixEdit();
						break;

					// Cost recalculation and the exchange-rate update each need the card to
					// validate and the user to confirm with OK.
					case "FCALCCOST" :
						if( Validate() )
							if( MessageBox.Show(e.Tool.SharedProps.Caption + AppResource.MSG_ASK_QUES,
												AppResource.STORE_OPR_MANAGER, 
												MessageBoxButtons.OKCancel,
												MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
								CBOE.CalcOrderCost();
						break;
					case "FCURRENCY" :
						if( Validate() )
							if( MessageBox.Show(e.Tool.SharedProps.Caption + AppResource.MSG_ASK_QUES,
												AppResource.STORE_OPR_MANAGER,
												MessageBoxButtons.OKCancel,
												MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
								CBOE.UpdateExchRate();
						break;
					case "FCOPYORDER" :
						if( Validate() )
							if( CopyOrder() )
								InitRecordControl();
						break;
					case "HISTDEL" : 
						if( Validate() )
						{
                            recLookup lookup = new recLookup();
							lookup.ID = CBOE.ID;
							lookup.Code = CBOE.Number;
                            // Outgoing transfer orders show transfer receipts, and every other
                            // type shows purchase receipts.
                            ShowHistoryDel(CBOE.DocType == PurchaseOrderType.TransOut ? ReceiptType.TransferReceipt : ReceiptType.PurchaseReceipt, lookup);
						}
						break;
					case "DELIVER" :
						// DELIVER sets DialogResult to Retry once CheckChanges(false) succeeds.
						if( CheckChanges(false) )
							DialogResult = DialogResult.Retry;
						break;
					case "Find" :
						// Find searches the items grid on the IT tab or the charges grid on the CH
						// tab, and clears _formSearch after each search; on other tabs it does
						// nothing.
						if( ultraTC.ActiveTab.Key == "IT" ) 
						{
							GridSearch(ugItem);
							_formSearch = null;
						}
						else if( ultraTC.ActiveTab.Key == "CH" )
						{
							GridSearch(ugCharge);
							_formSearch = null;
						}
						break;
                    case "CreateItem":
                        ShowItemCreationForm();
                        break;
                    case "SHIP" :
						if( Validate() )
						{
							if( e.Tool.SharedProps.Tag.ToString().Trim().Length > 0 )
							{
								ChangeStatus( (int)e.Tool.SharedProps.Tag, e.Tool.SharedProps.Caption );
							}
						}
						break;
					case TOOL_LAYOUT:
					case TOOL_SAVE:
                        {
                            // Layout and save tools pass the grid manager the store name in upper
                            // case, an address joined with commas, the store logo and the current
                            // filter text before handing the click over.
                            recAddress tmpAddress = GlobalRMS.DbRms.Session.Store.Address;
                            string storeAddress = String.Format("{0}, {1}, {2}, {3}, {4}", tmpAddress.Address1,
                                                                tmpAddress.City, tmpAddress.State, tmpAddress.Zip,
                                                                tmpAddress.Country);

                            // The filter string is null when there is no list view or no user
                            // filters.
                            _gvm.Data.FilterStr = _listView?.UserFilters?.ToStringExt(true);

                            _gvm.Data.StoreName = GlobalRMS.DbRms.Session.Store.Name.ToUpper();
                            _gvm.Data.StoreAddress = storeAddress;
                            _gvm.Data.StoreLogo = GetStoreLogo();

                            _gvm.useHeaderCaptionForExporting = true;

                            GridMenuManager.ToolbarClicked(_gvm, e);
                        }
						break;

                    default :
						base.ToolbarClicked(e);
						break;
				}
				// Check for select
				SelectActiveGrid();
			}
			catch (Exception x)
			{
                GlobalRMS.HandleError(this, x);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

        private void ShowItemCreationForm()
        {
            try
            {
                // The create-item form opens only when the application has set that delegate.
                if(Global.FormApp.OpenCreateItemForm!=null)
                    Global.FormApp.OpenCreateItemForm();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            } 
        }

		/// <summary>
		/// Copy order
		/// </summary>
		/// <returns></returns>
		private bool CopyOrder()
		{
			using (frmOrderCopy x = new frmOrderCopy(CBO, _lastStamp))
			{
				// Returns true only when the copy dialog closes with OK; the dialog is disposed by
				// the using block.
				return (x.ShowDialog() == DialogResult.OK);
			}
		}
		/// <summary>
		/// Change the status
		/// </summary>
		/// <param name="status"></param>
		/// <param name="statustext"></param>
		private void ChangeStatus( int status, string statustext )
		{
			// Status 2 puts the correction question in front of the prompt; any answer other than
			// OK leaves the order unchanged.
			string mshText = string.Format( AppResource.ORDERLIST_ORDER_MSG, statustext);

			if( status == 2 )
			{
				mshText = AppResource.ASK_CORRECT_ORDER_MSG + " " + mshText;
			}
			if( MessageBox.Show(mshText,
								AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OKCancel,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button1) != DialogResult.OK)
				return;

			// After saving with the status code, the record is reloaded in edit mode; if the
			// reload fails, DialogResult is set to Abort.
			if (SaveRecordBase(status))
			{
				if (!InitRecord(CardFormAction.Edit, RecordID))
					DialogResult = DialogResult.Abort;
			}

		}
        /// <summary>
        /// Show the history dialog for this order's receipts
        /// </summary>
        public void ShowHistoryDel(ReceiptType rtype, recLookup lookup)
        {
            // The receipt form is fetched once and cached in _formHistoryDel; if none is available
            // nothing is shown, and the dialog opens only if SetReceipt and Open both succeed.
            if (_formHistoryDel == null)
                _formHistoryDel = Global.FormApp.GetReceipt();

            if(_formHistoryDel==null) 
                return;

            if (_formHistoryDel.SetReceipt(CBO, rtype, lookup))
            {
                if (_formHistoryDel.Open())
                    _formHistoryDel.ShowDialog();
            }
        }
		/// <summary>
		/// Enable\Disable extended comments
		/// </summary>
		private void EnDisExtComment()
		{
			// The ENABLE toggle state sets the tool caption and turns auto preview on or off for
			// the first band of both grids.
			bool bln = ((StateButtonTool)_toolBar.Tools["ENABLE"]).Checked;
			if( ! bln )
				_toolBar.Tools["ENABLE"].SharedProps.Caption = AppResource.LBL_SHOW_COMMENTS;
			else
				_toolBar.Tools["ENABLE"].SharedProps.Caption = AppResource.LBL_HIDE_COMMENTS;
			// Lay out the grids
			ugItem.DisplayLayout.Bands[0].AutoPreviewEnabled = bln;
			ugCharge.DisplayLayout.Bands[0].AutoPreviewEnabled = bln;
		}

		private bool ExtCommentEnabled()
		{
			return ((StateButtonTool)_toolBar.Tools["ENABLE"]).Checked;
		}

		private void ultraTC_SelectedTabChanged( object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e )
		{
            // Only the IT tab continues past the switch; CH just focuses the charges grid, and
            // other tabs do nothing.
            switch( e.Tab.Key )
			{
			case "IT" :
                break;
			case "CH" :
                ugCharge.Select();
				return;
			default :
				return;
			}

            // With EnableRRFranPOToInvoice set, a purchase order at a valid store with no supplier
            // is sent back to the first tab with a warning; without that setting, the item info
            // panel and GMROI view are refreshed instead.
            if (Global.BRule.Configuration.EnableRRFranPOToInvoice)
            {
                // ControlTab Header change if Purchase Type PO
                if (CBOE.DocType == PurchaseOrderType.PurchaseOrder)
                {
                    if (blnValidStore)
                    {
                        if (txtSupplier .Value == null)
                        {
                            ultraTC.Tabs[0].Selected=true;
                            MessageBox.Show(AppResource.VAL_SELECT_SUPPLIER, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                     }

                }
            }
            else
            {
                UpdateItemInfoPanel();

                if (!GlobalRMS.blnFormStatusNew)
                {
                    if ((!spcGMROI.Panel2Collapsed))
                    {
                        if (GlobalRMS.DbRms.Session.GMROIViewable)
                        {
                            // A null GMROI selection is set to 0; otherwise the selection handler
                            // is called directly to refresh the GMROI view.
                            if (cmbGMROI.Value == null)
                                cmbGMROI.Value = 0;
                            else
                                cmbGMROI_SelectionChanged(null, null);

                        }
                    }
                }
            }

            // Both branches end by focusing the item grid, even after the order is sent back to
            // the first tab.
            ugItem.Select(); 

		}

		#endregion
    }
}
