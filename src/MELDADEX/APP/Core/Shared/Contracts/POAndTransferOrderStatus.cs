namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Status of a purchase or transfer order.
    /// </summary>
    public enum POAndTransferOrderStatus
    {
        /// <summary>Open: being entered, not yet released.</summary>
        Open = 0,
        /// <summary>Same as Open.</summary>
        MGL = Open,
        /// <summary>Released to the supplier or the other store.</summary>
        Released = 1,
        /// <summary>Same as Released.</summary>
        OPN = Released,
        /// <summary>Same as Released.</summary>
        InProgress = Released,
        /// <summary>Same as Released.</summary>
        Pending = Released,
        /// <summary>Completed.</summary>
        Complete = 2,
        /// <summary>Same as Complete.</summary>
        Completed = Complete,
        /// <summary>Same as Complete.</summary>
        CPT = Complete,
        /// <summary>Shipped (transfer out).</summary>
        Shipped = 3,
        /// <summary>Same as Shipped.</summary>
        REJ = Shipped,
        /// <summary>Voided.</summary>
        Void = 4
    }
}
