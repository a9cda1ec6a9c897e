// Stand-in for SQL Server (stubs/SqlServerStandIn): stored procedures (kept as their CREATE text in the table __procs),
// EXEC, RPC calls (sp_executesql, sp_prepexec/sp_execute, procedures by name), the system procedures the client sends, bulk load.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed partial class Engine
    {
        /// <summary>
        /// Stored procedures are kept as their CREATE text in the __procs table and parsed on first
        /// use, with the parsed body cached by its text. Calls arrive as RPCs or EXEC statements
        /// and go through CallProc, which handles the client's system procedures itself. Prepared
        /// statements live only in this engine's memory, under handles counted up from 1.
        /// </summary>
        readonly Dictionary<string, ProcedureStatementBody> procCache = new Dictionary<string, ProcedureStatementBody>();
        readonly Dictionary<int, (string decl, string sql)> prepared = new Dictionary<int, (string, string)>();
        int prepSeq;

        void SaveProc(ProcedureStatementBody pb, string src, int mode)
        {
            // Only the last part of the name is kept, so procedures that differ only by schema
            // share one entry here; SQL Server keeps them apart by schema.
            string name = pb.ProcedureReference.Name.BaseIdentifier.Value;
            string text = src.Substring(pb.StartOffset, pb.FragmentLength);
            bool exists = Rows("SELECT 1 FROM __procs WHERE name = @n", new Dictionary<string, object> { ["@n"] = name }).Count > 0;
            if (mode == 0 && exists) throw new TsqlError(2714, $"There is already an object named '{name}' in the database.");
            if (mode == 1 && !exists) throw new TsqlError(208, $"Invalid object name '{name}'.");
            Run("INSERT INTO __procs (name, definition) VALUES (@n, @d) ON CONFLICT(name) DO UPDATE SET definition = excluded.definition",
                new Dictionary<string, object> { ["@n"] = name, ["@d"] = text });
        }

        ProcedureStatementBody LoadProc(string name, out string def)
        {
            var rows = Rows("SELECT definition FROM __procs WHERE name = @n", new Dictionary<string, object> { ["@n"] = name });
            if (rows.Count == 0) throw new TsqlError(2812, $"Could not find stored procedure '{name}'.");
            def = (string)rows[0][0];
            if (!procCache.TryGetValue(def, out var body))
            {
                body = Parse(def).Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().First();
                procCache[def] = body;
            }
            return body;
        }

        /// <summary>Last part of a procedure name as sent (dbo.x, [db].[sys].[x]).</summary>
        public static string BaseName(string name)
        {
            // The database and schema parts are dropped, so a call is matched by its last part
            // alone; SQL Server resolves the full name.
            var parts = name.Split('.').Select(p => p.Trim().Trim('[', ']')).ToList();
            return parts.Last();
        }

        /// <summary>Runs a procedure (own or system) with arguments; output arguments get their values back. Returns the return status.</summary>
        public int CallProc(string fullName, List<ProcArg> args)
        {
            string name = BaseName(fullName);
            switch (name.ToLowerInvariant())
            {
                case "sp_executesql": return ExecuteSql(args);
                case "sp_prepexec": case "sp_prepare":
                    {
                        int h = ++prepSeq;
                        prepared[h] = (Str(args, 1), Str(args, 2));
                        args[0].Value = h; args[0].Type = SqlType.Int;
                        if (name.Equals("sp_prepare", StringComparison.OrdinalIgnoreCase)) return 0;
                        return ExecuteSql(new[] { new ProcArg { Value = prepared[h].sql }, new ProcArg { Value = prepared[h].decl } }.Concat(args.Skip(3)).ToList(), args.Skip(3).ToList());
                    }
                case "sp_execute":
                    {
                        int h = Convert.ToInt32(args[0].Value);
                        if (!prepared.TryGetValue(h, out var p)) throw new TsqlError(8179, $"Could not find prepared statement with handle {h}.");
                        return ExecuteSql(new[] { new ProcArg { Value = p.sql }, new ProcArg { Value = p.decl } }.Concat(args.Skip(1)).ToList(), args.Skip(1).ToList());
                    }
                case "sp_unprepare": prepared.Remove(Convert.ToInt32(args[0].Value)); return 0;
                case "sp_tablecollations_100": TableCollations(Str(args, 0)); return 0;
                case "sp_spaceused": SpaceUsed(args.Count > 0 ? Str(args, 0) : null); return 0;
                case "sp_procedure_params_100_managed": ProcParams(Str(args, 0)); return 0;
            }
            var body = LoadProc(name, out var def);
            var sc = new Scope { ProcName = name };
            var ps = body.Parameters.ToList();
            foreach (var p in ps) sc.Vars[p.VariableName.Value] = new Var { Name = p.VariableName.Value, Type = SqlType.FromDom(p.DataType) };
            var given = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < args.Count; i++)
            {
                var a = args[i];
                string pname = string.IsNullOrEmpty(a.Name) ? (i < ps.Count ? ps[i].VariableName.Value : null) : a.Name;
                // A positional argument past the last parameter is reported here as error 8145,
                // whereas SQL Server gives 8144 for too many arguments.
                if (pname == null || !sc.Vars.ContainsKey(pname))
                    throw new TsqlError(8145, $"{pname ?? "@" + i} is not a parameter for procedure {name}.", 16);
                if (a.Value is DefaultMarker) continue;
                Assign(sc, pname, AssignmentKind.Equals, a.Value);
                given.Add(pname);
                a.Name = pname;
            }
            foreach (var p in ps)
            {
                if (given.Contains(p.VariableName.Value)) continue;
                if (p.Value == null)
                {
                    // Here an OUTPUT parameter with no default may be left out by the caller, and
                    // it stays null; SQL Server raises error 201 for it as for any other missing
                    // parameter.
                    if (p.Modifier == ParameterModifier.Output) continue;
                    throw new TsqlError(201, $"Procedure or function '{name}' expects parameter '{p.VariableName.Value}', which was not supplied.");
                }
                Assign(sc, p.VariableName.Value, AssignmentKind.Equals, Eval(p.Value, sc, out _));
            }
            bool saved = InProc, nocount = NoCount; InProc = true;
            try { RunList(body.StatementList?.Statements ?? new List<TSqlStatement>(), sc, def); }
            finally { InProc = saved; NoCount = nocount; DropTableVars(sc); }
            foreach (var a in args)
                if (a.Output && a.Name != null && sc.Vars.TryGetValue(a.Name, out var v)) { a.Value = v.Value; a.Type = v.Type; }
            return sc.Return ?? 0;
        }

        static string Str(List<ProcArg> args, int i) => i < args.Count ? Convert.ToString(args[i].Value, CultureInfo.InvariantCulture) : null;

        /// <summary>sp_executesql: statement, declarations, then the values by name.</summary>
        int ExecuteSql(List<ProcArg> args, List<ProcArg> outputs = null)
        {
            string sql = Str(args, 0) ?? "";
            string decl = Str(args, 1);
            var sc = new Scope();
            if (!string.IsNullOrWhiteSpace(decl))
            {
                string d = Regex.Replace(decl, @"\s+(OUTPUT|OUT)\b", "", RegexOptions.IgnoreCase);
                foreach (var st in Parse("DECLARE " + d).Batches.SelectMany(b => b.Statements).OfType<DeclareVariableStatement>())
                    foreach (var el in st.Declarations)
                        sc.Vars[el.VariableName.Value] = new Var { Name = el.VariableName.Value, Type = SqlType.FromDom(el.DataType) };
            }
            var declNames = sc.Vars.Keys.ToList();
            for (int i = 2; i < args.Count; i++)
            {
                var a = args[i];
                string name = string.IsNullOrEmpty(a.Name) ? (i - 2 < declNames.Count ? declNames[i - 2] : null) : a.Name;
                if (name == null) continue;
                a.Name = name;
                // A value whose name is not among the declarations becomes a new variable here,
                // whereas SQL Server rejects it.
                if (!sc.Vars.ContainsKey(name)) sc.Vars[name] = new Var { Name = name, Type = a.Type ?? SqlType.OfValue(a.Value) ?? SqlType.NVarCharMax };
                if (!(a.Value is DefaultMarker)) Assign(sc, name, AssignmentKind.Equals, a.Value);
            }
            bool saved = InProc, nocount = NoCount; InProc = true;
            try { RunBatch(sql, sc); }
            finally { InProc = saved; NoCount = nocount; DropTableVars(sc); }
            foreach (var a in outputs ?? args.Skip(2).ToList())
                if (a.Output && a.Name != null && sc.Vars.TryGetValue(a.Name, out var v)) a.Value = v.Value;
            return sc.Return ?? 0;
        }

        /// <summary>An RPC request: runs it and replies RETURNSTATUS, RETURNVALUEs for output parameters, DONEPROC.</summary>
        public void Rpc(string name, List<ProcArg> args)
        {
            bool error = false; int status = 0;
            InProc = true;
            try { status = CallProc(name, args); }
            catch (Exception e) { error = true; SendError(AsError(e), BaseName(name)); }
            finally { InProc = false; }
            if (!error)
            {
                Out.ReturnStatus(status);
                for (int i = 0; i < args.Count; i++)
                {
                    var a = args[i];
                    if (!a.Output) continue;
                    var t = a.Type ?? SqlType.OfValue(a.Value) ?? SqlType.Int;
                    Out.U8(0xAC); Out.U16(i); Out.BVarchar(a.Name ?? ""); Out.U8(1); Out.I32(0); Out.U16(0x09);
                    t.WriteTypeInfo(Out); t.WriteValue(Out, a.Value);
                }
            }
            Out.Done(0xFE, error ? TdsWriter.DoneError : (ushort)0, 0, 0);
        }

        public sealed class DefaultMarker { public static readonly DefaultMarker Value = new DefaultMarker(); }

        void ExecExecute(ExecuteStatement ex, Scope sc)
        {
            var spec = ex.ExecuteSpecification;
            switch (spec.ExecutableEntity)
            {
                case ExecutableProcedureReference pr:
                    {
                        string name = pr.ProcedureReference.ProcedureReference?.Name.BaseIdentifier.Value
                            ?? Convert.ToString(sc.Get(pr.ProcedureReference.ProcedureVariable.Name).Value, CultureInfo.InvariantCulture);
                        var args = pr.Parameters.Select(p => new ProcArg
                        {
                            Name = p.Variable?.Name,
                            Value = p.ParameterValue is DefaultLiteral ? DefaultMarker.Value : Eval(p.ParameterValue, sc, out var t),
                            Type = p.ParameterValue is VariableReference vr ? sc.Get(vr.Name).Type : null,
                            Output = p.IsOutput,
                            Target = p.IsOutput && p.ParameterValue is VariableReference v2 ? sc.Get(v2.Name) : null
                        }).ToList();
                        // Values come back from SQLite in storage form; give them their declared types again.
                        foreach (var a in args) if (a.Type != null && !(a.Value is DefaultMarker)) a.Value = a.Type.Coerce(a.Value);
                        int status = CallProc(name, args);
                        foreach (var a in args) if (a.Target != null) Assign(sc, a.Target.Name, AssignmentKind.Equals, SqlType.ToSqlite(a.Value) is DBNull ? null : a.Value);
                        if (spec.Variable != null) Assign(sc, spec.Variable.Name, AssignmentKind.Equals, status);
                        break;
                    }
                case ExecutableStringList sl:
                    {
                        string sql = string.Concat(sl.Strings.Select(x => Convert.ToString(Eval(x, sc, out _), CultureInfo.InvariantCulture)));
                        var inner = new Scope();
                        try { RunBatch(sql, inner); } finally { DropTableVars(inner); }
                        break;
                    }
                default: throw new TsqlError(102, "Unsupported EXEC.");
            }
        }

        /// <summary>INSERT ... EXEC: the first result set of the call, kept instead of sent.</summary>
        List<object[]> CaptureExec(ExecuteSpecification spec, Scope sc)
        {
            var saved = Out;
            var capture = new TdsWriter();
            Out = capture;
            captureRows = new List<object[]>();
            try { ExecExecute(new ExecuteStatement { ExecuteSpecification = spec }, sc); }
            finally { Out = saved; }
            var rows = captureRows; captureRows = null;
            return rows;
        }
        List<object[]> captureRows;

        // ================= system procedures =================

        /// <summary>sp_tablecollations_100 (SqlBulkCopy): colid, name, tds_collation_100, collation_100 for each column.</summary>
        void TableCollations(string obj)
        {
            string table = obj.Split('.').Last().Trim('[', ']');
            var cols = TableCols(table);
            var rows = cols.Select((c, i) =>
            {
                bool str = c.Type != null && c.Type.IsString;
                // Every string column reports the same fixed collation, whatever the table was
                // created with; SQL Server returns each column's own collation.
                return new object[] { i + 1, c.Name, str ? SqlType.Collation : null, str ? "SQL_Latin1_General_CP1_CI_AS" : null };
            }).ToList();
            var sysname = new SqlType("nvarchar", 128);
            SendResult(new List<Col> { new Col("colid", SqlType.Int), new Col("name", sysname), new Col("tds_collation_100", new SqlType("binary", 5)), new Col("collation_100", sysname) }, rows);
        }

        void SpaceUsed(string obj)
        {
            var vc = new SqlType("varchar", 18);
            if (obj == null)
            {
                SendResult(new List<Col> { new Col("database_name", new SqlType("nvarchar", 128)), new Col("database_size", vc), new Col("unallocated space", vc) },
                    new List<object[]> { new object[] { Database, "0 MB", "0 MB" } });
                return;
            }
            string table = obj.Split('.').Last().Trim('[', ']');
            TableCols(table);
            long rows = (long)Rows($"SELECT count(*) FROM {Q(table)}")[0][0];
            SendResult(new List<Col> { new Col("name", new SqlType("nvarchar", 128)), new Col("rows", new SqlType("char", 20)), new Col("reserved", vc),
                new Col("data", vc), new Col("index_size", vc), new Col("unused", vc) },
                new List<object[]> { new object[] { table, rows.ToString(CultureInfo.InvariantCulture), "0 KB", "0 KB", "0 KB", "0 KB" } });
        }

        /// <summary>sys.sp_procedure_params_100_managed (SqlCommandBuilder.DeriveParameters): the return value, then each parameter,
        /// with PARAMETER_TYPE 1 in / 2 in-out / 4 return and MANAGED_DATA_TYPE as the client's SqlDbType number.</summary>
        void ProcParams(string proc)
        {
            var body = LoadProc(BaseName(proc), out _);
            var sh = new SqlType("smallint");
            var rows = new List<object[]> { new object[] { "@RETURN_VALUE", 0, (short)4, (short)8, "int", null, (short)10, (short)0, null, null, null, null, null, null, null } };
            int ord = 1;
            foreach (var p in body.Parameters)
            {
                var t = SqlType.FromDom(p.DataType);
                short mode = p.Modifier == ParameterModifier.Output ? (short)2 : (short)1;
                object len = t.IsString || t.IsBinary ? (object)(t.Length < 0 ? -1 : t.Length) : null;
                rows.Add(new object[] { p.VariableName.Value, ord++, mode, ManagedType(t), t.Name, len, (short)t.Precision, (short)t.Scale, null, null, null, null, null, null,
                    t.Name is "datetime2" or "time" or "datetimeoffset" ? (object)(int)t.Scale : null });
            }
            var sn = new SqlType("nvarchar", 128);
            SendResult(new List<Col> { new Col("PARAMETER_NAME", sn), new Col("ORDINAL_POSITION", SqlType.Int), new Col("PARAMETER_TYPE", sh),
                new Col("MANAGED_DATA_TYPE", sh), new Col("TYPE_NAME", sn), new Col("CHARACTER_MAXIMUM_LENGTH", SqlType.Int),
                new Col("NUMERIC_PRECISION", sh), new Col("NUMERIC_SCALE", sh), new Col("TYPE_CATALOG_NAME", sn),
                new Col("TYPE_SCHEMA_NAME", sn), new Col("XML_CATALOGNAME", sn), new Col("XML_SCHEMANAME", sn), new Col("XML_SCHEMACOLLECTIONNAME", sn),
                new Col("UDT_NAME", sn), new Col("SS_DATETIME_PRECISION", SqlType.Int) }, rows);
        }

        /// <summary>System.Data.SqlDbType's number for a type.</summary>
        static short ManagedType(SqlType t) => t.Name switch
        {
            "bigint" => 0, "binary" => 1, "bit" => 2, "char" => 3, "datetime" => 4, "decimal" or "numeric" => 5, "float" => 6, "image" => 7,
            "int" => 8, "money" => 9, "nchar" => 10, "ntext" => 11, "nvarchar" => 12, "real" => 13, "uniqueidentifier" => 14,
            "smalldatetime" => 15, "smallint" => 16, "smallmoney" => 17, "text" => 18, "tinyint" => 20, "varbinary" => 21,
            "varchar" => 22, "xml" => 25, "date" => 31, "time" => 32, "datetime2" => 33, "datetimeoffset" => 34, _ => 23
        };

        // ================= bulk load =================

        (string table, List<string> cols)? pendingBulk;

        void InsertBulk(InsertBulkStatement ib)
        {
            string table = Gen.TableName(ib.To);
            var cols = ib.ColumnDefinitions.Count > 0 ? ib.ColumnDefinitions.Select(c => c.Column.ColumnIdentifier.Value).ToList() : TableCols(table).Select(c => c.Name).ToList();
            pendingBulk = (table, cols);
        }

        /// <summary>The rows of a BULK LOAD message (COLMETADATA, ROWs, DONE) go into the table named by the preceding INSERT BULK.</summary>
        public void BulkLoad(byte[] msg)
        {
            bool error = false; long n = 0;
            try
            {
                if (pendingBulk == null) throw new TsqlError(4805, "The front-end tool you are using does not support the feature of bulk insert.");
                var (table, cols) = pendingBulk.Value;
                pendingBulk = null;
                WriteIntent(table);
                var r = new TdsReader(msg);
                var infos = new List<SqlType.TypeInfo>(); var names = new List<string>();
                while (!r.Eof)
                {
                    byte tok = r.U8();
                    if (tok == 0x81)
                    {
                        int count = r.U16();
                        for (int i = 0; i < count; i++)
                        {
                            r.U32(); r.U16();
                            var ti = SqlType.ReadTypeInfo(r);
                            if (ti.Tds == 0x23 || ti.Tds == 0x63 || ti.Tds == 0x22) { int parts = r.U8(); for (int p = 0; p < parts; p++) r.UsVarchar(); }
                            infos.Add(ti); names.Add(r.BVarchar());
                        }
                    }
                    else if (tok == 0xD1)
                    {
                        var ps = new Dictionary<string, object>();
                        for (int i = 0; i < infos.Count; i++) ps["@__b" + i] = SqlType.ToSqlite(SqlType.ReadValue(r, infos[i], true));
                        Run($"INSERT INTO {Q(table)} ({string.Join(", ", names.Select(Q))}) VALUES ({string.Join(", ", names.Select((x, i) => "@__b" + i))})", ps);
                        n++;
                    }
                    else break; // DONE
                }
            }
            catch (Exception e) { error = true; SendError(AsError(e), null); }
            Out.Done(0xFD, (ushort)((error ? TdsWriter.DoneError : 0) | TdsWriter.DoneCount), 0, n);
        }
    }
}
