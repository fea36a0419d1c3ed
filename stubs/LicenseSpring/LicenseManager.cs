// Stand-in written for this program: the licence SDK (namespace LicenseSpring). Its licence server
// always refuses: there is no local licence (CurrentLicense gives null), every activation and check
// throws LicenseActivationException, and nothing in it can be set to licensed. A program that asks
// it therefore runs as an unregistered copy.
using System;

namespace LicenseSpring
{
    /// <summary>
    /// The settings a program gives the SDK before it asks for a licence.
    /// </summary>
    public class Configuration
    {
        public Configuration(string apiKey, string sharedKey, string productCode, string appName, string appVersion)
        {
            ApiKey = apiKey;
            SharedKey = sharedKey;
            ProductCode = productCode;
            AppName = appName;
            AppVersion = appVersion;
        }

        /// <summary>The program's API key.</summary>
        public string ApiKey { get; }

        /// <summary>The program's shared key.</summary>
        public string SharedKey { get; }

        /// <summary>The product code.</summary>
        public string ProductCode { get; }

        /// <summary>The program's name.</summary>
        public string AppName { get; }

        /// <summary>The program's version.</summary>
        public string AppVersion { get; }
    }

    /// <summary>
    /// A licence key, or a user and password, to activate with.
    /// </summary>
    public class LicenseID
    {
        private LicenseID(string key, string user, string password)
        {
            Key = key;
            User = user;
            Password = password;
        }

        /// <summary>The licence key, or null for a user licence.</summary>
        public string Key { get; }

        /// <summary>The user of a user licence.</summary>
        public string User { get; }

        /// <summary>The password of a user licence.</summary>
        public string Password { get; }

        /// <summary>A key-based licence.</summary>
        public static LicenseID FromKey(string key)
        {
            return new LicenseID(key, null, null);
        }

        /// <summary>A user-based licence.</summary>
        public static LicenseID FromUser(string user, string password)
        {
            return new LicenseID(null, user, password);
        }
    }

    /// <summary>
    /// An activated licence. The stand-in never hands one out.
    /// </summary>
    public interface ILicense
    {
        /// <summary>The licence's key.</summary>
        string Key { get; }

        /// <summary>True while the licence is valid.</summary>
        bool IsValid();

        /// <summary>True when the licence is enabled and active.</summary>
        bool IsActive();

        /// <summary>The licence's expiry date.</summary>
        DateTime ValidityPeriod { get; }

        /// <summary>Asks the licence server about the licence again.</summary>
        void Check();
    }

    /// <summary>
    /// What a licence manager does.
    /// </summary>
    public interface ILicenseManager
    {
        /// <summary>Takes the program's settings.</summary>
        void Initialize(Configuration configuration);

        /// <summary>True once Initialize has been called.</summary>
        bool IsInitialized();

        /// <summary>The licence stored on this machine, or null.</summary>
        ILicense CurrentLicense();

        /// <summary>Activates a licence with the licence server.</summary>
        ILicense ActivateLicense(LicenseID licenseId);

        /// <summary>Activates a licence key with the licence server.</summary>
        ILicense ActivateLicense(string licenseKey);

        /// <summary>Removes the licence stored on this machine.</summary>
        void ClearLocalStorage();
    }

    /// <summary>
    /// The SDK's entry point. Its server refuses every activation and check, and it stores no
    /// licence, so CurrentLicense is always null.
    /// </summary>
    public class LicenseManager : ILicenseManager
    {
        #region Variable declarations
        private static readonly LicenseManager _instance = new LicenseManager();
        private Configuration _configuration;
        #endregion

        #region Constructors
        private LicenseManager()
        {
        }
        #endregion

        #region Methods
        /// <summary>The single licence manager of the process.</summary>
        public static LicenseManager GetInstance()
        {
            return _instance;
        }

        public void Initialize(Configuration configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public bool IsInitialized()
        {
            return _configuration != null;
        }

        /// <summary>
        /// Always null: no licence is stored on this machine.
        /// </summary>
        public ILicense CurrentLicense()
        {
            EnsureInitialized();
            return null;
        }

        /// <summary>
        /// Always throws LicenseActivationException: the licence server refuses the activation.
        /// </summary>
        public ILicense ActivateLicense(LicenseID licenseId)
        {
            EnsureInitialized();
            if (licenseId == null) throw new ArgumentNullException(nameof(licenseId));
            throw new LicenseActivationException("The licence server refused the activation: the licence is not valid for this product.");
        }

        /// <summary>
        /// Always throws LicenseActivationException: the licence server refuses the activation.
        /// </summary>
        public ILicense ActivateLicense(string licenseKey)
        {
            return ActivateLicense(LicenseID.FromKey(licenseKey));
        }

        public void ClearLocalStorage()
        {
        }

        private void EnsureInitialized()
        {
            if (_configuration == null)
                throw new LicenseSpringException("The licence manager has not been initialised.");
        }
        #endregion
    }

    /// <summary>
    /// An SDK error.
    /// </summary>
    public class LicenseSpringException : Exception
    {
        public LicenseSpringException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The licence server refused an activation.
    /// </summary>
    public class LicenseActivationException : LicenseSpringException
    {
        public LicenseActivationException(string message)
            : base(message)
        {
        }
    }
}
