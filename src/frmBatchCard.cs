/*
 * Card form for a batch record with a code, a name and an inactive flag, backed by a boBatch
 * business object from Global.BRule.Activator. It overrides the frmBaseCard hooks. InitRecord
 * loads, creates or copies the record into BO.Current. InitRecordControl copies that record into
 * the controls. SaveRecord writes the controls back and saves. InitForm switches the fields
 * between read-only and editable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.POP.BO;
using MELDADEX.POP.Common;
using MELDADEX.POP.DB;



namespace MELDADEX.POP
{
	public class frmBatchCard : frmBaseCard
	{

		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTC;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInactive;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblCode;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Owns the current batch record; the controls only mirror BO.Current.
		/// </summary>
		private boBatch BO;
		
		private string FORM_CAPTION = MELDADEX.APP.Resources.AppResource.BATCHCARD_FORM_CAPTION;

		public frmBatchCard()
		{
			InitializeComponent();
			BO = Global.BRule.Activator.CreateBatch();
			AssignLabel();
		}

		private void AssignLabel()
		{
			lblCode.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_CODE;
			lblName.Text = MELDADEX.APP.Resources.AppResource.FRM_SELECT_NAME;
			chkInactive.Text = MELDADEX.APP.Resources.AppResource.CARD_COLUMN_INACTIVE;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override void Navigate(int action)
		{
			Navigator.Navigate(action, this);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTC = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblName = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTC)).BeginInit();
			this.ultraTC.SuspendLayout();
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
			this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.chkInactive);
			this.ultraTabPageControl1.Controls.Add(this.lblName);
			this.ultraTabPageControl1.Controls.Add(this.lblCode);
			this.ultraTabPageControl1.Controls.Add(this.txtName);
			this.ultraTabPageControl1.Controls.Add(this.txtCode);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 20);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(439, 112);
			// 
			// chkInactive
			// 
			this.chkInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkInactive.Location = new System.Drawing.Point(8, 64);
			this.chkInactive.Name = "chkInactive";
			this.chkInactive.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkInactive.Size = new System.Drawing.Size(120, 20);
			this.chkInactive.TabIndex = 2;
			this.chkInactive.Text = "Inactive";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 40);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(100, 16);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "&Name:";
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(8, 12);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(100, 16);
			this.lblCode.TabIndex = 0;
			this.lblCode.Text = "&Code:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(116, 36);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(224, 21);
			this.txtName.TabIndex = 3;
			this.txtName.WordWrap = false;
			// 
			// txtCode
			// 
			this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.Location = new System.Drawing.Point(116, 8);
			this.txtCode.MaxLength = 20;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(180, 21);
			this.txtCode.TabIndex = 1;
			this.txtCode.WordWrap = false;
			// 
			// ultraTC
			// 
			this.ultraTC.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTC.Controls.Add(this.ultraTabPageControl1);
			this.ultraTC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTC.Location = new System.Drawing.Point(8, 151);
			this.ultraTC.Name = "ultraTC";
			this.ultraTC.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTC.Size = new System.Drawing.Size(441, 133);
			this.ultraTC.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007;
			this.ultraTC.TabIndex = 0;
			ultraTab1.Key = "GN";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "General";
			this.ultraTC.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
			this.ultraTC.TabStop = false;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(439, 112);
			// 
			// frmBatchCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(457, 292);
			this.Controls.Add(this.ultraTC);
			this.MinimumSize = new System.Drawing.Size(366, 292);
			this.Name = "frmBatchCard";
			this.Load += new System.EventHandler(this.frmBatchCard_Load);
			this.Controls.SetChildIndex(this.ultraTC, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTC)).EndInit();
			this.ultraTC.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Reports 0 while no record is loaded.
		/// </summary>
		public override int RecordID
		{
			get { return (BO.Current == null ? 0 : BO.Current.ID); }
		}

		public boBatch CBO
		{
			get { return BO; }
		}

		public boBatch.borBatch CBOE
		{
			get { return BO.Current; }
		}

		protected override bool InitForm(bool readOnly)
		{
			base.InitForm(readOnly);
			UpdateFieldStatus(readOnly);
			// A read-only card is kept off the taskbar, and an editable one is shown there.
			this.ShowInTaskbar = !readOnly;
			return true;
		}

		/// <summary>
		/// Set by InitRecord and read later by the Load handler.
		/// </summary>
		private bool isAdd;
		protected override bool InitRecord(CardFormAction action, int ID)
		{
			if (action == CardFormAction.Add)
				this.ActiveControl = txtCode;
			isAdd = action == CardFormAction.Add;
			bool res;
			// Add with ID 0 starts a new record from the session's TXT_NEW text, Add with an ID
			// copies that record, and any other action loads the record by ID.
			if (action == CardFormAction.Add)
				if (ID == 0)
					res = BO.InitRec(((SessionRMS)BO.BRule.Session).TextRms["TXT_NEW"]);
				else
					res = BO.InitCopy(ID);
			else
				res = BO.Load(ID);
			// When the record cannot be set up, false is returned before the base hook or the
			// controls are touched.
			if (!res)
				return false;
			base.InitRecord(action, ID);
			InitRecordControl();
			// Caption reads "<form caption>: <code> - <name>", e.g. code B01 and name Spring give
			// "…: B01 - Spring".
			this.Text = String.Format("{0}: {1} - {2}", FORM_CAPTION, BO.Current.Code, BO.Current.Name);
			return true;
		}

		protected override bool SaveRecord(int action)
		{
			bool res = false;
			try
			{
				BO.Current.Code = txtCode.Text;
				BO.Current.Name = txtName.Text;
				BO.Current.Inactive = chkInactive.Checked;
		   
				BO.Save();
				res = true;
			}
			catch ( CancellException)
			{
			}
			catch (ValidationException ex)
			{
				GlobalRMS.HandleValidation(ex.Message);
				// Focus goes back to the code box so the user can correct it; other exception
				// types are not caught and reach the caller.
				if (txtCode.Visible)
					txtCode.Focus();
			}
			return res;
		}

		protected override void InitRecordControl()
		{
			boBatch.borBatch Rec = CBOE;
			// In Add mode a copied record keeps no ID from its source, so it is held as a new
			// record.
			if (Action == CardFormAction.Add)
				if (Rec.ID != 0)
					BO.Current.ID = 0;
			txtCode.Text = Rec.Code;
			txtName.Text = Rec.Name;
			chkInactive.Checked = Rec.Inactive;
		   
		}

		private void UpdateFieldStatus(bool disable)
		{
			txtCode.ReadOnly = disable;
			txtName.ReadOnly = disable;
			chkInactive.Enabled = !disable;
		}

		private void frmBatchCard_Load(object sender, EventArgs e)
		{
			((SessionRMS)Global.Session).Translate.TranslateForm(this);
			if (isAdd)
			{

			}
			else
			{

			}
		}
	}
}
