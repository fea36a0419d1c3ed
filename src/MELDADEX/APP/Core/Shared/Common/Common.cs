namespace MELDADEX.APP.Core.Shared.Common
{
    /// <summary>
    /// Shared helpers of the application core.
    /// </summary>
    public static class Common
    {
    }
}
