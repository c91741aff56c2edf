// Stands in for Microsoft SQL Server in this project's tests and example.
// Engine: the shared in-memory SQLite database, the catalog of procedures and
// functions, value conversion between T-SQL types, and the interpreter that runs
// batches and procedure bodies statement by statement.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

sealed class SqlType
{
    public string Name, Decl; public int Len, Prec, Scale;   // Len: 0 unspecified, -1 max
    public bool IsStr => Name is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "sysname" or "xml";
    public bool IsInt => Name is "int" or "bigint" or "smallint" or "tinyint" or "integer";
    public bool IsBit => Name == "bit";
    public bool IsDec => Name is "decimal" or "numeric";
    public bool IsMoney => Name is "money" or "smallmoney";
    public bool IsFloat => Name is "float" or "real" or "double";
    public bool IsDate => Name is "datetime" or "smalldatetime" or "date" or "datetime2";
    public bool IsGuid => Name == "uniqueidentifier";
    public bool IsBin => Name is "binary" or "varbinary" or "image" or "timestamp" or "rowversion" or "blob";

    public static SqlType Parse(string decl)
    {
        decl = decl.Trim().ToLowerInvariant();
        int lp = decl.IndexOf('(');
        var t = new SqlType { Decl = decl, Name = (lp < 0 ? decl : decl[..lp]).Trim() };
        var a = lp < 0 ? Array.Empty<int>() : decl[(lp + 1)..decl.LastIndexOf(')')].Split(',').Select(x => int.Parse(x.Trim())).ToArray();
        // integer is turned into bigint here, though SQL Server treats integer as a synonym for
        // the 4-byte int.
        if (t.Name == "integer") t.Name = "bigint";
        if (t.Name == "double") t.Name = "float";
        if (t.Name == "float" && a.Length > 0 && a[0] <= 24) t.Name = "real";
        if (!(t.IsStr || t.IsInt || t.IsBit || t.IsDec || t.IsMoney || t.IsFloat || t.IsDate || t.IsGuid || t.IsBin))
            throw new SqlError(2715, "Column, parameter, or variable: cannot find data type " + t.Name + ".");
        if (t.IsDec) { t.Prec = a.Length > 0 ? a[0] : 18; t.Scale = a.Length > 1 ? a[1] : 0; }
        // A char or varchar declared without a length gets Len 0, which means no truncation here,
        // while SQL Server gives such a declaration length 1.
        if (t.IsStr || t.IsBin) t.Len = a.Length > 0 ? a[0] : t.Name is "text" or "ntext" or "image" or "xml" ? -1 : 0;
        return t;
    }

    public override string ToString() => Decl;
}

