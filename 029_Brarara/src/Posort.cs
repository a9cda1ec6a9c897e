/*
 * Holds one row of the posort table in a fixed array of twelve SQL parameters and moves it to and
 * from the database through the shared SqlInterface. Open stores the table number that every later
 * call passes on. Find, Reread, Save, Delete and ZeroFile hand the parameter array to SqlInterface
 * and update the _found and _status flags from the result. Typed properties and an integer indexer
 * read and write the same parameter values. WH_AND_STKCODE joins warehouse and stock code into one
 * 30-character view with no parameter of its own.
 */
using System.Data ;
using System.Data.SqlClient ;

namespace Brarara {
public class Posort:AbstractTable {
	internal SqlInterface SqlInterface ;
	/// <summary>
	/// The record buffer: every property, Clear and the indexer address it by these fixed
	/// positions, and SqlInterface receives the whole array by reference.
	/// </summary>
	internal SqlParameter[] paramSQLposort = new SqlParameter [12] ;
	internal System.DateTime _baseDate = System.Convert.ToDateTime ( "1900-01-01 00:00:00" ) ;
	internal System.DateTime _sqlMinDate = System.Convert.ToDateTime ( "1753-01-01 00:00:00" ) ;
	internal string _fileName = "posort";
	internal bool _fileIsOpen ;
	/// <summary>
	/// _found holds the last lookup or save result; _status gates Reread, which only reaches the
	/// database while it is true.
	/// </summary>
	internal bool _found ;
	internal bool _status ;
	internal int _tableNumber ;
	internal int _fileMode ;
	/// <summary>
	/// 0 after Close, 1 after Open or ZeroFile, 3 once a Find succeeds; FileStat reports it.
	/// </summary>
	internal int _openStatus ;
	/// <summary>
	/// Indexer positions with no parameter of their own; its length is added to the parameter
	/// count, so Contains and Ordinal see 12 + 1 = 13 columns, matching indexer positions 0 to 12.
	/// </summary>
	internal int[] overlapFieldNumbers = new int[] { 4 } ;
	internal Utilities Utilities = new Utilities(  ) ;


	/// <summary>
	/// Calling Clear last gives every Value a non-null default, which the getters depend on because
	/// they call ToString or Convert on it.
	/// </summary>
	public Posort ( ref SqlInterface SQLInt ) {
		SqlInterface = SQLInt ;
		paramSQLposort [ 0 ] = new SqlParameter ( "@RECNUM", SqlDbType.Int ) ;
		paramSQLposort [ 1 ] = new SqlParameter ( "@TENDER_NO", SqlDbType.VarChar, 10 ) ;
		paramSQLposort [ 2 ] = new SqlParameter ( "@SUPPLIER", SqlDbType.VarChar, 10 ) ;
		paramSQLposort [ 3 ] = new SqlParameter ( "@PROD_GROUP", SqlDbType.VarChar, 5 ) ;
		paramSQLposort [ 4 ] = new SqlParameter ( "@WAREHOUSE", SqlDbType.VarChar, 5 ) ;
		paramSQLposort [ 5 ] = new SqlParameter ( "@STOCK_CODE", SqlDbType.VarChar, 25 ) ;
		paramSQLposort [ 6 ] = new SqlParameter ( "@QUANTITY", SqlDbType.Decimal ) ;
		paramSQLposort [ 7 ] = new SqlParameter ( "@DECIMAL_PLACES", SqlDbType.Decimal ) ;
		paramSQLposort [ 8 ] = new SqlParameter ( "@PURCHASE_VOLUME", SqlDbType.Decimal ) ;
		paramSQLposort [ 9 ] = new SqlParameter ( "@EDIT_STATUS", SqlDbType.Decimal ) ;
		paramSQLposort [ 10 ] = new SqlParameter ( "@SPARE_NUM_1", SqlDbType.Decimal ) ;
		paramSQLposort [ 11 ] = new SqlParameter ( "@SPARE_STR", SqlDbType.VarChar, 100 ) ;
		Clear (  ) ;
		}


