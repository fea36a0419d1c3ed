/*
 * Lists the payment terms of POA_PayTerm with code, name and inactive flag through the shared
 * master-data list. CreateCard supplies the card that edits a row, and CardObject hands the list
 * that card's business object.
 */
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the payment terms (POA_PayTerm), edited through frmPayTermCard.
    /// </summary>
    public class frmPayTermList : frmMasterDataList
    {
        public frmPayTermList()
            : base("frmPayTermList", "Payment Terms", "A.ID, A.Code, A.Name, A.Inactive FROM POA_PayTerm A", "Name", AppResource.FRM_SELECT_NAME)
        {
        }

        protected override frmBaseCard CreateCard()
        {
            return new frmPayTermCard();
        }

        protected override MELDADEX.POP.BO.boSimpleBase CardObject(frmBaseCard card)
        {
            // The cast holds only for cards made by CreateCard; a card of another type would throw
            // InvalidCastException.
            return ((frmPayTermCard)card).CBO;
        }
    }
}
