using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.SR.Rules
{
    /// <summary>
    /// A session of the store reports: its database connection, its prepared commands and the
    /// trigger that runs a store report (item movement history and the other item lists) by key.
    /// </summary>
    public class Session
    {
        #region Variable declarations
        private static string _lastConnectionString = string.Empty;
        private readonly SessionDatabase _database;
        private readonly SessionCommand _command;
        private readonly ReportTrigger _reportTrigger;
        #endregion

        #region Events
        /// <summary>Raised when a tool of a report window (e.g. "email") is used.</summary>
        public event Action<ToolButtonEventArgs> onActionPerfomed;
        #endregion

        #region Constructor
        private Session()
        {
            _database = new SessionDatabase(_lastConnectionString);
            _command = new SessionCommand(this);
            _reportTrigger = new ReportTrigger(this);
        }

        /// <summary>
        /// Creates a session; its connection goes to the database the last session opened until
        /// Database.OpenConnection says otherwise.
        /// </summary>
        public static Session Create()
        {
            return new Session();
        }
        #endregion

        #region Properties
        /// <summary>The session's database.</summary>
        public SessionDatabase Database
        {
            get { return _database; }
        }

        /// <summary>The session's commands.</summary>
        public SessionCommand Command
        {
            get { return _command; }
        }

        /// <summary>Runs store reports by key.</summary>
        public ReportTrigger ReportTrigger
        {
            get { return _reportTrigger; }
        }

        /// <summary>The window the report windows belong to.</summary>
        public Form ParentForm { get; set; }

        internal static string LastConnectionString
        {
            get { return _lastConnectionString; }
            set { _lastConnectionString = value ?? string.Empty; }
        }
        #endregion

        #region Internal methods
        /// <summary>Passes a report window's tool action to the handlers.</summary>
        internal void OnActionPerformed(ToolButtonEventArgs e)
        {
            if (onActionPerfomed != null) onActionPerfomed(e);
        }
        #endregion
    }

    /// <summary>The database connection of a report session.</summary>
    public class SessionDatabase
    {
        /// <summary>The connection of the session.</summary>
        public SqlConnection m_objConnection;

        internal SessionDatabase(string connectionString)
        {
            m_objConnection = new SqlConnection(connectionString);
        }

        /// <summary>Points the session (and the sessions created after it) at a database and opens the connection.</summary>
        public void OpenConnection(string connectionString)
        {
            if (m_objConnection != null) m_objConnection.Dispose();
            m_objConnection = new SqlConnection(connectionString);
            m_objConnection.Open();
            Session.LastConnectionString = connectionString;
        }
    }

    /// <summary>The commands of a report session.</summary>
    public class SessionCommand
    {
        private readonly Session _session;

        internal SessionCommand(Session session)
        {
            _session = session;
        }

        /// <summary>True once PrepareCommands found the session's database reachable.</summary>
        public bool Prepared { get; private set; }

        /// <summary>Checks that the session's connection is open, opening it when it is not.</summary>
        public void PrepareCommands()
        {
            SqlConnection l_Cn = _session.Database.m_objConnection;
            if (l_Cn.State != System.Data.ConnectionState.Open) l_Cn.Open();
            Prepared = true;
        }
    }

    /// <summary>
    /// The custom reports of a session (the templates of the report folder's "Custom" subfolder
    /// are listed by the custom reports dialog itself).
    /// </summary>
    public class CustomReports
    {
        /// <summary>Creates the custom reports of a session.</summary>
        public CustomReports(Session session)
        {
            Session = session;
        }

        /// <summary>The session.</summary>
        public Session Session { get; private set; }
    }
}
