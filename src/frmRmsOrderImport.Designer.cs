namespace MELDADEX.POP {
    partial class frmRmsOrderImport {
        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.chkOrderStatus = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblOrderNo1 = new System.Windows.Forms.Label();
            this.lblOrderNo2 = new System.Windows.Forms.Label();
            this.pgbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.linebox = new System.Windows.Forms.Panel();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // chkOrderStatus
            // 
            this.chkOrderStatus.Location = new System.Drawing.Point(8, 9);
            this.chkOrderStatus.Name = "chkOrderStatus";
            this.chkOrderStatus.Size = new System.Drawing.Size(192, 20);
            this.chkOrderStatus.TabIndex = 0;
            this.chkOrderStatus.Text = MELDADEX.APP.Resources.AppResource.LBL_INCLUDE_CLOSE_ORDERS;
            // 
            // lblOrderNo1
            // 
            this.lblOrderNo1.Location = new System.Drawing.Point(112, 48);
            this.lblOrderNo1.Name = "lblOrderNo1";
            this.lblOrderNo1.Size = new System.Drawing.Size(256, 16);
            this.lblOrderNo1.TabIndex = 5;
            // 
            // lblOrderNo2
            // 
            this.lblOrderNo2.Location = new System.Drawing.Point(8, 48);
            this.lblOrderNo2.Name = "lblOrderNo2";
            this.lblOrderNo2.Size = new System.Drawing.Size(100, 16);
            this.lblOrderNo2.TabIndex = 4;
            this.lblOrderNo2.Text = MELDADEX.APP.Resources.AppResource.LBL_ORDER_NO;
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(8, 72);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(360, 23);
            this.pgbProgress.TabIndex = 3;
            this.pgbProgress.Text = MELDADEX.APP.Resources.AppResource.LBL_FORMATTED;
            // 
            // linebox
            // 
            this.linebox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.linebox.Location = new System.Drawing.Point(8, 36);
            this.linebox.Name = "linebox";
            this.linebox.Size = new System.Drawing.Size(360, 4);
            this.linebox.TabIndex = 11;
            // 
            // cmdOK
            // 
            this.cmdOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdOK.Location = new System.Drawing.Point(212, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = MELDADEX.APP.Resources.AppResource.CMD_OK;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(296, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = MELDADEX.APP.Resources.AppResource.CMD_CANCEL;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmRmsOrderImport
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(372, 101);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.linebox);
            this.Controls.Add(this.lblOrderNo1);
            this.Controls.Add(this.lblOrderNo2);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.chkOrderStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRmsOrderImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmRmsOrderImport_Load);
            this.ResumeLayout(false);
        }
        #endregion
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pgbProgress;
        private System.Windows.Forms.Panel linebox;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkOrderStatus;
        private System.Windows.Forms.Label lblOrderNo1;
        private System.Windows.Forms.Label lblOrderNo2;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
    }
}
