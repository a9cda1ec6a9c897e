// Stand-in for SQL Server (stubs/SqlServerStandIn): SQL Server data types — their TDS TYPE_INFO, value encoding and decoding,
// and how values are kept in SQLite (decimals as exact text, datetimes as ISO text, guids as text, bits as 0/1).
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed class SqlType
    {
        public string Name;      // lower-case SQL Server type name
        public int Length;       // characters/bytes; -1 = max
        public byte Precision, Scale;

        public SqlType(string name, int length = 0, byte precision = 0, byte scale = 0)
        { Name = name; Length = length; Precision = precision; Scale = scale; }

        public static readonly SqlType Int = new SqlType("int"), BigInt = new SqlType("bigint"), Bit = new SqlType("bit"),
            Float = new SqlType("float"), DateTime = new SqlType("datetime"), Date = new SqlType("date"),
            Guid = new SqlType("uniqueidentifier"), NVarCharMax = new SqlType("nvarchar", -1), VarBinaryMax = new SqlType("varbinary", -1),
            Money = new SqlType("money", 0, 19, 4), Identity = new SqlType("numeric", 0, 38, 0);

        public bool IsString => Name is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "xml" or "sysname";
        public bool IsUnicode => Name is "nchar" or "nvarchar" or "ntext" or "xml" or "sysname";
        public bool IsDecimal => Name is "decimal" or "numeric" or "money" or "smallmoney";
        public bool IsInteger => Name is "int" or "bigint" or "smallint" or "tinyint" or "bit";
        public bool IsNumeric => IsDecimal || IsInteger || Name is "float" or "real";
        public bool IsDate => Name is "datetime" or "smalldatetime" or "date" or "datetime2" or "time" or "datetimeoffset";
        public bool IsBinary => Name is "binary" or "varbinary" or "image" or "timestamp" or "rowversion";

        public override string ToString()
        {
            if (IsDecimal && Name is "decimal" or "numeric") return $"{Name}({Precision},{Scale})";
            if (IsString || IsBinary) return Length < 0 ? $"{Name}(max)" : Length > 0 ? $"{Name}({Length})" : Name;
            return Name;
        }

        /// <summary>The declared type written into SQLite's CREATE TABLE. Decimals get a name holding TEXT so SQLite keeps them as exact text.</summary>
        public string SqliteDecl()
        {
            switch (Name)
            {
                case "decimal": case "numeric": return $"dectext({Precision},{Scale})";
                case "money": return "moneytext";
                case "smallmoney": return "smallmoneytext";
                default: return Length < 0 ? $"{Name}(-1)" : ToString(); // SQLite takes numbers only: -1 stands for max
            }
        }

        /// <summary>The collation a column of this type gets in SQLite.</summary>
        public string SqliteCollation() => IsDecimal ? "TSQLDEC" : (IsString || Name == "uniqueidentifier") ? "TSQLCI" : null;

        /// <summary>Reads a declared type back: one written by SqliteDecl, or SQLite's own names for computed values.</summary>
        public static SqlType Parse(string decl)
        {
            if (string.IsNullOrEmpty(decl)) return null;
            if (decl == "Integer") return BigInt;   // a bigint IDENTITY column (rowid alias)
            if (decl == "INTEGER") return Int;      // an int IDENTITY column
            string d = decl.Trim().ToLowerInvariant(), name = d, args = null;
            int p = d.IndexOf('(');
            if (p >= 0) { name = d.Substring(0, p).Trim(); args = d.Substring(p + 1).TrimEnd(')', ' '); }
            name = name.Trim('[', ']', '"');
            if (name == "dectext") name = "decimal";
            if (name == "moneytext") name = "money";
            if (name == "smallmoneytext") name = "smallmoney";
            int a1 = 0, a2 = 0;
            if (args != null)
            {
                var parts = args.Split(',');
                if (parts[0].Trim() == "max") a1 = -1; else int.TryParse(parts[0].Trim(), out a1);
                if (parts.Length > 1) int.TryParse(parts[1].Trim(), out a2);
            }
            switch (name)
            {
                case "decimal": case "numeric":
                    return new SqlType(name, 0, (byte)(args == null ? 18 : a1), (byte)a2);
                case "money": return new SqlType("money", 0, 19, 4);
                case "smallmoney": return new SqlType("smallmoney", 0, 10, 4);
                case "char": case "varchar": case "nchar": case "nvarchar": case "binary": case "varbinary":
                    // A char, varchar, nchar, nvarchar, binary or varbinary given without a length
                    // gets length 1. SQL Server does the same in declarations but uses 30 in CAST
                    // and CONVERT.
                    return new SqlType(name, args == null ? (name.StartsWith("var") || name.StartsWith("nvar") ? 1 : 1) : a1);
                case "sysname": return new SqlType("nvarchar", 128);
                case "text": case "ntext": case "image": case "xml":
                    return new SqlType(name, -1);
                case "integer": return BigInt;
                case "real": return new SqlType("real");
                case "double": return Float;
                case "blob": return VarBinaryMax;
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": case "float":
                case "datetime": case "smalldatetime": case "date": case "uniqueidentifier":
                    return new SqlType(name);
                case "datetime2": case "time": case "datetimeoffset":
                    return new SqlType(name, 0, 0, (byte)(args == null ? 7 : a1));
                case "timestamp": case "rowversion": return new SqlType("binary", 8);
                default: return null;
            }
        }

        public static SqlType FromDom(DataTypeReference t)
        {
            if (t == null) return NVarCharMax;
            string name = t is SqlDataTypeReference s ? s.SqlDataTypeOption.ToString().ToLowerInvariant() : t.Name?.BaseIdentifier?.Value?.ToLowerInvariant();
            if (name == "national_char" || name == "nationalchar") name = "nchar";
            if (name == "nationalvarchar") name = "nvarchar";
            string args = t is ParameterizedDataTypeReference p && p.Parameters.Count > 0
                ? string.Join(",", p.Parameters.Select(l => l is MaxLiteral ? "max" : l.Value)) : "";
            return Parse(args.Length > 0 ? $"{name}({args})" : name) ?? NVarCharMax;
        }

        // ================= values =================

        static readonly System.DateTime Epoch1900 = new System.DateTime(1900, 1, 1);
        public static readonly Encoding Ansi;
        static SqlType()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Ansi = Encoding.GetEncoding(1252);
        }

        public static string FormatDate(System.DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

        static readonly string[] DateFormats = {
            "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF" };

        public static bool TryParseDate(string s, out System.DateTime d)
        {
            s = s.Trim();
            return System.DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || System.DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        /// <summary>A .NET value as it is bound to a SQLite parameter.</summary>
        public static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case DBNull _: return v;
                case bool b: return b ? 1L : 0L;
                case byte or short or int or long: return Convert.ToInt64(v);
                case decimal m:
                    double dbl = (double)m;
                    return (decimal)dbl == m ? (object)dbl : m.ToString(CultureInfo.InvariantCulture);
                case float f: return (double)f;
                case System.DateTime d: return FormatDate(d);
                case DateTimeOffset o: return FormatDate(o.DateTime);
                case TimeSpan ts: return ts.ToString();
                case System.Guid g: return g.ToString().ToUpperInvariant();
                default: return v;
            }
        }

        /// <summary>Converts a value (from SQLite or a parameter) to the .NET value of this type; throws on a failed conversion.</summary>
        public object Coerce(object v)
        {
            if (v == null || v is DBNull) return null;
            var ci = CultureInfo.InvariantCulture;
            switch (Name)
            {
                case "bit":
                    // Any string other than 1 or true (in any case) becomes false with no error.
                    // SQL Server turns a nonzero number string into 1 and raises a conversion
                    // error for other text.
                    if (v is string bs) return bs.Trim() == "1" || bs.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
                    return Convert.ToDouble(v, ci) != 0;
                case "tinyint": return Convert.ToByte(ToNumber(v), ci);
                case "smallint": return Convert.ToInt16(ToNumber(v), ci);
                case "int": return Convert.ToInt32(ToNumber(v), ci);
                case "bigint": return Convert.ToInt64(ToNumber(v), ci);
                case "float": return Convert.ToDouble(ToNumber(v), ci);
                case "real": return Convert.ToSingle(ToNumber(v), ci);
                case "decimal": case "numeric": case "money": case "smallmoney":
                    {
                        decimal m = v is string s ? decimal.Parse(s.Trim(), NumberStyles.Float, ci) : v is bool b ? (b ? 1 : 0) : Convert.ToDecimal(v, ci);
                        return Math.Round(m, Scale, MidpointRounding.AwayFromZero);
                    }
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset":
                    {
                        System.DateTime d;
                        if (v is System.DateTime dt) d = dt;
                        else if (v is string s && TryParseDate(s, out d)) { }
                        else throw new FormatException("Conversion failed when converting date and/or time from character string.");
                        return Name == "date" ? d.Date : d;
                    }
                case "time": return v is TimeSpan t ? t : TimeSpan.Parse(Convert.ToString(v, ci), ci);
                case "uniqueidentifier": return v is System.Guid g ? g : v is byte[] gb && gb.Length == 16 ? new System.Guid(gb) : System.Guid.Parse(Convert.ToString(v, ci));
                case "binary": case "varbinary": case "image":
                    return v is byte[] ? v : v is string str ? Encoding.Unicode.GetBytes(str) : BitConverter.GetBytes(Convert.ToInt64(v));
                default:
                    {
                        string s = v is byte[] bytes ? Encoding.UTF8.GetString(bytes)
                            : v is double dd ? dd.ToString("R", ci) : v is System.DateTime d2 ? FormatDate(d2)
                            : v is bool b2 ? (b2 ? "1" : "0") : Convert.ToString(v, ci);
                        if (Name is "char" or "nchar" && Length > 0 && s.Length < Length) s = s.PadRight(Length);
                        if (Length > 0 && s.Length > Length && Name is "varchar" or "nvarchar" or "char" or "nchar") s = s.Substring(0, Length);
                        return s;
                    }
            }
        }

        static object ToNumber(object v)
        {
            if (v is string s)
            {
                s = s.Trim();
                if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var l)) return l;
                // A string with a fraction, such as '1.5', passes here, and Convert then rounds it
                // half to even for an integer target ('2.5' gives 2). SQL Server refuses to
                // convert such a varchar to an integer type.
                if (decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var m)) return m;
                // The message names int whatever the target type, and a FormatException carries no
                // SQL error number. SQL Server names the real target type.
                throw new FormatException($"Conversion failed when converting the varchar value '{s}' to data type int.");
            }
            if (v is bool b) return b ? 1 : 0;
            if (v is double d) return Math.Truncate(d);
            if (v is decimal dm) return Math.Truncate(dm);
            return v;
        }

        // ================= TDS encoding =================

        static int DecimalLen(int prec) => prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        bool Plp => Length < 0 || Name is "text" or "ntext" or "image" or "xml";

        public void WriteTypeInfo(TdsWriter w)
        {
            switch (Name)
            {
                case "tinyint": w.U8(0x26); w.U8(1); break;
                case "smallint": w.U8(0x26); w.U8(2); break;
                case "int": w.U8(0x26); w.U8(4); break;
                case "bigint": w.U8(0x26); w.U8(8); break;
                case "bit": w.U8(0x68); w.U8(1); break;
                case "float": w.U8(0x6D); w.U8(8); break;
                case "real": w.U8(0x6D); w.U8(4); break;
                case "money": w.U8(0x6E); w.U8(8); break;
                case "smallmoney": w.U8(0x6E); w.U8(4); break;
                case "datetime": w.U8(0x6F); w.U8(8); break;
                case "smalldatetime": w.U8(0x6F); w.U8(4); break;
                case "date": w.U8(0x28); break;
                // A datetimeoffset goes out as a datetime2 with no offset, and both always use
                // scale 7 whatever was declared. SQL Server sends datetimeoffset as its own type,
                // with the offset and the column's declared scale.
                case "datetime2": case "datetimeoffset": w.U8(0x2A); w.U8(7); break;
                // A time is likewise always described with scale 7, not with its declared scale.
                case "time": w.U8(0x29); w.U8(7); break;
                case "uniqueidentifier": w.U8(0x24); w.U8(16); break;
                case "decimal": case "numeric":
                    w.U8(0x6A); w.U8((byte)DecimalLen(Precision)); w.U8(Precision); w.U8(Scale); break;
                case "binary": case "varbinary": case "image":
                    w.U8(Name == "binary" ? (byte)0xAD : (byte)0xA5);
                    w.U16(Plp ? 0xFFFF : Math.Max(1, Length)); break;
                default:
                    {
                        bool uni = IsUnicode, fixedLen = Name is "char" or "nchar";
                        w.U8(uni ? (fixedLen ? (byte)0xEF : (byte)0xE7) : (fixedLen ? (byte)0xAF : (byte)0xA7));
                        w.U16(Plp ? 0xFFFF : Math.Min(8000, Math.Max(1, Length) * (uni ? 2 : 1)));
                        // Every string column carries this one collation, where SQL Server sends
                        // each column's own.
                        w.Bytes(Collation);
                        break;
                    }
            }
        }

        /// <summary>Writes one value of this type (already coerced or raw; it is coerced here).</summary>
        public void WriteValue(TdsWriter w, object raw)
        {
            object v = Coerce(raw);
            switch (Name)
            {
                case "tinyint": if (v == null) w.U8(0); else { w.U8(1); w.U8((byte)v); } return;
                case "smallint": if (v == null) w.U8(0); else { w.U8(2); w.U16((short)v); } return;
                case "int": if (v == null) w.U8(0); else { w.U8(4); w.I32((int)v); } return;
                case "bigint": if (v == null) w.U8(0); else { w.U8(8); w.I64((long)v); } return;
                case "bit": if (v == null) w.U8(0); else { w.U8(1); w.U8((bool)v ? (byte)1 : (byte)0); } return;
                case "float": if (v == null) w.U8(0); else { w.U8(8); w.Bytes(BitConverter.GetBytes((double)v)); } return;
                case "real": if (v == null) w.U8(0); else { w.U8(4); w.Bytes(BitConverter.GetBytes((float)v)); } return;
                case "money":
                    if (v == null) { w.U8(0); return; }
                    { long l = (long)decimal.Round((decimal)v * 10000m); w.U8(8); w.I32((int)(l >> 32)); w.U32((uint)l); }
                    return;
                case "smallmoney": if (v == null) w.U8(0); else { w.U8(4); w.I32((int)decimal.Round((decimal)v * 10000m)); } return;
                case "datetime":
                    if (v == null) { w.U8(0); return; }
                    {
                        var d = (System.DateTime)v;
                        w.U8(8); w.I32((d.Date - Epoch1900).Days);
                        w.U32((uint)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    }
                    return;
                case "smalldatetime":
                    if (v == null) { w.U8(0); return; }
                    { var d = (System.DateTime)v; w.U8(4); w.U16((d.Date - Epoch1900).Days); w.U16((int)d.TimeOfDay.TotalMinutes); }
                    return;
                case "date":
                    if (v == null) { w.U8(0); return; }
                    w.U8(3); WriteDays(w, (System.DateTime)v); return;
                case "datetime2": case "datetimeoffset":
                    if (v == null) { w.U8(0); return; }
                    { var d = (System.DateTime)v; w.U8(8); WriteTime(w, d.TimeOfDay); WriteDays(w, d); }
                    return;
                case "time":
                    if (v == null) { w.U8(0); return; }
                    w.U8(5); WriteTime(w, (TimeSpan)v); return;
                case "uniqueidentifier":
                    if (v == null) { w.U8(0); return; }
                    w.U8(16); w.Bytes(((System.Guid)v).ToByteArray()); return;
                case "decimal": case "numeric":
                    {
                        if (v == null) { w.U8(0); return; }
                        var m = (decimal)v;
                        var big = new BigInteger(Math.Abs(m) * Pow10(Scale));
                        int len = DecimalLen(Precision);
                        w.U8((byte)len); w.U8(m < 0 ? (byte)0 : (byte)1);
                        var bytes = big.ToByteArray();
                        var outb = new byte[len - 1];
                        Array.Copy(bytes, outb, Math.Min(bytes.Length, outb.Length));
                        w.Bytes(outb);
                        return;
                    }
                case "binary": case "varbinary": case "image":
                    WriteVar(w, (byte[])v); return;
                default:
                    WriteVar(w, v == null ? null : (IsUnicode ? Encoding.Unicode : Ansi).GetBytes((string)v)); return;
            }
        }

        static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

        void WriteVar(TdsWriter w, byte[] b)
        {
            if (Plp)
            {
                if (b == null) { w.I64(-1); return; }
                w.I64(b.Length);
                if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
                w.I32(0);
                return;
            }
            if (b == null) { w.U16(0xFFFF); return; }
            w.U16(b.Length); w.Bytes(b);
        }

        static void WriteDays(TdsWriter w, System.DateTime d)
        {
            int days = (d.Date - System.DateTime.MinValue).Days;
            w.U8((byte)days); w.U8((byte)(days >> 8)); w.U8((byte)(days >> 16));
        }

        static void WriteTime(TdsWriter w, TimeSpan t)
        {
            long units = t.Ticks; // scale 7 = 100ns ticks
            for (int i = 0; i < 5; i++) { w.U8((byte)units); units >>= 8; }
        }

        // ================= reading parameters =================

        /// <summary>A TYPE_INFO as read from the client (RPC parameters, bulk load metadata).</summary>
        public sealed class TypeInfo { public byte Tds; public int Max; public byte Prec, Scale; public SqlType Type; }

        public static TypeInfo ReadTypeInfo(TdsReader r)
        {
            var ti = new TypeInfo { Tds = r.U8() };
            byte t = ti.Tds;
            switch (t)
            {
                case 0x1F: ti.Type = Int; break;
                case 0x30: ti.Type = new SqlType("tinyint"); break;
                case 0x34: ti.Type = new SqlType("smallint"); break;
                case 0x38: ti.Type = Int; break;
                case 0x7F: ti.Type = BigInt; break;
                case 0x32: ti.Type = Bit; break;
                case 0x3B: ti.Type = new SqlType("real"); break;
                case 0x3E: ti.Type = Float; break;
                case 0x3C: ti.Type = Money; break;
                case 0x7A: ti.Type = new SqlType("smallmoney", 0, 10, 4); break;
                case 0x3D: ti.Type = DateTime; break;
                case 0x3A: ti.Type = new SqlType("smalldatetime"); break;
                case 0x26: ti.Max = r.U8(); ti.Type = ti.Max == 1 ? new SqlType("tinyint") : ti.Max == 2 ? new SqlType("smallint") : ti.Max == 8 ? BigInt : Int; break;
                case 0x68: ti.Max = r.U8(); ti.Type = Bit; break;
                case 0x6D: ti.Max = r.U8(); ti.Type = ti.Max == 4 ? new SqlType("real") : Float; break;
                case 0x6E: ti.Max = r.U8(); ti.Type = ti.Max == 4 ? new SqlType("smallmoney", 0, 10, 4) : Money; break;
                case 0x6F: ti.Max = r.U8(); ti.Type = ti.Max == 4 ? new SqlType("smalldatetime") : DateTime; break;
                case 0x24: ti.Max = r.U8(); ti.Type = Guid; break;
                case 0x6A: case 0x6C:
                    ti.Max = r.U8(); ti.Prec = r.U8(); ti.Scale = r.U8();
                    ti.Type = new SqlType("decimal", 0, ti.Prec, ti.Scale); break;
                case 0x28: ti.Type = Date; break;
                case 0x29: case 0x2A: case 0x2B:
                    ti.Scale = r.U8();
                    // A datetimeoffset parameter becomes a datetime2, so the offset is folded into
                    // the time when the value is read and is then lost. SQL Server keeps the
                    // offset in the value.
                    ti.Type = t == 0x29 ? new SqlType("time", 0, 0, ti.Scale) : new SqlType("datetime2", 0, 0, ti.Scale); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        ti.Max = r.U16();
                        bool bin = t == 0xA5 || t == 0xAD, uni = t == 0xE7 || t == 0xEF;
                        if (!bin) r.Bytes(5);
                        string name = t switch { 0xA7 => "varchar", 0xAF => "char", 0xE7 => "nvarchar", 0xEF => "nchar", 0xA5 => "varbinary", _ => "binary" };
                        ti.Type = new SqlType(name, ti.Max == 0xFFFF ? -1 : uni ? ti.Max / 2 : ti.Max);
                        break;
                    }
                case 0x23: case 0x63: case 0x22:
                    ti.Max = r.I32();
                    if (t != 0x22) r.Bytes(5);
                    ti.Type = new SqlType(t == 0x23 ? "text" : t == 0x63 ? "ntext" : "image", -1);
                    break;
                case 0xF1:
                    {
                        byte schema = r.U8();
                        if (schema != 0) { r.BVarchar(); r.BVarchar(); r.UsVarchar(); }
                        ti.Type = new SqlType("xml", -1);
                        break;
                    }
                default:
                    // Parameter types such as sql_variant, user-defined types and table-valued
                    // parameters end up here. SQL Server accepts them, but here the exception
                    // reaches the session loop, which closes the connection.
                    throw new NotSupportedException($"parameter type 0x{t:X2}");
            }
            return ti;
        }

        /// <summary>Reads one value of a TYPE_INFO (RPC parameter value or bulk-load row value).</summary>
        public static object ReadValue(TdsReader r, TypeInfo ti, bool textHasPointer = false)
        {
            byte t = ti.Tds;
            switch (t)
            {
                case 0x1F: return null;
                case 0x30: return r.U8();
                case 0x34: return (short)r.U16();
                case 0x38: return r.I32();
                case 0x7F: return r.I64();
                case 0x32: return r.U8() != 0;
                case 0x3B: { var v = BitConverter.ToSingle(r.Buf, r.Pos); r.Pos += 4; return v; }
                case 0x3E: { var v = BitConverter.ToDouble(r.Buf, r.Pos); r.Pos += 8; return v; }
                case 0x3C: return ReadMoney(r, 8);
                case 0x7A: return ReadMoney(r, 4);
                case 0x3D: return ReadDateTime(r, 8);
                case 0x3A: return ReadDateTime(r, 4);
                case 0x26:
                    {
                        int len = r.U8();
                        switch (len) { case 0: return null; case 1: return r.U8(); case 2: return (short)r.U16(); case 4: return r.I32(); default: return r.I64(); }
                    }
                case 0x68: { int len = r.U8(); return len == 0 ? null : (object)(r.U8() != 0); }
                case 0x6D:
                    {
                        int len = r.U8();
                        if (len == 0) return null;
                        object v = len == 4 ? (object)BitConverter.ToSingle(r.Buf, r.Pos) : BitConverter.ToDouble(r.Buf, r.Pos);
                        r.Pos += len; return v;
                    }
                case 0x6E: { int len = r.U8(); return len == 0 ? null : (object)ReadMoney(r, len); }
                case 0x6F: { int len = r.U8(); return len == 0 ? null : (object)ReadDateTime(r, len); }
                case 0x24: { int len = r.U8(); return len == 0 ? null : (object)new System.Guid(r.Bytes(16)); }
                case 0x6A: case 0x6C:
                    {
                        int len = r.U8();
                        if (len == 0) return null;
                        int sign = r.U8();
                        var mag = new BigInteger(r.Bytes(len - 1).Concat0());
                        decimal m = (decimal)mag / Pow10(ti.Scale);
                        return sign == 0 ? -m : m;
                    }
                case 0x28: { int len = r.U8(); return len == 0 ? null : (object)ReadDays(r); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int len = r.U8();
                        if (len == 0) return null;
                        int tlen = ti.Scale <= 2 ? 3 : ti.Scale <= 4 ? 4 : 5;
                        long units = 0;
                        for (int i = 0; i < tlen; i++) units |= (long)r.U8() << (8 * i);
                        for (int i = ti.Scale; i < 7; i++) units *= 10;
                        var time = new TimeSpan(units);
                        if (t == 0x29) return time;
                        var d = ReadDays(r) + time;
                        if (t == 0x2B) { short off = (short)r.U16(); d = d.AddMinutes(off); }
                        return d;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        bool bin = t == 0xA5 || t == 0xAD, uni = t == 0xE7 || t == 0xEF;
                        byte[] data;
                        if (ti.Max == 0xFFFF) data = ReadPlp(r);
                        else { int len = r.U16(); data = len == 0xFFFF ? null : r.Bytes(len); }
                        if (data == null) return null;
                        if (bin) return data;
                        return uni ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        if (textHasPointer)
                        {
                            int ptr = r.U8();
                            if (ptr == 0) return null;
                            r.Bytes(ptr); r.Bytes(8);
                        }
                        int len = r.I32();
                        if (len == -1) return null;
                        var data = r.Bytes(len);
                        return t == 0x22 ? data : (object)(t == 0x63 ? Encoding.Unicode.GetString(data) : Ansi.GetString(data));
                    }
                case 0xF1:
                    {
                        // UTF-16 that may begin with a byte-order mark, which SQL Server does not keep in the xml value.
                        var data = ReadPlp(r);
                        return data == null ? null : Encoding.Unicode.GetString(data).TrimStart('\uFEFF');
                    }
                default:
                    throw new NotSupportedException($"parameter type 0x{t:X2}");
            }
        }

        static byte[] ReadPlp(TdsReader r)
        {
            ulong total = r.U64();
            if (total == ulong.MaxValue) return null;
            var ms = new System.IO.MemoryStream();
            while (true)
            {
                int chunk = r.I32();
                if (chunk == 0) break;
                ms.Write(r.Buf, r.Pos, chunk); r.Pos += chunk;
            }
            return ms.ToArray();
        }

        static decimal ReadMoney(TdsReader r, int len)
        {
            if (len == 4) return r.I32() / 10000m;
            long hi = r.I32(); uint lo = r.U32();
            return ((hi << 32) | lo) / 10000m;
        }

        static System.DateTime ReadDateTime(TdsReader r, int len)
        {
            if (len == 4) { int days = r.U16(), mins = r.U16(); return Epoch1900.AddDays(days).AddMinutes(mins); }
            int d = r.I32(); uint ticks = r.U32();
            return Epoch1900.AddDays(d).AddTicks((long)Math.Round(ticks * (double)TimeSpan.TicksPerSecond / 300.0 / 10000) * 10000);
        }

        static System.DateTime ReadDays(TdsReader r)
        {
            int days = r.U8() | (r.U8() << 8) | (r.U8() << 16);
            return System.DateTime.MinValue.AddDays(days);
        }

        /// <summary>The type SQL Server gives a .NET value that carries no declared type.</summary>
        public static SqlType OfValue(object v)
        {
            switch (v)
            {
                case int _: case short _: case byte _: return Int;
                // A value outside the int range is typed bigint. SQL Server types an integer
                // literal beyond the int range as numeric.
                case long l: return l >= int.MinValue && l <= int.MaxValue ? Int : BigInt;
                case bool _: return Bit;
                case decimal m: return new SqlType("decimal", 0, 38, (byte)Math.Min(38, (decimal.GetBits(m)[3] >> 16) & 0xFF));
                case double _: case float _: return Float;
                case System.DateTime _: return DateTime;
                case System.Guid _: return Guid;
                case byte[] _: return VarBinaryMax;
                case string s: return new SqlType("nvarchar", s.Length > 4000 ? -1 : Math.Max(1, s.Length));
                default: return null;
            }
        }
    }

    static class ByteExt
    {
        /// <summary>Appends a zero byte so BigInteger reads the bytes as unsigned.</summary>
        public static byte[] Concat0(this byte[] b) { var r = new byte[b.Length + 1]; Array.Copy(b, r, b.Length); return r; }
    }
}
