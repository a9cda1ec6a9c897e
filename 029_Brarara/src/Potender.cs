/*
 * Holds one row of the potender table, whose columns include a LINE_NO, in an array of ten SQL
 * parameters that every property, the indexer and each SqlInterface call share. Open must come
 * first, because it obtains the table number passed to every later database call. Find fills the
 * buffer and sets the _found and _status flags; Reread runs only while _status is set, and Save,
 * Delete and ZeroFile each leave the flags in a defined state. The indexer adds WH_AND_STKCODE, a
 * composite of warehouse and stock code, as position 3.
 */
using System.Data ;
using System.Data.SqlClient ;

namespace Brarara {
public class Potender:AbstractTable {
	internal SqlInterface SqlInterface ;
	/// <summary>
	/// Positions here fix the mapping that Clear, the properties and the indexer all use;
	/// SqlInterface takes the whole array by reference.
	/// </summary>
	internal SqlParameter[] paramSQLpotender = new SqlParameter [10] ;
	internal System.DateTime _baseDate = System.Convert.ToDateTime ( "1900-01-01 00:00:00" ) ;
	internal System.DateTime _sqlMinDate = System.Convert.ToDateTime ( "1753-01-01 00:00:00" ) ;
	internal string _fileName = "potender";
	internal bool _fileIsOpen ;
	/// <summary>
	/// _found reflects the last lookup or save; _status must be true for Reread to query again.
	/// </summary>
	internal bool _found ;
	internal bool _status ;
	internal int _tableNumber ;
	internal int _fileMode ;
	/// <summary>
	/// 0 after Close, 1 after Open or ZeroFile, 3 after a successful Find.
	/// </summary>
	internal int _openStatus ;
	/// <summary>
	/// Marks the composite position in the indexer; counting it, Contains and Ordinal see 10 + 1 =
	/// 11 columns, indexer positions 0 to 10.
	/// </summary>
	internal int[] overlapFieldNumbers = new int[] { 3 } ;
	internal Utilities Utilities = new Utilities(  ) ;


	/// <summary>
	/// Clear runs last so no Value is null when a getter first converts it.
	/// </summary>
	public Potender ( ref SqlInterface SQLInt ) {
		SqlInterface = SQLInt ;
		paramSQLpotender [ 0 ] = new SqlParameter ( "@RECNUM", SqlDbType.Int ) ;
		paramSQLpotender [ 1 ] = new SqlParameter ( "@TENDER_NO", SqlDbType.VarChar, 10 ) ;
		paramSQLpotender [ 2 ] = new SqlParameter ( "@LINE_NO", SqlDbType.Decimal ) ;
		paramSQLpotender [ 3 ] = new SqlParameter ( "@WAREHOUSE", SqlDbType.VarChar, 5 ) ;
		paramSQLpotender [ 4 ] = new SqlParameter ( "@STOCK_CODE", SqlDbType.VarChar, 25 ) ;
		paramSQLpotender [ 5 ] = new SqlParameter ( "@QUANTITY", SqlDbType.Decimal ) ;
		paramSQLpotender [ 6 ] = new SqlParameter ( "@DECIMAL_PLACES", SqlDbType.Decimal ) ;
		paramSQLpotender [ 7 ] = new SqlParameter ( "@EDIT_STATUS", SqlDbType.Decimal ) ;
		paramSQLpotender [ 8 ] = new SqlParameter ( "@SPARE_NUM_1", SqlDbType.Decimal ) ;
		paramSQLpotender [ 9 ] = new SqlParameter ( "@SPARE_STR", SqlDbType.VarChar, 100 ) ;
		Clear (  ) ;
		}


	public override void Clear () {
		paramSQLpotender [ 0 ].Value = 0 ;
		paramSQLpotender [ 1 ].Value = string.Empty ;
		paramSQLpotender [ 2 ].Value = 0 ;
		paramSQLpotender [ 3 ].Value = string.Empty ;
		paramSQLpotender [ 4 ].Value = string.Empty ;
		paramSQLpotender [ 5 ].Value = 0 ;
		paramSQLpotender [ 6 ].Value = 0 ;
		paramSQLpotender [ 7 ].Value = 0 ;
		paramSQLpotender [ 8 ].Value = 0 ;
		paramSQLpotender [ 9 ].Value = string.Empty ;
		_status = false ;
		_found = false ;
		}


