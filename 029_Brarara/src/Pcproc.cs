/*
 * Holds one row of the pcproc table in an array of thirteen SqlParameter objects and exposes each
 * column as a typed property and by position through an indexer. Open obtains a table number from
 * SqlInterface, and Find, Save, Delete, Reread, ZeroFile and FileDef all pass that number back
 * with the parameter array, so Open has to run before them. Find, Save and Reread record their
 * outcome in _found and _status, and Reread only queries while _status is true. Column metadata
 * questions such as Ordinal, Contains and MaxLength are answered by Utilities from the same array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Pcproc : AbstractTable
    {
        #region Declarations
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer where slot i holds column i in the order built by the constructor; it is
        /// passed by reference to each SqlInterface record call, and the properties read and write
        /// its Value fields directly.
        /// </summary>
        internal SqlParameter[] paramSQLpcproc= new SqlParameter[13];

        /// <summary>
        /// _found keeps the result of the last Find, Save or Reread; _status decides whether Reread
        /// queries, and Clear, Close, Delete, Open and ZeroFile all set it false.
        /// </summary>
        internal bool _fileIsOpen, _found, _status;
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Zero until Open stores the number returned by SqlOpenTable; every later SqlInterface
        /// call identifies the table by it.
        /// </summary>
        internal int _tableNumber;
        internal string _fileName = "pcproc";
        /// <summary>
        /// _openStatus is 0 initially and after Close, 1 after Open or ZeroFile, and 3 after a Find
        /// that succeeds.
        /// </summary>
        internal int _fileMode, _openStatus;
        /// <summary>
        /// Empty, so Contains and Ordinal pass a field count of 13 + 0 = 13 to Utilities.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { }; 

        #endregion Declarations

        #region Properties

/// <summary>
/// Converts whatever object is stored, so a value set by the indexer as a numeric string such as
/// "42" reads back as 42.
/// </summary>
public int RECNUM {
            get { return Convert.ToInt32(paramSQLpcproc[0].Value); }
            set { paramSQLpcproc[0].Value = value; }
        }
        /// <summary>
        /// String getters trim trailing spaces, so a stored "AB   " reads back as "AB"; leading
        /// spaces are kept.
        /// </summary>
        public string PROCESS_CODE {
            get { return paramSQLpcproc[1].Value.ToString().TrimEnd(); }
            set { paramSQLpcproc[1].Value = value; }
        }
        public string MACHINE_CODE {
            get { return paramSQLpcproc[2].Value.ToString().TrimEnd(); }
            set { paramSQLpcproc[2].Value = value; }
        }
        public string DESCRIPTION {
            get { return paramSQLpcproc[3].Value.ToString().TrimEnd(); }
            set { paramSQLpcproc[3].Value = value; }
        }
        /// <summary>
        /// Clear stores a boxed int 0 here, and Convert.ToDecimal turns it into 0m on read.
        /// </summary>
        public decimal DECIMAL_PLACES {
            get { return Convert.ToDecimal(paramSQLpcproc[4].Value); }
            set { paramSQLpcproc[4].Value = value; }
        }
        public decimal STANDARD_COST {
            get { return Convert.ToDecimal(paramSQLpcproc[5].Value); }
            set { paramSQLpcproc[5].Value = value; }
        }
        public decimal AVERAGE_COST {
            get { return Convert.ToDecimal(paramSQLpcproc[6].Value); }
            set { paramSQLpcproc[6].Value = value; }
        }
        public decimal LAST_COST {
            get { return Convert.ToDecimal(paramSQLpcproc[7].Value); }
            set { paramSQLpcproc[7].Value = value; }
        }
        public string DEF_PR_CODE {
            get { return paramSQLpcproc[8].Value.ToString().TrimEnd(); }
            set { paramSQLpcproc[8].Value = value; }
        }
        public string STD_LCOST_CODE {
            get { return paramSQLpcproc[9].Value.ToString().TrimEnd(); }
            set { paramSQLpcproc[9].Value = value; }
        }
        public decimal EDIT_STATUS {
            get { return Convert.ToDecimal(paramSQLpcproc[10].Value); }
            set { paramSQLpcproc[10].Value = value; }
        }
        public decimal SPARE_NUM_1 {
            get { return Convert.ToDecimal(paramSQLpcproc[11].Value); }
            set { paramSQLpcproc[11].Value = value; }
        }
        public string SPARE_STR {
            get { return paramSQLpcproc[12].Value.ToString().TrimEnd(); }
            set { paramSQLpcproc[12].Value = value; }
        }

        /// <summary>
        /// Positions 0 to 12 match the typed properties and apply the same conversions on read.
        /// </summary>
        public Object this[int index]
        {
            get
            {
                switch (index)
                {

case 0: return Convert.ToInt32(paramSQLpcproc[0].Value);
 case 1: return paramSQLpcproc[1].Value.ToString().TrimEnd();
 case 2: return paramSQLpcproc[2].Value.ToString().TrimEnd();
 case 3: return paramSQLpcproc[3].Value.ToString().TrimEnd();
 case 4: return Convert.ToDecimal(paramSQLpcproc[4].Value);
 case 5: return Convert.ToDecimal(paramSQLpcproc[5].Value);
 case 6: return Convert.ToDecimal(paramSQLpcproc[6].Value);
 case 7: return Convert.ToDecimal(paramSQLpcproc[7].Value);
 case 8: return paramSQLpcproc[8].Value.ToString().TrimEnd();
 case 9: return paramSQLpcproc[9].Value.ToString().TrimEnd();
 case 10: return Convert.ToDecimal(paramSQLpcproc[10].Value);
 case 11: return Convert.ToDecimal(paramSQLpcproc[11].Value);
 case 12: return paramSQLpcproc[12].Value.ToString().TrimEnd();
 // An index outside 0 to 12 returns an empty string instead of throwing.
 default: return string.Empty;

                }
            }

            set
            {
                // Stores the object unchanged with no type check; an index outside 0 to 12 matches
                // no case and is ignored.
                switch (index)
                {

case 0: paramSQLpcproc[0].Value = value;break;
 case 1: paramSQLpcproc[1].Value = value;break;
 case 2: paramSQLpcproc[2].Value = value;break;
 case 3: paramSQLpcproc[3].Value = value;break;
 case 4: paramSQLpcproc[4].Value = value;break;
 case 5: paramSQLpcproc[5].Value = value;break;
 case 6: paramSQLpcproc[6].Value = value;break;
 case 7: paramSQLpcproc[7].Value = value;break;
 case 8: paramSQLpcproc[8].Value = value;break;
 case 9: paramSQLpcproc[9].Value = value;break;
 case 10: paramSQLpcproc[10].Value = value;break;
 case 11: paramSQLpcproc[11].Value = value;break;
 case 12: paramSQLpcproc[12].Value = value;break;

                }
            }

        }

	#endregion Properties
  

        #region Constructor
        /// <summary>
        /// Only the reference to the shared SqlInterface is kept; the ref parameter is never
        /// reassigned.
        /// </summary>
        public Pcproc(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            

// Parameter names are the column names prefixed with @, and the VarChar sizes (25, 10, 30, 5, 5,
// 15) set the lengths declared for the string columns; the decimal parameters get no precision or
// scale here.
paramSQLpcproc[0]=
    new SqlParameter("@RECNUM", SqlDbType.Int);
 paramSQLpcproc[1]=
    new SqlParameter("@PROCESS_CODE", SqlDbType.VarChar, 25);
 paramSQLpcproc[2]=
    new SqlParameter("@MACHINE_CODE", SqlDbType.VarChar, 10);
 paramSQLpcproc[3]=
    new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
 paramSQLpcproc[4]=
    new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
 paramSQLpcproc[5]=
    new SqlParameter("@STANDARD_COST", SqlDbType.Decimal);
 paramSQLpcproc[6]=
    new SqlParameter("@AVERAGE_COST", SqlDbType.Decimal);
 paramSQLpcproc[7]=
    new SqlParameter("@LAST_COST", SqlDbType.Decimal);
 paramSQLpcproc[8]=
    new SqlParameter("@DEF_PR_CODE", SqlDbType.VarChar, 5);
 paramSQLpcproc[9]=
    new SqlParameter("@STD_LCOST_CODE", SqlDbType.VarChar, 5);
 paramSQLpcproc[10]=
    new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
 paramSQLpcproc[11]=
    new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
 paramSQLpcproc[12]=
    new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 15);

            // A new SqlParameter has a null Value, so without this call the string getters would
            // throw on null.ToString().
            Clear();
        }
        #endregion Constructor

        #region Methods

	/// <summary>
	/// Numeric columns get int 0 and string columns an empty string; clearing _status also stops a
	/// following Reread from querying.
	/// </summary>
	public override void Clear()
        {
            
paramSQLpcproc[0].Value=0;
 paramSQLpcproc[1].Value=string.Empty;
 paramSQLpcproc[2].Value=string.Empty;
 paramSQLpcproc[3].Value=string.Empty;
 paramSQLpcproc[4].Value=0;
 paramSQLpcproc[5].Value=0;
 paramSQLpcproc[6].Value=0;
 paramSQLpcproc[7].Value=0;
 paramSQLpcproc[8].Value=string.Empty;
 paramSQLpcproc[9].Value=string.Empty;
 paramSQLpcproc[10].Value=0;
 paramSQLpcproc[11].Value=0;
 paramSQLpcproc[12].Value=string.Empty;

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets only the local flags; no SqlInterface call is made and _tableNumber keeps its
        /// value.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
	    _openStatus = 0;
        }

        /// <summary>
        /// Deletes using the current buffer and clears both flags whatever the outcome, but leaves
        /// the column values in the buffer.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLpcproc, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills its missing arguments with throwaway locals and
        /// calls the next longer one, ending in the seven-argument version.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int x1=0, x2=0, x3=0,x4=0, x5=0;
            string x9 = string.Empty;  

            FileDef(ref  CurrentNumberOfRows,ref  x1, ref  x2, ref  x3, ref  x4, ref  x5, ref  x9);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int x1 = 0, x2 = 0, x3 = 0, x4 = 0;
            string x9 = string.Empty;

            FileDef(ref  CurrentNumberOfRows, ref MaximumNumberOfRows, ref  x1, ref  x2, ref  x3, ref  x4, ref  x9);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, 
            ref int NumberOfColumns)
        {
            int x1 = 0, x2 = 0, x3 = 0;
            string x9 = string.Empty;

            FileDef(ref  CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref  x1, ref  x2, ref  x3, ref  x9);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, 
            ref int NumberOfColumns, ref int RowLength)
        {
            int x1 = 0, x2 = 0;
            string x9 = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref  x1, ref  x2, ref  x9);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, 
            ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int x1 = 0;
            string x9 = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, 
                ref Flags, ref x1, ref  x9);
        }

        public override void FileDef(ref int CurrentNumberOfRows, 
            ref int MaximumNumberOfRows, ref int NumberOfColumns, 
            ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string x9 = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, 
                ref Flags, ref FileVersion,ref x9);
        }

        public override void FileDef(ref int CurrentNumberOfRows, 
            ref int MaximumNumberOfRows, ref int NumberOfColumns, 
            ref int RowLength, ref int Flags, 
            ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are fixed for this table; only the four counts come from
            // SqlGetTableStats.
            Flags = 0;
	    FileVersion = 1;
	    CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref  CurrentNumberOfRows, 
                ref  MaximumNumberOfRows, ref NumberOfColumns, ref  RowLength);
        }

        /// <summary>
        /// Reports the name "pcproc" and the current _openStatus, for example 3 after a Find that
        /// succeeded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int x1 = 0;
            FileStat(ref Filename, ref OpenStatus, ref x1);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are forwarded unchanged; on failure _openStatus keeps its
        /// previous value, and FOUND always mirrors _found.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLpcproc, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) { _openStatus = 3;}
		FOUND = _found;
    }

        public override void Open()
        {
            // Uses the same literal table name as _fileName.
            _tableNumber = SqlInterface.SqlOpenTable("pcproc");
            _fileIsOpen = true;
            _status = false;
	    _openStatus = 1;
        }

        public override void Relate()
        { }

        /// <summary>
        /// When _status is false no query runs and _status is simply copied from _found; after
        /// Clear both are false, so they stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLpcproc, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Both flags take the result of SqlPutRecord, so a successful Save lets a later Reread
        /// query.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLpcproc, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// After truncation the flags are reset, _openStatus returns to 1 as after Open, and Clear
        /// empties the buffer.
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
        /// Appends the values currently in the buffer as a row of dt.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt,ref paramSQLpcproc);
        }

	public bool Contains(string ColumnName)
	{
            // Looks up the name in SqlInterface.NexusFieldNames for this table, limited to the 13
            // fields counted above.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcproc.Length + overlapFieldNumbers.Length);
	}
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLpcproc);
        }
	 /// <summary>
	 /// Reflects the last operation that set _found, including the false set by Clear, Close,
	 /// Delete and ZeroFile.
	 /// </summary>
	 public bool Found()
        {
            return _found;
        }
	/// <summary>
	/// Answered from the parameter definitions, so string lengths come from the VarChar sizes set
	/// in the constructor.
	/// </summary>
	public int MaxLength(string ColumnName)
	{
            return Utilities.MaxLength(ColumnName, ref paramSQLpcproc);
	}
	public int Ordinal(string ColumnName)
	{
            // Uses the same table-specific name list and field count as Contains.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcproc.Length + overlapFieldNumbers.Length);
	}
	public int Precision(string ColumnName)
	{
            return Utilities.Precision(ColumnName, ref paramSQLpcproc);
	}
	public int Scale(string ColumnName)
	{
            return Utilities.Scale(ColumnName, ref paramSQLpcproc);
	}
	public int TableNumber()
	{
            return _tableNumber;
	}

        #endregion Methods
    }
}
