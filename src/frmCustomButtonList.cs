using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the custom buttons of the point of sale (CustomButtons), maintained through frmCustomButtonCard.
    /// </summary>
    public class frmCustomButtonList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Number, A.Caption, A.Command FROM CustomButtons A";

        public frmCustomButtonList()
            : base("Custom Buttons", SQL_QUERY, "Number", "Caption", () => new frmCustomButtonCard(),
                   "Number", "Number", "Caption", "Caption", "Command", "Command")
        {
        }
    }

    /// <summary>
    /// Card of one custom button: its number, caption and the command it runs.
    /// </summary>
    public class frmCustomButtonCard : frmSimpleCard
    {
        public frmCustomButtonCard()
            : base("CustomButtons", "Custom Button",
                   new Field("Number", "Number", FieldKind.Number),
                   new Field("Caption", "Caption", FieldKind.Text, 30),
                   new Field("Command", "Command", FieldKind.Text, 255))
        {
        }
    }
}
