namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Names of the item attribute data the item card keeps with an item.
    /// </summary>
    public static class AttributesData
    {
        /// <summary>Name of the attribute data block.</summary>
        public const string ATTRIBUTES_DATA = "AttributesData";
    }
}
