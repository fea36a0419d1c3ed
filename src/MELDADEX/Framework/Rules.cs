namespace MELDADEX.Framework
{
    /// <summary>
    /// Rule values shared by the documents.
    /// </summary>
    public static class Rules
    {
        /// <summary>
        /// Delivery state of an order, as kept in its DelStatus column.
        /// </summary>
        public enum DelStatus
        {
            /// <summary>Nothing delivered.</summary>
            NotDelivered = 0,
            /// <summary>Partly delivered.</summary>
            PartlyDelivered = 1,
            /// <summary>Fully delivered.</summary>
            Delivered = 2
        }
    }
}
