/*
 * Declares the serial-number form. Its constructor only runs designer initialization. The form
 * also holds two sets of private ordinal constants: five named positions from 0 to 4 for the
 * parent level, and six named positions from 0 to 5 for the child level.
 */
using System.Resources;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;

using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.RP;
using MELDADEX.POP.BO;
using MELDADEX.POP.DB;
using RMSCommon=MELDADEX.APP.Core.Shared.Common;
using POPCommon=MELDADEX.POP.Common.Common;
using CommonAppCore = MELDADEX.APP.Core.Shared.Common.Common;
using SelneRia.POS.Core;
using SelneRia.POS.Core.Shared;

using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using PerpetuumSoft.Reporting.Export;
using MELDADEX.APP.Common;
using CommonDBManager = MELDADEX.APP.DB.DBManager;
using Newtonsoft.Json;
using MELDADEX.APP.Resources;
using MELDADEX.Framework.UI;
using ApplicationResource = MELDADEX.APP.Resources.AppResource;
using CommonEnums = MELDADEX.APP.Common.CommonEnums;

namespace MELDADEX.POP
{
    public partial class frmShowSerialNumbers : Form
    {
        /// <summary>
        /// Both sets start at zero, so the same number names a different column at each level. For
        /// example, 0 is the item id on a parent row but the serial number id on a child row, where
        /// the item id moves to 1.
        /// </summary>
        private const int cnItemId = 0;
        private const int cnParentLookup = 1;
        private const int cnParentItDesc = 2;
        private const int cnParentQtyToAssign = 3;
        private const int cnParentAsignQty = 4;
        // === Child
        private const int cnChildSrNoId = 0;
        private const int cnChildItemId = 1;
        private const int cnChildPreSelect = 2;
        private const int cnChildTranKey = 3;
        private const int cnChildSerialNumber = 4;
        private const int cnChildSrSelect = 5;

        public frmShowSerialNumbers()
        {
            InitializeComponent();
        }
    }
}
