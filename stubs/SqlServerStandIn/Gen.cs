// Stand-in for SQL Server (stubs/SqlServerStandIn): turns parsed T-SQL (ScriptDom) expressions, queries and table
// references into SQLite SQL, keeping track of each result column's SQL Server type.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed class Col
    {
        public string Name; public SqlType Type; public bool Identity;
        public Col(string n, SqlType t) { Name = n; Type = t; }
    }

    /// <summary>A table source visible in a query: its alias and its columns.</summary>
    sealed class Src
    {
        public string Alias; public List<Col> Cols; public string Table;
        public Src(string alias, List<Col> cols) { Alias = alias; Cols = cols; }
    }

    sealed class Gen
    {
        readonly Engine eng;
        readonly Scope scope;
        public readonly HashSet<string> Params = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly Stack<List<Src>> froms = new Stack<List<Src>>();
        readonly Dictionary<string, List<Col>> ctes = new Dictionary<string, List<Col>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Qualifiers renamed while generating (OUTPUT's INSERTED/DELETED, MERGE aliases).</summary>
        public readonly Dictionary<string, string> QualMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Sources seen by column references besides the FROM clause (UPDATE/DELETE/MERGE targets).</summary>
        public List<Src> Extra = new List<Src>();

        public Gen(Engine e, Scope s) { eng = e; scope = s; }

        /// <summary>A variable as a SQLite parameter (lower case: T-SQL names ignore case, SQLite's don't).</summary>
        public string P(string name) { var n = name.ToLowerInvariant(); Params.Add(n); return Sqlite(n); }

        /// <summary>A variable's name as a SQLite parameter: T-SQL names may hold '#', which SQLite's may not.</summary>
        public static string Sqlite(string name) => name.Replace("#", "__x23");

        public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
        public static string Lit(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";

        static Exception NotSupported(TSqlFragment f) => new TsqlError(102, $"The stand-in does not support {f.GetType().Name} here.");

        // ================= names =================

        /// <summary>SQLite name of a table: sys.* and INFORMATION_SCHEMA.* are views of those names; dbo and databases drop away.</summary>
        public static string TableName(SchemaObjectName n)
        {
            string b = n.BaseIdentifier.Value, s = n.SchemaIdentifier?.Value;
            if (s != null && s.Equals("sys", StringComparison.OrdinalIgnoreCase)) return "sys." + b.ToLowerInvariant();
            if (s != null && s.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) return "INFORMATION_SCHEMA." + b.ToUpperInvariant();
            return b;
        }

        public string TableOf(TableReference t, out string alias)
        {
            switch (t)
            {
                case NamedTableReference n: alias = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value; return TableName(n.SchemaObject);
                case VariableTableReference v: alias = v.Alias?.Value ?? v.Variable.Name; return scope.TableVar(v.Variable.Name);
                default: throw NotSupported(t);
            }
        }

        // ================= expressions =================

        public string E(ScalarExpression e) => E(e, out _);

        public string E(ScalarExpression e, out SqlType t)
        {
            t = null;
            switch (e)
            {
                case null: return "NULL";
                case ParenthesisExpression p: return "(" + E(p.Expression, out t) + ")";
                case IntegerLiteral i:
                    // A whole-number literal past int's range is typed bigint here, unlike SQL
                    // Server, which types it numeric with as many digits as it has.
                    t = long.TryParse(i.Value, out var lv) && (lv > int.MaxValue) ? SqlType.BigInt : SqlType.Int; return i.Value;
                case NumericLiteral n:
                    {
                        var v = n.Value; int dot = v.IndexOf('.');
                        int scale = dot < 0 ? 0 : v.Length - dot - 1;
                        t = new SqlType("numeric", 0, (byte)Math.Max(scale + 1, Math.Min(38, v.Replace(".", "").Length)), (byte)scale);
                        return v.StartsWith(".") ? "0" + v : v;
                    }
                case RealLiteral r: t = SqlType.Float; return r.Value;
                case MoneyLiteral m: t = SqlType.Money; return m.Value.TrimStart('$');
                case StringLiteral s:
                    t = new SqlType(s.IsNational ? "nvarchar" : "varchar", Math.Max(1, s.Value.Length)); return Lit(s.Value);
                case NullLiteral _: return "NULL";
                case BinaryLiteral b: t = SqlType.VarBinaryMax; return "X'" + b.Value.Substring(2) + "'";
                case DefaultLiteral _: return "DEFAULT";
                case VariableReference v:
                    {
                        var var = scope.Get(v.Name);
                        t = var.Type; return P(v.Name);
                    }
                case GlobalVariableExpression g: return Global(g.Name, out t);
                case ColumnReferenceExpression c: return Column(c, out t);
                case UnaryExpression u:
                    {
                        var inner = E(u.Expression, out t);
                        return (u.UnaryExpressionType == UnaryExpressionType.Negative ? "-" : u.UnaryExpressionType == UnaryExpressionType.BitwiseNot ? "~" : "+") + inner;
                    }
                case BinaryExpression b: return Binary(b, out t);
                case FunctionCall f: return Function(f, out t);
                case LeftFunctionCall l:
                    t = TypeOrNull(l.Parameters[0]); return $"substr({E(l.Parameters[0])}, 1, {E(l.Parameters[1])})";
                case RightFunctionCall r:
                    t = TypeOrNull(r.Parameters[0]); return $"tsql_right({E(r.Parameters[0])}, {E(r.Parameters[1])})";
                case CastCall c: return Cast(c.Parameter, c.DataType, null, out t);
                case ConvertCall c: return Cast(c.Parameter, c.DataType, c.Style, out t);
                // TRY_CAST and TRY_CONVERT take the same path as CAST and CONVERT, so a value that
                // cannot convert does not give NULL as in SQL Server: TRY_CAST('abc' AS int)
                // becomes SQLite's CAST, which gives 0.
                case TryCastCall c: return Cast(c.Parameter, c.DataType, null, out t);
                case TryConvertCall c: return Cast(c.Parameter, c.DataType, c.Style, out t);
                case ParameterlessCall p:
                    if (p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp) { t = SqlType.DateTime; return "tsql_getdate()"; }
                    // Every other parameterless call (CURRENT_USER, SESSION_USER, SYSTEM_USER,
                    // USER) gives the fixed 'dbo', unlike SQL Server, where SYSTEM_USER gives the
                    // login name.
                    t = new SqlType("nvarchar", 128); return "'dbo'";
                case SearchedCaseExpression sc:
                    {
                        var parts = new List<string>(); SqlType tt = null;
                        foreach (var w in sc.WhenClauses) { parts.Add($"WHEN {B(w.WhenExpression)} THEN {E(w.ThenExpression, out var wt)}"); tt ??= wt; }
                        string el = sc.ElseExpression != null ? " ELSE " + E(sc.ElseExpression, out var et) : "";
                        t = tt ?? (sc.ElseExpression != null ? TypeOrNull(sc.ElseExpression) : null);
                        return "(CASE " + string.Join(" ", parts) + el + " END)";
                    }
                case SimpleCaseExpression sc:
                    {
                        var parts = new List<string>(); SqlType tt = null;
                        foreach (var w in sc.WhenClauses) { parts.Add($"WHEN {E(w.WhenExpression)} THEN {E(w.ThenExpression, out var wt)}"); tt ??= wt; }
                        string el = sc.ElseExpression != null ? " ELSE " + E(sc.ElseExpression) : "";
                        t = tt ?? (sc.ElseExpression != null ? TypeOrNull(sc.ElseExpression) : null);
                        return "(CASE " + E(sc.InputExpression) + " " + string.Join(" ", parts) + el + " END)";
                    }
                case CoalesceExpression co:
                    {
                        var args = co.Expressions.Select(x => E(x, out var xt)).ToList();
                        t = co.Expressions.Select(TypeOrNull).FirstOrDefault(x => x != null);
                        return "coalesce(" + string.Join(", ", args) + ")";
                    }
                case NullIfExpression ni: t = TypeOrNull(ni.FirstExpression); return $"nullif({E(ni.FirstExpression)}, {E(ni.SecondExpression)})";
                case IIfCall ii: t = TypeOrNull(ii.ThenExpression); return $"(CASE WHEN {B(ii.Predicate)} THEN {E(ii.ThenExpression)} ELSE {E(ii.ElseExpression)} END)";
                case ScalarSubquery sq:
                    {
                        var sql = Query(sq.QueryExpression, out var cols);
                        t = cols.Count > 0 ? cols[0].Type : null;
                        return "(" + sql + ")";
                    }
                default: throw NotSupported(e);
            }
        }

        SqlType TypeOrNull(ScalarExpression e)
        {
            E(e, out var t);
            return t;
        }

        string Global(string name, out SqlType t)
        {
            t = SqlType.Int;
            switch (name.ToUpperInvariant())
            {
                case "@@ROWCOUNT": Params.Add("@__rowcount"); return "@__rowcount";
                // @@IDENTITY and SCOPE_IDENTITY() both read the engine's last identity, unlike SQL
                // Server, where @@IDENTITY also sees identities made by triggers and
                // SCOPE_IDENTITY() does not.
                case "@@IDENTITY": t = SqlType.Identity; return "tsql_identity()";
                case "@@TRANCOUNT": Params.Add("@__trancount"); return "@__trancount";
                case "@@ERROR": Params.Add("@__error"); return "@__error";
                // @@SPID is fixed at 51 and @@FETCH_STATUS at -1, unlike SQL Server, which gives
                // the session's id and the last FETCH's outcome.
                case "@@SPID": return "51";
                case "@@FETCH_STATUS": return "-1";
                case "@@VERSION": t = new SqlType("nvarchar", 300); return Lit(Engine.Version);
                case "@@SERVERNAME": t = new SqlType("nvarchar", 128); return Lit(Environment.MachineName);
                default: throw new TsqlError(137, $"Must declare the scalar variable \"{name}\".");
            }
        }

        string Column(ColumnReferenceExpression c, out SqlType t)
        {
            t = null;
            if (c.ColumnType == ColumnType.Wildcard) return "*";
            if (c.ColumnType == ColumnType.PseudoColumnAction) { t = new SqlType("nvarchar", 10); Params.Add("@__action"); return "@__action"; }
            var ids = c.MultiPartIdentifier.Identifiers;
            string col = ids[ids.Count - 1].Value;
            string qual = ids.Count >= 2 ? ids[ids.Count - 2].Value : null;
            if (ids.Count == 1 && col.StartsWith("@")) { var v = scope.Get(col); t = v.Type; return P(col); }
            if (qual != null && QualMap.TryGetValue(qual, out var mapped)) qual = mapped;
            var found = Resolve(qual, col);
            if (found != null) { t = found.Type; col = found.Name; }
            else if (qual == null && ids.Count == 1 && froms.Count == 0 && Extra.Count == 0)
                throw new TsqlError(207, $"Invalid column name '{col}'.");
            return qual == null || qual.Length == 0 ? Q(col) : Q(qual) + "." + Q(col);
        }

        Col Resolve(string qual, string col)
        {
            foreach (var list in froms.Concat(new[] { Extra }))
                foreach (var s in list)
                {
                    if (qual != null && !s.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase)) continue;
                    var c = s.Cols.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                    if (c != null) return c;
                }
            return null;
        }

        string Binary(BinaryExpression b, out SqlType t)
        {
            string l = E(b.FirstExpression, out var lt), r = E(b.SecondExpression, out var rt);
            t = lt ?? rt;
            switch (b.BinaryExpressionType)
            {
                case BinaryExpressionType.Add:
                    if ((lt?.IsString ?? false) || (rt?.IsString ?? false))
                    {
                        if ((lt == null || lt.IsString) && (rt == null || rt.IsString))
                        {
                            t = new SqlType((lt?.IsUnicode ?? false) || (rt?.IsUnicode ?? false) ? "nvarchar" : "varchar",
                                lt == null || rt == null || lt.Length < 0 || rt.Length < 0 ? -1 : Math.Min(8000, lt.Length + rt.Length));
                            return $"({l} || {r})";
                        }
                    }
                    if (lt != null && rt != null && (lt.IsNumeric || lt.IsDate) && rt.IsNumeric)
                    {
                        if (lt.IsDate) return $"tsql_dateadd('day', {r}, {l})";
                        t = NumericResult(lt, rt); return $"({l} + {r})";
                    }
                    if (lt == null && rt == null) t = null;
                    return $"tsql_add({l}, {r})";
                case BinaryExpressionType.Subtract: t = NumericResult(lt, rt); return $"({l} - {r})";
                case BinaryExpressionType.Multiply: t = NumericResult(lt, rt); return $"({l} * {r})";
                case BinaryExpressionType.Divide:
                    t = NumericResult(lt, rt);
                    if (t != null && t.IsDecimal) return $"(CAST({l} AS REAL) / tsql_divisor({r}))";
                    return $"({l} / tsql_divisor({r}))";
                // SQLite's % turns both sides into integers, so 5.5 % 2 gives 1 here where SQL
                // Server gives 1.5.
                case BinaryExpressionType.Modulo: return $"({l} % {r})";
                case BinaryExpressionType.BitwiseAnd: return $"({l} & {r})";
                case BinaryExpressionType.BitwiseOr: return $"({l} | {r})";
                case BinaryExpressionType.BitwiseXor: return $"tsql_xor({l}, {r})";
                default: throw NotSupported(b);
            }
        }

        static SqlType NumericResult(SqlType a, SqlType b)
        {
            if (a == null || b == null) return a ?? b;
            if (a.Name == "float" || b.Name == "float") return SqlType.Float;
            if (a.IsDecimal || b.IsDecimal)
            {
                byte s = Math.Max(a.IsDecimal ? a.Scale : (byte)0, b.IsDecimal ? b.Scale : (byte)0);
                return new SqlType("decimal", 0, 38, s);
            }
            if (a.Name == "bigint" || b.Name == "bigint") return SqlType.BigInt;
            if (a.IsDate) return a;
            return SqlType.Int;
        }

        string Arg(FunctionCall f, int i) => E(f.Parameters[i]);

        static string DatePart(ScalarExpression e)
        {
            string p = e is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers.Last().Value : e is Literal l ? l.Value : "day";
            return Lit(p.ToLowerInvariant());
        }

        string Function(FunctionCall f, out SqlType t)
        {
            t = null;
            string name = f.FunctionName.Value.ToUpperInvariant();
            var ps = f.Parameters;
            switch (name)
            {
                case "ISNULL": { var a = E(ps[0], out t); var b = E(ps[1], out var bt); t ??= bt; return $"ifnull({a}, {b})"; }
                // SYSDATETIME and SYSUTCDATETIME share GETDATE's path and datetime type, unlike
                // SQL Server, where they return datetime2 with seven fractional digits.
                case "GETDATE": case "SYSDATETIME": t = SqlType.DateTime; return "tsql_getdate()";
                case "GETUTCDATE": case "SYSUTCDATETIME": t = SqlType.DateTime; return "tsql_getutcdate()";
                case "DATEADD": t = SqlType.DateTime; return $"tsql_dateadd({DatePart(ps[0])}, {Arg(f, 1)}, {Arg(f, 2)})";
                case "DATEDIFF": t = SqlType.Int; return $"tsql_datediff({DatePart(ps[0])}, {Arg(f, 1)}, {Arg(f, 2)})";
                case "DATEPART": t = SqlType.Int; return $"tsql_datepart({DatePart(ps[0])}, {Arg(f, 1)})";
                case "YEAR": case "MONTH": case "DAY": t = SqlType.Int; return $"tsql_datepart('{name.ToLowerInvariant()}', {Arg(f, 0)})";
                case "NEWID": t = SqlType.Guid; return "tsql_newid()";
                case "SCOPE_IDENTITY": t = SqlType.Identity; return "tsql_identity()";
                case "PATHNAME" when f.CallTarget is MultiPartIdentifierCallTarget ct:
                    t = SqlType.NVarCharMax; return $"tsql_pathname({E(new ColumnReferenceExpression { MultiPartIdentifier = ct.MultiPartIdentifier })})";
                case "GET_FILESTREAM_TRANSACTION_CONTEXT": t = SqlType.VarBinaryMax; Params.Add("@__trancontext"); return "@__trancontext";
                case "LEN": t = SqlType.Int; return $"length(rtrim({Arg(f, 0)}))";
                // SQLite's length counts the characters of text, so DATALENGTH(N'abc') gives 3
                // here, where SQL Server counts bytes and gives 6.
                case "DATALENGTH": t = SqlType.Int; return $"length({Arg(f, 0)})";
                case "SUBSTRING": t = TypeOrNull(ps[0]); return $"substr({Arg(f, 0)}, {Arg(f, 1)}, {Arg(f, 2)})";
                case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "ABS":
                    return $"{name.ToLowerInvariant()}({E(ps[0], out t)})";
                case "REPLACE": t = TypeOrNull(ps[0]); return $"tsql_replace({Arg(f, 0)}, {Arg(f, 1)}, {Arg(f, 2)})";
                case "CHARINDEX": t = SqlType.Int; return $"tsql_charindex({Arg(f, 0)}, {Arg(f, 1)}, {(ps.Count > 2 ? Arg(f, 2) : "1")})";
                case "REPLICATE": t = TypeOrNull(ps[0]); return $"tsql_replicate({Arg(f, 0)}, {Arg(f, 1)})";
                case "SPACE": t = new SqlType("varchar", -1); return $"tsql_replicate(' ', {Arg(f, 0)})";
                // A third argument of ROUND, which makes SQL Server truncate instead of round, is
                // not read here.
                case "ROUND": return $"round({E(ps[0], out t)}, {Arg(f, 1)})";
                case "FLOOR": return $"tsql_floor({E(ps[0], out t)})";
                case "CEILING": return $"tsql_ceiling({E(ps[0], out t)})";
                case "CONCAT": t = new SqlType("nvarchar", -1); return "(" + string.Join(" || ", ps.Select(p => $"ifnull({E(p)}, '')")) + ")";
                case "ISNUMERIC": t = SqlType.Int; return $"tsql_isnumeric({Arg(f, 0)})";
                case "DB_NAME": t = new SqlType("nvarchar", 128); return Lit(eng.Database);
                // These give the fixed 'dbo' and ignore any argument, unlike SQL Server, where
                // SUSER_SNAME and SUSER_NAME give a login name.
                case "USER_NAME": case "SUSER_SNAME": case "SUSER_NAME": case "SCHEMA_NAME": t = new SqlType("nvarchar", 128); return "'dbo'";
                case "OBJECT_ID":
                    t = SqlType.Int;
                    return $"(SELECT object_id FROM \"sys.objects\" WHERE name = tsql_objname({Arg(f, 0)}){(ps.Count > 1 ? $" AND type = rtrim({Arg(f, 1)})" : "")} LIMIT 1)";
                case "OBJECT_NAME": t = new SqlType("nvarchar", 128); return $"(SELECT name FROM \"sys.objects\" WHERE object_id = {Arg(f, 0)})";
                case "ERROR_MESSAGE": t = new SqlType("nvarchar", 4000); Params.Add("@__errmsg"); return "@__errmsg";
                // ERROR_SEVERITY is fixed at 16, ERROR_STATE and ERROR_LINE at 1, and
                // ERROR_PROCEDURE below gives NULL, unlike SQL Server, which reports the caught
                // error's own values.
                case "ERROR_NUMBER": case "ERROR_SEVERITY": case "ERROR_STATE": case "ERROR_LINE":
                    t = SqlType.Int; Params.Add("@__errnum"); return name == "ERROR_NUMBER" ? "@__errnum" : name == "ERROR_SEVERITY" ? "16" : "1";
                case "ERROR_PROCEDURE": t = new SqlType("nvarchar", 128); return "NULL";
                case "COUNT": case "COUNT_BIG":
                    {
                        t = name == "COUNT" ? SqlType.Int : SqlType.BigInt;
                        string distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
                        string arg = ps.Count == 0 || (ps[0] is ColumnReferenceExpression c && c.ColumnType == ColumnType.Wildcard) ? "*" : E(ps[0]);
                        return $"count({distinct}{arg})" + Over(f.OverClause);
                    }
                case "SUM": case "AVG": case "MIN": case "MAX":
                    {
                        string distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
                        var a = E(ps[0], out var at);
                        t = at;
                        if (at != null && name is "SUM" or "AVG")
                        {
                            if (at.IsDecimal) t = new SqlType("decimal", 0, 38, name == "AVG" ? Math.Max(at.Scale, (byte)6) : at.Scale);
                            else if (at.Name is "tinyint" or "smallint" or "bit") t = SqlType.Int;
                        }
                        if (at != null && at.Name == "money") t = SqlType.Money;
                        // SQLite's avg returns a real, so AVG over an int column holding 1 and 2
                        // gives 1.5 here, where SQL Server keeps the int type and gives 1.
                        return $"{name.ToLowerInvariant()}({distinct}{a})" + Over(f.OverClause);
                    }
                case "ROW_NUMBER": case "RANK": case "DENSE_RANK":
                    t = SqlType.BigInt; return name.ToLowerInvariant() + "()" + Over(f.OverClause);
                default:
                    // Built-ins not listed above, such as STUFF, DATENAME or POWER, stop here with
                    // error 195, while SQL Server runs them.
                    throw new TsqlError(195, $"'{f.FunctionName.Value}' is not a recognized built-in function name.");
            }
        }

        string Over(OverClause o)
        {
            if (o == null) return "";
            var parts = new List<string>();
            if (o.Partitions != null && o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(p => E(p))));
            if (o.OrderByClause != null) parts.Add(OrderBy(o.OrderByClause));
            return " OVER (" + string.Join(" ", parts) + ")";
        }

        string Cast(ScalarExpression p, DataTypeReference dt, ScalarExpression style, out SqlType t)
        {
            t = SqlType.FromDom(dt);
            string x = E(p, out var from);
            if (t.IsInteger && t.Name != "bit") return $"CAST({x} AS INTEGER)";
            if (t.Name == "bit") return $"tsql_bit({x})";
            if (t.Name is "float" or "real") return $"CAST({x} AS REAL)";
            if (t.IsDecimal) return $"round(CAST({x} AS REAL), {t.Scale})";
            if (t.IsDate) return $"tsql_todate({x}, {Lit(t.Name)})";
            if (t.IsString)
            {
                string st = style != null ? E(style) : "NULL";
                return $"tsql_tostring({x}, {t.Length}, {st}, {Lit(from?.Name)})";
            }
            if (t.Name == "uniqueidentifier") return $"upper({x})";
            return x;
        }

        // ================= predicates =================

        public string B(BooleanExpression b)
        {
            switch (b)
            {
                case BooleanParenthesisExpression p: return "(" + B(p.Expression) + ")";
                case BooleanNotExpression n: return "NOT (" + B(n.Expression) + ")";
                case BooleanBinaryExpression bb:
                    return $"({B(bb.FirstExpression)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(bb.SecondExpression)})";
                case BooleanComparisonExpression c:
                    {
                        string op = c.ComparisonType switch
                        {
                            BooleanComparisonType.Equals => "=",
                            BooleanComparisonType.GreaterThan => ">",
                            BooleanComparisonType.LessThan => "<",
                            BooleanComparisonType.GreaterThanOrEqualTo => ">=",
                            BooleanComparisonType.LessThanOrEqualTo => "<=",
                            BooleanComparisonType.NotEqualToBrackets => "<>",
                            BooleanComparisonType.NotEqualToExclamation => "<>",
                            BooleanComparisonType.NotLessThan => ">=",
                            BooleanComparisonType.NotGreaterThan => "<=",
                            _ => throw NotSupported(c)
                        };
                        string l = E(c.FirstExpression, out var lt), r = E(c.SecondExpression, out var rt);
                        // Text compared with a date is read as a date ('19000101', '2024-05-01 12:00'), as SQL Server converts it.
                        if ((lt?.IsDate ?? false) && c.SecondExpression is StringLiteral) r = $"tsql_todate({r}, {Lit(lt.Name)})";
                        if ((rt?.IsDate ?? false) && c.FirstExpression is StringLiteral) l = $"tsql_todate({l}, {Lit(rt.Name)})";
                        // A comparison with no column on either side still compares text without regard to case, as SQL Server does.
                        bool ci = (lt?.IsString ?? false) && (rt?.IsString ?? false) && !(c.FirstExpression is ColumnReferenceExpression) && !(c.SecondExpression is ColumnReferenceExpression);
                        return $"({l} {op} {r}{(ci ? " COLLATE TSQLCI" : "")})";
                    }
                case BooleanIsNullExpression n: return $"({E(n.Expression)} IS {(n.IsNot ? "NOT " : "")}NULL)";
                case InPredicate i:
                    {
                        string list = i.Subquery != null ? Query(i.Subquery.QueryExpression, out _) : string.Join(", ", i.Values.Select(v => E(v)));
                        return $"({E(i.Expression)} {(i.NotDefined ? "NOT " : "")}IN ({list}))";
                    }
                case LikePredicate l:
                    // T-SQL patterns ([abc], [^a], [_]) are matched by tsql_like, not SQLite's LIKE.
                    return $"(tsql_like({E(l.FirstExpression)}, {E(l.SecondExpression)}, {(l.EscapeExpression != null ? E(l.EscapeExpression) : "NULL")}) = {(l.NotDefined ? 0 : 1)})";
                case ExistsPredicate ex: return $"EXISTS ({Query(ex.Subquery.QueryExpression, out _)})";
                case BooleanTernaryExpression t:
                    return $"({E(t.FirstExpression)} {(t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "")}BETWEEN {E(t.SecondExpression)} AND {E(t.ThirdExpression)})";
                default: throw NotSupported(b);
            }
        }

        // ================= queries =================

        public void AddCte(WithCtesAndXmlNamespaces with, List<string> outSql)
        {
            if (with == null) return;
            var parts = new List<string>();
            foreach (var cte in with.CommonTableExpressions)
            {
                string name = cte.ExpressionName.Value;
                var names = cte.Columns.Select(c => c.Value).ToList();
                // A recursive CTE sees its own columns while its body is generated.
                if (names.Count > 0) ctes[name] = names.Select(n => new Col(n, null)).ToList();
                var sql = Query(cte.QueryExpression, out var cols);
                if (names.Count > 0) for (int i = 0; i < cols.Count && i < names.Count; i++) cols[i] = new Col(names[i], cols[i].Type);
                ctes[name] = cols;
                parts.Add(Q(name) + (names.Count > 0 ? "(" + string.Join(", ", names.Select(Q)) + ")" : "") + " AS (" + sql + ")");
            }
            outSql.Add("WITH RECURSIVE " + string.Join(", ", parts));
        }

        public string Query(QueryExpression q, out List<Col> cols)
        {
            string sql;
            switch (q)
            {
                case QuerySpecification s: sql = Spec(s, out cols); break;
                case QueryParenthesisExpression p: sql = Query(p.QueryExpression, out cols); break;
                case BinaryQueryExpression bq:
                    {
                        string a = Query(bq.FirstQueryExpression, out cols), b = Query(bq.SecondQueryExpression, out _);
                        string op = bq.BinaryQueryExpressionType switch
                        {
                            BinaryQueryExpressionType.Union => bq.All ? "UNION ALL" : "UNION",
                            BinaryQueryExpressionType.Except => "EXCEPT",
                            _ => "INTERSECT"
                        };
                        sql = $"SELECT * FROM ({a}) {op} SELECT * FROM ({b})";
                        break;
                    }
                default: throw NotSupported(q);
            }
            if (!(q is QuerySpecification))
            {
                if (q.OrderByClause != null)
                {
                    // ORDER BY of a UNION names the output columns.
                    var ob = string.Join(", ", q.OrderByClause.OrderByElements.Select(o =>
                        (o.Expression is ColumnReferenceExpression c ? Q(c.MultiPartIdentifier.Identifiers.Last().Value) : E(o.Expression))
                        + (o.SortOrder == SortOrder.Descending ? " DESC" : "")));
                    sql = $"SELECT * FROM ({sql}) ORDER BY {ob}";
                }
            }
            return sql;
        }

        string OrderBy(OrderByClause o) =>
            "ORDER BY " + string.Join(", ", o.OrderByElements.Select(x => E(x.Expression) + (x.SortOrder == SortOrder.Descending ? " DESC" : "")));

        public List<Src> FromSources(FromClause from, List<string> sqlParts)
        {
            var srcs = new List<Src>();
            if (from == null) return srcs;
            var refs = new List<string>();
            froms.Push(srcs);
            try { foreach (var t in from.TableReferences) refs.Add(TableRef(t, srcs)); }
            finally { froms.Pop(); }
            sqlParts.Add("FROM " + string.Join(", ", refs));
            return srcs;
        }

        string Spec(QuerySpecification s, out List<Col> cols)
        {
            var parts = new List<string>();
            var fromParts = new List<string>();
            var srcs = FromSources(s.FromClause, fromParts);
            froms.Push(srcs);
            try
            {
                cols = new List<Col>();
                var sel = new List<string>();
                foreach (var el in s.SelectElements)
                {
                    switch (el)
                    {
                        case SelectScalarExpression se:
                            {
                                string x = E(se.Expression, out var t);
                                string alias = se.ColumnName?.Value;
                                string name = alias ?? (se.Expression is ColumnReferenceExpression c && c.ColumnType == ColumnType.Regular
                                    ? (Resolve(null, c.MultiPartIdentifier.Identifiers.Last().Value)?.Name ?? c.MultiPartIdentifier.Identifiers.Last().Value) : "");
                                cols.Add(new Col(name, t));
                                sel.Add(x + " AS " + Q(name.Length == 0 ? "__c" + cols.Count : name));
                                break;
                            }
                        case SelectStarExpression st:
                            {
                                string qual = st.Qualifier?.Identifiers.Last().Value;
                                foreach (var src in srcs)
                                {
                                    if (qual != null && !src.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase)) continue;
                                    foreach (var c in src.Cols) { cols.Add(c); sel.Add(Q(src.Alias) + "." + Q(c.Name) + " AS " + Q(c.Name)); }
                                }
                                break;
                            }
                        case SelectSetVariable sv:
                            {
                                string x = E(sv.Expression, out var t);
                                cols.Add(new Col(sv.Variable.Name, t));
                                sel.Add(x);
                                break;
                            }
                        default: throw NotSupported(el);
                    }
                }
                parts.Add("SELECT " + (s.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", sel));
                parts.AddRange(fromParts);
                if (s.WhereClause != null) parts.Add("WHERE " + B(s.WhereClause.SearchCondition));
                // ROLLUP, CUBE and GROUPING SETS throw error 102 here, where SQL Server accepts
                // them.
                if (s.GroupByClause != null)
                    parts.Add("GROUP BY " + string.Join(", ", s.GroupByClause.GroupingSpecifications.Select(g =>
                        g is ExpressionGroupingSpecification eg ? E(eg.Expression) : throw NotSupported(g))));
                if (s.HavingClause != null) parts.Add("HAVING " + B(s.HavingClause.SearchCondition));
                if (s.OrderByClause != null) parts.Add(OrderBy(s.OrderByClause));
                // TOP's PERCENT and WITH TIES are not read, so the expression always becomes a
                // plain row count.
                if (s.TopRowFilter != null) parts.Add("LIMIT " + E(s.TopRowFilter.Expression));
                else if (s.OffsetClause != null) parts.Add($"LIMIT {(s.OffsetClause.FetchExpression != null ? E(s.OffsetClause.FetchExpression) : "-1")} OFFSET {E(s.OffsetClause.OffsetExpression)}");
                return string.Join(" ", parts);
            }
            finally { froms.Pop(); }
        }

        public string TableRef(TableReference t, List<Src> srcs)
        {
            switch (t)
            {
                case NamedTableReference n:
                    {
                        string alias = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value;
                        if (n.SchemaObject.SchemaIdentifier == null && ctes.TryGetValue(n.SchemaObject.BaseIdentifier.Value, out var cc))
                        {
                            srcs.Add(new Src(alias, cc));
                            return Q(n.SchemaObject.BaseIdentifier.Value) + " AS " + Q(alias);
                        }
                        string name = TableName(n.SchemaObject);
                        srcs.Add(new Src(alias, eng.TableCols(name)) { Table = name });
                        return Q(name) + " AS " + Q(alias);
                    }
                case VariableTableReference v:
                    {
                        string name = scope.TableVar(v.Variable.Name), alias = v.Alias?.Value ?? v.Variable.Name;
                        srcs.Add(new Src(alias, eng.TableCols(name)) { Table = name });
                        return Q(name) + " AS " + Q(alias);
                    }
                case QueryDerivedTable d:
                    {
                        froms.Push(new List<Src>());
                        string sql; List<Col> cols;
                        try { sql = Query(d.QueryExpression, out cols); } finally { froms.Pop(); }
                        if (d.Columns.Count > 0) cols = cols.Select((c, i) => new Col(i < d.Columns.Count ? d.Columns[i].Value : c.Name, c.Type)).ToList();
                        srcs.Add(new Src(d.Alias.Value, cols));
                        var colList = d.Columns.Count > 0 ? "(" + string.Join(", ", d.Columns.Select(c => Q(c.Value))) + ")" : "";
                        if (colList.Length > 0) return $"(SELECT * FROM ({sql}) AS __d) AS {Q(d.Alias.Value)}";
                        return $"({sql}) AS {Q(d.Alias.Value)}";
                    }
                case QualifiedJoin j:
                    {
                        string a = TableRef(j.FirstTableReference, srcs), b = TableRef(j.SecondTableReference, srcs);
                        string kind = j.QualifiedJoinType switch
                        {
                            QualifiedJoinType.Inner => "INNER JOIN",
                            QualifiedJoinType.LeftOuter => "LEFT JOIN",
                            QualifiedJoinType.RightOuter => "RIGHT JOIN",
                            _ => "FULL JOIN"
                        };
                        return $"{a} {kind} {b} ON {B(j.SearchCondition)}";
                    }
                case UnqualifiedJoin u:
                    {
                        // Only CROSS JOIN passes; CROSS APPLY and OUTER APPLY stop with error 102,
                        // though SQL Server runs them.
                        if (u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw NotSupported(u);
                        return $"{TableRef(u.FirstTableReference, srcs)} CROSS JOIN {TableRef(u.SecondTableReference, srcs)}";
                    }
                case JoinParenthesisTableReference p: return "(" + TableRef(p.Join, srcs) + ")";
                default: throw NotSupported(t);
            }
        }

        /// <summary>Generates an expression with the given sources in view (targets of UPDATE/DELETE/MERGE, OUTPUT).</summary>
        public string WithSources(List<Src> srcs, Func<string> f)
        {
            froms.Push(srcs);
            try { return f(); } finally { froms.Pop(); }
        }
    }
}
