/*
 * A four-step wizard dialog that chooses a task, then an item filter, then parameters, then shows
 * progress. Each step's enum value is also its panel index in GetStepPanel. SetStep hides the
 * current panel, shows the target one, and updates the caption and buttons; SetButtons then
 * records the new _currentStep. Moving forward runs checks on panel3 first, and if one throws, the
 * panels and _currentStep stay as they were. Finish runs Calculate, which runs a job built from
 * the task and filter query and copies its results into the BO given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinProgressBar;

using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using Infragistics.Win.Misc;

namespace MELDADEX.POP
{
	public class frmInvtOpen : Form
	{
		#region Control Controls

		#region Form Variables
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.Panel panel1;
		private MELDADEX.RMSPOP.Forms.RrStdFilter ItemFilter;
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
		private pnlInvtOpen panel3;
		#endregion
		private System.DateTime _lastStamp = DateTime.Now;

		/// <summary>
		/// Set only by the parameterized constructor; it supplies task names, initializes panel3
		/// and receives the job results through CopyTo.
		/// </summary>
		private BO.boInvtWksh BO;

		/// <summary>
		/// Starts as Init (0), which matches panel1, the first panel shown by the constructor's
		/// SetStep call.
		/// </summary>
		private frmReqOpenStep _currentStep;
		/// <summary>
		/// Set by Cancel or Escape while a job runs; the progress callback reads it and clears it
		/// before asking the user.
		/// </summary>
		private bool _cancelled;
		/// <summary>
		/// True only while Calculate is running, so Cancel and Escape request a cancel instead of
		/// closing the form.
		/// </summary>
		private bool _jobactive;

		private string FORM_CAPTION = AppResource.LBL_PURCHASING_TASKS;
		private System.ComponentModel.Container components = null;
        #endregion

        /// <summary>
        /// The order of these values drives FindStep, and each value is passed as an int to
        /// GetStepPanel to pick its panel.
        /// </summary>
        enum frmReqOpenStep
		{
			Init = 0,
			Filter = 1,
			Param = 2,
			Progress = 3
		}

		enum frmReqOpenDirection
		{
			None = 0,
			Back = 1,
			Next = 2
		}

		#region Create / Dispose
		/// <summary>
		/// Leaves BO null, and leaves the task list, filter and panel layout unset.
		/// </summary>
		public frmInvtOpen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			AssignLabel();
		}
		public frmInvtOpen(BO.boInvtWksh bo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			AssignLabel();

			this.BO = bo;
			this.SuspendLayout();

			//
			// Task
			//
			cmbTask.Items.Clear();
            // Each item stores the task enum as an int, which Task casts back. With SelectedIndex
            // 0, CheckByDepartment is the default.
            cmbTask.Items.Add((int)boInvtWkshTask.CheckByDepartment, this.BO.GetTaskName(boInvtWkshTask.CheckByDepartment));
            cmbTask.Items.Add((int)boInvtWkshTask.CheckBySupplier, this.BO.GetTaskName(boInvtWkshTask.CheckBySupplier));
			cmbTask.Items.Add((int)boInvtWkshTask.PhysicalCount, this.BO.GetTaskName(boInvtWkshTask.PhysicalCount));
			cmbTask.Items.Add((int)boInvtWkshTask.Othe, this.BO.GetTaskName(boInvtWkshTask.Othe));
			cmbTask.SelectedIndex = 0;

			//
			// Filter
			//
			ItemFilter.AddTableFilter("Department","department", "A.DepartmentID {0}");
			ItemFilter.AddTableFilter("Category",	"category",		"A.CategoryID {0}");
			ItemFilter.AddTableFilter("Supplier",	"supplier",		"A.SupplierID {0}");
			ItemFilter.AddTableFilter("Primary Supplier",	"supplier",		"EXISTS (SELECT * FROM SupplierList WHERE ItemID = A.ID AND SupplierID {0})");
			ItemFilter.AddAdvancedFilter();
			ItemFilter.AddManualEntry();
			ItemFilter.SetFilter(GlobalRMS.TableSchema["Item"], "ItemLookupCode");

			//
			// Param
			//
			panel3.Init(bo);

			//
			// Sizing stuff
			//
			this.ClientSize = new System.Drawing.Size(554, 307);
			for (int i=0; i<=3; i++)
			{
				System.Windows.Forms.Control ctrl = GetStepPanel(i);
				ctrl.Location = new Point(172, 4);
				ctrl.Enabled	= false;
				ctrl.Visible	= false;
			}
			// Since _currentStep is already Init, this hides and then reshows panel1, sets the
			// plain caption and enables only Next.
			SetStep(frmReqOpenStep.Init, frmReqOpenDirection.None);

			this.ResumeLayout(false);
		}
		private void AssignLabel()
		{
            this.lblTask.Text = AppResource.LBL_PURCHASING_TASKS + ":";
			this.cmdBack.Text = AppResource.CMD_BACK;
			this.cmdCancel.Text = AppResource.CMD_CANCEL;
			this.cmdFinish.Text = AppResource.CMD_FINISH;
			this.cmdNext.Text = AppResource.CMD_NEXT;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvtOpen));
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
			this.panel3 = new MELDADEX.POP.pnlInvtOpen();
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
			this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
			this.picLogo.Location = new System.Drawing.Point(4, 4);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(164, 264);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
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
			this.lblTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblTask.Location = new System.Drawing.Point(8, 12);
			this.lblTask.Name = "lblTask";
			this.lblTask.Size = new System.Drawing.Size(150, 16);
			this.lblTask.TabIndex = 1;
			this.lblTask.Text = "Purchasing Tasks:";
			// 
			// cmbTask
			// 
			this.cmbTask.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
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
			this.cmdNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdNext.Location = new System.Drawing.Point(388, 280);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(75, 23);
			this.cmdNext.TabIndex = 6;
			this.cmdNext.Text = "&Next >";
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// cmdFinish
			// 
			this.cmdFinish.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdFinish.Location = new System.Drawing.Point(472, 280);
			this.cmdFinish.Name = "cmdFinish";
			this.cmdFinish.Size = new System.Drawing.Size(72, 23);
			this.cmdFinish.TabIndex = 7;
			this.cmdFinish.Text = "&Finish";
			this.cmdFinish.Click += new System.EventHandler(this.cmdFinish_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.cmdCancel.Location = new System.Drawing.Point(232, 280);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdBack
			// 
			this.cmdBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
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
			this.panel4.Location = new System.Drawing.Point(560, 307);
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
			this.panel3.Load += new System.EventHandler(this.panel3_Load);
			// 
			// frmInvtOpen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(942, 575);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.cmdFinish);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.linebox);
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.panel3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInvtOpen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Purchasing Tasks";
			this.Load += new System.EventHandler(this.frmInvtOpen_Load);
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTask)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private boInvtWkshTask Task
		{
            get
            {
                // Value holds the int stored with the selected item in the constructor.
                return (boInvtWkshTask)Convert.ToInt32(this.cmbTask.Value);
            }
		}
        #region Buttons

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// During a job this only raises a flag; the cancel takes effect at the next progress
			// step, if the user confirms it.
			if (_jobactive)
				_cancelled = true;
			else
				DialogResult = DialogResult.Cancel;
		}

        private void cmdBack_Click(object sender, EventArgs e)
        {
            SetStep(FindStep(frmReqOpenDirection.Back), frmReqOpenDirection.Back);
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            SetStep(FindStep(frmReqOpenDirection.Next), frmReqOpenDirection.Next);
        }

		private void cmdFinish_Click(object sender, System.EventArgs e)
		{
			//
			// Set progress step
			//
			SetStep(frmReqOpenStep.Progress, frmReqOpenDirection.Next);
			// A failed CheckTask leaves _currentStep at Param, so the calculation is skipped. A
			// failed or cancelled Calculate sends the wizard back to Init.
			if (_currentStep != frmReqOpenStep.Progress)
				return;
			//
			// Perform calculation
			//
			if (Calculate())
				DialogResult = DialogResult.OK;
			else
				SetStep(frmReqOpenStep.Init, frmReqOpenDirection.None);
		}


		private void SetStep(frmReqOpenStep step, frmReqOpenDirection dir)
		{
			try
			{
				//
				// Validation check before moving to next step
				//
				if (dir == frmReqOpenDirection.Next)
				{
					// Forward moves run these checks before any panel changes, so an exception
					// here leaves the wizard on its current step.
					switch (step)
					{
						case frmReqOpenStep.Param:
							//
							// Pass the selected task to the parameters
							//
							panel3.SetTask(Task);
							break;
						case frmReqOpenStep.Progress:
							//
							// parameters validation
							//
							panel3.CheckTask();
							break;
					}
				}

				// ------------------
				// Set Step Parameter
				// ------------------
				Control ctrl = GetStepPanel((int)_currentStep);
				ctrl.Visible	= false;
				ctrl.Enabled	= false;
				//
				ctrl = GetStepPanel((int)step);
				ctrl.Enabled	= true;
				ctrl.Visible	= true;
				//
				// Form caption
				// 
				SetCaption(step);
				SetButtons(step);
			}
			catch(ValidationException x)
			{
				GlobalRMS.HandleValidation(x.Message);
			}
			catch (Exception x)
			{
				GlobalRMS.HandleError(this, x);
			}
		}
		/// <summary>
		/// On Progress all three navigation buttons are off, leaving only Cancel and Escape usable
		/// while the job runs.
		/// </summary>
		private void SetButtons(frmReqOpenStep step)
		{
			switch (step)
			{
				case frmReqOpenStep.Init:
					cmdBack.Enabled		= false;
					cmdNext.Enabled		= true;
					cmdFinish.Enabled = false;
					break;
				case frmReqOpenStep.Filter:
					cmdBack.Enabled		= true;
					cmdNext.Enabled		= true;
					cmdFinish.Enabled = false;
					break;
				case frmReqOpenStep.Param:
					cmdBack.Enabled		= true;
					cmdNext.Enabled		= false;
					cmdFinish.Enabled = true;
					break;
				case frmReqOpenStep.Progress:
					cmdBack.Enabled		= false;
					cmdNext.Enabled		= false;
					cmdFinish.Enabled = false;
					break;
			}
			//
			// Save Current Step
			//
			_currentStep	= step;
		}
		private void SetCaption(frmReqOpenStep step)
		{
			// For any step other than Init the caption gets the task text, for example
			// FORM_CAPTION + " - " + cmbTask.Text.
			if (step == frmReqOpenStep.Init)
				Text = FORM_CAPTION;
			else
                Text = string.Format("{0} - {1}", FORM_CAPTION, cmbTask.Text);
		}
        #endregion
        #region Utilities
		/// <summary>
		/// At either end there is no further step, so Next from Progress or Back from Init returns
		/// the current step and SetStep just redraws it.
		/// </summary>
		private frmReqOpenStep FindStep(frmReqOpenDirection dir)
		{
			if (dir == frmReqOpenDirection.None)
				return _currentStep;

			// Next
			//
			if (dir == frmReqOpenDirection.Next)
			{
				switch (_currentStep)
				{
					case frmReqOpenStep.Init:
						return frmReqOpenStep.Filter;				
					case frmReqOpenStep.Filter:
						return frmReqOpenStep.Param;
					case frmReqOpenStep.Param:
						return frmReqOpenStep.Progress;
				}
			}
			else
			{
				switch (_currentStep)
				{
					case frmReqOpenStep.Progress:
						return frmReqOpenStep.Param;
					case frmReqOpenStep.Param:
						return frmReqOpenStep.Filter;
					case frmReqOpenStep.Filter:
						return frmReqOpenStep.Init;
				}
			}
			return _currentStep;
		}
		/// <summary>
		/// Any value outside 1 to 3, including 0 for Init, returns panel1.
		/// </summary>
		private Control GetStepPanel(int step)
		{
			switch (step)
			{
				case 1:		return panel2;
				case 2:		return panel3;
				case 3:		return panel4;
				default:	return panel1;
			}
			
		}
		#endregion

		#region Progress Status

		/// <summary>
		/// The job runs on the UI thread, and Application.DoEvents in the callback keeps the form
		/// responsive to Cancel. Returns true only when Run and CopyTo both complete; a cancel or
		/// error returns false.
		/// </summary>
		private bool Calculate()
		{
			bool res = false;
			_jobactive = true;
			_cancelled = false;
			try
			{
				// Create Background class
				//
				bohInvtBatch bgk = new bohInvtBatch(this.Task, this.ItemFilter.Query);

				panel3.InitBatch(bgk);

				//
				// Reset progress bar
				//
				pgbProgress.Value = 0;
				// Repaints the reset bar before the job starts.
				Application.DoEvents();
				
				// Execute
				//
				this.Cursor	= Cursors.WaitCursor;

				joInvtWksh req = Global.BRule.JobMngt.CreateInvtWksh(null);
				// Subscribed before Run so that every progress step reaches JO_OnProgressStep.
				req.OnProgressStep += new ProgressHandler(JO_OnProgressStep);
				req.Run(bgk);
				req.CopyTo(this.BO);

				this.Cursor = Cursors.Default;

				res	= true;
			}
			catch(CancellException)
			{
				this.Cursor = Cursors.Default;
			}
			catch (Exception x)
			{
				this.Cursor = Cursors.Default;
				GlobalRMS.HandleError(this, x);
			}
			// Both catches handle the exception, so this line runs on every path and re-enables
			// closing by Cancel or Escape.
			_jobactive = false;

			return res;
		}
		/// <summary>
		/// An ERROR result offers a retry, and declining it cancels the job. Other results update
		/// the bar and let pending clicks run, which may set _cancelled. The flag is cleared before
		/// the prompt, so one click gives one question, and answering Yes sets pe.Cancelled.
		/// </summary>
		private void JO_OnProgressStep(object sender,  ProgressEventArgs pe) 
		{
			try 
			{
				if (pe.Result == ProgressResultEnum.ERROR) 
				{
					Application.DoEvents();
					pe.Cancelled = !GlobalRMS.HandleErrorRetry(pe.Messsage);
				}
				else 
				{
					// Update progress
					pgbProgress.Value = pe.Percent;
					Application.DoEvents();

					//
					// Progress step
					//
					if (_cancelled) 
					{
						_cancelled = false;
						if (MessageBox.Show(AppResource.MSG_ASK_CANCEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
							pe.Cancelled = true;
					}
				}
			}
			catch 
			{
				// Error is not useful at this point
				//
			}
		}
		#endregion

		#region Various
		private void frmInvtOpen_Load(object sender, System.EventArgs e)
		{
			// The filter's inner controls are translated separately from the form.
			Global.Session.Translate.TranslateForm(this);
			Global.Session.Translate.TranslateControls(this.ItemFilter.Controls);
		}

		private void panel3_Load(object sender, System.EventArgs e)
		{
		}

		#endregion
		
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form outside a job; during a job it asks for a cancel, as the Cancel
			// button does. Returning true stops further handling of the key.
			if (keyData == Keys.Escape)
			{
				if (_jobactive) _cancelled = true;
				else this.Close();
                return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
