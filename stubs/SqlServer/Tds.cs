// Stand-in for SQL Server, written for this project: TDS 7.x packet framing (reading requests, writing
// responses in packets) and the response tokens (LOGINACK, ENVCHANGE, COLMETADATA, ROW, DONE, ERROR...).
using System.Buffers.Binary;
using System.Text;

namespace SqlServerStandIn;

static class Tok
{
    public const byte ColMetadata = 0x81, Error = 0xAA, Info = 0xAB, LoginAck = 0xAD, Row = 0xD1, EnvChange = 0xE3;
    public const byte ReturnStatus = 0x79, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    public const ushort DoneMore = 0x1, DoneError = 0x2, DoneInXact = 0x4, DoneCount = 0x10, DoneAttn = 0x20;
    public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdOther = 0x00;
}

/// <summary>One request message: packet type, status of its first packet and its payload.</summary>
sealed record TdsMessage(byte Type, byte Status, byte[] Data);

/// <summary>Reads whole messages (one or more packets up to EOM) from the client.</summary>
sealed class TdsPacketReader
{
    readonly Stream _s;
    readonly byte[] _hdr = new byte[8];
    public TdsPacketReader(Stream s) { _s = s; }

    public async Task<TdsMessage> ReadMessageAsync()
    {
        var body = new MemoryStream();
        byte type = 0, status = 0; bool first = true;
        while (true)
        {
            if (!await FillAsync(_hdr, 8)) return null;
            int len = BinaryPrimitives.ReadUInt16BigEndian(_hdr.AsSpan(2));
            if (first) { type = _hdr[0]; status = _hdr[1]; first = false; }
            var buf = new byte[len - 8];
            if (!await FillAsync(buf, buf.Length)) return null;
            body.Write(buf);
            if ((_hdr[1] & 0x01) != 0) break;
        }
        return new TdsMessage(type, status, body.ToArray());
    }

    async Task<bool> FillAsync(byte[] b, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r = await _s.ReadAsync(b.AsMemory(got, n - got));
            if (r == 0) return false;
            got += r;
        }
        return true;
    }
}

/// <summary>Builds a response and sends it in packets of the negotiated size (full packets go out as they fill).</summary>
sealed class TdsWriter
{
    readonly Stream _s;
    MemoryStream _buf = new();
    byte _packetId = 1;
    public int PacketSize = 4096;
    public byte Type = 4;
    public TdsWriter(Stream s) { _s = s; }

