namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// A form that opens card forms as its children.
    /// </summary>
    public interface IParentForm
    {
    }

    /// <summary>
    /// A parent form that is told which records a child changed.
    /// </summary>
    public interface IParentFormV2
    {
        /// <summary>
        /// Refreshes the record <paramref name="id"/> after a child changed it.
        /// </summary>
        /// <param name="id">ID of the changed record.</param>
        /// <param name="synchContexts">What changed, one entry per changed entity.</param>
        void SynchRecord(int id, System.Collections.Generic.List<string> synchContexts);
    }

    /// <summary>
    /// A list form that a card form moves through (first, previous, next, last).
    /// </summary>
    public interface IParentNavigator
    {
        /// <summary>
        /// Moves to the first, previous, next or last record (<paramref name="action"/>) and opens
        /// <paramref name="card"/> on it.
        /// </summary>
        void Navigate(int action, System.Windows.Forms.Form card);
    }

    /// <summary>
    /// The context a module form is opened in.
    /// </summary>
    public interface IModuleContext
    {
    }
}
