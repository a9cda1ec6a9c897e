namespace Brarara
{
	using System;
	using System.Data;  // Needed to get DataTable Object.
	using Brarara;

		public class Favaltyp : AbstractTable
		{
			internal SqlInterface		SqlInterface	   ;
			internal bool				_fileIsOpen		;
			internal bool				_found			;
			internal bool				_status			;
			internal int				_tableNumber		;
			internal int				_fileMode		;
			internal int				_openStatus		;
			internal Utilities		Utilities 	   = new Utilities()	   ;
			/// <summary>
			/// The array length must match the number of parameters created in the constructor,
			/// because Contains and Ordinal pass Length as the field count.
			/// </summary>
			internal System.Data.SqlClient.SqlParameter []	paramSQLfavaltyp = new System.Data.SqlClient.SqlParameter[12];

			internal System.DateTime	_baseDate		= Convert.ToDateTime("1900-01-01 00:00:00");
			internal System.DateTime	_sqlMinDate		= Convert.ToDateTime("1753-01-01 00:00:00"); // Appeared in SqlDateTime structure

			internal string			_fileName		= "favaltyp";

			/// <summary>
			/// Empty here, so Contains and Ordinal search exactly the 12 parameter columns.
			/// </summary>
			internal int[]			overlapFieldNumbers  = new int[0];	// For Legacy Table Wrapper Classes


			public Favaltyp(ref SqlInterface SQLInt)
			{
				SqlInterface = SQLInt;
				// The array order is the column order; the indexer cases, Clear, and the
				// bulk-insert schema all rely on index 0 being RECNUM and index 11 being
				// SPARE_STR.
				paramSQLfavaltyp[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
				paramSQLfavaltyp[1] = new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);
				paramSQLfavaltyp[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
				paramSQLfavaltyp[3] = new System.Data.SqlClient.SqlParameter("@GL_TRANSFER_YN", System.Data.SqlDbType.VarChar, 1);
				paramSQLfavaltyp[4] = new System.Data.SqlClient.SqlParameter("@ADD_VALN_PURCH", System.Data.SqlDbType.VarChar, 1);
				paramSQLfavaltyp[5] = new System.Data.SqlClient.SqlParameter("@ADD_ON_NEW_ASS", System.Data.SqlDbType.VarChar, 1);
				paramSQLfavaltyp[6] = new System.Data.SqlClient.SqlParameter("@DEFAULT_METHOD", System.Data.SqlDbType.VarChar, 3);
				paramSQLfavaltyp[7] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
				paramSQLfavaltyp[8] = new System.Data.SqlClient.SqlParameter("@SPARE_FLAG_1", System.Data.SqlDbType.VarChar, 1);
				paramSQLfavaltyp[9] = new System.Data.SqlClient.SqlParameter("@SPARE_FLAG_2", System.Data.SqlDbType.VarChar, 1);
				paramSQLfavaltyp[10] = new System.Data.SqlClient.SqlParameter("@SPARE_FLAG_3", System.Data.SqlDbType.VarChar, 1);
				paramSQLfavaltyp[11] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 14);

				// Clear gives every parameter a value before any property or indexer read, since
				// the string getters call ToString on Value.
				Clear();
			}

			public override void Clear()
			{
				// Numeric fields reset to 0 and text fields to empty, so the getters never meet a
				// null Value after construction or Clear.
				paramSQLfavaltyp[0].Value = 0;
				paramSQLfavaltyp[1].Value = string.Empty;
				paramSQLfavaltyp[2].Value = string.Empty;
				paramSQLfavaltyp[3].Value = string.Empty;
				paramSQLfavaltyp[4].Value = string.Empty;
				paramSQLfavaltyp[5].Value = string.Empty;
				paramSQLfavaltyp[6].Value = string.Empty;
				paramSQLfavaltyp[7].Value = 0;
				paramSQLfavaltyp[8].Value = string.Empty;
				paramSQLfavaltyp[9].Value = string.Empty;
				paramSQLfavaltyp[10].Value = string.Empty;
				paramSQLfavaltyp[11].Value = string.Empty;

				 _status = false;
				 _found = false;
				return ;
			}

			public override void Close()
			{
				// Close only resets local flags and makes no call to SQL Server; _tableNumber
				// keeps its value.
				_status = false;
				_found = false;
				_fileIsOpen = false;
				_openStatus = 0;

				return ;
			}

			public override void Delete()
			{
				// Delete works from the current parameter values, so a successful Find or an
				// explicit RECNUM set must come first; the fields are not cleared afterwards.
				SqlInterface.SqlDeleteRecord(ref paramSQLfavaltyp, _tableNumber);
				_status = false;
				_found = false;

				return ;
			}

			public override void FileDef(ref int CurrentNumberOfRows)
			{
				int Flags = 0;
				int FileVersion = 0;
				int CompressionFlag = 0;
				int MaximumNumberOfRows = 0;
				int NumberOfColumns = 0;
				int RowLength = 0;
				string CompressionTable = string.Empty;

				// Each shorter overload fills the outputs it doesn't expose with locals and calls
				// the full overload, so all of them hit SQL Server.
				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

				return ;
			}

			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
			{
				int Flags = 0;
				int FileVersion = 0;
				int NumberOfColumns = 0;
				int RowLength = 0;
				string CompressionTable = string.Empty;

				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

				return ;
			}

			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
			{
				int Flags = 0;
				int FileVersion = 0;
				int RowLength = 0;
				string CompressionTable = string.Empty;

				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

				return ;
			}

			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
			{
				int Flags = 0;
				int FileVersion = 0;
				string CompressionTable = string.Empty;

				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

				return ;
			}


			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
			{
				int FileVersion = 0;
				string CompressionTable = string.Empty;

				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

				return ;
			}

			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
			{
				string CompressionTable = string.Empty;

				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

				return ;
			}

		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed values, kept to be consistent in how this API appears.
		/// The row and column statistics come from SQL Server.
		/// </summary>
            public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
			{
				// These three are constants; only the row and column figures come from SQL Server.
				Flags = 0;
				FileVersion = 1;
				CompressionTable = string.Empty;

				SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

				return ;
			}

			

			public override void FileStat(ref string Filename, ref int OpenStatus)
			{
				int FileMode = 0;

				FileStat(ref Filename, ref OpenStatus, ref FileMode);

				return ;
			}

			public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
			{
				// The values come from this object's own fields with no call to SQL Server;
				// FileMode stays 0 because nothing in this class assigns _fileMode.
				Filename = _fileName ;
				OpenStatus = _openStatus ; 
				FileMode  =  _fileMode  ;

				return ;
			}
			

			/// 
			///  Post_Legacy.
			///  Arguments, candidate file, relative operator, index number.
			///  Relative operators include F_EQ, F_GT, F_GE, F_LT, F_LE, F_ORDERED, F_RETURN.
			///  The index number indicates which index file to use in sorting the records.
			///  If F_RETURN is used, the initial record number must be passed in the INDEX arg.
			//
			public override void Find(ref bool FOUND, int relativeOperator,  int index)
			{
			    // Find fills the shared parameter array from the row the SQL interface returns; on
			    // a miss the fields keep whatever the call left, so check FOUND before reading
			    // properties.
			    _found = SqlInterface.SqlGetRecord(ref paramSQLfavaltyp, _tableNumber, relativeOperator, index);
			    _status = _found;
				if (_found == true)
				{
			        // Open status moves from 1 (set by Open and ZeroFile) to 3 once a row has been
			        // read; a failed Find leaves it unchanged rather than lowering it.
			        _openStatus = 3;
				}
				
				FOUND = _found;
				
			    return;
			}



			public override void Open()
			{
				// The table number returned here keys every later SQL call and the field-name
				// lookups, so Open must be called before any find, save, delete or statistics
				// call.
				_tableNumber = SqlInterface.SqlOpenTable("favaltyp");
				_fileIsOpen = true;
				
				_status = false;
				_openStatus = 1;

				return ;
			}

			


			public override void Relate()
			{

				return ;
			}

			
		/// <summary>
		/// This will be fetching a record from SQL Server using a sepcific select criteria.
		/// </summary>
			public override void Reread()
			{
				// Reread only goes to SQL Server when the last Find or Save succeeded; otherwise
				// _found keeps its old value and _status copies it.
				if (_status == true)
				{
					_found = SqlInterface.SqlReread(ref paramSQLfavaltyp, _tableNumber);
				}
				
				_status = _found;

				return ;
			}

			public override void Save()
			{
				// Save writes the current parameter values; its result becomes both Found() and
				// the status that lets a later Reread run.
				_found = SqlInterface.SqlPutRecord(ref paramSQLfavaltyp, _tableNumber);
				_status = _found;

				return ;
			}

			/// <summary>
			/// Passes the unlock request on to the SQL interface.
			/// </summary>
			public override void Unlock()
			{
				SqlInterface.SqlUnlock();
				return ;
			}

			/// <summary>
			/// To zero out a file with SQL Server, we run the function SqlInterface.SqlTruncateTable().
			/// 
			/// This will essentially empty out the entire file to try to rebuild it.
			/// </summary>
			public override void ZeroFile()
			{
				// The truncate result is stored and then overwritten straight away, so callers
				// cannot tell from Found() whether the truncate worked.
				_found = SqlInterface.SqlTruncateTable(_tableNumber);
				_status = false;
				_found = false;
				_openStatus = 1;
				// Clear runs after the truncate so the in-memory record no longer holds values
				// from a row that no longer exists.
				Clear();

				return ;
			}

		/// <summary>
		/// Adds current values to a DataTable object (used with Bulk Insert)
		/// </summary>
		/// <param name="dt">DataTable</param>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			// The row is built from the current parameter values, so set every property first; the
			// DataTable should come from CreateDataTable so the columns line up.
			Utilities.AddCurrentRowToTable(ref dt,ref paramSQLfavaltyp);
			
			return;
		}
		/// <summary>
		/// Checks if a table contains a certain field, either legacy or Post_Legacy.
		/// </summary>
		/// <param name="ColumnName">Field Name</param>
		/// <returns>True if the table contains such a field</returns>
		public bool Contains(string ColumnName)
		{
			// The field count given is the parameter count plus overlap fields, 12 + 0 = 12 for
			// this table.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLfavaltyp.Length + overlapFieldNumbers.Length);
		}
		/// <summary>
		/// Returns a DataTable Schema object for use with Bulk Inserts of data
		/// </summary>
		public System.Data.DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName,ref paramSQLfavaltyp);
		}
		/// <summary>
		/// Checks to see if SQL Server found the record.
		/// </summary>
		/// <returns>TRUE or FALSE</returns>
		public bool Found()
		{
			return _found;
		}
		/// <summary>
		/// What is the maximum data size that a record can have based on it's SQL Size.
		/// </summary>
		/// <param name="ColumnName">Field Name</param>
		/// <returns>Integer indicating Maximum Size</returns>
		public int MaxLength(string ColumnName)
		{
			int retVal = 0;
			retVal = Utilities.MaxLength(ColumnName, ref paramSQLfavaltyp);
			return retVal;
		}
		/// <summary>
		/// What is the first Index of which Nexus indicates.  The visual layout of the Table where this field appears firsts.
		/// </summary>
		/// <param name="ColumnName">Field Name</param>
		/// <returns>The Ordinal if found.  Returns -1 on not found</returns>
		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLfavaltyp.Length + overlapFieldNumbers.Length);
		}
		/// <summary>
		/// Returns the Precision of a passed Column.
		/// </summary>
		/// <param name="ColumnName">Field Name</param>
		/// <returns>Returns the Precision.  Returns -1 on not found</returns>
		public int Precision(string ColumnName)
		{
			int retVal = 0;
			retVal = Utilities.Precision(ColumnName, ref paramSQLfavaltyp);
			return retVal;
		}
		/// <summary>
		/// Returns the scale of a passed Column.
		/// </summary>
		/// <param name="ColumnName">Field Name</param>
		/// <returns>Returns the scale.  Returns -1 on not found</returns>
		public int Scale(string ColumnName)
		{
			int retVal = 0;
			retVal = Utilities.Scale(ColumnName, ref paramSQLfavaltyp);
			return retVal;
		}
		/// <summary>
		/// Indicates which index in an array this table is at in the SQL server.
		/// </summary>
		/// <returns>Returns -1 on Table Not Found.</returns>
		public int TableNumber()
		{
			return _tableNumber;
		}

			//-----------------------------------------------------------------------------------------
			public int  RECNUM { 
				get { 
					// Convert.ToInt32 throws if Value has been set to something that is not
					// numeric, for example through the indexer.
					return Convert.ToInt32 ( paramSQLfavaltyp[0].Value ) ; 
				}
				set { 
					paramSQLfavaltyp[0].Value = value ; 
				} 
			}
			public string  CODE { 
				get { 
					// TrimEnd with an empty char array trims white space, so trailing padding from
					// fixed-width storage is removed; the setter stores the value as given,
					// untrimmed.
					return paramSQLfavaltyp[1].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[1].Value = value ; 
				} 
			}
			public string  DESCRIPTION { 
				get { 
					return paramSQLfavaltyp[2].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[2].Value = value ; 
				} 
			}
			public string  GL_TRANSFER_YN { 
				get { 
					return paramSQLfavaltyp[3].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[3].Value = value ; 
				} 
			}
			public string  ADD_VALN_PURCH { 
				get { 
					return paramSQLfavaltyp[4].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[4].Value = value ; 
				} 
			}
			public string  ADD_ON_NEW_ASS { 
				get { 
					return paramSQLfavaltyp[5].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[5].Value = value ; 
				} 
			}
			public string  DEFAULT_METHOD { 
				get { 
					return paramSQLfavaltyp[6].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[6].Value = value ; 
				} 
			}
			public decimal  EDIT_STATUS { 
				get { 
					// The decimal parameter has no precision or scale set here, so its stored form
					// depends on what SQL Server accepts for the column.
					return Convert.ToDecimal( paramSQLfavaltyp[7].Value ) ; 
				}
				set { 
					paramSQLfavaltyp[7].Value = value ; 
				} 
			}
			public string  SPARE_FLAG_1 { 
				get { 
					return paramSQLfavaltyp[8].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[8].Value = value ; 
				} 
			}
			public string  SPARE_FLAG_2 { 
				get { 
					return paramSQLfavaltyp[9].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[9].Value = value ; 
				} 
			}
			public string  SPARE_FLAG_3 { 
				get { 
					return paramSQLfavaltyp[10].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[10].Value = value ; 
				} 
			}
			public string  SPARE_STR { 
				get { 
					return paramSQLfavaltyp[11].Value.ToString().TrimEnd(new char[]{});                 
				}
				set { 
					paramSQLfavaltyp[11].Value = value ; 
				} 
			}
			//-----------------------------------------------------------------------------------------
			public object this[int index] {get{switch( index ){
				// The indexer mirrors the typed properties; an index outside 0 to 11 reads as an
				// empty string and writes are ignored without an error.
				case  0 : return ( object ) Convert.ToInt32 ( paramSQLfavaltyp[0].Value );
				case  1 : return ( object ) paramSQLfavaltyp[1].Value.ToString().TrimEnd(new char[]{}) ;
				case  2 : return ( object ) paramSQLfavaltyp[2].Value.ToString().TrimEnd(new char[]{}) ;
				case  3 : return ( object ) paramSQLfavaltyp[3].Value.ToString().TrimEnd(new char[]{}) ;
				case  4 : return ( object ) paramSQLfavaltyp[4].Value.ToString().TrimEnd(new char[]{}) ;
				case  5 : return ( object ) paramSQLfavaltyp[5].Value.ToString().TrimEnd(new char[]{}) ;
				case  6 : return ( object ) paramSQLfavaltyp[6].Value.ToString().TrimEnd(new char[]{}) ;
				case  7 : return ( object ) Convert.ToDecimal ( paramSQLfavaltyp[7].Value );
				case  8 : return ( object ) paramSQLfavaltyp[8].Value.ToString().TrimEnd(new char[]{}) ;
				case  9 : return ( object ) paramSQLfavaltyp[9].Value.ToString().TrimEnd(new char[]{}) ;
				case  10 : return ( object ) paramSQLfavaltyp[10].Value.ToString().TrimEnd(new char[]{}) ;
				case  11 : return ( object ) paramSQLfavaltyp[11].Value.ToString().TrimEnd(new char[]{}) ;
				default : return ( object ) string.Empty ;
			}
			}set{switch( index ){
				// Values pass through with no type or length check; a string longer than the
				// VarChar size is only caught when it reaches SQL Server.
				case  0 : paramSQLfavaltyp[0].Value = value;
	           break;
				case  1 : paramSQLfavaltyp[1].Value = value;
	           break;
				case  2 : paramSQLfavaltyp[2].Value = value;
	           break;
				case  3 : paramSQLfavaltyp[3].Value = value;
	           break;
				case  4 : paramSQLfavaltyp[4].Value = value;
	           break;
				case  5 : paramSQLfavaltyp[5].Value = value;
	           break;
				case  6 : paramSQLfavaltyp[6].Value = value;
	           break;
				case  7 : paramSQLfavaltyp[7].Value = value;
	           break;
				case  8 : paramSQLfavaltyp[8].Value = value;
	           break;
				case  9 : paramSQLfavaltyp[9].Value = value;
	           break;
				case  10 : paramSQLfavaltyp[10].Value = value;
	           break;
				case  11 : paramSQLfavaltyp[11].Value = value;
	           break;
	           default : break;
	       }
	       }}
			
			
		} // END OF CLASS
} // END OF NAMESPACE