	/// <summary>
	/// Resets flags and open status only; the buffer and _tableNumber survive until the next Open.
	/// </summary>
	public override void Close () {
		_status = false ;
		_found = false ;
		_fileIsOpen = false ;
		_openStatus = 0 ;
		}


	/// <summary>
	/// Dropping both flags keeps Reread from querying a deleted row.
	/// </summary>
	public override void Delete () {
		SqlInterface.SqlDeleteRecord ( ref paramSQLpotender, _tableNumber ) ;
		_status = false ;
		_found = false ;
		}


	/// <summary>
	/// Shorter FileDef overloads fill missing arguments with throwaway locals and chain to the next
	/// longer one, ending in the seven-argument form.
	/// </summary>
	public override void FileDef ( ref int CurrentNumberOfRows ) {
		int one ;
		int two ;
		int three ;
		int four ;
		int five ;
		string six ;
		one = 0 ;
		two = 0 ;
		three = 0 ;
		four = 0 ;
		five = 0 ;
		six = string.Empty ;
		FileDef ( ref CurrentNumberOfRows, ref one, ref two, ref three, ref four, ref five, ref six ) ;
		}


	public override void FileDef ( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows ) {
		int one ;
		int two ;
		int three ;
		int four ;
		string five ;
		one = 0 ;
		two = 0 ;
		three = 0 ;
		four = 0 ;
		five = string.Empty ;
		FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref one, ref two, ref three, ref four, ref five ) ;
		}


