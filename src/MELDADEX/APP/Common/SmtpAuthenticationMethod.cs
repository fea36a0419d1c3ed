namespace MELDADEX.APP.Common
{
    /// <summary>
    /// How the program signs in to the mail server. The numbers are the ones kept in the SMTP
    /// settings.
    /// </summary>
    public enum SmtpAuthenticationMethod
    {
        /// <summary>No sign-in.</summary>
        None = 0,
        /// <summary>User name and password.</summary>
        Basic = 1,
        /// <summary>The Windows account of the user.</summary>
        Windows = 2
    }
}
