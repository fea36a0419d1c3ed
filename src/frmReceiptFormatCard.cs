using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one receipt format: its title and description.
    /// </summary>
    public class frmReceiptFormatCard : frmSimpleCard
    {
        public frmReceiptFormatCard()
            : base("ReceiptFormat", "Receipt Format",
                   new Field("Title", AppResource.RECEIPTFORMAT_LBL_TITLE, FieldKind.Text, 30),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50))
        {
        }
    }
}
