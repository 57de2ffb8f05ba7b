// Stand-in for SQL Server, written for this project: one client connection — PRELOGIN, LOGIN7, SQL batches,
// RPC (sp_executesql), transaction manager requests and attention — each statement handed on to PostgreSQL.
using System.Net.Sockets;
using System.Text;
using Npgsql;

namespace SqlServerStandIn;

sealed class Session
{
    readonly TcpClient _client;
    readonly string _pgConn;
    readonly bool _log;
    TdsPacketReader _in;
    TdsWriter _out;
    NpgsqlConnection _pg;
    uint _tdsVersion = 0x730B0003;
    bool _inTran;
    long _tranId, _rowCount;
    static long _tranSeq;

    public Session(TcpClient client, string pgConn, bool log) { _client = client; _pgConn = pgConn; _log = log; }

    public async Task RunAsync()
    {
        try
        {
            var s = _client.GetStream();
            _in = new TdsPacketReader(s);
            _out = new TdsWriter(s);
            while (true)
            {
                var msg = await _in.ReadMessageAsync();
                if (msg == null) break;
                if ((msg.Status & 0x08) != 0 && _inTran) await ResetAsync();
                switch (msg.Type)
                {
                    case 18: await PreLoginAsync(); break;
                    case 16: if (!await LoginAsync(msg.Data)) return; break;
                    case 1: await BatchAsync(msg.Data); break;
                    case 3: await RpcAsync(msg.Data); break;
                    case 14: await TransactionAsync(msg.Data); break;
                    case 6: _out.Done(Tok.Done, Tok.DoneAttn, 0, 0); await _out.EndMessageAsync(); break;
                    default:
                        _out.Error(50000, 16, $"TDS packet type {msg.Type} is not supported by the stand-in");
                        _out.Done(Tok.Done, Tok.DoneError, 0, 0); await _out.EndMessageAsync(); break;
                }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception ex) { Console.Error.WriteLine($"[tds] session ended: {ex}"); }
        finally
        {
            if (_pg != null) await _pg.DisposeAsync();
            _client.Dispose();
        }
    }

    async Task PreLoginAsync()
    {
        var p = new byte[] {
            0x00, 0, 26, 0, 6,  0x01, 0, 32, 0, 1,  0x02, 0, 33, 0, 1,  0x03, 0, 34, 0, 4,  0x04, 0, 38, 0, 1,  0xFF,
            10, 50, 0x06, 0x40, 0, 0,   2,   0,   0, 0, 0, 0,   0 };
        _out.Bytes(p);
        await _out.EndMessageAsync();
    }

    async Task<bool> LoginAsync(byte[] d)
    {
        var r = new TdsReader(d);
        r.Pos = 4; uint clientVersion = r.UInt(); int packetSize = r.Int();
        _tdsVersion = clientVersion >= 0x730B0003 ? 0x730B0003 : clientVersion;
        r.Pos = 68; int dbOff = r.UShort(), dbLen = r.UShort();
        string db = dbLen > 0 ? Encoding.Unicode.GetString(d, dbOff, dbLen * 2) : "TaldaFen";
        // The user name and password are never read or checked, so any login succeeds once
        // PostgreSQL opens, unlike SQL Server, which authenticates the login.
        try
        {
            _pg = new NpgsqlConnection(_pgConn);
            await _pg.OpenAsync();
        }
        catch (Exception ex)
        {
            _out.Error(18456, 14, "Login failed: PostgreSQL is not reachable: " + ex.Message);
            _out.Done(Tok.Done, Tok.DoneError, 0, 0);
            await _out.EndMessageAsync();
            return false;
        }
        if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
        _out.EnvChange(1, db, "master");
        _out.EnvChangeBytes(7, TdsTypes.Collation, null);
        _out.EnvChange(2, "us_english", "");
        _out.LoginAck(_tdsVersion);
        _out.EnvChange(4, packetSize.ToString(), "4096");
        _out.Done(Tok.Done, 0, 0, 0);
        await _out.EndMessageAsync();
        _out.PacketSize = packetSize;
        return true;
    }

    async Task BatchAsync(byte[] d)
    {
        var r = new TdsReader(d);
        if (_tdsVersion >= 0x72000000) r.SkipAllHeaders();
        string sql = r.Unicode(r.Remaining / 2);
        await ExecuteAsync(sql, new Dictionary<string, RpcParam>(), false);
    }

    async Task RpcAsync(byte[] d)
    {
        var r = new TdsReader(d);
        if (_tdsVersion >= 0x72000000) r.SkipAllHeaders();
        int nameLen = r.UShort();
        string proc = nameLen == 0xFFFF
            ? r.UShort() switch { 10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", var x => "proc#" + x }
            : r.Unicode(nameLen);
        r.UShort(); // option flags
        var ps = new List<RpcParam>();
        try
        {
            while (!r.Eof && r.Remaining > 0)
            {
                byte b = d[r.Pos];
                if (b == 0x80 || b == 0xFF) break; // next RPC of a batch: not used by LINQ to SQL
                ps.Add(RpcParams.Read(r));
            }
        }
        catch (Exception ex)
        {
            await FailAsync(true, ex.Message);
            return;
        }
        // Only sp_executesql and sp_reset_connection are served. sp_prepare, sp_execute,
        // sp_prepexec and any other procedure give an error, unlike in SQL Server.
        string name = proc.ToLowerInvariant();
        if (name.EndsWith("sp_executesql") && ps.Count > 0)
        {
            var pars = new Dictionary<string, RpcParam>();
            for (int i = 2; i < ps.Count; i++) pars[ps[i].Name.ToLowerInvariant()] = ps[i];
            await ExecuteAsync(ps[0].Value as string ?? "", pars, true);
        }
        else if (name.EndsWith("sp_reset_connection"))
        {
            // Resetting here only rolls back an open transaction. SQL Server also clears temporary
            // tables, SET options and other session state.
            if (_inTran) await ResetAsync();
            _out.ReturnStatus(0);
            _out.Done(Tok.DoneProc, 0, 0, 0);
            await _out.EndMessageAsync();
        }
        else await FailAsync(true, $"Could not find stored procedure '{proc}' (the stand-in runs sp_executesql only).");
    }

    async Task FailAsync(bool rpc, string message)
    {
        _out.Error(50000, 16, message);
        _out.Done(rpc ? Tok.DoneProc : Tok.Done, Tok.DoneError, 0, 0);
        await _out.EndMessageAsync();
    }

    async Task TransactionAsync(byte[] d)
    {
        var r = new TdsReader(d);
        if (_tdsVersion >= 0x72000000) r.SkipAllHeaders();
        int type = r.UShort();
        try
        {
            switch (type)
            {
                case 5: await BeginAsync(); break;
                case 7:
                    await EndTranAsync(true);
                    if (r.Remaining >= 2) { r.BVarChar(); if ((r.Byte() & 1) != 0) await BeginAsync(); }
                    break;
                case 8:
                    await EndTranAsync(false);
                    if (r.Remaining >= 2) { r.BVarChar(); if ((r.Byte() & 1) != 0) await BeginAsync(); }
                    break;
                case 9: break; // save point: PostgreSQL rolls back the whole transaction on error anyway
                default: throw new NotSupportedException($"transaction manager request {type} is not supported by the stand-in");
            }
            _out.Done(Tok.Done, 0, 0, 0);
        }
        catch (Exception ex) when (ex is not IOException)
        {
            _out.Error(50000, 16, ex.Message);
            _out.Done(Tok.Done, Tok.DoneError, 0, 0);
        }
        await _out.EndMessageAsync();
    }

    async Task PgAsync(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, _pg);
        await cmd.ExecuteNonQueryAsync();
    }

    async Task BeginAsync()
    {
        // A BEGIN inside an open transaction starts no nested one, and @@TRANCOUNT stays at 1, so
        // the first COMMIT ends all the work. SQL Server counts nesting levels and commits only at
        // the outermost one.
        if (!_inTran) await PgAsync("BEGIN");
        _inTran = true;
        _tranId = Interlocked.Increment(ref _tranSeq);
        _out.EnvChangeBytes(8, BitConverter.GetBytes(_tranId), null);
    }

    async Task EndTranAsync(bool commit)
    {
        try { if (_inTran) await PgAsync(commit ? "COMMIT" : "ROLLBACK"); }
        finally { _inTran = false; }
        _out.EnvChangeBytes(commit ? (byte)9 : (byte)10, null, BitConverter.GetBytes(_tranId));
    }

    async Task ResetAsync()
    {
        try { await PgAsync("ROLLBACK"); } catch (NpgsqlException) { }
        _inTran = false;
    }

    string Var(string name) => name switch
    {
        "@@IDENTITY" => "lastval()",
        "@@ROWCOUNT" => _rowCount.ToString(),
        "@@TRANCOUNT" => _inTran ? "1" : "0",
        "@@ERROR" => "0",
        "@@SPID" => "51",
        "@@VERSION" => "'Microsoft SQL Server 2008 R2 (stand-in over PostgreSQL) - 10.50.1600.1'",
        "@@SERVERNAME" => "'TDS'",
        "@@LANGUAGE" => "'us_english'",
        "@@DATEFIRST" => "7",
        "@@MAX_PRECISION" => "38",
        "@@OPTIONS" => "0",
        "@@LOCK_TIMEOUT" => "-1",
        _ => throw new NotSupportedException($"{name} is not supported by the stand-in"),
    };

    async Task ExecuteAsync(string sql, Dictionary<string, RpcParam> pars, bool rpc)
    {
        byte doneTok = rpc ? Tok.DoneInProc : Tok.Done;
        bool failed = false;
        List<Stmt> stmts;
        try { stmts = Rewriter.Rewrite(sql, Var); }
        catch (Exception ex) { stmts = null; Report(ex, sql); failed = true; }
        for (int i = 0; !failed && i < stmts.Count; i++)
        {
            var st = stmts[i];
            ushort more = (ushort)(i == stmts.Count - 1 && !rpc ? 0 : Tok.DoneMore);
            try
            {
                switch (st.Kind)
                {
                    case StmtKind.NoOp: _out.Done(doneTok, more, 0, 0); break;
                    case StmtKind.Begin: await BeginAsync(); _out.Done(doneTok, more, 0, 0); break;
                    case StmtKind.Commit: await EndTranAsync(true); _out.Done(doneTok, more, 0, 0); break;
                    case StmtKind.Rollback: await EndTranAsync(false); _out.Done(doneTok, more, 0, 0); break;
                    case StmtKind.Unsupported: throw new NotSupportedException("statement not supported by the stand-in: " + st.Sql);
                    default: await RunSqlAsync(st, pars, doneTok, more); break;
                }
            }
            catch (Exception ex) when (ex is not IOException and not SocketException)
            {
                Report(ex, st.Sql);
                failed = true;
            }
        }
        if (rpc)
        {
            if (!failed) _out.ReturnStatus(0);
            _out.Done(Tok.DoneProc, failed ? Tok.DoneError : (ushort)0, 0, 0);
        }
        else if (failed) _out.Done(Tok.Done, Tok.DoneError, 0, 0);
        else if (stmts.Count == 0) _out.Done(Tok.Done, 0, 0, 0);
        await _out.EndMessageAsync();
    }

    void Report(Exception ex, string sql)
    {
        int number = 50000; string msg = ex.Message;
        if (ex is PostgresException pe)
        {
            msg = pe.MessageText + (pe.Detail != null ? " (" + pe.Detail + ")" : "");
            number = pe.SqlState switch { "23505" => 2627, "23503" => 547, "23502" => 515, "40001" or "40P01" => 1205, "22001" => 8152, _ => 50000 };
        }
        Console.Error.WriteLine($"[tds] error: {msg}\n      sql: {sql}");
        _out.Error(number, 16, msg);
    }

    async Task RunSqlAsync(Stmt st, Dictionary<string, RpcParam> pars, byte doneTok, ushort more)
    {
        if (_log) Console.WriteLine("[tds] " + st.Sql);
        using var cmd = new NpgsqlCommand(st.Sql, _pg);
        foreach (var name in st.Params)
        {
            if (!pars.TryGetValue(name, out var p)) throw new InvalidOperationException($"Must declare the scalar variable \"{name}\".");
            cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = p.Type, Value = p.Value });
        }
        long count = 0;
        await using (var rd = await cmd.ExecuteReaderAsync())
        {
            if (rd.FieldCount > 0)
            {
                var schema = rd.GetColumnSchema();
                var cols = new List<(string, SqlT)>();
                for (int i = 0; i < rd.FieldCount; i++)
                    cols.Add((rd.GetName(i) == "?column?" ? "" : rd.GetName(i), Catalog.ColumnType(schema[i], st.Hints, i, n => pars.TryGetValue(n, out var p) && p.TinyInt)));
                TdsTypes.ColMetadata(_out, cols);
                while (await rd.ReadAsync())
                {
                    _out.Byte(Tok.Row);
                    for (int i = 0; i < cols.Count; i++)
                        TdsTypes.Value(_out, cols[i].Item2, rd.IsDBNull(i) ? null : rd.GetValue(i));
                    if (++count % 32 == 0) await _out.FlushFullAsync();
                }
            }
            else count = Math.Max(0, rd.RecordsAffected);
        }
        _rowCount = count;
        if (st.IsDdl) Catalog.Load(_pg);
        _out.Done(doneTok, (ushort)(more | Tok.DoneCount), st.CurCmd, count);
    }
}
