// Stand-in for the store's SQL Server, written for this program: splits a T-SQL batch into statements and
// control-of-flow blocks (IF/ELSE, WHILE, BEGIN...END, TRY/CATCH, GO).
namespace SqlServer
{
    /// <summary>
    /// Turns a token list into a tree of Stmt nodes. Parse reads top-level statements, and One
    /// picks TRY/CATCH, a BEGIN...END block, IF/WHILE with its Then and Else branches, or a plain
    /// statement. Until gathers a block's statements up to its END, and Collect takes a plain
    /// statement's tokens up to a semicolon, END, ELSE or a keyword that IsStart accepts as the
    /// next statement's start. Where semicolons are left out, statement ends are guessed from the
    /// keyword lists in Starts and IsStart rather than from SQL Server's full grammar.
    /// </summary>
    internal sealed class Stmt
    {
        public string Kind = "SIMPLE";
        public List<Tok> T = new List<Tok>();
        public List<Tok> Cond;
        public List<Stmt> Body;
        public List<Stmt> Catch;
        public Stmt Then, Else;
    }

    internal static class Parser
    {
        private static readonly HashSet<string> Starts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "WHILE", "BEGIN", "EXEC", "EXECUTE", "PRINT", "RETURN", "CREATE", "DROP", "ALTER",
            "TRUNCATE", "USE", "COMMIT", "ROLLBACK", "RAISERROR", "THROW", "GRANT", "REVOKE", "DENY", "DBCC", "DEALLOCATE", "BREAK", "CONTINUE", "SAVE", "CHECKPOINT",
            "WAITFOR", "GO", "MERGE", "WITH", "FETCH", "OPEN", "CLOSE"
        };

        public static List<Stmt> Parse(List<Tok> t)
        {
            int i = 0;
            var list = new List<Stmt>();
            while (true)
            {
                while (i < t.Count && t[i].IsOp(";")) i++;
                if (i >= t.Count) break;
                if (t[i].Is("END") || t[i].Is("ELSE")) throw new SqlError(156, "Incorrect syntax near the keyword '" + t[i].Text + "'.");
                list.Add(One(t, ref i));
            }
            return list;
        }

        private static Stmt One(List<Tok> t, ref int i)
        {
            while (i < t.Count && t[i].IsOp(";")) i++;
            if (i >= t.Count) throw new SqlError(102, "Incorrect syntax near the end of the batch.");
            var k = t[i];
            if (k.Is("BEGIN") && i + 1 < t.Count && t[i + 1].Is("TRY"))
            {
                i += 2;
                var body = Until(t, ref i, "TRY");
                if (i < t.Count && t[i].Is("BEGIN") && i + 1 < t.Count && t[i + 1].Is("CATCH"))
                {
                    i += 2;
                    var c = Until(t, ref i, "CATCH");
                    return new Stmt { Kind = "TRY", Body = body, Catch = c };
                }
                throw new SqlError(102, "Incorrect syntax near 'TRY'.");
            }
            if (k.Is("BEGIN") && !(i + 1 < t.Count && (t[i + 1].Is("TRAN") || t[i + 1].Is("TRANSACTION") || t[i + 1].Is("DISTRIBUTED"))))
            {
                i++;
                var body = Until(t, ref i, null);
                return new Stmt { Kind = "BLOCK", Body = body };
            }
            if (k.Is("IF") || k.Is("WHILE"))
            {
                i++;
                var cond = Collect(t, ref i, k.Upper, true);
                if (cond.Count == 0) throw new SqlError(102, "Incorrect syntax near '" + k.Text + "'.");
                var s = new Stmt { Kind = k.Upper, Cond = cond };
                s.Then = One(t, ref i);
                while (i < t.Count && t[i].IsOp(";")) i++;
                if (k.Is("IF") && i < t.Count && t[i].Is("ELSE"))
                {
                    i++;
                    s.Else = One(t, ref i);
                }
                return s;
            }
            return new Stmt { T = Collect(t, ref i, k.Upper, false) };
        }

        private static List<Stmt> Until(List<Tok> t, ref int i, string second)
        {
            var list = new List<Stmt>();
            while (true)
            {
                while (i < t.Count && t[i].IsOp(";")) i++;
                if (i >= t.Count) throw new SqlError(102, "Incorrect syntax near the end of the batch. An END is missing.");
                if (t[i].Is("END") && (second == null || (i + 1 < t.Count && t[i + 1].Is(second))))
                {
                    i += second == null ? 1 : 2;
                    return list;
                }
                list.Add(One(t, ref i));
            }
        }

