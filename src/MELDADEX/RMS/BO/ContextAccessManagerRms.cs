using MELDADEX.RMS.DB;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMS.BO
{
    /// <summary>The access of the cashier logged on to the store database.</summary>
    public class ContextAccessManagerRms : ContextAccessManager
    {
        /// <summary>The access of the cashier.</summary>
        public ContextAccessManagerRms(CashierModel cashier)
            : base(cashier)
        {
        }
    }
}
