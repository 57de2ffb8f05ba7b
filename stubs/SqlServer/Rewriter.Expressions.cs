// Stand-in for SQL Server, written for this project: the expression part of the T-SQL → PostgreSQL rewrite
// (identifiers, parameters, @@variables, CONVERT/CAST/ISNULL/DATEADD/COUNT..., LIKE).
namespace SqlServerStandIn;

static partial class Rewriter
{
    /// <summary>Rewrites a balanced token sequence; recurses into every parenthesised group.</summary>
    static List<Token> RewriteTokens(List<Token> s, List<string> ps, Func<string, string> vars)
    {
        var o = new List<Token>(s.Count);
        for (int i = 0; i < s.Count; i++)
        {
            var t = s[i];
            if (t.IsOp("(") || (t.Kind == TokenKind.Word && i + 1 < s.Count && s[i + 1].IsOp("(")))
            {
                int open = t.IsOp("(") ? i : i + 1;
                int close = Lexer.Match(s, open);
                var inner = s.GetRange(open + 1, Math.Max(0, close - open - 1));
                if (t.Kind == TokenKind.Word && RewriteFunctionCall(t, inner, o, ps, vars)) { i = close; continue; }
                if (t.Kind == TokenKind.Word) o.Add(Name(t, true));
                o.Add(s[open]);
                o.AddRange(RewriteTokens(inner, ps, vars));
                if (close > open && close < s.Count) o.Add(s[close]);
                i = close;
                continue;
            }
            if (t.Is("LIKE"))
            {
                // LIKE does not take the columns' nondeterministic collation tds_ci: ILIKE under the default one
                o.Insert(o.Count > 0 && o[^1].Is("NOT") ? o.Count - 1 : o.Count, Raw("COLLATE \"default\""));
                o.Add(Raw("ILIKE", t.SpaceBefore));
                continue;
            }
            o.Add(Map(t, ps, vars));
        }
        return o;
    }

    static Token Raw(string v, bool sp = true) => new(TokenKind.Raw, v, sp);

    /// <summary>Functions that need more than a rename. Returns false for ordinary calls.</summary>
    static bool RewriteFunctionCall(Token t, List<Token> inner, List<Token> o, List<string> ps, Func<string, string> vars)
    {
        string f = t.Text.ToUpperInvariant();
        List<Token> R(List<Token> x) => RewriteTokens(x, ps, vars);
        switch (f)
        {
            // TRY_CONVERT and TRY_CAST become a plain CAST here, so a failed conversion raises an
            // error, whereas SQL Server's TRY_ forms return NULL.
            case "CONVERT": case "TRY_CONVERT":
            {
                var a = SplitArgs(inner);
                if (a.Count < 2) return false;
                string type = MapType(a[0]);
                o.Add(Raw("CAST(", t.SpaceBefore));
                // A style argument is passed on only when the target is a text type. For any other
                // target it is dropped, while SQL Server also applies styles when converting
                // strings to date and time types.
                bool style = a.Count > 2 && (type == "text" || type.StartsWith("varchar") || type.StartsWith("char") || type == "bpchar");
                if (style) o.Add(Raw("tds_convert_style(", false));
                o.AddRange(R(a[1]));
                if (style) { o.Add(Raw(",", false)); o.AddRange(R(a[2])); o.Add(Raw(")", false)); }
                o.Add(Raw("AS " + type + ")"));
                return true;
            }
            case "CAST": case "TRY_CAST":
            {
                int depth = 0, asAt = -1;
                for (int k = 0; k < inner.Count; k++)
                {
                    if (inner[k].IsOp("(")) depth++; else if (inner[k].IsOp(")")) depth--;
                    else if (depth == 0 && inner[k].Is("AS")) asAt = k;
                }
                if (asAt < 0) return false;
                o.Add(Raw("CAST(", t.SpaceBefore));
                o.AddRange(R(inner.GetRange(0, asAt)));
                o.Add(Raw("AS " + MapType(inner.GetRange(asAt + 1, inner.Count - asAt - 1)) + ")"));
                return true;
            }
            case "ISNULL":
                o.Add(Raw("COALESCE(", t.SpaceBefore)); o.AddRange(R(inner)); o.Add(Raw(")", false));
                return true;
            case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
            {
                var a = SplitArgs(inner);
                if (a.Count < 2 || a[0].Count != 1) return false;
                o.Add(Raw(f.ToLowerInvariant() + "(", t.SpaceBefore));
                o.Add(new Token(TokenKind.Str, a[0][0].Text.ToLowerInvariant(), false));
                for (int k = 1; k < a.Count; k++) { o.Add(Raw(",", false)); o.AddRange(R(a[k])); }
                o.Add(Raw(")", false));
                return true;
            }
            case "YEAR": case "MONTH": case "DAY":
                o.Add(Raw("datepart(", t.SpaceBefore)); o.Add(new Token(TokenKind.Str, f.ToLowerInvariant(), false));
                o.Add(Raw(",", false)); o.AddRange(R(inner)); o.Add(Raw(")", false));
                return true;
            case "COUNT":
                o.Add(Raw("CAST(COUNT(", t.SpaceBefore)); o.AddRange(R(inner)); o.Add(Raw(") AS int)", false));
                return true;
            case "COUNT_BIG":
                o.Add(Raw("COUNT(", t.SpaceBefore)); o.AddRange(R(inner)); o.Add(Raw(")", false));
                return true;
            // IDENT_CURRENT's table argument is dropped, so both functions become the session's
            // latest sequence value via lastval(). SQL Server's IDENT_CURRENT reports the last
            // identity of the named table across all sessions.
            case "SCOPE_IDENTITY": case "IDENT_CURRENT":
                o.Add(Raw("lastval()", t.SpaceBefore));
                return true;
            case "NEWSEQUENTIALID":
                o.Add(Raw("newid()", t.SpaceBefore));
                return true;
            case "IIF":
            {
                var a = SplitArgs(inner);
                if (a.Count != 3) return false;
                o.Add(Raw("(CASE WHEN", t.SpaceBefore)); o.AddRange(R(a[0])); o.Add(Raw("THEN"));
                o.AddRange(R(a[1])); o.Add(Raw("ELSE")); o.AddRange(R(a[2])); o.Add(Raw("END)"));
                return true;
            }
        }
        return false;
    }

