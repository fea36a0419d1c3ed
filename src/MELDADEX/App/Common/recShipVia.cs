using MELDADEX.RMSPOP.Common;

namespace MELDADEX.App.Common
{
    /// <summary>
    /// A ship method chosen in the ship-via list: its ID, code and name.
    /// </summary>
    public class recShipVia : recLookup
    {
    }
}
