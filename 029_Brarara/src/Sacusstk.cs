/*
 * Holds one row of a SQL table in memory as fourteen SqlParameter objects, with typed properties
 * and an integer indexer reading and writing those parameter values by fixed position. Open gets a
 * table number from the shared SqlInterface, and Find, Reread, Save and Delete hand that number
 * and the parameter array to it, so whatever those calls leave in the array is what the getters
 * return afterward. _found and _status record whether the last lookup or write succeeded, and
 * Reread only fetches while _status is true, so a successful Find or Save must come first. Clear
 * resets the buffer to zeros and empty strings and runs once in the constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace Brarara

{

public class Sacusstk : AbstractTable

{

	//SQL Definition/Setup code start

	internal Utilities Utilities = new Utilities();

	/// <summary>
	/// Taken from the constructor's argument; every database operation in this class goes through
	/// this one object.
	/// </summary>
	internal SqlInterface SqlInterface;

	/// <summary>
	/// The current row, addressed by position everywhere: index 0 is RECNUM through 13 SPARE_STR,
	/// and the constructor, Clear, the properties and the indexer must all agree on that order. Its
	/// length also serves as the column count in Contains and Ordinal.
	/// </summary>
	internal SqlParameter[] paramSQLsacusstk=new SqlParameter[14];

	internal bool _fileIsOpen;

	/// <summary>
	/// Result of the last Find, Reread or Save; Clear, Close, Delete and ZeroFile reset it to
	/// false.
	/// </summary>
	internal bool _found;

	/// <summary>
	/// Gate for Reread, which only goes to the database while this is true.
	/// </summary>
	internal bool _status;

	/// <summary>
	/// Returned by SqlOpenTable in Open; it is 0 until then, so calls made before Open pass table
	/// number 0.
	/// </summary>
	internal int _tableNumber;

	internal int _fileMode;

	/// <summary>
	/// Set to 0 by Close, 1 by Open or ZeroFile, and 3 by a Find that hits; FileStat reports it.
	/// </summary>
	internal int _openStatus;

	internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

	internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

	/// <summary>
	/// Reported by FileStat and used as the table name in CreateDataTable; Open passes its own
	/// literal instead.
	/// </summary>
	internal string _fileName = "sacusstk";

	//SQL Definition/Setup code end

	internal int[] overlapFieldNumbers = new int[0];

	//Start Paramlist

	public Sacusstk(ref SqlInterface SQLInt)

	{

	//SqlInterface

	this.SqlInterface = SQLInt;

	//SQL Definition/Setup code start

	paramSQLsacusstk[0] = new SqlParameter("@RECNUM", SqlDbType.Int);

	paramSQLsacusstk[1] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);

	paramSQLsacusstk[2] = new SqlParameter("@CUSTOMER", SqlDbType.VarChar, 10);

	paramSQLsacusstk[3] = new SqlParameter("@CUST_STOCK_CODE", SqlDbType.VarChar, 25);

	paramSQLsacusstk[4] = new SqlParameter("@CUST_STOCK_DESC", SqlDbType.VarChar, 60);

	paramSQLsacusstk[5] = new SqlParameter("@CUST_UNIT", SqlDbType.VarChar, 5);

	// Decimal parameters get no precision or scale here, so both stay at the SqlParameter default
	// of zero.
	paramSQLsacusstk[6] = new SqlParameter("@CUST_VOLUME", SqlDbType.Decimal);

	paramSQLsacusstk[7] = new SqlParameter("@CUST_DEC_PLACES", SqlDbType.Decimal);

	// These four flags are single-character strings.
	paramSQLsacusstk[8] = new SqlParameter("@TO_BASE_QTY_RND", SqlDbType.VarChar, 1);

	paramSQLsacusstk[9] = new SqlParameter("@FR_BASE_QTY_RND", SqlDbType.VarChar, 1);

	paramSQLsacusstk[10] = new SqlParameter("@TO_BASE_PRI_RND", SqlDbType.VarChar, 1);

	paramSQLsacusstk[11] = new SqlParameter("@FR_BASE_PRI_RND", SqlDbType.VarChar, 1);

	paramSQLsacusstk[12] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);

	paramSQLsacusstk[13] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

	//SQL Definition/Setup code end

	//Start Clear

	Clear();

	}

	//Start Clear

	public override void Clear()

	{

		//SQL Definition/Setup code start

		paramSQLsacusstk[0].Value = 0;

		// Strings are set to empty rather than left null because the getters call
		// Value.ToString(), which would throw on a null Value.
		paramSQLsacusstk[1].Value = String.Empty;

		paramSQLsacusstk[2].Value = String.Empty;

		paramSQLsacusstk[3].Value = String.Empty;

		paramSQLsacusstk[4].Value = String.Empty;

		paramSQLsacusstk[5].Value = String.Empty;

		// Numeric slots hold a boxed int 0; the decimal getters still work because
		// Convert.ToDecimal accepts it.
		paramSQLsacusstk[6].Value = 0;

		paramSQLsacusstk[7].Value = 0;

		paramSQLsacusstk[8].Value = String.Empty;

		paramSQLsacusstk[9].Value = String.Empty;

		paramSQLsacusstk[10].Value = String.Empty;

		paramSQLsacusstk[11].Value = String.Empty;

		paramSQLsacusstk[12].Value = 0;

		paramSQLsacusstk[13].Value = String.Empty;

		// Clearing both flags means a Reread right after Clear does not fetch anything.
		_status=false;

		_found=false;

		//SQL Definition/Setup code end

	}

	//Start Close

	public override void Close()

	{

		// Only the in-memory flags are reset; the table number is kept and SqlInterface is not
		// called.
		_status=false;

		_found=false;

		_fileIsOpen=false;

		_openStatus = 0;

	}

	//Start Delete

	public override void Delete()

	{

		//SQL Definition/Setup code start

		SqlInterface.SqlDeleteRecord(ref paramSQLsacusstk, _tableNumber);

		// Both flags end false whatever the delete did, since its result is not captured.
		_status=false;

		_found=false;

		//SQL Definition/Setup code end

	}

	//Start FileDef

	public override void FileDef(ref int CurrentNumberOfRows)

	{

		// Each shorter FileDef overload fills the missing arguments with throwaway locals and
		// forwards to the seven-argument version, so only the caller's own ref values come back.
		int MaximumNumberOfRows = 0;

		int NumberOfColumns = 0;

		int RowLength = 0;

		int Flags = 0;

		int FileVersion = 0;

		string CompressionTable = String.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

	}

	//Start FileDef2

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)

	{

		int NumberOfColumns = 0;

		int RowLength = 0;

		int Flags = 0;

		int FileVersion = 0;

		string CompressionTable = String.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

	}

	//Start FileDef3

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)

	{

		int RowLength = 0;

		int Flags = 0;

		int FileVersion = 0;

		string CompressionTable = String.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

	}

	//Start FileDef4

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)

	{

		int Flags = 0;

		int FileVersion = 0;

		string CompressionTable = String.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

	}

	//Start FileDef5

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)

	{

		int FileVersion = 0;

		string CompressionTable = String.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

	}

	//Start FileDef6

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)

	{

		string CompressionTable = String.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

	}

	//Start FileDef7

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)

	{

		// These three are fixed here (0, 1 and empty); the other four come from SqlGetTableStats
		// for the open table.
		Flags=0;FileVersion=1;CompressionTable=string.Empty;

		//SQL Definition/Setup code start

		SqlInterface.SqlGetTableStats( _tableNumber, ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

		//SQL Definition/Setup code end

	}

	//Start FileStat

	public override void FileStat(ref string Filename, ref int OpenStatus)

	{

		// The file mode is fetched into a local and discarded.
		int FileMode = 0;

		FileStat(ref Filename, ref OpenStatus, ref FileMode);

	}

	//Start FileStat2

	public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)

	{

		// All three values come from fields; nothing is asked of the database.
		Filename=_fileName;

		OpenStatus = _openStatus;

		FileMode = _fileMode;

	}

	//Start Find

	public override void Find(ref bool FOUND, int relativeOperator, int index)

	{

		//SQL Definition/Setup code start

		_found = SqlInterface.SqlGetRecord(ref  paramSQLsacusstk, _tableNumber, relativeOperator, index);

		// Mirroring _found lets a later Reread fetch only after a successful Find.
		_status = _found;

		if (_found)

		{

			// Only a hit raises the open status to 3; a miss leaves the previous value in place.
			_openStatus = 3;

		}

		FOUND = _found;

		//SQL Definition/Setup code end

	}

	//Start Open

	public override void Open()

	{

		//SQL Definition/Setup code start

		_tableNumber = SqlInterface.SqlOpenTable("sacusstk");

		_fileIsOpen = true;

		// Reread stays inert after Open until a Find or Save sets _status; _found is not reset
		// here.
		_status=false;

		_openStatus = 1;

		//SQL Definition/Setup code end

	}

	//Start Relate

	public override void Relate()

	{}

	//Start Reread

	public override void Reread()

	{

		//SQL Definition/Setup code start

		if (_status)

		{

			// When _status is false no fetch happens and the line below copies the existing _found
			// into _status, so after Clear both stay false.
			_found = SqlInterface.SqlReread(ref paramSQLsacusstk, _tableNumber);

		}

		_status = _found;

		//SQL Definition/Setup code end

	}

	//Start Save

	public override void Save()

	{

			//SQL Definition/Setup code start

			_found = SqlInterface.SqlPutRecord(ref paramSQLsacusstk, _tableNumber);

			// A failed write leaves _status false, which also blocks Reread.
			_status = _found;

			//SQL Definition/Setup code end

	}

	//Start Unlock

	public override void Unlock()

	{

		//SQL Definition/Setup code start

		SqlInterface.SqlUnlock();

		//SQL Definition/Setup code end

	}

	//Start ZeroFile

	public override void  ZeroFile()

	{

		//SQL Definition/Setup code start

		_found = SqlInterface.SqlTruncateTable(_tableNumber);

		// Whatever SqlTruncateTable returned is overwritten, and Clear empties the buffer, so
		// nothing counts as found after truncation.
		_status=false;

		_found=false;

		_openStatus = 1;

		Clear();

		//SQL Definition/Setup code end

	}

	//Start AddCurrentRowToTable()

	public void AddCurrentRowToTable(ref DataTable dt)

	{

		//SQL Definition/Setup code start

		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsacusstk);

		//SQL Definition/Setup code end

	}

	//Start Contains()

	public bool Contains(string ColumnName)

	{

		// The column count passed is 14 parameters plus 0 overlap fields, so 14.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsacusstk.Length + overlapFieldNumbers.Length);

	}

	//Start CreateDataTable()

	public DataTable CreateDataTable()

	{

		//SQL Definition/Setup code start

		return Utilities.CreateDataTable(_fileName, ref paramSQLsacusstk);

		//SQL Definition/Setup code end

	}

	//Start Found()

	public bool Found()

	{

		// Reflects only the last Find, Reread or Save, or false after a reset.
		return _found;

	}

	//Start MaxLength()

	public int MaxLength(string ColumnName)

	{

		// Length is looked up from the parameter array, so it reflects the sizes given in the
		// constructor (for example 25 for STOCK_CODE).
		return Utilities.MaxLength(ColumnName, ref paramSQLsacusstk);

	}

	//Start Ordinal()

	public int Ordinal(string ColumnName)

	{

		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsacusstk.Length + overlapFieldNumbers.Length);

	}

	//Start Precision()

	public int Precision(string ColumnName)

	{

		// Precision and scale are read from the parameters, and the constructor sets neither for
		// the Decimal columns.
		return Utilities.Precision(ColumnName, ref paramSQLsacusstk);

	}

	//Start Scale()

	public int Scale(string ColumnName)

	{

		return Utilities.Scale(ColumnName, ref paramSQLsacusstk);

	}

	//Start TableNumber

	public int TableNumber()

	{

		// 0 until Open has run.
		return _tableNumber;

	}

	//Start Field definitions

	public int RECNUM

	{

			get

			{

				 // Convert.ToInt32 accepts the boxed int from Clear or whatever number a fetch
				 // leaves there.
				 return Convert.ToInt32(paramSQLsacusstk[0].Value);

			}

			set

			{

				paramSQLsacusstk[0].Value = value;

			}

	}

	public string STOCK_CODE

	{

			get

			{

				 // Trailing blanks are dropped on read, so a stored "AB   " comes back as "AB";
				 // the setter stores the value as given, with no trimming or length check.
				 return paramSQLsacusstk[1].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[1].Value = value;

			}

	}

	public string CUSTOMER

	{

			get

			{

				 return paramSQLsacusstk[2].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[2].Value = value;

			}

	}

	public string CUST_STOCK_CODE

	{

			get

			{

				 return paramSQLsacusstk[3].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[3].Value = value;

			}

	}

	public string CUST_STOCK_DESC

	{

			get

			{

				 return paramSQLsacusstk[4].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[4].Value = value;

			}

	}

	public string CUST_UNIT

	{

			get

			{

				 return paramSQLsacusstk[5].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[5].Value = value;

			}

	}

	public decimal CUST_VOLUME

	{

			get

			{

				 // A value Convert.ToDecimal cannot parse throws here, not when it was set.
				 return Convert.ToDecimal(paramSQLsacusstk[6].Value);

			}

			set

			{

				paramSQLsacusstk[6].Value = value;

			}

	}

	public decimal CUST_DEC_PLACES

	{

			get

			{

				 return Convert.ToDecimal(paramSQLsacusstk[7].Value);

			}

			set

			{

				paramSQLsacusstk[7].Value = value;

			}

	}

	public string TO_BASE_QTY_RND

	{

			get

			{

				 return paramSQLsacusstk[8].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[8].Value = value;

			}

	}

	public string FR_BASE_QTY_RND

	{

			get

			{

				 return paramSQLsacusstk[9].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[9].Value = value;

			}

	}

	public string TO_BASE_PRI_RND

	{

			get

			{

				 return paramSQLsacusstk[10].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[10].Value = value;

			}

	}

	public string FR_BASE_PRI_RND

	{

			get

			{

				 return paramSQLsacusstk[11].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[11].Value = value;

			}

	}

	public decimal EDIT_STATUS

	{

			get

			{

				 return Convert.ToDecimal(paramSQLsacusstk[12].Value);

			}

			set

			{

				paramSQLsacusstk[12].Value = value;

			}

	}

	public string SPARE_STR

	{

			get

			{

				 return paramSQLsacusstk[13].Value.ToString().TrimEnd();

			}

			set

			{

				paramSQLsacusstk[13].Value = value;

			}

	}

	/// <summary>
	/// Positions match the parameter array; reading an index outside 0 to 13 returns String.Empty
	/// instead of throwing, so this[14] yields "".
	/// </summary>
	public Object this[int index]

	{

		get

		{

			switch (index)

			{

			case 0:

				 return Convert.ToInt32(paramSQLsacusstk[0].Value);//RECNUM

			case 1:

				 return paramSQLsacusstk[1].Value.ToString().TrimEnd();//STOCK_CODE

			case 2:

				 return paramSQLsacusstk[2].Value.ToString().TrimEnd();//CUSTOMER

			case 3:

				 return paramSQLsacusstk[3].Value.ToString().TrimEnd();//CUST_STOCK_CODE

			case 4:

				 return paramSQLsacusstk[4].Value.ToString().TrimEnd();//CUST_STOCK_DESC

			case 5:

				 return paramSQLsacusstk[5].Value.ToString().TrimEnd();//CUST_UNIT

			case 6:

				 return Convert.ToDecimal(paramSQLsacusstk[6].Value);//CUST_VOLUME

			case 7:

				 return Convert.ToDecimal(paramSQLsacusstk[7].Value);//CUST_DEC_PLACES

			case 8:

				 return paramSQLsacusstk[8].Value.ToString().TrimEnd();//TO_BASE_QTY_RND

			case 9:

				 return paramSQLsacusstk[9].Value.ToString().TrimEnd();//FR_BASE_QTY_RND

			case 10:

				 return paramSQLsacusstk[10].Value.ToString().TrimEnd();//TO_BASE_PRI_RND

			case 11:

				 return paramSQLsacusstk[11].Value.ToString().TrimEnd();//FR_BASE_PRI_RND

			case 12:

				 return Convert.ToDecimal(paramSQLsacusstk[12].Value);//EDIT_STATUS

			case 13:

				 return paramSQLsacusstk[13].Value.ToString().TrimEnd();//SPARE_STR

			default:

				break;

			}

			return String.Empty;

		}

		set

		{

			switch (index)

			{

                case 0://RECNUM

                    // The setter stores the object unconverted; conversion happens only on read,
                    // so after this[6] = "abc" reading CUST_VOLUME throws a FormatException.
                    paramSQLsacusstk[0].Value=value; break;

                case 1://STOCK_CODE

                    paramSQLsacusstk[1].Value=value; break;

                case 2://CUSTOMER

                    paramSQLsacusstk[2].Value=value; break;

                case 3://CUST_STOCK_CODE

                    paramSQLsacusstk[3].Value=value; break;

                case 4://CUST_STOCK_DESC

                    paramSQLsacusstk[4].Value=value; break;

                case 5://CUST_UNIT

                    paramSQLsacusstk[5].Value=value; break;

                case 6://CUST_VOLUME

                    paramSQLsacusstk[6].Value=value; break;

                case 7://CUST_DEC_PLACES

                    paramSQLsacusstk[7].Value=value; break;

                case 8://TO_BASE_QTY_RND

                    paramSQLsacusstk[8].Value=value; break;

                case 9://FR_BASE_QTY_RND

                    paramSQLsacusstk[9].Value=value; break;

                case 10://TO_BASE_PRI_RND

                    paramSQLsacusstk[10].Value=value; break;

                case 11://FR_BASE_PRI_RND

                    paramSQLsacusstk[11].Value=value; break;

                case 12://EDIT_STATUS

                    paramSQLsacusstk[12].Value=value; break;

                case 13://SPARE_STR

                    paramSQLsacusstk[13].Value=value; break;

                // Writes to an index outside 0 to 13 are ignored.
                default:

                    break;

			}

		}

	}

	//End Field definitions

}//End Sacusstk.

}
