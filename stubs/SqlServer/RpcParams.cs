// Stand-in for SQL Server, written for this project: decoding of RPC parameters (TYPE_INFO + value) as
// System.Data.SqlClient sends them, into values and PostgreSQL parameter types.
using System.Text;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed record RpcParam(string Name, NpgsqlDbType Type, object Value, bool TinyInt);

static class RpcParams
{
    static readonly DateTime Base1900 = new(1900, 1, 1);

    public static RpcParam Read(TdsReader r)
    {
        string name = r.BVarChar();
        // The status byte is read and then ignored, so output parameters never get values back,
        // whereas SQL Server returns them after the call.
        r.Byte(); // status flags (output, default)
        byte type = r.Byte();
        bool tiny = type == 0x30 || (type == 0x26 && r.Peek() == 1);
        var (t, v) = ReadValue(r, type);
        return new RpcParam(name, t, v ?? DBNull.Value, tiny);
    }

    static (NpgsqlDbType, object) ReadValue(TdsReader r, byte type)
    {
        switch (type)
        {
            // fixed-length types
            case 0x30: return (NpgsqlDbType.Smallint, (short)r.Byte());
            case 0x34: return (NpgsqlDbType.Smallint, (short)r.UShort());
            case 0x38: return (NpgsqlDbType.Integer, r.Int());
            case 0x7F: return (NpgsqlDbType.Bigint, r.Long());
            case 0x32: return (NpgsqlDbType.Integer, (int)r.Byte());
            case 0x3B: return (NpgsqlDbType.Real, r.Float());
            case 0x3E: return (NpgsqlDbType.Double, r.Double());
            case 0x3D: return (NpgsqlDbType.Timestamp, DateTime8(r));
            case 0x3A: return (NpgsqlDbType.Timestamp, DateTime4(r));
            case 0x26: // INTN
            {
                r.Byte(); int len = r.Byte();
                return len switch
                {
                    0 => (NpgsqlDbType.Integer, null),
                    1 => (NpgsqlDbType.Smallint, (short)r.Byte()),
                    2 => (NpgsqlDbType.Smallint, (short)r.UShort()),
                    4 => (NpgsqlDbType.Integer, r.Int()),
                    _ => (NpgsqlDbType.Bigint, r.Long()),
                };
            }
            case 0x68: // BITN: sent as int 0/1 so that it compares with the int/tinyint columns
            {
                r.Byte(); int len = r.Byte();
                return (NpgsqlDbType.Integer, len == 0 ? null : (int)r.Byte());
            }
            case 0x6D: // FLTN
            {
                r.Byte(); int len = r.Byte();
                return len switch { 0 => (NpgsqlDbType.Double, null), 4 => (NpgsqlDbType.Real, r.Float()), _ => (NpgsqlDbType.Double, r.Double()) };
            }
            case 0x6E: // MONEYN
            {
                r.Byte(); int len = r.Byte();
                if (len == 0) return (NpgsqlDbType.Numeric, null);
                long m = len == 4 ? r.Int() : ((long)r.Int() << 32) | r.UInt();
                return (NpgsqlDbType.Numeric, m / 10000m);
            }
            case 0x24: // GUID
            {
                r.Byte(); int len = r.Byte();
                return (NpgsqlDbType.Uuid, len == 0 ? null : new Guid(r.Bytes(16)));
            }
            case 0x6F: // DATETIMN
            {
                r.Byte(); int len = r.Byte();
                return (NpgsqlDbType.Timestamp, len == 0 ? null : len == 4 ? DateTime4(r) : DateTime8(r));
            }
            case 0x28: // DATEN
            {
                int len = r.Byte();
                return (NpgsqlDbType.Timestamp, len == 0 ? null : new DateTime(1, 1, 1).AddDays(Int3(r)));
            }
            case 0x29: // TIMEN
            {
                int scale = r.Byte(); int len = r.Byte();
                return (NpgsqlDbType.Time, len == 0 ? null : new TimeSpan(Time(r, scale, len)));
            }
            case 0x2A: // DATETIME2N
            {
                int scale = r.Byte(); int len = r.Byte();
                if (len == 0) return (NpgsqlDbType.Timestamp, null);
                long t = Time(r, scale, len - 3);
                return (NpgsqlDbType.Timestamp, new DateTime(1, 1, 1).AddDays(Int3(r)).AddTicks(t));
            }
            case 0x2B: // DATETIMEOFFSETN
            {
                int scale = r.Byte(); int len = r.Byte();
                if (len == 0) return (NpgsqlDbType.Timestamp, null);
                long t = Time(r, scale, len - 5);
                var utc = new DateTime(1, 1, 1).AddDays(Int3(r)).AddTicks(t);
                short offset = (short)r.UShort();
                // The offset is added and the result is sent as a plain Timestamp, so the offset
                // itself is lost, unlike in SQL Server's datetimeoffset.
                return (NpgsqlDbType.Timestamp, utc.AddMinutes(offset));
            }
            case 0x6A: case 0x6C: // DECIMALN / NUMERICN
            {
                r.Byte(); r.Byte(); int scale = r.Byte(); int len = r.Byte();
                if (len == 0) return (NpgsqlDbType.Numeric, null);
                bool pos = r.Byte() == 1;
                var mag = r.Bytes(len - 1);
                var big = new System.Numerics.BigInteger(mag, isUnsigned: true);
                var d = (decimal)big / (decimal)Math.Pow(10, scale);
                return (NpgsqlDbType.Numeric, pos ? d : -d);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
            {
                int max = r.UShort();
                var coll = r.Bytes(5);
                var enc = type == 0xE7 || type == 0xEF ? Encoding.Unicode : CodePage(coll);
                byte[] data;
                if (max == 0xFFFF) data = r.Plp();
                else { int len = r.UShort(); data = len == 0xFFFF ? null : r.Bytes(len); }
                return (NpgsqlDbType.Text, data == null ? null : enc.GetString(data));
            }
            case 0xA5: case 0xAD: // VARBINARY, BINARY
            {
                int max = r.UShort();
                byte[] data;
                if (max == 0xFFFF) data = r.Plp();
                else { int len = r.UShort(); data = len == 0xFFFF ? null : r.Bytes(len); }
                return (NpgsqlDbType.Bytea, data);
            }
            case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
            {
                r.Int();
                var coll = type == 0x22 ? null : r.Bytes(5);
                int len = r.Int();
                byte[] data = len < 0 ? null : r.Bytes(len);
                if (type == 0x22) return (NpgsqlDbType.Bytea, data);
                var enc = type == 0x63 ? Encoding.Unicode : CodePage(coll);
                return (NpgsqlDbType.Text, data == null ? null : enc.GetString(data));
            }
            case 0xF1: // XML
            {
                if (r.Byte() != 0) { r.BVarChar(); r.BVarChar(); r.Unicode(r.UShort()); }
                var data = r.Plp();
                return (NpgsqlDbType.Text, data == null ? null : Encoding.Unicode.GetString(data).TrimStart('\uFEFF'));
            }
            default:
                // Any parameter type not listed above, such as sql_variant or a table-valued
                // parameter, is rejected here, though SQL Server accepts them.
                throw new NotSupportedException($"RPC parameter type 0x{type:X2} is not supported by the stand-in");
        }
    }

    static DateTime DateTime8(TdsReader r)
    {
        // as SqlClient converts datetime to DateTime: 1/300 s ticks → whole milliseconds
        int days = r.Int(); uint ticks = r.UInt();
        return Base1900.AddDays(days).AddMilliseconds((long)(ticks / 0.3 + 0.5));
    }

    static DateTime DateTime4(TdsReader r)
    {
        int days = r.UShort(); int mins = r.UShort();
        return Base1900.AddDays(days).AddMinutes(mins);
    }

    static int Int3(TdsReader r) { var b = r.Bytes(3); return b[0] | (b[1] << 8) | (b[2] << 16); }

    static long Time(TdsReader r, int scale, int len)
    {
        var b = r.Bytes(len); long v = 0;
        for (int i = len - 1; i >= 0; i--) v = (v << 8) | b[i];
        for (int i = scale; i < 7; i++) v *= 10;
        return v;
    }

    /// <summary>The code page of a collation's LCID, for varchar/char/text parameters.</summary>
    public static Encoding CodePage(byte[] coll)
    {
        int lcid = (coll[0] | (coll[1] << 8) | (coll[2] << 16)) & 0xFFFFF;
        // Only the few locale ids listed get their own code page, and every other one falls back
        // to 1252. SQL Server uses the code page of the actual collation.
        int cp = lcid switch { 0x0804 or 0x1004 => 936, 0x0404 or 0x0C04 or 0x1404 => 950, 0x0411 => 932, 0x0412 => 949, _ => 1252 };
        return Encoding.GetEncoding(cp);
    }
}
