/*
 * Carries out drill-down actions. A label-wizard action opens frmWizard modally with the filter,
 * and a report action treats the item as a report name and fires it through the SR session's
 * report trigger. SRSession builds the session on first access. It creates it, subscribes to its
 * action event, parents it to the MDI form, opens the RMS connection and prepares commands. Only
 * after all of that does it store the session. Action events raised by the session are sent as
 * email through OrderPrintManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.ServiceClient;
using MELDADEX.POP.Common;
using MELDADEX.POP.FormData;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP.FormDlg
{
    public class DrillDownHelper
    {
        #region Private Members

        /// <summary>
        /// Set by SRSession once it is fully built, and never cleared.
        /// </summary>
        static MELDADEX.SR.Rules.Session objSR;

        #endregion

        #region Public Methods

        public static void ShowItemDrillDown(object item, ActionType drillDown, Dictionary<string, string> filterExpression)
        {
            // Action types other than these two do nothing.
            switch (drillDown)
            {
                case ActionType.OpenLabelWizard:
                    OpenPrintLabelWizard(item, filterExpression);
                    break;
                case ActionType.ShowReport:
                    // The cast throws if item is anything other than a string.
                    var reportname = (string)item;
                    SRSession.ReportTrigger.SetReportType(reportname);
                    SRSession.ReportTrigger.TriggerReport( reportname , filterExpression);
                    break;
            }
        }

        /// <summary>
        /// Opens the Print Label Wizard
        /// </summary>
        public static void OpenPrintLabelWizard(object items, Dictionary<string, string> filterExpression)
        {
            frmWizard _f = new frmWizard(items);
            _f.filterExpression = filterExpression;
            _f.ShowDialog();
        }

        public static MELDADEX.SR.Rules.Session SRSession
        {
            get
            {
                if ( objSR == null)
                {
                    MELDADEX.SR.Rules.Session l_SR = MELDADEX.SR.Rules.Session.Create();
                    l_SR.onActionPerfomed += ObjSR_onActionPerfomed;
                    l_SR.ParentForm = Global.MDIController.Form;
                    // Assumes Global.Session is a SessionRMS; any other type throws
                    // InvalidCastException here.
                    l_SR.Database.OpenConnection(((SessionRMS)Global.Session).ConnectionString);
                    l_SR.Command.PrepareCommands();
                    // The session is stored only after setup succeeds, so an exception leaves
                    // objSR null and the next access tries again.
                    objSR = l_SR;
                }
                return objSR;


            }
        }

        private static void ObjSR_onActionPerfomed(ToolButtonEventArgs obj)
        {
            try
            {
                if (obj == null) return;
                string emailDetails = Convert.ToString(obj.Params);
                if (emailDetails == null) return;
                // The text form of Params is passed as the third argument; the first two arguments
                // are empty strings.
                OrderPrintManager.SendEmail(string.Empty, string.Empty, emailDetails);
            }
            catch (Exception ce)
            {
                // Errors are shown in a message box instead of propagating back into the session
                // that raised the event.
                MessageBox.Show(ce.Message,AppResource.STORE_OPR_MANAGER);
            }
        }

        #endregion
    }
}
