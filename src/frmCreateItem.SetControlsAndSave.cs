/*
 * Copies the current item record (_borItem) into the item card's controls tab by tab, sets the
 * enabled and checked states of the sale and block-sale options, configures the quantity-discount
 * price grid, and saves the card. The Set methods mostly read _borItem and write controls, but
 * some also write state back: PrvQuantity, TempQuantityDiscountID and the _discountMode,
 * _prvDiscountMode and _serialNumberCount fields. SaveRecord validates through the business
 * object, builds the item with GetDetails, and in multi-store mode also recomputes kit cost and
 * checks tare weight. It then rounds the price and saves the item. In multi-store mode it then
 * copies supplier costs and purchase settings into the second object _boItem and saves that too.
 */
using System;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.BO;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using CommonEvents = MELDADEX.RMSPOP.Forms.CommonEvents;
using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

namespace MELDADEX.POP
{
	public partial class frmCreateItem : frmBaseCard
	{
		#region Additional SetControls
		/// <summary>
		/// Loads picture, tag-along, parent, message, bin, weight and tare fields; for linked
		/// records the Tag holds the ID and the Text holds the display name, and both are set
		/// together.
		/// </summary>
		private void SetSpecial()
		{
			txtPicture.Text = _borItem.PictureName;
			// An empty picture name clears the background instead of combining the picture folder
			// with an empty name, so a previously shown picture does not stay visible.
			if (!string.IsNullOrEmpty(_borItem.PictureName))
			{
				SetPictureFromPath(System.IO.Path.Combine(GetPicturePath(), _borItem.PictureName));
			}
			else
			{
				picItem.BackgroundImage = null;
			}

			txtTagAlongItem.Text = _borItem.TagAlongItemName;
			txtTagAlongItem.Tag = _borItem.TagAlongItem;
			txtTagQuantity.Value = _borItem.TagAlongQuantity;
			txtParentItem.Text = _borItem.ParentItemName;
			txtParentItem.Tag = _borItem.ParentItem;
			txtChildQty.Value = _borItem.ParentQuantity;
			txtItemMessage.Text = _borItem.Message;
			txtItemMessage.Tag = _borItem.MessageID;
			txtBinLocation.Text = _borItem.BinLocation;

			txtWeight.Value = _borItem.Weight;

			// The fixed-tare box is checked when either tare value is nonzero; for example,
			// TareWeight 0 and TareWeightPercent 2.5 give checked, with rbTarePercent on and
			// rbTareWeight off.
			if (_borItem.TareWeight == 0 && _borItem.TareWeightPercent == 0)
				chkFixedTareWt.Checked = false;
			else
				chkFixedTareWt.Checked = true;

			rbTareWeight.Checked = (_borItem.TareWeight == 0) ? false : true;
			rbTarePercent.Checked = (_borItem.TareWeightPercent == 0) ? false : true;
			// The mask allows up to eight integer digits and four decimal places; the percent
			// editor uses the same pattern with a percent sign.
			txtTareWeight.MaskInput = "nnnnnnnn.nnnn";
			txtTareWeight.Value = _borItem.TareWeight;
			txtTarePercent.MaskInput = "nnnnnnnn.nnnn%";
			txtTarePercent.Value = _borItem.TareWeightPercent;

			txtNotes.Value = _borItem.Notes;
		}

		private void SetOptions()
		{
			chkEnterPrice.Checked = _borItem.PriceMustBeEntered;
			chkFoodStamp.Checked = _borItem.FoodStampable;
			chkQtyAtPOS.Checked = _borItem.QuantityEntryNotAllowed;
			chkItemDiscountatPOS.Checked = _borItem.ItemNotDiscountable;
			chkWebsite.Checked = _borItem.WebItem;
			chkInactive.Checked = _borItem.Inactive;
			chkNOPO.Checked = _borItem.DoNotOrder;

			// Any BlockSalesType other than Inactive checks the block box, so Period and Schedule
			// both turn it on and the two option buttons below say which one.
			chkBlockSale.Checked = (_borItem.BlockSalesType == enumSaleType.Inactive) ? false : true;
			txtReason.Value = _borItem.BlockSalesReason;
			optBlockPeriod.Checked = (_borItem.BlockSalesType == enumSaleType.Period) ? true : false;
			optBlockSchedule.Checked = (_borItem.BlockSalesType == enumSaleType.Schedule) ? true : false;
			SetDate(dtpBlockBefore, _borItem.BlockSalesBeforeDate);
			SetDate(dtpBlockAfter, _borItem.BlockSalesAfterDate);
			cmbBlockSchedule.Value = _borItem.BlockSalesScheduleID;
		}

