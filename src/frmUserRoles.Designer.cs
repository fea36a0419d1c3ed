namespace MELDADEX.POP
{
    partial class frmUserRoles
    {
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridSecurity;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLimitPercent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtLimitAmount;
        private System.Windows.Forms.RadioButton rdLimitPercent;
        private System.Windows.Forms.RadioButton rdLimitAmount;
        private System.Windows.Forms.Label lblShortLimit;
        private System.Windows.Forms.RadioButton rdNoLimit;
        private Infragistics.Win.Misc.UltraLabel lblCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserRoles));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGridSecurity = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtLimitPercent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtLimitAmount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.rdLimitPercent = new System.Windows.Forms.RadioButton();
            this.rdLimitAmount = new System.Windows.Forms.RadioButton();
            this.lblShortLimit = new System.Windows.Forms.Label();
            this.rdNoLimit = new System.Windows.Forms.RadioButton();
            this.lblCode = new Infragistics.Win.Misc.UltraLabel();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraGridSecurity);
            this.ultraGroupBox1.Location = new System.Drawing.Point(17, 241);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(316, 194);
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.Text = "POS User Roles";
            // 
            // ultraGridSecurity
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridSecurity.DisplayLayout.Appearance = appearance3;
            this.ultraGridSecurity.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridSecurity.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridSecurity.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridSecurity.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.ultraGridSecurity.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridSecurity.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.ultraGridSecurity.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridSecurity.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridSecurity.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridSecurity.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.ultraGridSecurity.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridSecurity.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridSecurity.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridSecurity.DisplayLayout.Override.CellAppearance = appearance10;
            this.ultraGridSecurity.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridSecurity.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridSecurity.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.ultraGridSecurity.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.ultraGridSecurity.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridSecurity.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridSecurity.DisplayLayout.Override.RowAppearance = appearance13;
            this.ultraGridSecurity.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridSecurity.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.ultraGridSecurity.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridSecurity.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridSecurity.Location = new System.Drawing.Point(9, 24);
            this.ultraGridSecurity.Name = "ultraGridSecurity";
            this.ultraGridSecurity.Size = new System.Drawing.Size(302, 158);
            this.ultraGridSecurity.TabIndex = 5;
            this.ultraGridSecurity.Text = "ultraGrid1";
            this.ultraGridSecurity.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridSecurity_CellChange);
            this.ultraGridSecurity.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGridSecurity_BeforeCellUpdate);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.txtLimitPercent);
            this.ultraGroupBox2.Controls.Add(this.txtLimitAmount);
            this.ultraGroupBox2.Controls.Add(this.rdLimitPercent);
            this.ultraGroupBox2.Controls.Add(this.rdLimitAmount);
            this.ultraGroupBox2.Controls.Add(this.lblShortLimit);
            this.ultraGroupBox2.Controls.Add(this.rdNoLimit);
            this.ultraGroupBox2.Location = new System.Drawing.Point(345, 241);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(274, 194);
            this.ultraGroupBox2.TabIndex = 6;
            this.ultraGroupBox2.Text = "Over/Short Limits";
            // 
            // txtLimitPercent
            // 
            this.txtLimitPercent.Location = new System.Drawing.Point(131, 136);
            this.txtLimitPercent.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.txtLimitPercent.Name = "txtLimitPercent";
            this.txtLimitPercent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtLimitPercent.Size = new System.Drawing.Size(100, 21);
            this.txtLimitPercent.TabIndex = 11;
            // 
            // txtLimitAmount
            // 
            this.txtLimitAmount.Location = new System.Drawing.Point(131, 102);
            this.txtLimitAmount.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.txtLimitAmount.MinValue = 0D;
            this.txtLimitAmount.Name = "txtLimitAmount";
            this.txtLimitAmount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtLimitAmount.Size = new System.Drawing.Size(100, 21);
            this.txtLimitAmount.TabIndex = 9;
            // 
            // rdLimitPercent
            // 
            this.rdLimitPercent.Location = new System.Drawing.Point(21, 138);
            this.rdLimitPercent.Name = "rdLimitPercent";
            this.rdLimitPercent.Size = new System.Drawing.Size(104, 17);
            this.rdLimitPercent.TabIndex = 10;
            this.rdLimitPercent.Text = "Limit percent";
            this.rdLimitPercent.UseVisualStyleBackColor = true;
            this.rdLimitPercent.CheckedChanged += new System.EventHandler(this.rdLimitPercent_CheckedChanged);
            // 
            // rdLimitAmount
            // 
            this.rdLimitAmount.AutoSize = true;
            this.rdLimitAmount.Location = new System.Drawing.Point(21, 106);
            this.rdLimitAmount.Name = "rdLimitAmount";
            this.rdLimitAmount.Size = new System.Drawing.Size(84, 17);
            this.rdLimitAmount.TabIndex = 8;
            this.rdLimitAmount.Text = "Limit amount";
            this.rdLimitAmount.UseVisualStyleBackColor = true;
            this.rdLimitAmount.CheckedChanged += new System.EventHandler(this.rdLimitAmount_CheckedChanged);
            // 
            // lblShortLimit
            // 
            this.lblShortLimit.AutoSize = true;
            this.lblShortLimit.BackColor = System.Drawing.Color.Transparent;
            this.lblShortLimit.Location = new System.Drawing.Point(18, 21);
            this.lblShortLimit.MaximumSize = new System.Drawing.Size(220, 0);
            this.lblShortLimit.MinimumSize = new System.Drawing.Size(125, 0);
            this.lblShortLimit.Name = "lblShortLimit";
            this.lblShortLimit.Size = new System.Drawing.Size(219, 39);
            this.lblShortLimit.TabIndex = 0;
            this.lblShortLimit.Text = "These set the amount of over/short error allowed for the cashier when closing batches (generating Z or ZZ reports.)";
            // 
            // rdNoLimit
            // 
            this.rdNoLimit.AutoSize = true;
            this.rdNoLimit.Location = new System.Drawing.Point(21, 78);
            this.rdNoLimit.Name = "rdNoLimit";
            this.rdNoLimit.Size = new System.Drawing.Size(63, 17);
            this.rdNoLimit.TabIndex = 7;
            this.rdNoLimit.Text = "No Limit";
            this.rdNoLimit.UseVisualStyleBackColor = true;
            this.rdNoLimit.CheckedChanged += new System.EventHandler(this.rdNoLimit_CheckedChanged);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(17, 175);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(121, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(144, 175);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(133, 21);
            this.txtCode.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(17, 201);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(121, 23);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Role Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(144, 201);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(242, 21);
            this.txtName.TabIndex = 3;
            // 
            // frmUserRoles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 457);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUserRoles";
            this.Text = "frmUserRoles";
            this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
            this.Controls.SetChildIndex(this.ultraGroupBox2, 0);
            this.Controls.SetChildIndex(this.lblCode, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
