using System.Windows.Forms;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// The main window that hosts the MDI child forms and shows their status.
    /// </summary>
    public interface IMDIController
    {
        /// <summary>
        /// The MDI container form.
        /// </summary>
        Form Form { get; }

        /// <summary>
        /// Shows the status a child form reports.
        /// </summary>
        void ChildStatusChanged(object sender, StatusChangeEventArgs e);
    }
}
