// Stand-in for the store's SQL Server, written for this program: runs a T-SQL batch statement by statement on
// SQLite and writes results, row counts and errors the way SQL Server sends them.
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    internal sealed partial class Session
    {
        /// <summary>
        /// Runs a T-SQL batch by lexing and parsing it into statements, handling BLOCK, TRY, IF and
        /// WHILE here and turning every other statement into SQLite commands. Results, info
        /// messages, errors and DONE tokens are written through _w. Each DONE is held back in
        /// _pending, so that later output can first send it with the more-results flag and the
        /// request's final DONE or DONEPROC can close it. RETURN, BREAK and CONTINUE travel as
        /// exceptions up to the loop or batch that ends them. A statement error inside TRY goes to
        /// its CATCH; otherwise it is reported and, where it aborts the batch, stops it.
        /// </summary>
        private sealed class ReturnSignal : Exception { }
        private sealed class BreakSignal : Exception { public bool Continue; }

        public Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        public bool NoCount;
        public bool FmtOnly;
        public bool NoBrowseTable;
        public long RowCount;
        public int LastError;
        private (ushort Status, ushort Cmd, long Count)? _pending;
        private bool _inRpc;
        private List<Tok> _current;

        #region Output

        private byte DoneToken => _inRpc ? (byte)0xFF : (byte)0xFD;

        private void FlushPending()
        {
            if (_pending.HasValue)
            {
                var p = _pending.Value;
                _w.Done((ushort)(p.Status | TdsWriter.DoneMore), p.Cmd, p.Count, DoneToken);
                _pending = null;
            }
        }

        private void Done(ushort cmd, long count, bool counted)
        {
            FlushPending();
            RowCount = count;
            _pending = ((ushort)(counted && !NoCount ? TdsWriter.DoneCount : 0), cmd, counted ? count : 0);
        }

        /// <summary>Ends a request: the last DONE of a batch, or RETURNSTATUS and DONEPROC of an RPC call.</summary>
        private void FinishDone(bool rpc)
        {
            if (rpc)
            {
                FlushPending();
                _w.Done(0, 0, 0, 0xFE);
                return;
            }
            if (_pending.HasValue)
            {
                var p = _pending.Value;
                _w.Done(p.Status, p.Cmd, p.Count);
                _pending = null;
            }
            else
            {
                _w.Done(0, 0, 0);
            }
        }

        private void Error(SqlError e)
        {
            FlushPending();
            _w.Error(e);
            LastError = e.Number;
            _pending = (TdsWriter.DoneError, 0, 0);
        }

        #endregion

        #region Batch

        /// <summary>Runs a batch; returns the errors it raised.</summary>
        public List<SqlError> RunBatch(string sql, Dictionary<string, Variable> parameters, bool rpc)
        {
            var errors = new List<SqlError>();
            bool savedRpc = _inRpc;
            _inRpc = rpc;
            var savedVars = Vars;
            Vars = parameters ?? new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            Catalog.Invalidate();
            try
            {
                var stmts = Parser.Parse(Lexer.Lex(sql));
                if (rpc) FlushPending();
                foreach (var s in stmts) Execute(s);
            }
            catch (ReturnSignal)
            {
            }
            catch (BreakSignal)
            {
            }
            catch (SqlError e)
            {
                errors.Add(e);
                if (!e.Reported) Error(e);
            }
            catch (SqliteException e)
            {
                var err = Errors.From(e);
                errors.Add(err);
                Error(err);
            }
            catch (Exception e)
            {
                var err = new SqlError(102, "Incorrect syntax or unsupported statement: " + e.Message);
                errors.Add(err);
                Error(err);
            }
            finally
            {
                foreach (var v in Vars.Where(v => v.Value.IsTable).ToList())
                {
                    try { Exec("DROP TABLE IF EXISTS temp.[" + TableVar(v.Key) + "]"); } catch (SqliteException) { }
                }
                Vars = savedVars;
                _inRpc = savedRpc;
            }
            if (rpc) FlushPending();
            return errors;
        }

        private void Execute(Stmt s)
        {
            switch (s.Kind)
            {
                case "BLOCK":
                    foreach (var b in s.Body) Execute(b);
                    return;
                case "TRY":
                    {
                        SqlError caught = null;
                        _tryDepth++;
                        try
                        {
                            foreach (var b in s.Body) Execute(b);
                        }
                        catch (SqlError e)
                        {
                            caught = e;
                        }
                        finally
                        {
                            _tryDepth--;
                        }
                        if (caught != null)
                        {
                            ErrorMessage = caught.Message;
                            LastError = caught.Number;
                            foreach (var b in s.Catch) Execute(b);
                        }
                        return;
                    }
                case "IF":
                    if (Condition(s.Cond)) Execute(s.Then);
                    else if (s.Else != null) Execute(s.Else);
                    return;
                case "WHILE":
                    // Unlike SQL Server, whose WHILE has no iteration limit, this loop stops
                    // silently after 1,000,000 passes even when the condition is still true.
                    for (int guard = 0; guard < 1000000 && Condition(s.Cond); guard++)
                    {
                        try
                        {
                            Execute(s.Then);
                        }
                        catch (BreakSignal b)
                        {
                            if (!b.Continue) break;
                        }
                    }
                    return;
            }
            try
            {
                _current = s.T;
                Simple(Normalize(s.T));
                LastError = 0;
            }
            catch (SqlError e)
            {
                Raise(e);
            }
            catch (SqliteException e)
            {
                Raise(Errors.From(e));
            }
            catch (Exception e) when (!(e is ReturnSignal || e is BreakSignal))
            {
                Raise(new SqlError(102, "Incorrect syntax or unsupported statement near '" + (s.T.Count > 0 ? s.T[0].Text : "") + "': " + e.Message));
            }
        }

        private int _tryDepth;

        /// <summary>A statement's error: inside TRY it goes to CATCH; else it is sent, and the batch stops if SQL Server's would.</summary>
        private void Raise(SqlError e)
        {
            if (_tryDepth > 0 || e.Reported) throw e;
            Error(e);
            e.Reported = true;
            if (e.AbortsBatch) throw e;
        }

        public string ErrorMessage;

        private bool Condition(List<Tok> cond)
        {
            try
            {
                var v = Scalar(Normalize(new List<Tok> { Tok.Word("CASE"), Tok.Word("WHEN") }.Concat(cond).Concat(new[] { Tok.Word("THEN"), Tok.Num("1"), Tok.Word("ELSE"), Tok.Num("0"), Tok.Word("END") }).ToList()));
                return v is long l && l == 1;
            }
            catch (SqliteException e)
            {
                var err = Errors.From(e);
                err.AbortsBatch = true;
                Raise(err);
                throw err;
            }
            catch (SqlError e)
            {
                e.AbortsBatch = true;
                Raise(e);
                throw;
            }
        }

        #endregion

        #region Commands

        /// <summary>A SQLite command with the variables the text uses bound.</summary>
        private SqliteCommand Command(string sql, List<Tok> toks)
        {
            var cmd = Conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = 30;
            foreach (var name in toks.Where(k => k.Kind == TokKind.Var && !k.Text.StartsWith("@@")).Select(k => k.Text).Distinct())
            {
                if (!Vars.TryGetValue(name, out var v))
                {
                    cmd.Dispose();
                    throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                }
                if (v.IsTable) continue;
                cmd.Parameters.AddWithValue(name, v.Value ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>The first value of the first row of SELECT expr.</summary>
        private object Scalar(List<Tok> expr)
        {
            var t = new List<Tok> { Tok.Word("SELECT") };
            t.AddRange(expr);
            using var cmd = Command(ToSqlite(t), t);
            var v = cmd.ExecuteScalar();
            return v is DBNull ? null : v;
        }

        private int NonQuery(string sql, List<Tok> toks)
        {
            using var cmd = Command(sql, toks);
            return cmd.ExecuteNonQuery();
        }

        private static bool NoDecl(string d) => d == "INTEGER" || d == "REAL" || d == "TEXT" || d == "BLOB" || string.IsNullOrEmpty(d);

        /// <summary>Runs a query and buffers its rows with SQL Server column types.</summary>
        private ResultSet Query(string sql, List<Tok> toks, Func<int, string, (string Name, SqlType Type, bool ColumnRef)?> marker)
        {
            var rs = new ResultSet();
            using var cmd = Command(sql, toks);
            using var r = cmd.ExecuteReader();
            int n = r.FieldCount;
            var decl = new SqlType[n];
            System.Data.DataTable schema = null;
            var refs = new bool[n];
            for (int i = 0; i < n; i++)
            {
                string name = r.GetName(i);
                string d = null;
                try { d = r.GetDataTypeName(i); } catch (Exception) { }
                var dt = NoDecl(d) ? SqlType.Unknown : SqlType.Parse(d);
                var m = marker?.Invoke(i, name);
                SqlType type;
                if (m.HasValue)
                {
                    name = m.Value.Name;
                    type = m.Value.ColumnRef && dt.Kind != SqlKind.Unknown ? (dt.Kind == SqlKind.Decimal && m.Value.Type.Kind == SqlKind.Decimal ? m.Value.Type : dt) : m.Value.Type.Kind != SqlKind.Unknown ? m.Value.Type : dt;
                    refs[i] = m.Value.ColumnRef;
                }
                else type = dt;
                if (type.Kind == SqlKind.Decimal && dt.Kind == SqlKind.Decimal && type == dt)
                {
                    // GetDataTypeName drops "(p,s)": take the scale from the base column's declaration.
                    schema ??= r.GetSchemaTable();
                    var row = schema.Rows[i];
                    var cols = row["BaseTableName"] is string bt ? Catalog.Columns(bt) : null;
                    if (cols != null && row["BaseColumnName"] is string bc && cols.TryGetValue(bc, out var full)) type = SqlType.Parse(full);
                }
                decl[i] = type;
                rs.Columns.Add(new ResultColumn { Name = name, Type = type });
            }
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    var v = r.GetValue(i);
                    row[i] = v is DBNull ? null : v;
                }
                rs.Rows.Add(row);
            }
            for (int i = 0; i < n; i++)
            {
                var c = rs.Columns[i];
                if (c.Type.Kind == SqlKind.Unknown) c.Type = FromValues(rs.Rows, i);
                else if (c.Type.Kind == SqlKind.Decimal && c.Type.Scale == 0 && !refs[i] && rs.Rows.Any(x => x[i] is double)) c.Type = new SqlType(SqlKind.Decimal, 38, 4);
            }
            return rs;
        }

        private static SqlType FromValues(List<object[]> rows, int i)
        {
            bool anyInt = false, anyReal = false, anyText = false, anyBlob = false, big = false;
            foreach (var row in rows)
            {
                switch (row[i])
                {
                    case long l: anyInt = true; if (l > int.MaxValue || l < int.MinValue) big = true; break;
                    case double _: anyReal = true; break;
                    case string _: anyText = true; break;
                    case byte[] _: anyBlob = true; break;
                }
            }
            if (anyText) return SqlType.NVarChar;
            if (anyBlob) return SqlType.VarBinary;
            if (anyReal) return SqlType.Float;
            if (anyInt) return big ? SqlType.BigInt : SqlType.Int;
            return SqlType.Int;
        }

        private void Send(ResultSet rs)
        {
            if (_capture != null)
            {
                _capture.Add(rs);
                return;
            }
            FlushPending();
            _w.Result(rs, FmtOnly);
            Done(TdsWriter.CmdSelect, rs.Rows.Count, true);
        }

        #endregion

        #region Statements

        private void Simple(List<Tok> t)
        {
            if (t.Count == 0) return;
            var k = t[0];
            switch (k.Upper)
            {
                case "SELECT": Select(t); return;
                case "WITH":
                    if (t.Any(x => x.Is("INSERT") || x.Is("UPDATE") || x.Is("DELETE"))) Dml(t);
                    else Send(Query(ToSqlite(t), t, null));
                    return;
                case "INSERT":
                case "UPDATE":
                case "DELETE":
                    if (t.Count > 1 && t[1].Is("STATISTICS")) return;
                    Dml(t);
                    return;
                case "TRUNCATE":
                    NonQuery("DELETE FROM " + Lexer.Write(new[] { t[^1] }), t);
                    ReseedIdentity(t[^1].Text, 0);
                    Done(0, 0, false);
                    return;
                case "DBCC":
                    // DBCC CHECKIDENT ('table', RESEED, n) sets the next identity; other DBCC commands have no effect here.
                    if (t.Count > 3 && t[1].Is("CHECKIDENT") && t[2].IsOp("("))
                    {
                        var args = Lexer.SplitCommas(t, 3, Lexer.Close(t, 2));
                        if (args.Count >= 3 && args[1].Count == 1 && args[1][0].Is("RESEED")) ReseedIdentity(Catalog.Bare(args[0][0].Text), (long)Conv.ToDouble(Scalar(args[2])));
                    }
                    return;
                case "CREATE": Create(t); return;
                case "DROP": Drop(t); return;
                case "ALTER": Alter(t); return;
                case "DECLARE": Declare(t); return;
                case "SET": Set(t); return;
                case "PRINT":
                    FlushPending();
                    _w.Info(0, Conv.ToText(Scalar(t.Skip(1).ToList()), null) ?? "");
                    return;
                case "RAISERROR":
                    {
                        var args = Lexer.SplitCommas(t, 2, Lexer.Close(t, 1));
                        // Unlike SQL Server, this stub sends the message text as written. It
                        // ignores the state and any substitution arguments, so placeholders such
                        // as %d or %s are never filled. Severities above 18 are lowered to 18.
                        string msg = Conv.ToText(Scalar(args[0]), null) ?? "";
                        int sev = args.Count > 1 ? (int)Conv.ToDouble(Scalar(args[1])) : 16;
                        if (sev <= 10)
                        {
                            FlushPending();
                            _w.Info(50000, msg);
                            return;
                        }
                        throw new SqlError(50000, msg, false, (byte)Math.Min(sev, 18));
                    }
                case "THROW":
                    {
                        // Unlike SQL Server, which rejects a THROW without arguments outside a
                        // CATCH block, this stub accepts it anywhere and rethrows the last error
                        // number and message it kept. In the three-argument form, the state
                        // argument is ignored.
                        if (t.Count == 1) throw new SqlError(LastError == 0 ? 50000 : LastError, ErrorMessage ?? "", true);
                        var args = Lexer.SplitCommas(t, 1, t.Count);
                        throw new SqlError((int)Conv.ToDouble(Scalar(args[0])), Conv.ToText(Scalar(args[1]), null), true);
                    }
                case "EXEC":
                case "EXECUTE":
                    ExecProc(t);
                    return;
                case "USE":
                    {
                        string db = t[1].Kind == TokKind.String ? t[1].Text : t[1].Text;
                        UseDatabase(db);
                        FlushPending();
                        _w.EnvChange(1, Database, "");
                        _w.Info(5701, "Changed database context to '" + Database + "'.");
                        return;
                    }
                case "BEGIN":
                    BeginTran();
                    return;
                case "COMMIT":
                    if (TranCount > 0 || !(t.Count > 1 && t[1].Is("WORK") == false && false)) CommitTran(false);
                    return;
                case "ROLLBACK":
                    {
                        var name = t.Skip(1).FirstOrDefault(x => !x.Is("TRAN") && !x.Is("TRANSACTION") && !x.Is("WORK"));
                        if (name != null && RollbackToSave(name.Text)) return;
                        RollbackTran();
                        return;
                    }
                case "SAVE":
                    SaveTran(t[^1].Text);
                    return;
                case "RETURN":
                    throw new ReturnSignal();
                case "BREAK":
                    throw new BreakSignal();
                case "CONTINUE":
                    throw new BreakSignal { Continue = true };
                case "GO":
                    // GO is a batch separator of client tools, and SQL Server rejects it as a
                    // statement. This stub accepts it and drops every variable except those whose
                    // names start with @__.
                    foreach (var v in Vars.Keys.ToList()) if (!v.StartsWith("@__")) Vars.Remove(v);
                    return;
                // These statements do nothing in this stub, unlike SQL Server: WAITFOR returns at
                // once, permissions are left unchanged, CHECKPOINT writes nothing, and cursor
                // commands succeed without any cursor.
                case "GRANT": case "REVOKE": case "DENY": case "CHECKPOINT": case "WAITFOR": case "OPEN": case "CLOSE": case "FETCH": case "DEALLOCATE":
                    return;
                default:
                    throw new SqlError(102, "Incorrect syntax near '" + k.Text + "'.");
            }
        }

        private void Select(List<Tok> t)
        {
            var items = Typer.Items(t, 0, out int listEnd);
            if (items.Count > 0 && items[0].Expr.Count >= 2 && items[0].Expr[0].Kind == TokKind.Var && items[0].Expr[1].IsOp("="))
            {
                SelectAssign(t, items, listEnd);
                return;
            }
            if (listEnd < t.Count && t[listEnd].Is("INTO"))
            {
                SelectInto(t, items, listEnd);
                return;
            }
            var typer = new Typer(Catalog, VarType);
            var types = typer.SelectTypes(t, 0, items);
            var x = new List<Tok>(t.GetRange(0, items.Count > 0 ? items[0].Start : listEnd));
            var aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0) x.Add(Tok.Op(","));
                var it = items[i];
                x.AddRange(it.Expr);
                if (!it.Star)
                {
                    string marker = it.OutName + "\u0001" + i;
                    x.Add(Tok.Word("AS"));
                    x.Add(Tok.Name(marker));
                    if (it.Alias != null && !aliases.ContainsKey(it.Alias)) aliases[it.Alias] = marker;
                }
            }
            // A column named once in the list is ordered by its output name too, as SQL Server
            // does (ORDER BY ID over SELECT A.ID ... JOIN B is not ambiguous there).
            for (int i = 0; i < items.Count; i++)
            {
                var it = items[i];
                if (!it.Star && it.Alias == null && it.IsColumnRef && !aliases.ContainsKey(it.OutName)
                    && items.Count(o => !o.Star && string.Equals(o.OutName, it.OutName, StringComparison.OrdinalIgnoreCase)) == 1)
                    aliases[it.OutName] = it.OutName + "\u0001" + i;
            }
            // ORDER BY an alias: point it to the marked column.
            int depth = 0;
            for (int i = listEnd; i < t.Count; i++)
            {
                var k = t[i];
                if (k.IsOp("(")) depth++;
                else if (k.IsOp(")")) depth--;
                if (depth == 0 && k.IsName && aliases.TryGetValue(k.Text, out var m) && InOrderBy(t, i) && (i + 1 >= t.Count || !t[i + 1].IsOp(".")) && !t[i - 1].IsOp("."))
                {
                    x.Add(Tok.Name(m));
                    continue;
                }
                x.Add(k);
            }
            var rs = Query(ToSqlite(x), x, Markers(t, items, types, typer, -1));
            if (NoBrowseTable) KeyInfo(t, items, rs);
            Send(rs);
        }

        /// <summary>Names and types of a SELECT's columns: marked items by their index, * columns through their source.</summary>
        private static Func<int, string, (string, SqlType, bool)?> Markers(List<Tok> t, List<SelectItem> items, List<SqlType> types, Typer typer, int identity)
        {
            Dictionary<string, object> sources = null;
            return (i, name) =>
            {
                int p = name.LastIndexOf('\u0001');
                if (p >= 0 && int.TryParse(name.Substring(p + 1), out int idx) && idx < items.Count)
                {
                    return (name.Substring(0, p), idx == identity ? SqlType.Int : types[idx], items[idx].IsColumnRef);
                }
                sources ??= Typer.Sources(t);
                var stars = items.Where(it => it.Star).ToList();
                string q = stars.Count == 1 && stars[0].Expr.Count >= 3 ? stars[0].Expr[0].Text : null;
                return (name, typer.Column(sources, q, name), true);
            };
        }

        /// <summary>Base table and key columns of a one-table SELECT (asked for by CommandBehavior.KeyInfo).</summary>
        private void KeyInfo(List<Tok> t, List<SelectItem> items, ResultSet rs)
        {
            var sources = Typer.Sources(t);
            if (sources.Values.Distinct().Count() != 1 || !(sources.Values.First() is string table) || t.Any(k => k.Is("GROUP") || k.Is("UNION") || k.Is("DISTINCT"))) return;
            var cols = Catalog.Columns(table);
            if (cols == null) return;
            var keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool identity = false;
            using (var cmd = Conn.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM pragma_table_info($t) WHERE pk > 0";
                cmd.Parameters.AddWithValue("$t", table);
                using var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    keys.Add(r.GetString(0));
                    identity |= r.GetString(1) == "integer";
                }
            }
            rs.BaseTable = Catalog.Bare(table);
            foreach (var c in rs.Columns)
            {
                var it = items.FirstOrDefault(i => !i.Star && string.Equals(i.OutName, c.Name, StringComparison.OrdinalIgnoreCase));
                c.FromTable = cols.ContainsKey(c.Name) && (it == null || it.IsColumnRef);
                c.Key = c.FromTable && keys.Contains(c.Name);
                c.Identity = c.Key && identity && keys.Count == 1;
            }
        }

        private static bool InOrderBy(List<Tok> t, int i)
        {
            int depth = 0;
            for (int j = i - 1; j > 0; j--)
            {
                if (t[j].IsOp(")")) depth++;
                else if (t[j].IsOp("(")) { if (depth == 0) return false; depth--; }
                else if (depth == 0 && t[j].Is("BY") && t[j - 1].Is("ORDER")) return true;
                else if (depth == 0 && (t[j].Is("SELECT") || t[j].Is("WHERE") || t[j].Is("FROM"))) return false;
            }
            return false;
        }

        private void ReseedIdentity(string table, long seed)
        {
            try
            {
                using var cmd = Conn.CreateCommand();
                cmd.CommandText = "UPDATE sqlite_sequence SET seq = $s WHERE name = $n COLLATE NOCASE";
                cmd.Parameters.AddWithValue("$s", seed);
                cmd.Parameters.AddWithValue("$n", table);
                cmd.ExecuteNonQuery();
            }
            catch (SqliteException)
            {
                // No table has an identity yet.
            }
        }

        private SqlType VarType(string name) => Vars.TryGetValue(name, out var v) ? v.Type : null;

        private void SelectAssign(List<Tok> t, List<SelectItem> items, int listEnd)
        {
            var q = new List<Tok>(t.GetRange(0, items[0].Start));
            var targets = new List<string>();
            for (int i = 0; i < items.Count; i++)
            {
                var e = items[i].Expr;
                if (e.Count < 3 || e[0].Kind != TokKind.Var || !e[1].IsOp("=")) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                if (!Vars.ContainsKey(e[0].Text)) throw new SqlError(137, "Must declare the scalar variable \"" + e[0].Text + "\".");
                targets.Add(e[0].Text);
                if (i > 0) q.Add(Tok.Op(","));
                q.AddRange(e.Skip(2));
                if (items[i].Alias != null)
                {
                    q.Add(Tok.Word("AS"));
                    q.Add(Tok.Name(items[i].Alias));
                }
            }
            q.AddRange(t.Skip(listEnd));
            var rs = Query(ToSqlite(q), q, null);
            foreach (var row in rs.Rows)
            {
                for (int i = 0; i < targets.Count; i++) Assign(targets[i], row[i]);
            }
            Done(TdsWriter.CmdSelect, rs.Rows.Count, false);
        }

        private void Assign(string name, object value)
        {
            var v = Vars[name];
            v.Value = v.Type == null || v.Type.Kind == SqlKind.Unknown ? value : Conv.ConvertTo(value, v.Type);
        }

        private void SelectInto(List<Tok> t, List<SelectItem> items, int listEnd)
        {
            var target = t[listEnd + 1];
            string table = target.Text;
            var q = new List<Tok>(t.GetRange(0, items[0].Start));
            int identity = -1;
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0) q.Add(Tok.Op(","));
                var e = items[i].Expr;
                if (e.Count > 0 && e[0].Is("IDENTITY") && e.Count > 1 && e[1].IsOp("("))
                {
                    identity = i;
                    q.Add(Tok.Word("NULL"));
                }
                else q.AddRange(e);
                if (items[i].Star) continue;
                q.Add(Tok.Word("AS"));
                q.Add(Tok.Name(items[i].OutName + "\u0001" + i));
            }
            q.AddRange(t.Skip(listEnd + 2));
            var typer = new Typer(Catalog, VarType);
            var types = typer.SelectTypes(t, 0, items);
            var rs = Query(ToSqlite(q), q, Markers(t, items, types, typer, identity));
            var cols = new StringBuilder();
            for (int i = 0; i < rs.Columns.Count; i++)
            {
                var c = rs.Columns[i];
                if (string.IsNullOrEmpty(c.Name)) throw new SqlError(1038, "An object or column name is missing or empty. For SELECT INTO statements, verify each column has a name.");
                if (i > 0) cols.Append(", ");
                cols.Append('[').Append(c.Name).Append("] ");
                cols.Append(i == identity ? "integer PRIMARY KEY AUTOINCREMENT" : DeclOf(c.Type));
            }
            bool temp = table.StartsWith("#");
            NonQuery("CREATE " + (temp ? "TEMP " : "") + "TABLE [" + table + "] (" + cols + ")", new List<Tok>());
            Catalog.Invalidate();
            using (var cmd = Conn.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO [" + table + "] VALUES (" + string.Join(", ", rs.Columns.Select((c, i) => "$p" + i)) + ")";
                for (int i = 0; i < rs.Columns.Count; i++) cmd.Parameters.Add(new SqliteParameter("$p" + i, null));
                foreach (var row in rs.Rows)
                {
                    for (int i = 0; i < row.Length; i++) cmd.Parameters[i].Value = row[i] ?? DBNull.Value;
                    cmd.ExecuteNonQuery();
                }
            }
            Done(TdsWriter.CmdSelect, rs.Rows.Count, true);
        }

        /// <summary>The SQLite column declaration for a SQL Server type (keeps the type's name for the result metadata).</summary>
        private static string DeclOf(SqlType t)
        {
            switch (t.Kind)
            {
                case SqlKind.NVarChar: return "nvarchar COLLATE TSQL";
                case SqlKind.Decimal: return "decimal(" + t.Precision + "," + t.Scale + ")";
                case SqlKind.Unknown: return "";
                default: return t.Kind.ToString().ToLowerInvariant();
            }
        }

        private void Declare(List<Tok> t)
        {
            // Unlike SQL Server, which supports cursors, this stub refuses any cursor declaration
            // with error 16916.
            if (t.Count >= 3 && t[2].Is("CURSOR") || t.Count >= 4 && t[3].Is("CURSOR")) throw new SqlError(16916, "Cursors are not supported by this server.");
            foreach (var d in Lexer.SplitCommas(t, 1, t.Count))
            {
                if (d.Count < 2 || d[0].Kind != TokKind.Var) throw new SqlError(102, "Incorrect syntax near 'DECLARE'.");
                int i = 1;
                if (d[i].Is("AS")) i++;
                if (d[i].Is("TABLE"))
                {
                    Vars[d[0].Text] = new Variable { IsTable = true, Type = SqlType.Unknown };
                    var ct = new List<Tok> { Tok.Word("CREATE"), Tok.Word("TABLE"), Tok.Name(TableVar(d[0].Text)) };
                    ct.AddRange(d.Skip(i + 1));
                    Exec("DROP TABLE IF EXISTS temp.[" + TableVar(d[0].Text) + "]");
                    CreateTable(ct, true);
                    continue;
                }
                int eq = d.FindIndex(x => x.IsOp("="));
                var typeToks = d.Skip(i).Take((eq < 0 ? d.Count : eq) - i);
                var v = new Variable { Type = SqlType.Parse(string.Concat(typeToks.Select(x => x.Text))) };
                Vars[d[0].Text] = v;
                if (eq > 0) Assign(d[0].Text, Scalar(d.Skip(eq + 1).ToList()));
            }
        }

        private void Set(List<Tok> t)
        {
            if (t.Count >= 3 && t[1].Kind == TokKind.Var)
            {
                var name = t[1].Text;
                if (!Vars.ContainsKey(name)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                var op = t[2].Text;
                var expr = t.Skip(3).ToList();
                if (op.Length == 2 && op[1] == '=')
                {
                    var e = new List<Tok> { t[1], Tok.Op(op.Substring(0, 1)), Tok.Op("(") };
                    e.AddRange(expr);
                    e.Add(Tok.Op(")"));
                    expr = e;
                }
                Assign(name, Scalar(expr));
                return;
            }
            string opt = t.Count > 1 ? t[1].Upper : "";
            string val = t.Count > 2 ? t[^1].Upper : "";
            if (opt == "NOCOUNT") NoCount = val == "ON";
            else if (opt == "FMTONLY") FmtOnly = val == "ON";
            else if (opt == "NO_BROWSETABLE") NoBrowseTable = val == "ON";
        }

        #endregion
    }
}