	/// <summary>
	/// Leaves _tableNumber and _openStatus untouched, so the table stays usable after a reset.
	/// </summary>
	public override void Clear () {
		paramSQLposort [ 0 ].Value = 0 ;
		paramSQLposort [ 1 ].Value = string.Empty ;
		paramSQLposort [ 2 ].Value = string.Empty ;
		paramSQLposort [ 3 ].Value = string.Empty ;
		paramSQLposort [ 4 ].Value = string.Empty ;
		paramSQLposort [ 5 ].Value = string.Empty ;
		paramSQLposort [ 6 ].Value = 0 ;
		paramSQLposort [ 7 ].Value = 0 ;
		paramSQLposort [ 8 ].Value = 0 ;
		paramSQLposort [ 9 ].Value = 0 ;
		paramSQLposort [ 10 ].Value = 0 ;
		paramSQLposort [ 11 ].Value = string.Empty ;
		_status = false ;
		_found = false ;
		}


	/// <summary>
	/// Makes no call to SqlInterface and keeps the buffer and table number; only local state is
	/// reset.
	/// </summary>
	public override void Close () {
		_status = false ;
		_found = false ;
		_fileIsOpen = false ;
		_openStatus = 0 ;
		}


	/// <summary>
	/// Clears both flags afterwards so Reread does nothing until another Find succeeds; the buffer
	/// values stay in place.
	/// </summary>
	public override void Delete () {
		SqlInterface.SqlDeleteRecord ( ref paramSQLposort, _tableNumber ) ;
		_status = false ;
		_found = false ;
		}


	/// <summary>
	/// Each shorter FileDef overload fills its missing arguments with zero or empty locals and
	/// calls the next longer one, so all end in the seven-argument version; here the maximum,
	/// column count and row length land in discarded locals.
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
	/// Flags, FileVersion and CompressionTable are fixed answers; only the four counts come from
	/// SqlGetTableStats.
	/// </summary>
	public override void FileDef ( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable ) {
		Flags = 0 ;
		FileVersion = 1 ;
		CompressionTable = string.Empty ;
		SqlInterface.SqlGetTableStats ( _tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength ) ;
		}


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
	/// relativeOperator and index pass through unchanged; the result sets _found, _status and
	/// FOUND, and only a hit raises _openStatus to 3, while a miss leaves it as it was.
	/// </summary>
	public override void Find ( ref bool FOUND, int relativeOperator, int index ) {
		_found = SqlInterface.SqlGetRecord ( ref paramSQLposort, _tableNumber, relativeOperator, index ) ;
		_status = _found ;
		if(_found ) _openStatus = 3 ;
		FOUND = _found ;
		}


	/// <summary>
	/// Must run before any database call, since it stores the table number they all pass.
	/// </summary>
	public override void Open () {
		_tableNumber = SqlInterface.SqlOpenTable ( "posort" ) ;
		_fileIsOpen =  true  ;
		_status =  false  ;
		_openStatus = 1 ;
		}


	public override void Relate () {
		}


	/// <summary>
	/// While _status is false, _found keeps its previous value and _status copies it, so after
	/// Close, Clear or Delete the call has no effect.
	/// </summary>
	public override void Reread () {
		if(_status ) _found = SqlInterface.SqlReread ( ref paramSQLposort, _tableNumber ) ;
		_status = _found ;
		}


	/// <summary>
	/// A successful put sets both flags, which also enables Reread.
	/// </summary>
	public override void Save () {
		_found = SqlInterface.SqlPutRecord ( ref paramSQLposort, _tableNumber ) ;
		_status = _found ;
		}


	public override void Unlock () {
		SqlInterface.SqlUnlock (  ) ;
		}


	/// <summary>
	/// After truncating, sets _openStatus back to 1 as after Open and clears the buffer so no old
	/// row stays in memory.
	/// </summary>
	public override void ZeroFile () {
		_found = SqlInterface.SqlTruncateTable ( _tableNumber ) ;
		_status = false ;
		_found = false ;
		_openStatus = 1 ;
		Clear (  ) ;
		}


