// Stand-in for the store's SQL Server, written for this program: rewrites T-SQL expressions and queries into
// SQLite's dialect (names, table hints, functions, TOP, + on strings, CONVERT/CAST, date parts).
namespace SqlServer
{
    internal sealed partial class Session
    {
        /// <summary>
        /// Rewrites T-SQL tokens into SQLite text in two stages. Normalize strips database and dbo
        /// qualifiers, table hints, COLLATE and OPTION clauses, and respells !&lt; and !&gt;.
        /// ToSqlite then builds a Typer for the statement's sources, rewrites date literals
        /// compared with datetime columns, maps functions and @@ variables in Fx, moves TOP to
        /// LIMIT, and turns + and - into tsql_add and tsql_sub calls. _typer and _sources are set
        /// at the start of each ToSqlite call and read by DateLiterals and SourceType.
        /// </summary>
        private static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "READUNCOMMITTED", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "READPAST", "XLOCK", "TABLOCK", "TABLOCKX", "PAGLOCK", "NOWAIT", "INDEX", "FORCESEEK", "SERIALIZABLE", "REPEATABLEREAD", "READCOMMITTED", "NOEXPAND", "FASTFIRSTROW"
        };

        private static readonly HashSet<string> Boundaries = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AND", "OR", "NOT", "WHEN", "THEN", "ELSE", "AS", "FROM", "WHERE", "ON", "SELECT", "BY", "ASC", "DESC", "IS", "IN", "LIKE", "BETWEEN", "SET", "VALUES",
            "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "FULL", "UNION", "ALL", "DISTINCT", "LIMIT", "GROUP", "ORDER", "HAVING", "INTO", "EXISTS", "ESCAPE",
            "RETURNING", "OFFSET", "UPDATE", "DELETE", "INSERT", "OVER", "PARTITION", "WITH", "EXCEPT", "INTERSECT", "TOP"
        };

        /// <summary>Names, hints, COLLATE and operator spellings T-SQL has and SQLite lacks.</summary>
        public static List<Tok> Normalize(List<Tok> t)
        {
            var r = new List<Tok>(t.Count);
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                if (k.IsName && i + 1 < t.Count && t[i + 1].IsOp("."))
                {
                    // The database part of db..obj and db.dbo.obj is dropped, so such names
                    // resolve to obj whatever database they name, unlike SQL Server, which looks
                    // in that database.
                    if (i + 3 < t.Count && t[i + 2].IsOp(".") && t[i + 3].IsName)
                    {
                        r.Add(t[i + 3]);
                        i += 3;
                        continue;
                    }
                    if (i + 4 < t.Count && t[i + 2].IsName && t[i + 3].IsOp(".") && t[i + 4].IsName)
                    {
                        if (t[i + 2].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                        {
                            r.Add(t[i + 4]);
                            i += 4;
                            continue;
                        }
                        if (k.Text.Equals("sys", StringComparison.OrdinalIgnoreCase) || k.Text.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
                        {
                            r.Add(Tok.Name(k.Text + "." + t[i + 2].Text));
                            i += 2;
                            continue;
                        }
                        i += 2;
                        k = t[i];
                        if (k.Text.Equals("sys", StringComparison.OrdinalIgnoreCase) || k.Text.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
                        {
                            r.Add(Tok.Name(k.Text + "." + t[i + 2].Text));
                            i += 2;
                            continue;
                        }
                    }
                    if (i + 2 < t.Count && t[i + 2].IsName)
                    {
                        if (k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                        {
                            r.Add(t[i + 2]);
                            i += 2;
                            continue;
                        }
                        if (k.Text.Equals("sys", StringComparison.OrdinalIgnoreCase) || k.Text.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
                        {
                            r.Add(Tok.Name(k.Text + "." + t[i + 2].Text));
                            i += 2;
                            continue;
                        }
                    }
                }
                // A parenthesised list made only of known hints, numbers, commas and = after WITH
                // or a table name is removed, so locking and index hints have no effect here,
                // unlike SQL Server, which applies them.
                if (k.IsOp("(") && i + 2 < t.Count && (r.Count > 0 && (r[^1].Is("WITH") || r[^1].IsName)))
                {
                    int c = Lexer.Close(t, i);
                    bool hints = c > i + 1, anyHint = false;
                    for (int j = i + 1; j < c && hints; j++)
                    {
                        if (t[j].Kind == TokKind.Word && Hints.Contains(t[j].Text)) anyHint = true;
                        if (!(t[j].IsOp(",") || t[j].Kind == TokKind.Word && Hints.Contains(t[j].Text) || t[j].Kind == TokKind.Number || t[j].IsOp("(") || t[j].IsOp(")") || t[j].IsOp("="))) hints = false;
                        if (t[j].Kind == TokKind.Word && !Hints.Contains(t[j].Text)) hints = false;
                    }
                    if (hints && anyHint && (r[^1].Is("WITH") || c == i + 2))
                    {
                        if (r[^1].Is("WITH")) r.RemoveAt(r.Count - 1);
                        i = c;
                        continue;
                    }
                }
                // COLLATE and its collation name are skipped, so the named collation does not
                // affect comparisons or sorting as it does in SQL Server.
                if (k.Is("COLLATE") && i + 1 < t.Count)
                {
                    i++;
                    continue;
                }
                if (k.IsOp("!<")) { r.Add(Tok.Op(">=")); continue; }
                if (k.IsOp("!>")) { r.Add(Tok.Op("<=")); continue; }
                // OPTION query hints are discarded whole, unlike SQL Server, which applies them to
                // the query.
                if (k.Is("OPTION") && i + 1 < t.Count && t[i + 1].IsOp("("))
                {
                    i = Lexer.Close(t, i + 1);
                    continue;
                }
                r.Add(k);
            }
            return r;
        }

        /// <summary>Full rewrite of normalized T-SQL tokens into SQLite text.</summary>
        public string ToSqlite(List<Tok> t)
        {
            _typer = new Typer(Catalog, VarType);
            _sources = Typer.Sources(t);
            var x = Fx(DateLiterals(t), 0, t.Count);
            x = Top(x);
            x = Plus(x);
            return Lexer.Write(x, true);
        }

        private static List<Tok> Call(string name, params List<Tok>[] args)
        {
            var r = new List<Tok> { Tok.Word(name), Tok.Op("(") };
            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0) r.Add(Tok.Op(","));
                r.AddRange(args[i]);
            }
            r.Add(Tok.Op(")"));
            return r;
        }

        /// <summary>Function calls, global variables and table variables.</summary>
        private List<Tok> Fx(List<Tok> t, int s, int e)
        {
            var r = new List<Tok>();
            for (int i = s; i < e; i++)
            {
                var k = t[i];
                if (k.Kind == TokKind.Word && i + 1 < e && t[i + 1].IsOp("(") && !(i > s && t[i - 1].IsOp(".")))
                {
                    int c = Lexer.Close(t, i + 1);
                    var args = Lexer.SplitCommas(t, i + 2, c);
                    List<Tok> A(int n) => n < args.Count ? Fx(args[n], 0, args[n].Count) : new List<Tok> { Tok.Word("NULL") };
                    List<Tok> Part(int n) => new List<Tok> { Tok.Str(args[n].Count > 0 ? args[n][0].Text : "") };
                    string name = k.Upper;
                    bool handled = true;
                    switch (name)
                    {
                        case "ISNULL": r.AddRange(Call("ifnull", A(0), A(1))); break;
                        case "LEN": r.AddRange(Call("tsql_len", A(0))); break;
                        case "LEFT": r.AddRange(Call("tsql_left", A(0), A(1))); break;
                        case "RIGHT": r.AddRange(Call("tsql_right", A(0), A(1))); break;
                        // SYSDATETIME becomes the same getdate call as CURRENT_TIMESTAMP, so it
                        // does not give SQL Server's datetime2 result with its finer precision.
                        case "SYSDATETIME": case "CURRENT_TIMESTAMP": r.AddRange(Call("getdate")); break;
                        case "COUNT_BIG": r.AddRange(Call("count", Fx(t, i + 2, c))); break;
                        // SCOPE_IDENTITY and @@IDENTITY both become last_insert_rowid, so the
                        // distinction SQL Server draws between the current scope and inserts made
                        // by triggers is lost.
                        case "SCOPE_IDENTITY": r.AddRange(Call("last_insert_rowid")); break;
                        case "DATEADD": r.AddRange(Call("tsql_dateadd", Part(0), A(1), A(2))); break;
                        case "DATEDIFF": r.AddRange(Call("tsql_datediff", Part(0), A(1), A(2))); break;
                        case "DATEPART": r.AddRange(Call("tsql_datepart", Part(0), A(1))); break;
                        case "DATENAME": r.AddRange(Call("tsql_datename", Part(0), A(1))); break;
                        case "CONVERT":
                        case "TRY_CONVERT":
                            r.AddRange(Call("tsql_convert", new List<Tok> { Tok.Str(string.Concat(args[0].Select(a => a.Text))) }, A(1), A(2), SourceType(args[0], args[1])));
                            break;
                        case "CAST":
                        case "TRY_CAST":
                            {
                                int asAt = -1, d = 0;
                                for (int j = i + 2; j < c; j++)
                                {
                                    if (t[j].IsOp("(")) d++;
                                    else if (t[j].IsOp(")")) d--;
                                    else if (d == 0 && t[j].Is("AS")) asAt = j;
                                }
                                if (asAt < 0) throw new SqlError(102, "Incorrect syntax near 'CAST'.");
                                string type = string.Concat(t.Skip(asAt + 1).Take(c - asAt - 1).Select(a => a.Text));
                                r.AddRange(Call("tsql_convert", new List<Tok> { Tok.Str(type) }, Fx(t, i + 2, asAt), new List<Tok> { Tok.Word("NULL") }, SourceType(t.GetRange(asAt + 1, c - asAt - 1), t.GetRange(i + 2, asAt - i - 2))));
                                break;
                            }
                        case "OBJECT_ID":
                        case "OBJECTPROPERTY":
                        case "COL_LENGTH":
                        case "IDENT_CURRENT":
                        case "DB_NAME":
                        case "OBJECT_NAME":
                            r.Add(Tok.Word(k.Text.ToLowerInvariant()));
                            r.Add(Tok.Op("("));
                            r.AddRange(Fx(t, i + 2, c));
                            r.Add(Tok.Op(")"));
                            break;
                        default:
                            handled = false;
                            break;
                    }
                    if (handled)
                    {
                        i = c;
                        continue;
                    }
                    r.Add(k);
                    r.Add(Tok.Op("("));
                    r.AddRange(Fx(t, i + 2, c));
                    r.Add(Tok.Op(")"));
                    i = c;
                    continue;
                }
                if (k.Is("CURRENT_TIMESTAMP"))
                {
                    r.AddRange(Call("getdate"));
                    continue;
                }
                if (k.Kind == TokKind.Var)
                {
                    switch (k.Upper)
                    {
                        case "@@IDENTITY": r.AddRange(Call("last_insert_rowid")); continue;
                        case "@@ROWCOUNT": r.Add(Tok.Num(RowCount.ToString())); continue;
                        case "@@TRANCOUNT": r.Add(Tok.Num(TranCount.ToString())); continue;
                        case "@@ERROR": r.Add(Tok.Num(LastError.ToString())); continue;
                        case "@@SPID": r.Add(Tok.Num(Spid.ToString())); continue;
                        // Always -1 in this stub, unlike SQL Server, where a successful FETCH sets
                        // it to 0.
                        case "@@FETCH_STATUS": r.Add(Tok.Num("-1")); continue;
                        // Fixed at 7, so SET DATEFIRST does not change it as it does in SQL
                        // Server.
                        case "@@DATEFIRST": r.Add(Tok.Num("7")); continue;
                        case "@@VERSION": r.Add(Tok.Str("Microsoft SQL Server 2019 (RTM) - 15.0.2000.5 (X64) Express Edition (64-bit)")); continue;
                        case "@@SERVERNAME": r.Add(Tok.Str("POPSTORE")); continue;
                        case "@@LANGUAGE": r.Add(Tok.Str("us_english")); continue;
                    }
                    if (Vars.TryGetValue(k.Text, out var v) && v.IsTable)
                    {
                        r.Add(Tok.Name(TableVar(k.Text)));
                        continue;
                    }
                }
                r.Add(k);
            }
            return r;
        }

        private static readonly HashSet<string> Comparisons = new HashSet<string> { "=", "<", ">", "<=", ">=", "<>", "!=" };

        /// <summary>A date string compared with a datetime column is written as stored ('2024-01-31' = midnight).</summary>
        private List<Tok> DateLiterals(List<Tok> t)
        {
            List<Tok> r = null;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind != TokKind.String || !Conv.TryDate(t[i].Text, out var d) || t[i].Text.Length < 6) continue;
                int col = -1;
                if (i >= 2 && (t[i - 1].Kind == TokKind.Op && Comparisons.Contains(t[i - 1].Text) || t[i - 1].Is("BETWEEN"))) col = i - 2;
                else if (i + 2 < t.Count && t[i + 1].Kind == TokKind.Op && Comparisons.Contains(t[i + 1].Text)) col = i + 2;
                else if (i >= 4 && t[i - 1].Is("AND") && t[i - 3].Is("BETWEEN")) col = i - 4;
                if (col < 0 || !t[col].IsName) continue;
                string q = null, name = t[col].Text;
                if (col >= 2 && t[col - 1].IsOp(".") && t[col - 2].IsName && col < i) q = t[col - 2].Text;
                else if (col + 2 < t.Count && t[col + 1].IsOp(".") && t[col + 2].IsName && col > i) { q = name; name = t[col + 2].Text; }
                if (_typer.Column(_sources, q, name).Kind != SqlKind.DateTime) continue;
                r ??= new List<Tok>(t);
                r[i] = Tok.Str(Conv.Date(d));
            }
            return r ?? t;
        }

        private Typer _typer;
        private Dictionary<string, object> _sources;

        /// <summary>The source type of a value converted to text ('money' prints two decimals), or NULL.</summary>
        private List<Tok> SourceType(List<Tok> target, List<Tok> expr)
        {
            if (!SqlType.Parse(string.Concat(target.Select(a => a.Text))).IsString || _typer == null) return new List<Tok> { Tok.Word("NULL") };
            var st = _typer.TypeOf(expr, _sources);
            return new List<Tok> { st.Kind == SqlKind.Unknown ? Tok.Word("NULL") : Tok.Str(st.ToString()) };
        }

        public static string TableVar(string name) => "#" + name;

        /// <summary>SELECT TOP n → LIMIT n at the end of that SELECT; UPDATE/DELETE TOP dropped.</summary>
        private static List<Tok> Top(List<Tok> t)
        {
            for (int guard = 0; guard < 100; guard++)
            {
                int sel = -1, top = -1;
                for (int i = 0; i < t.Count - 1; i++)
                {
                    if (t[i].Is("SELECT") || t[i].Is("UPDATE") || t[i].Is("DELETE"))
                    {
                        int j = i + 1;
                        if (t[i].Is("SELECT") && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) j++;
                        if (j < t.Count && t[j].Is("TOP"))
                        {
                            sel = i;
                            top = j;
                            break;
                        }
                    }
                }
                if (sel < 0) return t;
                int end = top + 1;
                List<Tok> n;
                if (t[end].IsOp("("))
                {
                    int c = Lexer.Close(t, end);
                    n = t.GetRange(end, c - end + 1);
                    end = c + 1;
                }
                else
                {
                    n = new List<Tok> { t[end] };
                    end++;
                }
                // With PERCENT no LIMIT is added, so every row is returned rather than the
                // requested share. WITH TIES is dropped, so tied rows past n are cut off. For
                // UPDATE and DELETE, TOP is removed, so all matching rows are changed. SQL Server
                // honours all three.
                bool percent = end < t.Count && t[end].Is("PERCENT");
                if (percent) end++;
                if (end + 1 < t.Count && t[end].Is("WITH") && t[end + 1].Is("TIES")) end += 2;
                var r = new List<Tok>(t.GetRange(0, top));
                int depth = 0, stop = t.Count;
                for (int i = end; i < t.Count; i++)
                {
                    if (t[i].IsOp("(")) depth++;
                    else if (t[i].IsOp(")")) { if (depth == 0) { stop = i; break; } depth--; }
                }
                r.AddRange(t.GetRange(end, stop - end));
                if (!percent && t[sel].Is("SELECT"))
                {
                    r.Add(Tok.Word("LIMIT"));
                    r.AddRange(n);
                }
                r.AddRange(t.GetRange(stop, t.Count - stop));
                t = r;
            }
            return t;
        }

        /// <summary>a + b → tsql_add(a, b), which concatenates strings and adds numbers as T-SQL's + does.</summary>
        private static List<Tok> Plus(List<Tok> t)
        {
            // Units: a token, a parenthesised group, or CASE...END, each rewritten inside.
            var units = new List<List<Tok>>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].IsOp("("))
                {
                    int c = Lexer.Close(t, i);
                    var u = new List<Tok> { t[i] };
                    u.AddRange(Plus(t.GetRange(i + 1, Math.Max(0, c - i - 1))));
                    if (c > i) u.Add(t[c]);
                    units.Add(u);
                    i = c;
                    continue;
                }
                if (t[i].Is("CASE"))
                {
                    int depth = 0, c = t.Count - 1;
                    for (int j = i; j < t.Count; j++)
                    {
                        if (t[j].Is("CASE")) depth++;
                        else if (t[j].Is("END")) { depth--; if (depth == 0) { c = j; break; } }
                    }
                    var u = new List<Tok> { t[i] };
                    u.AddRange(Plus(t.GetRange(i + 1, Math.Max(0, c - i - 1))));
                    if (c > i) u.Add(t[c]);
                    units.Add(u);
                    i = c;
                    continue;
                }
                units.Add(new List<Tok> { t[i] });
            }
            var r = new List<Tok>();
            var seg = new List<List<Tok>>();
            void Flush()
            {
                r.AddRange(Segment(seg));
                seg.Clear();
            }
            foreach (var u in units)
            {
                var k = u[0];
                bool boundary = u.Count == 1 && (k.Kind == TokKind.Op && (k.Text == "," || k.Text == "=" || k.Text == "<" || k.Text == ">" || k.Text == "<=" || k.Text == ">=" || k.Text == "<>" || k.Text == "!=" || k.Text == ";")
                    || k.Kind == TokKind.Word && Boundaries.Contains(k.Text));
                if (boundary)
                {
                    Flush();
                    r.Add(k);
                }
                else seg.Add(u);
            }
            Flush();
            return r;
        }

        private static List<Tok> Segment(List<List<Tok>> seg)
        {
            var flat = new List<Tok>();
            var operands = new List<List<Tok>>();
            var ops = new List<string>();
            var cur = new List<Tok>();
            bool prevOperand = false;
            foreach (var u in seg)
            {
                var k = u[0];
                bool op = u.Count == 1 && k.Kind == TokKind.Op && (k.Text == "+" || k.Text == "-" || k.Text == "&" || k.Text == "|" || k.Text == "^");
                if (op && prevOperand)
                {
                    operands.Add(cur);
                    ops.Add(k.Text);
                    cur = new List<Tok>();
                    prevOperand = false;
                    continue;
                }
                cur.AddRange(u);
                prevOperand = !(u.Count == 1 && k.Kind == TokKind.Op && k.Text != ")");
            }
            operands.Add(cur);
            if (!ops.Contains("+") && !ops.Contains("-"))
            {
                foreach (var u in seg) flat.AddRange(u);
                return flat;
            }
            var acc = operands[0];
            for (int i = 0; i < ops.Count; i++)
            {
                var next = new List<Tok>();
                if (ops[i] == "+" || ops[i] == "-")
                {
                    next.AddRange(Call(ops[i] == "+" ? "tsql_add" : "tsql_sub", acc, operands[i + 1]));
                }
                else
                {
                    next.Add(Tok.Op("("));
                    next.AddRange(acc);
                    next.Add(Tok.Op(")"));
                    next.Add(Tok.Op(ops[i]));
                    next.Add(Tok.Op("("));
                    next.AddRange(operands[i + 1]);
                    next.Add(Tok.Op(")"));
                }
                acc = next;
            }
            return acc;
        }
    }
}
