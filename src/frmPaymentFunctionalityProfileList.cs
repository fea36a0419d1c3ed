using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the payment functionality profiles (PSEFTFUNCTIONALITYPROFILE), maintained through frmPaymentFunctionalityProfileCard.
    /// </summary>
    public class frmPaymentFunctionalityProfileList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description FROM PSEFTFUNCTIONALITYPROFILE A";

        public frmPaymentFunctionalityProfileList()
            : base("Payment Functionality Profiles", SQL_QUERY, "Code", "Description", () => new frmPaymentFunctionalityProfileCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }

    /// <summary>
    /// Card of one payment functionality profile: its code and description.
    /// </summary>
    public class frmPaymentFunctionalityProfileCard : frmSimpleCard
    {
        public frmPaymentFunctionalityProfileCard()
            : base("PSEFTFUNCTIONALITYPROFILE", "Payment Functionality Profile",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50))
        {
        }
    }
}
