/*
 * Lists POA_ShipVia rows (ID, code, name, inactive flag) ordered by Name. Each row is edited in a
 * frmShipViaCard, whose CBO the base list uses.
 */
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the shipping methods (POA_ShipVia), edited through frmShipViaCard.
    /// </summary>
    public class frmShipViaList : frmMasterDataList
    {
        public frmShipViaList()
            : base("frmShipViaList", "Ship Via", "A.ID, A.Code, A.Name, A.Inactive FROM POA_ShipVia A", "Name", AppResource.FRM_SELECT_NAME)
        {
        }

        protected override frmBaseCard CreateCard()
        {
            return new frmShipViaCard();
        }

        protected override MELDADEX.POP.BO.boSimpleBase CardObject(frmBaseCard card)
        {
            // The cast relies on the card having come from CreateCard.
            return ((frmShipViaCard)card).CBO;
        }
    }
}
