// Stands in for Microsoft SQL Server in this project's tests and example.
// T-SQL built-in functions that SQLite lacks, registered on the SQLite connection
// under the tsql_ names the translator (TSql.cs) writes.
using System.Globalization;

namespace SqlServerStandIn;

static class Functions
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static void Register(Engine e)
    {
        void F(string name, Func<object[], object> f, bool deterministic = true) =>
            e.Db.CreateFunction<object>(name, args =>
            {
                try { return f(args.Select(x => x is DBNull ? null : x).ToArray()) ?? DBNull.Value; }
                catch (SqlError err) { e.FnError = err; throw; }
            }, deterministic);

        F("tsql_add", a => Add(a[0], a[1]));
        F("tsql_getdate", a => DateTime.Now.ToString(Conv.DateFmt, Inv), false);
        F("tsql_newid", a => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        F("tsql_len", a => a[0] == null ? null : (long)Conv.ToStr(a[0]).TrimEnd(' ').Length);
        F("tsql_left", a => a[0] == null || a[1] == null ? null : Left(Conv.ToStr(a[0]), Conv.ToLong(a[1])));
        F("tsql_right", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            string s = Conv.ToStr(a[0]); long n = Conv.ToLong(a[1]);
            return n >= s.Length ? s : s[(int)(s.Length - Math.Max(0, n))..];
        });
        F("tsql_charindex", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            string find = Conv.ToStr(a[0]), s = Conv.ToStr(a[1]);
            int start = a.Length > 2 && a[2] != null ? (int)Math.Max(1, Conv.ToLong(a[2])) : 1;
            return start > s.Length ? 0L : (long)(s.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
        });
        F("tsql_year", a => a[0] == null ? null : (long)Conv.ToDate(a[0]).Year);
        F("tsql_month", a => a[0] == null ? null : (long)Conv.ToDate(a[0]).Month);
        F("tsql_day", a => a[0] == null ? null : (long)Conv.ToDate(a[0]).Day);
        F("tsql_ceiling", a => a[0] is null or long ? a[0] : Math.Ceiling(Conv.ToDouble(a[0])));
        F("tsql_floor", a => a[0] is null or long ? a[0] : Math.Floor(Conv.ToDouble(a[0])));
        F("tsql_round", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            int n = (int)Conv.ToLong(a[1]);
            bool trunc = a.Length > 2 && a[2] != null && Conv.ToLong(a[2]) != 0;
            if (a[0] is long l && n >= 0) return l;
            decimal m = Conv.ToDecimal(a[0]), f = (decimal)Math.Pow(10, n);
            decimal r = trunc ? decimal.Truncate(m * f) / f : Math.Round(m * f, MidpointRounding.AwayFromZero) / f;
            return a[0] is long ? (object)(long)r : (double)r;
        });
        F("tsql_convert", a => Convert(a));
        F("tsql_fetch", a => a[0] != null && Conv.ToLong(a[0]) > 0 ? a[0]
            : throw new SqlError(10744, "The number of rows provided for a FETCH clause must be greater then zero."));
        F("tsql_dateadd", a =>
        {
            if (a[1] == null || a[2] == null) return null;
            var d = Conv.ToDate(a[2]); int n = (int)Conv.ToLong(a[1]);
            return (Part((string)a[0]) switch
            {
                "year" => d.AddYears(n), "quarter" => d.AddMonths(3 * n), "month" => d.AddMonths(n), "week" => d.AddDays(7 * n),
                "hour" => d.AddHours(n), "minute" => d.AddMinutes(n), "second" => d.AddSeconds(n), "millisecond" => d.AddMilliseconds(n),
                _ => d.AddDays(n)
            }).ToString(Conv.DateFmt, Inv);
        });
        F("tsql_datediff", a =>
        {
            if (a[1] == null || a[2] == null) return null;
            DateTime x = Conv.ToDate(a[1]), y = Conv.ToDate(a[2]);
            return Part((string)a[0]) switch
            {
                "year" => (long)(y.Year - x.Year),
                "quarter" => (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3),
                "month" => (long)((y.Year - x.Year) * 12 + y.Month - x.Month),
                "week" => (long)Math.Floor((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7),
                "hour" => (long)Math.Floor((Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)).TotalHours),
                "minute" => (long)Math.Floor((Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)).TotalMinutes),
                "second" => (long)Math.Floor((Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)).TotalSeconds),
                "millisecond" => (long)(y - x).TotalMilliseconds,
                _ => (long)(y.Date - x.Date).TotalDays
            };
        });
        F("tsql_datepart", a =>
        {
            if (a[1] == null) return null;
            var d = Conv.ToDate(a[1]);
            return (long)(Part((string)a[0]) switch
            {
                "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear,
                "weekday" => (int)d.DayOfWeek + 1, "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second,
                "millisecond" => d.Millisecond, "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
                _ => d.Day
            });
        });
    }

    static DateTime Trunc(DateTime d, long unit) => new(d.Ticks - d.Ticks % unit);

    static string Left(string s, long n) => n >= s.Length ? s : s[..(int)Math.Max(0, n)];

    static string Part(string p) => p switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "dy" or "y" or "dayofyear" => "dayofyear", "wk" or "ww" or "week" => "week", "dw" or "weekday" => "weekday",
        "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute", "ss" or "s" or "second" => "second",
        "ms" or "millisecond" => "millisecond", "dd" or "d" or "day" => "day",
        _ => throw new SqlError(155, "'" + p + "' is not a recognized datepart option.")
    };

    // T-SQL '+': strings concatenate, numbers add, NULL gives NULL.
    static object Add(object a, object b)
    {
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return sa + sb;
        object x = Num(a), y = Num(b);
        if (x is long l1 && y is long l2) return l1 + l2;
        return Conv.ToDouble(x) + Conv.ToDouble(y);
    }

    static object Num(object v)
    {
        if (v is not string s) return v is byte[] ? throw new SqlError(402, "The data types varbinary and int are incompatible in the add operator.") : v;
        if (long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l)) return l;
        if (double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d)) return d;
        throw new SqlError(245, "Conversion failed when converting the varchar value '" + s + "' to data type int.");
    }

    // CAST / CONVERT(type, value[, style]).
    static object Convert(object[] a)
    {
        var t = SqlType.Parse((string)a[0]);
        var v = a[1];
        if (v == null) return null;
        if (!t.IsStr) return Conv.Store(v, t);
        string s = Conv.ToStr(v);
        if (a.Length > 2 && a[2] != null && v is string && DateTime.TryParse(s, Inv, DateTimeStyles.None, out var d))
        {
            string fmt = Conv.ToLong(a[2]) switch
            {
                120 or 20 => "yyyy-MM-dd HH:mm:ss", 121 or 21 => Conv.DateFmt, 126 => "yyyy-MM-ddTHH:mm:ss.fff", 23 => "yyyy-MM-dd",
                112 => "yyyyMMdd", 111 => "yyyy/MM/dd", 102 => "yyyy.MM.dd", 108 or 8 => "HH:mm:ss", 101 => "MM/dd/yyyy",
                103 => "dd/MM/yyyy", _ => null
            };
            if (fmt != null) s = d.ToString(fmt, Inv);
        }
        int len = t.Len == 0 ? 30 : t.Len;
        return len > 0 && s.Length > len ? s[..len] : s;
    }
}
