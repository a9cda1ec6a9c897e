/*
 * Wraps one database table as a record buffer: an array of 56 SqlParameter objects holds the
 * current row, one named parameter per column, and the typed properties and the integer indexer
 * read and write their Value slots. Lifecycle methods pass that array by reference, with a table
 * number, to a SqlInterface that does the finding, saving, rereading, deleting and truncating.
 * Only Open sets the table number, so Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and
 * Ordinal pass 0 until Open has run. After each call the flags _found and _status record whether
 * the buffer is backed by a row. _openStatus is 0 at first and after Close, 1 after Open or
 * ZeroFile, and 3 after a successful Find.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Each instance owns its own parameter array, so two instances over the same table hold
    /// independent current rows and never see each other's unsaved edits. Members marked override
    /// implement AbstractTable; the utility methods, named properties and indexer further down are
    /// specific to this column set.
    /// </summary>
    public class Syscnseq: AbstractTable
    {
        /// <summary>
        /// Target of every database call made by this class; assigned once in the constructor from
        /// the reference the caller passes in.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// True from Open until Close; Clear, Delete, Save and ZeroFile leave it as it is.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread that reached the database, and the value Found()
        /// returns. Clear, Close, Delete and ZeroFile reset it to false; Open does not touch it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gate for Reread, which only queries the database while this is true. Find, Save and
        /// Reread copy _found into it; Open, Clear, Close, Delete and ZeroFile set it to false.
        /// </summary>
        internal bool _status;

        /// <summary>
        /// Handle returned by SqlOpenTable and passed to every table-level SqlInterface call and to
        /// the name lookups in Contains and Ordinal. It keeps the int default 0 until Open runs,
        /// and Close does not reset it.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Handed out by FileStat as its FileMode output.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Reported by FileStat. Trace: 0 on construction, 1 after Open, 3 after a Find that
        /// matches, 0 after Close. A Find that misses, and every Save, Delete and Reread, leave it
        /// unchanged.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Helper that builds DataTables and answers column questions from the parameter array;
        /// each table object creates its own.
        /// </summary>
        internal Utilities Utilities = new Utilities();


//----------------------------------------C Fields ---------------------------------------

        internal System.Data.SqlClient.SqlParameter[] paramSQLsyscnseq = new System.Data.SqlClient.SqlParameter[56];

        /// <summary>
        /// Midnight on 1 January 1900, parsed by Convert.ToDateTime with the current culture when
        /// the instance is created.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        /// <summary>
        /// Midnight on 1 January 1753, parsed in the same way when the instance is created.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// FileStat returns this name and CreateDataTable passes it to Utilities. Open passes its
        /// own literal "syscnseq" to SqlOpenTable, so renaming the table means changing both
        /// places.
        /// </summary>
        internal string _fileName = "syscnseq";

        /// <summary>
        /// Empty, so the column count that Contains and Ordinal hand to Utilities is the parameter
        /// array's length alone: 56 + 0 = 56.
        /// </summary>
        internal int[] overlapFieldNumbers = {  };


//---------------------------------------- Constructor -------------------------------------
    
        public Syscnseq(ref SqlInterface SQLInt)
        { 
            // The SqlInterface reference is stored first. Each statement after it builds one
            // parameter with its @-prefixed name and SqlDbType, and VarChar ones also get a
            // maximum size: 10 for CODE, 30 for DESCRIPTION, 50 for the two PROG columns, 15 for
            // each KEY_NAME column and 66 for SPARE_STR. Decimal parameters are created without an
            // explicit precision or scale.
            this.SqlInterface = SQLInt;

            // Each slot comes from the ESq member of the same name, and the properties, the
            // indexer and Clear address the array the same way. An ESq value outside 0 to 55 would
            // throw IndexOutOfRangeException here. Adding a column means growing the array and
            // adding an ESq member, a line here, a line in Clear, a property and two indexer
            // cases.
            paramSQLsyscnseq[(int)ESq.RECNUM] = new System.Data.SqlClient.SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
            paramSQLsyscnseq[(int)ESq.CODE] = new System.Data.SqlClient.SqlParameter("@CODE",System.Data.SqlDbType.VarChar,10);
            paramSQLsyscnseq[(int)ESq.DESCRIPTION] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION",System.Data.SqlDbType.VarChar,30);
            // A column name that starts with a digit has a leading underscore only on the C# side
            // (ESq._132_COL_1 and property _132_COL_1). The SQL parameter name is @132_COL_1,
            // without the underscore.
            paramSQLsyscnseq[(int)ESq._132_COL_1] = new System.Data.SqlClient.SqlParameter("@132_COL_1",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._132_COL_2] = new System.Data.SqlClient.SqlParameter("@132_COL_2",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._132_COL_3] = new System.Data.SqlClient.SqlParameter("@132_COL_3",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._132_COL_4] = new System.Data.SqlClient.SqlParameter("@132_COL_4",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._132_COL_5] = new System.Data.SqlClient.SqlParameter("@132_COL_5",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._132_COL_6] = new System.Data.SqlClient.SqlParameter("@132_COL_6",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._132_COL_7] = new System.Data.SqlClient.SqlParameter("@132_COL_7",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._132_COL_8] = new System.Data.SqlClient.SqlParameter("@132_COL_8",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._80_COL_1] = new System.Data.SqlClient.SqlParameter("@80_COL_1",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._80_COL_2] = new System.Data.SqlClient.SqlParameter("@80_COL_2",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._80_COL_3] = new System.Data.SqlClient.SqlParameter("@80_COL_3",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._80_COL_4] = new System.Data.SqlClient.SqlParameter("@80_COL_4",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._80_COL_5] = new System.Data.SqlClient.SqlParameter("@80_COL_5",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._80_COL_6] = new System.Data.SqlClient.SqlParameter("@80_COL_6",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._80_COL_7] = new System.Data.SqlClient.SqlParameter("@80_COL_7",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._80_COL_8] = new System.Data.SqlClient.SqlParameter("@80_COL_8",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._132_COL_DEPTH] = new System.Data.SqlClient.SqlParameter("@132_COL_DEPTH",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._80_COL_DEPTH] = new System.Data.SqlClient.SqlParameter("@80_COL_DEPTH",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq._132_COL_PROG] = new System.Data.SqlClient.SqlParameter("@132_COL_PROG",System.Data.SqlDbType.VarChar,50);
            paramSQLsyscnseq[(int)ESq._80_COL_PROG] = new System.Data.SqlClient.SqlParameter("@80_COL_PROG",System.Data.SqlDbType.VarChar,50);
            // BY_ON_1 to BY_ON_8 and BY_OFF_1 to BY_OFF_8 make sixteen decimal parameters, built
            // in two runs of eight, each in its own slot.
            paramSQLsyscnseq[(int)ESq.BY_ON_1] = new System.Data.SqlClient.SqlParameter("@BY_ON_1",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_ON_2] = new System.Data.SqlClient.SqlParameter("@BY_ON_2",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_ON_3] = new System.Data.SqlClient.SqlParameter("@BY_ON_3",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_ON_4] = new System.Data.SqlClient.SqlParameter("@BY_ON_4",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_ON_5] = new System.Data.SqlClient.SqlParameter("@BY_ON_5",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_ON_6] = new System.Data.SqlClient.SqlParameter("@BY_ON_6",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_ON_7] = new System.Data.SqlClient.SqlParameter("@BY_ON_7",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_ON_8] = new System.Data.SqlClient.SqlParameter("@BY_ON_8",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_OFF_1] = new System.Data.SqlClient.SqlParameter("@BY_OFF_1",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_OFF_2] = new System.Data.SqlClient.SqlParameter("@BY_OFF_2",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_OFF_3] = new System.Data.SqlClient.SqlParameter("@BY_OFF_3",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_OFF_4] = new System.Data.SqlClient.SqlParameter("@BY_OFF_4",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_OFF_5] = new System.Data.SqlClient.SqlParameter("@BY_OFF_5",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_OFF_6] = new System.Data.SqlClient.SqlParameter("@BY_OFF_6",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_OFF_7] = new System.Data.SqlClient.SqlParameter("@BY_OFF_7",System.Data.SqlDbType.Decimal);
            paramSQLsyscnseq[(int)ESq.BY_OFF_8] = new System.Data.SqlClient.SqlParameter("@BY_OFF_8",System.Data.SqlDbType.Decimal);
            // There are sixteen KEY_NAME parameters, each VarChar of size 15. The size is only
            // declared here, and neither the named setters nor the indexer check a value's length
            // against it.
            paramSQLsyscnseq[(int)ESq.KEY_NAME_EXIT] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_EXIT",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_HELP] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_HELP",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_OPTS] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_OPTS",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_USER1] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_USER1",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_USER2] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_USER2",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_USER3] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_USER3",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_USER4] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_USER4",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_USER5] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_USER5",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_DELETE] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_DELETE",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_CLEAR] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_CLEAR",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_SAVE] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_SAVE",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_NEXT] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_NEXT",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_PREV] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_PREV",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_FIND] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_FIND",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_INS_CH] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_INS_CH",System.Data.SqlDbType.VarChar,15);
            paramSQLsyscnseq[(int)ESq.KEY_NAME_DEL_CH] = new System.Data.SqlClient.SqlParameter("@KEY_NAME_DEL_CH",System.Data.SqlDbType.VarChar,15);
            // SPARE_STR is the 56th parameter and fills the last of the array's 56 slots.
            paramSQLsyscnseq[(int)ESq.SPARE_STR] = new System.Data.SqlClient.SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,66);

            // Clear gives every Value a typed default before any property can be read. A new
            // SqlParameter's Value is null, so without this call the string getters would throw
            // NullReferenceException on ToString, while Convert.ToInt32 and Convert.ToDecimal of
            // null would quietly return 0.
            Clear();
     
        }


// ----------------------------- Abstract Methods -------------------------------------

        public override void Clear()
        {

           // Resets the buffer to an empty record: RECNUM 0, every decimal column 0m, every
           // VarChar column string.Empty. The boxed types match each parameter's SqlDbType (int
           // for RECNUM, decimal for Decimal, string for VarChar), so whatever later reads the
           // array sees values of the declared kind.
           paramSQLsyscnseq[(int)ESq.RECNUM].Value = (int)0;
           paramSQLsyscnseq[(int)ESq.CODE].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.DESCRIPTION].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq._132_COL_1].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._132_COL_2].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._132_COL_3].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._132_COL_4].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._132_COL_5].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._132_COL_6].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._132_COL_7].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._132_COL_8].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._80_COL_1].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._80_COL_2].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._80_COL_3].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._80_COL_4].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._80_COL_5].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._80_COL_6].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._80_COL_7].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._80_COL_8].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._132_COL_DEPTH].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._80_COL_DEPTH].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq._132_COL_PROG].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq._80_COL_PROG].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.BY_ON_1].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_ON_2].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_ON_3].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_ON_4].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_ON_5].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_ON_6].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_ON_7].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_ON_8].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_OFF_1].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_OFF_2].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_OFF_3].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_OFF_4].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_OFF_5].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_OFF_6].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_OFF_7].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.BY_OFF_8].Value = (decimal)0;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_EXIT].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_HELP].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_OPTS].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_USER1].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_USER2].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_USER3].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_USER4].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_USER5].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_DELETE].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_CLEAR].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_SAVE].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_NEXT].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_PREV].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_FIND].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_INS_CH].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.KEY_NAME_DEL_CH].Value = string.Empty;
           paramSQLsyscnseq[(int)ESq.SPARE_STR].Value = string.Empty;

 
            // Both flags drop to false, so after Clear Found() is false and Reread does nothing
            // until a Find or Save succeeds. _fileIsOpen, _openStatus and _tableNumber are left
            // alone, so clearing an open table keeps it open and still bound to the same handle.
            _status = false;
            _found = false;

  
        }


        public override void Close()
        {

                        // Only local state changes: Close calls nothing in SqlInterface, keeps the
                        // parameter values, and keeps _tableNumber, so TableNumber() still returns
                        // the old handle after Close.
                        _status = false;
            _found = false;

  
             _fileIsOpen = false;
            _openStatus = 0;


        }

        public override void Delete()
        {

             // Passes the whole buffer and the table number to SqlDeleteRecord, whether or not a
             // Find has succeeded first, and reads no result from it. Because the array is passed
             // by ref, the callee can replace the array object itself, not just its values.
             this.SqlInterface.SqlDeleteRecord(ref paramSQLsyscnseq, _tableNumber);

            // Afterwards Found() is false. Delete does not call Clear, so this method leaves the
            // field values in the buffer and the properties keep returning them until Clear or
            // another Find.
            _status = false;
            _found = false;

  
        }

        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter overload declares zeroed locals for the outputs it does not expose and
            // forwards to the seven-argument form, so every overload ends in the same
            // SqlGetTableStats call. Example: FileDef(ref rows) fills rows and drops the maximum,
            // column count, row length and the three constant outputs.
            int MaximumNumberOfRows = 0 ;
            int NumberOfColumns = 0 ;
            int RowLength = 0; 
            int Flags = 0;
            int FileVersion = 0 ;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            // Same chain, this time giving the caller both the current and the maximum row counts.
            int NumberOfColumns = 0 ;
            int RowLength = 0; 
            int Flags = 0;
            int FileVersion = 0 ;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            // Adds the column count to what the caller gets back; the row length and later outputs
            // are still dropped.
            int RowLength = 0; 
            int Flags = 0;
            int FileVersion = 0 ;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            // Gives back the four size figures that SqlGetTableStats fills; Flags, FileVersion and
            // CompressionTable stay local.
            int Flags = 0;
            int FileVersion = 0 ;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            // Also gives back Flags, which the seven-argument form always sets to 0.
            int FileVersion = 0 ;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            // Only CompressionTable is still local; the caller also receives FileVersion, which
            // comes back as 1.
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are fixed here, not read from the database. Whatever the caller
            // passed in, Flags returns 0, FileVersion 1 and CompressionTable empty.
            Flags = 0 ;
            FileVersion = 1 ;
            CompressionTable = string.Empty;

    
             // The four size figures come only from SqlGetTableStats for the handle from Open;
             // before Open the call is made with table number 0.
             this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // The local receives _fileMode and is discarded, so this overload reports only the
            // name and the open status.
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);

        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {

            // Reports stored fields and calls nothing in SqlInterface. Example: after Open and
            // then a Find that matches, a caller gets Filename "syscnseq" and OpenStatus 3; after
            // a later Close, OpenStatus 0.
            Filename = _fileName; 
            OpenStatus = _openStatus;
            FileMode = _fileMode;  

        }
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
     

            // relativeOperator and index go to SqlGetRecord unchanged, with the buffer passed by
            // ref. The buffer's contents after the call are what the properties and the indexer
            // then return, and the boolean result becomes _found.
            _found = this.SqlInterface.SqlGetRecord(ref paramSQLsyscnseq, _tableNumber, relativeOperator, index);
            // _status follows _found, so Reread only queries again after a hit.
            _status = _found ;
            // Only a hit moves _openStatus to 3. A miss leaves it where it was, for example 1
            // right after Open, or 3 if an earlier Find had matched.
            if (_found)
            { 
                _openStatus = 3;
            }
            // The ref argument gets the same value Found() returns afterwards, so callers can test
            // either one.
            FOUND = _found;
  
        }

        public override void Open()
        {

  
              // The table name here is a literal that matches _fileName, and the returned handle
              // is kept for every later call on this instance.
              _tableNumber = this.SqlInterface.SqlOpenTable("syscnseq");

            // _status is set to false so that Reread cannot run before a Find or Save. _found is
            // not touched, so Found() still returns whatever it held before Open.
            _fileIsOpen = true ;
            _status = false;

            // 1 stands for open with no matched row; a Find that matches raises it to 3, and Close
            // returns it to 0.
            _openStatus = 1;


        }

        public override void Relate()
        {



        }

        public override void Reread()
        {

             // Only a buffer whose last Find, Save or Reread succeeded (status true) is refreshed;
             // otherwise the database is not called at all.
             if (_status)
             {  
                 _found = this.SqlInterface.SqlReread(ref paramSQLsyscnseq, _tableNumber);
                 

             }
             // Trace: after a hit, status is true; SqlReread returns false, so _found and then
             // _status become false, and a second Reread does nothing. With status false, _found
             // is kept and copied into _status.
             _status = _found;
        }

        public override void Save()
        {

             // SqlPutRecord receives the whole buffer, and its boolean result becomes both _found
             // and _status. After a successful Save, Found() is true and Reread may refresh the
             // saved row; a failed Save leaves both false. _openStatus is unchanged either way.
             _found = this.SqlInterface.SqlPutRecord(ref paramSQLsyscnseq, _tableNumber); 
                
            _status = _found;

     
        }

        public override void Unlock()
        {

             // The call carries neither the table number nor the buffer, so nothing in it names
             // this table.
             this.SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
 

             // The result of SqlTruncateTable is stored in _found but replaced by false below, so
             // after ZeroFile Found() is false whatever the truncate returned.
             _found = this.SqlInterface.SqlTruncateTable(_tableNumber); 

            _status = false;
            _found = false;

            // ZeroFile puts the object back into the just-opened state: open status 1, no current
            // row and, through Clear, an empty buffer. _fileIsOpen and the table handle stay as
            // they were.
            _openStatus = 1;
        
            Clear();
        }


//--------- Utility methods -----------

        public void AddCurrentRowToTable(ref DataTable dt)
        {

            // Passes both the DataTable and the parameter array by ref. CreateDataTable builds its
            // table from the same array, so a table it returns has the columns this method fills.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsyscnseq);

        }


        public bool Contains(string ColumnName)
        {
     
             // Unlike MaxLength, Precision and Scale, this lookup uses
             // SqlInterface.NexusFieldNames for this table number rather than the parameter array,
             // with a column count of 56 + 0 = 56. Before Open the table number passed is 0.
             return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsyscnseq.Length + overlapFieldNumbers.Length));

        }


        public DataTable CreateDataTable()
        {

            // The DataTable is named from _fileName and built from the parameter array, so its
            // columns follow the constructor's parameters.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsyscnseq);

        }

        public bool Found()
        {

            // Result of the last Find, Save or Reread, or false after Clear, Close, Delete or
            // ZeroFile; Open leaves it unchanged.
            return _found;

        }


        public int MaxLength(string ColumnName)
        {
    
            // Answered from the parameter array, whose VarChar sizes were set in the constructor,
            // for example 10 for CODE and 15 for each KEY_NAME column.
            return Utilities.MaxLength(ColumnName, ref paramSQLsyscnseq);
        }

        public int Ordinal(string ColumnName)
        {
     
            // Same source and count as Contains: the field-name list kept for this table number,
            // searched across 56 + 0 entries.
            return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber,  (paramSQLsyscnseq.Length + overlapFieldNumbers.Length));

        }
    
        public int Precision(string ColumnName)
        {
     
             // Answered from the parameter array, not from the database; the constructor sets no
             // explicit precision on the Decimal parameters.
             return Utilities.Precision(ColumnName, ref paramSQLsyscnseq);

        }

        public int Scale(string ColumnName)
        {
     
             // Also read from the parameter array; the constructor sets no explicit scale on the
             // Decimal parameters.
             return Utilities.Scale(ColumnName, ref paramSQLsyscnseq);

        }

        public int TableNumber()
        {

            // 0 until Open runs; Close leaves the old handle in place.
            return _tableNumber;

        }

//-------------------------- Structured Properties ---------

        public int RECNUM 
         {
        
            get 
            { 

                // Convert.ToInt32 accepts whatever object is stored there: an int from Clear or
                // this setter, or a string or decimal stored through the indexer. For example "42"
                // gives 42, and 2.5m rounds half to even, giving 2.
                return Convert.ToInt32(paramSQLsyscnseq[(int)ESq.RECNUM].Value);
            } 
            set 
            { 
                // The typed setter means only ints reach this slot by this route; the indexer can
                // store other types in the same slot.
                paramSQLsyscnseq[(int)ESq.RECNUM].Value = value;
            } 
        } 

        public string CODE 
         {
        
            get 
            { 

                // Trailing spaces are dropped only on read: a stored "AB   " reads back as "AB"
                // while the slot keeps the spaces. A null Value would make ToString throw
                // NullReferenceException.
                return paramSQLsyscnseq[(int)ESq.CODE].Value.ToString().TrimEnd();
            } 
            set 
            { 
                // Stored as given, with no trimming and no check against the size 10 declared in
                // the constructor.
                paramSQLsyscnseq[(int)ESq.CODE].Value = value;
            } 
        } 

        public string DESCRIPTION 
         {
        
            get 
            { 

                // Same read rule as CODE: trailing spaces are trimmed, leading ones are kept, and
                // the declared size is 30.
                return paramSQLsyscnseq[(int)ESq.DESCRIPTION].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.DESCRIPTION].Value = value;
            } 
        } 

        public decimal _132_COL_1 
         {
        
            get 
            { 

                // Convert.ToDecimal returns a boxed decimal unchanged, parses a string stored
                // through the indexer with the current culture ("12.5" gives 12.5 where the
                // decimal separator is a dot), and would throw InvalidCastException on
                // DBNull.Value.
                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_1].Value);
            } 
            set 
            { 
                // Typed decimal setter. The eight _132_COL properties and the eight _80_COL
                // properties all follow this pattern, each bound to its own slot.
                paramSQLsyscnseq[(int)ESq._132_COL_1].Value = value;
            } 
        } 

        public decimal _132_COL_2 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_2].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._132_COL_2].Value = value;
            } 
        } 

        public decimal _132_COL_3 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_3].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._132_COL_3].Value = value;
            } 
        } 

        public decimal _132_COL_4 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_4].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._132_COL_4].Value = value;
            } 
        } 

        public decimal _132_COL_5 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_5].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._132_COL_5].Value = value;
            } 
        } 

        public decimal _132_COL_6 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_6].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._132_COL_6].Value = value;
            } 
        } 

        public decimal _132_COL_7 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_7].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._132_COL_7].Value = value;
            } 
        } 

        public decimal _132_COL_8 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_8].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._132_COL_8].Value = value;
            } 
        } 

        public decimal _80_COL_1 
         {
        
            get 
            { 

                // The _80_COL properties use parameters separate from the _132_COL ones, so
                // writing _132_COL_1 never changes _80_COL_1.
                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_1].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_1].Value = value;
            } 
        } 

        public decimal _80_COL_2 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_2].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_2].Value = value;
            } 
        } 

        public decimal _80_COL_3 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_3].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_3].Value = value;
            } 
        } 

        public decimal _80_COL_4 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_4].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_4].Value = value;
            } 
        } 

        public decimal _80_COL_5 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_5].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_5].Value = value;
            } 
        } 

        public decimal _80_COL_6 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_6].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_6].Value = value;
            } 
        } 

        public decimal _80_COL_7 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_7].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_7].Value = value;
            } 
        } 

        public decimal _80_COL_8 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_8].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_8].Value = value;
            } 
        } 

        public decimal _132_COL_DEPTH 
         {
        
            get 
            { 

                // _132_COL_DEPTH and _80_COL_DEPTH are plain decimal slots like the columns above,
                // both 0 after Clear, with no range enforced by their setters.
                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_DEPTH].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._132_COL_DEPTH].Value = value;
            } 
        } 

        public decimal _80_COL_DEPTH 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_DEPTH].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_DEPTH].Value = value;
            } 
        } 

        public string _132_COL_PROG 
         {
        
            get 
            { 

                // Trimmed on read like the other VarChar columns; the constructor declares size 50
                // for both PROG columns.
                return paramSQLsyscnseq[(int)ESq._132_COL_PROG].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._132_COL_PROG].Value = value;
            } 
        } 

        public string _80_COL_PROG 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq._80_COL_PROG].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq._80_COL_PROG].Value = value;
            } 
        } 

        public decimal BY_ON_1 
         {
        
            get 
            { 

                // The sixteen BY_ON and BY_OFF properties are independent decimal slots. None of
                // their setters links one slot to another or enforces a range, so, for example,
                // BY_ON_1 = 5 and BY_OFF_1 = 3 are stored exactly as given.
                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_1].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_ON_1].Value = value;
            } 
        } 

        public decimal BY_ON_2 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_2].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_ON_2].Value = value;
            } 
        } 

        public decimal BY_ON_3 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_3].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_ON_3].Value = value;
            } 
        } 

        public decimal BY_ON_4 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_4].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_ON_4].Value = value;
            } 
        } 

        public decimal BY_ON_5 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_5].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_ON_5].Value = value;
            } 
        } 

        public decimal BY_ON_6 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_6].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_ON_6].Value = value;
            } 
        } 

        public decimal BY_ON_7 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_7].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_ON_7].Value = value;
            } 
        } 

        public decimal BY_ON_8 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_8].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_ON_8].Value = value;
            } 
        } 

        public decimal BY_OFF_1 
         {
        
            get 
            { 

                // Same conversion rule as the BY_ON getters; an int stored through the indexer,
                // such as 7, comes back as 7m.
                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_1].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_OFF_1].Value = value;
            } 
        } 

        public decimal BY_OFF_2 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_2].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_OFF_2].Value = value;
            } 
        } 

        public decimal BY_OFF_3 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_3].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_OFF_3].Value = value;
            } 
        } 

        public decimal BY_OFF_4 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_4].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_OFF_4].Value = value;
            } 
        } 

        public decimal BY_OFF_5 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_5].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_OFF_5].Value = value;
            } 
        } 

        public decimal BY_OFF_6 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_6].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_OFF_6].Value = value;
            } 
        } 

        public decimal BY_OFF_7 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_7].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_OFF_7].Value = value;
            } 
        } 

        public decimal BY_OFF_8 
         {
        
            get 
            { 

                return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_8].Value);
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.BY_OFF_8].Value = value;
            } 
        } 

        public string KEY_NAME_EXIT 
         {
        
            get 
            { 

                // The sixteen KEY_NAME properties share one rule: a read trims trailing spaces, a
                // write stores the value untouched, and the constructor declares size 15 for each.
                return paramSQLsyscnseq[(int)ESq.KEY_NAME_EXIT].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_EXIT].Value = value;
            } 
        } 

        public string KEY_NAME_HELP 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_HELP].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_HELP].Value = value;
            } 
        } 

        public string KEY_NAME_OPTS 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_OPTS].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_OPTS].Value = value;
            } 
        } 

        public string KEY_NAME_USER1 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER1].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_USER1].Value = value;
            } 
        } 

        public string KEY_NAME_USER2 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER2].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_USER2].Value = value;
            } 
        } 

        public string KEY_NAME_USER3 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER3].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_USER3].Value = value;
            } 
        } 

        public string KEY_NAME_USER4 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER4].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_USER4].Value = value;
            } 
        } 

        public string KEY_NAME_USER5 
         {
        
            get 
            { 

                // Each of the five USER key names has its own slot; setting one leaves the other
                // four unchanged.
                return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER5].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_USER5].Value = value;
            } 
        } 

        public string KEY_NAME_DELETE 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_DELETE].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_DELETE].Value = value;
            } 
        } 

        public string KEY_NAME_CLEAR 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_CLEAR].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_CLEAR].Value = value;
            } 
        } 

        public string KEY_NAME_SAVE 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_SAVE].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_SAVE].Value = value;
            } 
        } 

        public string KEY_NAME_NEXT 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_NEXT].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_NEXT].Value = value;
            } 
        } 

        public string KEY_NAME_PREV 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_PREV].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_PREV].Value = value;
            } 
        } 

        public string KEY_NAME_FIND 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_FIND].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_FIND].Value = value;
            } 
        } 

        public string KEY_NAME_INS_CH 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_INS_CH].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_INS_CH].Value = value;
            } 
        } 

        public string KEY_NAME_DEL_CH 
         {
        
            get 
            { 

                return paramSQLsyscnseq[(int)ESq.KEY_NAME_DEL_CH].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.KEY_NAME_DEL_CH].Value = value;
            } 
        } 

        public string SPARE_STR 
         {
        
            get 
            { 

                // The last string slot, declared with size 66 and trimmed on read like the other
                // VarChar columns.
                return paramSQLsyscnseq[(int)ESq.SPARE_STR].Value.ToString().TrimEnd();
            } 
            set 
            { 
                paramSQLsyscnseq[(int)ESq.SPARE_STR].Value = value;
            } 
        } 

//-------------------------- Index Properties ---------

       
        public Object this[int index]
        {
            // Returns the same converted value as the named property for that slot, boxed as
            // object: an int for RECNUM, a decimal for the numeric columns, a trimmed string for
            // the VarChar ones. Callers must cast the result, e.g.
            // (decimal)table[(int)ESq.BY_ON_1].
            get
            {
                // Callers pass an ESq member cast to int; the switch has one case per slot, and
                // each case repeats the conversion used by the matching property.
                switch (index)
                {
                
                    case (int)ESq.RECNUM : 

                         // A decimal stored through the setter below, e.g. 3.5m, reads back here
                         // as 4, because Convert.ToInt32 rounds half to even.
                         return Convert.ToInt32(paramSQLsyscnseq[(int)ESq.RECNUM].Value);

                    case (int)ESq.CODE :                
                    
                         return paramSQLsyscnseq[(int)ESq.CODE].Value.ToString().TrimEnd();

                    case (int)ESq.DESCRIPTION :                
                    
                         return paramSQLsyscnseq[(int)ESq.DESCRIPTION].Value.ToString().TrimEnd();

                    case (int)ESq._132_COL_1 : 

                         // Numeric slots come back boxed as decimal even when the stored object is
                         // an int or a string, since the conversion runs before boxing.
                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_1].Value);

                    case (int)ESq._132_COL_2 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_2].Value);

                    case (int)ESq._132_COL_3 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_3].Value);

                    case (int)ESq._132_COL_4 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_4].Value);

                    case (int)ESq._132_COL_5 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_5].Value);

                    case (int)ESq._132_COL_6 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_6].Value);

                    case (int)ESq._132_COL_7 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_7].Value);

                    case (int)ESq._132_COL_8 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_8].Value);

                    case (int)ESq._80_COL_1 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_1].Value);

                    case (int)ESq._80_COL_2 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_2].Value);

                    case (int)ESq._80_COL_3 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_3].Value);

                    case (int)ESq._80_COL_4 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_4].Value);

                    case (int)ESq._80_COL_5 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_5].Value);

                    case (int)ESq._80_COL_6 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_6].Value);

                    case (int)ESq._80_COL_7 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_7].Value);

                    case (int)ESq._80_COL_8 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_8].Value);

                    case (int)ESq._132_COL_DEPTH : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._132_COL_DEPTH].Value);

                    case (int)ESq._80_COL_DEPTH : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq._80_COL_DEPTH].Value);

                    case (int)ESq._132_COL_PROG :                
                    
                         // String slots are trimmed here as in the named properties, so the
                         // indexer and the property return equal text.
                         return paramSQLsyscnseq[(int)ESq._132_COL_PROG].Value.ToString().TrimEnd();

                    case (int)ESq._80_COL_PROG :                
                    
                         return paramSQLsyscnseq[(int)ESq._80_COL_PROG].Value.ToString().TrimEnd();

                    case (int)ESq.BY_ON_1 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_1].Value);

                    case (int)ESq.BY_ON_2 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_2].Value);

                    case (int)ESq.BY_ON_3 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_3].Value);

                    case (int)ESq.BY_ON_4 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_4].Value);

                    case (int)ESq.BY_ON_5 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_5].Value);

                    case (int)ESq.BY_ON_6 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_6].Value);

                    case (int)ESq.BY_ON_7 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_7].Value);

                    case (int)ESq.BY_ON_8 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_ON_8].Value);

                    case (int)ESq.BY_OFF_1 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_1].Value);

                    case (int)ESq.BY_OFF_2 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_2].Value);

                    case (int)ESq.BY_OFF_3 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_3].Value);

                    case (int)ESq.BY_OFF_4 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_4].Value);

                    case (int)ESq.BY_OFF_5 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_5].Value);

                    case (int)ESq.BY_OFF_6 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_6].Value);

                    case (int)ESq.BY_OFF_7 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_7].Value);

                    case (int)ESq.BY_OFF_8 : 

                         return Convert.ToDecimal(paramSQLsyscnseq[(int)ESq.BY_OFF_8].Value);

                    case (int)ESq.KEY_NAME_EXIT :                
                    
                         // Each KEY_NAME case reads its own slot; in every case the ESq member in
                         // the label and the one used for the array index are the same.
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_EXIT].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_HELP :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_HELP].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_OPTS :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_OPTS].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_USER1 :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER1].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_USER2 :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER2].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_USER3 :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER3].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_USER4 :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER4].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_USER5 :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_USER5].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_DELETE :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_DELETE].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_CLEAR :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_CLEAR].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_SAVE :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_SAVE].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_NEXT :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_NEXT].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_PREV :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_PREV].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_FIND :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_FIND].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_INS_CH :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_INS_CH].Value.ToString().TrimEnd();

                    case (int)ESq.KEY_NAME_DEL_CH :                
                    
                         return paramSQLsyscnseq[(int)ESq.KEY_NAME_DEL_CH].Value.ToString().TrimEnd();

                    case (int)ESq.SPARE_STR :                
                    
                         return paramSQLsyscnseq[(int)ESq.SPARE_STR].Value.ToString().TrimEnd();

                    default:
                         // An index with no case returns string.Empty rather than throwing, so a
                         // wrong index reads as an empty string even where a number is expected.
                         return string.Empty;
                }
            }

            // Stores value exactly as given, without the conversion the named setters enforce by
            // type: table[(int)ESq.RECNUM] = "7" puts a string into an Int parameter, and the
            // RECNUM getter later converts it to 7.
            set
            {
                // There is no default branch, so an index with no case is ignored silently and the
                // buffer stays unchanged.
                switch (index)
                {
             
                    case (int)ESq.RECNUM : 

                         paramSQLsyscnseq[(int)ESq.RECNUM].Value = value;

                         break;
                    
                    case (int)ESq.CODE :                
                    
                         paramSQLsyscnseq[(int)ESq.CODE].Value = value;

                         break;
                    
                    case (int)ESq.DESCRIPTION :                
                    
                         paramSQLsyscnseq[(int)ESq.DESCRIPTION].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_1 : 

                         // Numeric slots accept any object here; a value that Convert.ToDecimal
                         // cannot handle fails only later, when a getter reads it.
                         paramSQLsyscnseq[(int)ESq._132_COL_1].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_2 : 

                         paramSQLsyscnseq[(int)ESq._132_COL_2].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_3 : 

                         paramSQLsyscnseq[(int)ESq._132_COL_3].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_4 : 

                         paramSQLsyscnseq[(int)ESq._132_COL_4].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_5 : 

                         paramSQLsyscnseq[(int)ESq._132_COL_5].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_6 : 

                         paramSQLsyscnseq[(int)ESq._132_COL_6].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_7 : 

                         paramSQLsyscnseq[(int)ESq._132_COL_7].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_8 : 

                         paramSQLsyscnseq[(int)ESq._132_COL_8].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_1 : 

                         paramSQLsyscnseq[(int)ESq._80_COL_1].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_2 : 

                         paramSQLsyscnseq[(int)ESq._80_COL_2].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_3 : 

                         paramSQLsyscnseq[(int)ESq._80_COL_3].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_4 : 

                         paramSQLsyscnseq[(int)ESq._80_COL_4].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_5 : 

                         paramSQLsyscnseq[(int)ESq._80_COL_5].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_6 : 

                         paramSQLsyscnseq[(int)ESq._80_COL_6].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_7 : 

                         paramSQLsyscnseq[(int)ESq._80_COL_7].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_8 : 

                         paramSQLsyscnseq[(int)ESq._80_COL_8].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_DEPTH : 

                         paramSQLsyscnseq[(int)ESq._132_COL_DEPTH].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_DEPTH : 

                         paramSQLsyscnseq[(int)ESq._80_COL_DEPTH].Value = value;

                         break;
                    
                    case (int)ESq._132_COL_PROG :                
                    
                         // String slots get no trimming and no length check on the way in;
                         // trimming happens only when the value is read.
                         paramSQLsyscnseq[(int)ESq._132_COL_PROG].Value = value;

                         break;
                    
                    case (int)ESq._80_COL_PROG :                
                    
                         paramSQLsyscnseq[(int)ESq._80_COL_PROG].Value = value;

                         break;
                    
                    case (int)ESq.BY_ON_1 : 

                         paramSQLsyscnseq[(int)ESq.BY_ON_1].Value = value;

                         break;
                    
                    case (int)ESq.BY_ON_2 : 

                         paramSQLsyscnseq[(int)ESq.BY_ON_2].Value = value;

                         break;
                    
                    case (int)ESq.BY_ON_3 : 

                         paramSQLsyscnseq[(int)ESq.BY_ON_3].Value = value;

                         break;
                    
                    case (int)ESq.BY_ON_4 : 

                         paramSQLsyscnseq[(int)ESq.BY_ON_4].Value = value;

                         break;
                    
                    case (int)ESq.BY_ON_5 : 

                         paramSQLsyscnseq[(int)ESq.BY_ON_5].Value = value;

                         break;
                    
                    case (int)ESq.BY_ON_6 : 

                         paramSQLsyscnseq[(int)ESq.BY_ON_6].Value = value;

                         break;
                    
                    case (int)ESq.BY_ON_7 : 

                         paramSQLsyscnseq[(int)ESq.BY_ON_7].Value = value;

                         break;
                    
                    case (int)ESq.BY_ON_8 : 

                         paramSQLsyscnseq[(int)ESq.BY_ON_8].Value = value;

                         break;
                    
                    case (int)ESq.BY_OFF_1 : 

                         paramSQLsyscnseq[(int)ESq.BY_OFF_1].Value = value;

                         break;
                    
                    case (int)ESq.BY_OFF_2 : 

                         paramSQLsyscnseq[(int)ESq.BY_OFF_2].Value = value;

                         break;
                    
                    case (int)ESq.BY_OFF_3 : 

                         paramSQLsyscnseq[(int)ESq.BY_OFF_3].Value = value;

                         break;
                    
                    case (int)ESq.BY_OFF_4 : 

                         paramSQLsyscnseq[(int)ESq.BY_OFF_4].Value = value;

                         break;
                    
                    case (int)ESq.BY_OFF_5 : 

                         paramSQLsyscnseq[(int)ESq.BY_OFF_5].Value = value;

                         break;
                    
                    case (int)ESq.BY_OFF_6 : 

                         paramSQLsyscnseq[(int)ESq.BY_OFF_6].Value = value;

                         break;
                    
                    case (int)ESq.BY_OFF_7 : 

                         paramSQLsyscnseq[(int)ESq.BY_OFF_7].Value = value;

                         break;
                    
                    case (int)ESq.BY_OFF_8 : 

                         paramSQLsyscnseq[(int)ESq.BY_OFF_8].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_EXIT :                
                    
                         // A KEY_NAME value longer than the declared size 15 is still stored whole
                         // here, since nothing in this setter compares lengths.
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_EXIT].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_HELP :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_HELP].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_OPTS :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_OPTS].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_USER1 :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_USER1].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_USER2 :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_USER2].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_USER3 :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_USER3].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_USER4 :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_USER4].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_USER5 :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_USER5].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_DELETE :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_DELETE].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_CLEAR :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_CLEAR].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_SAVE :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_SAVE].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_NEXT :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_NEXT].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_PREV :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_PREV].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_FIND :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_FIND].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_INS_CH :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_INS_CH].Value = value;

                         break;
                    
                    case (int)ESq.KEY_NAME_DEL_CH :                
                    
                         paramSQLsyscnseq[(int)ESq.KEY_NAME_DEL_CH].Value = value;

                         break;
                    
                    case (int)ESq.SPARE_STR :                
                    
                         // SPARE_STR is the last case; an index past every case falls out of the
                         // switch with nothing stored.
                         paramSQLsyscnseq[(int)ESq.SPARE_STR].Value = value;

                         break;
                    
                }
            }
        }

    }
}
