/*
 * Binds the sysexdes SQL table to a seven-slot SqlParameter array holding one record at a time,
 * with strings in slots 1, 2, 4 and 5 and decimals in slots 3 and 6. Properties and the indexer
 * expose that array, and Find, Save, Delete, Reread and ZeroFile pass it by ref to the shared
 * SqlInterface under the table number Open returns, so Open comes first. The bool results of those
 * calls drive _found and _status: Reread only queries while _status is true, and Found reports the
 * latest outcome. FileDef and FileStat report table statistics and cached open state.
 */
using System.Data.SqlClient;
using System;
using System.Data;

namespace Brarara
{
	public class Sysexdes : AbstractTable
	{
		/// <summary>
		/// Same gateway instance the caller holds; this class keeps no connection of its own.
		/// </summary>
		internal SqlInterface SqlInterface;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Positions 0 to 6 fix the column order for the indexer, Clear, the Utilities helpers and
		/// every SqlInterface call.
		/// </summary>
		internal SqlParameter[] paramSQLsysexdes = new SqlParameter[7] ;
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "sysexdes";
		internal bool _fileIsOpen;
		internal bool _found;
		/// <summary>
		/// Gates Reread: it is true only after a Find, Save or Reread that succeeds.
		/// </summary>
		internal bool _status ;
		/// <summary>
		/// Zero until Open stores the number SqlOpenTable returns.
		/// </summary>
		internal int _tableNumber ;
		internal int _fileMode;
		/// <summary>
		/// Reported by FileStat: 0 before Open and after Close, 1 after Open or ZeroFile, 3 once a
		/// Find succeeds.
		/// </summary>
		internal int _openStatus;

		internal int[] overlapFieldNumbers = new int[0];

		public Sysexdes (ref SqlInterface SQLInt) 
		{
			SqlInterface = SQLInt;

			paramSQLsysexdes[0]=new SqlParameter("@RECNUM" , SqlDbType.Int);
			// TYPE holds at most one character, while CODE below allows 25.
			paramSQLsysexdes[1]=new SqlParameter("@TYPE" , SqlDbType.VarChar, 1);
			paramSQLsysexdes[2]=new SqlParameter("@CODE" , SqlDbType.VarChar, 25);
			paramSQLsysexdes[3]=new SqlParameter("@LINE_NO" , SqlDbType.Decimal);
			paramSQLsysexdes[4]=new SqlParameter("@DESCRIPTION" , SqlDbType.VarChar, 60);
			paramSQLsysexdes[5]=new SqlParameter("@USAGE" , SqlDbType.VarChar, 10);
			paramSQLsysexdes[6]=new SqlParameter("@EDIT_STATUS" , SqlDbType.Decimal);

			// Clear must follow creation of all seven parameters; a null Value would make the
			// string getters call ToString on null.
			Clear();
		}//New
		public int    RECNUM
		{
			get
			{
				return  Convert.ToInt32(paramSQLsysexdes[0].Value);
			}
			set
			{
				paramSQLsysexdes[0].Value = value;
			}
		}
		public string TYPE
		{
			get
			{
				return  paramSQLsysexdes[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysexdes[1].Value = value;
			}
		}
		public string CODE
		{
			get
			{
				// Trailing spaces are removed on read, so "X  " returns "X"; setting stores the
				// value untrimmed.
				return  paramSQLsysexdes[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysexdes[2].Value = value;
			}
		}
		public decimal LINE_NO
		{
			get
			{
				// Convert.ToDecimal reads the 0 that Clear stores as 0m, so LINE_NO is 0 on a
				// cleared record.
				return  Convert.ToDecimal(paramSQLsysexdes[3].Value);
			}
			set
			{
				paramSQLsysexdes[3].Value = value;
			}
		}
		public string DESCRIPTION
		{
			get
			{
				return  paramSQLsysexdes[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysexdes[4].Value = value;
			}
		}
		public string USAGE
		{
			get
			{
				return  paramSQLsysexdes[5].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysexdes[5].Value = value;
			}
		}
		public decimal EDIT_STATUS
		{
			get
			{
				return  Convert.ToDecimal(paramSQLsysexdes[6].Value);
			}
			set
			{
				paramSQLsysexdes[6].Value = value;
			}
		}
		/// <summary>
		/// Getter indices 0 to 6 map to the typed properties; any other index returns String.Empty
		/// rather than throwing.
		/// </summary>
		public object this[int index]
		{
			get
			{
				switch (index)
				{
					case 0:
						return RECNUM;
					case 1:
						return TYPE;
					case 2:
						return CODE;
					case 3:
						return LINE_NO;
					case 4:
						return DESCRIPTION;
					case 5:
						return USAGE;
					case 6:
						return EDIT_STATUS;
					default:
						return String.Empty;
				}//switch
			}
			set
			{
				// Writes outside 0 to 6 are dropped silently, and the object is stored without
				// type conversion, so a wrong type only shows when a getter converts it.
				if (index >= 0 && index < paramSQLsysexdes.Length)
				{
					paramSQLsysexdes[index].Value = value;
				}//if
			}
		}
		public override void Clear()
		{
			paramSQLsysexdes[0].Value = 0;
			paramSQLsysexdes[1].Value = String.Empty;
			paramSQLsysexdes[2].Value = String.Empty;
			// Slot 3 is numeric, so it is reset to 0 rather than to an empty string like its
			// neighbours.
			paramSQLsysexdes[3].Value = 0;
			paramSQLsysexdes[4].Value = String.Empty;
			paramSQLsysexdes[5].Value = String.Empty;
			paramSQLsysexdes[6].Value = 0;
			_status = false;
			_found = false;
		}//Clear
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}//Close
		/// <summary>
		/// Only the flags are cleared; the removed row's values remain in the buffer until Clear or
		/// the next Find.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsysexdes, _tableNumber);
			_status = false;
			_found = false;
		}//Delete
		/// <summary>
		/// Forwards with dummy locals for every output it lacks, so all FileDef overloads end in
		/// the seven-argument version and one statistics call.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows=0;
			int NumberOfColumns=0;
			int RowLength=0;
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;
      
			FileDef(ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}//FileDef_a
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int	NumberOfColumns = 0;
			int	RowLength = 0;
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;


			FileDef(ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}//FileDef_b
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength=0;
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;


			FileDef(ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}//FileDef_c
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;


			FileDef(ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}//Filedef_d
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion=0;
			string CompressionTable=string.Empty;

			FileDef(ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}//Filedef_e
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable=String.Empty;

			FileDef(ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}//Filedef_f
		/// <summary>
		/// Three outputs are constants (Flags 0, FileVersion 1, empty CompressionTable); the row
		/// and column figures come from SqlGetTableStats for this table number.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags=0;
			FileVersion=1;
			CompressionTable=String.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}//Filedef_g
		/// <summary>
		/// The FileMode local discards the third output; FileStat reads only cached fields and
		/// never touches the database.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}//FileStat_a
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename   = _fileName;
			OpenStatus = _openStatus;
			FileMode   = _fileMode;
		}//FileStat_b
		/// <summary>
		/// The comparison operator and index number pass unchanged to SqlGetRecord; a miss leaves
		/// _openStatus at its previous value.
		/// </summary>
		public override void Find  (ref   bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLsysexdes, _tableNumber, relativeOperator, index);
			_status = _found ;

