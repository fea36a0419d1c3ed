using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the reason codes (ReasonCode) with their type, maintained through frmReasonCodeCard.
    /// </summary>
    public class frmReasonCodeList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description, A.Type FROM ReasonCode A";

        public frmReasonCodeList()
            : base("Reason Codes", SQL_QUERY, "Code", "Description", () => new frmReasonCodeCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION, "Type", "Type")
        {
        }
    }

    /// <summary>
    /// Card of one reason code: code, description and the kind of reason (its type number).
    /// </summary>
    public class frmReasonCodeCard : frmSimpleCard
    {
        public frmReasonCodeCard()
            : base("ReasonCode", "Reason Code",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 30),
                   new Field("Type", "Type", FieldKind.Number))
        {
        }
    }
}
