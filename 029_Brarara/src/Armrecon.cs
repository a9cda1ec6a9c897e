/*
 * Holds one row of the armrecon table as an array of 51 SqlParameter objects, which acts as the
 * row buffer shared with every SqlInterface call. The typed properties and the integer indexer
 * read and write the Value of those parameters. Open must run first, because it obtains the table
 * number that Find, Save, Delete, Reread, ZeroFile and FileDef pass along with the buffer. _found
 * and _status record whether the last read or write reported success. Clear resets the buffer to
 * zeros and empty strings, and the Utilities helpers build DataTables and answer column questions
 * from the same array.
 */
namespace Brarara
{
	using System;
	using System.Linq;
	using System.Data;
	using System.Data.SqlClient;
	using System.IO;

	/// <summary>
	/// Overrides the AbstractTable file commands. Each instance owns its own parameter array, so
	/// two instances can hold different rows of the same table while sharing one SqlInterface.
	/// </summary>
	public class Armrecon : AbstractTable
	{
		/// <summary>
		/// Set from the constructor's argument. Every database call in the class goes through this
		/// object, and Contains and Ordinal also read its NexusFieldNames.
		/// </summary>
		internal SqlInterface SqlInterface;
		
		/// <summary>
		/// A per-instance helper used only by the DataTable and column-metadata methods near the
		/// end of the class.
		/// </summary>
		internal Utilities Utilities = new Utilities();
		
		/// <summary>
		/// Open sets this to true and Close sets it to false.
		/// </summary>
		internal bool _fileIsOpen;
		
		/// <summary>
		/// Holds the result of the last Find, Save or Reread, and Found() returns it. Clear, Close,
		/// Delete and ZeroFile force it to false, but Open leaves it unchanged.
		/// </summary>
		internal bool _found;
		
		/// <summary>
		/// Reread only queries the database while this is true. Clear, Close, Delete, Open and
		/// ZeroFile set it to false, so a Reread straight after any of them does not query the
		/// database.
		/// </summary>
		internal bool _status;
		
		/// <summary>
		/// Holds the handle returned by SqlOpenTable. It stays 0 until Open runs and is passed to
		/// each SqlInterface call that works on this table.
		/// </summary>
		internal int _tableNumber;
		
		/// <summary>
		/// No method of this class assigns it, so FileStat reports whatever value it holds, which
		/// is 0 by default.
		/// </summary>
		internal int _fileMode;
		
		/// <summary>
		/// The value is 0 at construction and after Close, 1 after Open or ZeroFile, and 3 after a
		/// Find that succeeds; FileStat hands it to callers.
		/// </summary>
		internal int _openStatus;
		
		/// <summary>
		/// Slot n holds column n. The same order must be kept in the constructor, Clear, the named
		/// properties and both halves of the indexer, because each of them addresses slots by
		/// literal index.
		/// </summary>
		internal SqlParameter[] paramSQLarmrecon = new SqlParameter[51];
		
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		
		/// <summary>
		/// Midnight on 1753-01-01 is the lowest value SQL Server's datetime type accepts.
		/// Convert.ToDateTime parses both date strings with the current culture.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		
		/// <summary>
		/// FileStat returns this name, and CreateDataTable passes it to Utilities. Open passes its
		/// own "armrecon" literal instead of this field, so changing only this field does not
		/// change the table that is opened.
		/// </summary>
		internal string _fileName = "armrecon";
		
		/// <summary>
		/// The array is empty, so Contains and Ordinal pass a column bound of 51 + 0 = 51.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];
		#region Public Field Properties

		/// <summary>
		/// Convert.ToInt32 unboxes slot 0. After Clear the slot holds int 0, so this returns 0. A
		/// DBNull or non-numeric Value would make the conversion throw.
		/// </summary>
		public int RECNUM
		{
			get
			{
				return Convert.ToInt32(paramSQLarmrecon[0].Value);
			}
			set
			{
				paramSQLarmrecon[0].Value=value;
			}
		}
		
		/// <summary>
		/// TrimEnd(null) strips trailing white space, so a stored "AB   " comes back as "AB". The
		/// setter stores the value unchanged, and if it stores null, the getter throws
		/// NullReferenceException on ToString.
		/// </summary>
		public string CODE
		{
			get
			{
				return paramSQLarmrecon[1].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLarmrecon[1].Value=value;
			}
		}
		
		/// <summary>
		/// Slot 2 follows the same rules as CODE: padding is trimmed on read, the value is stored
		/// as given, and a null value makes the getter throw.
		/// </summary>
		public string CENTRAL_DEBTOR
		{
			get
			{
				return paramSQLarmrecon[2].Value.ToString().TrimEnd(null);
			}
			set
			{
				paramSQLarmrecon[2].Value=value;
			}
		}
		
