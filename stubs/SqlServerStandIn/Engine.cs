// Stand-in for SQL Server (stubs/SqlServerStandIn): runs T-SQL batches and procedures for one connection. Control flow
// (DECLARE/SET/IF/WHILE/EXEC/TRY/transactions) runs here; each query or data change is handed on to SQLite as generated SQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed class TsqlError : Exception
    {
        public readonly int Number; public readonly byte Class;
        public TsqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
    }

    sealed class Var { public string Name; public SqlType Type; public object Value; public string Table; }

    /// <summary>Variables and flow state of one batch or procedure call.</summary>
    sealed class Scope
    {
        public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> TableVars = new List<string>();
        public int? Return; public bool Returned, Break, Continue;
        public TsqlError Caught;
        public string ProcName;

        public Var Get(string name)
        {
            if (Vars.TryGetValue(name, out var v)) return v;
            throw new TsqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        }

        public string TableVar(string name)
        {
            if (Vars.TryGetValue(name, out var v) && v.Table != null) return v.Table;
            throw new TsqlError(1087, $"Must declare the table variable \"{name}\".", 15);
        }
    }

    sealed class ProcArg { public string Name; public object Value; public SqlType Type; public bool Output; public Var Target; }

    sealed partial class Engine : IDisposable
    {
        public const string Version = "Microsoft SQL Server stand-in 15.0.2000 (SQLite engine)";
        readonly string dataDir;
        public string Database;
        SqliteConnection conn;
        public TdsWriter Out;
        public bool InProc;
        public int TranCount; long tranId;
        public bool NoCount, FmtOnly;
        public long RowCount;
        public long? LastIdentity;
        int tableVarSeq;
        static readonly Dictionary<string, SqliteConnection> memoryKeepers = new Dictionary<string, SqliteConnection>();
        readonly Dictionary<string, List<Col>> colCache = new Dictionary<string, List<Col>>(StringComparer.OrdinalIgnoreCase);

        public Engine(string dir, string database)
        {
            dataDir = dir;
            Open(string.IsNullOrEmpty(database) ? "master" : database);
        }

        // ================= connection =================

        void Open(string database)
        {
            if (database.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || database.Contains("..")) throw new TsqlError(911, $"Database '{database}' does not exist.");
            conn?.Dispose();
            Database = database;
            string file = dataDir == ":memory:" ? $"file:{database.ToLowerInvariant()}?mode=memory&cache=shared" : Path.Combine(dataDir, database.ToLowerInvariant() + ".sqlite");
            // A change waits up to 25 s for another connection's write transaction (SQLite has one writer), then fails
            // with 1222 before the client's own 30 s command timeout.
            var cs = new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 25 }.ToString();
            // An in-memory database lives while one connection to it is open: one is kept for the whole run.
            if (dataDir == ":memory:") lock (memoryKeepers) if (!memoryKeepers.ContainsKey(file)) { var keep = new SqliteConnection(cs); keep.Open(); memoryKeepers[file] = keep; }
            // A database that does not exist yet is created as a new SQLite file
            // (Microsoft.Data.Sqlite opens in ReadWriteCreate mode by default), so USE with an
            // unknown name succeeds, unlike SQL Server, which raises 911.
            conn = new SqliteConnection(cs);
            conn.Open();
            // An unknown "name" must be an error (207), not SQLite's fallback to a string literal.
            SQLitePCL.raw.sqlite3_db_config(conn.Handle, 1013 /* SQLITE_DBCONFIG_DQS_DML */, 0, out _);
            SQLitePCL.raw.sqlite3_db_config(conn.Handle, 1014 /* SQLITE_DBCONFIG_DQS_DDL */, 0, out _);
            Functions.Register(conn, this);
            Run("PRAGMA journal_mode=WAL;");
            Run("CREATE TABLE IF NOT EXISTS __procs (name TEXT PRIMARY KEY COLLATE NOCASE, definition TEXT NOT NULL)");
            Run(SystemViews.Sql.Replace("{db}", database.Replace("'", "''")));
            colCache.Clear();
        }

        /// <summary>&lt;varbinary column&gt;.PathName(): a file of the data folder holding the value (the FILESTREAM container),
        /// named by its content; written whole under another name first, so a reader never sees part of it.</summary>
        public string FileStreamPath(byte[] value)
        {
            if (value == null) return null;
            string dir = Path.Combine(dataDir == ":memory:" ? Path.GetTempPath() : dataDir, Database.ToLowerInvariant() + ".filestream");
            string path = Path.Combine(Directory.CreateDirectory(dir).FullName, Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(value)));
            if (!File.Exists(path)) { string part = path + "." + Guid.NewGuid().ToString("N"); File.WriteAllBytes(part, value); File.Move(part, path, true); }
            return path;
        }

        public void Dispose() { try { conn?.Dispose(); } catch { } }

        /// <summary>The reset a pooled re-open asks for: open transaction rolled back, temp tables dropped, options back.</summary>
        public void Reset()
        {
            if (sqliteTran) { try { Run("ROLLBACK"); } catch { } sqliteTran = false; }
            TranCount = 0;
            var temps = Rows("SELECT name FROM temp.sqlite_master WHERE type = 'table'").Select(r => (string)r[0]).ToList();
            foreach (var t in temps) Run("DROP TABLE temp." + Gen.Q(t));
            NoCount = false; FmtOnly = false;
            colCache.Clear();
        }

        int Run(string sql, Dictionary<string, object> ps = null)
        {
            using var cmd = Command(sql, ps);
            try { return cmd.ExecuteNonQuery(); }
            catch (SqliteException e) { throw Map(e); }
        }

        List<object[]> Rows(string sql, Dictionary<string, object> ps = null)
        {
            using var cmd = Command(sql, ps);
            try
            {
                var rows = new List<object[]>();
                using var rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    var row = new object[rd.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                    rows.Add(row);
                }
                return rows;
            }
            catch (SqliteException e) { throw Map(e); }
        }

        SqliteCommand Command(string sql, Dictionary<string, object> ps)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (ps != null) foreach (var kv in ps) cmd.Parameters.AddWithValue(kv.Key, kv.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Values for the variables a generated statement names.</summary>
        Dictionary<string, object> Bind(Gen g, Scope sc, Dictionary<string, object> extra = null)
        {
            var ps = new Dictionary<string, object>();
            foreach (var p in g.Params)
            {
                object v;
                switch (p)
                {
                    case "@__rowcount": v = RowCount; break;
                    case "@__trancount": v = (long)TranCount; break;
                    case "@__trancontext": v = TranCount > 0 ? TranDescriptor : null; break;
                    // @@ERROR is always 0 in this stub, unlike SQL Server, where it gives the
                    // error number of the statement just before it.
                    case "@__error": v = 0L; break;
                    case "@__errmsg": v = sc.Caught?.Message; break;
                    case "@__errnum": v = (long?)sc.Caught?.Number; break;
                    default:
                        if (extra != null && extra.TryGetValue(p, out v)) break;
                        v = p.StartsWith("@__") ? null : SqlType.ToSqlite(sc.Get(p).Value); break;
                }
                ps[Gen.Sqlite(p)] = v ?? DBNull.Value;
            }
            if (extra != null) foreach (var kv in extra) ps[kv.Key] = kv.Value ?? DBNull.Value;
            return ps;
        }

        public static TsqlError Map(SqliteException e)
        {
            string m = e.SqliteErrorCode == 1 || e.SqliteErrorCode == 19 ? e.Message : e.Message;
            int i = m.IndexOf('\''); string inner = i >= 0 ? m.Substring(i + 1).TrimEnd('.', '\'') : m;
            if (inner.StartsWith("no such table: ")) return new TsqlError(208, $"Invalid object name '{Strip(inner.Substring(15))}'.");
            if (inner.StartsWith("no such column: ")) return new TsqlError(207, $"Invalid column name '{Strip(inner.Substring(16).Split(" - ")[0].Trim('"'))}'.");
            if (inner.StartsWith("UNIQUE constraint failed: "))
            {
                var tbl = inner.Substring(26).Split('.')[0];
                // Every UNIQUE failure is reported as 2627 against a primary key named PK_ plus
                // the table name, unlike SQL Server, which names the actual constraint and raises
                // 2601 when a unique index, not a constraint, is violated.
                return new TsqlError(2627, $"Violation of PRIMARY KEY constraint 'PK_{tbl}'. Cannot insert duplicate key in object 'dbo.{tbl}'.", 14);
            }
            if (inner.StartsWith("NOT NULL constraint failed: "))
            {
                var parts = inner.Substring(28).Split('.');
                return new TsqlError(515, $"Cannot insert the value NULL into column '{parts.Last()}', table '{parts[0]}'; column does not allow nulls. INSERT fails.");
            }
            if (inner.Contains("already exists")) return new TsqlError(2714, $"There is already an object named '{inner.Split(' ').Skip(1).FirstOrDefault()}' in the database.");
            if (inner.StartsWith("Divide by zero")) return new TsqlError(8134, "Divide by zero error encountered.");
            if (e.SqliteErrorCode == 5 || e.SqliteErrorCode == 6) return new TsqlError(1222, "Lock request time out period exceeded.");
            // Any SQLite error not matched above becomes 102 "Incorrect syntax" in this stub,
            // where SQL Server raises an error specific to the failure.
            return new TsqlError(102, "Incorrect syntax: " + inner);
        }

        static string Strip(string n) { n = n.Trim(); int d = n.LastIndexOf('.'); return d >= 0 && !n.StartsWith("sys.") && !n.StartsWith("INFORMATION_SCHEMA.") ? n.Substring(d + 1) : n; }

        /// <summary>Columns (and their SQL Server types) of a table, temp table or view.</summary>
        public List<Col> TableCols(string table)
        {
            if (colCache.TryGetValue(table, out var c)) return c;
            bool sys = table.StartsWith("sys.") || table.StartsWith("INFORMATION_SCHEMA.");
            string schema = table.StartsWith("#") || table.StartsWith("@") || sys || table.StartsWith("__") ? "temp" : "main";
            var rows = Rows("SELECT name, type, pk FROM pragma_table_info(@t, @s) ORDER BY cid", new Dictionary<string, object> { ["@t"] = table, ["@s"] = schema });
            if (rows.Count == 0 && schema == "temp")
                rows = Rows("SELECT name, type, pk FROM pragma_table_info(@t, 'main') ORDER BY cid", new Dictionary<string, object> { ["@t"] = table });
            if (rows.Count == 0) throw new TsqlError(208, $"Invalid object name '{table}'.");
            c = rows.Select(r => new Col((string)r[0], sys ? null : SqlType.Parse(r[1] as string))
            { Identity = (r[1] as string) == "INTEGER" && Convert.ToInt64(r[2]) == 1 }).ToList();
            // SQLite reports every rowid alias as INTEGER; a bigint IDENTITY was written "Integer" (see ColumnSql).
            foreach (var ic in c.Where(x => x.Identity))
            {
                var ddl = Rows($"SELECT sql FROM {schema}.sqlite_master WHERE type = 'table' AND name = @t UNION ALL SELECT sql FROM main.sqlite_master WHERE type = 'table' AND name = @t",
                    new Dictionary<string, object> { ["@t"] = table });
                if (ddl.Count > 0 && ((string)ddl[0][0]).Contains(Gen.Q(ic.Name) + " Integer PRIMARY KEY")) ic.Type = SqlType.BigInt;
            }
            colCache[table] = c;
            return c;
        }

        // ================= results =================

        const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

        void StmtDone(ushort curCmd, long count, bool hasCount = true)
        {
            ushort status = TdsWriter.DoneMore;
            if (hasCount && !NoCount) status |= TdsWriter.DoneCount;
            Out.Done(InProc ? (byte)0xFF : (byte)0xFD, status, curCmd, count);
        }

        public void SendResult(List<Col> cols, List<object[]> rows)
        {
            if (captureRows != null) { if (captureRows.Count == 0) captureRows.AddRange(rows); return; }
            var types = new SqlType[cols.Count];
            for (int i = 0; i < cols.Count; i++) types[i] = cols[i].Type ?? Infer(rows, i);
            var values = new List<object[]>(rows.Count);
            foreach (var r in rows)
            {
                var v = new object[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                {
                    try { v[i] = types[i].Coerce(r[i]); }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                    { throw new TsqlError(245, $"Conversion failed when converting the value '{r[i]}' to data type {types[i]}."); }
                }
                values.Add(v);
            }
            Out.U8(0x81); Out.U16(cols.Count);
            for (int i = 0; i < cols.Count; i++)
            {
                Out.I32(0); Out.U16(cols[i].Identity ? 0x11 : 0x09);
                types[i].WriteTypeInfo(Out);
                Out.BVarchar(cols[i].Name);
            }
            foreach (var v in values)
            {
                Out.U8(0xD1);
                for (int i = 0; i < cols.Count; i++) types[i].WriteValue(Out, v[i]);
            }
            StmtDone(CmdSelect, rows.Count);
        }

        static SqlType Infer(List<object[]> rows, int i)
        {
            SqlType t = null; int maxLen = 1;
            foreach (var r in rows)
            {
                switch (r[i])
                {
                    case null: continue;
                    case long l: if (t == null || t == SqlType.Int) t = l >= int.MinValue && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt; break;
                    case double _: t = SqlType.Float; break;
                    case string s: t ??= SqlType.NVarCharMax; maxLen = Math.Max(maxLen, s.Length); break;
                    case byte[] _: t = SqlType.VarBinaryMax; break;
                }
            }
            if (t == SqlType.NVarCharMax) return new SqlType("nvarchar", maxLen > 4000 ? -1 : 4000);
            return t ?? SqlType.Int;
        }

        // ================= batches =================

        static readonly TSql160Parser parser = new TSql160Parser(true);

        public static TSqlScript Parse(string sql)
        {
            var frag = parser.Parse(new StringReader(sql), out var errors);
            if (errors.Count > 0)
            {
                var e = errors[0];
                string near = e.Message;
                int q = near.IndexOf("near "); 
                throw new TsqlError(102, q >= 0 ? "Incorrect syntax " + near.Substring(q).TrimEnd('.') + "." : near, 15);
            }
            return (TSqlScript)frag;
        }

        /// <summary>Runs a batch: its statements in order until the first error (sent as an ERROR token), then the final DONE.</summary>
        public void ExecBatch(string sql, Scope sc = null)
        {
            InProc = false;
            sc ??= new Scope();
            bool error = false;
            try
            {
                RunBatch(sql, sc);
            }
            catch (Exception e) { error = true; SendError(AsError(e), sc.ProcName); }
            finally { DropTableVars(sc); }
            Out.Done(0xFD, error ? TdsWriter.DoneError : (ushort)0, 0, 0);
        }

        /// <summary>Any other failure still reaches the client as an error message, not as a dropped connection.</summary>
        public static TsqlError AsError(Exception e) => e switch
        {
            TsqlError t => t,
            SqliteException q => Map(q),
            FormatException or InvalidCastException or OverflowException => new TsqlError(245, "Conversion failed: " + e.Message),
            _ => new TsqlError(50000, "The stand-in failed: " + e.GetType().Name + ": " + e.Message)
        };

        static readonly bool trace = Environment.GetEnvironmentVariable("STANDIN_TRACE") == "1";

        public void SendError(TsqlError e, string proc)
        {
            if (trace) Console.Error.WriteLine($"error {e.Number}: {e.Message}");
            // The line number is always 1 here, unlike SQL Server, which reports the line of the
            // failing statement within the batch or procedure.
            Out.Message(true, e.Number, e.Class, e.Message, proc, 1);
        }

        void RunBatch(string sql, Scope sc)
        {
            colCache.Clear();
            var script = Parse(sql);
            foreach (var b in script.Batches)
                foreach (var s in b.Statements)
                {
                    if (sc.Returned) return;
                    Exec(s, sc, sql);
                }
        }

        void DropTableVars(Scope sc)
        {
            foreach (var t in sc.TableVars) { try { Run("DROP TABLE IF EXISTS temp." + Gen.Q(t)); } catch { } colCache.Remove(t); }
            sc.TableVars.Clear();
        }

        void RunList(IList<TSqlStatement> list, Scope sc, string src)
        {
            foreach (var s in list)
            {
                if (sc.Returned || sc.Break || sc.Continue) return;
                Exec(s, sc, src);
            }
        }

        /// <summary>Evaluates a scalar expression through SQLite.</summary>
        public object Eval(ScalarExpression e, Scope sc, out SqlType t)
        {
            var g = new Gen(this, sc);
            var sql = "SELECT " + g.E(e, out t);
            var rows = Rows(sql, Bind(g, sc));
            return rows.Count == 0 ? null : rows[0][0];
        }

        bool Truth(BooleanExpression b, Scope sc)
        {
            var g = new Gen(this, sc);
            var sql = "SELECT CASE WHEN " + g.B(b) + " THEN 1 ELSE 0 END";
            return Convert.ToInt64(Rows(sql, Bind(g, sc))[0][0]) == 1;
        }

        void Assign(Scope sc, string name, AssignmentKind kind, object value)
        {
            var v = sc.Get(name);
            if (kind != AssignmentKind.Equals)
            {
                var cur = v.Value;
                if (cur == null || value == null) value = null;
                else if (v.Type.IsString) value = Convert.ToString(cur, CultureInfo.InvariantCulture) + Convert.ToString(value is double d ? d.ToString("R", CultureInfo.InvariantCulture) : value, CultureInfo.InvariantCulture);
                else
                {
                    decimal a = Convert.ToDecimal(cur, CultureInfo.InvariantCulture), b = value is string s ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    value = kind switch
                    {
                        AssignmentKind.AddEquals => a + b,
                        AssignmentKind.SubtractEquals => a - b,
                        AssignmentKind.MultiplyEquals => a * b,
                        AssignmentKind.DivideEquals => a / b,
                        _ => throw new TsqlError(102, "Unsupported assignment.")
                    };
                }
            }
            try { v.Value = v.Type.Coerce(value); }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            { throw new TsqlError(245, $"Conversion failed when converting the value '{value}' to data type {v.Type}."); }
        }

        void Exec(TSqlStatement s, Scope sc, string src)
        {
            switch (s)
            {
                case InsertStatement ins: WriteIntent(Target(ins.InsertSpecification.Target, sc)); break;
                case UpdateStatement up: WriteIntent(up.UpdateSpecification.FromClause == null ? Target(up.UpdateSpecification.Target, sc) : null); break;
                case DeleteStatement del: WriteIntent(del.DeleteSpecification.FromClause == null ? Target(del.DeleteSpecification.Target, sc) : null); break;
                case MergeStatement m: WriteIntent(Target(m.MergeSpecification.Target, sc)); break;
                case SelectStatement sel when sel.Into != null: WriteIntent(Gen.TableName(sel.Into)); break;
                case CreateTableStatement ct: WriteIntent(Gen.TableName(ct.SchemaObjectName)); break;
                case DropTableStatement _: case AlterTableStatement _: case CreateIndexStatement _: case DropIndexStatement _:
                case CreateViewStatement _: case DropViewStatement _: case TruncateTableStatement _: case ProcedureStatementBody _:
                case DropProcedureStatement _:
                    WriteIntent(); break;
            }
            switch (s)
            {
                case SelectStatement sel: ExecSelect(sel, sc); break;
                case InsertStatement ins: ExecInsert(ins, sc); break;
                case UpdateStatement up: ExecUpdate(up, sc); break;
                case DeleteStatement del: ExecDelete(del, sc); break;
                case MergeStatement m: ExecMerge(m, sc); break;
                case DeclareVariableStatement d:
                    foreach (var el in d.Declarations)
                    {
                        var v = new Var { Name = el.VariableName.Value, Type = SqlType.FromDom(el.DataType) };
                        sc.Vars[v.Name] = v;
                        if (el.Value != null) Assign(sc, v.Name, AssignmentKind.Equals, Eval(el.Value, sc, out _));
                    }
                    break;
                case DeclareTableVariableStatement dt:
                    {
                        string name = dt.Body.VariableName.Value + "#" + (++tableVarSeq);
                        Run(CreateTableSql(name, dt.Body.Definition, true, sc));
                        sc.Vars[dt.Body.VariableName.Value] = new Var { Name = dt.Body.VariableName.Value, Table = name, Type = SqlType.Int };
                        sc.TableVars.Add(name);
                        break;
                    }
                case SetVariableStatement sv:
                    Assign(sc, sv.Variable.Name, sv.AssignmentKind, Eval(sv.Expression, sc, out _)); break;
                case IfStatement i:
                    if (Truth(i.Predicate, sc)) Exec(i.ThenStatement, sc, src);
                    else if (i.ElseStatement != null) Exec(i.ElseStatement, sc, src);
                    break;
                case WhileStatement w:
                    for (int guard = 0; !sc.Returned && Truth(w.Predicate, sc); guard++)
                    {
                        Exec(w.Statement, sc, src);
                        sc.Continue = false;
                        if (sc.Break) { sc.Break = false; break; }
                    }
                    break;
                case BeginEndBlockStatement b: RunList(b.StatementList.Statements, sc, src); break;
                case ReturnStatement r:
                    sc.Return = r.Expression == null ? 0 : Convert.ToInt32(SqlType.Int.Coerce(Eval(r.Expression, sc, out _)));
                    sc.Returned = true; break;
                case BreakStatement _: sc.Break = true; break;
                case ContinueStatement _: sc.Continue = true; break;
                case BeginTransactionStatement _: BeginTran(true); break;
                case CommitTransactionStatement _: CommitTran(true); break;
                case RollbackTransactionStatement _: RollbackTran(true); break;
                // SAVE TRANSACTION records nothing in this stub, unlike SQL Server, where it sets
                // a savepoint that ROLLBACK TRANSACTION with that name returns to.
                case SaveTransactionStatement _: break;
                case PredicateSetStatement p:
                    if ((p.Options & SetOptions.NoCount) != 0) NoCount = p.IsOn;
                    if ((p.Options & SetOptions.FmtOnly) != 0) FmtOnly = p.IsOn;
                    break;
                // These options are accepted and ignored in this stub: SET ROWCOUNT does not limit
                // rows, IDENTITY_INSERT is not tracked, and the isolation level does not change,
                // unlike SQL Server, which applies each of them.
                case SetTransactionIsolationLevelStatement _: case SetIdentityInsertStatement _: case SetRowCountStatement _:
                case SetCommandStatement _: case SetOnOffStatement _:
                    break;
                case ProcedureStatementBody pb: SaveProc(pb, src, s is CreateProcedureStatement ? 0 : s is AlterProcedureStatement ? 1 : 2); break;
                case DropProcedureStatement dp:
                    foreach (var o in dp.Objects)
                        if (Run("DELETE FROM __procs WHERE name = @n", new Dictionary<string, object> { ["@n"] = o.BaseIdentifier.Value }) == 0 && !dp.IsIfExists)
                            throw new TsqlError(3701, $"Cannot drop the procedure '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.");
                    break;
                case CreateTableStatement ct:
                    {
                        string name = Gen.TableName(ct.SchemaObjectName);
                        Run(CreateTableSql(name, ct.Definition, name.StartsWith("#"), sc));
                        colCache.Remove(name);
                        break;
                    }
                case DropTableStatement drop:
                    foreach (var o in drop.Objects)
                    {
                        string n = Gen.TableName(o);
                        if (!drop.IsIfExists && !TableExists(n)) throw new TsqlError(3701, $"Cannot drop the table '{n}', because it does not exist or you do not have permission.");
                        Run("DROP TABLE IF EXISTS " + (n.StartsWith("#") ? "temp." : "main.") + Gen.Q(n));
                        colCache.Remove(n);
                    }
                    break;
                case DropViewStatement dv:
                    // A missing view is dropped silently even without IF EXISTS, unlike SQL
                    // Server, which raises 3701.
                    foreach (var o in dv.Objects) Run("DROP VIEW IF EXISTS main." + Gen.Q(Gen.TableName(o)));
                    break;
                case CreateViewStatement cv:
                    {
                        var g = new Gen(this, sc);
                        var q = g.Query(cv.SelectStatement.QueryExpression, out _);
                        Run($"CREATE VIEW main.{Gen.Q(Gen.TableName(cv.SchemaObjectName))} AS {q}");
                        break;
                    }
                case AlterTableAddTableElementStatement at: AlterAdd(at, sc); break;
                case AlterTableAlterColumnStatement ac: AlterColumn(ac); break;
                case AlterTableDropTableElementStatement ad:
                    // Only column elements are dropped; constraints named in ALTER TABLE ... DROP
                    // are ignored, unlike SQL Server, which drops them.
                    foreach (var el in ad.AlterTableDropTableElements)
                        if (el.TableElementType == TableElementType.Column)
                            Run($"ALTER TABLE {Gen.Q(Gen.TableName(ad.SchemaObjectName))} DROP COLUMN {Gen.Q(el.Name.Value)}");
                    colCache.Clear();
                    break;
                case CreateIndexStatement ci:
                    {
                        string table = Gen.TableName(ci.OnName);
                        var cols = string.Join(", ", ci.Columns.Select(c => Gen.Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")));
                        // IF NOT EXISTS makes a repeated CREATE INDEX succeed silently, unlike SQL
                        // Server, which raises an error when an index of that name already exists
                        // on the table.
                        Run($"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX IF NOT EXISTS {(table.StartsWith("#") ? "temp." : "")}{Gen.Q(table + "." + ci.Name.Value)} ON {Gen.Q(table)} ({cols})");
                        break;
                    }
                case DropIndexStatement di:
                    foreach (var c in di.DropIndexClauses)
                        if (c is DropIndexClause d) Run($"DROP INDEX IF EXISTS {Gen.Q(Gen.TableName(d.Object) + "." + d.Index.Value)}");
                    break;
                case TruncateTableStatement tt:
                    {
                        string n = Gen.TableName(tt.TableName);
                        Run("DELETE FROM " + Gen.Q(n));
                        Run("DELETE FROM sqlite_sequence WHERE name = @n", new Dictionary<string, object> { ["@n"] = n });
                        break;
                    }
                case ExecuteStatement ex: ExecExecute(ex, sc); break;
                case InsertBulkStatement ib: InsertBulk(ib); break;
                case TryCatchStatement tc:
                    try { RunList(tc.TryStatements.Statements, sc, src); }
                    catch (TsqlError e)
                    {
                        var prev = sc.Caught; sc.Caught = e;
                        RunList(tc.CatchStatements.Statements, sc, src);
                        sc.Caught = prev;
                    }
                    break;
                case ThrowStatement th:
                    if (th.ErrorNumber == null) throw sc.Caught ?? new TsqlError(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                    throw new TsqlError(Convert.ToInt32(Eval(th.ErrorNumber, sc, out _)), Convert.ToString(Eval(th.Message, sc, out _), CultureInfo.InvariantCulture));
                case RaiseErrorStatement re:
                    {
                        string msg = Convert.ToString(Eval(re.FirstParameter, sc, out _), CultureInfo.InvariantCulture) ?? "";
                        var args = re.OptionalParameters.Select(p => Eval(p, sc, out _)).ToArray();
                        msg = FormatRaise(msg, args);
                        int sev = Convert.ToInt32(Eval(re.SecondParameter, sc, out _));
                        // The class is capped at 16 here, unlike SQL Server, which keeps the given
                        // severity (up to 18 for ordinary users, higher only WITH LOG).
                        if (sev >= 11) throw new TsqlError(50000, msg, (byte)Math.Min(sev, 16));
                        Out.Message(false, 50000, (byte)sev, msg, sc.ProcName, 1);
                        break;
                    }
                case PrintStatement pr:
                    Out.Message(false, 0, 0, Convert.ToString(Eval(pr.Expression, sc, out _), CultureInfo.InvariantCulture) ?? "", sc.ProcName, 1);
                    break;
                case UseStatement use:
                    {
                        string old = Database;
                        Open(use.DatabaseName.Value);
                        Out.EnvChange(1, Database, old);
                        break;
                    }
                default:
                    throw new TsqlError(102, $"The stand-in does not support the statement {s.GetType().Name}.");
            }
        }

        static string Target(TableReference t, Scope sc) =>
            t is NamedTableReference n ? Gen.TableName(n.SchemaObject) : t is VariableTableReference v ? v.Variable.Name : null;

        static string FormatRaise(string msg, object[] args)
        {
            int ai = 0;
            // Each placeholder is replaced by the argument's plain text, ignoring flags, width and
            // precision, unlike SQL Server's RAISERROR, which applies them (for example padding or
            // truncating the value).
            return System.Text.RegularExpressions.Regex.Replace(msg, "%[-+ 0#]*\\d*(\\.\\d+)?[dislux]", m => ai < args.Length ? Convert.ToString(args[ai++], CultureInfo.InvariantCulture) : m.Value);
        }

        bool TableExists(string n) =>
            Rows($"SELECT 1 FROM {(n.StartsWith("#") ? "temp" : "main")}.sqlite_master WHERE type = 'table' AND name = @n", new Dictionary<string, object> { ["@n"] = n }).Count > 0;

        // ================= transactions =================

        public byte[] TranDescriptor => BitConverter.GetBytes(tranId);

        /// <summary>SQLite's write transaction starts at the first change to a table that is not a temp table, not at
        /// BEGIN TRAN: reads before it see the latest committed rows (as READ COMMITTED does), and other connections can
        /// still write until this one does. SQLite has one writer per database, where SQL Server locks rows.</summary>
        bool sqliteTran;

        void WriteIntent(string table = null)
        {
            if (TranCount == 0 || sqliteTran || (table != null && (table.StartsWith("#") || table.StartsWith("@")))) return;
            Run("BEGIN IMMEDIATE");
            sqliteTran = true;
        }

        public void BeginTran(bool fromSql)
        {
            if (TranCount++ > 0) return;
            tranId++;
            if (fromSql) Out.EnvChangeBytes(8, TranDescriptor, new byte[0]);
        }

        public void CommitTran(bool fromSql)
        {
            if (TranCount == 0) throw new TsqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--TranCount > 0) return;
            if (sqliteTran) { sqliteTran = false; Run("COMMIT"); }
            if (fromSql) Out.EnvChangeBytes(9, new byte[0], TranDescriptor);
        }

        public void RollbackTran(bool fromSql)
        {
            if (TranCount == 0) throw new TsqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount = 0;
            if (sqliteTran) { sqliteTran = false; Run("ROLLBACK"); }
            colCache.Clear();
            if (fromSql) Out.EnvChangeBytes(10, new byte[0], TranDescriptor);
        }
    }
}
