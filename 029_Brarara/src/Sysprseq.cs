/*
 * Holds one row of the sysprseq table as an array of 71 SqlParameter objects and moves it between
 * that array and the database through a shared SqlInterface. The constructor creates the
 * parameters and calls Clear so every slot starts with a value. Open stores the table number that
 * Find, Save, Delete, Reread, ZeroFile and FileDef then pass to SqlInterface, together with the
 * array passed by ref. Typed properties and an integer indexer read or write single slots of the
 * array, and Utilities builds DataTable schema, rows and column metadata from the same array. The
 * flags _found and _status record whether the last read or write succeeded, and _openStatus keeps
 * a numeric open state that FileStat reports.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable operations for a single table. The database-facing operations
    /// pass the same parameter array and the stored table number to SqlInterface. Clear, Close and
    /// FileStat work only on this instance's own fields and make no database call.
    /// </summary>
    public class Sysprseq : AbstractTable
    {
        /// <summary>
        /// Shared database wrapper handed in by the constructor. Every database call in this class
        /// goes through it, and Contains and Ordinal also pass its NexusFieldNames to Utilities.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// Helper created per instance. Schema, row and column-metadata requests are forwarded to
        /// it together with paramSQLsysprseq.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// The record buffer, with one parameter per column and 71 in all, at indexes 0 to 70. The
        /// constructor, Clear, every property and the indexer address a column only by its position
        /// here, so a column's index must agree across all four places. Adding a column means
        /// enlarging this array and updating each of those places. The array is passed by ref to
        /// SqlInterface and Utilities, so those calls can replace the array itself as well as
        /// change its contents.
        /// </summary>
        internal SqlParameter[] paramSQLsysprseq = new SqlParameter[71];

        /// <summary>
        /// Open sets this to true and Close sets it to false.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the last Find, Save or Reread call, and Found() returns it. Clear,
        /// Close, Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Find and Save set this to their result, and Reread copies _found into it. Clear, Close,
        /// Delete, Open and ZeroFile set it to false. Reread goes to the database only while this
        /// is true.
        /// </summary>
        internal bool _status;

        /// <summary>
        /// Handle returned by SqlOpenTable in Open. It is passed to every table-specific
        /// SqlInterface call and to Utilities.Contains and Ordinal. It keeps its default of 0 until
        /// Open runs, so any of those calls made before Open use 0.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// FileStat reports this as the file mode. It starts at 0, and no member of this class
        /// assigns it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Numeric open state reported by FileStat: Close sets 0, Open and ZeroFile set 1, and a
        /// successful Find sets 3. For example, Open followed by a hit gives 3. A following miss
        /// leaves it at 3, because Find writes it only on success, and Close brings it back to 0.
        /// </summary>
        internal int _openStatus;

        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// FileStat reports this name, and Utilities.CreateDataTable receives it as the table name.
        /// Open passes its own "sysprseq" literal to SqlOpenTable, not this field. Changing this
        /// value alone therefore changes what FileStat and CreateDataTable report but not which
        /// table is opened.
        /// </summary>
        internal string _fileName = "sysprseq";

        /// <summary>
        /// Contains and Ordinal add this array's length to the parameter count. It is empty, so it
        /// adds 0 and both methods pass 71.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Creates the 71 parameters and then clears them. String columns become VarChar with the
        /// size noted beside each one, the one-byte columns become Decimal, and RECNUM becomes Int.
        /// Each parameter's name is the column name with an @ prefix, digits included.
        /// </summary>
        public Sysprseq(ref SqlInterface SQLInt)
        {
            // Only the object reference is stored; the ref binding itself is not kept. Reassigning
            // the caller's variable later does not affect this instance, but changes made to the
            // shared object are seen by both.
            this.SqlInterface = SQLInt;

            //RECNUM, INTEGER4, 4

            paramSQLsysprseq[0] = new SqlParameter("@RECNUM", SqlDbType.Int);

            //CODE, STRING, 10

            paramSQLsysprseq[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 10);

            //DESCRIPTION, STRING, 30

            paramSQLsysprseq[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);

            //WIDE_CARRIAGE, STRING, 1

            paramSQLsysprseq[3] = new SqlParameter("@WIDE_CARRIAGE", SqlDbType.VarChar, 1);

            //INIT_STR, STRING, 50

            paramSQLsysprseq[4] = new SqlParameter("@INIT_STR", SqlDbType.VarChar, 50);

            //INIT_1, BYTE, 1

            paramSQLsysprseq[5] = new SqlParameter("@INIT_1", SqlDbType.Decimal);

            //INIT_2, BYTE, 1

            paramSQLsysprseq[6] = new SqlParameter("@INIT_2", SqlDbType.Decimal);

            //INIT_3, BYTE, 1

            paramSQLsysprseq[7] = new SqlParameter("@INIT_3", SqlDbType.Decimal);

            //INIT_4, BYTE, 1

            paramSQLsysprseq[8] = new SqlParameter("@INIT_4", SqlDbType.Decimal);

            //INIT_5, BYTE, 1

            paramSQLsysprseq[9] = new SqlParameter("@INIT_5", SqlDbType.Decimal);

            //INIT_6, BYTE, 1

            paramSQLsysprseq[10] = new SqlParameter("@INIT_6", SqlDbType.Decimal);

            //INIT_7, BYTE, 1

            paramSQLsysprseq[11] = new SqlParameter("@INIT_7", SqlDbType.Decimal);

            //INIT_8, BYTE, 1

            paramSQLsysprseq[12] = new SqlParameter("@INIT_8", SqlDbType.Decimal);

            //INIT_9, BYTE, 1

            paramSQLsysprseq[13] = new SqlParameter("@INIT_9", SqlDbType.Decimal);

            //INIT_10, BYTE, 1

            paramSQLsysprseq[14] = new SqlParameter("@INIT_10", SqlDbType.Decimal);

            //EXIT_STR, STRING, 50

            paramSQLsysprseq[15] = new SqlParameter("@EXIT_STR", SqlDbType.VarChar, 50);

            //EXIT_1, BYTE, 1

            paramSQLsysprseq[16] = new SqlParameter("@EXIT_1", SqlDbType.Decimal);

            //EXIT_2, BYTE, 1

            paramSQLsysprseq[17] = new SqlParameter("@EXIT_2", SqlDbType.Decimal);

            //EXIT_3, BYTE, 1

            paramSQLsysprseq[18] = new SqlParameter("@EXIT_3", SqlDbType.Decimal);

            //EXIT_4, BYTE, 1

            paramSQLsysprseq[19] = new SqlParameter("@EXIT_4", SqlDbType.Decimal);

            //EXIT_5, BYTE, 1

            paramSQLsysprseq[20] = new SqlParameter("@EXIT_5", SqlDbType.Decimal);

            //EXIT_6, BYTE, 1

            paramSQLsysprseq[21] = new SqlParameter("@EXIT_6", SqlDbType.Decimal);

            //EXIT_7, BYTE, 1

            paramSQLsysprseq[22] = new SqlParameter("@EXIT_7", SqlDbType.Decimal);

            //EXIT_8, BYTE, 1

            paramSQLsysprseq[23] = new SqlParameter("@EXIT_8", SqlDbType.Decimal);

            //EXIT_9, BYTE, 1

            paramSQLsysprseq[24] = new SqlParameter("@EXIT_9", SqlDbType.Decimal);

            //EXIT_10, BYTE, 1

            paramSQLsysprseq[25] = new SqlParameter("@EXIT_10", SqlDbType.Decimal);

            //10_PITCH_STR, STRING, 50

            paramSQLsysprseq[26] = new SqlParameter("@10_PITCH_STR", SqlDbType.VarChar, 50);

            //10_PITCH_1, BYTE, 1

            paramSQLsysprseq[27] = new SqlParameter("@10_PITCH_1", SqlDbType.Decimal);

            //10_PITCH_2, BYTE, 1

            paramSQLsysprseq[28] = new SqlParameter("@10_PITCH_2", SqlDbType.Decimal);

            //10_PITCH_3, BYTE, 1

            paramSQLsysprseq[29] = new SqlParameter("@10_PITCH_3", SqlDbType.Decimal);

            //10_PITCH_4, BYTE, 1

            paramSQLsysprseq[30] = new SqlParameter("@10_PITCH_4", SqlDbType.Decimal);

            //10_PITCH_5, BYTE, 1

            paramSQLsysprseq[31] = new SqlParameter("@10_PITCH_5", SqlDbType.Decimal);

            //10_PITCH_6, BYTE, 1

            paramSQLsysprseq[32] = new SqlParameter("@10_PITCH_6", SqlDbType.Decimal);

            //10_PITCH_7, BYTE, 1

            paramSQLsysprseq[33] = new SqlParameter("@10_PITCH_7", SqlDbType.Decimal);

            //10_PITCH_8, BYTE, 1

            paramSQLsysprseq[34] = new SqlParameter("@10_PITCH_8", SqlDbType.Decimal);

            //10_PITCH_9, BYTE, 1

            paramSQLsysprseq[35] = new SqlParameter("@10_PITCH_9", SqlDbType.Decimal);

            //10_PITCH_10, BYTE, 1

            paramSQLsysprseq[36] = new SqlParameter("@10_PITCH_10", SqlDbType.Decimal);

            //12_PITCH_STR, STRING, 50

            paramSQLsysprseq[37] = new SqlParameter("@12_PITCH_STR", SqlDbType.VarChar, 50);

            //12_PITCH_1, BYTE, 1

            paramSQLsysprseq[38] = new SqlParameter("@12_PITCH_1", SqlDbType.Decimal);

            //12_PITCH_2, BYTE, 1

            paramSQLsysprseq[39] = new SqlParameter("@12_PITCH_2", SqlDbType.Decimal);

            //12_PITCH_3, BYTE, 1

            paramSQLsysprseq[40] = new SqlParameter("@12_PITCH_3", SqlDbType.Decimal);

            //12_PITCH_4, BYTE, 1

            paramSQLsysprseq[41] = new SqlParameter("@12_PITCH_4", SqlDbType.Decimal);

            //12_PITCH_5, BYTE, 1

            paramSQLsysprseq[42] = new SqlParameter("@12_PITCH_5", SqlDbType.Decimal);

            //12_PITCH_6, BYTE, 1

            paramSQLsysprseq[43] = new SqlParameter("@12_PITCH_6", SqlDbType.Decimal);

            //12_PITCH_7, BYTE, 1

            paramSQLsysprseq[44] = new SqlParameter("@12_PITCH_7", SqlDbType.Decimal);

            //12_PITCH_8, BYTE, 1

            paramSQLsysprseq[45] = new SqlParameter("@12_PITCH_8", SqlDbType.Decimal);

            //12_PITCH_9, BYTE, 1

            paramSQLsysprseq[46] = new SqlParameter("@12_PITCH_9", SqlDbType.Decimal);

            //12_PITCH_10, BYTE, 1

            paramSQLsysprseq[47] = new SqlParameter("@12_PITCH_10", SqlDbType.Decimal);

            //COMP_STR, STRING, 50

            paramSQLsysprseq[48] = new SqlParameter("@COMP_STR", SqlDbType.VarChar, 50);

            //COMP_1, BYTE, 1

            paramSQLsysprseq[49] = new SqlParameter("@COMP_1", SqlDbType.Decimal);

            //COMP_2, BYTE, 1

            paramSQLsysprseq[50] = new SqlParameter("@COMP_2", SqlDbType.Decimal);

            //COMP_3, BYTE, 1

            paramSQLsysprseq[51] = new SqlParameter("@COMP_3", SqlDbType.Decimal);

            //COMP_4, BYTE, 1

            paramSQLsysprseq[52] = new SqlParameter("@COMP_4", SqlDbType.Decimal);

            //COMP_5, BYTE, 1

            paramSQLsysprseq[53] = new SqlParameter("@COMP_5", SqlDbType.Decimal);

            //COMP_6, BYTE, 1

            paramSQLsysprseq[54] = new SqlParameter("@COMP_6", SqlDbType.Decimal);

            //COMP_7, BYTE, 1

            paramSQLsysprseq[55] = new SqlParameter("@COMP_7", SqlDbType.Decimal);

            //COMP_8, BYTE, 1

            paramSQLsysprseq[56] = new SqlParameter("@COMP_8", SqlDbType.Decimal);

            //COMP_9, BYTE, 1

            paramSQLsysprseq[57] = new SqlParameter("@COMP_9", SqlDbType.Decimal);

            //COMP_10, BYTE, 1

            paramSQLsysprseq[58] = new SqlParameter("@COMP_10", SqlDbType.Decimal);

            //C_COMP_STR, STRING, 50

            paramSQLsysprseq[59] = new SqlParameter("@C_COMP_STR", SqlDbType.VarChar, 50);

            //C_COMP_1, BYTE, 1

            paramSQLsysprseq[60] = new SqlParameter("@C_COMP_1", SqlDbType.Decimal);

            //C_COMP_2, BYTE, 1

            paramSQLsysprseq[61] = new SqlParameter("@C_COMP_2", SqlDbType.Decimal);

            //C_COMP_3, BYTE, 1

            paramSQLsysprseq[62] = new SqlParameter("@C_COMP_3", SqlDbType.Decimal);

            //C_COMP_4, BYTE, 1

            paramSQLsysprseq[63] = new SqlParameter("@C_COMP_4", SqlDbType.Decimal);

            //C_COMP_5, BYTE, 1

            paramSQLsysprseq[64] = new SqlParameter("@C_COMP_5", SqlDbType.Decimal);

            //C_COMP_6, BYTE, 1

            paramSQLsysprseq[65] = new SqlParameter("@C_COMP_6", SqlDbType.Decimal);

            //C_COMP_7, BYTE, 1

            paramSQLsysprseq[66] = new SqlParameter("@C_COMP_7", SqlDbType.Decimal);

            //C_COMP_8, BYTE, 1

            paramSQLsysprseq[67] = new SqlParameter("@C_COMP_8", SqlDbType.Decimal);

            //C_COMP_9, BYTE, 1

            paramSQLsysprseq[68] = new SqlParameter("@C_COMP_9", SqlDbType.Decimal);

            //C_COMP_10, BYTE, 1

            paramSQLsysprseq[69] = new SqlParameter("@C_COMP_10", SqlDbType.Decimal);

            //SPARE_STR, STRING, 51

            paramSQLsysprseq[70] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 51);

            // Without this call every parameter's Value would still be null. The string properties
            // call Value.ToString() and would throw NullReferenceException, so Clear has to run
            // before any property is read.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to empty values: RECNUM and every one-byte column to 0, every string
        /// column to an empty string, and both _found and _status to false. It leaves _openStatus,
        /// _fileIsOpen and _tableNumber alone, so the table stays open and later Find or Save calls
        /// still use the same table number.
        /// </summary>
        public override void Clear()
        {
            // Stores a boxed int 0, which the RECNUM getter converts back with Convert.ToInt32.
            paramSQLsysprseq[0].Value = 0;

            // Uses an empty string rather than null, so the string getters can call ToString and
            // TrimEnd and return "" without throwing.
            paramSQLsysprseq[1].Value = string.Empty;

            paramSQLsysprseq[2].Value = string.Empty;

            paramSQLsysprseq[3].Value = string.Empty;

            // From here the slots form six groups, each one string slot of size 50 followed by ten
            // one-byte slots: 4 to 14, 15 to 25, 26 to 36, 37 to 47, 48 to 58 and 59 to 69. A
            // group's numeric slots therefore always sit at the string's index plus 1 through plus
            // 10.
            paramSQLsysprseq[4].Value = string.Empty;

            // The Decimal-typed slots receive an int 0, not 0m. Convert.ToDecimal in the getters
            // turns it into 0m, so both the property and the indexer hand back a decimal zero.
            paramSQLsysprseq[5].Value = 0;

            paramSQLsysprseq[6].Value = 0;

            paramSQLsysprseq[7].Value = 0;

            paramSQLsysprseq[8].Value = 0;

            paramSQLsysprseq[9].Value = 0;

            paramSQLsysprseq[10].Value = 0;

            paramSQLsysprseq[11].Value = 0;

            paramSQLsysprseq[12].Value = 0;

            paramSQLsysprseq[13].Value = 0;

            paramSQLsysprseq[14].Value = 0;

            // EXIT group: the string is at slot 15 and the ten numbers follow at 16 to 25.
            paramSQLsysprseq[15].Value = string.Empty;

            paramSQLsysprseq[16].Value = 0;

            paramSQLsysprseq[17].Value = 0;

            paramSQLsysprseq[18].Value = 0;

            paramSQLsysprseq[19].Value = 0;

            paramSQLsysprseq[20].Value = 0;

            paramSQLsysprseq[21].Value = 0;

            paramSQLsysprseq[22].Value = 0;

            paramSQLsysprseq[23].Value = 0;

            paramSQLsysprseq[24].Value = 0;

            paramSQLsysprseq[25].Value = 0;

            // 10_PITCH group: the string is at slot 26 and the numbers are at 27 to 36.
            paramSQLsysprseq[26].Value = string.Empty;

            paramSQLsysprseq[27].Value = 0;

            paramSQLsysprseq[28].Value = 0;

            paramSQLsysprseq[29].Value = 0;

            paramSQLsysprseq[30].Value = 0;

            paramSQLsysprseq[31].Value = 0;

            paramSQLsysprseq[32].Value = 0;

            paramSQLsysprseq[33].Value = 0;

            paramSQLsysprseq[34].Value = 0;

            paramSQLsysprseq[35].Value = 0;

            paramSQLsysprseq[36].Value = 0;

            // 12_PITCH group: the string is at slot 37 and the numbers are at 38 to 47.
            paramSQLsysprseq[37].Value = string.Empty;

            paramSQLsysprseq[38].Value = 0;

            paramSQLsysprseq[39].Value = 0;

            paramSQLsysprseq[40].Value = 0;

            paramSQLsysprseq[41].Value = 0;

            paramSQLsysprseq[42].Value = 0;

            paramSQLsysprseq[43].Value = 0;

            paramSQLsysprseq[44].Value = 0;

            paramSQLsysprseq[45].Value = 0;

            paramSQLsysprseq[46].Value = 0;

            paramSQLsysprseq[47].Value = 0;

            // COMP group: the string is at slot 48 and the numbers are at 49 to 58.
            paramSQLsysprseq[48].Value = string.Empty;

            paramSQLsysprseq[49].Value = 0;

            paramSQLsysprseq[50].Value = 0;

            paramSQLsysprseq[51].Value = 0;

            paramSQLsysprseq[52].Value = 0;

            paramSQLsysprseq[53].Value = 0;

            paramSQLsysprseq[54].Value = 0;

            paramSQLsysprseq[55].Value = 0;

            paramSQLsysprseq[56].Value = 0;

            paramSQLsysprseq[57].Value = 0;

            paramSQLsysprseq[58].Value = 0;

            // C_COMP group: the string is at slot 59 and the numbers are at 60 to 69.
            paramSQLsysprseq[59].Value = string.Empty;

            paramSQLsysprseq[60].Value = 0;

            paramSQLsysprseq[61].Value = 0;

            paramSQLsysprseq[62].Value = 0;

            paramSQLsysprseq[63].Value = 0;

            paramSQLsysprseq[64].Value = 0;

            paramSQLsysprseq[65].Value = 0;

            paramSQLsysprseq[66].Value = 0;

            paramSQLsysprseq[67].Value = 0;

            paramSQLsysprseq[68].Value = 0;

            paramSQLsysprseq[69].Value = 0;

            // SPARE_STR is the last slot, 70. It is declared with size 51 and has no numeric slots
            // after it.
            paramSQLsysprseq[70].Value = string.Empty;

            // With both flags cleared, a Reread straight after Clear makes no database call and
            // leaves both flags false.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets only the state flags and _openStatus. It calls nothing on SqlInterface, keeps
        /// _tableNumber and leaves the buffer values as they were. After Close a property still
        /// returns the last row's values, and Find or Save would still pass the earlier table
        /// number.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            // FileStat reports 0 as the closed state; Open sets it back to 1.
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer and the table number to SqlDeleteRecord, whose outcome is not
        /// returned here. The flags are then cleared whatever the call did. The buffer keeps the
        /// row's values until Clear or another read replaces them.
        /// </summary>
        public override void Delete()
        {
            // The buffer is passed by ref as it stands, so the values it holds at this moment are
            // what SqlDeleteRecord receives.
            SqlInterface.SqlDeleteRecord(ref paramSQLsysprseq, _tableNumber);

            // With _status false, a Reread after Delete makes no database call.
            _status = false;

            _found = false;
        }

        /// <summary>
        /// Overload for callers that want only the current row count. It supplies local variables
        /// for the other six outputs and forwards to the seven-argument FileDef, so every overload
        /// shares one implementation.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // These locals are initialised because C# requires definite assignment before passing
            // by ref. The full overload overwrites Flags, FileVersion and CompressionTable and
            // passes the rest on to SqlGetTableStats.
            int MaximumNumberOfRows = 0;

            int NumberOfColumns = 0;

            int RowLength = 0;

            int Flags = 0;

            int FileVersion = 0;

            string CompressionTable = string.Empty;

            // Whatever the full overload writes into the locals is discarded when this method
            // returns; only CurrentNumberOfRows reaches the caller.
            FileDef(ref CurrentNumberOfRows,
                     ref  MaximumNumberOfRows,
                     ref  NumberOfColumns,
                     ref  RowLength,
                     ref  Flags,
                     ref  FileVersion,
                     ref  CompressionTable);
        }

        /// <summary>
        /// Works like the one-argument form but also returns the maximum row count. The other five
        /// outputs go into locals that are discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,
                                      ref int MaximumNumberOfRows)
        {
            // The remaining outputs are local only and are lost on return.
            int NumberOfColumns = 0;

            int RowLength = 0;

            int Flags = 0;

            int FileVersion = 0;

            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows,
                     ref  MaximumNumberOfRows,
                     ref  NumberOfColumns,
                     ref  RowLength,
                     ref  Flags,
                     ref  FileVersion,
                     ref  CompressionTable);
        }

        /// <summary>
        /// Also returns the column count. Row length, flags, version and compression table are
        /// discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,
                           ref int MaximumNumberOfRows,
                           ref int NumberOfColumns)
        {
            int RowLength = 0;

            int Flags = 0;

            int FileVersion = 0;

            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows,
                     ref  MaximumNumberOfRows,
                     ref  NumberOfColumns,
                     ref  RowLength,
                     ref  Flags,
                     ref  FileVersion,
                     ref  CompressionTable);
        }

        /// <summary>
        /// Returns both row counts, the column count and the row length. Flags, version and
        /// compression table are discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,
                              ref int MaximumNumberOfRows,
                              ref int NumberOfColumns,
                              ref int RowLength)
        {
            int Flags = 0;

            int FileVersion = 0;

            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows,
                     ref  MaximumNumberOfRows,
                     ref  NumberOfColumns,
                     ref  RowLength,
                     ref  Flags,
                     ref  FileVersion,
                     ref  CompressionTable);
        }

        /// <summary>
        /// Also returns Flags, which the full overload always sets to 0 whatever the caller passed
        /// in.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,
                       ref int MaximumNumberOfRows,
                       ref int NumberOfColumns,
                       ref int RowLength,
                       ref int Flags)
        {
            int FileVersion = 0;

            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows,
                     ref  MaximumNumberOfRows,
                     ref  NumberOfColumns,
                     ref  RowLength,
                     ref  Flags,
                     ref  FileVersion,
                     ref  CompressionTable);
        }

        /// <summary>
        /// Also returns FileVersion, which the full overload always sets to 1. Only the compression
        /// table is discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,
                      ref int MaximumNumberOfRows,
                      ref int NumberOfColumns,
                      ref int RowLength,
                      ref int Flags,
                      ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows,
                     ref  MaximumNumberOfRows,
                     ref  NumberOfColumns,
                     ref  RowLength,
                     ref  Flags,
                     ref  FileVersion,
                     ref  CompressionTable);
        }
        /// <summary>
        /// The single implementation behind every FileDef overload. Flags, FileVersion and
        /// CompressionTable are fixed here and overwrite whatever the caller passed. The row
        /// counts, column count and row length are passed on by ref to SqlGetTableStats, so what
        /// they hold afterwards depends on that call.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,
                      ref int MaximumNumberOfRows,
                      ref int NumberOfColumns,
                      ref int RowLength,
                      ref int Flags,
                      ref int FileVersion,
                      ref string CompressionTable)
        {
            // Reported as 0 no matter which table is open.
            Flags = 0;

            // Reported as 1 no matter which table is open.
            FileVersion = 1;

            // Reported as an empty string no matter which table is open.
            CompressionTable = string.Empty;

            // Uses _tableNumber, so a call before Open asks about table 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref  CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns, ref  RowLength);
        }

        /// <summary>
        /// Two-output form: the file mode goes into a local that is discarded.
        /// </summary>
        public override void FileStat(ref string Filename,
                       ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref  OpenStatus, ref  FileMode);
        }

        /// <summary>
        /// Reports only values cached in this instance and makes no database call. For the sequence
        /// Open, successful Find, Close, the OpenStatus seen would be 1, then 3, then 0.
        /// </summary>
        public override void FileStat(ref string Filename,
                       ref int OpenStatus,
                       ref int FileMode)
        {
            // Always the text held in _fileName, which does not come from the table that Open
            // actually opened.
            Filename = _fileName;

            OpenStatus = _openStatus;

            FileMode = _fileMode;
        }

        /// <summary>
        /// Passes the buffer by ref to SqlGetRecord along with the caller's relational operator and
        /// index number, both unchanged. The boolean result goes into _found and _status and is
        /// copied to FOUND. The buffer then holds whatever SqlGetRecord left in it.
        /// </summary>
        public override void Find(ref bool FOUND,
               int relativeOperator,
               int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysprseq, _tableNumber, relativeOperator, index);

            // Because _status follows the result, a later Reread goes to the database only after a
            // hit.
            _status = _found;

            // A miss leaves _openStatus unchanged, so it stays 1 after Open or 3 after an earlier
            // hit.
            if (_found)
            {
                _openStatus = 3;
            }

            // FOUND receives the same result that Found() will also return later.
            FOUND = _found;
        }

        /// <summary>
        /// Must run before the table-specific calls, because it sets the _tableNumber they all use.
        /// It does not clear the buffer or _found, so earlier values stay visible through the
        /// properties.
        /// </summary>
        public override void Open()
        {
            // The table name here is a literal, not _fileName.
            _tableNumber = SqlInterface.SqlOpenTable("sysprseq");

            _fileIsOpen = true;

            // Clearing _status means a Reread straight after Open makes no database call and only
            // sets _status from _found.
            _status = false;

            // 1 marks an opened table with no hit yet; a successful Find raises it to 3.
            _openStatus = 1;
        }

        public override void Relate()
        {

        }

        /// <summary>
        /// Refreshes the current row only when the last Find or Save succeeded, and otherwise makes
        /// no database call. After a hit both flags are true, so SqlReread runs and its result
        /// becomes _found and _status. After a miss both flags are false, so the call is skipped
        /// and _status stays false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                // The buffer is passed by ref, so SqlReread works with the values held after the
                // last Find or Save.
                _found = SqlInterface.SqlReread(ref paramSQLsysprseq, _tableNumber);
            }

            // This runs on both paths. When the call was skipped, _status simply takes the
            // unchanged _found.
            _status = _found;
        }

        /// <summary>
        /// Passes the current buffer and table number to SqlPutRecord and keeps its boolean result.
        /// On success both flags become true, so a following Reread will call the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysprseq, _tableNumber);

            // A failed save clears _status, which also stops a following Reread from calling the
            // database.
            _status = _found;
        }

        /// <summary>
        /// Delegates to SqlUnlock, which takes no table number, and leaves this instance's flags
        /// and buffer untouched.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable, then resets this instance to the state Open
        /// leaves. Both flags become false, _openStatus becomes 1 and the buffer is cleared.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            _status = false;

            _found = false;

            // The same value Open sets, so FileStat reports the table as opened with no hit.
            _openStatus = 1;

            // Clear also resets _found and _status, so it agrees with the two assignments just
            // before it.
            Clear();
        }

        /// <summary>
        /// Hands the caller's DataTable and the current buffer to Utilities.AddCurrentRowToTable. A
        /// table from CreateDataTable is built from the same parameter array.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysprseq);
        }

        /// <summary>
        /// Asks Utilities to find the column name in SqlInterface's NexusFieldNames for this table
        /// number, not among the parameter names here. The answer therefore depends on the field
        /// list for the number Open obtained.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            int i;

            // 71 parameters plus 0 overlap fields gives 71, which is passed to Utilities as the
            // field count.
            i = paramSQLsysprseq.Length + overlapFieldNumbers.Length;

            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, i);
        }

        /// <summary>
        /// Builds a DataTable named by _fileName from the parameter array; AddCurrentRowToTable can
        /// then append rows to it.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysprseq);
        }

        /// <summary>
        /// Returns the result of the last Find, Save or Reread. It reads false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Answered by Utilities from the parameter array alone, with no database call.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysprseq);
        }

        /// <summary>
        /// Uses the same inputs as Contains and returns the position that Utilities reports for the
        /// column.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            int i;

            // 71 + 0 = 71 for this table.
            i = paramSQLsysprseq.Length + overlapFieldNumbers.Length;

            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, i);
        }

        /// <summary>
        /// Answered by Utilities from the parameter array alone, like MaxLength and Scale.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysprseq);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysprseq);
        }

        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Slot 0 is an Int column. Its value stays in the buffer until Save or Delete passes the
        /// buffer on.
        /// </summary>
        public int RECNUM
        {
            get
            {
                // Convert.ToInt32 gives 0 for null. It throws if the slot holds DBNull.Value or a
                // string that is not an integer.
                return Convert.ToInt32(paramSQLsysprseq[0].Value);
            }

            set
            {
                // Stores the int as given and sends nothing to the database.
                paramSQLsysprseq[0].Value = value;
            }
        }

        /// <summary>
        /// Each string property trims trailing whitespace on read and stores text unchanged on
        /// write. Text written as "AB" followed by spaces reads back as "AB", and leading spaces
        /// are kept.
        /// </summary>
        public string CODE
        {
            get
            {
                // DBNull.Value turns into an empty string here. A null Value would throw, which
                // Clear in the constructor prevents until a null is stored.
                return paramSQLsysprseq[1].Value.ToString().TrimEnd();
            }

            set
            {
                // Storing null here would make the getter's ToString call throw
                // NullReferenceException.
                paramSQLsysprseq[1].Value = value;
            }
        }

        public string DESCRIPTION
        {
            get
            {
                return paramSQLsysprseq[2].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsysprseq[2].Value = value;
            }
        }

        /// <summary>
        /// Slot 3 is VarChar of size 1. A stored single space reads back as an empty string because
        /// of TrimEnd.
        /// </summary>
        public string WIDE_CARRIAGE
        {
            get
            {
                return paramSQLsysprseq[3].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsysprseq[3].Value = value;
            }
        }

        /// <summary>
        /// INIT_STR is slot 4, and INIT_1 to INIT_10 are slots 5 to 14.
        /// </summary>
        public string INIT_STR
        {
            get
            {
                return paramSQLsysprseq[4].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsysprseq[4].Value = value;
            }
        }

        /// <summary>
        /// Each one-byte column is exposed as decimal. The getter converts whatever the slot holds,
        /// such as the int 0 left by Clear, and the setter stores the decimal as given.
        /// </summary>
        public Decimal INIT_1
        {
            get
            {
                // Convert.ToDecimal returns 0 for null and throws InvalidCastException for
                // DBNull.Value.
                return Convert.ToDecimal(paramSQLsysprseq[5].Value);
            }

            set
            {
                // Writes only the local buffer; the value reaches the database on the next Save.
                paramSQLsysprseq[5].Value = value;
            }
        }

        public Decimal INIT_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[6].Value);
            }

            set
            {
                paramSQLsysprseq[6].Value = value;
            }
        }

        public Decimal INIT_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[7].Value);
            }

            set
            {
                paramSQLsysprseq[7].Value = value;
            }
        }

        public Decimal INIT_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[8].Value);
            }

            set
            {
                paramSQLsysprseq[8].Value = value;
            }
        }

        public Decimal INIT_5
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[9].Value);
            }

            set
            {
                paramSQLsysprseq[9].Value = value;
            }
        }

        public Decimal INIT_6
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[10].Value);
            }

            set
            {
                paramSQLsysprseq[10].Value = value;
            }
        }

        public Decimal INIT_7
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[11].Value);
            }

            set
            {
                paramSQLsysprseq[11].Value = value;
            }
        }

        public Decimal INIT_8
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[12].Value);
            }

            set
            {
                paramSQLsysprseq[12].Value = value;
            }
        }

        public Decimal INIT_9
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[13].Value);
            }

            set
            {
                paramSQLsysprseq[13].Value = value;
            }
        }

        public Decimal INIT_10
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[14].Value);
            }

            set
            {
                paramSQLsysprseq[14].Value = value;
            }
        }

        /// <summary>
        /// EXIT_STR is slot 15, and EXIT_1 to EXIT_10 are slots 16 to 25.
        /// </summary>
        public string EXIT_STR
        {
            get
            {
                return paramSQLsysprseq[15].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsysprseq[15].Value = value;
            }
        }

        public Decimal EXIT_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[16].Value);
            }

            set
            {
                paramSQLsysprseq[16].Value = value;
            }
        }

        public Decimal EXIT_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[17].Value);
            }

            set
            {
                paramSQLsysprseq[17].Value = value;
            }
        }

        public Decimal EXIT_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[18].Value);
            }

            set
            {
                paramSQLsysprseq[18].Value = value;
            }
        }

        public Decimal EXIT_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[19].Value);
            }

            set
            {
                paramSQLsysprseq[19].Value = value;
            }
        }

        public Decimal EXIT_5
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[20].Value);
            }

            set
            {
                paramSQLsysprseq[20].Value = value;
            }
        }

        public Decimal EXIT_6
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[21].Value);
            }

            set
            {
                paramSQLsysprseq[21].Value = value;
            }
        }

        public Decimal EXIT_7
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[22].Value);
            }

            set
            {
                paramSQLsysprseq[22].Value = value;
            }
        }

        public Decimal EXIT_8
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[23].Value);
            }

            set
            {
                paramSQLsysprseq[23].Value = value;
            }
        }

        public Decimal EXIT_9
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[24].Value);
            }

            set
            {
                paramSQLsysprseq[24].Value = value;
            }
        }

        public Decimal EXIT_10
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[25].Value);
            }

            set
            {
                paramSQLsysprseq[25].Value = value;
            }
        }

        public string _10_PITCH_STR
        {
            get
            {
                return paramSQLsysprseq[26].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsysprseq[26].Value = value;
            }
        }

        /// <summary>
        /// _10_PITCH_1 to _10_PITCH_10 map in order to slots 27 to 36.
        /// </summary>
        public Decimal _10_PITCH_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[27].Value);
            }

            set
            {
                paramSQLsysprseq[27].Value = value;
            }
        }

        public Decimal _10_PITCH_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[28].Value);
            }

            set
            {
                paramSQLsysprseq[28].Value = value;
            }
        }

        public Decimal _10_PITCH_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[29].Value);
            }

            set
            {
                paramSQLsysprseq[29].Value = value;
            }
        }

        public Decimal _10_PITCH_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[30].Value);
            }

            set
            {
                paramSQLsysprseq[30].Value = value;
            }
        }

        public Decimal _10_PITCH_5
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[31].Value);
            }

            set
            {
                paramSQLsysprseq[31].Value = value;
            }
        }

        public Decimal _10_PITCH_6
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[32].Value);
            }

            set
            {
                paramSQLsysprseq[32].Value = value;
            }
        }

        public Decimal _10_PITCH_7
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[33].Value);
            }

            set
            {
                paramSQLsysprseq[33].Value = value;
            }
        }

        public Decimal _10_PITCH_8
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[34].Value);
            }

            set
            {
                paramSQLsysprseq[34].Value = value;
            }
        }

        public Decimal _10_PITCH_9
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[35].Value);
            }

            set
            {
                paramSQLsysprseq[35].Value = value;
            }
        }

        public Decimal _10_PITCH_10
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[36].Value);
            }

            set
            {
                paramSQLsysprseq[36].Value = value;
            }
        }

        /// <summary>
        /// The 12_PITCH string is slot 37, and its numbers are slots 38 to 47.
        /// </summary>
        public string _12_PITCH_STR
        {
            get
            {
                return paramSQLsysprseq[37].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsysprseq[37].Value = value;
            }
        }

        public Decimal _12_PITCH_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[38].Value);
            }

            set
            {
                paramSQLsysprseq[38].Value = value;
            }
        }

        public Decimal _12_PITCH_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[39].Value);
            }

            set
            {
                paramSQLsysprseq[39].Value = value;
            }
        }

        public Decimal _12_PITCH_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[40].Value);
            }

            set
            {
                paramSQLsysprseq[40].Value = value;
            }
        }

        public Decimal _12_PITCH_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[41].Value);
            }

            set
            {
                paramSQLsysprseq[41].Value = value;
            }
        }

        public Decimal _12_PITCH_5
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[42].Value);
            }

            set
            {
                paramSQLsysprseq[42].Value = value;
            }
        }

        public Decimal _12_PITCH_6
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[43].Value);
            }

            set
            {
                paramSQLsysprseq[43].Value = value;
            }
        }

        public Decimal _12_PITCH_7
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[44].Value);
            }

            set
            {
                paramSQLsysprseq[44].Value = value;
            }
        }

        public Decimal _12_PITCH_8
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[45].Value);
            }

            set
            {
                paramSQLsysprseq[45].Value = value;
            }
        }

        public Decimal _12_PITCH_9
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[46].Value);
            }

            set
            {
                paramSQLsysprseq[46].Value = value;
            }
        }

        public Decimal _12_PITCH_10
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[47].Value);
            }

            set
            {
                paramSQLsysprseq[47].Value = value;
            }
        }

        /// <summary>
        /// COMP_STR is slot 48, and COMP_1 to COMP_10 are slots 49 to 58.
        /// </summary>
        public string COMP_STR
        {
            get
            {
                return paramSQLsysprseq[48].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsysprseq[48].Value = value;
            }
        }

        public Decimal COMP_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[49].Value);
            }

            set
            {
                paramSQLsysprseq[49].Value = value;
            }
        }

        public Decimal COMP_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[50].Value);
            }

            set
            {
                paramSQLsysprseq[50].Value = value;
            }
        }

        public Decimal COMP_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[51].Value);
            }

            set
            {
                paramSQLsysprseq[51].Value = value;
            }
        }

        public Decimal COMP_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[52].Value);
            }

            set
            {
                paramSQLsysprseq[52].Value = value;
            }
        }

        public Decimal COMP_5
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[53].Value);
            }

            set
            {
                paramSQLsysprseq[53].Value = value;
            }
        }

        public Decimal COMP_6
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[54].Value);
            }

            set
            {
                paramSQLsysprseq[54].Value = value;
            }
        }

        public Decimal COMP_7
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[55].Value);
            }

            set
            {
                paramSQLsysprseq[55].Value = value;
            }
        }

        public Decimal COMP_8
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[56].Value);
            }

            set
            {
                paramSQLsysprseq[56].Value = value;
            }
        }

        public Decimal COMP_9
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[57].Value);
            }

            set
            {
                paramSQLsysprseq[57].Value = value;
            }
        }

        public Decimal COMP_10
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[58].Value);
            }

            set
            {
                paramSQLsysprseq[58].Value = value;
            }
        }

        /// <summary>
        /// C_COMP_STR is slot 59, and C_COMP_1 to C_COMP_10 are slots 60 to 69.
        /// </summary>
        public string C_COMP_STR
        {
            get
            {
                return paramSQLsysprseq[59].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsysprseq[59].Value = value;
            }
        }

        public Decimal C_COMP_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[60].Value);
            }

            set
            {
                paramSQLsysprseq[60].Value = value;
            }
        }

        public Decimal C_COMP_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[61].Value);
            }

            set
            {
                paramSQLsysprseq[61].Value = value;
            }
        }

        public Decimal C_COMP_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[62].Value);
            }

            set
            {
                paramSQLsysprseq[62].Value = value;
            }
        }

        public Decimal C_COMP_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[63].Value);
            }

            set
            {
                paramSQLsysprseq[63].Value = value;
            }
        }

        public Decimal C_COMP_5
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[64].Value);
            }

            set
            {
                paramSQLsysprseq[64].Value = value;
            }
        }

        public Decimal C_COMP_6
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[65].Value);
            }

            set
            {
                paramSQLsysprseq[65].Value = value;
            }
        }

        public Decimal C_COMP_7
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[66].Value);
            }

            set
            {
                paramSQLsysprseq[66].Value = value;
            }
        }

        public Decimal C_COMP_8
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[67].Value);
            }

            set
            {
                paramSQLsysprseq[67].Value = value;
            }
        }

        public Decimal C_COMP_9
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[68].Value);
            }

            set
            {
                paramSQLsysprseq[68].Value = value;
            }
        }

        public Decimal C_COMP_10
        {
            get
            {
                return Convert.ToDecimal(paramSQLsysprseq[69].Value);
            }

            set
            {
                paramSQLsysprseq[69].Value = value;
            }
        }

        /// <summary>
        /// The last slot, 70, declared with size 51 instead of the 50 used by the other long
        /// strings.
        /// </summary>
        public string SPARE_STR
        {
            get
            {
                return paramSQLsysprseq[70].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsysprseq[70].Value = value;
            }
        }
        /// <summary>
        /// Gives positional access to the same 71 slots, for callers that walk columns by number. A
        /// read converts exactly as the matching property does, so index 5 returns the same decimal
        /// as INIT_1. A write stores the object as given with no conversion, so later getters must
        /// convert whatever type the caller passed.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Case order does not matter in a C# switch. The default listed first catches only
                // indexes outside 0 to 70.
                switch (index)
                {
                    // An out-of-range read, negative indexes included, returns an empty string
                    // instead of throwing. For example, this[71] and this[-1] both yield "", so a
                    // caller expecting a number from a bad index gets a string.
                    default:
                        {
                            return string.Empty;
                        }

                    // Returned as a boxed int, so a caller must unbox it as int, not as long or
                    // decimal.
                    case 0:
                        {
                            return Convert.ToInt32(paramSQLsysprseq[0].Value);
                        }

                    // The string slots 1 to 4, 15, 26, 37, 48, 59 and 70 return trimmed text here,
                    // just as their properties do.
                    case 1:
                        {
                            return paramSQLsysprseq[1].Value.ToString().TrimEnd();
                        }

                    case 2:
                        {
                            return paramSQLsysprseq[2].Value.ToString().TrimEnd();
                        }

                    case 3:
                        {
                            return paramSQLsysprseq[3].Value.ToString().TrimEnd();
                        }

                    case 4:
                        {
                            return paramSQLsysprseq[4].Value.ToString().TrimEnd();
                        }

                    // Every other slot from 5 to 69 returns a boxed decimal, which must be unboxed
                    // as decimal.
                    case 5:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[5].Value);
                        }

                    case 6:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[6].Value);
                        }

                    case 7:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[7].Value);
                        }

                    case 8:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[8].Value);
                        }

                    case 9:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[9].Value);
                        }

                    case 10:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[10].Value);
                        }

                    case 11:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[11].Value);
                        }

                    case 12:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[12].Value);
                        }

                    case 13:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[13].Value);
                        }

                    case 14:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[14].Value);
                        }

                    case 15:
                        {
                            return paramSQLsysprseq[15].Value.ToString().TrimEnd();
                        }

                    case 16:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[16].Value);
                        }

                    case 17:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[17].Value);
                        }

                    case 18:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[18].Value);
                        }

                    case 19:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[19].Value);
                        }

                    case 20:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[20].Value);
                        }

                    case 21:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[21].Value);
                        }

                    case 22:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[22].Value);
                        }

                    case 23:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[23].Value);
                        }

                    case 24:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[24].Value);
                        }

                    case 25:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[25].Value);
                        }

                    case 26:
                        {
                            return paramSQLsysprseq[26].Value.ToString().TrimEnd();
                        }

                    case 27:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[27].Value);
                        }

                    case 28:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[28].Value);
                        }

                    case 29:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[29].Value);
                        }

                    case 30:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[30].Value);
                        }

                    case 31:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[31].Value);
                        }

                    case 32:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[32].Value);
                        }

                    case 33:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[33].Value);
                        }

                    case 34:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[34].Value);
                        }

                    case 35:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[35].Value);
                        }

                    case 36:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[36].Value);
                        }

                    case 37:
                        {
                            return paramSQLsysprseq[37].Value.ToString().TrimEnd();
                        }

                    case 38:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[38].Value);
                        }

                    case 39:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[39].Value);
                        }

                    case 40:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[40].Value);
                        }

                    case 41:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[41].Value);
                        }

                    case 42:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[42].Value);
                        }

                    case 43:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[43].Value);
                        }

                    case 44:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[44].Value);
                        }

                    case 45:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[45].Value);
                        }

                    case 46:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[46].Value);
                        }

                    case 47:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[47].Value);
                        }

                    case 48:
                        {
                            return paramSQLsysprseq[48].Value.ToString().TrimEnd();
                        }

                    case 49:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[49].Value);
                        }

                    case 50:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[50].Value);
                        }

                    case 51:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[51].Value);
                        }

                    case 52:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[52].Value);
                        }

                    case 53:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[53].Value);
                        }

                    case 54:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[54].Value);
                        }

                    case 55:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[55].Value);
                        }

                    case 56:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[56].Value);
                        }

                    case 57:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[57].Value);
                        }

                    case 58:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[58].Value);
                        }

                    case 59:
                        {
                            return paramSQLsysprseq[59].Value.ToString().TrimEnd();
                        }

                    case 60:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[60].Value);
                        }

                    case 61:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[61].Value);
                        }

                    case 62:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[62].Value);
                        }

                    case 63:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[63].Value);
                        }

                    case 64:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[64].Value);
                        }

                    case 65:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[65].Value);
                        }

                    case 66:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[66].Value);
                        }

                    case 67:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[67].Value);
                        }

                    case 68:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[68].Value);
                        }

                    case 69:
                        {
                            return Convert.ToDecimal(paramSQLsysprseq[69].Value);
                        }

                    case 70:
                        {
                            return paramSQLsysprseq[70].Value.ToString().TrimEnd();
                        }
                }
            }

            // The setter has no default case, so a write to an index outside 0 to 70 is ignored
            // and the buffer stays unchanged.
            set
            {
                // Each case writes exactly one slot and then breaks, with no fall-through between
                // cases.
                switch (index)
                {
                    case 0:
                        {
                            // No conversion happens here. Setting this[0] = "7" stores the string
                            // "7", and the RECNUM getter then returns 7 through Convert.ToInt32. A
                            // non-numeric string would make that getter throw.
                            paramSQLsysprseq[0].Value = value;

                            break;
                        }

                    case 1:
                        {
                            // A null written here makes the CODE getter throw, as it would through
                            // the CODE property.
                            paramSQLsysprseq[1].Value = value;

                            break;
                        }

                    case 2:
                        {
                            paramSQLsysprseq[2].Value = value;

                            break;
                        }

                    case 3:
                        {
                            paramSQLsysprseq[3].Value = value;

                            break;
                        }

                    case 4:
                        {
                            paramSQLsysprseq[4].Value = value;

                            break;
                        }

                    // For the decimal slots, an int or a numeric string is accepted as is. The
                    // getter's Convert.ToDecimal converts it again on every read, using the
                    // current culture for strings.
                    case 5:
                        {
                            paramSQLsysprseq[5].Value = value;

                            break;
                        }

                    case 6:
                        {
                            paramSQLsysprseq[6].Value = value;

                            break;
                        }

                    case 7:
                        {
                            paramSQLsysprseq[7].Value = value;

                            break;
                        }

                    case 8:
                        {
                            paramSQLsysprseq[8].Value = value;

                            break;
                        }

                    case 9:
                        {
                            paramSQLsysprseq[9].Value = value;

                            break;
                        }

                    case 10:
                        {
                            paramSQLsysprseq[10].Value = value;

                            break;
                        }

                    case 11:
                        {
                            paramSQLsysprseq[11].Value = value;

                            break;
                        }

                    case 12:
                        {
                            paramSQLsysprseq[12].Value = value;

                            break;
                        }

                    case 13:
                        {
                            paramSQLsysprseq[13].Value = value;

                            break;
                        }

                    case 14:
                        {
                            paramSQLsysprseq[14].Value = value;

                            break;
                        }

                    case 15:
                        {
                            paramSQLsysprseq[15].Value = value;

                            break;
                        }

                    case 16:
                        {
                            paramSQLsysprseq[16].Value = value;

                            break;
                        }

                    case 17:
                        {
                            paramSQLsysprseq[17].Value = value;

                            break;
                        }

                    case 18:
                        {
                            paramSQLsysprseq[18].Value = value;

                            break;
                        }

                    case 19:
                        {
                            paramSQLsysprseq[19].Value = value;

                            break;
                        }

                    case 20:
                        {
                            paramSQLsysprseq[20].Value = value;

                            break;
                        }

                    case 21:
                        {
                            paramSQLsysprseq[21].Value = value;

                            break;
                        }

                    case 22:
                        {
                            paramSQLsysprseq[22].Value = value;

                            break;
                        }

                    case 23:
                        {
                            paramSQLsysprseq[23].Value = value;

                            break;
                        }

                    case 24:
                        {
                            paramSQLsysprseq[24].Value = value;

                            break;
                        }

                    case 25:
                        {
                            paramSQLsysprseq[25].Value = value;

                            break;
                        }

                    case 26:
                        {
                            paramSQLsysprseq[26].Value = value;

                            break;
                        }

                    case 27:
                        {
                            paramSQLsysprseq[27].Value = value;

                            break;
                        }

                    case 28:
                        {
                            paramSQLsysprseq[28].Value = value;

                            break;
                        }

                    case 29:
                        {
                            paramSQLsysprseq[29].Value = value;

                            break;
                        }

                    case 30:
                        {
                            paramSQLsysprseq[30].Value = value;

                            break;
                        }

                    case 31:
                        {
                            paramSQLsysprseq[31].Value = value;

                            break;
                        }

                    case 32:
                        {
                            paramSQLsysprseq[32].Value = value;

                            break;
                        }

                    case 33:
                        {
                            paramSQLsysprseq[33].Value = value;

                            break;
                        }

                    case 34:
                        {
                            paramSQLsysprseq[34].Value = value;

                            break;
                        }

                    case 35:
                        {
                            paramSQLsysprseq[35].Value = value;

                            break;
                        }

                    case 36:
                        {
                            paramSQLsysprseq[36].Value = value;

                            break;
                        }

                    case 37:
                        {
                            paramSQLsysprseq[37].Value = value;

                            break;
                        }

                    case 38:
                        {
                            paramSQLsysprseq[38].Value = value;

                            break;
                        }

                    case 39:
                        {
                            paramSQLsysprseq[39].Value = value;

                            break;
                        }

                    case 40:
                        {
                            paramSQLsysprseq[40].Value = value;

                            break;
                        }

                    case 41:
                        {
                            paramSQLsysprseq[41].Value = value;

                            break;
                        }

                    case 42:
                        {
                            paramSQLsysprseq[42].Value = value;

                            break;
                        }

                    case 43:
                        {
                            paramSQLsysprseq[43].Value = value;

                            break;
                        }

                    case 44:
                        {
                            paramSQLsysprseq[44].Value = value;

                            break;
                        }

                    case 45:
                        {
                            paramSQLsysprseq[45].Value = value;

                            break;
                        }

                    case 46:
                        {
                            paramSQLsysprseq[46].Value = value;

                            break;
                        }

                    case 47:
                        {
                            paramSQLsysprseq[47].Value = value;

                            break;
                        }

                    case 48:
                        {
                            paramSQLsysprseq[48].Value = value;

                            break;
                        }

                    case 49:
                        {
                            paramSQLsysprseq[49].Value = value;

                            break;
                        }

                    case 50:
                        {
                            paramSQLsysprseq[50].Value = value;

                            break;
                        }

                    case 51:
                        {
                            paramSQLsysprseq[51].Value = value;

                            break;
                        }

                    case 52:
                        {
                            paramSQLsysprseq[52].Value = value;

                            break;
                        }

                    case 53:
                        {
                            paramSQLsysprseq[53].Value = value;

                            break;
                        }

                    case 54:
                        {
                            paramSQLsysprseq[54].Value = value;

                            break;
                        }

                    case 55:
                        {
                            paramSQLsysprseq[55].Value = value;

                            break;
                        }

                    case 56:
                        {
                            paramSQLsysprseq[56].Value = value;

                            break;
                        }

                    case 57:
                        {
                            paramSQLsysprseq[57].Value = value;

                            break;
                        }

                    case 58:
                        {
                            paramSQLsysprseq[58].Value = value;

                            break;
                        }

                    case 59:
                        {
                            paramSQLsysprseq[59].Value = value;

                            break;
                        }

                    case 60:
                        {
                            paramSQLsysprseq[60].Value = value;

                            break;
                        }

                    case 61:
                        {
                            paramSQLsysprseq[61].Value = value;

                            break;
                        }

                    case 62:
                        {
                            paramSQLsysprseq[62].Value = value;

                            break;
                        }

                    case 63:
                        {
                            paramSQLsysprseq[63].Value = value;

                            break;
                        }

                    case 64:
                        {
                            paramSQLsysprseq[64].Value = value;

                            break;
                        }

                    case 65:
                        {
                            paramSQLsysprseq[65].Value = value;

                            break;
                        }

                    case 66:
                        {
                            paramSQLsysprseq[66].Value = value;

                            break;
                        }

                    case 67:
                        {
                            paramSQLsysprseq[67].Value = value;

                            break;
                        }

                    case 68:
                        {
                            paramSQLsysprseq[68].Value = value;

                            break;
                        }

                    case 69:
                        {
                            paramSQLsysprseq[69].Value = value;

                            break;
                        }

                    case 70:
                        {
                            // Writes to SPARE_STR, the last slot; indexes beyond it are ignored.
                            paramSQLsysprseq[70].Value = value;

                            break;
                        }
                }
            }
        }
    }
}
