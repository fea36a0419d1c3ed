using System;
using System.Collections.Generic;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// The table definitions the list forms open, by name (case ignored): each with its source
    /// table, its key and the columns a user can filter and sort on.
    /// </summary>
    public partial class TableSchema
    {
        #region Variables
        private readonly Dictionary<string, rrTable> _tables = new Dictionary<string, rrTable>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region Constructor
        /// <summary>The program's table definitions.</summary>
        public TableSchema()
        {
            Define();
        }
        #endregion

        #region Property
        /// <summary>The definition of the name; a new definition over the table of that name when there is none.</summary>
        public rrTable this[string name]
        {
            get
            {
                rrTable l_Table;
                if (!_tables.TryGetValue(name, out l_Table))
                {
                    l_Table = new rrTable(name, name, "ID");
                    l_Table.AddColumn("ID", "ID", rrTableColumnType.Integer);
                    _tables[name] = l_Table;
                }
                return l_Table;
            }
        }

        /// <summary>The names of the definitions.</summary>
        public ICollection<string> Names
        {
            get { return _tables.Keys; }
        }
        #endregion

        #region Methods
        /// <summary>True when there is a definition of the name.</summary>
        public bool Contains(string name)
        {
            return name != null && _tables.ContainsKey(name);
        }

        /// <summary>Adds (or replaces) a definition.</summary>
        public void Add(rrTable table)
        {
            _tables[table.Name] = table;
        }

        /// <summary>Adds copies of the columns of the named definition to the table.</summary>
        public void AddColumns(rrTable table, string name)
        {
            if (table == null)
                throw new ArgumentNullException("table");
            foreach (rrTableColumn l_Col in this[name].Columns)
                table.AddColumn(l_Col.Clone());
        }

        /// <summary>
        /// A definition over the table with its caption and key and no column list, so that a list
        /// shows every column of the table. It is not kept among the definitions.
        /// </summary>
        public rrTable Blank(string name, string caption, string key)
        {
            rrTable l_Table = new rrTable(name, name, key);
            l_Table.Caption = caption;
            return l_Table;
        }

        private rrTable Table(string name, string source, string key)
        {
            rrTable l_Table = new rrTable(name, source, key);
            _tables[name] = l_Table;
            return l_Table;
        }
        #endregion
    }
}
