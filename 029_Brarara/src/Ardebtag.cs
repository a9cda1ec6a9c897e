/*
 * Holds one row of the ardebtag table as eight SqlParameter objects, one per column, and moves it
 * between memory and the database through the SqlInterface given to the constructor. Open fetches
 * the table number that Find, Reread, Save, Delete, FileDef and ZeroFile pass on together with the
 * whole array by reference. The typed properties and the integer indexer both read and write those
 * parameter Values, so either way of setting a column changes what Save writes. The flags _found,
 * _status and _openStatus track the last operation's outcome.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Brarara
{
	public class Ardebtag : AbstractTable
    {
        #region WrapperCode

		internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// _found records the last Find, Save or Reread result. _status decides whether Reread
        /// calls the database, and Open clears _status without touching _found.
        /// </summary>
        internal bool _found;
        internal bool _status;
        /// <summary>
        /// Remains 0 until Open assigns the value from SqlOpenTable, and every table call passes it
        /// on.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Holds 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot i is column i, in the same order the properties and both indexer switches use.
        /// Changing a column means editing the constructor, Clear, its property and both indexer
        /// branches together.
        /// </summary>
        internal SqlParameter[] paramSQLardebtag = new SqlParameter[8];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for the date setters, because SQL Server datetime cannot store earlier dates.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "ardebtag";
    /// <summary>
    /// Empty, so Contains and Ordinal pass a column count of 8 + 0 = 8.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[] { };
        /// <summary>
        /// Builds the typed parameters, giving the VarChar ones their sizes (10, 10, 60 and 9).
        /// Clear then fills the Values before any getter can run.
        /// </summary>
        public Ardebtag(ref SqlInterface SQLInt)
		{
            SqlInterface = SQLInt;
            paramSQLardebtag[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLardebtag[1] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
            paramSQLardebtag[2] = new SqlParameter("@TAG_CODE", SqlDbType.VarChar, 10);
            paramSQLardebtag[3] = new SqlParameter("@DATE", SqlDbType.DateTime);
            paramSQLardebtag[4] = new SqlParameter("@NUMBER", SqlDbType.Decimal);
            paramSQLardebtag[5] = new SqlParameter("@STRING", SqlDbType.VarChar, 60);
            paramSQLardebtag[6] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLardebtag[7] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 9);
            Clear();
		}

		/// <summary>
		/// Blanks the buffer: zeros, empty strings, and 1900-01-01 in DATE. Both flags go false, so
		/// Reread will not query until a Find or Save succeeds.
		/// </summary>
		public override void Clear()
		{
            paramSQLardebtag[0].Value = 0;
            paramSQLardebtag[1].Value = string.Empty;
            paramSQLardebtag[2].Value = string.Empty;
            paramSQLardebtag[3].Value = _baseDate;
            paramSQLardebtag[4].Value = 0;
            paramSQLardebtag[5].Value = string.Empty;
            paramSQLardebtag[6].Value = 0;
            paramSQLardebtag[7].Value = string.Empty;
            _status = false;
            _found = false;
		}

		/// <summary>
		/// Makes no database call and leaves the buffer untouched.
		/// </summary>
		public override void Close()
		{
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
		}

		/// <summary>
		/// Deletes based on the current buffer contents, then clears both flags. The buffer values
		/// are kept.
		/// </summary>
		public override void Delete()
		{
            SqlInterface.SqlDeleteRecord(ref paramSQLardebtag, _tableNumber);
            _status = false;
            _found = false;
		}

        /// <summary>
        /// Each shorter overload pads the missing arguments with locals and forwards to the full
        /// seven-argument form.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

		/// <summary>
		/// Flags, FileVersion and CompressionTable are constants (0, 1, empty). The other four
		/// values come from SqlGetTableStats.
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

            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// _fileMode has no assignment in this class, so it reports 0 unless set from elsewhere.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
		}

		/// <summary>
		/// SqlGetRecord fills the buffer by reference. A hit sets _openStatus to 3, and a miss
		/// leaves _openStatus alone while setting _found, _status and FOUND to false.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
            _found = SqlInterface.SqlGetRecord(ref paramSQLardebtag, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
		}

		/// <summary>
		/// Sets the table number used by every later table call, and resets _status but not _found.
		/// </summary>
		public override void Open()
		{
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
		}

		/// <summary>
		/// Empty body; calling it has no effect.
		/// </summary>
		public override void Relate()
		{
            
		}

		/// <summary>
		/// Skips the database when _status is false, then copies _found into _status. For example,
		/// after Clear both flags are false, so nothing is read and _status stays false.
		/// </summary>
		public override void Reread()
		{
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLardebtag, _tableNumber);
            }
            _status = _found;
		}

		public override void Save()
		{
            // The result of SqlPutRecord is copied into both flags, so only a successful Save
            // enables the next Reread.
            _found = SqlInterface.SqlPutRecord(ref paramSQLardebtag, _tableNumber);        
            _status = _found;
		}

		public override void Unlock()
        {
            SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Truncates the table, then forces both flags false whatever SqlTruncateTable returned. It
		/// resets _openStatus to 1 and clears the buffer.
		/// </summary>
		public override void ZeroFile()
		{
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            this.Clear();
		}

        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // Adds the buffer's current values to dt. CreateDataTable builds matching columns from
            // the same array.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLardebtag);
        }

        //Method to determine if ColumnName is in the Table Definition.
        public bool Contains(string ColumnName)
        {
            // Matches the name in SqlInterface.NexusFieldNames for this table number with a count
            // of 8. This requires Open to have set the table number.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardebtag.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLardebtag);
        }

        #region found
        public bool Found()
        {
            return _found;
        }
        #endregion found

        //Method to determine length of string fields.
        public int MaxLength(string ColumnName)
        {
            // Reads sizes straight from the parameters, for example 60 for STRING and 9 for
            // SPARE_STR.
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLardebtag);
        }

        //Method to determine order of this field in the table.
        public int Ordinal(string ColumnName)
        {
            // Shares its lookup source and count with Contains.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardebtag.Length + overlapFieldNumbers.Length);
        }

        //Method to determine precision of decimal fields.
        public int Precision(string ColumnName)
        {
            // The decimal parameters here are created with no explicit precision or scale.
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLardebtag);
        }

        //Method to determine scale of decimal fields.
        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLardebtag);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }
        #endregion WrapperCode

        #region Table Definition
		public int RECNUM
		{
			get { return Convert.ToInt32(paramSQLardebtag[0].Value); }
			set { paramSQLardebtag[0].Value = value; }
		}
		public string DEBTOR
		{
			// String getters strip trailing spaces, so "X  " reads as "X". Setters store values
			// unchanged.
			get { return paramSQLardebtag[1].Value.ToString().TrimEnd(); }
			set { paramSQLardebtag[1].Value = value; }
		}
		public string TAG_CODE
		{
			get { return paramSQLardebtag[2].Value.ToString().TrimEnd(); }
			set { paramSQLardebtag[2].Value = value; }
		}
		public DateTime DATE
		{
			get { return Convert.ToDateTime(paramSQLardebtag[3].Value); }
			// Dates not later than 1753-01-01 become 1753-01-01. For example, 1600-01-01 is stored
			// as 1753-01-01.
			set { paramSQLardebtag[3].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public decimal NUMBER
		{
			// Clear stores a boxed int 0 here, and Convert.ToDecimal returns it as 0m.
			get { return Convert.ToDecimal(paramSQLardebtag[4].Value); }
			set { paramSQLardebtag[4].Value = value; }
		}
		public string STRING
		{
			get { return paramSQLardebtag[5].Value.ToString().TrimEnd(); }
			set { paramSQLardebtag[5].Value = value; }
		}
		public decimal EDIT_STATUS
		{
			get { return Convert.ToDecimal(paramSQLardebtag[6].Value); }
			set { paramSQLardebtag[6].Value = value; }
		}
		public string SPARE_STR
		{
			get { return paramSQLardebtag[7].Value.ToString().TrimEnd(); }
			set { paramSQLardebtag[7].Value = value; }
		}
        #endregion Table Definition

        #region Table Indexer
        //Indexer for the table.
        public object   this[int index]
        {
            // Cases 0 to 7 mirror the properties, and any other index returns an empty string.
            get
            {
                switch (index)
                {
                    case  0 :  return Convert.ToInt32(paramSQLardebtag[0].Value);
                    case  1 :  return paramSQLardebtag[1].Value.ToString().TrimEnd();
                    case  2 :  return paramSQLardebtag[2].Value.ToString().TrimEnd();
                    case  3 :  return Convert.ToDateTime(paramSQLardebtag[3].Value);
                    case  4 :  return Convert.ToDecimal(paramSQLardebtag[4].Value);
                    case  5 :  return paramSQLardebtag[5].Value.ToString().TrimEnd();
                    case  6 :  return Convert.ToDecimal(paramSQLardebtag[6].Value);
                    case  7 :  return paramSQLardebtag[7].Value.ToString().TrimEnd();
                    default      :  return string.Empty;
                }
            }
            // Out-of-range indexes are ignored. Values are stored as passed, with no type
            // conversion.
            set
            {
                switch (index)
                {
                    case  0 :  paramSQLardebtag[0].Value = value; break;
                    case  1 :  paramSQLardebtag[1].Value = value; break;
                    case  2 :  paramSQLardebtag[2].Value = value; break;
                    // DATE keeps the original object when Convert.ToDateTime(value) is later than
                    // the floor, so a date passed as a string stays a string in the buffer.
                    case  3 :  paramSQLardebtag[3].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case  4 :  paramSQLardebtag[4].Value = value; break;
                    case  5 :  paramSQLardebtag[5].Value = value; break;
                    case  6 :  paramSQLardebtag[6].Value = value; break;
                    case  7 :  paramSQLardebtag[7].Value = value; break;
       }
            }
        }
        #endregion Table Indexer
    }
}
