namespace MELDADEX.POP
{
    partial class frmTareCard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLabel;
        private Infragistics.Win.Misc.UltraLabel lblLabel;
        private Infragistics.Win.Misc.UltraLabel lblPercent;
        private Infragistics.Win.Misc.UltraLabel lblWeight;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPercent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtWeight;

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
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTareCard));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtPercent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtWeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtLabel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblLabel = new Infragistics.Win.Misc.UltraLabel();
            this.lblPercent = new Infragistics.Win.Misc.UltraLabel();
            this.lblWeight = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            ((Infragistics.Win.UltraWinToolbars.SettingsBase)(this.ultraTB.MenuSettings)).ForceSerialization = true;
            appearance23.Image = "Retail_Hero_Large 32.ico";
            ((Infragistics.Win.UltraWinToolbars.SettingsBase)(this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings)).Appearance = appearance23;
            appearance24.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance24;
            this.ultraTB.Ribbon.Visible = true;
            ((Infragistics.Win.UltraWinToolbars.SettingsBase)(this.ultraTB.ToolbarSettings)).ForceSerialization = true;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.txtPercent);
            this.ultraGroupBox1.Controls.Add(this.txtWeight);
            this.ultraGroupBox1.Controls.Add(this.txtLabel);
            this.ultraGroupBox1.Controls.Add(this.lblLabel);
            this.ultraGroupBox1.Controls.Add(this.lblPercent);
            this.ultraGroupBox1.Controls.Add(this.lblWeight);
            this.ultraGroupBox1.Location = new System.Drawing.Point(13, 150);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(444, 148);
            this.ultraGroupBox1.TabIndex = 9;
            this.ultraGroupBox1.Text = "Tare Weight";
            // 
            // txtPercent
            // 
            this.txtPercent.FormatString = "";
            this.txtPercent.Location = new System.Drawing.Point(99, 81);
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Nullable = true;
            this.txtPercent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPercent.PromptChar = ' ';
            this.txtPercent.Size = new System.Drawing.Size(100, 21);
            this.txtPercent.TabIndex = 2;
            this.txtPercent.Value = null;
            this.txtPercent.ValueChanged += new System.EventHandler(this.txtPercent_ValueChanged);
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(99, 54);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Nullable = true;
            this.txtWeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtWeight.PromptChar = ' ';
            this.txtWeight.Size = new System.Drawing.Size(100, 21);
            this.txtWeight.TabIndex = 1;
            this.txtWeight.Value = null;
            this.txtWeight.ValueChanged += new System.EventHandler(this.txtWeight_ValueChanged);
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(99, 27);
            this.txtLabel.MaxLength = 200;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(289, 21);
            this.txtLabel.TabIndex = 0;
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new System.Drawing.Point(10, 27);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(83, 23);
            this.lblLabel.TabIndex = 2;
            this.lblLabel.Text = "Label";
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new System.Drawing.Point(10, 81);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(83, 23);
            this.lblPercent.TabIndex = 1;
            this.lblPercent.Text = "Percent (%):";
            // 
            // lblWeight
            // 
            this.lblWeight.Location = new System.Drawing.Point(10, 54);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(83, 23);
            this.lblWeight.TabIndex = 0;
            this.lblWeight.Text = "Weight";
            // 
            // frmTareCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 310);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTareCard";
            this.Text = "Tare Card";
            this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
