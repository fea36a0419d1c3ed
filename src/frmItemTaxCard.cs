using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one item tax: its code and description.
    /// </summary>
    public class frmItemTaxCard : frmSimpleCard
    {
        public frmItemTaxCard()
            : base("ItemTax", "Item Tax",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 30))
        {
        }
    }
}
