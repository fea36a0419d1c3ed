using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the item messages (ItemMessage) the point of sale shows for an item, maintained through frmItemMessageCard.
    /// </summary>
    public class frmCrItemMessageList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Title, A.Message FROM ItemMessage A";

        public frmCrItemMessageList()
            : base("Item Messages", SQL_QUERY, "Title", "Message", () => new frmItemMessageCard(),
                   "Title", "Title", "Message", "Message")
        {
        }
    }
}
