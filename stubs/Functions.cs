// Stands in for Microsoft SQL Server in this project's tests and example.
// T-SQL built-in functions that SQLite lacks, registered on the SQLite connection
// under the tsql_ names the translator (TSql.cs) writes.
using System.Globalization;

namespace SqlServerStandIn;

/// <summary>
/// Registers T-SQL built-ins as SQLite functions, passing DBNull in as null and a null result out
/// as DBNull, and keeping any thrown SqlError on the engine before rethrowing. GETDATE and NEWID
/// return text here, not SQL Server's datetime and uniqueidentifier values.
/// </summary>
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
        F("tsql_convert", a => Convert(a));
        F("tsql_fetch", a => a[0] != null && Conv.ToLong(a[0]) > 0 ? a[0]
            : throw new SqlError(10744, "The number of rows provided for a FETCH clause must be greater then zero."));
    }

    /// <summary>
    /// Negative lengths, here and in tsql_right, give an empty string; SQL Server raises an error.
    /// </summary>
    static string Left(string s, long n) => n >= s.Length ? s : s[..(int)Math.Max(0, n)];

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

    // CAST(value AS type).
    static object Convert(object[] a)
    {
        var t = SqlType.Parse((string)a[0]);
        var v = a[1];
        if (v == null) return null;
        if (!t.IsStr) return Conv.Store(v, t);
        string s = Conv.ToStr(v);
        int len = t.Len == 0 ? 30 : t.Len;
        return len > 0 && s.Length > len ? s[..len] : s;
    }
}
