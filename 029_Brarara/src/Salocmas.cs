/*
 * Holds one row of the salocmas table in an array of six SQL parameters and moves it to and from
 * the database through the shared SqlInterface. Open asks the interface for a table number, and
 * every later Find, Reread, Save, Delete, ZeroFile and FileDef call passes that number along;
 * until Open runs it is 0. Find, Reread and Save store the interface's boolean result in both
 * _found and _status. Clear, Close, Delete and ZeroFile reset both flags to false. The typed
 * properties and the integer indexer read and write the parameter values directly, so the array is
 * the only copy of the current record.
 */
using System;
using System.Data;

namespace Brarara
{
    #region class Salocmas
    public class Salocmas:AbstractTable
    {
        /// <summary>
        /// Database access object handed in by the caller. This class only keeps the reference and
        /// never creates one.
        /// </summary>
        internal SqlInterface SqlInterface;

        internal bool _fileIsOpen = false;
        /// <summary>
        /// Find, Save and Reread give _found and _status the same value, and Clear, Close, Delete
        /// and ZeroFile set both to false. Open clears only _status. Reread checks _status to
        /// decide whether there is a current record to read again.
        /// </summary>
        internal bool _found = false;
        internal bool _status = false;

        /// <summary>
        /// Set from SqlInterface.SqlOpenTable in Open. It stays 0 until Open runs, and Close leaves
        /// it unchanged.
        /// </summary>
        internal int _tableNumber = 0;
        /// <summary>
        /// Only reported by FileStat. Nothing in this class changes it from 0.
        /// </summary>
        internal int _fileMode = 0;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that succeeds. FileStat
        /// hands the value out.
        /// </summary>
        internal int _openStatus = 0;

        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Current-record buffer with one parameter per column, positions 0 to 5 in column order.
        /// The properties, the indexer and every SqlInterface call all share this array.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsalocmas = new System.Data.SqlClient.SqlParameter[6];

        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Reported by FileStat and used by CreateDataTable. Open passes the same text as a literal
        /// and does not read this field.
        /// </summary>
        internal string _fileName = "salocmas";
        /// <summary>
        /// There are no computed columns here, so Contains and Ordinal get a column count of 6 + 0
        /// = 6.
        /// </summary>
        internal int[] overlapFieldNumbers = { };

