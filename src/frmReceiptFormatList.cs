/*
 * Shows ReceiptFormat rows sorted and searched on Title, and adds, edits, copies and deletes them
 * through frmReceiptFormatCard.
 */
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the receipt formats (ReceiptFormat); maintained through frmReceiptFormatCard.
    /// </summary>
    public class frmReceiptFormatList : frmSimpleList
    {
        /// <summary>
        /// ID has no caption below, so the grid hides it.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.Title, A.Description FROM ReceiptFormat A";

        public frmReceiptFormatList()
            : base("Receipt Formats", SQL_QUERY, "Title", "Description", () => new frmReceiptFormatCard(),
                   "Title", AppResource.RECEIPTFORMAT_LBL_TITLE, "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }
}
