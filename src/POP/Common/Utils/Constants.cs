namespace POP.Common.Utils
{
    /// <summary>
    /// Constants shared by the item forms.
    /// </summary>
    public static class Constants
    {
        /// <summary>Text shown for a value that is not set.</summary>
        public const string NOT_SET = "";
    }
}
