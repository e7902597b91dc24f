// Stand-in for SQL Server: its data types, conversions and built-in functions (run inside SQLite as ts_* functions).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServer
{
    enum TKind { Null, Str, Binary, Bit, Int, Decimal, Float, Date, DateTime, Guid }

    /// <summary>A SQL Server type: kind plus size (bytes of int/float, max length of strings), precision and scale.</summary>
    class TType
    {
        public TKind Kind;
        public int Size, Precision, Scale, Code;
        public bool Money, Literal;

        public static TType Of(TKind k, int size = 0, int prec = 0, int scale = 0) => new TType { Kind = k, Size = size, Precision = prec, Scale = scale };
        public static readonly TType Null = Of(TKind.Null), Int = Of(TKind.Int, 4), BigInt = Of(TKind.Int, 8), SmallInt = Of(TKind.Int, 2),
            Bit = Of(TKind.Bit), Float = Of(TKind.Float, 8), DateTime = Of(TKind.DateTime), NVarChar = Of(TKind.Str, -1),
            MoneyT = new TType { Kind = TKind.Decimal, Precision = 19, Scale = 4, Money = true }, Ident = Of(TKind.Decimal, 0, 38, 0);

        public bool IsNumeric => Kind == TKind.Bit || Kind == TKind.Int || Kind == TKind.Decimal || Kind == TKind.Float;
        public bool IsString => Kind == TKind.Str;

        /// <summary>SQL Server's data type precedence (higher wins in an expression).</summary>
        public int Rank => Kind switch
        {
            TKind.DateTime => 20, TKind.Date => 19, TKind.Float => Size == 4 ? 17 : 18, TKind.Decimal => Money ? 15 : 16,
            TKind.Int => 10 + Size, TKind.Bit => 9, TKind.Guid => 8, TKind.Str => 5, TKind.Binary => 3, _ => 0
        };

        public static TType Higher(TType a, TType b)
        {
            if (a.Kind == TKind.Null) return b;
            if (b.Kind == TKind.Null) return a;
            if (a.Kind == TKind.Decimal && b.Kind == TKind.Decimal && !a.Money && !b.Money)
                return Of(TKind.Decimal, 0, 38, Math.Max(a.Scale, b.Scale));
            if (a.Kind == TKind.Str && b.Kind == TKind.Str) return Of(TKind.Str, a.Size < 0 || b.Size < 0 ? -1 : Math.Max(a.Size, b.Size));
            return a.Rank >= b.Rank ? a : b;
        }

        public static TType FromRef(DataTypeReference d)
        {
            if (d is SqlDataTypeReference s)
            {
                var ps = s.Parameters.Select(p => p is MaxLiteral ? -1 : int.Parse(p.Value)).ToList();
                int P(int i, int def) => ps.Count > i ? ps[i] : def;
                return FromName(s.SqlDataTypeOption.ToString(), P(0, -2), P(1, 0));
            }
            return FromName(((UserDataTypeReference)d).Name.BaseIdentifier.Value, -2, 0);
        }

        /// <summary>From a type name as written in T-SQL or kept in SQLite's declared column type.</summary>
        public static TType Parse(string decl)
        {
            var m = Regex.Match(decl ?? "", @"^\s*(\w+)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+))?\))?", RegexOptions.IgnoreCase);
            if (!m.Success) return Null;
            int a = -2, b = 0;
            if (m.Groups[2].Success) a = m.Groups[2].Value.ToLower() == "max" ? -1 : int.Parse(m.Groups[2].Value);
            if (m.Groups[3].Success) b = int.Parse(m.Groups[3].Value);
            return FromName(m.Groups[1].Value, a, b);
        }

        public static TType FromName(string name, int a, int b)
        {
            switch (name.ToLowerInvariant())
            {
                case "int": case "integer": return Int;
                case "bigint": return BigInt;
                case "smallint": return SmallInt;
                case "tinyint": return Of(TKind.Int, 1);
                case "bit": return Bit;
                case "decimal": case "numeric": return Of(TKind.Decimal, 0, a == -2 ? 18 : a, b);
                case "money": case "smallmoney": return MoneyT;
                case "float": return Of(TKind.Float, a > 0 && a <= 24 ? 4 : 8);
                case "real": return Of(TKind.Float, 4);
                case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": case "time": return DateTime;
                case "date": return Of(TKind.Date);
                case "uniqueidentifier": return Of(TKind.Guid);
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return Of(TKind.Binary, a);
                case "char": case "nchar": case "varchar": case "nvarchar": return Of(TKind.Str, a == -2 ? (name.ToLower().EndsWith("char") && !name.ToLower().Contains("var") ? 1 : 30) : a);
                case "text": case "ntext": case "sysname": case "xml": case "sql_variant": return Of(TKind.Str, -1);
            }
            throw new SqlError($"Column, parameter, or variable: cannot find data type {name}.", 2715);
        }
    }

    static class Values
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFmt = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>A CLR value (from a parameter) as SQLite stores it.</summary>
        public static object ToStorage(object v) => v switch
        {
            null or DBNull => null,
            bool b => b ? 1L : 0L,
            byte or short or int or long or sbyte or ushort or uint => System.Convert.ToInt64(v),
            float or double => System.Convert.ToDouble(v),
            decimal d => (double)d,
            DateTime dt => dt.ToString(DateFmt, Inv),
            Guid g => g.ToString().ToUpperInvariant(),
            _ => v
        };

        public static DateTime ParseDate(string s)
        {
            s = s.Trim();
            string[] fmts = { DateFmt, "yyyy-MM-dd HH:mm:ss.ff", "yyyy-MM-dd HH:mm:ss.f", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss",
                "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy/M/d", "yyyy/M/d H:m:s", "yyyy-MM-dd HH:mm:ss.fffffff" };
            if (DateTime.TryParseExact(s, fmts, Inv, DateTimeStyles.None, out var d)) return d;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.None, out d)) return d;
            throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);
        }

        static object ParseNumber(string s, TType t)
        {
            s = s.Trim();
            if (s == "") return t.Kind == TKind.Int || t.Kind == TKind.Bit ? 0L : (object)0.0;
            if (t.Kind == TKind.Int || t.Kind == TKind.Bit)
            {
                if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out var l)) return l;
            }
            else if (double.TryParse(s, NumberStyles.Float, Inv, out var d)) return d;
            throw new SqlError($"Conversion failed when converting the nvarchar value '{s}' to data type {Name(t)}.", 245);
        }

        public static string Name(TType t) => t.Kind switch
        {
            TKind.Int => t.Size == 1 ? "tinyint" : t.Size == 2 ? "smallint" : t.Size == 8 ? "bigint" : "int",
            TKind.Decimal => t.Money ? "money" : "numeric", TKind.Float => "float", TKind.Bit => "bit", _ => t.Kind.ToString().ToLower()
        };

        /// <summary>Converts a stored value to type t (T-SQL CAST/CONVERT and assignment rules); result is a SQLite storage value.</summary>
        public static object Convert(object v, TType t, int style = 0, TType from = null)
        {
            if (v == null || v is DBNull) return null;
            v = ToStorage(v);
            switch (t.Kind)
            {
                case TKind.Null: return v;
                case TKind.Bit:
                    if (v is string bs)
                    {
                        if (bs.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                        if (bs.Trim().Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                        v = ParseNumber(bs, t);
                    }
                    return System.Convert.ToDouble(v, Inv) != 0 ? 1L : 0L;
                case TKind.Int:
                    if (v is string s) v = ParseNumber(s, t);
                    if (v is double d) return (long)Math.Truncate(d);
                    return System.Convert.ToInt64(v, Inv);
                case TKind.Decimal:
                case TKind.Float:
                    if (v is string s2) v = ParseNumber(s2, t);
                    if (v is byte[]) return v;
                    double x = System.Convert.ToDouble(v, Inv);
                    if (t.Kind == TKind.Decimal) return (double)Math.Round((decimal)x, t.Scale, MidpointRounding.AwayFromZero);
                    return t.Size == 4 ? (double)(float)x : x;
                case TKind.DateTime:
                case TKind.Date:
                    {
                        DateTime dt = v is string ds ? ParseDate(ds) : new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v, Inv));
                        if (t.Kind == TKind.Date) dt = dt.Date;
                        return dt.ToString(t.Kind == TKind.Date ? "yyyy-MM-dd" : DateFmt, Inv);
                    }
                case TKind.Guid: return Guid.Parse(v.ToString()).ToString().ToUpperInvariant();
                case TKind.Binary: return v is string bs2 ? Encoding.Unicode.GetBytes(bs2) : v;
                default:
                    string str = ToText(v, from, style);
                    if (t.Size > 0 && str.Length > t.Size) str = str.Substring(0, t.Size);
                    return str;
            }
        }

        static string ToText(object v, TType from, int style)
        {
            from ??= TType.Null;
            if (v is string s)
            {
                if ((from.Kind == TKind.DateTime || from.Kind == TKind.Date) && style != 0) return FormatDate(ParseDate(s), style);
                if (from.Kind == TKind.DateTime && style == 0)
                {
                    var d0 = ParseDate(s);
                    return d0.ToString("MMM", Inv) + " " + d0.Day.ToString().PadLeft(2) + " " + d0.Year + " " + d0.ToString("%h", Inv).PadLeft(2) + d0.ToString(":mmtt", Inv);
                }
                return s;
            }
            if (v is long l) return from.Kind == TKind.Decimal && from.Scale > 0 ? ((decimal)l).ToString("F" + (from.Money ? 2 : from.Scale), Inv) : l.ToString(Inv);
            if (v is double d)
            {
                if (from.Kind == TKind.Decimal) return ((decimal)d).ToString("F" + (from.Money ? 2 : from.Scale), Inv);
                if (from.Kind == TKind.Float) return d.ToString("G6", Inv);
                return ((decimal)d).ToString(Inv);
            }
            if (v is byte[] b) return Encoding.Unicode.GetString(b);
            return v.ToString();
        }

        static string FormatDate(DateTime d, int style) => style switch
        {
            1 => d.ToString("MM/dd/yy", Inv), 101 => d.ToString("MM/dd/yyyy", Inv), 3 => d.ToString("dd/MM/yy", Inv), 103 => d.ToString("dd/MM/yyyy", Inv),
            11 => d.ToString("yy/MM/dd", Inv), 111 => d.ToString("yyyy/MM/dd", Inv), 12 => d.ToString("yyMMdd", Inv), 112 => d.ToString("yyyyMMdd", Inv),
            8 or 108 => d.ToString("HH:mm:ss", Inv), 20 or 120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 21 or 121 => d.ToString(DateFmt, Inv),
            23 => d.ToString("yyyy-MM-dd", Inv), 126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
            _ => d.ToString(DateFmt, Inv)
        };

        /// <summary>A stored value as the CLR value SqlClient will see for type t.</summary>
        public static object ToClr(object v, TType t)
        {
            if (v == null || v is DBNull) return null;
            switch (t.Kind)
            {
                case TKind.Int: return (long)Convert(v, t);
                case TKind.Bit: return (long)Convert(v, t) != 0;
                case TKind.Decimal: return Math.Round((decimal)(double)Convert(v is long lv ? (double)lv : v, TType.Float), t.Scale, MidpointRounding.AwayFromZero);
                case TKind.Float: return (double)Convert(v, t);
                case TKind.DateTime: case TKind.Date: return ParseDate((string)Convert(v, t));
                case TKind.Guid: return Guid.Parse(v.ToString());
                case TKind.Binary: return v is byte[] ? v : Encoding.Unicode.GetBytes(v.ToString());
                default: return v is string s ? s : ToText(v, TType.Null, 0);
            }
        }

        /// <summary>The type of a value whose type could not be inferred.</summary>
        public static TType Guess(object v) => v switch
        {
            long l => l >= int.MinValue && l <= int.MaxValue ? TType.Int : TType.BigInt,
            double => TType.Float,
            byte[] => TType.Of(TKind.Binary, -1),
            string => TType.NVarChar,
            _ => TType.Int
        };
    }

    /// <summary>T-SQL built-ins that SQLite lacks, registered on each connection.</summary>
    static class Builtins
    {
        static string S(object o) => o == null ? null : o is string s ? s : Values.Convert(o, TType.NVarChar) as string;
        static long? I(object o) => o == null ? null : (long)Values.Convert(o, TType.BigInt);

        public static void Register(SqliteConnection c, Session session)
        {
            c.CreateFunction("ts_now", () => DateTime.Now.ToString(Values.DateFmt, Values.Inv));
            c.CreateFunction("ts_utcnow", () => DateTime.UtcNow.ToString(Values.DateFmt, Values.Inv));
            c.CreateFunction("ts_len", (object a) => a == null ? null : (object)(long)S(a).TrimEnd(' ').Length);
            c.CreateFunction("ts_substring", (object a, object b, object n) =>
            {
                var s = S(a); var st = I(b); var len = I(n);
                if (s == null || st == null || len == null) return null;
                if (len < 0) throw new SqlError("Invalid length parameter passed to the substring function.", 537);
                long from = Math.Max(1, st.Value), to = Math.Min(s.Length + 1, st.Value + len.Value);
                return to <= from ? "" : s.Substring((int)from - 1, (int)(to - from));
            });
            c.CreateFunction("ts_left", (object a, object n) => a == null || n == null ? null : S(a).Substring(0, (int)Math.Min(S(a).Length, Math.Max(0, I(n).Value))));
            c.CreateFunction("ts_right", (object a, object n) =>
            {
                if (a == null || n == null) return null;
                var s = S(a); int k = (int)Math.Min(s.Length, Math.Max(0, I(n).Value));
                return s.Substring(s.Length - k);
            });
            c.CreateFunction("ts_charindex", (object f, object s, object st) =>
            {
                if (f == null || s == null) return null;
                int start = (int)Math.Max(1, I(st) ?? 1) - 1;
                if (start > S(s).Length) return (object)0L;
                return (object)(long)(S(s).IndexOf(S(f), start, StringComparison.OrdinalIgnoreCase) + 1);
            });
            c.CreateFunction("ts_patindex", (object p, object s) =>
            {
                if (p == null || s == null) return null;
                var m = Regex.Match(S(s), LikeRegex(S(p), true), RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return (object)(long)(m.Success ? m.Index + 1 : 0);
            });
            c.CreateFunction("ts_like", (object s, object p) => s == null || p == null ? null : (object)(Regex.IsMatch(S(s), LikeRegex(S(p), false), RegexOptions.IgnoreCase | RegexOptions.Singleline) ? 1L : 0L));
            c.CreateFunction("ts_stuff", (object a, object b, object n, object r) =>
            {
                var s = S(a); var st = I(b); var len = I(n);
                if (s == null || st == null || len == null || st < 1 || st > s.Length || len < 0) return null;
                int from = (int)st.Value - 1, cnt = (int)Math.Min(len.Value, s.Length - from);
                return s.Substring(0, from) + (S(r) ?? "") + s.Substring(from + cnt);
            });
            c.CreateFunction("ts_replace", (object a, object f, object r) =>
                a == null || f == null || r == null ? null : S(f) == "" ? S(a) : Regex.Replace(S(a), Regex.Escape(S(f)), S(r).Replace("$", "$$"), RegexOptions.IgnoreCase));
            c.CreateFunction("ts_isnumeric", (object a) => a is long || a is double ? 1L :
                a is string s && (double.TryParse(s.Trim(), NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, Values.Inv, out _) || Regex.IsMatch(s.Trim(), @"^[+-]?$") && s.Trim().Length > 0) ? 1L : 0L);
            c.CreateFunction("ts_unicode", (object a) => a == null || S(a).Length == 0 ? null : (object)(long)S(a)[0]);
            c.CreateFunction("ts_replicate", (object a, object n) => a == null || n == null ? null : string.Concat(Enumerable.Repeat(S(a), (int)Math.Max(0, I(n).Value))));
            c.CreateFunction("ts_round", (object a, object n) => a == null ? null : a is long l && (I(n) ?? 0) >= 0 ? l :
                (object)(double)Math.Round((decimal)(double)Values.Convert(a, TType.Float), (int)Math.Max(0, I(n) ?? 0), MidpointRounding.AwayFromZero));
            c.CreateFunction("ts_floor", (object a) => a == null ? null : a is long ? a : (object)Math.Floor((double)Values.Convert(a, TType.Float)));
            c.CreateFunction("ts_ceiling", (object a) => a == null ? null : a is long ? a : (object)Math.Ceiling((double)Values.Convert(a, TType.Float)));
            c.CreateFunction("ts_newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            c.CreateFunction("ts_cast", (object v, string type, long style, string from) => Values.Convert(v, TType.Parse(type), (int)style, TType.Parse(from)));
            c.CreateFunction("ts_num", (object v) => v is string s ? Values.Convert(s, s.Contains('.') || s.Contains('e') || s.Contains('E') ? TType.Float : TType.BigInt) : v);
            c.CreateFunction("ts_dt", (object v) => v is string s ? Values.ParseDate(s).ToString(Values.DateFmt, Values.Inv) : v == null ? null : Values.Convert(v, TType.DateTime));
            c.CreateFunction("ts_dateadd", (string part, object n, object d) =>
            {
                if (n == null || d == null) return null;
                var dt = Values.ParseDate((string)Values.Convert(d, TType.DateTime)); var k = (long)Values.Convert(n, TType.BigInt);
                dt = Part(part) switch
                {
                    "year" => dt.AddYears((int)k), "quarter" => dt.AddMonths((int)k * 3), "month" => dt.AddMonths((int)k), "week" => dt.AddDays(7 * k),
                    "hour" => dt.AddHours(k), "minute" => dt.AddMinutes(k), "second" => dt.AddSeconds(k), "millisecond" => dt.AddMilliseconds(k), _ => dt.AddDays(k)
                };
                return dt.ToString(Values.DateFmt, Values.Inv);
            });
            c.CreateFunction("ts_datediff", (string part, object a, object b) =>
            {
                if (a == null || b == null) return null;
                var x = Values.ParseDate((string)Values.Convert(a, TType.DateTime)); var y = Values.ParseDate((string)Values.Convert(b, TType.DateTime));
                long Trunc(TimeSpan unit) => (long)Math.Floor((double)y.Ticks / unit.Ticks) - (long)Math.Floor((double)x.Ticks / unit.Ticks);
                return (object)(Part(part) switch
                {
                    "year" => y.Year - x.Year, "quarter" => (y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3, "month" => (y.Year - x.Year) * 12 + y.Month - x.Month,
                    "week" => Trunc(TimeSpan.FromDays(7)), "hour" => Trunc(TimeSpan.FromHours(1)), "minute" => Trunc(TimeSpan.FromMinutes(1)),
                    "second" => Trunc(TimeSpan.FromSeconds(1)), "millisecond" => (long)(y - x).TotalMilliseconds, _ => (long)(y.Date - x.Date).TotalDays
                });
            });
            c.CreateFunction("ts_datepart", (string part, object a) =>
            {
                if (a == null) return null;
                var d = Values.ParseDate((string)Values.Convert(a, TType.DateTime));
                return (object)(long)(Part(part) switch
                {
                    "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear, "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
                    "weekday" => (int)d.DayOfWeek + 1, "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond, _ => d.Day
                });
            });
            c.CreateFunction("ts_object_id", (object n) => Catalog.ObjectId(S(n)));
            c.CreateFunction("ts_ident_current", (object n) => Catalog.IdentCurrent(session.Db, S(n)));
            c.CreateFunction("ts_udf", (object[] args) => session.CallFunction((string)args[0], args.Skip(1).ToArray()));
        }

        public static string Part(string p) => p.ToLowerInvariant() switch
        {
            "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month", "dy" or "y" or "dayofyear" => "dayofyear",
            "wk" or "ww" or "week" => "week", "dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
            "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", _ => "day"
        };

        /// <summary>A T-SQL LIKE pattern (%, _, [..], [^..]) as a regex; find = unanchored search (PATINDEX keeps % anchors).</summary>
        static string LikeRegex(string p, bool find)
        {
            var sb = new StringBuilder("^");
            for (int i = 0; i < p.Length; i++)
            {
                char ch = p[i];
                if (ch == '%') sb.Append(".*");
                else if (ch == '_') sb.Append('.');
                else if (ch == '[')
                {
                    int end = p.IndexOf(']', i + 1);
                    if (end < 0) { sb.Append("\\["); continue; }
                    var cls = p.Substring(i + 1, end - i - 1);
                    sb.Append('[').Append(cls.StartsWith("^") ? "^" + Regex.Escape(cls.Substring(1)).Replace("\\-", "-") : Regex.Escape(cls).Replace("\\-", "-")).Append(']');
                    i = end;
                }
                else sb.Append(Regex.Escape(ch.ToString()));
            }
            var r = sb.Append('$').ToString();
            if (find) { r = r.Substring(1, r.Length - 2); if (r.StartsWith(".*")) r = r.Substring(2); else r = "^" + r; if (r.EndsWith(".*")) r = r.Substring(0, r.Length - 2); else r += "$"; }
            return r;
        }
    }
}
