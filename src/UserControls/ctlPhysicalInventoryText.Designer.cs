namespace MELDADEX.POP.UserControls
{
    partial class ctlPhysicalInventoryText
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblItemLookupCode = new System.Windows.Forms.Label();
            this.txtRefnumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStatus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.txtClosed = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCalculated = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOpened = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefnumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClosed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalculated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpened)).BeginInit();
            this.SuspendLayout();
            // 
            // lblItemLookupCode
            // 
            this.lblItemLookupCode.Location = new System.Drawing.Point(16, 17);
            this.lblItemLookupCode.Name = "lblItemLookupCode";
            this.lblItemLookupCode.Size = new System.Drawing.Size(100, 16);
            this.lblItemLookupCode.TabIndex = 1;
            this.lblItemLookupCode.Text = "Ref. Number:";
            // 
            // txtRefnumber
            // 
            this.txtRefnumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRefnumber.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.txtRefnumber.Location = new System.Drawing.Point(95, 13);
            this.txtRefnumber.MaxLength = 25;
            this.txtRefnumber.Name = "txtRefnumber";
            this.txtRefnumber.Size = new System.Drawing.Size(127, 21);
            this.txtRefnumber.TabIndex = 4;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.txtDescription.Location = new System.Drawing.Point(95, 37);
            this.txtDescription.MaxLength = 25;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(127, 21);
            this.txtDescription.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Description:";
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.txtStatus.Location = new System.Drawing.Point(95, 61);
            this.txtStatus.MaxLength = 25;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(127, 21);
            this.txtStatus.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Status:";
            // 
            // txtClosed
            // 
            this.txtClosed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClosed.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.txtClosed.Location = new System.Drawing.Point(296, 61);
            this.txtClosed.MaxLength = 25;
            this.txtClosed.Name = "txtClosed";
            this.txtClosed.ReadOnly = true;
            this.txtClosed.Size = new System.Drawing.Size(127, 21);
            this.txtClosed.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(226, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 13;
            this.label3.Text = "Closed:";
            // 
            // txtCalculated
            // 
            this.txtCalculated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCalculated.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.txtCalculated.Location = new System.Drawing.Point(296, 37);
            this.txtCalculated.MaxLength = 25;
            this.txtCalculated.Name = "txtCalculated";
            this.txtCalculated.ReadOnly = true;
            this.txtCalculated.Size = new System.Drawing.Size(127, 21);
            this.txtCalculated.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(226, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 11;
            this.label4.Text = "Calculated:";
            // 
            // txtOpened
            // 
            this.txtOpened.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpened.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.txtOpened.Location = new System.Drawing.Point(296, 13);
            this.txtOpened.MaxLength = 25;
            this.txtOpened.Name = "txtOpened";
            this.txtOpened.ReadOnly = true;
            this.txtOpened.Size = new System.Drawing.Size(127, 21);
            this.txtOpened.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(226, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "Opened:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(440, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(132, 64);
            this.label6.TabIndex = 15;
            this.label6.Text = "When all items have been count, click Calculate to compute quantity discripencies";
            // 
            // ctlPhysicalInventoryText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtClosed);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCalculated);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtOpened);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRefnumber);
            this.Controls.Add(this.lblItemLookupCode);
            this.Name = "ctlPhysicalInventoryText";
            this.Size = new System.Drawing.Size(576, 93);
            ((System.ComponentModel.ISupportInitialize)(this.txtRefnumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClosed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalculated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpened)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblItemLookupCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRefnumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtStatus;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtClosed;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCalculated;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtOpened;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
