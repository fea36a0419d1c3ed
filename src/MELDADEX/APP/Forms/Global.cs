using System;
using System.Reflection;
using MELDADEX.POP;
using MELDADEX.POP.BO;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// The application's business rule and session as the shared forms reach them: those the
    /// program's own Global (MELDADEX.POP.Global) holds after logon. The shared layer is built
    /// below the program, so it reads them by name.
    /// </summary>
    public static class Global
    {
        #region Constants
        private const string APP_GLOBAL = "MELDADEX.POP.Global";
        #endregion

        #region Properties
        /// <summary>
        /// The business rule of the signed-on session; null before logon.
        /// </summary>
        public static BusinessRule BRule
        {
            get { return ReadAppGlobal("BRule") as BusinessRule; }
        }

        /// <summary>
        /// The session on the store database; null before logon.
        /// </summary>
        public static SessionApp Session
        {
            get
            {
                BusinessRule l_Rule = BRule;
                return l_Rule != null ? l_Rule.Session : ReadAppGlobal("Session") as SessionApp;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The value of the public static property <paramref name="name"/> of the program's Global.
        /// </summary>
        private static object ReadAppGlobal(string name)
        {
            Type l_Type = typeof(Global).Assembly.GetType(APP_GLOBAL, false);
            PropertyInfo l_Property = l_Type != null ? l_Type.GetProperty(name, BindingFlags.Public | BindingFlags.Static) : null;
            if (l_Property == null) return null;
            try
            {
                return l_Property.GetValue(null, null);
            }
            catch (TargetInvocationException)
            {
                return null;
            }
        }
        #endregion
    }
}
