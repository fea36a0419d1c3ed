using System;
using System.Collections.Generic;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Definition of a list table: its name, the table its rows come from, its key column, and
    /// the columns a user can filter and sort on.
    /// </summary>
    public class rrTable
    {
        #region Variables
        private readonly List<rrTableColumn> _columns = new List<rrTableColumn>();
        private readonly Dictionary<string, rrTableColumn> _byName = new Dictionary<string, rrTableColumn>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region Constructor
        /// <summary>A table definition with its name, source table and key column.</summary>
        public rrTable(string name, string source, string key)
        {
            Name = name ?? string.Empty;
            Source = source ?? string.Empty;
            Key = key ?? string.Empty;
            Caption = Name;
        }
        #endregion

        #region Property
        /// <summary>Name of the definition (the TableSchema key).</summary>
        public string Name { get; private set; }

        /// <summary>The database table the rows come from.</summary>
        public string Source { get; set; }

        /// <summary>The key column of a row.</summary>
        public string Key { get; set; }

        /// <summary>Caption of the list.</summary>
        public string Caption { get; set; }

        /// <summary>The columns in the order they were added.</summary>
        public IList<rrTableColumn> Columns
        {
            get { return _columns.AsReadOnly(); }
        }

        /// <summary>The column of the name (case ignored); null when there is none.</summary>
        public rrTableColumn this[string name]
        {
            get
            {
                rrTableColumn l_Col;
                if (name != null && _byName.TryGetValue(name, out l_Col))
                    return l_Col;
                return null;
            }
        }
        #endregion

        #region Methods
        /// <summary>Adds a column; a column of the same name is replaced.</summary>
        public void AddColumn(rrTableColumn column)
        {
            if (column == null)
                throw new ArgumentNullException("column");
            rrTableColumn l_Old;
            if (_byName.TryGetValue(column.Name, out l_Old))
                _columns[_columns.IndexOf(l_Old)] = column;
            else
                _columns.Add(column);
            _byName[column.Name] = column;
        }

        /// <summary>Adds a column of the main table (alias A) and gives it back.</summary>
        public rrTableColumn AddColumn(string name, string caption, rrTableColumnType type)
        {
            rrTableColumn l_Col = new rrTableColumn(name, caption, type);
            AddColumn(l_Col);
            return l_Col;
        }

        /// <summary>True when the table has the column.</summary>
        public bool Contains(string name)
        {
            return name != null && _byName.ContainsKey(name);
        }

        /// <summary>A copy of the definition with copies of its columns.</summary>
        public rrTable Clone()
        {
            rrTable l_Copy = new rrTable(Name, Source, Key);
            l_Copy.Caption = Caption;
            foreach (rrTableColumn c in _columns)
                l_Copy.AddColumn(c.Clone());
            return l_Copy;
        }

        /// <summary>The name of the definition.</summary>
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
