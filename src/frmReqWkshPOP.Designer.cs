namespace MELDADEX.POP
{
    partial class frmReqWkshPOP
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

        #region Windows Form Designer generated code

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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReqWkshPOP));
            this.grdReqBatch = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.btnDelete = new Infragistics.Win.Misc.UltraButton();
            this.btnCreatePO = new Infragistics.Win.Misc.UltraButton();
            this.lblBatches = new System.Windows.Forms.Label();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkPO = new System.Windows.Forms.CheckBox();
            this.chkTO = new System.Windows.Forms.CheckBox();
            this.chkTI = new System.Windows.Forms.CheckBox();
            this.txtBatch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.grdReqBatch)).BeginInit();
            this.grpFilter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatch)).BeginInit();
            this.SuspendLayout();
            // 
            // grdReqBatch
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdReqBatch.DisplayLayout.Appearance = appearance1;
            this.grdReqBatch.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grdReqBatch.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdReqBatch.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.grdReqBatch.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdReqBatch.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.grdReqBatch.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdReqBatch.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdReqBatch.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.grdReqBatch.DisplayLayout.MaxColScrollRegions = 1;
            this.grdReqBatch.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdReqBatch.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdReqBatch.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grdReqBatch.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdReqBatch.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.grdReqBatch.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdReqBatch.DisplayLayout.Override.CellAppearance = appearance8;
            this.grdReqBatch.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdReqBatch.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.grdReqBatch.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.grdReqBatch.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.grdReqBatch.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdReqBatch.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.grdReqBatch.DisplayLayout.Override.RowAppearance = appearance11;
            this.grdReqBatch.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdReqBatch.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.grdReqBatch.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdReqBatch.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdReqBatch.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdReqBatch.Location = new System.Drawing.Point(3, 89);
            this.grdReqBatch.Name = "grdReqBatch";
            this.grdReqBatch.Size = new System.Drawing.Size(723, 289);
            this.grdReqBatch.TabIndex = 0;
            this.grdReqBatch.Text = "ultraGrid1";
            this.grdReqBatch.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdReqBatch_InitializeLayout);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(654, 384);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(573, 384);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCreatePO
            // 
            this.btnCreatePO.Location = new System.Drawing.Point(486, 384);
            this.btnCreatePO.Name = "btnCreatePO";
            this.btnCreatePO.Size = new System.Drawing.Size(81, 23);
            this.btnCreatePO.TabIndex = 1;
            this.btnCreatePO.Text = "Create Order";
            this.btnCreatePO.Click += new System.EventHandler(this.btnCreatePO_Click);
            // 
            // lblBatches
            // 
            this.lblBatches.AutoSize = true;
            this.lblBatches.Location = new System.Drawing.Point(10, 16);
            this.lblBatches.Name = "lblBatches";
            this.lblBatches.Size = new System.Drawing.Size(68, 13);
            this.lblBatches.TabIndex = 4;
            this.lblBatches.Text = "Select Batch";
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.groupBox1);
            this.grpFilter.Controls.Add(this.txtBatch);
            this.grpFilter.Controls.Add(this.lblBatches);
            this.grpFilter.Location = new System.Drawing.Point(3, 1);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(723, 91);
            this.grpFilter.TabIndex = 10;
            this.grpFilter.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkPO);
            this.groupBox1.Controls.Add(this.chkTO);
            this.groupBox1.Controls.Add(this.chkTI);
            this.groupBox1.Location = new System.Drawing.Point(6, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(711, 43);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Order Type";
            // 
            // chkPO
            // 
            this.chkPO.AutoSize = true;
            this.chkPO.Checked = true;
            this.chkPO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPO.Location = new System.Drawing.Point(9, 19);
            this.chkPO.Name = "chkPO";
            this.chkPO.Size = new System.Drawing.Size(100, 17);
            this.chkPO.TabIndex = 1;
            this.chkPO.Text = "Purchase Order";
            this.chkPO.UseVisualStyleBackColor = true;
            this.chkPO.CheckedChanged += new System.EventHandler(this.chkPO_CheckedChanged);
            // 
            // chkTO
            // 
            this.chkTO.AutoSize = true;
            this.chkTO.Checked = true;
            this.chkTO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTO.Location = new System.Drawing.Point(477, 20);
            this.chkTO.Name = "chkTO";
            this.chkTO.Size = new System.Drawing.Size(85, 17);
            this.chkTO.TabIndex = 3;
            this.chkTO.Text = "Transfer Out";
            this.chkTO.UseVisualStyleBackColor = true;
            this.chkTO.CheckedChanged += new System.EventHandler(this.chkTO_CheckedChanged);
            // 
            // chkTI
            // 
            this.chkTI.AutoSize = true;
            this.chkTI.Checked = true;
            this.chkTI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTI.Location = new System.Drawing.Point(240, 19);
            this.chkTI.Name = "chkTI";
            this.chkTI.Size = new System.Drawing.Size(77, 17);
            this.chkTI.TabIndex = 2;
            this.chkTI.Text = "Transfer In";
            this.chkTI.UseVisualStyleBackColor = true;
            this.chkTI.CheckedChanged += new System.EventHandler(this.chkTI_CheckedChanged);
            // 
            // txtBatch
            // 
            this.txtBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.Image = 0;
            editorButton1.Appearance = appearance13;
            editorButton1.Key = "FL";
            this.txtBatch.ButtonsRight.Add(editorButton1);
            this.txtBatch.Location = new System.Drawing.Point(93, 12);
            this.txtBatch.MaxLength = 17;
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.Size = new System.Drawing.Size(622, 21);
            this.txtBatch.TabIndex = 0;
            this.txtBatch.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtBatch_EditorButtonClick);
            // 
            // frmReqWkshPOP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 413);
            this.Controls.Add(this.grpFilter);
            this.Controls.Add(this.btnCreatePO);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdReqBatch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReqWkshPOP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Handheld Purchase Requisition";
            this.Load += new System.EventHandler(this.frmReqWkshPOP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdReqBatch)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid grdReqBatch;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.Misc.UltraButton btnDelete;
        private Infragistics.Win.Misc.UltraButton btnCreatePO;
        private System.Windows.Forms.Label lblBatches;
        private System.Windows.Forms.GroupBox grpFilter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBatch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkPO;
        private System.Windows.Forms.CheckBox chkTO;
        private System.Windows.Forms.CheckBox chkTI;
    }
}
