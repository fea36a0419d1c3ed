/*
 * Event handlers and helpers for the item card form that keep related inputs consistent: block
 * period versus block schedule, tare weight versus tare percent, and the item tax with the
 * displayed price and margin. The fixed tare checkbox drives EnableDisableTare, which gates the
 * tare radio buttons and the grdWAM grid, and the radio handlers then open one tare box and zero
 * the other. Under GST, the tax combo writes its ID into _borItem and copies the item's price and
 * margin back into the price boxes. The mask and rounding helpers default to three decimals and
 * switch to the POS profile's NoOfDecimalPoint when WAM is enabled. Profit margin and picture path
 * validators return false on bad input, some after showing a message box.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.DB;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Core;
using MELDADEX.APP.BO;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.ResMgr;
using MELDADEX.APP.DB;
using MELDADEX.RMSPOP.DB.Blls;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.POP.RP;
using MELDADEX.Reports.Core;
using MELDADEX.APP.Common;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.RMSPOP.Common;
using static MELDADEX.RMSPOP.Common.AttributesData;
using MELDADEX.RMSPOP.DB.Pipelines;
using MELDADEX.SR.Common.Services.Rules;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.SR.Common.Utils;
using MELDADEX.RMS.BO;
using MELDADEX.RMS.Common.Components;
using System.Data.OleDb;

namespace MELDADEX.POP
{
	public partial class frmCreateItem : frmBaseCard
	{
        /// <summary>
        /// Period mode enables both date pickers and disables the schedule combo;
        /// optBlockSchedule_CheckedChanged sets the opposite, so either radio's event leaves the
        /// three controls in matching states.
        /// </summary>
        private void optBlockPeriod_CheckedChanged(object sender, EventArgs e)
        {
            cmbBlockSchedule.Enabled = !optBlockPeriod.Checked;
            dtpBlockBefore.Enabled = optBlockPeriod.Checked;
            dtpBlockAfter.Enabled = optBlockPeriod.Checked;
        }

        private void optBlockSchedule_CheckedChanged(object sender, EventArgs e)
        {
            cmbBlockSchedule.Enabled = optBlockSchedule.Checked;
            dtpBlockBefore.Enabled = !optBlockSchedule.Checked;
            dtpBlockAfter.Enabled = !optBlockSchedule.Checked;
        }

        private void txtBuydownprice_ValueChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// True when either the RMS item object is dirty or the item business object reports
        /// changes; GetDetails runs before either flag is read.
        /// </summary>
        protected override bool HasChanges
        {
            get
            {
                borRmsItem aa = GetDetails();
                return _borItem.IsDirty || _boItem.HasChanges;
            }
        }

		private void dtpBlockBefore_ValueChanged(object sender, EventArgs e)
		{
		}

		private void dtpBlockAfter_ValueChanged(object sender, EventArgs e)
		{
		}

        private void cmbItemTax_ValueChanged(object sender, EventArgs e)
        {
            // OIK-49542 - Can't Edit Item Tax in POP
            if (((SessionRMS)Global.Session).Store.TaxSystem == TaxSystemEnum.Gst) // 'This Logic Only Need To Be Done For Gst Only
            {
                // Only GST stores reach this point. Price and margin are read back from _borItem
                // after TaxID is assigned, so both price boxes and the margin box show what the
                // item object holds for the new tax.
                int taxId = ComboHelper.SelectDataValue(cmbItemTax);

                _borItem.TaxID = taxId;
                txtGPrice.Value = txtPPrice.Value = _borItem.Price;
                txtGProfitMargin.Value = _borItem.ProfitMargin;
            }
        }

        /// <summary>
        /// Extracts the tax contained in a tax-inclusive amount. The rate is found by ID in the
        /// shared ItemTax list. With Options 0 the whole price is taxable, otherwise only price
        /// minus cost. Example: price 110 with taxes of 6% and 4% gives total 0.10 and embedded tax
        /// 110 × 0.10 / 1.10 = 10, split 6 and 4 by each share of the total, plus each tax's
        /// FixedAmount. Returns zero for an ID of zero or less, or an unmatched ID.
        /// </summary>
        private decimal _borItem_OnTaxId_ProfitMargin_Change_GetTaxValue(int taxId, decimal price, decimal cost)
        {
            int iTaxID = Convert.ToInt32(taxId);
            if (iTaxID > 0)
            {
                horItemTax itemTax = null;
                // Linear scan; the first entry with a matching ID wins.
                foreach (var t in Global.BRule.Shared.ItemTax)
                {
                    if (iTaxID == t.ID)
                    {
                        itemTax = t;
                        break;
                    }
                }
                decimal taxValue = default(decimal);
                if (itemTax != null)
                {
                    decimal taxableAmount = itemTax.Options == 0
                        ? price
                        : price - cost;

                    decimal totalTaxPercentages = itemTax.Taxes.Sum(t => t.Percentage / 100);
                    foreach (var au in itemTax.Taxes)
                    {
                        // When the percentages sum to zero nothing is added, fixed amounts
                        // included, so the result is zero.
                        if (totalTaxPercentages > decimal.Zero)
                        {
                            decimal vat = (taxableAmount * totalTaxPercentages) / (1 + totalTaxPercentages);
                            // Each component is rounded to 7 places before summing, so the total
                            // can differ slightly from rounding the whole embedded amount once.
                            taxValue += Math.Round((vat * (au.Percentage / totalTaxPercentages / 100)) + au.FixedAmount, 7);
                        }
                    }
                    return taxValue;
                }
            }
            return decimal.Zero;
        }

        private void setPercent()
        {
            // A blank percent is replaced with 0 so the conversion below always receives a number.
            if (String.IsNullOrEmpty(Convert.ToString(txtTarePercent.Value)))
                txtTarePercent.Value = 0;

            decimal _tarePercent = Convert.ToDecimal(txtTarePercent.Value);
            decimal _tareWeight = Convert.ToDecimal(txtTareWeight.Value);
            // The weight box stays editable only while the percent is zero.
            txtTareWeight.Enabled =
                                (_tarePercent != 0)
                                ? false
                                : true;
        }

        private void setWeight()
        {
            // Mirror of setPercent: a blank weight becomes 0, and a non-zero weight locks the
            // percent box.
            if (String.IsNullOrEmpty(Convert.ToString(txtTareWeight.Value)))
                txtTareWeight.Value = 0;

            decimal _TareWeight = Convert.ToDecimal(txtTareWeight.Value);
            decimal _TarePercent = Convert.ToDecimal(txtTarePercent.Value);
            txtTarePercent.Enabled =
                                (_TareWeight != 0)
                                ? false
                                : true;
        }

        private void txtTareWeight_ValueChanged(object sender, EventArgs e)
        {
            // Enable disable txtTarePercent
            if (rbTareWeight.Checked)
            {
                // In weight mode a non-zero weight locks the percent box.
                txtTarePercent.Enabled = (Convert.ToDecimal(txtTareWeight.Value) != 0)
                                        ? false
                                        : true;
            }
            // Runs after the check above and overrides it, so the percent box is disabled whenever
            // percent mode is not selected.
            if (!rbTarePercent.Checked)
                txtTarePercent.Enabled = false;
        }

        private void txtTarePercent_ValueChanged(object sender, EventArgs e)
        {
            // Enable disable txtTareWeight
            if (rbTarePercent.Checked)
            {
                // Mirror of txtTareWeight_ValueChanged for the percent input.
                txtTareWeight.Enabled = (Convert.ToDecimal(txtTarePercent.Value) != 0)
                                        ? false
                                        : true;
            }
            if (!rbTareWeight.Checked)
                txtTareWeight.Enabled = false;
        }

        private void ChkFixedTareWt_CheckedValueChanged(object sender, EventArgs e)
        {
            // Selecting weight mode first lets the weight radio's handler open the weight box and
            // zero the percent before tare controls are gated.
            if (chkFixedTareWt.Checked)
                rbTareWeight.Checked = true;

            EnableDisableTare(chkFixedTareWt.Checked);
        }

        /// <summary>
        /// Disabling zeroes both tare values. The WAM grid is usable only while tare is disabled.
        /// From the checkbox handler Enable equals Checked, so both branches below leave the
        /// percent box disabled; percent entry is opened by RbTarePercent_CheckedChanged.
        /// </summary>
        private void EnableDisableTare(bool Enable)
        {
            rbTareWeight.Enabled = rbTarePercent.Enabled = Enable;

            if (!Enable)
                txtTareWeight.Value = txtTarePercent.Value = 0;

            txtTareWeight.Enabled = Enable;
            if (!chkFixedTareWt.Checked)
                txtTarePercent.Enabled = false;
            else
                txtTarePercent.Enabled = !Enable;

            grdWAM.Enabled = !Enable;
        }

        private void RbTarePercent_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is not tested, so these settings are applied whenever this radio's state
            // changes, in either direction.
            txtTareWeight.Enabled = false;
            txtTarePercent.Enabled = true;
            txtTareWeight.Value = 0;
        }

        private void RbTareWeight_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is not tested here either; the percent value is reset to 0 on each state
            // change.
            txtTareWeight.Enabled = true;
            txtTarePercent.Enabled = false;
            txtTarePercent.Value = 0;
        }

        // Start - OIK-56238: Pick up Stock not showing
        private void pnl1_Resize(object sender, EventArgs e)
        {
            // Centres the button in the panel with integer division; a 300-pixel-wide panel and a
            // 75-pixel button give x = 150 − 37 = 113.
            btnRefreshOG.Location = new System.Drawing.Point((pnl1.Width / 2) - (btnRefreshOG.Width / 2), (pnl1.Height / 2) - (btnRefreshOG.Height / 2));

        }
        // End - OIK-56238: Pick up Stock not showing

        /// <summary>
        /// Init the Sale History Tab Values.
        /// </summary>
        private void InitSaleHistory()
        {
            // Skipped when the current ID is negative. Otherwise every sales history row except
            // quantity, sales and profit, matched case-insensitively through ToLower, has its
            // value reset to 0.
            if (!(BO.Current.ID < 0))
            {
                foreach (DataRow r in _gmroiViewer.SalesHistory.Rows)
                {
                    string LowerCaseFieldName = r["FieldName"].ToString().ToLower();

                    if (!(LowerCaseFieldName.Equals("quantity") || LowerCaseFieldName.Equals("sales") || LowerCaseFieldName.Equals("profit")))
                    {
                        r["Value"] = 0;
                    }
                }
            }

        }

        private void ugSupl_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Suppresses the grid's own error handling and restores the cell's previous value
            // before the user is told the entry was invalid.
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            UltraGrid grid = (UltraGrid)sender;
            UltraGridCell cell = grid.ActiveCell;
            MessageBox.Show(AppResource.MSG_VALUE_IN_THE_EDITOR_IS_NOT_VALID, AppResource.LBL_DATA_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void SetPropertiesControl()
        {
            // Keeps the second panel of both split containers at least 100 pixels in size.
            this.splitContainer3.Panel2MinSize = 100;
            this.splitContainer4.Panel2MinSize = 100;
        }

        private bool AllowToChangeItemOnHandQuantity()
        {
            try
            {
                // Either the general items right or the specific on-hand right grants permission
                // outright.
                if (AccessManager.Probe(ManagerRights.ItemsPrivileges.KEY)
                    ||
                    AccessManager.Probe(ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY))
                    return true;

                // Only an explicit probe of the right with a ":0" suffix denies; with no matching
                // right at all, the method returns true.
                if (AccessManager.Probe(ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY + ":" + "0"))
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ApplyMaskInputFollowWAMConfig()
        {
            // Default mask: 11 integer digits and 3 decimals.
            string maskInput = "{LOC}-nnnnnnnnnnn.nnn";
            txtOnHand.MaskInput = maskInput;
            txtAvailable.MaskInput = maskInput;

            if (currentPOSProfile != null)
            {
                if (currentPOSProfile.WAMEnable == true)
                {
                    if (currentPOSProfile.NoOfDecimalPoint > 0)
                    {
                        string maskInput2 = "{LOC}-nnnnnnnnnnn.";
                        // A WAM profile with NoOfDecimalPoint 2 gives "{LOC}-nnnnnnnnnnn.nn"; zero
                        // or negative values keep the 3-decimal default.
                        txtOnHand.MaskInput = maskInput2 + "".PadLeft(currentPOSProfile.NoOfDecimalPoint, 'n');
                        txtAvailable.MaskInput = maskInput2 + "".PadLeft(currentPOSProfile.NoOfDecimalPoint, 'n');
                    }
                }

            }
        }

        private string GetMaskInputFollowWAMConfig()
        {
            // Same decimal rule as ApplyMaskInputFollowWAMConfig, but the returned mask allows 12
            // integer digits instead of 11.
            string maskInput = "{LOC}-nnnnnnnnnnnn.nnn";
            if (currentPOSProfile != null)
            {
                if (currentPOSProfile.WAMEnable == true)
                {
                    if (currentPOSProfile.NoOfDecimalPoint > 0)
                    {
                        string maskInput2 = "{LOC}-nnnnnnnnnnnn.";
                        maskInput = maskInput2 + "".PadLeft(currentPOSProfile.NoOfDecimalPoint, 'n');
                    }
                }

            }
            return maskInput;
        }

        private double RoundDoubleFollowWAMConfig(double number)
        {
            double decimalRounding = 0;

            int AMDecimalConfig = 3;
            // Three decimals by default. Math.Round on a double rounds midpoints to even, so
            // 2.0005 rounds to 2.0 rather than 2.001 when the binary value is an exact midpoint.
            decimalRounding = Math.Round(number, AMDecimalConfig);

            if (currentPOSProfile != null)
            {
                if (currentPOSProfile.WAMEnable == true)
                {
                    if (currentPOSProfile.NoOfDecimalPoint > 0)
                    {
                        // With WAM enabled and NoOfDecimalPoint 2, 1.23456 becomes 1.23.
                        decimalRounding = Math.Round(number, currentPOSProfile.NoOfDecimalPoint);
                    }
                }

            }
            return decimalRounding;
        }

        private void grdSerialNumber_AfterRowActivate(object sender, EventArgs e)
        {
            // The delete tool is updated only with central-mode delete permission or on SQL
            // Server; it is then enabled only for an active row whose Status text is exactly
            // "Available". Otherwise its state is left unchanged.
            if (haveCentralModeDeleteSerialPermission || AppSettings.Database.DatabaseType == MELDADEX.APP.Core.Shared.Contracts.DatabaseType.SQLServer)
                _toolBar.Tools["DELETE"].SharedProps.Enabled = grdSerialNumber.ActiveRow != null && grdSerialNumber.ActiveRow.Cells["Status"].Text == "Available";
        }

        /// <summary>
        /// validate profit margin and also set invalid currency message
        /// </summary>
        private bool ValidateProfitMargin(string currencyValue)
        {
            // The margin is checked against the margin box's own MinValue and MaxValue. Out of
            // range while not saving, the message is shown and false is returned.
            if (_borItem.ProfitMargin > Convert.ToDecimal(txtGProfitMargin.MaxValue.ToString()) || _borItem.ProfitMargin < Convert.ToDecimal(txtGProfitMargin.MinValue))
            {
           
                if (isSaving == false)
                {
                    invalidCurrencyMessage = String.Format(AppResource.VAL_INVALID_CURRENCY, currencyValue);
                    MessageBox.Show(invalidCurrencyMessage, AppResource.STORE_OPR_MANAGER);
                    return false;
                }
            }

            // Reached for an out-of-range margin during saving: the message is stored in
            // invalidCurrencyMessage without being shown, and false is returned.
            if (_borItem.ProfitMargin > Convert.ToDecimal(txtGProfitMargin.MaxValue.ToString()) || _borItem.ProfitMargin < Convert.ToDecimal(txtGProfitMargin.MinValue))
            {
                invalidCurrencyMessage = String.Format(AppResource.VAL_INVALID_CURRENCY, currencyValue);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Start: OIK-79778 - [CP-13] BOB - Allow user to set picture
        /// </summary>
        private bool ValidatePicturePath(string picturePath)
        {
            // The full path is limited to 260 characters and the file name to 50, each failure
            // with a warning naming the limit.
            if (picturePath.Length > 260)
            {
                MessageBox.Show(
                    string.Format(AppResource.VAL_MAX_LENGTH_PICTURE_PATH, 260),
                    AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            var picturePathName = Path.GetFileName(picturePath);
            if (picturePathName.Length > 50)
            {
                MessageBox.Show(
                    string.Format(AppResource.VAL_MAX_LENGTH_PICTURE_NAME, 50),
                    AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            //validate file extension
            var picturePathExtension = Path.GetExtension(picturePath);
            var listExcuFileType = new List<string>() { ".BMP", ".JPG", ".GIF", ".PNG" };
            // The extension is matched case-insensitively against four types; ".jpeg" is rejected
            // because it is not listed. This failure returns false without a message.
            if (!listExcuFileType.Contains(picturePathExtension, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// END: OIK-79778 - [CP-13] BOB - Allow user to set picture
        /// </summary>

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, before the base
            // form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
