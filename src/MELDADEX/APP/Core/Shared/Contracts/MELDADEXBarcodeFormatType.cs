namespace MELDADEX.APP.Core.Shared.Contracts
{
    /// <summary>
    /// Barcode symbology.
    /// </summary>
    public enum MELDADEXBarcodeFormatType
    {
        /// <summary>UPCA.</summary>
        UPCA = 0,
        /// <summary>UPCE.</summary>
        UPCE = 1,
        /// <summary>EAN.</summary>
        EAN = 2,
        /// <summary>EAN14.</summary>
        EAN14 = 3,
        /// <summary>EAN128.</summary>
        EAN128 = 4,
        /// <summary>GS1128.</summary>
        GS1128 = 5,
        /// <summary>Code39.</summary>
        Code39 = 6,
        /// <summary>Code93.</summary>
        Code93 = 7,
        /// <summary>Code11.</summary>
        Code11 = 8,
        /// <summary>Code128.</summary>
        Code128 = 9,
        /// <summary>Industrial25.</summary>
        Industrial25 = 10,
        /// <summary>ITF14.</summary>
        ITF14 = 11,
        /// <summary>MSIPlessy.</summary>
        MSIPlessy = 12,
        /// <summary>ModifiedMSIPlessy.</summary>
        ModifiedMSIPlessy = 13,
        /// <summary>DataMatrix.</summary>
        DataMatrix = 14,
        /// <summary>QRCode.</summary>
        QRCode = 15
    }
}
