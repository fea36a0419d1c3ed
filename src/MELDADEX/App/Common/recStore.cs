using MELDADEX.RMSPOP.Common;

namespace MELDADEX.App.Common
{
    /// <summary>
    /// A store chosen in the store list: its ID, code and name.
    /// </summary>
    public class recStore : recLookup
    {
    }
}
