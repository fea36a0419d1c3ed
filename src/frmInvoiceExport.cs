/*
 * Exports posted supplier invoices for a date range to a CSV file. The dialog collects the range
 * and a path; a browse button can fill the path from a save dialog. Accept checks the path and
 * calls the static Export. Export runs one parameterized query, formats every value through Csv
 * and writes the whole file at once. Query or write errors are reported and make Accept return
 * false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Exports the posted supplier invoices of a period to a comma-separated file for the
    /// accounting program: one line an invoice with its supplier, the supplier's invoice number
    /// and date, totals and posting date.
    /// </summary>
    public class frmInvoiceExport : frmSimpleDialog
    {
        private const string SQL_INVOICES =
            "SELECT I.Number, S.Code AS SupplierCode, S.SupplierName, I.SupplierInvNo, I.SupplierInvDate, " +
            "I.TotalAmount, I.TotalTax, I.DatePosted FROM POD_Invoice I LEFT JOIN Supplier S ON S.ID = I.SupplierID " +
            "WHERE I.Status = @Status AND I.DatePosted >= @From AND I.DatePosted < @To ORDER BY I.DatePosted, I.Number";
        private const string MSG_EXPORTED = "{0} invoices were exported to {1}.";
        private const string MSG_NO_FILE = "Enter the file to export to.";

        private DateTimePicker dtFrom;
        private DateTimePicker dtTo;
        private UltraTextEditor txtFile;

        public frmInvoiceExport()
        {
            Text = "Export to Accounts";
            // From defaults to the first day of the current month through AddDays(1 - Day). For
            // example, on the 17th it subtracts 16 days.
            dtFrom = AddField("From", new DateTimePicker { Name = "dtFrom", Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(1 - DateTime.Today.Day) });
            dtTo = AddField("To", new DateTimePicker { Name = "dtTo", Format = DateTimePickerFormat.Short, Value = DateTime.Today });
            txtFile = AddField(AppResource.LBL_EXPORT_FILE_SPECIFICATION, new UltraTextEditor { Name = "txtFile" });
            // The browse button is 40 pixels wide, right-aligned with the file box, and wired to
            // cmdBrowse_Click.
            Button l_Browse = AddField(null, new Button { Name = "cmdBrowse", Text = "..." }, 24);
            l_Browse.Width = 40;
            l_Browse.Left = txtFile.Right - l_Browse.Width;
            l_Browse.Click += new EventHandler(cmdBrowse_Click);
            cmdOK.Text = AppResource.LBL_EXPORT_DATA;
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog l_Dlg = new SaveFileDialog())
            {
                l_Dlg.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                // The save dialog starts from the path already typed.
                l_Dlg.FileName = txtFile.Text;
                if (l_Dlg.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = l_Dlg.FileName;
            }
        }

        /// <summary>
        /// Writes the posted invoices from <paramref name="from"/> to <paramref name="to"/> (whole
        /// days) into <paramref name="fileName"/>; returns how many were written.
        /// </summary>
        public static int Export(DateTime from, DateTime to, string fileName)
        {
            // Status is matched against the integer value of InvoiceStatus.Posted, so only posted
            // invoices are read.
            DataSet l_Ds = SqlHelper.ExecuteDataset(GlobalRMS.DbRms.Session.ConnectionString, CommandType.Text, SQL_INVOICES,
                new SqlParameter("@Status", (int)InvoiceStatus.Posted),
                new SqlParameter("@From", from.Date),
                new SqlParameter("@To", to.Date.AddDays(1)));
            DataTable l_Rows = l_Ds.Tables[0];
            StringBuilder l_Out = new StringBuilder();
            // These eight header names follow the same order as the eight fields written per row
            // below; a change to one needs the same change to the other.
            l_Out.AppendLine("Number,SupplierCode,SupplierName,SupplierInvoiceNumber,SupplierInvoiceDate,TotalAmount,TotalTax,DatePosted");
            foreach (DataRow l_Row in l_Rows.Rows)
            {
                l_Out.Append(Csv(l_Row["Number"])).Append(',')
                     .Append(Csv(l_Row["SupplierCode"])).Append(',')
                     .Append(Csv(l_Row["SupplierName"])).Append(',')
                     .Append(Csv(l_Row["SupplierInvNo"])).Append(',')
                     .Append(Csv(l_Row["SupplierInvDate"])).Append(',')
                     .Append(Csv(l_Row["TotalAmount"])).Append(',')
                     .Append(Csv(l_Row["TotalTax"])).Append(',')
                     .Append(Csv(l_Row["DatePosted"])).AppendLine();
            }
            // The file is written only after every row is formatted, and it replaces any existing
            // file. Encoding.UTF8 writes a byte order mark first.
            File.WriteAllText(fileName, l_Out.ToString(), Encoding.UTF8);
            // The count equals the number of data lines written. With no invoices, the file holds
            // only the header and 0 is returned.
            return l_Rows.Rows.Count;
        }

        /// <summary>A value as a CSV field: dates as yyyy-MM-dd, numbers invariant, text quoted.</summary>
        private static string Csv(object value)
        {
            // Null values become empty, unquoted fields.
            if (value == null || value == DBNull.Value)
                return string.Empty;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            // Floating and decimal values are rounded to two places with a dot separator, e.g.
            // 12.345m gives 12.35. Integer values fall through to the quoted text branch.
            if (value is decimal || value is double || value is float)
                return Convert.ToDecimal(value).ToString("0.00", CultureInfo.InvariantCulture);
            // Any other value is quoted, with inner quotes doubled, so a "B" becomes "a ""B""".
            return "\"" + Convert.ToString(value).Replace("\"", "\"\"") + "\"";
        }

        protected override bool Accept()
        {
            // Only an empty path is refused here. A path that cannot be written throws inside
            // Export and is handled in the catch below.
            if (txtFile.Text.Trim().Length == 0)
            {
                GlobalRMS.HandleValidation(MSG_NO_FILE);
                txtFile.Focus();
                return false;
            }
            try
            {
                int l_Count = Export(dtFrom.Value, dtTo.Value, txtFile.Text.Trim());
                MessageBox.Show(this, string.Format(MSG_EXPORTED, l_Count, txtFile.Text.Trim()), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the query or the write is shown through HandleError, and
                // false is returned.
                GlobalRMS.HandleError(ex);
                return false;
            }
        }
    }
}
