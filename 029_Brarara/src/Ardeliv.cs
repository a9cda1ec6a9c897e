/*
 * Keeps one row of the "ardeliv" SQL table in an array of 17 SqlParameter objects and hands that
 * array, with a table number, to a shared SqlInterface for every read, write, delete and
 * statistics call. Open must run first, because it obtains the table number that every later call
 * passes on; until then _tableNumber holds its default 0. Find, Reread, Save and Delete move data
 * between the array and the table, and set _found and _status to record whether the array holds a
 * current row. The typed properties and the integer indexer read and write the same array slots. A
 * value set through either is what the next Save or Delete sends.
 */
using System;

namespace Brarara
{
/// <summary>
/// Record-buffer wrapper for one table: each public member either edits the parameter array or
/// forwards it to SqlInterface, and no SQL text is built here.
/// </summary>
public class Ardeliv : AbstractTable
{
    /// <summary>
    /// Shared gateway received by reference in the constructor; all table operations and the
    /// column-name list used by Contains and Ordinal come from it.
    /// </summary>
    internal SqlInterface SqlInterface;
    internal bool _fileIsOpen;
    /// <summary>
    /// Result of the last Find, Reread or Save; Found() reports it, and Clear, Close, Delete and
    /// ZeroFile reset it to false.
    /// </summary>
    internal bool _found;
    /// <summary>
    /// True only while the buffer is taken to hold a row from the table; Reread asks SqlInterface
    /// to refetch only when this is set.
    /// </summary>
    internal bool _status;
    /// <summary>
    /// Handle returned by SqlOpenTable in Open and passed to every SqlInterface call, so calls made
    /// before Open use 0.
    /// </summary>
    internal int _tableNumber;
    /// <summary>
    /// Reported by FileStat; nothing in this class assigns it, so it stays 0 unless other code sets
    /// it.
    /// </summary>
    internal int _fileMode;
    /// <summary>
    /// State code read by FileStat: 0 after Close, 1 after Open or ZeroFile, and 3 after a
    /// successful Find.
    /// </summary>
    internal int _openStatus;
    internal Brarara.Utilities Utilities = new Brarara.Utilities();
    /// <summary>
    /// Slot order is fixed: index 0 is RECNUM through index 16 SPARE_STR, and Clear, the properties
    /// and the indexer all rely on the same positions.
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLardeliv = new System.Data.SqlClient.SqlParameter[17];
    internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
    internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
    internal string _fileName = "ardeliv";
    /// <summary>
    /// Empty, so Contains and Ordinal search 17 + 0 = 17 column names for this table.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[0];

