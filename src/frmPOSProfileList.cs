using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the POS profiles (MELDADEX_POSProfile), maintained through frmPOSProfileCard.
    /// </summary>
    public class frmPOSProfileList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description FROM MELDADEX_POSProfile A";

        public frmPOSProfileList()
            : base("POS Profiles", SQL_QUERY, "Code", "Description", () => new frmPOSProfileCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }

    /// <summary>
    /// Card of one POS profile: its code and description.
    /// </summary>
    public class frmPOSProfileCard : frmSimpleCard
    {
        public frmPOSProfileCard()
            : base("MELDADEX_POSProfile", "POS Profile",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50))
        {
        }
    }
}
