// Stand-in for the store's SQL Server, written for this program: T-SQL data changes (INSERT/UPDATE/DELETE with
// FROM and OUTPUT), definitions (CREATE/ALTER/DROP of tables, views, indexes, procedures) and EXEC on SQLite.
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    internal sealed partial class Session
    {
        #region Data changes

        private static int TopLevel(List<Tok> t, string word, int from = 0)
        {
            int depth = 0;
            for (int i = from; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) depth--;
                else if (depth == 0 && t[i].Is(word)) return i;
            }
            return -1;
        }

        private void Dml(List<Tok> t)
        {
            var k = t[0];
            if (FmtOnly)
            {
                Done(0, 0, false);
                return;
            }
            ushort cmd = k.Is("INSERT") ? TdsWriter.CmdInsert : k.Is("UPDATE") ? TdsWriter.CmdUpdate : k.Is("DELETE") ? TdsWriter.CmdDelete : (ushort)0;
            List<Tok> x = t;
            List<Tok> output = null;
            if (k.Is("INSERT"))
            {
                x = new List<Tok>(t);
                int j = 1;
                if (x.Count > 1 && x[1].Is("TOP"))
                {
                    int c = x[2].IsOp("(") ? Lexer.Close(x, 2) : 2;
                    // The TOP clause is dropped, so INSERT TOP (n) inserts every row of its
                    // source, not n rows as SQL Server does.
                    x.RemoveRange(1, c);
                }
                if (!x[1].Is("INTO")) x.Insert(1, Tok.Word("INTO"));
                j = 2;
                int outAt = TopLevel(x, "OUTPUT");
                if (outAt > 0)
                {
                    int end = outAt + 1;
                    while (end < x.Count && !x[end].Is("VALUES") && !x[end].Is("SELECT") && !x[end].Is("DEFAULT") && !x[end].Is("EXEC") && !x[end].Is("EXECUTE")) end++;
                    output = x.GetRange(outAt + 1, end - outAt - 1);
                    x.RemoveRange(outAt, end - outAt);
                }
                NormalizeInsertDates(x);
                int execAt = TopLevel(x, "EXEC");
                if (execAt < 0) execAt = TopLevel(x, "EXECUTE");
                if (execAt > 0)
                {
                    InsertExec(x, execAt);
                    return;
                }
                _ = j;
            }
            else if (k.Is("UPDATE"))
            {
                x = UpdateFrom(t);
            }
            else if (k.Is("DELETE"))
            {
                x = DeleteFrom(t);
            }
            if (output != null)
            {
                var ret = new List<Tok>();
                foreach (var o in output)
                {
                    if (o.Is("INSERTED") || o.Is("DELETED")) continue;
                    if (o.IsOp(".") && (ret.Count == 0 || ret[^1].IsOp(","))) continue;
                    ret.Add(o);
                }
                // Drop the "INSERTED." prefixes left behind.
                var clean = new List<Tok>();
                for (int i = 0; i < ret.Count; i++)
                {
                    if (ret[i].IsOp(".") && (i == 0 || ret[i - 1].IsOp(","))) continue;
                    clean.Add(ret[i]);
                }
                var y = new List<Tok>(x) { Tok.Word("RETURNING") };
                y.AddRange(clean);
                string table = x[2].Text;
                var rs = Query(ToSqlite(y), y, null);
                foreach (var c in rs.Columns)
                {
                    var ct = Catalog.ColumnType(table, c.Name);
                    if (ct.Kind != SqlKind.Unknown) c.Type = ct;
                }
                Send(rs);
                Done(cmd, rs.Rows.Count, true);
                return;
            }
            int n = NonQuery(ToSqlite(x), x);
            Done(cmd, n, true);
        }

        /// <summary>INSERT ... (cols) VALUES ('2024-01-01', ...): dates stored as SQL Server compares them.</summary>
        private void NormalizeInsertDates(List<Tok> x)
        {
            if (x.Count < 4 || !x[3].IsOp("(")) return;
            int close = Lexer.Close(x, 3);
            int values = close + 1;
            if (values >= x.Count || !x[values].Is("VALUES")) return;
            var cols = Lexer.SplitCommas(x, 4, close).Select(c => c.Count > 0 ? c[^1].Text : "").ToList();
            string table = x[2].Text;
            var dates = cols.Select(c => Catalog.ColumnType(table, c).Kind == SqlKind.DateTime).ToList();
            if (!dates.Contains(true)) return;
            int i = values + 1;
            while (i < x.Count && x[i].IsOp("("))
            {
                int end = Lexer.Close(x, i);
                int k = 0, depth = 0;
                for (int j = i + 1; j < end; j++)
                {
                    if (x[j].IsOp("(")) depth++;
                    else if (x[j].IsOp(")")) depth--;
                    else if (depth == 0 && x[j].IsOp(",")) k++;
                    else if (depth == 0 && k < dates.Count && dates[k] && x[j].Kind == TokKind.String && (x[j - 1].IsOp(",") || x[j - 1].IsOp("(")) && (x[j + 1].IsOp(",") || x[j + 1].IsOp(")")) && Conv.TryDate(x[j].Text, out var d))
                    {
                        x[j] = Tok.Str(Conv.Date(d));
                    }
                }
                i = end + 1;
                if (i < x.Count && x[i].IsOp(",")) i++;
            }
        }

        private void InsertExec(List<Tok> x, int execAt)
        {
            var saved = _w.Buffer;
            var savedPending = _pending;
            _w.Buffer = new MemoryStream();
            _pending = null;
            _capture = new List<ResultSet>();
            try
            {
                ExecProc(x.Skip(execAt).ToList());
            }
            finally
            {
                _w.Buffer = saved;
                _pending = savedPending;
            }
            var sets = _capture;
            _capture = null;
            string table = Lexer.Write(x.GetRange(2, 1));
            var cols = "";
            if (x[3].IsOp("(")) cols = Lexer.Write(x.GetRange(3, Lexer.Close(x, 3) - 2));
            int n = 0;
            foreach (var rs in sets)
            {
                using var cmd = Conn.CreateCommand();
                cmd.CommandText = "INSERT INTO " + table + " " + cols + " VALUES (" + string.Join(", ", rs.Columns.Select((c, i) => "$p" + i)) + ")";
                for (int i = 0; i < rs.Columns.Count; i++) cmd.Parameters.Add(new SqliteParameter("$p" + i, null));
                foreach (var row in rs.Rows)
                {
                    for (int i = 0; i < row.Length; i++) cmd.Parameters[i].Value = row[i] ?? DBNull.Value;
                    n += cmd.ExecuteNonQuery();
                }
            }
            Done(TdsWriter.CmdInsert, n, true);
        }

        private List<ResultSet> _capture;

        /// <summary>UPDATE x SET ... FROM ... WHERE ... in SQLite's terms.</summary>
        private List<Tok> UpdateFrom(List<Tok> t)
        {
            var x = new List<Tok>(t);
            if (x.Count > 1 && x[1].Is("TOP"))
            {
                int c = x[2].IsOp("(") ? Lexer.Close(x, 2) : 2;
                // UPDATE TOP (n) loses its TOP here and updates every matching row, where SQL
                // Server updates at most n.
                x.RemoveRange(1, c);
            }
            int set = TopLevel(x, "SET");
            if (set < 0) throw new SqlError(102, "Incorrect syntax near 'UPDATE'.");
            int from = TopLevel(x, "FROM", set);
            int where = TopLevel(x, "WHERE", set);
            string target = x[1].Text;
            // SET a.col = → SET col =
            var sets = Lexer.SplitCommas(x, set + 1, from > 0 ? from : where > 0 ? where : x.Count);
            foreach (var s in sets)
            {
                if (s.Count > 3 && s[0].IsName && s[1].IsOp(".") && s[2].IsName) s.RemoveRange(0, 2);
            }
            if (from < 0)
            {
                var r = new List<Tok>(x.GetRange(0, set + 1));
                for (int i = 0; i < sets.Count; i++)
                {
                    if (i > 0) r.Add(Tok.Op(","));
                    r.AddRange(sets[i]);
                }
                if (where > 0) r.AddRange(x.Skip(where));
                return r;
            }
            var fromToks = x.GetRange(from, (where > 0 ? where : x.Count) - from);
            var cond = where > 0 ? x.Skip(where + 1).ToList() : null;
            var sources = Typer.Sources(fromToks);
            if (!sources.TryGetValue(target, out var real) || real is not string realTable)
            {
                // The target is not in FROM: SQLite's UPDATE ... FROM means the same.
                var r = new List<Tok>(x.GetRange(0, set + 1));
                for (int i = 0; i < sets.Count; i++)
                {
                    if (i > 0) r.Add(Tok.Op(","));
                    r.AddRange(sets[i]);
                }
                r.AddRange(x.Skip(from));
                return r;
            }
            var res = new List<Tok> { Tok.Word("UPDATE"), Tok.Name(realTable), Tok.Word("AS"), Tok.Name("__u"), Tok.Word("SET") };
            for (int i = 0; i < sets.Count; i++)
            {
                var s = sets[i];
                int eq = s.FindIndex(q => q.IsOp("="));
                if (i > 0) res.Add(Tok.Op(","));
                res.AddRange(s.Take(eq + 1));
                res.Add(Tok.Op("("));
                res.Add(Tok.Word("SELECT"));
                res.AddRange(s.Skip(eq + 1));
                res.AddRange(fromToks);
                res.Add(Tok.Word("WHERE"));
                res.AddRange(RowidMatch(target));
                if (cond != null)
                {
                    res.Add(Tok.Word("AND"));
                    res.Add(Tok.Op("("));
                    res.AddRange(cond);
                    res.Add(Tok.Op(")"));
                }
                res.Add(Tok.Word("LIMIT"));
                res.Add(Tok.Num("1"));
                res.Add(Tok.Op(")"));
            }
            res.Add(Tok.Word("WHERE"));
            res.AddRange(RowidIn(target, fromToks, cond));
            return res;
        }

        private static List<Tok> RowidMatch(string alias) => new List<Tok> { Tok.Name(alias), Tok.Op("."), Tok.Word("rowid"), Tok.Op("="), Tok.Name("__u"), Tok.Op("."), Tok.Word("rowid") };

        private static List<Tok> RowidIn(string alias, List<Tok> fromToks, List<Tok> cond)
        {
            var r = new List<Tok> { Tok.Name("__u"), Tok.Op("."), Tok.Word("rowid"), Tok.Word("IN"), Tok.Op("("), Tok.Word("SELECT"), Tok.Name(alias), Tok.Op("."), Tok.Word("rowid") };
            r.AddRange(fromToks);
            if (cond != null)
            {
                r.Add(Tok.Word("WHERE"));
                r.AddRange(cond);
            }
            r.Add(Tok.Op(")"));
            return r;
        }

        /// <summary>DELETE [FROM] x [FROM ...] WHERE ... in SQLite's terms.</summary>
        private List<Tok> DeleteFrom(List<Tok> t)
        {
            var x = new List<Tok>(t);
            if (x.Count > 1 && x[1].Is("TOP"))
            {
                int c = x[2].IsOp("(") ? Lexer.Close(x, 2) : 2;
                // DELETE TOP (n) loses its TOP here and deletes every matching row, where SQL
                // Server deletes at most n.
                x.RemoveRange(1, c);
            }
            int i = 1;
            if (x[i].Is("FROM")) i++;
            string target = x[i].Text;
            int from = TopLevel(x, "FROM", i + 1);
            int where = TopLevel(x, "WHERE", i + 1);
            if (from < 0)
            {
                var r = new List<Tok> { Tok.Word("DELETE"), Tok.Word("FROM"), x[i] };
                int rest = i + 1;
                if (rest < x.Count && !x[rest].Is("WHERE") && x[rest].IsName) rest++;
                r.AddRange(x.Skip(rest));
                return r;
            }
            var fromToks = x.GetRange(from, (where > 0 ? where : x.Count) - from);
            var cond = where > 0 ? x.Skip(where + 1).ToList() : null;
            var sources = Typer.Sources(fromToks);
            string realTable = sources.TryGetValue(target, out var real) && real is string s ? s : target;
            var res = new List<Tok> { Tok.Word("DELETE"), Tok.Word("FROM"), Tok.Name(realTable), Tok.Word("AS"), Tok.Name("__u"), Tok.Word("WHERE") };
            if (!sources.ContainsKey(target))
            {
                fromToks = new List<Tok>(fromToks);
                fromToks.Insert(1, Tok.Name(realTable));
                fromToks.Insert(2, Tok.Op(","));
            }
            res.AddRange(RowidIn(target, fromToks, cond));
            return res;
        }

        #endregion

        #region Definitions

        private void Create(List<Tok> t)
        {
            int i = 1;
            if (t[i].Is("OR") && t.Count > 3 && t[i + 1].Is("ALTER")) i += 2;
            bool unique = false;
            while (i < t.Count && (t[i].Is("UNIQUE") || t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED")))
            {
                if (t[i].Is("UNIQUE")) unique = true;
                i++;
            }
            switch (t[i].Upper)
            {
                case "TABLE":
                    CreateTable(t, false);
                    break;
                case "INDEX":
                    {
                        string name = t[i + 1].Text;
                        int on = TopLevel(t, "ON");
                        var table = t[on + 1];
                        int open = on + 2;
                        int close = Lexer.Close(t, open);
                        // Only the first token of each key column and an optional DESC are kept,
                        // and anything after the column list, such as INCLUDE, a WHERE filter or
                        // WITH options, is ignored. A filtered index therefore covers every row
                        // here, unlike on SQL Server.
                        var cols = Lexer.SplitCommas(t, open + 1, close).Select(c => Lexer.Write(c.Take(1)) + (c.Count > 1 && c[1].Is("DESC") ? " DESC" : "")).ToList();
                        string sql = "CREATE " + (unique ? "UNIQUE " : "") + "INDEX [" + name + "] ON " + Lexer.Write(new[] { table }) + " (" + string.Join(", ", cols) + ")";
                        try
                        {
                            NonQuery(sql, new List<Tok>());
                        }
                        catch (SqliteException e) when (e.Message.Contains("already exists"))
                        {
                            throw new SqlError(1913, "The operation failed because an index or statistics with name '" + name + "' already exists on table '" + table.Text + "'.", false);
                        }
                        break;
                    }
                case "VIEW":
                    {
                        string name = t[i + 1].Text;
                        int asAt = TopLevel(t, "AS", i + 2);
                        var body = t.Skip(asAt + 1).ToList();
                        string cols = t[i + 2].IsOp("(") ? Lexer.Write(t.GetRange(i + 2, Lexer.Close(t, i + 2) - i - 1)) : "";
                        if (t[1].Is("OR")) NonQuery("DROP VIEW IF EXISTS [" + name + "]", new List<Tok>());
                        NonQuery("CREATE VIEW [" + name + "]" + cols + " AS " + ToSqlite(body), new List<Tok>());
                        using (var cmd = Conn.CreateCommand())
                        {
                            cmd.CommandText = "INSERT OR REPLACE INTO __view (name, body) VALUES ($n, $b)";
                            cmd.Parameters.AddWithValue("$n", name);
                            cmd.Parameters.AddWithValue("$b", Lexer.Write(body));
                            cmd.ExecuteNonQuery();
                        }
                        break;
                    }
                case "PROCEDURE":
                case "PROC":
                    {
                        string name = t[i + 1].Text;
                        using var cmd = Conn.CreateCommand();
                        cmd.CommandText = (t[1].Is("OR") ? "INSERT OR REPLACE" : "INSERT") + " INTO __proc (name, body) VALUES ($n, $b)";
                        cmd.Parameters.AddWithValue("$n", name);
                        cmd.Parameters.AddWithValue("$b", Lexer.Write(t.Skip(i + 2)));
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqliteException)
                        {
                            throw new SqlError(2714, "There is already an object named '" + name + "' in the database.", false);
                        }
                        break;
                    }
                case "DATABASE":
                    {
                        string file = Catalog.FileOf(t[i + 1].Text);
                        if (File.Exists(file)) throw new SqlError(1801, "Database '" + t[i + 1].Text + "' already exists. Choose a different database name.", false);
                        new SqliteConnection("Data Source=" + file + ";Pooling=False").Open();
                        break;
                    }
                default:
                    // Functions, triggers, schemas, users, logins, statistics: accepted, no effect here.
                    break;
            }
            Catalog.Invalidate();
            Done(0, 0, false);
        }

        private static readonly HashSet<string> ColumnEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "IDENTITY", "NOT", "NULL", "DEFAULT", "CONSTRAINT", "PRIMARY", "UNIQUE", "REFERENCES", "CHECK", "COLLATE", "ROWGUIDCOL", "FOREIGN", "SPARSE", "FILESTREAM", "CLUSTERED", "NONCLUSTERED"
        };

        /// <summary>CREATE TABLE in SQLite's terms: SQL Server type names kept, IDENTITY as AUTOINCREMENT, text without case.</summary>
        private void CreateTable(List<Tok> t, bool temp)
        {
            int nameAt = TopLevel(t, "TABLE") + 1;
            var name = t[nameAt];
            temp |= name.Text.StartsWith("#");
            int open = nameAt + 1;
            if (!t[open].IsOp("(")) throw new SqlError(102, "Incorrect syntax near '" + name.Text + "'.");
            int close = Lexer.Close(t, open);
            var parts = Lexer.SplitCommas(t, open + 1, close);
            var defs = new List<string>();
            var keys = new List<string>();
            string identity = null;
            foreach (var p in parts)
            {
                if (p.Count == 0) continue;
                int j = 0;
                if (p[0].Is("CONSTRAINT")) j = 2;
                if (p[j].Is("PRIMARY") || p[j].Is("UNIQUE"))
                {
                    int o = p.FindIndex(j, q => q.IsOp("("));
                    if (o < 0) continue;
                    var cols = Lexer.SplitCommas(p, o + 1, Lexer.Close(p, o)).Select(c => c[0].Text).ToList();
                    keys.Add((p[j].Is("PRIMARY") ? "P" : "U") + string.Join("\u0001", cols));
                    continue;
                }
                // Table-level FOREIGN KEY and CHECK constraints are skipped, and so are
                // column-level REFERENCES and CHECK below. The stub never enforces them, where SQL
                // Server rejects rows that break them.
                if (p[j].Is("FOREIGN") || p[j].Is("CHECK") || p[j].Is("INDEX") || p[j].Is("PERIOD")) continue;
                // A column.
                string col = p[0].Text;
                int k = 1;
                if (k < p.Count && p[k].Is("AS"))
                {
                    defs.Add("[" + col + "] AS (" + ToSqlite(Normalize(p.Skip(k + 1).ToList())) + ")");
                    continue;
                }
                var type = new StringBuilder();
                while (k < p.Count && !(p[k].Kind == TokKind.Word && ColumnEnd.Contains(p[k].Text)))
                {
                    if (p[k].IsOp("(")) { int c = Lexer.Close(p, k); type.Append(string.Concat(p.Skip(k).Take(c - k + 1).Select(q => q.Text))); k = c + 1; continue; }
                    type.Append(p[k].Text);
                    k++;
                }
                // The max length is dropped, so nvarchar(max) is stored as nvarchar. That is why
                // it has no length for COL_LENGTH or INFORMATION_SCHEMA.
                string typeName = type.ToString().ToLowerInvariant().Replace("(max)", "");
                if (typeName == "integer") typeName = "int";
                var st = SqlType.Parse(typeName);
                var sb = new StringBuilder("[" + col + "] ");
                bool isIdentity = false, notNull = false, pk = false, uq = false;
                string dflt = null;
                for (; k < p.Count; k++)
                {
                    var w = p[k];
                    if (w.Is("IDENTITY"))
                    {
                        isIdentity = true;
                        // The seed and increment in IDENTITY(seed, increment) are skipped.
                        // AUTOINCREMENT starts at 1 and steps by 1, so IDENTITY(100,5) still
                        // numbers rows 1, 2, 3, unlike SQL Server.
                        if (k + 1 < p.Count && p[k + 1].IsOp("(")) k = Lexer.Close(p, k + 1);
                    }
                    else if (w.Is("NOT") && k + 1 < p.Count && p[k + 1].Is("NULL")) { notNull = true; k++; }
                    else if (w.Is("NOT") && k + 2 < p.Count && p[k + 1].Is("FOR")) k += 2;
                    else if (w.Is("PRIMARY")) { pk = true; k++; }
                    else if (w.Is("UNIQUE")) uq = true;
                    else if (w.Is("CONSTRAINT")) k++;
                    else if (w.Is("COLLATE")) k++;
                    else if (w.Is("DEFAULT"))
                    {
                        int s = k + 1, e = s;
                        if (e < p.Count && p[e].IsOp("(")) e = Lexer.Close(p, e) + 1;
                        else
                        {
                            if (e < p.Count && (p[e].IsOp("-") || p[e].IsOp("+"))) e++;
                            if (e < p.Count && p[e].Kind == TokKind.Word && e + 1 < p.Count && p[e + 1].IsOp("(")) e = Lexer.Close(p, e + 1) + 1;
                            else e++;
                        }
                        dflt = DefaultExpr(p.GetRange(s, e - s));
                        k = e - 1;
                    }
                    else if (w.Is("REFERENCES"))
                    {
                        k++;
                        if (k + 1 < p.Count && p[k + 1].IsOp("(")) k = Lexer.Close(p, k + 1);
                    }
                    else if (w.Is("CHECK") && k + 1 < p.Count && p[k + 1].IsOp("(")) k = Lexer.Close(p, k + 1);
                }
                // Only the first IDENTITY column becomes the rowid key. On SQL Server an identity
                // column need not be the primary key and a table holds at most one; here a second
                // one is kept as a plain column.
                if (isIdentity && identity == null)
                {
                    identity = col;
                    sb.Append("integer PRIMARY KEY AUTOINCREMENT");
                }
                else
                {
                    sb.Append(typeName);
                    // Every string column gets the TSQL collation, whatever COLLATE clause the
                    // statement gave, since that clause is skipped above.
                    if (st.IsString) sb.Append(" COLLATE TSQL");
                    if (notNull) sb.Append(" NOT NULL");
                    if (dflt != null) sb.Append(" DEFAULT ").Append(dflt);
                    if (pk) keys.Add("P" + col);
                    else if (uq) keys.Add("U" + col);
                }
                defs.Add(sb.ToString());
            }
            foreach (var key in keys)
            {
                var cols = key.Substring(1).Split('\u0001');
                if (identity != null && cols.Length == 1 && cols[0].Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                // When the table has an identity column, a declared PRIMARY KEY on other columns
                // is emitted as UNIQUE, because the identity already holds SQLite's primary key.
                // On SQL Server that key would stay primary.
                bool primary = key[0] == 'P' && identity == null && !defs.Any(d => d.StartsWith("PRIMARY KEY"));
                defs.Add((primary ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cols.Select(c => "[" + c + "]")) + ")");
            }
            string sql = "CREATE " + (temp ? "TEMP " : "") + "TABLE [" + name.Text + "] (" + string.Join(", ", defs) + ")";
            try
            {
                NonQuery(sql, new List<Tok>());
            }
            catch (SqliteException e) when (e.Message.Contains("already exists"))
            {
                throw new SqlError(2714, "There is already an object named '" + name.Text + "' in the database.", false);
            }
            Catalog.Invalidate();
        }

        /// <summary>A column default in SQLite's terms (GETDATE() becomes local time now).</summary>
        private string DefaultExpr(List<Tok> d)
        {
            var x = d;
            while (x.Count >= 2 && x[0].IsOp("(") && Lexer.Close(x, 0) == x.Count - 1) x = x.GetRange(1, x.Count - 2);
            if (x.Count == 1 && (x[0].Kind == TokKind.Number || x[0].Kind == TokKind.String)) return Lexer.Write(x);
            if (x.Count == 2 && x[0].IsOp("-") && x[1].Kind == TokKind.Number) return "-" + x[1].Text;
            if (x.Count == 1 && x[0].Is("NULL")) return "NULL";
            if (x.Count >= 1 && (x[0].Is("getdate") || x[0].Is("CURRENT_TIMESTAMP") || x[0].Is("sysdatetime"))) return "(strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'))";
            if (x.Count >= 1 && (x[0].Is("getutcdate"))) return "(strftime('%Y-%m-%d %H:%M:%f', 'now'))";
            if (x.Count >= 1 && (x[0].Is("newid") || x[0].Is("newsequentialid"))) return "(upper(substr(hex(randomblob(16)),1,8)||'-'||substr(hex(randomblob(16)),1,4)||'-'||substr(hex(randomblob(16)),1,4)||'-'||substr(hex(randomblob(16)),1,4)||'-'||substr(hex(randomblob(16)),1,12)))";
            return "(" + ToSqlite(Normalize(x)) + ")";
        }

        private void Drop(List<Tok> t)
        {
            string what = t[1].Upper;
            int i = 2;
            bool ifExists = i + 1 < t.Count && t[i].Is("IF") && t[i + 1].Is("EXISTS");
            if (ifExists) i += 2;
            var names = Lexer.SplitCommas(t, i, t.Count);
            foreach (var n in names)
            {
                if (n.Count == 0) continue;
                string name = n[^1].Text;
                switch (what)
                {
                    case "TABLE":
                    case "VIEW":
                        {
                            if (!ifExists && Catalog.ObjectId(name, what == "TABLE" ? "U" : "V") == null)
                            {
                                throw new SqlError(3701, "Cannot drop the " + what.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.", false);
                            }
                            NonQuery("DROP " + what + " IF EXISTS " + (name.StartsWith("#") ? "temp." : "") + "[" + name + "]", new List<Tok>());
                            if (what == "VIEW") Exec("DELETE FROM __view WHERE name = '" + name.Replace("'", "''") + "'");
                            break;
                        }
                    case "INDEX":
                        {
                            int on = n.FindIndex(q => q.Is("ON"));
                            string idx = on > 0 ? n[on - 1].Text : n[^1].Text;
                            // A missing index is never an error here, while SQL Server raises
                            // error 3701 for DROP INDEX without IF EXISTS.
                            NonQuery("DROP INDEX IF EXISTS [" + idx + "]", new List<Tok>());
                            break;
                        }
                    case "PROCEDURE":
                    case "PROC":
                        {
                            using var cmd = Conn.CreateCommand();
                            cmd.CommandText = "DELETE FROM __proc WHERE name = $n";
                            cmd.Parameters.AddWithValue("$n", name);
                            if (cmd.ExecuteNonQuery() == 0 && !ifExists) throw new SqlError(3701, "Cannot drop the procedure '" + name + "', because it does not exist or you do not have permission.", false);
                            break;
                        }
                    case "DATABASE":
                        {
                            string file = Catalog.FileOf(name);
                            // Dropping a database that does not exist gives no error here, while
                            // SQL Server raises error 3701 unless IF EXISTS is used.
                            if (File.Exists(file)) File.Delete(file);
                            break;
                        }
                }
            }
            Catalog.Invalidate();
            Done(0, 0, false);
        }

        private void Alter(List<Tok> t)
        {
            string what = t[1].Upper;
            if (what == "VIEW" || what == "PROCEDURE" || what == "PROC")
            {
                var drop = new List<Tok> { Tok.Word("DROP"), t[1], Tok.Word("IF"), Tok.Word("EXISTS"), t[2] };
                Drop(drop);
                var c = new List<Tok>(t);
                c[0] = Tok.Word("CREATE");
                Create(c);
                return;
            }
            if (what != "TABLE")
            {
                Done(0, 0, false);
                return;
            }
            var table = t[2];
            int i = 3;
            // WITH CHECK, CHECK and NOCHECK CONSTRAINT forms are accepted with no effect, since
            // constraints are not kept here.
            if (i < t.Count && (t[i].Is("WITH") || t[i].Is("NOCHECK") || t[i].Is("CHECK"))) { Done(0, 0, false); return; }
            if (t[i].Is("ADD"))
            {
                foreach (var p in Lexer.SplitCommas(t, i + 1, t.Count))
                {
                    // Constraints added through ALTER TABLE ADD are skipped, so only new columns
                    // are added.
                    if (p.Count == 0 || p[0].Is("CONSTRAINT") || p[0].Is("PRIMARY") || p[0].Is("UNIQUE") || p[0].Is("FOREIGN") || p[0].Is("CHECK")) continue;
                    var tmp = new List<Tok> { Tok.Word("CREATE"), Tok.Word("TABLE"), Tok.Name("__x"), Tok.Op("(") };
                    tmp.AddRange(p.Where(q => !q.Is("COLUMN")));
                    tmp.Add(Tok.Op(")"));
                    // Build the column definition as CREATE TABLE would, then add it.
                    string def = ColumnDef(tmp);
                    try
                    {
                        NonQuery("ALTER TABLE " + Lexer.Write(new[] { table }) + " ADD COLUMN " + def, new List<Tok>());
                    }
                    catch (SqliteException e) when (e.Message.Contains("duplicate column"))
                    {
                        throw new SqlError(2705, "Column names in each table must be unique. Column name '" + p[0].Text + "' in table '" + table.Text + "' is specified more than once.", false);
                    }
                }
            }
            else if (t[i].Is("DROP") && i + 1 < t.Count && t[i + 1].Is("COLUMN"))
            {
                foreach (var p in Lexer.SplitCommas(t, i + 2, t.Count)) NonQuery("ALTER TABLE " + Lexer.Write(new[] { table }) + " DROP COLUMN [" + p[^1].Text + "]", new List<Tok>());
            }
            // Any other ALTER TABLE form, such as ALTER COLUMN or DROP CONSTRAINT, reaches this
            // point having changed nothing but still reports success, where SQL Server would
            // change the table.
            Catalog.Invalidate();
            Done(0, 0, false);
        }

        /// <summary>The SQLite definition of the single column of a CREATE TABLE (for ALTER TABLE ADD).</summary>
        private string ColumnDef(List<Tok> createTable)
        {
            Exec("DROP TABLE IF EXISTS temp.[__x]");
            CreateTable(createTable, true);
            using var cmd = Conn.CreateCommand();
            cmd.CommandText = "SELECT sql FROM temp.sqlite_master WHERE name = '__x'";
            string sql = (string)cmd.ExecuteScalar();
            Exec("DROP TABLE IF EXISTS temp.[__x]");
            int open = sql.IndexOf('(');
            string def = sql.Substring(open + 1, sql.LastIndexOf(')') - open - 1);
            def = def.Replace(" PRIMARY KEY AUTOINCREMENT", "");
            // SQLite adds columns only with a constant default; NOT NULL needs one.
            int d = def.IndexOf(" DEFAULT (", StringComparison.Ordinal);
            // Because the non-constant default and then NOT NULL are dropped, existing rows get
            // NULL in the new column and later inserts may leave it NULL. SQL Server would fill
            // existing rows from the default and keep the column NOT NULL.
            if (d > 0) def = def.Substring(0, d);
            if (def.Contains(" NOT NULL") && !def.Contains(" DEFAULT ")) def = def.Replace(" NOT NULL", "");
            return def;
        }

        #endregion

        #region EXEC

        private void ExecProc(List<Tok> t)
        {
            int i = 1;
            if (i < t.Count && t[i].IsOp("("))
            {
                int c = Lexer.Close(t, i);
                string sql = Conv.ToText(Scalar(t.GetRange(i + 1, c - i - 1)), null) ?? "";
                RunNested(sql, null);
                return;
            }
            string resultVar = null;
            if (i + 1 < t.Count && t[i].Kind == TokKind.Var && t[i + 1].IsOp("="))
            {
                resultVar = t[i].Text;
                i += 2;
            }
            if (i >= t.Count) throw new SqlError(102, "Incorrect syntax near 'EXEC'.");
            string name = t[i].Text;
            if (t[i].Kind == TokKind.Var)
            {
                name = Conv.ToText(Vars.TryGetValue(name, out var pv) ? pv.Value : null, null) ?? "";
            }
            var args = Lexer.SplitCommas(t, i + 1, t.Count).Where(a => a.Count > 0).ToList();
            var named = new List<(string Name, List<Tok> Expr)>();
            foreach (var a in args)
            {
                var a2 = a.Where(q => !q.Is("OUTPUT") && !q.Is("OUT")).ToList();
                if (a2.Count >= 3 && a2[0].Kind == TokKind.Var && a2[1].IsOp("=")) named.Add((a2[0].Text, a2.Skip(2).ToList()));
                else named.Add((null, a2));
            }
            string bare = Catalog.Bare(name);
            switch (bare.ToLowerInvariant())
            {
                case "sp_executesql":
                    {
                        string sql = Conv.ToText(Scalar(named[0].Expr), null) ?? "";
                        var vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
                        string decl = named.Count > 1 ? Conv.ToText(Scalar(named[1].Expr), null) : null;
                        var declared = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
                        DeclareMissing(declared, decl);
                        var order = declared.Keys.ToList();
                        for (int n = 2; n < named.Count; n++)
                        {
                            string pn = named[n].Name ?? (n - 2 < order.Count ? order[n - 2] : null);
                            if (pn == null) continue;
                            var type = declared.TryGetValue(pn, out var dv) ? dv.Type : SqlType.Unknown;
                            var val = Scalar(named[n].Expr);
                            vars[pn] = new Variable { Type = type, Value = type.Kind == SqlKind.Unknown ? val : Conv.ConvertTo(val, type) };
                        }
                        foreach (var dv in declared) if (!vars.ContainsKey(dv.Key)) vars[dv.Key] = dv.Value;
                        RunNested(sql, vars);
                        return;
                    }
                case "sp_rename":
                    {
                        string from = Conv.ToText(Scalar(named[0].Expr), null);
                        string to = Conv.ToText(Scalar(named[1].Expr), null);
                        string kind = named.Count > 2 ? Conv.ToText(Scalar(named[2].Expr), null) : null;
                        var parts = Lexer.Lex(from).Where(q => q.IsName).Select(q => q.Text).ToList();
                        if (kind != null && kind.Equals("COLUMN", StringComparison.OrdinalIgnoreCase)) NonQuery("ALTER TABLE [" + parts[^2] + "] RENAME COLUMN [" + parts[^1] + "] TO [" + to + "]", new List<Tok>());
                        else if (kind == null || kind.Equals("OBJECT", StringComparison.OrdinalIgnoreCase)) NonQuery("ALTER TABLE [" + parts[^1] + "] RENAME TO [" + to + "]", new List<Tok>());
                        Catalog.Invalidate();
                        Done(0, 0, false);
                        return;
                    }
            }
            string body;
            using (var cmd = Conn.CreateCommand())
            {
                cmd.CommandText = "SELECT body FROM __proc WHERE name = $n";
                cmd.Parameters.AddWithValue("$n", bare);
                body = cmd.ExecuteScalar() as string;
            }
            if (body == null)
            {
                if (bare.StartsWith("sp_", StringComparison.OrdinalIgnoreCase) || bare.StartsWith("xp_", StringComparison.OrdinalIgnoreCase))
                {
                    // An unknown procedure whose name starts with sp_ or xp_ succeeds and does
                    // nothing, where SQL Server raises error 2812 for any procedure it cannot
                    // find.
                    Done(0, 0, false);
                    return;
                }
                throw new SqlError(2812, "Could not find stored procedure '" + bare + "'.");
            }
            // Parameters: "@a int = 1, @b nvarchar(10) OUTPUT AS body".
            var toks = Lexer.Lex(body);
            int asAt = TopLevel(toks, "AS");
            var head = toks.Take(asAt).ToList();
            if (head.Count > 1 && head[0].IsOp("(") && Lexer.Close(head, 0) == head.Count - 1) head = head.GetRange(1, head.Count - 2);
            var pvars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            var pnames = new List<string>();
            var supplied = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var defaults = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in Lexer.SplitCommas(head, 0, head.Count))
            {
                if (p.Count < 2 || p[0].Kind != TokKind.Var) continue;
                int eq = p.FindIndex(q => q.IsOp("="));
                var type = SqlType.Parse(string.Concat(p.Skip(1).Take((eq < 0 ? p.Count : eq) - 1).Where(q => !q.Is("OUTPUT") && !q.Is("OUT") && !q.Is("AS")).Select(q => q.Text)));
                object dflt = eq > 0 ? Scalar(p.Skip(eq + 1).ToList()) : null;
                pvars[p[0].Text] = new Variable { Type = type, Value = dflt };
                if (eq > 0 || p.Any(q => q.Is("OUTPUT") || q.Is("OUT"))) defaults.Add(p[0].Text);
                pnames.Add(p[0].Text);
            }
            for (int n = 0; n < named.Count; n++)
            {
                string pn = named[n].Name ?? (n < pnames.Count ? pnames[n] : null);
                if (pn == null || !pvars.TryGetValue(pn, out var pv2)) throw new SqlError(8144, "Procedure or function " + bare + " has too many arguments specified.");
                var val = Scalar(named[n].Expr);
                pv2.Value = pv2.Type.Kind == SqlKind.Unknown ? val : Conv.ConvertTo(val, pv2.Type);
                supplied.Add(pn);
            }
            foreach (var p in pnames)
            {
                if (!supplied.Contains(p) && !defaults.Contains(p)) throw new SqlError(201, "Procedure or function '" + bare + "' expects parameter '" + p + "', which was not supplied.");
            }
            bool noCount = NoCount;
            try
            {
                // The procedure runs with its own pvars, and nothing copies their values back to
                // the caller, so OUTPUT parameters never reach the caller's variables as they
                // would on SQL Server.
                RunNested(Lexer.Write(toks.Skip(asAt + 1)), pvars);
            }
            finally
            {
                NoCount = noCount;
            }
            // The return status is always 0, because RunNested swallows the RETURN signal along
            // with any value it carried. On SQL Server, EXEC @r = proc gets the value given to
            // RETURN.
            if (resultVar != null && Vars.ContainsKey(resultVar)) Assign(resultVar, 0L);
        }

        /// <summary>Runs T-SQL text inside the current batch (EXEC, procedures), with its own variables.</summary>
        private void RunNested(string sql, Dictionary<string, Variable> vars)
        {
            var saved = Vars;
            Vars = vars ?? new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            try
            {
                foreach (var s in Parser.Parse(Lexer.Lex(sql))) Execute(s);
            }
            catch (ReturnSignal)
            {
            }
            finally
            {
                Vars = saved;
            }
        }

        #endregion
    }

    /// <summary>SQLite errors as SQL Server's.</summary>
    internal static class Errors
    {
        public static SqlError From(SqliteException e)
        {
            string m = e.Message;
            int p = m.IndexOf("SQLite Error", StringComparison.Ordinal);
            if (p >= 0)
            {
                int colon = m.IndexOf(':', p);
                if (colon > 0) m = m.Substring(colon + 1).Trim();
                if (m.EndsWith("'.")) m = m.Substring(0, m.Length - 2);
                m = m.Trim('\'').Trim();
            }
            string After(string prefix) => m.Substring(m.IndexOf(prefix, StringComparison.Ordinal) + prefix.Length).Trim();
            if (m.Contains("no such table:")) return new SqlError(208, "Invalid object name '" + After("no such table:").Replace("main.", "").Replace("temp.", "") + "'.");
            if (m.Contains("no such column:")) return new SqlError(207, "Invalid column name '" + After("no such column:").Split('.').Last() + "'.");
            if (m.Contains("no such function:")) return new SqlError(195, "'" + After("no such function:") + "' is not a recognized built-in function name.");
            if (m.Contains("UNIQUE constraint failed:"))
            {
                string what = After("UNIQUE constraint failed:");
                // Every UNIQUE failure, including one on a UNIQUE constraint or index, is reported
                // as a PRIMARY KEY violation with error 2627. SQL Server words a unique-constraint
                // violation differently and uses error 2601 for a unique index.
                return new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key in object 'dbo." + what.Split('.')[0] + "'.", false, 14);
            }
            if (m.Contains("NOT NULL constraint failed:"))
            {
                var parts = After("NOT NULL constraint failed:").Split('.');
                return new SqlError(515, "Cannot insert the value NULL into column '" + parts.Last() + "', table '" + parts[0] + "'; column does not allow nulls. INSERT fails.", false);
            }
            if (m.Contains("already exists")) return new SqlError(2714, "There is already an object named '" + m.Split('"', '\'').Skip(1).FirstOrDefault() + "' in the database.", false);
            if (m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax near '" + (m.Split(new[] { "near" }, StringSplitOptions.None).Skip(1).FirstOrDefault()?.Split(':')[0].Trim().Trim('"') ?? "") + "'.");
            if (e.SqliteErrorCode == 5 || e.SqliteErrorCode == 6) return new SqlError(1222, "Lock request time out period exceeded.");
            if (m.Contains("has no column named")) return new SqlError(207, "Invalid column name '" + m.Split(' ').Last() + "'.");
            if (m.Contains("values for") && m.Contains("columns")) return new SqlError(213, "Column name or number of supplied values does not match table definition.");
            return new SqlError(50000, m);
        }
    }
}
