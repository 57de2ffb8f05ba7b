// Stand-in for SQL Server, written for this project: the SQL Server types of result columns (recovered from the
// declared column types in PostgreSQL's catalog) and their TDS encoding.
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

enum SqlT { TinyInt, SmallInt, Int, BigInt, Real, Float, Bit, Guid, DateTime, SmallDateTime, NVarChar, Xml, VarBinary }

/// <summary>What the stand-in knows of PostgreSQL's catalog: declared column types and identifier spellings.</summary>
static class Catalog
{
    static Dictionary<(uint, short), string> _colTypes = new();
    static HashSet<string> _names = new();
    static Dictionary<string, string> _byLower = new();
    static Dictionary<string, SqlT?> _typeByColName = new();

    public static void Load(NpgsqlConnection conn)
    {
        var types = new Dictionary<(uint, short), string>();
        var names = new HashSet<string>();
        var byLower = new Dictionary<string, string>();
        var byCol = new Dictionary<string, SqlT?>();
        void Name(string n)
        {
            if (!names.Add(n)) return;
            var l = n.ToLowerInvariant();
            byLower[l] = byLower.TryGetValue(l, out var old) && old != n ? null : n;
        }
        using var cmd = new NpgsqlCommand(@"SELECT c.oid, c.relname, a.attnum, a.attname, t.typname
            FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
            JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped
            JOIN pg_type t ON t.oid = a.atttypid
            WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'm')", conn);
        using var r = cmd.ExecuteReader();
        while (r.Read())
        {
            types[(r.GetFieldValue<uint>(0), r.GetInt16(2))] = r.GetString(4);
            Name(r.GetString(1)); Name(r.GetString(3));
            var st = FromPgName(r.GetString(4));
            byCol[r.GetString(3)] = byCol.TryGetValue(r.GetString(3), out var had) && had != st ? null : st;
        }
        _colTypes = types; _names = names; _byLower = byLower; _typeByColName = byCol;
    }

    /// <summary>The exact spelling of a table/view/column name, or null if the name is unknown or ambiguous.</summary>
    public static string Exact(string name)
    {
        if (_names.Contains(name)) return name;
        return _byLower.TryGetValue(name.ToLowerInvariant(), out var e) ? e : null;
    }

    /// <summary>The type of every column with this exact name, or null if the name is unknown or the types differ.</summary>
    public static SqlT? TypeOfColumnName(string name) => _typeByColName.TryGetValue(name, out var t) ? t : null;

    public static SqlT ColumnType(Npgsql.Schema.NpgsqlDbColumn col, List<ColHint> hints, int index, Func<string, bool> tinyParam)
    {
        if (col.TableOID != 0 && col.ColumnAttributeNumber is short n && _colTypes.TryGetValue((col.TableOID, n), out var tn))
            return FromPgName(tn);
        var t = FromPgName(col.PostgresType?.InternalName ?? "text");
        return t == SqlT.SmallInt ? Hints.SmallIntOrTinyInt(hints, index, tinyParam) : t;
    }

    /// <summary>
    /// The enum has no date, decimal or money member, so PostgreSQL date, numeric and money columns
    /// are reported as datetime and float. SQL Server would send its own date, decimal and money
    /// types for such columns.
    /// </summary>
    public static SqlT FromPgName(string n) => n switch
    {
        "tinyint" => SqlT.TinyInt,
        "int2" or "smallint" => SqlT.SmallInt,
        "int4" or "integer" or "oid" => SqlT.Int,
        "int8" or "bigint" => SqlT.BigInt,
        "float4" or "real" => SqlT.Real,
        "float8" or "numeric" or "money" => SqlT.Float,
        "bool" => SqlT.Bit,
        "uuid" or "uniqueidentifier" => SqlT.Guid,
        "datetime" or "timestamp" or "timestamptz" or "date" => SqlT.DateTime,
        "smalldatetime" => SqlT.SmallDateTime,
        "xmltext" or "xml" => SqlT.Xml,
        "bytea" => SqlT.VarBinary,
        _ => SqlT.NVarChar,
    };
}

/// <summary>TDS encoding of column metadata and values.</summary>
static class TdsTypes
{
    // Chinese_PRC_CI_AS: LCID 0x0804, ignore case/kana/width, sort id 0 (code page 936 for varchar parameters)
    public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
    static readonly DateTime Base1900 = new(1900, 1, 1);

