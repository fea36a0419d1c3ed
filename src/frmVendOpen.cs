/*
 * Runs a four-step wizard that applies one bulk change to a filtered set of suppliers: pick a
 * task, filter suppliers, set parameters, then run a batch job while showing progress. Back and
 * Next ask FindStep for the neighbouring step and hand it to SetStep, which hides the current step
 * panel, shows the new one and refreshes the caption and buttons. Finish jumps to the progress
 * step and calls Calculate, which builds a batch from the chosen task and the filter query, runs a
 * job, and copies the job's result into the worksheet object given to the constructor. _jobactive
 * and _cancelled are shared by Cancel, Escape and the progress handler, so a cancel during a run
 * turns into a prompt instead of closing the form.
 */
namespace MELDADEX.POP {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using MELDADEX.RMSPOP.Common;
	using MELDADEX.RMSPOP.Forms;
	using MELDADEX.Reports.Core.Shared;
	using MELDADEX.APP.Core.Shared;
	using Infragistics.Win.UltraWinProgressBar;	
	using MELDADEX.POP.BO;
	using MELDADEX.APP.Resources;
	/// <summary>
	/// Wizard that applies a bulk change to a filtered set of suppliers.
	/// </summary>
	public class frmVendOpen : Form {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.Panel panel1;
		private RrStdFilter ItemFilter;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pgbProgress;
		private System.Windows.Forms.Panel linebox;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraButton cmdNext;
		private Infragistics.Win.Misc.UltraButton cmdFinish;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
		private Infragistics.Win.Misc.UltraButton cmdBack;
		private System.Windows.Forms.Label lblItemCode2;
		private System.Windows.Forms.Label lblItemCode1;
		private System.Windows.Forms.Panel panel4;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTask;
		private System.Windows.Forms.Label lblTask;
		private pnlVendOpen panel3;
		/// <summary>
		/// Starts at Init, the enum's zero value, and is assigned only at the end of SetButtons, so
		/// a step change that throws earlier leaves it pointing at the old step.
		/// </summary>
		private frmVendOpen.frmReqOpenStep _currentStep;
		public frmVendOpen() {
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			// This constructor only builds the controls and labels; the task list, filter setup,
			// panel placement and first step are done only by the constructor that takes a
			// worksheet.
			this.AssignLabel();
		}
		private System.DateTime _lastStamp = System.DateTime.Now;
        /// <summary>
        /// Set by Cancel or Escape while a job runs; read and cleared by the progress handler.
        /// </summary>
        private bool _cancelled;
        /// <summary>
        /// True only while Calculate runs; it makes Cancel and Escape request a stop instead of
        /// closing the form.
        /// </summary>
        private bool _jobactive;
		private string FORM_CAPTION = AppResource.LBL_SUPPLIER_WIZARD;
        /// <summary>
        /// Receives the job's result through CopyTo in Calculate.
        /// </summary>
        private boSupplierWksh BO;
		



