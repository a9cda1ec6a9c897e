/*
 * Keeps one row of the prpayhea table as an array of 60 SQL parameters that also serves as the
 * record buffer. Typed properties and an integer indexer read and write the parameter values. The
 * table operations pass the whole array by reference to a shared SqlInterface, together with the
 * table number it issued. Open must run first, because it is the only method that assigns
 * _tableNumber, which Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal all pass
 * on. Find, Reread and Save set _found and _status from SqlInterface's boolean result, and Clear
 * resets every value to a blank default.
 */
using System;

namespace Brarara

{
/// <summary>
/// Implements AbstractTable's record operations for one table. It holds exactly one current record
/// at a time, in paramSQLprpayhea, so reading a new row or calling Clear replaces whatever the
/// properties returned before.
/// </summary>
public class Prpayhea : AbstractTable
{
    /// <summary>
    /// Shared database gateway supplied by the constructor. Every table operation goes through it,
    /// and Contains and Ordinal also read its NexusFieldNames collection for this table number.
    /// </summary>
    internal SqlInterface SqlInterface;

    internal bool _fileIsOpen;
    /// <summary>
    /// Result of the last Find, Reread or Save. Delete, Clear, Close and ZeroFile set it back to
    /// false.
    /// </summary>
    internal bool _found;
    /// <summary>
    /// Gate for Reread: only while this is true does Reread go back to SqlInterface. It follows
    /// _found after Find, Reread and Save.
    /// </summary>
    internal bool _status;
    internal int _tableNumber;
    /// <summary>
    /// Reported unchanged through FileStat's FileMode output.
    /// </summary>
    internal int _fileMode;
    /// <summary>
    /// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a Find that succeeds. Save, Delete and a
    /// failed Find leave it unchanged.
    /// </summary>
    internal int _openStatus;

    internal Utilities Utilities = new Utilities();

    /// <summary>
    /// Index i holds column i of the record. The constructor, Clear, the named properties and both
    /// halves of the indexer all use the same numbering, so adding or moving a column means
    /// changing all five places together. The array length (60) is also the column count given to
    /// Contains and Ordinal.
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLprpayhea = new System.Data.SqlClient.SqlParameter[60];

    /// <summary>
    /// Blank date written by Clear. It is assigned directly rather than through a setter, so it
    /// never goes through the _sqlMinDate clamp; it is later than 1753 anyway.
    /// </summary>
    internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// SqlDbType.DateTime cannot hold dates before 1753-01-01. Every date setter therefore replaces
    /// a value at or before this moment with this moment. For example, DateTime.MinValue
    /// (0001-01-01) is stored as 1753-01-01 00:00:00.
    /// </summary>
    internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

    /// <summary>
    /// Returned by FileStat and used as the DataTable name in CreateDataTable. Open passes its own
    /// literal "prpayhea", so changing this field does not change which table is opened.
    /// </summary>
    internal string _fileName = "prpayhea";

    /// <summary>
    /// Empty, so it adds nothing to the column count: Contains and Ordinal receive 60 + 0 = 60.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[0];

