using System.Collections.Generic;
using System.Xml.Serialization;

namespace Valtatia.DatabaseUpgrade
{
    /// <summary>
    /// A database schema: its tables and their columns. Read from an XML schema file, or from a
    /// live database by Schema.GetDatabaseSchema.
    /// </summary>
    [XmlRoot("Database")]
    public class Database
    {
        [XmlElement("Table")]
        public List<Table> Tables { get; } = new List<Table>();

        public Table FindTable(string strName) => Tables.Find(t => string.Equals(t.Name, strName, System.StringComparison.OrdinalIgnoreCase));
    }

    public class Table
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("Column")]
        public List<Column> Columns { get; } = new List<Column>();

        public Column FindColumn(string strName) => Columns.Find(c => string.Equals(c.Name, strName, System.StringComparison.OrdinalIgnoreCase));
    }

    public class Column
    {
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>The SQL Server type as written in a column definition, e.g. varchar(50).</summary>
        [XmlAttribute]
        public string Type { get; set; }

        [XmlAttribute]
        public bool Nullable { get; set; }

        [XmlAttribute]
        public bool Identity { get; set; }

        [XmlAttribute]
        public bool PrimaryKey { get; set; }

        /// <summary>The definition used in CREATE TABLE and ALTER TABLE ... ADD.</summary>
        public string Definition() => string.Format("[{0}] {1}{2} {3}", Name, Type, Identity ? " IDENTITY(1,1)" : string.Empty, Nullable ? "NULL" : "NOT NULL");
    }
}
