namespace MELDADEX.POP
{
	partial class frmOfflineInvCard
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Add");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOfflineInvCard));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			this.lblItemLookUpCode = new Infragistics.Win.Misc.UltraLabel();
			this.lblDesc = new Infragistics.Win.Misc.UltraLabel();
			this.lblReasonCode = new Infragistics.Win.Misc.UltraLabel();
			this.lblComment = new Infragistics.Win.Misc.UltraLabel();
			this.lblQuantity = new Infragistics.Win.Misc.UltraLabel();
			this.txtItemLookUpCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtReasonCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.txtComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblSerialNo = new Infragistics.Win.Misc.UltraLabel();
			this.grdSerialNo = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.txtDisplaySerial = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemLookUpCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReasonCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSerialNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDisplaySerial)).BeginInit();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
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
			this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblItemLookUpCode
			// 
			this.lblItemLookUpCode.AutoSize = true;
			this.lblItemLookUpCode.Location = new System.Drawing.Point(16, 6);
			this.lblItemLookUpCode.Name = "lblItemLookUpCode";
			this.lblItemLookUpCode.Size = new System.Drawing.Size(98, 14);
			this.lblItemLookUpCode.TabIndex = 0;
			this.lblItemLookUpCode.Text = "Item LookUp Code";
			// 
			// lblDesc
			// 
			this.lblDesc.AutoSize = true;
			this.lblDesc.Location = new System.Drawing.Point(16, 32);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(61, 14);
			this.lblDesc.TabIndex = 2;
			this.lblDesc.Text = "Description";
			// 
			// lblReasonCode
			// 
			this.lblReasonCode.AutoSize = true;
			this.lblReasonCode.Location = new System.Drawing.Point(16, 58);
			this.lblReasonCode.Name = "lblReasonCode";
			this.lblReasonCode.Size = new System.Drawing.Size(73, 14);
			this.lblReasonCode.TabIndex = 4;
			this.lblReasonCode.Text = "Reason Code";
			// 
			// lblComment
			// 
			this.lblComment.AutoSize = true;
			this.lblComment.Location = new System.Drawing.Point(16, 84);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(0, 0);
			this.lblComment.TabIndex = 12;
			// 
			// lblQuantity
			// 
			this.lblQuantity.AutoSize = true;
			this.lblQuantity.Location = new System.Drawing.Point(16, 110);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(46, 14);
			this.lblQuantity.TabIndex = 8;
			this.lblQuantity.Text = "Quantity";
			// 
			// txtItemLookUpCode
			// 
			this.txtItemLookUpCode.Location = new System.Drawing.Point(132, 6);
			this.txtItemLookUpCode.Name = "txtItemLookUpCode";
			this.txtItemLookUpCode.ReadOnly = true;
			this.txtItemLookUpCode.Size = new System.Drawing.Size(265, 21);
			this.txtItemLookUpCode.TabIndex = 1;
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(132, 32);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.ReadOnly = true;
			this.txtDesc.Size = new System.Drawing.Size(265, 21);
			this.txtDesc.TabIndex = 3;
			// 
			// txtReasonCode
			// 
			appearance3.Image = "Delete.BMP";
			editorButton1.Appearance = appearance3;
			editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
			editorButton1.Key = "Delete";
			appearance4.Image = "lookup.ico";
			editorButton2.Appearance = appearance4;
			editorButton2.Key = "Add";
			this.txtReasonCode.ButtonsRight.Add(editorButton1);
			this.txtReasonCode.ButtonsRight.Add(editorButton2);
			this.txtReasonCode.ImageList = this.imageList1;
			this.txtReasonCode.Location = new System.Drawing.Point(132, 58);
			this.txtReasonCode.Name = "txtReasonCode";
			this.txtReasonCode.ReadOnly = true;
			this.txtReasonCode.Size = new System.Drawing.Size(265, 21);
			this.txtReasonCode.TabIndex = 5;
			this.txtReasonCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor3_EditorButtonClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "lookup.ico");
			this.imageList1.Images.SetKeyName(1, "Delete.BMP");
			// 
			// txtComment
			// 
			this.txtComment.Location = new System.Drawing.Point(132, 84);
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(265, 21);
			this.txtComment.TabIndex = 7;
			// 
			// txtQuantity
			// 
			this.txtQuantity.Location = new System.Drawing.Point(132, 110);
			this.txtQuantity.Name = "txtQuantity";
			this.txtQuantity.PromptChar = ' ';
			this.txtQuantity.Size = new System.Drawing.Size(100, 21);
			this.txtQuantity.TabIndex = 9;
			// 
			// lblSerialNo
			// 
			this.lblSerialNo.AutoSize = true;
			this.lblSerialNo.Location = new System.Drawing.Point(16, 139);
			this.lblSerialNo.Name = "lblSerialNo";
			this.lblSerialNo.Size = new System.Drawing.Size(77, 14);
			this.lblSerialNo.TabIndex = 19;
			this.lblSerialNo.Text = "Serial Number";
			// 
			// grdSerialNo
			// 
			ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdSerialNo.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdSerialNo.Location = new System.Drawing.Point(16, 154);
			this.grdSerialNo.Name = "grdSerialNo";
			this.grdSerialNo.Size = new System.Drawing.Size(381, 120);
			this.grdSerialNo.TabIndex = 20;
			this.grdSerialNo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdSerialNo_InitializeLayout);
			// 
			// txtDisplaySerial
			// 
			this.txtDisplaySerial.Location = new System.Drawing.Point(132, 140);
			this.txtDisplaySerial.Multiline = true;
			this.txtDisplaySerial.Name = "txtDisplaySerial";
			this.txtDisplaySerial.ReadOnly = true;
			this.txtDisplaySerial.Size = new System.Drawing.Size(265, 134);
			this.txtDisplaySerial.TabIndex = 23;
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.lblItemLookUpCode);
			this.ultraPanel1.ClientArea.Controls.Add(this.txtDisplaySerial);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblDesc);
			this.ultraPanel1.ClientArea.Controls.Add(this.grdSerialNo);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblReasonCode);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblSerialNo);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblComment);
			this.ultraPanel1.ClientArea.Controls.Add(this.txtQuantity);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblQuantity);
			this.ultraPanel1.ClientArea.Controls.Add(this.txtComment);
			this.ultraPanel1.ClientArea.Controls.Add(this.txtItemLookUpCode);
			this.ultraPanel1.ClientArea.Controls.Add(this.txtReasonCode);
			this.ultraPanel1.ClientArea.Controls.Add(this.txtDesc);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel1.Location = new System.Drawing.Point(8, 151);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(420, 323);
			this.ultraPanel1.TabIndex = 24;
			// 
			// frmOfflineInvCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(436, 482);
			this.Controls.Add(this.ultraPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmOfflineInvCard";
			this.Text = "OfflineInvCard";
			this.Controls.SetChildIndex(this.ultraPanel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemLookUpCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReasonCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSerialNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDisplaySerial)).EndInit();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel lblItemLookUpCode;
		private Infragistics.Win.Misc.UltraLabel lblDesc;
		private Infragistics.Win.Misc.UltraLabel lblReasonCode;
		private Infragistics.Win.Misc.UltraLabel lblComment;
		private Infragistics.Win.Misc.UltraLabel lblQuantity;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtItemLookUpCode;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDesc;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReasonCode;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtComment;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtQuantity;
		private Infragistics.Win.Misc.UltraLabel lblSerialNo;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdSerialNo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDisplaySerial;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private System.Windows.Forms.ImageList imageList1;
	}
}
