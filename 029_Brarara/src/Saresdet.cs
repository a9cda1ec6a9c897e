/*
 * Holds one row of the saresdet table as a fixed array of 23 SqlParameters, which serves as both
 * the current-record buffer and the argument list for every database call. Typed properties and
 * the integer indexer read and write that buffer by position. Find and Reread fill it through the
 * shared SqlInterface, while Save and Delete send it back, all keyed by the table number that Open
 * obtains. The flags _found, _status and _openStatus track the outcome of the last call, and Clear
 * resets the buffer to typed defaults.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
/// <summary>
/// Namespace: Brarara
/// Class: Saresdet
/// </summary>
public class Saresdet : AbstractTable
{
/// <summary>
/// Shared with the caller through the constructor; every read, write, delete, truncate and stats
/// request goes through this object.
/// </summary>
internal SqlInterface SqlInterface;
internal Utilities Utilities = new Utilities();
internal bool _fileIsOpen;
internal bool _found;
/// <summary>
/// Mirrors _found after Find, Save and Reread, and Reread only goes to the database while it is
/// true.
/// </summary>
internal bool _status;
internal int _tableNumber;
internal int _fileMode;
/// <summary>
/// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a successful Find; FileStat reports it.
/// </summary>
internal int _openStatus;
/// <summary>
/// Position in this array is the column identity: Clear, each property, both branches of the
/// indexer and the Utilities helpers all address the same index, so a column must keep the same
/// slot in every one of them.
/// </summary>
internal SqlParameter[] paramSQLsaresdet = new SqlParameter[23];

/// <summary>
/// Default written into both date columns by Clear, and therefore what a new or cleared record
/// holds.
/// </summary>
internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
/// <summary>
/// Lower bound for date setters, matching the earliest value SQL Server's datetime type accepts.
/// </summary>
internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
internal string _fileName = "saresdet";
/// <summary>
/// Empty, so Contains and Ordinal pass a field count of 23 + 0 = 23.
/// </summary>
internal int[] overlapFieldNumbers = new int[] { };


// CLASS CONSTRUCTOR
public Saresdet(ref SqlInterface SQLInt)
{
SqlInterface = SQLInt; // Share the interface with the table (NOTE: Must use ref. keyword when instantiatingclass)

// Initialise parameters
paramSQLsaresdet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
paramSQLsaresdet[1] = new SqlParameter("@RESELLER_CODE", SqlDbType.VarChar, 10);
paramSQLsaresdet[2] = new SqlParameter("@DEBTOR_CODE", SqlDbType.VarChar, 10);
paramSQLsaresdet[3] = new SqlParameter("@SUPPLIER_CODE", SqlDbType.VarChar, 10);
paramSQLsaresdet[4] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
paramSQLsaresdet[5] = new SqlParameter("@DATE", SqlDbType.DateTime);
paramSQLsaresdet[6] = new SqlParameter("@PERIOD", SqlDbType.Decimal);
paramSQLsaresdet[7] = new SqlParameter("@FIN_YEAR", SqlDbType.Decimal);
paramSQLsaresdet[8] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
paramSQLsaresdet[9] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
paramSQLsaresdet[10] = new SqlParameter("@REBATE_BASIS", SqlDbType.VarChar, 1);
paramSQLsaresdet[11] = new SqlParameter("@REBATE_PCT", SqlDbType.Decimal);
paramSQLsaresdet[12] = new SqlParameter("@UNIT_PRICE", SqlDbType.Decimal);
paramSQLsaresdet[13] = new SqlParameter("@PURCHASE_AMT", SqlDbType.Decimal);
paramSQLsaresdet[14] = new SqlParameter("@CLAIMS_AMT", SqlDbType.Decimal);
paramSQLsaresdet[15] = new SqlParameter("@STATUS", SqlDbType.VarChar, 1);
paramSQLsaresdet[16] = new SqlParameter("@TRAN_TYPE", SqlDbType.VarChar, 2);
paramSQLsaresdet[17] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
paramSQLsaresdet[18] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
paramSQLsaresdet[19] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
paramSQLsaresdet[20] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
paramSQLsaresdet[21] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
paramSQLsaresdet[22] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

// Gives every parameter a typed, non-null value before first use, because the getters convert or
// call ToString on Value directly.
Clear();
}

#region Public (new) Functions

/// <summary>
/// Blanks strings, zeroes numbers and sets both dates to 1900-01-01, then clears the result flags;
/// the table number and open state are left alone.
/// </summary>
public override void Clear()
{
paramSQLsaresdet[0].Value = (0);
paramSQLsaresdet[1].Value = (string.Empty);
paramSQLsaresdet[2].Value = (string.Empty);
paramSQLsaresdet[3].Value = (string.Empty);
paramSQLsaresdet[4].Value = (string.Empty);
paramSQLsaresdet[5].Value = (_baseDate);
paramSQLsaresdet[6].Value = (0);
paramSQLsaresdet[7].Value = (0);
paramSQLsaresdet[8].Value = (string.Empty);
paramSQLsaresdet[9].Value = (0);
paramSQLsaresdet[10].Value = (string.Empty);
paramSQLsaresdet[11].Value = (0);
paramSQLsaresdet[12].Value = (0);
paramSQLsaresdet[13].Value = (0);
paramSQLsaresdet[14].Value = (0);
paramSQLsaresdet[15].Value = (string.Empty);
paramSQLsaresdet[16].Value = (string.Empty);
paramSQLsaresdet[17].Value = (0);
paramSQLsaresdet[18].Value = (0);
paramSQLsaresdet[19].Value = (0);
paramSQLsaresdet[20].Value = (0);
paramSQLsaresdet[21].Value = (_baseDate);
paramSQLsaresdet[22].Value = (string.Empty);
_status = false;
_found = false;
}

/// <summary>
/// Only resets local flags; it makes no SqlInterface call and keeps _tableNumber and the buffer
/// contents.
/// </summary>
public override void Close()
{
_status = false;
_found = false;
_fileIsOpen = false;
_openStatus = 0;
}

/// <summary>
/// The whole buffer is handed to SqlInterface, which picks the row. Afterwards Found() is false,
/// but the field values remain until Clear.
/// </summary>
public override void Delete()
{
SqlInterface.SqlDeleteRecord(ref paramSQLsaresdet, _tableNumber); // Delete the record from the DB
_status = false;
_found = false;
}

/// <summary>
/// Each shorter overload fills the arguments it lacks with defaults and forwards to the
/// seven-argument form, so all of them share one stats query.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows)
{
int MaximumNumberOfRows = default, NumberOfColumns = default, RowLength = default, Flags = default, FileVersion = default;
string CompressionTable = string.Empty;
FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
ref FileVersion, ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
{
int NumberOfColumns = default, RowLength = default, Flags = default, FileVersion = default;
string CompressionTable = string.Empty;
FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
ref FileVersion, ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
{
int RowLength = default, Flags = default, FileVersion = default;
string CompressionTable = string.Empty;
FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
ref FileVersion, ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns,
ref int RowLength)
{
int Flags = default, FileVersion = default;
string CompressionTable = string.Empty;
FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
ref FileVersion, ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns,
ref int RowLength, ref int Flags)
{
int FileVersion = default;
string CompressionTable = string.Empty;
FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
ref FileVersion, ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns,
ref int RowLength, ref int Flags, ref int FileVersion)
{
string CompressionTable = string.Empty;
FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
ref FileVersion, ref CompressionTable);
}

/// <summary>
/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty whatever the caller passed.
/// Only the four row and column counts come from SqlInterface for this table number.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns,
ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
{
Flags = 0;
FileVersion = 1;
CompressionTable = string.Empty;
SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
}

public override void FileStat(ref string Filename, ref int OpenStatus)
{
int FileMode = default;
FileStat(ref Filename, ref OpenStatus, ref FileMode);
}


/// <summary>
/// Returns the stored name, open status and mode; no database call is made.
/// </summary>
public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
{
Filename = _fileName;
OpenStatus = _openStatus;
FileMode = _fileMode;
}

/// <summary>
/// Passes the operator and index straight to SqlInterface, which loads a matching row into the
/// buffer. On a miss, _openStatus keeps its previous value instead of becoming 3.
/// </summary>
public override void Find(ref bool FOUND, int relativeOperator, int index)
{
_found = SqlInterface.SqlGetRecord(ref paramSQLsaresdet, _tableNumber, relativeOperator, index);
_status = _found;
if (_found) _openStatus = 3;
FOUND = _found;
}

/// <summary>
/// Obtains the table number that every later table call depends on; before this runs, _tableNumber
/// is 0.
/// </summary>
public override void Open()
{
_tableNumber = SqlInterface.SqlOpenTable("saresdet");
_fileIsOpen = true;
_status = false;
_openStatus = 1;
}

public override void Relate()
{
}

/// <summary>
/// When _status is false there is no database call, and _status is simply set from the existing
/// _found.
/// </summary>
public override void Reread()
{
if (_status) _found = SqlInterface.SqlReread(ref paramSQLsaresdet, _tableNumber);
_status = _found;
}


/// <summary>
/// The success of the write becomes both _found and _status, so a failed Save makes a following
/// Reread skip the database.
/// </summary>
public override void Save()
{
_found = SqlInterface.SqlPutRecord(ref paramSQLsaresdet, _tableNumber);
_status = _found;
}

public override void Unlock()
{
SqlInterface.SqlUnlock();
}


/// <summary>
/// After truncation both flags are forced false, the open status returns to 1 and the buffer is
/// reset with Clear.
/// </summary>
public override void ZeroFile()
{
_found = SqlInterface.SqlTruncateTable(_tableNumber);
_status = false;
_found = false;
_openStatus = 1;
Clear();
}

public void AddCurrentRowToTable(ref DataTable dt)
{
Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsaresdet);
}
         
/// <summary>
/// The lookup uses SqlInterface's field-name list for this table, bounded by the 23-column count.
/// </summary>
public bool Contains(string ColumnName)
{
return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaresdet.Length + overlapFieldNumbers.Length);
}

public DataTable CreateDataTable()
{
return Utilities.CreateDataTable(_fileName, ref paramSQLsaresdet);
}
        
public bool Found()
{
return _found;
}

public int MaxLength(string ColumnName)
{
return Utilities.MaxLength(ColumnName, ref paramSQLsaresdet);
}

/// <summary>
/// Resolved against the same field-name list and count as Contains.
/// </summary>
public int Ordinal(string ColumnName)
{
return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaresdet.Length + overlapFieldNumbers.Length);
}

public int Precision(string ColumnName)
{
return Utilities.Precision(ColumnName, ref paramSQLsaresdet);
}

public int Scale(string ColumnName)
{
return Utilities.Scale(ColumnName, ref paramSQLsaresdet);
}


public int TableNumber()
{
return _tableNumber;
}

#endregion

#region Public Indexer Functions



/// <summary>
/// String getters trim trailing spaces, so a stored "AB  " reads back as "AB". Setters store the
/// value as given, with no trimming here.
/// </summary>
public int RECNUM
{
get => Convert.ToInt32(paramSQLsaresdet[0].Value);

set
{
paramSQLsaresdet[0].Value = value;
}
}
public string RESELLER_CODE
{
get => paramSQLsaresdet[1].Value.ToString().TrimEnd();

set
{
paramSQLsaresdet[1].Value = value;
}
}
public string DEBTOR_CODE
{
get => paramSQLsaresdet[2].Value.ToString().TrimEnd();

set
{
paramSQLsaresdet[2].Value = value;
}
}
public string SUPPLIER_CODE
{
get => paramSQLsaresdet[3].Value.ToString().TrimEnd();

set
{
paramSQLsaresdet[3].Value = value;
}
}
public string TRAN_NO
{
get => paramSQLsaresdet[4].Value.ToString().TrimEnd();

set
{
paramSQLsaresdet[4].Value = value;
}
}
/// <summary>
/// Values on or before 1753-01-01 are replaced by that date, so setting DateTime.MinValue stores
/// 1753-01-01 00:00.
/// </summary>
public DateTime DATE
{
get => Convert.ToDateTime(paramSQLsaresdet[5].Value);

set
{
paramSQLsaresdet[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
}
}
public decimal PERIOD
{
get => Convert.ToDecimal(paramSQLsaresdet[6].Value);

set
{
paramSQLsaresdet[6].Value = value;
}
}
public decimal FIN_YEAR
{
get => Convert.ToDecimal(paramSQLsaresdet[7].Value);

set
{
paramSQLsaresdet[7].Value = value;
}
}
public string STOCK_CODE
{
get => paramSQLsaresdet[8].Value.ToString().TrimEnd();

set
{
paramSQLsaresdet[8].Value = value;
}
}
public decimal QUANTITY
{
get => Convert.ToDecimal(paramSQLsaresdet[9].Value);

set
{
paramSQLsaresdet[9].Value = value;
}
}
public string REBATE_BASIS
{
get => paramSQLsaresdet[10].Value.ToString().TrimEnd();

set
{
paramSQLsaresdet[10].Value = value;
}
}
public decimal REBATE_PCT
{
get => Convert.ToDecimal(paramSQLsaresdet[11].Value);

set
{
paramSQLsaresdet[11].Value = value;
}
}
public decimal UNIT_PRICE
{
get => Convert.ToDecimal(paramSQLsaresdet[12].Value);

set
{
paramSQLsaresdet[12].Value = value;
}
}
public decimal PURCHASE_AMT
{
get => Convert.ToDecimal(paramSQLsaresdet[13].Value);

set
{
paramSQLsaresdet[13].Value = value;
}
}
public decimal CLAIMS_AMT
{
get => Convert.ToDecimal(paramSQLsaresdet[14].Value);

set
{
paramSQLsaresdet[14].Value = value;
}
}
public string STATUS
{
get => paramSQLsaresdet[15].Value.ToString().TrimEnd();

set
{
paramSQLsaresdet[15].Value = value;
}
}
public string TRAN_TYPE
{
get => paramSQLsaresdet[16].Value.ToString().TrimEnd();

set
{
paramSQLsaresdet[16].Value = value;
}
}
public decimal EDIT_STATUS
{
get => Convert.ToDecimal(paramSQLsaresdet[17].Value);

set
{
paramSQLsaresdet[17].Value = value;
}
}
public decimal SPARE_NUM_1
{
get => Convert.ToDecimal(paramSQLsaresdet[18].Value);

set
{
paramSQLsaresdet[18].Value = value;
}
}
public decimal SPARE_NUM_2
{
get => Convert.ToDecimal(paramSQLsaresdet[19].Value);

set
{
paramSQLsaresdet[19].Value = value;
}
}
public decimal SPARE_NUM_3
{
get => Convert.ToDecimal(paramSQLsaresdet[20].Value);

set
{
paramSQLsaresdet[20].Value = value;
}
}
/// <summary>
/// Clamped the same way as DATE.
/// </summary>
public DateTime SPARE_DATE
{
get => Convert.ToDateTime(paramSQLsaresdet[21].Value);

set
{
paramSQLsaresdet[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
}
}
public string SPARE_STR
{
get => paramSQLsaresdet[22].Value.ToString().TrimEnd();

set
{
paramSQLsaresdet[22].Value = value;
}
}

/// <summary>
/// Each case returns the same converted type as the matching property, boxed as object.
/// </summary>
public object this[int index]
{
get
{
        switch(index)
{
case 0:
    return Convert.ToInt32(paramSQLsaresdet[0].Value);
case 1:
    return paramSQLsaresdet[1].Value.ToString().TrimEnd();
case 2:
    return paramSQLsaresdet[2].Value.ToString().TrimEnd();
case 3:
    return paramSQLsaresdet[3].Value.ToString().TrimEnd();
case 4:
    return paramSQLsaresdet[4].Value.ToString().TrimEnd();
case 5:
    return Convert.ToDateTime(paramSQLsaresdet[5].Value);
case 6:
    return Convert.ToDecimal(paramSQLsaresdet[6].Value);
case 7:
    return Convert.ToDecimal(paramSQLsaresdet[7].Value);
case 8:
    return paramSQLsaresdet[8].Value.ToString().TrimEnd();
case 9:
    return Convert.ToDecimal(paramSQLsaresdet[9].Value);
case 10:
    return paramSQLsaresdet[10].Value.ToString().TrimEnd();
case 11:
    return Convert.ToDecimal(paramSQLsaresdet[11].Value);
case 12:
    return Convert.ToDecimal(paramSQLsaresdet[12].Value);
case 13:
    return Convert.ToDecimal(paramSQLsaresdet[13].Value);
case 14:
    return Convert.ToDecimal(paramSQLsaresdet[14].Value);
case 15:
    return paramSQLsaresdet[15].Value.ToString().TrimEnd();
case 16:
    return paramSQLsaresdet[16].Value.ToString().TrimEnd();
case 17:
    return Convert.ToDecimal(paramSQLsaresdet[17].Value);
case 18:
    return Convert.ToDecimal(paramSQLsaresdet[18].Value);
case 19:
    return Convert.ToDecimal(paramSQLsaresdet[19].Value);
case 20:
    return Convert.ToDecimal(paramSQLsaresdet[20].Value);
case 21:
    return Convert.ToDateTime(paramSQLsaresdet[21].Value);
case 22:
    return paramSQLsaresdet[22].Value.ToString().TrimEnd();
}
// Indices outside 0 to 22 return an empty string rather than throwing.
return string.Empty;
}
        


// Indices outside 0 to 22 are ignored, so nothing is stored.
set
{
 switch(index)     
{
case 0:
    paramSQLsaresdet[0].Value = (value);
    break;
case 1:
    paramSQLsaresdet[1].Value = (value);
    break;
case 2:
    paramSQLsaresdet[2].Value = (value);
    break;
case 3:
    paramSQLsaresdet[3].Value = (value);
    break;
case 4:
    paramSQLsaresdet[4].Value = (value);
    break;
case 5:
    // The comparison converts the value to DateTime, but when it passes, the object is stored as
    // supplied, without conversion; values on or before the minimum store _sqlMinDate.
    paramSQLsaresdet[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
    break;
case 6:
    paramSQLsaresdet[6].Value = (value);
    break;
case 7:
    paramSQLsaresdet[7].Value = (value);
    break;
case 8:
    paramSQLsaresdet[8].Value = (value);
    break;
case 9:
    paramSQLsaresdet[9].Value = (value);
    break;
case 10:
    paramSQLsaresdet[10].Value = (value);
    break;
case 11:
    paramSQLsaresdet[11].Value = (value);
    break;
case 12:
    paramSQLsaresdet[12].Value = (value);
    break;
case 13:
    paramSQLsaresdet[13].Value = (value);
    break;
case 14:
    paramSQLsaresdet[14].Value = (value);
    break;
case 15:
    paramSQLsaresdet[15].Value = (value);
    break;
case 16:
    paramSQLsaresdet[16].Value = (value);
    break;
case 17:
    paramSQLsaresdet[17].Value = (value);
    break;
case 18:
    paramSQLsaresdet[18].Value = (value);
    break;
case 19:
    paramSQLsaresdet[19].Value = (value);
    break;
case 20:
    paramSQLsaresdet[20].Value = (value);
    break;
case 21:
    paramSQLsaresdet[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
    break;
case 22:
    paramSQLsaresdet[22].Value = (value);
    break;
     }
}
}
#endregion
}
}