	public void AddCurrentRowToTable ( ref DataTable dt ) {
		Utilities.AddCurrentRowToTable ( ref dt, ref paramSQLposort ) ;
		}

	/// <summary>
	/// The bound of 13 counts the composite column at position 4 as well as the twelve parameters.
	/// </summary>
	public bool Contains ( string ColumnName ) {
		return Utilities.Contains ( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLposort.Length+overlapFieldNumbers.Length);
		}

	public DataTable CreateDataTable () {
		return Utilities.CreateDataTable ( _fileName, ref paramSQLposort ) ;
		}

	public bool Found () {
		return _found;
		}

	public int MaxLength ( string ColumnName ) {
		return Utilities.MaxLength ( ColumnName, ref paramSQLposort ) ;
		}

	public int Ordinal ( string ColumnName ) {
		return Utilities.Ordinal ( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLposort.Length+overlapFieldNumbers.Length);
		}

	public int Precision ( string ColumnName ) {
		return Utilities.Precision ( ColumnName, ref paramSQLposort ) ;
		}

	public int Scale ( string ColumnName ) {
		return Utilities.Scale ( ColumnName, ref paramSQLposort ) ;
		}

	public int TableNumber () {
		return _tableNumber;
		}

	public int RECNUM {
		get {
			return System.Convert.ToInt32(paramSQLposort[0].Value) ;
			}
		set {
			paramSQLposort [ 0 ].Value = value ;
			}
		}

	/// <summary>
	/// String getters trim trailing spaces, so padded values stored by the composite setter read
	/// back without them.
	/// </summary>
	public string TENDER_NO {
		get {
			return paramSQLposort[1].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLposort [ 1 ].Value = value ;
			}
		}

	public string SUPPLIER {
		get {
			return paramSQLposort[2].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLposort [ 2 ].Value = value ;
			}
		}

	public string PROD_GROUP {
		get {
			return paramSQLposort[3].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLposort [ 3 ].Value = value ;
			}
		}

	/// <summary>
	/// Fixes the warehouse at 5 characters and the stock code at 25, but TrimEnd binds only to the
	/// stock code part: "W1" and "ABC" give "W1   ABC", while an empty stock code gives "W1   "
	/// with its spaces kept.
	/// </summary>
	public string WH_AND_STKCODE {
		get {
			return (WAREHOUSE.PadRight(5)).Substring(0,5)+(STOCK_CODE.PadRight(25)).Substring(0,25).TrimEnd(  ) ;
			}
		// Pads the value to 30 characters, then characters 0 to 4 go to WAREHOUSE and 5 to 29 to
		// STOCK_CODE; the final Substring keeps only the inserted slice. "W1   ABC" stores "W1   "
		// and "ABC" plus 22 spaces; anything past 30 characters is dropped, and a null value
		// throws.
		set {
			WAREHOUSE = ((WAREHOUSE.PadRight(5)).Remove(0,5)).Insert(0,value.ToString(  ).PadRight( 30 ).Substring(0,5)).Substring(0,5) ;
			STOCK_CODE = ((STOCK_CODE.PadRight(25)).Remove(0,25)).Insert(0,value.ToString(  ).PadRight( 30 ).Substring(5,25)).Substring(0,25) ;
			}
		}

	public string WAREHOUSE {
		get {
			return paramSQLposort[4].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLposort [ 4 ].Value = value ;
			}
		}

	public string STOCK_CODE {
		get {
			return paramSQLposort[5].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLposort [ 5 ].Value = value ;
			}
		}

	/// <summary>
	/// Convert.ToDecimal accepts any numeric Value; a non-numeric string throws.
	/// </summary>
	public decimal QUANTITY {
		get {
			return System.Convert.ToDecimal(paramSQLposort[6].Value) ;
			}
		set {
			paramSQLposort [ 6 ].Value = value ;
			}
		}

	public decimal DECIMAL_PLACES {
		get {
			return System.Convert.ToDecimal(paramSQLposort[7].Value) ;
			}
		set {
			paramSQLposort [ 7 ].Value = value ;
			}
		}

