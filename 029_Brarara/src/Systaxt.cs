/*
 * Holds one row of the systaxt SQL table as an array of 43 SqlParameter objects, which serve both
 * as the in-memory record buffer and as the parameter list handed to SqlInterface for reads,
 * writes and deletes. Typed properties and an integer indexer read and write the parameter Values
 * directly: numeric getters convert with System.Convert and string getters trim trailing spaces.
 * Open must run first, because it obtains the table number that Find, Save, Delete, Reread,
 * ZeroFile, FileDef and the column helpers pass on. The _found and _status flags record whether
 * the buffer holds a row from the last Find, Save or Reread. Clear resets the buffer to zeros and
 * empty strings.
 */
namespace Brarara
{
	/// <summary>
	/// Implements the AbstractTable members for one SQL table. Each data property is tied to a
	/// fixed slot of paramSQLsystaxt, and the indexer uses the same slot numbers. The constructor,
	/// Clear, the properties and the indexer therefore all depend on one shared slot order, and a
	/// column added or moved must be changed in all four places.
	/// </summary>
	public class Systaxt : AbstractTable
	{
		/// <summary>
		/// Connection object supplied by the constructor. Every database operation in this class
		/// goes through it, together with _tableNumber.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Acts as the record buffer. The array is passed by ref to SqlInterface, so a successful
		/// read fills these Values in place. Its length of 43 must equal the number of slots the
		/// constructor fills, or later slots stay null.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLsystaxt = new System.Data.SqlClient.SqlParameter[43];
		internal bool _fileIsOpen;
		/// <summary>
		/// Set from the result of the last Find, Reread, Save or Delete. It is returned by Found()
		/// and copied into the FOUND argument of Find.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// True only while the buffer is known to hold a current row. Reread queries the database
		/// only when this is true.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Handle returned by SqlOpenTable. It stays 0 until Open runs, and every SqlInterface call
		/// in this class passes it.
		/// </summary>
		internal int _tableNumber;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// _openStatus is 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find.
		/// FileStat reports it together with _fileMode.
		/// </summary>
		internal int _fileMode, _openStatus;
		internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
		internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

