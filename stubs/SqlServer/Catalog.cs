// Stand-in for the store's SQL Server, written for this program: one SQLite file per database, created from
// store.sql, and SQL Server's catalog views (sys.objects, sysobjects, INFORMATION_SCHEMA ...) over SQLite's.
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    internal sealed class Catalog
    {
        private static readonly object CreateLock = new object();
        private readonly SqliteConnection _conn;
        private readonly Dictionary<string, Dictionary<string, string>> _columns = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public Catalog(SqliteConnection conn)
        {
            _conn = conn;
        }

        public static string DataFolder;

        public static string FileOf(string database)
        {
            var safe = new string(database.Select(c => char.IsLetterOrDigit(c) || c == '_' || c == '-' ? char.ToLowerInvariant(c) : '_').ToArray());
            return Path.Combine(DataFolder, safe + ".db");
        }

        public static IEnumerable<string> Databases()
        {
            var names = new List<string> { "master", "tempdb", "model", "msdb" };
            foreach (var f in Directory.GetFiles(DataFolder, "*.db"))
            {
                var n = Path.GetFileNameWithoutExtension(f);
                if (!names.Contains(n, StringComparer.OrdinalIgnoreCase)) names.Add(n);
            }
            return names;
        }

        /// <summary>Opens a database's file; a new database gets the store's tables from store.sql.</summary>
        public static SqliteConnection Open(string database, Session session, out bool created)
        {
            created = false;
            string file = FileOf(database);
            lock (CreateLock)
            {
                created = !File.Exists(file);
                var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 30 }.ToString());
                c.Open();
                Functions.Register(c, session);
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=30000; PRAGMA case_sensitive_like=0; CREATE TABLE IF NOT EXISTS __proc (name TEXT PRIMARY KEY COLLATE TSQL, body TEXT); CREATE TABLE IF NOT EXISTS __view (name TEXT PRIMARY KEY COLLATE TSQL, body TEXT);";
                    cmd.ExecuteNonQuery();
                }
                CreateViews(c);
                return c;
            }
        }

        private static void CreateViews(SqliteConnection c)
        {
            const string objects = "SELECT name, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'TR' END AS type, CASE type WHEN 'table' THEN 'USER_TABLE' WHEN 'view' THEN 'VIEW' ELSE 'SQL_TRIGGER' END AS type_desc FROM main.sqlite_master WHERE type IN ('table','view','trigger') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' UNION ALL SELECT name, 'P', 'SQL_STORED_PROCEDURE' FROM main.__proc";
            // Unlike the SQL Server catalog views, these give the current time for create_date and
            // modify_date, 0 for system_type_id, max_length and is_identity in sys.columns, and
            // index_id 2 with is_unique and is_primary_key always 0 in sys.indexes.
            var views = new Dictionary<string, string>
            {
                ["sys.objects"] = "SELECT objid(name) AS object_id, name, type, type_desc, 1 AS schema_id, 0 AS parent_object_id, 0 AS is_ms_shipped, getdate() AS create_date, getdate() AS modify_date FROM (" + objects + ")",
                ["sys.all_objects"] = "SELECT * FROM [sys.objects]",
                ["sysobjects"] = "SELECT objid(name) AS id, name, type AS xtype, type, 1 AS uid, 0 AS parent_obj, getdate() AS crdate FROM (" + objects + ")",
                ["sys.tables"] = "SELECT objid(name) AS object_id, name, 1 AS schema_id, 'U' AS type, getdate() AS create_date FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\'",
                ["sys.views"] = "SELECT objid(name) AS object_id, name, 1 AS schema_id, 'V' AS type FROM main.sqlite_master WHERE type = 'view'",
                ["sys.procedures"] = "SELECT objid(name) AS object_id, name, 1 AS schema_id, 'P' AS type FROM main.__proc",
                ["sys.schemas"] = "SELECT 1 AS schema_id, 'dbo' AS name",
                ["sys.columns"] = "SELECT objid(m.name) AS object_id, p.name AS name, p.cid + 1 AS column_id, 0 AS system_type_id, 0 AS max_length, 1 - p.[notnull] AS is_nullable, 0 AS is_identity FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view')",
                ["syscolumns"] = "SELECT object_id AS id, name, column_id AS colid FROM [sys.columns]",
                ["sys.indexes"] = "SELECT objid(tbl_name) AS object_id, name, 2 AS index_id, 2 AS type, 0 AS is_unique, 0 AS is_primary_key FROM main.sqlite_master WHERE type = 'index'",
                ["sysindexes"] = "SELECT objid(tbl_name) AS id, name, 2 AS indid FROM main.sqlite_master WHERE type = 'index'",
                ["INFORMATION_SCHEMA.TABLES"] = "SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\'",
                ["INFORMATION_SCHEMA.COLUMNS"] = "SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, CASE p.[notnull] WHEN 1 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, lower(CASE WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE p.type END) AS DATA_TYPE, CASE WHEN instr(p.type, 'char') > 0 AND instr(p.type, '(') > 0 THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%'",
                ["INFORMATION_SCHEMA.ROUTINES"] = "SELECT db_name() AS ROUTINE_CATALOG, 'dbo' AS ROUTINE_SCHEMA, name AS ROUTINE_NAME, 'PROCEDURE' AS ROUTINE_TYPE FROM main.__proc",
            };
            using var cmd = c.CreateCommand();
            foreach (var v in views)
            {
                cmd.CommandText = "CREATE TEMP VIEW IF NOT EXISTS [" + v.Key + "] AS " + v.Value;
                cmd.ExecuteNonQuery();
            }
            cmd.CommandText = "CREATE TEMP TABLE IF NOT EXISTS [sys.databases] (name nvarchar(128) COLLATE TSQL, database_id int, compatibility_level tinyint, state int, collation_name nvarchar(128))";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "DELETE FROM [sys.databases]";
            cmd.ExecuteNonQuery();
            int id = 1;
            foreach (var d in Databases())
            {
                // Every database gets compatibility level 150 and the same collation. database_id
                // follows the listing order: master, tempdb, model and msdb take 1 to 4 as on SQL
                // Server, but the others are numbered in file order, so an id can shift when a
                // database file is added or removed.
                cmd.CommandText = "INSERT INTO [sys.databases] VALUES ($n, $i, 150, 0, 'SQL_Latin1_General_CP1_CI_AS')";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("$n", d);
                cmd.Parameters.AddWithValue("$i", id++);
                cmd.ExecuteNonQuery();
            }
            cmd.Parameters.Clear();
            cmd.CommandText = "CREATE TEMP VIEW IF NOT EXISTS [sys.sysdatabases] AS SELECT name, database_id AS dbid, compatibility_level AS cmptlevel FROM [sys.databases]";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "CREATE TEMP VIEW IF NOT EXISTS [sysdatabases] AS SELECT * FROM [sys.sysdatabases]";
            cmd.ExecuteNonQuery();
        }

        /// <summary>A stable object id for a name.</summary>
        public static long Hash(string name)
        {
            // SQL Server allots object ids, but here the id is a hash of the lower-cased name. So
            // the same name always gives the same id, even across databases and after a drop and
            // re-create, a rename gives a new id, and two names can share one id.
            uint h = 2166136261;
            foreach (char ch in (name ?? "").ToLowerInvariant())
            {
                h ^= ch;
                h *= 16777619;
            }
            return (long)(h & 0x3FFFFFFF) + 1000;
        }

        /// <summary>The bare object name of a possibly qualified, bracketed name.</summary>
        public static string Bare(string name)
        {
            if (name == null) return null;
            var parts = Lexer.Lex(name).Where(t => t.IsName).Select(t => t.Text).ToList();
            return parts.Count == 0 ? name.Trim() : parts[^1];
        }

        private string Kind(string name)
        {
            using var cmd = _conn.CreateCommand();
            bool temp = name.StartsWith("#");
            cmd.CommandText = temp
                ? "SELECT type FROM temp.sqlite_master WHERE name = $n COLLATE NOCASE"
                : "SELECT type FROM main.sqlite_master WHERE name = $n COLLATE NOCASE UNION ALL SELECT 'procedure' FROM main.__proc WHERE name = $n";
            cmd.Parameters.AddWithValue("$n", name);
            return cmd.ExecuteScalar() as string;
        }

        public long? ObjectId(string name, string type)
        {
            string bare = Bare(name);
            if (bare == null) return null;
            string kind = Kind(bare);
            if (kind == null) return null;
            if (type != null)
            {
                string t = type.Trim().ToUpperInvariant();
                if (t == "U" && kind != "table" || t == "V" && kind != "view" || t == "P" && kind != "procedure") return null;
            }
            return Hash(bare);
        }

        public string ObjectName(long id)
        {
            using var cmd = _conn.CreateCommand();
            cmd.CommandText = "SELECT name FROM [sys.objects] WHERE object_id = $i";
            cmd.Parameters.AddWithValue("$i", id);
            return cmd.ExecuteScalar() as string;
        }

        public long? ObjectProperty(long? id, string prop)
        {
            if (id == null || prop == null) return null;
            using var cmd = _conn.CreateCommand();
            cmd.CommandText = "SELECT type FROM [sys.objects] WHERE object_id = $i";
            cmd.Parameters.AddWithValue("$i", id.Value);
            var type = cmd.ExecuteScalar() as string;
            if (type == null) return null;
            switch (prop.ToLowerInvariant())
            {
                case "isusertable": case "istable": return type == "U" ? 1 : 0;
                case "isview": return type == "V" ? 1 : 0;
                case "isprocedure": return type == "P" ? 1 : 0;
                case "istrigger": return type == "TR" ? 1 : 0;
                // Any property not listed gives 0, where SQL Server gives NULL for a property name
                // it does not know.
                default: return 0;
            }
        }

        public long? ColLength(string table, string column)
        {
            var decl = Columns(Bare(table));
            if (decl == null || !decl.TryGetValue(column, out var d)) return null;
            var t = SqlType.Parse(d);
            int p = d.IndexOf('(');
            if (t.Kind == SqlKind.NVarChar && p > 0 && int.TryParse(d.Substring(p + 1).TrimEnd(')', ' '), out int n)) return d.StartsWith("n", StringComparison.OrdinalIgnoreCase) ? n * 2 : n;
            switch (t.Kind)
            {
                case SqlKind.Int: return 4;
                case SqlKind.BigInt: case SqlKind.Float: case SqlKind.Money: case SqlKind.DateTime: return 8;
                case SqlKind.SmallInt: return 2;
                case SqlKind.Bit: case SqlKind.TinyInt: return 1;
                case SqlKind.Guid: return 16;
                // A character column with no length in its declared type, such as nvarchar(max),
                // which CREATE TABLE stores as nvarchar, falls through to 16 here, where SQL
                // Server's COL_LENGTH gives -1 for max types.
                default: return 16;
            }
        }

        public object IdentCurrent(string table)
        {
            using var cmd = _conn.CreateCommand();
            cmd.CommandText = "SELECT seq FROM sqlite_sequence WHERE name = $n COLLATE NOCASE";
            cmd.Parameters.AddWithValue("$n", Bare(table));
            try
            {
                return cmd.ExecuteScalar();
            }
            catch (SqliteException)
            {
                // sqlite_sequence has a row only after a first insert, so a table that never had a
                // row gives null here, where SQL Server's IDENT_CURRENT gives the identity seed.
                return null;
            }
        }

        public void Invalidate()
        {
            _columns.Clear();
            _views.Clear();
        }

        private readonly Dictionary<string, List<Tok>> _views = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The T-SQL SELECT of a view (its column types come from it), or null.</summary>
        public List<Tok> ViewSelect(string name)
        {
            if (_views.TryGetValue(name, out var v)) return v;
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "SELECT body FROM main.__view WHERE name = $n";
                cmd.Parameters.AddWithValue("$n", name);
                var body = cmd.ExecuteScalar() as string;
                v = body == null ? null : Lexer.Lex(body);
            }
            _views[name] = v;
            return v;
        }

        /// <summary>Declared column types of a table or view (null when there is none).</summary>
        public Dictionary<string, string> Columns(string table)
        {
            if (table == null) return null;
            if (_columns.TryGetValue(table, out var cols)) return cols;
            cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM pragma_table_info($t)";
                cmd.Parameters.AddWithValue("$t", table);
                using var r = cmd.ExecuteReader();
                while (r.Read()) cols[r.GetString(0)] = r.IsDBNull(1) ? "" : r.GetString(1);
            }
            if (cols.Count == 0) cols = null;
            _columns[table] = cols;
            return cols;
        }

        public SqlType ColumnType(string table, string column)
        {
            var cols = Columns(table);
            if (cols != null && cols.TryGetValue(column, out var d)) return SqlType.Parse(d);
            return SqlType.Unknown;
        }
    }
}
