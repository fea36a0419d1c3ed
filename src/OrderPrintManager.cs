/*
 * Prints an order document or emails it as an attachment. PrintOrder copies the order into a
 * matrix or plain document object, chosen by the order's layout flag. It sets the shared
 * order-type string on the global rule object for three document types, then either prints the
 * template or renders it to a file and passes that file to SendEmail. SendEmail lets the user
 * confirm the recipient, subject and body, rebuilds the static SMTP connection from application
 * settings through GetEmailsettings, sends, reports success and deletes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using dsResources = MELDADEX.RMSPOP.Forms.Resources.Dialogs;
using Common = MELDADEX.RMSPOP.Common;
using MELDADEXApp = MELDADEX.APP.Common;
using RMSPOPCommon = MELDADEX.RMSPOP.Common;
using RMSPOPDBData = MELDADEX.RMSPOP.DB.Data;
using comResources = MELDADEX.RMSPOP.Common.Resources.Dialogs;
using System.Data.SqlClient;
using System.Data.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;

using MELDADEX.APP.Core;
using MELDADEX.APP.DB;
using MELDADEX.APP.DB.SQL;
using MELDADEX.APP.BO;
using MELDADEX.APP.BO.Master;
using MELDADEX.APP.BO.Transaction;
using MELDADEX.APP.BO.Stock;
using MELDADEX.APP.BO.Query;

using MELDADEX.APP.Forms;
using MELDADEX.APP.ResMgr;
using Infragistics.Win.UltraWinTree;
using MELDADEX.APP.Forms.Common;
using MELDADEX.POP.RP;
using rp = MELDADEX.POP.RP;
using MELDADEX.APP.Core.Shared;
using MELDADEX.Framework.License.LicenseSpring;
using MELDADEX.APP.Admin.Core;
using MELDADEX.POP.BO;

namespace MELDADEX.POP
{
    public class OrderPrintManager
    {
        #region Fields

        /// <summary>
        /// Holds null until GetEmailsettings first runs, and is replaced on every confirmed send,
        /// so it holds only the most recently read settings.
        /// </summary>
        static MELDADEXApp.rrSmtpConnection smtp;

        #endregion

        #region Methods

        /// <summary>
        /// The value 0 prints directly; every other value, such as 1 or -1, takes the email path.
        /// </summary>
        public static void PrintOrder(BO.boOrder BO, int output)
        {
            soBase BU;

            // Matrix-layout orders need a matrix document object; both branches leave BU referring
            // to the object filled by Copy.
            if (BO.Current.MatrixLayout)
            {
                soMatrix BUMatrix = Global.BRule.DocMngt.CreateMatrix(BO.Current.DocType);
                BU = BUMatrix;
                BUMatrix.Copy(BO);
            }
            else
            {
                soOrder BUOrder = Global.BRule.DocMngt.CreateOrder(BO.Current.DocType);
                BU = BUOrder;
                BUOrder.Copy(BO);
            }

            // Nothing is printed or emailed when the copied document is empty.
            if (BU.IsEmpty) return;

            // Other document types leave strOrderType as an earlier call set it, since it lives on
            // the shared global rule object.
            if (System.Convert.ToString(BO.Current.DocType) == "Purchase")
            {
                Global.BRule.strOrderType = "OrderPurchase";
            }

            if (System.Convert.ToString(BO.Current.DocType) == "TransferIn")
            {
                Global.BRule.strOrderType = "OrderTransferIn";
            }

            if (System.Convert.ToString(BO.Current.DocType) == "TransferOut")
            {
                Global.BRule.strOrderType = "OrderTransferOut";
            }      

            using (MELDADEX.RMSPOP.Forms.WaitCursor waitCursor = new MELDADEX.RMSPOP.Forms.WaitCursor())
            {
                switch (output)
                {
                    case 0:
                        //print to printer
                        Global.Report.PrintOut(BU.TemplateName, BU.Storage, null, Global.BRule);
                        break;
                    default:                        
                        {
                            // Renders the document to a file and returns its path, which SendEmail
                            // deletes after sending; the null-conditional passes a null email when
                            // there is no supplier.
                            string fileAttachment = Global.Report.POFile(BU.TemplateName, BU.Storage, null, BO.Current?.Supplier?.Email, BO.Current.Title, null, BO.Current.Number, Global.BRule);

                            // With no supplier the recipient starts empty, and the user can fill
                            // it in the dialog.
                            string emailto = BO.Current?.Supplier != null ? BO.Current.Supplier.Email : string.Empty;
                            SendEmail(BO.Current.Title, emailto, fileAttachment);
                            break;
                        }
                }
            }
        }

        public static void SendEmail(string subject, string emailTo, string fileAttachment)
        {
            var emailbody = string.Empty;

            // The dialog may change the recipient and subject through ref; a false result means
            // the user cancelled, so nothing is sent.
            if (!FormOnceMgt.OpenSendEmailDialog(ref emailTo, ref subject, out emailbody)) return;

            // Settings are reread before each send, so changes to AppSettings apply on the next
            // send.
            GetEmailsettings();
            
            rrConfigSmtp rrSmtp = new rrConfigSmtp();
            

            rrSmtp.Send(smtp, smtp.EMail, emailTo, subject, emailbody, fileAttachment, null);

            System.Windows.Forms.MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_EMAIL_SENT, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

            // The attachment is deleted only after Send returns and the message box is closed.
            var fileInfo = new System.IO.FileInfo(fileAttachment);
            fileInfo.Delete();
        }

        private static void GetEmailsettings()
        {
            smtp = new MELDADEXApp.rrSmtpConnection();
            smtp.Credential = new System.Net.NetworkCredential();
            // The numeric setting is cast straight to the enum, so it must equal the number of an
            // authentication member.
            smtp.Authentication = (MELDADEXApp.SmtpAuthenticationMethod)AppSettings.SMTPConfiguration.SmtpAuth;
            smtp.Credential = new System.Net.NetworkCredential(AppSettings.SMTPConfiguration.UserName, AppSettings.SMTPConfiguration.Password);
            smtp.EMail = AppSettings.SMTPConfiguration.EmailFrom;
            smtp.Host = AppSettings.SMTPConfiguration.SmtpHost;
            smtp.Port = AppSettings.SMTPConfiguration.SmtpPort;
            smtp.RequireSecureConnection = AppSettings.SMTPConfiguration.RequireSecureConnection;
        }

        #endregion

    }
}
