/*
 * Edits one matrix dimension detail in a card form backed by a MatrixDimension business object.
 * InitRecord creates or loads the record according to the card action and ID, then SetMatrixDetail
 * copies it into the editors. On the save or edit tool, SetDimensionDetail writes the editors and
 * intDimID back into BO.Current before DetailValidation and SaveDetail run. The title editor
 * always shows the caller-set strTitle and is disabled.
 */
using System;
using System.Linq;
using Infragistics.Win.Misc;
using MELDADEX.RMSPOP.Forms;
namespace MELDADEX.POP
{
    public partial class frmMatrixDetail : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region Private Fields (1) 

        /// <summary>
        /// Holds the record being edited; InitRecord fills it, and SetDimensionDetail and
        /// ToolbarClicked read and write its Current row.
        /// </summary>
        private RMSPOP.Forms.MatrixDimension BO;

        #endregion Private Fields 
        #region Constructors (1) 

        public frmMatrixDetail()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the resource texts replace the designer's
            // placeholder label texts.
            this.AssignLabel();
            this.BO = new RMSPOP.Forms.MatrixDimension();
        } 
        #endregion Constructors 

        #region Private Methods (4) 
        /// <summary>
        /// Assign the label text from the resource of given languae.
        /// </summary>
        private void AssignLabel()
        {
            this.lblDetail.Text = MELDADEX.APP.Resources.AppResource.INVOICEITEMCARD_LBL_DETAILS;
            this.lblSequence.Text = MELDADEX.APP.Resources.AppResource.MATRIXDIM_SEQUENCE;
            this.lblCode.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_CODE;
            this.lblDescription.Text = MELDADEX.APP.Resources.AppResource.LBL_GENERAL_DESCRIPTION;
            this.lblTitle.Text = MELDADEX.APP.Resources.AppResource.RECEIPTFORMAT_LBL_TITLE;
        }
        /// <summary>
        /// Initializes the visiblity of toolbar buttons and status of read only
        /// </summary>
        /// <param name="readOnly">bool</param>
        protected override bool InitForm(bool readOnly)
        {
            // Base setup runs first; the record-navigation tools and the HOME tab's NAV group are
            // then hidden. The card shows in the taskbar only when it is editable.
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            this._toolBar.Tools["FIRST"].SharedProps.Visible = false;
            this._toolBar.Tools["PREV"].SharedProps.Visible = false;
            this._toolBar.Tools["NEXT"].SharedProps.Visible = false;
            this._toolBar.Tools["LAST"].SharedProps.Visible = false;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            return true;
        }
        /// <summary>
        /// Initializes the record
        /// </summary>
        protected override bool InitRecord(RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            if (action == RMSPOP.Forms.Base.CardFormAction.ADD)
            {
                this.ActiveControl = this.txtTitle;
            }
            bool status;

            // ADD with ID 0 starts a new record titled strTitle. ADD with a nonzero ID, say 5,
            // uses LoadDetail(5). Any other action uses LoadDetailByID(ID).
            if (action == RMSPOP.Forms.Base.CardFormAction.ADD)
            {
                if (ID == 0)
                {
                    status = this.BO.InitRec();
                    this.txtTitle.Value = strTitle;
                }
                else
                {
                    status = this.BO.LoadDetail(ID);
                }
            }
            else
            {
                status = this.BO.LoadDetailByID(ID);
            }

            // On a failed init or load, the card returns before base.InitRecord and leaves the
            // editors unfilled.
            if (!status)
            {
                return false;
            }
            base.InitRecord(action, ID);
            // Focus is set again after base.InitRecord, so the title editor ends up active for
            // every action.
            this.ActiveControl = this.txtTitle;
            this.SetMatrixDetail(this.BO.Current);
            return status;
        }

        private void SetMatrixDetail(RMSPOP.Forms.borMatrixDimension borMatrixDimension)
        {
            this.txtDetail.Value = borMatrixDimension.Detail;
            this.txtSequence.Value = borMatrixDimension.Sequence;
            this.txtCode.Value = borMatrixDimension.Code;
            this.txtDescription.Value = borMatrixDimension.Description;
            // The title comes from strTitle, not from the record, and cannot be edited.
            this.txtTitle.Value = strTitle;
            this.txtTitle.Enabled = false;
        }
       

        /// <summary>
        /// Must run before DetailValidation and SaveDetail, which read BO.Current. Convert.ToString
        /// turns a null editor value into an empty string.
        /// </summary>
        public void SetDimensionDetail()
        {
            this.BO.Current.DimID = this.intDimID;
            this.BO.Current.Code = System.Convert.ToString(this.txtCode.Value);
            this.BO.Current.Detail = System.Convert.ToString(this.txtDetail.Value);
            // An empty editor gives 0.
            this.BO.Current.Sequence = System.Convert.ToInt32(this.txtSequence.Value);
            this.BO.Current.Description = System.Convert.ToString(this.txtDescription.Value);
        }

        #endregion Private Methods 

        #region Protected Methods (1) 
        /// <summary>
        /// Implements the functionality of all toolbar button
        /// </summary>
        /// <param name="e">Infragistics.Win.UltraWinToolbars.ToolClickEventArgs</param>
        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Keys are lowercased, so "SAVE1" and "save1" both match. Unlisted keys do nothing.
            switch (e.Tool.Key.ToLower())
            {
                case "save1":
                    this.SetDimensionDetail();
                    // SaveDetail runs only when DetailValidation returns false; the card closes
                    // only after saving.
                    if (!this.BO.Current.DetailValidation())
                    {
                        this.BO.SaveDetail(this.BO.Current);
                        this.Close();
                    }
                    break;
                // Does the same work as save1: copy, validate, save, close.
                case "edit":
                    this.SetDimensionDetail();
                    if (!this.BO.Current.DetailValidation())
                    {
                        this.BO.SaveDetail(this.BO.Current);
                        this.Close();
                    }
                    break;
                case "close":
                    this.Close();
                    break;
            }

        }

        #endregion Protected Methods 
    }
}
