using System;
using LicenseSpring;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>
    /// The licence check: asks the licence service for the program's licence. Without a valid
    /// licence the program runs unregistered.
    /// </summary>
    public static class LicenseManagement
    {
        #region Constants
        private const string PRODUCT_CODE = "POP";
        #endregion

        #region Property
        /// <summary>True when the licence service confirmed a valid licence.</summary>
        public static bool Registered { get; private set; }

        /// <summary>Why the copy is not registered (empty when it is).</summary>
        public static string Message { get; private set; } = string.Empty;

        /// <summary>True when the host program has registered the advanced utilities.</summary>
        public static bool IsUtilitiesAdvancedRegistered { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Checks the licence of the program for the session's store; true when it is registered.
        /// The result is kept in Registered and Message.
        /// </summary>
        public static bool Check(SessionRMS session, object owner)
        {
            Registered = false;
            Message = string.Empty;
            try
            {
                LicenseManager l_Manager = LicenseManager.GetInstance();
                if (!l_Manager.IsInitialized())
                {
                    string l_Store = session == null ? string.Empty : session.Store.ID.ToString();
                    l_Manager.Initialize(new Configuration(string.Empty, string.Empty, PRODUCT_CODE,
                        System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion + ";" + l_Store));
                }
                ILicense l_Licence = l_Manager.CurrentLicense();
                if (l_Licence == null)
                    Message = "No licence is installed.";
                else
                {
                    l_Licence.Check();
                    Registered = l_Licence.IsValid() && l_Licence.IsActive() && l_Licence.ValidityPeriod >= DateTime.Today;
                    if (!Registered)
                        Message = "The licence is not valid.";
                }
            }
            catch (LicenseSpringException ex)
            {
                Message = ex.Message;
            }
            return Registered;
        }

        /// <summary>Activates a licence key with the licence service; true when it was accepted.</summary>
        public static bool Activate(string key)
        {
            try
            {
                ILicense l_Licence = LicenseManager.GetInstance().ActivateLicense(key);
                Registered = l_Licence != null && l_Licence.IsValid();
                Message = Registered ? string.Empty : "The licence is not valid.";
            }
            catch (LicenseSpringException ex)
            {
                Registered = false;
                Message = ex.Message;
            }
            return Registered;
        }
        #endregion
    }
}
