/*
 * Holds one row of the sysrecon table as an array of 47 SqlParameter objects and sends every
 * database operation through a SqlInterface given to the constructor. Typed properties and an
 * integer indexer read and write the parameter values directly, so the array is the record buffer
 * that the SqlInterface calls work on. Open must run before Find, Save, Delete, Reread, FileDef,
 * ZeroFile, Contains or Ordinal, because it stores the table number those calls pass on; before
 * Open they pass 0. Find, Reread and Save copy their outcome into _found and _status, and Reread
 * only goes to the database while _status is true. The column metadata and DataTable helpers pass
 * the parameter array to static Brarara.Utilities methods.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace Brarara
{
    public class Sysrecon : AbstractTable
    {
     
        /// <summary>
        /// Set once from the constructor argument. Every database call goes through it, and
        /// Contains and Ordinal also read its NexusFieldNames, so other objects holding the same
        /// instance share that state.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; nothing else in this class changes it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Outcome of the last Find, Reread or Save, returned by Found(). Clear, Close, Delete and
        /// ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Decides whether Reread queries the database. It mirrors _found after Find, Reread and
        /// Save, and is forced false by Open, Clear, Close, Delete and ZeroFile.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every table-specific SqlInterface
        /// call; it stays 0 until Open runs.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Returned through FileStat's FileMode output; no method in this class assigns it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Returned by FileStat. It starts at 0 and is set back to 0 by Close, set to 1 by Open and
        /// ZeroFile, and set to 3 by a successful Find.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Record buffer: an array position is a column position, and the constructor, Clear, the
        /// properties and the indexer all use the same numbering (0 RECNUM through 46 SPARE_STR).
        /// SqlInterface methods receive it by reference, and the properties read whatever values it
        /// holds after those calls.
        /// </summary>
        internal SqlParameter[] paramSQLsysrecon = new SqlParameter[47];

        /// <summary>
        /// Both date fields are parsed from fixed year-month-day text each time an instance is
        /// built; none of the 47 columns in this record is a date type.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Used by FileStat and as the table name in CreateDataTable. Open passes its own
        /// "sysrecon" literal instead of this field, so changing one does not change the other.
        /// </summary>
        internal string _fileName = "sysrecon";
        /// <summary>
        /// Empty, so the field count that Contains and Ordinal pass is 47 + 0 = 47.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];



    /* Constructors
     * */

        public Sysrecon(ref SqlInterface SQLInt)
        {
            // The caller's SqlInterface is kept so that every later call on this record uses that
            // connection object.
            this.SqlInterface = SQLInt;
                    // Each parameter is named after its column. Strings get fixed maximum lengths
                    // (LOGNAME 10, PROGNAME 30, both KEYSTR 25, SPARE_STR 107); decimals get no
                    // precision or scale here. The array position must match the indexer cases and
                    // the property mappings below.
                    paramSQLsysrecon[0] = new SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
                paramSQLsysrecon[1] = new SqlParameter("@LOGNAME",System.Data.SqlDbType.VarChar,10);
                paramSQLsysrecon[2] = new SqlParameter("@PROGNAME",System.Data.SqlDbType.VarChar,30);
                paramSQLsysrecon[3] = new SqlParameter("@KEYSTR1",System.Data.SqlDbType.VarChar,25);
                paramSQLsysrecon[4] = new SqlParameter("@KEYSTR2",System.Data.SqlDbType.VarChar,25);
                paramSQLsysrecon[5] = new SqlParameter("@KEYNUM3",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[6] = new SqlParameter("@QUANTITY0",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[7] = new SqlParameter("@QUANTITY1",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[8] = new SqlParameter("@QUANTITY2",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[9] = new SqlParameter("@QUANTITY3",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[10] = new SqlParameter("@QUANTITY4",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[11] = new SqlParameter("@QUANTITY5",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[12] = new SqlParameter("@QUANTITY6",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[13] = new SqlParameter("@QUANTITY7",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[14] = new SqlParameter("@QUANTITY8",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[15] = new SqlParameter("@QUANTITY9",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[16] = new SqlParameter("@QUANTITY10",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[17] = new SqlParameter("@QUANTITY11",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[18] = new SqlParameter("@QUANTITY12",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[19] = new SqlParameter("@QUANTITY13",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[20] = new SqlParameter("@QUANTITY14",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[21] = new SqlParameter("@QUANTITY15",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[22] = new SqlParameter("@QUANTITY16",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[23] = new SqlParameter("@QUANTITY17",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[24] = new SqlParameter("@QUANTITY18",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[25] = new SqlParameter("@QUANTITY19",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[26] = new SqlParameter("@QUANTITY20",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[27] = new SqlParameter("@QUANTITY21",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[28] = new SqlParameter("@QUANTITY22",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[29] = new SqlParameter("@QUANTITY23",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[30] = new SqlParameter("@QUANTITY24",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[31] = new SqlParameter("@QUANTITY25",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[32] = new SqlParameter("@QUANTITY26",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[33] = new SqlParameter("@QUNATITY27",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[34] = new SqlParameter("@QUANTITY28",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[35] = new SqlParameter("@QUANTITY29",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[36] = new SqlParameter("@QUANTITY30",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[37] = new SqlParameter("@QUNATITY31",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[38] = new SqlParameter("@QUANTITY32",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[39] = new SqlParameter("@QUANTITY33",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[40] = new SqlParameter("@QUANTITY34",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[41] = new SqlParameter("@QUANTITY35",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[42] = new SqlParameter("@QUANTITY36",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[43] = new SqlParameter("@QUANTITY37",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[44] = new SqlParameter("@QUANTITY38",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[45] = new SqlParameter("@QUANTITY39",System.Data.SqlDbType.Decimal);
                paramSQLsysrecon[46] = new SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,107);

            



            // A new SqlParameter has a null Value. The string getters call Value.ToString(), which
            // would throw on null, so Clear gives every slot a typed zero or empty value before
            // any property is read.
            Clear();
        }


        
    // METHODS
    
    public override void Clear()
    {
        // Resets every slot to its type's empty value: 0 for the int at index 0, string.Empty for
        // indexes 1–4 and 46, and decimal 0 for indexes 5–45. _openStatus, _fileIsOpen and
        // _tableNumber are left unchanged.
        this.paramSQLsysrecon[0].Value = (int)0;
        this.paramSQLsysrecon[1].Value = (string)string.Empty;
        this.paramSQLsysrecon[2].Value = (string)string.Empty;
        this.paramSQLsysrecon[3].Value = (string)string.Empty;
        this.paramSQLsysrecon[4].Value = (string)string.Empty;
        this.paramSQLsysrecon[5].Value = (decimal)0;
        this.paramSQLsysrecon[6].Value = (decimal)0;
        this.paramSQLsysrecon[7].Value = (decimal)0;
        this.paramSQLsysrecon[8].Value = (decimal)0;
        this.paramSQLsysrecon[9].Value = (decimal)0;
        this.paramSQLsysrecon[10].Value = (decimal)0;
        this.paramSQLsysrecon[11].Value = (decimal)0;
        this.paramSQLsysrecon[12].Value = (decimal)0;
        this.paramSQLsysrecon[13].Value = (decimal)0;
        this.paramSQLsysrecon[14].Value = (decimal)0;
        this.paramSQLsysrecon[15].Value = (decimal)0;
        this.paramSQLsysrecon[16].Value = (decimal)0;
        this.paramSQLsysrecon[17].Value = (decimal)0;
        this.paramSQLsysrecon[18].Value = (decimal)0;
        this.paramSQLsysrecon[19].Value = (decimal)0;
        this.paramSQLsysrecon[20].Value = (decimal)0;
        this.paramSQLsysrecon[21].Value = (decimal)0;
        this.paramSQLsysrecon[22].Value = (decimal)0;
        this.paramSQLsysrecon[23].Value = (decimal)0;
        this.paramSQLsysrecon[24].Value = (decimal)0;
        this.paramSQLsysrecon[25].Value = (decimal)0;
        this.paramSQLsysrecon[26].Value = (decimal)0;
        this.paramSQLsysrecon[27].Value = (decimal)0;
        this.paramSQLsysrecon[28].Value = (decimal)0;
        this.paramSQLsysrecon[29].Value = (decimal)0;
        this.paramSQLsysrecon[30].Value = (decimal)0;
        this.paramSQLsysrecon[31].Value = (decimal)0;
        this.paramSQLsysrecon[32].Value = (decimal)0;
        this.paramSQLsysrecon[33].Value = (decimal)0;
        this.paramSQLsysrecon[34].Value = (decimal)0;
        this.paramSQLsysrecon[35].Value = (decimal)0;
        this.paramSQLsysrecon[36].Value = (decimal)0;
        this.paramSQLsysrecon[37].Value = (decimal)0;
        this.paramSQLsysrecon[38].Value = (decimal)0;
        this.paramSQLsysrecon[39].Value = (decimal)0;
        this.paramSQLsysrecon[40].Value = (decimal)0;
        this.paramSQLsysrecon[41].Value = (decimal)0;
        this.paramSQLsysrecon[42].Value = (decimal)0;
        this.paramSQLsysrecon[43].Value = (decimal)0;
        this.paramSQLsysrecon[44].Value = (decimal)0;
        this.paramSQLsysrecon[45].Value = (decimal)0;
        this.paramSQLsysrecon[46].Value = (string)string.Empty;
        // With _status false, a Reread called next does not touch the database, and _found stays
        // false.
        this._status = false;
        this._found = false;
    }

    /// <summary>
    /// Resets only the state flags. It makes no SqlInterface call and does not clear the buffer, so
    /// property values from the last record remain readable, and _tableNumber keeps its value.
    /// </summary>
    public override void Close()
    {
        this._status = false;
        this._found = false;
        this._fileIsOpen = false;
        this._openStatus = 0;
    }

    public override void Delete()
    {
         // The whole buffer is passed, so which row is removed depends on how SqlDeleteRecord uses
         // the current values. The buffer is not cleared afterwards.
         this.SqlInterface.SqlDeleteRecord(ref this.paramSQLsysrecon,this._tableNumber);
        // Clearing both flags means a following Reread skips the database until Find or Save
        // succeeds again.
        this._status = false;
        this._found = false;
    }
    /// <summary>
    /// Each shorter FileDef overload creates throwaway locals for the outputs the caller did not
    /// ask for and forwards to the seven-argument version. For example, FileDef(ref rows) gets only
    /// the row count from SqlGetTableStats and drops the maximum rows, columns and row length.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
        int MaximumNumberOfRows = 0;
        int NumberOfColumns = 0;
        int RowLength = 0;
        int Flags = 0;
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        this.FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows)
    {
        int NumberOfColumns = 0;
        int RowLength = 0;
        int Flags = 0;
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        this.FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns)
    {
        int RowLength = 0;
        int Flags = 0;
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        this.FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength)
    {
        int Flags = 0;
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        this.FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags)
    {
        int FileVersion = 0;
        string CompressionTable = string.Empty;
        this.FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }

    public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
        string CompressionTable = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    /// <summary>
    /// Flags is always 0, FileVersion always 1 and CompressionTable always empty. Only the four row
    /// and column figures come from the database, for the table number stored by Open.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
        Flags = 0;
        FileVersion = 1;
        CompressionTable = string.Empty;
        this.SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength);
    }

    /// <summary>
    /// Forwards with a local FileMode, so the caller receives only the name and open status.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
        int FileMode = 0;
        this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
    }

    /// <summary>
    /// Reports cached state without a database call: "sysrecon" plus the current _openStatus and
    /// _fileMode. For example, after Open and then a successful Find, OpenStatus comes back as 3.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
    }


    /// <summary>
    /// relativeOperator and index are passed unchanged to SqlGetRecord, which decides how to match
    /// the buffer's current values and returns true when it finds a row.
    /// </summary>
    public override void Find(ref bool FOUND,int relativeOperator, int index)
    {
        this._found = SqlInterface.SqlGetRecord(ref this.paramSQLsysrecon, this._tableNumber, relativeOperator, index);
        // Copying the result into _status means Reread is only allowed after a Find that found a
        // row.
        this._status = _found;
        // A miss does not lower _openStatus. A successful Find followed by a failed one still
        // leaves it at 3.
        if (this._found) _openStatus = 3;
        FOUND = this._found;
    }

    /// <summary>
    /// Gets the table number for the literal name "sysrecon". It neither clears the buffer nor
    /// resets _found, so values and the found flag from before Open stay in place.
    /// </summary>
    public override void Open()
    {
        this._tableNumber = SqlInterface.SqlOpenTable("sysrecon");
         this._fileIsOpen = true;
           // Forcing _status false means Reread does not query the database until Find or Save
           // succeeds.
           this._status = false;
        this._openStatus = 1;
    }

    /// <summary>
    /// Has no body, so calling it changes nothing for this record.
    /// </summary>
    public override void Relate()
    {}
        
    /// <summary>
    /// When _status is true, SqlReread refreshes the buffer and its result becomes both flags. When
    /// _status is false, the database is not touched and _status just takes the current _found. For
    /// example, after Find succeeds and Open runs again, Reread sets _status back to true without a
    /// query.
    /// </summary>
    public override void Reread()
    {
        if (this._status == true) this._found = SqlInterface.SqlReread(ref this.paramSQLsysrecon, this._tableNumber);
        this._status = this._found;
    }

    /// <summary>
    /// The whole buffer goes to SqlPutRecord, whose result becomes both flags. A true result
    /// enables Reread, and a false one makes Found() report false.
    /// </summary>
    public override void Save()
    {
         this._found = this.SqlInterface.SqlPutRecord(ref this.paramSQLsysrecon, this._tableNumber);
         this._status = this._found;
    }

    /// <summary>
    /// Passes no table number, so what is unlocked depends entirely on SqlUnlock.
    /// </summary>
    public override void Unlock()
    {
        SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// Truncates the table behind the stored table number. Whatever SqlTruncateTable returns, both
    /// flags end up false, _openStatus returns to 1 as after Open, and Clear empties the buffer.
    /// </summary>
    public override void ZeroFile()
    {
        this._found = this.SqlInterface.SqlTruncateTable(this._tableNumber);
        this._status = false;
        this._found = false;
        this._openStatus = 1;
        Clear();
    }











    // SUBROUTINES

    public void AddCurrentRowToTable(ref DataTable dt)
    {

      // Hands the caller's DataTable and the current buffer to the shared helper, so the values
      // written are exactly those in the 47 parameters at the time of the call.
      Brarara.Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLsysrecon);

    }



    public bool Contains(string ColumnName)
    {
        // The lookup depends on _tableNumber and the shared NexusFieldNames, so its result is only
        // meaningful after Open. The count passed is 47 parameters plus 0 overlap fields.
        return Brarara.Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLsysrecon.Length+this.overlapFieldNumbers.Length);

    }

    public DataTable CreateDataTable()
    {

        // Builds the table from the parameter array and names it after _fileName, "sysrecon".
        return Brarara.Utilities.CreateDataTable(this._fileName, ref this.paramSQLsysrecon);

    }

    /// <summary>
    /// Reports the last Find, Reread or Save outcome without querying the database.
    /// </summary>
    public bool Found()
    {
        return this._found;
    }




    public int MaxLength(string ColumnName)
    {

        // The answer depends on the parameter definitions set in the constructor, where only the
        // string columns were given a length (for example 10 for LOGNAME, 107 for SPARE_STR).
        return Brarara.Utilities.MaxLength(ColumnName, ref this.paramSQLsysrecon);

    }


    public int Ordinal(string ColumnName)
    {

        // Uses the same inputs as Contains, so it also depends on Open having set _tableNumber.
        return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLsysrecon.Length + this.overlapFieldNumbers.Length);

    }

 







    public int Precision(string ColumnName)
    {

        // Works from the parameter definitions; the constructor sets no precision on the decimal
        // parameters.
        return Brarara.Utilities.Precision(ColumnName, ref this.paramSQLsysrecon);

    }


    public int Scale(string ColumnName)
    {
 
        // Works from the parameter definitions; the constructor sets no scale on the decimal
        // parameters.
        return Brarara.Utilities.Scale(ColumnName, ref this.paramSQLsysrecon);
 
    }


    public int TableNumber()
    {

        // Returns 0 before Open, otherwise the handle SqlOpenTable returned.
        return this._tableNumber;

    }



        //PROPERTIES
            public int RECNUM
            {
                // The getter converts whatever the slot holds with Convert.ToInt32; the setter
                // stores the int as given.
                get { return Convert.ToInt32(paramSQLsysrecon[0].Value); }
                set { paramSQLsysrecon[0].Value = value; }
            }
            public string LOGNAME
            {
                // TrimEnd with an empty char array removes trailing white space, so "ABC   " reads
                // back as "ABC". The setter stores the value untrimmed; if null is assigned, Value
                // becomes null and this getter's ToString call throws NullReferenceException.
                get { return paramSQLsysrecon[1].Value.ToString().TrimEnd(new char[] { }); }
                set { paramSQLsysrecon[1].Value = value; }
            }
            public string PROGNAME
            {
                get { return paramSQLsysrecon[2].Value.ToString().TrimEnd(new char[] { }); }
                set { paramSQLsysrecon[2].Value = value; }
            }
            public string KEYSTR1
            {
                get { return paramSQLsysrecon[3].Value.ToString().TrimEnd(new char[] { }); }
                set { paramSQLsysrecon[3].Value = value; }
            }
            public string KEYSTR2
            {
                get { return paramSQLsysrecon[4].Value.ToString().TrimEnd(new char[] { }); }
                set { paramSQLsysrecon[4].Value = value; }
            }
            public decimal KEYNUM3
            {
                // Convert.ToDecimal turns the slot back into a decimal; after Clear it reads 0.
                get { return Convert.ToDecimal(paramSQLsysrecon[5].Value); ; }
                set { paramSQLsysrecon[5].Value = value; }
            }
            /// <summary>
            /// QUANTITY0 through QUANTITY39 map to slots 6 through 45 in order, so the slot is the
            /// suffix plus 6; for example, QUANTITY10 is slot 16 and QUANTITY39 is slot 45.
            /// </summary>
            public decimal QUANTITY0
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[6].Value); ; }
                set { paramSQLsysrecon[6].Value = value; }
            }
            public decimal QUANTITY1
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[7].Value); ; }
                set { paramSQLsysrecon[7].Value = value; }
            }
            public decimal QUANTITY2
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[8].Value); ; }
                set { paramSQLsysrecon[8].Value = value; }
            }
            public decimal QUANTITY3
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[9].Value); ; }
                set { paramSQLsysrecon[9].Value = value; }
            }
            public decimal QUANTITY4
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[10].Value); ; }
                set { paramSQLsysrecon[10].Value = value; }
            }
            public decimal QUANTITY5
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[11].Value); ; }
                set { paramSQLsysrecon[11].Value = value; }
            }
            public decimal QUANTITY6
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[12].Value); ; }
                set { paramSQLsysrecon[12].Value = value; }
            }
            public decimal QUANTITY7
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[13].Value); ; }
                set { paramSQLsysrecon[13].Value = value; }
            }
            public decimal QUANTITY8
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[14].Value); ; }
                set { paramSQLsysrecon[14].Value = value; }
            }
            public decimal QUANTITY9
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[15].Value); ; }
                set { paramSQLsysrecon[15].Value = value; }
            }
            public decimal QUANTITY10
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[16].Value); ; }
                set { paramSQLsysrecon[16].Value = value; }
            }
            public decimal QUANTITY11
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[17].Value); ; }
                set { paramSQLsysrecon[17].Value = value; }
            }
            public decimal QUANTITY12
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[18].Value); ; }
                set { paramSQLsysrecon[18].Value = value; }
            }
            public decimal QUANTITY13
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[19].Value); ; }
                set { paramSQLsysrecon[19].Value = value; }
            }
            public decimal QUANTITY14
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[20].Value); ; }
                set { paramSQLsysrecon[20].Value = value; }
            }
            public decimal QUANTITY15
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[21].Value); ; }
                set { paramSQLsysrecon[21].Value = value; }
            }
            public decimal QUANTITY16
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[22].Value); ; }
                set { paramSQLsysrecon[22].Value = value; }
            }
            public decimal QUANTITY17
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[23].Value); ; }
                set { paramSQLsysrecon[23].Value = value; }
            }
            public decimal QUANTITY18
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[24].Value); ; }
                set { paramSQLsysrecon[24].Value = value; }
            }
            public decimal QUANTITY19
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[25].Value); ; }
                set { paramSQLsysrecon[25].Value = value; }
            }
            public decimal QUANTITY20
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[26].Value); ; }
                set { paramSQLsysrecon[26].Value = value; }
            }
            public decimal QUANTITY21
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[27].Value); ; }
                set { paramSQLsysrecon[27].Value = value; }
            }
            public decimal QUANTITY22
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[28].Value); ; }
                set { paramSQLsysrecon[28].Value = value; }
            }
            public decimal QUANTITY23
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[29].Value); ; }
                set { paramSQLsysrecon[29].Value = value; }
            }
            public decimal QUANTITY24
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[30].Value); ; }
                set { paramSQLsysrecon[30].Value = value; }
            }
            public decimal QUANTITY25
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[31].Value); ; }
                set { paramSQLsysrecon[31].Value = value; }
            }
            public decimal QUANTITY26
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[32].Value); ; }
                set { paramSQLsysrecon[32].Value = value; }
            }
            public decimal QUNATITY27
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[33].Value); ; }
                set { paramSQLsysrecon[33].Value = value; }
            }
            public decimal QUANTITY28
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[34].Value); ; }
                set { paramSQLsysrecon[34].Value = value; }
            }
            public decimal QUANTITY29
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[35].Value); ; }
                set { paramSQLsysrecon[35].Value = value; }
            }
            public decimal QUANTITY30
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[36].Value); ; }
                set { paramSQLsysrecon[36].Value = value; }
            }
            public decimal QUNATITY31
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[37].Value); ; }
                set { paramSQLsysrecon[37].Value = value; }
            }
            public decimal QUANTITY32
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[38].Value); ; }
                set { paramSQLsysrecon[38].Value = value; }
            }
            public decimal QUANTITY33
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[39].Value); ; }
                set { paramSQLsysrecon[39].Value = value; }
            }
            public decimal QUANTITY34
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[40].Value); ; }
                set { paramSQLsysrecon[40].Value = value; }
            }
            public decimal QUANTITY35
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[41].Value); ; }
                set { paramSQLsysrecon[41].Value = value; }
            }
            public decimal QUANTITY36
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[42].Value); ; }
                set { paramSQLsysrecon[42].Value = value; }
            }
            public decimal QUANTITY37
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[43].Value); ; }
                set { paramSQLsysrecon[43].Value = value; }
            }
            public decimal QUANTITY38
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[44].Value); ; }
                set { paramSQLsysrecon[44].Value = value; }
            }
            public decimal QUANTITY39
            {
                get { return Convert.ToDecimal(paramSQLsysrecon[45].Value); ; }
                set { paramSQLsysrecon[45].Value = value; }
            }
            /// <summary>
            /// Last slot, 46, declared as VarChar of length 107 in the constructor. It is read with
            /// the same trailing white-space trim as the other strings.
            /// </summary>
            public string SPARE_STR
            {
                get { return paramSQLsysrecon[46].Value.ToString().TrimEnd(new char[] { }); }
                set { paramSQLsysrecon[46].Value = value; }
            }


            /// <summary>
            /// Positional access using the same slot numbers as the constructor. Values come back
            /// boxed as object, converted the same way as the matching named property.
            /// </summary>
            public object this[int index]
            {
                get
                {
                    switch (index)
                    {
                    // Slot 0 is the only int column; slots 1–4 and 46 are strings and slots 5–45
                    // are decimals.
                    case 0: return Convert.ToInt32(paramSQLsysrecon[0].Value);
                    case 1: return paramSQLsysrecon[1].Value.ToString().TrimEnd(new char[]{});
                    case 2: return paramSQLsysrecon[2].Value.ToString().TrimEnd(new char[]{});
                    case 3: return paramSQLsysrecon[3].Value.ToString().TrimEnd(new char[]{});
                    case 4: return paramSQLsysrecon[4].Value.ToString().TrimEnd(new char[]{});
                    // The decimal cases convert on read, so a value stored through the setter as a
                    // boxed int, such as this[6] = 5, reads back as 5m. A non-numeric string
                    // stored there makes Convert.ToDecimal throw FormatException on read.
                    case 5: return Convert.ToDecimal(paramSQLsysrecon[5].Value);
                    case 6: return Convert.ToDecimal(paramSQLsysrecon[6].Value);
                    case 7: return Convert.ToDecimal(paramSQLsysrecon[7].Value);
                    case 8: return Convert.ToDecimal(paramSQLsysrecon[8].Value);
                    case 9: return Convert.ToDecimal(paramSQLsysrecon[9].Value);
                    case 10: return Convert.ToDecimal(paramSQLsysrecon[10].Value);
                    case 11: return Convert.ToDecimal(paramSQLsysrecon[11].Value);
                    case 12: return Convert.ToDecimal(paramSQLsysrecon[12].Value);
                    case 13: return Convert.ToDecimal(paramSQLsysrecon[13].Value);
                    case 14: return Convert.ToDecimal(paramSQLsysrecon[14].Value);
                    case 15: return Convert.ToDecimal(paramSQLsysrecon[15].Value);
                    case 16: return Convert.ToDecimal(paramSQLsysrecon[16].Value);
                    case 17: return Convert.ToDecimal(paramSQLsysrecon[17].Value);
                    case 18: return Convert.ToDecimal(paramSQLsysrecon[18].Value);
                    case 19: return Convert.ToDecimal(paramSQLsysrecon[19].Value);
                    case 20: return Convert.ToDecimal(paramSQLsysrecon[20].Value);
                    case 21: return Convert.ToDecimal(paramSQLsysrecon[21].Value);
                    case 22: return Convert.ToDecimal(paramSQLsysrecon[22].Value);
                    case 23: return Convert.ToDecimal(paramSQLsysrecon[23].Value);
                    case 24: return Convert.ToDecimal(paramSQLsysrecon[24].Value);
                    case 25: return Convert.ToDecimal(paramSQLsysrecon[25].Value);
                    case 26: return Convert.ToDecimal(paramSQLsysrecon[26].Value);
                    case 27: return Convert.ToDecimal(paramSQLsysrecon[27].Value);
                    case 28: return Convert.ToDecimal(paramSQLsysrecon[28].Value);
                    case 29: return Convert.ToDecimal(paramSQLsysrecon[29].Value);
                    case 30: return Convert.ToDecimal(paramSQLsysrecon[30].Value);
                    case 31: return Convert.ToDecimal(paramSQLsysrecon[31].Value);
                    case 32: return Convert.ToDecimal(paramSQLsysrecon[32].Value);
                    case 33: return Convert.ToDecimal(paramSQLsysrecon[33].Value);
                    case 34: return Convert.ToDecimal(paramSQLsysrecon[34].Value);
                    case 35: return Convert.ToDecimal(paramSQLsysrecon[35].Value);
                    case 36: return Convert.ToDecimal(paramSQLsysrecon[36].Value);
                    case 37: return Convert.ToDecimal(paramSQLsysrecon[37].Value);
                    case 38: return Convert.ToDecimal(paramSQLsysrecon[38].Value);
                    case 39: return Convert.ToDecimal(paramSQLsysrecon[39].Value);
                    case 40: return Convert.ToDecimal(paramSQLsysrecon[40].Value);
                    case 41: return Convert.ToDecimal(paramSQLsysrecon[41].Value);
                    case 42: return Convert.ToDecimal(paramSQLsysrecon[42].Value);
                    case 43: return Convert.ToDecimal(paramSQLsysrecon[43].Value);
                    case 44: return Convert.ToDecimal(paramSQLsysrecon[44].Value);
                    case 45: return Convert.ToDecimal(paramSQLsysrecon[45].Value);
                    case 46: return paramSQLsysrecon[46].Value.ToString().TrimEnd(new char[]{});
                   // Any index outside 0–46, for example -1 or 47, returns string.Empty instead of
                   // throwing.
                   default:
                    return string.Empty;

                    }
                }

                // Stores the value without type conversion, so the parameter holds whatever type
                // the caller passed until the getter or SqlInterface converts it. An index outside
                // 0–46 matches no case and is ignored without error.
                set
                {
                    switch (index)
                    {
                    case 0: paramSQLsysrecon[0].Value = value; break;
                    case 1: paramSQLsysrecon[1].Value = value; break;
                    case 2: paramSQLsysrecon[2].Value = value; break;
                    case 3: paramSQLsysrecon[3].Value = value; break;
                    case 4: paramSQLsysrecon[4].Value = value; break;
                    case 5: paramSQLsysrecon[5].Value = value; break;
                    case 6: paramSQLsysrecon[6].Value = value; break;
                    case 7: paramSQLsysrecon[7].Value = value; break;
                    case 8: paramSQLsysrecon[8].Value = value; break;
                    case 9: paramSQLsysrecon[9].Value = value; break;
                    case 10: paramSQLsysrecon[10].Value = value; break;
                    case 11: paramSQLsysrecon[11].Value = value; break;
                    case 12: paramSQLsysrecon[12].Value = value; break;
                    case 13: paramSQLsysrecon[13].Value = value; break;
                    case 14: paramSQLsysrecon[14].Value = value; break;
                    case 15: paramSQLsysrecon[15].Value = value; break;
                    case 16: paramSQLsysrecon[16].Value = value; break;
                    case 17: paramSQLsysrecon[17].Value = value; break;
                    case 18: paramSQLsysrecon[18].Value = value; break;
                    case 19: paramSQLsysrecon[19].Value = value; break;
                    case 20: paramSQLsysrecon[20].Value = value; break;
                    case 21: paramSQLsysrecon[21].Value = value; break;
                    case 22: paramSQLsysrecon[22].Value = value; break;
                    case 23: paramSQLsysrecon[23].Value = value; break;
                    case 24: paramSQLsysrecon[24].Value = value; break;
                    case 25: paramSQLsysrecon[25].Value = value; break;
                    case 26: paramSQLsysrecon[26].Value = value; break;
                    case 27: paramSQLsysrecon[27].Value = value; break;
                    case 28: paramSQLsysrecon[28].Value = value; break;
                    case 29: paramSQLsysrecon[29].Value = value; break;
                    case 30: paramSQLsysrecon[30].Value = value; break;
                    case 31: paramSQLsysrecon[31].Value = value; break;
                    case 32: paramSQLsysrecon[32].Value = value; break;
                    case 33: paramSQLsysrecon[33].Value = value; break;
                    case 34: paramSQLsysrecon[34].Value = value; break;
                    case 35: paramSQLsysrecon[35].Value = value; break;
                    case 36: paramSQLsysrecon[36].Value = value; break;
                    case 37: paramSQLsysrecon[37].Value = value; break;
                    case 38: paramSQLsysrecon[38].Value = value; break;
                    case 39: paramSQLsysrecon[39].Value = value; break;
                    case 40: paramSQLsysrecon[40].Value = value; break;
                    case 41: paramSQLsysrecon[41].Value = value; break;
                    case 42: paramSQLsysrecon[42].Value = value; break;
                    case 43: paramSQLsysrecon[43].Value = value; break;
                    case 44: paramSQLsysrecon[44].Value = value; break;
                    case 45: paramSQLsysrecon[45].Value = value; break;
                    case 46: paramSQLsysrecon[46].Value = value; break;
                    }
                }
            }

           
    }}
