/*
 * Holds one row of a SQL table in thirteen SqlParameter objects. Named properties and a position
 * indexer read and write the row, and the table methods send the array to SqlInterface with the
 * table number that Open obtains. Open has to come first, since _tableNumber is 0 before it. Find,
 * Reread and Save record their bool result in _found and _status; Delete, Clear and ZeroFile reset
 * them, and Reread queries only while _status is true.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
public class Sysemldt : AbstractTable
{
	internal SqlInterface SqlInterface;
	internal bool _fileIsOpen = false;
	internal bool _found = false;
	/// <summary>
	/// Becomes true only when Find, Reread or Save succeeds; Reread skips the table call while it
	/// is false.
	/// </summary>
	internal bool _status = false;
	internal int _tableNumber;
	internal int _fileMode;
	/// <summary>
	/// 0 after Close, 1 after Open or ZeroFile, 3 after a Find that hits; read back through
	/// FileStat.
	/// </summary>
	internal int _openStatus;
	internal Utilities Utilities = new Utilities();
	/// <summary>
	/// Positions 0 to 12 are the column positions the properties and the indexer use, so reordering
	/// the constructor's assignments changes what every index means.
	/// </summary>
	internal SqlParameter[] paramSQLsysemldt = new SqlParameter[13];
	/// <summary>
	/// _baseDate is the blank date Clear assigns; _sqlMinDate is the lower clamp for date writes,
	/// the earliest value SQL Server's datetime type accepts.
	/// </summary>
	internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
	internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
	internal string _fileName = "sysemldt";
	/// <summary>
	/// Empty, so Contains and Ordinal see just the parameter count.
	/// </summary>
	internal int[] overlapFieldNumbers = new int[0];

	/// <summary>
	/// Clear is called last so no parameter is left without a value before a getter or table call
	/// reads it.
	/// </summary>
	public Sysemldt(ref SqlInterface SQLInt)
	{
		SqlInterface = SQLInt;
		paramSQLsysemldt[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
		paramSQLsysemldt[1] = new SqlParameter("@MODULE", SqlDbType.VarChar, 3);
		paramSQLsysemldt[2] = new SqlParameter("@PROGRAM", SqlDbType.VarChar, 10);
		paramSQLsysemldt[3] = new SqlParameter("@DR_CR", SqlDbType.VarChar, 20);
		paramSQLsysemldt[4] = new SqlParameter("@EMAIL_NO", SqlDbType.Decimal);
		paramSQLsysemldt[5] = new SqlParameter("@EMAIL_ADDRESS", SqlDbType.VarChar, 50);
		paramSQLsysemldt[6] = new SqlParameter("@DISPLAY_NAME", SqlDbType.VarChar, 150);
		paramSQLsysemldt[7] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
		paramSQLsysemldt[8] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
		paramSQLsysemldt[9] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
		paramSQLsysemldt[10] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
		paramSQLsysemldt[11] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
		paramSQLsysemldt[12] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
		Clear();
	}

	/// <summary>
	/// Numeric columns get 0, text columns an empty string and the date column _baseDate. Both
	/// flags are dropped, so Found returns false until a Find or Save succeeds.
	/// </summary>
	public override void Clear()
	{
		paramSQLsysemldt[0].Value = 0;
		paramSQLsysemldt[1].Value = string.Empty;
		paramSQLsysemldt[2].Value = string.Empty;
		paramSQLsysemldt[3].Value = string.Empty;
		paramSQLsysemldt[4].Value = 0;
		paramSQLsysemldt[5].Value = string.Empty;
		paramSQLsysemldt[6].Value = string.Empty;
		paramSQLsysemldt[7].Value = 0;
		paramSQLsysemldt[8].Value = 0;
		paramSQLsysemldt[9].Value = 0;
		paramSQLsysemldt[10].Value = 0;
		paramSQLsysemldt[11].Value = _baseDate;
		paramSQLsysemldt[12].Value = string.Empty;
		_status = false;
		_found = false;
	}

	/// <summary>
	/// Nothing is sent to SqlInterface; only local state resets, and _tableNumber is kept.
	/// </summary>
	public override void Close()
	{
		_status = false;
		_found = false;
		_fileIsOpen = false;
		_openStatus = 0;
	}

	/// <summary>
	/// The current buffer is passed, so the row affected is the one last found or described by the
	/// key values set. Afterward Reread will not query until a Find or Save succeeds again.
	/// </summary>
	public override void Delete()
	{
		SqlInterface.SqlDeleteRecord(ref paramSQLsysemldt, _tableNumber);
		_status = false;
		_found = false;
	}

	/// <summary>
	/// Every shorter overload supplies locals for the outputs it lacks and forwards to the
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
	/// Flags, version and compression table are constants 0, 1 and empty; the row and column
	/// statistics come from SqlGetTableStats for _tableNumber.
	/// </summary>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
	{
		Flags = 0;
		FileVersion = 1;
		CompressionTable = string.Empty;

		SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	}

	/// <summary>
	/// Uses a throwaway FileMode, so the caller gets only the name and the open status.
	/// </summary>
	public override void FileStat(ref string Filename, ref int OpenStatus)
	{
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}
	/// <summary>
	/// Returns cached fields; the database is not consulted.
	/// </summary>
	public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
	{
		Filename = _fileName;
		OpenStatus = _openStatus;
		FileMode = _fileMode;
	}
	/// <summary>
	/// relativeOperator and index pass straight to SqlGetRecord with the buffer. A miss does not
	/// reset _openStatus, which stays 3 after an earlier hit.
	/// </summary>
	public override void Find(ref bool FOUND, int relativeOperator, int index)
	{
		_found = SqlInterface.SqlGetRecord(ref paramSQLsysemldt, _tableNumber, relativeOperator, index);
		_status = _found;
		if (_found == true)
		{
			_openStatus = 3;
		}
		FOUND = _found;
	}
	public override void Open()
	{
		// Every later SqlInterface call uses this number to address the table.
		_tableNumber = SqlInterface.SqlOpenTable("sysemldt");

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
	/// With _status false the query is skipped and _status copies _found. Both are false after
	/// Clear, Delete or ZeroFile, so Reread does nothing until a Find or Save succeeds.
	/// </summary>
	public override void Reread()
	{
		if (_status == true)
		{
			_found = SqlInterface.SqlReread(ref paramSQLsysemldt, _tableNumber);
		}
		_status = _found;
	}
	/// <summary>
	/// When the put fails, _found becomes false as well, so Found reports false even after an
	/// earlier successful Find.
	/// </summary>
	public override void Save()
	{
		_found = SqlInterface.SqlPutRecord(ref paramSQLsysemldt, _tableNumber);
		_status = _found;
	}
	/// <summary>
	/// Takes no table number, so nothing here ties the unlock to this table.
	/// </summary>
	public override void Unlock()
	{
		SqlInterface.SqlUnlock();
	}
	/// <summary>
	/// Leaves the object as Open does: _openStatus 1, both flags false and every column blank.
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
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysemldt);
	}
	public bool Contains(string ColumnName)
	{
		// The count passed is 13 + 0 = 13, the parameters plus overlapFieldNumbers.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysemldt.Length + overlapFieldNumbers.Length);
	}
	/// <summary>
	/// Columns are built from the parameter array's names and types, not from the database.
	/// </summary>
	public DataTable CreateDataTable()
	{
		return Utilities.CreateDataTable(_fileName, ref paramSQLsysemldt);
	}
	public bool Found()
	{
		return _found;
	}
	public int MaxLength(string ColumnName)
	{
		// Reads the size and numeric settings given in the constructor, such as the 50 for
		// EMAIL_ADDRESS.
		return Utilities.MaxLength(ColumnName, ref paramSQLsysemldt);
	}
	public int Ordinal(string ColumnName)
	{
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysemldt.Length + overlapFieldNumbers.Length);
	}
	public int Precision(string ColumnName)
	{
		return Utilities.Precision(ColumnName, ref paramSQLsysemldt);
	}
	public int Scale(string ColumnName)
	{
		return Utilities.Scale(ColumnName, ref paramSQLsysemldt);
	}
	public int TableNumber()
	{
		return _tableNumber;
	}

	public int RECNUM
	{
		// Convert.ToInt32 also accepts a convertible object stored through the indexer, such as
		// the string "7", which reads as 7.
		get { return Convert.ToInt32(paramSQLsysemldt[0].Value); }
		set { paramSQLsysemldt[0].Value = value; }
	}

	public string MODULE
	{
		// Trailing blanks are removed, so a stored "GL " reads back as "GL"; the setter stores the
		// value unchanged.
		get { return paramSQLsysemldt[1].Value.ToString().TrimEnd(); }
		set { paramSQLsysemldt[1].Value = value; }
	}

	public string PROGRAM
	{
		get { return paramSQLsysemldt[2].Value.ToString().TrimEnd(); }
		set { paramSQLsysemldt[2].Value = value; }
	}

	public string DR_CR
	{
		get { return paramSQLsysemldt[3].Value.ToString().TrimEnd(); }
		set { paramSQLsysemldt[3].Value = value; }
	}

	/// <summary>
	/// Convert.ToDecimal turns a stored 0 from Clear into 0m, and an integer set through the
	/// indexer reads back as a decimal.
	/// </summary>
	public decimal EMAIL_NO
	{
		get { return Convert.ToDecimal(paramSQLsysemldt[4].Value); }
		set { paramSQLsysemldt[4].Value = value; }
	}

	public string EMAIL_ADDRESS
	{
		get { return paramSQLsysemldt[5].Value.ToString().TrimEnd(); }
		set { paramSQLsysemldt[5].Value = value; }
	}

	public string DISPLAY_NAME
	{
		get { return paramSQLsysemldt[6].Value.ToString().TrimEnd(); }
		set { paramSQLsysemldt[6].Value = value; }
	}

	public decimal EDIT_STATUS
	{
		get { return Convert.ToDecimal(paramSQLsysemldt[7].Value); }
		set { paramSQLsysemldt[7].Value = value; }
	}

	public decimal SPARE_NUM_1
	{
		get { return Convert.ToDecimal(paramSQLsysemldt[8].Value); }
		set { paramSQLsysemldt[8].Value = value; }
	}

	public decimal SPARE_NUM_2
	{
		get { return Convert.ToDecimal(paramSQLsysemldt[9].Value); }
		set { paramSQLsysemldt[9].Value = value; }
	}

	public decimal SPARE_NUM_3
	{
		get { return Convert.ToDecimal(paramSQLsysemldt[10].Value); }
		set { paramSQLsysemldt[10].Value = value; }
	}

	public DateTime SPARE_DATE_1
	{
		get { return Convert.ToDateTime(paramSQLsysemldt[11].Value); }
		// Values not later than _sqlMinDate are replaced by it, so DateTime.MinValue is stored as
		// _sqlMinDate, while _baseDate passes unchanged.
		set { paramSQLsysemldt[11].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
	}

	public string SPARE_STR
	{
		get { return paramSQLsysemldt[12].Value.ToString().TrimEnd(); }
		set { paramSQLsysemldt[12].Value = value; }
	}

	/// <summary>
	/// Each case converts like the matching property. Indexes outside 0 to 12 read as an empty
	/// string, and a write to them is ignored.
	/// </summary>
	public object this[int index]
	{
		get 
		{
			switch (index)
			{
				case 0: return Convert.ToInt32(paramSQLsysemldt[0].Value);
				case 1: return paramSQLsysemldt[1].Value.ToString().TrimEnd();
				case 2: return paramSQLsysemldt[2].Value.ToString().TrimEnd();
				case 3: return paramSQLsysemldt[3].Value.ToString().TrimEnd();
				case 4: return Convert.ToDecimal(paramSQLsysemldt[4].Value);
				case 5: return paramSQLsysemldt[5].Value.ToString().TrimEnd();
				case 6: return paramSQLsysemldt[6].Value.ToString().TrimEnd();
				case 7: return Convert.ToDecimal(paramSQLsysemldt[7].Value);
				case 8: return Convert.ToDecimal(paramSQLsysemldt[8].Value);
				case 9: return Convert.ToDecimal(paramSQLsysemldt[9].Value);
				case 10: return Convert.ToDecimal(paramSQLsysemldt[10].Value);
				case 11: return Convert.ToDateTime(paramSQLsysemldt[11].Value);
				case 12: return paramSQLsysemldt[12].Value.ToString().TrimEnd();
				default: return "";
			}
		}
		set 
		{
			switch (index)
			{
				case 0: paramSQLsysemldt[0].Value = value; break;
				case 1: paramSQLsysemldt[1].Value = value; break;
				case 2: paramSQLsysemldt[2].Value = value; break;
				case 3: paramSQLsysemldt[3].Value = value; break;
				case 4: paramSQLsysemldt[4].Value = value; break;
				case 5: paramSQLsysemldt[5].Value = value; break;
				case 6: paramSQLsysemldt[6].Value = value; break;
				case 7: paramSQLsysemldt[7].Value = value; break;
				case 8: paramSQLsysemldt[8].Value = value; break;
				case 9: paramSQLsysemldt[9].Value = value; break;
				case 10: paramSQLsysemldt[10].Value = value; break;
				// Converted only for the comparison; a passing value is stored as the object
				// given. A null converts to DateTime.MinValue and therefore stores _sqlMinDate.
				case 11: paramSQLsysemldt[11].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
				case 12: paramSQLsysemldt[12].Value = value; break;
				default: break;
			}
		}
	}


}
}
