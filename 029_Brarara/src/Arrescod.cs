/*
 * Keeps one row of the arrescod table in an array of six SqlParameter objects. That array is both
 * the record buffer handed to SqlInterface and the storage behind the typed properties and the
 * indexer. Open gets a table number from SqlInterface, and Find, Save, Delete, Reread, FileDef and
 * ZeroFile then pass that number together with the buffer. _found and _status record whether the
 * buffer holds a current record. _openStatus is set to 0 by Close, to 1 by Open and ZeroFile, and
 * to 3 by a successful Find. DESCRIPTION is a composite field stored across DESCRIPTION_1 and
 * DESCRIPTION_2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Arrescod : AbstractTable
    {
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the last Find, Save or Reread and is returned by Found(). Reread
        /// copies it into _status.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True while the buffer is known to hold a database record. Reread only queries
        /// SqlInterface while this is set, and Clear, Delete and ZeroFile reset it.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Stays 0 until Open assigns it, so any SqlInterface call made before Open passes 0 as the
        /// table number.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;

        /// <summary>
        /// The record buffer in column order: 0 RECNUM, 1 REASON_SUBCODE, 2 REASON_CODE, 3
        /// DESCRIPTION_1, 4 DESCRIPTION_2, 5 COLUMN_ORDER. The constructor, Clear, the properties
        /// and indexer cases 0 to 5 all rely on these positions, so a reorder must be matched in
        /// each.
        /// </summary>
        internal SqlParameter[] paramSQLarrescod = new SqlParameter[6];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "arrescod";
        /// <summary>
        /// Position of the composite DESCRIPTION field, which has no parameter of its own. Its
        /// count is added to the parameter count in Contains and Ordinal, giving 6 + 1 = 7 columns,
        /// which matches indexer positions 0 to 6.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 6 };
        /// <summary>
        /// Keeps the shared SqlInterface passed in and declares each parameter with its SQL type.
        /// Text columns also get their VarChar size (6, 6, 10, 10), which MaxLength, Precision and
        /// Scale read through Utilities.
        /// </summary>
        public Arrescod(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLarrescod[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLarrescod[1] = new SqlParameter("@REASON_SUBCODE", SqlDbType.VarChar, 6);
            paramSQLarrescod[2] = new SqlParameter("@REASON_CODE", SqlDbType.VarChar, 6);
            paramSQLarrescod[3] = new SqlParameter("@DESCRIPTION_1", SqlDbType.VarChar, 10);
            paramSQLarrescod[4] = new SqlParameter("@DESCRIPTION_2", SqlDbType.VarChar, 10);
            paramSQLarrescod[5] = new SqlParameter("@COLUMN_ORDER", SqlDbType.Decimal);
            // A new SqlParameter has a null Value, so without this call the string getters'
            // Value.ToString() would throw a NullReferenceException on first use.
            Clear();
        }
        /// <summary>
        /// Resets the buffer to a blank record, with empty strings for text and 0 for numbers. It
        /// also marks that no record is current, so Reread does nothing until a Find or Save
        /// succeeds.
        /// </summary>
        public override void Clear()
        {
            paramSQLarrescod[0].Value = 0;
            paramSQLarrescod[1].Value = string.Empty;
            paramSQLarrescod[2].Value = string.Empty;
            paramSQLarrescod[3].Value = string.Empty;
            paramSQLarrescod[4].Value = string.Empty;
            paramSQLarrescod[5].Value = 0;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Only resets local state. Nothing is sent to SqlInterface, and the table number and
        /// buffer contents stay as they were.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Hands the current buffer to SqlInterface for deletion and then drops the current-record
        /// flags whatever happened. This method does not blank the field values itself.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLarrescod, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload declares locals for the values the caller did not ask for
        /// and delegates to the seven-argument overload. All variants therefore report the same
        /// figures, and the extra values are discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed here at 0, 1 and an empty string. Only
        /// the four row and column figures come from SqlGetTableStats, for the table number that
        /// Open assigned.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports the stored _fileName, _openStatus and _fileMode without querying the database.
        /// The result reflects only the last Open, Close, Find or ZeroFile on this object.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// Passes relativeOperator and index straight through to SqlGetRecord together with the
        /// buffer. The boolean result sets _found, _status and the caller's FOUND alike. Only a hit
        /// moves _openStatus to 3, so a miss leaves it at its previous value.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLarrescod, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
        /// <summary>
        /// Must run before any record or statistics call, because it is where _tableNumber is set.
        /// It also clears _status so that a buffer left from earlier is not treated as current,
        /// while _found is left unchanged.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("arrescod");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        public override void Relate()
        {
        }
        /// <summary>
        /// With no current record, nothing is fetched and _status simply takes the value of _found.
        /// Otherwise the outcome of SqlReread decides both flags, so a failed reread leaves the
        /// object with no current record.
        /// </summary>
        public override void Reread()
        {
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLarrescod, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// The outcome of SqlPutRecord becomes both _found and _status. After a successful save the
        /// buffer counts as the current record, and Reread may fetch it again.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLarrescod, _tableNumber);
            _status = _found;
        }
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Truncates the table through SqlInterface, then forces both flags to false whatever that
        /// call returned. It sets _openStatus back to 1 and blanks the buffer, leaving the object
        /// as if freshly opened.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        /// <summary>
        /// One Utilities instance per table object. The helper methods below forward to it with
        /// this object's parameter array, or with the field-name list, table number and column
        /// count.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Adds the current row to a DataTable, overwriting a row if a row with 
        /// the same primary key is already in the table.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarrescod);
        }
        /// <summary>
        /// Indicates whether an array contains a value.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarrescod.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Returns a DataTable object with default properties.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLarrescod);
        }
        /// <summary>
        /// Returns a value of true if a record was found.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// Returns the length of a column.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLarrescod);
        }
        /// <summary>
        /// Returns the position of a column by its name.
        /// </summary>;
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarrescod.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// If the Type of a table column is a decimal, the Precision property set the maximum number of
        /// digits, both left and right of the decimal.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLarrescod);
        }
        /// <summary>
        /// If the Type of a table column is a decimal, the Scale property set the maximum number of digits
        /// to the right of the decimal.
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLarrescod);
        }
        /// <summary>
        /// Returns the internal table number.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLarrescod[0].Value);
            }
            set
            {
                paramSQLarrescod[0].Value = value;
            }
        }
        /// <summary>
        /// Each string getter trims trailing spaces from the stored value, so "AB    " reads back
        /// as "AB". The setter stores exactly what it is given, without trimming or padding.
        /// </summary>
        public string REASON_SUBCODE
        {
            get
            {
                return paramSQLarrescod[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarrescod[1].Value = value;
            }
        }
        public string REASON_CODE
        {
            get
            {
                return paramSQLarrescod[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarrescod[2].Value = value;
            }
        }
        public string DESCRIPTION_1
        {
            get
            {
                return paramSQLarrescod[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarrescod[3].Value = value;
            }
        }
        public string DESCRIPTION_2
        {
            get
            {
                return paramSQLarrescod[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarrescod[4].Value = value;
            }
        }
        /// <summary>
        /// Convert.ToDecimal also accepts a numeric string or another number type stored through
        /// the indexer, whose setter performs no conversion.
        /// </summary>
        public decimal COLUMN_ORDER
        {
            get
            {
                return Convert.ToDecimal(paramSQLarrescod[5].Value);
            }
            set
            {
                paramSQLarrescod[5].Value = value;
            }
        }
        /// <summary>
        /// Overlap of Field NO-COLUMN: DESCRIPTION
        /// </summary>
        public string DESCRIPTION
        {
            get
            {
                // Pads or cuts each half to exactly 10 characters before joining, so the halves
                // keep fixed positions. For example, DESCRIPTION_1 "ABC" and DESCRIPTION_2 "XYZ"
                // read as "ABC       XYZ", and only trailing spaces of the whole are trimmed.
                return (DESCRIPTION_1.PadRight(10).Substring(0, 10) + DESCRIPTION_2.PadRight(10).Substring(0, 10)).TrimEnd();
            }
            set
            {
                // The value is padded to 20 characters and split at position 10. The existing half
                // is padded to 10 and all 10 characters are removed before the new piece is
                // inserted, so old content is fully replaced. Setting "ABCDEFGHIJKLMNO" gives
                // DESCRIPTION_1 "ABCDEFGHIJ" and DESCRIPTION_2 "KLMNO     ", and any characters
                // past 20 are dropped.
                DESCRIPTION_1 = DESCRIPTION_1.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
                // Takes characters 10 to 19 of the padded value. A value of 10 characters or fewer
                // therefore leaves DESCRIPTION_2 as ten spaces, which reads back as empty.
                DESCRIPTION_2 = DESCRIPTION_2.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
            }
        }
        /// <summary>
        /// Provides array style access to the fields of the record,
        /// with a base index 0.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Cases 0 to 5 return the same conversions as the named properties, and case 6
                // repeats the DESCRIPTION getter's fixed-width join.
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLarrescod[0].Value);
                    case 1: return paramSQLarrescod[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLarrescod[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLarrescod[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLarrescod[4].Value.ToString().TrimEnd();
                    case 5: return Convert.ToDecimal(paramSQLarrescod[5].Value);
                    case 6: return (DESCRIPTION_1.PadRight(10).Substring(0, 10) + DESCRIPTION_2.PadRight(10).Substring(0, 10)).TrimEnd();
                }
                // Any index outside 0 to 6 returns an empty string instead of throwing, so a wrong
                // index goes unreported.
                return string.Empty;
            }
            set
            {
                // Cases 0 to 5 store the object as given, without the typing the named setters
                // impose. An index outside 0 to 6 is ignored without error.
                switch (index)
                {
                    case 0:
                        paramSQLarrescod[0].Value = value;
                        break;
                    case 1:
                        paramSQLarrescod[1].Value = value;
                        break;
                    case 2:
                        paramSQLarrescod[2].Value = value;
                        break;
                    case 3:
                        paramSQLarrescod[3].Value = value;
                        break;
                    case 4:
                        paramSQLarrescod[4].Value = value;
                        break;
                    case 5:
                        paramSQLarrescod[5].Value = value;
                        break;
                    case 6:
                        // Uses the same split as the DESCRIPTION setter and calls ToString on
                        // value, so any object can be assigned. A null value throws a
                        // NullReferenceException here.
                        DESCRIPTION_1 = DESCRIPTION_1.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
                        DESCRIPTION_2 = DESCRIPTION_2.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
                        break;
                }
            }
        }
    }
}
