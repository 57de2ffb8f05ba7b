// Stand-in for SQL Server, written for this project: the expression part of the T-SQL → PostgreSQL rewrite
// (identifiers, parameters, @@variables, CONVERT/CAST/ISNULL/DATEADD/COUNT..., LIKE).
namespace SqlServerStandIn;

static partial class Rewriter
{
    /// <summary>Rewrites a balanced token sequence; recurses into every parenthesised group.</summary>
    static List<T> Rw(List<T> s, List<string> ps, Func<string, string> vars)
    {
        var o = new List<T>(s.Count);
        for (int i = 0; i < s.Count; i++)
        {
            var t = s[i];
            if (t.IsOp("(") || (t.K == TK.Word && i + 1 < s.Count && s[i + 1].IsOp("(")))
            {
                int open = t.IsOp("(") ? i : i + 1;
                int close = Lexer.Match(s, open);
                var inner = s.GetRange(open + 1, Math.Max(0, close - open - 1));
                if (t.K == TK.Word && Func(t, inner, o, ps, vars)) { i = close; continue; }
                if (t.K == TK.Word) o.Add(Name(t, true));
                o.Add(s[open]);
                o.AddRange(Rw(inner, ps, vars));
                if (close > open && close < s.Count) o.Add(s[close]);
                i = close;
                continue;
            }
            if (t.Is("LIKE"))
            {
                // LIKE does not take the columns' nondeterministic collation tds_ci: ILIKE under the default one
                o.Insert(o.Count > 0 && o[^1].Is("NOT") ? o.Count - 1 : o.Count, Raw("COLLATE \"default\""));
                o.Add(Raw("ILIKE", t.Sp));
                continue;
            }
            o.Add(Map(t, ps, vars));
        }
        return o;
    }

    static T Raw(string v, bool sp = true) => new(TK.Raw, v, sp);

    /// <summary>Functions that need more than a rename. Returns false for ordinary calls.</summary>
    static bool Func(T t, List<T> inner, List<T> o, List<string> ps, Func<string, string> vars)
    {
        string f = t.V.ToUpperInvariant();
        List<T> R(List<T> x) => Rw(x, ps, vars);
        switch (f)
        {
            case "CONVERT": case "TRY_CONVERT":
            {
                var a = SplitArgs(inner);
                if (a.Count < 2) return false;
                string type = MapType(a[0]);
                o.Add(Raw("CAST(", t.Sp));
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
                o.Add(Raw("CAST(", t.Sp));
                o.AddRange(R(inner.GetRange(0, asAt)));
                o.Add(Raw("AS " + MapType(inner.GetRange(asAt + 1, inner.Count - asAt - 1)) + ")"));
                return true;
            }
            case "ISNULL":
                o.Add(Raw("COALESCE(", t.Sp)); o.AddRange(R(inner)); o.Add(Raw(")", false));
                return true;
            case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
            {
                var a = SplitArgs(inner);
                if (a.Count < 2 || a[0].Count != 1) return false;
                o.Add(Raw(f.ToLowerInvariant() + "(", t.Sp));
                o.Add(new T(TK.Str, a[0][0].V.ToLowerInvariant(), false));
                for (int k = 1; k < a.Count; k++) { o.Add(Raw(",", false)); o.AddRange(R(a[k])); }
                o.Add(Raw(")", false));
                return true;
            }
            case "YEAR": case "MONTH": case "DAY":
                o.Add(Raw("datepart(", t.Sp)); o.Add(new T(TK.Str, f.ToLowerInvariant(), false));
                o.Add(Raw(",", false)); o.AddRange(R(inner)); o.Add(Raw(")", false));
                return true;
            case "COUNT":
                o.Add(Raw("CAST(COUNT(", t.Sp)); o.AddRange(R(inner)); o.Add(Raw(") AS int)", false));
                return true;
            case "COUNT_BIG":
                o.Add(Raw("COUNT(", t.Sp)); o.AddRange(R(inner)); o.Add(Raw(")", false));
                return true;
            case "SCOPE_IDENTITY": case "IDENT_CURRENT":
                o.Add(Raw("lastval()", t.Sp));
                return true;
            case "NEWSEQUENTIALID":
                o.Add(Raw("newid()", t.Sp));
                return true;
            case "IIF":
            {
                var a = SplitArgs(inner);
                if (a.Count != 3) return false;
                o.Add(Raw("(CASE WHEN", t.Sp)); o.AddRange(R(a[0])); o.Add(Raw("THEN"));
                o.AddRange(R(a[1])); o.Add(Raw("ELSE")); o.AddRange(R(a[2])); o.Add(Raw("END)"));
                return true;
            }
        }
        return false;
    }

    /// <summary>One token outside function calls: identifiers, parameters, @@variables.</summary>
    static T Map(T t, List<string> ps, Func<string, string> vars)
    {
        switch (t.K)
        {
            case TK.QIdent: return t;
            case TK.Word:
                return Name(t, false);
            case TK.Param:
            {
                string n = t.V.ToLowerInvariant();
                int idx = ps.IndexOf(n);
                if (idx < 0) { ps.Add(n); idx = ps.Count - 1; }
                return Raw("$" + (idx + 1), t.Sp);
            }
            case TK.Var: return Raw(vars(t.V.ToUpperInvariant()), t.Sp);
            case TK.Op:
                if (t.V == "!<") return Raw(">=", t.Sp);
                if (t.V == "!>") return Raw("<=", t.Sp);
                return t;
            default: return t;
        }
    }

    /// <summary>A bare word: keywords and function names stay; known table/column names get their exact spelling, quoted.</summary>
    static T Name(T t, bool call)
    {
        if (Keywords.Contains(t.V)) return t;
        var exact = Catalog.Exact(t.V);
        if (exact != null) return new T(TK.QIdent, exact, t.Sp);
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
