// Stand-in for the maker's RsLib library (namespace RsLib.RsDataDb), written from the callers in src/ only.
// The code names this namespace in `using RsLib.RsDataDb;` (Models/*). Here it holds what the document
// classes (JyDoc, DcDoc, SbDoc, KsDoc) need to read the rsdata rows they are given and to write them back
// as a data file (.jy, .sss, .sbe).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RsLib.RsDataDb
{
    /// <summary>
    /// 读取 DataTable 行中的值（列缺失或为 DBNull 时给出 NaN / null）
    /// </summary>
    internal static class RsRow
    {
        /// <summary>
        /// 按 Id 列排序的行（无 Id 列时保持原顺序）
        /// </summary>
        public static List<DataRow> Sorted(DataTable table)
        {
            if (table == null) return new List<DataRow>();
            var rows = table.Rows.Cast<DataRow>();
            if (table.Columns.Contains("Id")) rows = rows.OrderBy(r => Num(r, "Id"));
            return rows.ToList();
        }

        /// <summary>
        /// 数值；列缺失或为空时为 NaN
        /// </summary>
        public static double Num(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row.IsNull(column)) return double.NaN;
            return Convert.ToDouble(row[column], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 第一个存在的列的数值（同一数据在不同表里列名不同时用）
        /// </summary>
        public static double Num(DataRow row, params string[] columns)
        {
            foreach (var column in columns)
            {
                if (row.Table.Columns.Contains(column)) return Num(row, column);
            }
            return double.NaN;
        }

        public static string Text(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row.IsNull(column)) return null;
            return Convert.ToString(row[column], CultureInfo.InvariantCulture);
        }

        public static byte[] Bytes(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row.IsNull(column)) return new byte[0];
            var value = row[column];
            if (value is System.Data.Linq.Binary) return ((System.Data.Linq.Binary)value).ToArray();
            return (byte[])value;
        }

        /// <summary>
        /// 采样数据（Dc_Channel.ChannelData、Sb_Section.SectionData）的存放格式：
        /// 连续的 32 位小端浮点数（IEEE 754 single），不足 4 字节的尾部忽略。
        /// </summary>
        public static float[] Floats(byte[] data)
        {
            var values = new float[data.Length / 4];
            for (int i = 0; i < values.Length; i++)
            {
                if (BitConverter.IsLittleEndian)
                {
                    values[i] = BitConverter.ToSingle(data, i * 4);
                }
                else
                {
                    var b = new[] { data[i * 4 + 3], data[i * 4 + 2], data[i * 4 + 1], data[i * 4] };
                    values[i] = BitConverter.ToSingle(b, 0);
                }
            }
            return values;
        }
    }

    /// <summary>
    /// 数据文件（.jy、.sss、.sbe）的文本格式，UTF-8（无 BOM）：
    /// 第一行 "#RsData 1 种类"（种类为 jy、sss、sbe）；其后为若干节，节与节之间空一行：
    ///   [节名]        单条记录，每行 "列名=值"；
    ///   [节名:table]  多条记录，第一行为逗号分隔的列名，其后每行一条记录。
    /// 值的写法：DBNull 为空；DateTime 为 yyyy-MM-dd HH:mm:ss.fff；数值用 InvariantCulture（浮点数 "R"）；
    /// byte[]（含 Linq.Binary）为 Base64；其余为 ToString()。含逗号、双引号、换行或首尾空白的值用双引号
    /// 括起，内部双引号写两次（CSV 规则）。
    /// </summary>
    internal class RsDataText
    {
        private readonly StringBuilder _sb = new StringBuilder();

        public RsDataText(string kind)
        {
            _sb.Append("#RsData 1 ").Append(kind).Append('\n');
        }

        public RsDataText Row(string name, DataRow row)
        {
            if (row == null) return this;
            _sb.Append('\n').Append('[').Append(name).Append("]\n");
            foreach (DataColumn column in row.Table.Columns)
            {
                _sb.Append(column.ColumnName).Append('=').Append(Value(row[column])).Append('\n');
            }
            return this;
        }

        public RsDataText Table(string name, IList<DataRow> rows, DataTable table)
        {
            if (table == null) return this;
            _sb.Append('\n').Append('[').Append(name).Append(":table]\n");
            _sb.Append(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName)))).Append('\n');
            foreach (var row in rows)
            {
                _sb.Append(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => Value(row[c])))).Append('\n');
            }
            return this;
        }

        public byte[] ToArray()
        {
            return new UTF8Encoding(false).GetBytes(_sb.ToString());
        }

        private static string Value(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (value is float) return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is double) return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is byte[]) return Convert.ToBase64String((byte[])value);
            if (value is System.Data.Linq.Binary) return Convert.ToBase64String(((System.Data.Linq.Binary)value).ToArray());
            return Quote(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static string Quote(string text)
        {
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 && text.Trim() == text) return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
