/*
 * Keeps one row of the saaltsup table as 27 typed SQL parameters and sends each table operation
 * through a shared SqlInterface, using the table number that Open gets back. Find, Reread, Save
 * and Delete each pass this same parameter array by reference, and their results set the _found
 * and _status flags. Open has to run before those calls, because _tableNumber stays 0 until then.
 * Clear resets every parameter to an empty value, and the column metadata helpers hand the array
 * to Utilities.
 */
using System;
using Brarara;//has some useful utility functions for datatables

namespace Brarara
{
public partial class Saaltsup : AbstractTable
{
/// <summary>
/// Assigned in the constructor from the caller's reference, so every table object built with that
/// reference goes through the same interface.
/// </summary>
internal SqlInterface SqlInterface;
internal Utilities Utilities = new Utilities();

internal bool _fileIsOpen= false;
internal bool _found= false;
/// <summary>
/// Becomes true only when a Find, Reread or Save succeeds, and Reread only queries the interface
/// while this is true.
/// </summary>
internal bool _status= false;
internal int _tableNumber= 0;
internal int _fileMode= 0;
/// <summary>
/// Goes from 0 (closed) to 1 after Open or ZeroFile, and to 3 only after a Find that hits; a Find
/// that misses leaves the earlier value in place.
/// </summary>
internal int _openStatus= 0;

internal System.Data.SqlClient.SqlParameter[] paramSQLsaaltsup=new System.Data.SqlClient.SqlParameter[27];


/// <summary>
/// Clear puts this date into both DateTime parameters as their empty value.
/// </summary>
internal DateTime _baseDate=Convert.ToDateTime("1900-01-01 00:00:00");
/// <summary>
/// The date setters store this value in place of any date not later than it, so setting 1600-01-01
/// stores 1753-01-01, while _baseDate (1900) passes through unchanged.
/// </summary>
internal DateTime _sqlMinDate=Convert.ToDateTime("1753-01-01 00:00:00");
internal string _fileName="saaltsup";
/// <summary>
/// Empty, so Contains and Ordinal are told the row has 27 + 0 = 27 columns.
/// </summary>
internal int[] overlapFieldNumbers=new int[]{};
public Saaltsup(ref SqlInterface SQLInt)
{
//constructor to link to the SQL query object and set the fields
this.SqlInterface=SQLInt;
// The order of creation fixes each column's ordinal. The Decimal parameters are given no precision
// or scale here.
paramSQLsaaltsup[0]=new System.Data.SqlClient.SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
paramSQLsaaltsup[1]=new System.Data.SqlClient.SqlParameter("@STOCK_CODE",System.Data.SqlDbType.VarChar,25);
paramSQLsaaltsup[2]=new System.Data.SqlClient.SqlParameter("@SUPPLIER_CODE",System.Data.SqlDbType.VarChar,10);
paramSQLsaaltsup[3]=new System.Data.SqlClient.SqlParameter("@SUP_STOCK_CODE",System.Data.SqlDbType.VarChar,30);
paramSQLsaaltsup[4]=new System.Data.SqlClient.SqlParameter("@SUP_STOCK_DESC",System.Data.SqlDbType.VarChar,60);
paramSQLsaaltsup[5]=new System.Data.SqlClient.SqlParameter("@BRANCH",System.Data.SqlDbType.VarChar,5);
paramSQLsaaltsup[6]=new System.Data.SqlClient.SqlParameter("@LAST_QUOTE_COST",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[7]=new System.Data.SqlClient.SqlParameter("@LAST_COST",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[8]=new System.Data.SqlClient.SqlParameter("@LAST_OS_COST",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[9]=new System.Data.SqlClient.SqlParameter("@LAST_RATE",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[10]=new System.Data.SqlClient.SqlParameter("@LAST_PUR_DATE",System.Data.SqlDbType.DateTime);
paramSQLsaaltsup[11]=new System.Data.SqlClient.SqlParameter("@LAST_PUR_QTY",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[12]=new System.Data.SqlClient.SqlParameter("@PURCHASE_VOLUME",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[13]=new System.Data.SqlClient.SqlParameter("@COSTING_UNIT",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[14]=new System.Data.SqlClient.SqlParameter("@SUPPLIER_UNIT",System.Data.SqlDbType.VarChar,5);
paramSQLsaaltsup[15]=new System.Data.SqlClient.SqlParameter("@RATING",System.Data.SqlDbType.VarChar,1);
paramSQLsaaltsup[16]=new System.Data.SqlClient.SqlParameter("@MTD_QTY",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[17]=new System.Data.SqlClient.SqlParameter("@MTD_COST",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[18]=new System.Data.SqlClient.SqlParameter("@YTD_QTY",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[19]=new System.Data.SqlClient.SqlParameter("@YTD_COST",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[20]=new System.Data.SqlClient.SqlParameter("@LY_QTY",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[21]=new System.Data.SqlClient.SqlParameter("@LY_COST",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[22]=new System.Data.SqlClient.SqlParameter("@SUPP_LQUOTE",System.Data.SqlDbType.DateTime);
paramSQLsaaltsup[23]=new System.Data.SqlClient.SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[24]=new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[25]=new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);
paramSQLsaaltsup[26]=new System.Data.SqlClient.SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,100);
// SqlParameter.Value starts as null, and the string getters call Value.ToString(), so clearing
// here gives each getter a non-null value from the start.
Clear();
}

public override void Clear()
{
//reset the fields to "empty"
paramSQLsaaltsup[0].Value=0;
paramSQLsaaltsup[1].Value=string.Empty;
paramSQLsaaltsup[2].Value=string.Empty;
paramSQLsaaltsup[3].Value=string.Empty;
paramSQLsaaltsup[4].Value=string.Empty;
paramSQLsaaltsup[5].Value=string.Empty;
paramSQLsaaltsup[6].Value=0;
paramSQLsaaltsup[7].Value=0;
paramSQLsaaltsup[8].Value=0;
paramSQLsaaltsup[9].Value=0;
// Uses _baseDate instead of DateTime.MinValue, which is earlier than the SQL datetime range.
paramSQLsaaltsup[10].Value=_baseDate;
paramSQLsaaltsup[11].Value=0;
paramSQLsaaltsup[12].Value=0;
paramSQLsaaltsup[13].Value=0;
paramSQLsaaltsup[14].Value=string.Empty;
paramSQLsaaltsup[15].Value=string.Empty;
paramSQLsaaltsup[16].Value=0;
paramSQLsaaltsup[17].Value=0;
paramSQLsaaltsup[18].Value=0;
paramSQLsaaltsup[19].Value=0;
paramSQLsaaltsup[20].Value=0;
paramSQLsaaltsup[21].Value=0;
paramSQLsaaltsup[22].Value=_baseDate;
paramSQLsaaltsup[23].Value=0;
paramSQLsaaltsup[24].Value=0;
paramSQLsaaltsup[25].Value=0;
paramSQLsaaltsup[26].Value=string.Empty;
// With _status false, a later Reread does not query the table until Find or Save succeeds again.
_status=false;
_found=false;
}

/// <summary>
/// Resets only the local flags; nothing is sent to SqlInterface, and _tableNumber keeps its old
/// value.
/// </summary>
public override void Close()
{
//close this table
_status=false;
_found=false;
_fileIsOpen=false;
_openStatus=0; //file is closed
}

/// <summary>
/// The parameter values are left as they were after the delete; only the flags are cleared.
/// </summary>
public override void Delete()
{
//delete the current table record
SqlInterface.SqlDeleteRecord(ref paramSQLsaaltsup,_tableNumber);
_status=false;
_found=false;
}

/// <summary>
/// Each shorter overload fills the outputs it lacks with local variables and forwards to the
/// seven-argument version, so callers get back only the values they asked for.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows)
{
//first overload of filedef
Int32 MaximumNumberOfRows=0;
Int32 NumberOfColumns=0;
Int32 RowLength=0;
Int32 Flags=0;
Int32 FileVersion=0;
string CompressionTable=string.Empty;
FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows)
{
//second overload of filedef
Int32 NumberOfColumns=0;
Int32 RowLength=0;
Int32 Flags=0;
Int32 FileVersion=0;
string CompressionTable=string.Empty;
FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns)
{
//third overload of filedef
Int32 RowLength=0;
Int32 Flags=0;
Int32 FileVersion=0;
string CompressionTable=string.Empty;
FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength)
{
//fourth overload of filedef
Int32 Flags=0;
Int32 FileVersion=0;
string CompressionTable=string.Empty;
FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags)
{
//fifth overload of filedef
Int32 FileVersion=0;
string CompressionTable=string.Empty;
FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}

public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion)
{
//sixth overload of filedef
string CompressionTable=string.Empty;
FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}

/// <summary>
/// Flags, FileVersion and CompressionTable are fixed values here; the other four outputs come from
/// the interface's statistics for _tableNumber.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion,ref string CompressionTable)
{
//master overload of filedef
Flags=0;
FileVersion=1;
CompressionTable=string.Empty;

SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength);
}


public override void FileStat(ref string Filename, ref int OpenStatus)
{
//first overload of filestat
int FileMode=0;
FileStat(ref Filename,ref OpenStatus,ref FileMode);
}

/// <summary>
/// Reports cached fields without querying the database. Nothing in this class assigns _fileMode
/// after it is declared.
/// </summary>
public override void FileStat(ref string Filename, ref int OpenStatus,ref int FileMode)
{
//second overload of filestat
//get file open stats
Filename=_fileName;
OpenStatus=_openStatus;
FileMode=_fileMode;
}

/// <summary>
/// relativeOperator and index are passed to the interface unchanged; the result sets _found,
/// _status and the caller's FOUND together.
/// </summary>
public override void Find(ref bool FOUND,int relativeOperator,int index)
{
//find a record using the associated index
_found=SqlInterface.SqlGetRecord(ref paramSQLsaaltsup,_tableNumber,relativeOperator,index);

_status=_found;
if (_found) {_openStatus=3;}
FOUND = _found;
}

/// <summary>
/// The table number comes from the interface by table name and is the handle every later call uses.
/// Reading from this table before Open uses table number 0.
/// </summary>
public override void Open()
{
//open this table
_tableNumber=SqlInterface.SqlOpenTable("saaltsup");
_fileIsOpen = true;
_status = false;
_openStatus = 1;  //File is open for reading
}

public override void Relate()
{
//relate to another file - not applicable to the SQL interface
}

/// <summary>
/// When _status is false, no query runs and _status just takes the existing _found, which after
/// Clear or Delete is false.
/// </summary>
public override void Reread()
{
//reread the current record
if (_status) {_found=SqlInterface.SqlReread(ref paramSQLsaaltsup,_tableNumber);}
_status=_found;
}

/// <summary>
/// A single interface call handles both insert and update, and its result becomes both _found and
/// _status.
/// </summary>
public override void Save()
{
//insert/update the current record
_found=SqlInterface.SqlPutRecord(ref paramSQLsaaltsup,_tableNumber);
_status=_found;
}

public override void Unlock()
{
//unlock the record
SqlInterface.SqlUnlock();
}

public override void ZeroFile()
{
//truncate the table
_found=SqlInterface.SqlTruncateTable(_tableNumber);

// After the truncate, the flags are reset, the table is marked open for reading again, and the row
// buffer is cleared, so no values from a removed row remain.
_status=false;
_found=false;
_openStatus=1;

Clear();
}

/// <summary>
/// Copies the current parameter values into dt, which is passed by reference.
/// </summary>
public  void AddCurrentRowToTable(ref System.Data.DataTable dt)
{
//add the current row to a datatable
Utilities.AddCurrentRowToTable(ref dt,ref paramSQLsaaltsup);
}

/// <summary>
/// Checks the name against this table's entries in the interface's NexusFieldNames, using the
/// 27-column count built from the parameter array and overlapFieldNumbers.
/// </summary>
public  bool Contains(string ColumnName)
{
//determine whether the column is in this row of the table
return Utilities.Contains(ColumnName,ref this.SqlInterface.NexusFieldNames,_tableNumber,paramSQLsaaltsup.Length+overlapFieldNumbers.Length);
}

/// <summary>
/// Builds the DataTable schema from the parameter array and names the table after _fileName.
/// </summary>
public System.Data.DataTable CreateDataTable()
{
    //return a datatable object
    return Utilities.CreateDataTable(_fileName, ref paramSQLsaaltsup);
}

/// <summary>
/// Returns the result of the last Find, Reread or Save. After Clear, Close, Delete or ZeroFile it
/// is false.
/// </summary>
public bool Found()
{
//return the found flag
 return _found;
}

/// <summary>
/// The length is read from the parameter array, not from the database.
/// </summary>
public int MaxLength(string ColumnName)
{
//return the maximum length of a field
return Utilities.MaxLength(ColumnName,ref paramSQLsaaltsup);
}

          
/// <summary>
/// Uses the same name lookup and 27-column count as Contains.
/// </summary>
public int Ordinal(string ColumnName)
{
//return the ordinal number of a specified column
return Utilities.Ordinal(ColumnName,ref this.SqlInterface.NexusFieldNames,_tableNumber,paramSQLsaaltsup.Length+overlapFieldNumbers.Length);
}

/// <summary>
/// Like Scale below, reads the value from the matching parameter object.
/// </summary>
public int Precision(string ColumnName)
{
//return the precision of a field
return Utilities.Precision(ColumnName,ref paramSQLsaaltsup);
}

public int Scale(string ColumnName)
{
//return the scale of a field
return Utilities.Scale(ColumnName,ref paramSQLsaaltsup);
}

/// <summary>
/// Returns 0 until Open has run.
/// </summary>
public int TableNumber()
{
//return the table number
return _tableNumber;
}

}//class
}//namespace
