/*
 * Holds one row of the prsuptrn table as an array of thirteen SqlParameter objects and sends every
 * record operation through a shared SqlInterface. Open gets a table number from SqlInterface, and
 * later calls such as Find, Save, Delete, Reread, FileDef, ZeroFile, Contains and Ordinal pass
 * that number on, so Open has to run first. Find, Save and Reread set the _found and _status
 * flags, and Reread only goes back to the database when the last of these succeeded. The typed
 * properties and the integer indexer read and write the same parameter slots, and both clamp dates
 * to the SQL Server datetime minimum.
 */
namespace Brarara {
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Implements the AbstractTable operations for prsuptrn. The class keeps no row cache apart from
/// the parameter array, so it holds only one current record at a time.
/// </summary>
public class Prsuptrn :AbstractTable
{

    /// <summary>
    /// Set from the constructor argument. Every database call in this class goes through it,
    /// together with _tableNumber.
    /// </summary>
    internal SqlInterface SqlInterface;
    /// <summary>
    /// Reported by FileStat. No code in this class assigns it, so it stays at its default of 0.
    /// </summary>
    internal int _fileMode;
    internal bool _fileIsOpen;
    internal bool _found;
    /// <summary>
    /// Is 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find. FileStat hands
    /// this value out.
    /// </summary>
    internal int _openStatus;
    /// <summary>
    /// Is true only after a Find, Save or Reread that succeeded. Reread checks it before it calls
    /// the database.
    /// </summary>
    internal bool _status;
    /// <summary>
    /// Comes from SqlOpenTable in Open. It stays 0 until then and is not reset by Close.
    /// </summary>
    internal int _tableNumber;
    internal Utilities Utilities = new Utilities();

    /// <summary>
    /// Holds the current record. Slot order 0 to 12 is the column order the indexer uses, and
    /// Utilities builds column metadata from this array.
    /// </summary>
    internal SqlParameter[] paramSQLprsuptrn = new SqlParameter[13];
    /// <summary>
    /// Default value Clear writes into both date slots. Clear assigns it directly and does not go
    /// through the clamping setters.
    /// </summary>
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Lower bound for the date setters. The comparison is a strict greater-than, so
    /// DateTime.MinValue and 1753-01-01 itself are both stored as 1753-01-01.
    /// </summary>
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

    /// <summary>
    /// Returned by FileStat and used as the DataTable name in CreateDataTable. Open passes its own
    /// literal name and does not read this field.
    /// </summary>
    internal string _fileName = "prsuptrn";
    /// <summary>
    /// Is empty, so Contains and Ordinal search 13 + 0 = 13 columns.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[0];

