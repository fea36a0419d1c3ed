using System;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Message boxes for errors, validation failures and information, titled with the product name.
    /// </summary>
    public static class Dialog
    {
        /// <summary>
        /// Shows the message of <paramref name="ex"/> (and of its inner exception) as an error.
        /// </summary>
        public static void HandleError(Exception ex)
        {
            HandleError(null, ex);
        }

        /// <summary>
        /// Shows the message of <paramref name="ex"/> as an error owned by <paramref name="owner"/>.
        /// </summary>
        public static void HandleError(IWin32Window owner, Exception ex)
        {
            if (ex == null) return;
            string l_Text = ex.Message;
            if (ex.InnerException != null && ex.InnerException.Message != ex.Message)
                l_Text += Environment.NewLine + ex.InnerException.Message;
            MessageBox.Show(owner, l_Text, AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a validation failure as a warning.
        /// </summary>
        public static void HandleValidation(string message)
        {
            MessageBox.Show(message, AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows an information message.
        /// </summary>
        public static void Message(string message)
        {
            MessageBox.Show(message, AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
