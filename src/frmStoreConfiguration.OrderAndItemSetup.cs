/*
 * This part of the store configuration form covers four areas: the GL account grid layout, the
 * numbering masks and report files for five order document types, and the defaults used when items
 * are created. Each mask button opens frmMaskOrder through ShowOrderMaskForm with one of the five
 * mask fields. On OK the result is written back to that field, and FillPOPMask then rebuilds the
 * mask boxes, the sample numbers and the start number boxes. SaveOrder copies the order options,
 * report paths and start numbers into a ConfigApp and the mask fields, and writes them inside the
 * caller's SqlTransaction. SaveItemCreate flattens the item creation controls into an
 * ID/Value/Data table and saves it with the user fields in the same transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.BO.DbEntities;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Contracts.Entities;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.Common.Resources;
using MELDADEX.POP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration : frmBaseCard
    {
        /// <summary>
        /// Runs when the grid builds its layout. Each time it replaces vlAccType with a new, empty
        /// ValueList, and it sizes and captions the three visible columns of band 0.
        /// </summary>
        private void grdGLAcc_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            vlAccType = new ValueList();
            e.Layout.Override.HeaderClickAction = HeaderClickAction.Select;
            // This later assignment is the one in effect. With external sorting the grid shows the
            // sort indicator but leaves the actual reordering of rows to handler code.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // The 20 pixels held back leave room for the grid's chrome. With a client width of
            // 520, iWidth is 500, so the columns get Type 100, AccountNo 125 and Description 250.
            // That is 95% of the width, and AutoFitStyle then stretches all columns to fill.
            int iWidth = grdGLAcc.ClientSize.Width - 20;

            // The switch keys on the column key, so any band 0 column other than Type, AccountNo
            // and Description is hidden, including columns added to the data source later.
            foreach (var column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "Type":
                        column.Header.Caption = AppResource.ACCOUNTLISTEDIT_LBL_TYPE;
                        column.Width = Convert.ToInt32(iWidth * 0.20);
                        break;

                    case "AccountNo":
                        column.Header.Caption = AppResource.ACCOUNTLISTEDIT_LBL_ACCNO;
                        column.Width = Convert.ToInt32(iWidth * 0.25);
                        // MaxLength limits what can be typed in the cell: 20 characters for the
                        // account number here and 50 for the description below.
                        column.MaxLength = 20;
                        break;

                    case "Description":
                        column.Header.Caption = AppResource.DESCRIPTION_CAPTION;
                        column.Width = Convert.ToInt32(iWidth * 0.50);
                        column.MaxLength = 50;
                        break;

                    default:
                        column.Hidden = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The five mask buttons differ only in the MaskOrderType they pass. That value picks which
        /// of the five mask fields ShowOrderMaskForm reads and updates.
        /// </summary>
        private void btnPurchaseOrder1_Click(object sender, EventArgs e)
        {
            ShowOrderMaskForm(MaskOrderType.PurchaseOrder);
        }

        private void btnTransferIn1_Click(object sender, EventArgs e)
        {
            ShowOrderMaskForm(MaskOrderType.TransferIn);
        }

        private void btnTransferOut1_Click(object sender, EventArgs e)
        {
            ShowOrderMaskForm(MaskOrderType.TransferOut);
        }

        private void btnInvoice_Click(object sender, EventArgs e)
        {
            ShowOrderMaskForm(MaskOrderType.Invoice);
        }

        private void btnCreditNote1_Click(object sender, EventArgs e)
        {
            ShowOrderMaskForm(MaskOrderType.CreditNote);
        }

        /// <summary>
        /// Opens the mask editor for one document type and, on OK, stores the edited mask,
        /// separator and three constants back into that type's mask field. In every case it then
        /// refreshes the display, keeping any start numbers the user has typed but not yet saved.
        /// </summary>
        private void ShowOrderMaskForm(MaskOrderType objType)
        {
            // This fresh Mask is only used if objType matches none of the five cases. In that case
            // the dialog opens with its default values, and on OK the second switch stores
            // nothing.
            Mask objMaskConfigure = new Mask();

            switch (objType)
            {
                case MaskOrderType.PurchaseOrder:
                    objMaskConfigure = objMaskPurchaseConfig;
                    break;

                case MaskOrderType.TransferIn:
                    objMaskConfigure = objMaskTransferInConfig;
                    break;

                case MaskOrderType.TransferOut:
                    objMaskConfigure = objMaskTransferOutConfig;
                    break;

                case MaskOrderType.Invoice:
                    objMaskConfigure = objMaskInvoiceConfig;
                    break;

                case MaskOrderType.CreditNote:
                    objMaskConfigure = objMaskCreditConfig;
                    break;
            }

            // The dialog is seeded with the current mask string, separator and three constants.
            // The type is passed as well, so the editor knows which document it numbers.
            var objOrderMask = new frmMaskOrder(objMaskConfigure.MaskS, objMaskConfigure.Seperator,
                objMaskConfigure.Constant1, objMaskConfigure.Constant2, objMaskConfigure.Constant3, objType);
            objOrderMask.ShowDialog();
            // Only OK copies the edited values back. Cancel or closing the dialog leaves the mask
            // field as it was, though the refresh below still runs.
            if (objOrderMask.DialogResult == DialogResult.OK)
            {
                objMaskConfigure.MaskS = objOrderMask.strMask;
                objMaskConfigure.Seperator = objOrderMask.strMaskSeperator;
                objMaskConfigure.Constant1 = objOrderMask.strc1;
                objMaskConfigure.Constant2 = objOrderMask.strc2;
                objMaskConfigure.Constant3 = objOrderMask.strc3;
                switch (objType)
                {
                    case MaskOrderType.PurchaseOrder:
                        // Type is stamped with the enum value before the field is set, so the
                        // stored mask carries the document kind it belongs to. SaveOrder stamps it
                        // again before the masks are handed to the shared configuration.
                        objMaskPurchaseConfig.Type = (int)MaskOrderType.PurchaseOrder;
                        objMaskPurchaseConfig = objMaskConfigure;
                        break;

                    case MaskOrderType.TransferIn:
                        objMaskTransferInConfig.Type = (int)MaskOrderType.TransferIn;
                        objMaskTransferInConfig = objMaskConfigure;
                        break;

                    case MaskOrderType.TransferOut:
                        objMaskTransferOutConfig.Type = (int)MaskOrderType.TransferOut;
                        objMaskTransferOutConfig = objMaskConfigure;
                        break;

                    case MaskOrderType.Invoice:
                        objMaskInvoiceConfig.Type = (int)MaskOrderType.Invoice;
                        objMaskInvoiceConfig = objMaskConfigure;
                        break;

                    case MaskOrderType.CreditNote:
                        objMaskCreditConfig.Type = (int)MaskOrderType.CreditNote;
                        objMaskCreditConfig = objMaskConfigure;
                        break;
                }
            }
            // Runs on cancel too. It also reloads the start number boxes (see FillPOPMask), so the
            // typed start numbers are put back afterwards.
            object startPO = txtNumebrPO.Value, startTI = txtNumebrTI.Value, startTO = txtNumebrTo.Value;
            // These are the invoice and credit note start numbers, held with the other three
            // across the FillPOPMask call.
            object startInv = txtNumebrInv.Value, startCredit = txtNumebrCredit.Value;
            FillPOPMask();
            txtNumebrPO.Value = startPO;
            txtNumebrTI.Value = startTI;
            txtNumebrTo.Value = startTO;
            txtNumebrInv.Value = startInv;
            txtNumebrCredit.Value = startCredit;
        }

        /// <summary>
        /// Reads only the five mask fields and writes the mask text boxes, the example boxes and
        /// the start number boxes. Call it after any mask field changes, so the preview matches
        /// what SaveOrder will store.
        /// </summary>
        private void FillPOPMask()
        {
            txtPurchaseOrder1.Text = objMaskPurchaseConfig.MaskS;
            txtTransferIn1.Text = objMaskTransferInConfig.MaskS;
            txtTransferOut1.Text = objMaskTransferOutConfig.MaskS;
            txtInvoice.Text = objMaskInvoiceConfig.MaskS;
            txtCreditNote1.Text = objMaskCreditConfig.MaskS;

            // Each example box shows a number built by the shared configuration's GetNewMaskOrder
            // from that mask's string, separator and three constants, with a final argument of 0.
            // The user sees the resulting format before saving.
            txtExamplePO.Text = Global.BRule.Configuration.GetNewMaskOrder(
                objMaskPurchaseConfig.MaskS,
                objMaskPurchaseConfig.Seperator,
                objMaskPurchaseConfig.Constant1,
                objMaskPurchaseConfig.Constant2,
                objMaskPurchaseConfig.Constant3, 0);

            // Same preview for the transfer in mask.
            txtExampleTI.Text = Global.BRule.Configuration.GetNewMaskOrder(
                objMaskTransferInConfig.MaskS,
                objMaskTransferInConfig.Seperator,
                objMaskTransferInConfig.Constant1,
                objMaskTransferInConfig.Constant2,
                objMaskTransferInConfig.Constant3, 0);

            // Same preview for the transfer out mask.
            txtExampleTO.Text = Global.BRule.Configuration.GetNewMaskOrder(
                objMaskTransferOutConfig.MaskS,
                objMaskTransferOutConfig.Seperator,
                objMaskTransferOutConfig.Constant1,
                objMaskTransferOutConfig.Constant2,
                objMaskTransferOutConfig.Constant3, 0);

            // Same preview for the invoice mask.
            txtExampleInv.Text = Global.BRule.Configuration.GetNewMaskOrder(
                objMaskInvoiceConfig.MaskS,
                objMaskInvoiceConfig.Seperator,
                objMaskInvoiceConfig.Constant1,
                objMaskInvoiceConfig.Constant2,
                objMaskInvoiceConfig.Constant3, 0);

            // Same preview for the credit note mask, shown in txtExampleCrNo.
            txtExampleCrNo.Text = Global.BRule.Configuration.GetNewMaskOrder(
                objMaskCreditConfig.MaskS,
                objMaskCreditConfig.Seperator,
                objMaskCreditConfig.Constant1,
                objMaskCreditConfig.Constant2,
                objMaskCreditConfig.Constant3, 0);

            // Start numbers come from the mask objects, which take the typed values only in
            // SaveOrder. A number typed but not yet saved is replaced whenever this runs;
            // ShowOrderMaskForm puts the typed values back after the mask dialog closes.
            txtNumebrPO.Value = objMaskPurchaseConfig.StartNo;
            // The other four start number boxes are loaded the same way, each from its own mask
            // field.
            txtNumebrTI.Value = objMaskTransferInConfig.StartNo;
            txtNumebrTo.Value = objMaskTransferOutConfig.StartNo;
            txtNumebrInv.Value = objMaskInvoiceConfig.StartNo;
            txtNumebrCredit.Value = objMaskCreditConfig.StartNo;
        }

        /// <summary>
        /// Collects the order tab settings into a new ConfigApp and writes it with the caller's
        /// transaction. The typed start numbers are copied into the mask fields first. Only for a
        /// single POS database are those masks pushed to the shared configuration and saved here.
        /// </summary>
        private void SaveOrder(SqlTransaction tran)
        {
            try
            {
                var objConfigApp = new ConfigApp();
                objConfigApp.PlaceOrderOnRelease = chkPlaceOrder.Checked;
                // SortEntries stores the combo's position, not a value. Reordering the combo items
                // changes what a saved setting means, and with nothing selected the index is -1.
                objConfigApp.SortEntries = cmbSortEntries.SelectedIndex;
                objConfigApp.Ascending = chkASC.Checked;
                objConfigApp.BlockShippingTO = chkBlockShippingTO.Checked;
                objConfigApp.DisableOrderNumberEditing = chkDisableOrderNumberEditing.Checked;
                objConfigApp.BlockPurchaseOrder = chkBlockPurchaseOrder.Checked;
                objConfigApp.DoNotAllowChangePOWhenShipped = chkDoNotAllowChangePOWhenShipped.Checked;
                objConfigApp.ItemChildReorder = chkChildReorder.Checked;
                objConfigApp.ItemKitReorder = chkKitReorder.Checked;
                objConfigApp.ItemCheckMPQ = chkCheckMPQ.Checked;
                // The numeric editor value is cast to int. The two matrix combos are unboxed
                // straight to int, so they must hold a boxed int. An empty selection or a value of
                // another type throws, and the exception leaves this method before anything is
                // written.
                objConfigApp.MatixLayoutCol = (int)numMtxColumns.Value;
                objConfigApp.MatixLayout2 = (int)cmbMatrixDim2.Value;
                objConfigApp.MatixLayout3 = (int)cmbMatrixDim3.Value;
                objConfigApp.HideMatrixHeader = chkHideMatrixHeader.Checked;
                objConfigApp.HideCostInformationOnPO = chkHideCostInfoOnPO.Checked;
                objConfigApp.HideCostInformationOnTI = chkHideCostInfoInTrIn.Checked;
                objConfigApp.HideCostInformationOnTO = chkHideCostInfoOnTO.Checked;
                // The five report paths come from the picker text boxes. An empty box saves an
                // empty path, which is what cancelling a picker leaves behind.
                objConfigApp.PathPurchaseOrder = txtPurchaseOrder.Text;
                objConfigApp.PathTransferIn = txtTransferIn.Text;
                objConfigApp.PathTransferOut = txtTransferOut.Text;
                // The invoice path is read from the purchase receipt picker box,
                // txtPurchaseReceipt1.
                objConfigApp.PathInvoice = txtPurchaseReceipt1.Text;
                objConfigApp.PathCreditNote = txtCreditNote.Text;

                // Convert.ToInt64 turns a null editor value into 0. Text that is not a number
                // throws a FormatException. These copies are made for every store type, even
                // though the masks themselves are only saved in the single POS branch below.
                objMaskPurchaseConfig.StartNo = Convert.ToInt64(txtNumebrPO.Value);
                objMaskTransferInConfig.StartNo = Convert.ToInt64(txtNumebrTI.Value);
                objMaskTransferOutConfig.StartNo = Convert.ToInt64(txtNumebrTo.Value);
                objMaskInvoiceConfig.StartNo = Convert.ToInt64(txtNumebrInv.Value);
                objMaskCreditConfig.StartNo = Convert.ToInt64(txtNumebrCredit.Value);

                // The ConfigApp is written first, under the same transaction as the mask save that
                // may follow. Both changes therefore share one commit or rollback.
                Global.BRule.DbApp.Config.WriteConfig(objConfigApp, tran);

                // For any other store type, neither the mask edits nor the copied start numbers
                // are saved by this method.
                if (ApplicationSession.Configuration.StoreType == StoreDatabaseType.SinglePosDB)
                {
                    // Each mask gets its Type stamped again before it is assigned to the shared
                    // configuration. This holds even if its dialog was never opened this session.
                    objMaskPurchaseConfig.Type = (int)MaskOrderType.PurchaseOrder;
                    Global.BRule.Configuration.objMaskPurchase = objMaskPurchaseConfig;
                    objMaskTransferInConfig.Type = (int)MaskOrderType.TransferIn;
                    Global.BRule.Configuration.objMaskTransferIn = objMaskTransferInConfig;
                    objMaskTransferOutConfig.Type = (int)MaskOrderType.TransferOut;
                    Global.BRule.Configuration.objMaskTransferOut = objMaskTransferOutConfig;
                    objMaskInvoiceConfig.Type = (int)MaskOrderType.Invoice;
                    Global.BRule.Configuration.objMaskInvoice = objMaskInvoiceConfig;
                    objMaskCreditConfig.Type = (int)MaskOrderType.CreditNote;
                    Global.BRule.Configuration.objMaskCredit = objMaskCreditConfig;
                    // SetMaskLength runs after all five masks are assigned and before SaveMask, so
                    // it works from the new masks rather than the previous ones.
                    Global.BRule.Configuration.SetMaskLength();
                    Global.BRule.Configuration.SaveMask(tran);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown to the caller, so the code that owns the transaction
                // sees it and none of the settings are reported as saved.
                throw ex;
            }
        }

        /// <summary>
        /// Lets the user pick a report file for purchase orders. The dialog starts in the
        /// PopReports folder under the application directory and lists only .rst files. FileName is
        /// cleared so an earlier pick is not prefilled. Cancelling clears the box, which removes
        /// any path chosen earlier.
        /// </summary>
        private void txtPurchaseOrder_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            dlgFileName.Title = AppResource.LBL_SELECT_COUPON_FORMAT;
            dlgFileName.Filter = "Sharp shooter file (*.rst)|*.rst";
            dlgFileName.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"PopReports\";
            dlgFileName.FileName = "";

            if (dlgFileName.ShowDialog() == DialogResult.OK)
            {
                txtPurchaseOrder.Text = dlgFileName.FileName;
            }
            else
            {
                txtPurchaseOrder.Text = "";
            }
        }

        /// <summary>
        /// Same picker behaviour for the transfer in report. Cancel empties the box, and SaveOrder
        /// stores its text as PathTransferIn.
        /// </summary>
        private void txtTransferIn_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            dlgFileName.Title = AppResource.LBL_SELECT_COUPON_FORMAT;
            dlgFileName.Filter = "Sharp shooter file (*.rst)|*.rst";
            dlgFileName.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"PopReports\";
            dlgFileName.FileName = "";

            if (dlgFileName.ShowDialog() == DialogResult.OK)
            {
                txtTransferIn.Text = dlgFileName.FileName;
            }
            else
            {
                txtTransferIn.Text = "";
            }
        }

        /// <summary>
        /// Same picker behaviour for the transfer out report, saved as PathTransferOut.
        /// </summary>
        private void txtTransferOut_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            dlgFileName.Title = AppResource.LBL_SELECT_COUPON_FORMAT;
            dlgFileName.Filter = "Sharp shooter file (*.rst)|*.rst";
            dlgFileName.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"PopReports\";
            dlgFileName.FileName = "";

            if (dlgFileName.ShowDialog() == DialogResult.OK)
            {
                txtTransferOut.Text = dlgFileName.FileName;
            }
            else
            {
                txtTransferOut.Text = "";
            }
        }

        /// <summary>
        /// Same picker behaviour, but the chosen file is saved by SaveOrder as PathInvoice.
        /// </summary>
        private void txtPurchaseReceipt_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            dlgFileName.Title = AppResource.LBL_SELECT_COUPON_FORMAT;
            dlgFileName.Filter = "Sharp shooter file (*.rst)|*.rst";
            dlgFileName.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"PopReports\";
            dlgFileName.FileName = "";

            if (dlgFileName.ShowDialog() == DialogResult.OK)
            {
                txtPurchaseReceipt1.Text = dlgFileName.FileName;
            }
            else
            {
                txtPurchaseReceipt1.Text = "";
            }
        }

        /// <summary>
        /// Same picker behaviour for the credit note report, saved as PathCreditNote.
        /// </summary>
        private void txtCreditNote_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            dlgFileName.Title = AppResource.LBL_SELECT_COUPON_FORMAT;
            dlgFileName.Filter = "Sharp shooter file (*.rst)|*.rst";
            dlgFileName.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"PopReports\";
            dlgFileName.FileName = "";

            if (dlgFileName.ShowDialog() == DialogResult.OK)
            {
                txtCreditNote.Text = dlgFileName.FileName;
            }
            else
            {
                txtCreditNote.Text = "";
            }
        }

        /// <summary>
        /// Item Create Tab
        /// </summary>
        private void ItemCreateTab()
        {
            // The order of these items matters. Minimum sits at index 0 and maximum at index 1,
            // and SaveItemCreate stores the index, not the item value.
            cmbLookupCodeCheck.Items.AddRange(
                new[]
                {
                    new ValueListItem(EnumLCodeLengthCheck.minimum, AppResource.LBL_MINIMUM),
                    new ValueListItem(EnumLCodeLengthCheck.maximum, AppResource.LBL_MAXIMUM)
                });

            // The tax list is bound by ID and Description and starts on its first row.
            // SaveItemCreate only writes a tax row when the index is above 0, so leaving the first
            // row selected stores no default tax.
            DataTable dtbl = CBO.LoadItemTax();
            cmbTax.ValueMember = "ID";
            cmbTax.DisplayMember = "Description";
            cmbTax.DataSource = dtbl;
            cmbTax.SelectedIndex = 0;

            //-- For Barcode Type Load --
            DataTable dtblBarcodeType = PreviewData.BarcodeType;
            cmbBarCode.ValueMember = "ID";
            cmbBarCode.DisplayMember = "Description";
            // Same binding for barcode types. Here SaveItemCreate stores the selected index rather
            // than the ID, so the row order of PreviewData.BarcodeType decides what a saved value
            // means.
            cmbBarCode.DataSource = dtblBarcodeType;
            cmbBarCode.SelectedIndex = 0;

            // Matrix sequence starts checked, so matrix attribute starts disabled. Description is
            // checked and locked, which makes the first digit of the mandatory flag string 1
            // unless other code changes it.
            chkMatrixSeq.CheckState = CheckState.Checked;
            chkMatrixAtt.Enabled = false;
            chkDescription.CheckState = CheckState.Checked;
            chkDescription.Enabled = false;
        }

        /// <summary>
        /// Keeps the two matrix options from both being on through the UI. Unchecking sequence
        /// enables attribute, and checking sequence disables and clears it. An indeterminate state
        /// changes nothing.
        /// </summary>
        private void chkMatrixSeq_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMatrixSeq.CheckState == CheckState.Unchecked)
                chkMatrixAtt.Enabled = true;
            else if (chkMatrixSeq.CheckState == CheckState.Checked)
            {
                chkMatrixAtt.Enabled = false;
                chkMatrixAtt.CheckState = CheckState.Unchecked;
            }
        }

        private void chkMatrixAtt_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMatrixAtt.CheckState == CheckState.Unchecked)
            {
            }
        }

        /// <summary>
        /// Builds the empty table that SaveItemCreate fills. ID is an Int32 column and Value and
        /// Data are string columns, so the assigned IDs and values are converted to those types
        /// when each row is set.
        /// </summary>
        private DataTable ItemCrateTable()
        {
            var dtblItemCreate = new DataTable();
            dtblItemCreate.Columns.Add("ID", typeof(Int32));
            dtblItemCreate.Columns.Add("Value", typeof(string));
            dtblItemCreate.Columns.Add("Data", typeof(string));
            return dtblItemCreate;
        }

        /// <summary>
        /// Walks the six tabs in order, one switch case per pass of i from 1 to 6, appending rows
        /// for each tab. The whole table is then saved in one call, followed by the user fields,
        /// all under the caller's transaction.
        /// </summary>
        private void SaveItemCreate(SqlTransaction tran)
        {
            try
            {
                DataTable dtblItemCreate = ItemCrateTable();
                string strItemOptions = "";
                DataRow drItemCreate;
                for (int i = 1; i < 7; i++)
                {
                    switch (i)
                    {
                        //--LookupCode Tab--//
                        case 1:
                            // A null length converts to 0, so an empty or zero length adds no row.
                            // A value beyond the Int16 range throws an OverflowException.
                            if (Convert.ToInt16(txtLookupCodeLength.Value) > 0)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strLookupCodeLength;
                                drItemCreate["Value"] = txtLookupCodeLength.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }

                            drItemCreate = dtblItemCreate.NewRow();

                            // Builds a five-digit flag string, one 0 or 1 per checkbox, in this
                            // order: matrix sequence, matrix attribute, item alias, supplier
                            // currency, then the length check. For example, sequence and alias
                            // checked with maximum selected gives "10101". Readers of this row
                            // depend on the positions.
                            strItemOptions = Convert.ToInt16(chkMatrixSeq.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chkMatrixAtt.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chkItemAlise.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chkSupplierCurr.Checked).ToString();
                            // With maximum selected the digit is 1. Minimum (index 0) and no
                            // selection (-1) both fall to 0, so those two cases are stored the
                            // same way.
                            if (Convert.ToInt16(cmbLookupCodeCheck.SelectedIndex) > 0)
                                strItemOptions += Convert.ToInt16(cmbLookupCodeCheck.SelectedIndex);
                            else
                                strItemOptions += Convert.ToInt16(0);
                            drItemCreate["ID"] = strLookupCodeLengthCheck;
                            drItemCreate["Value"] = strItemOptions;
                            drItemCreate["Data"] = null;
                            dtblItemCreate.Rows.Add(drItemCreate);

                            break;
                        //-- Item Option Tab --//
                        case 2:
                            // The nine mandatory-field digits are, in order: description, extended
                            // description, department, category, the three sub descriptions,
                            // weight and bin location. With only description and bin location
                            // checked the value is "100000001".
                            strItemOptions = "";
                            drItemCreate = dtblItemCreate.NewRow();

                            strItemOptions = Convert.ToInt16(chkDescription.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chkExtDescription.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chkDepartment.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chkCategory.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chksubDesc1.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chksubDesc2.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chksubDesc3.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chkWeight.Checked).ToString();
                            strItemOptions += Convert.ToInt16(chkBinLocation.Checked).ToString();

                            drItemCreate["ID"] = strMandatory;
                            drItemCreate["Value"] = strItemOptions;
                            drItemCreate["Data"] = null;
                            dtblItemCreate.Rows.Add(drItemCreate);
                            break;

                        //-- Calculation Tab --//
                        case 3:
                            // Each calculation field adds its own row, and only when its editor
                            // value is not null. A field left without a value leaves no row, so
                            // the reader keeps its own default for it.
                            if (txtCalcOrder.Value != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strCalcOrder;
                                drItemCreate["Value"] = txtCalcOrder.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (txtCost.Value != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strCost;
                                drItemCreate["Value"] = txtCost.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (txtRCost.Value != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strRCost;
                                drItemCreate["Value"] = txtRCost.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (txtPrice.Value != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strPrice;
                                drItemCreate["Value"] = txtPrice.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (txtPriceA.Value != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strPriceA;
                                drItemCreate["Value"] = txtPriceA.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (txtPriceB.Value != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strPriceB;
                                drItemCreate["Value"] = txtPriceB.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (txtPriceC.Value != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strPriceC;
                                drItemCreate["Value"] = txtPriceC.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }

                            break;

                        //--Input Method Alpha Tab--//
                        case 4:
                            // For the input method controls the row IDs are literal numbers. Each
                            // control has its own ID, which the reader must match, and a control
                            // whose GetText is null adds no row.
                            if (ctLItemLookupCode.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1001;
                                drItemCreate["Value"] = ctLItemLookupCode.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlDescription.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1006;
                                drItemCreate["Value"] = ctlDescription.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlExtDiscription.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1011;
                                drItemCreate["Value"] = ctlExtDiscription.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlBinLocation.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1016;
                                drItemCreate["Value"] = ctlBinLocation.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlSDesc1.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1021;
                                drItemCreate["Value"] = ctlSDesc1.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlSDesc2.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1026;
                                drItemCreate["Value"] = ctlSDesc2.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlSDesc3.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1027;
                                drItemCreate["Value"] = ctlSDesc3.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlChildLCode.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1031;
                                drItemCreate["Value"] = ctlChildLCode.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlChildDiscription.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1036;
                                drItemCreate["Value"] = ctlChildDiscription.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            break;

                        //--Input Method Beta Tab--//
                        case 5:
                            // The matrix input controls use a separate set of literal IDs,
                            // distinct from the ones above. As before, a null GetText skips the
                            // row.
                            if (ctlILCodeMatrix.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1002;
                                drItemCreate["Value"] = ctlILCodeMatrix.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlDescriptionMatrix.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1007;
                                drItemCreate["Value"] = ctlDescriptionMatrix.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlExtDescriptionMatrix.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1012;
                                drItemCreate["Value"] = ctlExtDescriptionMatrix.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlBinLocationMatrix.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1017;
                                drItemCreate["Value"] = ctlBinLocationMatrix.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlSDescMatrix1.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1022;
                                drItemCreate["Value"] = ctlSDescMatrix1.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlSDescMatrix2.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1025;
                                drItemCreate["Value"] = ctlSDescMatrix2.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlSDescMatrix3.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1028;
                                drItemCreate["Value"] = ctlSDescMatrix3.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlMatrixLookupCode.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1032;
                                drItemCreate["Value"] = ctlMatrixLookupCode.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlMatrixDesc.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1037;
                                drItemCreate["Value"] = ctlMatrixDesc.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            if (ctlAttLookupCode.GetText != null)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = 1039;
                                drItemCreate["Value"] = ctlAttLookupCode.GetText;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            break;

                        //-- Other Tab --//
                        case 6:
                            // The tax row stores cmbTax.Value, the ID column of the bound table,
                            // and only when an entry after the first is selected.
                            if (cmbTax.SelectedIndex > 0)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strTax;
                                drItemCreate["Value"] = cmbTax.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            // Unlike tax, the barcode row stores the selected index itself. Index
                            // 2, for example, saves "2" whatever ID that row of the barcode table
                            // carries.
                            if (cmbBarCode.SelectedIndex > 0)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strBarCode;
                                drItemCreate["Value"] = cmbBarCode.SelectedIndex;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            // A null rate converts to 0, so an empty or zero rate adds no row.
                            // When a row is written it holds the editor's value as entered, not
                            // the converted Int16.
                            if (Convert.ToInt16(txtSuppTaxRate.Value) != 0)
                            {
                                drItemCreate = dtblItemCreate.NewRow();
                                drItemCreate["ID"] = strSuppTaxRate;
                                drItemCreate["Value"] = txtSuppTaxRate.Value;
                                drItemCreate["Data"] = null;
                                dtblItemCreate.Rows.Add(drItemCreate);
                            }
                            break;
                    }
                }
                // The table goes to cmdConfig in a single call, followed by the user field record,
                // so both are written under the same transaction as the order settings.
                cmdConfig.SaveItemCreate(dtblItemCreate, tran);
                ctlUserFields1.SaveRecord(tran);
            }
            catch (Exception ex)
            {
                // Failures are rethrown so the caller that owns the transaction learns the item
                // creation settings were not stored.
                throw ex;
            }
        }
    }
}
