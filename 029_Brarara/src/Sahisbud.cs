/*
 * Keeps one row of the sahisbud table in a fixed array of 84 SQL parameters and exposes it through
 * typed properties and a positional indexer. Table work is handed to the shared SqlInterface
 * together with that array and a table number. Open obtains the table number, so Find, Save,
 * Delete, Reread, ZeroFile and FileDef depend on it having run first. Those operations record
 * their outcome in _found, _status and _openStatus, which Found, FileStat and Reread read back.
 * Two further columns, INDEX_FIELD and PRODUCT_GROUP, are not stored but are built from WAREHOUSE
 * and STOCK_CODE. That is why the indexer has 86 positions, and why the column lookups add
 * overlapFieldNumbers.Length to the parameter count.
 */
using System;
using System.Data;
using System.Data.OleDb;


namespace Brarara
{
	/// <summary>
	/// A NEXUS table class
	/// </summary>
    public class Sahisbud : AbstractTable
    {
        /// <summary>
        /// The interface object received by the constructor. Every database operation in this class
        /// goes through it, and Contains and Ordinal also read its NexusFieldNames together with
        /// _tableNumber.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Each Sahisbud builds its own Utilities instance. It serves the DataTable helpers and the
        /// column metadata lookups (MaxLength, Precision, Scale, Contains, Ordinal), always working
        /// from the parameter array passed to it.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Set true by Open and back to false by Close; no other member in this class changes it.
        /// </summary>
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Holds the boolean result of the last Find, Save or Reread call. Clear, Close, Delete and
        /// ZeroFile force it back to false, and Found() returns it directly.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Only Find, Save and Reread can make this true, each by copying _found; Open, Clear,
        /// Close, Delete and ZeroFile set it false. Reread goes to the database only while it is
        /// true, so it acts as the "buffer holds a row the database knows about" gate.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// The handle returned by SqlOpenTable. It stays 0 until Open runs, every SqlInterface call
        /// and the Contains/Ordinal lookups pass it, and Close leaves it unchanged, so a closed
        /// object still carries the last handle.
        /// </summary>
        internal int _tableNumber = 0;
        /// <summary>
        /// Reported by the three-argument FileStat only; nothing in this class changes it from 0,
        /// so callers always read FileMode as 0.
        /// </summary>
        internal int _fileMode = 0;
        /// <summary>
        /// Transitions in this class: Close sets 0, Open and ZeroFile set 1, and a successful Find
        /// sets 3. A failed Find leaves the value alone, so a 3 from an earlier successful read
        /// survives a later miss.
        /// </summary>
        internal int _openStatus = 0;    // 0 - File not open,
                                         // 1 - File is open and can be read,
                                         // 3 - Variables contain valid data from read (basically means that the file is open for read and a successful record read has occurred).
        internal System.Data.SqlClient.SqlParameter[] paramSQLsahisbud = new System.Data.SqlClient.SqlParameter[84];
        /// <summary>
        /// 1900-01-01 is the date SQL Server's datetime type counts from as zero.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// 1753-01-01 is the earliest value SQL Server's datetime type can store.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Reported by FileStat and handed to CreateDataTable. Open passes its own "sahisbud"
        /// literal rather than this field, so changing one does not change the other.
        /// </summary>
        internal string _fileName = "sahisbud";
        /// <summary>
        /// Positions 2 and 5 in the indexer are INDEX_FIELD and PRODUCT_GROUP, the two columns
        /// derived from WAREHOUSE and STOCK_CODE rather than stored. Adding this array's Length (2)
        /// to the 84 parameters gives 86, the count Contains and Ordinal pass, which matches
        /// indexer positions 0 to 85.
        /// </summary>
        internal Int32[] overlapFieldNumbers = new Int32[2] { 2, 5 };