    /// <summary>
    /// Declares each parameter's SQL type and, for VarChar, its size (9, 10, 17, 3 and 17
    /// characters). MaxLength, Precision and Scale later read these definitions.
    /// </summary>
    public Prsuptrn(ref SqlInterface SQLInt) {
        SqlInterface = SQLInt;
        paramSQLprsuptrn[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
        paramSQLprsuptrn[1] = new SqlParameter("@SUPER_CODE", SqlDbType.VarChar, 9);
        paramSQLprsuptrn[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
        paramSQLprsuptrn[3] = new SqlParameter("@AMOUNT_OWING", SqlDbType.Decimal);
        paramSQLprsuptrn[4] = new SqlParameter("@AMOUNT_APPLIED", SqlDbType.Decimal);
        paramSQLprsuptrn[5] = new SqlParameter("@BALANCE", SqlDbType.Decimal);
        paramSQLprsuptrn[6] = new SqlParameter("@DATE_APPLIED", SqlDbType.DateTime);
        paramSQLprsuptrn[7] = new SqlParameter("@PAY_RUN", SqlDbType.DateTime);
        paramSQLprsuptrn[8] = new SqlParameter("@METHOD", SqlDbType.VarChar, 10);
        paramSQLprsuptrn[9] = new SqlParameter("@CHQ_TRN_NO", SqlDbType.VarChar, 17);
        paramSQLprsuptrn[10] = new SqlParameter("@STATUS", SqlDbType.VarChar, 3);
        paramSQLprsuptrn[11] = new SqlParameter("@APPLIED_TRAN", SqlDbType.VarChar, 17);
        paramSQLprsuptrn[12] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);

        // Needed before any getter runs: string getters call Value.ToString(), which would fail on
        // a parameter whose Value was never set.
        Clear();
    }

    /// <summary>
    /// Resets only the row values and the result flags. The table stays open, because _fileIsOpen,
    /// _openStatus and _tableNumber are left as they are.
    /// </summary>
    public override void Clear() {
        paramSQLprsuptrn[0].Value = 0;
        paramSQLprsuptrn[1].Value = string.Empty;
        paramSQLprsuptrn[2].Value = 0;
        paramSQLprsuptrn[3].Value = 0;
        paramSQLprsuptrn[4].Value = 0;
        paramSQLprsuptrn[5].Value = 0;
        paramSQLprsuptrn[6].Value = _baseDate;
        paramSQLprsuptrn[7].Value = _baseDate;
        paramSQLprsuptrn[8].Value = string.Empty;
        paramSQLprsuptrn[9].Value = string.Empty;
        paramSQLprsuptrn[10].Value = string.Empty;
        paramSQLprsuptrn[11].Value = string.Empty;
        paramSQLprsuptrn[12].Value = 0;

        // With both flags false, Reread does nothing until a later Find or Save succeeds.
        _status = false;
        _found = false;
    }

    /// <summary>
    /// Changes only local flags and makes no SqlInterface call. _tableNumber is kept, so a later
    /// Open asks for a fresh number.
    /// </summary>
    public override void Close() {
        _status = false;
        _found = false;
        _fileIsOpen = false;
        _openStatus = 0;
    }

    /// <summary>
    /// Deletes using the current parameter values, and the result is not checked. The row values
    /// stay in the buffer, but the cleared flags stop Reread from running.
    /// </summary>
    public override void Delete() {
        SqlInterface.SqlDeleteRecord(ref paramSQLprsuptrn, _tableNumber);
        _status = false;
        _found = false;
    }

    /// <summary>
    /// Each shorter FileDef overload fills the outputs it does not expose with locals and calls the
    /// seven-argument version, so callers get back only the ref values they passed.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows) {
        int MaximumNumberOfRows = 0;
        int NumberOfColumns = 0;
        int RowLength = 0;
        int Flags = 0;
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
            ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
        int NumberOfColumns = 0;
        int RowLength = 0;
        int Flags = 0;
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
            ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
        ref int NumberOfColumns) {
        int RowLength = 0;
        int Flags = 0;
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
            ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
        ref int NumberOfColumns, ref int RowLength) {
        int Flags = 0;
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
            ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
        ref int NumberOfColumns, ref int RowLength, ref int Flags) {
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
            ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
        ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
            ref Flags, ref FileVersion, ref CompressionTable);
    }

