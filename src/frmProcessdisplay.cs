/*
 * Counts the purchase documents still waiting to be processed and shows them read-only, as three
 * labels added through AddField. When the form loads, one query returns a single row holding the
 * number of released orders, open receipts and new invoices. The three values are written into the
 * labels by position. A SqlException goes to GlobalRMS.HandleError and leaves the labels blank.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Shown at start when the advanced purchasing panel is on: the purchase documents still
    /// waiting to be processed (open orders, open receipts and supplier invoices not posted).
    /// </summary>
    public class frmProcessdisplay : frmSimpleDialog
    {
        /// <summary>
        /// A SELECT with no FROM always yields exactly one row. Its three columns come in the order
        /// orders, receipts, invoices, and OnLoad reads them by index in that order.
        /// </summary>
        private const string SQL_PENDING =
            "SELECT (SELECT COUNT(*) FROM POD_Order WHERE Status = @OrderOpen), " +
            "(SELECT COUNT(*) FROM POD_Receipt WHERE Status = @ReceiptOpen), " +
            "(SELECT COUNT(*) FROM POD_Invoice WHERE Status = @InvoiceNew)";

        private Label lblOrders;
        private Label lblReceipts;
        private Label lblInvoices;

        public frmProcessdisplay()
        {
            Text = "Documents to Process";
            lblOrders = AddField("Open orders", new Label { Name = "lblOrders" });
            lblReceipts = AddField("Open receipts", new Label { Name = "lblReceipts" });
            lblInvoices = AddField("Invoices not posted", new Label { Name = "lblInvoices" });
            cmdCancel.Visible = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // The statuses are sent as int parameters cast from the status enums, so the SQL
                // text holds no literal status codes.
                DataSet l_Ds = SqlHelper.ExecuteDataset(GlobalRMS.DbRms.Session.ConnectionString, CommandType.Text, SQL_PENDING,
                    new SqlParameter("@OrderOpen", (int)POAndTransferOrderStatus.Released),
                    new SqlParameter("@ReceiptOpen", (int)ReceiptStatus.Open),
                    new SqlParameter("@InvoiceNew", (int)InvoiceStatus.New));
                // Taking Rows[0] without a check is sound because the query always returns one
                // row.
                DataRow l_Row = l_Ds.Tables[0].Rows[0];
                lblOrders.Text = Convert.ToString(l_Row[0]);
                lblReceipts.Text = Convert.ToString(l_Row[1]);
                lblInvoices.Text = Convert.ToString(l_Row[2]);
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; any other exception leaves OnLoad.
                GlobalRMS.HandleError(ex);
            }
        }
    }
}
