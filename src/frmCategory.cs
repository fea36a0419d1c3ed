using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one category: its code, name and the ID of its department.
    /// </summary>
    public class frmCategory : frmSimpleCard
    {
        public frmCategory()
            : base("Category", "Category",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Name", AppResource.LBL_NAME, FieldKind.Text, 30),
                   new Field("DepartmentID", "Department ID", FieldKind.Number))
        {
        }
    }
}
