namespace MELDADEX.APP.Core.Shared.Models
{
    /// <summary>
    /// How a gallery item is shown.
    /// </summary>
    public enum SelectionDisplayStyle
    {
        /// <summary>Text only.</summary>
        Text = 0,
        /// <summary>Image only.</summary>
        Image = 1,
        /// <summary>Image and text.</summary>
        ImageAndText = 2
    }
}
