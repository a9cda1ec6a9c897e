/*
 * Maps one row of the filetype table onto a three-slot SQL parameter array holding a record
 * number, a type code of up to 5 characters and a description of up to 30. Open fetches the table
 * number that every later SqlInterface call receives alongside the array, and Find, Save, Reread
 * and Delete work on whatever the array currently holds. The RECNUM, TYPE and DESCRIPTION
 * properties and the indexer share those slots, while _found, _status and _openStatus carry the
 * outcome of the last call.
 */
namespace Brarara
{
	using System;
	using System.Data;
	using System.Data.Odbc;
	using System.Data.SqlClient;
	
	public class Filetype : AbstractTable
	{
		internal bool _fileIsOpen = false;
			
		/// <summary>
		/// Result of the last Find, Save or Reread, returned by Found(); Clear, Delete, Close and
		/// ZeroFile reset it.
		/// </summary>
		internal bool _found = false;
			
		internal bool _status = false;
			
		/// <summary>
		/// Only Open assigns it, so calls made before Open use table 0.
		/// </summary>
		internal int _tableNumber = 0;
		internal int _fileMode = 0;
		/// <summary>
		/// 0 when closed, 1 after Open or ZeroFile, 3 after a successful Find.
		/// </summary>
		internal int _openStatus = 0;
		internal Utilities Utilities = new Utilities();
		
		/// <summary>
		/// Slot order sets the indexer mapping: 0 RECNUM, 1 TYPE, 2 DESCRIPTION.
		/// </summary>
		internal SqlParameter[] paramSQLfiletype = new SqlParameter[3];
	
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
			
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
			
		internal String _fileName = "filetype";
			

		internal SqlInterface SqlInterface;
		
		/// <summary>
		/// Clear must follow the parameter setup because the string getters call Value.ToString()
		/// and a new SqlParameter's Value is null.
		/// </summary>
		public Filetype(ref SqlInterface SQLInt)
		{
			this.SqlInterface = SQLInt;
			paramSQLfiletype[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLfiletype[1] = new SqlParameter("@TYPE", SqlDbType.VarChar, 5);
			paramSQLfiletype[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
			Clear();
		}
		
		/// <summary>
		/// Blanks all three slots and both flags, so a Save straight after Clear hands SqlPutRecord
		/// an empty record.
		/// </summary>
		public override void  Clear()
		{
			paramSQLfiletype[0].Value = 0;
			paramSQLfiletype[1].Value = String.Empty;
			paramSQLfiletype[2].Value = String.Empty;
			_status = false;
			_found = false;
		}
		
		public override void  Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		
		/// <summary>
		/// Both flags drop after the delete, so Reread makes no query until another Find or Save
		/// succeeds.
		/// </summary>
		public override void  Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLfiletype, _tableNumber);
			_status = false;
			_found = false;
		}

		public override void FileDef(ref Int32 CurrentNumberOfRows)
		{
			Int32 MaximumNumberOfRows = 0;
			Int32 NumberOfColumns = 0;
			Int32 RowLength = 0;
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			Int32 NumberOfColumns = 0;
			Int32 RowLength = 0;
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			Int32 RowLength = 0;
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Flags, FileVersion and CompressionTable come back as 0, 1 and empty regardless of input;
		/// row and column figures come from SqlGetTableStats, and the shorter overloads above
		/// discard whatever they do not return.
		/// </summary>
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = "";
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		public override void FileStat(ref String Filename, ref Int32 OpenStatus)
		{
			Int32 FileMode = 0;
			
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		
		public override void FileStat(ref String Filename, ref Int32 OpenStatus, ref Int32 FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// On a miss _openStatus keeps its previous value; on a hit it becomes 3.
		/// </summary>
		public override void Find(ref bool FOUND, Int32 relativeOperator, Int32 index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLfiletype, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				_openStatus = 3;
			}
			FOUND = _found;
		}
		
		/// <summary>
		/// Sets _status false so Reread will not query until a Find or Save succeeds.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("filetype");
			_fileIsOpen = true;
			_status = false;
		    _openStatus= 1;
		}
		
		public override void Relate()
		{
			
		}
		
		/// <summary>
		/// Queries only while _status is true; otherwise _status copies _found, which is false
		/// after Clear, Delete, Close or ZeroFile.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLfiletype, _tableNumber);
			}
			_status = _found;
		}
		
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLfiletype, _tableNumber);
			_status = _found;
		}
		
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		
		/// <summary>
		/// Both flags end false whatever the truncation returned, _openStatus returns to 1, and the
		/// buffer is cleared.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}
		
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLfiletype);
		}
		
		public bool Contains(String ColumnName)
		{
			// Field count is 3 + 0 because overlapFieldNumbers is empty; Ordinal uses the same
			// count.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLfiletype.Length + overlapFieldNumbers.Length);
		}
		
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLfiletype);
		}

		public bool Found()
		{
			return _found;
		}

		public Int32 MaxLength(String ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLfiletype);
		}
		
		public Int32 Ordinal(String ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLfiletype.Length + overlapFieldNumbers.Length);
		}
		
		public Int32 Precision(String ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLfiletype);
		}
		
		public Int32 Scale(String ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLfiletype);
		}
		
		internal int[] overlapFieldNumbers = new int[0];
		
		public Int32 TableNumber()
		{
			return _tableNumber;
		}

		/// <summary>
		/// R:\ADMIN\filetype.v3d:1 - Record Number
		/// </summary>
		public Int32 RECNUM
		{
			get
			{
				return Convert.ToInt32(paramSQLfiletype[0].Value);
			}
			set
			{
				paramSQLfiletype[0].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\filetype.v3d:2 - type
		/// </summary>
		public string TYPE
		{
			get
			{
				// Trailing whitespace is trimmed, e.g. a stored "AB   " reads as "AB"; the setter
				// stores values untrimmed.
				return paramSQLfiletype[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLfiletype[1].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\filetype.v3d:3 - description.
		/// </summary>
		public string DESCRIPTION
		{
			get
			{
				return paramSQLfiletype[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLfiletype[2].Value = value;
			}
		}
		
		public object this[Int32 index]
		{
			get
			{
				
				switch (index)
					{
						case 0: return Convert.ToInt32(paramSQLfiletype[0].Value);
						case 1: return paramSQLfiletype[1].Value.ToString().TrimEnd();
						case 2: return paramSQLfiletype[2].Value.ToString().TrimEnd();
						// An out-of-range index yields an empty string, and the setter below
						// ignores it.
						default : return String.Empty;
					}
			}
			set
			{
	
			
				// Stores the raw value with no conversion, so this[0] = "7" keeps a string until a
				// getter's Convert.ToInt32 reads it.
				switch (index)
				{
					case 0: paramSQLfiletype[0].Value = value;
						break;
					case 1: paramSQLfiletype[1].Value = value;
						break;
					case 2: paramSQLfiletype[2].Value = value;
						break;
				}
	
			}
		}
	}
}
