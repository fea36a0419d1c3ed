/*
 * Lists the pole display messages with code, description and both display lines through the shared
 * simple list, passing the query, a factory for frmPoleDisplayCard and, at the end, pairs of
 * column key and header caption.
 */
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the pole display messages (PoleDisplayMessage); maintained through frmPoleDisplayCard.
    /// </summary>
    public class frmPoleDisplayList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description, A.Line1, A.Line2 FROM PoleDisplayMessage A";

        public frmPoleDisplayList()
            : base("Pole Display Messages", SQL_QUERY, "Code", "Description", () => new frmPoleDisplayCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.POLE_COLUMN_DESCRIPTION, "Line1", "Line 1", "Line2", "Line 2")
        {
        }
    }
}
