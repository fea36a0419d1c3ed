namespace MELDADEX.POP.FormDlg
{
    partial class frmImportExport
    {
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox grpFileSpecification;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lblHead1;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.Misc.UltraButton cmdBrowse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFileName;
        private Infragistics.Win.Misc.UltraLabel lblFileNme;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optfileType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.grpFileSpecification = new Infragistics.Win.Misc.UltraGroupBox();
            this.optfileType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cmdBrowse = new Infragistics.Win.Misc.UltraButton();
            this.txtFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblFileNme = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblHead1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpFileSpecification)).BeginInit();
            this.grpFileSpecification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optfileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFileSpecification
            // 
            this.grpFileSpecification.Controls.Add(this.optfileType);
            this.grpFileSpecification.Controls.Add(this.cmdBrowse);
            this.grpFileSpecification.Controls.Add(this.txtFileName);
            this.grpFileSpecification.Controls.Add(this.lblFileNme);
            this.grpFileSpecification.Controls.Add(this.ultraLabel1);
            this.grpFileSpecification.Location = new System.Drawing.Point(13, 41);
            this.grpFileSpecification.Name = "grpFileSpecification";
            this.grpFileSpecification.Size = new System.Drawing.Size(499, 199);
            this.grpFileSpecification.TabIndex = 0;
            this.grpFileSpecification.Text = "File specification";
            // 
            // optfileType
            // 
            this.optfileType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optfileType.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Tab delimited";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Comma delimited";
            this.optfileType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optfileType.ItemSpacingHorizontal = 30;
            this.optfileType.Location = new System.Drawing.Point(10, 168);
            this.optfileType.Name = "optfileType";
            this.optfileType.Size = new System.Drawing.Size(468, 25);
            this.optfileType.TabIndex = 5;
            this.optfileType.Text = "Tab delimited";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(415, 123);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(75, 23);
            this.cmdBrowse.TabIndex = 4;
            this.cmdBrowse.Text = "Browse";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(10, 123);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(386, 21);
            this.txtFileName.TabIndex = 3;
            // 
            // lblFileNme
            // 
            this.lblFileNme.AutoSize = true;
            this.lblFileNme.Location = new System.Drawing.Point(10, 102);
            this.lblFileNme.Name = "lblFileNme";
            this.lblFileNme.Size = new System.Drawing.Size(59, 14);
            this.lblFileNme.TabIndex = 2;
            this.lblFileNme.Text = "File Name:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(15, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(450, 200);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "head1";
            // 
            // lblHead1
            // 
            this.lblHead1.AutoSize = true;
            this.lblHead1.Location = new System.Drawing.Point(13, 12);
            this.lblHead1.Name = "lblHead1";
            this.lblHead1.Size = new System.Drawing.Size(36, 14);
            this.lblHead1.TabIndex = 1;
            this.lblHead1.Text = "head1";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(356, 255);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(437, 255);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            // 
            // frmImportExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 309);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblHead1);
            this.Controls.Add(this.grpFileSpecification);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportExport";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmImportExport";
            ((System.ComponentModel.ISupportInitialize)(this.grpFileSpecification)).EndInit();
            this.grpFileSpecification.ResumeLayout(false);
            this.grpFileSpecification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optfileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
