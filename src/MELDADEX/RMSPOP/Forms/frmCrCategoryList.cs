using MELDADEX.APP.Resources;
using MELDADEX.POP;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// List of the categories (Category) with their department, maintained through frmCategory; the purchase limits pick several of them.
    /// </summary>
    public class frmCrCategoryList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Name, A.DepartmentID, D.Name AS Department FROM Category A LEFT JOIN Department D ON D.ID = A.DepartmentID";

        public frmCrCategoryList(bool multiSelect = false)
            : base("Categories", SQL_QUERY, "A.Code", "Name", () => new frmCategory(),
                   "Code", AppResource.LBL_CODE, "Name", AppResource.LBL_NAME, "Department", "Department")
        {
            SetMultiSelect(multiSelect);
        }
    }
}
