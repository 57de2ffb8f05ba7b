// Stand-in for SQL Server, written for this project: a TDS 7.x listener on 127.0.0.1 that hands every T-SQL
// statement on to PostgreSQL after rewriting it. Start:
//   dotnet run --project stubs/SqlServer -c Release -- --port 14330 --pg "<Npgsql connection string>" --schema db/TaldaFen.sql [--log]
// On start it creates its helper objects in PostgreSQL, applies the schema file if the database has no tables yet,
// then serves each client connection on its own task with its own PostgreSQL connection.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using SqlServerStandIn;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

int port = 14330; string pg = null, schema = null; bool log = false;
for (int i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        case "--port": port = int.Parse(args[++i]); break;
        case "--pg": pg = args[++i]; break;
        case "--schema": schema = args[++i]; break;
        case "--log": log = true; break;
        default: Console.Error.WriteLine($"unknown argument {args[i]}"); return 2;
    }
}
if (pg == null) { Console.Error.WriteLine("usage: --port <port> --pg <connection string> [--schema <file.sql>] [--log]"); return 2; }

var csb = new NpgsqlConnectionStringBuilder(pg);
if (string.IsNullOrEmpty(csb.Timezone) && !TimeZoneInfo.Local.Id.Contains(' ')) csb.Timezone = TimeZoneInfo.Local.Id;
pg = csb.ConnectionString;

await using (var conn = new NpgsqlConnection(pg))
{
    try { await conn.OpenAsync(); }
    catch (Exception ex) { Console.Error.WriteLine($"cannot connect to PostgreSQL: {ex.Message}"); return 1; }
    using (var setup = new NpgsqlCommand(PgSetup.Sql, conn)) await setup.ExecuteNonQueryAsync();

    using var cnt = new NpgsqlCommand("SELECT count(*) FROM pg_tables WHERE schemaname = 'public'", conn);
    bool empty = (long)await cnt.ExecuteScalarAsync() == 0;
    if (empty && schema != null)
    {
        Console.WriteLine($"database is empty: applying {schema}");
        Catalog.Load(conn);
        string failure = await ApplySchemaAsync(conn, schema);
        if (failure != null) { Console.Error.WriteLine(failure); return 1; }
    }
    Catalog.Load(conn);
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{port}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    client.NoDelay = true;
    _ = Task.Run(() => new Session(client, pg, log).RunAsync());
}

/// <summary>Runs the schema file's GO batches through the rewriter inside one transaction; returns an error text or null.</summary>
static async Task<string> ApplySchemaAsync(NpgsqlConnection conn, string path)
{
    var lines = await File.ReadAllLinesAsync(path);
    var batches = new List<(int Line, string Sql)>();
    var cur = new StringBuilder(); int start = 1;
    for (int i = 0; i < lines.Length; i++)
    {
        if (Regex.IsMatch(lines[i], @"^\s*GO\s*$", RegexOptions.IgnoreCase))
        {
            if (cur.ToString().Trim().Length > 0) batches.Add((start, cur.ToString()));
            cur.Clear(); start = i + 2;
        }
        else cur.AppendLine(lines[i]);
    }
    if (cur.ToString().Trim().Length > 0) batches.Add((start, cur.ToString()));

    await using var tx = await conn.BeginTransactionAsync();
    int n = 0;
    foreach (var (line, sql) in batches)
    {
        n++;
        string current = null;
        try
        {
            foreach (var st in Rewriter.Rewrite(sql, v => v == "@@IDENTITY" ? "lastval()" : "0"))
            {
                if (st.Kind != StmtKind.Sql) continue;
                current = st.Sql;
                using var cmd = new NpgsqlCommand(st.Sql, conn, tx);
                await cmd.ExecuteNonQueryAsync();
                if (st.IsDdl) Catalog.Load(conn);
            }
        }
        catch (Exception ex)
        {
            var ls = sql.Split('\n');
            int k = 0;
            while (k < ls.Length - 1 && (ls[k].Trim().Length == 0 || ls[k].TrimStart().StartsWith("--"))) k++;
            return $"schema {path}: batch {n} (line {line + k}: {ls[k].Trim()}) failed: {(ex is PostgresException pe ? pe.MessageText : ex.Message)}\n  rewritten: {current}";
        }
    }
    // identity columns: continue after the ids the schema inserted
    using (var seq = new NpgsqlCommand(@"DO $$ DECLARE r record; BEGIN
        FOR r IN SELECT c.relname, a.attname FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
                 JOIN pg_namespace s ON s.oid = c.relnamespace WHERE s.nspname = 'public' AND a.attidentity <> '' LOOP
          EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), COALESCE((SELECT max(%I) FROM %I), 0) + 1, false)',
                         quote_ident(r.relname), r.attname, r.attname, r.relname);
        END LOOP; END $$", conn, tx))
        await seq.ExecuteNonQueryAsync();
    await tx.CommitAsync();
    Console.WriteLine($"schema applied: {batches.Count} batches");
    return null;
}
