using System;
using System.Data;
using System.Windows.Forms;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP
{
    /// <summary>
    /// The electronic journal of the registers (Journal): one row a journal entry with its batch,
    /// transaction and time, and the text of the chosen entry below the list. It shows every
    /// entry, those of one transaction of a batch, or one entry of a batch.
    /// </summary>
    public class frmJournalViewer : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.BatchNumber, A.TransactionNumber, A.Time, A.Text FROM Journal A";

        private TextBox txtJournal;

        public frmJournalViewer()
            : base("Journal Viewer", SQL_QUERY, "A.ID", "Text", null,
                   "BatchNumber", "Batch", "TransactionNumber", "Transaction", "Time", "Time")
        {
            txtJournal = new TextBox { Name = "txtJournal", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F) };
            pnlEditCard.Controls.Add(txtJournal);
            pnlEditCard.Height = 200;
        }

        /// <summary>Shows every journal entry.</summary>
        public bool Init()
        {
            return Initialize(new rrTable("Journal", "Journal", "ID"), false) && Open();
        }

        /// <summary>Shows the journal of transaction <paramref name="transactionNumber"/> of batch <paramref name="batchNumber"/>.</summary>
        public bool InitWithBatchAndTransactionNumber(int batchNumber, int transactionNumber)
        {
            return InitFiltered(batchNumber, "TransactionNumber", transactionNumber);
        }

        /// <summary>Shows the journal entry <paramref name="journalId"/> of batch <paramref name="batchNumber"/>.</summary>
        public bool InitWithBatchAndJournalId(int batchNumber, int journalId)
        {
            return InitFiltered(batchNumber, "ID", journalId);
        }

        private bool InitFiltered(int batchNumber, string column, int value)
        {
            if (!Initialize(new rrTable("Journal", "Journal", "ID"), false))
                return false;
            _listView.SystFilters.Add(new rrFilterCondition(
                new rrTableColumn("BatchNumber", "Batch", rrTableColumnType.Integer, "A", "BatchNumber", 0, null),
                rrFilterComparisionOperator.Equal, batchNumber));
            _listView.SystFilters.Add(new rrFilterCondition(
                new rrTableColumn(column, column, rrTableColumnType.Integer, "A", column, 0, null),
                rrFilterComparisionOperator.Equal, value));
            return Open();
        }

        /// <summary>The text of the entry the user moves to.</summary>
        protected override void PositionChanged()
        {
            base.PositionChanged();
            DataRowView l_Drv = CurrentRowView();
            txtJournal.Text = l_Drv == null ? string.Empty : Convert.ToString(l_Drv["Text"]).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }
    }
}
