using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the payment device profiles (PSEFTDEVICEPROFILE), maintained through frmPaymentDeviceProfileCard.
    /// </summary>
    public class frmPaymentDeviceProfileList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description FROM PSEFTDEVICEPROFILE A";

        public frmPaymentDeviceProfileList()
            : base("Payment Device Profiles", SQL_QUERY, "Code", "Description", () => new frmPaymentDeviceProfileCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }

    /// <summary>
    /// Card of one payment device profile: its code and description.
    /// </summary>
    public class frmPaymentDeviceProfileCard : frmSimpleCard
    {
        public frmPaymentDeviceProfileCard()
            : base("PSEFTDEVICEPROFILE", "Payment Device Profile",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50))
        {
        }
    }
}