// Conversions between the values SQLite holds (long, double, string, byte[], null),
// values that arrive over TDS, and T-SQL types.
static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string DateFmt = "yyyy-MM-dd HH:mm:ss.fff";

    static SqlError Fail(object v, string to) =>
        new(245, "Conversion failed when converting the value '" + Convert.ToString(v, Inv) + "' to data type " + to + ".");

    public static long ToLong(object v) => v switch
    {
        long l => l, int i => i, short s => s, byte b => b, bool b => b ? 1 : 0,
        double d => (long)Math.Truncate(d), float f => (long)Math.Truncate(f), decimal m => (long)decimal.Truncate(m),
        string s when long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l) => l,
        string s when s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) => 1,
        string s when s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) => 0,
        _ => throw Fail(v, "int")
    };

    public static double ToDouble(object v) => v switch
    {
        double d => d, float f => f, decimal m => (double)m, long or int or short or byte or bool => ToLong(v),
        string s when double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d) => d,
        _ => throw Fail(v, "numeric")
    };

    public static decimal ToDecimal(object v) => v switch
    {
        decimal m => m, double d => Convert.ToDecimal(d), float f => Convert.ToDecimal(f),
        long or int or short or byte or bool => ToLong(v),
        string s when decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var m) => m,
        _ => throw Fail(v, "numeric")
    };

    public static DateTime ToDate(object v)
    {
        if (v is DateTime dt) return dt;
        if (v is long l) v = l.ToString(Inv);   // 'yyyyMMdd' literals become numbers under SQLite's numeric affinity
        if (v is string s)
        {
            s = s.Trim();
            if (DateTime.TryParseExact(s, new[] { DateFmt, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd HH:mm:ss" }, Inv, DateTimeStyles.None, out dt)) return dt;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.None, out dt)) return dt;
        }
        throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
    }

    public static string ToStr(object v) => v switch
    {
        string s => s, double d => d.ToString("R", Inv), float f => f.ToString("R", Inv), decimal m => m.ToString(Inv),
        DateTime dt => dt.ToString(DateFmt, Inv), Guid g => g.ToString().ToUpperInvariant(), bool b => b ? "1" : "0",
        byte[] b => Encoding.Unicode.GetString(b), _ => Convert.ToString(v, Inv)
    };

    // Value as SQLite keeps it for a column, variable or parameter of type t.
    public static object Store(object v, SqlType t)
    {
        if (v == null || v is DBNull) return null;
        if (t.IsInt || t.IsBit)
        {
            if (v is string s && !long.TryParse(s.Trim(), out _) && double.TryParse(s, NumberStyles.Float, Inv, out _) && t.IsInt) throw Fail(v, t.Name);
            long l = ToLong(v);
            return t.IsBit ? (l != 0 ? 1L : 0L) : l;
        }
        // The value is rounded to the scale but then kept as a double, so digits beyond about 15
        // significant places are lost, unlike SQL Server, which keeps decimal and money exact.
        if (t.IsDec || t.IsMoney) return (double)Math.Round(ToDecimal(v), t.IsMoney ? 4 : t.Scale, MidpointRounding.AwayFromZero);
        if (t.IsFloat) return ToDouble(v);
        // Dates keep whole milliseconds here, while SQL Server's datetime rounds them to
        // increments of .000, .003 or .007 seconds.
        if (t.IsDate) return ToDate(v).ToString(DateFmt, Inv);
        if (t.IsGuid)
        {
            if (v is Guid g) return g.ToString().ToUpperInvariant();
            if (v is string gs && Guid.TryParse(gs, out g)) return g.ToString().ToUpperInvariant();
            throw new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
        }
        if (t.IsBin) return v is byte[] b ? b : v is Guid g2 ? g2.ToByteArray() : Encoding.Unicode.GetBytes(ToStr(v));
        string str = ToStr(v);
        // An over-long string is cut without error. SQL Server does the same for variables and
        // parameters but rejects an over-long value inserted into a column, and BulkInsert also
        // stores its values through this method.
        if (t.Len > 0 && str.Length > t.Len) str = str[..t.Len];
        return str;
    }
}

sealed class Conn
{
    public int Id; public bool NoCount, FmtOnly; public object Identity; public long RowCount;
    public string BulkTable; public bool BulkKeepIdentity; public long TxId;
}

sealed class Var { public SqlType Type; public object Value; }
sealed class Scope { public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase); public object Return; }
sealed class CallArg { public string Name; public object Value; public bool Output, Default; public SqlType Type; }
sealed class ColMeta { public string Name; public SqlType Type; }

sealed class Engine
{
    public readonly object Gate = new();
    public readonly SqliteConnection Db;
    public readonly sqlite3 H;
    public readonly Dictionary<string, Proc> Procs = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, Func> Funcs = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Identity = new(StringComparer.OrdinalIgnoreCase);
    Dictionary<string, Dictionary<string, SqlType>> columns = new(StringComparer.OrdinalIgnoreCase);
    public Conn TxOwner;
    long txSeq;
    public SqlError FnError;

    // The bulk-copy helper SqlBulkCopy calls, written over SQLite's own table_info.
    const string Builtins = @"
CREATE PROCEDURE sp_tablecollations_100 @object nvarchar(4000) AS
SELECT cid + 1 AS colid, name,
  CASE WHEN type LIKE '%char%' OR type LIKE '%text%' THEN 0x0408D00000 END AS tds_collation_100,
  CASE WHEN type LIKE '%char%' OR type LIKE '%text%' THEN 'Chinese_PRC_CI_AS' END AS collation_name
FROM pragma_table_info(ltrim(replace(replace(replace(@object, '[', ''), ']', ''), 'dbo.', ''), '.'))
ORDER BY cid";

    public Engine()
    {
        Db = new SqliteConnection("Data Source=:memory:");
        Db.Open();
        H = Db.Handle;
        Functions.Register(this);
        Raw("CREATE TABLE __identity (tbl TEXT PRIMARY KEY COLLATE NOCASE, last INTEGER, step INTEGER)");
        RunScript(Builtins, "builtins");
    }

    public void Raw(string sql)
    {
        if (raw.sqlite3_exec(H, sql) != raw.SQLITE_OK) throw Error();
    }

    public SqlError Error()
    {
        if (FnError != null) { var f = FnError; FnError = null; return f; }
        string m = raw.sqlite3_errmsg(H).utf8_to_string();
        string Tail(string p) => m[(m.IndexOf(p) + p.Length)..].Trim();
        if (m.StartsWith("no such table:")) return new SqlError(208, "Invalid object name '" + Tail(":") + "'.");
        if (m.StartsWith("no such column:")) return new SqlError(207, "Invalid column name '" + Tail(":") + "'.");
        if (m.StartsWith("no such function:")) return new SqlError(195, "'" + Tail(":") + "' is not a recognized built-in function name.");
        if (m.StartsWith("UNIQUE constraint failed:")) return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE constraint. Cannot insert duplicate key (" + Tail(":") + ").");
        if (m.StartsWith("NOT NULL constraint failed:")) return new SqlError(515, "Cannot insert the value NULL into column '" + Tail(":") + "'; column does not allow nulls.");
        if (m.Contains("syntax error") || m.Contains("incomplete input")) return new SqlError(102, "Incorrect syntax (SQLite: " + m + ").");
        // Any SQLite message not matched above surfaces as 50000, the number SQL Server gives to
        // errors raised with a message string.
        return new SqlError(50000, m);
    }

    public void RunScript(string text, string file)
    {
        var c = new Conn();
        foreach (var (batch, line) in Lexer.SplitGo(text))
        {
            try { new Exec(this, c, null).Batch(Parser.Parse(batch, line)); }
            catch (SqlError e) { throw new SqlError(e.Number, file + " line " + e.Line + ": " + e.Message); }
        }
    }

    public void Changed() => columns = new(StringComparer.OrdinalIgnoreCase);

    // Declared column types of a table or view (null when there is none of that name).
    public Dictionary<string, SqlType> Columns(string table)
    {
        if (columns.TryGetValue(table, out var cols)) return cols;
        cols = null;
        if (raw.sqlite3_prepare_v2(H, "SELECT * FROM [" + table.Replace("]", "]]") + "]", out sqlite3_stmt st) == raw.SQLITE_OK)
        {
            cols = new(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < raw.sqlite3_column_count(st); i++)
            {
                var d = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                if (d != null) cols[raw.sqlite3_column_name(st, i).utf8_to_string()] = SqlType.Parse(d);
            }
        }
        raw.sqlite3_finalize(st);
        return columns[table] = cols;
    }

    // Declared type of a column among the tables and views a statement names.
    public SqlType ColumnType(string col, HashSet<string> names)
    {
        SqlType found = null;
        foreach (var n in names)
            if (Columns(n) is { } cols && cols.TryGetValue(col, out var t)) { if (found == null) found = t; else if (found.Decl != t.Decl) return null; }
        return found;
    }

    public void Begin(Conn c)
    {
        var until = DateTime.UtcNow.AddSeconds(30);
        // Only one transaction runs at a time across all connections, and another connection's
        // BEGIN waits up to 30 seconds for it. SQL Server lets transactions on different
        // connections run together and blocks them only on conflicting locks.
        while (TxOwner != null && TxOwner != c)
        {
            var left = until - DateTime.UtcNow;
            if (left <= TimeSpan.Zero) throw new SqlError(1222, "Lock request time out period exceeded (another connection holds the transaction).");
            Monitor.Wait(Gate, left);
        }
        if (TxOwner == c) throw new SqlError(40000, "The SQL Server stand-in does not support nested transactions.");
        Raw("BEGIN");
        TxOwner = c; c.TxId = ++txSeq;
    }

    public void End(Conn c, bool commit)
    {
        if (TxOwner != c) throw new SqlError(3902, "The " + (commit ? "COMMIT" : "ROLLBACK") + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        TxOwner = null;
        try { Raw(commit ? "COMMIT" : "ROLLBACK"); }
        finally { if (raw.sqlite3_get_autocommit(H) == 0) raw.sqlite3_exec(H, "ROLLBACK"); Monitor.PulseAll(Gate); }
    }
}

// Receives what statements produce; the TDS session writes it to the client.
interface IOut
{
    void Result(List<ColMeta> cols, List<object[]> rows);
    void Done(bool inProc, bool more, ushort curCmd, long? count);
}

enum Flow { Next, Return }

sealed class Exec
{
    public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
    readonly Engine e; readonly Conn c; readonly IOut w;
    int depth;

    public Exec(Engine e, Conn c, IOut w, int depth = 0) { this.e = e; this.c = c; this.w = w; this.depth = depth; }

    public void Batch(List<Stmt> list)
    {
        var sc = new Scope();
        foreach (var s in list) if (Run(s, sc) == Flow.Return) break;
    }

    Flow Run(Stmt s, Scope sc)
    {
        try { return RunCore(s, sc); }
        catch (SqlError err) { if (err.Line == 0) err.Line = s.Line; throw; }
    }

    Flow RunCore(Stmt s, Scope sc)
    {
        switch (s)
        {
            case SqlStmt q: Sql(q.Toks, q.Verb, sc); return Flow.Next;
            case AssignSelect a:
                {
                    var rows = Query(a.Toks, sc, out _, out _);
                    foreach (var r in rows) for (int i = 0; i < a.Vars.Count; i++) Set(sc, a.Vars[i], r[i]);
                    c.RowCount = rows.Count;
                    return Flow.Next;
                }
            case DeclareStmt d:
                foreach (var (name, type, init) in d.Vars)
                {
                    if (sc.Vars.ContainsKey(name)) throw new SqlError(134, "The variable name '" + name + "' has already been declared.");
                    sc.Vars[name] = new Var { Type = type, Value = init == null ? null : Conv.Store(Eval(init, sc), type) };
                }
                return Flow.Next;
            case SetVarStmt v:
                Set(sc, v.Name, Eval(v.Expr, sc));
                return Flow.Next;
            case SetOptStmt o:
                if (o.Option == "NOCOUNT") c.NoCount = o.On;
                else if (o.Option == "FMTONLY") c.FmtOnly = o.On;
                else if (o.Option == "IMPLICIT_TRANSACTIONS" && o.On) throw new SqlError(40000, "The SQL Server stand-in does not support SET IMPLICIT_TRANSACTIONS ON.");
                return Flow.Next;
            case IfStmt f:
                if (Cond(f.Cond, sc)) return Run(f.Then, sc);
                return f.Else != null ? Run(f.Else, sc) : Flow.Next;
            case BlockStmt b:
                foreach (var x in b.Body) { var fl = Run(x, sc); if (fl != Flow.Next) return fl; }
                return Flow.Next;
            case ReturnStmt r:
                sc.Return = r.Expr == null ? 0L : Conv.Store(Eval(r.Expr, sc), SqlType.Parse("int"));
                return Flow.Return;
            case ExecStmt x: ExecProc(x, sc); return Flow.Next;
            case CreateTable ct:
                {
                    e.Raw(Tr.CreateTable(e, ct.Name, ct.Body, out var ident, out long seed, out long step));
                    if (ident != null)
                    {
                        string q = ct.Name.Replace("'", "''"), n = "[" + ct.Name.Replace("]", "]]") + "]", col = "[" + ident.Replace("]", "]]") + "]";
                        e.Raw("INSERT INTO __identity VALUES ('" + q + "', " + (seed - step) + ", " + step + ")");
                        // The trigger numbers a row only when its identity column is NULL; an
                        // explicit value is stored as given and leaves the counter unchanged. SQL
                        // Server refuses explicit identity values unless IDENTITY_INSERT is ON.
                        e.Raw("CREATE TRIGGER [__identity_" + q.Replace("]", "]]") + "] AFTER INSERT ON " + n + " FOR EACH ROW WHEN NEW." + col + " IS NULL BEGIN " +
                              "UPDATE __identity SET last = last + step WHERE tbl = '" + q + "'; " +
                              "UPDATE " + n + " SET " + col + " = (SELECT last FROM __identity WHERE tbl = '" + q + "') WHERE _rowid_ = NEW._rowid_; END");
                        e.Identity[ct.Name] = ident;
                    }
                    e.Changed();
                    var dates = e.Columns(ct.Name).Where(x => x.Value.IsDate).Select(x => "[" + x.Key.Replace("]", "]]") + "]").ToList();
                    if (dates.Count > 0)
                    {   // dates are kept in one text form (yyyy-MM-dd HH:mm:ss.fff) so they compare as SQL Server compares them
                        string n = "[" + ct.Name.Replace("]", "]]") + "]", tn = ct.Name.Replace("]", "]]");
                        string set = "UPDATE " + n + " SET " + string.Join(", ", dates.Select(x => x + " = tsql_convert('datetime', " + x + ")")) + " WHERE _rowid_ = NEW._rowid_; END";
                        e.Raw("CREATE TRIGGER [__dates_i_" + tn + "] AFTER INSERT ON " + n + " FOR EACH ROW BEGIN " + set);
                        e.Raw("CREATE TRIGGER [__dates_u_" + tn + "] AFTER UPDATE OF " + string.Join(", ", dates) + " ON " + n + " FOR EACH ROW BEGIN " + set);
                    }
                    return Flow.Next;
                }
            case CreateView cv:
                e.Raw("CREATE VIEW [" + cv.Name.Replace("]", "]]") + "] AS " + Tr.Translate(e, cv.Select, out _));
                e.Changed();
                return Flow.Next;
            case CreateProc cp:
                if (e.Procs.ContainsKey(cp.Proc.Name)) throw new SqlError(2714, "There is already an object named '" + cp.Proc.Name + "' in the database.");
                Check(cp.Proc.Body);
                e.Procs[cp.Proc.Name] = cp.Proc;
                return Flow.Next;
            case CreateFunc cf:
                if (e.Funcs.ContainsKey(cf.Func.Name)) throw new SqlError(2714, "There is already an object named '" + cf.Func.Name + "' in the database.");
                e.Funcs[cf.Func.Name] = cf.Func;
                return Flow.Next;
        }
        throw new SqlError(40000, "The SQL Server stand-in cannot run this statement.");
    }

    // Syntax check of a procedure body at CREATE time; names are resolved only when it runs.
    void Check(Stmt s)
    {
        void Sql(List<Tok> toks)
        {
            string sql = Tr.Translate(e, toks, out _);
            int rc = raw.sqlite3_prepare_v2(e.H, sql, out sqlite3_stmt st);
            raw.sqlite3_finalize(st);
            var err = rc == raw.SQLITE_OK ? null : e.Error();
            if (err != null && err.Number == 102) { err.Line = s.Line; throw err; }
        }
        void Expr(List<Tok> x) { if (x != null) Sql(new List<Tok> { new() { K = TK.Ident, T = "SELECT" } }.Concat(x).ToList()); }
        switch (s)
        {
            case SqlStmt q: Sql(q.Toks); break;
            case AssignSelect a: Sql(a.Toks); break;
            case DeclareStmt d: foreach (var v in d.Vars) Expr(v.Init); break;
            case SetVarStmt v: Expr(v.Expr); break;
            case ReturnStmt r: Expr(r.Expr); break;
            case IfStmt f: Expr(new List<Tok> { new() { K = TK.Ident, T = "CASE" }, new() { K = TK.Ident, T = "WHEN" } }.Concat(f.Cond).Concat(Lexer.Lex("THEN 1 END")).ToList()); Check(f.Then); if (f.Else != null) Check(f.Else); break;
            case BlockStmt b: foreach (var x in b.Body) Check(x); break;
            case ExecStmt x: foreach (var a in x.Args) if (!a.Output && !(a.Expr.Count == 1 && a.Expr[0].Is("DEFAULT"))) Expr(a.Expr); break;
        }
    }

    void Set(Scope sc, string name, object value)
    {
        if (!sc.Vars.TryGetValue(name, out var v)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
        v.Value = Conv.Store(value, v.Type);
    }

    object Eval(List<Tok> expr, Scope sc)
    {
        var toks = new List<Tok> { new() { K = TK.Ident, T = "SELECT" } };
        toks.AddRange(expr);
        var rows = Query(toks, sc, out _, out _);
        return rows.Count > 0 ? rows[0][0] : null;
    }

    bool Cond(List<Tok> cond, Scope sc)
    {
        var toks = new List<Tok> { new() { K = TK.Ident, T = "CASE" }, new() { K = TK.Ident, T = "WHEN" } };
        toks.AddRange(cond);
        toks.AddRange(Lexer.Lex("THEN 1 ELSE 0 END"));
        return Conv.ToLong(Eval(toks, sc)) == 1;
    }

    sqlite3_stmt Prepare(List<Tok> toks, Scope sc, out Tr tr)
    {
        string sql = Tr.Translate(e, toks, out tr);
        if (raw.sqlite3_prepare_v2(e.H, sql, out sqlite3_stmt st, out string tail) != raw.SQLITE_OK) { raw.sqlite3_finalize(st); throw e.Error(); }
        if (st == null) throw new SqlError(102, "Incorrect syntax: empty statement.");
        if (!string.IsNullOrWhiteSpace(tail)) { raw.sqlite3_finalize(st); throw new SqlError(102, "Incorrect syntax near '" + tail.Trim() + "'."); }
        for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
        {
            string n = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
            object v;
            if (n == "@__rowcount") v = c.RowCount;
            else if (n == "@__identity") v = c.Identity;
            else if (n == "@__trancount") v = e.TxOwner == c ? 1L : 0L;
            else if (sc.Vars.TryGetValue(n, out var var)) v = var.Value;
            else { raw.sqlite3_finalize(st); throw new SqlError(137, "Must declare the scalar variable \"" + n + "\"."); }
            Bind(st, i, v);
        }
        return st;
    }

    public static void Bind(sqlite3_stmt st, int i, object v)
    {
        switch (v)
        {
            case null: raw.sqlite3_bind_null(st, i); break;
            case long l: raw.sqlite3_bind_int64(st, i, l); break;
            case double d: raw.sqlite3_bind_double(st, i, d); break;
            case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
            default: raw.sqlite3_bind_text(st, i, Conv.ToStr(v)); break;
        }
    }

    public static object Column(sqlite3_stmt st, int i) => raw.sqlite3_column_type(st, i) switch
    {
        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
        _ => null
    };

    List<object[]> Query(List<Tok> toks, Scope sc, out List<ColMeta> cols, out Tr tr, bool metaOnly = false)
    {
        var st = Prepare(toks, sc, out tr);
        try
        {
            int n = raw.sqlite3_column_count(st);
            var rows = new List<object[]>();
            int rc;
            while (!metaOnly && (rc = raw.sqlite3_step(st)) != raw.SQLITE_DONE)
            {
                if (rc != raw.SQLITE_ROW) throw e.Error();
                var r = new object[n];
                for (int i = 0; i < n; i++) r[i] = Column(st, i);
                rows.Add(r);
            }
            cols = new List<ColMeta>();
            for (int i = 0; i < n; i++)
            {
                string name = raw.sqlite3_column_name(st, i).utf8_to_string();
                string decl = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                var item = tr.Items != null && i < tr.Items.Count ? tr.Items[i] : null;
                if (item != null) name = item.Alias ?? (item.Plain ? name : "");
                var type = decl != null ? SqlType.Parse(decl) : item?.Type ?? tr.AliasType(name) ?? FromValues(rows, i);
                cols.Add(new ColMeta { Name = name, Type = type });
            }
            return rows;
        }
        finally { raw.sqlite3_finalize(st); }
    }

    static SqlType FromValues(List<object[]> rows, int i)
    {
        string t = null;
        foreach (var r in rows)
        {
            var v = r[i];
            string k = v switch { long l => l is >= int.MinValue and <= int.MaxValue ? "int" : "bigint", double => "float", string => "nvarchar", byte[] => "varbinary", _ => null };
            if (k == null || t == k) continue;
            if (t == null || k == "nvarchar" || k == "varbinary" || t == "int" && k != "int") t = k;
            else if (t == "bigint" && k == "float") t = "float";
        }
        return SqlType.Parse(t ?? "int");
    }

    void Sql(List<Tok> toks, string verb, Scope sc)
    {
        if (verb == "SELECT")
        {
            var rows = Query(toks, sc, out var cols, out _, c.FmtOnly);
            w?.Result(cols, rows);
            c.RowCount = rows.Count;
            w?.Done(depth > 0, true, CmdSelect, c.NoCount ? null : rows.Count);
            return;
        }
        if (c.FmtOnly) return;
        var st = Prepare(toks, sc, out var tr);
        try
        {
            int rc;
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW) { }
            if (rc != raw.SQLITE_DONE) throw e.Error();
        }
        finally { raw.sqlite3_finalize(st); }
        long n = raw.sqlite3_changes(e.H);
        c.RowCount = n;
        if (verb == "INSERT" && tr.InsertTable != null && e.Identity.ContainsKey(tr.InsertTable) && n > 0)
        {
            c.Identity = Eval(Lexer.Lex("(SELECT last FROM __identity WHERE tbl = '" + tr.InsertTable.Replace("'", "''") + "')"), new Scope());
        }
        if (!c.NoCount) w?.Done(depth > 0, true, verb == "INSERT" ? CmdInsert : verb == "UPDATE" ? CmdUpdate : CmdDelete, n);
    }

    void ExecProc(ExecStmt x, Scope sc)
    {
        var args = new List<CallArg>();
        foreach (var a in x.Args)
        {
            var ca = new CallArg { Name = a.Name, Output = a.Output };
            if (a.Expr.Count == 1 && a.Expr[0].Is("DEFAULT")) ca.Default = true;
            else if (a.Output)
            {
                if (a.Expr.Count != 1 || a.Expr[0].K != TK.Var) throw new SqlError(179, "Cannot use the OUTPUT option when passing a constant to a stored procedure.");
                ca.Value = sc.Vars.TryGetValue(a.Expr[0].T, out var v) ? v.Value : throw new SqlError(137, "Must declare the scalar variable \"" + a.Expr[0].T + "\".");
            }
            else ca.Value = Eval(a.Expr, sc);
            args.Add(ca);
        }
        if (x.Proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) ExecuteSql(args); else Call(x.Proc, args);
        for (int i = 0; i < args.Count; i++) if (args[i].Output) Set(sc, x.Args[i].Expr[0].T, args[i].Value);
    }

    public long Call(string name, List<CallArg> args)
    {
        if (!e.Procs.TryGetValue(name.Trim(), out var p)) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
        return Call(p, args, p.Name);
    }

    public long Call(Proc p, List<CallArg> args, string errName)
    {
        var sc = new Scope();
        var given = new Dictionary<Param, CallArg>();
        int pos = 0; bool named = false;
        foreach (var a in args)
        {
            Param prm;
            if (!string.IsNullOrEmpty(a.Name))
            {
                named = true;
                prm = p.Params.Find(x => x.Name.Equals(a.Name.Trim(), StringComparison.OrdinalIgnoreCase))
                    ?? throw new SqlError(8145, a.Name + " is not a parameter for procedure " + p.Name + ".") { Proc = errName };
            }
            else
            {
                if (named) throw new SqlError(119, "Must pass parameter number " + (pos + 1) + " and subsequent parameters as '@name = value'.");
                if (pos >= p.Params.Count) throw new SqlError(8144, "Procedure or function " + p.Name + " has too many arguments specified.") { Proc = errName };
                prm = p.Params[pos++];
            }
            if (a.Output && !prm.Output) throw new SqlError(8162, "The formal parameter \"" + prm.Name + "\" was not declared as an OUTPUT parameter, but the actual parameter passed in requested output.") { Proc = errName };
            given[prm] = a;
        }
        foreach (var prm in p.Params)
        {
            object v;
            if (given.TryGetValue(prm, out var a) && !a.Default) v = a.Value;
            else if (prm.Default != null) v = Eval(prm.Default, new Scope());
            else if (given.ContainsKey(prm) && prm.Output) v = null;
            else throw new SqlError(201, "Procedure or function '" + p.Name + "' expects parameter '" + prm.Name + "', which was not supplied.") { Proc = errName };
            sc.Vars[prm.Name] = new Var { Type = prm.Type, Value = Conv.Store(v, prm.Type) };
        }
        depth++;
        bool noCount = c.NoCount;   // SET options made inside a procedure end with it
        try { Run(p.Body, sc); }
        catch (SqlError err) { if (err.Proc == "") err.Proc = errName; throw; }
        finally { depth--; c.NoCount = noCount; }
        foreach (var (prm, a) in given)
            if (a.Output) { a.Value = sc.Vars[prm.Name].Value; a.Type = prm.Type; }
        return sc.Return == null ? 0 : Conv.ToLong(sc.Return);
    }

    // sp_executesql: statement text, declaration of its parameters, then the parameters.
    public long ExecuteSql(List<CallArg> args)
    {
        if (args.Count == 0 || args[0].Value is not string text) throw new SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
        var p = new Proc { Name = "sp_executesql" };
        if (args.Count > 1 && args[1].Value is string decl && decl.Trim().Length > 0)
            p.Params = Parser.ParamList(decl);
        var body = new BlockStmt(); body.Body.AddRange(Parser.Parse(text));
        p.Body = body;
        return Call(p, args.Skip(Math.Min(2, args.Count)).ToList(), "");
    }

    // Rows of a BULK LOAD into table: one INSERT per row.
    public long BulkInsert(string table, List<string> names, List<object[]> rows, bool keepIdentity)
    {
        if (!keepIdentity && e.Identity.TryGetValue(table, out var ident) && names.FindIndex(n => n.Equals(ident, StringComparison.OrdinalIgnoreCase)) is int k and >= 0)
        {   // without KEEP_IDENTITY the server numbers the rows itself
            names = names.Where((_, i) => i != k).ToList();
            rows = rows.Select(r => r.Where((_, i) => i != k).ToArray()).ToList();
        }
        var tables = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { table };
        var types = names.Select(n => e.ColumnType(n, tables) ?? throw new SqlError(207, "Invalid column name '" + n + "'.")).ToList();
        string sql = "INSERT INTO [" + table.Replace("]", "]]") + "] (" + string.Join(", ", names.Select(n => "[" + n.Replace("]", "]]") + "]")) + ") VALUES (" + string.Join(", ", names.Select((_, i) => "?" + (i + 1))) + ")";
        if (raw.sqlite3_prepare_v2(e.H, sql, out sqlite3_stmt st) != raw.SQLITE_OK) { raw.sqlite3_finalize(st); throw e.Error(); }
        try
        {
            foreach (var r in rows)
            {
                raw.sqlite3_reset(st);
                for (int i = 0; i < names.Count; i++) Bind(st, i + 1, Conv.Store(r[i], types[i]));
                if (raw.sqlite3_step(st) != raw.SQLITE_DONE) throw e.Error();
            }
        }
        finally { raw.sqlite3_finalize(st); }
        c.RowCount = rows.Count;
        return rows.Count;
    }
}
