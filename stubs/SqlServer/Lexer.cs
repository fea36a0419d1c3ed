// Stand-in for the store's SQL Server, written for this program: splits T-SQL text into tokens and writes
// tokens back as SQLite text.
using System.Text;

namespace SqlServer
{
    internal enum TokKind
    {
        Word, Quoted, String, Number, Var, Op
    }

    /// <summary>One T-SQL token. Word: a plain name or keyword; Quoted: a [name] or "name"; Var: @x / @@x.</summary>
    internal sealed class Tok
    {
        public TokKind Kind;
        public string Text;
        public bool Unicode;

        public Tok(TokKind kind, string text)
        {
            Kind = kind;
            Text = text;
        }

        public bool IsName => Kind == TokKind.Word || Kind == TokKind.Quoted;
        public bool Is(string word) => Kind == TokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string op) => Kind == TokKind.Op && Text == op;
        public string Upper => Text.ToUpperInvariant();

        public static Tok Word(string s) => new Tok(TokKind.Word, s);
        public static Tok Name(string s) => new Tok(TokKind.Quoted, s);
        public static Tok Str(string s) => new Tok(TokKind.String, s);
        public static Tok Op(string s) => new Tok(TokKind.Op, s);
        public static Tok Num(string s) => new Tok(TokKind.Number, s);

        public override string ToString() => Kind == TokKind.String ? "'" + Text + "'" : Text;
    }

    internal static class Lexer
    {
        /// <summary>Splits T-SQL into tokens (comments and blanks dropped).</summary>
        public static List<Tok> Lex(string sql)
        {
            var list = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (i + 1 < n && sql[i] == '/' && sql[i + 1] == '*') { depth++; i += 2; }
                        else if (i + 1 < n && sql[i] == '*' && sql[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    }
                    while (i < n && depth > 0);
                    continue;
                }
                if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'')
                {
                    i++;
                    var t = ReadString(sql, ref i);
                    t.Unicode = true;
                    list.Add(t);
                    continue;
                }
                if (c == '\'')
                {
                    list.Add(ReadString(sql, ref i));
                    continue;
                }
                if (c == '[')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == ']')
                        {
                            if (i + 1 < n && sql[i + 1] == ']') { sb.Append(']'); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    list.Add(new Tok(TokKind.Quoted, sb.ToString()));
                    continue;
                }
                if (c == '"')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == '"')
                        {
                            if (i + 1 < n && sql[i + 1] == '"') { sb.Append('"'); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    list.Add(new Tok(TokKind.Quoted, sb.ToString()));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    int s = i;
                    if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                    {
                        i += 2;
                        while (i < n && Uri.IsHexDigit(sql[i])) i++;
                        list.Add(new Tok(TokKind.Number, sql.Substring(s, i - s)));
                        continue;
                    }
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || ((sql[i + 1] == '-' || sql[i + 1] == '+') && i + 2 < n && char.IsDigit(sql[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    list.Add(new Tok(TokKind.Number, sql.Substring(s, i - s)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
                {
                    int s = i;
                    i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '@' || sql[i] == '$')) i++;
                    string w = sql.Substring(s, i - s);
                    list.Add(new Tok(c == '@' ? TokKind.Var : TokKind.Word, w));
                    continue;
                }
                string two = i + 1 < n ? sql.Substring(i, 2) : "";
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "::")
                {
                    list.Add(Tok.Op(two));
                    i += 2;
                    continue;
                }
                list.Add(Tok.Op(c.ToString()));
                i++;
            }
            return list;
        }

        private static Tok ReadString(string sql, ref int i)
        {
            var sb = new StringBuilder();
            i++;
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    if (i + 1 < sql.Length && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                    i++;
                    break;
                }
                sb.Append(sql[i++]);
            }
            return Tok.Str(sb.ToString());
        }

        /// <summary>Writes tokens as SQLite text.</summary>
        public static string Write(IEnumerable<Tok> toks) => Write(toks, false);

        /// <summary>Writes tokens as SQLite text; with collate, string literals compare as SQL Server's collation does.</summary>
        public static string Write(IEnumerable<Tok> toks, bool collate)
        {
            var sb = new StringBuilder();
            Tok prev = null;
            foreach (var t in toks)
            {
                if (prev != null && !(t.IsOp(".") || prev.IsOp(".") || t.IsOp(",") || t.IsOp(")") || prev.IsOp("(") || (t.IsOp("(") && prev.IsName))) sb.Append(' ');
                switch (t.Kind)
                {
                    case TokKind.String:
                        sb.Append('\'').Append(t.Text.Replace("'", "''")).Append('\'');
                        if (collate && !(prev != null && prev.Is("AS"))) sb.Append(" COLLATE TSQL");
                        break;
                    case TokKind.Quoted: sb.Append('[').Append(t.Text).Append(']'); break;
                    case TokKind.Word: sb.Append(t.Text.IndexOf('#') >= 0 || t.Text.IndexOf('$') >= 0 ? "[" + t.Text + "]" : t.Text); break;
                    case TokKind.Number:
                        if (t.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) sb.Append("X'").Append(t.Text.Substring(2).Length % 2 == 1 ? "0" + t.Text.Substring(2) : t.Text.Substring(2)).Append('\'');
                        else sb.Append(t.Text);
                        break;
                    default: sb.Append(t.Text); break;
                }
                prev = t;
            }
            return sb.ToString();
        }

        /// <summary>Index of the token that closes the parenthesis opened at start.</summary>
        public static int Close(List<Tok> t, int start)
        {
            int depth = 0;
            for (int i = start; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) { depth--; if (depth == 0) return i; }
            }
            return t.Count - 1;
        }

        /// <summary>Splits t[from..to) at top-level commas.</summary>
        public static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0, caseDepth = 0;
            for (int i = from; i < to; i++)
            {
                var k = t[i];
                if (k.IsOp("(")) depth++;
                else if (k.IsOp(")")) depth--;
                else if (k.Is("CASE")) caseDepth++;
                else if (k.Is("END") && caseDepth > 0) caseDepth--;
                if (depth == 0 && caseDepth == 0 && k.IsOp(","))
                {
                    res.Add(cur);
                    cur = new List<Tok>();
                    continue;
                }
                cur.Add(k);
            }
            res.Add(cur);
            return res;
        }
    }
}
