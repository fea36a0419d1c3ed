/*
 * Fills a delivery order card from its order entity, then sets which controls are read-only,
 * visible or editable, with SQL helpers for a label temp table and order lookups.
 * InitRecordControl copies the stored values from CBOE into the header controls. It then calls
 * UpdateFieldLocation, UpdateFieldInvDiscount, UpdateFieldCurrency and UpdateTotals, which set
 * visibility, formatting, the exchange-rate warning and the total from that same entity.
 * UpdateFieldStatus makes every header field read-only, and UpdateGridEntries opens the item grid
 * and its buttons for editing.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.APP.Common.AppEvent;
using MELDADEX.APP.Common.Class;
using MELDADEX.APP.Common.Entities;
using MELDADEX.APP.Common.Globalizations;
using MELDADEX.APP.Common.Settings;
using MELDADEX.APP.Common.UIHelpers;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Classes;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.ResMgr;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.KeywordInputForm;
using MELDADEX.POP.BO;

namespace MELDADEX.POP
{
    public partial class frmOrderDelCard : frmOrderBaseCard
    {

        /// <summary>
        /// Builds the #POPLabel temp table on the given connection. A # table lives only as long as
        /// that SQL Server session, so later queries that read it must run on the same cn.
        /// </summary>
        public void CreateReportTable(System.Data.SqlClient.SqlConnection cn)
        {
            string sqlrawTable = @"CREATE TABLE #POPLabel ([ItemId][int], [LotId][int], [LotNumber][nvarchar](200), [Quantity][float], [ExpiryDate][DateTime], [ItemClassId][int], [serialId][int], [SerailInfo][nvarchar](800)DEFAULT(''))";
            strTempTableName = "#POPLabel";
            // DropTempReportTable runs before the CREATE, because creating a #table whose name
            // already exists in the session makes SQL Server fail.
            this.DropTempReportTable(cn);

            // Puts strTempTableName into the script so the created table and the stored name
            // match; with the value set just above, the text stays the same.
            sqlrawTable = sqlrawTable.Replace("#POPLabel", strTempTableName);
            MELDADEX.RMSPOP.DB.SqlHelper.ExecuteNonQuery(cn, CommandType.Text, sqlrawTable);

        }


        /// <summary>
        /// Counts every row of RR1038_LotHistory, with no filter on order or item; count(*) already
        /// returns 0 on an empty table.
        /// </summary>
        public int GetPOD_LOTNUMBERCount()
        {
            string sql = @" select isnull(count(*),0) from RR1038_LotHistory ";
            var obj = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteScalar(((boBase)this.BO).BRule.DbRms.Session.ConnectionString, CommandType.Text, sql);
            return System.Convert.ToInt32(obj);
        }

        /// <summary>
        /// Finds the POD_order id whose rmsid is the given purchase order id.
        /// </summary>
        public int GetPOIDLocal(int intOrderId)
        {
            string sql = @"select pop.id from purchaseorder po inner join POD_order POP on po.id =pop.rmsid where pop.rmsid=  @@";
            // The id is an int, so only its digits go into the SQL text.
            sql = sql.Replace("@@",intOrderId.ToString());
            var obj = MELDADEX.RMSPOP.DB.SqlHelper.ExecuteScalar(((boBase)this.BO).BRule.DbRms.Session.ConnectionString, CommandType.Text,sql);
            // If the query finds no row, the null result converts to 0.
            return System.Convert.ToInt32(obj);
        }

        /// <summary>
        /// Keeps the ENABLE toggle's caption and the grid's comment preview rows in step. An
        /// unchecked button offers "show" and a checked one offers "hide", while preview rows
        /// follow the checked state.
        /// </summary>
        private void EnableExtComment()
        {
            bool state = (bool)(_toolBar.Tools["ENABLE"] as StateButtonTool).Checked;
            if (!state) _toolBar.Tools["ENABLE"].SharedProps.Caption = AppResource.LBL_SHOW_COMMENTS;
            else _toolBar.Tools["ENABLE"].SharedProps.Caption = AppResource.LBL_HIDE_COMMENTS;
            ugItem.DisplayLayout.Bands[0].AutoPreviewEnabled = state;
        }

        private bool ExtCommentEnabled()
        {
            return (bool)(_toolBar.Tools["ENABLE"] as StateButtonTool).Checked;
        }

        #region UI Methods

        protected override void InitRecordControl()
        {
            //Static Value
            boOrder.borOrder B = CBOE;
            txtOrderNo.Text = B.Number;
            cmbStatus.Value = (int)B.OrderStatus;
            cmbDelStatus.Value = (int)B.DeliveryStatus;
            cmbInvStatus.Value = (int)B.InvoiceStatus;
            txtReference.Text = B.Reference;
            txtSupplierDocNo.Text = B.SupplierDocNo;

            txtOrderDate.Value = B.OrderDate;
            txtRequiredDate.Value = B.RequiredDate;
            // A null placed date clears the editor; a stored date is read only when one is
            // present.
            if (B.IsDatePlacedNull())
                txtDatePlaced.Value = null;
            else
                txtDatePlaced.Value = B.DatePlaced;


            txtSupplier.Text = B.SupplierCode;

            cmbLocation.Value = (int)B.LocationType;
            txtLocation.Text = B.LocationCode;

            txtAddrTo.Text = B.AddrTo;
            txtShipTo.Text = B.ShipTo;

            txtPurchaser.Text = B.PurchaserCode;
            txtPurchaser2.Text = B.PurchaserName;
            txtRequisitioner.Text = B.Requisitioner;

            txtShipVia.Text = B.ShipViaCode;
            txtShipVia2.Text = B.ShipViaName;
            txtFOBPoint.Text = B.FOBPoint;
            txtFreight.Text = B.Freight;

            txtPayTerm.Text = B.PayTermCode;
            txtPayTerm2.Text = B.PayTermName;

            cmbInvDiscMode.Value = (int)B.InvDiscMode;
            numInvDiscValue.Value = B.InvDiscValue;

            txtCurrency.Text = B.CurrencyCode;
            numExchangeRate.Value = B.ExchangeRate;

            txtComment.Text = B.Comment;

            cmbSource.Value = (int)B.DocSource;
            // The source label and combo are shown only for documents whose source is not rdsPOP.
            lblSource.Visible = ((int)B.DocSource != (int)POD_DocSource.rdsPOP);
            cmbSource.Visible = ((int)B.DocSource != (int)POD_DocSource.rdsPOP);

            txtSupplierDelNo.Text = B.SupplierDelNo;
            if (B.IsSupplierDelDateNull())
                txtSupplierDelDate.Value = null;
            else
                txtSupplierDelDate.Value = B.SupplierDelDate;
            txtPostingComment.Text = B.PostingComment;


            //Dynamic Value
            UpdateFieldLocation();
            UpdateFieldInvDiscount();
            UpdateFieldCurrency();

            UpdateTotals();

            if (this.BO != null && this.BO.RmsOrder.Current != null)
            {
                // True when the order comes from a worksheet but has no pay term id.
                bool IsPayTermIDNull = this.BO.Current.PayTermID == 0 && this.BO.Current.WorksheetID != 0;

                // Non-empty RMS order terms replace the pay term name when there is no worksheet
                // or the worksheet left no pay term. The new name is written both to the text box
                // and back into the entity. For example, WorksheetID 5, PayTermID 0 and Terms "Net
                // 30" give the name "Net 30".
                if (!string.IsNullOrEmpty(this.BO.RmsOrder.Current.Terms) && (this.BO.Current.WorksheetID == 0 || IsPayTermIDNull))
                    txtPayTerm2.Text = B.PayTermName = this.BO.RmsOrder.Current.Terms;
            }
        }

        private void UpdateTotals()
        {
            numTotal.Value = this.CBOE.TotalAmount;
        }

        private void UpdateFieldStatus()
        {
            txtOrderNo.ReadOnly = true;
            txtReference.ReadOnly = true;
            txtSupplierDocNo.ReadOnly = true;
            txtOrderDate.ReadOnly = true;
            txtRequiredDate.ReadOnly = true;
            txtDatePlaced.ReadOnly = true;

            txtSupplier.ReadOnly = true;
            // Header fields stay read-only, but the lookup button stays visible on supplier,
            // purchaser, ship-via and pay term; it is hidden for location.
            txtSupplier.ButtonsRight["FL"].Visible = true;

            cmbLocation.ReadOnly = true;
            txtLocation.ReadOnly = true;
            txtLocation.ButtonsRight["FL"].Visible = false;
            txtAddrTo.ReadOnly = true;
            txtShipTo.ReadOnly = true;

            txtPurchaser.ReadOnly = true;
            txtPurchaser.ButtonsRight["FL"].Visible = true;
            txtRequisitioner.ReadOnly = true;

            txtShipVia.ReadOnly = true;
            txtShipVia.ButtonsRight["FL"].Visible = true;

            txtFOBPoint.ReadOnly = true;
            txtFreight.ReadOnly = true;

            txtPayTerm.ReadOnly = true;
            txtPayTerm.ButtonsRight["FL"].Visible = true;

            cmbInvDiscMode.ReadOnly = true;
            numInvDiscValue.ReadOnly = true;

            txtComment.ReadOnly = true;
        }

        private void UpdateFieldLocation()
        {
            // The location code box is hidden when the location type is LocationNone.
            txtLocation.Visible = (CBOE.LocationType != OrderLocationType.LocationNone);
        }

        private void UpdateFieldInvDiscount()
        {
            // A discount value is shown only for the Percentage and FixedAmount modes; any other
            // mode hides it.
            switch (CBOE.InvDiscMode)
            {
                case InvoiceDiscountMode.Percentage:
                    numInvDiscValue.Visible = true;
                    break;
                case InvoiceDiscountMode.FixedAmount:
                    numInvDiscValue.Visible = true;
                    break;
                default:
                    numInvDiscValue.Visible = false;
                    break;
            }
        }

        private void UpdateFieldCurrency()
        {
            int currencyid = CBOE.CurrencyID;
            // A CurrencyID of 0 hides the exchange rate.
            bool isVisible = (currencyid != 0);

            numExchangeRate.Visible = isVisible;
            UpdateFieldCurrencyCached(currencyid);
            UpdateFieldExchRate();
        }

        private void UpdateFieldCurrencyCached(int currencyid)
        {
            // Clears the format settings on the cost columns, the discount and the total so they
            // fall back to default formatting.
            UltraGridBand band = ugItem.DisplayLayout.Bands[0];
            band.Columns["UnitCost"].FormatInfo = null;
            band.Columns["ExtendedCost"].FormatInfo = null;
            numInvDiscValue.FormatProvider = null;
            numTotal.FormatProvider = null;
        }

        private void UpdateFieldExchRate()
        {
            string strErr = null;
            // Shows the currency's own rate as an error when the order's rate differs from it. For
            // example, 1.10 on the order against 1.12 shows "1.12". A null message clears the
            // error, and nothing is flagged when there is no currency.
            if (this.CBOE.Currency != null)
                if (CBOE.ExchangeRate != this.CBOE.Currency.ExchangeRate)
                    strErr = this.CBOE.Currency.ExchangeRate.ToString();
            _errPRV.SetError(numExchangeRate, strErr);
        }

        private void UpdateGridEntries()
        {
            // Makes the item grid editable and turns on the add, edit, delete and scan buttons.
            ugItem.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            cmdItemAdd.Enabled = true;
            cmdItemEdit.Enabled = true;
            cmdItemDel.Enabled = true;
            cmdItemScan.Enabled = true;
        }

        #endregion
    }
}