    /// <summary>
    /// Keeps the caller's SqlInterface object and builds the parameter set. The final Clear call
    /// matters: a freshly built SqlParameter has a null Value, and the string getters call
    /// Value.ToString(), which would throw on null.
    /// </summary>
    public Prpayhea(ref SqlInterface SQLInt)
    {
        // initialise the variables...
        this.SqlInterface = SQLInt;

        // RECNUM is the only Int column. Index 0 is what the RECNUM property and indexer case 0
        // read back through Convert.ToInt32.
        paramSQLprpayhea[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
        // VarChar parameters carry an explicit size (5 here). MaxLength reads its figure from this
        // parameter array, not from the database.
        paramSQLprpayhea[1] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
        paramSQLprpayhea[2] = new System.Data.SqlClient.SqlParameter("@EMPLOYEE_CODE", System.Data.SqlDbType.VarChar, 10);
        paramSQLprpayhea[3] = new System.Data.SqlClient.SqlParameter("@PAY_PERIOD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[4] = new System.Data.SqlClient.SqlParameter("@PAY_YEAR", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[5] = new System.Data.SqlClient.SqlParameter("@PAY_SEQ", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[6] = new System.Data.SqlClient.SqlParameter("@SURNAME", System.Data.SqlDbType.VarChar, 30);
        paramSQLprpayhea[7] = new System.Data.SqlClient.SqlParameter("@FIRSTNAME", System.Data.SqlDbType.VarChar, 30);
        paramSQLprpayhea[8] = new System.Data.SqlClient.SqlParameter("@POSITION", System.Data.SqlDbType.VarChar, 30);
        paramSQLprpayhea[9] = new System.Data.SqlClient.SqlParameter("@AWARD", System.Data.SqlDbType.VarChar, 30);
        paramSQLprpayhea[10] = new System.Data.SqlClient.SqlParameter("@EMPLOYER_NAME", System.Data.SqlDbType.VarChar, 40);
        paramSQLprpayhea[11] = new System.Data.SqlClient.SqlParameter("@EMPLOYER_ABN", System.Data.SqlDbType.VarChar, 24);
        // Indices 12, 13, 14 and 58 are the only DateTime columns. These four positions get the
        // 1753 clamp in both the properties and the indexer.
        paramSQLprpayhea[12] = new System.Data.SqlClient.SqlParameter("@PAY_FROM", System.Data.SqlDbType.DateTime);
        paramSQLprpayhea[13] = new System.Data.SqlClient.SqlParameter("@PAY_TO", System.Data.SqlDbType.DateTime);
        paramSQLprpayhea[14] = new System.Data.SqlClient.SqlParameter("@TERMINATED", System.Data.SqlDbType.DateTime);
        paramSQLprpayhea[15] = new System.Data.SqlClient.SqlParameter("@PAY_RATE", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[16] = new System.Data.SqlClient.SqlParameter("@BRANCH_ABN", System.Data.SqlDbType.VarChar, 20);
        paramSQLprpayhea[17] = new System.Data.SqlClient.SqlParameter("@BRANCH_NAME", System.Data.SqlDbType.VarChar, 40);
        paramSQLprpayhea[18] = new System.Data.SqlClient.SqlParameter("@NETT", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[19] = new System.Data.SqlClient.SqlParameter("@GROSS", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[20] = new System.Data.SqlClient.SqlParameter("@DEDUCTIONS", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[21] = new System.Data.SqlClient.SqlParameter("@GROSS_PAY_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[22] = new System.Data.SqlClient.SqlParameter("@GROSS_TAX_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[23] = new System.Data.SqlClient.SqlParameter("@NETT_PAY_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[24] = new System.Data.SqlClient.SqlParameter("@TAX_TITLE", System.Data.SqlDbType.VarChar, 10);
        paramSQLprpayhea[25] = new System.Data.SqlClient.SqlParameter("@TAX", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[26] = new System.Data.SqlClient.SqlParameter("@SUPER_THIS_PAY", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[27] = new System.Data.SqlClient.SqlParameter("@SUPER_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[28] = new System.Data.SqlClient.SqlParameter("@SUPER_TOTAL", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[29] = new System.Data.SqlClient.SqlParameter("@SUPER_APPLIED", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[30] = new System.Data.SqlClient.SqlParameter("@NZ_CSP", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[31] = new System.Data.SqlClient.SqlParameter("@NZ_SLR", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[32] = new System.Data.SqlClient.SqlParameter("@ANNUAL_LEAVE", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[33] = new System.Data.SqlClient.SqlParameter("@RSTRD_DAYS_OFF", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[34] = new System.Data.SqlClient.SqlParameter("@RSTRD_DYS_ACCR", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[35] = new System.Data.SqlClient.SqlParameter("@SICK_LEAVE_BAL_", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[36] = new System.Data.SqlClient.SqlParameter("@SICL_LEAVE_ACCR", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[37] = new System.Data.SqlClient.SqlParameter("@LSL_BALANCE", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[38] = new System.Data.SqlClient.SqlParameter("@LSL_ACCRUAL", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[39] = new System.Data.SqlClient.SqlParameter("@YTD_INSURANCE", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[40] = new System.Data.SqlClient.SqlParameter("@YTD_TRAVEL", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[41] = new System.Data.SqlClient.SqlParameter("@YTD_MEDICAL", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[42] = new System.Data.SqlClient.SqlParameter("@YTD_UNION_FEES", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[43] = new System.Data.SqlClient.SqlParameter("@YTD_MEAL", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[44] = new System.Data.SqlClient.SqlParameter("@YTD_OTHER", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[45] = new System.Data.SqlClient.SqlParameter("@TX_ONCST_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[46] = new System.Data.SqlClient.SqlParameter("@TX_SUPER_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[47] = new System.Data.SqlClient.SqlParameter("@TX_TRAVEL_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[48] = new System.Data.SqlClient.SqlParameter("@TX_OTHER_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[49] = new System.Data.SqlClient.SqlParameter("@TX_MED_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[50] = new System.Data.SqlClient.SqlParameter("@TX_UNION_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[51] = new System.Data.SqlClient.SqlParameter("@TX_ONCST_OTHER", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[52] = new System.Data.SqlClient.SqlParameter("@TX_MEAL_YTD", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[53] = new System.Data.SqlClient.SqlParameter("@TOT_ALLOW_PAID", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[54] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[55] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[56] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[57] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
        paramSQLprpayhea[58] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
        // Last slot, index 59. The array was sized 60 to match, so an extra column also needs the
        // array size raised.
        paramSQLprpayhea[59] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

        Clear();
    }

    /// <summary>
    /// Blanks the buffer in place without touching _tableNumber or _openStatus, so the table stays
    /// open. It also clears _status and _found, so a Reread straight after Clear does nothing.
    /// </summary>
    public override void Clear()
    {
        // Numbers are reset as boxed int 0. The decimal getters still return 0m because they go
        // through Convert.ToDecimal.
        paramSQLprpayhea[0].Value = 0;
        paramSQLprpayhea[1].Value = string.Empty;
        paramSQLprpayhea[2].Value = string.Empty;
        paramSQLprpayhea[3].Value = 0;
        paramSQLprpayhea[4].Value = 0;
        paramSQLprpayhea[5].Value = 0;
        paramSQLprpayhea[6].Value = string.Empty;
        paramSQLprpayhea[7].Value = string.Empty;
        paramSQLprpayhea[8].Value = string.Empty;
        paramSQLprpayhea[9].Value = string.Empty;
        paramSQLprpayhea[10].Value = string.Empty;
        paramSQLprpayhea[11].Value = string.Empty;
        // Dates reset to 1900-01-01, so a cleared record reads back as 1900-01-01 rather than
        // 1753-01-01.
        paramSQLprpayhea[12].Value = _baseDate;
        paramSQLprpayhea[13].Value = _baseDate;
        paramSQLprpayhea[14].Value = _baseDate;
        paramSQLprpayhea[15].Value = 0;
        paramSQLprpayhea[16].Value = string.Empty;
        paramSQLprpayhea[17].Value = string.Empty;
        paramSQLprpayhea[18].Value = 0;
        paramSQLprpayhea[19].Value = 0;
        paramSQLprpayhea[20].Value = 0;
        paramSQLprpayhea[21].Value = 0;
        paramSQLprpayhea[22].Value = 0;
        paramSQLprpayhea[23].Value = 0;
        paramSQLprpayhea[24].Value = string.Empty;
        paramSQLprpayhea[25].Value = 0;
        paramSQLprpayhea[26].Value = 0;
        paramSQLprpayhea[27].Value = 0;
        paramSQLprpayhea[28].Value = 0;
        paramSQLprpayhea[29].Value = 0;
        paramSQLprpayhea[30].Value = 0;
        paramSQLprpayhea[31].Value = 0;
        paramSQLprpayhea[32].Value = 0;
        paramSQLprpayhea[33].Value = 0;
        paramSQLprpayhea[34].Value = 0;
        paramSQLprpayhea[35].Value = 0;
        paramSQLprpayhea[36].Value = 0;
        paramSQLprpayhea[37].Value = 0;
        paramSQLprpayhea[38].Value = 0;
        paramSQLprpayhea[39].Value = 0;
        paramSQLprpayhea[40].Value = 0;
        paramSQLprpayhea[41].Value = 0;
        paramSQLprpayhea[42].Value = 0;
        paramSQLprpayhea[43].Value = 0;
        paramSQLprpayhea[44].Value = 0;
        paramSQLprpayhea[45].Value = 0;
        paramSQLprpayhea[46].Value = 0;
        paramSQLprpayhea[47].Value = 0;
        paramSQLprpayhea[48].Value = 0;
        paramSQLprpayhea[49].Value = 0;
        paramSQLprpayhea[50].Value = 0;
        paramSQLprpayhea[51].Value = 0;
        paramSQLprpayhea[52].Value = 0;
        paramSQLprpayhea[53].Value = 0;
        paramSQLprpayhea[54].Value = 0;
        paramSQLprpayhea[55].Value = 0;
        paramSQLprpayhea[56].Value = 0;
        paramSQLprpayhea[57].Value = 0;
        paramSQLprpayhea[58].Value = _baseDate;
        paramSQLprpayhea[59].Value = string.Empty;

        // Without this, a Reread after Clear could pull the previous row back over the blanked
        // buffer.
        _status = false;
        _found = false;
    }

    /// <summary>
    /// Only resets the local flags and sets _openStatus to 0. It makes no SqlInterface call, and it
    /// keeps _tableNumber and the buffer values as they were.
    /// </summary>
    public override void Close()
    {
        _status = false;
        _found = false;
        _fileIsOpen = false;
        _openStatus = 0;
    }

    /// <summary>
    /// Hands the whole current buffer and the table number to SqlDeleteRecord. The flags become
    /// false whatever happens, so Found() reports false after a delete.
    /// </summary>
    public override void Delete()
    {
        SqlInterface.SqlDeleteRecord(ref this.paramSQLprpayhea, _tableNumber);
        _status = false;
        _found = false;
    }

    /// <summary>
    /// Each shorter FileDef overload fills the outputs it does not expose with throwaway locals and
    /// calls the seven-argument form directly. The caller sees only the outputs it passed, here
    /// just the current row count.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
        int x = 0;
        int y = 0;
        int z = 0;
        int aa = 0;
        int bb = 0;
        string cc = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref x, ref y, ref z, ref aa, ref bb, ref cc);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
        int x = 0;
        int y = 0;
        int z = 0;
        int aa = 0;
        string bb = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref x, ref y, ref z, ref aa, ref bb);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
        int y = 0;
        int z = 0;
        int aa = 0;
        string bb = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref y, ref z, ref aa, ref bb);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
        int y = 0;
        int z = 0;
        string aa = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref y, ref z, ref aa);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
        int y = 0;
        string z = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref y, ref z);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
        string y = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref y);
    }

    /// <summary>
    /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. Only the four row and
    /// column figures come from SqlGetTableStats for the table number that Open obtained.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
        Flags = 0;
        FileVersion = 1;
        CompressionTable = string.Empty;

        SqlInterface.SqlGetTableStats(_tableNumber,
                                      ref CurrentNumberOfRows,
                                      ref MaximumNumberOfRows,
                                      ref NumberOfColumns,
                                      ref RowLength);

    }

    /// <summary>
    /// Drops the FileMode output by passing a local to the three-argument form.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
        int x = 0;
        this.FileStat(ref Filename, ref OpenStatus, ref x);
    }

    /// <summary>
    /// Reports the fixed name and the status codes this object holds; nothing is fetched from
    /// SqlInterface.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
        Filename = _fileName;
        OpenStatus = _openStatus;
        FileMode = _fileMode;
    }

    /// <summary>
    /// Passes relativeOperator and index to SqlGetRecord unchanged, together with the buffer array
    /// by reference. The boolean result becomes _found, _status and the FOUND output. Only a hit
    /// moves _openStatus to 3; a miss leaves it as it was.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
        this._found = SqlInterface.SqlGetRecord(ref this.paramSQLprpayhea, _tableNumber, relativeOperator, index);
        _status = _found;
        if (_found == true)
            _openStatus = 3;

        FOUND = _found;
    }

    /// <summary>
    /// The table number returned here is the handle that all later calls pass on. Open resets
    /// _status but not _found, so Found() can still report the last result until the next Find,
    /// Save or Clear.
    /// </summary>
    public override void Open()
    {
        _tableNumber = SqlInterface.SqlOpenTable("prpayhea");

        _fileIsOpen = true;
        _status = false;
        _openStatus = 1;
    }

    public override void Relate()
    {

    }

    /// <summary>
    /// Runs only after a successful Find, Reread or Save. Otherwise _found keeps its value and
    /// _status is set to it. Example: Find returns true, so _status is true and SqlReread runs; if
    /// SqlReread returns false, both flags become false and the next Reread skips the call.
    /// </summary>
    public override void Reread()
    {
        if (_status == true)
            _found = SqlInterface.SqlReread(ref this.paramSQLprpayhea, _tableNumber);
        _status = _found;
    }

    /// <summary>
    /// The boolean from SqlPutRecord sets both flags, so a successful Save allows a following
    /// Reread and a failed one blocks it.
    /// </summary>
    public override void Save()
    {
        _found = SqlInterface.SqlPutRecord(ref this.paramSQLprpayhea, _tableNumber);
        _status = _found;
    }

    /// <summary>
    /// Passes no table number, so the unlock goes through SqlInterface for whatever it holds, not
    /// only this table.
    /// </summary>
    public override void Unlock()
    {
        SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// Truncates the table, then sets both flags to false, returns _openStatus to 1 and blanks the
    /// buffer whatever the truncate returned. The object then looks freshly opened with an empty
    /// record.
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
    /// Appends the current buffer values to the caller's DataTable through Utilities. The table is
    /// expected to have the columns CreateDataTable produces.
    /// </summary>
    public void AddCurrentRowToTable(ref System.Data.DataTable dt)
    {
        Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLprpayhea);
    }

    /// <summary>
    /// Looks the name up in SqlInterface's NexusFieldNames for this table number, limited to 60
    /// columns (array length plus the empty overlap list). Before Open, _tableNumber is still 0.
    /// </summary>
    public bool Contains(string ColumnName)
    {
        return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLprpayhea.Length + this.overlapFieldNumbers.Length);
    }

    /// <summary>
    /// Builds the column layout from the parameter array and names the DataTable after _fileName.
    /// </summary>
    public System.Data.DataTable CreateDataTable()
    {
        return Utilities.CreateDataTable(_fileName, ref this.paramSQLprpayhea);
    }

    /// <summary>
    /// Reports the outcome of the most recent Find, Reread or Save. A later Delete, Clear, Close or
    /// ZeroFile resets it to false.
    /// </summary>
    public bool Found()
    {
        return _found;
    }

    /// <summary>
    /// Worked out by Utilities from the parameter definitions in this object, not from a database
    /// query.
    /// </summary>
    public int MaxLength(string ColumnName)
    {

        return Utilities.MaxLength(ColumnName, ref paramSQLprpayhea);
    }

    /// <summary>
    /// Uses the same lookup inputs as Contains, so the two agree on which names belong to this
    /// table.
    /// </summary>
    public int Ordinal(string ColumnName)
    {

        return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLprpayhea.Length + this.overlapFieldNumbers.Length);
    }

    /// <summary>
    /// Like MaxLength, this reads only the local parameter set.
    /// </summary>
    public int Precision(string ColumnName)
    {

        return Utilities.Precision(ColumnName, ref paramSQLprpayhea);
    }

    public int Scale(string ColumnName)
    {

        return Utilities.Scale(ColumnName, ref paramSQLprpayhea);
    }

    /// <summary>
    /// Returns 0 until Open has run, and keeps the same number after Close.
    /// </summary>
    public int TableNumber()
    {
        return _tableNumber;
    }

    /// <summary>
    /// Convert.ToInt32 turns the boxed int 0 that Clear stores, or any numeric value the indexer
    /// stored, into an int.
    /// </summary>
    public int RECNUM
    {
        get { return Convert.ToInt32(this.paramSQLprpayhea[0].Value); }
        set { this.paramSQLprpayhea[0].Value = value; }
    }

    /// <summary>
    /// TrimEnd drops trailing spaces only. For example, "AB   " reads back as "AB", while leading
    /// spaces are kept. The setter stores the string untrimmed.
    /// </summary>
    public string BRANCH
    {
        get { return this.paramSQLprpayhea[1].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[1].Value = value; }
    }

    /// <summary>
    /// Same trimming rule as BRANCH; a value longer than the parameter's size of 10 is stored here
    /// as given.
    /// </summary>
    public string EMPLOYEE_CODE
    {
        get { return this.paramSQLprpayhea[2].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[2].Value = value; }
    }

    /// <summary>
    /// Numeric columns are stored as given and returned through Convert.ToDecimal, so an int,
    /// double or numeric string already in the slot reads back as a decimal.
    /// </summary>
    public decimal PAY_PERIOD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[3].Value); }
        set { this.paramSQLprpayhea[3].Value = value; }
    }

    public decimal PAY_YEAR
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[4].Value); }
        set { this.paramSQLprpayhea[4].Value = value; }
    }

    public decimal PAY_SEQ
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[5].Value); }
        set { this.paramSQLprpayhea[5].Value = value; }
    }

    public string SURNAME
    {
        get { return this.paramSQLprpayhea[6].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[6].Value = value; }
    }

    public string FIRSTNAME
    {
        get { return this.paramSQLprpayhea[7].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[7].Value = value; }
    }

    public string POSITION
    {
        get { return this.paramSQLprpayhea[8].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[8].Value = value; }
    }

    public string AWARD
    {
        get { return this.paramSQLprpayhea[9].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[9].Value = value; }
    }

    public string EMPLOYER_NAME
    {
        get { return this.paramSQLprpayhea[10].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[10].Value = value; }
    }

    public string EMPLOYER_ABN
    {
        get { return this.paramSQLprpayhea[11].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[11].Value = value; }
    }

    /// <summary>
    /// Clamp example: a date of 1700-06-01 is stored as 1753-01-01 00:00:00, while 1900-01-01
    /// passes because it is later. Exactly 1753-01-01 00:00:00 is not later either, but it is
    /// stored as the same value.
    /// </summary>
    public System.DateTime PAY_FROM
    {
        get { return Convert.ToDateTime(this.paramSQLprpayhea[12].Value); }
        set { this.paramSQLprpayhea[12].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
    }

    /// <summary>
    /// Same 1753 clamp as PAY_FROM, at index 13.
    /// </summary>
    public System.DateTime PAY_TO
    {
        get { return Convert.ToDateTime(this.paramSQLprpayhea[13].Value); }
        set { this.paramSQLprpayhea[13].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
    }

    /// <summary>
    /// Same 1753 clamp, at index 14. A cleared record reads 1900-01-01 here, not 1753.
    /// </summary>
    public System.DateTime TERMINATED
    {
        get { return Convert.ToDateTime(this.paramSQLprpayhea[14].Value); }
        set { this.paramSQLprpayhea[14].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
    }

    public decimal PAY_RATE
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[15].Value); }
        set { this.paramSQLprpayhea[15].Value = value; }
    }

    public string BRANCH_ABN
    {
        get { return this.paramSQLprpayhea[16].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[16].Value = value; }
    }

    public string BRANCH_NAME
    {
        get { return this.paramSQLprpayhea[17].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[17].Value = value; }
    }

    /// <summary>
    /// Stored as given, with no rounding.
    /// </summary>
    public decimal NETT
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[18].Value); }
        set { this.paramSQLprpayhea[18].Value = value; }
    }

    public decimal GROSS
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[19].Value); }
        set { this.paramSQLprpayhea[19].Value = value; }
    }

    public decimal DEDUCTIONS
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[20].Value); }
        set { this.paramSQLprpayhea[20].Value = value; }
    }

    public decimal GROSS_PAY_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[21].Value); }
        set { this.paramSQLprpayhea[21].Value = value; }
    }

    public decimal GROSS_TAX_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[22].Value); }
        set { this.paramSQLprpayhea[22].Value = value; }
    }

    public decimal NETT_PAY_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[23].Value); }
        set { this.paramSQLprpayhea[23].Value = value; }
    }

    public string TAX_TITLE
    {
        get { return this.paramSQLprpayhea[24].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[24].Value = value; }
    }

    public decimal TAX
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[25].Value); }
        set { this.paramSQLprpayhea[25].Value = value; }
    }

    public decimal SUPER_THIS_PAY
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[26].Value); }
        set { this.paramSQLprpayhea[26].Value = value; }
    }

    public decimal SUPER_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[27].Value); }
        set { this.paramSQLprpayhea[27].Value = value; }
    }

    public decimal SUPER_TOTAL
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[28].Value); }
        set { this.paramSQLprpayhea[28].Value = value; }
    }

    public decimal SUPER_APPLIED
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[29].Value); }
        set { this.paramSQLprpayhea[29].Value = value; }
    }

    public decimal NZ_CSP
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[30].Value); }
        set { this.paramSQLprpayhea[30].Value = value; }
    }

    public decimal NZ_SLR
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[31].Value); }
        set { this.paramSQLprpayhea[31].Value = value; }
    }

    public decimal ANNUAL_LEAVE
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[32].Value); }
        set { this.paramSQLprpayhea[32].Value = value; }
    }

    public decimal RSTRD_DAYS_OFF
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[33].Value); }
        set { this.paramSQLprpayhea[33].Value = value; }
    }

    public decimal RSTRD_DYS_ACCR
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[34].Value); }
        set { this.paramSQLprpayhea[34].Value = value; }
    }

    public decimal SICK_LEAVE_BAL_
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[35].Value); }
        set { this.paramSQLprpayhea[35].Value = value; }
    }

    public decimal SICL_LEAVE_ACCR
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[36].Value); }
        set { this.paramSQLprpayhea[36].Value = value; }
    }

    public decimal LSL_BALANCE
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[37].Value); }
        set { this.paramSQLprpayhea[37].Value = value; }
    }

    public decimal LSL_ACCRUAL
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[38].Value); }
        set { this.paramSQLprpayhea[38].Value = value; }
    }

    public decimal YTD_INSURANCE
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[39].Value); }
        set { this.paramSQLprpayhea[39].Value = value; }
    }

    public decimal YTD_TRAVEL
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[40].Value); }
        set { this.paramSQLprpayhea[40].Value = value; }
    }

    public decimal YTD_MEDICAL
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[41].Value); }
        set { this.paramSQLprpayhea[41].Value = value; }
    }

    public decimal YTD_UNION_FEES
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[42].Value); }
        set { this.paramSQLprpayhea[42].Value = value; }
    }

    public decimal YTD_MEAL
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[43].Value); }
        set { this.paramSQLprpayhea[43].Value = value; }
    }

    public decimal YTD_OTHER
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[44].Value); }
        set { this.paramSQLprpayhea[44].Value = value; }
    }

    public decimal TX_ONCST_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[45].Value); }
        set { this.paramSQLprpayhea[45].Value = value; }
    }

    public decimal TX_SUPER_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[46].Value); }
        set { this.paramSQLprpayhea[46].Value = value; }
    }

    public decimal TX_TRAVEL_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[47].Value); }
        set { this.paramSQLprpayhea[47].Value = value; }
    }

    public decimal TX_OTHER_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[48].Value); }
        set { this.paramSQLprpayhea[48].Value = value; }
    }

    public decimal TX_MED_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[49].Value); }
        set { this.paramSQLprpayhea[49].Value = value; }
    }

    public decimal TX_UNION_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[50].Value); }
        set { this.paramSQLprpayhea[50].Value = value; }
    }

    public decimal TX_ONCST_OTHER
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[51].Value); }
        set { this.paramSQLprpayhea[51].Value = value; }
    }

    public decimal TX_MEAL_YTD
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[52].Value); }
        set { this.paramSQLprpayhea[52].Value = value; }
    }

    public decimal TOT_ALLOW_PAID
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[53].Value); }
        set { this.paramSQLprpayhea[53].Value = value; }
    }

    public decimal EDIT_STATUS
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[54].Value); }
        set { this.paramSQLprpayhea[54].Value = value; }
    }

    public decimal SPARE_NUM_1
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[55].Value); }
        set { this.paramSQLprpayhea[55].Value = value; }
    }

    public decimal SPARE_NUM_2
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[56].Value); }
        set { this.paramSQLprpayhea[56].Value = value; }
    }

    public decimal SPARE_NUM_3
    {
        get { return Convert.ToDecimal(this.paramSQLprpayhea[57].Value); }
        set { this.paramSQLprpayhea[57].Value = value; }
    }

    /// <summary>
    /// The fourth clamped date, index 58. Clear sets it to 1900-01-01 without going through the
    /// clamp.
    /// </summary>
    public System.DateTime SPARE_DATE
    {
        get { return Convert.ToDateTime(this.paramSQLprpayhea[58].Value); }
        set { this.paramSQLprpayhea[58].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
    }

    /// <summary>
    /// The widest text column, with a parameter size of 100; the getter trims trailing spaces like
    /// the others.
    /// </summary>
    public string SPARE_STR
    {
        get { return this.paramSQLprpayhea[59].Value.ToString().TrimEnd(); }
        set { this.paramSQLprpayhea[59].Value = value; }
    }

    /// <summary>
    /// Positional access using the same 0–59 numbering as the parameter array. The getter returns
    /// each value boxed, with the same conversion its named property applies. The setter stores the
    /// raw object with no conversion except the date clamp. For example, this[3] = "5" stores the
    /// string "5", and reading this[3] later returns 5m through Convert.ToDecimal.
    /// </summary>
    public object this[int index]
    {
        get
        {
            switch (index)
            {
                case 0:
                    // Boxed int, so callers cast to int rather than decimal for index 0.
                    return Convert.ToInt32(this.paramSQLprpayhea[0].Value);
                case 1:
                    return this.paramSQLprpayhea[1].Value.ToString().TrimEnd();
                case 2:
                    return this.paramSQLprpayhea[2].Value.ToString().TrimEnd();
                case 3:
                    return Convert.ToDecimal(this.paramSQLprpayhea[3].Value);
                case 4:
                    return Convert.ToDecimal(this.paramSQLprpayhea[4].Value);
                case 5:
                    return Convert.ToDecimal(this.paramSQLprpayhea[5].Value);
                case 6:
                    return this.paramSQLprpayhea[6].Value.ToString().TrimEnd();
                case 7:
                    return this.paramSQLprpayhea[7].Value.ToString().TrimEnd();
                case 8:
                    return this.paramSQLprpayhea[8].Value.ToString().TrimEnd();
                case 9:
                    return this.paramSQLprpayhea[9].Value.ToString().TrimEnd();
                case 10:
                    return this.paramSQLprpayhea[10].Value.ToString().TrimEnd();
                case 11:
                    return this.paramSQLprpayhea[11].Value.ToString().TrimEnd();
                case 12:
                    // Boxed DateTime; the other date positions, 13, 14 and 58, read the same way.
                    return Convert.ToDateTime(this.paramSQLprpayhea[12].Value);
                case 13:
                    return Convert.ToDateTime(this.paramSQLprpayhea[13].Value);
                case 14:
                    return Convert.ToDateTime(this.paramSQLprpayhea[14].Value);
                case 15:
                    return Convert.ToDecimal(this.paramSQLprpayhea[15].Value);
                case 16:
                    return this.paramSQLprpayhea[16].Value.ToString().TrimEnd();
                case 17:
                    return this.paramSQLprpayhea[17].Value.ToString().TrimEnd();
                case 18:
                    return Convert.ToDecimal(this.paramSQLprpayhea[18].Value);
                case 19:
                    return Convert.ToDecimal(this.paramSQLprpayhea[19].Value);
                case 20:
                    return Convert.ToDecimal(this.paramSQLprpayhea[20].Value);
                case 21:
                    return Convert.ToDecimal(this.paramSQLprpayhea[21].Value);
                case 22:
                    return Convert.ToDecimal(this.paramSQLprpayhea[22].Value);
                case 23:
                    return Convert.ToDecimal(this.paramSQLprpayhea[23].Value);
                case 24:
                    return this.paramSQLprpayhea[24].Value.ToString().TrimEnd();
                case 25:
                    return Convert.ToDecimal(this.paramSQLprpayhea[25].Value);
                case 26:
                    return Convert.ToDecimal(this.paramSQLprpayhea[26].Value);
                case 27:
                    return Convert.ToDecimal(this.paramSQLprpayhea[27].Value);
                case 28:
                    return Convert.ToDecimal(this.paramSQLprpayhea[28].Value);
                case 29:
                    return Convert.ToDecimal(this.paramSQLprpayhea[29].Value);
                case 30:
                    return Convert.ToDecimal(this.paramSQLprpayhea[30].Value);
                case 31:
                    return Convert.ToDecimal(this.paramSQLprpayhea[31].Value);
                case 32:
                    return Convert.ToDecimal(this.paramSQLprpayhea[32].Value);
                case 33:
                    return Convert.ToDecimal(this.paramSQLprpayhea[33].Value);
                case 34:
                    return Convert.ToDecimal(this.paramSQLprpayhea[34].Value);
                case 35:
                    return Convert.ToDecimal(this.paramSQLprpayhea[35].Value);
                case 36:
                    return Convert.ToDecimal(this.paramSQLprpayhea[36].Value);
                case 37:
                    return Convert.ToDecimal(this.paramSQLprpayhea[37].Value);
                case 38:
                    return Convert.ToDecimal(this.paramSQLprpayhea[38].Value);
                case 39:
                    return Convert.ToDecimal(this.paramSQLprpayhea[39].Value);
                case 40:
                    return Convert.ToDecimal(this.paramSQLprpayhea[40].Value);
                case 41:
                    return Convert.ToDecimal(this.paramSQLprpayhea[41].Value);
                case 42:
                    return Convert.ToDecimal(this.paramSQLprpayhea[42].Value);
                case 43:
                    return Convert.ToDecimal(this.paramSQLprpayhea[43].Value);
                case 44:
                    return Convert.ToDecimal(this.paramSQLprpayhea[44].Value);
                case 45:
                    return Convert.ToDecimal(this.paramSQLprpayhea[45].Value);
                case 46:
                    return Convert.ToDecimal(this.paramSQLprpayhea[46].Value);
                case 47:
                    return Convert.ToDecimal(this.paramSQLprpayhea[47].Value);
                case 48:
                    return Convert.ToDecimal(this.paramSQLprpayhea[48].Value);
                case 49:
                    return Convert.ToDecimal(this.paramSQLprpayhea[49].Value);
                case 50:
                    return Convert.ToDecimal(this.paramSQLprpayhea[50].Value);
                case 51:
                    return Convert.ToDecimal(this.paramSQLprpayhea[51].Value);
                case 52:
                    return Convert.ToDecimal(this.paramSQLprpayhea[52].Value);
                case 53:
                    return Convert.ToDecimal(this.paramSQLprpayhea[53].Value);
                case 54:
                    return Convert.ToDecimal(this.paramSQLprpayhea[54].Value);
                case 55:
                    return Convert.ToDecimal(this.paramSQLprpayhea[55].Value);
                case 56:
                    return Convert.ToDecimal(this.paramSQLprpayhea[56].Value);
                case 57:
                    return Convert.ToDecimal(this.paramSQLprpayhea[57].Value);
                case 58:
                    return Convert.ToDateTime(this.paramSQLprpayhea[58].Value);
                case 59:
                    return this.paramSQLprpayhea[59].Value.ToString().TrimEnd();
                // An index outside 0–59, such as 60 or -1, returns an empty string instead of
                // throwing.
                default:
                    return string.Empty;
            }
        }
        // Apart from the four date cases, the object is stored exactly as passed, whatever its
        // type.
        set
        {
            switch (index)
            {
                case 0:
                    // Assigned as passed; the RECNUM getter converts it with Convert.ToInt32 when
                    // read.
                    this.paramSQLprpayhea[0].Value = value;
                    break;
                case 1:
                    this.paramSQLprpayhea[1].Value = value;
                    break;
                case 2:
                    this.paramSQLprpayhea[2].Value = value;
                    break;
                case 3:
                    this.paramSQLprpayhea[3].Value = value;
                    break;
                case 4:
                    this.paramSQLprpayhea[4].Value = value;
                    break;
                case 5:
                    this.paramSQLprpayhea[5].Value = value;
                    break;
                case 6:
                    this.paramSQLprpayhea[6].Value = value;
                    break;
                case 7:
                    this.paramSQLprpayhea[7].Value = value;
                    break;
                case 8:
                    this.paramSQLprpayhea[8].Value = value;
                    break;
                case 9:
                    this.paramSQLprpayhea[9].Value = value;
                    break;
                case 10:
                    this.paramSQLprpayhea[10].Value = value;
                    break;
                case 11:
                    this.paramSQLprpayhea[11].Value = value;
                    break;
                case 12:
                    // Convert.ToDateTime is used only for the comparison. When the value passes,
                    // the original object is stored, not the converted DateTime. A null value
                    // converts to DateTime.MinValue and is therefore stored as 1753-01-01.
                    this.paramSQLprpayhea[12].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                    break;
                case 13:
                    this.paramSQLprpayhea[13].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                    break;
                case 14:
                    this.paramSQLprpayhea[14].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                    break;
                case 15:
                    this.paramSQLprpayhea[15].Value = value;
                    break;
                case 16:
                    this.paramSQLprpayhea[16].Value = value;
                    break;
                case 17:
                    this.paramSQLprpayhea[17].Value = value;
                    break;
                case 18:
                    this.paramSQLprpayhea[18].Value = value;
                    break;
                case 19:
                    this.paramSQLprpayhea[19].Value = value;
                    break;
                case 20:
                    this.paramSQLprpayhea[20].Value = value;
                    break;
                case 21:
                    this.paramSQLprpayhea[21].Value = value;
                    break;
                case 22:
                    this.paramSQLprpayhea[22].Value = value;
                    break;
                case 23:
                    this.paramSQLprpayhea[23].Value = value;
                    break;
                case 24:
                    this.paramSQLprpayhea[24].Value = value;
                    break;
                case 25:
                    this.paramSQLprpayhea[25].Value = value;
                    break;
                case 26:
                    this.paramSQLprpayhea[26].Value = value;
                    break;
                case 27:
                    this.paramSQLprpayhea[27].Value = value;
                    break;
                case 28:
                    this.paramSQLprpayhea[28].Value = value;
                    break;
                case 29:
                    this.paramSQLprpayhea[29].Value = value;
                    break;
                case 30:
                    this.paramSQLprpayhea[30].Value = value;
                    break;
                case 31:
                    this.paramSQLprpayhea[31].Value = value;
                    break;
                case 32:
                    this.paramSQLprpayhea[32].Value = value;
                    break;
                case 33:
                    this.paramSQLprpayhea[33].Value = value;
                    break;
                case 34:
                    this.paramSQLprpayhea[34].Value = value;
                    break;
                case 35:
                    this.paramSQLprpayhea[35].Value = value;
                    break;
                case 36:
                    this.paramSQLprpayhea[36].Value = value;
                    break;
                case 37:
                    this.paramSQLprpayhea[37].Value = value;
                    break;
                case 38:
                    this.paramSQLprpayhea[38].Value = value;
                    break;
                case 39:
                    this.paramSQLprpayhea[39].Value = value;
                    break;
                case 40:
                    this.paramSQLprpayhea[40].Value = value;
                    break;
                case 41:
                    this.paramSQLprpayhea[41].Value = value;
                    break;
                case 42:
                    this.paramSQLprpayhea[42].Value = value;
                    break;
                case 43:
                    this.paramSQLprpayhea[43].Value = value;
                    break;
                case 44:
                    this.paramSQLprpayhea[44].Value = value;
                    break;
                case 45:
                    this.paramSQLprpayhea[45].Value = value;
                    break;
                case 46:
                    this.paramSQLprpayhea[46].Value = value;
                    break;
                case 47:
                    this.paramSQLprpayhea[47].Value = value;
                    break;
                case 48:
                    this.paramSQLprpayhea[48].Value = value;
                    break;
                case 49:
                    this.paramSQLprpayhea[49].Value = value;
                    break;
                case 50:
                    this.paramSQLprpayhea[50].Value = value;
                    break;
                case 51:
                    this.paramSQLprpayhea[51].Value = value;
                    break;
                case 52:
                    this.paramSQLprpayhea[52].Value = value;
                    break;
                case 53:
                    this.paramSQLprpayhea[53].Value = value;
                    break;
                case 54:
                    this.paramSQLprpayhea[54].Value = value;
                    break;
                case 55:
                    this.paramSQLprpayhea[55].Value = value;
                    break;
                case 56:
                    this.paramSQLprpayhea[56].Value = value;
                    break;
                case 57:
                    this.paramSQLprpayhea[57].Value = value;
                    break;
                case 58:
                    // Same clamp as the other date cases, for index 58.
                    this.paramSQLprpayhea[58].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                    break;
                case 59:
                    this.paramSQLprpayhea[59].Value = value;
                    break;
                // Writes to an index outside 0–59 are ignored without an error.
                default:
                    break;
            }
        }
    }
}
}
