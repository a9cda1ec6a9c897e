/*
 * Wraps one row of the ardissec SQL table as a fixed array of 92 SqlParameter objects. That array
 * is both the in-memory record buffer and the argument set handed to SqlInterface for every read,
 * write, delete, reread and truncate. Callers fill or read the buffer through typed properties or
 * the object indexer, and the file-style methods Open, Find, Save, Delete, Reread, ZeroFile and
 * Close move it to and from the database while tracking outcomes in the _found, _status and
 * _openStatus flags. Open must run first because it sets _tableNumber, the handle that later
 * SqlInterface calls pass; before Open that handle is 0. Column metadata and DataTable helpers
 * delegate to a per-instance Utilities object, passing the same array.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
	/// <summary>
	/// Implements the AbstractTable members for one table. Each instance owns its own buffer, flags
	/// and table handle, so two instances built on the same SqlInterface keep separate current
	/// records and separate status values.
	/// </summary>
	public class Ardissec : AbstractTable
	{
       	/// <summary>
       	/// Database gateway supplied by the constructor. Every data operation goes through it, and
       	/// Contains and Ordinal read its NexusFieldNames, so it must be set before those members
       	/// run; Clear, Close, FileStat and the property accessors do not touch it.
       	/// </summary>
       	internal SqlInterface SqlInterface;
       	internal bool _fileIsOpen = false;
       	/// <summary>
       	/// Holds the boolean returned by the last SqlGetRecord, SqlPutRecord or SqlReread call.
       	/// Clear, Close, Delete and ZeroFile force it to false, and Found() exposes it to callers.
       	/// </summary>
       	internal bool _found = false;
       	/// <summary>
       	/// Copies _found after Find, Save and Reread, and is cleared by Open, Clear, Close, Delete
       	/// and ZeroFile. Reread only calls the database while this is true, so it gates whether the
       	/// buffer can be refreshed.
       	/// </summary>
       	internal bool _status = false;
       	/// <summary>
       	/// Handle returned by SqlOpenTable. It stays 0 until Open, and Close does not reset it, so
       	/// a call made after Close still passes the last handle that Open stored.
       	/// </summary>
       	internal int _tableNumber = 0;
       	/// <summary>
       	/// Reported by FileStat. Nothing in this class assigns it after initialisation, so it reads
       	/// as 0 unless other code in the assembly sets it, which it can because the field is
       	/// internal.
       	/// </summary>
       	internal int _fileMode = 0;
       	/// <summary>
       	/// Takes the value 0 at construction and after Close, 1 after Open or ZeroFile, and 3 after
       	/// a Find that returned true. A failed Find leaves the previous value in place, and
       	/// FileStat reports whichever value is current.
       	/// </summary>
       	internal int _openStatus = 0;
       	/// <summary>
       	/// Per-instance helper that receives the parameter array for DataTable building and column
       	/// metadata lookups.
       	/// </summary>
       	internal Utilities Utilities = new Utilities();
       	/// <summary>
       	/// Record buffer. Slot i holds the column declared at position i in the constructor. The
       	/// typed properties and both indexer switches hardcode these positions, so reordering or
       	/// inserting a slot changes which column every index and property refers to.
       	/// </summary>
       	internal SqlParameter[] paramSQLardissec = new SqlParameter[92];
          internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
          internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
          /// <summary>
          /// Reported by FileStat and passed to Utilities by CreateDataTable. Open passes the same
          /// text as a literal, so changing this field alone does not change which table Open
          /// requests.
          /// </summary>
          internal string _fileName = "ardissec";
          /// <summary>
          /// An empty array, so Contains and Ordinal compute their column count as 92 + 0 = 92.
          /// </summary>
          internal int[] overlapFieldNumbers = new int [0];

		/// <summary>
		/// Keeps the caller's SqlInterface, declares all 92 parameters with their SQL types and
		/// VarChar lengths, then calls Clear. The ref modifier allows reassigning the caller's
		/// variable, but this constructor only reads it.
		/// </summary>
		public Ardissec(ref SqlInterface SQLInt)
{
          SqlInterface = SQLInt;

          // Slot 0 is the integer RECNUM. Clear sets it to 0, and both the RECNUM getter and
          // indexer case 0 read it back with Convert.ToInt32.
          paramSQLardissec[ 0] = new SqlParameter("@RECNUM", SqlDbType.Int);
          // VarChar parameters carry a declared Size, for example 5 for BRANCH and 10 for CODE.
          // For variable-length types SqlParameter sends at most Size characters, so longer
          // strings assigned through a setter are cut when sent.
          paramSQLardissec[ 1] = new SqlParameter("@BRANCH", SqlDbType.VarChar,5);
          paramSQLardissec[ 2] = new SqlParameter("@CODE", SqlDbType.VarChar,10);
          paramSQLardissec[ 3] = new SqlParameter("@SA_ANAL_FLAG", SqlDbType.VarChar,1);
          // DESCRIPTION, CREDIT_DESC and DEBIT_DESC share the size 30, while the two account
          // columns use 15. MaxLength works from these same parameter objects.
          paramSQLardissec[ 4] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar,30);
          paramSQLardissec[ 5] = new SqlParameter("@CREDIT_BRANCH", SqlDbType.VarChar,5);
          paramSQLardissec[ 6] = new SqlParameter("@CREDIT_ACCOUNT", SqlDbType.VarChar,15);
          paramSQLardissec[ 7] = new SqlParameter("@CREDIT_DESC", SqlDbType.VarChar,30);
          paramSQLardissec[ 8] = new SqlParameter("@DEBIT_BRANCH", SqlDbType.VarChar,5);
          paramSQLardissec[ 9] = new SqlParameter("@DEBIT_ACCOUNT", SqlDbType.VarChar,15);
          paramSQLardissec[ 10] = new SqlParameter("@DEBIT_DESC", SqlDbType.VarChar,30);
          paramSQLardissec[ 11] = new SqlParameter("@NARR_CODE", SqlDbType.VarChar,10);
          // NARR_DISPLAY and DESC_DISPLAY, like SA_ANAL_FLAG and USED_FOR_MISC, are one-character
          // VarChar slots; they are read back through ToString().TrimEnd() like the wider string
          // columns.
          paramSQLardissec[ 12] = new SqlParameter("@NARR_DISPLAY", SqlDbType.VarChar,1);
          paramSQLardissec[ 13] = new SqlParameter("@DESC_DISPLAY", SqlDbType.VarChar,1);
          // Decimal parameters are declared without Precision or Scale here. Slots 14 to 86 and 88
          // to 90 are Decimal, and Clear starts each of them at 0.
          paramSQLardissec[ 14] = new SqlParameter("@UPDATE_AMOUNT", SqlDbType.Decimal);
          paramSQLardissec[ 15] = new SqlParameter("@MTD_SALES", SqlDbType.Decimal);
          paramSQLardissec[ 16] = new SqlParameter("@YTD_SALES", SqlDbType.Decimal);
          paramSQLardissec[ 17] = new SqlParameter("@LY_SALES", SqlDbType.Decimal);
          paramSQLardissec[ 18] = new SqlParameter("@FUTURE_SALES", SqlDbType.Decimal);
          // MONTH01 to MONTH26 occupy slots 19 to 44, so MONTHnn lives at slot nn + 18. For
          // example MONTH12 is slot 30 and MONTH26 is slot 44.
          paramSQLardissec[ 19] = new SqlParameter("@MONTH01", SqlDbType.Decimal);
          paramSQLardissec[ 20] = new SqlParameter("@MONTH02", SqlDbType.Decimal);
          paramSQLardissec[ 21] = new SqlParameter("@MONTH03", SqlDbType.Decimal);
          paramSQLardissec[ 22] = new SqlParameter("@MONTH04", SqlDbType.Decimal);
          paramSQLardissec[ 23] = new SqlParameter("@MONTH05", SqlDbType.Decimal);
          paramSQLardissec[ 24] = new SqlParameter("@MONTH06", SqlDbType.Decimal);
          paramSQLardissec[ 25] = new SqlParameter("@MONTH07", SqlDbType.Decimal);
          paramSQLardissec[ 26] = new SqlParameter("@MONTH08", SqlDbType.Decimal);
          paramSQLardissec[ 27] = new SqlParameter("@MONTH09", SqlDbType.Decimal);
          paramSQLardissec[ 28] = new SqlParameter("@MONTH10", SqlDbType.Decimal);
          paramSQLardissec[ 29] = new SqlParameter("@MONTH11", SqlDbType.Decimal);
          paramSQLardissec[ 30] = new SqlParameter("@MONTH12", SqlDbType.Decimal);
          paramSQLardissec[ 31] = new SqlParameter("@MONTH13", SqlDbType.Decimal);
          paramSQLardissec[ 32] = new SqlParameter("@MONTH14", SqlDbType.Decimal);
          paramSQLardissec[ 33] = new SqlParameter("@MONTH15", SqlDbType.Decimal);
          paramSQLardissec[ 34] = new SqlParameter("@MONTH16", SqlDbType.Decimal);
          paramSQLardissec[ 35] = new SqlParameter("@MONTH17", SqlDbType.Decimal);
          paramSQLardissec[ 36] = new SqlParameter("@MONTH18", SqlDbType.Decimal);
          paramSQLardissec[ 37] = new SqlParameter("@MONTH19", SqlDbType.Decimal);
          paramSQLardissec[ 38] = new SqlParameter("@MONTH20", SqlDbType.Decimal);
          paramSQLardissec[ 39] = new SqlParameter("@MONTH21", SqlDbType.Decimal);
          paramSQLardissec[ 40] = new SqlParameter("@MONTH22", SqlDbType.Decimal);
          paramSQLardissec[ 41] = new SqlParameter("@MONTH23", SqlDbType.Decimal);
          paramSQLardissec[ 42] = new SqlParameter("@MONTH24", SqlDbType.Decimal);
          paramSQLardissec[ 43] = new SqlParameter("@MONTH25", SqlDbType.Decimal);
          paramSQLardissec[ 44] = new SqlParameter("@MONTH26", SqlDbType.Decimal);
          // NY_BUDGET01 to NY_BUDGET13 take slots 45 to 57 and NY_BUDGET_TOT takes slot 58. The
          // total is its own stored column, and nothing in this class computes it from the
          // thirteen values.
          paramSQLardissec[ 45] = new SqlParameter("@NY_BUDGET01", SqlDbType.Decimal);
          paramSQLardissec[ 46] = new SqlParameter("@NY_BUDGET02", SqlDbType.Decimal);
          paramSQLardissec[ 47] = new SqlParameter("@NY_BUDGET03", SqlDbType.Decimal);
          paramSQLardissec[ 48] = new SqlParameter("@NY_BUDGET04", SqlDbType.Decimal);
          paramSQLardissec[ 49] = new SqlParameter("@NY_BUDGET05", SqlDbType.Decimal);
          paramSQLardissec[ 50] = new SqlParameter("@NY_BUDGET06", SqlDbType.Decimal);
          paramSQLardissec[ 51] = new SqlParameter("@NY_BUDGET07", SqlDbType.Decimal);
          paramSQLardissec[ 52] = new SqlParameter("@NY_BUDGET08", SqlDbType.Decimal);
          paramSQLardissec[ 53] = new SqlParameter("@NY_BUDGET09", SqlDbType.Decimal);
          paramSQLardissec[ 54] = new SqlParameter("@NY_BUDGET10", SqlDbType.Decimal);
          paramSQLardissec[ 55] = new SqlParameter("@NY_BUDGET11", SqlDbType.Decimal);
          paramSQLardissec[ 56] = new SqlParameter("@NY_BUDGET12", SqlDbType.Decimal);
          paramSQLardissec[ 57] = new SqlParameter("@NY_BUDGET13", SqlDbType.Decimal);
          paramSQLardissec[ 58] = new SqlParameter("@NY_BUDGET_TOT", SqlDbType.Decimal);
          // The CY block repeats the same thirteen-plus-total layout at slots 59 to 72, so
          // CY_BUDGETnn is at 58 + nn and CY_BUDGET_TOT at 72.
          paramSQLardissec[ 59] = new SqlParameter("@CY_BUDGET01", SqlDbType.Decimal);
          paramSQLardissec[ 60] = new SqlParameter("@CY_BUDGET02", SqlDbType.Decimal);
          paramSQLardissec[ 61] = new SqlParameter("@CY_BUDGET03", SqlDbType.Decimal);
          paramSQLardissec[ 62] = new SqlParameter("@CY_BUDGET04", SqlDbType.Decimal);
          paramSQLardissec[ 63] = new SqlParameter("@CY_BUDGET05", SqlDbType.Decimal);
          paramSQLardissec[ 64] = new SqlParameter("@CY_BUDGET06", SqlDbType.Decimal);
          paramSQLardissec[ 65] = new SqlParameter("@CY_BUDGET07", SqlDbType.Decimal);
          paramSQLardissec[ 66] = new SqlParameter("@CY_BUDGET08", SqlDbType.Decimal);
          paramSQLardissec[ 67] = new SqlParameter("@CY_BUDGET09", SqlDbType.Decimal);
          paramSQLardissec[ 68] = new SqlParameter("@CY_BUDGET10", SqlDbType.Decimal);
          paramSQLardissec[ 69] = new SqlParameter("@CY_BUDGET11", SqlDbType.Decimal);
          paramSQLardissec[ 70] = new SqlParameter("@CY_BUDGET12", SqlDbType.Decimal);
          paramSQLardissec[ 71] = new SqlParameter("@CY_BUDGET13", SqlDbType.Decimal);
          paramSQLardissec[ 72] = new SqlParameter("@CY_BUDGET_TOT", SqlDbType.Decimal);
          // The PY block continues the pattern at slots 73 to 86, so PY_BUDGETnn is at 72 + nn.
          // For example PY_BUDGET05 is slot 77, and PY_BUDGET_TOT is 86.
          paramSQLardissec[ 73] = new SqlParameter("@PY_BUDGET01", SqlDbType.Decimal);
          paramSQLardissec[ 74] = new SqlParameter("@PY_BUDGET02", SqlDbType.Decimal);
          paramSQLardissec[ 75] = new SqlParameter("@PY_BUDGET03", SqlDbType.Decimal);
          paramSQLardissec[ 76] = new SqlParameter("@PY_BUDGET04", SqlDbType.Decimal);
          paramSQLardissec[ 77] = new SqlParameter("@PY_BUDGET05", SqlDbType.Decimal);
          paramSQLardissec[ 78] = new SqlParameter("@PY_BUDGET06", SqlDbType.Decimal);
          paramSQLardissec[ 79] = new SqlParameter("@PY_BUDGET07", SqlDbType.Decimal);
          paramSQLardissec[ 80] = new SqlParameter("@PY_BUDGET08", SqlDbType.Decimal);
          paramSQLardissec[ 81] = new SqlParameter("@PY_BUDGET09", SqlDbType.Decimal);
          paramSQLardissec[ 82] = new SqlParameter("@PY_BUDGET10", SqlDbType.Decimal);
          paramSQLardissec[ 83] = new SqlParameter("@PY_BUDGET11", SqlDbType.Decimal);
          paramSQLardissec[ 84] = new SqlParameter("@PY_BUDGET12", SqlDbType.Decimal);
          paramSQLardissec[ 85] = new SqlParameter("@PY_BUDGET13", SqlDbType.Decimal);
          paramSQLardissec[ 86] = new SqlParameter("@PY_BUDGET_TOT", SqlDbType.Decimal);
          // Slot 87 is a one-character string placed between decimal blocks, so string and decimal
          // slots are not contiguous. Clear, the property and both indexer cases treat it as a
          // string.
          paramSQLardissec[ 87] = new SqlParameter("@USED_FOR_MISC", SqlDbType.VarChar,1);
          // EDIT_STATUS and the two spare numbers at slots 88 to 90 are Decimal, like the budget
          // blocks before slot 87.
          paramSQLardissec[ 88] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
          paramSQLardissec[ 89] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
          paramSQLardissec[ 90] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
          // Slot 91 is the last one the 92-entry array can hold. Adding a column means growing
          // that size and updating Clear, the properties and both indexer switches together.
          paramSQLardissec[ 91] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar,9);




          // Clear runs last so that every parameter already exists when its Value is assigned. It
          // also leaves _status and _found false before any other call.
          Clear();
		}

       	/// <summary>
       	/// Resets the buffer to blanks: each string slot gets an empty string and each numeric slot
       	/// gets int 0, then _status and _found are cleared. It makes no SqlInterface call and
       	/// leaves _tableNumber, _fileIsOpen and _openStatus as they are.
       	/// </summary>
       	public override void Clear()
       	{
          // Numeric slots receive a boxed int 0 rather than a decimal 0. Getters still return 0,
          // because Convert.ToInt32 and Convert.ToDecimal both accept an int.
          paramSQLardissec[ 0].Value = 0;
          // String slots are reset to an empty string rather than null, so the string getters can
          // call ToString().TrimEnd() without a null check and return "" for a cleared record.
          paramSQLardissec[ 1].Value = string.Empty;
          paramSQLardissec[ 2].Value = string.Empty;
          paramSQLardissec[ 3].Value = string.Empty;
          paramSQLardissec[ 4].Value = string.Empty;
          paramSQLardissec[ 5].Value = string.Empty;
          paramSQLardissec[ 6].Value = string.Empty;
          paramSQLardissec[ 7].Value = string.Empty;
          paramSQLardissec[ 8].Value = string.Empty;
          paramSQLardissec[ 9].Value = string.Empty;
          paramSQLardissec[ 10].Value = string.Empty;
          paramSQLardissec[ 11].Value = string.Empty;
          paramSQLardissec[ 12].Value = string.Empty;
          paramSQLardissec[ 13].Value = string.Empty;
          // From here through slot 86, every slot is numeric and is zeroed.
          paramSQLardissec[ 14].Value = 0;
          paramSQLardissec[ 15].Value = 0;
          paramSQLardissec[ 16].Value = 0;
          paramSQLardissec[ 17].Value = 0;
          paramSQLardissec[ 18].Value = 0;
          paramSQLardissec[ 19].Value = 0;
          paramSQLardissec[ 20].Value = 0;
          paramSQLardissec[ 21].Value = 0;
          paramSQLardissec[ 22].Value = 0;
          paramSQLardissec[ 23].Value = 0;
          paramSQLardissec[ 24].Value = 0;
          paramSQLardissec[ 25].Value = 0;
          paramSQLardissec[ 26].Value = 0;
          paramSQLardissec[ 27].Value = 0;
          paramSQLardissec[ 28].Value = 0;
          paramSQLardissec[ 29].Value = 0;
          paramSQLardissec[ 30].Value = 0;
          paramSQLardissec[ 31].Value = 0;
          paramSQLardissec[ 32].Value = 0;
          paramSQLardissec[ 33].Value = 0;
          paramSQLardissec[ 34].Value = 0;
          paramSQLardissec[ 35].Value = 0;
          paramSQLardissec[ 36].Value = 0;
          paramSQLardissec[ 37].Value = 0;
          paramSQLardissec[ 38].Value = 0;
          paramSQLardissec[ 39].Value = 0;
          paramSQLardissec[ 40].Value = 0;
          paramSQLardissec[ 41].Value = 0;
          paramSQLardissec[ 42].Value = 0;
          paramSQLardissec[ 43].Value = 0;
          paramSQLardissec[ 44].Value = 0;
          paramSQLardissec[ 45].Value = 0;
          paramSQLardissec[ 46].Value = 0;
          paramSQLardissec[ 47].Value = 0;
          paramSQLardissec[ 48].Value = 0;
          paramSQLardissec[ 49].Value = 0;
          paramSQLardissec[ 50].Value = 0;
          paramSQLardissec[ 51].Value = 0;
          paramSQLardissec[ 52].Value = 0;
          paramSQLardissec[ 53].Value = 0;
          paramSQLardissec[ 54].Value = 0;
          paramSQLardissec[ 55].Value = 0;
          paramSQLardissec[ 56].Value = 0;
          paramSQLardissec[ 57].Value = 0;
          paramSQLardissec[ 58].Value = 0;
          paramSQLardissec[ 59].Value = 0;
          paramSQLardissec[ 60].Value = 0;
          paramSQLardissec[ 61].Value = 0;
          paramSQLardissec[ 62].Value = 0;
          paramSQLardissec[ 63].Value = 0;
          paramSQLardissec[ 64].Value = 0;
          paramSQLardissec[ 65].Value = 0;
          paramSQLardissec[ 66].Value = 0;
          paramSQLardissec[ 67].Value = 0;
          paramSQLardissec[ 68].Value = 0;
          paramSQLardissec[ 69].Value = 0;
          paramSQLardissec[ 70].Value = 0;
          paramSQLardissec[ 71].Value = 0;
          paramSQLardissec[ 72].Value = 0;
          paramSQLardissec[ 73].Value = 0;
          paramSQLardissec[ 74].Value = 0;
          paramSQLardissec[ 75].Value = 0;
          paramSQLardissec[ 76].Value = 0;
          paramSQLardissec[ 77].Value = 0;
          paramSQLardissec[ 78].Value = 0;
          paramSQLardissec[ 79].Value = 0;
          paramSQLardissec[ 80].Value = 0;
          paramSQLardissec[ 81].Value = 0;
          paramSQLardissec[ 82].Value = 0;
          paramSQLardissec[ 83].Value = 0;
          paramSQLardissec[ 84].Value = 0;
          paramSQLardissec[ 85].Value = 0;
          paramSQLardissec[ 86].Value = 0;
          // Slot 87 sits between numeric slots and gets an empty string; slot 91 is the only other
          // string slot past index 13.
          paramSQLardissec[ 87].Value = string.Empty;
          paramSQLardissec[ 88].Value = 0;
          paramSQLardissec[ 89].Value = 0;
          paramSQLardissec[ 90].Value = 0;
          paramSQLardissec[ 91].Value = string.Empty;

          // With both flags false, a Reread after Clear makes no database call until a Find or
          // Save sets them again.
          _status = false;
          _found = false;

       	}

		/// <summary>
		/// Resets _status, _found, _fileIsOpen and _openStatus only. It makes no SqlInterface call,
		/// keeps _tableNumber, and leaves field values in the buffer, so the properties still
		/// return the last record after Close.
		/// </summary>
		public override void Close()
{
          _status = false;
          _found = false;
          _fileIsOpen = false;
          // FileStat reports this 0 after Close, the same value as a freshly constructed instance.
          _openStatus = 0;
		}

		/// <summary>
		/// Passes the whole buffer and the table handle to SqlDeleteRecord and does not look at any
		/// result, then clears _status and _found. Field values stay in the buffer, so a later Save
		/// still passes those same values.
		/// </summary>
		public override void Delete()
{
          // The array goes by ref, so the callee can replace the array instance this object holds
          // and not only the parameter values.
          SqlInterface.SqlDeleteRecord(ref paramSQLardissec, _tableNumber);
          // Clearing _status here means a Reread right after Delete makes no database call.
          _status = false;
          _found = false;

}

		/// <summary>
		/// Shortest FileDef overload. It declares locals for the six outputs the caller did not ask
		/// for and forwards to the seven-argument version, so only CurrentNumberOfRows reaches the
		/// caller.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
{
		// These locals are only receivers for the full overload; their values are discarded when
		// this method returns.
		int MaximumNumberOfRows = 0;
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows,  ref MaximumNumberOfRows, ref  NumberOfColumns,  ref RowLength, ref  Flags, ref  FileVersion, ref  CompressionTable);

		}


		/// <summary>
		/// Same forwarding pattern, keeping the row count and the maximum row count; the other five
		/// results are dropped.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
{
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns,  ref RowLength, ref  Flags, ref  FileVersion, ref  CompressionTable);

		}


		/// <summary>
		/// Forwards with three outputs kept. Each shorter overload differs only in how many
		/// trailing outputs it discards.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
{
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows, ref  MaximumNumberOfRows,  ref NumberOfColumns, ref  RowLength, ref  Flags, ref  FileVersion, ref  CompressionTable);

		}


		/// <summary>
		/// Keeps the four values that SqlGetTableStats fills and drops the three fixed ones.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
{
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows,  ref MaximumNumberOfRows, ref  NumberOfColumns,  ref RowLength,  ref Flags, ref  FileVersion,  ref CompressionTable);

		}


		/// <summary>
		/// Keeps Flags as well, but the full overload always sets it to 0, so the caller gets 0
		/// whatever it passed in.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
{
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns, ref  RowLength,  ref Flags, ref  FileVersion,  ref CompressionTable);

		}


		/// <summary>
		/// Keeps FileVersion, which the full overload always sets to 1; only CompressionTable is
		/// dropped.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
{
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows,  ref  MaximumNumberOfRows, ref  NumberOfColumns,  ref RowLength,  ref Flags, ref  FileVersion,  ref CompressionTable);

		}


		/// <summary>
		/// Full FileDef. It writes fixed values into Flags, FileVersion and CompressionTable,
		/// overwriting whatever the caller passed, and asks SqlGetTableStats for the four size
		/// values of the current handle. Called before Open, it asks about handle 0.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
{
          // These three assignments do not depend on the table, so every FileDef call returns
          // Flags 0, FileVersion 1 and an empty CompressionTable.
          Flags = 0;
          FileVersion = 1;
          CompressionTable = string.Empty;
          // The four counts pass by ref, so the caller receives whatever SqlGetTableStats leaves
          // in them. If the callee leaves one unassigned, the caller's input value comes back
          // unchanged.
          this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);


}



		/// <summary>
		/// Two-output FileStat; it forwards with a local FileMode that is then discarded.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
{
		int FileMode = 0;
		FileStat( ref Filename,  ref OpenStatus,  ref FileMode);

		}


		/// <summary>
		/// Copies three fields into the caller's variables. For example, right after Open it yields
		/// "ardissec", 1 and 0, and after a successful Find the middle value becomes 3.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
{
          Filename = _fileName;
          OpenStatus = _openStatus;
          FileMode = _fileMode;

}
		/// <summary>
		/// Looks up a record through SqlGetRecord, passing the caller's relativeOperator and index
		/// unchanged along with the buffer by ref, so whatever values the buffer holds go in with
		/// the call. The boolean result drives _found, _status and FOUND.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
{
          // The same result feeds both flags, so after Find they always agree, which lets a
          // successful Find enable Reread.
          _found = SqlInterface.SqlGetRecord(ref paramSQLardissec, _tableNumber, relativeOperator, index);
          _status = _found;
          // Only a hit moves _openStatus to 3. A miss leaves the earlier value, so after Open and
          // a failed Find FileStat still reports 1.
          if(_found)
          {
             _openStatus = 3;
          }
          // FOUND is set last, from _found, so the caller's variable and Found() agree immediately
          // after Find.
          FOUND = _found;

		}

		/// <summary>
		/// Requests the table handle for the literal name "ardissec" and sets _openStatus to 1. It
		/// sets _status false but neither clears the buffer nor resets _found, so a Reread straight
		/// after Open makes no database call and only copies the existing _found into _status.
		/// </summary>
		public override void Open()
		{
          // Every later data call passes the handle stored here; calling Open again replaces it
          // with whatever SqlOpenTable returns then.
          _tableNumber = this.SqlInterface.SqlOpenTable("ardissec");
          _fileIsOpen = true;
          _status = false;
          _openStatus = 1;
		}

		/// <summary>
		/// Empty override; calling it changes neither the buffer nor any flag.
		/// </summary>
		public override void Relate()
{
		}

		/// <summary>
		/// Refreshes the buffer from the database only while _status is true, that is, after a Find
		/// or Save that returned true with no Open, Clear, Close, Delete or ZeroFile since.
		/// Otherwise no call is made.
		/// </summary>
		public override void Reread()
{
          // Skipping the call when _status is false means a Reread after a failed Find or Save
          // leaves the buffer exactly as the failed call left it.
          if(_status)
          {
              // A failed reread sets _found false, and the next line then clears _status too, so a
              // second Reread makes no call.
              _found = SqlInterface.SqlReread(ref paramSQLardissec, _tableNumber);
          }
          // Runs on both branches, so _status always equals _found when Reread returns.
          _status = _found;

}

		/// <summary>
		/// Sends the whole buffer and handle to SqlPutRecord and stores its boolean result as both
		/// _found and _status. A true result enables a following Reread and a false one disables
		/// it; _openStatus is not changed.
		/// </summary>
		public override void Save()
{
          _found = this.SqlInterface.SqlPutRecord(ref paramSQLardissec, this._tableNumber);
          _status = _found;
		}

       	/// <summary>
       	/// Delegates to SqlUnlock without passing a table handle or the buffer, and changes no
       	/// flags or field values.
       	/// </summary>
       	public override void Unlock()
{
          this.SqlInterface.SqlUnlock();

}

		/// <summary>
		/// Truncates the table behind the current handle, resets both flags, sets _openStatus back
		/// to 1 and blanks the buffer with Clear. Whatever the truncate call returns, _found ends
		/// false here.
		/// </summary>
		public override void ZeroFile()
{
          // Called before Open, this passes handle 0 to SqlTruncateTable.
          _found = this.SqlInterface.SqlTruncateTable(_tableNumber);
          _status = false;
          _found = false;
          _openStatus = 1;
          // Clear runs last, so after ZeroFile every property reads as empty or 0 and Reread makes
          // no database call.
          Clear();

		}
       /// <summary>
       /// Both the DataTable and the parameter array go by ref, so the helper can replace either.
       /// It sees the buffer values present at call time, so the record should be loaded or set
       /// before calling.
       /// </summary>
       public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLardissec);
       }

       /// <summary>
       /// Resolves the name through SqlInterface.NexusFieldNames for this table handle with a
       /// column count of 92, rather than by scanning the parameter names, so its answer depends on
       /// the handle Open stored.
       /// </summary>
       public bool Contains(string ColumnName)
		{
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
        paramSQLardissec.Length + overlapFieldNumbers.Length);
		}

		/// <summary>
		/// Passes _fileName and the 92 parameter definitions to Utilities. No table handle or
		/// SqlInterface is passed, so the call does not need Open first.
		/// </summary>
		public System.Data.DataTable CreateDataTable()
		{
		return Utilities.CreateDataTable(_fileName, ref paramSQLardissec);
       }

 		/// <summary>
 		/// Returns the same value Find wrote to its FOUND argument, until a later Save, Reread,
 		/// Clear, Delete, Close or ZeroFile changes _found.
 		/// </summary>
 		public bool Found()
		{
		return _found;
       }
		/// <summary>
		/// Resolved from the parameter array, where the constructor declared VarChar sizes such as
		/// 30 for DESCRIPTION and 1 for SA_ANAL_FLAG.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
		 return Utilities.MaxLength(ColumnName, ref paramSQLardissec);
		}

		/// <summary>
		/// Like Contains, resolves the name through NexusFieldNames for the current handle with a
		/// count of 92, so before Open it asks about handle 0.
		/// </summary>
		public int Ordinal(string ColumnName)
		{
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
        paramSQLardissec.Length + overlapFieldNumbers.Length);
		}

 		/// <summary>
 		/// Reads from the parameter array; the constructor sets no Precision on any Decimal
 		/// parameter here.
 		/// </summary>
 		public int Precision(string ColumnName)
		{
		return Utilities.Precision(ColumnName, ref paramSQLardissec);
       }

		/// <summary>
		/// As with Precision, the constructor sets no Scale on any parameter, so the answer depends
		/// on what the parameters carry when Utilities reads them.
		/// </summary>
		public int Scale(string ColumnName)
		{
		return Utilities.Scale(ColumnName, ref paramSQLardissec);
       }

		/// <summary>
		/// Returns the handle from Open, or 0 before Open has run.
		/// </summary>
		public int TableNumber()
		{
		return _tableNumber;
		}

       	/// <summary>
       	/// RECNUM
       	/// </summary>
       	public Int32 RECNUM { get { return Convert.ToInt32(paramSQLardissec[0].Value);}  set { paramSQLardissec[0].Value = value; } }
       	/// <summary>
       	/// BRANCH
       	/// </summary>
       	public string BRANCH { get { return paramSQLardissec[1].Value.ToString().TrimEnd();}  set { paramSQLardissec[1].Value = value; } }
       	/// <summary>
       	/// CODE
       	/// </summary>
       	public string CODE { get { return paramSQLardissec[2].Value.ToString().TrimEnd();}  set { paramSQLardissec[2].Value = value; } }
       	/// <summary>
       	/// SA_ANAL_FLAG
       	/// </summary>
       	public string SA_ANAL_FLAG { get { return paramSQLardissec[3].Value.ToString().TrimEnd();}  set { paramSQLardissec[3].Value = value; } }
       	/// <summary>
       	/// DESCRIPTION
       	/// </summary>
       	public string DESCRIPTION { get { return paramSQLardissec[4].Value.ToString().TrimEnd();}  set { paramSQLardissec[4].Value = value; } }
       	/// <summary>
       	/// CREDIT_BRANCH
       	/// </summary>
       	public string CREDIT_BRANCH { get { return paramSQLardissec[5].Value.ToString().TrimEnd();}  set { paramSQLardissec[5].Value = value; } }
       	/// <summary>
       	/// CREDIT_ACCOUNT
       	/// </summary>
       	public string CREDIT_ACCOUNT { get { return paramSQLardissec[6].Value.ToString().TrimEnd();}  set { paramSQLardissec[6].Value = value; } }
       	/// <summary>
       	/// CREDIT_DESC
       	/// </summary>
       	public string CREDIT_DESC { get { return paramSQLardissec[7].Value.ToString().TrimEnd();}  set { paramSQLardissec[7].Value = value; } }
       	/// <summary>
       	/// DEBIT_BRANCH
       	/// </summary>
       	public string DEBIT_BRANCH { get { return paramSQLardissec[8].Value.ToString().TrimEnd();}  set { paramSQLardissec[8].Value = value; } }
       	/// <summary>
       	/// DEBIT_ACCOUNT
       	/// </summary>
       	public string DEBIT_ACCOUNT { get { return paramSQLardissec[9].Value.ToString().TrimEnd();}  set { paramSQLardissec[9].Value = value; } }
       	/// <summary>
       	/// DEBIT_DESC
       	/// </summary>
       	public string DEBIT_DESC { get { return paramSQLardissec[10].Value.ToString().TrimEnd();}  set { paramSQLardissec[10].Value = value; } }
       	/// <summary>
       	/// NARR_CODE
       	/// </summary>
       	public string NARR_CODE { get { return paramSQLardissec[11].Value.ToString().TrimEnd();}  set { paramSQLardissec[11].Value = value; } }
       	/// <summary>
       	/// NARR_DISPLAY
       	/// </summary>
       	public string NARR_DISPLAY { get { return paramSQLardissec[12].Value.ToString().TrimEnd();}  set { paramSQLardissec[12].Value = value; } }
       	/// <summary>
       	/// DESC_DISPLAY
       	/// </summary>
       	public string DESC_DISPLAY { get { return paramSQLardissec[13].Value.ToString().TrimEnd();}  set { paramSQLardissec[13].Value = value; } }
       	/// <summary>
       	/// UPDATE_AMOUNT
       	/// </summary>
       	public Decimal UPDATE_AMOUNT { get { return Convert.ToDecimal(paramSQLardissec[14].Value);}  set { paramSQLardissec[14].Value = value; } }
       	/// <summary>
       	/// MTD_SALES
       	/// </summary>
       	public Decimal MTD_SALES { get { return Convert.ToDecimal(paramSQLardissec[15].Value);}  set { paramSQLardissec[15].Value = value; } }
       	/// <summary>
       	/// YTD_SALES
       	/// </summary>
       	public Decimal YTD_SALES { get { return Convert.ToDecimal(paramSQLardissec[16].Value);}  set { paramSQLardissec[16].Value = value; } }
       	/// <summary>
       	/// LY_SALES
       	/// </summary>
       	public Decimal LY_SALES { get { return Convert.ToDecimal(paramSQLardissec[17].Value);}  set { paramSQLardissec[17].Value = value; } }
       	/// <summary>
       	/// FUTURE_SALES
       	/// </summary>
       	public Decimal FUTURE_SALES { get { return Convert.ToDecimal(paramSQLardissec[18].Value);}  set { paramSQLardissec[18].Value = value; } }
       	/// <summary>
       	/// MONTH01
       	/// </summary>
       	public Decimal MONTH01 { get { return Convert.ToDecimal(paramSQLardissec[19].Value);}  set { paramSQLardissec[19].Value = value; } }
       	/// <summary>
       	/// MONTH02
       	/// </summary>
       	public Decimal MONTH02 { get { return Convert.ToDecimal(paramSQLardissec[20].Value);}  set { paramSQLardissec[20].Value = value; } }
       	/// <summary>
       	/// MONTH03
       	/// </summary>
       	public Decimal MONTH03 { get { return Convert.ToDecimal(paramSQLardissec[21].Value);}  set { paramSQLardissec[21].Value = value; } }
       	/// <summary>
       	/// MONTH04
       	/// </summary>
       	public Decimal MONTH04 { get { return Convert.ToDecimal(paramSQLardissec[22].Value);}  set { paramSQLardissec[22].Value = value; } }
       	/// <summary>
       	/// MONTH05
       	/// </summary>
       	public Decimal MONTH05 { get { return Convert.ToDecimal(paramSQLardissec[23].Value);}  set { paramSQLardissec[23].Value = value; } }
       	/// <summary>
       	/// MONTH06
       	/// </summary>
       	public Decimal MONTH06 { get { return Convert.ToDecimal(paramSQLardissec[24].Value);}  set { paramSQLardissec[24].Value = value; } }
       	/// <summary>
       	/// MONTH07
       	/// </summary>
       	public Decimal MONTH07 { get { return Convert.ToDecimal(paramSQLardissec[25].Value);}  set { paramSQLardissec[25].Value = value; } }
       	/// <summary>
       	/// MONTH08
       	/// </summary>
       	public Decimal MONTH08 { get { return Convert.ToDecimal(paramSQLardissec[26].Value);}  set { paramSQLardissec[26].Value = value; } }
       	/// <summary>
       	/// MONTH09
       	/// </summary>
       	public Decimal MONTH09 { get { return Convert.ToDecimal(paramSQLardissec[27].Value);}  set { paramSQLardissec[27].Value = value; } }
       	/// <summary>
       	/// MONTH10
       	/// </summary>
       	public Decimal MONTH10 { get { return Convert.ToDecimal(paramSQLardissec[28].Value);}  set { paramSQLardissec[28].Value = value; } }
       	/// <summary>
       	/// MONTH11
       	/// </summary>
       	public Decimal MONTH11 { get { return Convert.ToDecimal(paramSQLardissec[29].Value);}  set { paramSQLardissec[29].Value = value; } }
       	/// <summary>
       	/// MONTH12
       	/// </summary>
       	public Decimal MONTH12 { get { return Convert.ToDecimal(paramSQLardissec[30].Value);}  set { paramSQLardissec[30].Value = value; } }
       	/// <summary>
       	/// MONTH13
       	/// </summary>
       	public Decimal MONTH13 { get { return Convert.ToDecimal(paramSQLardissec[31].Value);}  set { paramSQLardissec[31].Value = value; } }
       	/// <summary>
       	/// MONTH14
       	/// </summary>
       	public Decimal MONTH14 { get { return Convert.ToDecimal(paramSQLardissec[32].Value);}  set { paramSQLardissec[32].Value = value; } }
       	/// <summary>
       	/// MONTH15
       	/// </summary>
       	public Decimal MONTH15 { get { return Convert.ToDecimal(paramSQLardissec[33].Value);}  set { paramSQLardissec[33].Value = value; } }
       	/// <summary>
       	/// MONTH16
       	/// </summary>
       	public Decimal MONTH16 { get { return Convert.ToDecimal(paramSQLardissec[34].Value);}  set { paramSQLardissec[34].Value = value; } }
       	/// <summary>
       	/// MONTH17
       	/// </summary>
       	public Decimal MONTH17 { get { return Convert.ToDecimal(paramSQLardissec[35].Value);}  set { paramSQLardissec[35].Value = value; } }
       	/// <summary>
       	/// MONTH18
       	/// </summary>
       	public Decimal MONTH18 { get { return Convert.ToDecimal(paramSQLardissec[36].Value);}  set { paramSQLardissec[36].Value = value; } }
       	/// <summary>
       	/// MONTH19
       	/// </summary>
       	public Decimal MONTH19 { get { return Convert.ToDecimal(paramSQLardissec[37].Value);}  set { paramSQLardissec[37].Value = value; } }
       	/// <summary>
       	/// MONTH20
       	/// </summary>
       	public Decimal MONTH20 { get { return Convert.ToDecimal(paramSQLardissec[38].Value);}  set { paramSQLardissec[38].Value = value; } }
       	/// <summary>
       	/// MONTH21
       	/// </summary>
       	public Decimal MONTH21 { get { return Convert.ToDecimal(paramSQLardissec[39].Value);}  set { paramSQLardissec[39].Value = value; } }
       	/// <summary>
       	/// MONTH22
       	/// </summary>
       	public Decimal MONTH22 { get { return Convert.ToDecimal(paramSQLardissec[40].Value);}  set { paramSQLardissec[40].Value = value; } }
       	/// <summary>
       	/// MONTH23
       	/// </summary>
       	public Decimal MONTH23 { get { return Convert.ToDecimal(paramSQLardissec[41].Value);}  set { paramSQLardissec[41].Value = value; } }
       	/// <summary>
       	/// MONTH24
       	/// </summary>
       	public Decimal MONTH24 { get { return Convert.ToDecimal(paramSQLardissec[42].Value);}  set { paramSQLardissec[42].Value = value; } }
       	/// <summary>
       	/// MONTH25
       	/// </summary>
       	public Decimal MONTH25 { get { return Convert.ToDecimal(paramSQLardissec[43].Value);}  set { paramSQLardissec[43].Value = value; } }
       	/// <summary>
       	/// MONTH26
       	/// </summary>
       	public Decimal MONTH26 { get { return Convert.ToDecimal(paramSQLardissec[44].Value);}  set { paramSQLardissec[44].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET01
       	/// </summary>
       	public Decimal NY_BUDGET01 { get { return Convert.ToDecimal(paramSQLardissec[45].Value);}  set { paramSQLardissec[45].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET02
       	/// </summary>
       	public Decimal NY_BUDGET02 { get { return Convert.ToDecimal(paramSQLardissec[46].Value);}  set { paramSQLardissec[46].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET03
       	/// </summary>
       	public Decimal NY_BUDGET03 { get { return Convert.ToDecimal(paramSQLardissec[47].Value);}  set { paramSQLardissec[47].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET04
       	/// </summary>
       	public Decimal NY_BUDGET04 { get { return Convert.ToDecimal(paramSQLardissec[48].Value);}  set { paramSQLardissec[48].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET05
       	/// </summary>
       	public Decimal NY_BUDGET05 { get { return Convert.ToDecimal(paramSQLardissec[49].Value);}  set { paramSQLardissec[49].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET06
       	/// </summary>
       	public Decimal NY_BUDGET06 { get { return Convert.ToDecimal(paramSQLardissec[50].Value);}  set { paramSQLardissec[50].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET07
       	/// </summary>
       	public Decimal NY_BUDGET07 { get { return Convert.ToDecimal(paramSQLardissec[51].Value);}  set { paramSQLardissec[51].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET08
       	/// </summary>
       	public Decimal NY_BUDGET08 { get { return Convert.ToDecimal(paramSQLardissec[52].Value);}  set { paramSQLardissec[52].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET09
       	/// </summary>
       	public Decimal NY_BUDGET09 { get { return Convert.ToDecimal(paramSQLardissec[53].Value);}  set { paramSQLardissec[53].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET10
       	/// </summary>
       	public Decimal NY_BUDGET10 { get { return Convert.ToDecimal(paramSQLardissec[54].Value);}  set { paramSQLardissec[54].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET11
       	/// </summary>
       	public Decimal NY_BUDGET11 { get { return Convert.ToDecimal(paramSQLardissec[55].Value);}  set { paramSQLardissec[55].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET12
       	/// </summary>
       	public Decimal NY_BUDGET12 { get { return Convert.ToDecimal(paramSQLardissec[56].Value);}  set { paramSQLardissec[56].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET13
       	/// </summary>
       	public Decimal NY_BUDGET13 { get { return Convert.ToDecimal(paramSQLardissec[57].Value);}  set { paramSQLardissec[57].Value = value; } }
       	/// <summary>
       	/// NY_BUDGET_TOT
       	/// </summary>
       	public Decimal NY_BUDGET_TOT { get { return Convert.ToDecimal(paramSQLardissec[58].Value);}  set { paramSQLardissec[58].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET01
       	/// </summary>
       	public Decimal CY_BUDGET01 { get { return Convert.ToDecimal(paramSQLardissec[59].Value);}  set { paramSQLardissec[59].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET02
       	/// </summary>
       	public Decimal CY_BUDGET02 { get { return Convert.ToDecimal(paramSQLardissec[60].Value);}  set { paramSQLardissec[60].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET03
       	/// </summary>
       	public Decimal CY_BUDGET03 { get { return Convert.ToDecimal(paramSQLardissec[61].Value);}  set { paramSQLardissec[61].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET04
       	/// </summary>
       	public Decimal CY_BUDGET04 { get { return Convert.ToDecimal(paramSQLardissec[62].Value);}  set { paramSQLardissec[62].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET05
       	/// </summary>
       	public Decimal CY_BUDGET05 { get { return Convert.ToDecimal(paramSQLardissec[63].Value);}  set { paramSQLardissec[63].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET06
       	/// </summary>
       	public Decimal CY_BUDGET06 { get { return Convert.ToDecimal(paramSQLardissec[64].Value);}  set { paramSQLardissec[64].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET07
       	/// </summary>
       	public Decimal CY_BUDGET07 { get { return Convert.ToDecimal(paramSQLardissec[65].Value);}  set { paramSQLardissec[65].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET08
       	/// </summary>
       	public Decimal CY_BUDGET08 { get { return Convert.ToDecimal(paramSQLardissec[66].Value);}  set { paramSQLardissec[66].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET09
       	/// </summary>
       	public Decimal CY_BUDGET09 { get { return Convert.ToDecimal(paramSQLardissec[67].Value);}  set { paramSQLardissec[67].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET10
       	/// </summary>
       	public Decimal CY_BUDGET10 { get { return Convert.ToDecimal(paramSQLardissec[68].Value);}  set { paramSQLardissec[68].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET11
       	/// </summary>
       	public Decimal CY_BUDGET11 { get { return Convert.ToDecimal(paramSQLardissec[69].Value);}  set { paramSQLardissec[69].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET12
       	/// </summary>
       	public Decimal CY_BUDGET12 { get { return Convert.ToDecimal(paramSQLardissec[70].Value);}  set { paramSQLardissec[70].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET13
       	/// </summary>
       	public Decimal CY_BUDGET13 { get { return Convert.ToDecimal(paramSQLardissec[71].Value);}  set { paramSQLardissec[71].Value = value; } }
       	/// <summary>
       	/// CY_BUDGET_TOT
       	/// </summary>
       	public Decimal CY_BUDGET_TOT { get { return Convert.ToDecimal(paramSQLardissec[72].Value);}  set { paramSQLardissec[72].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET01
       	/// </summary>
       	public Decimal PY_BUDGET01 { get { return Convert.ToDecimal(paramSQLardissec[73].Value);}  set { paramSQLardissec[73].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET02
       	/// </summary>
       	public Decimal PY_BUDGET02 { get { return Convert.ToDecimal(paramSQLardissec[74].Value);}  set { paramSQLardissec[74].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET03
       	/// </summary>
       	public Decimal PY_BUDGET03 { get { return Convert.ToDecimal(paramSQLardissec[75].Value);}  set { paramSQLardissec[75].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET04
       	/// </summary>
       	public Decimal PY_BUDGET04 { get { return Convert.ToDecimal(paramSQLardissec[76].Value);}  set { paramSQLardissec[76].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET05
       	/// </summary>
       	public Decimal PY_BUDGET05 { get { return Convert.ToDecimal(paramSQLardissec[77].Value);}  set { paramSQLardissec[77].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET06
       	/// </summary>
       	public Decimal PY_BUDGET06 { get { return Convert.ToDecimal(paramSQLardissec[78].Value);}  set { paramSQLardissec[78].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET07
       	/// </summary>
       	public Decimal PY_BUDGET07 { get { return Convert.ToDecimal(paramSQLardissec[79].Value);}  set { paramSQLardissec[79].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET08
       	/// </summary>
       	public Decimal PY_BUDGET08 { get { return Convert.ToDecimal(paramSQLardissec[80].Value);}  set { paramSQLardissec[80].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET09
       	/// </summary>
       	public Decimal PY_BUDGET09 { get { return Convert.ToDecimal(paramSQLardissec[81].Value);}  set { paramSQLardissec[81].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET10
       	/// </summary>
       	public Decimal PY_BUDGET10 { get { return Convert.ToDecimal(paramSQLardissec[82].Value);}  set { paramSQLardissec[82].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET11
       	/// </summary>
       	public Decimal PY_BUDGET11 { get { return Convert.ToDecimal(paramSQLardissec[83].Value);}  set { paramSQLardissec[83].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET12
       	/// </summary>
       	public Decimal PY_BUDGET12 { get { return Convert.ToDecimal(paramSQLardissec[84].Value);}  set { paramSQLardissec[84].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET13
       	/// </summary>
       	public Decimal PY_BUDGET13 { get { return Convert.ToDecimal(paramSQLardissec[85].Value);}  set { paramSQLardissec[85].Value = value; } }
       	/// <summary>
       	/// PY_BUDGET_TOT
       	/// </summary>
       	public Decimal PY_BUDGET_TOT { get { return Convert.ToDecimal(paramSQLardissec[86].Value);}  set { paramSQLardissec[86].Value = value; } }
       	/// <summary>
       	/// USED_FOR_MISC
       	/// </summary>
       	public string USED_FOR_MISC { get { return paramSQLardissec[87].Value.ToString().TrimEnd();}  set { paramSQLardissec[87].Value = value; } }
       	/// <summary>
       	/// EDIT_STATUS
       	/// </summary>
       	public Decimal EDIT_STATUS { get { return Convert.ToDecimal(paramSQLardissec[88].Value);}  set { paramSQLardissec[88].Value = value; } }
       	/// <summary>
       	/// SPARE_NUM_1
       	/// </summary>
       	public Decimal SPARE_NUM_1 { get { return Convert.ToDecimal(paramSQLardissec[89].Value);}  set { paramSQLardissec[89].Value = value; } }
       	/// <summary>
       	/// SPARE_NUM_2
       	/// </summary>
       	public Decimal SPARE_NUM_2 { get { return Convert.ToDecimal(paramSQLardissec[90].Value);}  set { paramSQLardissec[90].Value = value; } }
       	/// <summary>
       	/// SPARE_STR
       	/// </summary>
       	public string SPARE_STR { get { return paramSQLardissec[91].Value.ToString().TrimEnd();}  set { paramSQLardissec[91].Value = value; } }

		/// <summary>
		/// Positional access to the same 92 slots the properties use: index i maps to slot i, so
		/// this[30] and MONTH12 read and write the same value. The setter accepts any object,
		/// unlike the typed property setters, so a value of the wrong type is stored as given and
		/// only surfaces when a getter converts it or the parameter is sent.
		/// </summary>
		public object this[int index]
		{
			get
			{
				// Each case applies the same conversion as the matching property: Int32 for 0, a
				// trimmed string for 1 to 13, 87 and 91, and decimal for the rest. Results are
				// boxed into object.
				switch ( index)
				{
					// Any index outside 0 to 91, such as -1 or 92, reaches default and returns an
					// empty string instead of throwing, the same value a blank string column
					// returns.
					case 0: return Convert.ToInt32(paramSQLardissec[0].Value);						case 1: return paramSQLardissec[1].Value.ToString().TrimEnd();						case 2: return paramSQLardissec[2].Value.ToString().TrimEnd();						case 3: return paramSQLardissec[3].Value.ToString().TrimEnd();						case 4: return paramSQLardissec[4].Value.ToString().TrimEnd();						case 5: return paramSQLardissec[5].Value.ToString().TrimEnd();						case 6: return paramSQLardissec[6].Value.ToString().TrimEnd();						case 7: return paramSQLardissec[7].Value.ToString().TrimEnd();						case 8: return paramSQLardissec[8].Value.ToString().TrimEnd();						case 9: return paramSQLardissec[9].Value.ToString().TrimEnd();						case 10: return paramSQLardissec[10].Value.ToString().TrimEnd();						case 11: return paramSQLardissec[11].Value.ToString().TrimEnd();						case 12: return paramSQLardissec[12].Value.ToString().TrimEnd();						case 13: return paramSQLardissec[13].Value.ToString().TrimEnd();						case 14: return Convert.ToDecimal(paramSQLardissec[14].Value);						case 15: return Convert.ToDecimal(paramSQLardissec[15].Value);						case 16: return Convert.ToDecimal(paramSQLardissec[16].Value);						case 17: return Convert.ToDecimal(paramSQLardissec[17].Value);						case 18: return Convert.ToDecimal(paramSQLardissec[18].Value);						case 19: return Convert.ToDecimal(paramSQLardissec[19].Value);						case 20: return Convert.ToDecimal(paramSQLardissec[20].Value);						case 21: return Convert.ToDecimal(paramSQLardissec[21].Value);						case 22: return Convert.ToDecimal(paramSQLardissec[22].Value);						case 23: return Convert.ToDecimal(paramSQLardissec[23].Value);						case 24: return Convert.ToDecimal(paramSQLardissec[24].Value);						case 25: return Convert.ToDecimal(paramSQLardissec[25].Value);						case 26: return Convert.ToDecimal(paramSQLardissec[26].Value);						case 27: return Convert.ToDecimal(paramSQLardissec[27].Value);						case 28: return Convert.ToDecimal(paramSQLardissec[28].Value);						case 29: return Convert.ToDecimal(paramSQLardissec[29].Value);						case 30: return Convert.ToDecimal(paramSQLardissec[30].Value);						case 31: return Convert.ToDecimal(paramSQLardissec[31].Value);						case 32: return Convert.ToDecimal(paramSQLardissec[32].Value);						case 33: return Convert.ToDecimal(paramSQLardissec[33].Value);						case 34: return Convert.ToDecimal(paramSQLardissec[34].Value);						case 35: return Convert.ToDecimal(paramSQLardissec[35].Value);						case 36: return Convert.ToDecimal(paramSQLardissec[36].Value);						case 37: return Convert.ToDecimal(paramSQLardissec[37].Value);						case 38: return Convert.ToDecimal(paramSQLardissec[38].Value);						case 39: return Convert.ToDecimal(paramSQLardissec[39].Value);						case 40: return Convert.ToDecimal(paramSQLardissec[40].Value);						case 41: return Convert.ToDecimal(paramSQLardissec[41].Value);						case 42: return Convert.ToDecimal(paramSQLardissec[42].Value);						case 43: return Convert.ToDecimal(paramSQLardissec[43].Value);						case 44: return Convert.ToDecimal(paramSQLardissec[44].Value);						case 45: return Convert.ToDecimal(paramSQLardissec[45].Value);						case 46: return Convert.ToDecimal(paramSQLardissec[46].Value);						case 47: return Convert.ToDecimal(paramSQLardissec[47].Value);						case 48: return Convert.ToDecimal(paramSQLardissec[48].Value);						case 49: return Convert.ToDecimal(paramSQLardissec[49].Value);						case 50: return Convert.ToDecimal(paramSQLardissec[50].Value);						case 51: return Convert.ToDecimal(paramSQLardissec[51].Value);						case 52: return Convert.ToDecimal(paramSQLardissec[52].Value);						case 53: return Convert.ToDecimal(paramSQLardissec[53].Value);						case 54: return Convert.ToDecimal(paramSQLardissec[54].Value);						case 55: return Convert.ToDecimal(paramSQLardissec[55].Value);						case 56: return Convert.ToDecimal(paramSQLardissec[56].Value);						case 57: return Convert.ToDecimal(paramSQLardissec[57].Value);						case 58: return Convert.ToDecimal(paramSQLardissec[58].Value);						case 59: return Convert.ToDecimal(paramSQLardissec[59].Value);						case 60: return Convert.ToDecimal(paramSQLardissec[60].Value);						case 61: return Convert.ToDecimal(paramSQLardissec[61].Value);						case 62: return Convert.ToDecimal(paramSQLardissec[62].Value);						case 63: return Convert.ToDecimal(paramSQLardissec[63].Value);						case 64: return Convert.ToDecimal(paramSQLardissec[64].Value);						case 65: return Convert.ToDecimal(paramSQLardissec[65].Value);						case 66: return Convert.ToDecimal(paramSQLardissec[66].Value);						case 67: return Convert.ToDecimal(paramSQLardissec[67].Value);						case 68: return Convert.ToDecimal(paramSQLardissec[68].Value);						case 69: return Convert.ToDecimal(paramSQLardissec[69].Value);						case 70: return Convert.ToDecimal(paramSQLardissec[70].Value);						case 71: return Convert.ToDecimal(paramSQLardissec[71].Value);						case 72: return Convert.ToDecimal(paramSQLardissec[72].Value);						case 73: return Convert.ToDecimal(paramSQLardissec[73].Value);						case 74: return Convert.ToDecimal(paramSQLardissec[74].Value);						case 75: return Convert.ToDecimal(paramSQLardissec[75].Value);						case 76: return Convert.ToDecimal(paramSQLardissec[76].Value);						case 77: return Convert.ToDecimal(paramSQLardissec[77].Value);						case 78: return Convert.ToDecimal(paramSQLardissec[78].Value);						case 79: return Convert.ToDecimal(paramSQLardissec[79].Value);						case 80: return Convert.ToDecimal(paramSQLardissec[80].Value);						case 81: return Convert.ToDecimal(paramSQLardissec[81].Value);						case 82: return Convert.ToDecimal(paramSQLardissec[82].Value);						case 83: return Convert.ToDecimal(paramSQLardissec[83].Value);						case 84: return Convert.ToDecimal(paramSQLardissec[84].Value);						case 85: return Convert.ToDecimal(paramSQLardissec[85].Value);						case 86: return Convert.ToDecimal(paramSQLardissec[86].Value);						case 87: return paramSQLardissec[87].Value.ToString().TrimEnd();						case 88: return Convert.ToDecimal(paramSQLardissec[88].Value);						case 89: return Convert.ToDecimal(paramSQLardissec[89].Value);						case 90: return Convert.ToDecimal(paramSQLardissec[90].Value);						case 91: return paramSQLardissec[91].Value.ToString().TrimEnd();											default : return string.Empty;
				}
			}
			// Stores value straight into the slot with no conversion or trimming. Trimming happens
			// only on read, so a value set as "AB   " is kept with its spaces and read back as
			// "AB".
			set
			{
				// An index outside 0 to 91 matches no case, and the assignment is dropped without
				// an error.
				switch ( index)
				{
                    // Slot 0 accepts any object; a later read runs Convert.ToInt32, so a stored
                    // string "7" reads back as the integer 7.
                    case 0: paramSQLardissec[0].Value = value;
                    break;										case 1: paramSQLardissec[1].Value = value;
                    break;										case 2: paramSQLardissec[2].Value = value;
                    break;										case 3: paramSQLardissec[3].Value = value;
                    break;										case 4: paramSQLardissec[4].Value = value;
                    break;										case 5: paramSQLardissec[5].Value = value;
                    break;										case 6: paramSQLardissec[6].Value = value;
                    break;										case 7: paramSQLardissec[7].Value = value;
                    break;										case 8: paramSQLardissec[8].Value = value;
                    break;										case 9: paramSQLardissec[9].Value = value;
                    break;										case 10: paramSQLardissec[10].Value = value;
                    break;										case 11: paramSQLardissec[11].Value = value;
                    break;										case 12: paramSQLardissec[12].Value = value;
                    break;										case 13: paramSQLardissec[13].Value = value;
                    // Case 14 starts the decimal range. A value stored here is converted only on
                    // read, so a stored non-numeric string makes the next Convert.ToDecimal read
                    // throw.
                    break;										case 14: paramSQLardissec[14].Value = value;
                    break;										case 15: paramSQLardissec[15].Value = value;
                    break;										case 16: paramSQLardissec[16].Value = value;
                    break;										case 17: paramSQLardissec[17].Value = value;
                    break;										case 18: paramSQLardissec[18].Value = value;
                    break;										case 19: paramSQLardissec[19].Value = value;
                    break;										case 20: paramSQLardissec[20].Value = value;
                    break;										case 21: paramSQLardissec[21].Value = value;
                    break;										case 22: paramSQLardissec[22].Value = value;
                    break;										case 23: paramSQLardissec[23].Value = value;
                    break;										case 24: paramSQLardissec[24].Value = value;
                    break;										case 25: paramSQLardissec[25].Value = value;
                    break;										case 26: paramSQLardissec[26].Value = value;
                    break;										case 27: paramSQLardissec[27].Value = value;
                    break;										case 28: paramSQLardissec[28].Value = value;
                    break;										case 29: paramSQLardissec[29].Value = value;
                    break;										case 30: paramSQLardissec[30].Value = value;
                    break;										case 31: paramSQLardissec[31].Value = value;
                    break;										case 32: paramSQLardissec[32].Value = value;
                    break;										case 33: paramSQLardissec[33].Value = value;
                    break;										case 34: paramSQLardissec[34].Value = value;
                    break;										case 35: paramSQLardissec[35].Value = value;
                    break;										case 36: paramSQLardissec[36].Value = value;
                    break;										case 37: paramSQLardissec[37].Value = value;
                    break;										case 38: paramSQLardissec[38].Value = value;
                    break;										case 39: paramSQLardissec[39].Value = value;
                    break;										case 40: paramSQLardissec[40].Value = value;
                    break;										case 41: paramSQLardissec[41].Value = value;
                    break;										case 42: paramSQLardissec[42].Value = value;
                    break;										case 43: paramSQLardissec[43].Value = value;
                    break;										case 44: paramSQLardissec[44].Value = value;
                    break;										case 45: paramSQLardissec[45].Value = value;
                    break;										case 46: paramSQLardissec[46].Value = value;
                    break;										case 47: paramSQLardissec[47].Value = value;
                    break;										case 48: paramSQLardissec[48].Value = value;
                    break;										case 49: paramSQLardissec[49].Value = value;
                    break;										case 50: paramSQLardissec[50].Value = value;
                    break;										case 51: paramSQLardissec[51].Value = value;
                    break;										case 52: paramSQLardissec[52].Value = value;
                    break;										case 53: paramSQLardissec[53].Value = value;
                    break;										case 54: paramSQLardissec[54].Value = value;
                    break;										case 55: paramSQLardissec[55].Value = value;
                    break;										case 56: paramSQLardissec[56].Value = value;
                    break;										case 57: paramSQLardissec[57].Value = value;
                    break;										case 58: paramSQLardissec[58].Value = value;
                    break;										case 59: paramSQLardissec[59].Value = value;
                    break;										case 60: paramSQLardissec[60].Value = value;
                    break;										case 61: paramSQLardissec[61].Value = value;
                    break;										case 62: paramSQLardissec[62].Value = value;
                    break;										case 63: paramSQLardissec[63].Value = value;
                    break;										case 64: paramSQLardissec[64].Value = value;
                    break;										case 65: paramSQLardissec[65].Value = value;
                    break;										case 66: paramSQLardissec[66].Value = value;
                    break;										case 67: paramSQLardissec[67].Value = value;
                    break;										case 68: paramSQLardissec[68].Value = value;
                    break;										case 69: paramSQLardissec[69].Value = value;
                    break;										case 70: paramSQLardissec[70].Value = value;
                    break;										case 71: paramSQLardissec[71].Value = value;
                    break;										case 72: paramSQLardissec[72].Value = value;
                    break;										case 73: paramSQLardissec[73].Value = value;
                    break;										case 74: paramSQLardissec[74].Value = value;
                    break;										case 75: paramSQLardissec[75].Value = value;
                    break;										case 76: paramSQLardissec[76].Value = value;
                    break;										case 77: paramSQLardissec[77].Value = value;
                    break;										case 78: paramSQLardissec[78].Value = value;
                    break;										case 79: paramSQLardissec[79].Value = value;
                    break;										case 80: paramSQLardissec[80].Value = value;
                    break;										case 81: paramSQLardissec[81].Value = value;
                    break;										case 82: paramSQLardissec[82].Value = value;
                    break;										case 83: paramSQLardissec[83].Value = value;
                    break;										case 84: paramSQLardissec[84].Value = value;
                    break;										case 85: paramSQLardissec[85].Value = value;
                    break;										case 86: paramSQLardissec[86].Value = value;
                    // Slot 87 is a string slot among decimal ones, so a number stored here reads
                    // back through ToString; for example 5 reads as "5".
                    break;										case 87: paramSQLardissec[87].Value = value;
                    break;										case 88: paramSQLardissec[88].Value = value;
                    break;										case 89: paramSQLardissec[89].Value = value;
                    break;										case 90: paramSQLardissec[90].Value = value;
                    // Last case. A new column needs a case here and in the getter switch at index
                    // 92, matching a larger array.
                    break;										case 91: paramSQLardissec[91].Value = value;
                    break;
				}
			}

		}

 	}     // End public class Ardissec : AbstractTable
} // End namespace Brarara
