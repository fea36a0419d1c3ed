/*
 * A user control whose constructor only builds its designer layout: editable reference and
 * description boxes, plus read-only status, opened, calculated and closed boxes.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using MELDADEX.SR.Rules;
using MELDADEX.POP.Common;
using Infragistics.Win;
using MELDADEX.POP.ServiceClients;
using MELDADEX.APP.Common;

namespace MELDADEX.POP.UserControls
{
    public partial class ctlPhysicalInventoryText : UserControl
    {
        public ctlPhysicalInventoryText()
        {
            InitializeComponent();
        }
    }
}