			if (_found)
			{
				_openStatus = 3; // Record found
			}//if
			FOUND = _found;
			return;
		}//Find
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("sysexdes");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1; //OK File Open;
		}//Open
		public override void Relate() //Relate to
		{

		}//Relate
		public override void Reread()
		{
			// When _status is false, no query runs and _status is reassigned from _found, which
			// after Clear, Delete, Close or ZeroFile is false, so a failed state persists.
			if (_status) 
			{
				_found = SqlInterface.SqlReread(ref paramSQLsysexdes, _tableNumber);
			}//if
			_status = _found;
		}//Reread
		public override void Save()
		{
			// The write's result becomes the found state, so a Save that succeeds enables Reread.
			_found = SqlInterface.SqlPutRecord(ref paramSQLsysexdes, _tableNumber);
			_status = _found;
		}//Save
		public override void Unlock()
		{
			// Takes no table number, so the unlock is issued through the shared interface rather
			// than per table.
			SqlInterface.SqlUnlock();
		}//Unlock
		public override void ZeroFile()
		{
			// After truncation the object is reset to the just-opened state: flags false,
			// _openStatus 1, buffer cleared.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}//ZeroFile

		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysexdes);
			return;
		}//AddCurrentRowToTable

		public bool Contains(string ColumnName)
		{   //For SQL.
			// The count passed is 7 parameters plus 0 overlap entries, 7, and the name lookup uses
			// this table's number in NexusFieldNames.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysexdes.Length + overlapFieldNumbers.Length);
		}//Contains

		public DataTable CreateDataTable()
		{
			// _fileName is passed as the table name along with the parameter array.
			return Utilities.CreateDataTable(_fileName, ref paramSQLsysexdes);
		}//CreateDataTable

		public bool Found()
		{
			return _found;
		} //Found

		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLsysexdes);
		}//MaxLength

		public int Ordinal(string ColumnName)
		{
			int final = Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysexdes.Length + overlapFieldNumbers.Length);
			return final;
		}//Ordinal

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLsysexdes);
		}//Precision

		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLsysexdes);
		}//Scale

		public int TableNumber()
		{
			return _tableNumber;
		}//TableNumber

	} //Sysexdes
}//namespace