		/// <summary>
		/// Shows one to three serial-number columns according to _serialNumberCount; the grid is
		/// bound to the serial-number source only when it has no data source yet, and SerialNumber1
		/// is never hidden here.
		/// </summary>
		private void ManageSerialNumberCount()
		{
			if (grdSerialNumber.DataSource == null)
				grdSerialNumber.DataSource = BO.Current.SerialNumbers.DataSource;
			// For example, Two shows SerialNumber2 and hides SerialNumber3; any value outside the
			// three cases leaves both columns as they were.
			switch (_serialNumberCount)
			{
				case enumSerialNumberCount.One:
					grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber2"].Hidden = true;
					grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber3"].Hidden = true;
					break;
				case enumSerialNumberCount.Two:
					grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber2"].Hidden = false;
					grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber3"].Hidden = true;
					break;
				case enumSerialNumberCount.Three:
					grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber2"].Hidden = false;
					grdSerialNumber.DisplayLayout.Bands[0].Columns["SerialNumber3"].Hidden = false;
					break;
			}
		}
		#endregion

		#region Quantity Discount
		/// <summary>
		/// Binds the quantity-discount grid to the item's discount collection, then hides the
		/// internal columns and sets alignment, format and captions for the visible ones.
		/// </summary>
		private void FillPriceTable()
		{
			// An item with no discount rows gets four zero rows added to its own collection, so
			// the grid always opens with four editable tiers.
			if (_borItem.QuantityDiscounts.Count == 0)
			{
				for (int i = 1; i <= 4; i++)
				{
					QuantityDiscount qd = new QuantityDiscount();
					qd.Quantity = 0;
					qd.Price = 0;
					qd.PriceA = 0;
					qd.PriceB = 0;
					qd.PriceC = 0;
					_borItem.QuantityDiscounts.Add(qd);
				}
			}
			// Column lookups by key below need the columns that the bound source provides, so
			// every layout step comes after DataSource is set.
			grdPriceTable.DataBindings.Clear();
			grdPriceTable.DataSource = _borItem.QuantityDiscounts.DataSouce;
			grdPriceTable.InitializeRow += new InitializeRowEventHandler(GrdPriceTable_InitializeRow);
			grdPriceTable.Refresh();
			grdPriceTable.DisplayLayout.Bands[0].Columns["Key"].Hidden = true;
			grdPriceTable.DisplayLayout.Bands[0].Columns["RowIndex"].Hidden = true;
			grdPriceTable.DisplayLayout.Bands[0].Columns["Quantity"].CellAppearance.TextHAlign = HAlign.Right;
			grdPriceTable.DisplayLayout.Bands[0].Columns["Price"].CellAppearance.TextHAlign = HAlign.Right;
			grdPriceTable.DisplayLayout.Bands[0].Columns["PriceA"].CellAppearance.TextHAlign = HAlign.Right;
			grdPriceTable.DisplayLayout.Bands[0].Columns["PriceB"].CellAppearance.TextHAlign = HAlign.Right;
			grdPriceTable.DisplayLayout.Bands[0].Columns["PriceC"].CellAppearance.TextHAlign = HAlign.Right;
			// "d" shows Quantity as whole digits and "c" shows each price as currency in the
			// current culture.
			grdPriceTable.DisplayLayout.Bands[0].Columns["Quantity"].Format = "d";
			grdPriceTable.DisplayLayout.Bands[0].Columns["Price"].Format = "c";
			grdPriceTable.DisplayLayout.Bands[0].Columns["PriceA"].Format = "c";
			grdPriceTable.DisplayLayout.Bands[0].Columns["PriceB"].Format = "c";
			grdPriceTable.DisplayLayout.Bands[0].Columns["PriceC"].Format = "c";
			grdPriceTable.DisplayLayout.Bands[0].Columns["Quantity"].Header.Caption = AppResource.LBL_QUANTITY;
			grdPriceTable.DisplayLayout.Bands[0].Columns["Price"].Header.Caption = AppResource.COL_CAP_PRICE;
			grdPriceTable.DisplayLayout.Bands[0].Columns["PriceA"].Header.Caption = AppResource.COL_CAP_PRICEA;
			grdPriceTable.DisplayLayout.Bands[0].Columns["PriceB"].Header.Caption = AppResource.COL_CAP_PRICEB;
			grdPriceTable.DisplayLayout.Bands[0].Columns["PriceC"].Header.Caption = AppResource.COL_CAP_PRICEC;
		}

