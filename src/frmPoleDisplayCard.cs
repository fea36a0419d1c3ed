using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one pole display message: code, description and the two lines the display shows.
    /// </summary>
    public class frmPoleDisplayCard : frmSimpleCard
    {
        public frmPoleDisplayCard()
            : base("PoleDisplayMessage", "Pole Display Message",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.POLE_COLUMN_DESCRIPTION, FieldKind.Text, 50),
                   new Field("Line1", "Line 1", FieldKind.Text, 20),
                   new Field("Line2", "Line 2", FieldKind.Text, 20))
        {
        }
    }
}
