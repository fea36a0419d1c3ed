/*
 * Imports orders through a joRmsOrder job on its own SQL connection, showing progress and each
 * step's message. Import places the open connection in the shared Global.BRule.CN and runs the job
 * with the include-closed-orders checkbox. It then calls DataAccess.POPSync on the same
 * connection, and the finally block clears CN whatever happens. During a run, Cancel only sets a
 * flag that the next progress step checks.
 */
using System;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using System.Data.SqlClient;


namespace MELDADEX.POP {
	public partial class frmRmsOrderImport: System.Windows.Forms.Form {
		private System.ComponentModel.Container components = null;
		private bool _cancelled;
		private bool _jobactive;

		public frmRmsOrderImport() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null)	{components.Dispose();}}
			base.Dispose( disposing );
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			if (_jobactive) _cancelled = true;
			else DialogResult = DialogResult.Cancel;
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// After a failure or a cancel the dialog stays open, so the user can try again.
			if (Import()) DialogResult = DialogResult.OK;
		}

		private bool Import() {
			bool blResult = false;
			int count = 0;

			cmdOK.Enabled = false;
			_jobactive = true;
			_cancelled = false;
            try
            {
                try
                {
                    pgbProgress.Value = 0;
                    lblOrderNo1.Text = string.Empty;
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;
                    using (SqlConnection cn = new SqlConnection(Global.Session.ConnectionString))
                    {
                        cn.Open();
                        // Cleared again in the finally block below, even when the import throws.
                        Global.BRule.CN = cn;
                        joRmsOrder job = Global.BRule.JobMngt.CreateRmsOrder();
                        job.OnProgressStep += new ProgressHandler(JO_OnProgressStep);
                        // Stays 0 if the job throws before it returns.
                        count = job.Import(chkOrderStatus.Checked);
                        DataAccess.POPSync(cn);
                        cn.Close();
                        Global.BRule.CN = null;
                    }
                    this.Cursor = Cursors.Default;
                    blResult = true;
                }
                catch (CancellException)
                {
                    this.Cursor = Cursors.Default;
                }

                catch (Exception e2)
                {
                    this.Cursor = Cursors.Default;
                    GlobalRMS.HandleError(this, e2);
                }
            }
            finally
            {
                Global.BRule.CN = null;
            }
			_jobactive = false;
			cmdOK.Enabled = true;
			// count is set as soon as job.Import returns, so if POPSync then throws, this message
			// still appears while Import returns false.
			if (count != 0) MessageBox.Show(String.Format(AppResource.MSG_ORDERS_IMPORTED, count),
					AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
		
			return blResult;
		}
		private void JO_OnProgressStep(object sender, MELDADEX.RMSPOP.Common.ProgressEventArgs pe)
		{
			try
			{
				if (pe.Result == MELDADEX.RMSPOP.Common.ProgressResultEnum.Retry)
				{
					Application.DoEvents();
					pe.Cancelled = !MELDADEX.RMSPOP.Forms.GlobalRMS.HandleErrorRetry(pe.Messsage);
				}
				else
				{
					pgbProgress.Value = pe.Percent;	
					// The step message is shown in the order-number label.
					lblOrderNo1.Text = pe.Messsage;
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
		private void frmRmsOrderImport_Load(object sender, System.EventArgs e)
		{
			this.Text = AppResource.LBL_IMPORT_RMS_ORDERS;
		}
	}
}
