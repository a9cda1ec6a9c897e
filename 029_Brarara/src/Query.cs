/*
 * Wraps one SQL table as a single-row record buffer. Four SqlParameter objects hold the current
 * row's RECNUM, DATA, DESCRIPTION and FILENAME, and every read, write and delete passes that array
 * to SqlInterface together with the table number that Open stores. Open must therefore run before
 * Find, Save, Delete, Reread, ZeroFile or FileDef. Find and Save set _found and _status from
 * SqlInterface's result, and Reread only queries again while _status is true. The properties and
 * the indexer read and write the parameter values directly, and IDXOLAP treats DATA and
 * DESCRIPTION as one 60-character combined field.
 */
namespace Brarara
 {
	public   class Query:AbstractTable
	{
		internal SqlInterface       SqlInterface;
		internal Utilities          Utilities = new Utilities();

		/// <summary>
		/// Column buffer in table order: index 0 to 3 match RECNUM, DATA, DESCRIPTION and FILENAME,
		/// and the indexer cases 0 to 3. The constructor sizes the strings at 10, 50 and 40
		/// characters.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLquery = new System.Data.SqlClient.SqlParameter[4];
		internal System.DateTime   _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
		internal System.DateTime   _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
		internal bool              _fileIsOpen;
		internal bool              _found;
		internal bool              _status;
		internal int               _tableNumber;
		internal int               _fileMode;
		internal int               _openStatus;
		internal string            _fileName="query";  

		/// <summary>
		/// Counts the combined fields that follow the four real columns. Contains and Ordinal pass
		/// 4 + 1 = 5 as the field count, and the indexer exposes this combined field as index 4.
		/// </summary>
		internal int[] overlapFieldNumbers = { 4}; // "IDXOLAP"

		public Query(ref SqlInterface SQLInt)
		 {
			SqlInterface = SQLInt;

			paramSQLquery[0] = new System.Data.SqlClient.SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
			paramSQLquery[1] = new System.Data.SqlClient.SqlParameter("@DATA",System.Data.SqlDbType.VarChar,10);
			paramSQLquery[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION",System.Data.SqlDbType.VarChar,50);
			paramSQLquery[3] = new System.Data.SqlClient.SqlParameter("@FILENAME",System.Data.SqlDbType.VarChar,40);
			// Gives every parameter a non-null value, so the getters' ToString calls work straight
			// after construction.
			Clear();
		}

		public  override void Clear()
		{
			paramSQLquery[0].Value = 0;
			paramSQLquery[1].Value = string.Empty;
			paramSQLquery[2].Value = string.Empty;
			paramSQLquery[3].Value = string.Empty;
			_status = false;
			_found = false;
		}

		public  override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}

		public  override void Delete()
		{
			// The flags are cleared whatever the delete returns, so a following Reread will not
			// query the deleted row.
			SqlInterface.SqlDeleteRecord(ref paramSQLquery,_tableNumber);
			_status = false;
			_found = false;
		}
	
		public  override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0;
			int NumberOfColumns    = 0;
			int RowLength          = 0;
			int Flags              = 0;
			int FileVersion        = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}

		public  override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows)
		{
			int NumberOfColumns    = 0;
			int RowLength          = 0;
			int Flags              = 0;
			int FileVersion        = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}

		public  override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns)
		{
			int RowLength          = 0;
			int Flags              = 0;
			int FileVersion        = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}

		public  override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns, ref int RowLength)
		{
			int Flags              = 0;
			int FileVersion        = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}

		public  override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns, ref int RowLength,ref int Flags)
		{
			int FileVersion        = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}

		public  override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns, ref int RowLength,ref int Flags,ref int FileVersion)
		{
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}

		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed values here. Only the four row and
		/// column figures come from SqlInterface, and the shorter overloads drop the values they do
		/// not return.
		/// </summary>
		public  override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns, ref int RowLength, ref  int Flags,ref int FileVersion,ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows,ref  MaximumNumberOfRows,ref NumberOfColumns,ref RowLength);
		}

		public  override void FileStat(ref string Filename,ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename,ref OpenStatus,ref FileMode);
		}
		
		public  override void FileStat(ref string Filename,ref int OpenStatus,ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		public  override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			// relativeOperator and index are passed through unchanged. The result sets both _found
			// and _status, so Reread works only after a successful Find.
			_found =  SqlInterface.SqlGetRecord(ref paramSQLquery,_tableNumber,relativeOperator,index);
			_status = _found;
			if (_found)
			 {
					// Only a hit moves _openStatus to 3. A miss leaves the previous value in
					// place.
					_openStatus = 3;
			 }
			FOUND = _found;
		}

		public  override void Open()
		{
			// The returned table number is what every later SqlInterface call uses.
			_tableNumber = SqlInterface.SqlOpenTable("query");
			_fileIsOpen = true;
			_status = false;
			_openStatus =  1;
		}

		public  override void Relate()
		{
		}

		public  override void Reread()
		{
			// With _status false, no query runs and the assignment below just keeps _status equal
			// to _found.
			if ( _status)
			 {
			   _found = SqlInterface.SqlReread(ref paramSQLquery,_tableNumber);
			 }
			_status = _found;	
		}
		
		public  override void Save()
		{
			// A failed put clears both flags, which also disables Reread until the next successful
			// Find or Save.
			_found = SqlInterface.SqlPutRecord(ref paramSQLquery, _tableNumber);
			_status = _found;
		}

		public  override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		public  override void ZeroFile()
		{
			_found =  SqlInterface.SqlTruncateTable(_tableNumber);
			// After truncation the flags are reset and _openStatus returns to 1, the same value
			// Open sets. Clear then empties the buffer.
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}

	/// <summary>
	/// Adds the current row to the specified data table.
	/// </summary>
	/// <param name="dt">DataTable.</param>
