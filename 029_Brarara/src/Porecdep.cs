/*
 * Holds one row of the porecdep table in a fixed array of sixteen SqlParameter objects and moves
 * that row to and from the database through a shared SqlInterface. The typed properties and the
 * integer indexer read and write the same parameter slots that Find, Save, Delete and Reread hand
 * to SqlInterface, so the buffer is both the record being edited and the arguments of every query.
 * Open must run first, because it is the only code here that sets _tableNumber, which every
 * database call and column lookup passes on. Find, Save and Reread store their result in _found
 * and _status, and Reread only queries again while _status is still true.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	//Table class for table porecdep
	public class Porecdep : AbstractTable
	{
		/// <summary>
		/// Placeholder date that Clear puts in the SPARE_DATE_1 slot; it is assigned directly, so
		/// the clamp in the setters does not apply to it.
		/// </summary>
		internal System.DateTime _baseDate                     = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Lowest date the SPARE_DATE_1 setters will store, matching the earliest value the SQL
		/// Server datetime type accepts.
		/// </summary>
		internal System.DateTime _sqlMinDate                   = Convert.ToDateTime("1753-01-01 00:00:00");
		internal SqlInterface SqlInterface;
		internal Utilities Utilities                           = new Utilities();
		internal bool _fileIsOpen;
		internal bool _found;
		internal string _fileName                              = "porecdep";
		internal bool _status;
		/// <summary>
		/// Empty, so the column count given to Contains and Ordinal is 16 + 0 = 16.
		/// </summary>
		internal int[] overlapFieldNumbers                     = new int[] {};
		/// <summary>
		/// Handle returned by SqlOpenTable in Open; it stays 0 until Open runs.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Nothing in this class assigns _fileMode, so FileStat reports 0 unless something else
		/// sets it.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// 0 after Close, 1 after Open or ZeroFile, 3 after a Find that matched; a Find that misses
		/// leaves it as it was.
		/// </summary>
		internal int _openStatus;
		/// <summary>
		/// Slot order 0..15 is the column order used by every property, by Clear and by both
		/// branches of the indexer.
		/// </summary>
		internal SqlParameter[] paramSQLporecdep           = new SqlParameter[16];

		public Porecdep(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;   // take a reference to the database connections
			paramSQLporecdep[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLporecdep[1] = new SqlParameter("@RECEIPT_NO", SqlDbType.VarChar, 10);
			paramSQLporecdep[2] = new SqlParameter("@ORDER_NO", SqlDbType.VarChar, 10);
			paramSQLporecdep[3] = new SqlParameter("@ORDER_LINE", SqlDbType.Decimal);
			paramSQLporecdep[4] = new SqlParameter("@DEPEND_TYPE", SqlDbType.VarChar, 1);
			paramSQLporecdep[5] = new SqlParameter("@DEPEND_ID", SqlDbType.VarChar, 10);
			paramSQLporecdep[6] = new SqlParameter("@DEPEND_REF", SqlDbType.VarChar, 10);
			paramSQLporecdep[7] = new SqlParameter("@DEPEND_LINE", SqlDbType.Decimal);
			paramSQLporecdep[8] = new SqlParameter("@WH_TRANSFER_NO", SqlDbType.VarChar, 10);
			paramSQLporecdep[9] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
			paramSQLporecdep[10] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLporecdep[11] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLporecdep[12] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLporecdep[13] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
			paramSQLporecdep[14] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
			paramSQLporecdep[15] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
			// SqlParameter.Value starts as null, and the string getters call ToString on it, so
			// Clear gives each slot a typed default before any read.
			Clear();
		}

		/// <summary>
		/// Resets the buffer to blank values: 0 for numbers, empty strings for text and _baseDate
		/// for the date, and marks that no record is loaded.
		/// </summary>
		public override void Clear()
		{
			paramSQLporecdep[0].Value = 0;
			paramSQLporecdep[1].Value = string.Empty;
			paramSQLporecdep[2].Value = string.Empty;
			paramSQLporecdep[3].Value = 0;
			paramSQLporecdep[4].Value = string.Empty;
			paramSQLporecdep[5].Value = string.Empty;
			paramSQLporecdep[6].Value = string.Empty;
			paramSQLporecdep[7].Value = 0;
			paramSQLporecdep[8].Value = string.Empty;
			paramSQLporecdep[9].Value = 0;
			paramSQLporecdep[10].Value = 0;
			paramSQLporecdep[11].Value = 0;
			paramSQLporecdep[12].Value = 0;
			paramSQLporecdep[13].Value = 0;
			paramSQLporecdep[14].Value = _baseDate;
			paramSQLporecdep[15].Value = string.Empty;
			_status = false;
			_found = false;
		}

		public override void Close()
		{
			_status     = false;
			_found      = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}

		/// <summary>
		/// Passes the whole buffer, so the current record values decide which row is removed;
		/// clearing both flags afterwards stops Reread from querying again.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLporecdep, _tableNumber);
			_status = false;
			_found  = false;
		}

		/// <summary>
		/// Each shorter FileDef overload fills the missing outputs with locals, forwards to the
		/// seven-argument version and then discards those locals.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0;
			int NumberOfColumns     = 0;
			int RowLength           = 0;
			int Flags               = 0;
			int FileVersion         = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns     = 0;
			int RowLength           = 0;
			int Flags               = 0;
			int FileVersion         = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength           = 0;
			int Flags               = 0;
			int FileVersion         = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags               = 0;
			int FileVersion         = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion         = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			// Flags, FileVersion and CompressionTable are constants whatever is passed in; only
			// the row and column counts come from SqlGetTableStats.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Gives the caller "porecdep" together with the open and mode state held by this object,
		/// without asking the database.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename    = _fileName;
			OpenStatus  = _openStatus;
			FileMode    = _fileMode;
		}

		/// <summary>
		/// relativeOperator and index go to SqlGetRecord unchanged; the found flag is copied into
		/// _status so that a later Reread knows a record is loaded.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLporecdep, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found) _openStatus = 3;
			FOUND  = _found;
		}

		public override void Open()
		{
			// The table name is the same text as _fileName, and the handle returned here is used
			// by every later call.
			_tableNumber = SqlInterface.SqlOpenTable("porecdep");
			_fileIsOpen = true;
			_status     = false;
			_openStatus = 1;
		}

		public override void Relate()
		{
		}

		public override void Reread()
		{
			// Only a record loaded by a successful Find, Save or Reread is fetched again;
			// otherwise _status just takes the value _found already has.
			if (_status == true)
			{
				_found = SqlInterface.SqlReread(ref paramSQLporecdep, _tableNumber);
			}
			_status = _found;
		}

		public override void Save()
		{
			// The result of SqlPutRecord sets both flags, so a failed save also stops the next
			// Reread from querying.
			_found = SqlInterface.SqlPutRecord(ref paramSQLporecdep, _tableNumber);
			_status = _found;
		}

		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Empties the table through SqlTruncateTable, then resets the buffer with Clear and sets
		/// the open state back to 1, as after Open.
		/// </summary>
		public override void ZeroFile()
		{
			_found      = SqlInterface.SqlTruncateTable(_tableNumber);
			_status     = false;
			_found      = false;
			_openStatus = 1;
			Clear();
		}

		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLporecdep);
		}

		/// <summary>
		/// Contains and Ordinal look the name up in SqlInterface.NexusFieldNames for this table
		/// number, limited to 16 columns.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLporecdep.Length + overlapFieldNumbers.Length);
		}

		public DataTable CreateDataTable()
		{
			return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLporecdep);
		} 
		public bool Found()
		{
			return _found;
		} 
		public int MaxLength(string ColumnName)
		{
			return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLporecdep);
		}

		public int Ordinal(string ColumnName)
		{
			return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLporecdep.Length + overlapFieldNumbers.Length);
		}

		public int Precision(string ColumnName)
		{
			return Brarara.Utilities.Precision(ColumnName, ref paramSQLporecdep);
		}

		public int Scale(string ColumnName)
		{
			return Brarara.Utilities.Scale(ColumnName, ref paramSQLporecdep);
		}

		public int TableNumber()
		{
			return _tableNumber;
		}




//Properties
		public int RECNUM
		{
			get { return Convert.ToInt32(paramSQLporecdep[0].Value); }
			set { paramSQLporecdep[0].Value = value; }
		}

		public string RECEIPT_NO
		{
			// TrimEnd removes padding, so a stored "R001      " comes back as "R001".
			get { return paramSQLporecdep[1].Value.ToString().TrimEnd(); }
			set { paramSQLporecdep[1].Value = value; }
		}

		public string ORDER_NO
		{
			get { return paramSQLporecdep[2].Value.ToString().TrimEnd(); }
			set { paramSQLporecdep[2].Value = value; }
		}

		public decimal ORDER_LINE
		{
			get { return Convert.ToDecimal(paramSQLporecdep[3].Value); }
			set { paramSQLporecdep[3].Value = value; }
		}

		public string DEPEND_TYPE
		{
			get { return paramSQLporecdep[4].Value.ToString().TrimEnd(); }
			set { paramSQLporecdep[4].Value = value; }
		}

		public string DEPEND_ID
		{
			get { return paramSQLporecdep[5].Value.ToString().TrimEnd(); }
			set { paramSQLporecdep[5].Value = value; }
		}

		public string DEPEND_REF
		{
			get { return paramSQLporecdep[6].Value.ToString().TrimEnd(); }
			set { paramSQLporecdep[6].Value = value; }
		}

		public decimal DEPEND_LINE
		{
			get { return Convert.ToDecimal(paramSQLporecdep[7].Value); }
			set { paramSQLporecdep[7].Value = value; }
		}

		public string WH_TRANSFER_NO
		{
			get { return paramSQLporecdep[8].Value.ToString().TrimEnd(); }
			set { paramSQLporecdep[8].Value = value; }
		}

		public decimal QUANTITY
		{
			get { return Convert.ToDecimal(paramSQLporecdep[9].Value); }
			set { paramSQLporecdep[9].Value = value; }
		}

		public decimal EDIT_STATUS
		{
			get { return Convert.ToDecimal(paramSQLporecdep[10].Value); }
			set { paramSQLporecdep[10].Value = value; }
		}

		public decimal SPARE_NUM_1
		{
			get { return Convert.ToDecimal(paramSQLporecdep[11].Value); }
			set { paramSQLporecdep[11].Value = value; }
		}

		public decimal SPARE_NUM_2
		{
			get { return Convert.ToDecimal(paramSQLporecdep[12].Value); }
			set { paramSQLporecdep[12].Value = value; }
		}

		public decimal SPARE_NUM_3
		{
			get { return Convert.ToDecimal(paramSQLporecdep[13].Value); }
			set { paramSQLporecdep[13].Value = value; }
		}

		public DateTime SPARE_DATE_1
		{
			get { return Convert.ToDateTime(paramSQLporecdep[14].Value); }
			// Dates on or before 1753-01-01 are raised to it; setting 1700-05-01 stores 1753-01-01
			// 00:00:00, and a later date is stored unchanged.
			set { paramSQLporecdep[14].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
		}

		public string SPARE_STR
		{
			get { return paramSQLporecdep[15].Value.ToString().TrimEnd(); }
			set { paramSQLporecdep[15].Value = value; }
		}
		
		/// <summary>
		/// Gives index-based access to the same slots as the named properties, with the same
		/// conversions on read; the setter stores the object as given, except for slot 14.
		/// </summary>
		public object this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: 	return Convert.ToInt32(paramSQLporecdep[0].Value); 
					case 1: 	return paramSQLporecdep[1].Value.ToString().TrimEnd(); 
					case 2: 	return paramSQLporecdep[2].Value.ToString().TrimEnd(); 
					case 3: 	return Convert.ToDecimal(paramSQLporecdep[3].Value); 
					case 4: 	return paramSQLporecdep[4].Value.ToString().TrimEnd(); 
					case 5: 	return paramSQLporecdep[5].Value.ToString().TrimEnd(); 
					case 6: 	return paramSQLporecdep[6].Value.ToString().TrimEnd(); 
					case 7: 	return Convert.ToDecimal(paramSQLporecdep[7].Value); 
					case 8: 	return paramSQLporecdep[8].Value.ToString().TrimEnd(); 
					case 9: 	return Convert.ToDecimal(paramSQLporecdep[9].Value); 
					case 10:	return Convert.ToDecimal(paramSQLporecdep[10].Value); 
					case 11:	return Convert.ToDecimal(paramSQLporecdep[11].Value); 
					case 12:	return Convert.ToDecimal(paramSQLporecdep[12].Value); 
					case 13:	return Convert.ToDecimal(paramSQLporecdep[13].Value); 
					case 14:	return Convert.ToDateTime(paramSQLporecdep[14].Value); 
					case 15:	return paramSQLporecdep[15].Value.ToString().TrimEnd(); 
				}
				// An index outside 0..15 returns an empty string rather than throwing.
				return string.Empty;
			}
			set
			{
				switch (index)
				{
					case 0:	 	paramSQLporecdep[0].Value = value; 
							break;
					case 1:	 	paramSQLporecdep[1].Value = value; 
							break;
					case 2:	 	paramSQLporecdep[2].Value = value; 
							break;
					case 3:	 	paramSQLporecdep[3].Value = value; 
							break;
					case 4:	 	paramSQLporecdep[4].Value = value; 
							break;
					case 5:	 	paramSQLporecdep[5].Value = value; 
							break;
					case 6:	 	paramSQLporecdep[6].Value = value; 
							break;
					case 7:	 	paramSQLporecdep[7].Value = value; 
							break;
					case 8:	 	paramSQLporecdep[8].Value = value; 
							break;
					case 9:	 	paramSQLporecdep[9].Value = value; 
							break;
					case 10:	paramSQLporecdep[10].Value = value; 
							break;
					case 11:	paramSQLporecdep[11].Value = value; 
							break;
					case 12:	paramSQLporecdep[12].Value = value; 
							break;
					case 13:	paramSQLporecdep[13].Value = value; 
							break;
					// Same clamp as the SPARE_DATE_1 setter; Convert.ToDateTime turns a null value
					// into DateTime.MinValue, which is then replaced by _sqlMinDate.
					case 14:	paramSQLporecdep[14].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);	
							break;
					case 15:	paramSQLporecdep[15].Value = value; 
							break;
				}
			}
		} 
	}
}
