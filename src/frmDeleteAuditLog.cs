/*
 * Asks for a cut-off date, confirms it, then hands the date to the boDeleteAuditLogs rule and
 * reports how many entries the rule removed. The caller supplies the rule object, and the dialog
 * keeps it for its whole lifetime. Accept is the only place the rule is used. The picker starts
 * one year before today.
 */
using System;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Deletes the entries of the item movement history (the audit log) older than a date the
    /// user chooses, after asking to confirm.
    /// </summary>
    public class frmDeleteAuditLog : frmSimpleDialog
    {
        private const string MSG_CONFIRM = "Delete the audit log entries before {0:d}?";
        private const string MSG_DELETED = "{0} audit log entries were deleted.";

        private readonly boDeleteAuditLogs _rule;
        private DateTimePicker dtpBefore;

        public frmDeleteAuditLog(boDeleteAuditLogs rule)
        {
            _rule = rule;
            Text = "Delete Audit Logs";
            dtpBefore = AddField("Delete entries before", new DateTimePicker { Name = "dtpBefore", Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddYears(-1) });
        }

        protected override bool Accept()
        {
            // The default button is No (Button2), so pressing Enter does not delete. Any answer
            // but Yes returns false before anything is deleted.
            if (MessageBox.Show(this, string.Format(MSG_CONFIRM, dtpBefore.Value.Date), AppResource.STORE_OPR_ADMIN,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return false;
            // Only the date part is passed, so a picker value that carries a time still cuts at
            // midnight of that day.
            int l_Count = _rule.DeleteAuditLogs(dtpBefore.Value.Date);
            MessageBox.Show(this, string.Format(MSG_DELETED, l_Count), AppResource.STORE_OPR_ADMIN, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
