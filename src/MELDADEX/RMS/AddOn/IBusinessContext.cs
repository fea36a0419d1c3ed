using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>The context a host program hands to the program: the access of its user.</summary>
    public interface IBusinessContext
    {
        /// <summary>What the user may do.</summary>
        ContextAccessManager Access { get; }
    }
}
