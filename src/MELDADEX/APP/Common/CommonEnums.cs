namespace MELDADEX.APP.Common
{
    /// <summary>
    /// Holder of the application's shared enumerations.
    /// </summary>
    public static class CommonEnums
    {
    }
}
