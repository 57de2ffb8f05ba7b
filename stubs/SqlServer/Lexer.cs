// Stand-in for SQL Server, written for this project: T-SQL tokens, splitting a batch into statements
// (T-SQL needs no semicolons: LINQ to SQL sends "INSERT ... VALUES (...)  SELECT CONVERT(Int,SCOPE_IDENTITY())"),
// and turning tokens back into text.
using System.Text;

namespace SqlServerStandIn;

enum TK { Word, QIdent, Str, Num, Param, Var, Op, Raw }

sealed class T
{
    public TK K; public string V; public bool Sp;
    public T(TK k, string v, bool sp = true) { K = k; V = v; Sp = sp; }
    public bool Is(string word) => K == TK.Word && string.Equals(V, word, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => K == TK.Op && V == op;
    public override string ToString() => V;
}

static class Lexer
{
    public static List<T> Tokens(string sql)
    {
        var list = new List<T>();
        int i = 0, n = sql.Length; bool sp = false;
        while (i < n)
        {
            char c = sql[i];
            if (char.IsWhiteSpace(c)) { sp = true; i++; continue; }
            if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; sp = true; continue; }
            if (c == '/' && i + 1 < n && sql[i + 1] == '*')
            {
                int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = e < 0 ? n : e + 2; sp = true; continue;
            }
            int start = i;
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(sql[i++]);
                }
                list.Add(new T(TK.QIdent, sb.ToString(), sp));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(sql[i++]);
                }
                list.Add(new T(TK.Str, sb.ToString(), sp));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    i += 2; while (i < n && Uri.IsHexDigit(sql[i])) i++;
                    list.Add(new T(TK.Raw, "'\\x" + sql.Substring(start + 2, i - start - 2) + "'::bytea", sp));
                }
                else
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    { i += 2; while (i < n && char.IsDigit(sql[i])) i++; }
                    list.Add(new T(TK.Num, sql.Substring(start, i - start), sp));
                }
            }
            else if (c == '@')
            {
                bool isVar = i + 1 < n && sql[i + 1] == '@';
                i += isVar ? 2 : 1;
                while (i < n && IsWordChar(sql[i])) i++;
                list.Add(new T(isVar ? TK.Var : TK.Param, sql.Substring(start, i - start), sp));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && IsWordChar(sql[i])) i++;
                list.Add(new T(TK.Word, sql.Substring(start, i - start), sp));
            }
            else
            {
                string two = i + 1 < n ? sql.Substring(i, 2) : null;
                if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" or "::") { list.Add(new T(TK.Op, two, sp)); i += 2; }
                else { list.Add(new T(TK.Op, c.ToString(), sp)); i++; }
            }
            sp = false;
        }
        return list;
    }

    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';

    /// <summary>Index of the ')' that closes the '(' at <paramref name="open"/>.</summary>
    public static int Match(List<T> t, int open)
    {
        int depth = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")") && --depth == 0) return i;
        }
        return t.Count - 1;
    }

    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "CREATE", "ALTER", "DROP", "BEGIN", "COMMIT",
      "ROLLBACK", "IF", "EXEC", "EXECUTE", "PRINT", "USE", "TRUNCATE", "SAVE", "MERGE" };

    /// <summary>Splits a batch into statements: at ';' and where a statement keyword starts a new one at depth 0.</summary>
    public static List<List<T>> Statements(List<T> toks)
    {
        var result = new List<List<T>>();
        var cur = new List<T>();
        int depth = 0; bool selectSeen = false, valuesSeen = false;
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            if (t.IsOp("(")) depth++;
            else if (t.IsOp(")")) depth--;
            if (depth == 0 && t.IsOp(";"))
            {
                if (cur.Count > 0) result.Add(cur);
                cur = new List<T>(); selectSeen = valuesSeen = false;
                continue;
            }
            if (depth == 0 && cur.Count > 0 && t.K == TK.Word && Starters.Contains(t.V) && StartsNew(cur, t, selectSeen, valuesSeen))
            {
                result.Add(cur);
                cur = new List<T>(); selectSeen = valuesSeen = false;
            }
            if (depth == 0 && t.Is("SELECT")) selectSeen = true;
            if (depth == 0 && t.Is("VALUES")) valuesSeen = true;
            cur.Add(t);
        }
        if (cur.Count > 0) result.Add(cur);
        return result;
    }

    static bool StartsNew(List<T> cur, T t, bool selectSeen, bool valuesSeen)
    {
        var first = cur[0]; var prev = cur[^1];
        string w = t.V.ToUpperInvariant();
        switch (w)
        {
            case "SELECT":
                if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) return false;
                if (first.Is("INSERT")) return valuesSeen || selectSeen;
                if (first.Is("CREATE") || first.Is("ALTER") || first.Is("WITH")) return selectSeen;
                return true;
            case "UPDATE": case "DELETE":
                return !((prev.Is("ON") && (first.Is("CREATE") || first.Is("ALTER"))) || prev.Is("FOR"));
            case "SET":
                if (first.Is("UPDATE") && !cur.Exists(x => x.Is("SET"))) return false;
                return !(prev.Is("UPDATE") || prev.Is("DELETE"));
            case "ROLLBACK": case "COMMIT":
                return !first.Is("IF");
            default:
                return !(first.Is("IF") && cur.Count <= 6);
        }
    }

    /// <summary>Turns tokens back into SQL text (PostgreSQL quoting).</summary>
    public static string Text(List<T> toks)
    {
        var sb = new StringBuilder();
        foreach (var t in toks)
        {
            if (sb.Length > 0 && (t.Sp || (IsWordChar(sb[^1]) && t.V.Length > 0 && (IsWordChar(t.V[0]) || t.K == TK.QIdent)))) sb.Append(' ');
            switch (t.K)
            {
                case TK.QIdent: sb.Append('"').Append(t.V.Replace("\"", "\"\"")).Append('"'); break;
                case TK.Str: sb.Append('\'').Append(t.V.Replace("'", "''")).Append('\''); break;
                default: sb.Append(t.V); break;
            }
        }
        return sb.ToString();
    }
}
