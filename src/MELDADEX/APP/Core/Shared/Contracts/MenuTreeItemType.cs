namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Kind of an entry in the report tree.
    /// </summary>
    public enum MenuTreeItemType
    {
        /// <summary>Report entry.</summary>
        Entry = 0,
        /// <summary>Entry with a drop-down.</summary>
        EntryDropDown = 1,
        /// <summary>Folder.</summary>
        Folder = 2
    }
}
