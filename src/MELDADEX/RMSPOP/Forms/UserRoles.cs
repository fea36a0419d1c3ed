using System;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A user role of the program's table MELDADEX_ApplicationRole: code, name, the privileges
    /// (bit n is the privilege whose UserPrivilegesEnum value is n, kept as text) and the
    /// over/short limit of a closeout.
    /// </summary>
    public class borUserRoles
    {
        private PrivilegeOptions _options = new PrivilegeOptions();

        /// <summary>ID of the row (0 until saved).</summary>
        public int ID { get; set; }

        /// <summary>The code (unique within the role type).</summary>
        public string Code { get; set; } = string.Empty;

        /// <summary>The name.</summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>The role type: 0 POS roles, 1 manager roles.</summary>
        public int PrivilegesType { get; set; }

        /// <summary>The privilege bits as text; setting it reads the bits into <see cref="PrivilegesOptions"/>.</summary>
        public string Privileges
        {
            get { return _options.Privileges.ToString(); }
            set
            {
                long l_Bits;
                _options.Privileges = long.TryParse(value, out l_Bits) ? l_Bits : 0;
            }
        }

        /// <summary>The limit type: 0 none, 1 by amount, 2 by percent.</summary>
        public int OverShortLimitType { get; set; }

        /// <summary>The largest over/short amount.</summary>
        public double MaxOverShortAmount { get; set; }

        /// <summary>The largest over/short percent.</summary>
        public decimal MaxOverShortPercent { get; set; }

        /// <summary>The privileges one by one.</summary>
        public PrivilegeOptions PrivilegesOptions
        {
            get { return _options; }
        }

        /// <summary>Receives the outcome of <see cref="Validate"/> (status 0: code, 1: name).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>
        /// Code and name must be given; no other role of the same type may have the code.
        /// </summary>
        public bool Validate()
        {
            if (string.IsNullOrEmpty(Code))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_CODE), 0);
            object l_N = RecordDb.Scalar("SELECT COUNT(*) FROM MELDADEX_ApplicationRole WHERE Code = @C AND PrivilegesType = @T AND ID <> @ID",
                new SqlParameter("@C", Code), new SqlParameter("@T", PrivilegesType), new SqlParameter("@ID", ID));
            if (Convert.ToInt32(l_N) > 0)
                return RecordDb.Fail(ValidationResult, AppResource.VAL_UNIQUEMSG, 0);
            if (string.IsNullOrEmpty(Name))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_NAME), 1);
            return true;
        }

        /// <summary>
        /// The privileges of a role as flags, one per UserPrivilegesEnum value.
        /// </summary>
        public class PrivilegeOptions
        {
            /// <summary>The privilege bits.</summary>
            public long Privileges { get; set; }

            private bool Get(UserPrivilegesEnum p)
            {
                return (Privileges & (1L << (int)p)) != 0;
            }

            private void Set(UserPrivilegesEnum p, bool value)
            {
                if (value)
                    Privileges |= 1L << (int)p;
                else
                    Privileges &= ~(1L << (int)p);
            }

            /// <summary>Privilege Allowed_ToViewCostInformation.</summary>
            public bool Allowed_ToViewCostInformation { get { return Get(UserPrivilegesEnum.Allowed_ToViewCostInformation); } set { Set(UserPrivilegesEnum.Allowed_ToViewCostInformation, value); } }

            /// <summary>Privilege Allowed_ToReviewPrintedJournals.</summary>
            public bool Allowed_ToReviewPrintedJournals { get { return Get(UserPrivilegesEnum.Allowed_ToReviewPrintedJournals); } set { Set(UserPrivilegesEnum.Allowed_ToReviewPrintedJournals, value); } }

            /// <summary>Privilege Allowed_ToExitPOS.</summary>
            public bool Allowed_ToExitPOS { get { return Get(UserPrivilegesEnum.Allowed_ToExitPOS); } set { Set(UserPrivilegesEnum.Allowed_ToExitPOS, value); } }

            /// <summary>Privilege Allowed_ToViewSalesGraphs.</summary>
            public bool Allowed_ToViewSalesGraphs { get { return Get(UserPrivilegesEnum.Allowed_ToViewSalesGraphs); } set { Set(UserPrivilegesEnum.Allowed_ToViewSalesGraphs, value); } }

            /// <summary>Privilege Allowed_ToGenerateXReports.</summary>
            public bool Allowed_ToGenerateXReports { get { return Get(UserPrivilegesEnum.Allowed_ToGenerateXReports); } set { Set(UserPrivilegesEnum.Allowed_ToGenerateXReports, value); } }

            /// <summary>Privilege Allowed_ToEditTimeClockEntries.</summary>
            public bool Allowed_ToEditTimeClockEntries { get { return Get(UserPrivilegesEnum.Allowed_ToEditTimeClockEntries); } set { Set(UserPrivilegesEnum.Allowed_ToEditTimeClockEntries, value); } }

            /// <summary>Privilege Allowed_ToViewOthersTimeClockEntries.</summary>
            public bool Allowed_ToViewOthersTimeClockEntries { get { return Get(UserPrivilegesEnum.Allowed_ToViewOthersTimeClockEntries); } set { Set(UserPrivilegesEnum.Allowed_ToViewOthersTimeClockEntries, value); } }

            /// <summary>Privilege Allowed_ToEnterOpeningAmounts.</summary>
            public bool Allowed_ToEnterOpeningAmounts { get { return Get(UserPrivilegesEnum.Allowed_ToEnterOpeningAmounts); } set { Set(UserPrivilegesEnum.Allowed_ToEnterOpeningAmounts, value); } }

            /// <summary>Privilege Allowed_ToEnterClosingAmounts.</summary>
            public bool Allowed_ToEnterClosingAmounts { get { return Get(UserPrivilegesEnum.Allowed_ToEnterClosingAmounts); } set { Set(UserPrivilegesEnum.Allowed_ToEnterClosingAmounts, value); } }

            /// <summary>Privilege Manager_Rights.</summary>
            public bool Manager_Rights { get { return Get(UserPrivilegesEnum.Manager_Rights); } set { Set(UserPrivilegesEnum.Manager_Rights, value); } }

            /// <summary>Privilege Allowed_ToAccessPricing.</summary>
            public bool Allowed_ToAccessPricing { get { return Get(UserPrivilegesEnum.Allowed_ToAccessPricing); } set { Set(UserPrivilegesEnum.Allowed_ToAccessPricing, value); } }

            /// <summary>Privilege Allowed_ToChangeTaxStatus.</summary>
            public bool Allowed_ToChangeTaxStatus { get { return Get(UserPrivilegesEnum.Allowed_ToChangeTaxStatus); } set { Set(UserPrivilegesEnum.Allowed_ToChangeTaxStatus, value); } }

            /// <summary>Privilege Allowed_ToPerformNoSales.</summary>
            public bool Allowed_ToPerformNoSales { get { return Get(UserPrivilegesEnum.Allowed_ToPerformNoSales); } set { Set(UserPrivilegesEnum.Allowed_ToPerformNoSales, value); } }

            /// <summary>Privilege Allowed_ToPerformDropsAndPayOuts.</summary>
            public bool Allowed_ToPerformDropsAndPayOuts { get { return Get(UserPrivilegesEnum.Allowed_ToPerformDropsAndPayOuts); } set { Set(UserPrivilegesEnum.Allowed_ToPerformDropsAndPayOuts, value); } }

            /// <summary>Privilege Allowed_ToPutTransactionsOnHold.</summary>
            public bool Allowed_ToPutTransactionsOnHold { get { return Get(UserPrivilegesEnum.Allowed_ToPutTransactionsOnHold); } set { Set(UserPrivilegesEnum.Allowed_ToPutTransactionsOnHold, value); } }

            /// <summary>Privilege Allowed_ToPerformCloseouts.</summary>
            public bool Allowed_ToPerformCloseouts { get { return Get(UserPrivilegesEnum.Allowed_ToPerformCloseouts); } set { Set(UserPrivilegesEnum.Allowed_ToPerformCloseouts, value); } }

            /// <summary>Privilege Administrator_Rights.</summary>
            public bool Administrator_Rights { get { return Get(UserPrivilegesEnum.Administrator_Rights); } set { Set(UserPrivilegesEnum.Administrator_Rights, value); } }

            /// <summary>Privilege Allowed_ToGenerateZAndZZReports.</summary>
            public bool Allowed_ToGenerateZAndZZReports { get { return Get(UserPrivilegesEnum.Allowed_ToGenerateZAndZZReports); } set { Set(UserPrivilegesEnum.Allowed_ToGenerateZAndZZReports, value); } }

            /// <summary>Privilege Allowed_ToDeleteEntriesFromTransactions.</summary>
            public bool Allowed_ToDeleteEntriesFromTransactions { get { return Get(UserPrivilegesEnum.Allowed_ToDeleteEntriesFromTransactions); } set { Set(UserPrivilegesEnum.Allowed_ToDeleteEntriesFromTransactions, value); } }

            /// <summary>Privilege AllowedToViewAndEditAllCustomers.</summary>
            public bool AllowedToViewAndEditAllCustomers { get { return Get(UserPrivilegesEnum.AllowedToViewAndEditAllCustomers); } set { Set(UserPrivilegesEnum.AllowedToViewAndEditAllCustomers, value); } }

            /// <summary>Privilege Allowed_ToPostEmptyTransactions.</summary>
            public bool Allowed_ToPostEmptyTransactions { get { return Get(UserPrivilegesEnum.Allowed_ToPostEmptyTransactions); } set { Set(UserPrivilegesEnum.Allowed_ToPostEmptyTransactions, value); } }

            /// <summary>Privilege Allowed_ToSellToEmployeesWithDiscounts.</summary>
            public bool Allowed_ToSellToEmployeesWithDiscounts { get { return Get(UserPrivilegesEnum.Allowed_ToSellToEmployeesWithDiscounts); } set { Set(UserPrivilegesEnum.Allowed_ToSellToEmployeesWithDiscounts, value); } }

            /// <summary>Privilege Allowed_ToAbortTransaction.</summary>
            public bool Allowed_ToAbortTransaction { get { return Get(UserPrivilegesEnum.Allowed_ToAbortTransaction); } set { Set(UserPrivilegesEnum.Allowed_ToAbortTransaction, value); } }
        }
    }

    /// <summary>
    /// Loads, saves and deletes the user roles (table MELDADEX_ApplicationRole).
    /// </summary>
    public class UserRoles
    {
        private const string TABLE = "MELDADEX_ApplicationRole";
        private borUserRoles _current = new borUserRoles();

        /// <summary>The role the card shows.</summary>
        public borUserRoles current
        {
            get { return _current; }
        }

        /// <summary>Starts a new role without privileges.</summary>
        public bool InitRec()
        {
            _current = new borUserRoles();
            return true;
        }

        /// <summary>Loads the role with the ID; false when there is none.</summary>
        public bool Load(int id)
        {
            borUserRoles l_Rec = new borUserRoles();
            if (!RecordDb.Load(l_Rec, TABLE, id))
                return false;
            _current = l_Rec;
            return true;
        }

        /// <summary>Inserts or updates the role; its ID is set after an insert.</summary>
        public void Save(borUserRoles rec)
        {
            rec.ID = RecordDb.Save(rec, TABLE, rec.ID);
            _current = rec;
        }

        /// <summary>Deletes the role with the ID and type.</summary>
        public bool Delete(int id, short privilegesType)
        {
            return RecordDb.Execute(null, "DELETE FROM " + TABLE + " WHERE ID = @ID AND PrivilegesType = @T",
                new SqlParameter("@ID", id), new SqlParameter("@T", (int)privilegesType)) > 0;
        }
    }
}
