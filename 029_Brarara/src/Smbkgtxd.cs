/*
 * Holds one row of the smbkgtxd SQL table as an array of 87 SqlParameter objects and gives
 * record-at-a-time access to it through the overrides of AbstractTable. The constructor builds the
 * parameter array and then calls Clear to fill every slot with an empty default. Open asks the
 * shared SqlInterface for a table number. Find, Reread, Save, Delete and ZeroFile then pass that
 * number and the same array to SqlInterface, which reads into it or writes from it. Typed
 * properties and an integer indexer read and write the array slots directly, so the slot order
 * fixed in the constructor is the contract that every member shares, while _found, _status and
 * _openStatus track whether the buffer holds a fetched row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;


namespace Brarara
{
    /// <summary>
    /// One instance owns one parameter buffer, so it holds one record at a time; working with two
    /// rows at once takes two instances that share the same SqlInterface.
    /// </summary>
    public class Smbkgtxd : AbstractTable
    {
        /// <summary>
        /// The connection object passed by ref into the constructor. Every read, write, delete,
        /// truncate, unlock and statistics call goes through it, and Contains and Ordinal also read
        /// its NexusFieldNames.
        /// </summary>
        internal SqlInterface           SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; no member of this class reads it.
        /// </summary>
        internal bool                   _fileIsOpen;
        /// <summary>
        /// _found and _status are set to the same result by Find and Save. Clear, Close, Delete and
        /// ZeroFile reset both to false. Found() returns _found, and Reread only goes to the server
        /// while _status is true.
        /// </summary>
        internal bool                   _found;
        internal bool                   _status;
        /// <summary>
        /// Stays 0 until Open stores the number that SqlOpenTable returns. Every SqlInterface call
        /// and the Contains and Ordinal lookups pass it, so Open has to run before any of them.
        /// </summary>
        internal int                    _tableNumber;
        /// <summary>
        /// Only FileStat reports it; nothing in this class assigns it, so it holds its default of 0
        /// unless other code sets it.
        /// </summary>
        internal int                    _fileMode;
        /// <summary>
        /// Takes the value 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that hits;
        /// FileStat hands it back to callers.
        /// </summary>
        internal int                    _openStatus;
        /// <summary>
        /// Helper used for the column metadata lookups and for copying the buffer into a DataTable.
        /// </summary>
        internal Utilities              Utilities = new Utilities();
        /// <summary>
        /// The record buffer, with one parameter per column in slots 0 to 86 in the order the
        /// constructor defines. The properties, the indexer and Clear all address these slots by
        /// number, so inserting a column in the middle would shift every later index in all of
        /// them.
        /// </summary>
        internal SqlParameter[]         paramSQLsmbkgtxd = new SqlParameter[87];
        /// <summary>
        /// Clear puts this value into the SPARE_DATE_1 slot; it is parsed once from the literal
        /// when the object is constructed.
        /// </summary>
        internal DateTime               _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound for SPARE_DATE_1, which is also the earliest date the SQL Server datetime
        /// type accepts. The property setter and the indexer setter replace any date that is not
        /// later than this with this value.
        /// </summary>
        internal DateTime               _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// FileStat reports this name and CreateDataTable uses it as the DataTable name. Open
        /// passes the same name as a separate literal, so renaming the table means changing both
        /// places.
        /// </summary>
        internal string                 _fileName = "smbkgtxd";
        /// <summary>
        /// The list is empty, so Contains and Ordinal pass a column count of 87 plus 0, which is
        /// 87.
        /// </summary>
        internal int[]                  overlapFieldNumbers = {}; // For when the Field Definitions overlapp.
/// <summary>
/// The constructor is responsible for descibing the columns in the record.  
/// The array can be sent to a data reader to have the table data loaded into that object if needed.
/// </summary>
public Smbkgtxd(ref SqlInterface SQLInt)
{
	// This instantiates the reader object that interfaces with the SQL server.
	this.SqlInterface = SQLInt;

	//Each Field is described using the Name, AbstractTypes, and Size 
	paramSQLsmbkgtxd[0]     = new SqlParameter("@RECNUM",SqlDbType.Int);
	// Each slot gets a parameter name and an SqlDbType. VarChar columns also get a maximum size,
	// for example 5 for DOC_TYPE and 20 for DOC_NO, while Decimal columns are created without an
	// explicit precision or scale.
	paramSQLsmbkgtxd[1]     = new SqlParameter("@DOC_TYPE",SqlDbType.VarChar, 5);
	paramSQLsmbkgtxd[2]     = new SqlParameter("@DOC_NO",SqlDbType.VarChar, 20);
	paramSQLsmbkgtxd[3]     = new SqlParameter("@DOC_LINE",SqlDbType.Decimal);
	paramSQLsmbkgtxd[4]     = new SqlParameter("@SSTATE1",SqlDbType.VarChar, 5);
	paramSQLsmbkgtxd[5]     = new SqlParameter("@SSTATE2",SqlDbType.VarChar, 5);
	paramSQLsmbkgtxd[6]     = new SqlParameter("@SSTATE3",SqlDbType.VarChar, 5);
	paramSQLsmbkgtxd[7]     = new SqlParameter("@SSTATE4",SqlDbType.VarChar, 5);
	paramSQLsmbkgtxd[8]     = new SqlParameter("@SSTATE5",SqlDbType.VarChar, 5);
	paramSQLsmbkgtxd[9]     = new SqlParameter("@SSTATE6",SqlDbType.VarChar, 5);
	// The numbered columns come in blocks of six consecutive slots, so the nth member of a block
	// sits at the block's first slot plus n minus 1. For example, SSUFFIX4 is 10 + 3 = 13.
	paramSQLsmbkgtxd[10]     = new SqlParameter("@SSUFFIX1",SqlDbType.VarChar, 2);
	paramSQLsmbkgtxd[11]     = new SqlParameter("@SSUFFIX2",SqlDbType.VarChar, 2);
	paramSQLsmbkgtxd[12]     = new SqlParameter("@SSUFFIX3",SqlDbType.VarChar, 2);
	paramSQLsmbkgtxd[13]     = new SqlParameter("@SSUFFIX4",SqlDbType.VarChar, 2);
	paramSQLsmbkgtxd[14]     = new SqlParameter("@SSUFFIX5",SqlDbType.VarChar, 2);
	paramSQLsmbkgtxd[15]     = new SqlParameter("@SSUFFIX6",SqlDbType.VarChar, 2);
	paramSQLsmbkgtxd[16]     = new SqlParameter("@ITAXCODE1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[17]     = new SqlParameter("@ITAXCODE2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[18]     = new SqlParameter("@ITAXCODE3",SqlDbType.Decimal);
	paramSQLsmbkgtxd[19]     = new SqlParameter("@ITAXCODE4",SqlDbType.Decimal);
	paramSQLsmbkgtxd[20]     = new SqlParameter("@ITAXCODE5",SqlDbType.Decimal);
	paramSQLsmbkgtxd[21]     = new SqlParameter("@ITAXCODE6",SqlDbType.Decimal);
	paramSQLsmbkgtxd[22]     = new SqlParameter("@NRATEVAL1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[23]     = new SqlParameter("@NRATEVAL2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[24]     = new SqlParameter("@NRATEVAL3",SqlDbType.Decimal);
	paramSQLsmbkgtxd[25]     = new SqlParameter("@NRATEVAL4",SqlDbType.Decimal);
	paramSQLsmbkgtxd[26]     = new SqlParameter("@NRATEVAL5",SqlDbType.Decimal);
	paramSQLsmbkgtxd[27]     = new SqlParameter("@NRATEVAL6",SqlDbType.Decimal);
	paramSQLsmbkgtxd[28]     = new SqlParameter("@IPRICECODE1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[29]     = new SqlParameter("@IPRICECODE2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[30]     = new SqlParameter("@IPRICECODE3",SqlDbType.Decimal);
	paramSQLsmbkgtxd[31]     = new SqlParameter("@IPRICECODE4",SqlDbType.Decimal);
	paramSQLsmbkgtxd[32]     = new SqlParameter("@IPRICECODE5",SqlDbType.Decimal);
	paramSQLsmbkgtxd[33]     = new SqlParameter("@IPRICECODE6",SqlDbType.Decimal);
	paramSQLsmbkgtxd[34]     = new SqlParameter("@NPRICE1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[35]     = new SqlParameter("@NPRICE2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[36]     = new SqlParameter("@NPRICE3",SqlDbType.Decimal);
	paramSQLsmbkgtxd[37]     = new SqlParameter("@NPRICE4",SqlDbType.Decimal);
	paramSQLsmbkgtxd[38]     = new SqlParameter("@NPRICE5",SqlDbType.Decimal);
	paramSQLsmbkgtxd[39]     = new SqlParameter("@NPRICE6",SqlDbType.Decimal);
	paramSQLsmbkgtxd[40]     = new SqlParameter("@NAMOUNT1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[41]     = new SqlParameter("@NAMOUNT2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[42]     = new SqlParameter("@NAMOUNT3",SqlDbType.Decimal);
	paramSQLsmbkgtxd[43]     = new SqlParameter("@NAMOUNT4",SqlDbType.Decimal);
	paramSQLsmbkgtxd[44]     = new SqlParameter("@NAMOUNT5",SqlDbType.Decimal);
	paramSQLsmbkgtxd[45]     = new SqlParameter("@NAMOUNT6",SqlDbType.Decimal);
	// NTAXTOTAL is a single column at slot 46 between two blocks of six. Because of it, NNRAMOUNT1
	// starts at 47 rather than 46.
	paramSQLsmbkgtxd[46]     = new SqlParameter("@NTAXTOTAL",SqlDbType.Decimal);
	paramSQLsmbkgtxd[47]     = new SqlParameter("@NNRAMOUNT1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[48]     = new SqlParameter("@NNRAMOUNT2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[49]     = new SqlParameter("@NNRAMOUNT3",SqlDbType.Decimal);
	paramSQLsmbkgtxd[50]     = new SqlParameter("@NNRAMOUNT4",SqlDbType.Decimal);
	paramSQLsmbkgtxd[51]     = new SqlParameter("@NNRAMOUNT5",SqlDbType.Decimal);
	paramSQLsmbkgtxd[52]     = new SqlParameter("@NNRAMOUNT6",SqlDbType.Decimal);
	paramSQLsmbkgtxd[53]     = new SqlParameter("@IAPPLICABLE1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[54]     = new SqlParameter("@IAPPLICABLE2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[55]     = new SqlParameter("@IAPPLICABLE3",SqlDbType.Decimal);
	paramSQLsmbkgtxd[56]     = new SqlParameter("@IAPPLICABLE4",SqlDbType.Decimal);
	paramSQLsmbkgtxd[57]     = new SqlParameter("@IAPPLICABLE5",SqlDbType.Decimal);
	paramSQLsmbkgtxd[58]     = new SqlParameter("@IAPPLICABLE6",SqlDbType.Decimal);
	// Slots 59 to 70 are the twelve one-character flag columns; all other string columns are
	// longer.
	paramSQLsmbkgtxd[59]     = new SqlParameter("@SAMNTOVERRIDE1",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[60]     = new SqlParameter("@SAMNTOVERRIDE2",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[61]     = new SqlParameter("@SAMNTOVERRIDE3",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[62]     = new SqlParameter("@SAMNTOVERRIDE4",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[63]     = new SqlParameter("@SAMNTOVERRIDE5",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[64]     = new SqlParameter("@SAMNTOVERRIDE6",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[65]     = new SqlParameter("@SQTYOVERRIDEFL1",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[66]     = new SqlParameter("@SQTYOVERRIDEFL2",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[67]     = new SqlParameter("@SQTYOVERRIDEFL3",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[68]     = new SqlParameter("@SQTYOVERRIDEFL4",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[69]     = new SqlParameter("@SQTYOVERRIDEFL5",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[70]     = new SqlParameter("@SQTYOVERRIDEFL6",SqlDbType.VarChar, 1);
	paramSQLsmbkgtxd[71]     = new SqlParameter("@NQTYOVERRIDE1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[72]     = new SqlParameter("@NQTYOVERRIDE2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[73]     = new SqlParameter("@NQTYOVERRIDE3",SqlDbType.Decimal);
	paramSQLsmbkgtxd[74]     = new SqlParameter("@NQTYOVERRIDE4",SqlDbType.Decimal);
	paramSQLsmbkgtxd[75]     = new SqlParameter("@NQTYOVERRIDE5",SqlDbType.Decimal);
	paramSQLsmbkgtxd[76]     = new SqlParameter("@NQTYOVERRIDE6",SqlDbType.Decimal);
	paramSQLsmbkgtxd[77]     = new SqlParameter("@NEXAMOUNT1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[78]     = new SqlParameter("@NEXAMOUNT2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[79]     = new SqlParameter("@NEXAMOUNT3",SqlDbType.Decimal);
	paramSQLsmbkgtxd[80]     = new SqlParameter("@NEXAMOUNT4",SqlDbType.Decimal);
	paramSQLsmbkgtxd[81]     = new SqlParameter("@NEXAMOUNT5",SqlDbType.Decimal);
	paramSQLsmbkgtxd[82]     = new SqlParameter("@NEXAMOUNT6",SqlDbType.Decimal);
	// Slots 83 to 86 hold the spare columns. SPARE_DATE_1 at slot 85 is the only DateTime in the
	// record, and SPARE_STR at 86 is the last slot.
	paramSQLsmbkgtxd[83]     = new SqlParameter("@SPARE_NUM_1",SqlDbType.Decimal);
	paramSQLsmbkgtxd[84]     = new SqlParameter("@SPARE_NUM_2",SqlDbType.Decimal);
	paramSQLsmbkgtxd[85]     = new SqlParameter("@SPARE_DATE_1",SqlDbType.DateTime);
	paramSQLsmbkgtxd[86]     = new SqlParameter("@SPARE_STR",SqlDbType.VarChar, 41);

	// This clears all the fields in the record.
	Clear();
} // New

/// <summary>
///  This subroutine cleans out all the column values in the record.
/// </summary>
public override void Clear()
{
	// Every slot is reset according to its type. The Int and Decimal slots get the boxed integer
	// 0, the VarChar slots get string.Empty and the date slot gets _baseDate, so no getter meets a
	// null after Clear. The decimal getters turn the boxed int into 0m through Convert.ToDecimal.
	paramSQLsmbkgtxd[0].Value     = 0;
	paramSQLsmbkgtxd[1].Value     = string.Empty;
	paramSQLsmbkgtxd[2].Value     = string.Empty;
	paramSQLsmbkgtxd[3].Value     = 0;
	paramSQLsmbkgtxd[4].Value     = string.Empty;
	paramSQLsmbkgtxd[5].Value     = string.Empty;
	paramSQLsmbkgtxd[6].Value     = string.Empty;
	paramSQLsmbkgtxd[7].Value     = string.Empty;
	paramSQLsmbkgtxd[8].Value     = string.Empty;
	paramSQLsmbkgtxd[9].Value     = string.Empty;
	paramSQLsmbkgtxd[10].Value     = string.Empty;
	paramSQLsmbkgtxd[11].Value     = string.Empty;
	paramSQLsmbkgtxd[12].Value     = string.Empty;
	paramSQLsmbkgtxd[13].Value     = string.Empty;
	paramSQLsmbkgtxd[14].Value     = string.Empty;
	paramSQLsmbkgtxd[15].Value     = string.Empty;
	paramSQLsmbkgtxd[16].Value     = 0;
	paramSQLsmbkgtxd[17].Value     = 0;
	paramSQLsmbkgtxd[18].Value     = 0;
	paramSQLsmbkgtxd[19].Value     = 0;
	paramSQLsmbkgtxd[20].Value     = 0;
	paramSQLsmbkgtxd[21].Value     = 0;
	paramSQLsmbkgtxd[22].Value     = 0;
	paramSQLsmbkgtxd[23].Value     = 0;
	paramSQLsmbkgtxd[24].Value     = 0;
	paramSQLsmbkgtxd[25].Value     = 0;
	paramSQLsmbkgtxd[26].Value     = 0;
	paramSQLsmbkgtxd[27].Value     = 0;
	paramSQLsmbkgtxd[28].Value     = 0;
	paramSQLsmbkgtxd[29].Value     = 0;
	paramSQLsmbkgtxd[30].Value     = 0;
	paramSQLsmbkgtxd[31].Value     = 0;
	paramSQLsmbkgtxd[32].Value     = 0;
	paramSQLsmbkgtxd[33].Value     = 0;
	paramSQLsmbkgtxd[34].Value     = 0;
	paramSQLsmbkgtxd[35].Value     = 0;
	paramSQLsmbkgtxd[36].Value     = 0;
	paramSQLsmbkgtxd[37].Value     = 0;
	paramSQLsmbkgtxd[38].Value     = 0;
	paramSQLsmbkgtxd[39].Value     = 0;
	paramSQLsmbkgtxd[40].Value     = 0;
	paramSQLsmbkgtxd[41].Value     = 0;
	paramSQLsmbkgtxd[42].Value     = 0;
	paramSQLsmbkgtxd[43].Value     = 0;
	paramSQLsmbkgtxd[44].Value     = 0;
	paramSQLsmbkgtxd[45].Value     = 0;
	paramSQLsmbkgtxd[46].Value     = 0;
	paramSQLsmbkgtxd[47].Value     = 0;
	paramSQLsmbkgtxd[48].Value     = 0;
	paramSQLsmbkgtxd[49].Value     = 0;
	paramSQLsmbkgtxd[50].Value     = 0;
	paramSQLsmbkgtxd[51].Value     = 0;
	paramSQLsmbkgtxd[52].Value     = 0;
	paramSQLsmbkgtxd[53].Value     = 0;
	paramSQLsmbkgtxd[54].Value     = 0;
	paramSQLsmbkgtxd[55].Value     = 0;
	paramSQLsmbkgtxd[56].Value     = 0;
	paramSQLsmbkgtxd[57].Value     = 0;
	paramSQLsmbkgtxd[58].Value     = 0;
	paramSQLsmbkgtxd[59].Value     = string.Empty;
	paramSQLsmbkgtxd[60].Value     = string.Empty;
	paramSQLsmbkgtxd[61].Value     = string.Empty;
	paramSQLsmbkgtxd[62].Value     = string.Empty;
	paramSQLsmbkgtxd[63].Value     = string.Empty;
	paramSQLsmbkgtxd[64].Value     = string.Empty;
	paramSQLsmbkgtxd[65].Value     = string.Empty;
	paramSQLsmbkgtxd[66].Value     = string.Empty;
	paramSQLsmbkgtxd[67].Value     = string.Empty;
	paramSQLsmbkgtxd[68].Value     = string.Empty;
	paramSQLsmbkgtxd[69].Value     = string.Empty;
	paramSQLsmbkgtxd[70].Value     = string.Empty;
	paramSQLsmbkgtxd[71].Value     = 0;
	paramSQLsmbkgtxd[72].Value     = 0;
	paramSQLsmbkgtxd[73].Value     = 0;
	paramSQLsmbkgtxd[74].Value     = 0;
	paramSQLsmbkgtxd[75].Value     = 0;
	paramSQLsmbkgtxd[76].Value     = 0;
	paramSQLsmbkgtxd[77].Value     = 0;
	paramSQLsmbkgtxd[78].Value     = 0;
	paramSQLsmbkgtxd[79].Value     = 0;
	paramSQLsmbkgtxd[80].Value     = 0;
	paramSQLsmbkgtxd[81].Value     = 0;
	paramSQLsmbkgtxd[82].Value     = 0;
	paramSQLsmbkgtxd[83].Value     = 0;
	paramSQLsmbkgtxd[84].Value     = 0;
	// The date slot is reset to 1900-01-01 rather than to the SQL minimum. Because that date is
	// later than _sqlMinDate, it also passes the setter's clamp unchanged if it is written back.
	paramSQLsmbkgtxd[85].Value     = _baseDate;
	paramSQLsmbkgtxd[86].Value     = string.Empty;

	// Clearing both flags marks the buffer as holding no fetched row, so a following Reread does
	// not go to the server.
	_status = false;
	_found  = false;
} // Clear

////////////////////////////////////
/// <summary>
///  This subroutine closes this file.
/// </summary>
public override void Close()
{
	// There is nothing to do in SQL.
	_status = false;
	// No server call is made; only the local flags return to their closed values. _tableNumber is
	// kept, so any SqlInterface call made after Close still uses the old table number.
	_found  = false;
	_fileIsOpen = false;
	_openStatus = 0;
}// Close

////////////////////////////////////
/// <summary>
///  This subroutine deletes the current record.
/// </summary>
public override void Delete()
{
	// The buffer is passed by ref, so SqlDeleteRecord receives the current field values. This
	// method does not empty them afterwards: once the flags below are cleared, Found() returns
	// false while the properties still show the deleted row's values.
	SqlInterface.SqlDeleteRecord(ref paramSQLsmbkgtxd, _tableNumber);
	_status = false;
	_found = false;
}// Delete

////////////////////////////////////
/// <summary>
///  This subroutine returns basic statistical information about the table.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows)
{
	// Each shorter FileDef overload declares throwaway locals for the outputs it does not expose
	// and forwards to the seven-argument version. All overloads therefore end in the same
	// SqlGetTableStats call, and the values held in the locals are dropped on return.
	int     _tmpMaximumNumberOfRows=0, _tmpNumberOfColumns=0,_tmpRowLength=0,_tmpFlags=0,_tmpFileVersion=0;
	string  _tmpCompressionTable = string.Empty;

	FileDef(ref CurrentNumberOfRows, ref _tmpMaximumNumberOfRows, ref _tmpNumberOfColumns,
	ref _tmpRowLength, ref _tmpFlags, ref _tmpFileVersion, ref _tmpCompressionTable);
}// FileDef

////////////////////////////////////
/// <summary>
///  This subroutine returns basic statistical information about the table.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
{
	// Only the current and maximum row counts reach the caller. Column count, row length, flags,
	// version and compression name are computed and then discarded.
	int	_tmpNumberOfColumns = 0,_tmpRowLength = 0,_tmpFlags = 0,_tmpFileVersion = 0;
	string	_tmpCompressionTable = string.Empty;

	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref _tmpNumberOfColumns,
		ref _tmpRowLength, ref _tmpFlags, ref _tmpFileVersion, ref _tmpCompressionTable);
}// FileDef

////////////////////////////////////
/// <summary>
///  This subroutine returns basic statistical information about the table.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
{
	// Adds the column count to the outputs the caller receives; row length and the three fixed
	// values stay local.
	int     _tmpRowLength = 0, _tmpFlags = 0, _tmpFileVersion = 0;
	string  _tmpCompressionTable=string.Empty;

	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
	ref _tmpRowLength, ref _tmpFlags, ref _tmpFileVersion, ref _tmpCompressionTable);
}// FileDef

////////////////////////////////////
/// <summary>
///  This subroutine returns basic statistical information about the table.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
{
	// The caller now receives all four values that come from SqlGetTableStats; only the three
	// fixed values are discarded.
	int		_tmpFlags=0, _tmpFileVersion=0;
	string	_tmpCompressionTable = string.Empty;

	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
	ref RowLength, ref _tmpFlags, ref _tmpFileVersion, ref _tmpCompressionTable);
}// FileDef

////////////////////////////////////
/// <summary>
///  This subroutine returns basic statistical information about the table.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
	ref int NumberOfColumns, ref int RowLength, ref int Flags)
{
	// Adds Flags to the outputs, which is always 0 by the time the full overload returns.
	int _tmpFileVersion = 0;
	string _tmpCompressionTable = string.Empty;

	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
		ref RowLength, ref Flags, ref _tmpFileVersion, ref _tmpCompressionTable);
}// FileDef

////////////////////////////////////
/// <summary>
///  This subroutine returns basic statistical information about the table.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
	ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
{
	// Only the compression name is held back. It would always be an empty string.
	string _tmpCompressionTable = string.Empty;
	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
		ref RowLength, ref Flags, ref FileVersion, ref _tmpCompressionTable);
}// FileDef

////////////////////////////////////
/// <summary>
///  This subroutine returns basic statistical information about the table.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
	ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
{
	// Flags, FileVersion and CompressionTable are fixed answers here, 0, 1 and an empty string,
	// whichever table is open and whatever the caller passed in.
	Flags = 0; FileVersion = 1; CompressionTable = String.Empty;
	// The remaining four outputs come from SqlGetTableStats for the current _tableNumber. Before
	// Open has run, that number is still 0.
	SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, 
		ref NumberOfColumns, ref RowLength);
} // FileDef

////////////////////////////////////
/// <summary>
/// This subroutine returns the file attributes.
/// </summary>
public override void FileStat(ref string Filename, ref int OpenStatus)
{
	// FileMode is a local here, so callers of this overload never see the mode.
	int FileMode = 0;
	FileStat(ref Filename, ref OpenStatus, ref FileMode);
}
public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
{
	// Filename always comes back as smbkgtxd, whether or not Open has run. OpenStatus and FileMode
	// echo the fields: for example 1 after Open, 3 after a successful Find and 0 after Close.
	Filename   = _fileName;
	OpenStatus = _openStatus;
	FileMode   = _fileMode;
}

////////////////////////////////////
/// <summary>
///  This subroutine finds a record using from index after the relativeOperator is 
///  applied.
/// </summary>
public override void Find(ref bool FOUND, int relativeOperator, int index)
{
	// SqlGetRecord fills the buffer in place through the ref array, using relativeOperator and
	// index as SqlInterface interprets them. Its bool result becomes both _found and _status, so a
	// hit also enables Reread.
	_found = SqlInterface.SqlGetRecord(ref paramSQLsmbkgtxd, _tableNumber, relativeOperator, index);
	_status = _found;
	// Only a hit raises _openStatus to 3. A miss leaves it at whatever Open or an earlier Find
	// set.
	if (_found) _openStatus = 3;
	// The ref FOUND argument receives the same result, so callers can use it or Found()
	// interchangeably until the next operation changes _found.
	FOUND = _found;
} // Find

////////////////////////////////////
/// <summary>
///  This subroutine can open a SQL TXD table.
/// </summary>
public override void Open()
{
	// The returned number identifies this table in all later SqlInterface calls and in the
	// Contains and Ordinal lookups.
	_tableNumber = SqlInterface.SqlOpenTable("smbkgtxd");

	_fileIsOpen = true;
	// Only _status is cleared. _found and the buffer contents are left as they were before Open.
	_status = false;
	// A value of 1 means the table is opened with no current record; a Find that hits raises it to
	// 3.
	_openStatus = 1;
}// Open 

////////////////////////////////////
///  This subroutine presently does nothinig.
// <summary>
public override void Relate()
{
} // Relate

////////////////////////////////////
/// <summary>
///  This subroutine rereads the current record if status is true.
/// </summary>
public override void Reread()
{
	// The server is read only while _status is true, for example right after a successful Find or
	// Save, and SqlReread refills the buffer in place. Otherwise no read is made, and the next
	// line just copies the current _found into _status.
	if (_status) _found = SqlInterface.SqlReread(ref paramSQLsmbkgtxd, _tableNumber);
	// When SqlReread returns false, both flags become false. A caller should check Found() before
	// relying on the buffer contents after a Reread.
	_status = _found;
}// Reread

////////////////////////////////////
/// <summary>
/// This subroutine saves the current record to this file.
/// </summary>
public override void Save()
{
	// The whole buffer is sent, including slots not set since Clear, which still hold 0, empty
	// strings or 1900-01-01. The bool result becomes _found and _status, so a successful Save also
	// lets a later Reread go to the server.
	_found = SqlInterface.SqlPutRecord(ref paramSQLsmbkgtxd, _tableNumber);
	_status = _found;
}// Save

////////////////////////////////////
///  This subroutine unlocks the records associated with this file.
// <summary>
public override void Unlock()
{
	// No table number is passed, so which locks SqlUnlock releases is left entirely to
	// SqlInterface.
	SqlInterface.SqlUnlock();
}// Unlock

////////////////////////////////////
/// <summary>
///  This subroutine table will be physically truncated.
/// </summary>
public override void ZeroFile()
{
	// SqlTruncateTable empties the table identified by _tableNumber on the server.
	_found = SqlInterface.SqlTruncateTable(_tableNumber);

	// Both flags end up false whatever SqlTruncateTable returned, since the table no longer has a
	// current row.
	_status = false;
	_found = false;
	// The open status returns to 1, the same value it has right after Open.
	_openStatus = 1;
	// The buffer is emptied too, so after truncation the properties return default values rather
	// than the last row read.
	this.Clear();

}// ZeroFile

////////////////////////////////////
/// <summary>
/// This utility adds a new row to a DataTable item.
/// </summary>
public void AddCurrentRowToTable(ref DataTable dt)
{
	// dt is passed by ref and receives one new row built from the current buffer. Its columns have
	// to be ones that Utilities can match to the parameter array; CreateDataTable builds a table
	// from that same array.
	Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmbkgtxd);
}// AddCurrentRowToTable

////////////////////////////////////
/// <summary>
/// This utility checks for the existance of a field name in the table.
/// </summary>
public bool Contains(string ColumnName)
{
	// The name is checked against SqlInterface.NexusFieldNames for this table number rather than
	// against the local parameter names, with a column count of 87 (the array length plus the
	// empty overlap list). Before Open, the table number passed is 0.
	return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, 
		paramSQLsmbkgtxd.Length + overlapFieldNumbers.Length);
}// Contains

////////////////////////////////////
/// <summary>
/// This utility reads the table columns and returns a clone of the table definition.
/// </summary>
public DataTable CreateDataTable()
{
	// A static helper that builds the DataTable from _fileName and the parameter array only. It
	// does not use _tableNumber, so it does not depend on Open having run.
	return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLsmbkgtxd);
}// CreateDataTable

////////////////////////////////////
/// <summary>
/// This utility can determine if a find or read has returned a record.
/// </summary>
public bool Found()
{
	// Reflects the last Find, Reread or Save. Clear, Close, Delete and ZeroFile reset it to false,
	// and Open leaves it unchanged.
	return _found;
}//Found

////////////////////////////////////
/// <summary>
/// This utility returns the length of a field.
/// </summary>
public int MaxLength(string ColumnName)
{
	// Unlike Contains and Ordinal, MaxLength, Precision and Scale pass only the local parameter
	// array and not SqlInterface or the table number, so they do not depend on Open.
	return Utilities.MaxLength(ColumnName, ref paramSQLsmbkgtxd);
}//MaxLength

////////////////////////////////////
/// <summary>
/// This utility returns the ordinal position of the field in the table.
/// </summary>
public int Ordinal(string ColumnName)
{
	// Uses the same name source and the same count of 87 as Contains, so the answer depends on
	// NexusFieldNames for the current _tableNumber rather than on the buffer's slot numbers.
	return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, 
		paramSQLsmbkgtxd.Length + overlapFieldNumbers.Length);
}//Ordinal

////////////////////////////////////
/// <summary>
/// This utility returns the precision value of the field.
/// </summary>
public int Precision(string ColumnName)
{
	// The Decimal parameters are created without an explicit precision or scale, so the result
	// depends on what Utilities reads from the parameter as it stands.
	return Utilities.Precision(ColumnName, ref paramSQLsmbkgtxd);
}//Precision

////////////////////////////////////
/// <summary>
/// This utility returns the scale value of the field.
/// </summary>
public int Scale(string ColumnName)
{
	// Looks the column up in the same local array as Precision and MaxLength.
	return Utilities.Scale(ColumnName, ref paramSQLsmbkgtxd);
}//Scale

////////////////////////////////////
/// <summary>
/// This returns the SQL OpenTable serial number.
/// </summary>
public int TableNumber()
{
	// Returns 0 until Open has stored the number from SqlOpenTable.
	return _tableNumber;
}//TableNumber

#region Field Definitions
/*****************  Field Definitions  *****************/

 public int RECNUM  { 
	// Slot 0 is the only Int column. Convert.ToInt32 accepts the boxed int left by Clear, but
	// throws if the slot holds DBNull or a value that cannot be converted.
	get { return Convert.ToInt32( paramSQLsmbkgtxd[0].Value); }
	set { paramSQLsmbkgtxd[0].Value = value; }  }

 public string DOC_TYPE  { 
	// String getters call ToString and then TrimEnd, so trailing spaces are removed: a stored "INV
	// " reads back as "INV". A DBNull slot reads as an empty string, while a null stored through
	// the setter makes ToString throw.
	get { return paramSQLsmbkgtxd[1].Value.ToString().TrimEnd(); }
	// String setters store the value as given, with no trimming and no check against the parameter
	// size of 5.
	set { paramSQLsmbkgtxd[1].Value = value; }  }

 public string DOC_NO  { 
	get { return paramSQLsmbkgtxd[2].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[2].Value = value; }  }

 public decimal DOC_LINE  { 
	// Decimal getters use Convert.ToDecimal, so the boxed int 0 from Clear reads back as 0m, and
	// DBNull in the slot throws.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[3].Value); }
	set { paramSQLsmbkgtxd[3].Value = value; }  }

 public string SSTATE1  { 
	// SSTATE1 to SSTATE6 use slots 4 to 9, one slot for each numbered column.
	get { return paramSQLsmbkgtxd[4].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[4].Value = value; }  }

 public string SSTATE2  { 
	get { return paramSQLsmbkgtxd[5].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[5].Value = value; }  }

 public string SSTATE3  { 
	get { return paramSQLsmbkgtxd[6].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[6].Value = value; }  }

 public string SSTATE4  { 
	get { return paramSQLsmbkgtxd[7].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[7].Value = value; }  }

 public string SSTATE5  { 
	get { return paramSQLsmbkgtxd[8].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[8].Value = value; }  }

 public string SSTATE6  { 
	get { return paramSQLsmbkgtxd[9].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[9].Value = value; }  }

 public string SSUFFIX1  { 
	// SSUFFIX1 to SSUFFIX6 use slots 10 to 15, each defined with a size of 2.
	get { return paramSQLsmbkgtxd[10].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[10].Value = value; }  }

 public string SSUFFIX2  { 
	get { return paramSQLsmbkgtxd[11].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[11].Value = value; }  }

 public string SSUFFIX3  { 
	get { return paramSQLsmbkgtxd[12].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[12].Value = value; }  }

 public string SSUFFIX4  { 
	get { return paramSQLsmbkgtxd[13].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[13].Value = value; }  }

 public string SSUFFIX5  { 
	get { return paramSQLsmbkgtxd[14].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[14].Value = value; }  }

 public string SSUFFIX6  { 
	get { return paramSQLsmbkgtxd[15].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[15].Value = value; }  }

 public decimal ITAXCODE1  { 
	// The ITAXCODE columns use slots 16 to 21 and are typed decimal here rather than int, so a
	// value such as 2.5 is stored and returned unchanged.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[16].Value); }
	set { paramSQLsmbkgtxd[16].Value = value; }  }

 public decimal ITAXCODE2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[17].Value); }
	set { paramSQLsmbkgtxd[17].Value = value; }  }

 public decimal ITAXCODE3  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[18].Value); }
	set { paramSQLsmbkgtxd[18].Value = value; }  }

 public decimal ITAXCODE4  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[19].Value); }
	set { paramSQLsmbkgtxd[19].Value = value; }  }

 public decimal ITAXCODE5  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[20].Value); }
	set { paramSQLsmbkgtxd[20].Value = value; }  }

 public decimal ITAXCODE6  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[21].Value); }
	set { paramSQLsmbkgtxd[21].Value = value; }  }

 public decimal NRATEVAL1  { 
	// NRATEVAL1 to NRATEVAL6 use slots 22 to 27.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[22].Value); }
	set { paramSQLsmbkgtxd[22].Value = value; }  }

 public decimal NRATEVAL2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[23].Value); }
	set { paramSQLsmbkgtxd[23].Value = value; }  }

 public decimal NRATEVAL3  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[24].Value); }
	set { paramSQLsmbkgtxd[24].Value = value; }  }

 public decimal NRATEVAL4  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[25].Value); }
	set { paramSQLsmbkgtxd[25].Value = value; }  }

 public decimal NRATEVAL5  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[26].Value); }
	set { paramSQLsmbkgtxd[26].Value = value; }  }

 public decimal NRATEVAL6  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[27].Value); }
	set { paramSQLsmbkgtxd[27].Value = value; }  }

 public decimal IPRICECODE1  { 
	// IPRICECODE1 to IPRICECODE6 use slots 28 to 33 and, like the other I-prefixed columns, are
	// decimal.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[28].Value); }
	set { paramSQLsmbkgtxd[28].Value = value; }  }

 public decimal IPRICECODE2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[29].Value); }
	set { paramSQLsmbkgtxd[29].Value = value; }  }

 public decimal IPRICECODE3  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[30].Value); }
	set { paramSQLsmbkgtxd[30].Value = value; }  }

 public decimal IPRICECODE4  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[31].Value); }
	set { paramSQLsmbkgtxd[31].Value = value; }  }

 public decimal IPRICECODE5  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[32].Value); }
	set { paramSQLsmbkgtxd[32].Value = value; }  }

 public decimal IPRICECODE6  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[33].Value); }
	set { paramSQLsmbkgtxd[33].Value = value; }  }

 public decimal NPRICE1  { 
	// NPRICE1 to NPRICE6 use slots 34 to 39.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[34].Value); }
	set { paramSQLsmbkgtxd[34].Value = value; }  }

 public decimal NPRICE2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[35].Value); }
	set { paramSQLsmbkgtxd[35].Value = value; }  }

 public decimal NPRICE3  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[36].Value); }
	set { paramSQLsmbkgtxd[36].Value = value; }  }

 public decimal NPRICE4  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[37].Value); }
	set { paramSQLsmbkgtxd[37].Value = value; }  }

 public decimal NPRICE5  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[38].Value); }
	set { paramSQLsmbkgtxd[38].Value = value; }  }

 public decimal NPRICE6  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[39].Value); }
	set { paramSQLsmbkgtxd[39].Value = value; }  }

 public decimal NAMOUNT1  { 
	// NAMOUNT1 to NAMOUNT6 use slots 40 to 45, directly before the single NTAXTOTAL slot.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[40].Value); }
	set { paramSQLsmbkgtxd[40].Value = value; }  }

 public decimal NAMOUNT2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[41].Value); }
	set { paramSQLsmbkgtxd[41].Value = value; }  }

 public decimal NAMOUNT3  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[42].Value); }
	set { paramSQLsmbkgtxd[42].Value = value; }  }

 public decimal NAMOUNT4  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[43].Value); }
	set { paramSQLsmbkgtxd[43].Value = value; }  }

 public decimal NAMOUNT5  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[44].Value); }
	set { paramSQLsmbkgtxd[44].Value = value; }  }

 public decimal NAMOUNT6  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[45].Value); }
	set { paramSQLsmbkgtxd[45].Value = value; }  }

 public decimal NTAXTOTAL  { 
	// NTAXTOTAL is slot 46, the only unnumbered amount column.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[46].Value); }
	set { paramSQLsmbkgtxd[46].Value = value; }  }

 public decimal NNRAMOUNT1  { 
	// NNRAMOUNT1 to NNRAMOUNT6 use slots 47 to 52, one past where a gapless run of six-slot blocks
	// would put them, because of NTAXTOTAL.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[47].Value); }
	set { paramSQLsmbkgtxd[47].Value = value; }  }

 public decimal NNRAMOUNT2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[48].Value); }
	set { paramSQLsmbkgtxd[48].Value = value; }  }

 public decimal NNRAMOUNT3  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[49].Value); }
	set { paramSQLsmbkgtxd[49].Value = value; }  }

 public decimal NNRAMOUNT4  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[50].Value); }
	set { paramSQLsmbkgtxd[50].Value = value; }  }

 public decimal NNRAMOUNT5  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[51].Value); }
	set { paramSQLsmbkgtxd[51].Value = value; }  }

 public decimal NNRAMOUNT6  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[52].Value); }
	set { paramSQLsmbkgtxd[52].Value = value; }  }

 public decimal IAPPLICABLE1  { 
	// IAPPLICABLE1 to IAPPLICABLE6 use slots 53 to 58.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[53].Value); }
	set { paramSQLsmbkgtxd[53].Value = value; }  }

 public decimal IAPPLICABLE2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[54].Value); }
	set { paramSQLsmbkgtxd[54].Value = value; }  }

 public decimal IAPPLICABLE3  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[55].Value); }
	set { paramSQLsmbkgtxd[55].Value = value; }  }

 public decimal IAPPLICABLE4  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[56].Value); }
	set { paramSQLsmbkgtxd[56].Value = value; }  }

 public decimal IAPPLICABLE5  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[57].Value); }
	set { paramSQLsmbkgtxd[57].Value = value; }  }

 public decimal IAPPLICABLE6  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[58].Value); }
	set { paramSQLsmbkgtxd[58].Value = value; }  }

 public string SAMNTOVERRIDE1  { 
	// SAMNTOVERRIDE1 to SAMNTOVERRIDE6 use slots 59 to 64. Each is a one-character string, read
	// back with trailing spaces trimmed, so a stored space reads as an empty string.
	get { return paramSQLsmbkgtxd[59].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[59].Value = value; }  }

 public string SAMNTOVERRIDE2  { 
	get { return paramSQLsmbkgtxd[60].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[60].Value = value; }  }

 public string SAMNTOVERRIDE3  { 
	get { return paramSQLsmbkgtxd[61].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[61].Value = value; }  }

 public string SAMNTOVERRIDE4  { 
	get { return paramSQLsmbkgtxd[62].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[62].Value = value; }  }

 public string SAMNTOVERRIDE5  { 
	get { return paramSQLsmbkgtxd[63].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[63].Value = value; }  }

 public string SAMNTOVERRIDE6  { 
	get { return paramSQLsmbkgtxd[64].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[64].Value = value; }  }

 public string SQTYOVERRIDEFL1  { 
	// SQTYOVERRIDEFL1 to SQTYOVERRIDEFL6 use slots 65 to 70, also one character each.
	get { return paramSQLsmbkgtxd[65].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[65].Value = value; }  }

 public string SQTYOVERRIDEFL2  { 
	get { return paramSQLsmbkgtxd[66].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[66].Value = value; }  }

 public string SQTYOVERRIDEFL3  { 
	get { return paramSQLsmbkgtxd[67].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[67].Value = value; }  }

 public string SQTYOVERRIDEFL4  { 
	get { return paramSQLsmbkgtxd[68].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[68].Value = value; }  }

 public string SQTYOVERRIDEFL5  { 
	get { return paramSQLsmbkgtxd[69].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[69].Value = value; }  }

 public string SQTYOVERRIDEFL6  { 
	get { return paramSQLsmbkgtxd[70].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[70].Value = value; }  }

 public decimal NQTYOVERRIDE1  { 
	// NQTYOVERRIDE1 to NQTYOVERRIDE6 use slots 71 to 76.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[71].Value); }
	set { paramSQLsmbkgtxd[71].Value = value; }  }

 public decimal NQTYOVERRIDE2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[72].Value); }
	set { paramSQLsmbkgtxd[72].Value = value; }  }

 public decimal NQTYOVERRIDE3  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[73].Value); }
	set { paramSQLsmbkgtxd[73].Value = value; }  }

 public decimal NQTYOVERRIDE4  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[74].Value); }
	set { paramSQLsmbkgtxd[74].Value = value; }  }

 public decimal NQTYOVERRIDE5  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[75].Value); }
	set { paramSQLsmbkgtxd[75].Value = value; }  }

 public decimal NQTYOVERRIDE6  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[76].Value); }
	set { paramSQLsmbkgtxd[76].Value = value; }  }

 public decimal NEXAMOUNT1  { 
	// NEXAMOUNT1 to NEXAMOUNT6 use slots 77 to 82, the last block of six.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[77].Value); }
	set { paramSQLsmbkgtxd[77].Value = value; }  }

 public decimal NEXAMOUNT2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[78].Value); }
	set { paramSQLsmbkgtxd[78].Value = value; }  }

 public decimal NEXAMOUNT3  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[79].Value); }
	set { paramSQLsmbkgtxd[79].Value = value; }  }

 public decimal NEXAMOUNT4  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[80].Value); }
	set { paramSQLsmbkgtxd[80].Value = value; }  }

 public decimal NEXAMOUNT5  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[81].Value); }
	set { paramSQLsmbkgtxd[81].Value = value; }  }

 public decimal NEXAMOUNT6  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[82].Value); }
	set { paramSQLsmbkgtxd[82].Value = value; }  }

 public decimal SPARE_NUM_1  { 
	// SPARE_NUM_1 and SPARE_NUM_2 use slots 83 and 84.
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[83].Value); }
	set { paramSQLsmbkgtxd[83].Value = value; }  }

 public decimal SPARE_NUM_2  { 
	get { return Convert.ToDecimal( paramSQLsmbkgtxd[84].Value); }
	set { paramSQLsmbkgtxd[84].Value = value; }  }

 public DateTime SPARE_DATE_1  { 
	// Converts with Convert.ToDateTime; right after Clear this returns 1900-01-01.
	get { return Convert.ToDateTime( paramSQLsmbkgtxd[85].Value); }
	// Only dates strictly later than _sqlMinDate are kept. DateTime.MinValue becomes 1753-01-01,
	// and 1753-01-01 itself also stores _sqlMinDate because the test is a strict greater-than,
	// while 1900-01-01 is stored unchanged.
	set { paramSQLsmbkgtxd[85].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }  }

 public string SPARE_STR  { 
	// This is the last slot, 86. A new column would need slot 87, a larger array, and matching
	// entries in the constructor, Clear, a property and both halves of the indexer.
	get { return paramSQLsmbkgtxd[86].Value.ToString().TrimEnd(); }
	set { paramSQLsmbkgtxd[86].Value = value; }  }

