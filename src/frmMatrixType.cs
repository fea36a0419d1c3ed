/*
 * Provides a card form for editing one matrix dimension record's title and type. The constructor
 * localizes the labels, fills the type combo with three fixed items and creates the business
 * objects. InitForm hides the record-navigation tools. InitRecord then loads or initializes the
 * record in BO.Current and copies it into the controls. On save, the toolbar handler writes the
 * controls back into BO.Current, checks it, saves it and closes the form. The combo's selected
 * index is stored as the record's Type as it stands, so the item order in FillType fixes the
 * stored numbers.
 */
using System;
using System.Collections.Generic;
using MELDADEX.RMSPOP;
using MELDADEX.POP;
using System.Windows.Forms;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    public class frmMatrixType : frmBaseCard
    {
        private MatrixDimension BO;
        private RMSPOP.Forms.borMatrixDimension BBO;
        private Infragistics.Win.Misc.UltraLabel lblTitle;
        private Infragistics.Win.Misc.UltraLabel lblType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTitle;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbType;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Values for the type combo items; the declared order matches the order FillType adds
        /// them, so index 0, 1 and 2 line up with none, Dimension and Attribute.
        /// </summary>
        private enum EnumType
        {
            none,
            Dimension,
            Attribute
        }
        public frmMatrixType()
        {
            InitializeComponent();
            Text = MELDADEX.APP.Resources.AppResource.MASK_MATRIX_DIM;
            AssignLabel();
            // FillType has to run before SetMatrixDimension sets SelectedIndex; otherwise that
            // index would point into an empty item list.
            FillType();
            BO = new MatrixDimension();
            BBO = new RMSPOP.Forms.borMatrixDimension();
        }

        private void AssignLabel()
        {
            lblTitle.Text = MELDADEX.APP.Resources.AppResource.RECEIPTFORMAT_LBL_TITLE;
            lblType.Text = MELDADEX.APP.Resources.AppResource.ACCOUNTLISTEDIT_LBL_TYPE;

        }

        /// <summary>
        /// Hides the refresh, first, previous, next and last tools and the ribbon's navigation
        /// group, because this card edits a single record.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            _toolBar.Tools["FIRST"].SharedProps.Visible = false;
            _toolBar.Tools["PREV"].SharedProps.Visible = false;
            _toolBar.Tools["NEXT"].SharedProps.Visible = false;
            _toolBar.Tools["LAST"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            return true;
        }

        /// <summary>
        /// A New action with ID 0 initializes a blank record. A New action with a nonzero ID, or
        /// any other action, loads record ID through LoadStyle, so New with ID 5 fills the form the
        /// same way as opening record 5.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (action == CardFormAction.New) ActiveControl = txtTitle;

            bool bl;
            if (action == CardFormAction.New)
            {
                if (ID == 0)
                {
                    bl = BO.InitRec();
                }
                else
                {
                    bl = BO.LoadStyle(ID);
                }
            }
            else
            {
                bl = BO.LoadStyle(ID);
            }
            // When initializing or loading fails, this returns false before base.InitRecord runs
            // and before the controls are refilled.
            if (!bl) return false;
            
            base.InitRecord(action, ID);
            
            ActiveControl = txtTitle;

            // Runs after base.InitRecord so the loaded title and type are the last values written
            // into the controls.
            SetMatrixDimension(BO.Current);
         
            return bl;
        }

        private void FillType()
        {
            this.cmbType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                new Infragistics.Win.ValueListItem(EnumType.none, MELDADEX.APP.Resources.AppResource.TXT_ACTION_NONE),
                new Infragistics.Win.ValueListItem(EnumType.Dimension, MELDADEX.APP.Resources.AppResource.LBL_DIMENSION),
                new Infragistics.Win.ValueListItem(EnumType.Attribute, MELDADEX.APP.Resources.AppResource.LBL_ATTR1)});
            cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// The stored Type becomes the combo index as it stands: 0 shows none, 1 Dimension, 2
        /// Attribute.
        /// </summary>
        private void SetMatrixDimension(borMatrixDimension borMatrixDimension)
        {
            txtTitle.Value = borMatrixDimension.Title;
            cmbType.SelectedIndex = borMatrixDimension.Type;
        }

        /// <summary>
        /// Keys are lower-cased before matching, so a tool keyed "Save1" or "EDIT" still reaches
        /// its case.
        /// </summary>
        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "save1":
                    // Index 1, the Dimension item, is refused with a message and the handler
                    // returns with the form still open, so only index 0 or 2 is written to the
                    // record here.
                    if (cmbType.SelectedIndex==1)
                    {
                        MessageBox.Show(MELDADEX.APP.Resources.AppResource.MATRIXDIM_INV_TYPE, MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK);
                        return;
                    
                    }

                    BO.Current.Title = Convert.ToString(txtTitle.Value);
                    BO.Current.Type = cmbType.SelectedIndex;

                    // A true result from Validation stops here with the form open; only a false
                    // result lets Save run and the form close.
                    if (BO.Current.Validation()) return;
                    BO.Save(BO.Current);

                    Close();
                    break;
                case "edit":
                    // Saves only when Validation returns false, but closes the form in either
                    // case.
                    if (!BO.Current.Validation()) BO.Save(BO.Current);
                    Close();
                    break;
                case "close":
                    Close();
                    break;

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; txtTitle accepts at most 20 characters, and the placeholder label texts
        /// are replaced by AssignLabel.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.lblType = new Infragistics.Win.Misc.UltraLabel();
            this.txtTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(14, 171);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(76, 23);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "Title";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(14, 201);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(76, 23);
            this.lblType.TabIndex = 10;
            this.lblType.Text = "Type";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(96, 171);
            this.txtTitle.MaxLength = 20;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(220, 21);
            this.txtTitle.TabIndex = 0;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbType.Location = new System.Drawing.Point(96, 201);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(220, 21);
            this.cmbType.TabIndex = 1;
            // 
            // frmMatrixType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 257);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.cmbType);
            this.Name = "frmMatrixType";
            this.Text = "frmMatrixType";
            this.Controls.SetChildIndex(this.cmbType, 0);
            this.Controls.SetChildIndex(this.txtTitle, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
