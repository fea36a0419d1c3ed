/*
 * Lists the batches of one store that are closed but not yet in POP_PostedBatch and posts the ones
 * the user checks. Loading the form calls LoadBatches, which reads the batches into _batches and
 * binds the grid. The Post button commits pending grid edits, collects the checked batch numbers,
 * inserts them in one transaction through PostBatches and reloads, so posted batches leave the
 * list. Both queries repeat the closed and not-posted test, so a batch posted meanwhile or no
 * longer eligible is skipped, never inserted twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP
{
    /// <summary>
    /// Posts the closed batches of a store: lists the store's batches that the registers closed
    /// (Status 1, or 8 blind closed) and that are not posted yet, with their totals and over/short;
    /// the batches checked are posted, that is noted in the program's table POP_PostedBatch with
    /// the user and the time, and leave the list.
    /// </summary>
    public class frmPostClosedBatches : Form
    {
        #region Query
        /// <summary>Closed batches of the store not posted yet; Post is the user's choice.</summary>
        private const string SQL_CLOSED =
            "SELECT CAST(0 AS bit) AS Post, A.BatchNumber, A.RegisterID, A.OpeningTime, A.ClosingTime, A.OpeningTotal, A.ClosingTotal, " +
            "(A.PaidOut+A.Dropped+A.LayawayClosed+A.PaidOnAccount+A.CustomerDepositRedeemed+A.ClosingTotal)-(A.OpeningTotal+A.Sales+A.Returns+A.Tax+A.Shipping+A.LayawayPaid+A.PaidToAccount+A.CustomerDepositMade+A.DebitSurcharge+A.CashBackSurcharge+A.Vouchers) AS OverShort " +
            "FROM Batch A WHERE A.StoreID = @StoreID AND (A.Status & 9) <> 0 " +
            "AND NOT EXISTS (SELECT 1 FROM POP_PostedBatch P WHERE P.BatchNumber = A.BatchNumber) ORDER BY A.BatchNumber";

        /// <summary>Posts one batch when it is a closed batch of the store and not posted yet.</summary>
        private const string SQL_POST =
            "INSERT INTO POP_PostedBatch (BatchNumber, StoreID, UserID, DatePosted) SELECT A.BatchNumber, A.StoreID, @UserID, @Date " +
            "FROM Batch A WHERE A.BatchNumber = @BatchNumber AND A.StoreID = @StoreID AND (A.Status & 9) <> 0 " +
            "AND NOT EXISTS (SELECT 1 FROM POP_PostedBatch P WHERE P.BatchNumber = A.BatchNumber)";
        #endregion

        #region ATTRIBUTES
        private const string TITLE = "Post Closed Batches";
        private const string MSG_NONE_CHECKED = "Check the batches to post.";
        private const string MSG_POSTED = "{0} batch(es) posted.";
        /// <summary>
        /// Used for every query and for the posting transaction.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Written as UserID into every row posted.
        /// </summary>
        private readonly int _userId;
        /// <summary>
        /// Filters both queries; a batch of another store is neither listed nor posted.
        /// </summary>
        private readonly int _storeId;
        /// <summary>
        /// Null until the first LoadBatches succeeds; replaced by a fresh table on each load.
        /// </summary>
        private DataTable _batches;
        private UltraGrid ultraGrid;
        private UltraButton cmdPost;
        private UltraButton cmdClose;
        private UltraLabel lblInfo;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// The closed batches of the store <paramref name="storeId"/> on the database of
        /// <paramref name="connectionString"/>, posted in the name of the user <paramref name="userId"/>.
        /// </summary>
        public frmPostClosedBatches(string connectionString, int userId, string storeId)
        {
            _connectionString = connectionString;
            _userId = userId;
            // A storeId that does not parse leaves _storeId at 0, and the queries then look for
            // store 0.
            int.TryParse(storeId, out _storeId);
            InitializeComponent();
        }

        #region PROPERTIES
        /// <summary>The batches listed (column Post checks a batch for posting).</summary>
        public DataTable Batches
        {
            get { return _batches; }
        }
        #endregion

        #region Database
        /// <summary>Reads the closed batches not posted yet into the list.</summary>
        public void LoadBatches()
        {
            // (Status & 9) <> 0 keeps a status with bit 1 or bit 8 set: 1 & 9 = 1 is listed, 2 & 9
            // = 0 is not. OverShort takes money in and the opening total from money out and the
            // closing total, e.g. opening 100, sales 50, closing 155 and the rest 0 give 155 - 150
            // = 5.
            _batches = SqlHelper.ExecuteDataset(_connectionString, CommandType.Text, SQL_CLOSED,
                new SqlParameter("@StoreID", _storeId)).Tables[0];
            // Post is made writable so a check in the grid is stored in the table; all other
            // columns are locked, so only Post can change.
            _batches.Columns["Post"].ReadOnly = false;
            foreach (DataColumn l_Col in _batches.Columns)
                if (l_Col.ColumnName != "Post") l_Col.ReadOnly = true;
            // A new table is bound on each load, so after a reload every Post starts unchecked, as
            // the query casts it to 0.
            ultraGrid.DataSource = _batches;
            // Overwritten by cmdPost_Click after a reload with the posted count.
            lblInfo.Text = string.Format("{0} closed batch(es) not posted.", _batches.Rows.Count);
        }

        /// <summary>
        /// Posts the batches <paramref name="batchNumbers"/> in one transaction; a batch that is
        /// not closed, not of the store or posted already is left out. Returns how many were posted.
        /// </summary>
        public int PostBatches(IEnumerable<int> batchNumbers)
        {
            int l_Posted = 0;
            // One time for the whole call, so every batch posted together carries the same
            // DatePosted.
            DateTime l_Now = DateTime.Now;
            using (SqlConnection l_Cn = new SqlConnection(_connectionString))
            {
                l_Cn.Open();
                using (SqlTransaction l_Trn = l_Cn.BeginTransaction())
                {
                    // Distinct sends a repeated number once; each insert adds the rows it wrote, 0
                    // when the batch is skipped by the query's conditions.
                    foreach (int l_Batch in batchNumbers.Distinct())
                        l_Posted += SqlHelper.ExecuteNonQuery(l_Trn, CommandType.Text, SQL_POST,
                            new SqlParameter("@UserID", _userId), new SqlParameter("@Date", l_Now),
                            new SqlParameter("@BatchNumber", l_Batch), new SqlParameter("@StoreID", _storeId));
                    // Commit comes only after every insert; an exception before it leaves the
                    // transaction uncommitted, and disposing it rolls back all posts of this call.
                    l_Trn.Commit();
                }
            }
            // Can be less than the numbers sent, e.g. three checked with one posted meanwhile
            // gives 2.
            return l_Posted;
        }
        #endregion

        #region Events
        private void frmPostClosedBatches_Load(object sender, EventArgs e)
        {
            try
            {
                LoadBatches();
            }
            catch (Exception ex)
            {
                // A failed first load is shown and the form stays open with an empty grid.
                MessageBox.Show(this, ex.Message, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdPost_Click(object sender, EventArgs e)
        {
            // Ends cell editing so a check just clicked is committed to the cell; UpdateData then
            // writes it into _batches before the rows are read.
            ultraGrid.PerformAction(UltraGridAction.ExitEditMode);
            ultraGrid.UpdateData();
            // A DBNull Post counts as unchecked.
            List<int> l_Checked = _batches.Rows.Cast<DataRow>()
                .Where(r => r["Post"] != DBNull.Value && Convert.ToBoolean(r["Post"]))
                .Select(r => Convert.ToInt32(r["BatchNumber"])).ToList();
            // With nothing checked, nothing is sent to the database.
            if (l_Checked.Count == 0)
            {
                lblInfo.Text = MSG_NONE_CHECKED;
                return;
            }
            try
            {
                int l_Posted = PostBatches(l_Checked);
                // The reload drops the posted batches and overwrites lblInfo, so the posted count
                // is written after it.
                LoadBatches();
                lblInfo.Text = string.Format(MSG_POSTED, l_Posted);
            }
            catch (SqlException ex)
            {
                // When PostBatches throws, nothing of this click is posted; when the reload
                // throws, the posts already committed stay.
                MessageBox.Show(this, ex.Message, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ultraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            foreach (UltraGridColumn l_Col in e.Layout.Bands[0].Columns)
            {
                // Only Post is editable in the grid, matching the table, where only Post is
                // writable.
                l_Col.CellActivation = l_Col.Key == "Post" ? Activation.AllowEdit : Activation.NoEdit;
                // N2 shows two decimals with group separators, e.g. 1234.5 as 1,234.50 under an
                // English culture.
                if (l_Col.Key == "OpeningTotal" || l_Col.Key == "ClosingTotal" || l_Col.Key == "OverShort")
                    l_Col.Format = "N2";
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.ultraGrid = new UltraGrid();
            this.cmdPost = new UltraButton();
            this.cmdClose = new UltraButton();
            this.lblInfo = new UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            this.ultraGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ultraGrid.Location = new System.Drawing.Point(12, 12);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(660, 330);
            this.ultraGrid.TabIndex = 0;
            this.ultraGrid.InitializeLayout += new InitializeLayoutEventHandler(this.ultraGrid_InitializeLayout);
            this.lblInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblInfo.Location = new System.Drawing.Point(12, 356);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(420, 20);
            this.cmdPost.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdPost.Location = new System.Drawing.Point(488, 352);
            this.cmdPost.Name = "cmdPost";
            this.cmdPost.Size = new System.Drawing.Size(88, 26);
            this.cmdPost.TabIndex = 1;
            this.cmdPost.Text = "Post";
            this.cmdPost.Click += new EventHandler(this.cmdPost_Click);
            this.cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdClose.DialogResult = DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(584, 352);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(88, 26);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = AppResource.CMD_CLOSE;
            this.CancelButton = this.cmdClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 390);
            this.Controls.Add(this.ultraGrid);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.cmdPost);
            this.Controls.Add(this.cmdClose);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmPostClosedBatches";
            this.Text = TITLE;
            this.Load += new EventHandler(this.frmPostClosedBatches_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