		public frmVendOpen(boSupplierWksh bo) {
			this.InitializeComponent();
			this.BO = bo;
			// ADD MANUAL CONSTRUCTOR COMPONENT CODE HERE S
			this.SuspendLayout();
			// add task
			cmbTask.Items.Clear();
			// On Redshift the inactive-status task is left out, so the list holds two tasks and
			// index 0 selects the tax-exempt change instead.
			bool UseNewData = (AppSettings.Database.DatabaseType == MELDADEX.APP.Core.Shared.Contracts.DatabaseType.Amazon_Redshift);
			if(!UseNewData) 
                cmbTask.Items.Add(boSupplierWkshTask.CHANGE_INACTIVE, AppResource.LBL_CHANGE_INACTIVE);
            cmbTask.Items.Add(boSupplierWkshTask.CHANGE_TAX_EXEMPT, AppResource.LBL_CHANGE_TAX_EXEMPT);
            cmbTask.Items.Add(boSupplierWkshTask.CHANGE_MIN_ORDER_AMT, AppResource.LBL_MIN_ORDER_AMOUNT);
			cmbTask.SelectedIndex = 0;
			ItemFilter.AddAdvancedFilter();
			ItemFilter.AddManualEntry();
            // The filter works on the Supplier table keyed by Code; its Query is what Calculate
            // passes to the batch.
            ItemFilter.SetFilter(GlobalRMS.TableSchema["Supplier"], "Code");
			panel3.Init(bo);
			// this is for setting the form size
			this.ClientSize = new System.Drawing.Size(554, 307);

			// place all the panels
			for (int i = 0; i < 4; i++){
				// Indices 0 to 3 map to panel1 through panel4, and all four are stacked at one
				// spot so that visibility alone decides which step shows; the designer's 942x575
				// layout shrinks to 554x307.
				Control c = this.GetStepPanel(i);

				c.Location = new Point(172, 4);
				c.Enabled = false;
				c.Visible = false;
			}

			// this is to setup the form
			// initial step
			this.SetStep(frmReqOpenStep.Init, frmReqOpenDirection.None);
			this.ResumeLayout(false);
			// ADD MANUAL CONSTRUCTOR COMPONENT CODE HERE E
			this.AssignLabel();
		}
		private void AssignLabel() {
			this.lblTask.Text = AppResource.LBL_SUPP_TASK + ":";
			this.cmdCancel.Text = AppResource.CMD_CANCEL;
			this.cmdNext.Text = AppResource.CMD_NEXT;
			this.cmdBack.Text = AppResource.CMD_BACK;
			this.cmdFinish.Text = AppResource.CMD_FINISH;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.linebox = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTask = new System.Windows.Forms.Label();
			this.cmbTask = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ItemFilter = new MELDADEX.RMSPOP.Forms.RrStdFilter();
			this.cmdNext = new Infragistics.Win.Misc.UltraButton();
			this.cmdFinish = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.cmdBack = new Infragistics.Win.Misc.UltraButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblItemCode1 = new System.Windows.Forms.Label();
			this.lblItemCode2 = new System.Windows.Forms.Label();
			this.pgbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.panel3 = new pnlVendOpen();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTask)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// picLogo
			// 
			this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picLogo.Image = global::MELDADEX.POP.Properties.Resources._7_Supplier_Wizard_a;
			this.picLogo.Location = new System.Drawing.Point(4, 4);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(164, 264);
			this.picLogo.TabIndex = 0;
			this.picLogo.TabStop = false;
			// 
			// linebox
			// 
			this.linebox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.linebox.Location = new System.Drawing.Point(4, 272);
			this.linebox.Name = "linebox";
			this.linebox.Size = new System.Drawing.Size(540, 4);
			this.linebox.TabIndex = 10;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblTask);
			this.panel1.Controls.Add(this.cmbTask);
			this.panel1.Location = new System.Drawing.Point(172, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(380, 264);
			this.panel1.TabIndex = 0;
			// 
			// lblTask
			// 
			this.lblTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblTask.Location = new System.Drawing.Point(8, 12);
			this.lblTask.Name = "lblTask";
			this.lblTask.Size = new System.Drawing.Size(100, 16);
			this.lblTask.TabIndex = 1;
			this.lblTask.Text = "Supplier Task:";
			// 
			// cmbTask
			// 
			this.cmbTask.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbTask.Location = new System.Drawing.Point(8, 32);
			this.cmbTask.Name = "cmbTask";
			this.cmbTask.Size = new System.Drawing.Size(364, 21);
			this.cmbTask.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ItemFilter);
			this.panel2.Location = new System.Drawing.Point(560, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(380, 264);
			this.panel2.TabIndex = 1;
			// 
			// ItemFilter
			// 
			this.ItemFilter.Location = new System.Drawing.Point(4, 8);
			this.ItemFilter.Name = "ItemFilter";
			this.ItemFilter.Size = new System.Drawing.Size(372, 252);
			this.ItemFilter.TabIndex = 0;
			// 
			// cmdNext
			// 
			this.cmdNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.cmdNext.Location = new System.Drawing.Point(388, 280);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(75, 23);
			this.cmdNext.TabIndex = 6;
			this.cmdNext.Text = "&Next >";
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// cmdFinish
			// 
			this.cmdFinish.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.cmdFinish.Location = new System.Drawing.Point(472, 280);
			this.cmdFinish.Name = "cmdFinish";
			this.cmdFinish.Size = new System.Drawing.Size(72, 23);
			this.cmdFinish.TabIndex = 7;
			this.cmdFinish.Text = "&Finish";
			this.cmdFinish.Click += new System.EventHandler(this.cmdFinish_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.cmdCancel.Location = new System.Drawing.Point(232, 280);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdBack
			// 
			this.cmdBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.cmdBack.Location = new System.Drawing.Point(316, 280);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(72, 23);
			this.cmdBack.TabIndex = 5;
			this.cmdBack.Text = "< &Back";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lblItemCode1);
			this.panel4.Controls.Add(this.lblItemCode2);
			this.panel4.Controls.Add(this.pgbProgress);
			this.panel4.Location = new System.Drawing.Point(560, 308);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(380, 264);
			this.panel4.TabIndex = 3;
			// 
			// lblItemCode1
			// 
			this.lblItemCode1.Location = new System.Drawing.Point(116, 208);
			this.lblItemCode1.Name = "lblItemCode1";
			this.lblItemCode1.Size = new System.Drawing.Size(256, 16);
			this.lblItemCode1.TabIndex = 2;
			// 
			// lblItemCode2
			// 
			this.lblItemCode2.Location = new System.Drawing.Point(8, 208);
			this.lblItemCode2.Name = "lblItemCode2";
			this.lblItemCode2.Size = new System.Drawing.Size(104, 16);
			this.lblItemCode2.TabIndex = 1;
			// 
			// pgbProgress
			// 
			this.pgbProgress.Location = new System.Drawing.Point(8, 232);
			this.pgbProgress.Name = "pgbProgress";
			this.pgbProgress.Size = new System.Drawing.Size(364, 23);
			this.pgbProgress.TabIndex = 0;
			this.pgbProgress.Text = "[Formatted]";
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(172, 308);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(380, 264);
			this.panel3.TabIndex = 2;
			// 
			// frmVendOpen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(942, 575);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.cmdFinish);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.linebox);
			this.Controls.Add(this.picLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVendOpen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Supplier Wizard";
			this.Load += new System.EventHandler(this.frmVendOpen_Load);
			this.Leave += new System.EventHandler(this.frmVendOpen_Leave);
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTask)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private boSupplierWkshTask Task {
			get {
                // Value holds the task key added in the constructor, turned back into the enum
                // through an int.
                return (boSupplierWkshTask)Convert.ToInt32(cmbTask.Value);
			}
		}
		private enum frmReqOpenDirection{
			None,
			Back,
			Next
		};
		private enum frmReqOpenStep{
			Init,
			Filter,
			Param,
			Progress
		};
		private void cmdCancel_Click(object sender, EventArgs e) {
            if (_jobactive)
                _cancelled = true;
            else
                this.DialogResult = DialogResult.Cancel;
		}

		private void cmdBack_Click(object sender, EventArgs e) {
			this.SetStep(this.FindStep(frmReqOpenDirection.Back), frmReqOpenDirection.Back);
		}

		private void cmdNext_Click(object sender, EventArgs e) {
			this.SetStep(this.FindStep(frmReqOpenDirection.Next), frmReqOpenDirection.Next);
		}

		private void cmdFinish_Click(object sender, System.EventArgs e) {
			// Entering Progress runs panel3.CheckTask; if that throws, SetStep catches it and
			// _currentStep stays Param, and the check below then stops the job from starting.
			this.SetStep(frmReqOpenStep.Progress, frmReqOpenDirection.Next);
			if(this._currentStep != frmReqOpenStep.Progress){
				return;
			}
			if(this.Calculate()){
				this.DialogResult = DialogResult.OK;
			}
			else{
				// A failed or cancelled run sends the wizard back to the first step without the
				// Next-only work.
				this.SetStep(frmReqOpenStep.Init, frmReqOpenDirection.None);
			}
		}
		private void SetStep(frmReqOpenStep step, frmReqOpenDirection dir) {
			try{
				//
				// do the cleanup on this step
				if(dir == frmReqOpenDirection.Next){
					switch(step){
						case frmReqOpenStep.Param:
							this.panel3.SetTask(this.Task);
							break;
						case frmReqOpenStep.Progress:
							this.panel3.CheckTask();
							break;
					}
				}

				// If the target equals the current step, the same panel is hidden and then shown
				// again.
				Control c = this.GetStepPanel((int)this._currentStep);

				c.Visible = false;
				c.Enabled = false;

				// this is to change the step
				c = this.GetStepPanel((int)step);
				c.Enabled = true;
				c.Visible = true;

				this.SetCaption(step);
				this.SetButtons(step);
			}
            catch (ValidationException vex)
            {
				GlobalRMS.HandleValidation(vex.Message);
			}
			catch(Exception ex) {
				GlobalRMS.HandleError(this,ex);
			}
		}
		private void SetButtons(frmReqOpenStep step) {
			switch(step){
				case frmReqOpenStep.Init:
					this.cmdBack.Enabled = false;
					this.cmdNext.Enabled = true;
					this.cmdFinish.Enabled = false;
					break;
				case frmReqOpenStep.Filter:
					this.cmdBack.Enabled = true;
					this.cmdNext.Enabled = true;
					this.cmdFinish.Enabled = false;
					break;
				case frmReqOpenStep.Param:
					this.cmdBack.Enabled = true;
					this.cmdNext.Enabled = false;
					this.cmdFinish.Enabled = true;
					break;
				case frmReqOpenStep.Progress:
					this.cmdBack.Enabled = false;
					this.cmdNext.Enabled = false;
					this.cmdFinish.Enabled = false;
					break;
			}
			this._currentStep = step;
		}
		private void SetCaption(frmReqOpenStep step) {
			if(step == frmReqOpenStep.Init){
				this.Text = this.FORM_CAPTION;
			}
			else{
				this.Text = string.Format("{0} - {1}", this.FORM_CAPTION, this.cmbTask.Text);
			}
		}
		/// <summary>
		/// At either end, Next from Progress or Back from Init, no case matches and the current
		/// step is returned, so SetStep stays where it is.
		/// </summary>
		private frmReqOpenStep FindStep(frmReqOpenDirection dir) {
			if(dir == frmReqOpenDirection.None){
				return this._currentStep;
			}
			else if(dir== frmReqOpenDirection.Next){
				switch(this._currentStep){
					case frmReqOpenStep.Init:return frmReqOpenStep.Filter;
					case frmReqOpenStep.Filter:return frmReqOpenStep.Param;
					case frmReqOpenStep.Param:return frmReqOpenStep.Progress;
				}
			}
			else{
				switch(this._currentStep){
					case frmReqOpenStep.Progress:return frmReqOpenStep.Param;
					case frmReqOpenStep.Param:return frmReqOpenStep.Filter;
					case frmReqOpenStep.Filter:return frmReqOpenStep.Init;
				}
			}
			return this._currentStep;
		}
		/// <summary>
		/// Any index other than 1 to 3 falls through to the first panel.
		/// </summary>
		private Control GetStepPanel(int step) {
			switch(step){
				case 1:
					return this.panel2;
				case 2:
					return this.panel3;
				case 3:
					return this.panel4;
			}
			return this.panel1;
		}

		private bool Calculate() {
			bool res = false;
            this._jobactive = true;
            this._cancelled = false;
			try{
				bohSupplierBatch DLO = new bohSupplierBatch(this.Task,this.ItemFilter.Query);

				this.panel3.InitBatch(DLO);
				this.pgbProgress.Value =0;
				// Lets the progress panel paint before the run blocks the UI thread.
				Application.DoEvents();
				this.Cursor = Cursors.WaitCursor;

				joSupplierWksh JO = Global.BRule.JobMngt.CreateSupplierWksh(null);
				JO.OnProgressStep += new ProgressHandler(JO_OnProgressStep);
				// The run happens on this thread, so the form only responds through the DoEvents
				// calls in the progress handler.
				JO.Run(DLO);

				JO.CopyTo(this.BO);
				this.Cursor = Cursors.Default;
				res = true;
			}
            catch (CancellException) {
                this.Cursor = Cursors.Default;
			}
            catch (Exception ex) {
				this.Cursor = Cursors.Default;
                GlobalRMS.HandleError(this,ex);
			}
			// Every exception is caught above, so the flag is cleared after each run, however it
			// ends.
			this._jobactive = false;
			return res;
		}
		private void JO_OnProgressStep(object sender, ProgressEventArgs pe) {
			try	{
				if (pe.Result == ProgressResultEnum.Error){
					Application.DoEvents();
					// For an error step the user picks retry or stop, and declining cancels the
					// job.
					pe.Cancelled = !GlobalRMS.HandleErrorRetry(pe.Messsage);
				}
				else{
					this.pgbProgress.Value = pe.Percent;
					Application.DoEvents();
					// The request is cleared before asking, so answering No lets the run go on and
					// a later press asks again.
					if(this._cancelled){
						this._cancelled = false;
						if(MessageBox.Show(AppResource.MSG_ASK_CANCEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.Yes){
							pe.Cancelled = true;
						}
					}
				}
			}
			catch{}
		}

		private void frmVendOpen_Leave(object sender, System.EventArgs e) {
		
		}
		/// <summary>
		/// Processes Dialog Box keys.
		/// </summary>
		/// <param name="msg">Message, passed by reference.</param>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData){
			// Escape does what Cancel does but closes the form; returning true stops further
			// handling of the key.
			if(keyData == Keys.Escape){
				if(this._jobactive) this._cancelled = true;
				else this.Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void frmVendOpen_Load(object sender, System.EventArgs e) {
			// Translates the form's texts when it loads, after the labels set in the constructor.
			Global.Session.Translate.TranslateForm(this);
		}
	}
}
