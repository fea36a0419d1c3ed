/*
 * Builds the input mask for an order field from the current register's POS profile. It reads the
 * register configuration, loads that register, then loads its POS profile and decrypts and parses
 * the stored profile text into a borPOSProfile. The mask's eight digits before the point stay
 * fixed. Only the count of characters after the point changes, and only when WAM is enabled.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP;
using MELDADEX.APP.Admin;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Admin.Model;
using MELDADEX.APP.BO;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Collections;
using MELDADEX.APP.Common.Core.Collections.Generic;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Utilities;
using MELDADEX.APP.DB;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.ServiceClient;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;
using MELDADEX.POP.BO;
using MELDADEX.POP.RP;
using MELDADEX.POP.Shared;
using MELDADEX.Reports.Core;
using MELDADEX.RMS.AddOn;
using MELDADEX.RMS.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.SR.Rules;
using SelneRia.POS.Core.Shared;
using SelneRia.POS.Device.ReceiptPrinter;
using SelneRia.POS.Receipt;
using borPOSProfile = MELDADEX.RMSPOP.Forms.borPOSProfile;

namespace MELDADEX.POP
{
    public partial class frmOrderCard : frmOrderBaseCard
    {
        private string GetMaskInputFollowWAMConfig()
        {
            rrappConfiguration objConfiguration = ConfigurationManagement.Read("", rrappConfigurationType.Register);
            borRegisters objRegister = new borRegisters();
            objRegister.Load(objConfiguration.Register.Number);

            POSProfile objPOSProfile = new POSProfile();
            objPOSProfile.Load(objRegister.POSProfileID);
            // objWAM stays null when the profile has no current record or its Profile text is
            // blank, so the default mask is returned.
            borPOSProfile objWAM = null;
            if (objPOSProfile.current != null)
            {
                if (!string.IsNullOrWhiteSpace(objPOSProfile.current.Profile))
                {
                    objWAM = (borPOSProfile)ObjectEncoder.Parse(Cryptographer.Decrypt(objPOSProfile.current.Profile), typeof(borPOSProfile));
                }
            }
            // The default has three 'n' after the point.
            string sMask = "{LOC}-nnnnnnnn.nnn";
            if (objWAM != null)
            {
                if (objWAM.WAMEnable)
                {
                    // A count of zero or less keeps the default mask rather than producing a mask
                    // that ends in a bare point.
                    if (objWAM.NoOfDecimalPoint > 0)
                    {
                        // PadLeft on an empty string yields that many 'n'. For example,
                        // NoOfDecimalPoint 2 gives "{LOC}-nnnnnnnn.nn".
                        sMask = "{LOC}-nnnnnnnn." + "".PadLeft(objWAM.NoOfDecimalPoint, 'n');
                    }
                }
            }
            return sMask;
        }
    }
}
