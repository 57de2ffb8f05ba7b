// Stand-in for SQL Server, written for this project: rewrites T-SQL (as LINQ to SQL and the schema file write it)
// into PostgreSQL's dialect, one statement at a time. Helper functions/operators it relies on are in PgSetup.cs.
namespace SqlServerStandIn;

enum StmtKind { Sql, NoOp, Begin, Commit, Rollback, Unsupported }

sealed class Stmt
{
    public StmtKind Kind;
    public string Sql;
    public List<string> Params = new();
    public ushort CurCmd = Tok.CmdOther;
    public bool IsDdl;
    public List<ColHint> Hints;
}

static partial class Rewriter
{
    public static List<Stmt> Rewrite(string batch, Func<string, string> vars)
    {
        var list = new List<Stmt>();
        foreach (var st in Lexer.Statements(Lexer.Tokens(batch))) list.Add(RewriteStatement(st, vars));
        return list;
    }

    static Stmt RewriteStatement(List<Token> t, Func<string, string> vars)
    {
        var s = new Stmt { Sql = Lexer.Text(t) };
        string w0 = t[0].Kind == TokenKind.Word ? t[0].Text.ToUpperInvariant() : "";
        bool tran = t.Count > 1 && (t[1].Is("TRAN") || t[1].Is("TRANSACTION") || t[1].Is("WORK"));
        switch (w0)
        {
            // These statements are acknowledged but do nothing. USE switches no database, PRINT
            // sends no message and SAVE TRANSACTION creates no savepoint, unlike SQL Server.
            case "SET": case "USE": case "PRINT": case "SAVE": case "DBCC": s.Kind = StmtKind.NoOp; return s;
            case "BEGIN" when tran: s.Kind = StmtKind.Begin; return s;
            case "COMMIT": s.Kind = StmtKind.Commit; return s;
            case "ROLLBACK": s.Kind = StmtKind.Rollback; return s;
            case "BEGIN": case "DECLARE": case "IF": case "EXEC": case "EXECUTE": case "WHILE": case "MERGE":
                s.Kind = StmtKind.Unsupported; return s;
        }
        s.CurCmd = w0 switch
        {
            "SELECT" or "WITH" => Tok.CmdSelect, "INSERT" => Tok.CmdInsert, "UPDATE" => Tok.CmdUpdate,
            "DELETE" => Tok.CmdDelete, _ => Tok.CmdOther,
        };
        s.IsDdl = w0 is "CREATE" or "ALTER" or "DROP" or "TRUNCATE";
        t = StripPrefixes(t);
        if (w0 == "CREATE" && t.Count > 1 && t[1].Is("TABLE")) t = CreateTable(t);
        t = Apply(t);
        t = Top(t);
        if (s.CurCmd == Tok.CmdSelect) s.Hints = Hints.Read(t);
        s.Sql = Lexer.Text(RewriteTokens(t, s.Params, vars));
        return s;
    }

    static readonly HashSet<string> TableHints = new(StringComparer.OrdinalIgnoreCase)
    { "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "READUNCOMMITTED", "PAGLOCK", "TABLOCK", "TABLOCKX", "XLOCK", "INDEX" };

    /// <summary>Drops "dbo." / "db.dbo." prefixes and table hints such as WITH (NOLOCK).</summary>
    static List<Token> StripPrefixes(List<Token> t)
    {
        var o = new List<Token>(t.Count);
        for (int i = 0; i < t.Count; i++)
        {
            if ((t[i].Kind == TokenKind.Word || t[i].Kind == TokenKind.QIdent) && t[i].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)
                && i + 1 < t.Count && t[i + 1].IsOp("."))
            {
                bool sp = t[i].SpaceBefore;
                if (o.Count >= 2 && o[^1].IsOp(".") && (o[^2].Kind == TokenKind.Word || o[^2].Kind == TokenKind.QIdent)) { sp = o[^2].SpaceBefore; o.RemoveRange(o.Count - 2, 2); }
                i++;
                if (i + 1 < t.Count) t[i + 1].SpaceBefore = sp;
                continue;
            }
            // Table hints are dropped whole, so NOLOCK, UPDLOCK, INDEX and the rest change no
            // locking or index choice here, unlike in SQL Server.
            if (t[i].Is("WITH") && i + 2 < t.Count && t[i + 1].IsOp("(") && TableHints.Contains(t[i + 2].Text))
            { i = Lexer.Match(t, i + 1); continue; }
            o.Add(t[i]);
        }
        return o;
    }

