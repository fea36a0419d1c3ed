namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// Helpers for optional values read from editors.
    /// </summary>
    public static class NullableExtensions
    {
        /// <summary>
        /// The value when the condition holds (e.g. the editor's check box is ticked), else the
        /// alternative.
        /// </summary>
        public static T? Condition<T>(this T? value, bool condition, T? alternative) where T : struct
        {
            return condition ? value : alternative;
        }
    }
}
