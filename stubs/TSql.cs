// Stands in for Microsoft SQL Server in this project's tests and example.
// T-SQL side: tokenizer, statement parser (procedure bodies become a small tree
// that Engine.cs interprets) and the translator of single statements to SQLite.
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Lexer turns T-SQL text into tokens that carry line numbers, and SplitGo cuts a script into
/// batches. Parser reads a batch into statements and keeps plain SQL as token lists; ScanEnd finds
/// where each list ends by parenthesis depth, CASE nesting and statement-starting keywords. Tr
/// takes one token list at a time and groups parentheses and CASE. It strips db and dbo qualifiers
/// and table hints, and rewrites TOP, OFFSET/FETCH, + chains and T-SQL functions into SQLite SQL,
/// recording select-list aliases and inferred types as it goes. CreateTable renders table DDL the
/// same way and reports the IDENTITY column with its seed and step.
/// </summary>
enum TK { Ident, QIdent, Var, Str, Num, Hex, Op, LP, RP, Comma, Dot, Semi }

sealed class Tok
{
    public TK K; public string T; public int Line;
    public bool Is(string w) => K == TK.Ident && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
    public bool IsName => K == TK.Ident || K == TK.QIdent;
    public bool IsOp(string o) => K == TK.Op && T == o;
    public override string ToString() => K == TK.Str ? "'" + T + "'" : T;
}

sealed class SqlError : Exception
{
    public int Number; public int Line; public string Proc = "";
    public SqlError(int number, string msg) : base(msg) { Number = number; }
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, line = 1, n = s.Length;
        void Add(TK k, string t) => r.Add(new Tok { K = k, T = t, Line = line });
        while (i < n)
        {
            char c = s[i];
            if (c == '\n') { line++; i++; continue; }
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                    else { if (s[i] == '\n') line++; i++; }
                } while (depth > 0 && i < n);
                continue;
            }
            // The N prefix is dropped, so N'..' and '..' give the same string; SQL Server keeps a
            // plain '..' literal in the code page of the database collation and turns characters
            // outside it into '?'.
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (true)
                {
                    if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    if (s[i] == '\n') line++;
                    sb.Append(s[i++]);
                }
                Add(TK.Str, sb.ToString()); continue;
            }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (true)
                {
                    if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the identifier '" + sb + "'.");
                    if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                Add(TK.QIdent, sb.ToString()); continue;
            }
            if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                int st = i; i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                Add(TK.Hex, s.Substring(st + 2, i - st - 2)); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int st = i; while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E')) { i++; if (i < n && (s[i] == '+' || s[i] == '-')) i++; while (i < n && char.IsDigit(s[i])) i++; }
                Add(TK.Num, s.Substring(st, i - st)); continue;
            }
            if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
            {
                int st = i; i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                string w = s.Substring(st, i - st);
                Add(c == '@' ? TK.Var : TK.Ident, w); continue;
            }
            switch (c)
            {
                case '(': Add(TK.LP, "("); i++; continue;
                case ')': Add(TK.RP, ")"); i++; continue;
                case ',': Add(TK.Comma, ","); i++; continue;
                case '.': Add(TK.Dot, "."); i++; continue;
                case ';': Add(TK.Semi, ";"); i++; continue;
            }
            string two = i + 1 < n ? s.Substring(i, 2) : "";
            if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "+=" or "-=" or "*=" or "/=") { Add(TK.Op, two); i += 2; continue; }
            if ("+-*/%=<>&|^~".IndexOf(c) >= 0) { Add(TK.Op, c.ToString()); i++; continue; }
            throw new SqlError(102, "Incorrect syntax near '" + c + "'.");
        }
        return r;
    }

    // Splits a script into batches on lines that hold only GO.
    public static List<(string Text, int Line)> SplitGo(string text)
    {
        var res = new List<(string, int)>(); var sb = new StringBuilder(); int start = 1, ln = 0;
        foreach (var raw in text.Replace("\r\n", "\n").Split('\n'))
        {
            ln++;
            // Only a line holding GO alone splits a batch; SQL Server's client tools also accept
            // GO n, which runs the batch n times.
            if (raw.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
            { if (sb.ToString().Trim().Length > 0) res.Add((sb.ToString(), start)); sb.Clear(); start = ln + 1; continue; }
            sb.Append(raw).Append('\n');
        }
        if (sb.ToString().Trim().Length > 0) res.Add((sb.ToString(), start));
        return res;
    }
}

// ---- statements ----
abstract class Stmt { public int Line; }
sealed class SqlStmt : Stmt { public string Verb; public List<Tok> Toks; }
sealed class AssignSelect : Stmt { public List<string> Vars; public List<Tok> Toks; }
sealed class DeclareStmt : Stmt { public List<(string Name, SqlType Type, List<Tok> Init)> Vars = new(); }
sealed class SetVarStmt : Stmt { public string Name; public List<Tok> Expr; }
sealed class SetOptStmt : Stmt { public string Option; public bool On; }
sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
sealed class BlockStmt : Stmt { public List<Stmt> Body = new(); }
sealed class ReturnStmt : Stmt { public List<Tok> Expr; }
sealed class ExecStmt : Stmt { public string Proc; public List<Arg> Args = new(); }
sealed class Arg { public string Name; public List<Tok> Expr; public bool Output; }
sealed class CreateTable : Stmt { public string Name; public List<Tok> Body; }
sealed class CreateView : Stmt { public string Name; public List<Tok> Select; }
sealed class CreateProc : Stmt { public Proc Proc; }
sealed class CreateFunc : Stmt { public Func Func; }
sealed class Param { public string Name; public SqlType Type; public List<Tok> Default; public bool Output; }
sealed class Proc { public string Name; public List<Param> Params = new(); public Stmt Body; }
sealed class Func { public string Name; public List<Param> Params = new(); public List<Tok> Select; }

