using System.Collections.Generic;

namespace MELDADEX.APP.Resources
{
    /// <summary>
    /// The program's own database objects: the install scripts that create or upgrade them, the
    /// version those scripts bring the database to (<see cref="AppVersion"/>) and the version the
    /// database has (<see cref="DbVersion"/>, read from the database).
    /// </summary>
    public class AppDb
    {
        #region Nested types
        /// <summary>
        /// One install script.
        /// </summary>
        public class AppDbAction
        {
            /// <summary>
            /// A script with its description.
            /// </summary>
            public AppDbAction(string name, string command)
            {
                Name = name;
                Command = command;
            }

            /// <summary>What the script installs.</summary>
            public string Name { get; private set; }

            /// <summary>The T-SQL of the script (batches separated by GO lines).</summary>
            public string Command { get; private set; }
        }
        #endregion

        #region Fields
        private readonly List<AppDbAction> _install = new List<AppDbAction>();
        #endregion

        #region Constructors
        /// <summary>
        /// The database objects of application <paramref name="name"/> at version
        /// <paramref name="appVersion"/>.
        /// </summary>
        public AppDb(string name, int appVersion)
        {
            Name = name;
            AppVersion = appVersion;
        }
        #endregion

        #region Properties
        /// <summary>Name of the application the objects belong to.</summary>
        public string Name { get; private set; }

        /// <summary>Version the install scripts bring the database to.</summary>
        public int AppVersion { get; private set; }

        /// <summary>Version of the database; 0 until read from it.</summary>
        public int DbVersion { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Adds an install script; scripts run in the order added.
        /// </summary>
        public AppDb AddInstall(string name, string command)
        {
            _install.Add(new AppDbAction(name, command));
            return this;
        }

        /// <summary>
        /// The install scripts in the order they run. Each script can run again on an installed
        /// database (it creates only what is missing).
        /// </summary>
        public IEnumerable<AppDbAction> GetActionList_Install()
        {
            return _install.AsReadOnly();
        }
        #endregion
    }
}
