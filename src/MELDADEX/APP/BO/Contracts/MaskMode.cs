namespace MELDADEX.APP.BO.Contracts
{
    /// <summary>
    /// What a masked value includes.
    /// </summary>
    public enum MaskMode
    {
        /// <summary>Raw value.</summary>
        Raw = 0,
        /// <summary>With literals.</summary>
        IncludeLiterals = 1,
        /// <summary>With prompt characters.</summary>
        IncludePromptChars = 2,
        /// <summary>With both.</summary>
        IncludeBoth = 3
    }
}