sealed class Parser
{
    static readonly HashSet<string> StmtStart = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "RETURN",
      "EXEC", "EXECUTE", "CREATE", "PRINT", "DROP", "ALTER", "RAISERROR",
      "COMMIT", "ROLLBACK", "SAVE", "GO" };
    readonly List<Tok> t; int p; readonly int lineBase;

    Parser(List<Tok> toks, int lineBase) { t = toks; this.lineBase = lineBase; }

    public static List<Stmt> Parse(string text, int lineBase = 1)
    {
        var ps = new Parser(Lexer.Lex(text), lineBase - 1);
        var list = new List<Stmt>();
        while (true)
        {
            while (ps.p < ps.t.Count && ps.t[ps.p].K == TK.Semi) ps.p++;
            if (ps.p >= ps.t.Count) break;
            list.Add(ps.Statement());
        }
        return list;
    }

    Tok Peek(int k = 0) => p + k < t.Count ? t[p + k] : null;
    bool PeekIs(string w, int k = 0) => Peek(k)?.Is(w) == true;
    SqlError Syntax() => new SqlError(102, "Incorrect syntax near '" + (Peek()?.ToString() ?? "end of batch") + "'.") { Line = lineBase + (Peek()?.Line ?? (t.Count > 0 ? t[^1].Line : 1)) };
    Tok Next() { var k = Peek() ?? throw Syntax(); p++; return k; }
    void Expect(string w) { if (!PeekIs(w)) throw Syntax(); p++; }
    string Name()
    {   // [db.][schema.]name -> name
        var k = Next(); if (!k.IsName) { p--; throw Syntax(); }
        string n = k.T;
        while (Peek()?.K == TK.Dot) { p++; if (Peek()?.K == TK.Dot) p++; var m = Next(); if (!m.IsName) throw Syntax(); n = m.T; }
        return n;
    }

    // End (exclusive) of the statement or expression that starts at 'from'.
    int ScanEnd(int from, string verb, bool stopAtComma = false)
    {
        int depth = 0, cases = 0; bool setSeen = false, bodySeen = false;
        int i = from;
        for (; i < t.Count; i++)
        {
            var k = t[i];
            if (k.K == TK.LP) depth++;
            else if (k.K == TK.RP) { if (depth == 0) break; depth--; }
            else if (depth == 0 && (k.K == TK.Semi || (stopAtComma && k.K == TK.Comma && cases == 0))) break;
            else if (k.K == TK.Ident)
            {
                if (k.Is("CASE")) cases++;
                else if (k.Is("END") && cases > 0) cases--;
                else if (k.Is("VALUES")) bodySeen = true;
                else if (depth == 0 && cases == 0 && i > from && StmtStart.Contains(k.T))
                {
                    var prev = t[i - 1];
                    if (k.Is("SELECT") && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || (verb == "INSERT" && !bodySeen)))
                        bodySeen = true;
                    else if (k.Is("SET") && verb == "UPDATE" && !setSeen) setSeen = true;
                    else break;
                }
            }
        }
        return i;
    }

    List<Tok> Take(int end) { var r = t.GetRange(p, end - p); p = end; return r; }

    Stmt Statement()
    {
        var k = Peek();
        int line = lineBase + k.Line;
        var s = StatementCore();
        s.Line = line;
        return s;
    }

    Stmt StatementCore()
    {
        var k = Peek();
        if (k.K != TK.Ident) throw Syntax();
        switch (k.T.ToUpperInvariant())
        {
            case "SELECT":
                {
                    int i = p + 1;
                    if (t.Count > i && t[i].Is("TOP")) i = AfterTop(i);
                    if (t.Count > i + 1 && t[i].K == TK.Var && t[i + 1].IsOp("=")) return AssignSel();
                    return new SqlStmt { Verb = "SELECT", Toks = Take(ScanEnd(p, "SELECT")) };
                }
            case "INSERT": case "UPDATE": case "DELETE":
                return new SqlStmt { Verb = k.T.ToUpperInvariant(), Toks = Take(ScanEnd(p, k.T.ToUpperInvariant())) };
            case "DECLARE":
                {
                    p++; var d = new DeclareStmt();
                    while (true)
                    {
                        var v = Next(); if (v.K != TK.Var) throw Syntax();
                        if (PeekIs("AS")) p++;
                        var type = TypeName();
                        List<Tok> init = null;
                        if (Peek()?.IsOp("=") == true) { p++; init = Take(ScanEnd(p, "EXPR", true)); }
                        d.Vars.Add((v.T, type, init));
                        if (Peek()?.K == TK.Comma) { p++; continue; }
                        break;
                    }
                    return d;
                }
            case "SET":
                {
                    p++; var v = Next();
                    if (v.K == TK.Var)
                    {
                        if (!Next().IsOp("=")) throw Syntax();
                        return new SetVarStmt { Name = v.T, Expr = Take(ScanEnd(p, "EXPR")) };
                    }
                    if (!v.IsName) throw Syntax();
                    var opt = new SetOptStmt { Option = v.T.ToUpperInvariant() };
                    int end = ScanEnd(p, "SET");
                    for (int i = p; i < end; i++) if (t[i].Is("ON")) opt.On = true;
                    p = end;
                    return opt;
                }
            case "IF":
                {
                    p++; var s = new IfStmt { Cond = Take(ScanEnd(p, "IF")) };
                    if (s.Cond.Count == 0) throw Syntax();
                    s.Then = Statement();
                    while (Peek()?.K == TK.Semi) p++;
                    if (PeekIs("ELSE")) { p++; s.Else = Statement(); }
                    return s;
                }
            case "BEGIN":
                {
                    p++;
                    if (PeekIs("TRAN") || PeekIs("TRANSACTION") || PeekIs("TRY") || PeekIs("DISTRIBUTED"))
                        throw new SqlError(40000, "The SQL Server stand-in does not support BEGIN " + Peek().T.ToUpperInvariant() + " in T-SQL text.");
                    var b = new BlockStmt();
                    while (true)
                    {
                        while (Peek()?.K == TK.Semi) p++;
                        if (Peek() == null) throw Syntax();
                        if (PeekIs("END")) { p++; break; }
                        b.Body.Add(Statement());
                    }
                    return b;
                }
            case "RETURN":
                {
                    p++; var r = new ReturnStmt();
                    var nx = Peek();
                    if (nx != null && nx.K != TK.Semi && !(nx.K == TK.Ident && StmtStart.Contains(nx.T)))
                        r.Expr = Take(ScanEnd(p, "EXPR"));
                    return r;
                }
            case "EXEC": case "EXECUTE": p++; return ExecCall();
            case "CREATE": p++; return Create();
            default: throw Syntax();
        }
    }

    int AfterTop(int i)
    {   // TOP n | TOP (expr)
        i++;
        if (i < t.Count && t[i].K == TK.LP) { int depth = 0; for (; i < t.Count; i++) { if (t[i].K == TK.LP) depth++; else if (t[i].K == TK.RP && --depth == 0) break; } }
        return Math.Min(i + 1, t.Count);
    }

    AssignSelect AssignSel()
    {
        // SELECT [TOP n] @a = expr, @b = expr [FROM ...]  ->  SELECT [TOP n] expr, expr [FROM ...]
        int end = ScanEnd(p, "SELECT");
        var outToks = new List<Tok> { t[p++] };
        if (PeekIs("TOP")) { int k = AfterTop(p); outToks.AddRange(t.GetRange(p, k - p)); p = k; }
        var vars = new List<string>();
        while (true)
        {
            var v = Next(); if (v.K != TK.Var || !(Peek()?.IsOp("=") == true)) throw Syntax();
            p++; vars.Add(v.T);
            int depth = 0, cases = 0, i = p;
            for (; i < end; i++)
            {
                var k = t[i];
                if (k.K == TK.LP) depth++; else if (k.K == TK.RP) depth--;
                else if (k.Is("CASE")) cases++; else if (k.Is("END") && cases > 0) cases--;
                else if (depth == 0 && cases == 0 && (k.K == TK.Comma || k.Is("FROM") || k.Is("WHERE") || k.Is("GROUP") || k.Is("ORDER") || k.Is("UNION"))) break;
            }
            outToks.AddRange(t.GetRange(p, i - p)); p = i;
            if (p < end && t[p].K == TK.Comma) { outToks.Add(t[p++]); continue; }
            break;
        }
        outToks.AddRange(Take(end));
        return new AssignSelect { Vars = vars, Toks = outToks };
    }

    ExecStmt ExecCall()
    {
        var e = new ExecStmt();
        if (Peek()?.K == TK.LP) throw new SqlError(40000, "The SQL Server stand-in does not run dynamic SQL (EXEC (...)).");
        while (Peek()?.K == TK.Dot) p++;   // exec ..sp_name
        e.Proc = Name();
        int end = ScanEnd(p, "EXEC");
        while (p < end)
        {
            var a = new Arg();
            if (Peek().K == TK.Var && Peek(1)?.IsOp("=") == true) { a.Name = Next().T; p++; }
            int i = p, depth = 0;
            for (; i < end; i++)
            {
                if (t[i].K == TK.LP) depth++; else if (t[i].K == TK.RP) depth--;
                else if (depth == 0 && (t[i].K == TK.Comma || t[i].Is("OUTPUT") || t[i].Is("OUT"))) break;
            }
            a.Expr = Take(i);
            if (a.Expr.Count == 0) throw Syntax();
            if (PeekIs("OUTPUT") || PeekIs("OUT")) { p++; a.Output = true; }
            e.Args.Add(a);
            if (p < end) { if (Peek().K != TK.Comma) throw Syntax(); p++; }
        }
        return e;
    }

    public SqlType TypeName()
    {
        var k = Next(); if (!k.IsName) throw Syntax();
        string name = k.T.ToLowerInvariant();
        if (name == "double" && PeekIs("PRECISION")) { p++; name = "float"; }
        if (Peek()?.K == TK.LP)
        {
            p++; var args = new List<string>();
            while (true)
            {
                var a = Next();
                if (a.Is("MAX")) args.Add("-1"); else if (a.K == TK.Num) args.Add(a.T); else throw Syntax();
                if (Peek()?.K == TK.Comma) { p++; continue; }
                if (Next().K != TK.RP) throw Syntax();
                break;
            }
            name += "(" + string.Join(",", args) + ")";
        }
        else if (name is "char" or "varchar" or "nchar" or "nvarchar" or "binary" or "varbinary") name += "(1)";   // as SQL Server: no length means 1
        return SqlType.Parse(name);
    }

    public static List<Param> ParamList(string decl)
    {
        var ps = new Parser(Lexer.Lex(decl), 0);
        var r = ps.Params(false);
        if (ps.p < ps.t.Count) throw ps.Syntax();
        return r;
    }

    List<Param> Params(bool parens)
    {
        var list = new List<Param>();
        bool paren = Peek()?.K == TK.LP;
        if (paren) p++;
        while (Peek()?.K == TK.Var)
        {
            var pr = new Param { Name = Next().T };
            if (PeekIs("AS")) p++;
            pr.Type = TypeName();
            if (Peek()?.IsOp("=") == true) { p++; int i = p; while (i < t.Count && !(t[i].K is TK.Comma or TK.RP) && !t[i].Is("OUTPUT") && !t[i].Is("OUT") && !t[i].Is("AS") && !t[i].Is("READONLY")) i++; pr.Default = Take(i); }
            if (PeekIs("OUTPUT") || PeekIs("OUT")) { p++; pr.Output = true; }
            list.Add(pr);
            if (Peek()?.K == TK.Comma) p++; else break;
        }
        if (paren) { if (Next().K != TK.RP) throw Syntax(); }
        else if (parens) throw Syntax();
        return list;
    }

    Stmt Create()
    {
        var what = Next();
        if (what.Is("TABLE"))
        {
            var name = Name();
            if (Peek()?.K != TK.LP) throw Syntax();
            int depth = 0, i = p;
            for (; i < t.Count; i++) { if (t[i].K == TK.LP) depth++; else if (t[i].K == TK.RP && --depth == 0) break; }
            if (i >= t.Count) { p = i; throw Syntax(); }
            var body = t.GetRange(p + 1, i - p - 1); p = i + 1;
            if (PeekIs("ON")) { p += 2; }
            if (PeekIs("TEXTIMAGE_ON")) { p += 2; }
            return new CreateTable { Name = name, Body = body };
        }
        if (what.Is("VIEW"))
        {
            var name = Name();
            Expect("AS");
            return new CreateView { Name = name, Select = Take(ScanEnd(p, "SELECT")) };
        }
        if (what.Is("PROC") || what.Is("PROCEDURE"))
        {
            var pr = new Proc { Name = Name() };
            pr.Params = Params(false);
            // The one name after WITH is skipped and has no effect, whereas SQL Server applies
            // procedure options such as RECOMPILE.
            if (PeekIs("WITH")) { p++; Name(); }
            Expect("AS");
            var body = new BlockStmt();
            while (true)
            {
                while (Peek()?.K == TK.Semi) p++;
                if (Peek() == null) break;
                body.Body.Add(Statement());
            }
            pr.Body = body;
            return new CreateProc { Proc = pr };
        }
        if (what.Is("FUNCTION"))
        {
            var f = new Func { Name = Name() };
            f.Params = Params(true);
            Expect("RETURNS");
            if (!PeekIs("TABLE")) throw new SqlError(40000, "The SQL Server stand-in supports inline table-valued functions only.");
            p++;
            if (PeekIs("WITH")) { p++; Name(); }
            Expect("AS"); Expect("RETURN");
            bool paren = Peek()?.K == TK.LP;
            if (paren) p++;
            f.Select = Take(ScanEnd(p, "SELECT"));
            if (paren) { if (Next().K != TK.RP) throw Syntax(); }
            return new CreateFunc { Func = f };
        }
        throw Syntax();
    }
}

