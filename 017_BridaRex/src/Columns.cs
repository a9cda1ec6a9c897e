using System;
using System.Collections.Generic;

namespace Brarara
{
    /// <summary>
    /// One row read by Data.FindARow: its columns in the order of the select list. An empty
    /// list means that no row was found.
    /// </summary>
    public class Columns
    {
        private readonly List<Column> items = new List<Column>();

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(Column column)
        {
            items.Add(column);
        }

        /// <summary>
        /// The column at the given position of the select list, counted from 0.
        /// </summary>
        public Column Column(int index)
        {
            return items[index];
        }
    }

    /// <summary>
    /// One value of a row, with its column name and field type. A NULL reads as an empty string,
    /// zero, or 1900-01-01 (the date SQL Server stores as zero).
    /// </summary>
    public class Column
    {
        private readonly string name;
        private readonly Type type;
        private readonly object value;

        public Column(string name, Type type, object value)
        {
            this.name = name;
            this.type = type;
            this.value = value;
        }

        private bool IsNull
        {
            get { return value == null || value == DBNull.Value; }
        }

        public string AsString()
        {
            return IsNull ? string.Empty : Convert.ToString(value);
        }

        public decimal AsDecimal()
        {
            return IsNull ? 0M : Convert.ToDecimal(value);
        }

        public DateTime AsDateTime()
        {
            return IsNull ? new DateTime(1900, 1, 1) : Convert.ToDateTime(value);
        }
    }
}
