/*
 * Holds one row of the fatrans SQL table as an array of 27 SqlParameter objects. The array is both
 * the current record buffer and the parameter set handed to SqlInterface for fetch, store, reread,
 * delete and truncate. Typed properties and an integer indexer read and write those parameters.
 * The indexer has 28 positions because position 3 is a composite key assembled from ASSET_ID and
 * VALUE_TYPE. Open supplies the table number that every SqlInterface call uses. The _found and
 * _status flags record whether the buffer holds a row that Reread may refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Each record operation works on the shared parameter buffer, so values set through the
    /// properties are what Save, Find, Reread and Delete send.
    /// </summary>
    public class Fatrans : AbstractTable
    { 
        //Variables
internal SqlInterface SqlInterface;
/// <summary>
/// Open sets this to true and Close sets it to false.
/// </summary>
internal bool _fileIsOpen;  
/// <summary>
/// Result of the last Find, Save or Reread. Found() returns it.
/// </summary>
internal bool _found;
/// <summary>
/// Every method here gives this the same value as _found. Reread only calls the database while it
/// is true.
/// </summary>
internal bool _status;
/// <summary>
/// Handle returned by SqlOpenTable. It is passed to every SqlInterface call, so Open must run
/// before any record or statistics call.
/// </summary>
internal int _tableNumber;
/// <summary>
/// FileStat reports this value.
/// </summary>
internal int _fileMode;
/// <summary>
/// Set to 0 by Close, to 1 by Open or ZeroFile, and to 3 by a Find that succeeds.
/// </summary>
internal int _openStatus;
internal Utilities Utilities = new Utilities();
/// <summary>
/// Slot order follows the constructor. Indexer positions from 4 upward map to slot position minus
/// one, because position 3 is the composite key.
/// </summary>
internal SqlParameter[] paramSQLfatrans = new SqlParameter[27];
/// <summary>
/// Default for all three date columns in Clear. Clear assigns the parameters directly, so this
/// value is not raised to _sqlMinDate.
/// </summary>
internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
/// <summary>
/// Lowest date the date setters store. Any value at or below it becomes this date, which is the
/// minimum of SQL Server's datetime type.
/// </summary>
internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
internal string _fileName = "fatrans";
/// <summary>
/// Lists indexer position 3, which overlaps two stored columns. Its length is added to the
/// parameter count, giving 28 fields for Contains and Ordinal.
/// </summary>
internal int[] overlapFieldNumbers = new int[] { 3 };

        //Constructor
        public Fatrans(ref SqlInterface SQLInt)
        {
            // The SqlInterface instance is shared by reference with the caller, along with its
            // NexusFieldNames.
            SqlInterface = SQLInt;
            paramSQLfatrans[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
paramSQLfatrans[1] = new SqlParameter("@ASSET_ID", SqlDbType.VarChar, 10);
paramSQLfatrans[2] = new SqlParameter("@VALUE_TYPE", SqlDbType.VarChar, 10);
paramSQLfatrans[3] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
paramSQLfatrans[4] = new SqlParameter("@TRAN_NUM", SqlDbType.VarChar, 10);
paramSQLfatrans[5] = new SqlParameter("@LINE_NUM", SqlDbType.Decimal);
paramSQLfatrans[6] = new SqlParameter("@ASSET_BRANCH", SqlDbType.VarChar, 5);
paramSQLfatrans[7] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime);
paramSQLfatrans[8] = new SqlParameter("@TRAN_TYPE", SqlDbType.VarChar, 5);
paramSQLfatrans[9] = new SqlParameter("@LINE_TYPE", SqlDbType.VarChar, 5);
paramSQLfatrans[10] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
paramSQLfatrans[11] = new SqlParameter("@CR_DR", SqlDbType.VarChar, 2);
paramSQLfatrans[12] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
paramSQLfatrans[13] = new SqlParameter("@ACCOUNT", SqlDbType.VarChar, 15);
paramSQLfatrans[14] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
paramSQLfatrans[15] = new SqlParameter("@PERIOD", SqlDbType.Decimal);
paramSQLfatrans[16] = new SqlParameter("@YEAR", SqlDbType.Decimal);
paramSQLfatrans[17] = new SqlParameter("@GL_REF", SqlDbType.VarChar, 10);
paramSQLfatrans[18] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 15);
paramSQLfatrans[19] = new SqlParameter("@HOLD", SqlDbType.VarChar, 1);
paramSQLfatrans[20] = new SqlParameter("@DEP_FROM", SqlDbType.DateTime);
paramSQLfatrans[21] = new SqlParameter("@DEP_TO", SqlDbType.DateTime);
paramSQLfatrans[22] = new SqlParameter("@CONTRA_BRANCH", SqlDbType.VarChar, 5);
paramSQLfatrans[23] = new SqlParameter("@CONTRA_ACCOUNT", SqlDbType.VarChar, 15);
paramSQLfatrans[24] = new SqlParameter("@WDV_EFFECT", SqlDbType.VarChar, 1);
paramSQLfatrans[25] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
paramSQLfatrans[26] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 83);


            // SqlParameter.Value starts as null. Clear gives every slot a value so the getters'
            // ToString and Convert calls have something to work on.
            Clear();
        }

        //Standard TPS File Functions

public override void Clear()
{
// Strings reset to empty, numbers to zero and dates to _baseDate. These defaults are what an
// unfilled column holds when Save runs.
paramSQLfatrans[0].Value = 0;
paramSQLfatrans[1].Value = string.Empty;
paramSQLfatrans[2].Value = string.Empty;
paramSQLfatrans[3].Value = string.Empty;
paramSQLfatrans[4].Value = string.Empty;
paramSQLfatrans[5].Value = 0;
paramSQLfatrans[6].Value = string.Empty;
paramSQLfatrans[7].Value = _baseDate;
paramSQLfatrans[8].Value = string.Empty;
paramSQLfatrans[9].Value = string.Empty;
paramSQLfatrans[10].Value = 0;
paramSQLfatrans[11].Value = string.Empty;
paramSQLfatrans[12].Value = string.Empty;
paramSQLfatrans[13].Value = string.Empty;
paramSQLfatrans[14].Value = 0;
paramSQLfatrans[15].Value = 0;
paramSQLfatrans[16].Value = 0;
paramSQLfatrans[17].Value = string.Empty;
paramSQLfatrans[18].Value = string.Empty;
paramSQLfatrans[19].Value = string.Empty;
paramSQLfatrans[20].Value = _baseDate;
paramSQLfatrans[21].Value = _baseDate;
paramSQLfatrans[22].Value = string.Empty;
paramSQLfatrans[23].Value = string.Empty;
paramSQLfatrans[24].Value = string.Empty;
paramSQLfatrans[25].Value = 0;
paramSQLfatrans[26].Value = string.Empty;
 
// Clearing the flags stops Reread from fetching into a buffer that no longer holds a fetched row.
_status = false;
_found = false;
}

public override void Close()
{
    // Only resets local state; no SqlInterface call is made, and the parameter values are left as
    // they were.
    _status = false;
    _found = false;
    _fileIsOpen = false;
    _openStatus = 0;
}

public override void Delete()
{
    // The whole buffer is passed, so whatever identifies the row must still be loaded. The flags
    // are then cleared so Reread does nothing.
    SqlInterface.SqlDeleteRecord(ref paramSQLfatrans, _tableNumber);
    _status = false;
    _found = false;
}
public override void FileDef(ref int CurrentNumberOfRows)

{
        // Each shorter overload supplies locals for the outputs it does not expose and forwards to
        // the seven-argument version. Only the caller's ref arguments get values back.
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
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)

{
    // Flags, version and compression table are fixed constants here. Only the row and column
    // statistics come from the database.
    Flags = 0;
    FileVersion = 1;
    CompressionTable = string.Empty;
    SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
}
public override void FileStat(ref string Filename, ref int OpenStatus)
{
    // A local absorbs the file mode that this overload does not return.
    int FileMode = 0;
    FileStat(ref Filename, ref OpenStatus,ref FileMode);
}
public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)

{
    // Reports the stored name and status without contacting the database.
    Filename = _fileName;
    OpenStatus = _openStatus;
    FileMode = _fileMode;
}
public override void Find(ref bool FOUND, int relativeOperator, int index)
{
    // SqlGetRecord fills the parameter buffer, using relativeOperator and index to choose the row.
    // Its boolean result drives both flags and the FOUND output.
    _found = SqlInterface.SqlGetRecord(ref paramSQLfatrans, _tableNumber, relativeOperator, index);
    _status = _found;
    // A miss leaves _openStatus unchanged, so it stays 3 after an earlier hit or 1 after Open.
    if (_found) { _openStatus = 3; }
    FOUND = _found;
}

public override void Open()
{
    // The literal table name matches _fileName. The returned handle replaces any earlier one.
    _tableNumber = SqlInterface.SqlOpenTable("fatrans");
    _fileIsOpen = true;
    _status = false;
    _openStatus = 1;
    
}

public override void Relate()
{

}

public override void Reread()
{
    // Since every method keeps _status equal to _found, a skipped reread leaves both false. After
    // a hit, the fetch result sets both.
    if (_status) { _found = SqlInterface.SqlReread(ref paramSQLfatrans, _tableNumber); }
    _status = _found;
}

public override void Save()
{
    // A successful put counts as a found row, so Reread can run straight after Save.
    _found = SqlInterface.SqlPutRecord(ref paramSQLfatrans, _tableNumber); 
    _status = _found;
}

public override void Unlock()
{
    SqlInterface.SqlUnlock();
}

public override void ZeroFile()
{
    // After truncation the flags are forced false and the buffer is cleared, whatever the truncate
    // call returned.
    _found = SqlInterface.SqlTruncateTable(_tableNumber);
    _status = false;
    _found = false;
    _openStatus = 1;
    Clear();
}

public void AddCurrentRowToTable(ref DataTable dt)

{
        // Appends the current buffer values as one row of dt, using the parameter definitions.
        Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLfatrans);
}

public bool Contains(string ColumnName)

{
        // Searches this table's field names with a count of 28, so the composite ASSET_VALN
        // position is included.
        return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLfatrans.Length + overlapFieldNumbers.Length);
}

public DataTable CreateDataTable()

{
        // Builds an empty table named fatrans whose columns come from the parameter definitions.
        return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLfatrans);
}

public bool Found()

{
        return _found;
}

public int MaxLength(string ColumnName)

{
    // Derived from the parameter definitions, not from the database. The three metadata calls here
    // work the same way.
    return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLfatrans);
}

public int Ordinal(string ColumnName)

{
        // Uses the same 28-field count as Contains, so returned ordinals follow indexer positions
        // rather than parameter slots.
        return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLfatrans.Length + overlapFieldNumbers.Length);
}

        public int Precision(string ColumnName)

        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLfatrans);
        }

        public int Scale(string ColumnName)

        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLfatrans);
        }

public int TableNumber()

{
        return _tableNumber;
}
public int RECNUM
{
// Convert.ToInt32 accepts whatever object the indexer stored, such as a string or a decimal.
get { return Convert.ToInt32(paramSQLfatrans[0].Value); }
set { paramSQLfatrans[0].Value = value; }
}
public string ASSET_ID
{
// String getters trim trailing spaces, so values padded by the database or by ASSET_VALN come back
// unpadded.
get { return paramSQLfatrans[1].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[1].Value = value; }
}
public string VALUE_TYPE
{
get { return paramSQLfatrans[2].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[2].Value = value; }
}
/// <summary>
/// The getter joins ASSET_ID padded to 10 with VALUE_TYPE. For example, "A1" and "BK" give "A1
/// BK". The setter pads the value to 20 characters, puts characters 0–9 into ASSET_ID and 10–19
/// into VALUE_TYPE, and drops anything past 20.
/// </summary>
public string ASSET_VALN
        {
            get { return ASSET_ID.PadRight(10).Substring(0, 10) + VALUE_TYPE.PadRight(10).Substring(0, 10).TrimEnd(); }
            set
            {
                // Remove(0, 10) on the 10-character padded old value leaves an empty string, so
                // the previous ASSET_ID is fully replaced. A null value throws at ToString.
                ASSET_ID = ASSET_ID.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
                // For a value of 10 characters or fewer, VALUE_TYPE becomes ten spaces, which its
                // getter trims to empty.
                VALUE_TYPE = VALUE_TYPE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
            }
        }
public string DESCRIPTION
{
get { return paramSQLfatrans[3].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[3].Value = value; }
}
public string TRAN_NUM
{
get { return paramSQLfatrans[4].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[4].Value = value; }
}
public decimal LINE_NUM
{
get { return Convert.ToDecimal(paramSQLfatrans[5].Value); }
set { paramSQLfatrans[5].Value = value; }
}
public string ASSET_BRANCH
{
get { return paramSQLfatrans[6].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[6].Value = value; }
}
public DateTime DATE_RAISED
{
get { return Convert.ToDateTime(paramSQLfatrans[7].Value); }
// Dates at or below 1753-01-01, such as DateTime.MinValue, are stored as that date. Later dates
// are stored unchanged.
set { paramSQLfatrans[7].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
}
public string TRAN_TYPE
{
get { return paramSQLfatrans[8].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[8].Value = value; }
}
public string LINE_TYPE
{
get { return paramSQLfatrans[9].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[9].Value = value; }
}
public decimal QUANTITY
{
get { return Convert.ToDecimal(paramSQLfatrans[10].Value); }
set { paramSQLfatrans[10].Value = value; }
}
public string CR_DR
{
get { return paramSQLfatrans[11].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[11].Value = value; }
}
public string BRANCH
{
get { return paramSQLfatrans[12].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[12].Value = value; }
}
public string ACCOUNT
{
get { return paramSQLfatrans[13].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[13].Value = value; }
}
public decimal AMOUNT
{
get { return Convert.ToDecimal(paramSQLfatrans[14].Value); }
set { paramSQLfatrans[14].Value = value; }
}
public decimal PERIOD
{
get { return Convert.ToDecimal(paramSQLfatrans[15].Value); }
set { paramSQLfatrans[15].Value = value; }
}
public decimal YEAR
{
get { return Convert.ToDecimal(paramSQLfatrans[16].Value); }
set { paramSQLfatrans[16].Value = value; }
}
public string GL_REF
{
get { return paramSQLfatrans[17].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[17].Value = value; }
}
public string REFERENCE
{
get { return paramSQLfatrans[18].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[18].Value = value; }
}
public string HOLD
{
get { return paramSQLfatrans[19].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[19].Value = value; }
}
public DateTime DEP_FROM
{
get { return Convert.ToDateTime(paramSQLfatrans[20].Value); }
// DEP_FROM and DEP_TO use the same lower bound as DATE_RAISED.
set { paramSQLfatrans[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
}
public DateTime DEP_TO
{
get { return Convert.ToDateTime(paramSQLfatrans[21].Value); }
set { paramSQLfatrans[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
}
public string CONTRA_BRANCH
{
get { return paramSQLfatrans[22].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[22].Value = value; }
}
public string CONTRA_ACCOUNT
{
get { return paramSQLfatrans[23].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[23].Value = value; }
}
public string WDV_EFFECT
{
get { return paramSQLfatrans[24].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[24].Value = value; }
}
public decimal EDIT_STATUS
{
get { return Convert.ToDecimal(paramSQLfatrans[25].Value); }
set { paramSQLfatrans[25].Value = value; }
}
public string SPARE_STR
{
get { return paramSQLfatrans[26].Value.ToString().TrimEnd(); }
set { paramSQLfatrans[26].Value = value; }
}
/// <summary>
/// Positions 0–2 map to slots 0–2, position 3 is the composite key, and positions 4–27 map to slots
/// 3–26. For example, position 15 reads slot 14, AMOUNT.
/// </summary>
public object this[int index]
{
get
{
// Reading an index outside 0–27 returns an empty string rather than throwing.
switch (index)
{
case 0:
return Convert.ToInt32(paramSQLfatrans[0].Value);
case 1:
return paramSQLfatrans[1].Value.ToString().TrimEnd();
case 2:
return paramSQLfatrans[2].Value.ToString().TrimEnd();
case 3:
// Same composite as the ASSET_VALN getter.
return ASSET_ID.PadRight(10).Substring(0, 10) + VALUE_TYPE.PadRight(10).Substring(0, 10).TrimEnd();
case 4:
return paramSQLfatrans[3].Value.ToString().TrimEnd();
case 5:
return paramSQLfatrans[4].Value.ToString().TrimEnd();
case 6:
return Convert.ToDecimal(paramSQLfatrans[5].Value);
case 7:
return paramSQLfatrans[6].Value.ToString().TrimEnd();
case 8:
return Convert.ToDateTime(paramSQLfatrans[7].Value);
case 9:
return paramSQLfatrans[8].Value.ToString().TrimEnd();
case 10:
return paramSQLfatrans[9].Value.ToString().TrimEnd();
case 11:
return Convert.ToDecimal(paramSQLfatrans[10].Value);
case 12:
return paramSQLfatrans[11].Value.ToString().TrimEnd();
case 13:
return paramSQLfatrans[12].Value.ToString().TrimEnd();
case 14:
return paramSQLfatrans[13].Value.ToString().TrimEnd();
case 15:
return Convert.ToDecimal(paramSQLfatrans[14].Value);
case 16:
return Convert.ToDecimal(paramSQLfatrans[15].Value);
case 17:
return Convert.ToDecimal(paramSQLfatrans[16].Value);
case 18:
return paramSQLfatrans[17].Value.ToString().TrimEnd();
case 19:
return paramSQLfatrans[18].Value.ToString().TrimEnd();
case 20:
return paramSQLfatrans[19].Value.ToString().TrimEnd();
case 21:
return Convert.ToDateTime(paramSQLfatrans[20].Value);
case 22:
return Convert.ToDateTime(paramSQLfatrans[21].Value);
case 23:
return paramSQLfatrans[22].Value.ToString().TrimEnd();
case 24:
return paramSQLfatrans[23].Value.ToString().TrimEnd();
case 25:
return paramSQLfatrans[24].Value.ToString().TrimEnd();
case 26:
return Convert.ToDecimal(paramSQLfatrans[25].Value);
case 27:
return paramSQLfatrans[26].Value.ToString().TrimEnd();
default:
    return string.Empty;
}
}
set
{
switch (index)
{
    // Writing an index outside 0–27 is ignored.
    default:
        return;
case 0:
 // The setter stores the object as given, with no conversion. Conversion happens when a getter
 // reads it back.
 paramSQLfatrans[0].Value = value;
 break;
case 1:
 paramSQLfatrans[1].Value = value;
 break;
case 2:
 paramSQLfatrans[2].Value = value;
 break;
case 3:
 // Same split as the ASSET_VALN setter: the first 10 characters of the value padded to 20 go to
 // ASSET_ID and the next 10 to VALUE_TYPE.
 ASSET_ID = ASSET_ID.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
                    VALUE_TYPE = VALUE_TYPE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
break;
case 4:
 paramSQLfatrans[3].Value = value;
 break;
case 5:
 paramSQLfatrans[4].Value = value;
 break;
case 6:
 paramSQLfatrans[5].Value = value;
 break;
case 7:
 paramSQLfatrans[6].Value = value;
 break;
case 8:
 // Positions 8, 21 and 22 apply the date lower bound. Convert.ToDateTime parses a string for the
 // comparison, but a later date is stored as the original object, not as the parsed DateTime.
 paramSQLfatrans[7].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
 break;
case 9:
 paramSQLfatrans[8].Value = value;
 break;
case 10:
 paramSQLfatrans[9].Value = value;
 break;
case 11:
 paramSQLfatrans[10].Value = value;
 break;
case 12:
 paramSQLfatrans[11].Value = value;
 break;
case 13:
 paramSQLfatrans[12].Value = value;
 break;
case 14:
 paramSQLfatrans[13].Value = value;
 break;
case 15:
 paramSQLfatrans[14].Value = value;
 break;
case 16:
 paramSQLfatrans[15].Value = value;
 break;
case 17:
 paramSQLfatrans[16].Value = value;
 break;
case 18:
 paramSQLfatrans[17].Value = value;
 break;
case 19:
 paramSQLfatrans[18].Value = value;
 break;
case 20:
 paramSQLfatrans[19].Value = value;
 break;
case 21:
 paramSQLfatrans[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
 break;
case 22:
 paramSQLfatrans[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
 break;
case 23:
 paramSQLfatrans[22].Value = value;
 break;
case 24:
 paramSQLfatrans[23].Value = value;
 break;
case 25:
 paramSQLfatrans[24].Value = value;
 break;
case 26:
 paramSQLfatrans[25].Value = value;
 break;
case 27:
 // Position 27 writes the last slot, SPARE_STR.
 paramSQLfatrans[26].Value = value;
 break;
}
}
}
}
}