    /// <summary>
    /// Builds each parameter with its SQL type and, for VarChar, its length, then calls Clear. The
    /// string getters call ToString on Value, so every slot needs a value before any property is
    /// read.
    /// </summary>
    public Ardeliv(ref SqlInterface SQLInt)
    {
        SqlInterface = SQLInt;
        // Slot 0 is the record number; the VarChar lengths that follow (10, 35, 30 and so on) are
        // the declared sizes that MaxLength later reports from this array.
        paramSQLardeliv[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
        paramSQLardeliv[1] = new System.Data.SqlClient.SqlParameter("@DEBTOR_CODE", System.Data.SqlDbType.VarChar, 10);
        paramSQLardeliv[2] = new System.Data.SqlClient.SqlParameter("@NUMBER", System.Data.SqlDbType.Decimal);
        paramSQLardeliv[3] = new System.Data.SqlClient.SqlParameter("@NAME", System.Data.SqlDbType.VarChar, 35);
        paramSQLardeliv[4] = new System.Data.SqlClient.SqlParameter("@ADDRESS1", System.Data.SqlDbType.VarChar, 30);
        paramSQLardeliv[5] = new System.Data.SqlClient.SqlParameter("@ADDRESS2", System.Data.SqlDbType.VarChar, 30);
        paramSQLardeliv[6] = new System.Data.SqlClient.SqlParameter("@ADDRESS3", System.Data.SqlDbType.VarChar, 30);
        paramSQLardeliv[7] = new System.Data.SqlClient.SqlParameter("@SUBURB", System.Data.SqlDbType.VarChar, 15);
        paramSQLardeliv[8] = new System.Data.SqlClient.SqlParameter("@POST_CODE", System.Data.SqlDbType.VarChar, 10);
        paramSQLardeliv[9] = new System.Data.SqlClient.SqlParameter("@COUNTRY", System.Data.SqlDbType.VarChar, 20);
        paramSQLardeliv[10] = new System.Data.SqlClient.SqlParameter("@DELIVERY_INST1", System.Data.SqlDbType.VarChar, 25);
        paramSQLardeliv[11] = new System.Data.SqlClient.SqlParameter("@DELIVERY_INST2", System.Data.SqlDbType.VarChar, 25);
        paramSQLardeliv[12] = new System.Data.SqlClient.SqlParameter("@TAX_DEL_STATE", System.Data.SqlDbType.VarChar, 5);
        paramSQLardeliv[13] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
        paramSQLardeliv[14] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
        paramSQLardeliv[15] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
        paramSQLardeliv[16] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
        Clear();
    }

    /// <summary>
    /// Resets every slot to 0 or an empty string and marks the buffer as holding no row. Numeric
    /// slots get the int 0 and read back as 0 through Convert.
    /// </summary>
    public override void Clear()
    {
        paramSQLardeliv[0].Value = 0;
        paramSQLardeliv[1].Value = string.Empty;
        paramSQLardeliv[2].Value = 0;
        paramSQLardeliv[3].Value = string.Empty;
        paramSQLardeliv[4].Value = string.Empty;
        paramSQLardeliv[5].Value = string.Empty;
        paramSQLardeliv[6].Value = string.Empty;
        paramSQLardeliv[7].Value = string.Empty;
        paramSQLardeliv[8].Value = string.Empty;
        paramSQLardeliv[9].Value = string.Empty;
        paramSQLardeliv[10].Value = string.Empty;
        paramSQLardeliv[11].Value = string.Empty;
        paramSQLardeliv[12].Value = string.Empty;
        paramSQLardeliv[13].Value = 0;
        paramSQLardeliv[14].Value = 0;
        paramSQLardeliv[15].Value = 0;
        paramSQLardeliv[16].Value = string.Empty;
        _status = false;
        _found = false;
    }

    /// <summary>
    /// Only resets flags; it does not call SqlInterface, and _tableNumber keeps its value, so a
    /// later call still targets the same table.
    /// </summary>
    public override void Close()
    {
        _status = false;
        _found = false;
        _fileIsOpen = false;
        _openStatus = 0;
    }

    /// <summary>
    /// Sends the whole buffer to SqlDeleteRecord; the field values stay in the array afterwards,
    /// but the cleared flags stop Reread from refetching.
    /// </summary>
    public override void Delete()
    {
        SqlInterface.SqlDeleteRecord(ref paramSQLardeliv, _tableNumber);
        _status = false;
        _found = false;
    }

    /// <summary>
    /// Each shorter FileDef overload fills the values the caller did not ask for with local
    /// variables and forwards to the seven-argument version. The caller therefore receives only the
    /// results it passed in.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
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

    /// <summary>
    /// Flags, FileVersion and CompressionTable are fixed values (0, 1 and empty); only the four row
    /// and column figures come from SqlGetTableStats.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
        Flags = 0;
        FileVersion = 1;
        CompressionTable = string.Empty;
        SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// Forwards with a local FileMode so callers without that argument still get the name and open
    /// status.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
        int FileMode = 0;
        FileStat(ref Filename, ref OpenStatus, ref FileMode);
    }

    /// <summary>
    /// Reports the fixed name "ardeliv" and the current state codes; nothing is queried from the
    /// database.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
        Filename = _fileName;
        OpenStatus = _openStatus;
        FileMode = _fileMode;
    }