		/// <summary>
		/// Sets the five numeric cells of each row to the Double style as the grid initializes the
		/// row.
		/// </summary>
		private void GrdPriceTable_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			e.Row.Cells["Quantity"].Style = ColumnStyle.Double;
			e.Row.Cells["Price"].Style = ColumnStyle.Double;
			e.Row.Cells["PriceA"].Style = ColumnStyle.Double;
			e.Row.Cells["PriceB"].Style = ColumnStyle.Double;
			e.Row.Cells["PriceC"].Style = ColumnStyle.Double;
		}

		#endregion 

        #region Sales

        /// <summary>
        /// Resets the price, option buttons and date pickers to disabled, then enables only what
        /// the chosen type needs; cmbSchedule is changed only in the Inactive and Schedule cases.
        /// </summary>
        private void EnableSaleType(enumSaleType saleType)
		{
			// The first left button of each date editor is its check state, and it is cleared only
			// in the Inactive case.
			StateEditorButton beginDate = dtpSaleStartDate.ButtonsLeft[0] as StateEditorButton;
			StateEditorButton endDate = dtpSaleEndDate.ButtonsLeft[0] as StateEditorButton;
			txtSalePrice.Enabled = false;
			optPeriod.Enabled = false;
			optSchedule.Enabled = false;
			dtpSaleStartDate.Enabled = false;
			dtpSaleEndDate.Enabled = false;
			// For example, Schedule checks chkItemOnSale and optSchedule and enables the price and
			// schedule combo, while the date pickers stay disabled from the reset above.
			switch (saleType)
			{
				case enumSaleType.Inactive:
					chkItemOnSale.Checked = false;
					txtSalePrice.Enabled = false;
					optPeriod.Enabled = false;
					optPeriod.Checked = false;
					dtpSaleStartDate.Value = null;
					dtpSaleEndDate.Value = null;
					beginDate.Checked = false;
					endDate.Checked = false;
					optSchedule.Enabled = false;
					cmbSchedule.Enabled = false;
					break;
				case enumSaleType.Period:
					chkItemOnSale.Checked = true;
					optPeriod.Enabled = true;
					optPeriod.Checked = true;
					txtSalePrice.Enabled = true;
					optSchedule.Enabled = true;
					dtpSaleStartDate.Enabled = true;
					dtpSaleEndDate.Enabled = true;
					break;
				case enumSaleType.Schedule:
					chkItemOnSale.Checked = true;
					optSchedule.Checked = true;
					optSchedule.Enabled = true;
					cmbSchedule.Enabled = true;
					txtSalePrice.Enabled = true;
					optPeriod.Enabled = true;
					break;
			}
		}

		#endregion

		#region Block Sale

