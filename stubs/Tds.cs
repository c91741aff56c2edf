// Stands in for Microsoft SQL Server in this project's tests and example.
// TDS 7.4 server side of one client connection: packets, PRELOGIN, LOGIN7, SQL batch,
// RPC, transaction manager requests, bulk load, attention; encoding of the reply tokens.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

// Reply tokens of one request, sent as one message when the request is done.
sealed class TdsOut : IOut
{
    public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };   // Chinese_PRC_CI_AS (LCID 0x0804, code page 936)
    readonly MemoryStream ms = new();
    public byte[] ToArray() => ms.ToArray();

    void B(int v) => ms.WriteByte((byte)v);
    void U16(int v) { B(v); B(v >> 8); }
    void I32(int v) { U16(v); U16(v >> 16); }
    void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    void Raw(byte[] b) => ms.Write(b, 0, b.Length);
    void BVar(string s) { B(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    void UsVar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

    public void Done(bool inProc, bool more, ushort curCmd, long? count) =>
        DoneToken(inProc ? 0xFF : 0xFD, (more ? 0x01 : 0) | (count != null ? 0x10 : 0), curCmd, count ?? 0);

    public void DoneToken(int token, int status, int curCmd, long count) { B(token); U16(status); U16(curCmd); I64(count); }

    public void Error(SqlError e)
    {
        string srv = "SQLSTANDIN", proc = e.Proc ?? "";
        B(0xAA); U16(4 + 1 + 1 + 2 + 2 * e.Message.Length + 1 + 2 * srv.Length + 1 + 2 * proc.Length + 4);
        // State is fixed at 1 and class at 16 for every error here; SQL Server sends each error's
        // own state and severity.
        I32(e.Number); B(1); B(16); UsVar(e.Message); BVar(srv); BVar(proc); I32(e.Line);
    }

    public void EnvChange(int type, string nv, string ov) { B(0xE3); U16(1 + 1 + 2 * nv.Length + 1 + 2 * ov.Length); B(type); BVar(nv); BVar(ov); }
    public void EnvChange(int type, byte[] nv, byte[] ov) { B(0xE3); U16(1 + 1 + nv.Length + 1 + ov.Length); B(type); B(nv.Length); Raw(nv); B(ov.Length); Raw(ov); }

    public void LoginAck()
    {
        string prog = "Microsoft SQL Server";
        B(0xAD); U16(1 + 4 + 1 + 2 * prog.Length + 4); B(1);
        Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVar(prog); Raw(new byte[] { 12, 0, 0x07, 0xD0 });
    }

    public void ReturnStatus(long v) { B(0x79); I32((int)v); }

    public void ReturnValue(int ordinal, string name, SqlType t, object v) => Atomic(() =>
    {
        B(0xAC); U16(ordinal); BVar(name); B(0x01); I32(0); U16(0x0001);
        var (plp, max) = Size(t, new List<object[]> { new[] { v } }, 0);
        TypeInfo(t, plp, max); Value(t, plp, v);
    });

    // A value that cannot be encoded drops the whole token, so the stream stays well formed.
    void Atomic(Action a)
    {
        long start = ms.Length;
        try { a(); } catch { ms.SetLength(start); throw; }
    }

    public void Result(List<ColMeta> cols, List<object[]> rows) => Atomic(() =>
    {
        var sizes = cols.Select((c, i) => Size(c.Type, rows, i)).ToList();
        B(0x81); U16(cols.Count);
        for (int i = 0; i < cols.Count; i++)
        {
            I32(0); U16(0x0009);   // nullable, updatability unknown
            TypeInfo(cols[i].Type, sizes[i].Plp, sizes[i].Max);
            BVar(cols[i].Name.Length > 128 ? cols[i].Name[..128] : cols[i].Name);
        }
        foreach (var r in rows)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i].Type, sizes[i].Plp, r[i]);
        }
    });

    static byte[] Bytes(SqlType t, object v) => t.IsBin ? (v as byte[] ?? (byte[])Conv.Store(v, t)) : Encoding.Unicode.GetBytes(Conv.ToStr(v));

    // Whether a string or binary column goes as (max), and its length in bytes otherwise.
    static (bool Plp, int Max) Size(SqlType t, List<object[]> rows, int i)
    {
        if (!t.IsStr && !t.IsBin) return (false, 0);
        int max = t.Len > 0 ? Math.Min(8000, t.IsStr ? 2 * t.Len : t.Len) : 8000;
        bool plp = t.Len == -1;
        foreach (var r in rows) if (r[i] != null) { int n = Bytes(t, r[i]).Length; if (n > 8000) plp = true; else if (n > max) max = 8000; }
        return (plp, max);
    }

    static int IntSize(SqlType t) => t.Name switch { "tinyint" => 1, "smallint" => 2, "bigint" => 8, _ => 4 };

    void TypeInfo(SqlType t, bool plp, int max)
    {
        if (t.IsInt) { B(0x26); B(IntSize(t)); }
        else if (t.IsBit) { B(0x68); B(1); }
        else if (t.IsDec) { B(0x6A); B(17); B(Math.Clamp(t.Prec, 1, 38)); B(t.Scale); }
        else if (t.IsMoney) { B(0x6E); B(8); }
        else if (t.IsFloat) { B(0x6D); B(t.Name == "real" ? 4 : 8); }
        else if (t.IsDate) { B(0x6F); B(8); }
        else if (t.IsGuid) { B(0x24); B(16); }
        else if (t.IsBin) { B(0xA5); U16(plp ? 0xFFFF : max); }
        else { B(0xE7); U16(plp ? 0xFFFF : max); Raw(Collation); }
    }

    void Value(SqlType t, bool plp, object v)
    {
        if (v == null)
        {
            if (!t.IsStr && !t.IsBin) B(0); else if (plp) I64(-1); else U16(0xFFFF);
            return;
        }
        if (t.IsInt) { int n = IntSize(t); long l = Conv.ToLong(v); B(n); for (int k = 0; k < n; k++) B((int)(l >> (8 * k))); }
        else if (t.IsBit) { B(1); B(Conv.ToLong(v) != 0 ? 1 : 0); }
        else if (t.IsDec)
        {
            decimal m = Math.Round(Conv.ToDecimal(v), Math.Min(t.Scale, 28), MidpointRounding.AwayFromZero);
            int[] bits = decimal.GetBits(m);
            var mant = (BigInteger)(uint)bits[0] | ((BigInteger)(uint)bits[1] << 32) | ((BigInteger)(uint)bits[2] << 64);
            mant *= BigInteger.Pow(10, t.Scale - ((bits[3] >> 16) & 0xFF));
            var mb = mant.ToByteArray(isUnsigned: true);
            B(17); B(m < 0 ? 0 : 1);
            for (int k = 0; k < 16; k++) B(k < mb.Length ? mb[k] : 0);
        }
        else if (t.IsMoney) { long u = (long)Math.Round(Conv.ToDecimal(v) * 10000m, MidpointRounding.AwayFromZero); B(8); I32((int)(u >> 32)); I32((int)u); }
        else if (t.IsFloat)
        {
            double d = Conv.ToDouble(v);
            if (t.Name == "real") { B(4); Raw(BitConverter.GetBytes((float)d)); } else { B(8); Raw(BitConverter.GetBytes(d)); }
        }
        else if (t.IsDate)
        {
            var dt = Conv.ToDate(v);
            long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
            int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
            if (ticks >= 300L * 86400) { ticks = 0; days++; }
            B(8); I32(days); I32((int)ticks);
        }
        else if (t.IsGuid) { B(16); Raw((v is Guid g ? g : Guid.Parse(Conv.ToStr(v))).ToByteArray()); }
        else
        {
            var b = Bytes(t, v);
            if (!plp) { U16(b.Length); Raw(b); return; }
            I64(b.Length);
            if (b.Length > 0) { I32(b.Length); Raw(b); }
            I32(0);
        }
    }
}

