/*
 * Maps rows of the sysdeflt SQL table onto a fixed array of five SqlParameter objects that serves
 * as the one current-record buffer. Typed properties and an integer indexer read and write that
 * buffer. Every record operation hands the same array to the shared SqlInterface with the table
 * number obtained in Open, so Open must run before Find, Save, Delete, Reread, FileDef or
 * ZeroFile. Each operation stores its boolean outcome in _found and _status, which gate Reread and
 * are reported through Found.
 */
using System.Data.SqlClient;
using System;
using System.Data;

namespace Brarara
{
	public class Sysdeflt : AbstractTable
	{
		/// <summary>
		/// Shared database gateway received by reference at construction; every fetch, write,
		/// delete, truncate and statistics call goes through it, and Contains and Ordinal read its
		/// NexusFieldNames.
		/// </summary>
		internal SqlInterface SqlInterface;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Slot order here is the column order used by the indexer, Clear and the Utilities
		/// helpers; the array receives fetched values and also supplies the values to write.
		/// </summary>
		internal SqlParameter[] paramSQLsysdeflt = new SqlParameter[5] ;
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "sysdeflt";
		internal bool _fileIsOpen;
		internal bool _found;
		/// <summary>
		/// True only after a Find, Save or Reread that succeeds; Reread skips the database while it
		/// is false.
		/// </summary>
		internal bool _status ;
		/// <summary>
		/// Set by SqlOpenTable in Open and 0 until then, so table calls made before Open pass 0.
		/// </summary>
		internal int _tableNumber ;
		internal int _fileMode;
		/// <summary>
		/// 0 at start and after Close, 1 after Open or ZeroFile, 3 after a Find that succeeds; a
		/// failed Find leaves it unchanged.
		/// </summary>
		internal int _openStatus;

		internal int[] overlapFieldNumbers = new int[0];

		public Sysdeflt (ref SqlInterface SQLInt) 
		{
			SqlInterface = SQLInt;

			paramSQLsysdeflt[0]=new SqlParameter("@RECNUM" , SqlDbType.Int);
			paramSQLsysdeflt[1]=new SqlParameter("@TYPE" , SqlDbType.VarChar, 10);
			paramSQLsysdeflt[2]=new SqlParameter("@NAME" , SqlDbType.VarChar, 30);
			paramSQLsysdeflt[3]=new SqlParameter("@VALUE" , SqlDbType.VarChar, 150);
			paramSQLsysdeflt[4]=new SqlParameter("@EDIT_STATUS" , SqlDbType.Decimal);

			// Runs after all five parameters exist, so every Value is set before any getter can
			// run; SqlParameter.Value starts as null, and the string getters call ToString on it.
			Clear();
		}//New
		public int    RECNUM
		{
			get
			{
				return  Convert.ToInt32(paramSQLsysdeflt[0].Value);
			}
			set
			{
				paramSQLsysdeflt[0].Value = value;
			}
		}
		public string TYPE
		{
			get
			{
				// TrimEnd drops trailing padding, so a stored "ABC   " reads back as "ABC"; values
				// are stored untrimmed when set.
				return  paramSQLsysdeflt[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysdeflt[1].Value = value;
			}
		}
		public string NAME
		{
			get
			{
				return  paramSQLsysdeflt[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysdeflt[2].Value = value;
			}
		}
		public string VALUE
		{
			get
			{
				return  paramSQLsysdeflt[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysdeflt[3].Value = value;
			}
		}
		public decimal EDIT_STATUS
		{
			get
			{
				return  Convert.ToDecimal(paramSQLsysdeflt[4].Value);
			}
			set
			{
				paramSQLsysdeflt[4].Value = value;
			}
		}
		/// <summary>
		/// Reads go through the typed properties, so strings come back trimmed and numbers
		/// converted; an index outside 0 to 4 yields String.Empty instead of throwing.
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
						return NAME;
					case 3:
						return VALUE;
					case 4:
						return EDIT_STATUS;
					default:
						return String.Empty;
				}//switch
			}
			set
			{
				// Out-of-range writes are ignored; in-range writes store the object as given, with
				// no conversion to the column's type.
				if (index >= 0 && index < paramSQLsysdeflt.Length)
				{
					paramSQLsysdeflt[index].Value = value;
				}//if
			}
		}
		/// <summary>
		/// Resetting _status here also stops Reread from querying until the next Find or Save
		/// succeeds.
		/// </summary>
		public override void Clear()
		{
			paramSQLsysdeflt[0].Value = 0;
			paramSQLsysdeflt[1].Value = String.Empty;
			paramSQLsysdeflt[2].Value = String.Empty;
			paramSQLsysdeflt[3].Value = String.Empty;
			paramSQLsysdeflt[4].Value = 0;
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
		/// Only the flags are reset, so the deleted row's values stay readable through the
		/// properties until Clear or another Find.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsysdeflt, _tableNumber);
			_status = false;
			_found = false;
		}//Delete
		/// <summary>
		/// Each shorter overload fills the outputs it does not expose with throwaway locals and
		/// forwards to the seven-argument version, so every overload runs the same single
		/// statistics query.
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
		/// Flags, FileVersion and CompressionTable are always 0, 1 and empty; only the four counts
		/// come from SqlGetTableStats for the opened table.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags=0;
			FileVersion=1;
			CompressionTable=String.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}//Filedef_g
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
		public override void Find  (ref   bool FOUND, int relativeOperator, int index)
		{
			// relativeOperator and index go straight to SqlGetRecord, which fills the buffer; its
			// result becomes both _found and _status.
			_found = SqlInterface.SqlGetRecord(ref paramSQLsysdeflt, _tableNumber, relativeOperator, index);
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
			_tableNumber = SqlInterface.SqlOpenTable("sysdeflt");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1; //OK File Open;
		}//Open
		public override void Relate() //Relate to
		{

		}//Relate
		public override void Reread()
		{
			// When the last operation failed or Clear, Delete, Close or ZeroFile ran, nothing is
			// fetched and _status takes the existing _found, which is then false.
			if (_status) 
			{
				_found = SqlInterface.SqlReread(ref paramSQLsysdeflt, _tableNumber);
			}//if
			_status = _found;
		}//Reread
		public override void Save()
		{
			// A write that succeeds counts as a current record, so a following Reread will query.
			_found = SqlInterface.SqlPutRecord(ref paramSQLsysdeflt, _tableNumber);
			_status = _found;
		}//Save
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}//Unlock
		public override void ZeroFile()
		{
			// Afterwards the state matches a freshly opened table: both flags false, _openStatus 1
			// and an empty buffer.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}//ZeroFile

		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysdeflt);
			return;
		}//AddCurrentRowToTable

		public bool Contains(string ColumnName)
		{   //For SQL.
			// The column count passed is the buffer length plus the overlap entries, 5 + 0 = 5
			// here, and names are looked up under this table's number.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdeflt.Length + overlapFieldNumbers.Length);
		}//Contains

		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLsysdeflt);
		}//CreateDataTable

		public bool Found()
		{
			return _found;
		} //Found

		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLsysdeflt);
		}//MaxLength

		public int Ordinal(string ColumnName)
		{
			int final = Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdeflt.Length + overlapFieldNumbers.Length);
			return final;
		}//Ordinal

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLsysdeflt);
		}//Precision

		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLsysdeflt);
		}//Scale

		public int TableNumber()
		{
			return _tableNumber;
		}//TableNumber

	} //Sysdeflt
}//namespace