// ---- translation of one statement (or expression) to SQLite ----
abstract class Node { }
sealed class TokNode : Node { public Tok T; }
sealed class Group : Node { public List<Node> Items; }
sealed class CaseNode : Node { public List<Node> Items; }

sealed class ItemInfo { public string Alias; public bool Plain; public SqlType Type; }

sealed class Tr
{
    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "IS", "NULL", "LIKE", "ESCAPE", "BETWEEN", "EXISTS", "AS", "ON",
      "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS", "GROUP", "BY", "ORDER", "HAVING", "UNION", "ALL",
      "EXCEPT", "INTERSECT", "DISTINCT", "TOP", "CASE", "WHEN", "THEN", "ELSE", "END", "INSERT", "INTO", "VALUES",
      "UPDATE", "SET", "DELETE", "DEFAULT", "ASC", "DESC", "OVER", "PARTITION", "COLLATE", "WITH", "ANY", "SOME" };
    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
    { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "NOWAIT", "READPAST", "TABLOCK", "TABLOCKX",
      "PAGLOCK", "XLOCK", "INDEX", "FORCESEEK", "SERIALIZABLE", "REPEATABLEREAD", "READCOMMITTED" };
    /// <summary>
    /// ifnull returns the replacement in full, whereas SQL Server's ISNULL returns the type of its
    /// first argument and cuts the replacement to that length. substr counts a negative start back
    /// from the end of the string, whereas SQL Server's SUBSTRING counts it as positions before the
    /// first character.
    /// </summary>
    static readonly Dictionary<string, string> FuncMap = new(StringComparer.OrdinalIgnoreCase)
    {
        ["isnull"] = "ifnull", ["getdate"] = "tsql_getdate", ["sysdatetime"] = "tsql_getdate",
        ["left"] = "tsql_left", ["right"] = "tsql_right", ["substring"] = "substr", ["charindex"] = "tsql_charindex",
        ["newid"] = "tsql_newid",
    };

    readonly Engine eng;
    readonly HashSet<string> names = new(StringComparer.OrdinalIgnoreCase);
    public List<ItemInfo> Items;      // select list of the statement's top level (null when it has *)
    readonly Dictionary<string, SqlType> aliasTypes = new(StringComparer.OrdinalIgnoreCase);   // typed aliases of inner select lists
    public SqlType AliasType(string name) => aliasTypes.TryGetValue(name, out var t) ? t : null;
    public string InsertTable;        // target of an INSERT, for SCOPE_IDENTITY()

    Tr(Engine e) { eng = e; }

    public static string Translate(Engine e, List<Tok> toks, out Tr tr)
    {
        tr = new Tr(e);
        foreach (var k in toks) if (k.IsName) tr.names.Add(k.T);
        int i = 0;
        var seq = Build(toks, ref i);
        if (toks.Count > 1 && toks[0].Is("INSERT"))
            for (int k = toks[1].Is("INTO") ? 2 : 1; k < toks.Count && (toks[k].IsName || toks[k].K == TK.Dot); k++)
                if (toks[k].IsName) tr.InsertTable = toks[k].T;
        return tr.Seq(seq, true);
    }

    // Token list -> nodes: ( ... ) becomes a Group, CASE ... END a CaseNode.
    static List<Node> Build(List<Tok> toks, ref int i, string close = null)
    {
        var r = new List<Node>();
        while (i < toks.Count)
        {
            var k = toks[i++];
            if (k.K == TK.RP) { if (close == ")") return r; throw new SqlError(102, "Incorrect syntax near ')'."); }
            if (close == "END" && k.Is("END")) return r;
            if (k.K == TK.LP) r.Add(new Group { Items = Build(toks, ref i, ")") });
            else if (k.Is("CASE")) r.Add(new CaseNode { Items = Build(toks, ref i, "END") });
            else r.Add(new TokNode { T = k });
        }
        if (close != null) throw new SqlError(102, "Incorrect syntax near '" + (close == ")" ? "(" : "CASE") + "'.");
        return r;
    }

    static bool IsKw(Node n, string w) => n is TokNode t && t.T.Is(w);
    static bool IsKeyword(Tok t) => t.K == TK.Ident && Keywords.Contains(t.T);
    static string Q(string name) => "[" + name.Replace("]", "]]") + "]";

    // Removes db and schema qualifiers: dbo.T, [dbo].[T], Services.dbo.T, Services..T, ..T
    static void StripSchema(List<Node> s)
    {
        for (int i = 0; i < s.Count; i++)
        {
            if (s[i] is not TokNode a) continue;
            if (a.T.K == TK.Dot && i + 1 < s.Count && s[i + 1] is TokNode d2 && d2.T.K == TK.Dot && (i == 0 || !(s[i - 1] is TokNode pv && pv.T.IsName)))
            { s.RemoveRange(i, 2); i--; continue; }
            if (!a.T.IsName || i + 1 >= s.Count || s[i + 1] is not TokNode dot || dot.T.K != TK.Dot) continue;
            if (i > 0 && s[i - 1] is TokNode prev && prev.T.K == TK.Dot) continue;
            if (i + 2 < s.Count && s[i + 2] is TokNode b && b.T.K == TK.Dot) { s.RemoveRange(i, 3); i--; continue; }      // db..T
            // Only dbo is dropped from a two-part name. With any other schema the pair stays as
            // written and reads as table or alias plus column, whereas SQL Server resolves it as
            // schema.object.
            if (a.T.T.Equals("dbo", StringComparison.OrdinalIgnoreCase)) { s.RemoveRange(i, 2); i--; continue; }
            if (i + 3 < s.Count && s[i + 2] is TokNode c && c.T.T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && s[i + 3] is TokNode d && d.T.K == TK.Dot)
            { s.RemoveRange(i, 4); i--; }
        }
    }

    // Renders one level (a statement or the inside of parentheses).
    string Seq(List<Node> s, bool top = false)
    {
        s = new List<Node>(s);
        StripSchema(s);
        string limit = null;
        for (int i = 0; i < s.Count; i++)
        {
            // Table hints are removed, so locking and isolation requests such as NOLOCK or UPDLOCK
            // change nothing here, unlike in SQL Server.
            if (IsKw(s[i], "WITH") && i + 1 < s.Count && s[i + 1] is Group g && g.Items.Count > 0 && g.Items[0] is TokNode h && Hints.Contains(h.T.T))
            { s.RemoveRange(i, 2); i--; continue; }
            if (s[i] is Group g2 && g2.Items.Count == 1 && IsKw(g2.Items[0], "NOLOCK") && i > 0 && s[i - 1] is TokNode pn && pn.T.IsName)
            { s.RemoveAt(i); i--; continue; }
            if (IsKw(s[i], "TOP") && i + 1 < s.Count)
            {
                if (i + 2 < s.Count && IsKw(s[i + 2], "PERCENT")) throw new SqlError(40000, "The SQL Server stand-in does not support TOP ... PERCENT.");
                limit = Render(s[i + 1]); s.RemoveRange(i, 2); i--; continue;
            }
            if (IsKw(s[i], "OFFSET") && i > 1)
            {   // OFFSET x ROWS [FETCH NEXT|FIRST y ROWS ONLY]
                int j = i + 1; var off = new List<Node>();
                while (j < s.Count && !IsKw(s[j], "ROWS") && !IsKw(s[j], "ROW")) off.Add(s[j++]);
                j++;
                string fetch = "-1";
                if (j < s.Count && IsKw(s[j], "FETCH"))
                {
                    j += 2; var f = new List<Node>();
                    while (j < s.Count && !IsKw(s[j], "ROWS") && !IsKw(s[j], "ROW")) f.Add(s[j++]);
                    j += 2; fetch = "tsql_fetch(" + Seq(f) + ")";
                }
                string o = Seq(off);
                s.RemoveRange(i, Math.Min(j, s.Count) - i);
                s.Insert(i, new TokNode { T = new Tok { K = TK.Op, T = "LIMIT " + fetch + " OFFSET " + o } });
                continue;
            }
        }
        if (s.Count > 1 && IsKw(s[0], "DELETE") && !IsKw(s[1], "FROM")) s.Insert(1, new TokNode { T = new Tok { K = TK.Ident, T = "FROM" } });
        if (s.Count > 1 && IsKw(s[0], "INSERT") && !IsKw(s[1], "INTO")) s.Insert(1, new TokNode { T = new Tok { K = TK.Ident, T = "INTO" } });
        var items = SelectList(s);
        if (top) Items = items;

        var sb = new StringBuilder();
        for (int i = 0; i < s.Count;)
        {
            int end = Chain(s, i, out var terms);
            if (end > i)
            {
                if (terms.Exists(x => x.Op == "+"))
                {
                    string acc = Span(s, terms[0].From, terms[0].To);
                    for (int k = 1; k < terms.Count; k++)
                    {
                        string rhs = Span(s, terms[k].From, terms[k].To);
                        acc = terms[k].Op == "+" ? "tsql_add(" + acc + ", " + rhs + ")" : "(" + acc + " - " + rhs + ")";
                    }
                    sb.Append(acc).Append(' ');
                }
                else sb.Append(Span(s, i, end)).Append(' ');
                i = end;
            }
            else { sb.Append(Render(s, i, out int used)).Append(' '); i += used; }
        }
        if (limit != null) sb.Append("LIMIT ").Append(limit);
        return sb.ToString().TrimEnd();
    }

    // Select list: rewrites "alias = expr" items and describes each item.
    List<ItemInfo> SelectList(List<Node> s)
    {
        if (s.Count == 0 || !IsKw(s[0], "SELECT")) return null;
        int i = 1;
        if (i < s.Count && (IsKw(s[i], "DISTINCT") || IsKw(s[i], "ALL"))) i++;
        var list = new List<ItemInfo>(); bool star = false;
        while (i < s.Count)
        {
            int j = i;
            while (j < s.Count && !(s[j] is TokNode t && (t.T.K == TK.Comma || t.T.Is("FROM") || t.T.Is("INTO") || t.T.Is("WHERE") || t.T.Is("GROUP") || t.T.Is("ORDER") || t.T.Is("UNION") || t.T.Is("HAVING") || t.T.Is("EXCEPT") || t.T.Is("INTERSECT") || t.T.Is("LIMIT") || t.T.K == TK.Op && t.T.T.StartsWith("LIMIT")))) j++;
            if (j - i >= 3 && s[i] is TokNode an && an.T.IsName && s[i + 1] is TokNode eq && eq.T.IsOp("=") && !(s[i + 2] is TokNode x && x.T.IsOp("=")))
            {   // alias = expr  ->  expr AS alias
                var alias = s[i]; s.RemoveRange(i, 2); j -= 2;
                s.Insert(j, new TokNode { T = new Tok { K = TK.Ident, T = "AS" } }); s.Insert(j + 1, alias); j += 2;
            }
            var item = s.GetRange(i, j - i);
            var info = new ItemInfo();
            if (item.Exists(n => n is TokNode t && t.T.IsOp("*"))) star = true;
            int exprEnd = item.Count;
            if (item.Count >= 2 && item[^1] is TokNode last && (last.T.IsName || last.T.K == TK.Str) && !IsKeyword(last.T))
            {
                var before = item[^2];
                if (IsKw(before, "AS")) { info.Alias = last.T.T; exprEnd = item.Count - 2; }
                else if (!(before is TokNode bt && (bt.T.K == TK.Dot || bt.T.K == TK.Op))) { info.Alias = last.T.T; exprEnd = item.Count - 1; }
            }
            var expr = item.GetRange(0, exprEnd);
            info.Plain = expr.Count > 0 && expr.TrueForAll(n => n is TokNode t && (t.T.IsName && !IsKeyword(t.T) || t.T.K == TK.Dot)) && expr[^1] is TokNode lt && lt.T.IsName;
            info.Type = Infer(expr);
            if (info.Alias != null && info.Type != null) aliasTypes[info.Alias] = info.Type;
            list.Add(info);
            i = j;
            if (i < s.Count && s[i] is TokNode c && c.T.K == TK.Comma) { i++; continue; }
            break;
        }
        return star ? null : list;
    }

    // Static type of a select-list expression, where it can be told without running it.
    SqlType Infer(List<Node> e)
    {
        if (e.Count == 1 && e[0] is Group g) return Infer(g.Items);
        if (e.Count == 1 && e[0] is CaseNode c)
        {
            int k = c.Items.FindIndex(n => IsKw(n, "THEN")); if (k < 0) return null;
            int j = k + 1; while (j < c.Items.Count && !IsKw(c.Items[j], "WHEN") && !IsKw(c.Items[j], "ELSE")) j++;
            return Infer(c.Items.GetRange(k + 1, j - k - 1));
        }
        if (e.Count == 1 && e[0] is TokNode t)
        {
            // A decimal literal gets precision 38 and its digit count after the point as scale, so
            // 1.50 gives decimal(38,2); SQL Server types it numeric(3,2).
            if (t.T.K == TK.Num) return SqlType.Parse(t.T.T.Contains('.') ? "decimal(38," + (t.T.T.Length - t.T.T.IndexOf('.') - 1) + ")" : "int");
            // Both quoted forms give varchar, whereas SQL Server types N'..' as nvarchar.
            if (t.T.K == TK.Str) return SqlType.Parse("varchar");
            if (t.T.K == TK.Var && t.T.T.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) return SqlType.Parse("decimal(38,0)");
            if (t.T.IsName && !IsKeyword(t.T)) return eng.ColumnType(t.T.T, names);
            return null;
        }
        if (e.Count == 3 && e[0] is TokNode a && a.T.IsName && e[1] is TokNode dt && dt.T.K == TK.Dot && e[2] is TokNode b && b.T.IsName)
            return eng.ColumnType(b.T.T, names);
        if (e.Count == 2 && e[0] is TokNode f && f.T.IsName && e[1] is Group args)
        {
            var a0 = Args(args.Items);
            switch (f.T.T.ToLowerInvariant())
            {
                case "cast": { int k = args.Items.FindIndex(n => IsKw(n, "AS")); return k < 0 ? null : SqlType.Parse(TypeText(args.Items, k + 1)); }
                case "sum": case "min": case "max": case "avg": case "isnull": case "coalesce":
                    return a0.Count > 0 ? Infer(a0[0].Count > 1 && IsKw(a0[0][0], "DISTINCT") ? a0[0].GetRange(1, a0[0].Count - 1) : a0[0]) : null;
                case "count": case "charindex": return SqlType.Parse("int");
                case "row_number": case "rank": case "dense_rank": return SqlType.Parse("bigint");
                case "getdate": return SqlType.Parse("datetime");
                case "newid": return SqlType.Parse("uniqueidentifier");
                case "scope_identity": return SqlType.Parse("decimal(38,0)");
                case "left": case "right": case "substring": case "upper": case "lower": case "ltrim": case "rtrim": case "replace": return SqlType.Parse("nvarchar");
            }
            return null;
        }
        // arithmetic: a op b op c ...
        if (e.Count > 1)
        {
            SqlType acc = null; int scale = 0;
            for (int i = 0; i < e.Count; i++)
            {
                if (e[i] is TokNode op && op.T.K == TK.Op) continue;
                int j = i; while (j < e.Count && !(e[j] is TokNode o && o.T.K == TK.Op && o.T.T is "+" or "-" or "*" or "/")) j++;
                if (j - i == e.Count) return e.Count == 4 && IsKw(e[2], "OVER") ? Infer(e.GetRange(0, 2)) : null;
                var ty = Infer(e.GetRange(i, j - i));
                if (ty == null) return null;
                if (ty.IsStr) return SqlType.Parse("nvarchar");
                if (ty.IsFloat) acc = ty;
                else if ((ty.IsDec || ty.IsMoney) && (acc == null || !acc.IsFloat)) { acc = SqlType.Parse("decimal"); scale = Math.Max(scale, ty.Scale); }
                else if (ty.IsInt && acc == null) acc = ty;
                else if (!ty.IsInt && !ty.IsDec && !ty.IsMoney && !ty.IsFloat) return null;
                i = j - 1;
            }
            if (acc != null && acc.IsDec)
            {
                bool div = e.Exists(n => n is TokNode o && (o.T.IsOp("/") || o.T.IsOp("*")));
                // Precision is always 38, and * or / gives the larger of 6 and the widest operand
                // scale, so decimal(5,2) * decimal(5,2) gives decimal(38,6). SQL Server derives
                // both precision and scale from the operands and gives decimal(11,4) for that
                // product.
                return SqlType.Parse("decimal(38," + (div ? Math.Max(6, scale) : scale) + ")");
            }
            return acc;
        }
        return null;
    }

    static List<List<Node>> Args(List<Node> items)
    {
        var r = new List<List<Node>> { new() };
        foreach (var n in items) { if (n is TokNode t && t.T.K == TK.Comma) r.Add(new()); else r[^1].Add(n); }
        if (r.Count == 1 && r[0].Count == 0) r.Clear();
        return r;
    }

    static string TypeText(List<Node> s, int i)
    {
        if (i >= s.Count || s[i] is not TokNode t || !t.T.IsName) throw new SqlError(102, "Incorrect syntax near the type name.");
        string r = t.T.T.ToLowerInvariant();
        if (i + 1 < s.Count && s[i + 1] is Group g)
            r += "(" + string.Join(",", g.Items.Where(n => n is TokNode x && x.T.K != TK.Comma).Select(n => ((TokNode)n).T.Is("MAX") ? "-1" : ((TokNode)n).T.T)) + ")";
        return r;
    }

    struct Term { public string Op; public int From, To; }

    // Parses an additive chain at s[i]; returns its end, or i when s[i] does not start an operand.
    int Chain(List<Node> s, int i, out List<Term> terms)
    {
        terms = new List<Term>();
        int j = TermEnd(s, i);
        if (j <= i) return i;
        terms.Add(new Term { Op = "", From = i, To = j });
        while (j < s.Count && s[j] is TokNode o && (o.T.IsOp("+") || o.T.IsOp("-")))
        {
            int k = TermEnd(s, j + 1);
            if (k <= j + 1) break;
            terms.Add(new Term { Op = o.T.T, From = j + 1, To = k });
            j = k;
        }
        return j;
    }

    int TermEnd(List<Node> s, int i)
    {
        int j = Unary(s, i);
        if (j <= i) return i;
        while (j < s.Count && s[j] is TokNode o && o.T.K == TK.Op && o.T.T is "*" or "/" or "%" or "&" or "|" or "^")
        {
            int k = Unary(s, j + 1);
            if (k <= j + 1) break;
            j = k;
        }
        return j;
    }

    int Unary(List<Node> s, int i)
    {
        int j = i;
        while (j < s.Count && s[j] is TokNode o && (o.T.IsOp("-") || o.T.IsOp("+") || o.T.IsOp("~"))) j++;
        if (j >= s.Count) return i;
        var n = s[j];
        if (n is Group || n is CaseNode) j++;
        else if (n is TokNode t)
        {
            if (t.T.K is TK.Var or TK.Str or TK.Num or TK.Hex || t.T.Is("NULL")) j++;
            else if (t.T.IsName && (!IsKeyword(t.T) || ((t.T.Is("LEFT") || t.T.Is("RIGHT")) && j + 1 < s.Count && s[j + 1] is Group)))
            {
                j++;
                while (j + 1 < s.Count && s[j] is TokNode d && d.T.K == TK.Dot && s[j + 1] is TokNode nx && (nx.T.IsName || nx.T.IsOp("*"))) j += 2;
                if (j < s.Count && s[j] is Group) { j++; if (j + 1 < s.Count && IsKw(s[j], "OVER") && s[j + 1] is Group) j += 2; }
            }
            else return i;
        }
        if (j + 1 < s.Count && IsKw(s[j], "COLLATE")) j += 2;
        return j;
    }

    string Span(List<Node> s, int from, int to)
    {
        var sb = new StringBuilder();
        for (int i = from; i < to;) { sb.Append(Render(s, i, out int used)).Append(' '); i += used; }
        return sb.ToString().TrimEnd();
    }

    string Render(Node n) => Render(new List<Node> { n }, 0, out _);

    string Render(List<Node> s, int i, out int used)
    {
        used = 1;
        var n = s[i];
        if (n is Group g) return "(" + Seq(g.Items) + ")";
        if (n is CaseNode c) return "CASE " + Seq(c.Items) + " END";
        var t = ((TokNode)n).T;
        switch (t.K)
        {
            case TK.Str: return "'" + t.T.Replace("'", "''") + "'";
            case TK.Num: return t.T;
            case TK.Hex: return "X'" + (t.T.Length % 2 == 1 ? "0" : "") + t.T + "'";
            case TK.Comma: return ",";
            case TK.Dot: return ".";
            case TK.Semi: return "";
            case TK.LP: case TK.RP: return t.T;
            case TK.Op: return t.T == "!<" ? ">=" : t.T == "!>" ? "<=" : t.T;
            case TK.Var:
                {
                    string v = t.T.ToLowerInvariant();
                    if (v == "@@rowcount") return "@__rowcount";
                    if (v == "@@identity") return "@__identity";
                    if (v == "@@trancount") return "@__trancount";
                    if (v == "@@error") return "0";
                    if (v.StartsWith("@@")) throw new SqlError(40000, "The SQL Server stand-in does not support " + t.T + ".");
                    return t.T;
                }
        }
        bool call = i + 1 < s.Count && s[i + 1] is Group && !(i > 0 && IsKw(s[i - 1], "INTO"));
        // CI names map to NOCASE, which folds only ASCII letters, whereas SQL Server's CI
        // collations also fold letters such as Ä and ä. Accent-insensitive (AI) names get no
        // accent folding here.
        if (t.Is("COLLATE") && i + 1 < s.Count && s[i + 1] is TokNode cn && cn.T.IsName)
        { used = 2; return cn.T.T.Contains("_CS", StringComparison.OrdinalIgnoreCase) || cn.T.T.Contains("BIN", StringComparison.OrdinalIgnoreCase) ? "COLLATE BINARY" : "COLLATE NOCASE"; }
        if (t.K == TK.Ident && IsKeyword(t) && !(call && (t.Is("LEFT") || t.Is("RIGHT")))) return t.T.ToUpperInvariant();
        if (!call || t.K == TK.QIdent && !eng.Funcs.ContainsKey(t.T)) return Q(t.T);
        used = 2;
        var args = ((Group)s[i + 1]).Items;
        string name = t.T.ToLowerInvariant();
        string A(List<Node> a) => Seq(a);
        if (eng.Funcs.TryGetValue(t.T, out var fn))
        {
            var a = Args(args);
            if (a.Count != fn.Params.Count) throw new SqlError(216, "Parameters supplied for object '" + fn.Name + "' does not match the parameters of the function.");
            var body = new List<Tok>();
            foreach (var k in fn.Select)
            {
                int pi = k.K == TK.Var ? fn.Params.FindIndex(p => p.Name.Equals(k.T, StringComparison.OrdinalIgnoreCase)) : -1;
                if (pi < 0) { body.Add(k); continue; }
                body.Add(new Tok { K = TK.LP, T = "(" });
                body.AddRange(Flatten(a[pi]));
                body.Add(new Tok { K = TK.RP, T = ")" });
            }
            int z = 0;
            string sub = "(" + Seq(Build(body, ref z)) + ")";
            bool aliased = i + 2 < s.Count && s[i + 2] is TokNode al && (al.T.Is("AS") || al.T.IsName && !IsKeyword(al.T));
            return aliased ? sub : sub + " AS " + Q(fn.Name);
        }
        switch (name)
        {
            case "cast":
                {
                    int k = args.FindIndex(x => IsKw(x, "AS"));
                    if (k < 0) throw new SqlError(102, "Incorrect syntax near 'CAST'.");
                    return "tsql_convert('" + TypeText(args, k + 1) + "', " + A(args.GetRange(0, k)) + ")";
                }
            case "scope_identity": return "@__identity";
        }
        // Names not in FuncMap go to SQLite as written. Its upper and lower change only ASCII
        // letters, and its replace matches case-sensitively, whereas SQL Server's REPLACE follows
        // the input's collation and so ignores case under CI collations.
        string mapped = FuncMap.TryGetValue(name, out var m) ? m : name;
        return mapped + "(" + A(args) + ")";
    }

    static List<Tok> Flatten(List<Node> ns)
    {
        var r = new List<Tok>();
        foreach (var n in ns)
        {
            if (n is TokNode t) r.Add(t.T);
            else if (n is Group g) { r.Add(new Tok { K = TK.LP, T = "(" }); r.AddRange(Flatten(g.Items)); r.Add(new Tok { K = TK.RP, T = ")" }); }
            else if (n is CaseNode c) { r.Add(new Tok { K = TK.Ident, T = "CASE" }); r.AddRange(Flatten(c.Items)); r.Add(new Tok { K = TK.Ident, T = "END" }); }
        }
        return r;
    }

    // CREATE TABLE body -> SQLite DDL; string columns compare case-insensitively; IDENTITY columns
    // are filled by a trigger from the __identity counter table.
    public static string CreateTable(Engine e, string name, List<Tok> body, out string identity, out long seed, out long step)
    {
        identity = null; seed = 1; step = 1;
        int z = 0; var nodes = Build(body, ref z);
        var parts = Args(nodes);
        var cols = new List<string>();
        var tr = new Tr(e);
        foreach (var part in parts)
        {
            if (part.Count == 0) continue;
            int i = 0;
            if (IsKw(part[0], "CONSTRAINT")) i = 2;
            if (IsKw(part[i], "PRIMARY") || IsKw(part[i], "UNIQUE"))
            {
                var g = part.Find(x => x is Group) as Group;
                cols.Add((IsKw(part[i], "PRIMARY") ? "PRIMARY KEY " : "UNIQUE ") + "(" + tr.Seq(g.Items.Where(x => !IsKw(x, "ASC") && !IsKw(x, "DESC")).ToList()) + ")");
                continue;
            }
            // FOREIGN KEY and CHECK constraints are dropped, so no reference or check is enforced,
            // unlike in SQL Server.
            if (IsKw(part[i], "FOREIGN") || IsKw(part[i], "CHECK")) continue;
            var col = ((TokNode)part[0]).T.T;
            int j = 2;
            var type = SqlType.Parse(TypeText(part, 1));
            if (j < part.Count && part[j] is Group) j++;
            var sb = new StringBuilder(Q(col) + " " + type.Decl);
            if (type.IsStr || type.IsGuid) sb.Append(" COLLATE NOCASE");
            bool isIdentity = false;
            for (; j < part.Count; j++)
            {
                if (IsKw(part[j], "IDENTITY"))
                {
                    isIdentity = true; identity = col;
                    if (j + 1 < part.Count && part[j + 1] is Group ig)
                    {
                        var nums = ig.Items.OfType<TokNode>().Where(x => x.T.K == TK.Num).Select(x => long.Parse(x.T.T)).ToList();
                        if (nums.Count == 2) { seed = nums[0]; step = nums[1]; }
                        j++;
                    }
                }
                else if (IsKw(part[j], "NOT") && j + 1 < part.Count && IsKw(part[j + 1], "NULL")) { if (!isIdentity) sb.Append(" NOT NULL"); j++; }
                else if (IsKw(part[j], "PRIMARY")) { sb.Append(" PRIMARY KEY"); j++; if (j + 1 < part.Count && (IsKw(part[j + 1], "CLUSTERED") || IsKw(part[j + 1], "NONCLUSTERED"))) j++; }
                else if (IsKw(part[j], "UNIQUE")) sb.Append(" UNIQUE");
                else if (IsKw(part[j], "DEFAULT") && j + 1 < part.Count)
                {
                    var d = new List<Node> { part[++j] };
                    if (IsKw(d[0], "NULL")) continue;
                    if (d[0] is TokNode { T.K: TK.Op } && j + 1 < part.Count) d.Add(part[++j]);
                    else if (d[0] is TokNode { T.K: TK.Ident } && j + 1 < part.Count && part[j + 1] is Group) d.Add(part[++j]);
                    sb.Append(" DEFAULT (" + tr.Seq(d) + ")");
                }
                else if (IsKw(part[j], "CONSTRAINT") || IsKw(part[j], "COLLATE")) j++;
            }
            if (isIdentity) sb.Replace(" NOT NULL", "");
            cols.Add(sb.ToString());
        }
        return "CREATE TABLE " + Q(name) + " (" + string.Join(", ", cols) + ")";
    }
}
