/*
 * Maps one row at a time of two SQL tables onto a fixed array of SqlParameter objects, and exposes
 * that array through typed properties and an integer indexer. Each class is built around a shared
 * SqlInterface. Open obtains a table number from it, and Find, Save, Reread, Delete, FileDef and
 * ZeroFile pass that number back with the parameter array. The array is both what is sent to and
 * what is filled by those calls. The _found and _status flags record whether the last lookup or
 * save succeeded, and Reread consults _status. The constructor must run Clear before any getter
 * reads a Value, and Open must precede any call that uses the table number.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {

/// <summary>
/// Record buffer for the sabarcod table with 13 fields. Field positions 0 to 12 in paramSQLsabarcod
/// are the same positions used by the constructor, Clear, the named properties and the indexer, so
/// a field added or moved must change in all of them together.
/// </summary>
public class Sabarcod : AbstractTable
{
    /// <summary>
    /// Shared database gateway stored by the constructor; every database operation in this class
    /// goes through it together with _tableNumber.
    /// </summary>
    internal SqlInterface SqlInterface;

    internal bool _fileIsOpen;
    /// <summary>
    /// Result of the last Find, Save or Reread; Clear, Close, Delete and ZeroFile set it back to
    /// false.
    /// </summary>
    internal bool _found;
    /// <summary>
    /// Equals _found after Find and Save, and decides whether Reread goes to the database at all.
    /// </summary>
    internal bool _status;
    /// <summary>
    /// Zero until Open runs, then the value returned by SqlOpenTable, passed unchanged to every
    /// later SqlInterface call for this table.
    /// </summary>
    internal int _tableNumber;
    /// <summary>
    /// Nothing in this class assigns it, so FileStat reports the default 0 unless other code in the
    /// assembly sets this internal field.
    /// </summary>
    internal int _fileMode;
    /// <summary>
    /// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a Find that succeeds; a Find that fails
    /// leaves the previous value in place.
    /// </summary>
    internal int _openStatus;
    internal Utilities Utilities = new Utilities();

    /// <summary>
    /// The whole current record; its Length (13) is also the field count passed to Utilities in
    /// Contains and Ordinal.
    /// </summary>
    internal SqlParameter[] paramSQLsabarcod = new SqlParameter[13];
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    internal string _fileName = "sabarcod";
    /// <summary>
    /// Empty, so it adds nothing to the field count in Contains and Ordinal: 13 + 0 = 13.
    /// </summary>
    internal int[] overlapFieldNumbers = {  };

    /// <summary>
    /// Keeps the given SqlInterface reference, creates every parameter with its name, SQL type and,
    /// for text, its maximum length, and then clears the buffer.
    /// </summary>
    public Sabarcod(ref SqlInterface SQLInt)
    {
        SqlInterface = SQLInt;
        // Text fields carry a size here (3, 5, 25, 50 and 100 characters); decimal fields get no
        // precision or scale in this constructor.
        paramSQLsabarcod[0] = new SqlParameter("@RECNUM", SqlDbType.Int); // RECNUM
        paramSQLsabarcod[1] = new SqlParameter("@RECORD_TYPE", SqlDbType.VarChar, 3); // RECORD_TYPE
        paramSQLsabarcod[2] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5); // WAREHOUSE
        paramSQLsabarcod[3] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25); // STOCK_CODE
        paramSQLsabarcod[4] = new SqlParameter("@BAR_CODE", SqlDbType.VarChar, 50); // BAR_CODE
        paramSQLsabarcod[5] = new SqlParameter("@TUN_QTY", SqlDbType.Decimal); // TUN_QTY
        paramSQLsabarcod[6] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal); // EDIT_STATUS
        paramSQLsabarcod[7] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal); // SPARE_NUM_1
        paramSQLsabarcod[8] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal); // SPARE_NUM_2
        paramSQLsabarcod[9] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal); // SPARE_NUM_3
        paramSQLsabarcod[10] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal); // SPARE_NUM_4
        paramSQLsabarcod[11] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal); // SPARE_NUM_5
        paramSQLsabarcod[12] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100); // SPARE_STR
        // A new SqlParameter starts with a null Value, and the string getters call
        // Value.ToString(), so this call gives every field a usable value before first use.
        Clear();
    }

    /// <summary>
    /// Empties the record buffer and resets both flags; _tableNumber, _fileIsOpen and _openStatus
    /// are untouched, so the table stays open and a new Find can follow at once.
    /// </summary>
    public override void Clear()
    {
        // Integer zeros are stored boxed; the numeric getters pass them through Convert.ToInt32 or
        // Convert.ToDecimal, so they read back as 0 and 0m.
        paramSQLsabarcod[0].Value = 0;
        paramSQLsabarcod[1].Value = string.Empty;
        paramSQLsabarcod[2].Value = string.Empty;
        paramSQLsabarcod[3].Value = string.Empty;
        paramSQLsabarcod[4].Value = string.Empty;
        paramSQLsabarcod[5].Value = 0;
        paramSQLsabarcod[6].Value = 0;
        paramSQLsabarcod[7].Value = 0;
        paramSQLsabarcod[8].Value = 0;
        paramSQLsabarcod[9].Value = 0;
        paramSQLsabarcod[10].Value = 0;
        paramSQLsabarcod[11].Value = 0;
        paramSQLsabarcod[12].Value = string.Empty;
        _status = false;
        _found = false;
    }

    /// <summary>
    /// Marks the table closed by resetting flags and status only; no SqlInterface call is made, and
    /// the buffer values and _tableNumber are kept.
    /// </summary>
    public override void Close()
    {
        _status = false;
        _found = false;
        _fileIsOpen = false;
        _openStatus = 0;
    }

    /// <summary>
    /// Passes the whole buffer, so the record removed is chosen by SqlInterface from the current
    /// parameter values. Both flags are then cleared, but the field values stay in the buffer.
    /// </summary>
    public override void Delete()
    {
        SqlInterface.SqlDeleteRecord(ref paramSQLsabarcod, _tableNumber);
        _status = false;
        _found = false;
    }

    /// <summary>
    /// Supplies throwaway locals for the outputs the caller did not ask for and forwards to the
    /// next overload. Each shorter overload below does the same with fewer dummies, so every path
    /// ends in the seven-argument version.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        int num4 = 0;
        int num5 = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref num, ref num2, ref num3, ref num4, ref num5, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        int num4 = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref num, ref num2, ref num3, ref num4, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref num, ref num2, ref num3, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
        int num = 0;
        int num2 = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref num, ref num2, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
        int num = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref num, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref _str);
    }

    /// <summary>
    /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and an empty string. Only the row
    /// counts, column count and row length come from SqlGetTableStats for the open table number.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
        Flags = 0;
        FileVersion = 1;
        CompressionTable = string.Empty;
        SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// Same as the three-argument form, with the file mode discarded.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
        int fileMode = 0;
        FileStat(ref Filename, ref OpenStatus, ref fileMode);
    }

    /// <summary>
    /// Reports state held in fields without touching the database; Filename is always the value of
    /// _fileName.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
        Filename = _fileName;
        OpenStatus = _openStatus;
        FileMode = _fileMode;
    }

    /// <summary>
    /// Passes relativeOperator and index unchanged to SqlGetRecord, which gets the buffer by
    /// reference and fills it when a record matches. On success _found, _status and FOUND become
    /// true and _openStatus becomes 3. On failure all three are false and _openStatus keeps its old
    /// value.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
        _found = SqlInterface.SqlGetRecord(ref paramSQLsabarcod, _tableNumber, relativeOperator, index);
        _status = _found;
        if (_found)
        {
            _openStatus = 3;
        }
        FOUND = _found;
    }

    /// <summary>
    /// Stores the table number that SqlOpenTable returns for the table name. _status is cleared so
    /// Reread will not go to the database before a Find or Save. The buffer and _found are left as
    /// they were.
    /// </summary>
    public override void Open()
    {
        _tableNumber = SqlInterface.SqlOpenTable("sabarcod");
        _fileIsOpen = true;
        _status = false;
        _openStatus = 1;
    }

    /// <summary>
    /// Does nothing for this table.
    /// </summary>
    public override void Relate()
    {
    }

    /// <summary>
    /// Refreshes the buffer from the database only when _status is true, and _found takes the
    /// result. When _status is false no call is made and _status copies whatever _found holds. For
    /// example, a successful Find followed by a failed reread leaves both flags false.
    /// </summary>
    public override void Reread()
    {
        if (_status)
        {
            _found = SqlInterface.SqlReread(ref paramSQLsabarcod, _tableNumber);
        }
        _status = _found;
    }

    /// <summary>
    /// Sends the buffer through SqlPutRecord. The result sets both flags, so after a failed save
    /// Reread skips the database until a later Find or Save succeeds.
    /// </summary>
    public override void Save()
    {
        _found = SqlInterface.SqlPutRecord(ref paramSQLsabarcod, _tableNumber);
        _status = _found;
    }

    /// <summary>
    /// No table number is passed, so the unlock request goes to SqlInterface without naming this
    /// table.
    /// </summary>
    public override void Unlock()
    {
        SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// Truncates the table by its number, then clears the buffer and resets _openStatus to 1. Both
    /// flags end false whatever SqlTruncateTable returns, and the table stays open under the same
    /// _tableNumber.
    /// </summary>
    public override void ZeroFile()
    {
        _found = SqlInterface.SqlTruncateTable(_tableNumber);
        _status = false;
        _found = false;
        _openStatus = 1;
        Clear();
    }

	/*Generic Methods*/
	public void AddCurrentRowToTable(ref DataTable dt)
    {
        // Hands the caller's DataTable and the current buffer to Utilities; the DataTable is
        // passed by reference.
        Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsabarcod);
    }
	
    public bool Contains(string ColumnName)
    {
        // Passes the SqlInterface field-name store, this table's number and the field count 13 to
        // Utilities, so the answer depends on Open having set _tableNumber.
        return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsabarcod.Length + overlapFieldNumbers.Length);
    }
    public DataTable CreateDataTable()
    {
        // Builds the DataTable from the table name and the parameter array, so its shape follows
        // the parameter definitions made in the constructor.
        return Utilities.CreateDataTable(_fileName, ref paramSQLsabarcod);
    }
    public bool Found()
    {
        return _found;
    }

    /// <summary>
    /// MaxLength, Precision and Scale take their answers from the parameter array, not from the
    /// database, so they reflect the sizes given in the constructor.
    /// </summary>
    public int MaxLength(string ColumnName)
    {
        return Utilities.MaxLength(ColumnName, ref paramSQLsabarcod);
    }
    public int Ordinal(string ColumnName)
    {
        // Uses the same arguments as Contains, including the field count 13 and the current table
        // number.
        return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsabarcod.Length + overlapFieldNumbers.Length);
    }
    public int Precision(string ColumnName)
    {
        return Utilities.Precision(ColumnName, ref paramSQLsabarcod);
    }

    public int Scale(string ColumnName)
    {
        return Utilities.Scale(ColumnName, ref paramSQLsabarcod);
    }

    public int TableNumber()
    {
        return _tableNumber;
    }

    /// <summary>
    /// Convert.ToInt32 lets a value stored through the indexer as another numeric type still read
    /// back as an int.
    /// </summary>
    public int RECNUM
    {
        get
        {
            return Convert.ToInt32(paramSQLsabarcod[0].Value);
        }
        set
        {
            paramSQLsabarcod[0].Value = value;
        }
    }
    /// <summary>
    /// String getters trim trailing spaces only, so a stored "AB  " reads back as "AB". Setters
    /// store the value as given, with no trimming or length check here.
    /// </summary>
    public string RECORD_TYPE
    {
        get
        {
            return paramSQLsabarcod[1].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsabarcod[1].Value = value;
        }
    }
    public string WAREHOUSE
    {
        get
        {
            return paramSQLsabarcod[2].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsabarcod[2].Value = value;
        }
    }
    public string STOCK_CODE
    {
        get
        {
            return paramSQLsabarcod[3].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsabarcod[3].Value = value;
        }
    }
    public string BAR_CODE
    {
        get
        {
            return paramSQLsabarcod[4].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsabarcod[4].Value = value;
        }
    }
    /// <summary>
    /// Convert.ToDecimal turns the boxed integer 0 from Clear, or a decimal from the database, into
    /// a decimal.
    /// </summary>
    public decimal TUN_QTY
    {
        get
        {
            return Convert.ToDecimal(paramSQLsabarcod[5].Value);
        }
        set
        {
            paramSQLsabarcod[5].Value = value;
        }
    }
    public decimal EDIT_STATUS
    {
        get
        {
            return Convert.ToDecimal(paramSQLsabarcod[6].Value);
        }
        set
        {
            paramSQLsabarcod[6].Value = value;
        }
    }
    public decimal SPARE_NUM_1
    {
        get
        {
            return Convert.ToDecimal(paramSQLsabarcod[7].Value);
        }
        set
        {
            paramSQLsabarcod[7].Value = value;
        }
    }
    public decimal SPARE_NUM_2
    {
        get
        {
            return Convert.ToDecimal(paramSQLsabarcod[8].Value);
        }
        set
        {
            paramSQLsabarcod[8].Value = value;
        }
    }
    public decimal SPARE_NUM_3
    {
        get
        {
            return Convert.ToDecimal(paramSQLsabarcod[9].Value);
        }
        set
        {
            paramSQLsabarcod[9].Value = value;
        }
    }
    public decimal SPARE_NUM_4
    {
        get
        {
            return Convert.ToDecimal(paramSQLsabarcod[10].Value);
        }
        set
        {
            paramSQLsabarcod[10].Value = value;
        }
    }
    public decimal SPARE_NUM_5
    {
        get
        {
            return Convert.ToDecimal(paramSQLsabarcod[11].Value);
        }
        set
        {
            paramSQLsabarcod[11].Value = value;
        }
    }
    public string SPARE_STR
    {
        get
        {
            return paramSQLsabarcod[12].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsabarcod[12].Value = value;
        }
    }

    /// <summary>
    /// The index is the parameter position used by the constructor, and the getter applies the same
    /// conversions as the named properties. Any index outside 0 to 12 returns string.Empty instead
    /// of throwing; this[13], for example, gives "".
    /// </summary>
    public object this[int index]
    {
        get
        {
            switch (index)
            {
                case 0:
                    return Convert.ToInt32(paramSQLsabarcod[0].Value);
                case 1:
                    return paramSQLsabarcod[1].Value.ToString().TrimEnd();
                case 2:
                    return paramSQLsabarcod[2].Value.ToString().TrimEnd();
                case 3:
                    return paramSQLsabarcod[3].Value.ToString().TrimEnd();
                case 4:
                    return paramSQLsabarcod[4].Value.ToString().TrimEnd();
                case 5:
                    return Convert.ToDecimal(paramSQLsabarcod[5].Value);
                case 6:
                    return Convert.ToDecimal(paramSQLsabarcod[6].Value);
                case 7:
                    return Convert.ToDecimal(paramSQLsabarcod[7].Value);
                case 8:
                    return Convert.ToDecimal(paramSQLsabarcod[8].Value);
                case 9:
                    return Convert.ToDecimal(paramSQLsabarcod[9].Value);
                case 10:
                    return Convert.ToDecimal(paramSQLsabarcod[10].Value);
                case 11:
                    return Convert.ToDecimal(paramSQLsabarcod[11].Value);
                case 12:
                    return paramSQLsabarcod[12].Value.ToString().TrimEnd();
                default:
                    return string.Empty;
            }
        }
        // The object is stored exactly as given, and conversion happens only when a getter reads
        // it back. For example, this[5] = "2" stores a string that later reads as 2m through
        // Convert.ToDecimal. Out-of-range indexes are ignored.
        set
        {
            switch (index)
            {
                case 0:
            paramSQLsabarcod[0].Value = value;
	            break;
                case 1:
            paramSQLsabarcod[1].Value = value;
	            break;
                case 2:
            paramSQLsabarcod[2].Value = value;
	            break;
                case 3:
            paramSQLsabarcod[3].Value = value;
	            break;
                case 4:
            paramSQLsabarcod[4].Value = value;
	            break;
                case 5:
            paramSQLsabarcod[5].Value = value;
	            break;
                case 6:
            paramSQLsabarcod[6].Value = value;
	            break;
                case 7:
            paramSQLsabarcod[7].Value = value;
	            break;
                case 8:
            paramSQLsabarcod[8].Value = value;
	            break;
                case 9:
            paramSQLsabarcod[9].Value = value;
	            break;
                case 10:
            paramSQLsabarcod[10].Value = value;
	            break;
                case 11:
            paramSQLsabarcod[11].Value = value;
	            break;
                case 12:
            paramSQLsabarcod[12].Value = value;
	            break;
                default:
                break;
            }
        }
    }
}


