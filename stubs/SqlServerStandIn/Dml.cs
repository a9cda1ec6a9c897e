// Stand-in for SQL Server (stubs/SqlServerStandIn): SELECT, INSERT, UPDATE, DELETE, MERGE and table DDL, turned into SQLite statements.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed partial class Engine
    {
        static string Q(string n) => Gen.Q(n);
        static readonly StringComparer CI = StringComparer.OrdinalIgnoreCase;

        static string Cte(Gen g, WithCtesAndXmlNamespaces with)
        {
            var pre = new List<string>();
            g.AddCte(with, pre);
            return pre.Count > 0 ? pre[0] + " " : "";
        }

        void ExecSelect(SelectStatement s, Scope sc)
        {
            var g = new Gen(this, sc);
            string cte = Cte(g, s.WithCtesAndXmlNamespaces);
            string q = g.Query(s.QueryExpression, out var cols);
            if (s.Into != null)
            {
                string name = Gen.TableName(s.Into);
                var defs = cols.Select(c => Q(c.Name) + " " + (c.Type?.SqliteDecl() ?? "") + (c.Type?.SqliteCollation() is string cl ? " COLLATE " + cl : ""));
                Run($"CREATE {(name.StartsWith("#") ? "TEMP " : "")}TABLE {Q(name)} ({string.Join(", ", defs)})");
                colCache.Remove(name);
                int n = Run($"{cte}INSERT INTO {Q(name)} {q}", Bind(g, sc));
                RowCount = n; StmtDone(CmdSelect, n);
                return;
            }
            if (FmtOnly) { SendResult(cols, new List<object[]>()); return; }
            var rows = Rows(cte + q, Bind(g, sc));
            RowCount = rows.Count;
            var assigns = (s.QueryExpression as QuerySpecification)?.SelectElements.OfType<SelectSetVariable>().ToList();
            if (assigns != null && assigns.Count > 0)
            {
                if (rows.Count > 0)
                    for (int i = 0; i < assigns.Count; i++) Assign(sc, assigns[i].Variable.Name, assigns[i].AssignmentKind, rows[rows.Count - 1][i]);
                return;
            }
            SendResult(cols, rows);
        }

        /// <summary>OUTPUT columns as a RETURNING list: INSERTED./DELETED. name the changed row.</summary>
        string Returning(Gen g, IList<SelectElement> els, List<Col> tcols, out List<Col> cols)
        {
            // Both qualifiers name the row that RETURNING gives. After an UPDATE that row holds
            // the new values, so DELETED.col yields the updated value here, whereas SQL Server
            // gives the value from before the update.
            g.QualMap["INSERTED"] = ""; g.QualMap["DELETED"] = "";
            var src = new List<Src> { new Src("", tcols) };
            cols = new List<Col>();
            var parts = new List<string>();
            foreach (var el in els)
            {
                if (el is SelectStarExpression)
                    foreach (var c in tcols) { cols.Add(c); parts.Add(Q(c.Name)); }
                else if (el is SelectScalarExpression se)
                {
                    string x = g.WithSources(src, () => g.E(se.Expression, out var t));
                    var t2 = tcols.FirstOrDefault(c => se.Expression is ColumnReferenceExpression cr && c.Name.Equals(cr.MultiPartIdentifier.Identifiers.Last().Value, StringComparison.OrdinalIgnoreCase));
                    string name = se.ColumnName?.Value ?? t2?.Name ?? "";
                    cols.Add(new Col(name, t2?.Type));
                    parts.Add(x);
                }
            }
            return " RETURNING " + string.Join(", ", parts);
        }

        void Output(Gen g, OutputIntoClause into, List<Col> cols, List<object[]> rows, Scope sc)
        {
            if (into == null) { SendResult(cols, rows); return; }
            string table = g.TableOf(into.IntoTable, out _);
            var tcols = TableCols(table);
            var names = into.IntoTableColumns.Count > 0 ? into.IntoTableColumns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList()
                : tcols.Where(c => !c.Identity).Select(c => c.Name).ToList();
            string sql = $"INSERT INTO {Q(table)} ({string.Join(", ", names.Select(Q))}) VALUES ({string.Join(", ", names.Select((n, i) => "@__o" + i))})";
            foreach (var r in rows)
                Run(sql, Enumerable.Range(0, names.Count).ToDictionary(i => "@__o" + i, i => i < r.Length ? r[i] : null));
        }

        void ExecInsert(InsertStatement ins, Scope sc)
        {
            var spec = ins.InsertSpecification;
            var g = new Gen(this, sc);
            string cte = Cte(g, ins.WithCtesAndXmlNamespaces);
            string table = g.TableOf(spec.Target, out _);
            var tcols = TableCols(table);
            var names = spec.Columns.Count > 0 ? spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList()
                : tcols.Where(c => !c.Identity).Select(c => c.Name).ToList();
            string colList = "(" + string.Join(", ", names.Select(Q)) + ")";
            string source = null;
            List<object[]> execRows = null;
            switch (spec.InsertSource)
            {
                case ValuesInsertSource v:
                    if (v.IsDefaultValues) { source = "DEFAULT VALUES"; colList = ""; }
                    else source = "VALUES " + string.Join(", ", v.RowValues.Select(r => "(" + string.Join(", ", r.ColumnValues.Select(x => g.E(x))) + ")"));
                    break;
                case SelectInsertSource si: source = g.Query(si.Select, out _); break;
                case ExecuteInsertSource ei: execRows = CaptureExec(ei.Execute, sc); break;
                default: throw new TsqlError(102, "Unsupported INSERT source.");
            }
            var outEls = spec.OutputClause?.SelectColumns ?? spec.OutputIntoClause?.SelectColumns;
            List<Col> outCols = null;
            string returning = outEls != null ? Returning(g, outEls, tcols, out outCols) : "";
            long n = 0;
            var outRows = new List<object[]>();
            if (execRows != null)
            {
                string sql = $"INSERT INTO {Q(table)} {colList} VALUES ({string.Join(", ", names.Select((x, i) => "@__v" + i))}){returning}";
                foreach (var r in execRows)
                {
                    var ps = Enumerable.Range(0, names.Count).ToDictionary(i => "@__v" + i, i => i < r.Length ? r[i] : null);
                    if (outEls != null) outRows.AddRange(Rows(sql, ps)); else Run(sql, ps);
                    n++;
                }
            }
            else
            {
                string sql = $"{cte}INSERT INTO {Q(table)} {colList} {source}{returning}";
                if (outEls != null) { var rows = Rows(sql, Bind(g, sc)); outRows.AddRange(rows); n = rows.Count; }
                else n = Run(sql, Bind(g, sc));
            }
            if (tcols.Any(c => c.Identity) && n > 0) LastIdentity = (long)Rows("SELECT last_insert_rowid()")[0][0];
            if (outEls != null) Output(g, spec.OutputIntoClause, outCols, outRows, sc);
            RowCount = n;
            StmtDone(CmdInsert, n);
        }

        /// <summary>The target of UPDATE/DELETE ... FROM: an alias or table of the FROM clause, else joined to it.</summary>
        (string table, string alias) FromTarget(Gen g, TableReference target, List<Src> srcs, List<string> fromParts)
        {
            string targetName = target is NamedTableReference tn ? tn.SchemaObject.BaseIdentifier.Value : ((VariableTableReference)target).Variable.Name;
            var src = srcs.FirstOrDefault(x => x.Alias.Equals(targetName, StringComparison.OrdinalIgnoreCase) && x.Table != null);
            string table = g.TableOf(target, out string alias);
            src ??= srcs.FirstOrDefault(x => x.Table != null && x.Table.Equals(table, StringComparison.OrdinalIgnoreCase));
            if (src != null) return (src.Table, src.Alias);
            srcs.Add(new Src(alias, TableCols(table)) { Table = table });
            fromParts[0] += ", " + Q(table) + " AS " + Q(alias);
            return (table, alias);
        }

        void ExecUpdate(UpdateStatement u, Scope sc)
        {
            var spec = u.UpdateSpecification;
            var g = new Gen(this, sc);
            string cte = Cte(g, u.WithCtesAndXmlNamespaces);
            var sets = spec.SetClauses.Cast<AssignmentSetClause>().ToList();
            if (sets.Any(a => a.Variable != null)) { UpdateRowByRow(u, sc); return; }
            string table, alias, sql;
            List<Src> srcs;
            if (spec.FromClause != null)
            {
                var fromParts = new List<string>();
                srcs = g.FromSources(spec.FromClause, fromParts);
                (table, alias) = FromTarget(g, spec.Target, srcs, fromParts);
                var exprs = g.WithSources(srcs, () => string.Join(", ", sets.Select((a, i) => SetValue(g, a, alias) + " AS __v" + i)));
                string where = spec.WhereClause != null ? " WHERE " + g.WithSources(srcs, () => g.B(spec.WhereClause.SearchCondition)) : "";
                string sub = $"SELECT {Q(alias)}.rowid AS __rid, {exprs} {fromParts[0]}{where}";
                sql = $"{cte}UPDATE {Q(table)} SET {string.Join(", ", sets.Select((a, i) => Q(SetColumn(a)) + " = __u.__v" + i))} FROM ({sub}) AS __u WHERE {Q(table)}.rowid = __u.__rid";
            }
            else
            {
                table = g.TableOf(spec.Target, out alias);
                srcs = new List<Src> { new Src(alias, TableCols(table)) { Table = table } };
                string setSql = g.WithSources(srcs, () => string.Join(", ", sets.Select(a => Q(SetColumn(a)) + " = " + SetValue(g, a, alias))));
                string where = spec.WhereClause != null ? " WHERE " + g.WithSources(srcs, () => g.B(spec.WhereClause.SearchCondition)) : "";
                sql = $"{cte}UPDATE {Q(table)}{(alias != table ? " AS " + Q(alias) : "")} SET {setSql}{where}";
            }
            long n;
            var outEls = spec.OutputClause?.SelectColumns ?? spec.OutputIntoClause?.SelectColumns;
            if (outEls != null)
            {
                sql += Returning(g, outEls, TableCols(table), out var outCols);
                var rows = Rows(sql, Bind(g, sc)); n = rows.Count;
                Output(g, spec.OutputIntoClause, outCols, rows, sc);
            }
            else n = Run(sql, Bind(g, sc));
            RowCount = n;
            StmtDone(CmdUpdate, n);
        }

        static string SetColumn(AssignmentSetClause a) => a.Column.MultiPartIdentifier.Identifiers.Last().Value;

        static string SetValue(Gen g, AssignmentSetClause a, string alias)
        {
            string v = g.E(a.NewValue, out var t);
            string cur = Q(alias) + "." + Q(SetColumn(a));
            return a.AssignmentKind switch
            {
                AssignmentKind.Equals => v,
                AssignmentKind.AddEquals => t != null && t.IsString ? $"({cur} || {v})" : $"({cur} + {v})",
                AssignmentKind.SubtractEquals => $"({cur} - {v})",
                AssignmentKind.MultiplyEquals => $"({cur} * {v})",
                AssignmentKind.DivideEquals => $"({cur} / {v})",
                _ => throw new TsqlError(102, "Unsupported assignment.")
            };
        }

        /// <summary>UPDATE with SET @v = ...: rows one by one, each clause in order, the variable carried from row to row.</summary>
        void UpdateRowByRow(UpdateStatement u, Scope sc)
        {
            var spec = u.UpdateSpecification;
            var sets = spec.SetClauses.Cast<AssignmentSetClause>().ToList();
            var g = new Gen(this, sc);
            var fromParts = new List<string>();
            List<Src> srcs; string table, alias;
            if (spec.FromClause != null) { srcs = g.FromSources(spec.FromClause, fromParts); (table, alias) = FromTarget(g, spec.Target, srcs, fromParts); }
            else
            {
                table = g.TableOf(spec.Target, out alias);
                srcs = new List<Src> { new Src(alias, TableCols(table)) { Table = table } };
                fromParts.Add("FROM " + Q(table) + " AS " + Q(alias));
            }
            string where = spec.WhereClause != null ? g.WithSources(srcs, () => g.B(spec.WhereClause.SearchCondition)) : "1";
            var rids = Rows($"SELECT {Q(alias)}.rowid {fromParts[0]} WHERE {where}", Bind(g, sc)).Select(r => r[0]).Distinct().ToList();
            foreach (var rid in rids)
                foreach (var a in sets)
                {
                    var g2 = new Gen(this, sc);
                    string rowFilter = $"{fromParts[0]} WHERE {where} AND {Q(alias)}.rowid = @__rid LIMIT 1";
                    if (a.Column != null)
                    {
                        string v = g2.WithSources(srcs, () => SetValue(g2, a, alias));
                        // the FROM text was generated by g: its parameters are bound too
                        foreach (var p in g.Params) g2.Params.Add(p);
                        Run($"UPDATE {Q(table)} SET {Q(SetColumn(a))} = (SELECT {v} {rowFilter}) WHERE rowid = @__rid", Bind(g2, sc, new Dictionary<string, object> { ["@__rid"] = rid }));
                        if (a.Variable != null)
                            Assign(sc, a.Variable.Name, AssignmentKind.Equals, Rows($"SELECT {Q(SetColumn(a))} FROM {Q(table)} WHERE rowid = @__rid", new Dictionary<string, object> { ["@__rid"] = rid })[0][0]);
                    }
                    else
                    {
                        string v = g2.WithSources(srcs, () => g2.E(a.NewValue));
                        foreach (var p in g.Params) g2.Params.Add(p);
                        var r = Rows($"SELECT {v} {rowFilter}", Bind(g2, sc, new Dictionary<string, object> { ["@__rid"] = rid }));
                        Assign(sc, a.Variable.Name, a.AssignmentKind, r.Count > 0 ? r[0][0] : null);
                    }
                }
            RowCount = rids.Count;
            StmtDone(CmdUpdate, rids.Count);
        }

        void ExecDelete(DeleteStatement d, Scope sc)
        {
            var spec = d.DeleteSpecification;
            var g = new Gen(this, sc);
            string cte = Cte(g, d.WithCtesAndXmlNamespaces);
            string table, alias, sql;
            if (spec.FromClause != null)
            {
                var fromParts = new List<string>();
                var srcs = g.FromSources(spec.FromClause, fromParts);
                (table, alias) = FromTarget(g, spec.Target, srcs, fromParts);
                string where = spec.WhereClause != null ? " WHERE " + g.WithSources(srcs, () => g.B(spec.WhereClause.SearchCondition)) : "";
                sql = $"{cte}DELETE FROM {Q(table)} WHERE rowid IN (SELECT {Q(alias)}.rowid {fromParts[0]}{where}{Top(g, spec.TopRowFilter)})";
            }
            else
            {
                table = g.TableOf(spec.Target, out alias);
                var srcs = new List<Src> { new Src(alias, TableCols(table)) { Table = table } };
                string where = spec.WhereClause != null ? " WHERE " + g.WithSources(srcs, () => g.B(spec.WhereClause.SearchCondition)) : "";
                sql = spec.TopRowFilter == null
                    ? $"{cte}DELETE FROM {Q(table)}{(alias != table ? " AS " + Q(alias) : "")}{where}"
                    : $"{cte}DELETE FROM {Q(table)} WHERE rowid IN (SELECT {Q(alias)}.rowid FROM {Q(table)} AS {Q(alias)}{where}{Top(g, spec.TopRowFilter)})";
            }
            long n;
            var outEls = spec.OutputClause?.SelectColumns ?? spec.OutputIntoClause?.SelectColumns;
            if (outEls != null)
            {
                sql += Returning(g, outEls, TableCols(table), out var outCols);
                var rows = Rows(sql, Bind(g, sc)); n = rows.Count;
                Output(g, spec.OutputIntoClause, outCols, rows, sc);
            }
            else n = Run(sql, Bind(g, sc));
            RowCount = n;
            StmtDone(CmdDelete, n);
        }

        static string Top(Gen g, TopRowFilter t) => t == null ? "" : " LIMIT " + g.E(t.Expression);

        /// <summary>MERGE, row by row over the source: match through the ON condition, then the first WHEN clause that applies.</summary>
        void ExecMerge(MergeStatement m, Scope sc)
        {
            var spec = m.MergeSpecification;
            var g = new Gen(this, sc);
            string cte = Cte(g, m.WithCtesAndXmlNamespaces);
            string target = g.TableOf(spec.Target, out var talias);
            if (spec.TableAlias != null) talias = spec.TableAlias.Value;
            var tcols = TableCols(target);
            var srcList = new List<Src>();
            string srcSql = g.TableRef(spec.TableReference, srcList);
            string salias = srcList[0].Alias;
            var scols = srcList[0].Cols;
            Run("DROP TABLE IF EXISTS temp.__msrc; DROP TABLE IF EXISTS temp.__mold;");
            Run($"{cte}CREATE TEMP TABLE __msrc AS SELECT {Q(salias)}.* FROM {srcSql}", Bind(g, sc));
            Run($"CREATE TEMP TABLE __mold AS SELECT * FROM {Q(target)} WHERE 0");
            try
            {
                var view = new List<Src> { new Src(salias, scols), new Src(talias, tcols), new Src("__old", tcols) };
                g.QualMap["INSERTED"] = talias; g.QualMap["DELETED"] = "__old";
                string on = g.WithSources(view, () => g.B(spec.SearchCondition));
                string S = $"__msrc AS {Q(salias)}", T = $"{Q(target)} AS {Q(talias)}";
                // Each source row is paired with at most one target row, the first one the ON
                // condition finds. In SQL Server, a source row that matches several target rows
                // acts on every one of them.
                var pairs = Rows($"SELECT {Q(salias)}.rowid, (SELECT {Q(talias)}.rowid FROM {T} WHERE {on} LIMIT 1) FROM {S}", Bind(g, sc));
                var bySource = spec.ActionClauses.Any(a => a.Condition == MergeCondition.NotMatchedBySource)
                    ? Rows($"SELECT {Q(talias)}.rowid FROM {T} WHERE NOT EXISTS (SELECT 1 FROM {S} WHERE {on})", Bind(g, sc)) : new List<object[]>();
                var clauses = spec.ActionClauses.Select(a => new
                {
                    a.Condition,
                    Cond = a.SearchCondition == null ? null : g.WithSources(view, () => g.B(a.SearchCondition)),
                    Sql = g.WithSources(view, () => MergeAction(g, a.Action, target, talias, salias, tcols)),
                    Kind = a.Action is InsertMergeAction ? "INSERT" : a.Action is DeleteMergeAction ? "DELETE" : "UPDATE"
                }).ToList();
                var outEls = spec.OutputClause?.SelectColumns ?? spec.OutputIntoClause?.SelectColumns;
                List<Col> outCols = null; string outSql = null;
                if (outEls != null)
                {
                    outCols = new List<Col>();
                    var parts = new List<string>();
                    foreach (var el in outEls)
                    {
                        if (el is SelectScalarExpression se)
                        {
                            SqlType t2 = null;
                            string x = g.WithSources(view, () => g.E(se.Expression, out t2));
                            string name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Regular ? cr.MultiPartIdentifier.Identifiers.Last().Value : "");
                            outCols.Add(new Col(name, t2)); parts.Add(x);
                        }
                        else throw new TsqlError(102, "Unsupported OUTPUT column.");
                    }
                    outSql = $"SELECT {string.Join(", ", parts)} FROM (SELECT 1) LEFT JOIN {S} ON {Q(salias)}.rowid = @__srid LEFT JOIN {T} ON {Q(talias)}.rowid = @__drid LEFT JOIN __mold AS \"__old\" ON 1";
                }
                long n = 0;
                var outRows = new List<object[]>();
                var work = pairs.Select(p => (srid: p[0], drid: p[1], bySrc: false)).Concat(bySource.Select(p => ((object)null, p[0], true))).ToList();
                // Nothing checks whether two source rows matched the same target row; each one is
                // applied to it in turn. SQL Server instead stops the MERGE with an error when a
                // target row would be updated or deleted more than once.
                foreach (var (srid, drid0, bySrc) in work)
                {
                    object drid = drid0;
                    var ps = new Dictionary<string, object> { ["@__srid"] = srid, ["@__drid"] = drid };
                    var cond = bySrc ? MergeCondition.NotMatchedBySource : drid != null ? MergeCondition.Matched : MergeCondition.NotMatched;
                    var clause = clauses.FirstOrDefault(c =>
                        (c.Condition == cond || (cond == MergeCondition.NotMatched && c.Condition == MergeCondition.NotMatchedByTarget))
                        && (c.Cond == null || Convert.ToInt64(Rows($"SELECT CASE WHEN {c.Cond} THEN 1 ELSE 0 END FROM (SELECT 1) LEFT JOIN {S} ON {Q(salias)}.rowid = @__srid LEFT JOIN {T} ON {Q(talias)}.rowid = @__drid LEFT JOIN __mold AS \"__old\" ON 1", Bind(g, sc, ps))[0][0]) == 1));
                    if (clause == null) continue;
                    Run("DELETE FROM __mold");
                    if (drid != null) Run($"INSERT INTO __mold SELECT * FROM {Q(target)} WHERE rowid = @__drid", ps);
                    Run(clause.Sql, Bind(g, sc, ps));
                    if (clause.Kind == "INSERT") { drid = Rows("SELECT last_insert_rowid()")[0][0]; if (tcols.Any(c => c.Identity)) LastIdentity = (long)drid; }
                    n++;
                    if (outSql != null)
                    {
                        ps["@__drid"] = clause.Kind == "DELETE" ? null : drid;
                        ps["@__action"] = clause.Kind;
                        if (clause.Kind == "INSERT") Run("DELETE FROM __mold");
                        outRows.AddRange(Rows(outSql, Bind(g, sc, ps)));
                    }
                }
                if (outSql != null) Output(g, spec.OutputIntoClause, outCols, outRows, sc);
                RowCount = n;
                StmtDone(CmdUpdate, n);
            }
            finally { Run("DROP TABLE IF EXISTS temp.__msrc; DROP TABLE IF EXISTS temp.__mold;"); }
        }

        string MergeAction(Gen g, MergeAction a, string target, string talias, string salias, List<Col> tcols)
        {
            string S = $"__msrc AS {Q(salias)}";
            switch (a)
            {
                case UpdateMergeAction u:
                    {
                        var sets = u.SetClauses.Cast<AssignmentSetClause>();
                        return $"UPDATE {Q(target)} AS {Q(talias)} SET {string.Join(", ", sets.Select(s => Q(SetColumn(s)) + " = " + SetValue(g, s, talias)))} FROM {S} WHERE {Q(salias)}.rowid = @__srid AND {Q(talias)}.rowid = @__drid";
                    }
                case DeleteMergeAction _: return $"DELETE FROM {Q(target)} WHERE rowid = @__drid";
                case InsertMergeAction i:
                    {
                        var names = i.Columns.Count > 0 ? i.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList() : tcols.Where(c => !c.Identity).Select(c => c.Name).ToList();
                        var vals = i.Source is ValuesInsertSource v && !v.IsDefaultValues ? string.Join(", ", v.RowValues[0].ColumnValues.Select(x => g.E(x))) : null;
                        if (vals == null) return $"INSERT INTO {Q(target)} DEFAULT VALUES";
                        return $"INSERT INTO {Q(target)} ({string.Join(", ", names.Select(Q))}) SELECT {vals} FROM {S} WHERE {Q(salias)}.rowid = @__srid";
                    }
                default: throw new TsqlError(102, "Unsupported MERGE action.");
            }
        }

        // ================= tables =================

        string ColumnSql(Gen g, ColumnDefinition c, bool identity, bool pk, bool unique)
        {
            var t = SqlType.FromDom(c.DataType);
            string s = Q(c.ColumnIdentifier.Value) + " ";
            // An identity column always becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT, which
            // also makes it the table's key. In SQL Server, IDENTITY implies neither a primary key
            // nor uniqueness.
            if (identity) return s + (t.Name == "bigint" ? "Integer" : "INTEGER") + " PRIMARY KEY AUTOINCREMENT";
            s += t.SqliteDecl();
            if (t.SqliteCollation() is string coll) s += " COLLATE " + coll;
            bool notNull = pk || c.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable);
            if (notNull) s += " NOT NULL";
            if (c.DefaultConstraint != null) s += " DEFAULT (" + g.E(c.DefaultConstraint.Expression) + ")";
            if (pk) s += " PRIMARY KEY";
            else if (unique) s += " UNIQUE";
            return s;
        }

        string CreateTableSql(string name, TableDefinition def, bool temp, Scope sc)
        {
            var g = new Gen(this, sc);
            var identity = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
            var lines = new List<string>();
            foreach (var c in def.ColumnDefinitions)
            {
                var u = c.Constraints.OfType<UniqueConstraintDefinition>().FirstOrDefault();
                bool pk = u != null && u.IsPrimaryKey;
                lines.Add(ColumnSql(g, c, c == identity, pk && identity == null, u != null && !(pk && identity == null) && c != identity));
            }
            foreach (var tc in def.TableConstraints.OfType<UniqueConstraintDefinition>())
            {
                var cols = tc.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                if (tc.IsPrimaryKey && identity != null && cols.Count == 1 && cols[0].Equals(identity.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase)) continue;
                // When the table has an identity column, a PRIMARY KEY constraint on other columns
                // is written as UNIQUE, because the identity column already holds SQLite's primary
                // key. SQL Server would keep it as the primary key.
                lines.Add((tc.IsPrimaryKey && identity == null ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cols.Select(Q)) + ")");
            }
            return $"CREATE {(temp ? "TEMP " : "")}TABLE {Q(name)} ({string.Join(", ", lines)})";
        }

        void AlterAdd(AlterTableAddTableElementStatement at, Scope sc)
        {
            string table = Gen.TableName(at.SchemaObjectName);
            var g = new Gen(this, sc);
            foreach (var c in at.Definition.ColumnDefinitions)
            {
                var sql = ColumnSql(g, c, false, false, false);
                // A column added as NOT NULL without a default ends up nullable here. SQL Server
                // accepts such a column only on an empty table and then enforces NOT NULL.
                if (c.DefaultConstraint == null) sql = sql.Replace(" NOT NULL", "");
                Run($"ALTER TABLE {Q(table)} ADD COLUMN {sql}");
            }
            foreach (var tc in at.Definition.TableConstraints.OfType<UniqueConstraintDefinition>())
            {
                var cols = tc.Columns.Select(x => Q(x.Column.MultiPartIdentifier.Identifiers.Last().Value));
                Run($"CREATE UNIQUE INDEX IF NOT EXISTS {Q(table + "." + (tc.ConstraintIdentifier?.Value ?? "PK"))} ON {Q(table)} ({string.Join(", ", cols)})");
            }
            colCache.Remove(table);
        }

        /// <summary>ALTER COLUMN changes the declared type kept in SQLite's schema text (values keep their storage).</summary>
        void AlterColumn(AlterTableAlterColumnStatement ac)
        {
            string table = Gen.TableName(ac.SchemaObjectName), col = ac.ColumnIdentifier.Value;
            if (ac.DataType == null) return;
            var t = SqlType.FromDom(ac.DataType);
            var rows = Rows("SELECT sql FROM main.sqlite_master WHERE type = 'table' AND name = @n", new Dictionary<string, object> { ["@n"] = table });
            if (rows.Count == 0) throw new TsqlError(4902, $"Cannot find the object \"{table}\" because it does not exist or you do not have permissions.");
            string sql = (string)rows[0][0];
            var re = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(Q(col)) + @"\s+[A-Za-z]+(\([^)]*\))?", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Only the type word and its parenthesised arguments after the column name are
            // replaced. NULL or NOT NULL given in the ALTER COLUMN statement is ignored, whereas
            // SQL Server applies it.
            string newSql = re.Replace(sql, Q(col) + " " + t.SqliteDecl(), 1);
            long ver = Convert.ToInt64(Rows("PRAGMA schema_version")[0][0]);
            Run("PRAGMA writable_schema = ON");
            try { Run("UPDATE main.sqlite_master SET sql = @s WHERE type = 'table' AND name = @n", new Dictionary<string, object> { ["@s"] = newSql, ["@n"] = table }); }
            finally { Run($"PRAGMA schema_version = {ver + 1}"); Run("PRAGMA writable_schema = OFF"); }
            colCache.Remove(table);
        }
    }
}