    /// <summary>
    /// Passes relativeOperator and index through to SqlGetRecord unchanged. On success _openStatus
    /// becomes 3; on failure it keeps its earlier value. FOUND, _found and _status all get the same
    /// result.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
        _found = SqlInterface.SqlGetRecord(ref paramSQLardeliv, _tableNumber, relativeOperator, index);
        _status = _found;
        if (_found)
            _openStatus = 3;
        FOUND = _found;
    }

    public override void Open()
    {
        // The returned number identifies this table in every later SqlInterface call made by this
        // instance.
        _tableNumber = SqlInterface.SqlOpenTable("ardeliv");
        _fileIsOpen = true;
        _status = false;
        // _found is not reset here, so a value left from before Open still shows through Found()
        // until the next Find, Save or Clear.
        _openStatus = 1;
    }

    public override void Relate()
    {
    }

    /// <summary>
    /// Refetch happens only when _status is true. Example: right after Clear both flags are false,
    /// the call is skipped, and _status stays false. After a successful Find, _status is true and
    /// takes the SqlReread result.
    /// </summary>
    public override void Reread()
    {
        if (_status)
            _found = SqlInterface.SqlReread(ref paramSQLardeliv, _tableNumber);
        _status = _found;
    }

    /// <summary>
    /// Writes the buffer through SqlPutRecord; its boolean result becomes both _found and _status,
    /// so a failed save leaves the buffer marked as not current.
    /// </summary>
    public override void Save()
    {
        _found = SqlInterface.SqlPutRecord(ref paramSQLardeliv, _tableNumber);
        _status = _found;
    }

    public override void Unlock()
    {
        // Takes no table number, so this call does not name which table's lock is released.
        SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// Truncates the table, then leaves the instance open (_openStatus 1) with an empty buffer.
    /// Whatever SqlTruncateTable returns, _found ends false.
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
    /// Appends the buffer's current values as one row of dt, using the same parameter array that
    /// CreateDataTable builds columns from.
    /// </summary>
    public void AddCurrentRowToTable(ref System.Data.DataTable dt)
    {
        Utilities.AddCurrentRowToTable(ref dt, ref paramSQLardeliv);
    }

    /// <summary>
    /// Looks the name up in SqlInterface's field-name list for this table number, limited to the 17
    /// columns counted from the array.
    /// </summary>
    public bool Contains(string ColumnName)
    {
        return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardeliv.Length + overlapFieldNumbers.Length);
    }

    /// <summary>
    /// Column definitions come from the parameter array, so the table is named "ardeliv" and
    /// follows slot order 0 to 16.
    /// </summary>
    public System.Data.DataTable CreateDataTable()
    {
        return Utilities.CreateDataTable(_fileName, ref paramSQLardeliv);
    }

    public bool Found()
    {
        return _found;
    }

    /// <summary>
    /// Length comes from the parameter definitions, not from the data currently held.
    /// </summary>
    public int MaxLength(string ColumnName)
    {
        return Utilities.MaxLength(ColumnName, ref paramSQLardeliv);
    }

    /// <summary>
    /// Same lookup as Contains, but returns the column's position instead of a yes or no.
    /// </summary>
    public int Ordinal(string ColumnName)
    {
        return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardeliv.Length + overlapFieldNumbers.Length);
    }

    public int Precision(string ColumnName)
    {
        return Utilities.Precision(ColumnName, ref paramSQLardeliv);
    }

    public int Scale(string ColumnName)
    {
        return Utilities.Scale(ColumnName, ref paramSQLardeliv);
    }

    public int TableNumber()
    {
        return _tableNumber;
    }

    /// <summary>
    /// Setters store values as given; the getters convert on every read. For example, setting slot
    /// 0 to the string "12" through the indexer reads back here as the int 12.
    /// </summary>
    public int RECNUM
    {
        get { return System.Convert.ToInt32(paramSQLardeliv[0].Value); }
        set { paramSQLardeliv[0].Value = value; }
    }

    public string DEBTOR_CODE
    {
        // TrimEnd with an empty character array removes trailing white space, so a stored "AB12
        // " reads back as "AB12". The setter does not check length against the size of 10.
        get { return paramSQLardeliv[1].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[1].Value = value; }
    }

    public decimal NUMBER
    {
        // Convert.ToDecimal accepts the int 0 that Clear stores and any numeric value set through
        // the indexer.
        get { return System.Convert.ToDecimal(paramSQLardeliv[2].Value); }
        set { paramSQLardeliv[2].Value = value; }
    }

    public string NAME
    {
        get { return paramSQLardeliv[3].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[3].Value = value; }
    }

    public string ADDRESS1
    {
        get { return paramSQLardeliv[4].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[4].Value = value; }
    }

    public string ADDRESS2
    {
        get { return paramSQLardeliv[5].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[5].Value = value; }
    }

    public string ADDRESS3
    {
        get { return paramSQLardeliv[6].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[6].Value = value; }
    }

    public string SUBURB
    {
        get { return paramSQLardeliv[7].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[7].Value = value; }
    }

    public string POST_CODE
    {
        get { return paramSQLardeliv[8].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[8].Value = value; }
    }

    public string COUNTRY
    {
        get { return paramSQLardeliv[9].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[9].Value = value; }
    }

    public string DELIVERY_INST1
    {
        get { return paramSQLardeliv[10].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[10].Value = value; }
    }

    public string DELIVERY_INST2
    {
        get { return paramSQLardeliv[11].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[11].Value = value; }
    }

    public string TAX_DEL_STATE
    {
        get { return paramSQLardeliv[12].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[12].Value = value; }
    }

    public decimal EDIT_STATUS
    {
        get { return System.Convert.ToDecimal(paramSQLardeliv[13].Value); }
        set { paramSQLardeliv[13].Value = value; }
    }

    public decimal SPARE_NUM_1
    {
        get { return System.Convert.ToDecimal(paramSQLardeliv[14].Value); }
        set { paramSQLardeliv[14].Value = value; }
    }

    public decimal SPARE_NUM_2
    {
        get { return System.Convert.ToDecimal(paramSQLardeliv[15].Value); }
        set { paramSQLardeliv[15].Value = value; }
    }

    public string SPARE_STR
    {
        get { return paramSQLardeliv[16].Value.ToString().TrimEnd(new char[] { }); }
        set { paramSQLardeliv[16].Value = value; }
    }

    /// <summary>
    /// Gives positional access to the same 17 slots, using the same conversions as the named
    /// properties. Index 0 returns an int, 2 and 13 to 15 return decimals, and the rest return
    /// trimmed strings.
    /// </summary>
    public object this[int index]
    {
        get
        {
            switch (index)
            {
            case 0:
                {
                    return System.Convert.ToInt32(paramSQLardeliv[0].Value);
                }

            case 1:
                {
                    return paramSQLardeliv[1].Value.ToString().TrimEnd(new char[] { });
                }

            case 2:
                {
                    return System.Convert.ToDecimal(paramSQLardeliv[2].Value);
                }

            case 3:
                {
                    return paramSQLardeliv[3].Value.ToString().TrimEnd(new char[] { });
                }

            case 4:
                {
                    return paramSQLardeliv[4].Value.ToString().TrimEnd(new char[] { });
                }

            case 5:
                {
                    return paramSQLardeliv[5].Value.ToString().TrimEnd(new char[] { });
                }

            case 6:
                {
                    return paramSQLardeliv[6].Value.ToString().TrimEnd(new char[] { });
                }

            case 7:
                {
                    return paramSQLardeliv[7].Value.ToString().TrimEnd(new char[] { });
                }

            case 8:
                {
                    return paramSQLardeliv[8].Value.ToString().TrimEnd(new char[] { });
                }

            case 9:
                {
                    return paramSQLardeliv[9].Value.ToString().TrimEnd(new char[] { });
                }

            case 10:
                {
                    return paramSQLardeliv[10].Value.ToString().TrimEnd(new char[] { });
                }

            case 11:
                {
                    return paramSQLardeliv[11].Value.ToString().TrimEnd(new char[] { });
                }

            case 12:
                {
                    return paramSQLardeliv[12].Value.ToString().TrimEnd(new char[] { });
                }

            case 13:
                {
                    return System.Convert.ToDecimal(paramSQLardeliv[13].Value);
                }

            case 14:
                {
                    return System.Convert.ToDecimal(paramSQLardeliv[14].Value);
                }

            case 15:
                {
                    return System.Convert.ToDecimal(paramSQLardeliv[15].Value);
                }

            case 16:
                {
                    return paramSQLardeliv[16].Value.ToString().TrimEnd(new char[] { });
                }

            // Any index outside 0 to 16, such as -1 or 17, returns an empty string rather than
            // failing.
            default:
                {
                    return string.Empty;
                }
            }
        }

        // Stores the object as given with no conversion, so a value of the wrong type is only
        // caught when a getter converts it or SqlInterface uses it. Any index outside 0 to 16
        // changes nothing.
        set
        {
            switch (index)
            {
            case 0:
                {
                    paramSQLardeliv[0].Value = value;
                    break;
                }

            case 1:
                {
                    paramSQLardeliv[1].Value = value;
                    break;
                }

            case 2:
                {
                    paramSQLardeliv[2].Value = value;
                    break;
                }

            case 3:
                {
                    paramSQLardeliv[3].Value = value;
                    break;
                }

            case 4:
                {
                    paramSQLardeliv[4].Value = value;
                    break;
                }

            case 5:
                {
                    paramSQLardeliv[5].Value = value;
                    break;
                }

            case 6:
                {
                    paramSQLardeliv[6].Value = value;
                    break;
                }

            case 7:
                {
                    paramSQLardeliv[7].Value = value;
                    break;
                }

            case 8:
                {
                    paramSQLardeliv[8].Value = value;
                    break;
                }

            case 9:
                {
                    paramSQLardeliv[9].Value = value;
                    break;
                }

            case 10:
                {
                    paramSQLardeliv[10].Value = value;
                    break;
                }

            case 11:
                {
                    paramSQLardeliv[11].Value = value;
                    break;
                }

            case 12:
                {
                    paramSQLardeliv[12].Value = value;
                    break;
                }

            case 13:
                {
                    paramSQLardeliv[13].Value = value;
                    break;
                }

            case 14:
                {
                    paramSQLardeliv[14].Value = value;
                    break;
                }

            case 15:
                {
                    paramSQLardeliv[15].Value = value;
                    break;
                }

            case 16:
                {
                    paramSQLardeliv[16].Value = value;
                    break;
                }
            }
        }
    }
}
}
