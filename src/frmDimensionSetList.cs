using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// The dimension sets of the matrices (ItemClass): each matrix's code, description, number of
    /// dimensions and their titles, shown from the matrix card.
    /// </summary>
    public class frmDimensionSetList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.ItemLookupCode, A.Description, A.Dimensions, A.Title1, A.Title2, A.Title3 FROM ItemClass A";

        public frmDimensionSetList()
            : base("Dimension Sets", SQL_QUERY, "ItemLookupCode", "Description", null,
                   "ItemLookupCode", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION, "Dimensions", "Dimensions",
                   "Title1", "Dimension 1", "Title2", "Dimension 2", "Title3", "Dimension 3")
        {
        }
    }
}
