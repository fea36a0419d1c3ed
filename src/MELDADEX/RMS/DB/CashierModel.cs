using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Models;

namespace MELDADEX.RMS.DB
{
    /// <summary>The privileges of a cashier, with the ones the program's forms ask by name.</summary>
    public class CashierPrivilegeOptions : CashierPrivileges
    {
        /// <summary>The privileges kept as the privilege bits.</summary>
        public CashierPrivilegeOptions(long privileges)
            : base(privileges)
        {
        }

        /// <summary>Whether the cashier may see costs.</summary>
        public bool Allowed_ToViewCostInformation
        {
            get { return IsAllowed(UserPrivilegesEnum.Allowed_ToViewCostInformation); }
        }

        /// <summary>Whether the cashier may change prices.</summary>
        public bool Allowed_ToAccessPricing
        {
            get { return IsAllowed(UserPrivilegesEnum.Allowed_ToAccessPricing); }
        }

        /// <summary>Whether the cashier has manager rights.</summary>
        public bool IsManager
        {
            get { return IsAllowed(UserPrivilegesEnum.Manager_Rights); }
        }

        /// <summary>Whether the cashier has administrator rights.</summary>
        public bool IsAdministrator
        {
            get { return IsAllowed(UserPrivilegesEnum.Administrator_Rights); }
        }
    }

    /// <summary>A cashier of the host table Cashier: who logged on, and what the cashier may do.</summary>
    public class CashierModel
    {
        private long _privileges;
        private CashierPrivilegeOptions _options = new CashierPrivilegeOptions(0);

        /// <summary>ID of the cashier.</summary>
        public int ID { get; set; }

        /// <summary>Number the cashier logs on with.</summary>
        public string Number { get; set; } = string.Empty;

        /// <summary>Name of the cashier.</summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>Security level of the cashier.</summary>
        public int SecurityLevel { get; set; }

        /// <summary>The privilege bits of the cashier.</summary>
        public long Privileges
        {
            get { return _privileges; }
            set
            {
                _privileges = value;
                _options = new CashierPrivilegeOptions(value);
            }
        }

        /// <summary>The privileges of the cashier by name.</summary>
        public CashierPrivilegeOptions PrivilegesOptions
        {
            get { return _options; }
        }
    }
}
