namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Number of serial numbers an item carries.
    /// </summary>
    public enum enumSerialNumberCount
    {
        /// <summary>No serial number.</summary>
        NonSerial = 0,
        /// <summary>Same as NonSerial.</summary>
        NoSerialsAllowed = NonSerial,
        /// <summary>One.</summary>
        One = 1,
        /// <summary>Two.</summary>
        Two = 2,
        /// <summary>Three.</summary>
        Three = 3,
        /// <summary>Same as One (the count the item card gives an item made serialized).</summary>
        Multiple = One
    }
}
