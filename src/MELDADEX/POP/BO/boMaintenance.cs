using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using RetailHero.POS.Device.NewReceiptPrinter;
using SelneRia.POS.Core.Shared.Enumerations;

namespace MELDADEX.POP.BO
{
    #region Database maintenance

    /// <summary>
    /// Rebuilds the indexes of the store database's tables.
    /// </summary>
    public class boReindex : boBase
    {
        public boReindex(BusinessRule brule) : base(brule) { }

        /// <summary>The user tables of the store database.</summary>
        public List<string> GetTables()
        {
            using (SqlConnection cn = OpenConnection())
                return SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT name FROM sys.objects WHERE type = 'U' ORDER BY name").Tables[0]
                    .Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).ToList();
        }

        /// <summary>Rebuilds the indexes of a table (a name the database does not list is refused).</summary>
        public void ReIndex(SqlConnection cn, string table)
        {
            if (!GetTables().Contains(table, StringComparer.OrdinalIgnoreCase))
                throw new ArgumentException("Unknown table " + table, "table");
            SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "DBCC DBREINDEX ('" + table.Replace("'", "''") + "')");
        }
    }

    /// <summary>
    /// Removes all sales (transactions and their lines) from the store database.
    /// </summary>
    public class boDeleteTransactions : boBase
    {
        public boDeleteTransactions(BusinessRule brule) : base(brule) { }

        /// <summary>Deletes the transactions, their lines and the tender totals of the batches.</summary>
        public void DeleteTransactions()
        {
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                Exec(trn, "DELETE FROM TransactionEntry");
                Exec(trn, "DELETE FROM [Transaction]");
                Exec(trn, "DELETE FROM TenderTotals");
                trn.Commit();
            }
        }

        /// <summary>Resets what the sales left on the items and batches.</summary>
        public void UpdateDefaultValues()
        {
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                Exec(trn, "UPDATE Item SET LastSold = NULL");
                Exec(trn, "UPDATE Batch SET Sales = 0, Returns = 0, Tax = 0");
                trn.Commit();
            }
        }
    }

    /// <summary>
    /// Removes old entries of the item movement history (the audit log of stock changes).
    /// </summary>
    public class boDeleteAuditLogs : boBase
    {
        public boDeleteAuditLogs(BusinessRule brule) : base(brule) { }

        /// <summary>Deletes the entries before a date; returns how many.</summary>
        public int DeleteAuditLogs(DateTime before)
        {
            using (SqlConnection cn = OpenConnection())
                return SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "DELETE FROM POH_ItemMovement WHERE [Date] < @D", P("@D", before));
        }
    }

    /// <summary>
    /// Changes the collation of the store database.
    /// </summary>
    public class boChangeCollation : boBase
    {
        public boChangeCollation(BusinessRule brule) : base(brule) { }

        /// <summary>Sets the database's collation (letters, digits and underscores only).</summary>
        public void Change(string collation)
        {
            if (string.IsNullOrEmpty(collation) || !collation.All(c => char.IsLetterOrDigit(c) || c == '_'))
                throw new ValidationException("The collation name is not valid.");
            using (SqlConnection cn = OpenConnection())
                SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "ALTER DATABASE [" + cn.Database.Replace("]", "]]") + "] COLLATE " + collation);
        }
    }

    /// <summary>
    /// The numbering of the sales transactions.
    /// </summary>
    public class boTransactionOperations : boBase
    {
        private int _last;

        public boTransactionOperations(BusinessRule brule) : base(brule) { }

        /// <summary>The last transaction number used (0 when there is none).</summary>
        public int GetLastTransactionNumber()
        {
            using (SqlConnection cn = OpenConnection())
            {
                object v = Scalar(cn, null, "SELECT MAX(TransactionNumber) FROM [Transaction]");
                _last = v == null ? 0 : Convert.ToInt32(v);
            }
            return _last;
        }

        /// <summary>The question shown before the next number is set.</summary>
        public string getString()
        {
            return string.Format("The last transaction number is {0}. Do you want to set the next transaction number?", _last);
        }

        /// <summary>Makes the next transaction take the number (it must follow the last one).</summary>
        public void SetNextTransactionNumber(int next)
        {
            if (next <= GetLastTransactionNumber())
                throw new ValidationException("The next transaction number must be greater than the last one.");
            using (SqlConnection cn = OpenConnection())
                SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "DBCC CHECKIDENT ('[Transaction]', RESEED, @N)", P("@N", next - 1));
        }
    }

    #endregion

    #region Batches

    /// <summary>A tender's opening or closing amount of a batch.</summary>
    public class borTenderTotal
    {
        public int ID { get; set; }
        public int TenderID { get; set; }
        public TenderType TenderType { get; set; }
        public decimal Open { get; set; }
        public decimal OpenForeign { get; set; }
        public decimal Close { get; set; }
        public decimal CloseForeign { get; set; }
        public decimal NewOpeningAmount { get; set; }
        public decimal NewOpenForeignAmount { get; set; }
        public decimal NewClosingAmount { get; set; }
        public decimal NewCloseForeignAmount { get; set; }
        /// <summary>The row version read with the amounts.</summary>
        public object TimeStamp { get; set; }
    }

    /// <summary>The register the journal is printed for.</summary>
    public class borRegisterPrinters
    {
        public string Printer1Name { get; set; } = string.Empty;
        public PrinterType Printer1Type { get; set; }
        public int Printer1Options { get; set; }
        public string Printer2Name { get; set; } = string.Empty;
        public PrinterType Printer2Type { get; set; }
        public int Printer2Options { get; set; }
    }

    /// <summary>The journal of the batches: the register whose printers print it.</summary>
    public static class borJournal
    {
        private static borRegisterPrinters _active = new borRegisterPrinters();

        /// <summary>The register of this workstation (no printer until one is set up).</summary>
        public static borRegisterPrinters ActiveRegister { get { return _active; } set { _active = value ?? new borRegisterPrinters(); } }

        /// <summary>Name of the workstation's default Windows printer ("" when there is none).</summary>
        public static string GetDefaultWindowPrinterName()
        {
            return new System.Drawing.Printing.PrinterSettings().PrinterName ?? string.Empty;
        }
    }

    /// <summary>
    /// The batches of the registers: opening and closing amounts of the tenders and the X and
    /// Z reports.
    /// </summary>
    public class boUpdateBatch : boBase
    {
        public boUpdateBatch(BusinessRule brule) : base(brule) { }

        /// <summary>Stores the opening amounts of a batch's tenders and the batch's opening total.</summary>
        public void UpdateOpeningAmount(IEnumerable<borTenderTotal> totals, int batchNumber, BatchStatus status)
        {
            Update(totals.ToList(), batchNumber, true);
        }

        /// <summary>Stores the closing (counted) amounts of a batch's tenders and the batch's closing total.</summary>
        public void UpdateClosingAmount(IEnumerable<borTenderTotal> totals, int batchNumber, BatchStatus status)
        {
            Update(totals.ToList(), batchNumber, false);
        }

        private void Update(List<borTenderTotal> totals, int batchNumber, bool opening)
        {
            using (SqlConnection cn = OpenConnection())
            using (SqlTransaction trn = cn.BeginTransaction())
            {
                foreach (borTenderTotal t in totals)
                {
                    decimal amount = opening ? t.NewOpeningAmount : t.NewClosingAmount;
                    string col = opening ? "Tendered" : "Counted";
                    if (t.ID == 0 || Exec(trn, "UPDATE TenderTotals SET " + col + " = @A WHERE ID = @ID", P("@A", amount), P("@ID", t.ID)) == 0)
                        t.ID = Insert(trn, "INSERT INTO TenderTotals (BatchNumber, TenderID, " + col + ") VALUES (@B, @T, @A)",
                            P("@B", batchNumber), P("@T", t.TenderID), P("@A", amount));
                }
                Exec(trn, "UPDATE Batch SET " + (opening ? "OpeningTotal" : "ClosingTotal") + " = @A WHERE BatchNumber = @B",
                    P("@A", totals.Sum(t => opening ? t.NewOpeningAmount : t.NewClosingAmount)), P("@B", batchNumber));
                trn.Commit();
            }
        }

        /// <summary>The X report (totals so far) of a batch as receipt text.</summary>
        public string GenerateXReport(int batchNumber, int registerId, ref int journalId)
        {
            return Report("X REPORT", batchNumber, registerId, null, null);
        }

        /// <summary>The Z report of a batch, closing it with its closing total and over/short.</summary>
        public string GenerateZreport(int batchNumber, decimal closingTotal, decimal overShort, int registerId, ref int journalId)
        {
            using (SqlConnection cn = OpenConnection())
                SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "UPDATE Batch SET Status = @S, ClosingTotal = @C, ClosingTime = @T WHERE BatchNumber = @B",
                    P("@S", (int)BatchStatus.Closed), P("@C", closingTotal), P("@T", DateTime.Now), P("@B", batchNumber));
            return Report("Z REPORT", batchNumber, registerId, closingTotal, overShort);
        }

        private string Report(string title, int batchNumber, int registerId, decimal? closing, decimal? overShort)
        {
            StringBuilder sb = new StringBuilder();
            using (SqlConnection cn = OpenConnection())
            {
                DataTable b = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT * FROM Batch WHERE BatchNumber = @B", P("@B", batchNumber)).Tables[0];
                sb.AppendLine(title);
                sb.AppendLine("Batch " + batchNumber + "  Register " + registerId);
                if (b.Rows.Count > 0)
                {
                    DataRow r = b.Rows[0];
                    foreach (string c in new[] { "OpeningTotal", "Sales", "Returns", "Tax", "PaidOut", "Dropped" })
                        sb.AppendLine(string.Format("{0,-20}{1,12:N2}", c, Convert.ToDecimal(r[c])));
                }
                DataTable t = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT Description, Tendered, Counted FROM TenderTotals WHERE BatchNumber = @B",
                    P("@B", batchNumber)).Tables[0];
                foreach (DataRow r in t.Rows)
                    sb.AppendLine(string.Format("{0,-20}{1,12:N2}{2,12:N2}", r["Description"], Convert.ToDecimal(r["Tendered"]), Convert.ToDecimal(r["Counted"])));
            }
            if (closing.HasValue) sb.AppendLine(string.Format("{0,-20}{1,12:N2}", "ClosingTotal", closing.Value));
            if (overShort.HasValue) sb.AppendLine(string.Format("{0,-20}{1,12:N2}", "Over/Short", overShort.Value));
            return sb.ToString();
        }
    }

    #endregion

    #region Units of measure

    /// <summary>
    /// The units of measure of the configuration (table POA_UOM) and the tenders.
    /// </summary>
    public class boBaseUom : boBase
    {
        public boBaseUom(BusinessRule brule) : base(brule) { }

        /// <summary>The units of measure (filled by <see cref="LoadData"/>).</summary>
        public DataSet dsSelectUOM { get; private set; }

        /// <summary>Reads the units of measure.</summary>
        public void LoadData()
        {
            using (SqlConnection cn = OpenConnection())
                dsSelectUOM = SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT ID, Code, '' AS ExtCode, Description AS Name, Inactive FROM POA_UOM ORDER BY Code");
        }

        /// <summary>The tenders of the store.</summary>
        public DataTable LoadTender()
        {
            using (SqlConnection cn = OpenConnection())
                return SqlHelper.ExecuteDataset(cn, CommandType.Text, "SELECT ID, Description, CurrencyID, DisplayOrder FROM Tender ORDER BY DisplayOrder").Tables[0];
        }

        /// <summary>Checks the code of a unit before it is saved (required, at most 17 characters).</summary>
        public bool InitRec(string code)
        {
            code = (code ?? string.Empty).Trim();
            return code.Length > 0 && code.Length <= 17;
        }

        /// <summary>Saves the added and changed units inside the configuration's transaction.</summary>
        public void SaveData(DataSet ds, SqlTransaction trn)
        {
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Unchanged) continue;
                string code = Convert.ToString(r["Code"]).Trim().ToUpperInvariant();
                if (code.Length == 0)
                    throw new ValidationException(string.Format(mdText.MSG_CODE_REQUIRED, "Unit of measure"));
                int id = r["ID"] == DBNull.Value ? 0 : Convert.ToInt32(r["ID"]);
                if (Convert.ToInt32(Scalar(null, trn, "SELECT COUNT(*) FROM POA_UOM WHERE Code = @C AND ID <> @ID", P("@C", code), P("@ID", id))) > 0)
                    throw new ValidationException(string.Format(mdText.MSG_CODE_EXISTS, "Unit of measure", code));
                object inactive = r.Table.Columns.Contains("Inactive") && r["Inactive"] != DBNull.Value ? r["Inactive"] : false;
                if (id <= 0)
                    r["ID"] = Insert(trn, "INSERT INTO POA_UOM (Code, Description, Inactive) VALUES (@C, @D, @I)", P("@C", code), P("@D", Name(r)), P("@I", inactive));
                else
                    Exec(trn, "UPDATE POA_UOM SET Code = @C, Description = @D, Inactive = @I WHERE ID = @ID", P("@C", code), P("@D", Name(r)), P("@I", inactive), P("@ID", id));
            }
        }

        private static object Name(DataRow r)
        {
            object v = r.Table.Columns.Contains("Name") ? r["Name"] : r.Table.Columns.Contains("Description") ? r["Description"] : null;
            return v == null || v == DBNull.Value ? string.Empty : v;
        }

        /// <summary>Deletes the units of the rows inside the configuration's transaction.</summary>
        public void DeleteData(DataTable rows, SqlTransaction trn)
        {
            foreach (DataRow r in rows.Rows)
            {
                object id = r.RowState == DataRowState.Deleted ? r["ID", DataRowVersion.Original] : r["ID"];
                Exec(trn, "DELETE FROM POA_UOM WHERE ID = @ID", P("@ID", id));
            }
        }
    }

    #endregion

    #region Others

    /// <summary>A serial number of an item.</summary>
    public class ItemSerial
    {
        public int ID { get; set; }
        public int ItemID { get; set; }
        public string SerialNumber { get; set; } = string.Empty;
        public string SerialNumber2 { get; set; } = string.Empty;
        public string SerialNumber3 { get; set; } = string.Empty;
        /// <summary>Sale status of the serial number.</summary>
        public int Status { get; set; }
        /// <summary>The sale line that sold it, 0 while in stock.</summary>
        public int TransactionEntryId { get; set; }
        /// <summary>Store of the serial number.</summary>
        public int StoreID { get; set; }
        /// <summary>When the serial number last changed.</summary>
        public DateTime? LastUpdated { get; set; }
        /// <summary>Customer who bought it.</summary>
        public string Customer { get; set; } = string.Empty;
        /// <summary>Account number of that customer.</summary>
        public string AccountNumber { get; set; } = string.Empty;
        /// <summary>1 when marked for deletion (the card's grid hides it).</summary>
        public int Deleted { get; set; }
        /// <summary>The key the item card finds it by (its first serial number).</summary>
        public string Key { get { return SerialNumber; } }
    }

    /// <summary>Extra print parameters of a report (none are used by the shipped templates).</summary>
    public class rohParamBase
    {
    }

    /// <summary>
    /// The extended fields of an item card: whether the unit of measure may be edited and the
    /// item is counted in whole units.
    /// </summary>
    public class ItemModelExt : INotifyPropertyChanged
    {
        private bool _wholeNumber, _doNotAllowEditUom;

        /// <summary>Raised when the card should format its extended grid.</summary>
        public event Action<UltraGrid> FormatExtendedGrid;

        /// <summary>Raised when a value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public bool WholeNumber { get { return _wholeNumber; } set { _wholeNumber = value; Changed("WholeNumber"); } }
        public bool DoNotAllowEditUnitOfMeasure { get { return _doNotAllowEditUom; } set { _doNotAllowEditUom = value; Changed("DoNotAllowEditUnitOfMeasure"); } }

        /// <summary>Asks the card to format the grid.</summary>
        public void OnFormatExtendedGrid(UltraGrid grid)
        {
            FormatExtendedGrid?.Invoke(grid);
        }

        private void Changed(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    #endregion

    public partial class boActivator
    {
        public boReindex ReIndex() { return new boReindex(_brule); }
        public boDeleteTransactions DeleteTransactions() { return new boDeleteTransactions(_brule); }
        public boDeleteAuditLogs DeleteAuditLogs() { return new boDeleteAuditLogs(_brule); }
        public boChangeCollation ChangeCollation() { return new boChangeCollation(_brule); }
        public boTransactionOperations TransactionOperations() { return new boTransactionOperations(_brule); }
        public boBaseUom CreateBaseUom() { return new boBaseUom(_brule); }
    }
}
