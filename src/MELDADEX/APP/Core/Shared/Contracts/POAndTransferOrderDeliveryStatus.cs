namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Delivery status of a purchase or transfer order.
    /// </summary>
    public enum POAndTransferOrderDeliveryStatus
    {
        /// <summary>Nothing delivered yet.</summary>
        Open = 0,
        /// <summary>Same as Open.</summary>
        OPN = Open,
        /// <summary>Partly delivered.</summary>
        Partial = 1,
        /// <summary>Fully delivered.</summary>
        Complete = 2,
        /// <summary>Same as Complete.</summary>
        CLD = Complete,
        /// <summary>Same as Complete.</summary>
        FullDelivery = Complete
    }
}
