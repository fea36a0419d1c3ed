using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP.Entity
{
    /// <summary>
    /// Lookup record of a customer (the customer an order ships to).
    /// </summary>
    public class recCustomerLookup : recLookup
    {
    }
}
