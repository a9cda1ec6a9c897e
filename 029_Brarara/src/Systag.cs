/*
 * Wraps the SQL table opened under the name "systag" as an eight-slot SqlParameter buffer, read
 * and written through typed properties and an integer indexer. Open stores the table number from
 * the shared SqlInterface, which every later Find, Save, Delete, Reread, ZeroFile, FileDef,
 * Contains and Ordinal call passes on together with the buffer. Find, Save and Reread copy their
 * bool result into _found and _status, and Reread only calls SqlInterface while _status is true.
 * Every slot after RECNUM is a VarChar string that the getters return with trailing spaces
 * trimmed.
 */
using Brarara;

using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	public class Systag : AbstractTable
	{
		/// <summary>
		/// Taken by ref in the constructor and used for every table operation and for the
		/// NexusFieldNames lookup in Contains and Ordinal.
		/// </summary>
		internal SqlInterface SqlInterface;
		internal bool _fileIsOpen;
		/// <summary>
		/// _found and _status move together in every method except Open, which resets only _status.
		/// </summary>
		internal bool _found;
		internal bool _status;
		/// <summary>
		/// Zero until Open stores the value returned by SqlOpenTable.
		/// </summary>
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Takes 0 on Close, 1 on Open or ZeroFile and 3 on a Find that succeeds; a failed Find
		/// leaves it alone.
		/// </summary>
		internal int _openStatus;
		internal Utilities Utilities = new Utilities();

	//object type structures - REQUIRED FOR SQL INTERFACE
		internal SqlParameter[] paramSQLsystag = new SqlParameter[8];
			internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
			internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
	/// <summary>
	/// Reported by FileStat and used to name the DataTable; Open uses its own literal for the table
	/// name.
	/// </summary>
	internal string _fileName = "systag";
		//meant for dbase files only.  do not fil in.
		internal int[] overlapFieldNumbers = new int[0];
		/// <summary>
		/// Creates the eight parameters, then calls Clear so each Value is set before a getter
		/// converts it.
		/// </summary>
		public Systag(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLsystag[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLsystag[1] = new SqlParameter("@TAG_CODE", SqlDbType.VarChar, 10);
			paramSQLsystag[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
			paramSQLsystag[3] = new SqlParameter("@TAG_TYPE", SqlDbType.VarChar, 10);
			paramSQLsystag[4] = new SqlParameter("@TAG_NAME", SqlDbType.VarChar, 20);
			paramSQLsystag[5] = new SqlParameter("@TAG_USAGE", SqlDbType.VarChar, 10);
			paramSQLsystag[6] = new SqlParameter("@DISCRETE_VALUES", SqlDbType.VarChar, 1);
			paramSQLsystag[7] = new SqlParameter("@DISCRETE_TAGS", SqlDbType.VarChar, 1);
			Clear();
		}
		/// <summary>
		/// Resets the buffer and both flags but keeps _tableNumber and _openStatus, so the table
		/// need not be reopened.
		/// </summary>
		public override void Clear()
		{
			paramSQLsystag[0].Value = 0;
			paramSQLsystag[1].Value = string.Empty;
			paramSQLsystag[2].Value = string.Empty;
			paramSQLsystag[3].Value = string.Empty;
			paramSQLsystag[4].Value = string.Empty;
			paramSQLsystag[5].Value = string.Empty;
			paramSQLsystag[6].Value = string.Empty;
			paramSQLsystag[7].Value = string.Empty;
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Changes only flags held here; no SqlInterface call is made and the buffer keeps its
		/// values.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		/// <summary>
		/// Both flags end false whatever the delete call does, so Reread stays idle until a Find or
		/// Save succeeds.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsystag, _tableNumber);
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Each shorter overload fills its unexposed outputs with throwaway locals and forwards to
		/// the seven-argument FileDef.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int e = 0;
			int x = 0;
			int y = 0;
			int z = 0;
			int aa = 0;
			string ab = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref e, ref x, ref y, ref z, ref aa, ref ab);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int e = 0;
			int x = 0;
			int y = 0;
			int z = 0;
			string aa = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref e, ref x, ref y, ref z, ref aa);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int e = 0;
			int x = 0;
			int y = 0;
			string z = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref e, ref x, ref y, ref z);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int e = 0;
			int x = 0;
			string y = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref e, ref x, ref y);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int e = 0;
			string x = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref e, ref x);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string e = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref e);
		}
		/// <summary>
		/// Flags 0, FileVersion 1 and an empty CompressionTable are fixed; the remaining four
		/// figures come from SqlGetTableStats.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int e = 0;
			FileStat(ref Filename, ref OpenStatus, ref e);
		}
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// The bool from SqlGetRecord is copied to _found, _status and FOUND; relativeOperator and
		/// index pass through unchanged.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLsystag, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found) _openStatus = 3;
			FOUND = _found;
		}
		/// <summary>
		/// Leaves _found as it was, so Reread after Open makes no call and _status takes that old
		/// _found value.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("systag");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		public override void Relate()
		{
			//no relates found
		}
		/// <summary>
		/// No call is made while _status is false; a false result from SqlReread clears both flags.
		/// </summary>
		public override void Reread()
		{
			if (_status) _found = SqlInterface.SqlReread(ref paramSQLsystag, _tableNumber);
			_status = _found;
		}
		/// <summary>
		/// A true result from SqlPutRecord sets both flags, which lets a following Reread go ahead.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLsystag, _tableNumber);
			_status = _found;
		}
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// Ends with flags false, _openStatus at 1 and the buffer cleared, whatever the truncate
		/// call returns.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}
		#region Utilities
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsystag);
		}
		/// <summary>
		/// Contains and Ordinal depend on _tableNumber, which is 0 before Open.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystag.Length + overlapFieldNumbers.Length);
		}
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLsystag);
		}
		public bool Found()
		{
			return _found;
		}
		/// <summary>
		/// MaxLength, Precision and Scale answer from the parameter definitions, not from the
		/// table.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLsystag);
		}
		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystag.Length + overlapFieldNumbers.Length);
		}
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLsystag);
		}
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLsystag);
		}
		public int TableNumber()
		{
			return _tableNumber;
		}



		#endregion

		#region Field Definition
		public int RECNUM
		{
			get { return System.Convert.ToInt32(paramSQLsystag[0].Value); }
			set { paramSQLsystag[0].Value = value; }
		}
		public string TAG_CODE
		{
			// String getters trim only trailing spaces, so "TAG   " reads back as "TAG"; setters
			// store the value unchanged and unchecked against the VarChar size.
			get { return paramSQLsystag[1].Value.ToString().TrimEnd(); }
			set { paramSQLsystag[1].Value = value; }
		}
		public string DESCRIPTION
		{
			get { return paramSQLsystag[2].Value.ToString().TrimEnd(); }
			set { paramSQLsystag[2].Value = value; }
		}
		public string TAG_TYPE
		{
			get { return paramSQLsystag[3].Value.ToString().TrimEnd(); }
			set { paramSQLsystag[3].Value = value; }
		}
		public string TAG_NAME
		{
			get { return paramSQLsystag[4].Value.ToString().TrimEnd(); }
			set { paramSQLsystag[4].Value = value; }
		}
		public string TAG_USAGE
		{
			get { return paramSQLsystag[5].Value.ToString().TrimEnd(); }
			set { paramSQLsystag[5].Value = value; }
		}
		public string DISCRETE_VALUES
		{
			get { return paramSQLsystag[6].Value.ToString().TrimEnd(); }
			set { paramSQLsystag[6].Value = value; }
		}
		public string DISCRETE_TAGS
		{
			get { return paramSQLsystag[7].Value.ToString().TrimEnd(); }
			set { paramSQLsystag[7].Value = value; }
		}


		/// <summary>
		/// Index order follows the constructor; an index outside 0 to 7 returns an empty string on
		/// read and is ignored on write.
		/// </summary>
		public object this[int index]
		{
            get
            {
				int x = index;
				switch (x)
				{
				case 0: return System.Convert.ToInt32(paramSQLsystag[0].Value);
				case 1: return paramSQLsystag[1].Value.ToString().TrimEnd();
				case 2: return paramSQLsystag[2].Value.ToString().TrimEnd();
				case 3: return paramSQLsystag[3].Value.ToString().TrimEnd();
				case 4: return paramSQLsystag[4].Value.ToString().TrimEnd();
				case 5: return paramSQLsystag[5].Value.ToString().TrimEnd();
				case 6: return paramSQLsystag[6].Value.ToString().TrimEnd();
				case 7: return paramSQLsystag[7].Value.ToString().TrimEnd();
				default: return string.Empty;
				}
                
            }
            // Stores the object as given with no conversion, so a non-string put in a string slot
            // is turned into text only when read back through ToString.
            set
            {
			int x = index;
			switch (x)
			{
				case 0: paramSQLsystag[0].Value = value; break;
				case 1: paramSQLsystag[1].Value = value; break;
				case 2: paramSQLsystag[2].Value = value; break;
				case 3: paramSQLsystag[3].Value = value; break;
				case 4: paramSQLsystag[4].Value = value; break;
				case 5: paramSQLsystag[5].Value = value; break;
				case 6: paramSQLsystag[6].Value = value; break;
				case 7: paramSQLsystag[7].Value = value; break;
				default: break;
				}
                
            }
        }
		#endregion
	}
}
