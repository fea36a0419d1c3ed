namespace MELDADEX.POP
{
    partial class frmGLAccount
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel lblAccountType;
        private Infragistics.Win.Misc.UltraLabel lblAccNumber;
        private Infragistics.Win.Misc.UltraLabel lblDesc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAccNumber;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAccType;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAccountType = new Infragistics.Win.Misc.UltraLabel();
            this.lblAccNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblDesc = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAccNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbAccType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccountType
            // 
            this.lblAccountType.Location = new System.Drawing.Point(28, 24);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Size = new System.Drawing.Size(100, 23);
            this.lblAccountType.TabIndex = 0;
            this.lblAccountType.Text = "Account Type";
            // 
            // lblAccNumber
            // 
            this.lblAccNumber.Location = new System.Drawing.Point(28, 53);
            this.lblAccNumber.Name = "lblAccNumber";
            this.lblAccNumber.Size = new System.Drawing.Size(100, 23);
            this.lblAccNumber.TabIndex = 1;
            this.lblAccNumber.Text = "Account Number";
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(28, 82);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(100, 23);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(151, 78);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(230, 21);
            this.txtDescription.TabIndex = 2;
            // 
            // txtAccNumber
            // 
            this.txtAccNumber.Location = new System.Drawing.Point(151, 51);
            this.txtAccNumber.Name = "txtAccNumber";
            this.txtAccNumber.Size = new System.Drawing.Size(230, 21);
            this.txtAccNumber.TabIndex = 1;
            // 
            // cmbAccType
            // 
            this.cmbAccType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbAccType.Location = new System.Drawing.Point(151, 24);
            this.cmbAccType.Name = "cmbAccType";
            this.cmbAccType.Size = new System.Drawing.Size(230, 21);
            this.cmbAccType.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(240, 121);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Ok";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(310, 121);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmGLAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 156);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbAccType);
            this.Controls.Add(this.txtAccNumber);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblAccNumber);
            this.Controls.Add(this.lblAccountType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGLAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmGLAccount";
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
