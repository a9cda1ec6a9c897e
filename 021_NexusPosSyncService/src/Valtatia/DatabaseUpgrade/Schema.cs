using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Valtatia.DatabaseUpgrade
{
    /// <summary>
    /// Brings a database up to a target schema: reads the target from XML, reads what the database
    /// holds, and writes the scripts that add the missing tables and columns. Nothing is dropped
    /// or altered.
    /// </summary>
    public static class Schema
    {
        public static Database LoadSchema(Stream sXml)
        {
            return (Database)new XmlSerializer(typeof(Database)).Deserialize(sXml);
        }

        /// <summary>
        /// The tables and columns the database holds, of the tables the target names.
        /// </summary>
        public static Database GetDatabaseSchema(SqlConnection scConnection, SqlTransaction stTransaction, Database dTarget)
        {
            var dCurrent = new Database();
            const string strSql = "SELECT [TABLE_NAME], [COLUMN_NAME], [DATA_TYPE], [IS_NULLABLE] FROM [INFORMATION_SCHEMA].[COLUMNS] ORDER BY [TABLE_NAME], [ORDINAL_POSITION]";
            using (var scCommand = new SqlCommand(strSql, scConnection, stTransaction))
            using (var drReader = scCommand.ExecuteReader())
            {
                while (drReader.Read())
                {
                    string strTable = drReader.GetString(0);
                    if (dTarget.FindTable(strTable) == null)
                        continue;
                    Table tTable = dCurrent.FindTable(strTable);
                    if (tTable == null)
                    {
                        tTable = new Table { Name = strTable };
                        dCurrent.Tables.Add(tTable);
                    }
                    tTable.Columns.Add(new Column { Name = drReader.GetString(1), Type = drReader.GetString(2), Nullable = drReader.GetString(3) == "YES" });
                }
            }
            return dCurrent;
        }

        /// <summary>
        /// One CREATE TABLE per missing table and one ALTER TABLE ... ADD per missing column. The
        /// name of each table that gets a script is added to lstTableList.
        /// </summary>
        public static List<string> GenerateUpgradeScripts(Database dCurrent, Database dTarget, List<string> lstTableList)
        {
            var lstScripts = new List<string>();
            foreach (Table tTarget in dTarget.Tables)
            {
                Table tCurrent = dCurrent.FindTable(tTarget.Name);
                if (tCurrent == null)
                {
                    var lstDefinitions = tTarget.Columns.Select(c => c.Definition()).ToList();
                    var lstKey = tTarget.Columns.Where(c => c.PrimaryKey).Select(c => "[" + c.Name + "]").ToList();
                    if (lstKey.Count > 0)
                        lstDefinitions.Add(string.Format("CONSTRAINT [PK_{0}] PRIMARY KEY ({1})", tTarget.Name, string.Join(", ", lstKey)));
                    lstScripts.Add(string.Format("CREATE TABLE [{0}] ({1})", tTarget.Name, string.Join(", ", lstDefinitions)));
                    lstTableList.Add(tTarget.Name);
                }
                else
                {
                    bool blnChanged = false;
                    foreach (Column cTarget in tTarget.Columns)
                    {
                        if (tCurrent.FindColumn(cTarget.Name) == null)
                        {
                            lstScripts.Add(string.Format("ALTER TABLE [{0}] ADD {1}", tTarget.Name, cTarget.Definition()));
                            blnChanged = true;
                        }
                    }
                    if (blnChanged)
                        lstTableList.Add(tTarget.Name);
                }
            }
            return lstScripts;
        }
    }
}
