using System;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The GL accounts a posted supplier invoice or batch is booked to: one row per posting
    /// (ID, Description, DebitAccount, CreditAccount), kept in the program's table
    /// POE_AccountAssign.
    /// </summary>
    public class AssignGLAccount
    {
        private const string TABLE = "POE_AccountAssign";
        // The postings the store configuration assigns accounts to, by their ID.
        private static readonly string[] _postings = { "Inventory received", "Supplier invoices", "Purchase tax", "Freight and charges",
            "Cost adjustments", "Purchase discounts" };
        private Assignment _current = new Assignment();

        /// <summary>The assignments the store configuration shows.</summary>
        public Assignment current
        {
            get { return _current; }
        }

        /// <summary>Starts with no assignments.</summary>
        public void InitRec()
        {
            _current = new Assignment();
        }

        /// <summary>Gives every posting a row without accounts.</summary>
        public void FillEmptyAccountingTable()
        {
            DataTable l_Tbl = _current.dsAccounting.Tables[0];
            l_Tbl.Clear();
            for (int l_Id = 0; l_Id < _postings.Length; l_Id++)
                l_Tbl.Rows.Add(l_Id, _postings[l_Id], string.Empty, string.Empty);
            l_Tbl.AcceptChanges();
        }

        /// <summary>Puts the saved accounts into the rows of their postings.</summary>
        public void Load()
        {
            EnsureTable();
            DataTable l_Tbl = _current.dsAccounting.Tables[0];
            foreach (DataRow l_Saved in RecordDb.Select("SELECT PostingID, DebitAccount, CreditAccount FROM " + TABLE).Rows)
            {
                DataRow l_Row = l_Tbl.Rows.Find(Convert.ToInt32(l_Saved["PostingID"]));
                if (l_Row == null)
                    continue;
                l_Row["DebitAccount"] = Convert.ToString(l_Saved["DebitAccount"]);
                l_Row["CreditAccount"] = Convert.ToString(l_Saved["CreditAccount"]);
            }
            l_Tbl.AcceptChanges();
        }

        /// <summary>Writes the accounts of every posting, in the store configuration's transaction.</summary>
        public void Save(SqlTransaction trn, DataSet accounting)
        {
            EnsureTable(trn);
            RecordDb.Execute(trn, "DELETE FROM " + TABLE);
            foreach (DataRow l_Row in accounting.Tables[0].Rows)
            {
                if (l_Row.RowState == DataRowState.Deleted)
                    continue;
                RecordDb.Execute(trn, "INSERT INTO " + TABLE + " (PostingID, DebitAccount, CreditAccount) VALUES (@P, @D, @C)",
                    new SqlParameter("@P", Convert.ToInt32(l_Row["ID"])), new SqlParameter("@D", Convert.ToString(l_Row["DebitAccount"])),
                    new SqlParameter("@C", Convert.ToString(l_Row["CreditAccount"])));
            }
        }

        private static void EnsureTable(SqlTransaction trn = null)
        {
            RecordDb.Ensure(TABLE, "[PostingID] [int] NOT NULL DEFAULT ((0)), [DebitAccount] [nvarchar](100) NOT NULL DEFAULT (''), " +
                "[CreditAccount] [nvarchar](100) NOT NULL DEFAULT ('')", trn);
        }

        /// <summary>The assignment rows.</summary>
        public class Assignment
        {
            /// <summary>One table: ID (the posting), Description, DebitAccount, CreditAccount.</summary>
            public DataSet dsAccounting { get; } = NewSet();

            private static DataSet NewSet()
            {
                DataSet l_Ds = new DataSet("Accounting");
                DataTable l_Tbl = l_Ds.Tables.Add("Accounting");
                l_Tbl.Columns.Add("ID", typeof(int));
                l_Tbl.Columns.Add("Description", typeof(string));
                l_Tbl.Columns.Add("DebitAccount", typeof(string));
                l_Tbl.Columns.Add("CreditAccount", typeof(string));
                l_Tbl.PrimaryKey = new[] { l_Tbl.Columns["ID"] };
                return l_Ds;
            }
        }
    }
}