        // Constructor
        public Salocmas(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // Only the VarChar parameters get a size (5, 15 and 100). The Decimal parameters have
            // no precision or scale set here.
            paramSQLsalocmas[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsalocmas[1] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsalocmas[2] = new System.Data.SqlClient.SqlParameter("@LOCATION", System.Data.SqlDbType.VarChar, 15);
            paramSQLsalocmas[3] = new System.Data.SqlClient.SqlParameter("@PICK_ORDER", System.Data.SqlDbType.Decimal);
            paramSQLsalocmas[4] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsalocmas[5] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // Clear runs last so that every parameter Value is non-null before any getter can run.
            // A null Value would make the string getters' ToString call throw.
            this.Clear();
        }

        //----------------------------------------------------------------------------------
        // Method - Clear
        //
        // This clears the current record.
        //----------------------------------------------------------------------------------
        public override void Clear()
        {
            // Numeric columns get the int 0 and text columns an empty string. The getters' Convert
            // and ToString calls accept both without error.
            paramSQLsalocmas[0].Value = 0;
            paramSQLsalocmas[1].Value = string.Empty;
            paramSQLsalocmas[2].Value = string.Empty;
            paramSQLsalocmas[3].Value = 0;
            paramSQLsalocmas[4].Value = 0;
            paramSQLsalocmas[5].Value = string.Empty;

            // A cleared buffer counts as no current record, so a following Reread makes no
            // database call.
            _status = false;
            _found = false;
        }

        //----------------------------------------------------------------------------------
        // Method - Close
        //
        // This closes access to the table.
        //----------------------------------------------------------------------------------
        public override void Close()
        {
            _status = false;
            _found = false;
            // Only resets flags and status. No SqlInterface call is made.
            _fileIsOpen = false;

            _openStatus = 0;
        }

        //----------------------------------------------------------------------------------
        // Method - Delete
        //
        // This deletes the current record and/or deletes index records.
        //----------------------------------------------------------------------------------
        public override void Delete()
        {
            // The whole current buffer goes to SqlDeleteRecord together with the table number.
            // Afterwards the buffer keeps its values and only the flags are reset.
            SqlInterface.SqlDeleteRecord(ref paramSQLsalocmas, _tableNumber);

            _status = false;
            _found = false;
        }

        //----------------------------------------------------------------------------------
        // Method - FileDef
        //
        // This returns the file definition
        //----------------------------------------------------------------------------------
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter FileDef overload fills the outputs it does not expose with throwaway
            // locals and forwards to the seven-argument form, so all overloads go through one
            // SqlGetTableStats call.
            int  MaximumNumberOfRows = 0;
            int  NumberofColumns = 0;
            int  RowLength = 0;
            int  Flags = 0;
            int  FileVersion = 0;
            string  CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberofColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int   NumberofColumns = 0;
            int   RowLength = 0;
            int   Flags = 0;
            int   FileVersion = 0;
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberofColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int   RowLength = 0;
            int   Flags = 0;
            int   FileVersion = 0;
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int   Flags = 0;
            int   FileVersion = 0;
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int   FileVersion = 0;
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, version and compression are fixed here (0, 1 and empty). Only the four
            // statistics come from SqlGetTableStats, for the table number Open obtained.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        //----------------------------------------------------------------------------------
        // Method - FileStat
        //
        // This returns the file status
        //----------------------------------------------------------------------------------
        public override void FileStat(ref string  Filename, ref int  OpenStatus)
        {
            // Throwaway local so that the two-argument form can reuse the three-argument one.
            int  FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        //----------------------------------------------------------------------------------
        // Method - Find
        //
        // This permits you to find a record in a specific index.
        //----------------------------------------------------------------------------------
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index go unchanged to SqlGetRecord, along with the buffer
            // passed by reference. The boolean result becomes both _found and _status.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsalocmas, _tableNumber, relativeOperator, index);
            _status = _found;
            // A miss leaves _openStatus as it was: 1 after Open, or 3 from an earlier hit.
            if (_found) _openStatus = 3;
            // The caller gets the same result through FOUND that Found() returns afterwards.
            FOUND = _found;
        }

        //----------------------------------------------------------------------------------
        // Method - Open
        //
        // This opens access to the table and its associated index files.
        //----------------------------------------------------------------------------------
        public override void Open()
        {
            // The returned number identifies this table in every later SqlInterface call made by
            // this object.
            _tableNumber = SqlInterface.SqlOpenTable("salocmas");

            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        //----------------------------------------------------------------------------------
        // Method - Relate
        //
        // This relates a value in one database table to another.
        //----------------------------------------------------------------------------------
        public override void Relate()
        {
        }

        //----------------------------------------------------------------------------------
        // Method - Reread
        //
        // This rereads the last read record with an exclusive lock.
        //----------------------------------------------------------------------------------
        public override void Reread()
        {
            // With no current record (_status false) no database call is made, and _status just
            // takes the current value of _found.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsalocmas, _tableNumber);
            _status = _found;
        }

        //----------------------------------------------------------------------------------
        // Method - Save
        //
        // This writes a new record.
        //----------------------------------------------------------------------------------
        public override void Save()
        {
            // SqlPutRecord's boolean result goes to both flags, so Found() afterwards returns
            // whether the put succeeded.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsalocmas, _tableNumber);
            _status = _found;
        }

        //----------------------------------------------------------------------------------
        // Method - Unlock
        //
        // This unlocks the record lock.
        //----------------------------------------------------------------------------------
        public override void Unlock()
        {
            // SqlUnlock takes no table number, so this call is not tied to _tableNumber.
            SqlInterface.SqlUnlock();
        }

        //----------------------------------------------------------------------------------
        // Method - ZeroFile
        //
        // This deletes all of the records in the table.
        //----------------------------------------------------------------------------------
        public override void ZeroFile()
        {
            // After truncation the object is in the same state as right after Open: no current
            // record, _openStatus 1 and a cleared buffer.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            _status = false;
            _found = false;

            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Hands dt and the current buffer to the shared helper. CreateDataTable builds its
            // table from the same parameter array.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsalocmas);
        }

        public bool Contains(string ColumnName)
        {
            // The lookup goes through SqlInterface's field-name list for this table and is limited
            // to 6 columns: six parameters plus no overlap columns.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsalocmas.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLsalocmas);
        }

        public bool Found()
        {
            return this._found;
        }

        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale work only from the parameter definitions set in the
            // constructor, with no database call.
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLsalocmas);
        }

