using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A check account of the host table [Check]: account number, name and status code.
    /// </summary>
    public class borChecks : IRecordID
    {
        /// <summary>ID of the row (0 until saved).</summary>
        public int ID { get; set; }

        /// <summary>The account number.</summary>
        public string LookupCode { get; set; } = string.Empty;

        /// <summary>The account name.</summary>
        public string AccountName { get; set; } = string.Empty;

        /// <summary>The status code (0 to 7).</summary>
        public int StatusCode { get; set; }

        /// <summary>Receives the outcome of <see cref="Validate"/> (status 0: account number).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>
        /// The account number must be given and no other check may have it.
        /// </summary>
        public bool Validate()
        {
            if (string.IsNullOrEmpty(LookupCode))
                return RecordDb.Fail(ValidationResult, AppResource.VAL_ACC_NUM_CANNOT_BLANK, 0);
            if (RecordDb.Exists(Checks.TABLE, "LookupCode", LookupCode, ID))
                return RecordDb.Fail(ValidationResult, AppResource.VAL_UNIQUEMSG, 0);
            return true;
        }
    }

    /// <summary>
    /// Loads, saves and deletes the check accounts (host table [Check]).
    /// </summary>
    public class Checks : RecordStore<borChecks>
    {
        internal const string TABLE = "Check";

        /// <summary>The check accounts.</summary>
        public Checks() : base(TABLE)
        {
        }
    }
}
