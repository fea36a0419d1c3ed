using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.POP.Helpers
{
    /// <summary>
    /// The customer policy: which customer fields a new customer must have, and the mask of a
    /// phone number.
    /// </summary>
    public class CustomerPolicyModel
    {
        /// <summary>Bits of the mandatory fields (bit n: the option at byte position n).</summary>
        public int MandatoryOptions { get; set; }
        /// <summary>Mask a phone number must match.</summary>
        public string PhoneMask { get; set; } = string.Empty;
    }

    /// <summary>
    /// A customer field the policy can make mandatory.
    /// </summary>
    public class CustomerPolicyOption
    {
        public CustomerPolicyOption(string optionName, int bytePosition)
        {
            OptionName = optionName;
            BytePosition = bytePosition;
        }

        /// <summary>Caption of the option (the check box text).</summary>
        public string OptionName { get; private set; }
        /// <summary>Bit of the option in the mandatory options.</summary>
        public int BytePosition { get; private set; }
        /// <summary>True when the field is mandatory.</summary>
        public bool Value { get; set; }
    }

    /// <summary>
    /// The options of the customer policy.
    /// </summary>
    public static class CustomerPolicyOptions
    {
        public static readonly CustomerPolicyOption Email = new CustomerPolicyOption("Email", 0);
        public static readonly CustomerPolicyOption PhoneNumber = new CustomerPolicyOption("Phone Number", 1);
        public static readonly CustomerPolicyOption EmailOrPhone = new CustomerPolicyOption("Email or Phone Number", 2);
        public static readonly CustomerPolicyOption Address = new CustomerPolicyOption("Address", 3);

        /// <summary>All options.</summary>
        public static IEnumerable<CustomerPolicyOption> All { get { return new[] { Email, PhoneNumber, EmailOrPhone, Address }; } }
    }

    /// <summary>
    /// Bits of the mandatory options.
    /// </summary>
    public class CustomerPolicyBits
    {
        /// <summary>The bits.</summary>
        public int MandatoryOptions { get; set; }

        /// <summary>Sets or clears a bit.</summary>
        public void SetValueOf(int position, bool value)
        {
            if (value) MandatoryOptions |= 1 << position;
            else MandatoryOptions &= ~(1 << position);
        }

        /// <summary>Reads a bit.</summary>
        public bool GetValueOf(int position)
        {
            return (MandatoryOptions & (1 << position)) != 0;
        }
    }

    /// <summary>
    /// Holds the customer policy of the store.
    /// </summary>
    public interface ICustomerPolicyHolder
    {
        /// <summary>The stored policy.</summary>
        CustomerPolicyModel Config { get; }
        /// <summary>The bits being edited.</summary>
        CustomerPolicyBits Options { get; }
        /// <summary>The options with their values.</summary>
        IEnumerable<CustomerPolicyOption> CustomerOptions { get; }
        /// <summary>Stores a policy.</summary>
        void SaveCustomerPolicy(CustomerPolicyModel model);
    }

    /// <summary>
    /// The customer policy kept in the program's configuration (POP_Config rows
    /// CustomerMandatoryOptions and CustomerPhoneMask).
    /// </summary>
    public class CustomerPolicyHolder : ICustomerPolicyHolder
    {
        private const string KEY_OPTIONS = "CustomerMandatoryOptions", KEY_MASK = "CustomerPhoneMask";
        private readonly string _connectionString;
        private readonly CustomerPolicyModel _config = new CustomerPolicyModel();
        private readonly CustomerPolicyBits _options = new CustomerPolicyBits();
        private readonly List<CustomerPolicyOption> _customerOptions;

        /// <summary>Reads the policy of the signed-on store.</summary>
        public CustomerPolicyHolder() : this(MELDADEX.POP.BO.BusinessRule.Current.Session.ConnectionString) { }

        /// <summary>Reads the policy from a store database.</summary>
        public CustomerPolicyHolder(string connectionString)
        {
            _connectionString = connectionString;
            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                cn.Open();
                int bits;
                int.TryParse(Read(cn, KEY_OPTIONS), out bits);
                _config.MandatoryOptions = bits;
                _config.PhoneMask = Read(cn, KEY_MASK) ?? string.Empty;
            }
            _options.MandatoryOptions = _config.MandatoryOptions;
            _customerOptions = CustomerPolicyOptions.All
                .Select(o => new CustomerPolicyOption(o.OptionName, o.BytePosition) { Value = _options.GetValueOf(o.BytePosition) }).ToList();
        }

        public CustomerPolicyModel Config { get { return _config; } }
        public CustomerPolicyBits Options { get { return _options; } }
        public IEnumerable<CustomerPolicyOption> CustomerOptions { get { return _customerOptions; } }

        public void SaveCustomerPolicy(CustomerPolicyModel model)
        {
            using (SqlConnection cn = new SqlConnection(_connectionString))
            {
                cn.Open();
                Write(cn, KEY_OPTIONS, model.MandatoryOptions.ToString());
                Write(cn, KEY_MASK, model.PhoneMask ?? string.Empty);
            }
            _config.MandatoryOptions = model.MandatoryOptions;
            _config.PhoneMask = model.PhoneMask ?? string.Empty;
        }

        private static string Read(SqlConnection cn, string name)
        {
            object v = SqlHelper.ExecuteScalar(cn, CommandType.Text, "SELECT Value FROM POP_Config WHERE Name = @N", new SqlParameter("@N", name));
            return v == null || v == DBNull.Value ? null : Convert.ToString(v);
        }

        private static void Write(SqlConnection cn, string name, string value)
        {
            if (SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "UPDATE POP_Config SET Value = @V WHERE Name = @N", new SqlParameter("@V", value), new SqlParameter("@N", name)) == 0)
                SqlHelper.ExecuteNonQuery(cn, CommandType.Text, "INSERT INTO POP_Config (Name, Value) VALUES (@N, @V)", new SqlParameter("@V", value), new SqlParameter("@N", name));
        }
    }
}