        public int Ordinal(string ColumnName)
        {
            // Uses the same field-name list and 6-column limit as Contains.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsalocmas.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLsalocmas);
        }

        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLsalocmas);
        }

        public int TableNumber()
        {
            return this._tableNumber;
        }

        //----------------------------------------------------------------------------------
        // Table Columns
        //----------------------------------------------------------------------------------
        public int RECNUM
        {
            // Convert.ToInt32 accepts the int 0 left by Clear as well as any other numeric Value.
            get { return Convert.ToInt32(paramSQLsalocmas[0].Value); }
            set { paramSQLsalocmas[0].Value = value; }
        }

        public string WAREHOUSE
        {
            // Trailing blanks are trimmed only on read. The setter stores the value exactly as
            // given.
            get { return paramSQLsalocmas[1].Value.ToString().TrimEnd(); }
            set { paramSQLsalocmas[1].Value = value; }
        } // end WAREHOUSE

        public string LOCATION
        {
            get { return paramSQLsalocmas[2].Value.ToString().TrimEnd(); }
            set { paramSQLsalocmas[2].Value = value; }
        } // end LOCATION

        public decimal PICK_ORDER
        {
            get { return Convert.ToDecimal(paramSQLsalocmas[3].Value); }
            set { paramSQLsalocmas[3].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsalocmas[4].Value); }
            set { paramSQLsalocmas[4].Value = value; }
        }

        public string SPARE_STR
        {
            get { return paramSQLsalocmas[5].Value.ToString().TrimEnd(); }
            set { paramSQLsalocmas[5].Value = value; }
        }



        //This indexer permits you to reference a property by its index value in an enumerated list.
        public object this[int index]
        {
            // Indexes 0 to 5 match the parameter positions and apply the same conversions as the
            // typed properties. Any other index returns an empty string instead of throwing.
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsalocmas[0].Value);
                    case 1:
                        return paramSQLsalocmas[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsalocmas[2].Value.ToString().TrimEnd();
                    case 3:
                        return Convert.ToDecimal(paramSQLsalocmas[3].Value);
                    case 4:
                        return Convert.ToDecimal(paramSQLsalocmas[4].Value);
                    case 5:
                        return paramSQLsalocmas[5].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // Values are stored without conversion, and an unknown index is silently ignored.
                // A wrong type shows up only when a getter converts it.
                switch (index)
                {
                    case 0:
                        paramSQLsalocmas[0].Value = value;
                        break;
                    case 1:
                        paramSQLsalocmas[1].Value = value;
                        break;
                    case 2:
                        paramSQLsalocmas[2].Value = value;
                        break;
                    case 3:
                        paramSQLsalocmas[3].Value = value;
                        break;
                    case 4:
                        paramSQLsalocmas[4].Value = value;
                        break;
                    case 5:
                        paramSQLsalocmas[5].Value = value;
                        break;
                    }
            }
        }
    } // end of class
    #endregion class Salocmas
}