	public override void FileDef ( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns ) {
		int one ;
		int two ;
		int three ;
		string four ;
		one = 0 ;
		two = 0 ;
		three = 0 ;
		four = string.Empty ;
		FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref one, ref two, ref three, ref four ) ;
		}


	public override void FileDef ( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength ) {
		int one ;
		int two ;
		string three ;
		one = 0 ;
		two = 0 ;
		three = string.Empty ;
		FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref one, ref two, ref three ) ;
		}


	public override void FileDef ( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags ) {
		int one ;
		string two ;
		one = 0 ;
		two = string.Empty ;
		FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref one, ref two ) ;
		}


	public override void FileDef ( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion ) {
		string one ;
		one = string.Empty ;
		FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref one ) ;
		}


	/// <summary>
	/// Flags is always 0, FileVersion 1 and CompressionTable empty; the counts come from
	/// SqlGetTableStats.
	/// </summary>
	public override void FileDef ( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable ) {
		Flags = 0 ;
		FileVersion = 1 ;
		CompressionTable = string.Empty ;
		SqlInterface.SqlGetTableStats ( _tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength ) ;
		}


	/// <summary>
	/// Discards the file mode through a throwaway local.
	/// </summary>
	public override void FileStat ( ref string Filename, ref int OpenStatus ) {
		int junk ;
		junk = 0 ;
		FileStat ( ref Filename, ref OpenStatus, ref junk ) ;
		}


	public override void FileStat ( ref string Filename, ref int OpenStatus, ref int FileMode ) {
		Filename = _fileName ;
		OpenStatus = _openStatus ;
		FileMode = _fileMode ;
		}


	/// <summary>
	/// On a miss _found and _status become false but _openStatus keeps its earlier value; only a
	/// hit sets it to 3.
	/// </summary>
	public override void Find ( ref bool FOUND, int relativeOperator, int index ) {
		_found = SqlInterface.SqlGetRecord ( ref paramSQLpotender, _tableNumber, relativeOperator, index ) ;
		_status = _found ;
		if(_found ) _openStatus = 3 ;
		FOUND = _found ;
		}


	/// <summary>
	/// Clearing _status keeps Reread inert until a Find succeeds.
	/// </summary>
	public override void Open () {
		_tableNumber = SqlInterface.SqlOpenTable ( "potender" ) ;
		_fileIsOpen =  true  ;
		_status =  false  ;
		_openStatus = 1 ;
		}


	public override void Relate () {
		}


	/// <summary>
	/// With _status false the database is not touched and _status just takes _found's previous
	/// value.
	/// </summary>
	public override void Reread () {
		if(_status ) _found = SqlInterface.SqlReread ( ref paramSQLpotender, _tableNumber ) ;
		_status = _found ;
		}


	/// <summary>
	/// Success sets both flags, so Reread works after a save as after a Find.
	/// </summary>
	public override void Save () {
		_found = SqlInterface.SqlPutRecord ( ref paramSQLpotender, _tableNumber ) ;
		_status = _found ;
		}


	public override void Unlock () {
		SqlInterface.SqlUnlock (  ) ;
		}


	/// <summary>
	/// Resets the flags, restores _openStatus to 1 and clears the buffer after truncating.
	/// </summary>
	public override void ZeroFile () {
		_found = SqlInterface.SqlTruncateTable ( _tableNumber ) ;
		_status = false ;
		_found = false ;
		_openStatus = 1 ;
		Clear (  ) ;
		}


	public void AddCurrentRowToTable ( ref DataTable dt ) {
		Utilities.AddCurrentRowToTable ( ref dt, ref paramSQLpotender ) ;
		}

	/// <summary>
	/// The 11-column bound includes the composite position 3 alongside the ten parameters.
	/// </summary>
	public bool Contains ( string ColumnName ) {
		return Utilities.Contains ( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpotender.Length+overlapFieldNumbers.Length);
		}

	public DataTable CreateDataTable () {
		return Utilities.CreateDataTable ( _fileName, ref paramSQLpotender ) ;
		}

	public bool Found () {
		return _found;
		}

	public int MaxLength ( string ColumnName ) {
		return Utilities.MaxLength ( ColumnName, ref paramSQLpotender ) ;
		}

	public int Ordinal ( string ColumnName ) {
		return Utilities.Ordinal ( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpotender.Length+overlapFieldNumbers.Length);
		}

	public int Precision ( string ColumnName ) {
		return Utilities.Precision ( ColumnName, ref paramSQLpotender ) ;
		}

	public int Scale ( string ColumnName ) {
		return Utilities.Scale ( ColumnName, ref paramSQLpotender ) ;
		}

	public int TableNumber () {
		return _tableNumber;
		}

	public int RECNUM {
		get {
			return System.Convert.ToInt32(paramSQLpotender[0].Value) ;
			}
		set {
			paramSQLpotender [ 0 ].Value = value ;
			}
		}

	public string TENDER_NO {
		get {
			return paramSQLpotender[1].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLpotender [ 1 ].Value = value ;
			}
		}

	/// <summary>
	/// Decimal like the quantities, so Convert.ToDecimal throws if a non-numeric string is stored.
	/// </summary>
	public decimal LINE_NO {
		get {
			return System.Convert.ToDecimal(paramSQLpotender[2].Value) ;
			}
		set {
			paramSQLpotender [ 2 ].Value = value ;
			}
		}

	/// <summary>
	/// Warehouse padded or cut to 5 characters plus the stock code padded to 25 and trimmed; "W1"
	/// with "X9" reads "W1   X9".
	/// </summary>
	public string WH_AND_STKCODE {
		get {
			return (WAREHOUSE.PadRight(5)).Substring(0,5)+(STOCK_CODE.PadRight(25)).Substring(0,25).TrimEnd(  ) ;
			}
		// Splits the value padded to 30: characters 0 to 4 become WAREHOUSE, 5 to 29 STOCK_CODE.
		// "W1   X9" stores "W1   " and "X9" with 23 spaces; longer input is cut at 30 and a null
		// value throws.
		set {
			WAREHOUSE = ((WAREHOUSE.PadRight(5)).Remove(0,5)).Insert(0,value.ToString(  ).PadRight( 30 ).Substring(0,5)).Substring(0,5) ;
			STOCK_CODE = ((STOCK_CODE.PadRight(25)).Remove(0,25)).Insert(0,value.ToString(  ).PadRight( 30 ).Substring(5,25)).Substring(0,25) ;
			}
		}

	public string WAREHOUSE {
		get {
			return paramSQLpotender[3].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLpotender [ 3 ].Value = value ;
			}
		}

	public string STOCK_CODE {
		get {
			return paramSQLpotender[4].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLpotender [ 4 ].Value = value ;
			}
		}

	public decimal QUANTITY {
		get {
			return System.Convert.ToDecimal(paramSQLpotender[5].Value) ;
			}
		set {
			paramSQLpotender [ 5 ].Value = value ;
			}
		}

	public decimal DECIMAL_PLACES {
		get {
			return System.Convert.ToDecimal(paramSQLpotender[6].Value) ;
			}
		set {
			paramSQLpotender [ 6 ].Value = value ;
			}
		}

	public decimal EDIT_STATUS {
		get {
			return System.Convert.ToDecimal(paramSQLpotender[7].Value) ;
			}
		set {
			paramSQLpotender [ 7 ].Value = value ;
			}
		}

	public decimal SPARE_NUM_1 {
		get {
			return System.Convert.ToDecimal(paramSQLpotender[8].Value) ;
			}
		set {
			paramSQLpotender [ 8 ].Value = value ;
			}
		}

	public string SPARE_STR {
		get {
			return paramSQLpotender[9].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLpotender [ 9 ].Value = value ;
			}
		}
	/// <summary>
	/// Position 3 is the composite, so positions 4 to 10 read parameters 3 to 9; other positions
	/// give an empty string.
	/// </summary>
	public object this[int index] {
		get {
			switch(index) {
			case 0 :
				return System.Convert.ToInt32(paramSQLpotender[0].Value) ;
			case 1 :
				return paramSQLpotender[1].Value.ToString(  ).TrimEnd(  ) ;
			case 2 :
				return System.Convert.ToDecimal(paramSQLpotender[2].Value) ;
			case 3 :
				return (WAREHOUSE.PadRight(5)).Substring(0,5)+(STOCK_CODE.PadRight(25)).Substring(0,25).TrimEnd(  ) ;
			case 4 :
				return paramSQLpotender[3].Value.ToString(  ).TrimEnd(  ) ;
			case 5 :
				return paramSQLpotender[4].Value.ToString(  ).TrimEnd(  ) ;
			case 6 :
				return System.Convert.ToDecimal(paramSQLpotender[5].Value) ;
			case 7 :
				return System.Convert.ToDecimal(paramSQLpotender[6].Value) ;
			case 8 :
				return System.Convert.ToDecimal(paramSQLpotender[7].Value) ;
			case 9 :
				return System.Convert.ToDecimal(paramSQLpotender[8].Value) ;
			case 10 :
				return paramSQLpotender[9].Value.ToString(  ).TrimEnd(  ) ;
			default :
				return string.Empty ;
				}
			}
		// Stores the value unconverted; positions outside 0 to 10 are ignored.
		set {
			switch(index) {
			case 0 :
				paramSQLpotender[0].Value = value ;
				break ;
			case 1 :
				paramSQLpotender[1].Value = value ;
				break ;
			case 2 :
				paramSQLpotender[2].Value = value ;
				break ;
			case 3 :
				// Same 5 and 25 character split as the WH_AND_STKCODE setter.
				WAREHOUSE = ((WAREHOUSE.PadRight(5)).Remove(0,5)).Insert(0,value.ToString(  ).PadRight( 30 ).Substring(0,5)).Substring(0,5) ;
				STOCK_CODE = ((STOCK_CODE.PadRight(25)).Remove(0,25)).Insert(0,value.ToString(  ).PadRight( 30 ).Substring(5,25)).Substring(0,25) ;
				break ;
			case 4 :
				paramSQLpotender[3].Value = value ;
				break ;
			case 5 :
				paramSQLpotender[4].Value = value ;
				break ;
			case 6 :
				paramSQLpotender[5].Value = value ;
				break ;
			case 7 :
				paramSQLpotender[6].Value = value ;
				break ;
			case 8 :
				paramSQLpotender[7].Value = value ;
				break ;
			case 9 :
				paramSQLpotender[8].Value = value ;
				break ;
			case 10 :
				paramSQLpotender[9].Value = value ;
				break ;
				}
			}
		}
	} ;
} ;
