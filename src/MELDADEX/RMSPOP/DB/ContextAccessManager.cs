using System;
using System.Collections.Generic;
using MELDADEX.RMS.DB;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// What the logged-on cashier may do: administrators, managers and cashiers of the
    /// highest security level may use every function;
    /// other cashiers only the rights their role grants.
    /// </summary>
    public class ContextAccessManager
    {
        #region Variables
        private readonly HashSet<string> _rights = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _viewOnly = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region Constructor
        /// <summary>The access of the cashier.</summary>
        public ContextAccessManager(CashierModel cashier)
        {
            _Cashier = cashier ?? new CashierModel();
            Context = this;
        }
        #endregion

        #region Property
        /// <summary>The logged-on cashier.</summary>
        public CashierModel _Cashier { get; private set; }

        /// <summary>The context the access belongs to (handed to the settings objects that need it).</summary>
        public object Context { get; set; }

        /// <summary>True when the cashier may only view the data of the current form.</summary>
        public bool HasViewOnlyAccess { get; set; }

        /// <summary>
        /// True when the cashier may use every function: administrators, managers and cashiers of
        /// the highest security level (0).
        /// </summary>
        public bool IsFullAccess
        {
            get { return _Cashier.SecurityLevel == 0 || _Cashier.PrivilegesOptions.IsAdministrator || _Cashier.PrivilegesOptions.IsManager; }
        }
        #endregion

        #region Methods
        /// <summary>Grants a right (view-only when asked).</summary>
        public void Grant(string right, bool viewOnly)
        {
            _rights.Add(right);
            if (viewOnly)
                _viewOnly.Add(right);
            else
                _viewOnly.Remove(right);
        }

        /// <summary>True when the cashier may use the function of the right.</summary>
        public bool Probe(string right)
        {
            return IsFullAccess || (right != null && _rights.Contains(right));
        }

        /// <summary>True when the cashier may only view the data of the right's function.</summary>
        public bool CheckHasViewOnlyAccess(string right)
        {
            return !IsFullAccess && right != null && _viewOnly.Contains(right);
        }
        #endregion
    }
}
