using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one register: its number and description.
    /// </summary>
    public class frmRegistersCard : frmSimpleCard
    {
        public frmRegistersCard()
            : base("Register", "Register",
                   new Field("Number", "Number", FieldKind.Number),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 30))
        {
        }
    }
}
