using System;
using System.Globalization;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.POP;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Asks how many kits to build, or to break out, up to the number the components (for a
    /// build) or the kit's quantity on hand (for a breakout) allow. OK hands the number to
    /// <see cref="Ok_Clicked"/>.
    /// </summary>
    public class frmKit : frmSimpleDialog
    {
        /// <summary>Receives the action and the number of kits.</summary>
        public delegate void OkClickedHandler(enumKitAction kitAction, double kitToBuildBreak);

        /// <summary>Raised by OK with the action and the number entered.</summary>
        public event OkClickedHandler Ok_Clicked;

        private const string MSG_KIT_RANGE = "Enter a number of kits from 1 to {0}.";

        private readonly enumKitAction _kitAction;
        /// <summary>The most kits the action allows.</summary>
        private readonly double _maximum;
        private UltraTextEditor txtQuantity;

        public frmKit(enumKitAction kitAction, double maximum)
        {
            _kitAction = kitAction;
            _maximum = Math.Floor(maximum);
            Text = kitAction == enumKitAction.Build ? AppResource.VAL_KITSTOBEBUILD : AppResource.VAL_KITSTOBEBROKENOUT;
            txtQuantity = AddField(Text, new UltraTextEditor { Name = "txtQuantity" });
            txtQuantity.Text = _maximum > 0 ? "1" : "0";
        }

        protected override bool Accept()
        {
            double l_Qty;
            if (!double.TryParse(txtQuantity.Text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out l_Qty)
                || l_Qty <= 0 || l_Qty > _maximum || l_Qty != Math.Floor(l_Qty))
            {
                GlobalRMS.HandleValidation(string.Format(MSG_KIT_RANGE, _maximum));
                txtQuantity.Focus();
                return false;
            }
            if (Ok_Clicked != null)
                Ok_Clicked(_kitAction, l_Qty);
            return true;
        }
    }
}
