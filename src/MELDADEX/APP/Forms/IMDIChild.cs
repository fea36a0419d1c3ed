namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// An MDI child form that reports its status to the main window.
    /// </summary>
    public interface IMDIChild
    {
        /// <summary>
        /// Raised when the child's status (rows, columns, control state) changes.
        /// </summary>
        event StatusChangeEventHandler StatusChanged;

        /// <summary>
        /// Republishes the child's status; called when the child becomes the active window.
        /// </summary>
        void ActivateChild();
    }
}
