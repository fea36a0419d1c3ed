/*
 * Handles the item card's tab events by keeping the item object _borItem in step with the kit,
 * supplier, pricing, general data, picture and unit controls. Most edits take one path: an event
 * reads a control's value, writes it into _borItem, then copies that value, or one _borItem
 * reports afterwards such as ProfitMargin, Price or QuantityAvailable, into both the General and
 * POS editors. Grid edits and deletions find their record in one of _borItem's collections through
 * a hidden cell such as "Key", "RowIndex" or "ItemLookupCode", and deletions then rebuild the grid
 * with the matching Fill method. When the store asks for it, the kit's total cost is summed again
 * from the grid rows after kit changes. Pictures are resolved against a pictures folder and a PNG
 * copy is written into that folder.
 */
namespace MELDADEX.POP
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using SelneRia.Data.QueryFactory;
    using MELDADEX.APP.Admin.Core;
    using MELDADEX.APP.Common;
    using MELDADEX.APP.Core.Shared.Contracts;
    using MELDADEX.APP.Forms;
    using MELDADEX.APP.Forms.Common;
    using MELDADEX.APP.Resources;
    using MELDADEX.Entities.ExtendedProperties;
    using MELDADEX.Entities.ExtendedProperties.Contracts;
    using MELDADEX.POP.BO.Settings;
    using MELDADEX.POP.DB.Settings;
    using MELDADEX.POP.RP;
    using MELDADEX.RMS.BO;
    using MELDADEX.RMS.DB;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.RMSPOP.DB;
    using MELDADEX.RMSPOP.Forms;
    using MELDADEX.RMSPOP.Forms.Abstracts;
    using MELDADEX.RMSPOP.Forms.BaseControls.Messaging;
    using MELDADEX.RMSPOP.Forms.Base;
    using MELDADEX.RMSPOP.Forms.Constants;
    using MELDADEX.RMSPOP.Forms.DependencyProvider;
    using MELDADEX.RMSPOP.Forms.UserModels;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using FormHelper = MELDADEX.RMSPOP.Forms.FormHelper;

    public partial class frmCreateItem : frmBaseCard
    {
        #region Kit Tab

        /// <summary>
        /// Add a kit component to Kits when the add button is clicked
        /// </summary>
        private void AddKit()
        {
            // The lookup is filled in place; only a true result goes on, and lookup.ObjectType
            // then supplies the row of the chosen item.
            recLookup lookup = new recLookup();
            DateTime date = DateTime.Now;
            var result = Global.FormApp.LookupRMSItem(lookup, date, null);

            if (result)
            {
                ItemType itemType;
                var row = lookup.ObjectType;

                // An empty ItemTypeId becomes ItemType.None, which passes validation and skips the
                // second lookup below, so the first lookup row is used as it is.
                if (string.IsNullOrEmpty(Convert.ToString(row["ItemTypeId"])))
                    itemType = ItemType.None;
                else
                    itemType = (ItemType)Convert.ToInt32(row["ItemTypeId"]);
                // Validate SnVossItem, Kit
                if (!ValidateKitComponent(itemType))
                    return;

                // An item already in the kit is dropped silently, with no message: lookup.Code is
                // compared with each component's ItemLookupCode using case-sensitive ordinal
                // string equality.
                if (_borItem.Kit.Any(k => k.ItemLookupCode.Equals(lookup.Code)))
                    return;

                // For service, plain and non-inventory items a second lookup replaces the row;
                // when it returns false the row becomes null and nothing is added.
                if (itemType == ItemType.Service || itemType == ItemType.Item || itemType == ItemType.NonInventory)
                {
                    if (GlobalRMS.Lookup.ComponentItem(lookup, date, itemType, Convert.ToInt32(row["ItemId"])))
                        row = lookup.ObjectType;
                    else
                        row = null;
                }

                if (row != null)
                {
                    KitComponent item = new KitComponent();
                    item.ComponentItemID = Convert.ToInt32(row["ItemId"]);
                    item.Description = Convert.ToString(row["Description"]);
                    item.ItemLookupCode = Convert.ToString(row["ItemLookupCode"]);
                    item.Price = Convert.ToDecimal(row["Price"]);
                    item.QuantityCommitted = Convert.ToDouble(row["QuantityCommitted"]);
                    item.ActualQuantity = Convert.ToDouble(row["Available Quantity"]);
                    item.Cost = Convert.ToDecimal(row["Cost"]);
                    // A new component starts at quantity 1; grdKit_CellChange later writes grid
                    // edits of the quantity back to it.
                    item.Quantity = 1;

                    _borItem.Kit.Add(item);
                    // The cost sum below reads grdKit.Rows, not _borItem.Kit, so the grid has to
                    // be filled before summing or the new component would be left out.
                    FillKitComponents();
                    decimal kitCost = default;
                    // Example: rows with cost 2.50 at quantity 2 and cost 4.00 at quantity 1 give
                    // 9.00, which both cost editors show and _borItem.Cost stores.
                    if (((SessionRMS)Global.Session).Store.Item_CalculateCostOfKits
                        && _borItem.ItemType == ItemType.Kit)
                    {
                        //Add the cost for each kit component for the total cost of the kit.
                        foreach (var krow in grdKit.Rows)
                            kitCost += Convert.ToDecimal(krow.Cells["Cost"].Value) * Convert.ToDecimal(krow.Cells["Quantity"].Value);
                        // The chained assignment puts the same total in the POS and General cost
                        // editors, and _borItem.Cost is then read back from the POS editor.
                        txtPCost.Value = txtGCost.Value = kitCost;
                        _borItem.Cost = Convert.ToDecimal(txtPCost.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Validate Kit Component
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        private bool ValidateKitComponent(ItemType itemType)
        {
            // Kits cannot nest, and serialized items and savings vouchers cannot be components;
            // each refusal shows its own validation message, and AddKit then returns without
            // adding anything.
            if (itemType == ItemType.Kit)
            {
                GlobalRMS.HandleValidation(AppResource.VAL_KITNOTALLOWED);
                return false;
            }
            else if (itemType == ItemType.SerializedItem || itemType == ItemType.SavingsVoucher)
            {
                GlobalRMS.HandleValidation(AppResource.VAL_SNVOCNOTALLOWED);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Set the cost on the card when kit's price changes
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">CellEventArgs</param>
        private void GrdKit_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Uses the same sum as AddKit but only updates the two cost editors and leaves
            // _borItem.Cost unchanged; it runs after any committed cell, not only cost or quantity
            // cells.
            decimal kitCost = default;
            if (((SessionRMS)Global.Session).Store.Item_CalculateCostOfKits
                && _borItem.ItemType == ItemType.Kit)
            {
                //Add the cost for each kit component for the total cost of the kit.
                foreach (var krow in grdKit.Rows)
                    kitCost += Convert.ToDecimal(krow.Cells["Cost"].Value) * Convert.ToDecimal(krow.Cells["Quantity"].Value);
                txtPCost.Value = txtGCost.Value = kitCost;
            }
        }

        /// <summary>
        /// Sets the quantity of the kit
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">CellEventArgs</param>
        private void grdKit_CellChange(object sender, CellEventArgs e)
        {
            // The hidden Key cell names the component in _borItem.Kit, and each change to the
            // quantity is copied to it so the model follows the grid while the user types.
            UltraGridRow row = e.Cell.Row;
            KitComponent component = _borItem.Kit.Search(Convert.ToString(row.Cells["Key"].Value));
            component.Quantity = Convert.ToDouble(row.Cells["Quantity"].Value);
        }
        #endregion Kit Tab

        #region Suppliers Tab

        /// <summary>
        /// Set a supplier as primary
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnPrimary_Click(object sender, EventArgs e)
        {
            // Without an active row nothing changes.
            UltraGridRow row = grdSupplier.ActiveRow;
            if (row == null)
                return;

            // Clearing the old primary first keeps at most one supplier flagged, which
            // GetPrimarySupplier depends on; if the active row is already primary, it is cleared
            // and then set again.
            Supplier oldPrimary = GetPrimarySupplier();
            if (oldPrimary != null)
                oldPrimary.Primary = false;

            Supplier newPrimary = _borItem.Suppliers.Search(Convert.ToString(row.Cells["Key"].Value));
            newPrimary.Primary = true;

            FillSupplier();
        }

        private Supplier GetPrimarySupplier()
        {
            // SingleOrDefault returns null when no supplier is primary and throws
            // InvalidOperationException when two or more are flagged.
            Supplier result = _borItem.Suppliers.SingleOrDefault(s => s.Primary);
            return result;
        }
        #endregion Suppliers Tab

        #region Pricing Tab

        #region Item On Sale Tab

        /// <summary>
        /// Enables/Disables the sales on the tab
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chkItemOnSale_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking passes None to EnableSaleType; checking keeps the stored SaleType, and an
            // item with SaleType None starts as Period.
            enumSaleType type = enumSaleType.None;
            if (chkItemOnSale.Checked)
                type = (_borItem.SaleType == enumSaleType.None ? enumSaleType.Period : _borItem.SaleType);
            EnableSaleType(type);
        }

        /// <summary>
        /// Enables/Disables the sales depending on the option
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void optPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Period and schedule exclude each other: a period turns on the two date pickers and
            // turns off the schedule combo, and optSchedule_CheckedChanged does the reverse.
            dtpSaleStartDate.Enabled = optPeriod.Checked;
            dtpSaleEndDate.Enabled = optPeriod.Checked;
            cmbSchedule.Enabled = !optPeriod.Checked;
        }

        /// <summary>
        /// Enables/Disables the sales depending on the option
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void optSchedule_CheckedChanged(object sender, EventArgs e)
        {
            cmbSchedule.Enabled = optSchedule.Checked;
            dtpSaleStartDate.Enabled = !optSchedule.Checked;
            dtpSaleEndDate.Enabled = !optSchedule.Checked;
        }
        #endregion Item On Sale Tab

        #region Discount Mode Tab

        /// <summary>
        /// Enables/Disables controls depending on the discount type.
        /// </summary>
        private void ManageDiscountModes()
        {
            // Every control is turned off first and then the case for the current mode turns on
            // only its own; a mode without a case leaves them all off and checks no option.
            cmbMixDiscount.Enabled = false;
            cmbBuyDiscount.Enabled = false;
            chkOddItems.Enabled = false;
            grdPriceTable.Enabled = false;
            switch (_discountMode)
            {
                case enumDiscountMode.None:
                    // Setting Checked can raise this option's CheckedChanged handler, which stores
                    // the same mode and runs this method again with the same outcome.
                    optNoDiscount.Checked = true;
                    break;
                case enumDiscountMode.Combination:
                    optMixDiscount.Checked = true;
                    cmbMixDiscount.Enabled = true;
                    break;
                case enumDiscountMode.BuyAnyxPriceY:
                    optBuyXDiscount.Checked = true;
                    cmbBuyDiscount.Enabled = true;
                    break;
                case enumDiscountMode.Escalating:
                    optQtyDiscount.Checked = true;
                    // The odd-items box is enabled only when DiscountOddItemsCheckCheckBox allows
                    // it, but its checked state is always loaded from DiscountOddItems.
                    if (_borItem.QuantityDiscounts.DiscountOddItemsCheckCheckBox)
                        chkOddItems.Enabled = true;
                    chkOddItems.Checked = _borItem.QuantityDiscounts.DiscountOddItems;
                    grdPriceTable.Enabled = true;
                    break;
            }
        }
        #endregion Discount Mode Tab

        #region Commission Tab

        /// <summary>
        /// Enables/Disables controls depending on the commission mode
        /// </summary>
        private void ManageCommissionModes()
        {
            // Only PercentProfit turns the four commission editors on; every other mode leaves all
            // four off.
            txtFixedAmt.Enabled = false;
            txtPercentSale.Enabled = false;
            txtPercentProfit.Enabled = false;
            txtMaxCommission.Enabled = false;

            switch (_commissionMode)
            {
                case enumCommissionMode.PercentProfit:
                    txtFixedAmt.Enabled = true;
                    txtPercentSale.Enabled = true;
                    txtPercentProfit.Enabled = true;
                    txtMaxCommission.Enabled = true;
                    break;
            }
        }
        #endregion Commission Tab

        #region Discount Modes Events

        /// <summary>
        /// Changes the discount Mode
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void optNoDiscount_CheckedChanged(object sender, EventArgs e)
        {
            // Acting only when this option becomes checked means the unchecking of another option
            // in the group never changes the mode.
            if (optNoDiscount.Checked)
            {
                _discountMode = enumDiscountMode.None;
                ManageDiscountModes();
            }
        }

        /// <summary>
        /// Changes the discount Mode
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void optMixDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (optMixDiscount.Checked)
            {
                _discountMode = enumDiscountMode.Combination;
                ManageDiscountModes();
            }
        }

        /// <summary>
        /// Changes the discount Mode
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void optBuyXDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (optBuyXDiscount.Checked)
            {
                _discountMode = enumDiscountMode.BuyAnyxPriceY;
                ManageDiscountModes();
            }
        }

        /// <summary>
        /// Changes the discount Mode
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void optQtyDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (optQtyDiscount.Checked)
            {
                _discountMode = enumDiscountMode.Escalating;
                ManageDiscountModes();
            }
        }
        #endregion Discount Modes Events

        #region Commission Tab

        /// <summary>
        /// Changes the commission Mode
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void optCommissionBasis_ValueChanged(object sender, EventArgs e)
        {
            // CheckedIndex is cast straight to the enum, so the order of the options must match
            // the enumCommissionMode values; an index with no matching case falls through to the
            // all-disabled state.
            _commissionMode = (enumCommissionMode)optCommissionBasis.CheckedIndex;
            ManageCommissionModes();
        }
        #endregion Commission Tab

        #region Price Table Events (Hidden)

        /// <summary>
        /// Sets the values for each row in Quantity Table
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">CellEventArgs</param>
        private void grdPriceTable_CellChange(object sender, CellEventArgs e)
        {
            // The RowIndex cell finds the quantity discount, and all five values are copied on
            // every change to a cell. Any positive value enables the odd-items box, and nothing
            // here disables it again.
            UltraGridRow row = e.Cell.Row;
            QuantityDiscount quantityDiscount = _borItem.QuantityDiscounts.Search(Convert.ToInt32(row.Cells["RowIndex"].Value));
            quantityDiscount.Quantity = Convert.ToDecimal(row.Cells["Quantity"].Value);
            quantityDiscount.Price = Convert.ToDecimal(row.Cells["Price"].Value);
            quantityDiscount.PriceA = Convert.ToDecimal(row.Cells["PriceA"].Value);
            quantityDiscount.PriceB = Convert.ToDecimal(row.Cells["PriceB"].Value);
            quantityDiscount.PriceC = Convert.ToDecimal(row.Cells["PriceC"].Value);

            if (quantityDiscount.Quantity > 0 || quantityDiscount.Price > 0 ||
                quantityDiscount.PriceA > 0 || quantityDiscount.PriceB > 0 || quantityDiscount.PriceC > 0)
                chkOddItems.Enabled = true;
        }
        #endregion Price Table Events (Hidden)

        #endregion Pricing Tab

        #region General Data Tab

        /// <summary>
        /// Removes a supplier from supplier list
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnDelSupplier_Click(object sender, EventArgs e)
        {
            // The supplier is removed only after the user confirms, and the grid is then refilled
            // from _borItem.Suppliers.
            UltraGridRow row = grdSupplier.ActiveRow;
            if (row != null)
            {
                if (GlobalRMS.Confirm(AppResource.VAL_CONFIRMDELETE))
                {
                    _borItem.Suppliers.Remove(Convert.ToString(row.Cells["Key"].Value));
                    FillSupplier();
                }
            }
        }

        /// <summary>
        /// Fill the form based on the count of the serial numbers
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void optSerialCount_ValueChanged(object sender, EventArgs e)
        {
            // The option value is turned into an int and cast to enumSerialNumberCount;
            // ManageSerialNumberCount then applies that count to the form.
            _serialNumberCount = (enumSerialNumberCount)Convert.ToInt32(optSerialCount.Value);
            ManageSerialNumberCount();
        }

        /// <summary>
        /// Delete Alias
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnDeleteAlias_Click(object sender, EventArgs e)
        {
            DeleteAlias();
        }

        /// <summary>
        /// Delete Alias
        /// </summary>
        private void DeleteAlias()
        {
            // Follows the same pattern as supplier removal: an active row, a confirmation, removal
            // by Key and a refill of the alias grid.
            UltraGridRow row = grdAlias.ActiveRow;
            if (row != null)
            {
                if (GlobalRMS.Confirm(AppResource.VAL_CONFIRMDELETE))
                {
                    _borItem.Aliases.Remove(Convert.ToString(row.Cells["Key"].Value));
                    FillAliases();
                }
            }
        }

        /// <summary>
        /// Delete substitude
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnDelSubstitute_Click(object sender, EventArgs e)
        {
            DeleteSubstitute();
        }

        /// <summary>
        /// Delete substitute
        /// </summary>
        private void DeleteSubstitute()
        {
            UltraGridRow row = grdSubstitute.ActiveRow;
            if (row != null)
            {
                if (GlobalRMS.Confirm(AppResource.VAL_CONFIRMDELETE))
                {
                    // Substitutes are removed by the ItemLookupCode cell, not by a Key cell.
                    _borItem.Substitutes.Remove(Convert.ToString(row.Cells["ItemLookupCode"].Value));
                    FillSubstitutes();
                }
            }
        }

        /// <summary>
        /// Delete Serial Number
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnDeleteSerial_Click(object sender, EventArgs e)
        {
            DeleteSerial();
        }

        /// <summary>
        /// Delete Serial Number
        /// </summary>
        private void DeleteSerial()
        {
            UltraGridRow row = grdSerialNumber.ActiveRow;
            if (row != null)
            {
                if (GlobalRMS.Confirm(AppResource.VAL_CONFIRMDELETE))
                {
                    // Each deleted serial lowers the on-hand quantity by one; for example, 5
                    // serials and a quantity of 5 become 4 and 4.
                    _borItem.SerialNumbers.Remove(Convert.ToString(row.Cells["Key"].Value));
                    FillSerialNumber();
                    _borItem.Quantity -= 1;
                }
                // This step runs even when the user declines the delete; in that case it only
                // shows the current quantity again.
                if (((SessionRMS)Global.Session).Store.SerialNumber_SynchronizeQuantityWithSerialNumbers)
                    txtOnHand.Value = _borItem.Quantity;
            }
        }
        #endregion General Data Tab

        #region Kit Tab

        /// <summary>
        /// Delete kit
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnDeleteKit_Click(object sender, EventArgs e)
        {
            DeleteKit();
        }

        /// <summary>
        /// Delete Kit
        /// </summary>
        private void DeleteKit()
        {
            // Removal follows the other delete helpers; once the last component is gone the grid
            // is empty and the recalculated kit cost is 0.
            UltraGridRow row = grdKit.ActiveRow;
            if (row != null)
            {
                if (GlobalRMS.Confirm(AppResource.VAL_CONFIRMDELETE))
                {
                    _borItem.Kit.Remove(Convert.ToString(row.Cells["Key"].Value));
                    FillKitComponents();
                    decimal kitCost = default;
                    // This recalculation checks only the store setting, not the item type as
                    // AddKit does, and it updates the two editors without setting _borItem.Cost.
                    if (((SessionRMS)Global.Session).Store.Item_CalculateCostOfKits)
                    {
                        //Add the cost for each kit component for the total cost of the kit.
                        foreach (var krow in grdKit.Rows)
                            kitCost += Convert.ToDecimal(krow.Cells["Cost"].Value) * Convert.ToDecimal(krow.Cells["Quantity"].Value);
                        txtPCost.Value = txtGCost.Value = kitCost;
                    }
                }
            }
        }
        #endregion Kit Tab

        #region Item Type Events (Hidden)

        /// <summary>
        /// Sets the current item Type and the tabs that will be enabled.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void cmbItemType_SelectionChanged(object sender, EventArgs e)
        {
            // EnableTabs gets the new type as an argument while _borItem.ItemType still holds the
            // old one, because the type is stored on the next line.
            EnableTabs((ItemType)ComboHelper.SelectDataValue(this.cmbItemType));

            this._borItem.ItemType = (ItemType)ComboHelper.SelectDataValue(this.cmbItemType);

            // Gasoline prices use a mask with at least 3 decimals and the "c3" format, so 3.459
            // shows with all three digits; other types use the default currency mask and "c",
            // which takes the culture's usual number of digits.
            if (_borItem.ItemType == ItemType.Gasoline)
            {
                // 3 decimal places for gasoline
                string mask =
                    txtPPrice.MaskInput =
                    txtGPrice.MaskInput = FormHelper.GetCurrencyMaskWithMinimumDecPoints(3, true);

                // DECIMALPLACES
                string format =
                    txtPPrice.FormatString =
                    txtGPrice.FormatString = "c3";

                // Clearing the captured gasoline price on every type change stops a price typed
                // under one type from being applied again by txtGPrice_AfterExitEditMode after a
                // switch.
                this._lastGasolineEditPrice = null;
            }
            else
            {
                string mask =
                    txtPPrice.MaskInput =
                    txtGPrice.MaskInput = FormHelper.GetCurrencyMask(0, true);

                // DECIMALPLACES
                string format =
                    txtPPrice.FormatString =
                    txtGPrice.FormatString = "c";

                this._lastGasolineEditPrice = null;
            }

            // The extended-property formatting runs again after the price masks and formats
            // change.
            base.PerformFormattingOnExtendedProperties();
        }
        #endregion Item Type Events (Hidden)

        #region Common Data Events

        private void txtPicture_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // "lookupPic" puts only the file name in the text box but passes the full path on, so
            // SetPictureFromPath can load the file and copy it into the pictures folder, where
            // later loads by name alone find it.
            switch (e.Button.Key)
            {
                case "lookupPic":
                    OpenFileDialog dialogFile = new OpenFileDialog
                    {
                        Title = AppResource.LBL_SELECT_PIC,
                        Filter = "Pictures(*.BMP;*.JPG;*.GIF;*.PNG;*.tif;*.tiff)|*.BMP;*.JPG;*.GIF;*.PNG;*.tif;*.tiff",
                        InitialDirectory = GetPicturePath()
                    };
                    if (dialogFile.ShowDialog() == DialogResult.OK)
                    {
                        this.txtPicture.Text = dialogFile.SafeFileName;
                        SetPictureFromPath(dialogFile.FileName);
                    }
                    break;

                case "deletePic":
                    // "deletePic" clears only the display and the name; no file is deleted.
                    this.picItem.BackgroundImage = null;
                    this.txtPicture.Text = "";
                    break;
            }
        }

        private void txtPicture_AfterExitEditMode(object sender, EventArgs e)
        {
            // Leaving the editor reloads the picture from the typed text and warns when loading
            // fails. During a save the message flag is set, so repeats are suppressed; otherwise
            // it stays false, and every failed exit warns again.
            string path = txtPicture.Text;
            SetPictureFromPath(txtPicture.Text);

            if (!_setPictureSuccessfully && !_showedPictureValMessage)
            {
                MessageBox.Show(AppResource.VAL_NOTFOUND_PICTURE_PATH, AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _showedPictureValMessage = isSaving;
            }
        }

        private void SetPictureFromPath(string picturePath)
        {
            try
            {
                // An empty path counts as success, meaning the item has no picture.
                if (string.IsNullOrEmpty(picturePath))
                {
                    //References a blank picture
                    this.picItem.BackgroundImage = null;
                    _setPictureSuccessfully = true;
                    return;
                }

                // A path that fails validation clears the display and marks failure without
                // raising an error.
                if (!ValidatePicturePath(picturePath))
                {
                    // clear picture display if validation fails
                    this.picItem.BackgroundImage = null;
                    _setPictureSuccessfully = false;
                    return;
                }

                Image image = null;
                string filePath = GetPicturePath();
                string fileName = Path.GetFileName(picturePath);
                // A file of the same name in the pictures folder takes precedence over the given
                // path. If neither exists, the image stays null, the display is cleared and the
                // load counts as failed.
                if (File.Exists(Path.Combine(filePath, fileName)))
                    image = Image.FromFile(Path.Combine(filePath, fileName));
                else if (File.Exists(picturePath))
                    image = Image.FromFile(picturePath);

                this.picItem.BackgroundImage = image;
                _setPictureSuccessfully = (image != null);

                // SavePicture is called even when no image loaded, in which case it only makes
                // sure the folder exists; a path ending in a separator yields an empty name and
                // skips it.
                if (!string.IsNullOrWhiteSpace(fileName))
                    SavePicture(fileName);
            }
            catch (Exception ex)
            {
                // Any exception, such as an unreadable image or a failed folder or file write, is
                // shown on the picture box and marks failure; the box keeps its previous image if
                // the error came before the assignment.
                this.errorProvider1.SetError(this.picItem, ex.Message);
                _setPictureSuccessfully = false;
            }
        }

        private void SavePicture(string fileName)
        {
            var pics = GetPicturePath();

            //Combine Poppulated Text Fields
            string formCombinedGet = Path.Combine(pics, fileName);

            // When the folder is missing it is created first, so the copy is written on this call.
            if (!Directory.Exists(pics))
            {
                DirectoryInfo di = System.IO.Directory.CreateDirectory(pics);
            }
            // An existing file is never overwritten, and the copy is always PNG data whatever
            // extension the name has, so "a.jpg" is written with PNG content.
            if (this.picItem.BackgroundImage != null && !File.Exists(formCombinedGet))
            {
                this.picItem.BackgroundImage.Save(formCombinedGet, System.Drawing.Imaging.ImageFormat.Png);
                //Specify ImageFormat
            }
        }

        private string GetPicturePath()
        {
            string pic = "";

            // A configured pictures path wins. Otherwise the entry assembly's Location, for
            // example C:\App\Pos.exe, becomes C:\App\Pos.exe\Pictures, and removing "Pos.exe\"
            // leaves C:\App\Pictures.
            rrappConfiguration configurations = ConfigurationManagement.Read("",
                                                rrappConfigurationType.Server
                                              | rrappConfigurationType.Computer
                                              | rrappConfigurationType.Folders);
            if (!string.IsNullOrEmpty(configurations.Path.Pictures))
                pic = configurations.Path.Pictures;
            else
            {
                string strExeFileName = (Assembly.GetEntryAssembly()).GetName().Name + ".exe\\";
                pic = Path.Combine((Assembly.GetEntryAssembly()).Location, "Pictures");
                pic = pic.Replace(strExeFileName, "");
            }
            return pic;
        }

        /// <summary>
        /// Tag along items must have quantity greater than 0
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtTagQuantity_AfterExitEditMode(object sender, EventArgs e)
        {
            // The check applies only when the tag-along box's Tag converts to a positive number; a
            // quantity of zero or less then shows a message and returns focus, unless the form is
            // closing with Cancel.
            if (Convert.ToInt32(txtTagAlongItem.Tag) > 0)
            {
                if (Convert.ToDouble(txtTagQuantity.Value) <= 0 && this.DialogResult != DialogResult.Cancel)
                {
                    GlobalRMS.HandleValidation(AppResource.VAL_TAGQUANTITY);
                    txtTagQuantity.Focus();
                }
            }
        }

        /// <summary>
        /// Keeps the typed gasoline price before leaving the General Selling Price
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtGPrice_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // The typed text is captured before the masked editor reformats it. It is parsed in
            // the current culture with symbol, separators and sign allowed, so "$1,234.567" gives
            // 1234.567; a failed parse keeps the previous capture.
            if (_borItem.ItemType == ItemType.Gasoline)
            {
                var priceString = txtGPrice.Text;
                if (decimal.TryParse(priceString
                        , NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign
                        | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands
                        | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out decimal result))
                    _lastGasolineEditPrice = result;
            }
        }

        /// <summary>
        /// Sets the Selling Price and Profit amount when the General Selling Price change
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtGPrice_AfterExitEditMode(object sender, EventArgs e)
        {
            // For gasoline, the captured value replaces the editor's Value, so a third decimal the
            // user typed is kept in both the item and the editor.
            _borItem.Price = Convert.ToDecimal(txtGPrice.Value);
            if (_borItem.ItemType == ItemType.Gasoline && _lastGasolineEditPrice.HasValue)
            {
                _borItem.Price = _lastGasolineEditPrice.Value;
                txtGPrice.Value = Decimal.ToDouble(_lastGasolineEditPrice.Value);
            }

            // The POS price follows the General one; if ValidateProfitMargin rejects the text,
            // both margin editors keep their old values.
            txtPPrice.Value = _borItem.Price;
            if (!ValidateProfitMargin(txtPPrice.Text))
                return;
            txtGProfitMargin.Value = txtPProfitMargin.Value = _borItem.ProfitMargin;
        }

        /// <summary>
        /// Sets the cost amount when the General cost change
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtGCost_AfterExitEditMode(object sender, EventArgs e)
        {
            // Follows the same path as a price change, but for cost; a blank General margin is
            // finally shown as 0.
            _borItem.Cost = Convert.ToDecimal(txtGCost.Value);
            txtPCost.Value = _borItem.Cost;
            if (!ValidateProfitMargin(txtGCost.Text))
                return;
            txtGProfitMargin.Value = txtPProfitMargin.Value = _borItem.ProfitMargin;
            if (string.IsNullOrEmpty(Convert.ToString(txtGProfitMargin.Value)))
                txtGProfitMargin.Value = 0;
        }

        /// <summary>
        /// Sets the cost amount and Profit amount when the General profit change
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtGProfitMargin_AfterExitEditMode(object sender, EventArgs e)
        {
            // A blank margin only shows a message. A margin refused by
            // Validation_Profit_Margin_Return shows its message and reselects the editor.
            // Otherwise the margin is stored, and the Price that _borItem then reports is shown in
            // both price editors.
            if (string.IsNullOrEmpty(Convert.ToString(txtGProfitMargin.Value)))
            {
                MessageBox.Show(AppResource.VAL_FOR_BLANK_NUMBER, AppResource.STORE_OPR_MANAGER);
            }
            else if (!Validation_Profit_Margin_Return())
            {
                Validate_ProfitMargin_Message();
                txtGProfitMargin.Select();
            }

            else
            {
                _borItem.ProfitMargin = Convert.ToDecimal(txtGProfitMargin.Value);
                txtPProfitMargin.Value = txtGProfitMargin.Value = _borItem.ProfitMargin;
                txtGPrice.Value = txtPPrice.Value = _borItem.Price;
            }
        }

        /// <summary>
        /// Sets the profit and cost amount when the pos selling price change
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtPPrice_AfterExitEditMode(object sender, EventArgs e)
        {
            // Unlike the General price, the POS price is stored without a margin check, and both
            // margin editors show what _borItem then reports.
            _borItem.Price = Convert.ToDecimal(txtPPrice.Value);
            txtGPrice.Value = _borItem.Price;
            txtPProfitMargin.Value = txtGProfitMargin.Value = _borItem.ProfitMargin;
        }

        /// <summary>
        /// Cost amount in the POS Tab must have values
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void TxtPCost_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // A blank cost is replaced by 0 before the editor is left, so
            // txtPCost_AfterExitEditMode always converts a number.
            if (string.IsNullOrEmpty(Convert.ToString(txtPCost.Value)))
            {
                MessageBox.Show(AppResource.MSG_VALIDCURRENCY, AppResource.STORE_OPR_MANAGER);
                txtPCost.Value = 0;
            }
        }

        /// <summary>
        /// Sets the cost and profit amount when the pos cost change
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtPCost_AfterExitEditMode(object sender, EventArgs e)
        {
            // Mirrors the General cost path but runs no margin validation.
            _borItem.Cost = Convert.ToDecimal(txtPCost.Value);
            txtGCost.Value = _borItem.Cost;
            txtPProfitMargin.Value = txtGProfitMargin.Value = _borItem.ProfitMargin;
        }

        /// <summary>
        /// Profit amount in POS Tab must have values
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void TxtPProfitMargin_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // A blank margin becomes 0 before the editor is left, so the next handler stores 0
            // rather than reading an empty value.
            if (string.IsNullOrEmpty(Convert.ToString(txtPProfitMargin.Value)))
            {
                MessageBox.Show(AppResource.MSG_VALIDCURRENCY, AppResource.STORE_OPR_MANAGER);
                txtPProfitMargin.Value = 0;
            }
        }

        /// <summary>
        /// Sets the cost and profit amount when the general profit change
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtPProfitMargin_AfterExitEditMode(object sender, EventArgs e)
        {
            // The margin goes into _borItem, and both price editors then show the Price that
            // _borItem reports.
            _borItem.ProfitMargin = Convert.ToDecimal(txtPProfitMargin.Value);
            txtGProfitMargin.Value = txtPProfitMargin.Value = _borItem.ProfitMargin;
            txtPPrice.Value = txtGPrice.Value = _borItem.Price;
        }

        /// <summary>
        /// Sets the quantity available when the general quantity change
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtOnHand_AfterExitEditMode(object sender, EventArgs e)
        {
            // Available quantity is not computed here; it is read from _borItem after on-hand
            // changes.
            _borItem.Quantity = Convert.ToDouble(txtOnHand.Value);
            txtAvailable.Value = _borItem.QuantityAvailable;
        }

        /// <summary>
        /// Sets the quantity available when the general committed change
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void txtCommited_AfterExitEditMode(object sender, EventArgs e)
        {
            // Committed quantity follows the same path as on-hand, and available is read back from
            // _borItem.
            _borItem.QuantityCommitted = Convert.ToDouble(txtCommited.Value);
            txtAvailable.Value = _borItem.QuantityAvailable;
        }

        private void txtDepartment_ValueChanged(object sender, EventArgs e)
        {

        }

        private void frmCreateItem_Load(object sender, EventArgs e)
        {

        }
        #endregion Tax Events

        #region Units Tab

        /// <summary>
        /// The card scales to its font (AutoScaleMode.Font), but a SplitContainer keeps its
        /// SplitterDistance: the factor widens the purchase panel once the card is scaled.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // The factor multiplies into _scaledBy, which starts at 1, so two scaling passes of
            // 1.25 and 1.2 leave 1.5.
            base.ScaleControl(factor, specified);
            _scaledBy *= factor.Width;
        }
        private float _scaledBy = 1F;

        /// <summary>
        /// Enables the Quantity conversion if the UOM has a selected value
        /// </summary>
        /// <param name="index">int</param>
        private void EnableUomQty(int index)
        {
            // Each purchase-unit quantity field is visible only while its combo has text; an index
            // other than 1 to 3 changes nothing.
            switch (index)
            {
                case 1:
                    numPurchUOM1.Visible = cmbPurchUOM1.Text.Length > 0;
                    break;
                case 2:
                    numPurchUOM2.Visible = cmbPurchUOM2.Text.Length > 0;
                    break;
                case 3:
                    numPurchUOM3.Visible = cmbPurchUOM3.Text.Length > 0;
                    break;
            }
        }
        #endregion

        #region Sales Tax Events

        /// <summary>
        /// Jumps up to the focus of child reorder
        /// after the item purchase tax is done holding the focus
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void cmbItemPurchaseTax_AfterCloseUp(object sender, EventArgs e)
        {
            // Focus moves to the child reorder field once the purchase tax list closes.
            cmbChildReorder.Focus();
        }


        /// <summary>
        /// Focus to the entered qty value
        /// </summary>
        /// <param name="index">int</param>
        private void FocusUomQty(int index)
        {
            // Only a visible quantity field takes focus, so a unit with no selection is passed
            // over; an index outside 1 to 3 does nothing.
            switch (index)
            {
                case 1:
                    if (numPurchUOM1.Visible)
                        numPurchUOM1.Focus();
                    break;
                case 2:
                    if (numPurchUOM2.Visible)
                        numPurchUOM2.Focus();
                    break;
                case 3:
                    if (numPurchUOM3.Visible)
                        numPurchUOM3.Focus();
                    break;
            }
        }

        /// <summary>
        /// focus to the first uom
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void cmbUnitOfMeasure_AfterCloseUp(object sender, EventArgs e)
        {
            // Closing the unit of measure list moves focus to the first purchase unit.
            cmbPurchUOM1.Focus();
        }
        #endregion
    }
}