    /// <summary>OUTER APPLY x AS a → LEFT JOIN LATERAL x AS a ON TRUE; CROSS APPLY → CROSS JOIN LATERAL.</summary>
    static List<Token> Apply(List<Token> t)
    {
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if (!(t[i].Is("OUTER") || t[i].Is("CROSS")) || !t[i + 1].Is("APPLY")) continue;
            bool outer = t[i].Is("OUTER");
            // APPLY ((SELECT NULL AS [EMPTY]) AS [t1] OUTER APPLY (...) AS [t2]): a parenthesised join, not a subquery
            bool joined = i + 3 < t.Count && t[i + 2].IsOp("(") && t[i + 3].IsOp("(");
            t.RemoveAt(i + 1);
            t[i] = new Token(TokenKind.Raw, (outer ? "LEFT JOIN" : "CROSS JOIN") + (joined ? "" : " LATERAL"), t[i].SpaceBefore);
            if (!outer) continue;
            int j = i + 1;
            if (j < t.Count && t[j].Kind == TokenKind.Word && j + 1 < t.Count && t[j + 1].IsOp("(")) j++;
            if (j >= t.Count || !t[j].IsOp("(")) continue;
            int k = Lexer.Match(t, j) + 1;
            if (k < t.Count && t[k].Is("AS")) k++;
            if (k < t.Count && (t[k].Kind == TokenKind.QIdent || (t[k].Kind == TokenKind.Word && !Keywords.Contains(t[k].Text)))) k++;
            t.Insert(k, new Token(TokenKind.Raw, "ON TRUE"));
        }
        return t;
    }

    /// <summary>SELECT [DISTINCT] TOP (n) ... → SELECT ... LIMIT (n) at the end of the same query level.</summary>
    static List<Token> Top(List<Token> t)
    {
        for (int i = 1; i < t.Count; i++)
        {
            if (!t[i].Is("TOP") || !(t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT") || t[i - 1].Is("ALL"))) continue;
            int j = i + 1, end;
            List<Token> n;
            if (j < t.Count && t[j].IsOp("(")) { int c = Lexer.Match(t, j); n = t.GetRange(j + 1, c - j - 1); end = c + 1; }
            else { n = new List<Token> { t[j] }; end = j + 1; }
            bool percent = end < t.Count && t[end].Is("PERCENT");
            if (percent) end++;
            if (end + 1 < t.Count && t[end].Is("WITH") && t[end + 1].Is("TIES")) end += 2;
            t.RemoveRange(i, end - i);
            // TOP ... PERCENT is removed without adding any LIMIT, so every row comes back instead
            // of SQL Server's percentage. WITH TIES is also dropped, so the LIMIT cuts through
            // ties.
            if (percent) continue;
            int k = i, depth = 0;
            for (; k < t.Count; k++)
            {
                if (t[k].IsOp("(")) depth++;
                else if (t[k].IsOp(")")) { if (depth == 0) break; depth--; }
                else if (depth == 0 && t[k].IsOp(";")) break;
            }
            var lim = new List<Token> { new(TokenKind.Raw, "LIMIT"), new(TokenKind.Op, "(") };
            lim.AddRange(n); lim.Add(new Token(TokenKind.Op, ")", false));
            t.InsertRange(k, lim);
        }
        return t;
    }

    static readonly HashSet<string> ConstraintWords = new(StringComparer.OrdinalIgnoreCase)
    { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "INDEX" };

    /// <summary>CREATE TABLE: SQL Server column types (text ones with the collation tds_ci), IDENTITY(a,b), CLUSTERED, ON [PRIMARY].</summary>
    static List<Token> CreateTable(List<Token> t)
    {
        int open = t.FindIndex(x => x.IsOp("("));
        if (open < 0) return t;
        int close = Lexer.Match(t, open);
        var o = t.GetRange(0, open + 1);
        bool firstEl = true;
        foreach (var el in SplitArgs(t.GetRange(open + 1, close - open - 1)))
        {
            if (!firstEl) o.Add(new Token(TokenKind.Op, ",", false));
            firstEl = false;
            var e = el.Where(x => !(x.Is("CLUSTERED") || x.Is("NONCLUSTERED") || x.Is("ROWGUIDCOL"))).ToList();
            if (e.Count == 0) continue;
            if (e[0].Kind == TokenKind.Word && ConstraintWords.Contains(e[0].Text))
            {
                o.AddRange(e.Where(x => !(x.Is("ASC") || x.Is("DESC"))));
                continue;
            }
            o.Add(e[0].Kind == TokenKind.Word ? new Token(TokenKind.QIdent, e[0].Text, e[0].SpaceBefore) : e[0]);
            int ti = 1, te = 2;
            if (e.Count > 2 && e[2].IsOp("(")) te = Lexer.Match(e, 2) + 1;
            string type = e.Count > 1 ? MapType(e.GetRange(ti, Math.Min(te, e.Count) - ti)) : null;
            // Every text-like column gets the collation tds_ci, and the loop below skips any
            // COLLATE clause in the source. A per-column collation declared in the schema is
            // therefore not kept, as it would be in SQL Server.
            if (type != null) o.Add(new Token(TokenKind.Raw, type is "text" or "bpchar" || type.StartsWith("varchar(") || type.StartsWith("char(") ? type + " COLLATE tds_ci" : type));
            for (int i = te; i < e.Count; i++)
            {
                if (e[i].Is("IDENTITY"))
                {
                    string seed = "1", inc = "1";
                    if (i + 1 < e.Count && e[i + 1].IsOp("("))
                    {
                        int c = Lexer.Match(e, i + 1);
                        var a = SplitArgs(e.GetRange(i + 2, c - i - 2));
                        if (a.Count == 2) { seed = Lexer.Text(a[0]); inc = Lexer.Text(a[1]); }
                        i = c;
                    }
                    o.Add(new Token(TokenKind.Raw, $"GENERATED BY DEFAULT AS IDENTITY (START WITH {seed} INCREMENT BY {inc})"));
                }
                else if (e[i].Is("COLLATE")) i++;
                else o.Add(e[i]);
            }
        }
        o.Add(new Token(TokenKind.Op, ")", false));
        return o;
    }

    /// <summary>Splits a token range at depth-0 commas.</summary>
    public static List<List<Token>> SplitArgs(List<Token> t)
    {
        var res = new List<List<Token>>(); var cur = new List<Token>(); int depth = 0;
        foreach (var x in t)
        {
            if (x.IsOp("(")) depth++;
            else if (x.IsOp(")")) depth--;
            if (depth == 0 && x.IsOp(",")) { res.Add(cur); cur = new List<Token>(); continue; }
            cur.Add(x);
        }
        if (cur.Count > 0 || res.Count > 0) res.Add(cur);
        return res;
    }

    /// <summary>A SQL Server type name (with its length/precision) → the PostgreSQL type the stand-in uses.</summary>
    public static string MapType(List<Token> tt)
    {
        if (tt.Count == 0) return "";
        string name = tt[0].Text.ToLowerInvariant();
        var args = tt.Where(x => x.Kind == TokenKind.Num || x.Is("MAX")).Select(x => x.Text.ToUpperInvariant()).ToList();
        bool max = args.Count == 0 || args[0] == "MAX";
        return name switch
        {
            "tinyint" => "tinyint",
            "smallint" => "smallint",
            "int" or "integer" => "int",
            "bigint" => "bigint",
            "real" => "real",
            "float" => args.Count > 0 && int.TryParse(args[0], out var p) && p <= 24 ? "real" : "float8",
            "bit" => "boolean",
            "uniqueidentifier" => "uniqueidentifier",
            "datetime" => "datetime",
            "smalldatetime" => "smalldatetime",
            "datetime2" => "timestamp",
            "datetimeoffset" => "timestamptz",
            "date" => "date",
            "time" => "time",
            "nvarchar" or "varchar" => max ? "text" : $"varchar({args[0]})",
            "nchar" or "char" => max ? "bpchar" : $"char({args[0]})",
            "ntext" or "text" => "text",
            "sysname" => "varchar(128)",
            "xml" => "xmltext",
            "varbinary" or "binary" or "image" or "rowversion" or "timestamp" => "bytea",
            "decimal" or "numeric" => args.Count > 0 ? $"numeric({string.Join(",", args)})" : "numeric(18,0)",
            "money" or "smallmoney" => "numeric(19,4)",
            _ => Lexer.Text(tt),
        };
    }
}
