// Stand-in for SQL Server (stubs/SqlServerStandIn): SQL Server's built-in functions and its case-insensitive collation,
// registered on each SQLite connection (GETDATE, DATEADD, DATEDIFF, CHARINDEX, CONVERT styles, SCOPE_IDENTITY, ...).
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Functions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static bool IsNull(object o) => o == null || o is DBNull;

        static DateTime? Date(object o)
        {
            if (IsNull(o)) return null;
            if (o is string s && SqlType.TryParseDate(s, out var d)) return d;
            if (o is long l) return new DateTime(1900, 1, 1).AddDays(l);
            if (o is double dd) return new DateTime(1900, 1, 1).AddDays(dd);
            throw new SqliteException("Conversion failed when converting date and/or time from character string.", 1);
        }

        static decimal Num(object o) => o is string s ? decimal.Parse(s.Trim(), NumberStyles.Float, Inv) : Convert.ToDecimal(o, Inv);

        static string Part(string p) => p.ToLowerInvariant() switch
        {
            "yy" or "yyyy" or "year" => "year",
            "mm" or "m" or "month" => "month",
            "dd" or "d" or "day" or "dy" or "y" or "dayofyear" => "day",
            "wk" or "ww" or "week" => "week",
            "hh" or "hour" => "hour",
            "mi" or "n" or "minute" => "minute",
            "ss" or "s" or "second" => "second",
            "ms" or "millisecond" => "millisecond",
            "qq" or "q" or "quarter" => "quarter",
            "dw" or "weekday" => "weekday",
            _ => p.ToLowerInvariant()
        };

        public static object DateAdd(string part, object n, object d)
        {
            var dt = Date(d);
            if (dt == null || IsNull(n)) return null;
            long k = Convert.ToInt64(Math.Truncate(Convert.ToDouble(n, Inv)));
            var r = Part(part) switch
            {
                "year" => dt.Value.AddYears((int)k),
                "quarter" => dt.Value.AddMonths((int)k * 3),
                "month" => dt.Value.AddMonths((int)k),
                "week" => dt.Value.AddDays(7 * k),
                "hour" => dt.Value.AddHours(k),
                "minute" => dt.Value.AddMinutes(k),
                "second" => dt.Value.AddSeconds(k),
                "millisecond" => dt.Value.AddMilliseconds(k),
                _ => dt.Value.AddDays(k)
            };
            return SqlType.FormatDate(r);
        }

        static object DateDiff(string part, object a, object b)
        {
            var x = Date(a); var y = Date(b);
            if (x == null || y == null) return null;
            DateTime s = x.Value, e = y.Value;
            return Part(part) switch
            {
                "year" => (long)(e.Year - s.Year),
                "quarter" => (long)((e.Year - s.Year) * 4 + (e.Month - 1) / 3 - (s.Month - 1) / 3),
                "month" => (long)((e.Year - s.Year) * 12 + e.Month - s.Month),
                "week" => (long)((e.Date.AddDays(-(int)e.DayOfWeek) - s.Date.AddDays(-(int)s.DayOfWeek)).Days / 7),
                "hour" => (long)Math.Floor((Trunc(e, TimeSpan.TicksPerHour) - Trunc(s, TimeSpan.TicksPerHour)).TotalHours + 0.5),
                "minute" => (long)Math.Floor((Trunc(e, TimeSpan.TicksPerMinute) - Trunc(s, TimeSpan.TicksPerMinute)).TotalMinutes + 0.5),
                "second" => (long)Math.Floor((Trunc(e, TimeSpan.TicksPerSecond) - Trunc(s, TimeSpan.TicksPerSecond)).TotalSeconds + 0.5),
                "millisecond" => (long)(e - s).TotalMilliseconds,
                _ => (long)(e.Date - s.Date).Days
            };
        }

        static DateTime Trunc(DateTime d, long ticks) => new DateTime(d.Ticks - d.Ticks % ticks);

        /// <summary>
        /// Day of year (dayofyear, dy, y) falls to the last arm and gives the day of the month
        /// here, unlike SQL Server, which gives 1 to 366; weekday counts Sunday as 1 whatever SET
        /// DATEFIRST says, where SQL Server follows DATEFIRST.
        /// </summary>
        static object DatePart(string part, object d)
        {
            var x = Date(d);
            if (x == null) return null;
            var v = x.Value;
            return Part(part) switch
            {
                "year" => (long)v.Year, "month" => (long)v.Month, "quarter" => (long)((v.Month - 1) / 3 + 1),
                "hour" => (long)v.Hour, "minute" => (long)v.Minute, "second" => (long)v.Second, "millisecond" => (long)v.Millisecond,
                "weekday" => (long)v.DayOfWeek + 1, "week" => (long)(CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(v, CalendarWeekRule.FirstDay, DayOfWeek.Sunday)),
                _ => (long)v.Day
            };
        }

        /// <summary>CAST/CONVERT to a string type, with CONVERT's date styles.</summary>
        static object ToStr(object x, long len, object style, string fromType)
        {
            if (IsNull(x)) return null;
            string s;
            bool isDate = fromType is "datetime" or "smalldatetime" or "date" or "datetime2";
            // Styles apply to dates only; below, a float is written with up to 16 decimals and no
            // exponent, unlike SQL Server's default float-to-text CONVERT, which keeps at most 6
            // digits and can use scientific notation.
            if (isDate && Date(x) is DateTime d)
            {
                int st = IsNull(style) ? 0 : Convert.ToInt32(style, Inv);
                s = st switch
                {
                    1 => d.ToString("MM/dd/yy", Inv), 101 => d.ToString("MM/dd/yyyy", Inv),
                    3 => d.ToString("dd/MM/yy", Inv), 103 => d.ToString("dd/MM/yyyy", Inv),
                    4 => d.ToString("dd.MM.yy", Inv), 104 => d.ToString("dd.MM.yyyy", Inv),
                    5 => d.ToString("dd-MM-yy", Inv), 105 => d.ToString("dd-MM-yyyy", Inv),
                    106 => d.ToString("dd MMM yyyy", Inv), 108 => d.ToString("HH:mm:ss", Inv),
                    11 => d.ToString("yy/MM/dd", Inv), 111 => d.ToString("yyyy/MM/dd", Inv),
                    12 => d.ToString("yyMMdd", Inv), 112 => d.ToString("yyyyMMdd", Inv),
                    20 or 120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 21 or 121 => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
                    23 => d.ToString("yyyy-MM-dd", Inv), 126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
                    _ => fromType == "date" ? d.ToString("yyyy-MM-dd", Inv) : d.ToString("MMM d yyyy h:mmtt", Inv).Replace(" ", "  ", StringComparison.Ordinal).Substring(0)
                };
                // Style 0 or NULL is rebuilt here into SQL Server's 'Mon dd yyyy hh:miAM' layout,
                // but styles missing from the table, 100 among them, keep the default arm's text
                // with every space doubled, unlike SQL Server, which gives each such style its own
                // format.
                if (st == 0 && fromType != "date") s = d.ToString("MMM ", Inv) + d.Day.ToString(Inv).PadLeft(2) + d.ToString(" yyyy ", Inv) + d.ToString("h:mmtt", Inv).PadLeft(7);
            }
            else if (x is double dbl) s = dbl.ToString("0.################", Inv);
            else if (x is byte[] b) s = System.Text.Encoding.UTF8.GetString(b);
            else s = Convert.ToString(x, Inv);
            if (len > 0 && s.Length > len) s = s.Substring(0, (int)len);
            return s;
        }

        static object ToDate(object x, string type)
        {
            var d = Date(x);
            if (d == null) return null;
            return SqlType.FormatDate(type == "date" ? d.Value.Date : d.Value);
        }

        static object Add(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return null;
            if (a is string sa && b is string sb) return sa + sb;
            if (a is long la && b is long lb) return la + lb;
            return Convert.ToDouble(a is string x ? double.Parse(x, Inv) : a, Inv) + Convert.ToDouble(b is string y ? double.Parse(y, Inv) : b, Inv);
        }

        static string ObjName(string n)
        {
            if (n == null) return null;
            var parts = n.Split('.');
            return parts[parts.Length - 1].Trim().Trim('[', ']', '"');
        }

        static SqlType T(string decl) => SqlType.Parse(decl);

        /// <summary>T-SQL LIKE: % and _ wildcards, [set], [^set] and [a-z] classes, an optional escape character;
        /// without case and, as SQL Server does, with trailing blanks of the value ignored.</summary>
        static bool Like(string value, string pattern, string escape)
        {
            var rx = new System.Text.StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char ch = pattern[i];
                if (!string.IsNullOrEmpty(escape) && ch == escape[0] && i + 1 < pattern.Length) rx.Append(Regex.Escape(pattern[++i].ToString()));
                else if (ch == '%') rx.Append(".*");
                else if (ch == '_') rx.Append('.');
                else if (ch == '[' && pattern.IndexOf(']', i + 1) is int end && end > i)
                {
                    string set = pattern.Substring(i + 1, end - i - 1);
                    bool not = set.StartsWith("^");
                    if (not) set = set.Substring(1);
                    rx.Append(not ? "[^" : "[").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                    i = end;
                }
                else rx.Append(Regex.Escape(ch.ToString()));
            }
            return Regex.IsMatch(value.TrimEnd(' '), rx.Append(" *$").ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        public static void Register(SqliteConnection c, Engine e)
        {
            c.CreateCollation("TSQLCI", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
            c.CreateCollation("TSQLDEC", (a, b) =>
                decimal.TryParse(a, NumberStyles.Float, Inv, out var x) && decimal.TryParse(b, NumberStyles.Float, Inv, out var y)
                    ? x.CompareTo(y) : string.CompareOrdinal(a, b));
            c.CreateFunction("tsql_getdate", () => SqlType.FormatDate(DateTime.Now), false);
            c.CreateFunction("tsql_getutcdate", () => SqlType.FormatDate(DateTime.UtcNow), false);
            c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            c.CreateFunction("tsql_identity", () => e.LastIdentity, false);
            c.CreateFunction<byte[], string>("tsql_pathname", e.FileStreamPath);
            c.CreateFunction<string, object, object, object>("tsql_dateadd", DateAdd);
            c.CreateFunction<string, object, object, object>("tsql_datediff", DateDiff);
            c.CreateFunction<string, object, object>("tsql_datepart", DatePart);
            c.CreateFunction<object, string, object>("tsql_todate", ToDate);
            c.CreateFunction<object, long, object, string, object>("tsql_tostring", ToStr);
            // Text gives 1 only for '1' or 'true', and any other text, '2' or 'abc' alike, gives
            // 0, unlike SQL Server, which gives 1 for nonzero numeric text and fails on text that
            // is neither a number nor TRUE or FALSE.
            c.CreateFunction<object, object>("tsql_bit", x => IsNull(x) ? null : (object)(x is string s ? (s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) ? 1L : 0L) : Convert.ToDouble(x, Inv) != 0 ? 1L : 0L));
            c.CreateFunction<object, object, object>("tsql_add", Add);
            // SQLite gives NULL for x / 0; SQL Server stops with error 8134.
            c.CreateFunction<object, object>("tsql_divisor", d => !IsNull(d) && Convert.ToDouble(d is string s ? double.Parse(s, Inv) : d, Inv) == 0
                ? throw new InvalidOperationException("Divide by zero error encountered.") : d);
            c.CreateFunction<object, object, object>("tsql_xor", (a, b) => IsNull(a) || IsNull(b) ? null : (object)(Convert.ToInt64(a, Inv) ^ Convert.ToInt64(b, Inv)));
            c.CreateFunction<string, object, string>("tsql_right", (s, n) => s == null || IsNull(n) ? null : s.Substring(Math.Max(0, s.Length - (int)Math.Min(s.Length, Convert.ToInt64(n, Inv)))));
            c.CreateFunction<string, string, string, string>("tsql_replace", (s, f, r) =>
                s == null || f == null || r == null ? null : f.Length == 0 ? s : Regex.Replace(s, Regex.Escape(f), r.Replace("$", "$$"), RegexOptions.IgnoreCase));
            c.CreateFunction<string, string, object, object>("tsql_charindex", (f, s, start) =>
            {
                if (f == null || s == null) return null;
                int st = IsNull(start) ? 0 : Math.Max(0, Convert.ToInt32(start, Inv) - 1);
                if (st > s.Length) return 0L;
                return (long)(s.IndexOf(f, st, StringComparison.OrdinalIgnoreCase) + 1);
            });
            // A negative count gives an empty string here, unlike SQL Server, whose REPLICATE
            // gives NULL.
            c.CreateFunction<string, object, string>("tsql_replicate", (s, n) => s == null || IsNull(n) ? null : string.Concat(System.Linq.Enumerable.Repeat(s, Math.Max(0, Convert.ToInt32(n, Inv)))));
            c.CreateFunction<object, object>("tsql_floor", x => IsNull(x) ? null : x is long ? x : (object)(double)Math.Floor(Num(x)));
            c.CreateFunction<object, object>("tsql_ceiling", x => IsNull(x) ? null : x is long ? x : (object)(double)Math.Ceiling(Num(x)));
            // Text counts only when decimal.TryParse reads it, so '$' or '1,000' give 0 here,
            // unlike SQL Server's ISNUMERIC, which gives 1 for both.
            c.CreateFunction<object, long>("tsql_isnumeric", x => IsNull(x) ? 0 : x is string s ? (decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out _) ? 1 : 0) : 1);
            c.CreateFunction<object, object, object, object>("tsql_like", (v, p, esc) => IsNull(v) || IsNull(p) ? null : (object)(Like(Convert.ToString(v, Inv), Convert.ToString(p, Inv), esc as string) ? 1L : 0L));
            c.CreateFunction<string, string>("tsql_objname", ObjName);
            c.CreateFunction<string, string>("tsql_typename", d => T(d)?.Name);
            c.CreateFunction<string, object>("tsql_charlen", d => T(d) is SqlType t && (t.IsString || t.IsBinary) ? (object)(long)t.Length : null);
            c.CreateFunction<string, object>("tsql_prec", d => T(d) is SqlType t && t.IsNumeric ? (object)(long)(t.IsDecimal ? t.Precision : t.Name switch { "int" => 10, "bigint" => 19, "smallint" => 5, "tinyint" => 3, "float" => 53, "real" => 24, _ => 1 }) : null);
            c.CreateFunction<string, object>("tsql_scale", d => T(d) is SqlType t && t.IsNumeric ? (object)(long)(t.IsDecimal ? t.Scale : 0) : null);
            c.CreateFunction<string, long>("tsql_maxlen", d => T(d) is SqlType t ? (t.IsString || t.IsBinary ? (t.Length < 0 ? -1 : t.Length * (t.IsUnicode ? 2 : 1)) : t.Name switch { "bigint" or "float" or "datetime" or "money" => 8, "smallint" => 2, "tinyint" or "bit" => 1, "uniqueidentifier" => 16, "decimal" or "numeric" => 9, _ => 4 }) : 0);
        }
    }
}
