// Stand-in for SQL Server (stubs/SqlServerStandIn): the catalog views the project's code reads (sys.objects, sys.tables,
// sys.procedures, sys.sql_modules, sys.columns, INFORMATION_SCHEMA.TABLES/COLUMNS/ROUTINES), as SQLite temp views over its schema.
namespace SqlServerStandIn
{
    static class SystemViews
    {
        /// <summary>
        /// Names starting with two underscores are hidden along with SQLite's own, so a user table
        /// with such a name is missing from these views. SQL Server lists it.
        /// </summary>
        const string UserTables = "type IN ('table','view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!' AND name NOT LIKE '!_!_%' ESCAPE '!'";
        const string UserTablesM = "m.type IN ('table','view') AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!' AND m.name NOT LIKE '!_!_%' ESCAPE '!'";

        /// <summary>
        /// Every object gets one fixed create_date and modify_date text, schema 1 (dbo) and
        /// parent_object_id 0. SQL Server reports each object's real times, schema and parent.
        /// </summary>
        public const string Sql = @"
CREATE TEMP VIEW IF NOT EXISTS ""sys.objects"" AS
  SELECT name AS name, rowid AS object_id, 1 AS schema_id, 0 AS parent_object_id,
         CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS type, CASE type WHEN 'view' THEN 'VIEW' ELSE 'USER_TABLE' END AS type_desc,
         0 AS is_ms_shipped, '2000-01-01 00:00:00.000' AS create_date, '2000-01-01 00:00:00.000' AS modify_date
  FROM main.sqlite_master WHERE " + UserTables + @"
  UNION ALL SELECT name, 1000000 + rowid, 1, 0, 'P', 'SQL_STORED_PROCEDURE', 0, '2000-01-01 00:00:00.000', '2000-01-01 00:00:00.000' FROM main.__procs
  UNION ALL SELECT name, 2000000 + rowid, 1, 0, 'U', 'USER_TABLE', 0, '2000-01-01 00:00:00.000', '2000-01-01 00:00:00.000'
  FROM temp.sqlite_master WHERE type = 'table' AND name LIKE '#%';
CREATE TEMP VIEW IF NOT EXISTS ""sys.tables"" AS SELECT * FROM ""sys.objects"" WHERE type = 'U';
CREATE TEMP VIEW IF NOT EXISTS ""sys.views"" AS SELECT * FROM ""sys.objects"" WHERE type = 'V';
CREATE TEMP VIEW IF NOT EXISTS ""sys.procedures"" AS SELECT * FROM ""sys.objects"" WHERE type = 'P';
CREATE TEMP VIEW IF NOT EXISTS ""sys.sql_modules"" AS SELECT 1000000 + rowid AS object_id, definition AS definition FROM main.__procs;
CREATE TEMP VIEW IF NOT EXISTS ""sys.schemas"" AS SELECT 1 AS schema_id, 'dbo' AS name;
CREATE TEMP VIEW IF NOT EXISTS ""sys.columns"" AS
  SELECT m.rowid AS object_id, p.name AS name, p.cid + 1 AS column_id, tsql_maxlen(p.type) AS max_length,
         ifnull(tsql_prec(p.type), 0) AS precision, ifnull(tsql_scale(p.type), 0) AS scale,
         CASE WHEN p.""notnull"" OR p.pk THEN 0 ELSE 1 END AS is_nullable,
         CASE WHEN p.type IN ('INTEGER','Integer') AND p.pk = 1 THEN 1 ELSE 0 END AS is_identity
  FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE " + UserTablesM + @";
CREATE TEMP VIEW IF NOT EXISTS ""INFORMATION_SCHEMA.TABLES"" AS
  SELECT '{db}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE
  FROM main.sqlite_master WHERE " + UserTables + @";
CREATE TEMP VIEW IF NOT EXISTS ""INFORMATION_SCHEMA.COLUMNS"" AS
  SELECT '{db}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION,
         p.dflt_value AS COLUMN_DEFAULT, CASE WHEN p.""notnull"" OR p.pk THEN 'NO' ELSE 'YES' END AS IS_NULLABLE,
         tsql_typename(p.type) AS DATA_TYPE, tsql_charlen(p.type) AS CHARACTER_MAXIMUM_LENGTH,
         tsql_charlen(p.type) AS CHARACTER_OCTET_LENGTH, tsql_prec(p.type) AS NUMERIC_PRECISION, tsql_scale(p.type) AS NUMERIC_SCALE,
         CASE WHEN tsql_typename(p.type) LIKE '%char%' OR tsql_typename(p.type) LIKE '%text' THEN 'SQL_Latin1_General_CP1_CI_AS' END AS COLLATION_NAME
  FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE " + UserTablesM + @";
CREATE TEMP VIEW IF NOT EXISTS ""INFORMATION_SCHEMA.ROUTINES"" AS
  SELECT '{db}' AS ROUTINE_CATALOG, 'dbo' AS ROUTINE_SCHEMA, name AS ROUTINE_NAME, 'PROCEDURE' AS ROUTINE_TYPE, definition AS ROUTINE_DEFINITION
  FROM main.__procs;
";
    }
}