    public void Byte(byte b) => _buf.WriteByte(b);
    public void Bytes(ReadOnlySpan<byte> b) => _buf.Write(b);
    public void UShort(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); _buf.Write(b); }
    public void Int(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); _buf.Write(b); }
    public void UInt(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); _buf.Write(b); }
    public void Long(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); _buf.Write(b); }
    public void ULong(ulong v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(b, v); _buf.Write(b); }
    public void Float(float v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteSingleLittleEndian(b, v); _buf.Write(b); }
    public void Double(double v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteDoubleLittleEndian(b, v); _buf.Write(b); }
    public void BVarChar(string s) { s ??= ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { s ??= ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Sends the full packets collected so far; keeps the rest for the next one.</summary>
    public async Task FlushFullAsync()
    {
        int payload = PacketSize - 8;
        if (_buf.Length <= payload) return;
        var data = _buf.ToArray();
        int off = 0;
        while (data.Length - off > payload) { await SendPacketAsync(data, off, payload, false); off += payload; }
        _buf = new MemoryStream();
        _buf.Write(data, off, data.Length - off);
    }

    /// <summary>Sends everything, the last packet with EOM.</summary>
    public async Task EndMessageAsync()
    {
        await FlushFullAsync();
        var data = _buf.ToArray();
        await SendPacketAsync(data, 0, data.Length, true);
        _buf = new MemoryStream();
        _packetId = 1;
        await _s.FlushAsync();
    }

    async Task SendPacketAsync(byte[] data, int off, int len, bool eom)
    {
        var p = new byte[len + 8];
        p[0] = Type; p[1] = (byte)(eom ? 1 : 0);
        BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(len + 8));
        // Bytes 4 and 5 are the SPID field, and here every packet of every session carries the
        // same fixed value, while SQL Server puts the id of the session that answers.
        p[4] = 0; p[5] = 0x33; p[6] = _packetId++; p[7] = 0;
        Buffer.BlockCopy(data, off, p, 8, len);
        await _s.WriteAsync(p);
    }

    // ---- tokens ----

    public void LoginAck(uint tdsVersion)
    {
        const string prog = "Microsoft SQL Server";
        Byte(Tok.LoginAck);
        UShort(1 + 4 + 1 + prog.Length * 2 + 4);
        Byte(1);
        Span<byte> v = stackalloc byte[4]; BinaryPrimitives.WriteUInt32BigEndian(v, tdsVersion); Bytes(v);
        BVarChar(prog);
        // The server version reported here is fixed, whatever tdsVersion is passed, while SQL
        // Server reports its own build.
        Byte(10); Byte(50); Byte(0x06); Byte(0x40); // 10.50.1600
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        newValue ??= ""; oldValue ??= "";
        Byte(Tok.EnvChange);
        UShort(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
        Byte(type); BVarChar(newValue); BVarChar(oldValue);
    }

    public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
    {
        newValue ??= Array.Empty<byte>(); oldValue ??= Array.Empty<byte>();
        Byte(Tok.EnvChange);
        UShort(1 + 1 + newValue.Length + 1 + oldValue.Length);
        Byte(type);
        Byte((byte)newValue.Length); Bytes(newValue);
        Byte((byte)oldValue.Length); Bytes(oldValue);
    }

    public void Done(byte token, ushort status, ushort curCmd, long count)
    {
        Byte(token); UShort(status); UShort(curCmd); Long(count);
    }

    public void Error(int number, byte cls, string message)
    {
        message ??= "";
        if (message.Length > 4000) message = message.Substring(0, 4000);
        const string server = "TDS";
        Byte(Tok.Error);
        UShort(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
        Int(number); Byte(1); Byte(cls);
        // State, procedure name and line number are always 1, empty and 1, and the server name is
        // always "TDS". SQL Server sends the real state, its own server name and the procedure and
        // line that failed.
        USVarChar(message); BVarChar(server); BVarChar(""); Int(1);
    }

    public void ReturnStatus(int value) { Byte(Tok.ReturnStatus); Int(value); }
}

/// <summary>Reads the fields of a request payload (little-endian, UCS-2 strings).</summary>
sealed class TdsReader
{
    readonly byte[] _d;
    public int Pos;
    public TdsReader(byte[] d, int pos = 0) { _d = d; Pos = pos; }
    public bool Eof => Pos >= _d.Length;
    public int Remaining => _d.Length - Pos;
    public byte Byte() => _d[Pos++];
    public byte Peek() => _d[Pos];
    public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(_d.AsSpan(Pos)); Pos += 2; return v; }
    public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(_d.AsSpan(Pos)); Pos += 4; return v; }
    public uint UInt() { var v = BinaryPrimitives.ReadUInt32LittleEndian(_d.AsSpan(Pos)); Pos += 4; return v; }
    public long Long() { var v = BinaryPrimitives.ReadInt64LittleEndian(_d.AsSpan(Pos)); Pos += 8; return v; }
    public ulong ULong() { var v = BinaryPrimitives.ReadUInt64LittleEndian(_d.AsSpan(Pos)); Pos += 8; return v; }
    public float Float() { var v = BinaryPrimitives.ReadSingleLittleEndian(_d.AsSpan(Pos)); Pos += 4; return v; }
    public double Double() { var v = BinaryPrimitives.ReadDoubleLittleEndian(_d.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = _d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Unicode(int chars) { var s = Encoding.Unicode.GetString(_d, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Unicode(Byte());

    /// <summary>Skips the ALL_HEADERS block that TDS 7.2+ puts before batches, RPCs and TM requests.</summary>
    public void SkipAllHeaders()
    {
        // The headers are skipped without being read, so a transaction descriptor or query
        // notification request in them has no effect here, unlike on SQL Server.
        if (Remaining < 4) return;
        int total = BinaryPrimitives.ReadInt32LittleEndian(_d.AsSpan(Pos));
        if (total >= 4 && total <= Remaining) Pos += total;
    }

    /// <summary>A PLP value (varchar(max), varbinary(max), xml); null for PLP NULL.</summary>
    public byte[] Plp()
    {
        ulong total = ULong();
        if (total == 0xFFFFFFFFFFFFFFFF) return null;
        var ms = new MemoryStream();
        while (true)
        {
            uint chunk = UInt();
            if (chunk == 0) break;
            ms.Write(_d, Pos, (int)chunk); Pos += (int)chunk;
        }
        return ms.ToArray();
    }
}