/// <summary>
/// Record buffer for the saasshea table with 15 fields, sharing Sabarcod's lifecycle of flags and
/// status. The difference is four DateTime fields at positions 6, 7, 12 and 13, which are held at
/// or above _sqlMinDate on every write through a property or the indexer.
/// </summary>
public class Saasshea : AbstractTable
{
    internal SqlInterface SqlInterface;

    internal bool _fileIsOpen;
    internal bool _found;
    internal bool _status;
    internal int _tableNumber;
    internal int _fileMode;
    internal int _openStatus;
    internal Utilities Utilities = new Utilities();

    /// <summary>
    /// The whole current record; its Length (15) is the field count used by Contains and Ordinal,
    /// since overlapFieldNumbers adds 0.
    /// </summary>
    internal SqlParameter[] paramSQLsaasshea = new SqlParameter[15];
    /// <summary>
    /// The value Clear places in each of the four date fields.
    /// </summary>
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Lower bound for date writes: a property or indexer write at or below it stores this value
    /// instead.
    /// </summary>
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    internal string _fileName = "saasshea";
    internal int[] overlapFieldNumbers = {  };

    /// <summary>
    /// Stores the SqlInterface reference and creates the 15 parameters. The date fields are
    /// DateTime with no size, and Clear then fills every Value before first use.
    /// </summary>
    public Saasshea(ref SqlInterface SQLInt)
    {
        SqlInterface = SQLInt;
        paramSQLsaasshea[0] = new SqlParameter("@RECNUM", SqlDbType.Int); // RECNUM
        paramSQLsaasshea[1] = new SqlParameter("@ASS_CODE", SqlDbType.VarChar, 25); // ASS_CODE
        paramSQLsaasshea[2] = new SqlParameter("@ASS_BATCH", SqlDbType.VarChar, 20); // ASS_BATCH
        paramSQLsaasshea[3] = new SqlParameter("@ASS_OCC", SqlDbType.Decimal); // ASS_OCC
        paramSQLsaasshea[4] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1); // ACTIVE
        paramSQLsaasshea[5] = new SqlParameter("@VER_NUM", SqlDbType.VarChar, 5); // VER_NUM
        // START_DATE, END_DATE, SPARE_DATE_1 and SPARE_DATE_2 are the only DateTime parameters and
        // the only ones that go through the lower-bound check.
        paramSQLsaasshea[6] = new SqlParameter("@START_DATE", SqlDbType.DateTime); // START_DATE
        paramSQLsaasshea[7] = new SqlParameter("@END_DATE", SqlDbType.DateTime); // END_DATE
        paramSQLsaasshea[8] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal); // EDIT_STATUS
        paramSQLsaasshea[9] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal); // SPARE_NUM_1
        paramSQLsaasshea[10] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal); // SPARE_NUM_2
        paramSQLsaasshea[11] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal); // SPARE_NUM_3
        paramSQLsaasshea[12] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime); // SPARE_DATE_1
        paramSQLsaasshea[13] = new SqlParameter("@SPARE_DATE_2", SqlDbType.DateTime); // SPARE_DATE_2
        paramSQLsaasshea[14] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100); // SPARE_STR
        Clear();
    }

    public override void Clear()
    {
        paramSQLsaasshea[0].Value = 0;
        paramSQLsaasshea[1].Value = string.Empty;
        paramSQLsaasshea[2].Value = string.Empty;
        paramSQLsaasshea[3].Value = 0;
        paramSQLsaasshea[4].Value = string.Empty;
        paramSQLsaasshea[5].Value = string.Empty;
        // Clear writes _baseDate straight into the parameters, so the setters' lower-bound check
        // does not run here.
        paramSQLsaasshea[6].Value = _baseDate;
        paramSQLsaasshea[7].Value = _baseDate;
        paramSQLsaasshea[8].Value = 0;
        paramSQLsaasshea[9].Value = 0;
        paramSQLsaasshea[10].Value = 0;
        paramSQLsaasshea[11].Value = 0;
        paramSQLsaasshea[12].Value = _baseDate;
        paramSQLsaasshea[13].Value = _baseDate;
        paramSQLsaasshea[14].Value = string.Empty;
        _status = false;
        _found = false;
    }

    public override void Close()
    {
        _status = false;
        _found = false;
        _fileIsOpen = false;
        _openStatus = 0;
    }

    public override void Delete()
    {
        // Chooses the record to remove from the current buffer, as in Sabarcod, and leaves the
        // values in place after clearing both flags.
        SqlInterface.SqlDeleteRecord(ref paramSQLsaasshea, _tableNumber);
        _status = false;
        _found = false;
    }

    public override void FileDef(ref int CurrentNumberOfRows)
    {
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        int num4 = 0;
        int num5 = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref num, ref num2, ref num3, ref num4, ref num5, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        int num4 = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref num, ref num2, ref num3, ref num4, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref num, ref num2, ref num3, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
        int num = 0;
        int num2 = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref num, ref num2, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
        int num = 0;
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref num, ref _str);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
        string _str = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref _str);
    }

    /// <summary>
    /// Returns the same fixed Flags, FileVersion and CompressionTable values as Sabarcod; the
    /// counts come from SqlGetTableStats for this table's number.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
        Flags = 0;
        FileVersion = 1;
        CompressionTable = string.Empty;
        SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
        int fileMode = 0;
        FileStat(ref Filename, ref OpenStatus, ref fileMode);
    }

    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
        Filename = _fileName;
        OpenStatus = _openStatus;
        FileMode = _fileMode;
    }

    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
        // Fills the buffer when a record matches relativeOperator and index, and sets _openStatus
        // to 3 only on success.
        _found = SqlInterface.SqlGetRecord(ref paramSQLsaasshea, _tableNumber, relativeOperator, index);
        _status = _found;
        if (_found)
        {
            _openStatus = 3;
        }
        FOUND = _found;
    }

    public override void Open()
    {
        // The table name is a literal here; _fileName holds the same text, and FileStat and
        // CreateDataTable use that field.
        _tableNumber = SqlInterface.SqlOpenTable("saasshea");
        _fileIsOpen = true;
        _status = false;
        _openStatus = 1;
    }

    public override void Relate()
    {
    }

    public override void Reread()
    {
        if (_status)
        {
            // Runs only while _status is true, which holds after a successful Find or Save.
            _found = SqlInterface.SqlReread(ref paramSQLsaasshea, _tableNumber);
        }
        _status = _found;
    }

    public override void Save()
    {
        _found = SqlInterface.SqlPutRecord(ref paramSQLsaasshea, _tableNumber);
        _status = _found;
    }

    public override void Unlock()
    {
        SqlInterface.SqlUnlock();
    }

    public override void ZeroFile()
    {
        // Clears the buffer afterwards, so all four date fields return to _baseDate and both flags
        // end false.
        _found = SqlInterface.SqlTruncateTable(_tableNumber);
        _status = false;
        _found = false;
        _openStatus = 1;
        Clear();
    }

	/*Generic Methods*/
	public void AddCurrentRowToTable(ref DataTable dt)
    {
        Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsaasshea);
    }
	
    public bool Contains(string ColumnName)
    {
        // The field count passed is 15 + 0 = 15, and the answer depends on _tableNumber having
        // been set by Open.
        return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaasshea.Length + overlapFieldNumbers.Length);
    }
    public DataTable CreateDataTable()
    {
        return Utilities.CreateDataTable(_fileName, ref paramSQLsaasshea);
    }
    public bool Found()
    {
        return _found;
    }

    public int MaxLength(string ColumnName)
    {
        return Utilities.MaxLength(ColumnName, ref paramSQLsaasshea);
    }
    public int Ordinal(string ColumnName)
    {
        return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaasshea.Length + overlapFieldNumbers.Length);
    }
    public int Precision(string ColumnName)
    {
        return Utilities.Precision(ColumnName, ref paramSQLsaasshea);
    }

    public int Scale(string ColumnName)
    {
        return Utilities.Scale(ColumnName, ref paramSQLsaasshea);
    }

    public int TableNumber()
    {
        return _tableNumber;
    }

    public int RECNUM
    {
        get
        {
            return Convert.ToInt32(paramSQLsaasshea[0].Value);
        }
        set
        {
            paramSQLsaasshea[0].Value = value;
        }
    }
    public string ASS_CODE
    {
        get
        {
            return paramSQLsaasshea[1].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsaasshea[1].Value = value;
        }
    }
    public string ASS_BATCH
    {
        get
        {
            return paramSQLsaasshea[2].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsaasshea[2].Value = value;
        }
    }
    public decimal ASS_OCC
    {
        get
        {
            return Convert.ToDecimal(paramSQLsaasshea[3].Value);
        }
        set
        {
            paramSQLsaasshea[3].Value = value;
        }
    }
    public string ACTIVE
    {
        get
        {
            return paramSQLsaasshea[4].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsaasshea[4].Value = value;
        }
    }
    public string VER_NUM
    {
        get
        {
            return paramSQLsaasshea[5].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsaasshea[5].Value = value;
        }
    }
    /// <summary>
    /// Getters return the stored value unchanged, so a field fresh from Clear reads as _baseDate.
    /// </summary>
    public DateTime START_DATE
    {
        get
        {
            return Convert.ToDateTime(paramSQLsaasshea[6].Value);
        }
        set
        {
            // The comparison is strict, so a value equal to _sqlMinDate also takes the else branch
            // and stores the same instant. DateTime.MinValue, for example, is stored as
            // _sqlMinDate.
            paramSQLsaasshea[6].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
        }
    }
    public DateTime END_DATE
    {
        get
        {
            return Convert.ToDateTime(paramSQLsaasshea[7].Value);
        }
        set
        {
            paramSQLsaasshea[7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
        }
    }
    public decimal EDIT_STATUS
    {
        get
        {
            return Convert.ToDecimal(paramSQLsaasshea[8].Value);
        }
        set
        {
            paramSQLsaasshea[8].Value = value;
        }
    }
    public decimal SPARE_NUM_1
    {
        get
        {
            return Convert.ToDecimal(paramSQLsaasshea[9].Value);
        }
        set
        {
            paramSQLsaasshea[9].Value = value;
        }
    }
    public decimal SPARE_NUM_2
    {
        get
        {
            return Convert.ToDecimal(paramSQLsaasshea[10].Value);
        }
        set
        {
            paramSQLsaasshea[10].Value = value;
        }
    }
    public decimal SPARE_NUM_3
    {
        get
        {
            return Convert.ToDecimal(paramSQLsaasshea[11].Value);
        }
        set
        {
            paramSQLsaasshea[11].Value = value;
        }
    }
    public DateTime SPARE_DATE_1
    {
        get
        {
            return Convert.ToDateTime(paramSQLsaasshea[12].Value);
        }
        set
        {
            paramSQLsaasshea[12].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
        }
    }
    public DateTime SPARE_DATE_2
    {
        get
        {
            return Convert.ToDateTime(paramSQLsaasshea[13].Value);
        }
        set
        {
            paramSQLsaasshea[13].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
        }
    }
    public string SPARE_STR
    {
        get
        {
            return paramSQLsaasshea[14].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLsaasshea[14].Value = value;
        }
    }

    /// <summary>
    /// The index is the parameter position. The getter converts as the named properties do, and an
    /// index outside 0 to 14 returns string.Empty.
    /// </summary>
    public object this[int index]
    {
        get
        {
            switch (index)
            {
                case 0:
                    return Convert.ToInt32(paramSQLsaasshea[0].Value);
                case 1:
                    return paramSQLsaasshea[1].Value.ToString().TrimEnd();
                case 2:
                    return paramSQLsaasshea[2].Value.ToString().TrimEnd();
                case 3:
                    return Convert.ToDecimal(paramSQLsaasshea[3].Value);
                case 4:
                    return paramSQLsaasshea[4].Value.ToString().TrimEnd();
                case 5:
                    return paramSQLsaasshea[5].Value.ToString().TrimEnd();
                case 6:
                    return Convert.ToDateTime(paramSQLsaasshea[6].Value);
                case 7:
                    return Convert.ToDateTime(paramSQLsaasshea[7].Value);
                case 8:
                    return Convert.ToDecimal(paramSQLsaasshea[8].Value);
                case 9:
                    return Convert.ToDecimal(paramSQLsaasshea[9].Value);
                case 10:
                    return Convert.ToDecimal(paramSQLsaasshea[10].Value);
                case 11:
                    return Convert.ToDecimal(paramSQLsaasshea[11].Value);
                case 12:
                    return Convert.ToDateTime(paramSQLsaasshea[12].Value);
                case 13:
                    return Convert.ToDateTime(paramSQLsaasshea[13].Value);
                case 14:
                    return paramSQLsaasshea[14].Value.ToString().TrimEnd();
                default:
                    return string.Empty;
            }
        }
        // Non-date positions store the object unchanged. Positions 6, 7, 12 and 13 first pass it
        // through Convert.ToDateTime, so a date string is parsed before the comparison, and an
        // object that Convert.ToDateTime cannot handle, such as an int, throws
        // InvalidCastException.
        set
        {
            switch (index)
            {
                case 0:
            paramSQLsaasshea[0].Value = value;
	            break;
                case 1:
            paramSQLsaasshea[1].Value = value;
	            break;
                case 2:
            paramSQLsaasshea[2].Value = value;
	            break;
                case 3:
            paramSQLsaasshea[3].Value = value;
	            break;
                case 4:
            paramSQLsaasshea[4].Value = value;
	            break;
                case 5:
            paramSQLsaasshea[5].Value = value;
	            break;
                case 6:
            // Same lower-bound rule as the START_DATE property, applied to the boxed object; the
            // stored value is the original object when it is above _sqlMinDate.
            paramSQLsaasshea[6].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
	            break;
                case 7:
            paramSQLsaasshea[7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
	            break;
                case 8:
            paramSQLsaasshea[8].Value = value;
	            break;
                case 9:
            paramSQLsaasshea[9].Value = value;
	            break;
                case 10:
            paramSQLsaasshea[10].Value = value;
	            break;
                case 11:
            paramSQLsaasshea[11].Value = value;
	            break;
                case 12:
            paramSQLsaasshea[12].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
	            break;
                case 13:
            paramSQLsaasshea[13].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
	            break;
                case 14:
            paramSQLsaasshea[14].Value = value;
	            break;
                default:
                break;
            }
        }
    }
}


}// End of namespace Brarara
