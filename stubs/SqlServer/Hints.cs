// Stand-in for SQL Server, written for this project: PostgreSQL reports a computed column of a domain type
// (e.g. CAST(x AS tinyint), COALESCE(tinyintColumn, 0), MAX(tinyintColumn)) with its base type smallint, while
// SqlDataReader.GetByte needs tinyint. These hints, read from the statement's outer select list, tell the two apart.
namespace SqlServerStandIn;

/// <summary>One item of the outer select list: the type it is cast to, or the column names it uses.</summary>
sealed record ColHint(string CastType, List<string> Names);

static class Hints
{
    /// <summary>Select-list hints of a SELECT statement (tokens after TOP/APPLY rewriting); null when unknown (e.g. '*').</summary>
    public static List<ColHint> Read(List<Token> t)
    {
        int i = 0, depth = 0;
        for (; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) depth++; else if (t[i].IsOp(")")) depth--;
            else if (depth == 0 && t[i].Is("SELECT")) break;
        }
        if (i >= t.Count) return null;
        i++;
        if (i < t.Count && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
        var items = new List<List<Token>>(); var cur = new List<Token>();
        depth = 0;
        for (; i < t.Count; i++)
        {
            var x = t[i];
            if (x.IsOp("(")) depth++; else if (x.IsOp(")")) depth--;
            if (depth == 0 && (x.Is("FROM") || x.Is("INTO") || x.Is("WHERE") || x.Is("UNION") || x.Is("ORDER") || x.Is("GROUP") || x.IsOp(";"))) break;
            if (depth == 0 && x.IsOp(",")) { items.Add(cur); cur = new List<Token>(); continue; }
            cur.Add(x);
        }
        items.Add(cur);
        var hints = new List<ColHint>();
        foreach (var it in items)
        {
            if (it.Count == 0) return null;
            if (it[^1].IsOp("*") && (it.Count == 1 || it[^2].IsOp("."))) return null;
            hints.Add(new ColHint(CastType(it), it.Where(x => x.Kind == TokenKind.QIdent || x.Kind == TokenKind.Word || x.Kind == TokenKind.Param).Select(x => x.Kind == TokenKind.Param ? x.Text.ToLowerInvariant() : x.Text).ToList()));
        }
        return hints;
    }

    static string CastType(List<Token> it)
    {
        if (it.Count < 3 || it[0].Kind != TokenKind.Word || !it[1].IsOp("(")) return null;
        string f = it[0].Text.ToUpperInvariant();
        if (f is "CONVERT" or "TRY_CONVERT") return it[2].Text.ToLowerInvariant();
        if (f is not ("CAST" or "TRY_CAST")) return null;
        int close = Lexer.Match(it, 1), depth = 0, asAt = -1;
        for (int k = 2; k < close; k++)
        {
            if (it[k].IsOp("(")) depth++; else if (it[k].IsOp(")")) depth--;
            else if (depth == 0 && it[k].Is("AS")) asAt = k;
        }
        return asAt > 0 && asAt + 1 < close ? it[asAt + 1].Text.ToLowerInvariant() : null;
    }

    /// <summary>The type to report for a computed column that PostgreSQL calls smallint.</summary>
    public static SqlT SmallIntOrTinyInt(List<ColHint> hints, int col, Func<string, bool> tinyParam)
    {
        if (hints == null || col >= hints.Count) return SqlT.SmallInt;
        var h = hints[col];
        if (h.CastType != null) return h.CastType == "tinyint" ? SqlT.TinyInt : SqlT.SmallInt;
        bool tiny = false;
        foreach (var n in h.Names)
        {
            if (n.StartsWith('@')) { if (tinyParam(n)) tiny = true; else return SqlT.SmallInt; continue; }
            var t = Catalog.TypeOfColumnName(n);
            if (t == SqlT.SmallInt) return SqlT.SmallInt;
            if (t == SqlT.TinyInt) tiny = true;
        }
        return tiny ? SqlT.TinyInt : SqlT.SmallInt;
    }
}
