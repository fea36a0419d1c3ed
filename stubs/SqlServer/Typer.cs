// Stand-in for the store's SQL Server, written for this program: works out the SQL Server type and name of
// each column a T-SQL SELECT returns (SQLite itself keeps no types for expressions).
namespace SqlServer
{
    /// <summary>One item of a select list.</summary>
    internal sealed class SelectItem
    {
        public List<Tok> Expr = new List<Tok>();
        public string Alias;
        public bool Star;
        public int Start, End;
        public int ExprEnd;

        /// <summary>The name SQL Server gives the column: alias, column name, or empty.</summary>
        public string OutName
        {
            get
            {
                if (Alias != null) return Alias;
                if (Expr.Count == 1 && Expr[0].IsName && !Expr[0].Is("NULL")) return Expr[0].Text;
                if (Expr.Count == 3 && Expr[0].IsName && Expr[1].IsOp(".") && Expr[2].IsName) return Expr[2].Text;
                return "";
            }
        }

        public bool IsColumnRef => (Expr.Count == 1 && Expr[0].IsName && !Expr[0].Is("NULL")) || (Expr.Count == 3 && Expr[0].IsName && Expr[1].IsOp(".") && Expr[2].IsName);
    }

    /// <summary>Infers SQL Server types of T-SQL expressions.</summary>
    internal sealed class Typer
    {
        private static readonly HashSet<string> ClauseWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "FROM", "INTO", "WHERE", "GROUP", "ORDER", "UNION", "HAVING", "EXCEPT", "INTERSECT", "OPTION", "FOR", "WINDOW", "LIMIT"
        };

