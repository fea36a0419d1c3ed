using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one shipping carrier: its code and description.
    /// </summary>
    public class frmShippingCarrierCard : frmSimpleCard
    {
        public frmShippingCarrierCard()
            : base("ShippingCarrier", "Shipping Carrier",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50))
        {
        }
    }
}
