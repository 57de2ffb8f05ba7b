// Stand-in for SQL Server, written for this project: T-SQL tokens, splitting a batch into statements
// (T-SQL needs no semicolons: LINQ to SQL sends "INSERT ... VALUES (...)  SELECT CONVERT(Int,SCOPE_IDENTITY())"),
// and turning tokens back into text.
using System.Text;

namespace SqlServerStandIn;

enum TokenKind { Word, QIdent, Str, Num, Param, Var, Op, Raw }

sealed class Token
{
    public TokenKind Kind; public string Text; public bool SpaceBefore;
    public Token(TokenKind kind, string text, bool spaceBefore = true) { Kind = kind; Text = text; SpaceBefore = spaceBefore; }
    public bool Is(string word) => Kind == TokenKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => Kind == TokenKind.Op && Text == op;
    public override string ToString() => Text;
}

static class Lexer
{
    public static List<Token> Tokens(string sql)
    {
        var list = new List<Token>();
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
            // Double quotes always make an identifier here, as with QUOTED_IDENTIFIER ON, while
            // SQL Server reads them as a string when that option is OFF.
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(sql[i++]);
                }
                list.Add(new Token(TokenKind.QIdent, sb.ToString(), sp));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                // An unclosed string runs to the end of the batch here, where SQL Server rejects
                // it.
                while (i < n)
                {
                    if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(sql[i++]);
                }
                list.Add(new Token(TokenKind.Str, sb.ToString(), sp));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                // The hex digits go to PostgreSQL as they are, so an odd count such as 0xABC fails
                // there, while SQL Server pads it with a leading zero.
                if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    i += 2; while (i < n && Uri.IsHexDigit(sql[i])) i++;
                    list.Add(new Token(TokenKind.Raw, "'\\x" + sql.Substring(start + 2, i - start - 2) + "'::bytea", sp));
                }
                else
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    { i += 2; while (i < n && char.IsDigit(sql[i])) i++; }
                    list.Add(new Token(TokenKind.Num, sql.Substring(start, i - start), sp));
                }
            }
            else if (c == '@')
            {
                bool isVar = i + 1 < n && sql[i + 1] == '@';
                i += isVar ? 2 : 1;
                while (i < n && IsWordChar(sql[i])) i++;
                list.Add(new Token(isVar ? TokenKind.Var : TokenKind.Param, sql.Substring(start, i - start), sp));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && IsWordChar(sql[i])) i++;
                list.Add(new Token(TokenKind.Word, sql.Substring(start, i - start), sp));
            }
            else
            {
                string two = i + 1 < n ? sql.Substring(i, 2) : null;
                if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" or "::") { list.Add(new Token(TokenKind.Op, two, sp)); i += 2; }
                else { list.Add(new Token(TokenKind.Op, c.ToString(), sp)); i++; }
            }
            sp = false;
        }
        return list;
    }

    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';

    /// <summary>Index of the ')' that closes the '(' at <paramref name="open"/>.</summary>
    public static int Match(List<Token> t, int open)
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
    public static List<List<Token>> Statements(List<Token> toks)
    {
        var result = new List<List<Token>>();
        var cur = new List<Token>();
        int depth = 0; bool selectSeen = false, valuesSeen = false;
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            if (t.IsOp("(")) depth++;
            else if (t.IsOp(")")) depth--;
            if (depth == 0 && t.IsOp(";"))
            {
                if (cur.Count > 0) result.Add(cur);
                cur = new List<Token>(); selectSeen = valuesSeen = false;
                continue;
            }
            if (depth == 0 && cur.Count > 0 && t.Kind == TokenKind.Word && Starters.Contains(t.Text) && StartsNew(cur, t, selectSeen, valuesSeen))
            {
                result.Add(cur);
                cur = new List<Token>(); selectSeen = valuesSeen = false;
            }
            if (depth == 0 && t.Is("SELECT")) selectSeen = true;
            if (depth == 0 && t.Is("VALUES")) valuesSeen = true;
            cur.Add(t);
        }
        if (cur.Count > 0) result.Add(cur);
        return result;
    }

    static bool StartsNew(List<Token> cur, Token t, bool selectSeen, bool valuesSeen)
    {
        var first = cur[0]; var prev = cur[^1];
        string w = t.Text.ToUpperInvariant();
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
    public static string Text(List<Token> toks)
    {
        var sb = new StringBuilder();
        foreach (var t in toks)
        {
            if (sb.Length > 0 && (t.SpaceBefore || (IsWordChar(sb[^1]) && t.Text.Length > 0 && (IsWordChar(t.Text[0]) || t.Kind == TokenKind.QIdent)))) sb.Append(' ');
            switch (t.Kind)
            {
                // PostgreSQL matches a double-quoted name with its exact case, unlike SQL Server
                // under a case-insensitive collation.
                case TokenKind.QIdent: sb.Append('"').Append(t.Text.Replace("\"", "\"\"")).Append('"'); break;
                case TokenKind.Str: sb.Append('\'').Append(t.Text.Replace("'", "''")).Append('\''); break;
                default: sb.Append(t.Text); break;
            }
        }
        return sb.ToString();
    }
}
