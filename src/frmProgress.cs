/*
 * Runs a joBaseOne job on the UI thread behind a progress dialog and reports whether it finished.
 * OK starts the run, choosing MyRun or Run from the Tag the constructor set. The job's
 * OnProgressStep events move the bar and pump messages, so a Cancel click can be seen mid-run.
 * While a job runs, Cancel only raises a flag; the next progress step asks the user and marks the
 * step cancelled on Yes. The number the job returns is kept for Counter.
 */
using System;
using System.Windows.Forms;
using MELDADEX.POP.BO;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
	public partial class frmProgress : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private MELDADEX.POP.BO.joBaseOne _job;
		private bool _cancelled;
		/// <summary>
		/// True only while cmdOK_Click is inside the job run; it decides whether Cancel asks to
		/// stop the job or closes the dialog.
		/// </summary>
		private bool _jobactive;
		private int _counter = 0;
		private string _caption1;
		private string _caption2;
        private Button cmdCancel;
        private Button cmdOK;

		public frmProgress()
		{
			InitializeComponent();
            this.cmdOK.Click += new EventHandler(cmdOK_Click);
            this.cmdCancel.Click += new EventHandler(cmdCancel_Click);
		}

		public frmProgress(joBaseOne job, string caption1, string caption2, PurchaseOrderType OType) : this()
		{
			_job = job;
			_job.OnProgressStep += new MELDADEX.RMSPOP.Common.ProgressHandler(JO_OnProgressStep);
			_caption1 = caption1;
			_caption2 = caption2;
			this.Text = _caption1;
			this.Tag = OType;
		}
		/// <summary>
		/// Same wiring as the overload above, but the empty Tag means cmdOK_Click always calls Run.
		/// </summary>
		public frmProgress(joBaseOne job, string caption1, string caption2): this()
		{
			_job = job;
			_job.OnProgressStep += new MELDADEX.RMSPOP.Common.ProgressHandler(JO_OnProgressStep);
			_caption1 = caption1;
			_caption2 = caption2;
			this.Text = _caption1;
			this.Tag = "" ;
		}
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			if (_jobactive) _cancelled = true;
			else DialogResult = DialogResult.Cancel;
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			bool blResult = false;
			cmdOK.Enabled = false;
			this.Text = _caption2;

			_jobactive = true;
			_cancelled = false;
			try
			{
				pgbProgress.Value = 0;
				Application.DoEvents();
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// For example, the Tag "" from the three-argument constructor never matches
				// BuyBack, so Run is used.
				if (this.Tag.ToString() == PurchaseOrderType.BuyBack.ToString())
				{
					_counter = _job.MyRun();	
				}
				else
				{
					_counter = _job.Run();	
				}
				this.Cursor = System.Windows.Forms.Cursors.Default;
				blResult = true;
			}
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
			catch (MELDADEX.RMSPOP.Common.ValidationException e1)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				MELDADEX.RMSPOP.Forms.GlobalRMS.HandleValidation(e1.Message);
			}
			catch (Exception e2)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				MELDADEX.RMSPOP.Forms.GlobalRMS.HandleError(this, e2);
			}
			// Reached both on success and after any caught failure; the dialog closes with OK only
			// if the run returned normally, otherwise with Abort.
			_jobactive = false;
			this.Text = _caption1;
			cmdOK.Enabled = true;
			if (blResult) DialogResult = DialogResult.OK;
			else DialogResult = DialogResult.Abort;
		}
		private void JO_OnProgressStep(object sender, MELDADEX.RMSPOP.Common.ProgressEventArgs pe)
		{
			try
			{
				if (pe.Result == MELDADEX.RMSPOP.Common.ProgressResultEnum.Retry)
				{
					Application.DoEvents();
					// If the retry prompt returns false, the step is marked cancelled.
					pe.Cancelled = !MELDADEX.RMSPOP.Forms.GlobalRMS.HandleErrorRetry(pe.Messsage);
				}
				else
				{
					pgbProgress.Value = pe.Percent;	
					// The job runs synchronously inside cmdOK_Click, so this lets a pending Cancel
					// click run and set _cancelled before the check below.
					Application.DoEvents();
					if (_cancelled)
					{
						_cancelled = false;
						if(MessageBox.Show(AppResource.MSG_ASK_CANCEL, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo,
							MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == 
							DialogResult.Yes) pe.Cancelled = true;
					}
				}
			}
			catch {}
		}
		public int Counter	{get{ return _counter; }}

		private void frmProgress_Load(object sender, System.EventArgs e)
		{
			Global.Session.Translate.TranslateForm(this);
			this.Text = AppResource.LBL_PROGRESS;
		}
	}
}