/// <summary>
/// This is a generic data getter/setter.  It does NO error checking...
/// </summary>
public object this[int index] {
// Returns a boxed value whose type follows the slot: int for 0, DateTime for 85, a trimmed string
// for the VarChar slots and decimal for the rest, matching the typed properties.
get { 
int x = index;
// Each case repeats the conversion of the matching property. Changing one property's conversion
// means changing its case here as well, or the two access paths return different types.
switch (x) {
	case 0 :
	return Convert.ToInt32( paramSQLsmbkgtxd[index].Value);
	case 1 :
	// The string cases trim trailing spaces in the same way as the properties, so this[1] and
	// DOC_TYPE return the same text.
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 2 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 3 :
	// For a Decimal slot, a value stored earlier as a string through the indexer setter is parsed
	// here with the current culture.
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 4 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 5 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 6 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 7 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 8 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 9 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 10 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 11 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 12 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 13 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 14 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 15 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 16 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 17 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 18 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 19 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 20 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 21 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 22 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 23 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 24 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 25 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 26 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 27 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 28 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 29 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 30 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 31 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 32 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 33 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 34 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 35 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 36 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 37 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 38 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 39 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 40 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 41 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 42 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 43 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 44 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 45 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 46 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 47 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 48 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 49 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 50 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 51 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 52 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 53 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 54 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 55 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 56 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 57 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 58 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 59 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 60 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 61 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 62 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 63 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 64 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 65 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 66 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 67 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 68 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 69 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 70 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	case 71 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 72 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 73 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 74 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 75 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 76 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 77 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 78 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 79 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 80 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 81 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 82 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 83 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 84 :
	return Convert.ToDecimal( paramSQLsmbkgtxd[index].Value);
	case 85 :
	// The date comes back without any clamp; the clamp is applied only when a value is set.
	return Convert.ToDateTime( paramSQLsmbkgtxd[index].Value);
	case 86 :
	return paramSQLsmbkgtxd[index].Value.ToString().TrimEnd();
	// Any index outside 0 to 86, including a negative one, returns an empty string instead of
	// throwing.
	default:
	return string.Empty;
	} // switch
} // get
// The setter stores the object as given for every slot except 85, with no type conversion. For
// example, setting slot 3 to the string "12.5" stores a string, which the getter later turns into
// 12.5m through Convert.ToDecimal.
set {
int x = index;
switch (x) {
	case 0 :
	// Slot 0 keeps whatever object arrives; only a read through RECNUM or this getter converts it
	// to int.
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 1 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 2 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 3 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 4 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 5 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 6 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 7 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 8 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 9 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 10 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 11 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 12 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 13 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 14 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 15 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 16 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 17 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 18 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 19 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 20 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 21 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 22 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 23 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 24 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 25 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 26 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 27 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 28 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 29 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 30 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 31 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 32 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 33 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 34 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 35 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 36 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 37 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 38 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 39 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 40 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 41 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 42 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 43 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 44 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 45 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 46 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 47 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 48 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 49 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 50 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 51 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 52 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 53 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 54 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 55 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 56 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 57 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 58 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 59 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 60 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 61 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 62 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 63 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 64 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 65 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 66 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 67 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 68 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 69 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 70 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 71 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 72 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 73 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 74 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 75 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 76 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 77 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 78 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 79 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 80 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 81 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 82 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 83 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 84 :
	paramSQLsmbkgtxd[index].Value = value;
	break;

	case 85 :
	// Applies the same clamp as the SPARE_DATE_1 property. A null value converts to
	// DateTime.MinValue and is replaced by _sqlMinDate, and a value that cannot be converted
	// throws before anything is stored.
	paramSQLsmbkgtxd[index].Value = Convert.ToDateTime( value) > _sqlMinDate ? value : _sqlMinDate;
	break;

	case 86 :
	// The switch has no default case, so setting an index outside 0 to 86 does nothing and leaves
	// the buffer unchanged.
	paramSQLsmbkgtxd[index].Value = value;
	break;

	} // switch
} // set
} //default property

#endregion Field Definitions

} //Smbkgtxd
}
