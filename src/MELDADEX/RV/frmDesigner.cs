using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;

namespace MELDADEX.RV
{
    /// <summary>
    /// The label and report designer: opens a template of a report manager in the report engine's
    /// designer, where it is edited and saved back to its file.
    /// </summary>
    public class frmDesigner : Form
    {
        /// <summary>Creates the designer.</summary>
        public frmDesigner()
        {
            Text = "Designer";
        }

        /// <summary>
        /// Opens a file template in the designer, with the data sources of its manager to place
        /// fields from; returns when the designer is closed.
        /// </summary>
        /// <param name="manager">The manager holding the data the template is filled from.</param>
        /// <param name="slot">The template.</param>
        public void ShowDesignerFileReport(ReportManager manager, FileReportSlot slot)
        {
            if (slot == null) return;
            if (manager != null && slot.Manager != manager) manager.Reports.Add(slot);
            slot.DesignTemplate();
        }
    }
}
