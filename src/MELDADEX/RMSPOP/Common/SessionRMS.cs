using System;
using System.Collections.Generic;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// The session on the store database: the connection settings and string, the store and its
    /// configuration (loaded by DataAccess.InitSession), the texts and the form translator.
    /// </summary>
    public class SessionRMS
    {
        #region Variables
        private readonly DbConnectionParam _param;
        private rrStore _store = new rrStore();
        private readonly rrText _text = new rrText();
        private readonly rrTranslate _translate;
        private readonly Dictionary<string, int> _maxRecords = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "Item", 1000 },
            { "InventoryOffline", 1000 }
        };
        #endregion

        #region Constructor
        /// <summary>A session on the database the settings name.</summary>
        public SessionRMS(DbConnectionParam param)
        {
            if (param == null)
                throw new ArgumentNullException("param");
            _param = param;
            _translate = new rrTranslate(_text);
        }
        #endregion

        #region Property
        /// <summary>The connection settings of the session.</summary>
        public DbConnectionParam ConnectionParam
        {
            get { return _param; }
        }

        /// <summary>The SqlClient connection string of the store database.</summary>
        public string ConnectionString
        {
            get { return _param.ConnectionString; }
        }

        /// <summary>The store and its configuration.</summary>
        public rrStore Store
        {
            get { return _store; }
            set { _store = value ?? new rrStore(); }
        }

        /// <summary>The texts of the data layer (option lists, messages), by key.</summary>
        public rrText TextRms
        {
            get { return _text; }
        }

        /// <summary>Translates the captions of forms and controls.</summary>
        public rrTranslate Translate
        {
            get { return _translate; }
        }

        /// <summary>The ID of the cashier signed on (0 before the logon, or for a utility run).</summary>
        public int UserID { get; set; }

        /// <summary>Whether the database can show the stock GM % and GM $ (GMROI).</summary>
        public bool GMROIViewable { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// How many rows a list of the table shows at most; 0 means no limit.
        /// </summary>
        public int TableMaxRecords(string table)
        {
            int l_Max;
            if (table != null && _maxRecords.TryGetValue(table, out l_Max))
                return l_Max;
            return 0;
        }

        /// <summary>Sets how many rows a list of the table shows at most (0: no limit).</summary>
        public void SetTableMaxRecords(string table, int max)
        {
            _maxRecords[table] = Math.Max(0, max);
        }
        #endregion
    }
}
