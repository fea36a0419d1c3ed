using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.APP.Core.Shared.Models
{
    /// <summary>
    /// The privileges of a cashier, read from the privilege bits kept for the cashier: bit n is
    /// the privilege whose <see cref="UserPrivilegesEnum"/> value is n.
    /// </summary>
    public class CashierPrivileges
    {
        private readonly long _bits;

        /// <summary>
        /// The privileges kept as <paramref name="privileges"/>.
        /// </summary>
        public CashierPrivileges(long privileges)
        {
            _bits = privileges;
        }

        /// <summary>
        /// Whether the cashier has <paramref name="privilege"/>.
        /// </summary>
        public bool IsAllowed(UserPrivilegesEnum privilege)
        {
            return (_bits & (1L << (int)privilege)) != 0;
        }

        /// <summary>Whether the cashier may print X reports.</summary>
        public bool Allowed_ToGenerateXReports
        {
            get { return IsAllowed(UserPrivilegesEnum.Allowed_ToGenerateXReports); }
        }

        /// <summary>Whether the cashier may print Z and ZZ reports.</summary>
        public bool Allowed_ToGenerateZAndZZReports
        {
            get { return IsAllowed(UserPrivilegesEnum.Allowed_ToGenerateZAndZZReports); }
        }
    }
}