	public decimal PURCHASE_VOLUME {
		get {
			return System.Convert.ToDecimal(paramSQLposort[8].Value) ;
			}
		set {
			paramSQLposort [ 8 ].Value = value ;
			}
		}

	public decimal EDIT_STATUS {
		get {
			return System.Convert.ToDecimal(paramSQLposort[9].Value) ;
			}
		set {
			paramSQLposort [ 9 ].Value = value ;
			}
		}

	public decimal SPARE_NUM_1 {
		get {
			return System.Convert.ToDecimal(paramSQLposort[10].Value) ;
			}
		set {
			paramSQLposort [ 10 ].Value = value ;
			}
		}

	public string SPARE_STR {
		get {
			return paramSQLposort[11].Value.ToString(  ).TrimEnd(  ) ;
			}
		set {
			paramSQLposort [ 11 ].Value = value ;
			}
		}
	/// <summary>
	/// Position 4 is the composite key, so positions 5 to 12 map to parameters 4 to 11; positions
	/// outside 0 to 12 read as an empty string.
	/// </summary>
	public object this[int index] {
		get {
			switch(index) {
			case 0 :
				return System.Convert.ToInt32(paramSQLposort[0].Value) ;
			case 1 :
				return paramSQLposort[1].Value.ToString(  ).TrimEnd(  ) ;
			case 2 :
				return paramSQLposort[2].Value.ToString(  ).TrimEnd(  ) ;
			case 3 :
				return paramSQLposort[3].Value.ToString(  ).TrimEnd(  ) ;
			case 4 :
				return (WAREHOUSE.PadRight(5)).Substring(0,5)+(STOCK_CODE.PadRight(25)).Substring(0,25).TrimEnd(  ) ;
			case 5 :
				return paramSQLposort[4].Value.ToString(  ).TrimEnd(  ) ;
			case 6 :
				return paramSQLposort[5].Value.ToString(  ).TrimEnd(  ) ;
			case 7 :
				return System.Convert.ToDecimal(paramSQLposort[6].Value) ;
			case 8 :
				return System.Convert.ToDecimal(paramSQLposort[7].Value) ;
			case 9 :
				return System.Convert.ToDecimal(paramSQLposort[8].Value) ;
			case 10 :
				return System.Convert.ToDecimal(paramSQLposort[9].Value) ;
			case 11 :
				return System.Convert.ToDecimal(paramSQLposort[10].Value) ;
			case 12 :
				return paramSQLposort[11].Value.ToString(  ).TrimEnd(  ) ;
			default :
				return string.Empty ;
				}
			}
		set {
			// Values are stored without conversion, and positions outside 0 to 12 are ignored.
			switch(index) {
			case 0 :
				paramSQLposort[0].Value = value ;
				break ;
			case 1 :
				paramSQLposort[1].Value = value ;
				break ;
			case 2 :
				paramSQLposort[2].Value = value ;
				break ;
			case 3 :
				paramSQLposort[3].Value = value ;
				break ;
			case 4 :
				WAREHOUSE = ((WAREHOUSE.PadRight(5)).Remove(0,5)).Insert(0,value.ToString(  ).PadRight( 30 ).Substring(0,5)).Substring(0,5) ;
				STOCK_CODE = ((STOCK_CODE.PadRight(25)).Remove(0,25)).Insert(0,value.ToString(  ).PadRight( 30 ).Substring(5,25)).Substring(0,25) ;
				break ;
			case 5 :
				paramSQLposort[4].Value = value ;
				break ;
			case 6 :
				paramSQLposort[5].Value = value ;
				break ;
			case 7 :
				paramSQLposort[6].Value = value ;
				break ;
			case 8 :
				paramSQLposort[7].Value = value ;
				break ;
			case 9 :
				paramSQLposort[8].Value = value ;
				break ;
			case 10 :
				paramSQLposort[9].Value = value ;
				break ;
			case 11 :
				paramSQLposort[10].Value = value ;
				break ;
			case 12 :
				paramSQLposort[11].Value = value ;
				break ;
				}
			}
		}
	} ;
} ;
