// Stands in for Microsoft SQL Server in this project's tests and example.
// SQL Server cannot be had on the project's machines; this program speaks the part of
// TDS 7.4 that the project's System.Data.SqlClient (Mono's) uses and runs every statement
// on an in-memory SQLite database built at start from db/*.sql. Results come from real
// rows only; a statement it cannot run comes back as a SQL error.
//
// Usage: dotnet SqlServerStandIn.dll <port> [<dbdir>]
//   dbdir defaults to the first db/ found walking up from the current directory. Its *.sql
//   files run in name order (T-SQL, batches split on GO lines); a failing file is printed
//   to stderr and the program exits with 1. When ready it prints one line
//   "listening on 127.0.0.1:<port>". It stops when stdin closes (unless stdin is /dev/null),
//   on SIGTERM or on Ctrl-C.
//
// TDS messages: PRELOGIN (answers ENCRYPT_NOT_SUP, no TLS), LOGIN7 (any user/password),
//   SQL batch, RPC (sp_executesql by ProcID 10 or name; stored procedures by name; input,
//   output and InputOutput parameters), transaction manager (begin, commit, rollback,
//   commit/rollback-and-begin), BULK LOAD after "insert bulk", attention, reset-connection.
// Tokens sent: LOGINACK, ENVCHANGE (1 database, 4 packet size, 7 collation Chinese_PRC_CI_AS,
//   8/9/10 transaction begin/commit/rollback, 18 reset ack), COLMETADATA, ROW, DONE,
//   DONEINPROC, DONEPROC (row counts with DONE_COUNT unless SET NOCOUNT ON), RETURNSTATUS,
//   RETURNVALUE, ERROR (class 16, so SqlClient raises SqlException).
// Types in: INT1/2/4/8, INTN, BIT(N), FLT4/8, FLTN, MONEY(4/N), DATETIME(4/N), DATE,
//   TIME, DATETIME2, DATETIMEOFFSET, DECIMALN/NUMERICN, GUID, BIGVARCHAR/BIGCHAR (code
//   page 936), NVARCHAR/NCHAR, BIGVARBINARY/BIGBINARY (incl. (max) PLP), and
//   TEXT/NTEXT/IMAGE in bulk rows.
// Types out (by the column's declared T-SQL type): int/bigint/smallint/tinyint -> INTN,
//   bit -> BITN, decimal/numeric(p,s) -> DECIMALN, money -> MONEYN, float/real -> FLTN,
//   datetime/smalldatetime/date -> DATETIMN, uniqueidentifier -> GUID, char/varchar/
//   nchar/nvarchar/text/ntext -> NVARCHAR (PLP for max or long values), binary/varbinary/
//   image -> BIGVARBINARY. Expression columns take the type of a CAST/CONVERT, of the
//   column under SUM/MIN/MAX/AVG/ISNULL, of literals and arithmetic, else of their values.
//
// T-SQL: SELECT/INSERT/UPDATE/DELETE (DELETE and INSERT without FROM/INTO), several
//   statements and result sets per batch, GO separators, dbo./db.. prefixes, [brackets],
//   "quoted" names, N'..', 0x.. literals, TOP n / TOP (n), ORDER BY .. OFFSET n ROWS
//   FETCH NEXT m ROWS ONLY (m < 1 is error 10744), WITH (NOLOCK) and other table hints,
//   T (NOLOCK) (dropped),
//   UPDATE t SET c = u.x FROM u WHERE .. (the form SQLite shares; no alias as target),
//   alias = expr in select lists, string + (concatenation or addition decided at run time,
//   NULL gives NULL), ISNULL, GETDATE, LEFT, RIGHT, SUBSTRING, CHARINDEX, REPLACE, UPPER,
//   NEWID, CAST, ROW_NUMBER() OVER, COLLATE (CI -> NOCASE), @@ROWCOUNT, @@IDENTITY,
//   SCOPE_IDENTITY(), @@TRANCOUNT, @@ERROR (always 0: errors end the batch),
//   SET NOCOUNT ON/OFF (a procedure's own setting ends with it), SET FMTONLY ON/OFF, other
//   SET options ignored (IMPLICIT_TRANSACTIONS ON refused), procedure bodies checked for
//   syntax at CREATE time (names resolved when they run, as SQL Server defers them),
//   CREATE TABLE (IDENTITY(seed,step) filled by a trigger, PRIMARY KEY, UNIQUE, DEFAULT,
//   NOT NULL; string columns COLLATE NOCASE as SQL Server's default CI collation),
//   CREATE VIEW, CREATE PROCEDURE (parameters with defaults and OUTPUT), CREATE FUNCTION
//   f(@p type) RETURNS TABLE AS RETURN (SELECT ...) used as FROM f(x),
//   EXEC/EXECUTE proc [@p =] value|@v [OUTPUT], ..; procedure bodies with
//   DECLARE @v type [= expr], SET @v = expr, SELECT @v = expr [FROM ..], IF [NOT]
//   EXISTS / IF cond .. ELSE .., BEGIN .. END, RETURN [n];
//   sp_executesql (by RPC, and as EXEC sp_executesql @sql, N'@p type [OUTPUT], ..', @p = @v
//   [OUTPUT], .. in batches and procedure bodies), sp_tablecollations_100 (what SqlBulkCopy asks: colid, name,
//   tds_collation_100, collation_name, read from SQLite's table_info), insert bulk
//   (identity values dropped unless KEEP_IDENTITY). Not supported, and answered with an
//   error: BEGIN TRAN/TRY, dynamic EXEC (..), CTEs, PRINT, RAISERROR.
// Errors as SQL Server numbers them where known: 102 syntax, 137 undeclared variable,
//   201 missing parameter, 207 column, 208 object, 515 NULL, 2627 duplicate key,
//   2812 unknown procedure, 8144/8145 parameters, 10744 FETCH below 1 row; others 40000/50000
//   with the reason.
//
// Transactions and concurrency: one SQLite connection serves every session and each
// request runs under one lock. A session that begins a transaction owns the SQLite
// transaction until it commits or rolls back (or disconnects, which rolls back). Other
// sessions' statements meanwhile run inside that open transaction (so they see its
// uncommitted rows and their writes share its fate); another session that asks to begin
// a transaction of its own waits up to 30 s, then gets error 1222.
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: SqlServerStandIn <port> [<dbdir>]");
            return 2;
        }
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string dir = args.Length > 1 ? args[1] : FindDb();
        if (dir == null || !Directory.Exists(dir)) { Console.Error.WriteLine("no db directory found"); return 2; }

        var engine = new Engine();
        foreach (var f in Directory.GetFiles(dir, "*.sql").OrderBy(x => x, StringComparer.Ordinal))
        {
            try { engine.RunScript(File.ReadAllText(f), Path.GetFileName(f)); }
            catch (SqlError e) { Console.Error.WriteLine("error loading " + f + ": " + e.Message); return 1; }
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        Console.Out.Flush();

        var exit = new ManualResetEventSlim();
        bool devNull = File.ResolveLinkTarget("/proc/self/fd/0", false)?.FullName == "/dev/null";
        if (!devNull) new Thread(() => { try { while (Console.In.ReadLine() != null) { } } catch (IOException) { } exit.Set(); }) { IsBackground = true }.Start();
        Console.CancelKeyPress += (_, a) => { a.Cancel = true; exit.Set(); };
        using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, ctx => { ctx.Cancel = true; exit.Set(); });
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    new Thread(() => new TdsSession(client, engine).Run()) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }) { IsBackground = true }.Start();

        exit.Wait();
        listener.Stop();
        return 0;
    }

    static string FindDb()
    {
        for (var d = new DirectoryInfo(Directory.GetCurrentDirectory()); d != null; d = d.Parent)
            if (Directory.Exists(Path.Combine(d.FullName, "db"))) return Path.Combine(d.FullName, "db");
        return null;
    }
}
