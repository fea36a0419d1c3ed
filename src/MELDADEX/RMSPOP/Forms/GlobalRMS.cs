using System;
using System.Windows.Forms;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Contracts = MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// What every form of the program reaches: the store database, the list tables, the lookup
    /// manager, and the way errors, validation messages and questions are shown. The program's
    /// Global derives from it and fills the fields when it has logged on.
    /// </summary>
    public class GlobalRMS
    {
        #region Fields
        /// <summary>The store database (set by the program at logon).</summary>
        protected static DbRms _data_rms;
        /// <summary>The list tables by name (set by the program at logon).</summary>
        protected static TableSchema _table_schema;
        /// <summary>The tables of the program (set by the program at logon).</summary>
        protected static object _table_list;
        /// <summary>The lookup manager (set by the program at logon).</summary>
        protected static LookupManager _lookup;
        private static readonly FormIni _formIni = new FormIni();
        #endregion

        #region Properties
        /// <summary>The store database: its session (connection, store, texts) and commands.</summary>
        public static DbRms DbRms
        {
            get { return _data_rms; }
        }

        /// <summary>The list tables by name.</summary>
        public static TableSchema TableSchema
        {
            get { return _table_schema; }
        }

        /// <summary>The lookup manager the forms choose records with.</summary>
        public static LookupManager Lookup
        {
            get { return _lookup; }
        }

        /// <summary>Places the forms where the user left them.</summary>
        public static FormIni FormIni
        {
            get { return _formIni; }
        }

        /// <summary>Whether the order card was opened on a new order.</summary>
        public static bool blnFormStatusNew { get; set; }
        #endregion

        #region Nested types
        /// <summary>
        /// The document types as numbers, for the code that keeps a document type in an int.
        /// </summary>
        public static class PurchaseOrderType
        {
            /// <summary>Supplier invoice.</summary>
            public const int Invoice = (int)Contracts.PurchaseOrderType.Invoice;
            /// <summary>Ticket.</summary>
            public const int Ticket = (int)Contracts.PurchaseOrderType.Ticket;
            /// <summary>Write-off ticket.</summary>
            public const int WriteOffTicket = (int)Contracts.PurchaseOrderType.WriteOffTicket;
        }
        #endregion

        #region Messages
        /// <summary>
        /// Shows an error message.
        /// </summary>
        public static void HandleError(string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            MessageBox.Show(message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows an exception: a validation as a warning, a cancel not at all, any other as an
        /// error.
        /// </summary>
        public static void HandleError(Exception ex)
        {
            HandleError(null, ex);
        }

        /// <summary>
        /// Shows an exception over <paramref name="sender"/> (a form or control; any other sender
        /// is ignored as owner).
        /// </summary>
        public static void HandleError(object sender, Exception ex)
        {
            if (ex == null || ex is CancellException) return;
            if (ex is MELDADEX.RMSPOP.Common.ValidationException)
            {
                HandleValidation(ex.Message);
                return;
            }
            Dialog.HandleError(sender as IWin32Window, ex);
        }

        /// <summary>
        /// Shows an error message over <paramref name="sender"/>.
        /// </summary>
        public static void HandleError(object sender, string message)
        {
            HandleError(message);
        }

        /// <summary>
        /// Shows why the data entered is not valid.
        /// </summary>
        public static void HandleValidation(string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            MessageBox.Show(message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows an error with Retry and Cancel; true when the user retries.
        /// </summary>
        public static bool HandleErrorRetry(string message)
        {
            return MessageBox.Show(message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry;
        }

        /// <summary>
        /// Asks a Yes/No question (No is the default); true on Yes.
        /// </summary>
        public static bool Confirm(string message)
        {
            return Confirm(message, false);
        }

        /// <summary>
        /// Asks a Yes/No question, Yes the default when <paramref name="defaultYes"/>; true on Yes.
        /// </summary>
        public static bool Confirm(string message, bool defaultYes)
        {
            return MessageBox.Show(message, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                defaultYes ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }
        #endregion
    }
}
