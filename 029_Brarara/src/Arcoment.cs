/*
 * Keeps one row of the arcoment table in memory as 19 SqlParameter objects, one per column, and
 * moves it to and from the database through the shared SqlInterface. Open obtains the table number
 * that Find, Reread, Save, Delete, FileDef and ZeroFile pass to SqlInterface along with the whole
 * parameter array by reference. The typed properties and the integer indexer read and write the
 * same parameter Values, so a column set either way is what Save sends. The _found, _status and
 * _openStatus fields record the outcome of the most recent operation.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Brarara
{
	public class Arcoment : AbstractTable
    {
        #region WrapperCode

		/// <summary>
		/// Gateway handed in by reference to the constructor; every database call in this class
		/// goes through it.
		/// </summary>
		internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// _found holds the result of the last Find, Save or Reread. _status is what gates Reread,
        /// and Open clears it while leaving _found unchanged, so the two can differ.
        /// </summary>
        internal bool _found;
        internal bool _status;
        /// <summary>
        /// Stays 0 until Open stores the number returned by SqlOpenTable. Calls made before Open
        /// therefore pass 0.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Set to 0 by Close, 1 by Open or ZeroFile, and 3 by a successful Find. FileStat reports
        /// it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer: slot i holds column i, and the properties and both indexer switches use
        /// the same numbers. Adding a column means growing this size and updating the constructor,
        /// Clear, a property and both indexer branches together.
        /// </summary>
        internal SqlParameter[] paramSQLarcoment = new SqlParameter[19];
        /// <summary>
        /// Blank value that Clear writes into every date column. It is later than _sqlMinDate, so
        /// it passes the date setters unchanged.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor used by every date setter. SQL Server's datetime type cannot hold dates before
        /// 1753-01-01, so earlier values are replaced by this one.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "arcoment";
    /// <summary>
    /// Empty, so the column count that Contains and Ordinal pass to Utilities is 19 + 0 = 19.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[] { };
        /// <summary>
        /// Creates each parameter with its column's SQL type and, for VarChar, its maximum length.
        /// Clear then fills every Value, so the getters' ToString and Convert calls have something
        /// to work on from the start.
        /// </summary>
        public Arcoment(ref SqlInterface SQLInt)
		{
            SqlInterface = SQLInt;
            paramSQLarcoment[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLarcoment[1] = new SqlParameter("@REC_TYPE", SqlDbType.VarChar, 1);
            paramSQLarcoment[2] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
            paramSQLarcoment[3] = new SqlParameter("@DATE", SqlDbType.DateTime);
            paramSQLarcoment[4] = new SqlParameter("@CREATED_BY", SqlDbType.VarChar, 10);
            paramSQLarcoment[5] = new SqlParameter("@DATE_UPDATED", SqlDbType.DateTime);
            paramSQLarcoment[6] = new SqlParameter("@UPDATED_BY", SqlDbType.VarChar, 10);
            paramSQLarcoment[7] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
            paramSQLarcoment[8] = new SqlParameter("@COMMENTTXT", SqlDbType.VarChar, 80);
            paramSQLarcoment[9] = new SqlParameter("@COMMENT", SqlDbType.Text);
            paramSQLarcoment[10] = new SqlParameter("@FOLLOW_DATE", SqlDbType.DateTime);
            paramSQLarcoment[11] = new SqlParameter("@EXPIRATION_DATE", SqlDbType.DateTime);
            paramSQLarcoment[12] = new SqlParameter("@USAGE", SqlDbType.VarChar, 10);
            paramSQLarcoment[13] = new SqlParameter("@SPARE_NUM", SqlDbType.Decimal);
            paramSQLarcoment[14] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLarcoment[15] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 76);
            paramSQLarcoment[16] = new SqlParameter("@INUSE", SqlDbType.VarChar, 10);
            paramSQLarcoment[17] = new SqlParameter("@INUSEWS", SqlDbType.VarChar, 30);
            paramSQLarcoment[18] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            Clear();
		}

		/// <summary>
		/// Resets the buffer to blank defaults: 0 for numbers, empty strings for text, and
		/// _baseDate (1900-01-01) for dates. Both flags become false, so a Reread straight after
		/// Clear does not reach the database.
		/// </summary>
		public override void Clear()
		{
            paramSQLarcoment[0].Value = 0;
            paramSQLarcoment[1].Value = string.Empty;
            paramSQLarcoment[2].Value = string.Empty;
            paramSQLarcoment[3].Value = _baseDate;
            paramSQLarcoment[4].Value = string.Empty;
            paramSQLarcoment[5].Value = _baseDate;
            paramSQLarcoment[6].Value = string.Empty;
            paramSQLarcoment[7].Value = 0;
            paramSQLarcoment[8].Value = string.Empty;
            paramSQLarcoment[9].Value = string.Empty;
            paramSQLarcoment[10].Value = _baseDate;
            paramSQLarcoment[11].Value = _baseDate;
            paramSQLarcoment[12].Value = string.Empty;
            paramSQLarcoment[13].Value = 0;
            paramSQLarcoment[14].Value = _baseDate;
            paramSQLarcoment[15].Value = string.Empty;
            paramSQLarcoment[16].Value = string.Empty;
            paramSQLarcoment[17].Value = string.Empty;
            paramSQLarcoment[18].Value = 0;
            _status = false;
            _found = false;
		}

		/// <summary>
		/// Only resets in-memory state. No SqlInterface call is made, and the buffer keeps its
		/// values.
		/// </summary>
		public override void Close()
		{
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
		}

		/// <summary>
		/// SqlDeleteRecord receives the current buffer, so what it acts on is whatever the last
		/// Find or the setters left there. Afterwards the flags are cleared, but the buffer values
		/// stay in place.
		/// </summary>
		public override void Delete()
		{
            SqlInterface.SqlDeleteRecord(ref paramSQLarcoment, _tableNumber);
            _status = false;
            _found = false;
		}

        /// <summary>
        /// Each shorter FileDef overload supplies throwaway locals for the arguments it lacks and
        /// forwards to the seven-argument form. Callers receive only the values they asked for.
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
		/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. Only the row count,
		/// maximum rows, column count and row length come from SqlGetTableStats for the table that
		/// Open numbered.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Discards FileMode by routing it into a local.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
            int FileMode = 0;

            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// _fileMode is never assigned in this class, so it reads 0 unless set from outside.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
		}

		/// <summary>
		/// relativeOperator and index go straight to SqlGetRecord, which fills the buffer by
		/// reference. On success _openStatus becomes 3. On failure it keeps its previous value,
		/// while _found, _status and FOUND all become false.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
            _found = SqlInterface.SqlGetRecord(ref paramSQLarcoment, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
		}

		/// <summary>
		/// Must come before the table operations because it sets _tableNumber. It clears _status
		/// but leaves _found as it was.
		/// </summary>
		public override void Open()
		{
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
		}

		/// <summary>
		/// Has an empty body, so calling it changes nothing.
		/// </summary>
		public override void Relate()
		{
            
		}

		/// <summary>
		/// Refreshes the buffer only while _status is true. Otherwise no call is made and _status
		/// simply copies _found. For example, if Open follows a successful Find, _status is false
		/// and _found is true, so Reread skips the database and sets _status back to true.
		/// </summary>
		public override void Reread()
		{
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLarcoment, _tableNumber);
            }
            _status = _found;
		}

		public override void Save()
		{
            // The result of SqlPutRecord becomes both _found and _status, so a successful Save
            // allows the next Reread to run.
            _found = SqlInterface.SqlPutRecord(ref paramSQLarcoment, _tableNumber);        
            _status = _found;
		}

		public override void Unlock()
        {
            // Called without a table number, so it is not tied to this table or its buffer.
            SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Empties the table through SqlTruncateTable. Whatever that call returns, _found and
		/// _status end up false. _openStatus returns to 1, as after Open, and the buffer is
		/// cleared.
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
            // Passes the current buffer values to Utilities along with dt, so the row reflects
            // whatever the last Find, Clear or setter left. CreateDataTable builds its columns
            // from the same parameter array.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarcoment);
        }

        //Method to determine if ColumnName is in the Table Definition.
        public bool Contains(string ColumnName)
        {
            // Checks the name against SqlInterface.NexusFieldNames for this table number, passing
            // a column count of 19. Before Open, the table number is 0.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarcoment.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            // Columns come from the parameter array and the table is named after _fileName. No
            // Open is needed.
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLarcoment);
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
            // Works from the parameter array alone. The VarChar columns carry the sizes set in the
            // constructor, for example 80 for COMMENTTXT.
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLarcoment);
        }

        //Method to determine order of this field in the table.
        public int Ordinal(string ColumnName)
        {
            // Uses the same lookup and count as Contains, so it depends on Open having set
            // _tableNumber.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarcoment.Length + overlapFieldNumbers.Length);
        }

        //Method to determine precision of decimal fields.
        public int Precision(string ColumnName)
        {
            // The constructor gives the decimal parameters no explicit precision or scale, so
            // Utilities has only the parameter itself to draw on.
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLarcoment);
        }

        //Method to determine scale of decimal fields.
        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLarcoment);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }
        #endregion WrapperCode

        #region Table Definition
		public int RECNUM
		{
			get { return Convert.ToInt32(paramSQLarcoment[0].Value); }
			set { paramSQLarcoment[0].Value = value; }
		}
		public string REC_TYPE
		{
			// Every string getter here trims trailing spaces, so a stored "A   " reads back as
			// "A". The setters store text exactly as given.
			get { return paramSQLarcoment[1].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[1].Value = value; }
		}
		public string DEBTOR
		{
			get { return paramSQLarcoment[2].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[2].Value = value; }
		}
		public DateTime DATE
		{
			get { return Convert.ToDateTime(paramSQLarcoment[3].Value); }
			// A date not later than 1753-01-01 is stored as 1753-01-01. For example,
			// DateTime.MinValue (0001-01-01) becomes 1753-01-01. The other date setters behave the
			// same way.
			set { paramSQLarcoment[3].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public string CREATED_BY
		{
			get { return paramSQLarcoment[4].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[4].Value = value; }
		}
		public DateTime DATE_UPDATED
		{
			get { return Convert.ToDateTime(paramSQLarcoment[5].Value); }
			set { paramSQLarcoment[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public string UPDATED_BY
		{
			get { return paramSQLarcoment[6].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[6].Value = value; }
		}
		public decimal LINE_NO
		{
			// Convert.ToDecimal turns the boxed int 0 that Clear stores into 0m, so the getter
			// works straight after Clear.
			get { return Convert.ToDecimal(paramSQLarcoment[7].Value); }
			set { paramSQLarcoment[7].Value = value; }
		}
		public string COMMENTTXT
		{
			get { return paramSQLarcoment[8].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[8].Value = value; }
		}
		public string COMMENT
		{
			get { return paramSQLarcoment[9].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[9].Value = value; }
		}
		public DateTime FOLLOW_DATE
		{
			get { return Convert.ToDateTime(paramSQLarcoment[10].Value); }
			set { paramSQLarcoment[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public DateTime EXPIRATION_DATE
		{
			get { return Convert.ToDateTime(paramSQLarcoment[11].Value); }
			set { paramSQLarcoment[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public string USAGE
		{
			get { return paramSQLarcoment[12].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[12].Value = value; }
		}
		public decimal SPARE_NUM
		{
			get { return Convert.ToDecimal(paramSQLarcoment[13].Value); }
			set { paramSQLarcoment[13].Value = value; }
		}
		public DateTime SPARE_DATE
		{
			get { return Convert.ToDateTime(paramSQLarcoment[14].Value); }
			set { paramSQLarcoment[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public string SPARE_STR
		{
			get { return paramSQLarcoment[15].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[15].Value = value; }
		}
		public string INUSE
		{
			get { return paramSQLarcoment[16].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[16].Value = value; }
		}
		public string INUSEWS
		{
			get { return paramSQLarcoment[17].Value.ToString().TrimEnd(); }
			set { paramSQLarcoment[17].Value = value; }
		}
		public decimal EDIT_STATUS
		{
			get { return Convert.ToDecimal(paramSQLarcoment[18].Value); }
			set { paramSQLarcoment[18].Value = value; }
		}
        #endregion Table Definition

        #region Table Indexer
        //Indexer for the table.
        public object   this[int index]
        {
            // Case numbers match the parameter array, and each case converts like its property.
            // Any index outside 0 to 18 returns an empty string rather than throwing.
            get
            {
                switch (index)
                {
                    case  0 :  return Convert.ToInt32(paramSQLarcoment[0].Value);
                    case  1 :  return paramSQLarcoment[1].Value.ToString().TrimEnd();
                    case  2 :  return paramSQLarcoment[2].Value.ToString().TrimEnd();
                    case  3 :  return Convert.ToDateTime(paramSQLarcoment[3].Value);
                    case  4 :  return paramSQLarcoment[4].Value.ToString().TrimEnd();
                    case  5 :  return Convert.ToDateTime(paramSQLarcoment[5].Value);
                    case  6 :  return paramSQLarcoment[6].Value.ToString().TrimEnd();
                    case  7 :  return Convert.ToDecimal(paramSQLarcoment[7].Value);
                    case  8 :  return paramSQLarcoment[8].Value.ToString().TrimEnd();
                    case  9 :  return paramSQLarcoment[9].Value.ToString().TrimEnd();
                    case 10 :  return Convert.ToDateTime(paramSQLarcoment[10].Value);
                    case 11 :  return Convert.ToDateTime(paramSQLarcoment[11].Value);
                    case 12 :  return paramSQLarcoment[12].Value.ToString().TrimEnd();
                    case 13 :  return Convert.ToDecimal(paramSQLarcoment[13].Value);
                    case 14 :  return Convert.ToDateTime(paramSQLarcoment[14].Value);
                    case 15 :  return paramSQLarcoment[15].Value.ToString().TrimEnd();
                    case 16 :  return paramSQLarcoment[16].Value.ToString().TrimEnd();
                    case 17 :  return paramSQLarcoment[17].Value.ToString().TrimEnd();
                    case 18 :  return Convert.ToDecimal(paramSQLarcoment[18].Value);
                    default      :  return string.Empty;
                }
            }
            // An index outside 0 to 18 matches no case and is ignored. Values are stored as passed
            // without conversion. The exception is the date columns, which compare
            // Convert.ToDateTime(value) with _sqlMinDate.
            set
            {
                switch (index)
                {
                    case  0 :  paramSQLarcoment[0].Value = value; break;
                    case  1 :  paramSQLarcoment[1].Value = value; break;
                    case  2 :  paramSQLarcoment[2].Value = value; break;
                    // A date column keeps the original object when it is later than the floor, and
                    // _sqlMinDate otherwise. For example, the string "2001-05-01" is stored as
                    // that string, while "1700-05-01" is replaced by _sqlMinDate.
                    case  3 :  paramSQLarcoment[3].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case  4 :  paramSQLarcoment[4].Value = value; break;
                    case  5 :  paramSQLarcoment[5].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case  6 :  paramSQLarcoment[6].Value = value; break;
                    case  7 :  paramSQLarcoment[7].Value = value; break;
                    case  8 :  paramSQLarcoment[8].Value = value; break;
                    case  9 :  paramSQLarcoment[9].Value = value; break;
                    case 10 :  paramSQLarcoment[10].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case 11 :  paramSQLarcoment[11].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case 12 :  paramSQLarcoment[12].Value = value; break;
                    case 13 :  paramSQLarcoment[13].Value = value; break;
                    case 14 :  paramSQLarcoment[14].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case 15 :  paramSQLarcoment[15].Value = value; break;
                    case 16 :  paramSQLarcoment[16].Value = value; break;
                    case 17 :  paramSQLarcoment[17].Value = value; break;
                    case 18 :  paramSQLarcoment[18].Value = value; break;
       }
            }
        }
        #endregion Table Indexer
    }
}
