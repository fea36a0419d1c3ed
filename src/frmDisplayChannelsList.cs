using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the display channels (NetDisplayChannel), maintained through frmDisplayChannelCard.
    /// </summary>
    public class frmDisplayChannelsList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Name, A.Description FROM NetDisplayChannel A";

        public frmDisplayChannelsList()
            : base("Display Channels", SQL_QUERY, "Name", "Description", () => new frmDisplayChannelCard(),
                   "Name", AppResource.LBL_NAME, "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }

    /// <summary>
    /// Card of one display channel: its name and description.
    /// </summary>
    public class frmDisplayChannelCard : frmSimpleCard
    {
        public frmDisplayChannelCard()
            : base("NetDisplayChannel", "Display Channel",
                   new Field("Name", AppResource.LBL_NAME, FieldKind.Text, 30),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50))
        {
        }
    }
}