		/// <summary>
		/// The decimal properties from here to COST_FUTURE share one pattern. Clear stores a boxed
		/// int 0, and Convert.ToDecimal turns it into 0m. The setter boxes the decimal it is given,
		/// so any later Convert.ToDecimal reads it back exactly.
		/// </summary>
		public decimal UNPRINTED_INV
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[3].Value);
			}
			set
			{
				paramSQLarmrecon[3].Value=value;
			}
		}
		
		public decimal UNRELEASED_ORD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[4].Value);
			}
			set
			{
				paramSQLarmrecon[4].Value=value;
			}
		}
		
		public decimal TOTAL_DUE
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[5].Value);
			}
			set
			{
				paramSQLarmrecon[5].Value=value;
			}
		}
		
		public decimal CURRENT
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[6].Value);
			}
			set
			{
				paramSQLarmrecon[6].Value=value;
			}
		}
		
		public decimal OVER30
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[7].Value);
			}
			set
			{
				paramSQLarmrecon[7].Value=value;
			}
		}
		
		public decimal OVER60
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[8].Value);
			}
			set
			{
				paramSQLarmrecon[8].Value=value;
			}
		}
		
		public decimal OVER90
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[9].Value);
			}
			set
			{
				paramSQLarmrecon[9].Value=value;
			}
		}
		
		public decimal OVER120
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[10].Value);
			}
			set
			{
				paramSQLarmrecon[10].Value=value;
			}
		}
		
		public decimal FUTURE
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[11].Value);
			}
			set
			{
				paramSQLarmrecon[11].Value=value;
			}
		}
		
		public decimal DEFERRED
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[12].Value);
			}
			set
			{
				paramSQLarmrecon[12].Value=value;
			}
		}
		
		public decimal RETENTION
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[13].Value);
			}
			set
			{
				paramSQLarmrecon[13].Value=value;
			}
		}
		
		public decimal IN_DISPUTE
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[14].Value);
			}
			set
			{
				paramSQLarmrecon[14].Value=value;
			}
		}
		
		public decimal BFWD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[15].Value);
			}
			set
			{
				paramSQLarmrecon[15].Value=value;
			}
		}
		
		public decimal LAST_PAYMENT
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[16].Value);
			}
			set
			{
				paramSQLarmrecon[16].Value=value;
			}
		}
		
		public decimal DEFRD_TO_CURR
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[17].Value);
			}
			set
			{
				paramSQLarmrecon[17].Value=value;
			}
		}
		
		public decimal SALES_MTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[18].Value);
			}
			set
			{
				paramSQLarmrecon[18].Value=value;
			}
		}
		
		public decimal SALES_YTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[19].Value);
			}
			set
			{
				paramSQLarmrecon[19].Value=value;
			}
		}
		
		public decimal SALES_LY
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[20].Value);
			}
			set
			{
				paramSQLarmrecon[20].Value=value;
			}
		}
		
		public decimal SALES_FUTURE
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[21].Value);
			}
			set
			{
				paramSQLarmrecon[21].Value=value;
			}
		}
		
		public decimal REBATE_MTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[22].Value);
			}
			set
			{
				paramSQLarmrecon[22].Value=value;
			}
		}
		
		public decimal REBATE_YTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[23].Value);
			}
			set
			{
				paramSQLarmrecon[23].Value=value;
			}
		}
		
		public decimal REBATE_FUTURE
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[24].Value);
			}
			set
			{
				paramSQLarmrecon[24].Value=value;
			}
		}
		
		public decimal FACTOR_MTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[25].Value);
			}
			set
			{
				paramSQLarmrecon[25].Value=value;
			}
		}
		
		public decimal FACTOR_YTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[26].Value);
			}
			set
			{
				paramSQLarmrecon[26].Value=value;
			}
		}
		
		public decimal FACTOR_FUTURE
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[27].Value);
			}
			set
			{
				paramSQLarmrecon[27].Value=value;
			}
		}
		
		public decimal C_UNREL_ORD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[28].Value);
			}
			set
			{
				paramSQLarmrecon[28].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_UNP
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[29].Value);
			}
			set
			{
				paramSQLarmrecon[29].Value=value;
			}
		}
		
		public decimal BAL_OF_TRANH
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[30].Value);
			}
			set
			{
				paramSQLarmrecon[30].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_0H
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[31].Value);
			}
			set
			{
				paramSQLarmrecon[31].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_1H
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[32].Value);
			}
			set
			{
				paramSQLarmrecon[32].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_2H
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[33].Value);
			}
			set
			{
				paramSQLarmrecon[33].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_3H
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[34].Value);
			}
			set
			{
				paramSQLarmrecon[34].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_4H
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[35].Value);
			}
			set
			{
				paramSQLarmrecon[35].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_FUT
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[36].Value);
			}
			set
			{
				paramSQLarmrecon[36].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_DEF
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[37].Value);
			}
			set
			{
				paramSQLarmrecon[37].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_DIS
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[38].Value);
			}
			set
			{
				paramSQLarmrecon[38].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_RET
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[39].Value);
			}
			set
			{
				paramSQLarmrecon[39].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_SAL
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[40].Value);
			}
			set
			{
				paramSQLarmrecon[40].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_COS
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[41].Value);
			}
			set
			{
				paramSQLarmrecon[41].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_REB
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[42].Value);
			}
			set
			{
				paramSQLarmrecon[42].Value=value;
			}
		}
		
		public decimal BAL_OF_TRAN_FAC
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[43].Value);
			}
			set
			{
				paramSQLarmrecon[43].Value=value;
			}
		}
		
		/// <summary>
		/// Slots 44 to 46 are read and written exactly like the other decimal slots.
		/// </summary>
		public decimal STORE_TRAN_SALE
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[44].Value);
			}
			set
			{
				paramSQLarmrecon[44].Value=value;
			}
		}
		
		public decimal STORE_TRAN_COST
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[45].Value);
			}
			set
			{
				paramSQLarmrecon[45].Value=value;
			}
		}
		
		public decimal STORE_TRAN_REB
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[46].Value);
			}
			set
			{
				paramSQLarmrecon[46].Value=value;
			}
		}
		
		public decimal COST_MTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[47].Value);
			}
			set
			{
				paramSQLarmrecon[47].Value=value;
			}
		}
		
		public decimal COST_YTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[48].Value);
			}
			set
			{
				paramSQLarmrecon[48].Value=value;
			}
		}
		
		public decimal COST_LY
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[49].Value);
			}
			set
			{
				paramSQLarmrecon[49].Value=value;
			}
		}
		
		/// <summary>
		/// Slot 50 is the last one. An index of 51 or more is out of range here and falls to the
		/// indexer's default branches.
		/// </summary>
		public decimal COST_FUTURE
		{
			get
			{
				return Convert.ToDecimal(paramSQLarmrecon[50].Value);
			}
			set
			{
				paramSQLarmrecon[50].Value=value;
			}
		}
		#endregion

		#region Standard File Commands

		/// <summary>
		/// Keeps the SqlInterface reference and builds each parameter in column order. CODE and
		/// CENTRAL_DEBTOR get VarChar size 10, and the decimals get no precision or scale. Clear
		/// runs last so that every Value is non-null before any getter is called; otherwise the
		/// string getters would throw on ToString.
		/// </summary>
		public Armrecon (ref SqlInterface SQLInt)
		{
			this.SqlInterface = SQLInt;
			paramSQLarmrecon[0]=new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLarmrecon[1]=new SqlParameter("@CODE", SqlDbType.VarChar, 10);
			paramSQLarmrecon[2]=new SqlParameter("@CENTRAL_DEBTOR", SqlDbType.VarChar, 10);
			paramSQLarmrecon[3]=new SqlParameter("@UNPRINTED_INV", SqlDbType.Decimal);
			paramSQLarmrecon[4]=new SqlParameter("@UNRELEASED_ORD", SqlDbType.Decimal);
			paramSQLarmrecon[5]=new SqlParameter("@TOTAL_DUE", SqlDbType.Decimal);
			paramSQLarmrecon[6]=new SqlParameter("@CURRENT", SqlDbType.Decimal);
			paramSQLarmrecon[7]=new SqlParameter("@OVER30", SqlDbType.Decimal);
			paramSQLarmrecon[8]=new SqlParameter("@OVER60", SqlDbType.Decimal);
			paramSQLarmrecon[9]=new SqlParameter("@OVER90", SqlDbType.Decimal);
			paramSQLarmrecon[10]=new SqlParameter("@OVER120", SqlDbType.Decimal);
			paramSQLarmrecon[11]=new SqlParameter("@FUTURE", SqlDbType.Decimal);
			paramSQLarmrecon[12]=new SqlParameter("@DEFERRED", SqlDbType.Decimal);
			paramSQLarmrecon[13]=new SqlParameter("@RETENTION", SqlDbType.Decimal);
			paramSQLarmrecon[14]=new SqlParameter("@IN_DISPUTE", SqlDbType.Decimal);
			paramSQLarmrecon[15]=new SqlParameter("@BFWD", SqlDbType.Decimal);
			paramSQLarmrecon[16]=new SqlParameter("@LAST_PAYMENT", SqlDbType.Decimal);
			paramSQLarmrecon[17]=new SqlParameter("@DEFRD_TO_CURR", SqlDbType.Decimal);
			paramSQLarmrecon[18]=new SqlParameter("@SALES_MTD", SqlDbType.Decimal);
			paramSQLarmrecon[19]=new SqlParameter("@SALES_YTD", SqlDbType.Decimal);
			paramSQLarmrecon[20]=new SqlParameter("@SALES_LY", SqlDbType.Decimal);
			paramSQLarmrecon[21]=new SqlParameter("@SALES_FUTURE", SqlDbType.Decimal);
			paramSQLarmrecon[22]=new SqlParameter("@REBATE_MTD", SqlDbType.Decimal);
			paramSQLarmrecon[23]=new SqlParameter("@REBATE_YTD", SqlDbType.Decimal);
			paramSQLarmrecon[24]=new SqlParameter("@REBATE_FUTURE", SqlDbType.Decimal);
			paramSQLarmrecon[25]=new SqlParameter("@FACTOR_MTD", SqlDbType.Decimal);
			paramSQLarmrecon[26]=new SqlParameter("@FACTOR_YTD", SqlDbType.Decimal);
			paramSQLarmrecon[27]=new SqlParameter("@FACTOR_FUTURE", SqlDbType.Decimal);
			paramSQLarmrecon[28]=new SqlParameter("@C_UNREL_ORD", SqlDbType.Decimal);
			paramSQLarmrecon[29]=new SqlParameter("@BAL_OF_TRAN_UNP", SqlDbType.Decimal);
			paramSQLarmrecon[30]=new SqlParameter("@BAL_OF_TRAN#", SqlDbType.Decimal);
			paramSQLarmrecon[31]=new SqlParameter("@BAL_OF_TRAN_0#", SqlDbType.Decimal);
			paramSQLarmrecon[32]=new SqlParameter("@BAL_OF_TRAN_1#", SqlDbType.Decimal);
			paramSQLarmrecon[33]=new SqlParameter("@BAL_OF_TRAN_2#", SqlDbType.Decimal);
			paramSQLarmrecon[34]=new SqlParameter("@BAL_OF_TRAN_3#", SqlDbType.Decimal);
			paramSQLarmrecon[35]=new SqlParameter("@BAL_OF_TRAN_4#", SqlDbType.Decimal);
			paramSQLarmrecon[36]=new SqlParameter("@BAL_OF_TRAN_FUT", SqlDbType.Decimal);
			paramSQLarmrecon[37]=new SqlParameter("@BAL_OF_TRAN_DEF", SqlDbType.Decimal);
			paramSQLarmrecon[38]=new SqlParameter("@BAL_OF_TRAN_DIS", SqlDbType.Decimal);
			paramSQLarmrecon[39]=new SqlParameter("@BAL_OF_TRAN_RET", SqlDbType.Decimal);
			paramSQLarmrecon[40]=new SqlParameter("@BAL_OF_TRAN_SAL", SqlDbType.Decimal);
			paramSQLarmrecon[41]=new SqlParameter("@BAL_OF_TRAN_COS", SqlDbType.Decimal);
			paramSQLarmrecon[42]=new SqlParameter("@BAL_OF_TRAN_REB", SqlDbType.Decimal);
			paramSQLarmrecon[43]=new SqlParameter("@BAL_OF_TRAN_FAC", SqlDbType.Decimal);
			paramSQLarmrecon[44]=new SqlParameter("@STORE_TRAN_SALE", SqlDbType.Decimal);
			paramSQLarmrecon[45]=new SqlParameter("@STORE_TRAN_COST", SqlDbType.Decimal);
			paramSQLarmrecon[46]=new SqlParameter("@STORE_TRAN_REB", SqlDbType.Decimal);
			paramSQLarmrecon[47]=new SqlParameter("@COST_MTD", SqlDbType.Decimal);
			paramSQLarmrecon[48]=new SqlParameter("@COST_YTD", SqlDbType.Decimal);
			paramSQLarmrecon[49]=new SqlParameter("@COST_LY", SqlDbType.Decimal);
			paramSQLarmrecon[50]=new SqlParameter("@COST_FUTURE", SqlDbType.Decimal);
			Clear();
		}

		/// <summary>
		/// Resets only the buffer and the two flags. _tableNumber, _openStatus and _fileIsOpen are
		/// untouched, so the table stays open and the next Find or Save can use it directly.
		/// </summary>
		public override  void Clear ()
		{
			paramSQLarmrecon[0].Value=0;
			paramSQLarmrecon[1].Value=String.Empty;
			paramSQLarmrecon[2].Value=String.Empty;
			paramSQLarmrecon[3].Value=0;
			paramSQLarmrecon[4].Value=0;
			paramSQLarmrecon[5].Value=0;
			paramSQLarmrecon[6].Value=0;
			paramSQLarmrecon[7].Value=0;
			paramSQLarmrecon[8].Value=0;
			paramSQLarmrecon[9].Value=0;
			paramSQLarmrecon[10].Value=0;
			paramSQLarmrecon[11].Value=0;
			paramSQLarmrecon[12].Value=0;
			paramSQLarmrecon[13].Value=0;
			paramSQLarmrecon[14].Value=0;
			paramSQLarmrecon[15].Value=0;
			paramSQLarmrecon[16].Value=0;
			paramSQLarmrecon[17].Value=0;
			paramSQLarmrecon[18].Value=0;
			paramSQLarmrecon[19].Value=0;
			paramSQLarmrecon[20].Value=0;
			paramSQLarmrecon[21].Value=0;
			paramSQLarmrecon[22].Value=0;
			paramSQLarmrecon[23].Value=0;
			paramSQLarmrecon[24].Value=0;
			paramSQLarmrecon[25].Value=0;
			paramSQLarmrecon[26].Value=0;
			paramSQLarmrecon[27].Value=0;
			paramSQLarmrecon[28].Value=0;
			paramSQLarmrecon[29].Value=0;
			paramSQLarmrecon[30].Value=0;
			paramSQLarmrecon[31].Value=0;
			paramSQLarmrecon[32].Value=0;
			paramSQLarmrecon[33].Value=0;
			paramSQLarmrecon[34].Value=0;
			paramSQLarmrecon[35].Value=0;
			paramSQLarmrecon[36].Value=0;
			paramSQLarmrecon[37].Value=0;
			paramSQLarmrecon[38].Value=0;
			paramSQLarmrecon[39].Value=0;
			paramSQLarmrecon[40].Value=0;
			paramSQLarmrecon[41].Value=0;
			paramSQLarmrecon[42].Value=0;
			paramSQLarmrecon[43].Value=0;
			paramSQLarmrecon[44].Value=0;
			paramSQLarmrecon[45].Value=0;
			paramSQLarmrecon[46].Value=0;
			paramSQLarmrecon[47].Value=0;
			paramSQLarmrecon[48].Value=0;
			paramSQLarmrecon[49].Value=0;
			paramSQLarmrecon[50].Value=0;
			_status=false;
			_found=false;
		}

		/// <summary>
		/// Resets the flags without calling SqlInterface. _tableNumber and the buffer keep their
		/// values, and a later Open replaces the table number.
		/// </summary>
		public override  void Close ()
		{
			_status=false;
			
			_found=false;
			
			_fileIsOpen=false;
			
			_openStatus=0;
		}

		/// <summary>
		/// Sends the whole current buffer to SqlDeleteRecord and then clears both flags. The buffer
		/// itself keeps its values, so the properties still return them, but Found() is false and
		/// Reread does nothing.
		/// </summary>
		public override  void Delete ()
		{
			this.SqlInterface.SqlDeleteRecord(ref paramSQLarmrecon, _tableNumber);
			_status=false;
			_found=false;
		}

		/// <summary>
		/// Each shorter FileDef overload declares locals for the outputs it does not expose and
		/// forwards to the seven-argument version. The values the full version writes to those
		/// locals are discarded.
		/// </summary>
		public override  void FileDef(ref int CurrentNumberOfRows)
		{

			int MaximumNumberOfRows = 0;

			int NumberOfColumns = 0;

			int RowLength = 0;

			int Flags = 0;

			int FileVersion = 0;

			string CompressionTable = string.Empty;

			FileDef(ref  CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref  CompressionTable);
		}

		/// <summary>
		/// The same forwarding as the one-argument overload, exposing both row counts to the
		/// caller.
		/// </summary>
		public override  void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{

			int NumberOfColumns = 0;

			int RowLength = 0;

			int Flags = 0;

			int FileVersion = 0;

			string CompressionTable = string.Empty;

			FileDef(ref  CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref  CompressionTable);
		}

		/// <summary>
		/// Adds the column count to the values passed back to the caller.
		/// </summary>
		public override  void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{

			int RowLength = 0;

			int Flags = 0;

			int FileVersion = 0;

			string CompressionTable = string.Empty;

			FileDef(ref  CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref  CompressionTable);
		}

		/// <summary>
		/// Adds the row length to the values passed back to the caller.
		/// </summary>
		public override  void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{

			int Flags = 0;

			int FileVersion = 0;

			string CompressionTable = string.Empty;

			FileDef(ref  CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref  CompressionTable);
		}

		/// <summary>
		/// Adds Flags, which always comes back as 0.
		/// </summary>
		public override  void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{

			int FileVersion = 0;

			string CompressionTable = string.Empty;

			FileDef(ref  CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref  CompressionTable);
		}

		/// <summary>
		/// Adds FileVersion, which always comes back as 1.
		/// </summary>
		public override  void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{

			string CompressionTable = string.Empty;

			FileDef(ref  CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref  CompressionTable);
		}

		/// <summary>
		/// Flags, FileVersion and CompressionTable are set to fixed values whatever the caller
		/// passed in. Only the four counts come from SqlGetTableStats, using the current
		/// _tableNumber.
		/// </summary>
		public override  void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags=0;
			FileVersion=1;
			CompressionTable=String.Empty;
			this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Forwards to the three-argument overload and discards the file mode.
		/// </summary>
		public override  void FileStat(ref string Filename, ref int OpenStatus)
		{

			int FileMode = 0;

			FileStat(ref  Filename,ref  OpenStatus,ref  FileMode);
		}

		/// <summary>
		/// Copies three fields to the caller. After Open and then a successful Find, a caller gets
		/// "armrecon", 3 and 0.
		/// </summary>
		public override  void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename=_fileName;
			OpenStatus=_openStatus;
			FileMode=_fileMode;
		}

		/// <summary>
		/// relativeOperator and index pass to SqlGetRecord unchanged, along with the buffer. The
		/// returned bool goes to _found, _status and FOUND. Only a true result moves _openStatus to
		/// 3; a false one leaves the earlier value, such as 1 after Open.
		/// </summary>
		public override  void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = this.SqlInterface.SqlGetRecord(ref paramSQLarmrecon, _tableNumber, relativeOperator, index);
			_status = _found;
			if ( _found == true )
			{
				_openStatus = 3;
			}
			FOUND = _found;
		}

		/// <summary>
		/// Each call replaces _tableNumber with a new result from SqlOpenTable. It clears _status
		/// but not _found, so Found() can still report the result from before the call.
		/// </summary>
		public override  void Open()
		{
			_tableNumber=this.SqlInterface.SqlOpenTable("armrecon");
			_fileIsOpen=true;
			_status=false;
			_openStatus=1;
		}

		/// <summary>
		/// Left empty in this override.
		/// </summary>
		public override  void Relate()
		{}

		/// <summary>
		/// Worked trace: if Find returned true, _status is true, so SqlReread runs and its result
		/// becomes both _found and _status. If Clear ran first, both flags are false, SqlReread is
		/// skipped, and _status stays false.
		/// </summary>
		public override  void Reread()
		{
			if ( _status == true )
			{
				_found = this.SqlInterface.SqlReread(ref paramSQLarmrecon, _tableNumber);
			}
			_status = _found;
		}

		/// <summary>
		/// Sends the buffer to SqlPutRecord. Its bool result becomes both flags, so a true result
		/// lets a following Reread query the database.
		/// </summary>
		public override  void Save()
		{
			_found = this.SqlInterface.SqlPutRecord(ref paramSQLarmrecon, _tableNumber);
			_status = _found;
		}

		/// <summary>
		/// Passes no table number or buffer, so any effect comes entirely from
		/// SqlInterface.SqlUnlock.
		/// </summary>
		public override  void Unlock()
		{
			this.SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// SqlTruncateTable's result is written to _found and then replaced by false on the next
		/// lines, so a caller cannot read it through Found(). The method also sets _openStatus back
		/// to 1 and clears the buffer.
		/// </summary>
		public override  void ZeroFile()
		{
			_found=this.SqlInterface.SqlTruncateTable(_tableNumber);
			_status=false;
			_found=false;
			_openStatus=1;
			Clear();
		}
		
		/// <summary>
		/// Hands the buffer to Utilities, which receives the current slot values along with the
		/// DataTable.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLarmrecon);
		}
		
		/// <summary>
		/// Looks the name up through NexusFieldNames for this table number, with a bound of 51.
		/// This needs Open first, because before it the table number is 0.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLarmrecon.Length + this.overlapFieldNumbers.Length);
		}
		
		/// <summary>
		/// Utilities builds the table from the parameter array, using "armrecon" as the name passed
		/// to it.
		/// </summary>
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLarmrecon);
		}

		/// <summary>
		/// Returns the flag from the last Find, Save or Reread, or false after Clear, Close, Delete
		/// or ZeroFile.
		/// </summary>
		public bool Found()
		{
			return _found;
		}
		/// <summary>
		/// Answered from the parameter array rather than the database, so the sizes set in the
		/// constructor are what Utilities gets.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref this.paramSQLarmrecon);
		}
		
		/// <summary>
		/// Uses the same NexusFieldNames lookup and bound of 51 as Contains, so it also depends on
		/// Open having set the table number.
		/// </summary>
		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLarmrecon.Length + this.overlapFieldNumbers.Length);
		}
		
		/// <summary>
		/// Reads from the parameter array. The constructor sets no precision on the decimal
		/// parameters, so Utilities gets whatever the parameters hold by default.
		/// </summary>
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref this.paramSQLarmrecon);
		}
		
		/// <summary>
		/// Reads from the parameter array, like Precision. No scale is set on the decimal
		/// parameters in the constructor.
		/// </summary>
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref this.paramSQLarmrecon);
		}
		
		/// <summary>
		/// Returns 0 until Open has run.
		/// </summary>
		public int TableNumber ()
		{
			return this._tableNumber;
		}
		#endregion

		#region IndexedInterface

		/// <summary>
		/// Lets callers reach a column by position. Index n maps to slot n, so this[5] and
		/// TOTAL_DUE read and write the same parameter.
		/// </summary>
		public object this[int index]
		{
			
			get
			{
				// Each case applies the same conversion as the matching named property, so the
				// boxed result is an int for 0, a string for 1 and 2, and a decimal for the rest.
				switch(index)
				{
					case 0:
						return Convert.ToInt32(paramSQLarmrecon[0].Value);
					case 1:
						return paramSQLarmrecon[1].Value.ToString().TrimEnd(null);
					case 2:
						return paramSQLarmrecon[2].Value.ToString().TrimEnd(null);
					case 3:
						return Convert.ToDecimal(paramSQLarmrecon[3].Value);
					case 4:
						return Convert.ToDecimal(paramSQLarmrecon[4].Value);
					case 5:
						return Convert.ToDecimal(paramSQLarmrecon[5].Value);
					case 6:
						return Convert.ToDecimal(paramSQLarmrecon[6].Value);
					case 7:
						return Convert.ToDecimal(paramSQLarmrecon[7].Value);
					case 8:
						return Convert.ToDecimal(paramSQLarmrecon[8].Value);
					case 9:
						return Convert.ToDecimal(paramSQLarmrecon[9].Value);
					case 10:
						return Convert.ToDecimal(paramSQLarmrecon[10].Value);
					case 11:
						return Convert.ToDecimal(paramSQLarmrecon[11].Value);
					case 12:
						return Convert.ToDecimal(paramSQLarmrecon[12].Value);
					case 13:
						return Convert.ToDecimal(paramSQLarmrecon[13].Value);
					case 14:
						return Convert.ToDecimal(paramSQLarmrecon[14].Value);
					case 15:
						return Convert.ToDecimal(paramSQLarmrecon[15].Value);
					case 16:
						return Convert.ToDecimal(paramSQLarmrecon[16].Value);
					case 17:
						return Convert.ToDecimal(paramSQLarmrecon[17].Value);
					case 18:
						return Convert.ToDecimal(paramSQLarmrecon[18].Value);
					case 19:
						return Convert.ToDecimal(paramSQLarmrecon[19].Value);
					case 20:
						return Convert.ToDecimal(paramSQLarmrecon[20].Value);
					case 21:
						return Convert.ToDecimal(paramSQLarmrecon[21].Value);
					case 22:
						return Convert.ToDecimal(paramSQLarmrecon[22].Value);
					case 23:
						return Convert.ToDecimal(paramSQLarmrecon[23].Value);
					case 24:
						return Convert.ToDecimal(paramSQLarmrecon[24].Value);
					case 25:
						return Convert.ToDecimal(paramSQLarmrecon[25].Value);
					case 26:
						return Convert.ToDecimal(paramSQLarmrecon[26].Value);
					case 27:
						return Convert.ToDecimal(paramSQLarmrecon[27].Value);
					case 28:
						return Convert.ToDecimal(paramSQLarmrecon[28].Value);
					case 29:
						return Convert.ToDecimal(paramSQLarmrecon[29].Value);
					case 30:
						return Convert.ToDecimal(paramSQLarmrecon[30].Value);
					case 31:
						return Convert.ToDecimal(paramSQLarmrecon[31].Value);
					case 32:
						return Convert.ToDecimal(paramSQLarmrecon[32].Value);
					case 33:
						return Convert.ToDecimal(paramSQLarmrecon[33].Value);
					case 34:
						return Convert.ToDecimal(paramSQLarmrecon[34].Value);
					case 35:
						return Convert.ToDecimal(paramSQLarmrecon[35].Value);
					case 36:
						return Convert.ToDecimal(paramSQLarmrecon[36].Value);
					case 37:
						return Convert.ToDecimal(paramSQLarmrecon[37].Value);
					case 38:
						return Convert.ToDecimal(paramSQLarmrecon[38].Value);
					case 39:
						return Convert.ToDecimal(paramSQLarmrecon[39].Value);
					case 40:
						return Convert.ToDecimal(paramSQLarmrecon[40].Value);
					case 41:
						return Convert.ToDecimal(paramSQLarmrecon[41].Value);
					case 42:
						return Convert.ToDecimal(paramSQLarmrecon[42].Value);
					case 43:
						return Convert.ToDecimal(paramSQLarmrecon[43].Value);
					case 44:
						return Convert.ToDecimal(paramSQLarmrecon[44].Value);
					case 45:
						return Convert.ToDecimal(paramSQLarmrecon[45].Value);
					case 46:
						return Convert.ToDecimal(paramSQLarmrecon[46].Value);
					case 47:
						return Convert.ToDecimal(paramSQLarmrecon[47].Value);
					case 48:
						return Convert.ToDecimal(paramSQLarmrecon[48].Value);
					case 49:
						return Convert.ToDecimal(paramSQLarmrecon[49].Value);
					case 50:
						return Convert.ToDecimal(paramSQLarmrecon[50].Value);
					// An index outside 0 to 50, such as -1 or 51, returns an empty string instead
					// of throwing. A caller casting the result to decimal would then get an
					// InvalidCastException.
					default:
						return string.Empty;
				}
			}
			// Stores the object exactly as given, with no conversion. A wrongly typed value, such
			// as a string in a decimal slot, only fails later, when a getter converts it.
			set
			{
				// An index outside 0 to 50 matches no case, so the assignment is dropped without
				// an error.
				switch(index)
				{
					case 0:
						paramSQLarmrecon[0].Value = value;
						break;
					case 1:
						paramSQLarmrecon[1].Value = value;
						break;
					case 2:
						paramSQLarmrecon[2].Value = value;
						break;
					case 3:
						paramSQLarmrecon[3].Value = value;
						break;
					case 4:
						paramSQLarmrecon[4].Value = value;
						break;
					case 5:
						paramSQLarmrecon[5].Value = value;
						break;
					case 6:
						paramSQLarmrecon[6].Value = value;
						break;
					case 7:
						paramSQLarmrecon[7].Value = value;
						break;
					case 8:
						paramSQLarmrecon[8].Value = value;
						break;
					case 9:
						paramSQLarmrecon[9].Value = value;
						break;
					case 10:
						paramSQLarmrecon[10].Value = value;
						break;
					case 11:
						paramSQLarmrecon[11].Value = value;
						break;
					case 12:
						paramSQLarmrecon[12].Value = value;
						break;
					case 13:
						paramSQLarmrecon[13].Value = value;
						break;
					case 14:
						paramSQLarmrecon[14].Value = value;
						break;
					case 15:
						paramSQLarmrecon[15].Value = value;
						break;
					case 16:
						paramSQLarmrecon[16].Value = value;
						break;
					case 17:
						paramSQLarmrecon[17].Value = value;
						break;
					case 18:
						paramSQLarmrecon[18].Value = value;
						break;
					case 19:
						paramSQLarmrecon[19].Value = value;
						break;
					case 20:
						paramSQLarmrecon[20].Value = value;
						break;
					case 21:
						paramSQLarmrecon[21].Value = value;
						break;
					case 22:
						paramSQLarmrecon[22].Value = value;
						break;
					case 23:
						paramSQLarmrecon[23].Value = value;
						break;
					case 24:
						paramSQLarmrecon[24].Value = value;
						break;
					case 25:
						paramSQLarmrecon[25].Value = value;
						break;
					case 26:
						paramSQLarmrecon[26].Value = value;
						break;
					case 27:
						paramSQLarmrecon[27].Value = value;
						break;
					case 28:
						paramSQLarmrecon[28].Value = value;
						break;
					case 29:
						paramSQLarmrecon[29].Value = value;
						break;
					case 30:
						paramSQLarmrecon[30].Value = value;
						break;
					case 31:
						paramSQLarmrecon[31].Value = value;
						break;
					case 32:
						paramSQLarmrecon[32].Value = value;
						break;
					case 33:
						paramSQLarmrecon[33].Value = value;
						break;
					case 34:
						paramSQLarmrecon[34].Value = value;
						break;
					case 35:
						paramSQLarmrecon[35].Value = value;
						break;
					case 36:
						paramSQLarmrecon[36].Value = value;
						break;
					case 37:
						paramSQLarmrecon[37].Value = value;
						break;
					case 38:
						paramSQLarmrecon[38].Value = value;
						break;
					case 39:
						paramSQLarmrecon[39].Value = value;
						break;
					case 40:
						paramSQLarmrecon[40].Value = value;
						break;
					case 41:
						paramSQLarmrecon[41].Value = value;
						break;
					case 42:
						paramSQLarmrecon[42].Value = value;
						break;
					case 43:
						paramSQLarmrecon[43].Value = value;
						break;
					case 44:
						paramSQLarmrecon[44].Value = value;
						break;
					case 45:
						paramSQLarmrecon[45].Value = value;
						break;
					case 46:
						paramSQLarmrecon[46].Value = value;
						break;
					case 47:
						paramSQLarmrecon[47].Value = value;
						break;
					case 48:
						paramSQLarmrecon[48].Value = value;
						break;
					case 49:
						paramSQLarmrecon[49].Value = value;
						break;
					case 50:
						paramSQLarmrecon[50].Value = value;
						break;
				}
			}
		}
		#endregion
	}
}
