using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one item message: its title and text.
    /// </summary>
    public class frmItemMessageCard : frmSimpleCard
    {
        public frmItemMessageCard()
            : base("ItemMessage", "Item Message",
                   new Field("Title", "Title", FieldKind.Text, 30),
                   new Field("Message", "Message", FieldKind.Text, 255))
        {
        }
    }
}
