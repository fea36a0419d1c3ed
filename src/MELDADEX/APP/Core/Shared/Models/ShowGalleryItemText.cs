namespace MELDADEX.APP.Core.Shared.Models
{
    /// <summary>
    /// Which gallery items show their text.
    /// </summary>
    public enum ShowGalleryItemText
    {
        /// <summary>No item shows text.</summary>
        Never = 0,
        /// <summary>Items of the first row show text.</summary>
        FirstRow = 1,
        /// <summary>Every item shows text.</summary>
        Always = 2
    }
}