		/// <summary>
		/// Follows the same pattern as EnableSaleType for the block-sale controls; here Inactive
		/// clears the check buttons but leaves the date values in place.
		/// </summary>
		private void EnableBlockSaleType(enumSaleType blockSaleType)
		{
			StateEditorButton beginDate = dtpBlockBefore.ButtonsLeft[0] as StateEditorButton;
			StateEditorButton endDate = dtpBlockAfter.ButtonsLeft[0] as StateEditorButton;
			txtReason.Enabled = false;
			optBlockPeriod.Enabled = false;
			optBlockSchedule.Enabled = false;
			dtpBlockAfter.Enabled = false;
			dtpBlockBefore.Enabled = false;
			switch (blockSaleType)
			{
				case enumSaleType.Inactive:
					chkBlockSale.Checked = false;
					txtReason.Enabled = false;
					optBlockPeriod.Enabled = false;
					optBlockSchedule.Enabled = false;
					optBlockPeriod.Checked = false;
					beginDate.Checked = false;
					endDate.Checked = false;
					cmbBlockSchedule.Enabled = false;
					break;
				case enumSaleType.Period:
					chkBlockSale.Checked = true;
					optBlockPeriod.Checked = true;
					txtReason.Enabled = true;
					optBlockPeriod.Enabled = true;
					optBlockSchedule.Enabled = true;
					dtpBlockAfter.Enabled = true;
					dtpBlockBefore.Enabled = true;
					break;
				case enumSaleType.Schedule:
					chkBlockSale.Checked = true;
					optBlockSchedule.Checked = true;
					optBlockSchedule.Enabled = true;
					txtReason.Enabled = true;
					optBlockPeriod.Enabled = true;
					break;
			}
		}
		#endregion

		#region Voucher
		/// <summary>
		/// The reuse and global boxes are display-only because they are disabled; the Serial tab is
		/// enabled only when the voucher is not global.
		/// </summary>
		private void SetVoucher()
		{
			chkItem_cnntsold.Checked = _borItem.ItemCannotBeSold;
			chkItem_canntreturn.Checked = _borItem.ItemCannotBeRet;
			chkVoucher_canreuse.Enabled = false;
			chkVoucher_canreuse.Checked = _borItem.DeleteZeroBalanceEntry;
			chkGlobal.Enabled = false;
			chkGlobal.Checked = _borItem.IsGlobalvoucher;
			TabItem.Tabs["Serial"].Enabled = !chkGlobal.Checked;

			if (_borItem.IsAutogenerated == false)
			{
				rbCashierEntered.Checked = true;
				rbAutoGenerated.Checked = false;
			}
			else
			{
				rbAutoGenerated.Checked = true;
				rbCashierEntered.Checked = false;
			}
			txtNumberFormat.Text = _borItem.NumberFormat;
			txtVoucherTender.Text = _borItem.TenderDesc;
		}
		#endregion

		#region general tab
		/// <summary>
		/// Loads the general tab and the discount and serial-count state. SetCategory runs after
		/// txtDepartment.Tag is set because it reads that Tag.
		/// </summary>
		private void SetGeneral()
		{
			txtItemlookupcode.Text = _borItem.ItemLookupCode;
			txtDescription.Text = _borItem.Description;
			txtExtDescription.Text = _borItem.ExtendedDescription;
			txtSubDescription1.Text = _borItem.SubDescription1;
			txtSubDescription2.Text = _borItem.SubDescription2;
			txtSubDescription3.Text = _borItem.SubDescription3;
			txtDepartment.Tag = _borItem.DepartmentID;
			// A department or category ID of 0 shows the localized none text in angle brackets
			// instead of a name.
			if (_borItem.DepartmentID == 0)
				txtDepartment.Text = "<" + AppResource.TXT_ACTION_NONE + ">";
			else
				txtDepartment.Text = _borItem.Department;
			txtCategory.Tag = _borItem.CategoryID;
			if (_borItem.CategoryID == 0)
				txtCategory.Text = "<" + AppResource.TXT_ACTION_NONE + ">";
			else
				txtCategory.Text = _borItem.Category;

			// Gift items get a currency mask with at least three decimals and "c3" display;
			// SaveRecord rounds gift prices to at least three places to match.
			if (_borItem.ItemType == ItemType.Gift)
			{
				txtGPrice.MaskInput = FormHelper.GetCurrencyMaskWithMinimumDecPoints(3, true);
				txtGPrice.FormatString = "c3";
			}
			txtGPrice.Value = _borItem.Price;
			txtGCost.Value = _borItem.Cost;

			txtGProfitMargin.MaskInput = FormHelper.GetWindowSetting_PercentMask(true);
			txtGProfitMargin.Value = _borItem.ProfitMargin;
			cmbItemType.SelectedIndex = ComboHelper.GetCmbIndex((Infragistics.Win.UltraWinEditors.UltraComboEditor)cmbItemType, Convert.ToInt32(_borItem.ItemType));

			// A new item always starts taxable, whatever the record holds.
			if (Action == CardFormAction.New)
				chkTaxable.Checked = true;
			else
				chkTaxable.Checked = _borItem.Taxable;

			cmbBarcode.SelectedIndex = ComboHelper.GetCmbIndex((Infragistics.Win.UltraWinEditors.UltraComboEditor)cmbBarcode, Convert.ToInt32(_borItem.BarcodeFormat));
			// Current and previous discount mode start equal when the card loads.
			_discountMode = _borItem.DiscountMode;
			_prvDiscountMode = _borItem.DiscountMode;

			_serialNumberCount = _borItem.SerialNumberCount;
			optSerialCount.Value = _serialNumberCount;
			SetCategory();
			// TempQuantityDiscountID is cleared and set back to QuantityDiscountID only in
			// Quantity mode; Mix and Buy use that ID to select a combo entry instead.
			_borItem.TempQuantityDiscountID = 0;
			switch (_discountMode)
			{
				case enumDiscountMode.None:
					optNoDiscount.Checked = true;
					break;
				case enumDiscountMode.Quantity:
					optQtyDiscount.Checked = true;
					// The odd-items box is enabled and checked only when the flag is true; when it
					// is false, the box keeps its earlier state.
					if (_borItem.QuantityDiscounts.DiscountOddItems)
					{
						chkOddItems.Enabled = true;
						chkOddItems.Checked = _borItem.QuantityDiscounts.DiscountOddItems;
					}
					_borItem.TempQuantityDiscountID = _borItem.QuantityDiscountID;
					break;
				case enumDiscountMode.Mix:
					optMixDiscount.Checked = true;
					cmbMixDiscount.SelectedIndex = ComboHelper.GetCmbIndex(cmbMixDiscount, _borItem.QuantityDiscountID);
					break;
				case enumDiscountMode.Buy:
					optBuyXDiscount.Checked = true;
					cmbBuyDiscount.SelectedIndex = ComboHelper.GetCmbIndex(cmbBuyDiscount, _borItem.QuantityDiscountID);
					break;
			}
		}