    /// <summary>One token outside function calls: identifiers, parameters, @@variables.</summary>
    static Token Map(Token t, List<string> ps, Func<string, string> vars)
    {
        switch (t.Kind)
        {
            case TokenKind.QIdent: return t;
            case TokenKind.Word:
                return Name(t, false);
            case TokenKind.Param:
            {
                string n = t.Text.ToLowerInvariant();
                int idx = ps.IndexOf(n);
                if (idx < 0) { ps.Add(n); idx = ps.Count - 1; }
                return Raw("$" + (idx + 1), t.SpaceBefore);
            }
            case TokenKind.Var: return Raw(vars(t.Text.ToUpperInvariant()), t.SpaceBefore);
            case TokenKind.Op:
                if (t.Text == "!<") return Raw(">=", t.SpaceBefore);
                if (t.Text == "!>") return Raw("<=", t.SpaceBefore);
                return t;
            default: return t;
        }
    }

    /// <summary>A bare word: keywords and function names stay; known table/column names get their exact spelling, quoted.</summary>
    static Token Name(Token t, bool call)
    {
        if (Keywords.Contains(t.Text)) return t;
        var exact = Catalog.Exact(t.Text);
        if (exact != null) return new Token(TokenKind.QIdent, exact, t.SpaceBefore);
        return t;
    }

    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "IS", "NULL", "LIKE", "ILIKE", "BETWEEN", "ORDER", "BY",
        "GROUP", "HAVING", "AS", "ON", "JOIN", "LEFT", "RIGHT", "INNER", "OUTER", "CROSS", "FULL", "UNION", "ALL",
        "DISTINCT", "INSERT", "INTO", "VALUES", "UPDATE", "SET", "DELETE", "CASE", "WHEN", "THEN", "ELSE", "END",
        "EXISTS", "ASC", "DESC", "WITH", "CREATE", "TABLE", "VIEW", "PRIMARY", "KEY", "FOREIGN", "REFERENCES",
        "CONSTRAINT", "DEFAULT", "UNIQUE", "CHECK", "INDEX", "DROP", "ALTER", "ADD", "COLUMN", "TOP", "LIMIT",
        "OFFSET", "ESCAPE", "ANY", "SOME", "TRUE", "FALSE", "LATERAL", "OVER", "PARTITION", "ROWS", "RANGE",
        "PRECEDING", "FOLLOWING", "UNBOUNDED", "CURRENT", "ROW", "EXCEPT", "INTERSECT", "COLLATE", "IDENTITY",
        "FETCH", "NEXT", "ONLY", "FIRST", "CAST", "CONVERT", "COALESCE", "NULLIF", "COUNT", "SUM", "MIN", "MAX",
        "AVG", "ROW_NUMBER", "RANK", "DENSE_RANK", "TRUNCATE", "PROCEDURE", "FUNCTION", "TRIGGER", "OF", "FOR",
        "TO", "USING", "CASCADE", "RESTRICT", "NO", "ACTION", "VARYING", "TIME", "ZONE", "AT", "INTERVAL",
        "OR", "SUBSTRING", "UPPER", "LOWER", "LTRIM", "RTRIM", "REPLACE", "ABS", "ROUND", "FLOOR", "CEILING",
        "LEN", "CHARINDEX", "GETDATE", "NEWID", "DATEADD", "DATEDIFF", "DATEPART",
    };
}