        /// <summary>
        /// Creates the 84 parameters, one per stored column, then calls Clear so each one has a
        /// value. The caller's interface object is stored and shared, and this class never disposes
        /// of or replaces it.
        /// </summary>
        public Sahisbud(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Array positions are the contract for the whole class: Clear, every property and the
            // indexer address parameters by these fixed indexes. Inserting or reordering a line
            // here shifts all of them, and the array size of 84 must match the last index, 83.
            paramSQLsahisbud[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // TYPE allows 1 character, WAREHOUSE 5 and STOCK_CODE 25. The INDEX_FIELD and
            // PRODUCT_GROUP accessors pad and cut to exactly these widths, 5 and 25, so changing a
            // size here means changing those accessors too.
            paramSQLsahisbud[1] = new System.Data.SqlClient.SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsahisbud[2] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsahisbud[3] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
            // Decimal parameters are created without precision or scale here, so Precision and
            // Scale report whatever the parameter object holds once Utilities reads it.
            paramSQLsahisbud[4] = new System.Data.SqlClient.SqlParameter("@YEAR", System.Data.SqlDbType.Decimal);
            // Thirteen quantity columns sit at positions 5 to 17. Each later group also has
            // thirteen columns in a contiguous run: SALES at 18 to 30, COST at 31 to 43,
            // OPENING_QTY at 44 to 56, RECEIPTS at 57 to 69 and COMP_USAGE at 70 to 82.
            paramSQLsahisbud[5] = new System.Data.SqlClient.SqlParameter("@QUANTITY01", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[6] = new System.Data.SqlClient.SqlParameter("@QUANTITY02", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[7] = new System.Data.SqlClient.SqlParameter("@QUANTITY03", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[8] = new System.Data.SqlClient.SqlParameter("@QUANTITY04", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[9] = new System.Data.SqlClient.SqlParameter("@QUANTITY05", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[10] = new System.Data.SqlClient.SqlParameter("@QUANTITY06", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[11] = new System.Data.SqlClient.SqlParameter("@QUANTITY07", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[12] = new System.Data.SqlClient.SqlParameter("@QUANTITY08", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[13] = new System.Data.SqlClient.SqlParameter("@QUANTITY09", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[14] = new System.Data.SqlClient.SqlParameter("@QUANTITY10", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[15] = new System.Data.SqlClient.SqlParameter("@QUANTITY11", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[16] = new System.Data.SqlClient.SqlParameter("@QUANTITY12", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[17] = new System.Data.SqlClient.SqlParameter("@QUANTITY13", System.Data.SqlDbType.Decimal);
            // SALES01 starts at 18, right after QUANTITY13 at 17; indexer position 20 reaches it.
            paramSQLsahisbud[18] = new System.Data.SqlClient.SqlParameter("@SALES01", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[19] = new System.Data.SqlClient.SqlParameter("@SALES02", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[20] = new System.Data.SqlClient.SqlParameter("@SALES03", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[21] = new System.Data.SqlClient.SqlParameter("@SALES04", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[22] = new System.Data.SqlClient.SqlParameter("@SALES05", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[23] = new System.Data.SqlClient.SqlParameter("@SALES06", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[24] = new System.Data.SqlClient.SqlParameter("@SALES07", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[25] = new System.Data.SqlClient.SqlParameter("@SALES08", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[26] = new System.Data.SqlClient.SqlParameter("@SALES09", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[27] = new System.Data.SqlClient.SqlParameter("@SALES10", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[28] = new System.Data.SqlClient.SqlParameter("@SALES11", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[29] = new System.Data.SqlClient.SqlParameter("@SALES12", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[30] = new System.Data.SqlClient.SqlParameter("@SALES13", System.Data.SqlDbType.Decimal);
            // COST01 starts at 31; indexer position 33 reaches it.
            paramSQLsahisbud[31] = new System.Data.SqlClient.SqlParameter("@COST01", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[32] = new System.Data.SqlClient.SqlParameter("@COST02", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[33] = new System.Data.SqlClient.SqlParameter("@COST03", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[34] = new System.Data.SqlClient.SqlParameter("@COST04", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[35] = new System.Data.SqlClient.SqlParameter("@COST05", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[36] = new System.Data.SqlClient.SqlParameter("@COST06", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[37] = new System.Data.SqlClient.SqlParameter("@COST07", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[38] = new System.Data.SqlClient.SqlParameter("@COST08", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[39] = new System.Data.SqlClient.SqlParameter("@COST09", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[40] = new System.Data.SqlClient.SqlParameter("@COST10", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[41] = new System.Data.SqlClient.SqlParameter("@COST11", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[42] = new System.Data.SqlClient.SqlParameter("@COST12", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[43] = new System.Data.SqlClient.SqlParameter("@COST13", System.Data.SqlDbType.Decimal);
            // The OPENING_QTY names drop the leading zero used by QUANTITY, SALES and COST, so
            // OPENING_QTY1 rather than OPENING_QTY01; property names follow the parameter names
            // exactly.
            paramSQLsahisbud[44] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY1", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[45] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY2", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[46] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY3", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[47] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY4", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[48] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY5", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[49] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY6", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[50] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY7", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[51] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY8", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[52] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY9", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[53] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY10", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[54] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY11", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[55] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY12", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[56] = new System.Data.SqlClient.SqlParameter("@OPENING_QTY13", System.Data.SqlDbType.Decimal);
            // RECEIPTS1 starts at 57; indexer position 59 reaches it.
            paramSQLsahisbud[57] = new System.Data.SqlClient.SqlParameter("@RECEIPTS1", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[58] = new System.Data.SqlClient.SqlParameter("@RECEIPTS2", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[59] = new System.Data.SqlClient.SqlParameter("@RECEIPTS3", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[60] = new System.Data.SqlClient.SqlParameter("@RECEIPTS4", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[61] = new System.Data.SqlClient.SqlParameter("@RECEIPTS5", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[62] = new System.Data.SqlClient.SqlParameter("@RECEIPTS6", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[63] = new System.Data.SqlClient.SqlParameter("@RECEIPTS7", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[64] = new System.Data.SqlClient.SqlParameter("@RECEIPTS8", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[65] = new System.Data.SqlClient.SqlParameter("@RECEIPTS9", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[66] = new System.Data.SqlClient.SqlParameter("@RECEIPTS10", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[67] = new System.Data.SqlClient.SqlParameter("@RECEIPTS11", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[68] = new System.Data.SqlClient.SqlParameter("@RECEIPTS12", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[69] = new System.Data.SqlClient.SqlParameter("@RECEIPTS13", System.Data.SqlDbType.Decimal);
            // COMP_USAGE1 starts at 70; indexer position 72 reaches it.
            paramSQLsahisbud[70] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE1", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[71] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE2", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[72] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE3", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[73] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE4", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[74] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE5", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[75] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE6", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[76] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE7", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[77] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE8", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[78] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE9", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[79] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE10", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[80] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE11", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[81] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE12", System.Data.SqlDbType.Decimal);
            paramSQLsahisbud[82] = new System.Data.SqlClient.SqlParameter("@COMP_USAGE13", System.Data.SqlDbType.Decimal);
            // The last parameter, at index 83, so the array is exactly full. It is typed Decimal
            // like the period columns, not as a flag or string.
            paramSQLsahisbud[83] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);

            // A new SqlParameter has a null Value. The string getters call ToString on Value, so
            // without this call reading TYPE, WAREHOUSE or STOCK_CODE before any load would throw
            // NullReferenceException.
            Clear();
        }

        /// <summary>
        /// Resets the buffer and the two result flags but not _openStatus, _fileIsOpen or
        /// _tableNumber, so an open table stays usable after clearing. Int and Decimal parameters
        /// receive a boxed int 0, which the Convert calls in the getters turn into 0 and 0m.
        /// </summary>
        public override void Clear()
        {
            paramSQLsahisbud[0].Value = 0;
            // After these three empty strings, TYPE, WAREHOUSE and STOCK_CODE read as "",
            // PRODUCT_GROUP reads as "" too, and INDEX_FIELD reads as five spaces: the empty
            // warehouse is padded to 5, and the empty stock code adds nothing after trimming.
            paramSQLsahisbud[1].Value = string.Empty;
            paramSQLsahisbud[2].Value = string.Empty;
            paramSQLsahisbud[3].Value = string.Empty;
            // YEAR and all 79 period and status values from here to index 83 return to zero.
            paramSQLsahisbud[4].Value = 0;
            paramSQLsahisbud[5].Value = 0;
            paramSQLsahisbud[6].Value = 0;
            paramSQLsahisbud[7].Value = 0;
            paramSQLsahisbud[8].Value = 0;
            paramSQLsahisbud[9].Value = 0;
            paramSQLsahisbud[10].Value = 0;
            paramSQLsahisbud[11].Value = 0;
            paramSQLsahisbud[12].Value = 0;
            paramSQLsahisbud[13].Value = 0;
            paramSQLsahisbud[14].Value = 0;
            paramSQLsahisbud[15].Value = 0;
            paramSQLsahisbud[16].Value = 0;
            paramSQLsahisbud[17].Value = 0;
            paramSQLsahisbud[18].Value = 0;
            paramSQLsahisbud[19].Value = 0;
            paramSQLsahisbud[20].Value = 0;
            paramSQLsahisbud[21].Value = 0;
            paramSQLsahisbud[22].Value = 0;
            paramSQLsahisbud[23].Value = 0;
            paramSQLsahisbud[24].Value = 0;
            paramSQLsahisbud[25].Value = 0;
            paramSQLsahisbud[26].Value = 0;
            paramSQLsahisbud[27].Value = 0;
            paramSQLsahisbud[28].Value = 0;
            paramSQLsahisbud[29].Value = 0;
            paramSQLsahisbud[30].Value = 0;
            paramSQLsahisbud[31].Value = 0;
            paramSQLsahisbud[32].Value = 0;
            paramSQLsahisbud[33].Value = 0;
            paramSQLsahisbud[34].Value = 0;
            paramSQLsahisbud[35].Value = 0;
            paramSQLsahisbud[36].Value = 0;
            paramSQLsahisbud[37].Value = 0;
            paramSQLsahisbud[38].Value = 0;
            paramSQLsahisbud[39].Value = 0;
            paramSQLsahisbud[40].Value = 0;
            paramSQLsahisbud[41].Value = 0;
            paramSQLsahisbud[42].Value = 0;
            paramSQLsahisbud[43].Value = 0;
            paramSQLsahisbud[44].Value = 0;
            paramSQLsahisbud[45].Value = 0;
            paramSQLsahisbud[46].Value = 0;
            paramSQLsahisbud[47].Value = 0;
            paramSQLsahisbud[48].Value = 0;
            paramSQLsahisbud[49].Value = 0;
            paramSQLsahisbud[50].Value = 0;
            paramSQLsahisbud[51].Value = 0;
            paramSQLsahisbud[52].Value = 0;
            paramSQLsahisbud[53].Value = 0;
            paramSQLsahisbud[54].Value = 0;
            paramSQLsahisbud[55].Value = 0;
            paramSQLsahisbud[56].Value = 0;
            paramSQLsahisbud[57].Value = 0;
            paramSQLsahisbud[58].Value = 0;
            paramSQLsahisbud[59].Value = 0;
            paramSQLsahisbud[60].Value = 0;
            paramSQLsahisbud[61].Value = 0;
            paramSQLsahisbud[62].Value = 0;
            paramSQLsahisbud[63].Value = 0;
            paramSQLsahisbud[64].Value = 0;
            paramSQLsahisbud[65].Value = 0;
            paramSQLsahisbud[66].Value = 0;
            paramSQLsahisbud[67].Value = 0;
            paramSQLsahisbud[68].Value = 0;
            paramSQLsahisbud[69].Value = 0;
            paramSQLsahisbud[70].Value = 0;
            paramSQLsahisbud[71].Value = 0;
            paramSQLsahisbud[72].Value = 0;
            paramSQLsahisbud[73].Value = 0;
            paramSQLsahisbud[74].Value = 0;
            paramSQLsahisbud[75].Value = 0;
            paramSQLsahisbud[76].Value = 0;
            paramSQLsahisbud[77].Value = 0;
            paramSQLsahisbud[78].Value = 0;
            paramSQLsahisbud[79].Value = 0;
            paramSQLsahisbud[80].Value = 0;
            paramSQLsahisbud[81].Value = 0;
            paramSQLsahisbud[82].Value = 0;
            paramSQLsahisbud[83].Value = 0;

            // Both flags go false, so Reread after Clear does not call the database and Found()
            // reports false until the next Find or Save.
            _status = false;
			_found = false;
		}

        /// <summary>
        /// Only local state changes; no SqlInterface call is made. The buffer contents and
        /// _tableNumber are kept, so properties still return the last row and a later Open obtains
        /// a fresh handle.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
		}

        /// <summary>
        /// Sends the whole buffer with the table number. The return value of SqlDeleteRecord is not
        /// kept: both flags end false whatever happened, and the buffer keeps its values, so a Save
        /// right after would send the same column values again.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsahisbud, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the values its caller does not ask for with
        /// throwaway locals and forwards to the seven-argument form. All overloads therefore share
        /// one statistics query, and only the ref arguments the caller supplied are written back.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows)
        {
            // These locals only absorb results; their starting values are overwritten or ignored
            // by the seven-argument form.
            Int32 MaximumNumberOfRows = 0;
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            string CompressionTable = string.Empty;
            
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Returns current and maximum row counts; column count, row length, flags, version and
        /// compression table are discarded.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows)
        {
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            string CompressionTable = string.Empty;
            
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Adds the column count to what the caller receives; row length and the three fixed values
        /// are discarded.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns)
        {
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            string CompressionTable = string.Empty;
            
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Adds row length; Flags, FileVersion and CompressionTable are still dropped.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength)
        {
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Declared with int rather than Int32; they are the same type, so this overload fits the
        /// same pattern and only FileVersion and CompressionTable are discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Only the compression table is discarded here.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Three of the outputs are constants (Flags 0, FileVersion 1, CompressionTable empty) no
        /// matter what table is open; only the four counts come from SqlGetTableStats. Before Open
        /// this asks about table number 0.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref string CompressionTable)
        {
            // The fixed values are assigned before the statistics call, so they are set even if
            // that call throws.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;

            // The four counts are passed by ref, so whatever SqlGetTableStats writes reaches the
            // caller's variables unchanged.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a throwaway file mode, so the caller gets only the name and the open
        /// status.
        /// </summary>
        public override void FileStat(ref string Filename, ref Int32 OpenStatus)
        {
            Int32 FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reads back stored state without touching the database: the fixed name, the current
        /// _openStatus (0, 1 or 3), and _fileMode, which stays 0.
        /// </summary>
        public override void FileStat(ref string Filename, ref Int32 OpenStatus, ref Int32 FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// The relational operator and index number go unchanged to SqlGetRecord along with the
        /// buffer. Its boolean result drives _found, _status and the caller's FOUND together, so
        /// all three always agree after a Find.
        /// </summary>
        public override void Find(ref bool FOUND, Int32 relativeOperator, Int32 index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsahisbud, _tableNumber, relativeOperator, index);

            _status = _found;
            // Only a successful read moves the state to 3; a miss leaves _openStatus as it was,
            // for example still 3 from a previous hit or 1 straight after Open.
            if (_found == true)
            {
                _openStatus = 3;
            }
            // FOUND is a ref parameter, so the result reaches the caller both here and through
            // Found().
            FOUND = _found;
        }

        /// <summary>
        /// Obtains the table handle and marks the file open. _status is cleared but _found and the
        /// buffer are not, so values from an earlier session are still readable through the
        /// properties.
        /// </summary>
        public override void Open()
        {
            // This literal, not _fileName, picks the table; the returned number is what every
            // later SqlInterface call passes.
            _tableNumber = SqlInterface.SqlOpenTable("sahisbud");
            _fileIsOpen = true;
            _status = false;
            // State 1 means open but no row read yet; Find moves it to 3 on success.
            _openStatus = 1;
        }

        /// <summary>
        /// Kept empty so the class satisfies its base type; calling it has no effect.
        /// </summary>
        public override void Relate()
        {
            // No relationships for this file.
        }

        /// <summary>
        /// Refreshes the buffer only when _status says the last Find, Save or Reread succeeded.
        /// Example: Find succeeds, so _status is true, and Reread calls SqlReread and takes its
        /// result. After Clear, _status and _found are false, the call is skipped and both stay
        /// false.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsahisbud, _tableNumber);
            }
            // When the database call was skipped, this copies the unchanged _found. After Open,
            // which clears _status but not _found, a true _found left from a previous session
            // becomes _status true without any reread.
            _status = _found;
        }

        /// <summary>
        /// Sends the current buffer and stores the boolean result in both flags, so a successful
        /// Save enables Reread. _openStatus is left unchanged.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsahisbud, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Passes neither the table number nor the buffer, so the call is not tied to this table in
        /// any way visible here.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table, then puts the object back into the state right after Open: flags
        /// false, _openStatus 1 even if Open never ran, and the buffer cleared.
        /// </summary>
        public override void ZeroFile()
        {
            // The truncate result lands in _found but is overwritten three lines below, so
            // ZeroFile gives callers no success value.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            _status = false;
			_found = false;
            // Setting 1 rather than 0 keeps the table counted as open after truncation, so Find
            // can be called straight away.
            _openStatus = 1;
			// Clear comes last so the buffer cannot still hold a row that the truncation has
			// removed.
			Clear();
		}

        #region Overloaded Methods (additional)
        /// <summary>
        /// Hands the caller's DataTable, by ref, and the whole parameter array to Utilities, so the
        /// row added reflects the buffer as it stands, including values set but not yet saved.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsahisbud);
        }

        /// <summary>
        /// Uses the field-name list held by SqlInterface for this table number, with a column count
        /// of 86 (84 stored plus 2 derived). Before Open the table number is 0.
        /// </summary>
        public Boolean Contains(String ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsahisbud.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Passes only _fileName and the parameter array, not the table number or SqlInterface, so
        /// it does not depend on Open having run.
        /// </summary>
        public DataTable CreateDataTable() // Returns a complete DataTable with the same columns as the underlying file. No data is downloaded.
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsahisbud);
        }

        /// <summary>
        /// Returns the same flag Find writes to FOUND; Clear, Close, Delete and ZeroFile make it
        /// false.
        /// </summary>
        public Boolean Found()
        {
            return _found;
        }

        /// <summary>
        /// Looks only at the parameter array, which has no entries for INDEX_FIELD or
        /// PRODUCT_GROUP; those derived names are not among the columns passed.
        /// </summary>
        public Int32 MaxLength(String ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsahisbud);
        }

        /// <summary>
        /// Like Contains, it works from the SqlInterface field-name list and the total of 86
        /// columns, so its positions are meant to line up with the indexer's 0 to 85 rather than
        /// with the 84 parameter indexes.
        /// </summary>
        public Int32 Ordinal(String ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsahisbud.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Reads from the parameter array only; the Decimal parameters were created here without
        /// explicit precision.
        /// </summary>
        public Int32 Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsahisbud);
        }

        /// <summary>
        /// Same source as Precision, so only stored columns are covered.
        /// </summary>
        public Int32 Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsahisbud);
        }

        /// <summary>
        /// Returns 0 until Open has run, since nothing else assigns the handle.
        /// </summary>
        public Int32 TableNumber()
        {
            return _tableNumber;
        }
        #endregion

		#region Table Fields as Exposed Properties
        /// <summary>
        /// Converts on every read, so a value stored by the indexer as a string or long still comes
        /// back as Int32. A null Value reads as 0; a DBNull makes Convert.ToInt32 throw
        /// InvalidCastException.
        /// </summary>
        public Int32 RECNUM
        {
            get { return Convert.ToInt32(paramSQLsahisbud[0].Value); }
            set { paramSQLsahisbud[0].Value = value; }
        }

        /// <summary>
        /// Trailing spaces are removed on read but the setter stores the value as given. A DBNull
        /// Value reads as "" because DBNull.ToString() returns an empty string. A null stored
        /// through the setter makes this getter throw NullReferenceException.
        /// </summary>
        public String TYPE
        {
            get { return paramSQLsahisbud[1].Value.ToString().TrimEnd(); }
            set { paramSQLsahisbud[1].Value = value; }
        }

        /// <summary>
        /// A composite key of 30 characters at most: WAREHOUSE padded or cut to exactly 5
        /// characters, followed by STOCK_CODE cut to 25 with trailing spaces trimmed. The position
        /// of STOCK_CODE in the string is therefore always character 5.
        /// </summary>
        public String INDEX_FIELD
        {
            // Example: WAREHOUSE "AB" and STOCK_CODE "X12" give "AB   X12". An empty stock code
            // gives "AB   ", and both empty gives five spaces.
            get { return String.Concat(WAREHOUSE.PadRight(5).Substring(0, 5), STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd()); }
            // Splits the incoming value at character 5. A null value throws NullReferenceException
            // on ToString, and any other object is converted with ToString first.
            set {
                // Padding to 30 guarantees the two Substring calls cannot run past the end. The
                // Remove/Insert/Substring chain always leaves exactly the first five padded
                // characters: "AB   X12" stores "AB   ", and "WAREHOUSE1" stores "WAREH". The
                // getter trims the trailing spaces on read.
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // Takes characters 5 to 29 of the padded value, so "AB   X12" stores "X12"
                // followed by 22 spaces. Anything past character 30 in the input is dropped.
                STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }

        /// <summary>
        /// Both INDEX_FIELD and PRODUCT_GROUP are computed from this getter, so its trimming
        /// carries into them.
        /// </summary>
        public String WAREHOUSE
        {
            get { return paramSQLsahisbud[2].Value.ToString().TrimEnd(); }
            set { paramSQLsahisbud[2].Value = value; }
        }

        /// <summary>
        /// The setter does not cut the length; only the INDEX_FIELD setter enforces 25 characters.
        /// </summary>
        public String STOCK_CODE
        {
            get { return paramSQLsahisbud[3].Value.ToString().TrimEnd(); }
            set { paramSQLsahisbud[3].Value = value; }
        }

        /// <summary>
        /// Reads the first five characters of WAREHOUSE, trimmed. Because WAREHOUSE is declared as
        /// 5 characters, this normally returns the same text as WAREHOUSE itself.
        /// </summary>
        public String PRODUCT_GROUP
        {
            get { return WAREHOUSE.PadRight(5).Substring(0, 5).TrimEnd(); }
            // Writing here overwrites WAREHOUSE with the value padded or cut to five characters:
            // "ELEC12" stores "ELEC1", and "AB" stores "AB   ", which reads back as "AB".
            set { WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 5); }
        }

        /// <summary>
        /// Convert.ToDecimal accepts the boxed int 0 set by Clear and returns 0m. A DBNull Value
        /// throws InvalidCastException, and a null Value reads as 0.
        /// </summary>
        public Decimal YEAR
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[4].Value); }
            set { paramSQLsahisbud[4].Value = value; }
        }

        /// <summary>
        /// The thirteen QUANTITY properties all follow one pattern: read with Convert.ToDecimal and
        /// store the decimal unchanged. Their parameter index is the number in the name plus 4.
        /// </summary>
        public Decimal QUANTITY01
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[5].Value); }
            set { paramSQLsahisbud[5].Value = value; }
        }

        public Decimal QUANTITY02
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[6].Value); }
            set { paramSQLsahisbud[6].Value = value; }
        }

        public Decimal QUANTITY03
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[7].Value); }
            set { paramSQLsahisbud[7].Value = value; }
        }

        public Decimal QUANTITY04
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[8].Value); }
            set { paramSQLsahisbud[8].Value = value; }
        }

        public Decimal QUANTITY05
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[9].Value); }
            set { paramSQLsahisbud[9].Value = value; }
        }

        public Decimal QUANTITY06
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[10].Value); }
            set { paramSQLsahisbud[10].Value = value; }
        }

        public Decimal QUANTITY07
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[11].Value); }
            set { paramSQLsahisbud[11].Value = value; }
        }

        public Decimal QUANTITY08
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[12].Value); }
            set { paramSQLsahisbud[12].Value = value; }
        }

        public Decimal QUANTITY09
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[13].Value); }
            set { paramSQLsahisbud[13].Value = value; }
        }

        public Decimal QUANTITY10
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[14].Value); }
            set { paramSQLsahisbud[14].Value = value; }
        }

        public Decimal QUANTITY11
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[15].Value); }
            set { paramSQLsahisbud[15].Value = value; }
        }

        public Decimal QUANTITY12
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[16].Value); }
            set { paramSQLsahisbud[16].Value = value; }
        }

        public Decimal QUANTITY13
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[17].Value); }
            set { paramSQLsahisbud[17].Value = value; }
        }

        /// <summary>
        /// SALES properties use parameter index = number + 17, so SALES13 is index 30.
        /// </summary>
        public Decimal SALES01
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[18].Value); }
            set { paramSQLsahisbud[18].Value = value; }
        }

        public Decimal SALES02
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[19].Value); }
            set { paramSQLsahisbud[19].Value = value; }
        }

        public Decimal SALES03
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[20].Value); }
            set { paramSQLsahisbud[20].Value = value; }
        }

        public Decimal SALES04
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[21].Value); }
            set { paramSQLsahisbud[21].Value = value; }
        }

        public Decimal SALES05
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[22].Value); }
            set { paramSQLsahisbud[22].Value = value; }
        }

        public Decimal SALES06
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[23].Value); }
            set { paramSQLsahisbud[23].Value = value; }
        }

        public Decimal SALES07
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[24].Value); }
            set { paramSQLsahisbud[24].Value = value; }
        }

        public Decimal SALES08
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[25].Value); }
            set { paramSQLsahisbud[25].Value = value; }
        }

        public Decimal SALES09
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[26].Value); }
            set { paramSQLsahisbud[26].Value = value; }
        }

        public Decimal SALES10
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[27].Value); }
            set { paramSQLsahisbud[27].Value = value; }
        }

        public Decimal SALES11
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[28].Value); }
            set { paramSQLsahisbud[28].Value = value; }
        }

        public Decimal SALES12
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[29].Value); }
            set { paramSQLsahisbud[29].Value = value; }
        }

        public Decimal SALES13
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[30].Value); }
            set { paramSQLsahisbud[30].Value = value; }
        }

        /// <summary>
        /// COST properties use parameter index = number + 30, so COST13 is index 43.
        /// </summary>
        public Decimal COST01
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[31].Value); }
            set { paramSQLsahisbud[31].Value = value; }
        }

        public Decimal COST02
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[32].Value); }
            set { paramSQLsahisbud[32].Value = value; }
        }

        public Decimal COST03
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[33].Value); }
            set { paramSQLsahisbud[33].Value = value; }
        }

        public Decimal COST04
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[34].Value); }
            set { paramSQLsahisbud[34].Value = value; }
        }

        public Decimal COST05
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[35].Value); }
            set { paramSQLsahisbud[35].Value = value; }
        }

        public Decimal COST06
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[36].Value); }
            set { paramSQLsahisbud[36].Value = value; }
        }

        public Decimal COST07
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[37].Value); }
            set { paramSQLsahisbud[37].Value = value; }
        }

        public Decimal COST08
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[38].Value); }
            set { paramSQLsahisbud[38].Value = value; }
        }

        public Decimal COST09
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[39].Value); }
            set { paramSQLsahisbud[39].Value = value; }
        }

        public Decimal COST10
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[40].Value); }
            set { paramSQLsahisbud[40].Value = value; }
        }

        public Decimal COST11
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[41].Value); }
            set { paramSQLsahisbud[41].Value = value; }
        }

        public Decimal COST12
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[42].Value); }
            set { paramSQLsahisbud[42].Value = value; }
        }

        public Decimal COST13
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[43].Value); }
            set { paramSQLsahisbud[43].Value = value; }
        }

        /// <summary>
        /// OPENING_QTY properties use parameter index = number + 43, so OPENING_QTY13 is index 56.
        /// </summary>
        public Decimal OPENING_QTY1
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[44].Value); }
            set { paramSQLsahisbud[44].Value = value; }
        }

        public Decimal OPENING_QTY2
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[45].Value); }
            set { paramSQLsahisbud[45].Value = value; }
        }

        public Decimal OPENING_QTY3
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[46].Value); }
            set { paramSQLsahisbud[46].Value = value; }
        }

        public Decimal OPENING_QTY4
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[47].Value); }
            set { paramSQLsahisbud[47].Value = value; }
        }

        public Decimal OPENING_QTY5
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[48].Value); }
            set { paramSQLsahisbud[48].Value = value; }
        }

        public Decimal OPENING_QTY6
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[49].Value); }
            set { paramSQLsahisbud[49].Value = value; }
        }

        public Decimal OPENING_QTY7
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[50].Value); }
            set { paramSQLsahisbud[50].Value = value; }
        }

        public Decimal OPENING_QTY8
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[51].Value); }
            set { paramSQLsahisbud[51].Value = value; }
        }

        public Decimal OPENING_QTY9
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[52].Value); }
            set { paramSQLsahisbud[52].Value = value; }
        }

        public Decimal OPENING_QTY10
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[53].Value); }
            set { paramSQLsahisbud[53].Value = value; }
        }

        public Decimal OPENING_QTY11
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[54].Value); }
            set { paramSQLsahisbud[54].Value = value; }
        }

        public Decimal OPENING_QTY12
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[55].Value); }
            set { paramSQLsahisbud[55].Value = value; }
        }

        public Decimal OPENING_QTY13
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[56].Value); }
            set { paramSQLsahisbud[56].Value = value; }
        }

        /// <summary>
        /// RECEIPTS properties use parameter index = number + 56, so RECEIPTS13 is index 69.
        /// </summary>
        public Decimal RECEIPTS1
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[57].Value); }
            set { paramSQLsahisbud[57].Value = value; }
        }

        public Decimal RECEIPTS2
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[58].Value); }
            set { paramSQLsahisbud[58].Value = value; }
        }

        public Decimal RECEIPTS3
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[59].Value); }
            set { paramSQLsahisbud[59].Value = value; }
        }

        public Decimal RECEIPTS4
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[60].Value); }
            set { paramSQLsahisbud[60].Value = value; }
        }

        public Decimal RECEIPTS5
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[61].Value); }
            set { paramSQLsahisbud[61].Value = value; }
        }

        public Decimal RECEIPTS6
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[62].Value); }
            set { paramSQLsahisbud[62].Value = value; }
        }

        public Decimal RECEIPTS7
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[63].Value); }
            set { paramSQLsahisbud[63].Value = value; }
        }

        public Decimal RECEIPTS8
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[64].Value); }
            set { paramSQLsahisbud[64].Value = value; }
        }

        public Decimal RECEIPTS9
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[65].Value); }
            set { paramSQLsahisbud[65].Value = value; }
        }

        public Decimal RECEIPTS10
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[66].Value); }
            set { paramSQLsahisbud[66].Value = value; }
        }

        public Decimal RECEIPTS11
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[67].Value); }
            set { paramSQLsahisbud[67].Value = value; }
        }

        public Decimal RECEIPTS12
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[68].Value); }
            set { paramSQLsahisbud[68].Value = value; }
        }

        public Decimal RECEIPTS13
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[69].Value); }
            set { paramSQLsahisbud[69].Value = value; }
        }

        /// <summary>
        /// COMP_USAGE properties use parameter index = number + 69, so COMP_USAGE13 is index 82.
        /// </summary>
        public Decimal COMP_USAGE1
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[70].Value); }
            set { paramSQLsahisbud[70].Value = value; }
        }

        public Decimal COMP_USAGE2
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[71].Value); }
            set { paramSQLsahisbud[71].Value = value; }
        }

        public Decimal COMP_USAGE3
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[72].Value); }
            set { paramSQLsahisbud[72].Value = value; }
        }

        public Decimal COMP_USAGE4
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[73].Value); }
            set { paramSQLsahisbud[73].Value = value; }
        }

        public Decimal COMP_USAGE5
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[74].Value); }
            set { paramSQLsahisbud[74].Value = value; }
        }

        public Decimal COMP_USAGE6
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[75].Value); }
            set { paramSQLsahisbud[75].Value = value; }
        }

        public Decimal COMP_USAGE7
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[76].Value); }
            set { paramSQLsahisbud[76].Value = value; }
        }

        public Decimal COMP_USAGE8
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[77].Value); }
            set { paramSQLsahisbud[77].Value = value; }
        }

        public Decimal COMP_USAGE9
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[78].Value); }
            set { paramSQLsahisbud[78].Value = value; }
        }

        public Decimal COMP_USAGE10
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[79].Value); }
            set { paramSQLsahisbud[79].Value = value; }
        }

        public Decimal COMP_USAGE11
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[80].Value); }
            set { paramSQLsahisbud[80].Value = value; }
        }

        public Decimal COMP_USAGE12
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[81].Value); }
            set { paramSQLsahisbud[81].Value = value; }
        }

        /// <summary>
        /// The last of the 78 period columns (6 groups of 13) between YEAR and EDIT_STATUS.
        /// </summary>
        public Decimal COMP_USAGE13
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[82].Value); }
            set { paramSQLsahisbud[82].Value = value; }
        }

        /// <summary>
        /// Stored and returned as a decimal like the period values; no member in this class reads
        /// or sets it apart from Clear and the indexer.
        /// </summary>
        public Decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsahisbud[83].Value); }
            set { paramSQLsahisbud[83].Value = value; }
        }

        // "Indexer" Method
        public object this[Int32 index]
        {
            // Reads by column position, with return types matching the typed properties: Int32 at
            // 0, trimmed strings at 1 to 5, and decimals from 6 on.
            get
            {
                // Positions are parameter indexes with the derived columns slotted in at 2 and 5:
                // position 0 and 1 map directly, 3 and 4 map to parameters 2 and 3, and from 6 on
                // position n maps to parameter n minus 2.
                switch (index)
                {
                    // Returns a boxed Int32, so callers must unbox to int, not long or decimal.
                    case 0:
                        return Convert.ToInt32(paramSQLsahisbud[0].Value);
                    case 1:
                        return paramSQLsahisbud[1].Value.ToString().TrimEnd();
                    // Repeats the INDEX_FIELD getter expression inline, so any change to that
                    // property's format must be made here as well.
                    case 2:
                        return String.Concat(WAREHOUSE.PadRight(5).Substring(0, 5), STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd());
                    // Parameter 2 (WAREHOUSE) appears at position 3 because position 2 is taken by
                    // the derived key.
                    case 3:
                        return paramSQLsahisbud[2].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsahisbud[3].Value.ToString().TrimEnd();
                    // Repeats the PRODUCT_GROUP getter inline.
                    case 5:
                        return WAREHOUSE.PadRight(5).Substring(0, 5).TrimEnd();
                    // From here on the offset is 2: position 6 is parameter 4 (YEAR).
                    case 6:
                        return Convert.ToDecimal(paramSQLsahisbud[4].Value);
                    // Example of the offset: position 7 gives parameter 5, QUANTITY01, and
                    // position 19 gives parameter 17, QUANTITY13.
                    case 7:
                        return Convert.ToDecimal(paramSQLsahisbud[5].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsahisbud[6].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsahisbud[7].Value);
                    case 10:
                        return Convert.ToDecimal(paramSQLsahisbud[8].Value);
                    case 11:
                        return Convert.ToDecimal(paramSQLsahisbud[9].Value);
                    case 12:
                        return Convert.ToDecimal(paramSQLsahisbud[10].Value);
                    case 13:
                        return Convert.ToDecimal(paramSQLsahisbud[11].Value);
                    case 14:
                        return Convert.ToDecimal(paramSQLsahisbud[12].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLsahisbud[13].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsahisbud[14].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLsahisbud[15].Value);
                    case 18:
                        return Convert.ToDecimal(paramSQLsahisbud[16].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLsahisbud[17].Value);
                    // Position 20 starts the SALES columns at parameter 18.
                    case 20:
                        return Convert.ToDecimal(paramSQLsahisbud[18].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLsahisbud[19].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLsahisbud[20].Value);
                    case 23:
                        return Convert.ToDecimal(paramSQLsahisbud[21].Value);
                    case 24:
                        return Convert.ToDecimal(paramSQLsahisbud[22].Value);
                    case 25:
                        return Convert.ToDecimal(paramSQLsahisbud[23].Value);
                    case 26:
                        return Convert.ToDecimal(paramSQLsahisbud[24].Value);
                    case 27:
                        return Convert.ToDecimal(paramSQLsahisbud[25].Value);
                    case 28:
                        return Convert.ToDecimal(paramSQLsahisbud[26].Value);
                    case 29:
                        return Convert.ToDecimal(paramSQLsahisbud[27].Value);
                    case 30:
                        return Convert.ToDecimal(paramSQLsahisbud[28].Value);
                    case 31:
                        return Convert.ToDecimal(paramSQLsahisbud[29].Value);
                    case 32:
                        return Convert.ToDecimal(paramSQLsahisbud[30].Value);
                    // Position 33 starts the COST columns at parameter 31.
                    case 33:
                        return Convert.ToDecimal(paramSQLsahisbud[31].Value);
                    case 34:
                        return Convert.ToDecimal(paramSQLsahisbud[32].Value);
                    case 35:
                        return Convert.ToDecimal(paramSQLsahisbud[33].Value);
                    case 36:
                        return Convert.ToDecimal(paramSQLsahisbud[34].Value);
                    case 37:
                        return Convert.ToDecimal(paramSQLsahisbud[35].Value);
                    case 38:
                        return Convert.ToDecimal(paramSQLsahisbud[36].Value);
                    case 39:
                        return Convert.ToDecimal(paramSQLsahisbud[37].Value);
                    case 40:
                        return Convert.ToDecimal(paramSQLsahisbud[38].Value);
                    case 41:
                        return Convert.ToDecimal(paramSQLsahisbud[39].Value);
                    case 42:
                        return Convert.ToDecimal(paramSQLsahisbud[40].Value);
                    case 43:
                        return Convert.ToDecimal(paramSQLsahisbud[41].Value);
                    case 44:
                        return Convert.ToDecimal(paramSQLsahisbud[42].Value);
                    case 45:
                        return Convert.ToDecimal(paramSQLsahisbud[43].Value);
                    // Position 46 starts the OPENING_QTY columns at parameter 44.
                    case 46:
                        return Convert.ToDecimal(paramSQLsahisbud[44].Value);
                    case 47:
                        return Convert.ToDecimal(paramSQLsahisbud[45].Value);
                    case 48:
                        return Convert.ToDecimal(paramSQLsahisbud[46].Value);
                    case 49:
                        return Convert.ToDecimal(paramSQLsahisbud[47].Value);
                    case 50:
                        return Convert.ToDecimal(paramSQLsahisbud[48].Value);
                    case 51:
                        return Convert.ToDecimal(paramSQLsahisbud[49].Value);
                    case 52:
                        return Convert.ToDecimal(paramSQLsahisbud[50].Value);
                    case 53:
                        return Convert.ToDecimal(paramSQLsahisbud[51].Value);
                    case 54:
                        return Convert.ToDecimal(paramSQLsahisbud[52].Value);
                    case 55:
                        return Convert.ToDecimal(paramSQLsahisbud[53].Value);
                    case 56:
                        return Convert.ToDecimal(paramSQLsahisbud[54].Value);
                    case 57:
                        return Convert.ToDecimal(paramSQLsahisbud[55].Value);
                    case 58:
                        return Convert.ToDecimal(paramSQLsahisbud[56].Value);
                    // Position 59 starts the RECEIPTS columns at parameter 57.
                    case 59:
                        return Convert.ToDecimal(paramSQLsahisbud[57].Value);
                    case 60:
                        return Convert.ToDecimal(paramSQLsahisbud[58].Value);
                    case 61:
                        return Convert.ToDecimal(paramSQLsahisbud[59].Value);
                    case 62:
                        return Convert.ToDecimal(paramSQLsahisbud[60].Value);
                    case 63:
                        return Convert.ToDecimal(paramSQLsahisbud[61].Value);
                    case 64:
                        return Convert.ToDecimal(paramSQLsahisbud[62].Value);
                    case 65:
                        return Convert.ToDecimal(paramSQLsahisbud[63].Value);
                    case 66:
                        return Convert.ToDecimal(paramSQLsahisbud[64].Value);
                    case 67:
                        return Convert.ToDecimal(paramSQLsahisbud[65].Value);
                    case 68:
                        return Convert.ToDecimal(paramSQLsahisbud[66].Value);
                    case 69:
                        return Convert.ToDecimal(paramSQLsahisbud[67].Value);
                    case 70:
                        return Convert.ToDecimal(paramSQLsahisbud[68].Value);
                    case 71:
                        return Convert.ToDecimal(paramSQLsahisbud[69].Value);
                    // Position 72 starts the COMP_USAGE columns at parameter 70.
                    case 72:
                        return Convert.ToDecimal(paramSQLsahisbud[70].Value);
                    case 73:
                        return Convert.ToDecimal(paramSQLsahisbud[71].Value);
                    case 74:
                        return Convert.ToDecimal(paramSQLsahisbud[72].Value);
                    case 75:
                        return Convert.ToDecimal(paramSQLsahisbud[73].Value);
                    case 76:
                        return Convert.ToDecimal(paramSQLsahisbud[74].Value);
                    case 77:
                        return Convert.ToDecimal(paramSQLsahisbud[75].Value);
                    case 78:
                        return Convert.ToDecimal(paramSQLsahisbud[76].Value);
                    case 79:
                        return Convert.ToDecimal(paramSQLsahisbud[77].Value);
                    case 80:
                        return Convert.ToDecimal(paramSQLsahisbud[78].Value);
                    case 81:
                        return Convert.ToDecimal(paramSQLsahisbud[79].Value);
                    case 82:
                        return Convert.ToDecimal(paramSQLsahisbud[80].Value);
                    case 83:
                        return Convert.ToDecimal(paramSQLsahisbud[81].Value);
                    case 84:
                        return Convert.ToDecimal(paramSQLsahisbud[82].Value);
                    // Position 85, EDIT_STATUS, is the last valid position, which matches the
                    // total of 86 used by Contains and Ordinal.
                    case 85:
                        return Convert.ToDecimal(paramSQLsahisbud[83].Value);
                    // Any position outside 0 to 85, including negatives, returns an empty string
                    // instead of throwing, so a wrong position reads as "" rather than as an
                    // error.
                    default:
                        return String.Empty;
                }
                
            }
            // Stores values as given, without conversion, for every stored column; type checks
            // happen only when a getter runs Convert. Positions outside 0 to 85 have no case, so
            // writing to them is silently ignored.
            set
            {
                // Uses the same mapping as the getter: 0 to 1 direct, 3 to 4 minus 1, and 6 to 85
                // minus 2.
                switch (index)
                {
                    // A string such as "5" is stored as is and comes back as 5 through the
                    // getter's Convert.ToInt32; a null is stored and reads back as 0.
                    case 0:
                        paramSQLsahisbud[0].Value = value;
                        break;
                    case 1:
                        paramSQLsahisbud[1].Value = value;
                        break;
                    // Same split as the INDEX_FIELD setter: characters 0 to 4 go to WAREHOUSE and
                    // 5 to 29 to STOCK_CODE. A null value throws NullReferenceException.
                    case 2:
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                        break;
                    // Writes WAREHOUSE directly, without the five-character cut applied by cases 2
                    // and 5.
                    case 3:
                        paramSQLsahisbud[2].Value = value;
                        break;
                    case 4:
                        paramSQLsahisbud[3].Value = value;
                        break;
                    // Same as the PRODUCT_GROUP setter: WAREHOUSE becomes the value padded or cut
                    // to exactly five characters.
                    case 5:
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 5);
                        break;
                    // YEAR; from here each position n writes parameter n minus 2, mirroring the
                    // getter.
                    case 6:
                        paramSQLsahisbud[4].Value = value;
                        break;
                    case 7:
                        paramSQLsahisbud[5].Value = value;
                        break;
                    case 8:
                        paramSQLsahisbud[6].Value = value;
                        break;
                    case 9:
                        paramSQLsahisbud[7].Value = value;
                        break;
                    case 10:
                        paramSQLsahisbud[8].Value = value;
                        break;
                    case 11:
                        paramSQLsahisbud[9].Value = value;
                        break;
                    case 12:
                        paramSQLsahisbud[10].Value = value;
                        break;
                    case 13:
                        paramSQLsahisbud[11].Value = value;
                        break;
                    case 14:
                        paramSQLsahisbud[12].Value = value;
                        break;
                    case 15:
                        paramSQLsahisbud[13].Value = value;
                        break;
                    case 16:
                        paramSQLsahisbud[14].Value = value;
                        break;
                    case 17:
                        paramSQLsahisbud[15].Value = value;
                        break;
                    case 18:
                        paramSQLsahisbud[16].Value = value;
                        break;
                    case 19:
                        paramSQLsahisbud[17].Value = value;
                        break;
                    // Position 20 writes SALES01 (parameter 18).
                    case 20:
                        paramSQLsahisbud[18].Value = value;
                        break;
                    case 21:
                        paramSQLsahisbud[19].Value = value;
                        break;
                    case 22:
                        paramSQLsahisbud[20].Value = value;
                        break;
                    case 23:
                        paramSQLsahisbud[21].Value = value;
                        break;
                    case 24:
                        paramSQLsahisbud[22].Value = value;
                        break;
                    case 25:
                        paramSQLsahisbud[23].Value = value;
                        break;
                    case 26:
                        paramSQLsahisbud[24].Value = value;
                        break;
                    case 27:
                        paramSQLsahisbud[25].Value = value;
                        break;
                    case 28:
                        paramSQLsahisbud[26].Value = value;
                        break;
                    case 29:
                        paramSQLsahisbud[27].Value = value;
                        break;
                    case 30:
                        paramSQLsahisbud[28].Value = value;
                        break;
                    case 31:
                        paramSQLsahisbud[29].Value = value;
                        break;
                    case 32:
                        paramSQLsahisbud[30].Value = value;
                        break;
                    // Position 33 writes COST01 (parameter 31).
                    case 33:
                        paramSQLsahisbud[31].Value = value;
                        break;
                    case 34:
                        paramSQLsahisbud[32].Value = value;
                        break;
                    case 35:
                        paramSQLsahisbud[33].Value = value;
                        break;
                    case 36:
                        paramSQLsahisbud[34].Value = value;
                        break;
                    case 37:
                        paramSQLsahisbud[35].Value = value;
                        break;
                    case 38:
                        paramSQLsahisbud[36].Value = value;
                        break;
                    case 39:
                        paramSQLsahisbud[37].Value = value;
                        break;
                    case 40:
                        paramSQLsahisbud[38].Value = value;
                        break;
                    case 41:
                        paramSQLsahisbud[39].Value = value;
                        break;
                    case 42:
                        paramSQLsahisbud[40].Value = value;
                        break;
                    case 43:
                        paramSQLsahisbud[41].Value = value;
                        break;
                    case 44:
                        paramSQLsahisbud[42].Value = value;
                        break;
                    case 45:
                        paramSQLsahisbud[43].Value = value;
                        break;
                    // Position 46 writes OPENING_QTY1 (parameter 44).
                    case 46:
                        paramSQLsahisbud[44].Value = value;
                        break;
                    case 47:
                        paramSQLsahisbud[45].Value = value;
                        break;
                    case 48:
                        paramSQLsahisbud[46].Value = value;
                        break;
                    case 49:
                        paramSQLsahisbud[47].Value = value;
                        break;
                    case 50:
                        paramSQLsahisbud[48].Value = value;
                        break;
                    case 51:
                        paramSQLsahisbud[49].Value = value;
                        break;
                    case 52:
                        paramSQLsahisbud[50].Value = value;
                        break;
                    case 53:
                        paramSQLsahisbud[51].Value = value;
                        break;
                    case 54:
                        paramSQLsahisbud[52].Value = value;
                        break;
                    case 55:
                        paramSQLsahisbud[53].Value = value;
                        break;
                    case 56:
                        paramSQLsahisbud[54].Value = value;
                        break;
                    case 57:
                        paramSQLsahisbud[55].Value = value;
                        break;
                    case 58:
                        paramSQLsahisbud[56].Value = value;
                        break;
                    // Position 59 writes RECEIPTS1 (parameter 57).
                    case 59:
                        paramSQLsahisbud[57].Value = value;
                        break;
                    case 60:
                        paramSQLsahisbud[58].Value = value;
                        break;
                    case 61:
                        paramSQLsahisbud[59].Value = value;
                        break;
                    case 62:
                        paramSQLsahisbud[60].Value = value;
                        break;
                    case 63:
                        paramSQLsahisbud[61].Value = value;
                        break;
                    case 64:
                        paramSQLsahisbud[62].Value = value;
                        break;
                    case 65:
                        paramSQLsahisbud[63].Value = value;
                        break;
                    case 66:
                        paramSQLsahisbud[64].Value = value;
                        break;
                    case 67:
                        paramSQLsahisbud[65].Value = value;
                        break;
                    case 68:
                        paramSQLsahisbud[66].Value = value;
                        break;
                    case 69:
                        paramSQLsahisbud[67].Value = value;
                        break;
                    case 70:
                        paramSQLsahisbud[68].Value = value;
                        break;
                    case 71:
                        paramSQLsahisbud[69].Value = value;
                        break;
                    // Position 72 writes COMP_USAGE1 (parameter 70).
                    case 72:
                        paramSQLsahisbud[70].Value = value;
                        break;
                    case 73:
                        paramSQLsahisbud[71].Value = value;
                        break;
                    case 74:
                        paramSQLsahisbud[72].Value = value;
                        break;
                    case 75:
                        paramSQLsahisbud[73].Value = value;
                        break;
                    case 76:
                        paramSQLsahisbud[74].Value = value;
                        break;
                    case 77:
                        paramSQLsahisbud[75].Value = value;
                        break;
                    case 78:
                        paramSQLsahisbud[76].Value = value;
                        break;
                    case 79:
                        paramSQLsahisbud[77].Value = value;
                        break;
                    case 80:
                        paramSQLsahisbud[78].Value = value;
                        break;
                    case 81:
                        paramSQLsahisbud[79].Value = value;
                        break;
                    case 82:
                        paramSQLsahisbud[80].Value = value;
                        break;
                    case 83:
                        paramSQLsahisbud[81].Value = value;
                        break;
                    case 84:
                        paramSQLsahisbud[82].Value = value;
                        break;
                    // Position 85 writes EDIT_STATUS (parameter 83), the last slot in the
                    // 84-element array.
                    case 85:
                        paramSQLsahisbud[83].Value = value;
                        break;
                }
            }
        }
		#endregion
	}
}