    /// <summary>
    /// Flags, FileVersion and CompressionTable come back as 0, 1 and empty whatever was passed in.
    /// Only the row, column and length figures come from SqlGetTableStats.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
        ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
        Flags = 0;
        FileVersion = 1;
        CompressionTable = string.Empty;
        SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// The FileMode value is read into a local and then dropped.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus) {
        int FileMode = 0;
        FileStat(ref Filename, ref OpenStatus, ref FileMode);
    }

    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
        Filename = _fileName;
        OpenStatus = _openStatus;
        FileMode = _fileMode;
    }

    /// <summary>
    /// relativeOperator and index go to SqlGetRecord unchanged, and SqlInterface defines what they
    /// mean. A failed Find does not touch _openStatus, so after Open it stays 1.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index) {
        _found = SqlInterface.SqlGetRecord(ref paramSQLprsuptrn, _tableNumber, relativeOperator, index);
        _status = _found;
        if (_found) {
            _openStatus = 3;
        }
        // The caller's FOUND always matches what Found() returns afterwards.
        FOUND = _found;
    }

    /// <summary>
    /// Does not reset _found, so Found() can still report the result of an earlier Find until the
    /// next Find or Clear.
    /// </summary>
    public override void Open() {
        _tableNumber = SqlInterface.SqlOpenTable("prsuptrn");
        _fileIsOpen = true;
        _status = false;
        _openStatus = 1;
    }

    /// <summary>
    /// Does nothing for this table.
    /// </summary>
    public override void Relate() { }

    /// <summary>
    /// When _status is false, SqlReread is skipped and _status just takes the current _found, which
    /// is false after Clear, Close, Delete or ZeroFile. After a successful Find, the reread runs,
    /// and if it returns false both flags become false.
    /// </summary>
    public override void Reread() {
        if (_status) {
            _found = SqlInterface.SqlReread(ref paramSQLprsuptrn, _tableNumber);
        }
        _status = _found;
    }

    /// <summary>
    /// The result of SqlPutRecord becomes both flags. A failed save therefore leaves Found() false
    /// and stops a following Reread.
    /// </summary>
    public override void Save() {
        _found = SqlInterface.SqlPutRecord(ref paramSQLprsuptrn, _tableNumber);
        _status = _found;
    }

    /// <summary>
    /// Passes no table number, so the release is up to SqlInterface and not tied to this table.
    /// </summary>
    public override void Unlock() {
        SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// Empties the table through SqlInterface, then sets the flags and _openStatus to 1 as they are
    /// just after Open, and blanks the buffer with Clear.
    /// </summary>
    public override void ZeroFile() {
        _found = SqlInterface.SqlTruncateTable(_tableNumber);
        _status = false;
        _found = false;
        _openStatus = 1;
        Clear();
    }

    /// <summary>
    /// Appends the current parameter values as a row. CreateDataTable builds its columns from the
    /// same array.
    /// </summary>
    public void AddCurrentRowToTable(ref DataTable dt) {
        Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprsuptrn);
    }

    /// <summary>
    /// Looks the name up in SqlInterface.NexusFieldNames for this table. It depends on
    /// _tableNumber, so it should be called after Open.
    /// </summary>
    public bool Contains(string ColumnName) {
        return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprsuptrn.Length + overlapFieldNumbers.Length);
    }

    /// <summary>
    /// Builds a DataTable named from _fileName, using the parameter array as its column source.
    /// </summary>
    public DataTable CreateDataTable() {
        return Utilities.CreateDataTable(_fileName, ref paramSQLprsuptrn);
    }

    public bool Found() {
        return _found;
    }

    /// <summary>
    /// Reads the size from the parameter definitions, for example 9 for SUPER_CODE as declared in
    /// the constructor.
    /// </summary>
    public int MaxLength(string ColumnName) {
        return Utilities.MaxLength(ColumnName, ref paramSQLprsuptrn);
    }

    /// <summary>
    /// Uses the same lookup and the same 13-column bound as Contains.
    /// </summary>
    public int Ordinal(string ColumnName) {
        return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprsuptrn.Length + overlapFieldNumbers.Length);
    }

    public int Precision(string ColumnName) {
        return Utilities.Precision(ColumnName, ref paramSQLprsuptrn);
    }

    public int Scale(string ColumnName) {
        return Utilities.Scale(ColumnName, ref paramSQLprsuptrn);
    }

    public int TableNumber() {
            return _tableNumber;
    }
    /// <summary>
    /// Each getter converts the stored object, and each setter stores the value as given. A slot
    /// set through the indexer to a type the getter can't convert, such as "abc" in a decimal slot,
    /// makes the getter throw.
    /// </summary>
    public int RECNUM {
            get {
                return Convert.ToInt32(paramSQLprsuptrn[0].Value);
            }
            set {
                paramSQLprsuptrn[0].Value = value;
            }
        }
    /// <summary>
    /// String getters trim trailing spaces, so a stored "AB  " reads back as "AB". Setters store
    /// the text untrimmed.
    /// </summary>
    public string SUPER_CODE {
            get {
                return paramSQLprsuptrn[1].Value.ToString().TrimEnd();
            }
            set {
                paramSQLprsuptrn[1].Value = value;
            }
        }
    public decimal LINE_NO {
            get {
                return Convert.ToDecimal(paramSQLprsuptrn[2].Value);
            }
            set {
                paramSQLprsuptrn[2].Value = value;
            }
        }
    public decimal AMOUNT_OWING {
            get {
                return Convert.ToDecimal(paramSQLprsuptrn[3].Value);
            }
            set {
                paramSQLprsuptrn[3].Value = value;
            }
        }
    public decimal AMOUNT_APPLIED {
            get {
                return Convert.ToDecimal(paramSQLprsuptrn[4].Value);
            }
            set {
                paramSQLprsuptrn[4].Value = value;
            }
        }
    public decimal BALANCE {
            get {
                return Convert.ToDecimal(paramSQLprsuptrn[5].Value);
            }
            set {
                paramSQLprsuptrn[5].Value = value;
            }
        }
    /// <summary>
    /// Dates before the bound are raised to it. For example, 1700-01-01 is stored, and read back,
    /// as 1753-01-01.
    /// </summary>
    public DateTime DATE_APPLIED {
            get {
                return Convert.ToDateTime(paramSQLprsuptrn[6].Value);
            }
            set {
                paramSQLprsuptrn[6].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
    public DateTime PAY_RUN {
            get {
                return Convert.ToDateTime(paramSQLprsuptrn[7].Value);
            }
            set {
                paramSQLprsuptrn[7].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
    public string METHOD {
            get {
                return paramSQLprsuptrn[8].Value.ToString().TrimEnd();
            }
            set {
                paramSQLprsuptrn[8].Value = value;
            }
        }
    public string CHQ_TRN_NO {
            get {
                return paramSQLprsuptrn[9].Value.ToString().TrimEnd();
            }
            set {
                paramSQLprsuptrn[9].Value = value;
            }
        }
    public string STATUS {
            get {
                return paramSQLprsuptrn[10].Value.ToString().TrimEnd();
            }
            set {
                paramSQLprsuptrn[10].Value = value;
            }
        }
    public string APPLIED_TRAN {
            get {
                return paramSQLprsuptrn[11].Value.ToString().TrimEnd();
            }
            set {
                paramSQLprsuptrn[11].Value = value;
            }
        }
    public decimal EDIT_STATUS {
            get {
                return Convert.ToDecimal(paramSQLprsuptrn[12].Value);
            }
            set {
                paramSQLprsuptrn[12].Value = value;
            }
        }
    /// <summary>
    /// Uses the same slots and conversions as the named properties. An index outside 0 to 12
    /// returns string.Empty on get and is ignored on set, with no exception.
    /// </summary>
    public object this[int index] {
        get {
            switch(index) {
                case 0:
                    return Convert.ToInt32(paramSQLprsuptrn[0].Value);
                case 1:
                    return paramSQLprsuptrn[1].Value.ToString().TrimEnd();
                case 2:
                    return Convert.ToDecimal(paramSQLprsuptrn[2].Value);
                case 3:
                    return Convert.ToDecimal(paramSQLprsuptrn[3].Value);
                case 4:
                    return Convert.ToDecimal(paramSQLprsuptrn[4].Value);
                case 5:
                    return Convert.ToDecimal(paramSQLprsuptrn[5].Value);
                case 6:
                    return Convert.ToDateTime(paramSQLprsuptrn[6].Value);
                case 7:
                    return Convert.ToDateTime(paramSQLprsuptrn[7].Value);
                case 8:
                    return paramSQLprsuptrn[8].Value.ToString().TrimEnd();
                case 9:
                    return paramSQLprsuptrn[9].Value.ToString().TrimEnd();
                case 10:
                    return paramSQLprsuptrn[10].Value.ToString().TrimEnd();
                case 11:
                    return paramSQLprsuptrn[11].Value.ToString().TrimEnd();
                case 12:
                    return Convert.ToDecimal(paramSQLprsuptrn[12].Value);
                default:
                    return string.Empty;
            }
        }
        set {
            switch(index) {
                case 0:
                    paramSQLprsuptrn[0].Value = value;
                    break;
                case 1:
                    paramSQLprsuptrn[1].Value = value;
                    break;
                case 2:
                    paramSQLprsuptrn[2].Value = value;
                    break;
                case 3:
                    paramSQLprsuptrn[3].Value = value;
                    break;
                case 4:
                    paramSQLprsuptrn[4].Value = value;
                    break;
                case 5:
                    paramSQLprsuptrn[5].Value = value;
                    break;
                case 6:
                    // Convert.ToDateTime turns a null value into DateTime.MinValue, which is
                    // clamped to 1753-01-01. It parses strings and throws on objects that cannot
                    // become a date.
                    paramSQLprsuptrn[6].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 7:
                    paramSQLprsuptrn[7].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 8:
                    paramSQLprsuptrn[8].Value = value;
                    break;
                case 9:
                    paramSQLprsuptrn[9].Value = value;
                    break;
                case 10:
                    paramSQLprsuptrn[10].Value = value;
                    break;
                case 11:
                    paramSQLprsuptrn[11].Value = value;
                    break;
                case 12:
                    paramSQLprsuptrn[12].Value = value;
                    break;
            }
        }
    }
}
}