public void AddCurrentRowToTable(ref System.Data.DataTable dt)
 {
	Brarara.Utilities.AddCurrentRowToTable(ref dt,ref paramSQLquery);
 }
public bool Contains(string ColumnName)
{
 // The field count passed here is 5, which covers the four columns plus IDXOLAP; Ordinal below
 // uses the same count.
 return Brarara.Utilities.Contains(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLquery.Length + overlapFieldNumbers.Length );
}
public System.Data.DataTable CreateDataTable()
{
 return Brarara.Utilities.CreateDataTable(_fileName,ref paramSQLquery);
}
public bool Found()
{
 return _found;
}
 
	public int MaxLength(string ColumnName)
	{
		return Brarara.Utilities.MaxLength(ColumnName,ref paramSQLquery);
	}
public int Ordinal(string ColumnName)
{
 return Brarara.Utilities.Ordinal(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLquery.Length + overlapFieldNumbers.Length );
}
	public int Precision(string ColumnName)
	{
		return Brarara.Utilities.Precision(ColumnName,ref paramSQLquery);
	}
	public int Scale(string ColumnName)
	{
		return Brarara.Utilities.Scale(ColumnName,ref paramSQLquery);
	}
 public int TableNumber()
 {
  return _tableNumber;
 }
	//$Region Properties 
		public  int            RECNUM
		{
		 // Convert.ToInt32 also handles the 0 that Clear stores.
		 get { return System.Convert.ToInt32(paramSQLquery[0].Value);     }
		 set {       paramSQLquery[0].Value = value;    }
		} 
		public  string         DATA
		{
		 // TrimEnd drops the trailing spaces that the IDXOLAP setter pads in.
		 get { return paramSQLquery[1].Value.ToString().TrimEnd();     }
		 set {       paramSQLquery[1].Value = value;    }
		} 
		public  string         DESCRIPTION
		{
		 get { return paramSQLquery[2].Value.ToString().TrimEnd();     }
		 set {       paramSQLquery[2].Value = value;    }
		} 
		public  string         FILENAME
		{
		 get { return paramSQLquery[3].Value.ToString().TrimEnd();     }
		 set {       paramSQLquery[3].Value = value;    }
		}
		public  string         IDXOLAP
		{
		 // DATA is padded to exactly 10 characters and DESCRIPTION is trimmed. For example, DATA
		 // "AB" and DESCRIPTION "XYZ" give "AB" plus 8 spaces plus "XYZ", 13 characters in total.
		 get { return DATA.PadRight(10).Substring(0,10) + DESCRIPTION.PadRight(50).Substring(0,50).TrimEnd();     }
		 // The value is padded to 60 characters: the first 10 go to DATA and the next 50 to
		 // DESCRIPTION, replacing both old contents completely. For example, "ABCDEFGHIJKLM" sets
		 // DATA to "ABCDEFGHIJ" and DESCRIPTION to "KLM" plus 47 spaces. Anything past 60
		 // characters is dropped.
		 set { DATA = DATA.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(60).Substring(0,10)).Substring(0,10);
              DESCRIPTION = DESCRIPTION.PadRight(50).Remove(0,50).Insert(0,value.ToString().PadRight(60).Substring(10,50)).Substring(0,50);
			 } 
		}

		/// <summary>
		/// Valid indices are 0 to 4. Any other index reads as an empty string, and a write to it is
		/// ignored.
		/// </summary>
		public object this[int index]
			{
		  get { switch (index)
				  {
					case 0 : return System.Convert.ToInt32(paramSQLquery[0].Value);
					case 1 : return paramSQLquery[1].Value.ToString().TrimEnd();;         
					case 2 : return paramSQLquery[2].Value.ToString().TrimEnd();	  
					case 3 : return paramSQLquery[3].Value.ToString().TrimEnd();		  
					// This case builds the same combined string as the IDXOLAP getter.
					case 4 : return  DATA.PadRight(10).Substring(0,10) + DESCRIPTION.PadRight(50).Substring(0,50).TrimEnd(); 		
					default: return string.Empty;
				  }
			}
		  set {	switch (index)
					{
						case 0 : paramSQLquery[0].Value = value; break;
						case 1 : paramSQLquery[1].Value = value; break;
						case 2 : paramSQLquery[2].Value = value; break;
						case 3 : paramSQLquery[3].Value = value; break;
						// This case splits the value into DATA and DESCRIPTION in the same way as
						// the IDXOLAP setter.
						case 4 : DATA = DATA.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(60).Substring(0,10)).Substring(0,10);
								 DESCRIPTION = DESCRIPTION.PadRight(50).Remove(0,50).Insert(0,value.ToString().PadRight(60).Substring(10,50)).Substring(0,50);
								 break;
					} 
 			}
		}
 
	}

}
