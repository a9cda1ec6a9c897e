/*
 * Holds one row of the sadeldtl table as an array of 21 SqlParameter objects. That array is both
 * the current-record buffer and the argument list passed by ref to SqlInterface. Open obtains a
 * table number from SqlInterface, and every later database call (Find, Reread, Save, Delete,
 * ZeroFile, FileDef) passes that number back. The typed properties and the integer indexer read
 * and write the same array slots. _found and _status record whether the last operation hit a row,
 * and Reread only queries while _status is set. Open must run before data calls, since
 * _tableNumber is 0 until it does.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Brarara
{
public class Sadeldtl : AbstractTable
{
   /// <summary>
   /// Gateway supplied to the constructor; every database call in this class goes through it.
   /// </summary>
   internal SqlInterface       SqlInterface;
   /// <summary>
   /// Helper that turns the parameter array into DataTable rows and column metadata.
   /// </summary>
   internal Utilities          Utilities = new Utilities();

   /// <summary>
   /// Set true by Open and false by Close.
   /// </summary>
   internal bool       _fileIsOpen;
   /// <summary>
   /// Outcome of the last Find, Save or Reread; cleared by Clear, Close, Delete and ZeroFile, and
   /// returned by Found().
   /// </summary>
   internal bool       _found;
   /// <summary>
   /// True when the buffer holds a row obtained or written through SqlInterface; Reread only goes
   /// to the database while this is true.
   /// </summary>
   internal bool       _status;
   /// <summary>
   /// Handle returned by SqlOpenTable that identifies this table in every SqlInterface call.
   /// </summary>
   internal int        _tableNumber;
   internal int        _fileMode;
   /// <summary>
   /// Reported by FileStat: 0 after Close, 1 after Open or ZeroFile, 3 after a successful Find.
   /// </summary>
   internal int        _openStatus;

   /// <summary>
   /// One parameter per column, in column order; slot numbers match the indexer cases and the
   /// property getters, and the array length (21) is the column count given to Contains and
   /// Ordinal.
   /// </summary>
   internal SqlParameter[]     paramSQLsadeldtl = new SqlParameter[21];

   /// <summary>
   /// Empty-date value that Clear writes into both date slots.
   /// </summary>
   internal DateTime   _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
   /// <summary>
   /// Floor applied by every date setter, the earliest value SQL Server datetime accepts; any date
   /// not later than this is stored as this value.
   /// </summary>
   internal DateTime   _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

   /// <summary>
   /// Reported by FileStat and used as the DataTable name in CreateDataTable.
   /// </summary>
   internal string     _fileName = "sadeldtl";

   /// <summary>
   /// Empty, so the column count passed to Contains and Ordinal is just the 21 parameters.
   /// </summary>
   internal int[]      overlapFieldNumbers = new int[0]; 

   /// <summary>
   /// Defines each parameter's name, SQL type and, for strings, its maximum length, then calls
   /// Clear so every slot has a value; the passed reference is stored, not copied.
   /// </summary>
   public Sadeldtl(ref SqlInterface SQLInt)
   {
      this.SqlInterface = SQLInt;

      //	RECNUM numeric

      paramSQLsadeldtl[0] = new SqlParameter("@RECNUM",System.Data.SqlDbType.Int);

      //	DELIVERY_DATE date

      paramSQLsadeldtl[1] = new SqlParameter("@DELIVERY_DATE",System.Data.SqlDbType.DateTime);

      //	DELIVERY_RUN char(5)

      paramSQLsadeldtl[2] = new SqlParameter("@DELIVERY_RUN",System.Data.SqlDbType.VarChar,5);

      //	TRAN_NO char(20)

      paramSQLsadeldtl[3] = new SqlParameter("@TRAN_NO",System.Data.SqlDbType.VarChar,20);

      //	LINE_NO numeric

      paramSQLsadeldtl[4] = new SqlParameter("@LINE_NO",System.Data.SqlDbType.Int);

      //	WAREHOUSE char(5)

      paramSQLsadeldtl[5] = new SqlParameter("@WAREHOUSE",System.Data.SqlDbType.VarChar,5);

      //	STOCK_CODE char(25)

      paramSQLsadeldtl[6] = new SqlParameter("@STOCK_CODE",System.Data.SqlDbType.VarChar,25);

      //	STOCK_DESCRIPTION char(60)

      paramSQLsadeldtl[7] = new SqlParameter("@STOCK_DESCRIPTION",System.Data.SqlDbType.VarChar,60);

      //	INVOICE_AMOUNT numeric

      paramSQLsadeldtl[8] = new SqlParameter("@INVOICE_AMOUNT",System.Data.SqlDbType.Decimal);

      //	INVOICE_UNIT numeric

      paramSQLsadeldtl[9] = new SqlParameter("@INVOICE_UNIT",System.Data.SqlDbType.Decimal);

      //	INVOICE_ALT_UNIT numeric

      paramSQLsadeldtl[10] = new SqlParameter("@INVOICE_ALT_UNIT",System.Data.SqlDbType.Decimal);

      //	INVOICE_WEIGHT numeric

      paramSQLsadeldtl[11] = new SqlParameter("@INVOICE_WEIGHT",System.Data.SqlDbType.Decimal);

      //	INVOICE_VOLUME numeric

      paramSQLsadeldtl[12] = new SqlParameter("@INVOICE_VOLUME",System.Data.SqlDbType.Decimal);

      //	STATUS char(15)

      paramSQLsadeldtl[13] = new SqlParameter("@STATUS",System.Data.SqlDbType.VarChar,15);

      //	REMARK char(100)

      paramSQLsadeldtl[14] = new SqlParameter("@REMARK",System.Data.SqlDbType.VarChar,100);

      //	EDIT_STATUS numeric

      paramSQLsadeldtl[15] = new SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);

      //	SPARE_NUM_1 numeric

      paramSQLsadeldtl[16] = new SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);

      //	SPARE_NUM_2 numeric

      paramSQLsadeldtl[17] = new SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);

      //	SPARE_NUM_3 numeric

      paramSQLsadeldtl[18] = new SqlParameter("@SPARE_NUM_3",System.Data.SqlDbType.Decimal);

      //	SPARE_DATE date

      paramSQLsadeldtl[19] = new SqlParameter("@SPARE_DATE",System.Data.SqlDbType.DateTime);

      //	SPARE_STR char(100)

      paramSQLsadeldtl[20] = new SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,100);


      // Needed because a new SqlParameter has a null Value, and the string getters call ToString
      // on Value.
      Clear();
   }

   /// <summary>
   /// Resets the buffer to empty values (zero numbers, empty strings, _baseDate dates) and drops
   /// the found and status flags; the table number and open state are kept.
   /// </summary>
   public override void Clear()
   {
      paramSQLsadeldtl[0].Value = 0;

      paramSQLsadeldtl[1].Value = _baseDate;

      paramSQLsadeldtl[2].Value = string.Empty;

      paramSQLsadeldtl[3].Value = string.Empty;

      paramSQLsadeldtl[4].Value = 0;

      paramSQLsadeldtl[5].Value = string.Empty;

      paramSQLsadeldtl[6].Value = string.Empty;

      paramSQLsadeldtl[7].Value = string.Empty;

      paramSQLsadeldtl[8].Value = 0;

      paramSQLsadeldtl[9].Value = 0;

      paramSQLsadeldtl[10].Value = 0;

      paramSQLsadeldtl[11].Value = 0;

      paramSQLsadeldtl[12].Value = 0;

      paramSQLsadeldtl[13].Value = string.Empty;

      paramSQLsadeldtl[14].Value = string.Empty;

      paramSQLsadeldtl[15].Value = 0;

      paramSQLsadeldtl[16].Value = 0;

      paramSQLsadeldtl[17].Value = 0;

      paramSQLsadeldtl[18].Value = 0;

      paramSQLsadeldtl[19].Value = _baseDate;

      paramSQLsadeldtl[20].Value = string.Empty;


      // With both flags false, Reread will not query until a later Find or Save succeeds.
      _status = false;
      _found = false;
   }

   /// <summary>
   /// Only resets flags and open state; it makes no SqlInterface call and keeps _tableNumber and
   /// the buffer values.
   /// </summary>
   public override void Close()
   {
      _status = false;
      _found = false;
      _fileIsOpen = false;
      _openStatus = 0;
   }

   /// <summary>
   /// Passes the whole buffer so SqlInterface can pick the row to delete; both flags are cleared
   /// whatever the outcome, and the buffer values remain.
   /// </summary>
   public override void Delete()
   {
      SqlInterface.SqlDeleteRecord(ref paramSQLsadeldtl,_tableNumber);

      _status = false;
      _found = false;
   }


   
   /// <summary>
   /// Fills the other outputs with throwaway locals and forwards to the seven-argument form.
   /// Arguments bind by position, so only CurrentNumberOfRows reaches the caller.
   /// </summary>
   public override void FileDef(ref int CurrentNumberOfRows)
   {
      int Flags = 0;
      int FileVersion = 0;
      int KeyCount = 0;
      int KeyLength = 0;
      int KeyFlags = 0;
      string CompressionTable = string.Empty;

      FileDef(
      ref CurrentNumberOfRows,
      ref Flags,
      ref FileVersion,
      ref KeyCount,
      ref KeyLength,
      ref KeyFlags,
      ref CompressionTable);

   }

   /// <summary>
   /// NumberOfColumns and RowLength are computed by the seven-argument form and then discarded
   /// here.
   /// </summary>
   public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
   {
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;

      FileDef(
      ref CurrentNumberOfRows,
      ref MaximumNumberOfRows,
      ref NumberOfColumns,
      ref RowLength,
      ref Flags,
      ref FileVersion,
      ref CompressionTable);

   }

   public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
   {
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;

      FileDef(
      ref CurrentNumberOfRows,
      ref MaximumNumberOfRows,
      ref NumberOfColumns,
      ref RowLength,
      ref Flags,
      ref FileVersion,
      ref CompressionTable);

   }

   
   public override void FileDef(
   ref int CurrentNumberOfRows,
   ref int MaximumNumberOfRows,
   ref int NumberOfColumns,
   ref int RowLength)
   {
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;

      FileDef(
      ref CurrentNumberOfRows,
      ref MaximumNumberOfRows,
      ref NumberOfColumns,
      ref RowLength,
      ref Flags,
      ref FileVersion,
      ref CompressionTable);
   }

   public override void FileDef(
      ref int CurrentNumberOfRows,
      ref int MaximumNumberOfRows,
      ref int NumberOfColumns,
      ref int RowLength,
      ref int Flags)
   {
      int FileVersion = 0;
      string CompressionTable = string.Empty;

      FileDef(
      ref CurrentNumberOfRows,
      ref MaximumNumberOfRows,
      ref NumberOfColumns,
      ref RowLength,
      ref Flags,
      ref FileVersion,
      ref CompressionTable);

   }

   public override void FileDef(
      ref int CurrentNumberOfRows,
      ref int MaximumNumberOfRows,
      ref int NumberOfColumns,
      ref int RowLength,
      ref int Flags,
      ref int FileVersion)
   {
      string CompressionTable = string.Empty;

      FileDef(
      ref CurrentNumberOfRows,
      ref MaximumNumberOfRows,
      ref NumberOfColumns,
      ref RowLength,
      ref Flags,
      ref FileVersion,
      ref CompressionTable);

   }

   /// <summary>
   /// The only overload that queries the database; Flags, FileVersion and CompressionTable are
   /// overwritten with 0, 1 and empty whatever was passed, and the four counts come from
   /// SqlGetTableStats.
   /// </summary>
   public override void FileDef(
      ref int CurrentNumberOfRows,
      ref int MaximumNumberOfRows,
      ref int NumberOfColumns,
      ref int RowLength,
      ref int Flags,
      ref int FileVersion,
      ref string CompressionTable)
   {
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;

      SqlInterface.SqlGetTableStats(
                 _tableNumber,
         ref CurrentNumberOfRows,
         ref MaximumNumberOfRows,
         ref NumberOfColumns,
         ref RowLength);


   }

   /// <summary>
   /// Forwards with a throwaway mode; no database call is made.
   /// </summary>
   public override void FileStat(ref string Filename,ref int OpenStatus)
   {
      int FileMode = 0;

      FileStat(ref Filename,ref OpenStatus,ref FileMode);
   }

   /// <summary>
   /// Reports the cached name, open status and mode without touching the database.
   /// </summary>
   public override void FileStat(ref string Filename,ref int OpenStatus,ref int FileMode)
   {
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
   }


   /// <summary>
   /// Passes the buffer by ref with the relative operator and index unchanged to SqlGetRecord. Its
   /// result sets _found and _status together, so a hit enables Reread. _openStatus becomes 3 only
   /// on a hit; a miss leaves the previous value.
   /// </summary>
   public override void Find(ref bool FOUND, int relativeOperator, int index)
   {
      _found = 
      SqlInterface.SqlGetRecord(
         ref paramSQLsadeldtl,
         _tableNumber,
         relativeOperator,
         index);

      _status = _found;

      if(_found)
      {
         _openStatus = 3;
      }

      FOUND = _found;
   }


   /// <summary>
   /// Opens by the literal table name and clears _status so Reread does nothing before a Find; the
   /// buffer is not cleared.
   /// </summary>
   public override void Open()
   {
      _tableNumber = SqlInterface.SqlOpenTable("sadeldtl");

      _fileIsOpen = true;
      _status = false;
      _openStatus = 1;
   }


   public override void Relate()
   {
   }

   /// <summary>
   /// When _status is false no query runs, and _status simply takes the current _found value.
   /// </summary>
   public override void Reread()
   {
      if(_status)
      {
      _found = 
        SqlInterface.SqlReread(
           ref paramSQLsadeldtl,
           _tableNumber);
      }
      _status = _found;
   }

   /// <summary>
   /// The SqlPutRecord result sets both flags, so after a successful save Reread can refresh the
   /// row.
   /// </summary>
   public override void Save()
   {
      _found = SqlInterface.SqlPutRecord(ref paramSQLsadeldtl,_tableNumber);
      _status = _found;
   }

   /// <summary>
   /// Passes no table number, so the unlock covers whatever SqlInterface tracks.
   /// </summary>
   public override void Unlock()
   {
      SqlInterface.SqlUnlock();
   }

   /// <summary>
   /// After truncating, the flags are reset, _openStatus returns to 1 as after Open, and Clear
   /// empties the buffer so no stale row remains.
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
   /// Appends the current buffer values as one row to dt; dt is expected to have the columns that
   /// CreateDataTable produces.
   /// </summary>
   public void AddCurrentRowToTable(ref DataTable dt)
   {
      Utilities.AddCurrentRowToTable(ref dt,ref paramSQLsadeldtl);
   }

   /// <summary>
   /// Looks the name up in SqlInterface.NexusFieldNames for this table, using 21 + 0 = 21 columns.
   /// </summary>
   public bool Contains(string ColumnName)
   {
      return Utilities.Contains(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLsadeldtl.Length+overlapFieldNumbers.Length);
   }

   /// <summary>
   /// Builds an empty DataTable named after _fileName, with columns derived from the parameter
   /// definitions.
   /// </summary>
   public DataTable CreateDataTable()
   {
      return Utilities.CreateDataTable(_fileName,ref paramSQLsadeldtl);
   }

   public bool Found()
   {
      return _found;
   }

   /// <summary>
   /// Metadata comes from the parameter definitions, not from the database.
   /// </summary>
   public int MaxLength(string ColumnName)
   {
      return Utilities.MaxLength(ColumnName,ref paramSQLsadeldtl);
   }

   /// <summary>
   /// Same lookup as Contains, but returns the column position.
   /// </summary>
   public int Ordinal(string ColumnName)
   {
      return Utilities.Ordinal(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLsadeldtl.Length+overlapFieldNumbers.Length);
   }

   public int Precision(string ColumnName)
   {
      return Utilities.Precision(ColumnName,ref paramSQLsadeldtl);
   }

   public int Scale(string ColumnName)
   {
      return Utilities.Scale(ColumnName,ref paramSQLsadeldtl);
   }

   public int TableNumber()
   {
      return _tableNumber;
   }

	/// <summary>
	/// The typed properties read and write the same slots as the indexer; numeric getters convert
	/// with Convert, so a string value such as "7" comes back as 7.
	/// </summary>
	public System.Int32 RECNUM 
	{
		get
		{
			return System.Convert.ToInt32(paramSQLsadeldtl[0].Value);
		}
		set
		{
			paramSQLsadeldtl[0].Value = value;
		}
	}

	public System.DateTime DELIVERY_DATE 
	{
      get
		{
			return System.Convert.ToDateTime(paramSQLsadeldtl[1].Value);
		}
		set
		{
      // Example: 1600-05-01 is stored as 1753-01-01, and 1753-01-01 itself fails the strict
      // comparison, so the floor value is stored.
      paramSQLsadeldtl[1].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
		}
	}

	public System.String DELIVERY_RUN 
	{
		get
		{
			// Trailing spaces are removed on read, for example "R1   " returns "R1"; the setter
			// stores the value as given.
			return paramSQLsadeldtl[2].Value.ToString().TrimEnd();
		}
		set
		{
			paramSQLsadeldtl[2].Value = value;
		}
	}

	public System.String TRAN_NO 
	{
		get
		{
			return paramSQLsadeldtl[3].Value.ToString().TrimEnd();
		}
		set
		{
			paramSQLsadeldtl[3].Value = value;
		}
	}

	public System.Int32 LINE_NO 
	{
		get
		{
			return System.Convert.ToInt32(paramSQLsadeldtl[4].Value);
		}
		set
		{
			paramSQLsadeldtl[4].Value = value;
		}
	}

	public System.String WAREHOUSE 
	{
		get
		{
			return paramSQLsadeldtl[5].Value.ToString().TrimEnd();
		}
		set
		{
			paramSQLsadeldtl[5].Value = value;
		}
	}

	public System.String STOCK_CODE 
	{
		get
		{
			return paramSQLsadeldtl[6].Value.ToString().TrimEnd();
		}
		set
		{
			paramSQLsadeldtl[6].Value = value;
		}
	}

	public System.String STOCK_DESCRIPTION 
	{
		get
		{
			return paramSQLsadeldtl[7].Value.ToString().TrimEnd();
		}
		set
		{
			paramSQLsadeldtl[7].Value = value;
		}
	}

	public System.Decimal INVOICE_AMOUNT 
	{
		get
		{
			return System.Convert.ToDecimal(paramSQLsadeldtl[8].Value);
		}
		set
		{
			paramSQLsadeldtl[8].Value = value;
		}
	}

	public System.Decimal INVOICE_UNIT 
	{
		get
		{
			return System.Convert.ToDecimal(paramSQLsadeldtl[9].Value);
		}
		set
		{
			paramSQLsadeldtl[9].Value = value;
		}
	}

	public System.Decimal INVOICE_ALT_UNIT 
	{
		get
		{
			return System.Convert.ToDecimal(paramSQLsadeldtl[10].Value);
		}
		set
		{
			paramSQLsadeldtl[10].Value = value;
		}
	}

	public System.Decimal INVOICE_WEIGHT 
	{
		get
		{
			return System.Convert.ToDecimal(paramSQLsadeldtl[11].Value);
		}
		set
		{
			paramSQLsadeldtl[11].Value = value;
		}
	}

	public System.Decimal INVOICE_VOLUME 
	{
		get
		{
			return System.Convert.ToDecimal(paramSQLsadeldtl[12].Value);
		}
		set
		{
			paramSQLsadeldtl[12].Value = value;
		}
	}

	public System.String STATUS 
	{
		get
		{
			return paramSQLsadeldtl[13].Value.ToString().TrimEnd();
		}
		set
		{
			paramSQLsadeldtl[13].Value = value;
		}
	}

	public System.String REMARK 
	{
		get
		{
			return paramSQLsadeldtl[14].Value.ToString().TrimEnd();
		}
		set
		{
			paramSQLsadeldtl[14].Value = value;
		}
	}

	public System.Decimal EDIT_STATUS 
	{
		get
		{
			return System.Convert.ToDecimal(paramSQLsadeldtl[15].Value);
		}
		set
		{
			paramSQLsadeldtl[15].Value = value;
		}
	}

	public System.Decimal SPARE_NUM_1 
	{
		get
		{
			return System.Convert.ToDecimal(paramSQLsadeldtl[16].Value);
		}
		set
		{
			paramSQLsadeldtl[16].Value = value;
		}
	}

	public System.Decimal SPARE_NUM_2 
	{
		get
		{
			return System.Convert.ToDecimal(paramSQLsadeldtl[17].Value);
		}
		set
		{
			paramSQLsadeldtl[17].Value = value;
		}
	}

	public System.Decimal SPARE_NUM_3 
	{
		get
		{
			return System.Convert.ToDecimal(paramSQLsadeldtl[18].Value);
		}
		set
		{
			paramSQLsadeldtl[18].Value = value;
		}
	}

	public System.DateTime SPARE_DATE 
	{
      get
		{
			return System.Convert.ToDateTime(paramSQLsadeldtl[19].Value);
		}
		set
		{
      // Same floor as DELIVERY_DATE: dates not later than 1753-01-01 are stored as that date.
      paramSQLsadeldtl[19].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
		}
	}

	public System.String SPARE_STR 
	{
		get
		{
			return paramSQLsadeldtl[20].Value.ToString().TrimEnd();
		}
		set
		{
			paramSQLsadeldtl[20].Value = value;
		}
	}

/// <summary>
/// Index equals the parameter slot, 0 to 20. The getter converts exactly as the properties do. The
/// setter stores value unconverted except for the two date slots.
/// </summary>
public object this[int index]
{
    get
    {
        switch (index)
        {

        case 0:

            return System.Convert.ToInt32(paramSQLsadeldtl[0].Value);

        case 1:

            return System.Convert.ToDateTime(paramSQLsadeldtl[1].Value);

        case 2:

            return paramSQLsadeldtl[2].Value.ToString().TrimEnd();

        case 3:

            return paramSQLsadeldtl[3].Value.ToString().TrimEnd();

        case 4:

            return System.Convert.ToInt32(paramSQLsadeldtl[4].Value);

        case 5:

            return paramSQLsadeldtl[5].Value.ToString().TrimEnd();

        case 6:

            return paramSQLsadeldtl[6].Value.ToString().TrimEnd();

        case 7:

            return paramSQLsadeldtl[7].Value.ToString().TrimEnd();

        case 8:

            return System.Convert.ToDecimal(paramSQLsadeldtl[8].Value);

        case 9:

            return System.Convert.ToDecimal(paramSQLsadeldtl[9].Value);

        case 10:

            return System.Convert.ToDecimal(paramSQLsadeldtl[10].Value);

        case 11:

            return System.Convert.ToDecimal(paramSQLsadeldtl[11].Value);

        case 12:

            return System.Convert.ToDecimal(paramSQLsadeldtl[12].Value);

        case 13:

            return paramSQLsadeldtl[13].Value.ToString().TrimEnd();

        case 14:

            return paramSQLsadeldtl[14].Value.ToString().TrimEnd();

        case 15:

            return System.Convert.ToDecimal(paramSQLsadeldtl[15].Value);

        case 16:

            return System.Convert.ToDecimal(paramSQLsadeldtl[16].Value);

        case 17:

            return System.Convert.ToDecimal(paramSQLsadeldtl[17].Value);

        case 18:

            return System.Convert.ToDecimal(paramSQLsadeldtl[18].Value);

        case 19:

            return System.Convert.ToDateTime(paramSQLsadeldtl[19].Value);

        case 20:

            return paramSQLsadeldtl[20].Value.ToString().TrimEnd();

        // Any index outside 0–20 reads as an empty string instead of throwing.
        default:
            return string.Empty;
        }
     }

     set
     {

        // An index outside 0–20 matches no case, so the assignment is silently ignored.
        switch (index)
        {

        case 0:

            paramSQLsadeldtl[0].Value = value;
            break;

        case 1:

            // Convert.ToDateTime turns null into DateTime.MinValue, so this[1] = null stores
            // 1753-01-01; a later date keeps the original object, so a date string is stored as
            // the string.
            paramSQLsadeldtl[1].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            break;

        case 2:

            paramSQLsadeldtl[2].Value = value;
            break;

        case 3:

            paramSQLsadeldtl[3].Value = value;
            break;

        case 4:

            paramSQLsadeldtl[4].Value = value;
            break;

        case 5:

            paramSQLsadeldtl[5].Value = value;
            break;

        case 6:

            paramSQLsadeldtl[6].Value = value;
            break;

        case 7:

            paramSQLsadeldtl[7].Value = value;
            break;

        case 8:

            paramSQLsadeldtl[8].Value = value;
            break;

        case 9:

            paramSQLsadeldtl[9].Value = value;
            break;

        case 10:

            paramSQLsadeldtl[10].Value = value;
            break;

        case 11:

            paramSQLsadeldtl[11].Value = value;
            break;

        case 12:

            paramSQLsadeldtl[12].Value = value;
            break;

        case 13:

            paramSQLsadeldtl[13].Value = value;
            break;

        case 14:

            paramSQLsadeldtl[14].Value = value;
            break;

        case 15:

            paramSQLsadeldtl[15].Value = value;
            break;

        case 16:

            paramSQLsadeldtl[16].Value = value;
            break;

        case 17:

            paramSQLsadeldtl[17].Value = value;
            break;

        case 18:

            paramSQLsadeldtl[18].Value = value;
            break;

        case 19:

            // Same clamping as slot 1, applied to the SPARE_DATE slot.
            paramSQLsadeldtl[19].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            break;

        case 20:

            paramSQLsadeldtl[20].Value = value;
            break;

        }
    }
}


}

}
