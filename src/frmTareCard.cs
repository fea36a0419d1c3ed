/*
 * A card form that adds or edits one tare record, made of a label, a fixed weight and a percent.
 * InitRecord loads or initialises the Tare business object. InitRecordControl and SetLayoutDetails
 * then copy its current record into the editors, and setWeight and setPercent disable whichever
 * amount is not in use. SaveRecord reads the editors back into the shared _borTare, validates it
 * with a callback that moves focus, saves it through BO and raises AddTare. When OpenFromItem is
 * set, the NAV group and the SAVE3 tool stay hidden.
 */
using System;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.POP.RP;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;

namespace MELDADEX.POP
{
    public partial class frmTareCard : frmBaseCard
    {
        public delegate void AddTareHandler(borTare borTare);
        /// <summary>
        /// Raised only after a successful save, with the record object that was passed to BO.Save.
        /// </summary>
        public event AddTareHandler AddTare;
        private Tare BO;
        /// <summary>
        /// Stays 0 until a save succeeds, and is returned by both RecordID and ParentRecordID.
        /// </summary>
        private int _RecordID;
        private bool _OpenFromItem;
        public Tare CBO
        {
            get
            {
                return BO;
            }
        }
        public override int ParentRecordID
        {
            get
            {
                return _RecordID;
            }
        }
        public override int RecordID
        {
            get
            {
                return _RecordID;
            }
        }
        /// <summary>
        /// Replaced by BO.current in InitRecordControl; GetDetails fills this same object, which
        /// SaveRecord then validates and saves.
        /// </summary>
        private borTare _borTare = new borTare();
        public bool OpenFromItem
        {
            get
            {
                return _OpenFromItem;
            }
            set
            {
                _OpenFromItem = value;
            }
        }

        protected override string GetManagerRightKey
        {
            get
            {
                return ManagerRights.Setup.Merchandising.MERCH_TARES;
            }
        }

        public frmTareCard()
        {
            InitializeComponent();
            // BO must exist before InitRecord runs, because every path there calls InitRec or Load
            // on it.
            BO = new Tare();
            base.InitRecord(CardFormAction.ADD, 0);
            AssignLabel();
        }

        private void AssignLabel()
        {
            lblWeight.Text = AppResource.COL_FIXED + ":";
            lblPercent.Text = AppResource.LBL_PERCENTTEXT + ":";
            lblLabel.Text = AppResource.LBL_LABEL + ":";
            ultraGroupBox1.Text = AppResource.COL_CAPTION_TARE_WEIGHT;
        }

        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            base.ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // Hidden first so the group stays hidden if loading fails; it is made visible again
            // below only when the form was not opened from an item.
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            bool blnResult = false;
            if (action == CardFormAction.ADD)
            {
                Text = AppResource.LBL_TARE + ": " + AppResource.TXT_NEW;
                // An ADD with a non-zero ID copies an existing tare: with ID 7, tare 7 is loaded,
                // and InitRecordControl then sets ID to 0 and clears the label so the save creates
                // a new record.
                if (ID == 0)
                {
                    blnResult = BO.InitRec();
                }
                else
                {
                    blnResult = BO.Load(ID);
                }
            }
            else
            {
                blnResult = BO.Load(ID);
                // Set before blnResult is checked, so the title uses whatever label Load left in
                // BO.current.
                Text = AppResource.LBL_TARE + ": " + BO.current.Label;
            }
            if (blnResult == false)
                return false;
            else
            {
                base.InitRecord(action, ID);
                InitRecordControl();
                ActiveControl = txtLabel;
                // Each call turns an empty editor into 0 and disables the other editor when its
                // own value is non-zero.
                setWeight();
                setPercent();
                _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = !_OpenFromItem;
                _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Tools["SAVE3"].SharedProps.Visible = !_OpenFromItem;
                return true;
            }
        }
        protected override void InitRecordControl()
        {
            _borTare = BO.current;
            if (base.Action == CardFormAction.ADD)
            {
                // Clears the ID and label of a record loaded as a template, so ADD never
                // overwrites the source tare.
                if (_borTare.ID != 0)
                {
                    _borTare.ID = 0;
                    _borTare.Label = "";
                }
            }
            SetLayoutDetails(BO.current);
        }
        /// <summary>
        /// Convert.ToDecimal turns a null editor value into 0, and the ID is taken from BO.current,
        /// so an ADD saves with the ID that InitRecordControl left there.
        /// </summary>
        private borTare GetDetails()
        {
            _borTare.ID = BO.current.ID;
            _borTare.Weight = Convert.ToDecimal(txtWeight.Value);
            _borTare.Percent = Convert.ToDecimal(txtPercent.Value);
            _borTare.Label = txtLabel.Text.Trim();
            return _borTare;
        }
        private void borTare_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            // Status 0 puts focus on the weight and 1 on the label; any other status only shows
            // the message.
            switch (e.CustomStatus)
            {
                case 0:
                    txtWeight.Focus();
                    break;
                case 1:
                    txtLabel.Focus();
                    break;
            }
        }
        /// <summary>
        /// Returns true only when Validate passes and Save returns. A CancellException returns
        /// false with no message, and a ValidationException shows its text and focuses the weight
        /// editor.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool _result = false;
            try
            {
                borTare _borTare = GetDetails();
                _borTare.ValidationResult = borTare_ValidationResult;
                if (_borTare.Validate())
                {
                    BO.Save(_borTare);
                    _RecordID = BO.current.ID;
                    if (AddTare != null)
                        AddTare(_borTare);
                    return true;
                }
            }
            catch (RMSPOP.Common.CancellException) { }
            // catch validation errors
            catch (RMSPOP.Common.ValidationException ex)
            {
                ActiveControl = txtWeight;
                GlobalRMS.HandleError(ex.Message);
            }
            return _result;
        }
        private void SetLayoutDetails(borTare borTare)
        {
            // Both masks allow eight integer digits and four decimals, and the percent mask also
            // shows a % sign.
            txtWeight.MaskInput = "nnnnnnnn.nnnn";
            txtPercent.MaskInput = "nnnnnnnn.nnnn%";
            txtWeight.Value = Convert.ToDecimal(borTare.Weight);
            txtPercent.Value = Convert.ToDecimal(borTare.Percent);
            txtLabel.Text = borTare.Label;
        }

        private void txtWeight_ValueChanged(object sender, EventArgs e)
        {
            setWeight();
        }

        private void txtPercent_ValueChanged(object sender, EventArgs e)
        {
            setPercent();
        }

        private void setPercent()
        {
            if (string.IsNullOrEmpty(txtPercent.Value.ToString()))
            {
                txtPercent.Value = 0;
            }
            decimal _value = Convert.ToDecimal(txtPercent.Value);
            // With a percent of 5, the weight editor is disabled; setting the percent back to 0
            // enables it again.
            if (_value != 0)
                txtWeight.Enabled = false;
            else
                txtWeight.Enabled = true;
        }

        private void setWeight()
        {
            if (string.IsNullOrEmpty(txtWeight.Value.ToString()))
            {
                txtWeight.Value = 0;
            }
            decimal _value = Convert.ToDecimal(txtWeight.Value);
            // Mirrors setPercent: with a weight of 2.5, the percent editor is disabled until the
            // weight returns to 0.
            if (_value != 0)
                txtPercent.Enabled = false;
            else
                txtPercent.Enabled = true;
        }
    }
}
