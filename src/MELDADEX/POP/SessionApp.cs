using System;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.POP
{
    /// <summary>
    /// The program's session on the store database: the data-layer session (connection, store,
    /// texts, translator) and what the program adds to it: its order settings, its option lists,
    /// the user's settings and the report window's tool events. Creating it makes its database
    /// the one <see cref="AppSettings.Database"/> names.
    /// </summary>
    public class SessionApp : SessionRMS
    {
        #region Fields
        private ConfigApp _config = new ConfigApp();
        private readonly AppTexts _texts = new AppTexts();
        private readonly UserSettings _userSet = new UserSettings();
        #endregion

        #region Events
        /// <summary>
        /// Raised when a tool button of a report window is clicked.
        /// </summary>
        public event Action<ToolButtonEventArgs> onActionPerfomed;
        #endregion

        #region Constructor
        /// <summary>
        /// A session on the database <paramref name="param"/> names.
        /// </summary>
        public SessionApp(DbConnectionParam param)
            : base(param)
        {
            AppSettings.Database.ConnectionString = param.ConnectionString;
            AppSettings.Database.DatabaseType = DatabaseType.MSSqlServer;
        }
        #endregion

        #region Properties
        /// <summary>The program's order settings of the store.</summary>
        public ConfigApp Config
        {
            get { return _config; }
            set { _config = value ?? new ConfigApp(); }
        }

        /// <summary>The option lists of the coded columns, by table key.</summary>
        public AppTexts TextApp
        {
            get { return _texts; }
        }

        /// <summary>The option lists, read one value at a time: TextOpt[list, value].</summary>
        public AppTexts TextOpt
        {
            get { return _texts; }
        }

        /// <summary>The user's settings kept between runs.</summary>
        public UserSettings UserSet
        {
            get { return _userSet; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Tells listeners a tool button of a report window was clicked.
        /// </summary>
        public void RaiseActionPerformed(ToolButtonEventArgs e)
        {
            Action<ToolButtonEventArgs> l_Handler = onActionPerfomed;
            if (l_Handler != null) l_Handler(e);
        }
        #endregion
    }
}
