/*
 * Keeps one row of a SQL table in memory as eight SqlParameter objects. Typed properties and a
 * position indexer read and write those parameters, and the table methods pass the whole array to
 * SqlInterface with the table number that Open obtains. Open must run before any table call,
 * because _tableNumber stays 0 until then. Find, Reread and Save store their bool result in _found
 * and _status, which Found and Reread consult later. Delete and ZeroFile reset both flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
public class Sastkcat : AbstractTable
{
	internal SqlInterface SqlInterface;
	internal bool _fileIsOpen = false;
	internal bool _found = false;
	/// <summary>
	/// True only after a Find, Reread or Save that succeeded; Reread queries the table only while
	/// it is true.
	/// </summary>
	internal bool _status = false;
	internal int _tableNumber;
	internal int _fileMode;
	/// <summary>
	/// Set to 0 by Close, 1 by Open or ZeroFile, and 3 by a Find that hits; FileStat reports it.
	/// </summary>
	internal int _openStatus;
	internal Utilities Utilities = new Utilities();
	/// <summary>
	/// The slot number is the column position used by both the properties and the indexer, so
	/// reordering the constructor's assignments changes what each index 0 to 7 means.
	/// </summary>
	internal SqlParameter[] paramSQLsastkcat = new SqlParameter[8];
	/// <summary>
	/// _baseDate is the blank value Clear gives the date column; _sqlMinDate is the floor the date
	/// setters clamp to, the earliest value SQL Server's datetime type accepts.
	/// </summary>
	internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
	internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
	internal string _fileName = "sastkcat";
	/// <summary>
	/// Empty, so the column count handed to Contains and Ordinal is just the parameter count.
	/// </summary>
	internal int[] overlapFieldNumbers = new int[0];

	/// <summary>
	/// Clear runs last so that every parameter holds a typed value before any getter or table call
	/// reads it.
	/// </summary>
	public Sastkcat(ref SqlInterface SQLInt)
	{
		SqlInterface = SQLInt;
		paramSQLsastkcat[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
		paramSQLsastkcat[1] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
		paramSQLsastkcat[2] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
		paramSQLsastkcat[3] = new SqlParameter("@CATEGORY", SqlDbType.VarChar, 20);
		paramSQLsastkcat[4] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
		paramSQLsastkcat[5] = new SqlParameter("@SPARE_NUM", SqlDbType.Decimal);
		paramSQLsastkcat[6] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
		paramSQLsastkcat[7] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 10);
		Clear();
	}

	/// <summary>
	/// Each column gets its type's blank: 0, an empty string, or _baseDate. Both flags drop, so
	/// Found returns false until the next successful Find or Save.
	/// </summary>
	public override void Clear()
	{
		paramSQLsastkcat[0].Value = 0;
		paramSQLsastkcat[1].Value = string.Empty;
		paramSQLsastkcat[2].Value = string.Empty;
		paramSQLsastkcat[3].Value = string.Empty;
		paramSQLsastkcat[4].Value = 0;
		paramSQLsastkcat[5].Value = 0;
		paramSQLsastkcat[6].Value = _baseDate;
		paramSQLsastkcat[7].Value = string.Empty;
		_status = false;
		_found = false;
	}

	/// <summary>
	/// Resets local state only; nothing is sent to SqlInterface, and _tableNumber keeps its value.
	/// </summary>
	public override void Close()
	{
		_status = false;
		_found = false;
		_fileIsOpen = false;
		_openStatus = 0;
	}

	/// <summary>
	/// The call receives the current buffer, so it acts on the row last found or on whatever key
	/// values were set. Afterward Reread stays idle until another Find or Save succeeds.
	/// </summary>
	public override void Delete()
	{
		SqlInterface.SqlDeleteRecord(ref paramSQLsastkcat, _tableNumber);
		_status = false;
		_found = false;
	}

	/// <summary>
	/// Each shorter overload fills the outputs its caller omitted with locals and forwards to the
	/// seven-argument form.
	/// </summary>
	public override void FileDef(ref int CurrentNumberOfRows)
	{
		int MaximumNumberOfRows = 0;
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
	{
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
	{
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
	{
		int Flags = 0;
		int FileVersion = 0;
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
	/// Flags, version and compression table are fixed at 0, 1 and empty; the row and column figures
	/// come from SqlGetTableStats for _tableNumber.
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
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}
	/// <summary>
	/// Reports cached fields only; no database call is made.
	/// </summary>
	public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
	{
		Filename = _fileName;
		OpenStatus = _openStatus;
		FileMode = _fileMode;
	}
	/// <summary>
	/// relativeOperator and index go unchanged to SqlGetRecord together with the buffer. A miss
	/// leaves _openStatus as it was, so it stays 3 if an earlier Find hit.
	/// </summary>
	public override void Find(ref bool FOUND, int relativeOperator, int index)
	{
		_found = SqlInterface.SqlGetRecord(ref paramSQLsastkcat, _tableNumber, relativeOperator, index);
		_status = _found;
		if (_found == true)
		{
			_openStatus = 3;
		}
		FOUND = _found;
	}
	public override void Open()
	{
		// The returned number identifies this table in every later SqlInterface call.
		_tableNumber = SqlInterface.SqlOpenTable("sastkcat");

		_fileIsOpen = true;
		_status = false;
		_openStatus = 1;
	}

	/// <summary>
	/// Does nothing for this table.
	/// </summary>
	public override void Relate()
	{
	}
	/// <summary>
	/// When _status is false, no query runs and _status takes _found's current value. After Clear,
	/// Delete or ZeroFile both are false, so Reread does nothing until a Find or Save succeeds.
	/// </summary>
	public override void Reread()
	{
		if (_status == true)
		{
			_found = SqlInterface.SqlReread(ref paramSQLsastkcat, _tableNumber);
		}
		_status = _found;
	}
	/// <summary>
	/// A failed put also sets _found to false, so Found then returns false even if a row had been
	/// found earlier.
	/// </summary>
	public override void Save()
	{
		_found = SqlInterface.SqlPutRecord(ref paramSQLsastkcat, _tableNumber);
		_status = _found;
	}
	public override void Unlock()
	{
		SqlInterface.SqlUnlock();
	}
	/// <summary>
	/// Ends in the same state Open leaves: _openStatus 1, both flags false and the buffer blank.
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
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsastkcat);
	}
	public bool Contains(string ColumnName)
	{
		// The count passed is 8 + 0 = 8, the parameter count plus overlapFieldNumbers.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsastkcat.Length + overlapFieldNumbers.Length);
	}
	public DataTable CreateDataTable()
	{
		return Utilities.CreateDataTable(_fileName, ref paramSQLsastkcat);
	}
	public bool Found()
	{
		return _found;
	}
	public int MaxLength(string ColumnName)
	{
		// Read from the parameter metadata set in the constructor, not from the database.
		return Utilities.MaxLength(ColumnName, ref paramSQLsastkcat);
	}
	public int Ordinal(string ColumnName)
	{
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsastkcat.Length + overlapFieldNumbers.Length);
	}
	public int Precision(string ColumnName)
	{
		return Utilities.Precision(ColumnName, ref paramSQLsastkcat);
	}
	public int Scale(string ColumnName)
	{
		return Utilities.Scale(ColumnName, ref paramSQLsastkcat);
	}
	public int TableNumber()
	{
		return _tableNumber;
	}

	public int RECNUM
	{
		// Convert.ToInt32 accepts any convertible object the indexer stored, so a stored string
		// "42" reads back as 42.
		get { return Convert.ToInt32(paramSQLsastkcat[0].Value); }
		set { paramSQLsastkcat[0].Value = value; }
	}

	public string WAREHOUSE
	{
		// TrimEnd removes trailing blanks, so a stored "W1   " reads back as "W1"; the setter
		// stores the value untrimmed.
		get { return paramSQLsastkcat[1].Value.ToString().TrimEnd(); }
		set { paramSQLsastkcat[1].Value = value; }
	}

	public string STOCK_CODE
	{
		get { return paramSQLsastkcat[2].Value.ToString().TrimEnd(); }
		set { paramSQLsastkcat[2].Value = value; }
	}

	public string CATEGORY
	{
		get { return paramSQLsastkcat[3].Value.ToString().TrimEnd(); }
		set { paramSQLsastkcat[3].Value = value; }
	}

	public decimal EDIT_STATUS
	{
		get { return Convert.ToDecimal(paramSQLsastkcat[4].Value); }
		set { paramSQLsastkcat[4].Value = value; }
	}

	public decimal SPARE_NUM
	{
		get { return Convert.ToDecimal(paramSQLsastkcat[5].Value); }
		set { paramSQLsastkcat[5].Value = value; }
	}

	public DateTime SPARE_DATE
	{
		get { return Convert.ToDateTime(paramSQLsastkcat[6].Value); }
		// A value not later than _sqlMinDate is raised to it, so DateTime.MinValue is stored as
		// _sqlMinDate, while _baseDate, being later, is kept.
		set { paramSQLsastkcat[6].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
	}

	public string SPARE_STR
	{
		get { return paramSQLsastkcat[7].Value.ToString().TrimEnd(); }
		set { paramSQLsastkcat[7].Value = value; }
	}

	/// <summary>
	/// The getters convert the same way the named properties do. An index outside 0 to 7 reads as
	/// an empty string, and a write to it is ignored.
	/// </summary>
	public object this[int index]
	{
		get 
		{
			switch (index)
			{
				case 0: return Convert.ToInt32(paramSQLsastkcat[0].Value);
				case 1: return paramSQLsastkcat[1].Value.ToString().TrimEnd();
				case 2: return paramSQLsastkcat[2].Value.ToString().TrimEnd();
				case 3: return paramSQLsastkcat[3].Value.ToString().TrimEnd();
				case 4: return Convert.ToDecimal(paramSQLsastkcat[4].Value);
				case 5: return Convert.ToDecimal(paramSQLsastkcat[5].Value);
				case 6: return Convert.ToDateTime(paramSQLsastkcat[6].Value);
				case 7: return paramSQLsastkcat[7].Value.ToString().TrimEnd();
				default: return "";
			}
		}
		set 
		{
			switch (index)
			{
				case 0: paramSQLsastkcat[0].Value = value; break;
				case 1: paramSQLsastkcat[1].Value = value; break;
				case 2: paramSQLsastkcat[2].Value = value; break;
				case 3: paramSQLsastkcat[3].Value = value; break;
				case 4: paramSQLsastkcat[4].Value = value; break;
				case 5: paramSQLsastkcat[5].Value = value; break;
				// The object is converted only for the comparison; if it passes, the original
				// object is stored. A null converts to DateTime.MinValue and so stores the floor.
				case 6: paramSQLsastkcat[6].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
				case 7: paramSQLsastkcat[7].Value = value; break;
				default: break;
			}
		}
	}


}
}
