using Infragistics.Win.UltraWinToolbars;
using MELDADEX.POP.BO;
using System;
using System.Linq;
using Infragistics.Win;

namespace MELDADEX.POP
{
    public partial class frmGLAccount : System.Windows.Forms.Form
    {
        /// <summary>
        /// Form containing the details of the Account that is being created or modified.
        /// </summary>

        private MELDADEX.POP.BO.boGlAccount BO;
        /// <summary>
        /// btnOK_Click branches on this: nonzero updates CBOE in place, zero goes through AddRow.
        /// CopyRow sets it back to zero.
        /// </summary>
        private int editID = 0;
        /// <summary>
        /// Filled by AddRow only after validation and a successful InitRec, just before
        /// DialogResult becomes OK; read them only after that result.
        /// </summary>
        public MELDADEX.POP.DB.NominalAccountType intAccountType;
        public string strAccountNo;
        public string strDescription;

        /// <summary>
        /// Constructor of the form class
        /// </summary>
        public frmGLAccount()
        {
            InitializeComponent();
            this.Text = MELDADEX.APP.Resources.AppResource.TAB_GL_ACC;
            // Must run before the combo is filled, because the session text table is reached
            // through this BO.
            BO = MELDADEX.POP.Global.BRule.Activator.CreateAccount();
            // Account type items come from the session text table "TBL_ACCOUNT_TYPE", not from the
            // designer.
            MELDADEX.RMSPOP.Forms.FormHelper.StringToValueListCollection(this.cmbAccType.Items, ((MELDADEX.POP.BO.boBase)this.BO).BRule.Session.TextApp["TBL_ACCOUNT_TYPE"]);
            // Runs after InitializeComponent so the resource texts replace the designer captions.
            this.AssignLabel();
        }

        /// <summary>
        /// Clear the text of the controls on the form
        /// </summary>
        public void ClearGLAcc()
        {
            // Shown again, the dialog starts without an answer (Mono keeps the last one, so Cancel answered OK).
            this.DialogResult = System.Windows.Forms.DialogResult.None;
            this.txtAccNumber.Text = String.Empty;
            this.txtDescription.Text = String.Empty;
            this.cmbAccType.Value = string.Empty;
        } 
        /// <summary>
        /// Assign the label text from the resource of given languae.
        /// </summary>
        private void AssignLabel()
        {
            this.lblAccountType.Text = APP.Resources.AppResource.LBL_ACC_TYPE + ":";
            this.lblAccNumber.Text = APP.Resources.AppResource.COL_ACCOUNT_NUMBER + ":"; 
            this.lblDesc.Text = APP.Resources.AppResource.LBL_DESCRIPTION + ":";
            this.btnCancel.Text = APP.Resources.AppResource.CMD_CANCEL;
            this.btnOK.Text = MELDADEX.APP.Resources.AppResource.CMD_OK;
        }

        /// <summary>
        /// Gets the information about the Account that is currently working on.
        /// </summary>
        public boGlAccount.borGlAccount CBOE
        {
            get { return this.BO.Current; }
        }

        /// <summary>
        /// This event occurs when 'OK' button is clicked which validates and sets the information of the Account. 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (editID != 0)
                {
                    if (this.isValid())
                    {
                        boGlAccount.borGlAccount current = this.CBOE;
                        current.AccountType = 0;
                        // Value must hold a boxed NominalAccountType or its underlying integer;
                        // anything else throws InvalidCastException, which is reported by
                        // HandleError below.
                        current.AccountType = (MELDADEX.POP.DB.NominalAccountType)(this.cmbAccType.Value);
                        // The edit path stores trimmed text, while AddRow returns the text as
                        // typed.
                        current.AccountNo = this.txtAccNumber.Text.Trim();
                        current.Description = this.txtDescription.Text.Trim();
                        // None keeps the dialog open after an in-place edit.
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                    }
                }
                else
                {
                    this.AddRow();
                }

            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException validationException)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(validationException.Message);
            }
            catch (System.Exception ex)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Validates the values entered or modified in controls.
        /// </summary>
        /// <returns>bool</returns>
        private bool isValid()
        {
            // Only a null Value counts as no type chosen.
            if (this.cmbAccType.Value == null)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.VAL_ACCOUNT_TYPE_CANNOT_BLANK);
                this.cmbAccType.Focus();
                return false;
            }

            // A number made only of spaces counts as blank.
            if (string.IsNullOrEmpty(this.txtAccNumber.Text.Trim()))
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(MELDADEX.APP.Resources.AppResource.VAL_ACC_NUM_CANNOT_BLANK);
                this.txtAccNumber.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Edits the current instance of Account.
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="strAccountType"></param>
        /// <param name="strAccountNo"></param>
        /// <param name="strDescription"></param>
        public void EditRow(int ID, string strAccountType, string strAccountNo, string strDescription)
        {
            // Matches the item by display text, as CopyRow does.
            this.cmbAccType.Text = strAccountType;
            this.txtAccNumber.Text = strAccountNo;
            this.txtDescription.Text = strDescription;
        }

        private void AddRow()
        {
            try
            {
                if (this.isValid())
                {
                    // If InitRec fails, the dialog stays open and the public fields keep their
                    // previous values.
                    if (!this.BO.InitRec())
                    {
                        return;
                    }

                    intAccountType = (MELDADEX.POP.DB.NominalAccountType)(this.cmbAccType.Value);
                    strAccountNo = this.txtAccNumber.Text;
                    strDescription = this.txtDescription.Text;
                    // Setting OK closes a modal dialog; the caller then reads the public fields.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException vex)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(vex.Message);
            }
            catch (System.Exception ex)
            {
                MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Fills the controls from an existing account and forces the add path, so OK creates a new
        /// record.
        /// </summary>
        public void CopyRow(int ID, string strAccountType, string strAccountNo, string strDescription)
        {
            this.cmbAccType.Text = strAccountType;
            this.txtAccNumber.Text = strAccountNo;
            this.txtDescription.Text = strDescription;

            //Check for copy
            this.editID = 0;
        }
        /// <summary>
        /// Closes the form 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog this way returns DialogResult.Cancel.
            this.Close();
        }
    }
}
