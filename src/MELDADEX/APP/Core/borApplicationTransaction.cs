using System.Data.SqlClient;

namespace MELDADEX.APP.Core
{
    /// <summary>
    /// A database transaction shared by the steps of one application operation.
    /// </summary>
    public class borApplicationTransaction
    {
        /// <summary>
        /// A transaction on an open connection.
        /// </summary>
        public borApplicationTransaction(SqlTransaction transaction)
        {
            Transaction = transaction;
        }

        /// <summary>
        /// The transaction.
        /// </summary>
        public SqlTransaction Transaction { get; private set; }

        /// <summary>
        /// Set by a step that failed: the operation rolls the transaction back instead of committing it.
        /// </summary>
        public bool Flag_RollBackTransaction { get; set; }

        /// <summary>
        /// The connection of the transaction.
        /// </summary>
        public SqlConnection Connection
        {
            get { return Transaction != null ? Transaction.Connection : null; }
        }
    }
}
