/*
 * Copies the item card's controls into the shared business object _borItem and opens the child
 * dialogs (tare, alias, serial numbers, kit build/breakout, department and category lookups). Each
 * dialog's callback merges its result back into _borItem and refreshes the matching grid or field.
 * ReadProperties is the central step, and GetDetails and the alias and tare flows depend on
 * _borItem being current. The tare and alias forms are created once and reused. The serial and kit
 * forms are rebuilt on every open. CheckIfPOUpdateRequired compares the supplier grid against
 * SUPPLIERLIST, and the validation handler sends the user to the tab that holds the failing field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

using MELDADEX.SR.Rules;
using MELDADEX.ServiceClient.Contract;

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.POP.BO;
using MELDADEX.SR.BO;

using DataRowView = System.Data.DataRowView;

namespace MELDADEX.POP
{
	public partial class frmCreateItem : frmBaseCard
	{

		/// <summary>
		/// Runs one query per supplier-grid row, taking the supplier from cell 4 and the current
		/// item ID. It returns true at the first row whose stored Cost differs from the grid cost
		/// in cell 12. For example, stored 5.00 against 5.50 in the grid gives true. Rows with no
		/// SUPPLIERLIST record are skipped, and an empty grid gives false.
		/// </summary>
		public bool CheckIfPOUpdateRequired()
		{
			System.Data.SqlClient.SqlDataReader dr;
			string qry = "SELECT Cost FROM SUPPLIERLIST where SupplierId=@SID and ItemId=@IID";
			var band = ugSupl.DisplayLayout.Bands[0];
			if (ugSupl.Rows.Count > 0)
			{
				foreach (var row in band.Layout.Rows)
				{
					dr = SqlHelper.ExecuteReader(Global.BRule.DbRms.Session.ConnectionString, CommandType.Text, qry,
						new System.Data.SqlClient.SqlParameter("@SID", Convert.ToString((row.Cells[4].Value))),
						new System.Data.SqlClient.SqlParameter("@IID", BO.Current.ID));
					if (dr.HasRows)
					{
						dr.Read();
						if (Convert.ToDecimal((dr["Cost"])) != Convert.ToDecimal(row.Cells[12].Value))
						{
							dr.Close();
							return true;
						}
					}
					dr.Close();
				}
			}
			return false;
		}

		/// <summary>
		/// Maps CustomStatus to a tab and field: 0 goes to General and the lookup code, 1 to
		/// Inventory, 2 to Special and the tag-along quantity, 3 to Special and the child quantity.
		/// Any other status only shows the message.
		/// </summary>
		private void borItem_ValidationResult(RREventArgs e)
		{
			GlobalRMS.HandleValidation(e.CustomMessage);

			switch (e.CustomStatus)
			{
				case 0:
					TabItem.Tabs["General"].Selected = true;
					txtItemlookupcode.Focus();
					break;
				case 1:
					TabItem.Tabs["Inventory"].Selected = true;
					break;
				case 2:
					TabItem.Tabs["Special"].Selected = true;
					txtTagQuantity.Focus();
					break;
				case 3:
					TabItem.Tabs["Special"].Selected = true;
					txtChildQty.Focus();
					break;
			}
		}

		/// <summary>
		/// Returns the same _borItem instance after refreshing it from the controls, so callers and
		/// this form share one object.
		/// </summary>
		private borRmsItem GetDetails()
		{
			ReadProperties();
			return _borItem;
		}

		private void ReadProperties()
		{
			// IsEditing is raised for the whole copy and cleared at the end.
			_borItem.IsEditing = true;
			_borItem.ItemLookupCode = Convert.ToString(txtItemlookupcode.Text.Trim());
			_borItem.Description = Convert.ToString(txtDescription.Text.Trim());
			//TFS 17190: Item: SubDescriptions
			_borItem.SubDescription1 = Convert.ToString(((object)txtSubDescription1.Text));
			_borItem.SubDescription2 = Convert.ToString(((object)txtSubDescription2.Text));
			_borItem.SubDescription3 = Convert.ToString(((object)txtSubDescription3.Text));
			_borItem.ExtendedDescription = Convert.ToString(txtExtDescription.Text.Trim());
			_borItem.ItemType = ((ItemType)ComboHelper.SelectDataValue(cmbItemType));
			// Department and category IDs come from the Tag values that the lookup handlers below
			// set; 0 means none.
			_borItem.DepartmentID = Convert.ToInt32(txtDepartment.Tag);
			_borItem.CategoryID = Convert.ToInt32(txtCategory.Tag);
			_borItem.TaxID = ComboHelper.SelectDataValue(cmbItemTax);
			_borItem.Taxable = chkTaxable.Checked;
			_borItem.Price = Convert.ToDecimal(((object)txtGPrice.Value));
			// When a gasoline edit price has been recorded, it replaces the value just read from
			// the price editor.
			if (_borItem.ItemType == ItemType.Gasoline && _lastGasolineEditPrice.HasValue) _borItem.Price = _lastGasolineEditPrice.Value;
			_borItem.Cost = Convert.ToDecimal(((object)txtGCost.Value));
			// Profit margin is assigned only when the editor holds a value; a DBNull editor leaves
			// the previous margin in place.
			if (!(txtGProfitMargin.Value == System.DBNull.Value))
				_borItem.ProfitMargin = Convert.ToDecimal(txtGProfitMargin.Value);
			_borItem.BarcodeFormat = (MELDADEXBarcodeFormatType)Convert.ToInt16((ComboHelper.SelectDataValue(cmbBarcode)));
			// DateCreated is filled only for a blank field, using today's date with the time
			// dropped by the short-date round trip. A shown date leaves the stored value
			// untouched.
			if (txtDateCreated.Text.Trim() == "")
				_borItem.DateCreated = Convert.ToDateTime(DateTime.Now.ToShortDateString());
			_borItem.Quantity = Convert.ToDouble((txtOnHand.Value));
			_borItem.QuantityCommitted = Convert.ToDouble((txtCommited.Value));
			_borItem.UnitOfMeasure = Convert.ToString((txtUOM.Text));
			_borItem.ReplacementCost = Convert.ToDecimal((txtReplacementcost.Value));
			_borItem.RestockLevel = Convert.ToDouble((txtRestockLevel.Value));
			_borItem.ReorderPoint = Convert.ToDouble((txtReorderPoint.Value));
			// Price Tiers

			_borItem.PriceA = Convert.ToDecimal((txtPriceA.Value));

			_borItem.PriceB = Convert.ToDecimal((txtPriceB.Value));

			_borItem.PriceC = Convert.ToDecimal((txtPriceC.Value));

			_borItem.MSRP = Convert.ToDecimal((txtMSRP.Value));
			// Price bounds are written only when the store setting is on; otherwise the item keeps
			// its earlier bounds.
			if (AppSettings.Store.MarkupCheckOurSalesProcess)
			{
				_borItem.PriceLowerBound = Convert.ToDecimal((txtLowerBound.Value));

				_borItem.PriceUpperBound = Convert.ToDecimal((txtUpperBound.Value));
			}

			_borItem.BuydownPrice = Convert.ToDecimal((txtBuydownprice.Value));

			_borItem.BuydownQuantity = Convert.ToDouble((txtBuydownqty.Value));
			// End Price Tiers
			_borItem.SaleType = (chkItemOnSale.Checked == true) ? ((optPeriod.Checked == true) ? enumSaleType.PERIOD : enumSaleType.SCHEDULED) : enumSaleType.NOSALE;

			_borItem.SalePrice = Convert.ToDecimal(txtSalePrice.Value);

			// Both branches pass each date picker's value and its check button to Condition. The
			// period branch gives null as the fallback, and the other branch gives the item's
			// current date.
			if (optPeriod.Checked)
			{
				_borItem.SaleStartDate = ((DateTime?)dtpSaleStartDate.Value).Condition(((StateEditorButton)dtpSaleStartDate.ButtonsLeft[0]).Checked, null);
				_borItem.SaleEndDate = ((DateTime?)dtpSaleEndDate.Value).Condition(((StateEditorButton)dtpSaleEndDate.ButtonsLeft[0]).Checked, null);
			}
			else
			{
				_borItem.SaleStartDate = ((DateTime?)dtpSaleStartDate.Value).Condition(((StateEditorButton)dtpSaleStartDate.ButtonsLeft[0]).Checked, _borItem.SaleStartDate);
				_borItem.SaleEndDate = ((DateTime?)dtpSaleEndDate.Value).Condition(((StateEditorButton)dtpSaleEndDate.ButtonsLeft[0]).Checked, _borItem.SaleEndDate);
			}


			// The schedule ID is read whatever sale type was chosen.
			_borItem.SaleScheduleID = ComboHelper.SelectDataValue(cmbSchedule);
			//TFS 20050
			_borItem.DiscountMode = _discountMode;
			_borItem.CommissionMode = _commissionMode;
			// All commission figures are copied regardless of CommissionMode.
			_borItem.CommissionAmount = Convert.ToDecimal(txtFixedAmt.Value);
			_borItem.CommissionPercentSale = Convert.ToDouble(txtPercentSale.Value);
			_borItem.CommissionPercentProfit = Convert.ToDouble(txtPercentProfit.Value);
			_borItem.CommissionMaximum = Convert.ToDecimal(txtMaxCommission.Value);
			// Special Order
			_borItem.TagAlongItem = Convert.ToInt32(((object)txtTagAlongItem.Tag));
			_borItem.TagAlongItemName = Convert.ToString(((object)txtTagAlongItem.Text));
			_borItem.TagAlongQuantity = Convert.ToDouble(((object)txtTagQuantity.Value));
			_borItem.ParentItem = Convert.ToInt32(((object)txtParentItem.Tag));
			_borItem.ParentItemName = Convert.ToString(((object)txtParentItem.Text));
			_borItem.ParentQuantity = Convert.ToDouble(((object)txtChildQty.Value));
			// Going through double lets a Tag that holds either a number or a numeric string
			// become an int, e.g. "3" becomes 3.0 and then 3.
			_borItem.MessageID = Convert.ToInt32((Convert.ToDouble((txtItemMessage.Tag))));
			_borItem.Message = Convert.ToString(((object)txtItemMessage.Text));
			_borItem.BinLocation = Convert.ToString((txtBinLocation.Text));
			// End Special Orders
			_borItem.Weight = Convert.ToDouble((txtWeight.Value));
			// With fixed tare on, only the selected radio's value is kept and the other is zeroed.
			// For example, weight selected with 2.5 gives TareWeight 2.5 and TareWeightPercent 0.
			if (chkFixedTareWt.Checked)
			{
				_borItem.TareWeight = (rbTareWeight.Checked) ? Convert.ToDouble((txtTareWeight.Value)) : 0;
				_borItem.TareWeightPercent = (rbTarePercent.Checked) ? Convert.ToDouble((txtTarePercent.Value)) : 0;
			}
			else
			{
				_borItem.TareWeight = 0;
				_borItem.TareWeightPercent = 0;
			}
			_borItem.Notes = Convert.ToString((txtNotes.Text));

			//new settings
			_borItem.PriceMustBeEntered = chkEnterPrice.Checked;
			_borItem.FoodStampable = chkFoodStamp.Checked;
			_borItem.QuantityEntryNotAllowed = chkQtyAtPOS.Checked;
			_borItem.ItemNotDiscountable = chkItemDiscountatPOS.Checked;

			_borItem.WebItem = chkWebsite.Checked;
			_borItem.Inactive = chkInactive.Checked;
			_borItem.DoNotOrder = chkNOPO.Checked;
			// The picture name changes only after a picture was set successfully; otherwise the
			// existing name is kept.
			_borItem.PictureName = (_setPictureSuccessfully) ? (txtPicture.Text).Trim() : _borItem.PictureName;

			_borItem.SerialNumberCount = _serialNumberCount;
			//Block Sale
			_borItem.BlockSalesType = (chkBlockSale.Checked == true) ? ((optBlockPeriod.Checked == true) ? enumSaleType.PERIOD : enumSaleType.SCHEDULED) : enumSaleType.NOSALE;
			_borItem.BlockSalesReason = txtReason.Text;
			_borItem.BlockSalesBeforeDate = ((DateTime?)dtpBlockBefore.Value).Condition(((StateEditorButton)dtpBlockBefore.ButtonsLeft[0]).Checked, null);
			_borItem.BlockSalesAfterDate = ((DateTime?)dtpBlockAfter.Value).Condition(((StateEditorButton)dtpBlockAfter.ButtonsLeft[0]).Checked, null);
			_borItem.BlockSalesScheduleID = ComboHelper.SelectDataValue(cmbBlockSchedule);
			//Issue number:3909 
			switch (_discountMode)
			{
				// NONE clears the discount ID, mix-and-match and buy-discount take it from their
				// combos, and any other mode leaves it unchanged.
				case enumDiscountMode.NONE:
					_borItem.QuantityDiscountID = 0;
					break;
				case enumDiscountMode.PRICE_TABLE:
					// Entering price-table mode from another mode resets the ID to 0, while
					// staying in price-table mode keeps the existing ID.
					if (_prvDiscountMode != enumDiscountMode.PRICE_TABLE)
						_borItem.QuantityDiscountID = 0;
					break;
				case enumDiscountMode.MIX_AND_MATCH:
					_borItem.QuantityDiscountID = ComboHelper.SelectDataValue(cmbMixDiscount);
					break;

				case enumDiscountMode.BUY_DISCOUNT:
					_borItem.QuantityDiscountID = ComboHelper.SelectDataValue(cmbBuyDiscount);
					break;
			}
			// Outside price-table mode the flag is always false, without checking the table.
			_borItem.IsValidPriceTable = _discountMode == enumDiscountMode.PRICE_TABLE ? IsPriceTableValid() : false;
			_borItem.QuantityDiscounts.DiscountOddItems = chkOddItems.Checked;

			_borItem.ItemCannotBeSold = chkItem_cnntsold.Checked;

			_borItem.ItemCannotBeRet = chkItem_canntreturn.Checked;

			_borItem.DeleteZeroBalanceEntry = chkVoucher_canreuse.Checked;
			_borItem.IsGlobalvoucher = this.chkGlobal.Checked;
			_borItem.IsAutogenerated = !this.rbCashierEntered.Checked;
			_borItem.NumberFormat = (this.txtNumberFormat.Text);
			// Open-tare settings are written only for preset-tare items and stay untouched for other
			// types.
			if (_borItem.ItemType == ItemType.PresetTare)
			{
				_borItem.PresetTare.ItemTares.AllowOpenTare = Convert.ToInt16(chkAllowOpenTare.Checked);
				_borItem.PresetTare.ItemTares.Rounding = Convert.ToInt16(((object)numOpenTareRouding.Value));
			}
			_borItem.IsEditing = false;
		}

		/// <summary>
		/// True when at least one quantity-discount row has a positive quantity or any positive
		/// price; an empty collection gives false.
		/// </summary>
		private bool IsPriceTableValid()
		{
			var priceTableItems = _borItem.QuantityDiscounts.Where(q => q.Quantity > 0 || q.Price > 0 || q.PriceA > 0 || q.PriceB > 0 || q.PriceC > 0);
			if (priceTableItems.Count() > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// For item 0, builds an empty table with the two named columns so the caption lookups
		/// below find them. For other items, those lookups rely on the table from GetMemberOf
		/// having the same column names.
		/// </summary>
		private void FillMemberOf(int itemID)
		{
			DataTable memberOf = new DataTable();
			if (itemID == 0)
			{
				DataColumn col1 = new DataColumn("Type");
				col1.Caption = AppResource.COL_CAPTION_TYPE;
				memberOf.Columns.Add(col1);
				DataColumn col2 = new DataColumn("Item Lookup Code");
				col2.Caption = AppResource.ITEM_COLCAP_ITEMLC;
				memberOf.Columns.Add(col2);
			}
			else
			{
				memberOf = BO.GetMemberOf(itemID).Tables[0];
			}
			grdMemberof.DataSource = memberOf;
			grdMemberof.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			grdMemberof.DisplayLayout.Bands[0].Columns["Type"].Header.Caption = AppResource.COL_CAPTION_TYPE;
			grdMemberof.DisplayLayout.Bands[0].Columns["Item Lookup Code"].Header.Caption = AppResource.ITEM_COLCAP_ITEMLC;

		}

		/// <summary>
		/// The tare form and its handler are set up only on first use, so repeated calls do not add
		/// the handler again. The record opens in lookup mode when _lookupMode is set, and in
		/// creating mode otherwise.
		/// </summary>
		private void AddTare()
		{
			if (tare == null)
			{
				tare = new frmTareCard();
				tare.AddTare += new frmTareCard.AddTareHandler(tare_AddTare);
			}

			tare.OpenFromItem = true;
			tare.OpenRecord(((_lookupMode == true) ? CardFormAction.LookupMode : CardFormAction.Creating), 0);
			tare.ShowDialog();
		}

		/// <summary>
		/// Ignores the tare it receives and reloads the preset tares from BO.Current, then rebinds
		/// the grid.
		/// </summary>
		private void tare_AddTare(MELDADEX.RMSPOP.Forms.borTare borTare)
		{
			BO.Current.PresetTare.Init();
			grdWAM.DataSource = BO.Current.PresetTare.DataSource;
		}

		/// <summary>
		/// The alias form is kept between calls and its AddAlias handler is attached once.
		/// </summary>
		private void InitAndShowAliasForm()
		{
			if (alias == null)
			{
				alias = new frmAlias();
				alias.AddAlias += new frmAlias.AddAliasHandler(alias_AddAlias);
			}
			alias.ShowDialog();
		}

		/// <summary>
		/// invalidAlias is reset first so the dialog sees only this attempt's result. Checks run in
		/// order: database duplicate, grid duplicate, then alias equal to the lookup code, and each
		/// of these sets invalidAlias. Only an alias that passes every check and is not already in
		/// _borItem.Aliases is added and shown.
		/// </summary>
		private void alias_AddAlias(borAlias borAlias)
		{
			alias.invalidAlias = false;
			var cn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
			if (GlobalRMS.DbRms.DO.CommandItem.IsDuplicateAlias(cn, borAlias.Alias, borAlias.ID))
			{
				cn.Close();
				GlobalRMS.HandleValidation(AppResource.VAL_DUPLICATEALIAS);
				alias.invalidAlias = true;
				return;
			}

			borAlias existedAlias = _borItem.Aliases.Search(borAlias.Alias);



			if (grdAlias.Rows.Count > 0)
			{
				foreach (UltraGridRow row in grdAlias.Rows)
				{
					borAlias ExistAlias = row.ListObject as borAlias;
					if (ExistAlias.Alias == borAlias.Alias)
					{
						MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(AppResource.VAL_DUPLICATEALIAS);
						alias.invalidAlias = true;
						return;
					}
				}
			}

			if (borAlias.Alias == txtItemlookupcode.Text.Trim())
			{
				MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(AppResource.VAL_ALIAS_DIFFERENT_THAN_LOOKUPCODE);
				alias.invalidAlias = true;
				return;
			}

			else if (existedAlias != null)
			{
				MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(AppResource.MSG_ALISE_VALIDATION);
			}
			else
			{
				_borItem.Aliases.Add(borAlias);

				FillAliases();
			}

		}

		/// <summary>
		/// A new dialog and handler are created on each open. After it closes, DELETE is enabled
		/// only for an active row with status "Available". That update runs only with central-mode
		/// delete permission or on a client database.
		/// </summary>
		private void InitAndShowSerialForm()
		{
			serial = new frmSerialNumber(_serialNumberCount);
			serial.Ok_Clicked += new frmSerialNumber.OkClicked(serial_Ok_Clicked);
			serial.ShowDialog();
			//TFS-13133-ISSUE-5:    If no permission to Delete Serial Number from Central Mode > cannot delete serial numbers even available from database mode 
			if (haveCentralModeDeleteSerialPermission || (AppSettings.Database.DatabaseType == DatabaseType.Client))
				this._toolBar.Tools["DELETE"].SharedProps.Enabled = (grdSerialNumber.ActiveRow != null && grdSerialNumber.ActiveRow.Cells["Status"].Text == "Available");
		}

		/// <summary>
		/// Each incoming serial is compared with every non-empty existing serial. Matches are
		/// counted, and the rest are added, raising quantity by one each when sync is on. Because
		/// accepted serials are added before the next is checked, a repeat inside the same batch
		/// also counts as a duplicate. For example, three incoming with one already present adds
		/// two and reports 1.
		/// </summary>
		private void serial_Ok_Clicked(SerialNumbers serialNumbers)
		{
			int dupSerials = 0;
			bool gotDuplicate = false;
			if (serialNumbers.Count > 0)
			{
				// One over-length serial rejects the whole batch before anything is added.
				if (ValidateSerialNumbers(serialNumbers) == false)
				{
					MessageBox.Show(string.Format(AppResource.VAL_MAX_LENGTH_SERIAL_NO, 50), AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				foreach (ItemSerial itemSerial in serialNumbers)
				{
					gotDuplicate = false;
					foreach (ItemSerial existSerial in _borItem.SerialNumbers)
					{
						if (!string.IsNullOrEmpty(existSerial.SerialNumber))
						{
							if (existSerial.SerialNumber == itemSerial.SerialNumber)
							{
								dupSerials++;
								gotDuplicate = true;
							}
						}
					}

					if (!gotDuplicate)
					{
						_borItem.SerialNumbers.Add(itemSerial);
						if (((SessionRMS)Global.Session).Store.SerialNumber_SynchronizeQuantityWithSerialNumbers) _borItem.Quantity = (_borItem.Quantity + 1d);
					}
				}
			}
			if (dupSerials > 0)
				MessageBox.Show(string.Format(AppResource.VAL_DUPLICATE_SERIAL_NO, dupSerials), AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			// Refreshes the on-hand editor so it shows the quantity raised in the loop.
			if (((SessionRMS)Global.Session).Store.SerialNumber_SynchronizeQuantityWithSerialNumbers) txtOnHand.Value = _borItem.Quantity;
			FillSerialNumber();
		}

		/// <summary>
		/// Passes when none of the three serial fields is longer than 50 characters; exactly 50 is
		/// accepted.
		/// </summary>
		private bool ValidateSerialNumbers(SerialNumbers serialNumbers)
		{
			return !serialNumbers.Any(x => x.SerialNumber.Length > 50 || x.SerialNumber2.Length > 50 || x.SerialNumber3.Length > 50);

		}

		private void InitAndShowKitForm(enumKitAction kitAction, double kitCompExist)
		{
			kit = new frmKit(kitAction, kitCompExist);
			kit.Ok_Clicked += new frmKit.OkClickedHandler(kit_Ok_Clicked);
			kit.ShowDialog();
		}

		/// <summary>
		/// Stores the count and action on the item and labels the kit field to match; other actions
		/// leave the label as it was.
		/// </summary>
		private void kit_Ok_Clicked(enumKitAction kitAction, double kitToBuildBreak)
		{
			txtKitToBuild.Value = kitToBuildBreak;
			_borItem.KitToBuildBreakout = kitToBuildBreak;
			_borItem.KitAction = kitAction;
			switch (kitAction)
			{
				case enumKitAction.Build:
					lblKit.Text = AppResource.VAL_KITSTOBEBUILD;
					break;
				case enumKitAction.Breakout:
					lblKit.Text = AppResource.VAL_KITSTOBEBROKENOUT;
					break;
			}
		}

		/// <summary>
		/// Each non-deleted component supports (actual - committed) / per-kit quantity kits, and
		/// the smallest of these is the build limit. For example, 10 actual, 2 committed and 4 per
		/// kit gives 2, and together with a component allowing 5 the limit is 2.
		/// </summary>
		private void btnBuild_Click(System.Object sender, System.EventArgs e)
		{
			var kitcomp = _borItem.Kit.Where(k => k.Deleted == 0).OrderBy(k => ((k.ActualQuantity) - k.QuantityCommitted) / k.Quantity).ToList();//TFS 18540
			var kitCompqty = kitcomp.Select(k => ((k.ActualQuantity) - k.QuantityCommitted) / k.Quantity).ToList();//TFS 18540
			Double MinKitComp = kitCompqty.Min();
			InitAndShowKitForm(enumKitAction.Build, MinKitComp);
		}

		private void btnBreakout_Click(System.Object sender, System.EventArgs e)
		{
			// A breakout is limited by the item's current on-hand quantity.
			InitAndShowKitForm(enumKitAction.Breakout, Convert.ToDouble((this._borItem.Quantity)));
		}

		/// <summary>
		/// A successful department lookup resets the category to none, because categories are
		/// looked up within a department. SetCategory runs even when the lookup is cancelled, and
		/// delete clears both fields.
		/// </summary>
		private void txtDepartment_EditorButtonClick(System.Object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup rec = new recLookup();
					DateTime date = DateTime.Now;
					if (GlobalRMS.Lookup.Department(rec, date) == true)
					{
						txtDepartment.Text = Convert.ToString(rec.Name);
						txtDepartment.Tag = rec.ID;
						txtCategory.Text = "<" + AppResource.TXT_ACTION_NONE + ">";
						txtCategory.Tag = 0;
					}
					SetCategory();

					break;
				case "delete":
					txtDepartment.Text = "<" + AppResource.TXT_ACTION_NONE + ">";
					txtDepartment.Tag = 0;
					txtCategory.Text = "<" + AppResource.TXT_ACTION_NONE + ">";
					txtCategory.Tag = 0;
					SetCategory();
					break;
			}
		}

		private void txtCategory_EditorButtonClick(System.Object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup rec = new recLookup();
					DateTime date = DateTime.Now;
					// The category lookup is filtered by the department ID stored in the
					// department field's Tag.
					if (GlobalRMS.Lookup.Category(rec, date, Convert.ToInt32(txtDepartment.Tag)) == true)
					{
						txtCategory.Text = Convert.ToString(rec.Name);
						txtCategory.Tag = rec.ID;
					}

					break;
				case "delete":
					txtCategory.Text = "<" + AppResource.TXT_ACTION_NONE + ">";
					txtCategory.Tag = 0;
					break;
			}
		}
	}
}
