using System;
using System.Windows.Forms;

using MELDADEX.APP.Forms;
using MELDADEX.POP.Common;
using MELDADEX.POP.Forms;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// This form management class is used to manage forms that need to be displayed only once.
    /// </summary>
    public class FormOnceMgt
    {
        public FormOnceMgt()
        {
        }

        /// <summary>
        /// Returns empty configuration options and always reports OK.
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowConfig(out string configOptions)
        {
            configOptions = "";
            DialogResult result = DialogResult.OK;
            return result;
        }

        /// <summary>
        /// Method to create instance of manage unit of measure dialog.
        /// </summary>
        public void ShowSetUOM()
        {
            using (frmUOMListEdit ctrl = new frmUOMListEdit())
            {
                // The dialog is shown only when Open succeeds; the using block disposes the form
                // either way.
                if (ctrl.Open())
                    ctrl.ShowDialog();
            }
        }
        
        /// <summary>
        /// Method to create instance of manage GL Account.
        /// </summary>
        public void ShowSetGL()
        {
            using (frmAccountListEdit ctrl = new frmAccountListEdit())
            {
                ctrl.DisableSearch();
                if (ctrl.Open())
                    ctrl.ShowDialog();
            }
        }

        public void ShowRoundingConfig(IMDIController controller)
        {
        }

        public static bool OpenSendEmailDialog(ref string emailAddress, ref string subject, out string messagebody)
        {
            // The out parameter is set before the try so it holds an empty string on every path
            // that returns false, including cancel and caught exceptions.
            messagebody = string.Empty;
            try
            {
                using (frmSendEmail send = new frmSendEmail(emailAddress, subject))
                {
                    if (send.ShowDialog() == DialogResult.OK)
                    {
                        // The ref values are overwritten only when the user confirms with OK;
                        // otherwise the caller keeps what it passed in.
                        emailAddress = send.EmailAddress;
                        subject = send.Subject;
                        messagebody = send.MessageText;

                        return true;
                    }
                }
            }
            catch (MELDADEX.APP.Core.ValidationException exception)
            {
                // Validation failures go to their own handler, other exceptions are reported as
                // errors, and both paths return false.
                GlobalRMS.HandleValidation(exception.Message);
            }
            catch (Exception exception)
            {
                GlobalRMS.HandleError(exception.Message);
            }
            return false;

        }
    }

}
