using System;
using System.Data;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    /// <summary>
    /// List of the payment profiles (PSEFTPROFILE), maintained through frmPaymentProfileCard. Its
    /// Account and Receipt History tools hand the current profile's account, or the profile
    /// itself, to the program.
    /// </summary>
    public class frmPaymentProfileList : frmSimpleList
    {
        private const string SQL_QUERY = "A.ID, A.Code, A.Description, A.AccountID FROM PSEFTPROFILE A";

        /// <summary>Raised by the Account tool with the profile's account ID.</summary>
        public event Action<int> onOpenAccountInfo;

        /// <summary>Raised by the Receipt History tool with the profile's ID.</summary>
        public event Action<int> onOpenReceiptHistory;

        public frmPaymentProfileList()
            : base("Payment Profiles", SQL_QUERY, "Code", "Description", () => new frmPaymentProfileCard(),
                   "Code", AppResource.LBL_CODE, "Description", AppResource.LBL_DESCRIPTION)
        {
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            if (!lookup && !_toolBar.Tools.Exists("Account"))
            {
                RibbonGroup l_Data = _toolBar.Ribbon.Tabs[RibbonBuilder.TAB_HOME].Groups["DATAOPT"];
                RibbonBuilder.AddButton(_toolBar, l_Data, "Account", "Account");
                RibbonBuilder.AddButton(_toolBar, l_Data, "History", "Receipt History");
            }
        }

        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            DataRowView l_Drv;
            switch (e.Tool.Key)
            {
                case "Account":
                    l_Drv = CurrentRowView();
                    if (l_Drv != null && onOpenAccountInfo != null)
                        onOpenAccountInfo(Convert.ToInt32(l_Drv["AccountID"]));
                    break;
                case "History":
                    l_Drv = CurrentRowView();
                    if (l_Drv != null && onOpenReceiptHistory != null)
                        onOpenReceiptHistory(Convert.ToInt32(l_Drv["ID"]));
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }
    }

    /// <summary>
    /// Card of one payment profile: its code, description and the account it belongs to.
    /// </summary>
    public class frmPaymentProfileCard : frmSimpleCard
    {
        public frmPaymentProfileCard()
            : base("PSEFTPROFILE", "Payment Profile",
                   new Field("Code", AppResource.LBL_CODE, FieldKind.Text, 17),
                   new Field("Description", AppResource.LBL_DESCRIPTION, FieldKind.Text, 50),
                   new Field("AccountID", "Account ID", FieldKind.Number))
        {
        }
    }
}
