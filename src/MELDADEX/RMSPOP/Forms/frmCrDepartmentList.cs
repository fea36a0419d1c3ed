using MELDADEX.APP.Resources;
using MELDADEX.POP;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// List of the departments (Department), maintained through frmDepartment; the purchase limits pick several of them.
    /// </summary>
    public class frmCrDepartmentList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Name FROM Department A";

        public frmCrDepartmentList(bool multiSelect = false)
            : base("Departments", SQL_QUERY, "Code", "Name", () => new frmDepartment(),
                   "Code", AppResource.LBL_CODE, "Name", AppResource.LBL_NAME)
        {
            SetMultiSelect(multiSelect);
        }
    }
}