        /// <summary>Collects one statement's tokens (or an IF/WHILE condition when cond is set).</summary>
        private static List<Tok> Collect(List<Tok> t, ref int i, string first, bool cond)
        {
            var res = new List<Tok>();
            int start = i;
            bool routine = !cond && (first == "CREATE" || first == "ALTER") && i + 1 < t.Count &&
                (t[i + 1].Is("PROCEDURE") || t[i + 1].Is("PROC") || t[i + 1].Is("FUNCTION") || t[i + 1].Is("TRIGGER") || (t[i + 1].Is("OR") && i + 3 < t.Count));
            if (routine)
            {
                while (i < t.Count && !t[i].Is("GO")) res.Add(t[i++]);
                return res;
            }
            int depth = 0, caseDepth = 0;
            bool seenSelect = false, seenValues = false, seenSet = false, seenView = false, seenDml = false;
            for (; i < t.Count; i++)
            {
                var k = t[i];
                if (depth == 0 && caseDepth == 0 && (i > start || cond))
                {
                    if (k.IsOp(";")) { i++; break; }
                    if (k.Is("END") || k.Is("ELSE")) break;
                    if (k.Kind == TokKind.Word && Starts.Contains(k.Text) && IsStart(t, i, first, cond, seenSelect, seenValues, seenSet, seenView, seenDml)) break;
                }
                if (k.IsOp("(")) depth++;
                else if (k.IsOp(")")) depth--;
                else if (k.Is("CASE")) caseDepth++;
                else if (k.Is("END") && caseDepth > 0) caseDepth--;
                if (depth == 0)
                {
                    if (k.Is("SELECT")) seenSelect = true;
                    if (k.Is("VALUES") || (k.Is("DEFAULT") && i + 1 < t.Count && t[i + 1].Is("VALUES"))) seenValues = true;
                    if (k.Is("SET")) seenSet = true;
                    if (k.Is("VIEW")) seenView = true;
                    if (i > start && (k.Is("INSERT") || k.Is("UPDATE") || k.Is("DELETE"))) seenDml = true;
                }
                res.Add(k);
            }
            return res;
        }

        private static bool IsStart(List<Tok> t, int i, string first, bool cond, bool seenSelect, bool seenValues, bool seenSet, bool seenView, bool seenDml)
        {
            var k = t[i];
            var prev = i > 0 ? t[i - 1] : null;
            if (cond)
            {
                // An IF condition ends where its statement begins.
                return !(k.Is("SET") && false);
            }
            switch (k.Upper)
            {
                case "SELECT":
                    if (prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.IsOp("("))) return false;
                    if (first == "INSERT" && !seenSelect && !seenValues) return false;
                    if ((first == "CREATE" || first == "ALTER") && seenView && !seenSelect) return false;
                    if (first == "WITH" && !seenSelect && !seenDml) return false;
                    if (first == "DECLARE" && prev != null && prev.Is("FOR")) return false;
                    return true;
                case "INSERT":
                case "UPDATE":
                case "DELETE":
                    if (prev != null && (prev.Is("ON") || prev.IsOp(","))) return false;
                    if (first == "WITH" && !seenSelect && !seenDml) return false;
                    if (first == "GRANT" || first == "DENY" || first == "REVOKE") return false;
                    return true;
                case "SET":
                    if (first == "UPDATE" && !seenSet) return false;
                    if (first == "ALTER") return false;
                    if (prev != null && (prev.Is("DELETE") || prev.Is("UPDATE"))) return false;
                    return true;
                case "EXEC":
                case "EXECUTE":
                    return !(first == "INSERT" && !seenSelect && !seenValues) && first != "GRANT";
                case "IF":
                    return !(prev != null && (prev.Is("TABLE") || prev.Is("VIEW") || prev.Is("INDEX") || prev.Is("PROCEDURE") || prev.Is("PROC") || prev.Is("FUNCTION") || prev.Is("TRIGGER") || prev.Is("DATABASE")));
                case "DROP":
                case "ALTER":
                    return first != "ALTER";
                case "WITH":
                    return first != "CREATE" && first != "ALTER" && i + 2 < t.Count && t[i + 1].IsName && (t[i + 2].Is("AS") || t[i + 2].IsOp("("));
                case "OPEN":
                case "CLOSE":
                case "FETCH":
                    return prev == null || !prev.IsOp(",") && !prev.Is("AS") && !prev.Is("SELECT");
                default:
                    return true;
            }
        }
    }
}