		/// <summary>
		/// Outside the System store type, the category lookup and delete buttons are enabled only
		/// for a positive department ID; for example, Tag 0 disables both. In System type the
		/// buttons are left untouched.
		/// </summary>
		private void SetCategory()
		{
			if (ApplicationSession.Configuration.StoreType != StoreDatabaseType.System)
			{
				txtCategory.ButtonsRight["lookup"].Enabled = Convert.ToInt32(txtDepartment.Tag) > 0 ? true : false;
				txtCategory.ButtonsRight["delete"].Enabled = Convert.ToInt32(txtDepartment.Tag) > 0 ? true : false;
			}
		}
		#endregion

		#region Inventory tab
		/// <summary>
		/// Available is shown as on-hand minus committed; for example, 10 on hand and 3 committed
		/// show 7. PrvQuantity keeps the loaded quantity as the value before any edit.
		/// </summary>
		private void SetInventory()
		{
			txtOnHand.NumericType = NumericType.Double;
			txtOnHand.Value = _borItem.Quantity;
			_borItem.PrvQuantity = _borItem.Quantity;
			txtCommited.Value = _borItem.QuantityCommitted;
			txtAvailable.Value = _borItem.Quantity - _borItem.QuantityCommitted;
			txtOnOrder.Value = _borItem.OnOrder;
			txtTransferOut.Value = _borItem.TransferOut;
			txtOffline.Value = _borItem.Offline;
			txtUOM.Text = _borItem.UnitOfMeasure;
			// Each date goes to two text boxes; a null date shows an empty string, otherwise the
			// short date.
			txtDateCreated.Text = txtDateCreated2.Text = _borItem.DateCreated == null ? "" : Convert.ToDateTime(_borItem.DateCreated).ToShortDateString();
			txtLastReceived.Text = txtLastReceived2.Text = _borItem.LastReceived == null ? "" : Convert.ToDateTime(_borItem.LastReceived).ToShortDateString();
			txtLastSold.Text = txtLastSold2.Text = _borItem.LastSold == null ? "" : Convert.ToDateTime(_borItem.LastSold).ToShortDateString();
			txtLastOrdered.Text = txtLastOrdered2.Text = _borItem.LastOrdered == null ? "" : Convert.ToDateTime(_borItem.LastOrdered).ToShortDateString();
			txtLastCost.Value = _borItem.LastCost;
			txtReplacementcost.Value = txtReplacementCost2.Value = _borItem.ReplacementCost;
			txtRestockLevel.Value = _borItem.RestockLevel;
			txtReorderPoint.Value = _borItem.ReorderPoint;
		}
		#endregion