		/// <summary>
		/// Only the reference is stored; the ref modifier does not change what is kept. Each slot
		/// gets its parameter name, SQL type and, for VarChar, a maximum length. Clear runs last so
		/// that no Value is null, because the string getters call Value.ToString() and would throw
		/// on a null Value.
		/// </summary>
		public Systaxt(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLsystaxt[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
			// Decimal parameters are created without precision or scale. Precision(), Scale() and
			// MaxLength() read whatever the parameter objects report.
			paramSQLsystaxt[1] = new System.Data.SqlClient.SqlParameter("@INDEXNO", System.Data.SqlDbType.Decimal);
			// VarChar sizes such as 5 here and 1 for the flag columns are declared on the
			// parameter only. The setters do not truncate or check longer strings.
			paramSQLsystaxt[2] = new System.Data.SqlClient.SqlParameter("@TAXID", System.Data.SqlDbType.VarChar, 5);
			paramSQLsystaxt[3] = new System.Data.SqlClient.SqlParameter("@TAXNAME", System.Data.SqlDbType.VarChar, 20);
			paramSQLsystaxt[4] = new System.Data.SqlClient.SqlParameter("@EXEMPTION", System.Data.SqlDbType.VarChar, 15);
			paramSQLsystaxt[5] = new System.Data.SqlClient.SqlParameter("@REGISTRATION", System.Data.SqlDbType.VarChar, 20);
			paramSQLsystaxt[6] = new System.Data.SqlClient.SqlParameter("@NATIONAL", System.Data.SqlDbType.VarChar, 1);
			paramSQLsystaxt[7] = new System.Data.SqlClient.SqlParameter("@PERCENTFLAT", System.Data.SqlDbType.VarChar, 1);
			paramSQLsystaxt[8] = new System.Data.SqlClient.SqlParameter("@APPLYTOPURCH", System.Data.SqlDbType.VarChar, 1);
			paramSQLsystaxt[9] = new System.Data.SqlClient.SqlParameter("@APPLYTOSALE", System.Data.SqlDbType.VarChar, 1);
			paramSQLsystaxt[10] = new System.Data.SqlClient.SqlParameter("@CUMULATIVEON", System.Data.SqlDbType.VarChar, 30);
			paramSQLsystaxt[11] = new System.Data.SqlClient.SqlParameter("@DEFAULTTAXCODE", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[12] = new System.Data.SqlClient.SqlParameter("@MAXVALUE", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[13] = new System.Data.SqlClient.SqlParameter("@RATEVAL1", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[14] = new System.Data.SqlClient.SqlParameter("@RATEVAL2", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[15] = new System.Data.SqlClient.SqlParameter("@RATEVAL3", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[16] = new System.Data.SqlClient.SqlParameter("@RATEVAL4", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[17] = new System.Data.SqlClient.SqlParameter("@RATEVAL5", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[18] = new System.Data.SqlClient.SqlParameter("@RATEVAL6", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[19] = new System.Data.SqlClient.SqlParameter("@RATEVAL7", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[20] = new System.Data.SqlClient.SqlParameter("@RATEVAL8", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[21] = new System.Data.SqlClient.SqlParameter("@RATEVAL9", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[22] = new System.Data.SqlClient.SqlParameter("@RATEVAL10", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[23] = new System.Data.SqlClient.SqlParameter("@PRICECODE1", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[24] = new System.Data.SqlClient.SqlParameter("@PRICECODE2", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[25] = new System.Data.SqlClient.SqlParameter("@PRICECODE3", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[26] = new System.Data.SqlClient.SqlParameter("@PRICECODE4", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[27] = new System.Data.SqlClient.SqlParameter("@PRICECODE5", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[28] = new System.Data.SqlClient.SqlParameter("@PRICECODE6", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[29] = new System.Data.SqlClient.SqlParameter("@PRICECODE7", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[30] = new System.Data.SqlClient.SqlParameter("@PRICECODE8", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[31] = new System.Data.SqlClient.SqlParameter("@PRICECODE9", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[32] = new System.Data.SqlClient.SqlParameter("@PRICECODE10", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[33] = new System.Data.SqlClient.SqlParameter("@DEFRECOVTYPE", System.Data.SqlDbType.VarChar, 1);
			paramSQLsystaxt[34] = new System.Data.SqlClient.SqlParameter("@RECOVVALUE", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[35] = new System.Data.SqlClient.SqlParameter("@CUMULATIVECNT", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[36] = new System.Data.SqlClient.SqlParameter("@CUMULATIVEIDX1", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[37] = new System.Data.SqlClient.SqlParameter("@CUMULATIVEIDX2", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[38] = new System.Data.SqlClient.SqlParameter("@CUMULATIVEIDX3", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[39] = new System.Data.SqlClient.SqlParameter("@CUMULATIVEIDX4", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[40] = new System.Data.SqlClient.SqlParameter("@CUMULATIVEIDX5", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[41] = new System.Data.SqlClient.SqlParameter("@CUMULATIVEIDX6", System.Data.SqlDbType.Decimal);
			paramSQLsystaxt[42] = new System.Data.SqlClient.SqlParameter("@CALCORDER", System.Data.SqlDbType.Decimal);
			Clear();
		}

		/// <summary>
		/// Returned by FileStat and used as the name of the DataTable built by CreateDataTable.
		/// Open passes its own literal table name rather than this field.
		/// </summary>
		internal string _fileName = "systaxt";
		/// <summary>
		/// Slot 0. The getter converts with Convert.ToInt32, so a stored decimal or numeric string
		/// is converted on each read. The setter stores the value unconverted.
		/// </summary>
		public int RECNUM
		{
			get
			{
				return System.Convert.ToInt32(paramSQLsystaxt[0].Value);
			}
			set
			{
				paramSQLsystaxt[0].Value = value;
			}
		}
		/// <summary>
		/// Slot 1. It is stored and read as a decimal, and Clear resets it to the integer 0, which
		/// Convert.ToDecimal turns into 0m.
		/// </summary>
		public decimal INDEXNO
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[1].Value);
			}
			set
			{
				paramSQLsystaxt[1].Value = value;
			}
		}
		/// <summary>
		/// Slot 2. The getter trims trailing spaces, so a value such as "AB   " read back from a
		/// padded column returns "AB". Leading spaces are kept.
		/// </summary>
		public string TAXID
		{
			get
			{
				return paramSQLsystaxt[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[2].Value = value;
			}
		}
		/// <summary>
		/// Slots 3 to 10 are all string columns. They share the same trim-on-read and
		/// no-conversion-on-write behaviour as TAXID.
		/// </summary>
		public string TAXNAME
		{
			get
			{
				return paramSQLsystaxt[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[3].Value = value;
			}
		}
		public string EXEMPTION
		{
			get
			{
				return paramSQLsystaxt[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[4].Value = value;
			}
		}
		public string REGISTRATION
		{
			get
			{
				return paramSQLsystaxt[5].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[5].Value = value;
			}
		}
		/// <summary>
		/// Slot 6, declared as a one-character VarChar, like the other flag-style columns in slots
		/// 7 to 9 and 33.
		/// </summary>
		public string NATIONAL
		{
			get
			{
				return paramSQLsystaxt[6].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[6].Value = value;
			}
		}
		public string PERCENTFLAT
		{
			get
			{
				return paramSQLsystaxt[7].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[7].Value = value;
			}
		}
		public string APPLYTOPURCH
		{
			get
			{
				return paramSQLsystaxt[8].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[8].Value = value;
			}
		}
		public string APPLYTOSALE
		{
			get
			{
				return paramSQLsystaxt[9].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[9].Value = value;
			}
		}
		/// <summary>
		/// Slot 10, a 30-character VarChar. It is the widest string column in the record.
		/// </summary>
		public string CUMULATIVEON
		{
			get
			{
				return paramSQLsystaxt[10].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[10].Value = value;
			}
		}
		/// <summary>
		/// Slots 11 and 12 begin the run of decimal columns. Each getter calls Convert.ToDecimal,
		/// so a non-numeric string stored through the setter or the indexer throws only when it is
		/// read.
		/// </summary>
		public decimal DEFAULTTAXCODE
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[11].Value);
			}
			set
			{
				paramSQLsystaxt[11].Value = value;
			}
		}
		public decimal MAXVALUE
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[12].Value);
			}
			set
			{
				paramSQLsystaxt[12].Value = value;
			}
		}
		/// <summary>
		/// RATEVAL1 to RATEVAL10 occupy consecutive slots 13 to 22. The slot for RATEVALn is
		/// therefore n + 12; for example, RATEVAL4 uses slot 16.
		/// </summary>
		public decimal RATEVAL1
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[13].Value);
			}
			set
			{
				paramSQLsystaxt[13].Value = value;
			}
		}
		public decimal RATEVAL2
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[14].Value);
			}
			set
			{
				paramSQLsystaxt[14].Value = value;
			}
		}
		public decimal RATEVAL3
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[15].Value);
			}
			set
			{
				paramSQLsystaxt[15].Value = value;
			}
		}
		public decimal RATEVAL4
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[16].Value);
			}
			set
			{
				paramSQLsystaxt[16].Value = value;
			}
		}
		public decimal RATEVAL5
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[17].Value);
			}
			set
			{
				paramSQLsystaxt[17].Value = value;
			}
		}
		public decimal RATEVAL6
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[18].Value);
			}
			set
			{
				paramSQLsystaxt[18].Value = value;
			}
		}
		public decimal RATEVAL7
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[19].Value);
			}
			set
			{
				paramSQLsystaxt[19].Value = value;
			}
		}
		public decimal RATEVAL8
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[20].Value);
			}
			set
			{
				paramSQLsystaxt[20].Value = value;
			}
		}
		public decimal RATEVAL9
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[21].Value);
			}
			set
			{
				paramSQLsystaxt[21].Value = value;
			}
		}
		public decimal RATEVAL10
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[22].Value);
			}
			set
			{
				paramSQLsystaxt[22].Value = value;
			}
		}
		/// <summary>
		/// PRICECODE1 to PRICECODE10 occupy slots 23 to 32. The slot for PRICECODEn is n + 22; for
		/// example, PRICECODE10 uses slot 32.
		/// </summary>
		public decimal PRICECODE1
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[23].Value);
			}
			set
			{
				paramSQLsystaxt[23].Value = value;
			}
		}
		public decimal PRICECODE2
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[24].Value);
			}
			set
			{
				paramSQLsystaxt[24].Value = value;
			}
		}
		public decimal PRICECODE3
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[25].Value);
			}
			set
			{
				paramSQLsystaxt[25].Value = value;
			}
		}
		public decimal PRICECODE4
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[26].Value);
			}
			set
			{
				paramSQLsystaxt[26].Value = value;
			}
		}
		public decimal PRICECODE5
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[27].Value);
			}
			set
			{
				paramSQLsystaxt[27].Value = value;
			}
		}
		public decimal PRICECODE6
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[28].Value);
			}
			set
			{
				paramSQLsystaxt[28].Value = value;
			}
		}
		public decimal PRICECODE7
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[29].Value);
			}
			set
			{
				paramSQLsystaxt[29].Value = value;
			}
		}
		public decimal PRICECODE8
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[30].Value);
			}
			set
			{
				paramSQLsystaxt[30].Value = value;
			}
		}
		public decimal PRICECODE9
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[31].Value);
			}
			set
			{
				paramSQLsystaxt[31].Value = value;
			}
		}
		public decimal PRICECODE10
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[32].Value);
			}
			set
			{
				paramSQLsystaxt[32].Value = value;
			}
		}
		/// <summary>
		/// Slot 33 is the only string column after slot 10. Both Clear and the indexer getter treat
		/// it as a string rather than as a number.
		/// </summary>
		public string DEFRECOVTYPE
		{
			get
			{
				return paramSQLsystaxt[33].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsystaxt[33].Value = value;
			}
		}
		/// <summary>
		/// Slot 34, a decimal read through Convert.ToDecimal like its neighbours.
		/// </summary>
		public decimal RECOVVALUE
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[34].Value);
			}
			set
			{
				paramSQLsystaxt[34].Value = value;
			}
		}
		/// <summary>
		/// CUMULATIVECNT is slot 35, and CUMULATIVEIDX1 to CUMULATIVEIDX6 follow in slots 36 to 41.
		/// The slot for CUMULATIVEIDXn is n + 35.
		/// </summary>
		public decimal CUMULATIVECNT
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[35].Value);
			}
			set
			{
				paramSQLsystaxt[35].Value = value;
			}
		}
		public decimal CUMULATIVEIDX1
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[36].Value);
			}
			set
			{
				paramSQLsystaxt[36].Value = value;
			}
		}
		public decimal CUMULATIVEIDX2
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[37].Value);
			}
			set
			{
				paramSQLsystaxt[37].Value = value;
			}
		}
		public decimal CUMULATIVEIDX3
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[38].Value);
			}
			set
			{
				paramSQLsystaxt[38].Value = value;
			}
		}
		public decimal CUMULATIVEIDX4
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[39].Value);
			}
			set
			{
				paramSQLsystaxt[39].Value = value;
			}
		}
		public decimal CUMULATIVEIDX5
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[40].Value);
			}
			set
			{
				paramSQLsystaxt[40].Value = value;
			}
		}
		public decimal CUMULATIVEIDX6
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[41].Value);
			}
			set
			{
				paramSQLsystaxt[41].Value = value;
			}
		}
		/// <summary>
		/// Slot 42 is the last entry of the 43-element array. A new column would need a larger
		/// array and a new slot 43.
		/// </summary>
		public decimal CALCORDER
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsystaxt[42].Value);
			}
			set
			{
				paramSQLsystaxt[42].Value = value;
			}
		}
		/// <summary>
		/// Its length is added to the parameter count in Contains and Ordinal. Because the array is
		/// empty, that count is 43 + 0 = 43.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];
		/// <summary>
		/// Puts 0 into every numeric slot and an empty string into every string slot, so all
		/// getters return 0 or "". It clears _status and _found so that Reread will not query, but
		/// it leaves _tableNumber and the open state alone.
		/// </summary>
		public override void Clear()
		{
			paramSQLsystaxt[0].Value = 0;
			paramSQLsystaxt[1].Value = 0;
			paramSQLsystaxt[2].Value = string.Empty;
			paramSQLsystaxt[3].Value = string.Empty;
			paramSQLsystaxt[4].Value = string.Empty;
			paramSQLsystaxt[5].Value = string.Empty;
			paramSQLsystaxt[6].Value = string.Empty;
			paramSQLsystaxt[7].Value = string.Empty;
			paramSQLsystaxt[8].Value = string.Empty;
			paramSQLsystaxt[9].Value = string.Empty;
			paramSQLsystaxt[10].Value = string.Empty;
			paramSQLsystaxt[11].Value = 0;
			paramSQLsystaxt[12].Value = 0;
			paramSQLsystaxt[13].Value = 0;
			paramSQLsystaxt[14].Value = 0;
			paramSQLsystaxt[15].Value = 0;
			paramSQLsystaxt[16].Value = 0;
			paramSQLsystaxt[17].Value = 0;
			paramSQLsystaxt[18].Value = 0;
			paramSQLsystaxt[19].Value = 0;
			paramSQLsystaxt[20].Value = 0;
			paramSQLsystaxt[21].Value = 0;
			paramSQLsystaxt[22].Value = 0;
			paramSQLsystaxt[23].Value = 0;
			paramSQLsystaxt[24].Value = 0;
			paramSQLsystaxt[25].Value = 0;
			paramSQLsystaxt[26].Value = 0;
			paramSQLsystaxt[27].Value = 0;
			paramSQLsystaxt[28].Value = 0;
			paramSQLsystaxt[29].Value = 0;
			paramSQLsystaxt[30].Value = 0;
			paramSQLsystaxt[31].Value = 0;
			paramSQLsystaxt[32].Value = 0;
			paramSQLsystaxt[33].Value = string.Empty;
			paramSQLsystaxt[34].Value = 0;
			paramSQLsystaxt[35].Value = 0;
			paramSQLsystaxt[36].Value = 0;
			paramSQLsystaxt[37].Value = 0;
			paramSQLsystaxt[38].Value = 0;
			paramSQLsystaxt[39].Value = 0;
			paramSQLsystaxt[40].Value = 0;
			paramSQLsystaxt[41].Value = 0;
			paramSQLsystaxt[42].Value = 0;
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Resets the in-memory flags only. It makes no SqlInterface call and keeps _tableNumber
		/// and the buffer contents.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		/// <summary>
		/// Hands the whole buffer to SqlDeleteRecord, which decides which row to remove from those
		/// values. Afterwards the buffer still holds the old values, but _status is false, so
		/// Reread does nothing until the next Find.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsystaxt, _tableNumber);
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Each shorter FileDef overload declares the missing arguments as locals set to 0 or empty
		/// and forwards to the seven-argument overload. The caller receives only the values it
		/// passed in.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0, Flags = 0, FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0, FileVersion = 0;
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
		/// Flags, FileVersion and CompressionTable are set to fixed values here rather than read
		/// from the database. The row count, maximum rows, column count and row length come from
		/// SqlGetTableStats for the current table number.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;

			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		/// <summary>
		/// Supplies a local FileMode so that callers without one can still use the three-argument
		/// overload.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		/// <summary>
		/// Reports the stored table name, the open status and the mode without calling the
		/// database.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// relativeOperator and index are passed straight to SqlGetRecord, which fills the buffer
		/// by ref when a row matches. On failure _openStatus keeps its earlier value, while _found
		/// and _status become false.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLsystaxt, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				// Status 3 marks that a row has been located since the last Open or ZeroFile.
				_openStatus = 3;
			}
			FOUND = _found;
		}
		/// <summary>
		/// Must be called before any database operation, since it sets _tableNumber. It does not
		/// reset _found or clear the buffer.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("systaxt");
			_fileIsOpen = true;
			_status = false;
			// Status 1 means open with no row located yet. ZeroFile returns to this same value.
			_openStatus = 1;
		}
		/// <summary>
		/// Has no body: this table defines nothing to relate.
		/// </summary>
		public override void Relate()
		{
		}
		/// <summary>
		/// When _status is true, the row in the buffer is fetched again and _found takes the
		/// result. When _status is false, no query runs and _status simply takes the current _found
		/// value. After a failed reread, for example, both flags end up false.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLsystaxt, _tableNumber);
			}
			_status = _found;
		}
		/// <summary>
		/// Sends the whole buffer to SqlPutRecord, which alone decides how the row is written. Its
		/// result sets both flags, so a failed save makes the following Reread a no-op.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLsystaxt, _tableNumber);
			_status = _found;
		}
		/// <summary>
		/// SqlUnlock is called without the table number, so its effect is not tied to this table by
		/// anything in this class.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// Empties the table through SqlTruncateTable. It then returns the object to the state
		/// after Open, with both flags false, open status 1 and a cleared buffer, while keeping the
		/// same table number.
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
		/// Adds the buffer's current values as one row of dt. Pair it with CreateDataTable so the
		/// columns match the parameter array.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref(paramSQLsystaxt));
		}
		/// <summary>
		/// Looks up the name among SqlInterface.NexusFieldNames for this table number, limited to
		/// 43 fields. The result therefore depends on Open having set _tableNumber.
		/// </summary>
		public bool Contains(string ColumnName)
		{
   			return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystaxt.Length + overlapFieldNumbers.Length);
		}
		/// <summary>
		/// Builds an empty DataTable named after _fileName, with columns taken from the parameter
		/// array.
		/// </summary>
		public System.Data.DataTable CreateDataTable()
		{
			return Brarara.Utilities.CreateDataTable(_fileName, ref(paramSQLsystaxt));
		}
		public bool Found()
		{
			return _found;
		}
		/// <summary>
		/// MaxLength, Precision and Scale answer from the parameter objects, not from the database,
		/// so they reflect the sizes the constructor declared.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Brarara.Utilities.MaxLength(ColumnName, ref(paramSQLsystaxt));
		}
		/// <summary>
		/// Resolves a column name to its position using the same name list and 43-field count as
		/// Contains.
		/// </summary>
		public int Ordinal(string ColumnName)
		{
			return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystaxt.Length + overlapFieldNumbers.Length);
		}
		public int Precision(string ColumnName)
		{
			return Brarara.Utilities.Precision(ColumnName, ref(paramSQLsystaxt));
		}
		public int Scale(string ColumnName)
		{
			return Brarara.Utilities.Scale(ColumnName, ref(paramSQLsystaxt));
		}
		/// <summary>
		/// Returns 0 before Open and the SqlOpenTable handle afterwards.
		/// </summary>
		public int TableNumber()
		{
			return _tableNumber;
		}
		/// <summary>
		/// Positional access that uses the same slot numbers as the properties. The getter returns
		/// boxed values: an int for slot 0, strings for slots 2 to 10 and 33, and decimals for the
		/// other slots.
		/// </summary>
		public object this[int index]
		{
			get
			{
				int argIndex1 = index;
				switch (argIndex1)
				{
					case 0:
						return System.Convert.ToInt32(paramSQLsystaxt[0].Value);
					case 1:
						return System.Convert.ToDecimal(paramSQLsystaxt[1].Value);
					case 2:
						// Trims trailing spaces exactly as the matching property getter does, so
						// this[2] and TAXID always agree.
						return paramSQLsystaxt[2].Value.ToString().TrimEnd();
					case 3:
						return paramSQLsystaxt[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLsystaxt[4].Value.ToString().TrimEnd();
					case 5:
						return paramSQLsystaxt[5].Value.ToString().TrimEnd();
					case 6:
						return paramSQLsystaxt[6].Value.ToString().TrimEnd();
					case 7:
						return paramSQLsystaxt[7].Value.ToString().TrimEnd();
					case 8:
						return paramSQLsystaxt[8].Value.ToString().TrimEnd();
					case 9:
						return paramSQLsystaxt[9].Value.ToString().TrimEnd();
					case 10:
						return paramSQLsystaxt[10].Value.ToString().TrimEnd();
					case 11:
						return System.Convert.ToDecimal(paramSQLsystaxt[11].Value);
					case 12:
						return System.Convert.ToDecimal(paramSQLsystaxt[12].Value);
					case 13:
						return System.Convert.ToDecimal(paramSQLsystaxt[13].Value);
					case 14:
						return System.Convert.ToDecimal(paramSQLsystaxt[14].Value);
					case 15:
						return System.Convert.ToDecimal(paramSQLsystaxt[15].Value);
					case 16:
						return System.Convert.ToDecimal(paramSQLsystaxt[16].Value);
					case 17:
						return System.Convert.ToDecimal(paramSQLsystaxt[17].Value);
					case 18:
						return System.Convert.ToDecimal(paramSQLsystaxt[18].Value);
					case 19:
						return System.Convert.ToDecimal(paramSQLsystaxt[19].Value);
					case 20:
						return System.Convert.ToDecimal(paramSQLsystaxt[20].Value);
					case 21:
						return System.Convert.ToDecimal(paramSQLsystaxt[21].Value);
					case 22:
						return System.Convert.ToDecimal(paramSQLsystaxt[22].Value);
					case 23:
						return System.Convert.ToDecimal(paramSQLsystaxt[23].Value);
					case 24:
						return System.Convert.ToDecimal(paramSQLsystaxt[24].Value);
					case 25:
						return System.Convert.ToDecimal(paramSQLsystaxt[25].Value);
					case 26:
						return System.Convert.ToDecimal(paramSQLsystaxt[26].Value);
					case 27:
						return System.Convert.ToDecimal(paramSQLsystaxt[27].Value);
					case 28:
						return System.Convert.ToDecimal(paramSQLsystaxt[28].Value);
					case 29:
						return System.Convert.ToDecimal(paramSQLsystaxt[29].Value);
					case 30:
						return System.Convert.ToDecimal(paramSQLsystaxt[30].Value);
					case 31:
						return System.Convert.ToDecimal(paramSQLsystaxt[31].Value);
					case 32:
						return System.Convert.ToDecimal(paramSQLsystaxt[32].Value);
					case 33:
						return paramSQLsystaxt[33].Value.ToString().TrimEnd();
					case 34:
						return System.Convert.ToDecimal(paramSQLsystaxt[34].Value);
					case 35:
						return System.Convert.ToDecimal(paramSQLsystaxt[35].Value);
					case 36:
						return System.Convert.ToDecimal(paramSQLsystaxt[36].Value);
					case 37:
						return System.Convert.ToDecimal(paramSQLsystaxt[37].Value);
					case 38:
						return System.Convert.ToDecimal(paramSQLsystaxt[38].Value);
					case 39:
						return System.Convert.ToDecimal(paramSQLsystaxt[39].Value);
					case 40:
						return System.Convert.ToDecimal(paramSQLsystaxt[40].Value);
					case 41:
						return System.Convert.ToDecimal(paramSQLsystaxt[41].Value);
					case 42:
						return System.Convert.ToDecimal(paramSQLsystaxt[42].Value);
					// An index outside 0 to 42 returns an empty string rather than throwing. A
					// caller cannot tell a bad index from an empty string column by the value
					// alone.
					default:
						return string.Empty;
				}
			}
			set
			{
				// Stores the value unconverted and performs no type check. For example, setting
				// this[12] to the string "5" makes MAXVALUE later return 5m through
				// Convert.ToDecimal. Any index outside 0 to 42 matches no case and is ignored.
				int argIndex1 = index;
				switch (argIndex1)
				{
					case 0:
						paramSQLsystaxt[0].Value = value;
						break;
					case 1:
						paramSQLsystaxt[1].Value = value;
						break;
					case 2:
						paramSQLsystaxt[2].Value = value;
						break;
					case 3:
						paramSQLsystaxt[3].Value = value;
						break;
					case 4:
						paramSQLsystaxt[4].Value = value;
						break;
					case 5:
						paramSQLsystaxt[5].Value = value;
						break;
					case 6:
						paramSQLsystaxt[6].Value = value;
						break;
					case 7:
						paramSQLsystaxt[7].Value = value;
						break;
					case 8:
						paramSQLsystaxt[8].Value = value;
						break;
					case 9:
						paramSQLsystaxt[9].Value = value;
						break;
					case 10:
						paramSQLsystaxt[10].Value = value;
						break;
					case 11:
						paramSQLsystaxt[11].Value = value;
						break;
					case 12:
						paramSQLsystaxt[12].Value = value;
						break;
					case 13:
						paramSQLsystaxt[13].Value = value;
						break;
					case 14:
						paramSQLsystaxt[14].Value = value;
						break;
					case 15:
						paramSQLsystaxt[15].Value = value;
						break;
					case 16:
						paramSQLsystaxt[16].Value = value;
						break;
					case 17:
						paramSQLsystaxt[17].Value = value;
						break;
					case 18:
						paramSQLsystaxt[18].Value = value;
						break;
					case 19:
						paramSQLsystaxt[19].Value = value;
						break;
					case 20:
						paramSQLsystaxt[20].Value = value;
						break;
					case 21:
						paramSQLsystaxt[21].Value = value;
						break;
					case 22:
						paramSQLsystaxt[22].Value = value;
						break;
					case 23:
						paramSQLsystaxt[23].Value = value;
						break;
					case 24:
						paramSQLsystaxt[24].Value = value;
						break;
					case 25:
						paramSQLsystaxt[25].Value = value;
						break;
					case 26:
						paramSQLsystaxt[26].Value = value;
						break;
					case 27:
						paramSQLsystaxt[27].Value = value;
						break;
					case 28:
						paramSQLsystaxt[28].Value = value;
						break;
					case 29:
						paramSQLsystaxt[29].Value = value;
						break;
					case 30:
						paramSQLsystaxt[30].Value = value;
						break;
					case 31:
						paramSQLsystaxt[31].Value = value;
						break;
					case 32:
						paramSQLsystaxt[32].Value = value;
						break;
					case 33:
						paramSQLsystaxt[33].Value = value;
						break;
					case 34:
						paramSQLsystaxt[34].Value = value;
						break;
					case 35:
						paramSQLsystaxt[35].Value = value;
						break;
					case 36:
						paramSQLsystaxt[36].Value = value;
						break;
					case 37:
						paramSQLsystaxt[37].Value = value;
						break;
					case 38:
						paramSQLsystaxt[38].Value = value;
						break;
					case 39:
						paramSQLsystaxt[39].Value = value;
						break;
					case 40:
						paramSQLsystaxt[40].Value = value;
						break;
					case 41:
						paramSQLsystaxt[41].Value = value;
						break;
					case 42:
						// Slot 42 is the last settable position, matching the 43-element array.
						paramSQLsystaxt[42].Value = value;
						break;

				}
			}

		}




	}

}
