/*
 * Runs a report picked by key: "CUSTOM" opens the advanced reports dialog, while any other key
 * gets a report from the broker, lets the user set it up in a report dialog, then fetches its data
 * and prints it.
 */
namespace MELDADEX.POP
{
	using System.Data;
	using System.Windows.Forms;
	using System.IO;

	using MELDADEX.RMSPOP.Forms;
	using MELDADEX.RMSPOP.BO;

	public class FormRepMgt
	{
		private FormRepMgt()
		{
		}
		public static void Print(string key)
		{
			POP.RP.roBase rep;

			if(key == "CUSTOM")
			{
				frmAdvancedReports dlgMsg = new frmAdvancedReports();
				dlgMsg.ShowDialog();
			}
			else
			{
				rep = Global.Report.Broker.Create(key);

				if (rep == null)
					return;

				using (frmReport dlgReport = new frmReport())
				{ 
					if (!dlgReport.Init(rep))
						return;

					if (dlgReport.ShowDialog() != DialogResult.OK)
						return;
					// Reached only when the dialog closes with OK; any other result returns
					// without fetching or printing.
					dlgReport.Save(rep);

					using (new WaitCursor())
					{ 
						if (rep.GetData())
							rep.PrintOut();
                        else
                            GlobalRMS.HandleError(MELDADEX.APP.Resources.AppResource.ERR_MSG_NO_DATA + ".");
					}
				}
			}
		}
	}
}