		/// <summary>
		/// Returns 0 when the store does not prompt for reason codes. Otherwise it loops on the
		/// lookup: a selection returns its ID, and a cancel either returns 0 or shows a message and
		/// repeats.
		/// </summary>
		private int Check_ReasonCode()
		{
			int reasonCodeId = 0;

			// if the Store option is set ...
			// else, we are done
			if (((SessionRMS)Global.Session).Store.ReasonCode_PromptForReasonCodeOnManualInventoryAdjustment)
			{
				MELDADEX.RMSPOP.Common.recLookup reasonCodeLookup = new recLookup();
				System.DateTime effectiveDate = DateTime.Now;

				// selection loop
				bool searchAgain = false;
				// Despite its name, searchAgain set to true ends the loop; it stays false only
				// while a required code is still missing.
				while (!searchAgain)
				{
					// Call reason code lookup
					if (GlobalRMS.Lookup.ReasonCodeLookup(reasonCodeLookup, effectiveDate, ReasonCodeType.ExtendedIventory))
					{
						reasonCodeId = reasonCodeLookup.ID;
						searchAgain = true;
					}
					// if store option enforced, cannot cancel; else, done
					else if (((SessionRMS)Global.Session).Store.ReasonCode_ReasonCodeRequiredOnAccountAdjustments)
					{
						MessageBox.Show(AppResource.VAL_ENTER_REASON_CODE, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
						searchAgain = false;
					}
					else searchAgain = true;

				}   // selection loop
			}
			return reasonCodeId;
		}





		/// <summary>
		/// Save the data of the item.
		/// </summary>
		#region Save Record 
		protected override bool SaveRecord(int action)
		{
			// result stays false on every path except a completed save.
			bool result = false;
			ActiveControl = null; // make sure the last field is checked for validation
			try
			{
				// A set pendingChanges flag makes this call clear it and return false without
				// saving; the next call goes on.
				if (pendingChanges)
				{
					pendingChanges = false;
					return false;
				}

				// allow the bo to check for document validation rules
				borRmsItem boreRmsItem = BO.Current;
				// Profit margin is checked on the current business object before GetDetails
				// replaces the reference; a failure resets isSaving.
				if (!boreRmsItem.ValidateProfitMargin(invalidCurrencyMessage))
				{
					isSaving = false;
					return false;
				}

				// GetDetails returns the item built from the form, and the handler is attached so
				// validation messages from it reach borItem_ValidationResult.
				boreRmsItem = GetDetails();
				boreRmsItem.ValidationResult = new CommonEvents.ValidatonResultHandler(borItem_ValidationResult);
				if (ApplicationSession.Configuration.StoreType == StoreDatabaseType.MultiStore)
				{
					SetPictureFromPath(System.IO.Path.Combine(GetPicturePath(), _borItem.PictureName));

					if (!Validation_Profit_Margin_Return())
					{
						Validate_ProfitMargin_Message();
						txtGProfitMargin.Focus();
						return false;
					}

					// Calculating cost from recipe
					decimal _tcost;
					_tcost = 0;
					// Kit cost is the sum of Cost times Quantity over the kit rows; for example,
					// rows 2.50×2 and 1.00×3 give 8.00, written to both cost boxes and the item.
					if (((SessionRMS)Global.Session).Store.Item_CalculateCostOfKits && _borItem.ItemType == ItemType.Kit)
					{
						foreach (UltraGridRow row in grdKit.Rows)
							_tcost += (Convert.ToDecimal(row.Cells["Cost"].Value) * Convert.ToDecimal(row.Cells["Quantity"].Value));
						txtPCost.Value = txtGCost.Value = _tcost;
						boreRmsItem.Cost = _tcost;
					}


					// A scale item with fixed tare must pass the blank-tare check; a failure
					// selects tab index 14 and stops the save.
					if (chkFixedTareWt.Checked && _borItem.ItemType == ItemType.Scale)
					{
						if (!boreRmsItem.ValidateTareWeightBlank())
						{
							TabItem.Tabs[14].Selected = true;
							return false;
						}
					}
				}
				if (boreRmsItem.Validate())
				{
					if (CashierID == 0) // During auto login the item can't be saved while CashierID = 0.
					{
						CashierID = Global.BRule.AccessManager._Cashier.ID;
					}
					boreRmsItem.CashierID = CashierID;
					// The reason code is requested only when the item flags a quantity update, and
					// it is 0 when no prompt is configured.
					if (boreRmsItem.CheckReasonCodeQuantityUpdate)
						boreRmsItem._ReasonCodeID = Check_ReasonCode();

					// The price is rounded to the configured decimals, with at least three for
					// gifts. Math.Round rounds halves to even, so with a setting of 2, a gift at
					// 12.3456 becomes 12.346 and other items at 12.345 become 12.34.
					int _testMod = FormHelper.NumberOfDigitsAfterDecimal(false);
					if (boreRmsItem.ItemType == ItemType.Gift)
						_testMod = Math.Max(_testMod, 3);
					boreRmsItem.Price = Math.Round(boreRmsItem.Price, _testMod);

					BO.Save(boreRmsItem, false);
					// After the item saves, the second object gets supplier costs (when suppliers
					// exist), Do Not Order, child reorder and unit of measure. Its ID is taken
					// from the saved item before it is saved.
					if (ApplicationSession.Configuration.StoreType == StoreDatabaseType.MultiStore)
					{
						if (_boItem.SuppArray.Count != 0)
						{
                            CollectUpdatedPrice();
                        }

                        MELDADEX.POP.BO.boItem.borItem _bItem = _boItem.Current;
						_bItem.DoNotOrder = chkDoNotOrder.Checked;
						_bItem.Purchase.ChildReorder = Convert.ToInt32(cmbChildReorder.Value);
						_bItem.ID = boreRmsItem.ID;
						_bItem.UnitOfMeasure = txtUOM.Text;

						_boItem.Save();
					}
					// _RecordID takes the saved item's ID only after a successful save.
					_RecordID = boreRmsItem.ID;
					result = true;
				}
			}
			catch (CancellException) { }
			catch (ValidationException ve)
			{
				// A validation exception's message goes to HandleError and the method returns
				// false; a CancellException above also returns false, with no message.
				GlobalRMS.HandleError(ve.Message);
			}
			return result;

		}
		#endregion

		/// <summary>
		/// Has to bring the item lookup up in item movement
		/// </summary>
		/// <param name="lookup"></param>
		public void ShowItemMovement(MELDADEX.RMSPOP.Common.recLookup lookup)
		{
			// The movement form is created once and reused; if the factory returns null, nothing
			// is shown.
			if (_formItemMovement == null)
				_formItemMovement = Global.FormApp.GetItemMovement();
			if (_formItemMovement == null)
				return;

			// Because && short-circuits, Open is not called when SetItem fails, and the dialog is
			// shown only when both succeed.
			if (_formItemMovement.SetItem(lookup) && _formItemMovement.Open())
				_formItemMovement.ShowDialog();

		}

		/// <summary>
		/// For each supplier-grid row, reads cell 4 as a supplier ID and cell 12 as a cost, and
		/// writes that cost to every SuppArray entry with a matching PoSupplierId. Later rows with
		/// the same ID overwrite earlier ones, and entries with no matching row keep their cost.
		/// </summary>
		public void CollectUpdatedPrice()
		{
			UltraGridBand band = ugSupl.DisplayLayout.Bands[0];
			int chidIndex = 0;
			decimal poitemcost;
			poitemcost = 0;
			if (ugSupl.Rows.Count > 0)
			{
				foreach (UltraGridRow row in band.Layout.Rows)
				{
					chidIndex = Convert.ToInt32(row.Cells[4].Value);
					poitemcost = Convert.ToDecimal(row.Cells[12].Value);
					foreach (MELDADEX.POP.Common.clsSuppUp _tsup in _boItem.SuppArray)
					{
						if (_tsup.PoSupplierId == chidIndex)
						{
							_tsup.PoItemCost = poitemcost;
						}
					}
				}
			}
		}
	}

}
