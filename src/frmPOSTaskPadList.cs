using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the task pads of the point of sale (TaskPad), maintained through frmPOSTaskPadCard.
    /// </summary>
    public class frmPOSTaskPadList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Description FROM TaskPad A";

        public frmPOSTaskPadList()
            : base("Task Pads", SQL_QUERY, "Description", "Description", () => new frmPOSTaskPadCard(),
                   "Description", AppResource.LBL_DESCRIPTION)
        {
        }
    }

    /// <summary>
    /// Card of one task pad: its description.
    /// </summary>
    public class frmPOSTaskPadCard : frmSimpleCard
    {
        public frmPOSTaskPadCard()
            : base("TaskPad", "Task Pad",
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50))
        {
        }
    }
}