    public static void TypeInfo(TdsWriter w, SqlT t)
    {
        switch (t)
        {
            case SqlT.TinyInt: w.Byte(0x26); w.Byte(1); break;
            case SqlT.SmallInt: w.Byte(0x26); w.Byte(2); break;
            case SqlT.Int: w.Byte(0x26); w.Byte(4); break;
            case SqlT.BigInt: w.Byte(0x26); w.Byte(8); break;
            case SqlT.Real: w.Byte(0x6D); w.Byte(4); break;
            case SqlT.Float: w.Byte(0x6D); w.Byte(8); break;
            case SqlT.Bit: w.Byte(0x68); w.Byte(1); break;
            case SqlT.Guid: w.Byte(0x24); w.Byte(16); break;
            case SqlT.DateTime: w.Byte(0x6F); w.Byte(8); break;
            case SqlT.SmallDateTime: w.Byte(0x6F); w.Byte(4); break;
            // Binary and text columns are always described as max types and sent as PLP values,
            // whatever their declared length, and text always carries the one collation above. SQL
            // Server describes a column declared with a length n by that length, sends its values
            // as ordinary length-prefixed data, and uses the column's own collation.
            case SqlT.VarBinary: w.Byte(0xA5); w.UShort(0xFFFF); break;
            case SqlT.Xml: w.Byte(0xF1); w.Byte(0); break;
            default: w.Byte(0xE7); w.UShort(0xFFFF); w.Bytes(Collation); break;
        }
    }

    public static void ColMetadata(TdsWriter w, IList<(string Name, SqlT Type)> cols)
    {
        w.Byte(Tok.ColMetadata);
        w.UShort(cols.Count);
        foreach (var (name, type) in cols)
        {
            w.UInt(0);          // user type
            // Every column is flagged nullable, even one declared NOT NULL, which SQL Server flags
            // as not nullable.
            w.UShort(0x0009);   // nullable, updateable unknown
            TypeInfo(w, type);
            w.BVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
        }
    }

    public static void Value(TdsWriter w, SqlT t, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (t)
        {
            case SqlT.TinyInt: if (isNull) w.Byte(0); else { w.Byte(1); w.Byte(Convert.ToByte(v)); } break;
            case SqlT.SmallInt: if (isNull) w.Byte(0); else { w.Byte(2); w.UShort((ushort)Convert.ToInt16(v)); } break;
            case SqlT.Int: if (isNull) w.Byte(0); else { w.Byte(4); w.Int(Convert.ToInt32(v)); } break;
            case SqlT.BigInt: if (isNull) w.Byte(0); else { w.Byte(8); w.Long(Convert.ToInt64(v)); } break;
            case SqlT.Real: if (isNull) w.Byte(0); else { w.Byte(4); w.Float(Convert.ToSingle(v)); } break;
            case SqlT.Float: if (isNull) w.Byte(0); else { w.Byte(8); w.Double(Convert.ToDouble(v)); } break;
            case SqlT.Bit: if (isNull) w.Byte(0); else { w.Byte(1); w.Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); } break;
            case SqlT.Guid:
                if (isNull) w.Byte(0);
                else { w.Byte(16); w.Bytes((v is Guid g ? g : Guid.Parse(v.ToString())).ToByteArray()); }
                break;
            case SqlT.DateTime:
            case SqlT.SmallDateTime:
                if (isNull) { w.Byte(0); break; }
                var dt = v switch { DateTime d => d, DateTimeOffset o => o.LocalDateTime, DateOnly d => d.ToDateTime(TimeOnly.MinValue), _ => Convert.ToDateTime(v) };
                if (t == SqlT.DateTime)
                {
                    int days = (dt.Date - Base1900).Days;
                    long ticks = (long)(dt.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    w.Byte(8); w.Int(days); w.UInt((uint)ticks);
                }
                else
                {
                    int days = (dt.Date - Base1900).Days;
                    int mins = (int)Math.Round(dt.TimeOfDay.TotalMinutes);
                    if (mins >= 1440) { days++; mins = 0; }
                    w.Byte(4); w.UShort(days); w.UShort(mins);
                }
                break;
            case SqlT.VarBinary: Plp(w, isNull ? null : v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString())); break;
            default: Plp(w, isNull ? null : Encoding.Unicode.GetBytes(Text(v))); break;
        }
    }

    static string Text(object v) => v switch
    {
        string s => s,
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff"),
        bool b => b ? "1" : "0",
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };

    static void Plp(TdsWriter w, byte[] data)
    {
        if (data == null) { w.ULong(0xFFFFFFFFFFFFFFFF); return; }
        w.ULong((ulong)data.Length);
        if (data.Length > 0) { w.UInt((uint)data.Length); w.Bytes(data); }
        w.UInt(0);
    }
}
