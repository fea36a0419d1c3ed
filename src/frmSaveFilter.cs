/*
 * Card dialog that asks for a filter name and keeps it for the caller in FilterName once the base
 * form's save calls SaveRecord.
 */
using System;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    public partial class frmSaveFilter : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        private string FORM_CAPTION = AppResource.SAVEFILTER_FORM_CAPTION;
        private string _strFilterName = "";

        public frmSaveFilter()
        {
            InitializeComponent();

            // hiding buttons
            this._toolBar.Tools["Save2"].SharedProps.Visible = false;
            this._toolBar.Tools["Save3"].SharedProps.Visible = false;
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;

            lblFilterName.Text = AppResource.SAVEFILTER_LBL_FILTERNAME;
        }

        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            // A read-only card is kept off the taskbar.
            this.ShowInTaskbar = !readOnly;
            return true;
        }
        private void frmSaveFilter_Load(object sender, System.EventArgs e)
        {

        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // Only a new record gets focus in the name box.
            if (action == CardFormAction.Insert) this.ActiveControl = txtFilterName;
            return true;
        }

        protected override void InitRecordControl()
        {
            // Clears the box only; _strFilterName keeps any earlier saved value.
            this.txtFilterName.Text = "";
        }

        protected override bool SaveRecord(int action)
        {
            bool blResult = false;
            try
            {
                // The name is stored as typed, even when empty; FilterName returns "" until a save
                // has run.
                _strFilterName = txtFilterName.Text;
                blResult = true;
            }
            catch (CancellException)
            {
            }
            catch (ValidationException e1)
            {
                GlobalRMS.HandleValidation(e1.Message);
                // Sends the user back to the name box after the validation message.
                if (this.txtFilterName.Visible) this.txtFilterName.Focus();
            }
            return blResult;
        }

        public string FilterName
        {
            get { return _strFilterName; }
        }
    }
}
