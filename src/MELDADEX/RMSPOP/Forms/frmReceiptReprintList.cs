/*
 * Lists the card transactions of one payment profile. The base list builds the query, then
 * InitForm sorts by transaction time with the latest first and adds a fixed filter on the profile
 * id, so only that profile's rows show.
 */
using MELDADEX.APP.Resources;
using MELDADEX.POP;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The card transactions (PSAUTHTRANSACTION) of one payment profile, newest first.
    /// </summary>
    public class frmReceiptReprintList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description, A.TransactionTime, A.Amount, A.ProfileID FROM PSAUTHTRANSACTION A";

        private readonly int _profileId;

        public frmReceiptReprintList(int profileId)
            : base("Transaction History", SQL_QUERY, "Code", "Description", null,
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION, "TransactionTime", "Time", "Amount", "Amount")
        {
            _profileId = profileId;
        }

        protected override void InitForm()
        {
            base.InitForm();
            _listView.SortColumn = "A.TransactionTime DESC";
            // This is a system filter, not one the user sets: ProfileID must equal the id given to
            // the constructor.
            _listView.SystFilters.Add(new rrFilterCondition(
                new rrTableColumn("ProfileID", "Profile", rrTableColumnType.Integer, "A", "ProfileID", 0, null),
                rrFilterComparisionOperator.Equal, _profileId));
        }
    }
}
