using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one department: its code and name.
    /// </summary>
    public class frmDepartment : frmSimpleCard
    {
        public frmDepartment()
            : base("Department", "Department",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Name", AppResource.LBL_NAME, FieldKind.Text, 30))
        {
        }
    }
}