sealed class TdsSession
{
    static int ids = 50;
    static readonly Encoding Ansi = Encoding.GetEncoding(936);
    readonly TcpClient client; readonly Stream s; readonly Engine e; readonly Conn c;
    int packetSize = 4096, outId;
    byte[] d; int pos;   // request being read

    public TdsSession(TcpClient client, Engine e)
    {
        this.client = client; s = client.GetStream(); this.e = e;
        c = new Conn { Id = Interlocked.Increment(ref ids) };
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out int type, out int status))
            {
                var w = new TdsOut();
                if ((status & 0x18) != 0)
                {
                    // A reset clears only these three settings, plus the open transaction when the
                    // reset doesn't skip it. SQL Server's connection reset also restores all SET
                    // options and the database, and drops temporary objects.
                    c.NoCount = false; c.FmtOnly = false; c.BulkTable = null;
                    lock (e.Gate) if ((status & 0x08) != 0 && e.TxOwner == c) e.End(c, false);
                    w.EnvChange(18, Array.Empty<byte>(), Array.Empty<byte>());
                }
                switch (type)
                {
                    case 0x12: Send(Prelogin(), 0x04); continue;
                    case 0x10: Login(w); break;
                    case 0x01: Locked(w, () => Batch(w)); break;
                    case 0x03: Locked(w, () => Rpc(w)); break;
                    case 0x0E: Locked(w, () => Transaction(w)); break;
                    case 0x07: Locked(w, () => Bulk(w)); break;
                    case 0x06: w.DoneToken(0xFD, 0x20, 0, 0); break;
                    default: w.Error(new SqlError(40000, "The SQL Server stand-in does not handle TDS message type " + type + ".")); w.DoneToken(0xFD, 0x02, 0, 0); break;
                }
                Send(w.ToArray(), 0x04);
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        finally
        {
            lock (e.Gate) if (e.TxOwner == c) e.End(c, false);
            client.Close();
        }
    }

    void Locked(TdsOut w, Action a)
    {
        lock (e.Gate)
        {
            try { a(); }
            catch (SqlError err) { w.Error(err); w.DoneToken(0xFD, 0x02, 0, 0); }
            catch (Exception ex) when (ex is not IOException) { w.Error(new SqlError(50000, "SQL Server stand-in: " + ex.Message)); w.DoneToken(0xFD, 0x02, 0, 0); }
        }
    }

    bool ReadMessage(out int type, out int status)
    {
        var body = new MemoryStream(); type = status = 0;
        var h = new byte[8];
        while (true)
        {
            if (!Fill(h)) return false;
            type = h[0]; status |= h[1];
            var p = new byte[((h[2] << 8) | h[3]) - 8];
            if (!Fill(p)) return false;
            body.Write(p, 0, p.Length);
            if ((h[1] & 0x01) != 0) break;
        }
        d = body.ToArray(); pos = 0;
        return true;
    }

    bool Fill(byte[] b)
    {
        for (int n = 0; n < b.Length;) { int k = s.Read(b, n, b.Length - n); if (k <= 0) return false; n += k; }
        return true;
    }

    void Send(byte[] data, int type)
    {
        int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = (byte)type; p[1] = (byte)(off + n >= data.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[4] = (byte)(c.Id >> 8); p[5] = (byte)c.Id; p[6] = (byte)++outId;
            Array.Copy(data, off, p, 8, n);
            s.Write(p, 0, p.Length);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }

    // ---- reading the request ----
    int B() => d[pos++];
    int U16() { int v = d[pos] | (d[pos + 1] << 8); pos += 2; return v; }
    int I32() { int v = BitConverter.ToInt32(d, pos); pos += 4; return v; }
    byte[] Take(int n) { var r = new byte[n]; Array.Copy(d, pos, r, 0, n); pos += n; return r; }
    string Ucs(int chars) => Encoding.Unicode.GetString(Take(2 * chars));
    void SkipHeaders() { if (d.Length >= 4) pos = BitConverter.ToInt32(d, 0); }

    static byte[] Prelogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
        var opts = new (int Token, byte[] Data)[] { (0, new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
        var r = new List<byte>(); int off = opts.Length * 5 + 1;
        foreach (var (tok, data) in opts) { r.AddRange(new[] { (byte)tok, (byte)(off >> 8), (byte)off, (byte)(data.Length >> 8), (byte)data.Length }); off += data.Length; }
        r.Add(0xFF);
        foreach (var (_, data) in opts) r.AddRange(data);
        return r.ToArray();
    }

    /// <summary>
    /// The user name and password in LOGIN7 are never read, so any login succeeds; SQL Server
    /// checks them and refuses a bad login.
    /// </summary>
    void Login(TdsOut w)
    {
        int size = BitConverter.ToInt32(d, 8);
        pos = 68; int ib = U16(), cch = U16();
        // With no database in the login this stub picks "Services", while SQL Server uses the
        // login's default database.
        pos = ib; string db = cch > 0 ? Ucs(cch) : "Services";
        w.EnvChange(1, db, "master");
        w.EnvChange(7, TdsOut.Collation, Array.Empty<byte>());
        w.LoginAck();
        packetSize = size is >= 512 and <= 32767 ? size : 4096;
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.DoneToken(0xFD, 0, 0, 0);
    }

    void Batch(TdsOut w)
    {
        SkipHeaders();
        string text = Ucs((d.Length - pos) / 2);
        var toks = Lexer.Lex(text);
        if (toks.Count > 2 && toks[0].Is("INSERT") && toks[1].Is("BULK"))
        {   // insert bulk [dbo].[T] (...): the rows follow as a BULK LOAD message
            string name = null;
            for (int i = 2; i < toks.Count && (toks[i].IsName || toks[i].K == TK.Dot); i++) if (toks[i].IsName) name = toks[i].T;
            c.BulkTable = name;
            // Of the WITH options only KEEP_IDENTITY is noticed; options such as
            // CHECK_CONSTRAINTS, FIRE_TRIGGERS and TABLOCK are ignored, where SQL Server applies
            // them.
            c.BulkKeepIdentity = text.Contains("KEEP_IDENTITY", StringComparison.OrdinalIgnoreCase);
            w.DoneToken(0xFD, 0, 0, 0);
            return;
        }
        new Exec(e, c, w).Batch(Parser.Parse(text));
        w.DoneToken(0xFD, 0, 0, 0);
    }

    void Rpc(TdsOut w)
    {
        SkipHeaders();
        while (pos < d.Length)
        {
            int nl = U16(); string name = null; int procId = 0;
            if (nl == 0xFFFF) procId = U16(); else name = Ucs(nl);
            U16();
            var args = new List<CallArg>();
            while (pos < d.Length && d[pos] != 0x80 && d[pos] != 0xFF && d[pos] != 0xFE)
            {
                string pn = Ucs(B()); int st = B();
                var ti = ReadTypeInfo(false);
                args.Add(new CallArg { Name = pn == "" ? null : pn, Output = (st & 1) != 0, Default = (st & 2) != 0, Value = ReadValue(ti) });
            }
            bool more = pos < d.Length;
            if (more) pos++;
            try
            {
                var ex = new Exec(e, c, w, 1);
                // Among procedures called by id only sp_executesql (id 10) is handled. SQL Server
                // also accepts the other well-known ids, such as sp_prepare and sp_execute.
                long status = procId == 10 || "sp_executesql".Equals(name, StringComparison.OrdinalIgnoreCase) ? ex.ExecuteSql(args)
                    : procId != 0 ? throw new SqlError(40000, "The SQL Server stand-in does not handle RPC procedure id " + procId + ".")
                    : ex.Call(name.Split('.').Last().Trim('[', ']'), args);
                w.ReturnStatus(status);
                for (int i = 0; i < args.Count; i++)
                    if (args[i].Output && args[i].Type != null) w.ReturnValue(i, args[i].Name ?? "", args[i].Type, args[i].Value);
                w.DoneToken(0xFE, more ? 0x01 : 0, 0xE0, 0);
            }
            catch (SqlError err) { w.Error(err); w.DoneToken(0xFE, 0x02 | (more ? 0x01 : 0), 0xE0, 0); }
        }
    }

    void Transaction(TdsOut w)
    {
        SkipHeaders();
        int req = U16();
        byte[] desc = BitConverter.GetBytes(c.TxId), none = Array.Empty<byte>();
        // Only begin, commit and rollback are handled, and begin ignores the requested isolation
        // level and name. SQL Server takes the other transaction manager requests too, such as
        // savepoints, and applies the isolation level.
        switch (req)
        {
            case 5: e.Begin(c); w.EnvChange(8, BitConverter.GetBytes(c.TxId), none); break;
            case 7: case 8:
                {
                    Ucs(B());
                    bool again = pos < d.Length && (B() & 1) != 0;
                    e.End(c, req == 7);
                    w.EnvChange(req == 7 ? 9 : 10, none, desc);
                    if (again) { e.Begin(c); w.EnvChange(8, BitConverter.GetBytes(c.TxId), none); }
                    break;
                }
            default: throw new SqlError(40000, "The SQL Server stand-in does not handle transaction request " + req + ".");
        }
        w.DoneToken(0xFD, 0, 0, 0);
    }

    void Bulk(TdsOut w)
    {
        if (c.BulkTable == null) throw new SqlError(4819, "Cannot bulk load: no INSERT BULK statement came first.");
        if (B() != 0x81) throw new SqlError(4819, "Cannot bulk load: COLMETADATA expected.");
        int n = U16();
        var types = new List<TI>(); var names = new List<string>();
        for (int i = 0; i < n; i++) { I32(); U16(); types.Add(ReadTypeInfo(true)); names.Add(Ucs(B())); }
        var rows = new List<object[]>();
        while (pos < d.Length && d[pos] == 0xD1)
        {
            pos++;
            var r = new object[n];
            for (int i = 0; i < n; i++) r[i] = ReadValue(types[i]);
            rows.Add(r);
        }
        string table = c.BulkTable; c.BulkTable = null;
        long count = new Exec(e, c, w).BulkInsert(table, names, rows, c.BulkKeepIdentity);
        w.DoneToken(0xFD, 0x10, Exec.CmdInsert, count);
    }

    sealed class TI { public int Type, Max, Prec, Scale; }

    TI ReadTypeInfo(bool colMetadata)
    {
        var t = new TI { Type = B() };
        switch (t.Type)
        {
            case 0x1F: case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3A: case 0x3B: case 0x3C: case 0x3D: case 0x3E: case 0x7A: break;
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Max = B(); break;
            case 0x6A: case 0x6C: t.Max = B(); t.Prec = B(); t.Scale = B(); break;
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: t.Scale = B(); break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.Max = U16(); pos += 5; break;
            case 0xA5: case 0xAD: t.Max = U16(); break;
            case 0x23: case 0x63: case 0x22:
                t.Max = I32();
                if (t.Type != 0x22) pos += 5;
                if (colMetadata) { int parts = B(); for (int i = 0; i < parts; i++) Ucs(U16()); }
                break;
            default: throw new SqlError(40000, "The SQL Server stand-in does not handle TDS data type 0x" + t.Type.ToString("X2") + ".");
        }
        return t;
    }

    object ReadValue(TI t)
    {
        int len;
        switch (t.Type)
        {
            case 0x1F: return null;
            case 0x30: return (byte)B();
            case 0x32: return B() != 0;
            case 0x34: return (short)U16();
            case 0x38: return I32();
            case 0x7F: { long v = BitConverter.ToInt64(d, pos); pos += 8; return v; }
            case 0x3B: { float v = BitConverter.ToSingle(d, pos); pos += 4; return v; }
            case 0x3E: { double v = BitConverter.ToDouble(d, pos); pos += 8; return v; }
            case 0x3C: case 0x7A: case 0x3A: case 0x3D: len = t.Type is 0x3C or 0x3D ? 8 : 4; break;
            case 0x22: case 0x23: case 0x63:
                {
                    int tp = B(); if (tp == 0) return null;
                    pos += tp + 8; int n = I32(); var b = Take(n);
                    return t.Type == 0x22 ? b : t.Type == 0x63 ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    byte[] b;
                    if (t.Max == 0xFFFF) b = Plp();
                    else { int n = U16(); b = n == 0xFFFF ? null : Take(n); }
                    if (b == null) return null;
                    return t.Type is 0xA5 or 0xAD ? b : t.Type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
                }
            default: len = B(); if (len == 0) return null; break;
        }
        int start = pos; pos += len;
        switch (t.Type)
        {
            case 0x26: return len switch { 1 => (object)d[start], 2 => BitConverter.ToInt16(d, start), 4 => BitConverter.ToInt32(d, start), _ => BitConverter.ToInt64(d, start) };
            case 0x68: return d[start] != 0;
            case 0x6D: return len == 4 ? BitConverter.ToSingle(d, start) : BitConverter.ToDouble(d, start);
            case 0x3C: case 0x7A: case 0x6E:
                return len == 4 ? BitConverter.ToInt32(d, start) / 10000m
                    : ((long)BitConverter.ToInt32(d, start) << 32 | BitConverter.ToUInt32(d, start + 4)) / 10000m;
            case 0x3A: case 0x3D: case 0x6F:
                return len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, start)).AddMinutes(BitConverter.ToUInt16(d, start + 2))
                    : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, start)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, start + 4) * (TimeSpan.TicksPerSecond / 300.0)));
            case 0x24: { var g = new byte[16]; Array.Copy(d, start, g, 0, 16); return new Guid(g); }
            case 0x6A: case 0x6C:
                {
                    var mag = new byte[len - 1]; Array.Copy(d, start + 1, mag, 0, len - 1);
                    var m = new BigInteger(mag, isUnsigned: true);
                    decimal v = (decimal)m / (decimal)BigInteger.Pow(10, t.Scale);
                    return d[start] == 0 ? -v : v;
                }
            case 0x28: return new DateTime(1, 1, 1).AddDays(d[start] | d[start + 1] << 8 | d[start + 2] << 16);
            case 0x29: case 0x2A: case 0x2B:
                {
                    int tl = t.Type == 0x29 ? len : t.Type == 0x2A ? len - 3 : len - 5;
                    long units = 0; for (int k = tl - 1; k >= 0; k--) units = units << 8 | d[start + k];
                    var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - t.Scale));
                    if (t.Type == 0x29) return new DateTime(1900, 1, 1) + time;
                    int ds = start + tl; var dt = new DateTime(1, 1, 1).AddDays(d[ds] | d[ds + 1] << 8 | d[ds + 2] << 16) + time;
                    return t.Type == 0x2A ? dt : dt.AddMinutes(BitConverter.ToInt16(d, ds + 3));
                }
        }
        throw new SqlError(40000, "The SQL Server stand-in does not handle TDS data type 0x" + t.Type.ToString("X2") + ".");
    }

    byte[] Plp()
    {
        long total = BitConverter.ToInt64(d, pos); pos += 8;
        if (total == -1) return null;
        var r = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; r.Write(d, pos, n); pos += n; }
        return r.ToArray();
    }
}
