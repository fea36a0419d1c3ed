using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Base of the forms that build their own ribbon and controls (the requisition worksheet, the
    /// serial number editor, the query window).
    /// </summary>
    public class FrmBase : Form
    {
    }
}