        private static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "END", "NULL", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "FULL", "CROSS", "GROUP", "ORDER", "UNION", "SELECT", "AS", "WITH", "SET", "HAVING", "BY", "ASC", "DESC", "INTO", "VALUES", "WHEN", "THEN", "ELSE", "CASE", "IS", "IN", "LIKE", "BETWEEN", "EXISTS", "DISTINCT", "ALL", "TOP", "APPLY", "OUTPUT", "PERCENT", "TIES", "LIMIT", "OFFSET", "OPTION", "FOR", "EXCEPT", "INTERSECT", "COLLATE", "DEFAULT", "USING"
        };

        private readonly Catalog _catalog;
        private int _depth;
        private readonly Func<string, SqlType> _varType;

        public Typer(Catalog catalog, Func<string, SqlType> varType)
        {
            _catalog = catalog;
            _varType = varType;
        }

        public static bool IsNotAlias(string w) => NotAlias.Contains(w);

        /// <summary>Parses the select list that follows the SELECT at index sel; returns the items (token ranges in t).</summary>
        public static List<SelectItem> Items(List<Tok> t, int sel, out int listEnd)
        {
            int i = sel + 1;
            if (i < t.Count && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
            if (i < t.Count && t[i].Is("TOP"))
            {
                i++;
                if (i < t.Count && t[i].IsOp("(")) i = Lexer.Close(t, i) + 1; else i++;
                if (i < t.Count && t[i].Is("PERCENT")) i++;
                if (i + 1 < t.Count && t[i].Is("WITH") && t[i + 1].Is("TIES")) i += 2;
            }
            var items = new List<SelectItem>();
            int depth = 0, caseDepth = 0, start = i;
            int j = i;
            for (; j <= t.Count; j++)
            {
                bool end = j == t.Count;
                if (!end)
                {
                    var k = t[j];
                    if (k.IsOp("(")) depth++;
                    else if (k.IsOp(")")) { if (depth == 0) end = true; else depth--; }
                    else if (k.Is("CASE")) caseDepth++;
                    else if (k.Is("END") && caseDepth > 0) caseDepth--;
                    else if (depth == 0 && caseDepth == 0 && (k.Kind == TokKind.Word && ClauseWords.Contains(k.Text) || k.IsOp(";"))) end = true;
                    if (!end && !(depth == 0 && caseDepth == 0 && k.IsOp(","))) continue;
                }
                if (j > start) items.Add(MakeItem(t, start, j));
                start = j + 1;
                if (end) break;
            }
            listEnd = Math.Min(j, t.Count);
            return items;
        }

        private static SelectItem MakeItem(List<Tok> t, int s, int e)
        {
            var it = new SelectItem { Start = s, End = e, ExprEnd = e };
            var x = t.GetRange(s, e - s);
            if (x.Count >= 2 && x[x.Count - 2].Is("AS") && (x[^1].IsName || x[^1].Kind == TokKind.String))
            {
                it.Alias = x[^1].Text;
                x.RemoveRange(x.Count - 2, 2);
                it.ExprEnd = e - 2;
            }
            else if (x.Count >= 3 && x[0].Kind != TokKind.Var && x[1].IsOp("=") && x[0].IsName)
            {
                it.Alias = x[0].Text;
                x.RemoveRange(0, 2);
            }
            else if (x.Count >= 2 && (x[^1].Kind == TokKind.Quoted || x[^1].Kind == TokKind.String || (x[^1].Kind == TokKind.Word && !NotAlias.Contains(x[^1].Text)))
                && !x[^2].IsOp(".") && (x[^2].IsName || x[^2].IsOp(")") || x[^2].Kind == TokKind.Number || x[^2].Kind == TokKind.String || x[^2].Kind == TokKind.Var || x[^2].Is("END") || x[^2].Is("NULL")))
            {
                if (!(x[^2].Kind == TokKind.Word && NotAlias.Contains(x[^2].Text) && !x[^2].Is("END") && !x[^2].Is("NULL")))
                {
                    it.Alias = x[^1].Text;
                    x.RemoveAt(x.Count - 1);
                    it.ExprEnd = e - 1;
                }
            }
            it.Star = (x.Count == 1 && x[0].IsOp("*")) || (x.Count >= 3 && x[^1].IsOp("*") && x[^2].IsOp("."));
            it.Expr = x;
            return it;
        }

        /// <summary>The tables (by alias) a statement names in its FROM/JOIN clauses; derived tables by their tokens.</summary>
        public static Dictionary<string, object> Sources(List<Tok> t)
        {
            var map = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < t.Count - 1; i++)
            {
                if (!(t[i].Is("FROM") || t[i].Is("JOIN") || t[i].Is("UPDATE") || t[i].Is("INTO") || (t[i].IsOp(",") && InFrom(t, i)))) continue;
                int j = i + 1;
                object src;
                string name;
                if (t[j].IsOp("("))
                {
                    int c = Lexer.Close(t, j);
                    if (j + 1 < t.Count && t[j + 1].Is("SELECT")) src = t.GetRange(j + 1, c - j - 1); else continue;
                    name = null;
                    j = c + 1;
                }
                else if (t[j].IsName || t[j].Kind == TokKind.Var)
                {
                    name = t[j].Text;
                    src = name;
                    j++;
                }
                else continue;
                if (j < t.Count && t[j].Is("AS")) j++;
                if (j < t.Count && t[j].IsName && !NotAlias.Contains(t[j].Text) && !(t[j].Kind == TokKind.Word && (t[j].Is("WITH") || t[j].Is("NOLOCK")))) name = t[j].Text;
                if (name != null && !map.ContainsKey(name)) map[name] = src;
            }
            return map;
        }

        private static bool InFrom(List<Tok> t, int comma)
        {
            int depth = 0;
            for (int i = comma - 1; i >= 0; i--)
            {
                if (t[i].IsOp(")")) depth++;
                else if (t[i].IsOp("(")) { if (depth == 0) return false; depth--; }
                else if (depth == 0)
                {
                    if (t[i].Is("FROM")) return true;
                    if (t[i].Is("SELECT") || t[i].Is("WHERE") || t[i].Is("SET") || t[i].Is("BY") || t[i].Is("VALUES") || t[i].Is("ON")) return false;
                }
            }
            return false;
        }

        /// <summary>Types of the items of a SELECT (at index sel in t), merged over UNION branches.</summary>
        public List<SqlType> SelectTypes(List<Tok> t, int sel, List<SelectItem> items)
        {
            var sources = Sources(t);
            var types = items.Select(it => it.Star ? SqlType.Unknown : TypeOf(it.Expr, sources)).ToList();
            // Further UNION branches at the same level.
            int depth = 0;
            for (int i = sel; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) { depth--; if (depth < 0) break; }
                else if (depth == 0 && t[i].Is("UNION") || depth == 0 && t[i].Is("EXCEPT") || depth == 0 && t[i].Is("INTERSECT"))
                {
                    int s = i + 1;
                    if (s < t.Count && t[s].Is("ALL")) s++;
                    if (s < t.Count && t[s].Is("SELECT"))
                    {
                        var other = Items(t, s, out _);
                        for (int k = 0; k < Math.Min(other.Count, types.Count); k++)
                        {
                            if (!other[k].Star && !items[k].Star) types[k] = SqlType.Max(types[k], TypeOf(other[k].Expr, sources));
                        }
                    }
                }
            }
            return types;
        }

        public SqlType Column(Dictionary<string, object> sources, string qualifier, string column)
        {
            if (qualifier != null)
            {
                if (sources.TryGetValue(qualifier, out var src)) return FromSource(src, column);
                return _catalog.ColumnType(qualifier, column);
            }
            // Without a qualifier, the first source that has the column wins, whereas SQL Server
            // raises an ambiguous column name error when more than one source has it.
            foreach (var src in sources.Values)
            {
                var t = FromSource(src, column);
                if (t.Kind != SqlKind.Unknown) return t;
            }
            return SqlType.Unknown;
        }

        private SqlType FromSource(object src, string column)
        {
            if (src is string table)
            {
                var ct = _catalog.ColumnType(table, column);
                if (ct.Kind != SqlKind.Unknown || _depth > 8) return ct;
                var view = _catalog.ViewSelect(table);
                if (view == null) return ct;
                _depth++;
                try
                {
                    return FromSource(view, column);
                }
                finally
                {
                    _depth--;
                }
            }
            var sub = (List<Tok>)src;
            var items = Items(sub, 0, out _);
            var subSources = Sources(sub);
            List<SqlType> types = null;
            foreach (var it in items)
            {
                if (it.Star)
                {
                    string q = it.Expr.Count >= 3 ? it.Expr[0].Text : null;
                    var t = Column(subSources, q, column);
                    if (t.Kind != SqlKind.Unknown) return t;
                    continue;
                }
                if (string.Equals(it.OutName, column, StringComparison.OrdinalIgnoreCase))
                {
                    types ??= SelectTypes(sub, 0, items);
                    return types[items.IndexOf(it)];
                }
            }
            return SqlType.Unknown;
        }

        /// <summary>The type of an expression.</summary>
        public SqlType TypeOf(List<Tok> x, Dictionary<string, object> sources)
        {
            try
            {
                return Type(x, 0, x.Count, sources);
            }
            catch (Exception)
            {
                return SqlType.Unknown;
            }
        }

        private SqlType Type(List<Tok> x, int s, int e, Dictionary<string, object> src)
        {
            if (e <= s) return SqlType.Unknown;
            // Whole expression in parentheses.
            if (x[s].IsOp("(") && Lexer.Close(x, s) == e - 1)
            {
                if (s + 1 < e && x[s + 1].Is("SELECT"))
                {
                    var sub = x.GetRange(s + 1, e - s - 2);
                    var items = Items(sub, 0, out _);
                    return items.Count > 0 ? TypeOf(items[0].Expr, Sources(sub)) : SqlType.Unknown;
                }
                return Type(x, s + 1, e - 1, src);
            }
            // Split at the lowest-precedence top-level binary operator (+ - & | ^, then * / %).
            foreach (var ops in new[] { new[] { "+", "-", "&", "|", "^" }, new[] { "*", "/", "%" } })
            {
                int depth = 0, caseDepth = 0;
                var parts = new List<(int, int)>();
                var opsFound = new List<string>();
                int ps = s;
                for (int i = s; i < e; i++)
                {
                    var k = x[i];
                    if (k.IsOp("(")) depth++;
                    else if (k.IsOp(")")) depth--;
                    else if (k.Is("CASE")) caseDepth++;
                    else if (k.Is("END")) caseDepth--;
                    else if (depth == 0 && caseDepth == 0 && k.Kind == TokKind.Op && ops.Contains(k.Text) && i > ps && !IsOperatorTok(x[i - 1]))
                    {
                        parts.Add((ps, i));
                        opsFound.Add(k.Text);
                        ps = i + 1;
                    }
                }
                if (parts.Count > 0)
                {
                    parts.Add((ps, e));
                    var types = parts.Select(p => Type(x, p.Item1, p.Item2, src)).ToList();
                    if (opsFound.All(o => o == "+") && types.Any(t => t.IsString) && types.All(t => t.IsString || t.Kind == SqlKind.Unknown)) return SqlType.NVarChar;
                    SqlType r = SqlType.Unknown;
                    foreach (var t in types) r = SqlType.Max(r, t.IsString ? SqlType.Unknown : t);
                    if (r.Kind == SqlKind.Bit) r = SqlType.Int;
                    return r.Kind == SqlKind.Unknown && types.Any(t => t.IsString) ? SqlType.NVarChar : r;
                }
            }
            var f = x[s];
            if ((f.IsOp("-") || f.IsOp("+") || f.IsOp("~")) && e - s > 1) return Type(x, s + 1, e, src);
            if (e - s == 1)
            {
                switch (f.Kind)
                {
                    case TokKind.Number:
                        if (f.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return SqlType.VarBinary;
                        if (f.Text.Contains('e') || f.Text.Contains('E')) return SqlType.Float;
                        if (f.Text.Contains('.'))
                        {
                            int sc = f.Text.Length - f.Text.IndexOf('.') - 1;
                            // A literal such as 1.25 gets precision 38 and scale 2 here, whereas
                            // SQL Server gives it only the precision its digits need,
                            // decimal(3,2).
                            return new SqlType(SqlKind.Decimal, 38, (byte)sc);
                        }
                        return long.TryParse(f.Text, out long l) && l <= int.MaxValue ? SqlType.Int : new SqlType(SqlKind.Decimal, 38, 0);
                    case TokKind.String: return SqlType.NVarChar;
                    case TokKind.Var: return VarType(f.Text);
                    case TokKind.Quoted: return Column(src, null, f.Text);
                    case TokKind.Word:
                        if (f.Is("NULL")) return SqlType.Unknown;
                        if (f.Is("CURRENT_TIMESTAMP")) return SqlType.DateTime;
                        return Column(src, null, f.Text);
                }
            }
            if (e - s == 3 && x[s].IsName && x[s + 1].IsOp(".") && x[s + 2].IsName) return Column(src, x[s].Text, x[s + 2].Text);
            if (f.Is("CASE"))
            {
                SqlType r = SqlType.Unknown;
                int depth = 0, caseDepth = 0, from = -1;
                for (int i = s + 1; i < e; i++)
                {
                    var k = x[i];
                    if (k.IsOp("(")) depth++;
                    else if (k.IsOp(")")) depth--;
                    else if (k.Is("CASE")) caseDepth++;
                    else if (k.Is("END") && caseDepth > 0) caseDepth--;
                    else if (depth == 0 && caseDepth == 0 && (k.Is("WHEN") || k.Is("ELSE") || k.Is("END") || k.Is("THEN")))
                    {
                        if (from >= 0) r = SqlType.Max(r, Type(x, from, i, src));
                        from = k.Is("THEN") || k.Is("ELSE") ? i + 1 : -1;
                    }
                }
                return r;
            }
            if (f.Kind == TokKind.Word && s + 1 < e && x[s + 1].IsOp("("))
            {
                // f(...) OVER (...): the type of f(...).
                int close = Lexer.Close(x, s + 1);
                if (close + 2 < e && x[close + 1].Is("OVER") && x[close + 2].IsOp("(") && Lexer.Close(x, close + 2) == e - 1) return Type(x, s, close + 1, src);
            }
            if (f.Kind == TokKind.Word && s + 1 < e && x[s + 1].IsOp("(") && Lexer.Close(x, s + 1) == e - 1)
            {
                var args = Lexer.SplitCommas(x, s + 2, e - 1);
                SqlType A(int n) => n < args.Count ? TypeOf(args[n], src) : SqlType.Unknown;
                switch (f.Upper)
                {
                    // SIGN is typed int here whatever its argument, whereas SQL Server returns the
                    // argument's own type, such as float, decimal or money.
                    case "COUNT": case "ERROR_NUMBER": case "LEN": case "CHARINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "DATALENGTH": case "OBJECT_ID": case "ISNUMERIC": case "ISDATE": case "PATINDEX": case "COL_LENGTH": case "OBJECTPROPERTY": case "ASCII": case "UNICODE": case "SIGN":
                        return SqlType.Int;
                    case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE":
                        return SqlType.BigInt;
                    case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "DATEADD": case "EOMONTH":
                        return SqlType.DateTime;
                    case "NEWID": return SqlType.Guid;
                    case "SCOPE_IDENTITY": case "IDENT_CURRENT": return SqlType.Identity;
                    case "SUM":
                        {
                            var a = A(0);
                            // SUM of a bit argument is typed int here, whereas SQL Server rejects
                            // a bit operand for SUM with an error.
                            if (a.Kind == SqlKind.SmallInt || a.Kind == SqlKind.TinyInt || a.Kind == SqlKind.Bit) return SqlType.Int;
                            if (a.Kind == SqlKind.Real) return SqlType.Float;
                            if (a.Kind == SqlKind.Decimal) return new SqlType(SqlKind.Decimal, 38, a.Scale);
                            return a;
                        }
                    case "AVG":
                        {
                            var a = A(0);
                            if (a.Kind == SqlKind.SmallInt || a.Kind == SqlKind.TinyInt) return SqlType.Int;
                            if (a.Kind == SqlKind.Decimal) return new SqlType(SqlKind.Decimal, 38, Math.Max((byte)6, a.Scale));
                            return a;
                        }
                    case "MAX": case "MIN": case "ABS": case "FLOOR": case "CEILING": case "ROUND":
                        return args.Count > 0 && args[0].Count > 1 && args[0][0].Is("DISTINCT") ? TypeOf(args[0].Skip(1).ToList(), src) : A(0);
                    case "ISNULL":
                        {
                            var a = A(0);
                            return a.Kind != SqlKind.Unknown ? a : A(1);
                        }
                    case "COALESCE":
                        {
                            SqlType r = SqlType.Unknown;
                            for (int n = 0; n < args.Count; n++) r = SqlType.Max(r, A(n));
                            return r;
                        }
                    case "NULLIF": return A(0);
                    case "IIF": return SqlType.Max(A(1), A(2));
                    case "CAST":
                        {
                            var inner = args[0];
                            int asAt = -1, d = 0;
                            for (int n = 0; n < inner.Count; n++)
                            {
                                if (inner[n].IsOp("(")) d++;
                                else if (inner[n].IsOp(")")) d--;
                                else if (d == 0 && inner[n].Is("AS")) asAt = n;
                            }
                            return asAt < 0 ? SqlType.Unknown : SqlType.Parse(string.Concat(inner.Skip(asAt + 1).Select(k => k.Text)));
                        }
                    case "CONVERT": case "TRY_CONVERT":
                        return SqlType.Parse(string.Concat(args[0].Select(k => k.Text)));
                    // POWER is typed float here, whereas SQL Server gives it the type of its first
                    // argument, so POWER(2, 3) is int.
                    case "POWER": case "SQRT": case "EXP": case "LOG": case "RAND": case "PI": case "SQUARE":
                        return SqlType.Float;
                    case "SUBSTRING": case "ERROR_MESSAGE": case "LEFT": case "RIGHT": case "LTRIM": case "RTRIM": case "TRIM": case "UPPER": case "LOWER": case "REPLACE": case "REPLICATE": case "SPACE": case "STR": case "DATENAME": case "DB_NAME": case "OBJECT_NAME": case "REVERSE": case "STUFF": case "CHAR": case "NCHAR": case "CONCAT": case "USER_NAME": case "SUSER_SNAME": case "HOST_NAME": case "APP_NAME": case "FORMAT": case "QUOTENAME": case "SERVERPROPERTY": case "STRING_AGG":
                        return SqlType.NVarChar;
                }
            }
            if (x[e - 1].IsOp(")") && f.Kind == TokKind.Word && (f.Is("ROW_NUMBER") || f.Is("RANK") || f.Is("DENSE_RANK"))) return SqlType.BigInt;
            if (f.Kind == TokKind.Word && (f.Is("COUNT") || f.Is("COUNT_BIG")) && x[e - 1].IsOp(")")) return f.Is("COUNT") ? SqlType.Int : SqlType.BigInt;
            return SqlType.Unknown;
        }

        private static bool IsOperatorTok(Tok t) => t.Kind == TokKind.Op && t.Text != ")" || t.Kind == TokKind.Word && NotAlias.Contains(t.Text) && !t.Is("END") && !t.Is("NULL");

        private SqlType VarType(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "@@IDENTITY": return SqlType.Identity;
                // @@SPID is typed int here, whereas SQL Server returns it as smallint.
                case "@@ROWCOUNT": case "@@TRANCOUNT": case "@@ERROR": case "@@SPID": case "@@FETCH_STATUS": return SqlType.Int;
                case "@@VERSION": case "@@SERVERNAME": return SqlType.NVarChar;
            }
            return _varType(name) ?? SqlType.Unknown;
        }
    }
}
