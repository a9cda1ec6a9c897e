using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Generated Dataclass saextdet.
/// </summary>
namespace Brarara
{               
/// Table saextdet is the TPSA extended detail file
/// 
	public class Saextdet : AbstractTable
	{
		#region member variables			
		internal SqlInterface SqlInterface = null;
		/// <summary>
		/// Set by Open and cleared by Close. Nothing shown here reads it.
		/// </summary>
		internal bool _fileIsOpen = false; //whether the file has been opened - used by Sql versions to keep track that records need to be committed
	    internal bool _found = false;
        internal bool _status = false;
        internal int _tableNumber = 0;
        internal int _fileMode = 0;
        internal int _openStatus = 0;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One parameter per stored column, in column order. The array index is not the field
        /// number used by the indexer: from the first overlay field onwards the indexer position
        /// runs ahead of the parameter index.
        /// </summary>
        internal SqlParameter[] paramSQLsaextdet = new SqlParameter[37];        
        /// <summary>
        /// Value Clear puts in DATE. It is written straight to the parameter, so the clamp in the
        /// DATE setter is never applied to it.
        /// </summary>
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound the DATE setter and indexer position 4 clamp to. It matches the smallest
        /// value the SQL datetime type can hold.
        /// </summary>
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "saextdet";        
        /// <summary>
        /// Indexer positions of the seven overlay fields (JOB_NO, COST_HEAD, PC_PICK_NO,
        /// B_WH_AND_CODE, B_B_AND_L, WH_AND_CODE, B_AND_L). These have no SQL parameter of their
        /// own, so the field count is 37 parameters plus these 7, which gives 44 indexer positions,
        /// 0 to 43. Keep this list in step with the indexer switch.
        /// </summary>
        internal int[] overlapFieldNumbers = {6, 7, 8, 13, 16, 19, 22 };
        #endregion
		#region constructor
		
		/// <summary>
		/// Method Saextdet
		/// This is the table definition for the 'saextdet' view.	
		/// </summary>
		public Saextdet(ref SqlInterface SQLInt)
		{
			// Kept by reference, and every file-level operation goes through it. Open must run
			// before Find, Save or Delete so that _tableNumber is set; until then it stays 0.
			SqlInterface = SQLInt;

			paramSQLsaextdet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLsaextdet[1] = new SqlParameter("@TYPE", SqlDbType.VarChar, (int)1);
			paramSQLsaextdet[2] = new SqlParameter("@TRAN_TYPE", SqlDbType.VarChar, (int)1);
			paramSQLsaextdet[3] = new SqlParameter("@IN_OUT", SqlDbType.VarChar, (int)1);
			paramSQLsaextdet[4] = new SqlParameter("@DATE", SqlDbType.DateTime);
			paramSQLsaextdet[5] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, (int)25);
			paramSQLsaextdet[6] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
			paramSQLsaextdet[7] = new SqlParameter("@SUB_LINE", SqlDbType.Decimal);
			paramSQLsaextdet[8] = new SqlParameter("@B_WAREHOUSE", SqlDbType.VarChar, (int)5);
			paramSQLsaextdet[9] = new SqlParameter("@B_STOCK_CODE", SqlDbType.VarChar, (int)25);
			paramSQLsaextdet[10] = new SqlParameter("@B_BATCH", SqlDbType.VarChar, (int)20);
			paramSQLsaextdet[11] = new SqlParameter("@B_LOCATION", SqlDbType.VarChar, (int)15);
			paramSQLsaextdet[12] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, (int)5);
			paramSQLsaextdet[13] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, (int)25);
			paramSQLsaextdet[14] = new SqlParameter("@BATCH", SqlDbType.VarChar, (int)20);
			paramSQLsaextdet[15] = new SqlParameter("@LOCATION", SqlDbType.VarChar, (int)15);
			paramSQLsaextdet[16] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
			paramSQLsaextdet[17] = new SqlParameter("@COST", SqlDbType.Decimal);
			paramSQLsaextdet[18] = new SqlParameter("@PICK_SEQ", SqlDbType.Decimal);
			paramSQLsaextdet[19] = new SqlParameter("@FO_PICK_NUM", SqlDbType.VarChar, (int)10);
			paramSQLsaextdet[20] = new SqlParameter("@COST_ADJ_QTY", SqlDbType.Decimal);
			paramSQLsaextdet[21] = new SqlParameter("@DUPLICATED", SqlDbType.VarChar, (int)1);
			paramSQLsaextdet[22] = new SqlParameter("@PERIOD", SqlDbType.Decimal);
			paramSQLsaextdet[23] = new SqlParameter("@YEAR", SqlDbType.Decimal);
			paramSQLsaextdet[24] = new SqlParameter("@AUDITED", SqlDbType.VarChar, (int)1);
			paramSQLsaextdet[25] = new SqlParameter("@SERIAL_NUM", SqlDbType.VarChar, (int)1);
			paramSQLsaextdet[26] = new SqlParameter("@NON_SA_ASS_GEN", SqlDbType.VarChar, (int)1);
			paramSQLsaextdet[27] = new SqlParameter("@PICKLIST_RUN_NO", SqlDbType.Decimal);
			paramSQLsaextdet[28] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, (int)25);
			paramSQLsaextdet[29] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, (int)10);
			paramSQLsaextdet[30] = new SqlParameter("@RECEIPT_NO", SqlDbType.VarChar, (int)10);
			paramSQLsaextdet[31] = new SqlParameter("@COMP_STATUS", SqlDbType.VarChar, (int)1);
			paramSQLsaextdet[32] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, (int)10);
			paramSQLsaextdet[33] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLsaextdet[34] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLsaextdet[35] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLsaextdet[36] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, (int)100);
			
			// Clear must run after every parameter has been created, because it assigns to the
			// Value of all 37 of them. It also leaves every Value non-null, which the property
			// getters rely on when they call ToString.
			Clear();
		}
		#endregion
		#region file level functions
		/// <summary>
		/// Function Method Clear
		/// This method clears the field buffer and resets any status flags.
		/// </summary>		
		public override void Clear()
		{   
			// Every value is reset to an empty string, a zero or the base date, never to null or
			// DBNull.
			paramSQLsaextdet[0].Value = 0;
			paramSQLsaextdet[1].Value = string.Empty;
			paramSQLsaextdet[2].Value = string.Empty;
			paramSQLsaextdet[3].Value = string.Empty;
			// The base date goes straight to the parameter here and does not pass through the DATE
			// setter.
			paramSQLsaextdet[4].Value = _baseDate;
			paramSQLsaextdet[5].Value = string.Empty;
			paramSQLsaextdet[6].Value = 0;
			paramSQLsaextdet[7].Value = 0;
			paramSQLsaextdet[8].Value = string.Empty;
			paramSQLsaextdet[9].Value = string.Empty;
			paramSQLsaextdet[10].Value = string.Empty;
			paramSQLsaextdet[11].Value = string.Empty;
			paramSQLsaextdet[12].Value = string.Empty;
			paramSQLsaextdet[13].Value = string.Empty;
			paramSQLsaextdet[14].Value = string.Empty;
			paramSQLsaextdet[15].Value = string.Empty;
			paramSQLsaextdet[16].Value = 0;
			paramSQLsaextdet[17].Value = 0;
			paramSQLsaextdet[18].Value = 0;
			paramSQLsaextdet[19].Value = string.Empty;
			paramSQLsaextdet[20].Value = 0;
			paramSQLsaextdet[21].Value = string.Empty;
			paramSQLsaextdet[22].Value = 0;
			paramSQLsaextdet[23].Value = 0;
			paramSQLsaextdet[24].Value = string.Empty;
			paramSQLsaextdet[25].Value = string.Empty;
			paramSQLsaextdet[26].Value = string.Empty;
			paramSQLsaextdet[27].Value = 0;
			paramSQLsaextdet[28].Value = string.Empty;
			paramSQLsaextdet[29].Value = string.Empty;
			paramSQLsaextdet[30].Value = string.Empty;
			paramSQLsaextdet[31].Value = string.Empty;
			paramSQLsaextdet[32].Value = string.Empty;
			paramSQLsaextdet[33].Value = 0;
			paramSQLsaextdet[34].Value = 0;
			paramSQLsaextdet[35].Value = 0;
			paramSQLsaextdet[36].Value = string.Empty;
			// Both flags are dropped, so Found reports false until the next successful Find,
			// Reread or Save.
			_status=false;
			_found=false;
			
        }
        
		/// <summary>
		/// Function Method Close
		/// This method closes a view file table.
		/// </summary>		
		public override void Close()
		{   
            // closes a view file table.
			_status=false;
			// Close only resets the local state. It makes no call to the sql interface, and
			// _tableNumber keeps its value.
			_found=false;
			_fileIsOpen = false;
			_openStatus=0;
		}   
		
		/// <summary>
		/// Function Method Delete
		/// This method deletes the file record that is currently in the field 
		/// buffer.
		/// </summary>
		public override void Delete()
		{
			// The row to delete is identified from the current contents of the field buffer, so
			// the buffer must still hold the record that was read.
			SqlInterface.SqlDeleteRecord(ref paramSQLsaextdet, (int)_tableNumber);
			// The buffer values are left as they are after a delete; only the flags are reset.
			_status=false;
			_found=false;
        }
        
		/// <summary>
		/// Function Method FileDef
		/// This method returns definition information used for converting a file.
		/// This method does not work in csDirectory.
		/// </summary>
		/// <param name="CurrentNumberOfRows">Number of rows currently used in this file</param>
		public override void FileDef(ref int CurrentNumberOfRows)
		{   
            // The shorter FileDef overloads fill the outputs they do not return with dummy locals
            // and delegate to the full overload, so only that one does any work.
            int MaximumNumberOfRows = 0; int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
		/// <summary>
		/// Function Method FileDef
		/// This method returns definition information used for converting a file.
		/// This method does not work in csDirectory.
		/// </summary>
		/// <param name="CurrentNumberOfRows">Number of rows currently used in this file</param>
		/// <param name="MaximumNumberOfRows">Number of rows that can be inserted before overflow occurs</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{   
            int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
		/// <summary>
		/// Function Method FileDef
		/// This method returns definition information used for converting a file.
		/// This method does not work in csDirectory.
		/// </summary>
		/// <param name="CurrentNumberOfRows">Number of rows currently used in this file</param>
		/// <param name="MaximumNumberOfRows">Number of rows that can be inserted before overflow occurs</param>
		/// <param name="NumberOfColumns">Number of columns in the file</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{   
            int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
		/// <summary>
		/// Function Method FileDef
		/// This method returns definition information used for converting a file.
		/// This method does not work in csDirectory.
		/// </summary>
		/// <param name="CurrentNumberOfRows">Number of rows currently used in this file</param>
		/// <param name="MaximumNumberOfRows">Number of rows that can be inserted before overflow occurs</param>
		/// <param name="NumberOfColumns">Number of columns in the file</param>
		/// <param name="RowLength">Number of bytes in a single row</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{   
            int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
		/// <summary>
		/// Function Method FileDef
		/// This method returns definition information used for converting a file.
		/// This method does not work in csDirectory.
		/// </summary>
		/// <param name="CurrentNumberOfRows">Number of rows currently used in this file</param>
		/// <param name="MaximumNumberOfRows">Number of rows that can be inserted before overflow occurs</param>
		/// <param name="NumberOfColumns">Number of columns in the file</param>
		/// <param name="RowLength">Number of bytes in a single row</param>
		/// <param name="Flags">File flags:
		/// 1-file contains memo and binary columns
		/// 2-file was removed from a database but can be re-added
		/// 4-file has a defined trigger event
		/// 8-file is a network file and has additional data pages
		/// 16-archive file cannot be modified
		/// 32-file is unicode ready</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{   
            int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
		/// <summary>
		/// Function Method FileDef
		/// This method returns definition information used for converting a file.
		/// This method does not work in csDirectory.
		/// </summary>
		/// <param name="CurrentNumberOfRows">Number of rows currently used in this file</param>
		/// <param name="MaximumNumberOfRows">Number of rows that can be inserted before overflow occurs</param>
		/// <param name="NumberOfColumns">Number of columns in the file</param>
		/// <param name="RowLength">Number of bytes in a single row</param>
		/// <param name="Flags">File flags:
		/// 1-file contains memo and binary columns
		/// 2-file was removed from a database but can be re-added
		/// 4-file has a defined trigger event
		/// 8-file is a network file and has additional data pages
		/// 16-archive file cannot be modified
		/// 32-file is unicode ready</param>
		/// <param name="FileVersion">0 - Original Btrieve format
		/// 1 - New PSQL v7 format
		/// 2 - New format with new file services</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{   
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
		/// <summary>
		/// Function Method FileDef
		/// This method returns definition information used for converting a file.
		/// This method does not work in csDirectory.
		/// </summary>
		/// <param name="CurrentNumberOfRows">Number of rows currently used in this file</param>
		/// <param name="MaximumNumberOfRows">Number of rows that can be inserted before overflow occurs</param>
		/// <param name="NumberOfColumns">Number of columns in the file</param>
		/// <param name="RowLength">Number of bytes in a single row</param>
		/// <param name="Flags">File flags:
		/// 1-file contains memo and binary columns
		/// 2-file was removed from a database but can be re-added
		/// 4-file has a defined trigger event
		/// 8-file is a network file and has additional data pages
		/// 16-archive file cannot be modified
		/// 32-file is unicode ready</param>
		/// <param name="FileVersion">0 - Original Btrieve format
		/// 1 - New PSQL v7 format
		/// 2 - New format with new file services</param>
		/// <param name="CompressionTable">Name of the 256-byte compression table being used by the file</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{   
			// returns the row and column counts and row length from the sql interface, with no flags set
				Flags = 0; FileVersion = 1; CompressionTable = string.Empty;
				// Only the row count, row limit, column count and row length come from the sql
				// interface. Flags, FileVersion and CompressionTable are always the fixed values
				// set on the line above.
				SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
				return;
        }
        
		/// <summary>
		/// Function Method FileStat
		/// This method returns file status information.
		/// </summary>
		/// <param name="Filename">The name of the physical file on disk</param>
		/// <param name="OpenStatus">Whether the file is open in file mode=1 or key mode=2</param>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{   
            int FileMode = 0; 
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        
		/// <summary>
		/// Function Method FileStat
		/// This method returns file status information.
		/// </summary>
		/// <param name="Filename">The name of the physical file on disk</param>
		/// <param name="OpenStatus">Whether the file is open in file mode=1 or key mode=2</param>
		/// <param name="FileMode">Whether the file is open in Isnolock=false or normal locking Isnormal=true.</param>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{   
			// returns file information			
				Filename = _fileName;
				// These return the values held locally; the sql interface is not asked. _fileMode
				// is never changed from 0 in this class.
				OpenStatus = _openStatus;
				FileMode = _fileMode;
				return;
        }
        
		/// <summary>
		/// Function Method Find
		/// This method finds the next record from the saextdet file which satisfies the 
		/// relational operator requested.
		/// </summary>
		/// <remarks>
		/// Equal GE 0
		/// Less than GT  1
		/// Greater than  LT 2
		/// Less than or equal to GTE 3
		/// Greater than or equal to   LTE 4
		/// </remarks>
		/// <param name="FOUND">The record was found</param>
		/// <param name="relativeOperator">An integer specifying the type of search relationship between 
		/// the record being searched for and the key value you wish to search 
		/// upon.</param>
		/// <param name="index">Index number, as defined in the Pervasive.SQL DDF's for this file.</param>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{   
			// obtains the next record in the 'sequence' defined by the index of the file	and operator.		
				_found=SqlInterface.SqlGetRecord(ref paramSQLsaextdet, _tableNumber, relativeOperator, index);
				// _status follows the result, so a failed Find also stops Reread from reading
				// until a later success.
				_status=_found;
				// Open status 3 is set only on a hit. A miss leaves whatever value the status held
				// before.
				if(_found)
					_openStatus=(int)3;
				// The ref argument mirrors _found, so callers may use it or Found() and get the
				// same answer.
				FOUND=_found;
				return;
        }
        
		/// <summary>
		/// Function Method (Open)
		/// This method opens the Pervasive.SQL view file Dataset using the current user settings.
		/// </summary>		
		public override void Open()
		{   
			// opens the 'view file saextdet' view.
			_tableNumber = SqlInterface.SqlOpenTable("saextdet");
			// The table number returned here is what every later sql call and TableNumber() use.
			_fileIsOpen = true;
			_status=false;
			// Open status 1 matches the value ZeroFile sets, and Find raises it to 3.
			_openStatus=(int)1;
        }
       
		/// <summary>
		/// Function Method Relate
		/// This method relates the file buffers of any associated files to the saextdet file buffers. 
		/// Calling this method automatically disconnects any existing relationships 
		/// to the saextdet file and connects or unconnects any associated related files.
		/// saextdet dataset is the extended detail version of the sadetl file.
		/// <remarks>
		/// There is no file related to the 'saextdet' file
		/// </remarks>
		/// </summary>		
		public override void Relate()
		{    
			// No Sql database equivalent.
		}
		
		/// <summary>
		/// Function Method (Reread)
		/// This method will reread the current record to ensure the version 
		/// in your field buffer is the same as in the file.
		/// and if it is different then the page is physically locked.
		/// </summary>	
		public override void Reread()
		{   
			// When there is no current record no read takes place, and _status simply takes on the
			// current value of _found.
			if(_status)
				_found=SqlInterface.SqlReread(ref paramSQLsaextdet, (int)_tableNumber);
				
			_status=_found;				
        }
        
		/// <summary>
		/// Function Method Save
		/// This method saves the saextdet contents of the field buffer to the
		/// associated Pervasive SQL Database.
		/// </summary>
		public override void Save()
		{
			// Save writes the whole buffer, all 37 parameters. Its result becomes both the found
			// and status flags, so a failed put leaves Found() false.
			_found = SqlInterface.SqlPutRecord(ref paramSQLsaextdet, (int)_tableNumber);			
			_status = _found;				
		}
		
		/// <summary>
		/// Function Method Unlock
		/// This method unlocks the current record pointer.
		/// </summary>
		public override void Unlock()
		{   
			// Unlocks the current record pointer.			
				SqlInterface.SqlUnlock();
				return;
				
        }
        
		
		/// <summary>
		/// Function Method ZeroFile
		/// This command clears all the records from the Pervasive.SQL file or 
		/// network view file. It is the same process as deleting all the records.
		/// </summary>
		public override void ZeroFile()
		{   
			// Whatever the truncate returns is overwritten two lines below, so after ZeroFile
			// Found() is always false.
			_found=SqlInterface.SqlTruncateTable(_tableNumber);
			_status=false;
			_found=false;
			_openStatus=1;
			// The buffer is cleared so it does not keep holding values from a row that has just
			// been removed from the table.
			Clear();
        }
        
		#endregion
		#region general abstract table functions
		/// <summary>
		/// Function Method AddCurrentRowToTable
		/// This The method will take the contents of the tables with associated columns created by 
		/// CreateDataTable and add a row with the current contents.		 
		/// DataTable is an ADO.NET construct that is called a 'datatable'. 
		/// Note the ADO.NET datatable is not the same as a Csdirectory table/dataset 
		/// </summary>
		/// <param name="dt">returned ADO.NET datatable</param>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			// Columns match by parameter, so the row takes the 37 stored fields and none of the
			// overlay fields.
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsaextdet);
		}
		
		/// <summary>
		/// Function Method Contains
		/// This method returns whether a column exists for this file.
		/// </summary>
		/// <param name="ColumnName">Name of a Column to check</param>
		/// <returns>Whether the file contains the named column</returns>
		public bool Contains(string ColumnName)
		{	
			// The count passed on is 44 (37 parameters plus 7 overlays), so overlay names such as
			// JOB_NO count as columns here.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, (int)_tableNumber, (int)paramSQLsaextdet.Length + (int)overlapFieldNumbers.Length);
		}
			
		/// <summary>
		/// Function Method CreateDataTable
		/// Generic method to create an ADO.NET datatable that is populated with columns 
		/// populated with the column names and types for this file.
		/// DataTable is an ADO.NET construct that is called a 'datatable'. 
		/// Note the ADO.NET datatable is not the same as a Csdirectory table/dataset 
		/// </summary>
		/// <returns>returned ADO.NET datatable called a datatable.</returns>
		public DataTable CreateDataTable()
		{
			// The DataTable is built from the parameter array alone, so it holds the 37 stored
			// columns without the overlays.
			return Utilities.CreateDataTable(_fileName, ref paramSQLsaextdet);
		}

		/// <summary>
		/// Function Method Found
		/// This method returns if the last Find was succesfful.
		/// </summary>
		/// <returns>Whether the last search was successful</returns>
		public bool Found()
		{
			// Reflects the last Find, Reread, Save, Delete, Clear or ZeroFile, not only the last
			// Find.
			return _found;
		}
		
		/// <summary>
		/// Function Method MaxLength
		/// This method returns maximum character length for the named column.
		/// </summary>
		/// <param name="ColumnName">Name of a Column to check</param>
		/// <returns>integer of the maximum character length</returns>
		public int MaxLength(string ColumnName)
		{	
			// Lengths come from the parameter definitions, so an overlay name such as JOB_NO has
			// no entry of its own here.
			return Utilities.MaxLength(ColumnName, ref paramSQLsaextdet);
		}
		
		/// <summary>
		/// Function Method Ordinal
		/// This method returns field number of for this file.
		/// </summary>
		/// <param name="ColumnName">Name of a Column to check</param>
		/// <returns>Returns the ordinal number of the column. The first column number is 0.</returns>
		public int Ordinal(string ColumnName)
		{	
			// Ordinals count the 44 positions, which are the same numbers the indexer uses and not
			// parameter indexes.
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, (int)_tableNumber, (int)paramSQLsaextdet.Length + (int)overlapFieldNumbers.Length);
		}
		
		/// <summary>
		/// Function Method Precision
		/// This method returns number of significant digits for the named decimal column.
		/// </summary>
		/// <param name="ColumnName">Name of a decimal Column to check</param>
		/// <returns>integer of the maximum number of significant digits for the column</returns>
		public int Precision(string ColumnName)
		{	
			return Utilities.Precision(ColumnName, ref paramSQLsaextdet);
		}
		
		/// <summary>
		/// Function Method Scale
		/// This method returns number of digits after the decimal point for a decimal column.
		/// </summary>
		/// <param name="ColumnName">Name of a decimal Column to check</param>
		/// <returns>The scale of the column. Cannot exceed the value of the precision.</returns>
		public int Scale(string ColumnName)
		{	
			return Utilities.Scale(ColumnName, ref paramSQLsaextdet);
		}
		
		/// <summary>
		/// Function Method TableNumber
		/// This method returns the table number currently open. 			
		/// </summary>
		/// <returns>The current table number in the sql interface. Zero means table is not open</returns>
		public int TableNumber()
		{
			// Zero until Open has been called.
			return _tableNumber;
		}
		
		#endregion
        #region properties
/// Property (read/write) RECNUM NUMERIC(6,0)
/// Record number of the record in the base file ie. sadetl.
/// Unique.		
        public int RECNUM
        {
            get
            {
                // Stored as an int parameter; Clear sets it to 0.
                return System.Convert.ToInt32(paramSQLsaextdet[0].Value);
            }
            set
            {
                paramSQLsaextdet[0].Value = value;
            }
        }

/// Property (read/write) TYPE CHAR(1)
/// Transaction type D-Day, L-Last month,
/// P-Prior month T-To date
        public string TYPE
        {
            get
            {
                // Fixed-width text comes back padded, so each string getter trims trailing spaces.
                // Leading spaces are kept.
                string value = paramSQLsaextdet[1].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[1].Value = value;
            }
        }

/// Property (read/write) TRAN_TYPE CHAR(1)
/// Type of transaction - L-Ledger-customer
/// O-Order and S-Sales -day transaction
        public string TRAN_TYPE
        {
            get
            {
                string value = paramSQLsaextdet[2].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[2].Value = value;
            }
        }

/// Property (read/write) IN_OUT CHAR(1)
/// Sales transaction I-Invoice, C-Credit note (must be part 
/// of above transaction S or O and is therefore only valid for 
/// gross summaries.
        public string IN_OUT
        {
            get
            {
                string value = paramSQLsaextdet[3].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[3].Value = value;
            }
        }

/// Property (read/write) DATE DATE
/// Date of the transaction - Day YYYYMMDD
/// Month YYYYMM00
        public DateTime DATE
        {
            get
            {
                DateTime value = Convert.ToDateTime(paramSQLsaextdet[4].Value); return value;
            }
            set
            {
				// Any date on or before 1753-01-01 is replaced by that date. For example,
				// DateTime.MinValue is stored as 1753-01-01.
				paramSQLsaextdet[4].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
        }

/// Property (read/write) TRAN_NO CHAR(25)
/// The customer order number if order or invoice number if sale
/// of sales order job no if appropriate
/// Mask 'TRAN_NO' JOB_NO,COST_HEAD,PC_PICK_NO
/// Key No 9
/// Partial key(0) 0
/// This field is part of the following indices:
///[15]
        public string TRAN_NO
        {
            get
            {
                string value = paramSQLsaextdet[5].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[5].Value = value;
            }
        }

/// Property (read/write) JOB_NO CHAR(10)
/// Sales job number
        public string JOB_NO
        {
            get
            {
                // JOB_NO is the first 10 characters of TRAN_NO. TRAN_NO is padded to 25 first so
                // that Substring never runs past the end of a short value.
                string value = TRAN_NO.PadRight(25).Substring(0, 10); return value.TrimEnd();
            }
            set
            {
                // Rewrites characters 0 to 9 of TRAN_NO and keeps 10 to 24. The value is padded or
                // cut to exactly 10 characters. For example, TRAN_NO "ABCDEFGHIJKLMNO" with JOB_NO
                // set to "J1" becomes "J1" plus 8 spaces, then "KLMNO", then 10 spaces. A null
                // value throws on ToString.
                TRAN_NO = TRAN_NO.PadRight(25).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 25);
            }
        }

/// Property (read/write) COST_HEAD CHAR(5)
/// Sales active cost head
        public string COST_HEAD
        {
            get
            {
                // COST_HEAD is characters 10 to 14 of TRAN_NO.
                string value = TRAN_NO.PadRight(25).Substring(10, 5); return value.TrimEnd();
            }
            set
            {
                // Replaces only characters 10 to 14, padding or cutting the value to 5. JOB_NO and
                // PC_PICK_NO are left as they are.
                TRAN_NO = TRAN_NO.PadRight(25).Remove(10, 5).Insert(10, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 25);
            }
        }

/// Property (read/write) PC_PICK_NO CHAR(10)
/// Pick list number currently used for post costing
        public string PC_PICK_NO
        {
            get
            {
                // PC_PICK_NO reads the same 10 characters as JOB_NO, so setting either one changes
                // the other.
                string value = TRAN_NO.PadRight(25).Substring(0, 10); return value.TrimEnd();
            }
            set
            {
                // This is the same rewrite as the JOB_NO setter, which makes it overwrite JOB_NO
                // as well.
                TRAN_NO = TRAN_NO.PadRight(25).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 25);
            }
        }

/// Property (read/write) LINE_NO NUMERIC(6,0)
/// Line number in the 'Invoice'.
        public decimal LINE_NO
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[6].Value); return value;
            }
            set
            {
				paramSQLsaextdet[6].Value = value; 
			}
        }

/// Property (read/write) SUB_LINE NUMERIC(6,0)
/// Sub line number or posting line number for parent item on a bill of material
/// Duplicates are allowed ie. forms part of unique index.
        public decimal SUB_LINE
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[7].Value); return value;
            }
            set
            {
				paramSQLsaextdet[7].Value = value; 
			}
        }

/// Property (read/write) B_WAREHOUSE CHAR(5)
/// Bill of material warehouse - Mask 'RSTOREXX'
        public string B_WAREHOUSE
        {
            get
            {
                string value = paramSQLsaextdet[8].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[8].Value = value;
            }
        }

/// Property (read/write) B_STOCK_CODE CHAR(25)
/// The bill of materials item code
/// Mask 'ICODE'
        public string B_STOCK_CODE
        {
            get
            {
                string value = paramSQLsaextdet[9].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[9].Value = value;
            }
        }

/// Property (read/write) B_WH_AND_CODE CHAR(30)
/// Bill of material combined key warehouse+stock code.
        public string B_WH_AND_CODE
        {
            get
            {
                // Only the stock code part is trimmed, so the warehouse always fills 5 characters.
                // For example, B_WAREHOUSE "W1" and B_STOCK_CODE "X9" give "W1   X9".
                string value = B_WAREHOUSE.PadRight(5).Substring(0, 5) + B_STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(); return value;
            }
            set
            {
                // The value is padded to 30. Characters 0 to 4 become the warehouse, and the old
                // warehouse is dropped completely, because Remove(0, 5) leaves nothing of it. The
                // stored value keeps its trailing spaces, for example "W1   ".
                B_WAREHOUSE = B_WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // Characters 5 to 29 become the stock code. For example, "W1   X9" stores "X9"
                // padded to 25. Anything past 30 characters is lost.
                B_STOCK_CODE = B_STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }

/// Property (read/write) B_BATCH CHAR(20)
/// The bill of materials item batch number    
        public string B_BATCH
        {
            get
            {
                string value = paramSQLsaextdet[10].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[10].Value = value;
            }
        }

/// Property (read/write) B_LOCATION CHAR(15)
/// The item location in the bill of materials    
        public string B_LOCATION
        {
            get
            {
                string value = paramSQLsaextdet[11].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[11].Value = value;
            }
        }

/// Property (read/write) B_B_AND_L CHAR(35)
/// Bill of material combined key batch+location.
        public string B_B_AND_L
        {
            get
            {
                // Only the location part is trimmed, so the batch always fills 20 characters.
                string value = B_BATCH.PadRight(20).Substring(0, 20) + B_LOCATION.PadRight(15).Substring(0, 15).TrimEnd(); return value;
            }
            set
            {
                // The value is padded to 35. Characters 0 to 19 replace the whole batch.
                B_BATCH = B_BATCH.PadRight(20).Remove(0, 20).Insert(0, value.ToString().PadRight(35).Substring(0, 20)).Substring(0, 20);
                // Characters 20 to 34 replace the location. Anything past 35 characters is lost.
                B_LOCATION = B_LOCATION.PadRight(15).Remove(0, 15).Insert(0, value.ToString().PadRight(35).Substring(20, 15)).Substring(0, 15);
            }
        }

/// Property (read/write) WAREHOUSE CHAR(5)
/// The item warehouse - Mask 'RSTOREXX'
        public string WAREHOUSE
        {
            get
            {
                string value = paramSQLsaextdet[12].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[12].Value = value;
            }
        }

/// Property (read/write) STOCK_CODE CHAR(25)
/// The item’s stock code number - Mask 'ICODE'
        public string STOCK_CODE
        {
            get
            {
                string value = paramSQLsaextdet[13].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[13].Value = value;
            }
        }

/// Property (read/write) WH_AND_CODE CHAR(30)
/// The item combined key warehouse+stock code.
        public string WH_AND_CODE
        {
            get
            {
                // Same layout as B_WH_AND_CODE: a 5-character warehouse followed by the trimmed
                // stock code.
                string value = WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(); return value;
            }
            set
            {
                // The first 5 characters of the value, padded to 30, become the warehouse.
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // Characters 5 to 29 become the stock code.
                STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }

/// Property (read/write) BATCH CHAR(20)
/// The item’s batch number.        
        public string BATCH
        {
            get
            {
                string value = paramSQLsaextdet[14].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[14].Value = value;
            }
        }

/// Property (read/write) LOCATION CHAR(15)
/// The item’s warehouse location name.    
        public string LOCATION
        {
            get
            {
                string value = paramSQLsaextdet[15].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[15].Value = value;
            }
        }

/// Property (read/write) B_AND_L CHAR(35)
/// The item combined key batch+location.
        public string B_AND_L
        {
            get
            {
                // Same layout as B_B_AND_L: a 20-character batch followed by the trimmed location.
                string value = BATCH.PadRight(20).Substring(0, 20) + LOCATION.PadRight(15).Substring(0, 15).TrimEnd(); return value;
            }
            set
            {
                // The first 20 characters of the value, padded to 35, become the batch.
                BATCH = BATCH.PadRight(20).Remove(0, 20).Insert(0, value.ToString().PadRight(35).Substring(0, 20)).Substring(0, 20);
                // Characters 20 to 34 become the location.
                LOCATION = LOCATION.PadRight(15).Remove(0, 15).Insert(0, value.ToString().PadRight(35).Substring(20, 15)).Substring(0, 15);
            }
        }

/// Property (read/write) QUANTITY NUMERIC(23,6)
/// The quantity in stock units
        public decimal QUANTITY
        {
            get
            {
                // Decimal parameters are read back through Convert.ToDecimal, so a value put in as
                // an int, for example by Clear, still reads as a decimal.
                decimal value = Convert.ToDecimal(paramSQLsaextdet[16].Value); return value;
            }
            set
            {
				paramSQLsaextdet[16].Value = value; 
			}
        }

/// Property (read/write) COST NUMERIC(23,6)
/// The cost of 'quantity' items in stock units as of today.
        public decimal COST
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[17].Value); return value;
            }
            set
            {
				paramSQLsaextdet[17].Value = value; 
			}
        }

/// Property (read/write) PICK_SEQ NUMERIC(6,0)
/// This field has been made available for order picking only.
        public decimal PICK_SEQ
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[18].Value); return value;
            }
            set
            {
				paramSQLsaextdet[18].Value = value; 
			}
        }

/// Property (read/write) FO_PICK_NUM CHAR(10)
/// This field has been made available for order picking only.
        public string FO_PICK_NUM
        {
            get
            {
                string value = paramSQLsaextdet[19].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[19].Value = value;
            }
        }

/// Property (read/write) COST_ADJ_QTY NUMERIC(23,6)
/// Controls cost adjustments for non commited issues.
/// This value can be used when there are non commited 
/// issues pending, ie. items or an invoice has been
/// shipped, but is not yet committed. In this case the 
/// cost adjustment value should be set to the Qty issued.
        public decimal COST_ADJ_QTY
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[20].Value); return value;
            }
            set
            {
				paramSQLsaextdet[20].Value = value; 
			}
        }

/// Property (read/write) DUPLICATED CHAR(1)
/// DUPLICATED marker (Y/N)
        public string DUPLICATED
        {
            get
            {
                string value = paramSQLsaextdet[21].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[21].Value = value;
            }
        }

/// Property (read/write) PERIOD NUMERIC(2,0)
/// Period number.
        public decimal PERIOD
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[22].Value); return value;
            }
            set
            {
				paramSQLsaextdet[22].Value = value; 
			}
        }

/// Property (read/write) YEAR NUMERIC(4,0)
/// Year number.
        public decimal YEAR
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[23].Value); return value;
            }
            set
            {
				paramSQLsaextdet[23].Value = value; 
			}
        }

/// Property (read/write) AUDITED CHAR(1)
/// TPSA audited (Y/N)
        public string AUDITED
        {
            get
            {
                string value = paramSQLsaextdet[24].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[24].Value = value;
            }
        }

/// Property (read/write) SERIAL_NUM CHAR(1)
/// Is there a serial number to fill on TPSA issue
        public string SERIAL_NUM
        {
            get
            {
                string value = paramSQLsaextdet[25].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[25].Value = value;
            }
        }

/// Property (read/write) NON_SA_ASS_GEN CHAR(1)
/// Was the record created for stock adjustment operations.
/// Used to determine relational information for the record.
        public string NON_SA_ASS_GEN
        {
            get
            {
                string value = paramSQLsaextdet[26].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[26].Value = value;
            }
        }

/// Property (read/write) PICKLIST_RUN_NO NUMERIC(5,0)
/// Run number of the picklist for which 
/// this stock was originally reserved
/// made available for order picking only
        public decimal PICKLIST_RUN_NO
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[27].Value); return value;
            }
            set
            {
				paramSQLsaextdet[27].Value = value; 
			}
        }

/// Property (read/write) REFERENCE CHAR(25)
/// order reference as required for post costing,
/// eg. PRDT033 for material usage variance.
/// Made available for cost processing 
/// and adjustments.
        public string REFERENCE
        {
            get
            {
                string value = paramSQLsaextdet[28].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[28].Value = value;
            }
        }

/// Property (read/write) DISSECTION CHAR(10)
/// dissection number (for detail distribution pricing)
        public string DISSECTION
        {
            get
            {
                string value = paramSQLsaextdet[29].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[29].Value = value;
            }
        }

/// Property (read/write) RECEIPT_NO CHAR(10)
/// Receipt number for the 'Invoice'
/// Used to group the lines together.
        public string RECEIPT_NO
        {
            get
            {
                string value = paramSQLsaextdet[30].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[30].Value = value;
            }
        }

/// Property (read/write) COMP_STATUS CHAR(1)
/// Invoice only field
/// complete - Y/N
        public string COMP_STATUS
        {
            get
            {
                string value = paramSQLsaextdet[31].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[31].Value = value;
            }
        }

/// Property (read/write) OPERATOR CHAR(10)
/// Order/invoice only field
/// operator code of operator who processed this transaction
        public string OPERATOR
        {
            get
            {
                string value = paramSQLsaextdet[32].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[32].Value = value;
            }
        }

/// Property (read/write) EDIT_STATUS NUMERIC(2,0)
/// Used in invoice edit to determine stock and sales edit status pass/fail and warnings.
/// 0 - Cancelled order
/// 1 - Normal
/// 2 - Quote
/// 3 - Deleted                        
        public decimal EDIT_STATUS
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[33].Value); return value;
            }
            set
            {
				paramSQLsaextdet[33].Value = value; 
			}
        }

/// Property (read/write) SPARE_NUM_1 NUMERIC(12,2)
/// no mask available, using syntax '###,###,###,##0.##'.
/// Can be used for any universal purpose, such as GP-rep.
/// for tax etc... Tax and other info added to these fields for GL interface.
        public decimal SPARE_NUM_1
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[34].Value); return value;
            }
            set
            {
				paramSQLsaextdet[34].Value = value; 
			}
        }

/// Property (read/write) SPARE_NUM_2 NUMERIC(12,2)
/// no mask available, using syntax '###,###,###,##0.##'.
/// Can be used for any universal purpose, such as GP-rep.
/// for tax etc...
/// Tax and other info added to these fields for GL interface
        public decimal SPARE_NUM_2
        {
            get
            {
                decimal value = Convert.ToDecimal(paramSQLsaextdet[35].Value); return value;
            }
            set
            {
				paramSQLsaextdet[35].Value = value; 
			}
        }

/// Property (read/write) SPARE_STR CHAR(100)
/// Can be used for any universal purpose, such as GP-rep for tax etc...
        public string SPARE_STR
        {
            get
            {
                string value = paramSQLsaextdet[36].Value.ToString(); return value.TrimEnd();
            }
            set
            {
                paramSQLsaextdet[36].Value = value;
            }
        }


		#endregion
		#region array access
/// array access to the saextdet File
        public object this[int index]
        {
			get
			{
				// Positions 0 to 43 cover the 44 fields: 37 stored ones and 7 overlays, at 6, 7,
				// 8, 13, 16, 19 and 22. From 9 onwards a position is ahead of its parameter index.
				// For example, position 9 is parameter 6 (LINE_NO) and position 23 is parameter 16
				// (QUANTITY).
				switch (index)
				{ 
						// Each case returns the same typed value as the matching property, boxed
						// as an object.
						case 0 : return Convert.ToInt32(paramSQLsaextdet[0].Value); 
						case 1 : string value1 = paramSQLsaextdet[1].Value.ToString(); return value1.TrimEnd();
						case 2 : string value2 = paramSQLsaextdet[2].Value.ToString(); return value2.TrimEnd();
						case 3 : string value3 = paramSQLsaextdet[3].Value.ToString(); return value3.TrimEnd();
						case 4 : DateTime value4 = Convert.ToDateTime(paramSQLsaextdet[4].Value); return value4;
						case 5 : string value5 = paramSQLsaextdet[5].Value.ToString(); return value5.TrimEnd();
						// Positions 6 and 8 both read characters 0 to 9 of TRAN_NO.
						case 6 : string value6 = TRAN_NO.PadRight(25).Substring(0, 10); return value6.TrimEnd();
						case 7 : string value7 = TRAN_NO.PadRight(25).Substring(10, 5); return value7.TrimEnd();
						case 8 : string value8 = TRAN_NO.PadRight(25).Substring(0, 10); return value8.TrimEnd();
						case 9 : decimal value9 = System.Convert.ToDecimal(paramSQLsaextdet[6].Value); return value9;
						case 10 : decimal value10 = System.Convert.ToDecimal(paramSQLsaextdet[7].Value); return value10;
						case 11 : string value11 = paramSQLsaextdet[8].Value.ToString(); return value11.TrimEnd();
						case 12 : string value12 = paramSQLsaextdet[9].Value.ToString(); return value12.TrimEnd();
						case 13 : string value13 = B_WAREHOUSE.PadRight(5).Substring(0, 5) + B_STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(); return value13;
						case 14 : string value14 = paramSQLsaextdet[10].Value.ToString(); return value14.TrimEnd();
						case 15 : string value15 = paramSQLsaextdet[11].Value.ToString(); return value15.TrimEnd();
						case 16 : string value16 = B_BATCH.PadRight(20).Substring(0, 20) + B_LOCATION.PadRight(15).Substring(0, 15).TrimEnd(); return value16;
						case 17 : string value17 = paramSQLsaextdet[12].Value.ToString(); return value17.TrimEnd();
						case 18 : string value18 = paramSQLsaextdet[13].Value.ToString(); return value18.TrimEnd();
						case 19 : string value19 = WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(); return value19;
						case 20 : string value20 = paramSQLsaextdet[14].Value.ToString(); return value20.TrimEnd();
						case 21 : string value21 = paramSQLsaextdet[15].Value.ToString(); return value21.TrimEnd();
						case 22 : string value22 = BATCH.PadRight(20).Substring(0, 20) + LOCATION.PadRight(15).Substring(0, 15).TrimEnd(); return value22;
						case 23 : decimal value23 = System.Convert.ToDecimal(paramSQLsaextdet[16].Value); return value23;
						case 24 : decimal value24 = System.Convert.ToDecimal(paramSQLsaextdet[17].Value); return value24;
						case 25 : decimal value25 = System.Convert.ToDecimal(paramSQLsaextdet[18].Value); return value25;
						case 26 : string value26 = paramSQLsaextdet[19].Value.ToString(); return value26.TrimEnd();
						case 27 : decimal value27 = System.Convert.ToDecimal(paramSQLsaextdet[20].Value); return value27;
						case 28 : string value28 = paramSQLsaextdet[21].Value.ToString(); return value28.TrimEnd();
						case 29 : decimal value29 = System.Convert.ToDecimal(paramSQLsaextdet[22].Value); return value29;
						case 30 : decimal value30 = System.Convert.ToDecimal(paramSQLsaextdet[23].Value); return value30;
						case 31 : string value31 = paramSQLsaextdet[24].Value.ToString(); return value31.TrimEnd();
						case 32 : string value32 = paramSQLsaextdet[25].Value.ToString(); return value32.TrimEnd();
						case 33 : string value33 = paramSQLsaextdet[26].Value.ToString(); return value33.TrimEnd();
						case 34 : decimal value34 = System.Convert.ToDecimal(paramSQLsaextdet[27].Value); return value34;
						case 35 : string value35 = paramSQLsaextdet[28].Value.ToString(); return value35.TrimEnd();
						case 36 : string value36 = paramSQLsaextdet[29].Value.ToString(); return value36.TrimEnd();
						case 37 : string value37 = paramSQLsaextdet[30].Value.ToString(); return value37.TrimEnd();
						case 38 : string value38 = paramSQLsaextdet[31].Value.ToString(); return value38.TrimEnd();
						case 39 : string value39 = paramSQLsaextdet[32].Value.ToString(); return value39.TrimEnd();
						case 40 : decimal value40 = System.Convert.ToDecimal(paramSQLsaextdet[33].Value); return value40;
						case 41 : decimal value41 = System.Convert.ToDecimal(paramSQLsaextdet[34].Value); return value41;
						case 42 : decimal value42 = System.Convert.ToDecimal(paramSQLsaextdet[35].Value); return value42;
						case 43 : string value43 = paramSQLsaextdet[36].Value.ToString(); return value43.TrimEnd();
					// An unknown position returns an empty string, not an exception, so a wrong
					// index cannot be told apart from an empty text field.
					default: return string.Empty; 
				}
			}
			set
			{
				// Stored positions assign the object as given, with no conversion or length check,
				// so the caller must pass a value of the column's type.
				switch (index)
				{ 
						case 0 : paramSQLsaextdet[0].Value = value; break;
						case 1 : paramSQLsaextdet[1].Value = value; break;
						case 2 : paramSQLsaextdet[2].Value = value; break;
						case 3 : paramSQLsaextdet[3].Value = value; break;
						// The value goes through Convert.ToDateTime before the clamp. A null
						// converts to DateTime.MinValue, so the stored value becomes the SQL
						// minimum date. Otherwise the original object is stored, not the converted
						// one.
						case 4 : paramSQLsaextdet[4].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
						case 5 : paramSQLsaextdet[5].Value = value; break;
						// Overlay positions call ToString on the value, so a null throws
						// NullReferenceException. Positions 6 and 8 write the same 10 characters.
						case 6 : TRAN_NO = TRAN_NO.PadRight(25).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 25); break;
						case 7 : TRAN_NO = TRAN_NO.PadRight(25).Remove(10, 5).Insert(10, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 25); break;
						case 8 : TRAN_NO = TRAN_NO.PadRight(25).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 25); break;
						case 9 : paramSQLsaextdet[6].Value = value; break;
						case 10 : paramSQLsaextdet[7].Value = value; break;
						case 11 : paramSQLsaextdet[8].Value = value; break;
						case 12 : paramSQLsaextdet[9].Value = value; break;
						// This is the combined warehouse and code split, the same as the
						// B_WH_AND_CODE setter: 5 characters, then 25.
						case 13 : B_WAREHOUSE = B_WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
								  B_STOCK_CODE = B_STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25); break;
						case 14 : paramSQLsaextdet[10].Value = value; break;
						case 15 : paramSQLsaextdet[11].Value = value; break;
						// This is the combined batch and location split: 20 characters, then 15.
						case 16 : B_BATCH = B_BATCH.PadRight(20).Remove(0, 20).Insert(0, value.ToString().PadRight(35).Substring(0, 20)).Substring(0, 20);
								  B_LOCATION = B_LOCATION.PadRight(15).Remove(0, 15).Insert(0, value.ToString().PadRight(35).Substring(20, 15)).Substring(0, 15); break;
						case 17 : paramSQLsaextdet[12].Value = value; break;
						case 18 : paramSQLsaextdet[13].Value = value; break;
						case 19 : WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
								  STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25); break;
						case 20 : paramSQLsaextdet[14].Value = value; break;
						case 21 : paramSQLsaextdet[15].Value = value; break;
						case 22 : BATCH = BATCH.PadRight(20).Remove(0, 20).Insert(0, value.ToString().PadRight(35).Substring(0, 20)).Substring(0, 20);
								  LOCATION = LOCATION.PadRight(15).Remove(0, 15).Insert(0, value.ToString().PadRight(35).Substring(20, 15)).Substring(0, 15); break;
						// From here on, position n writes parameter n minus 7.
						case 23 : paramSQLsaextdet[16].Value = value; break;
						case 24 : paramSQLsaextdet[17].Value = value; break;
						case 25 : paramSQLsaextdet[18].Value = value; break;
						case 26 : paramSQLsaextdet[19].Value = value; break;
						case 27 : paramSQLsaextdet[20].Value = value; break;
						case 28 : paramSQLsaextdet[21].Value = value; break;
						case 29 : paramSQLsaextdet[22].Value = value; break;
						case 30 : paramSQLsaextdet[23].Value = value; break;
						case 31 : paramSQLsaextdet[24].Value = value; break;
						case 32 : paramSQLsaextdet[25].Value = value; break;
						case 33 : paramSQLsaextdet[26].Value = value; break;
						case 34 : paramSQLsaextdet[27].Value = value; break;
						case 35 : paramSQLsaextdet[28].Value = value; break;
						case 36 : paramSQLsaextdet[29].Value = value; break;
						case 37 : paramSQLsaextdet[30].Value = value; break;
						case 38 : paramSQLsaextdet[31].Value = value; break;
						case 39 : paramSQLsaextdet[32].Value = value; break;
						case 40 : paramSQLsaextdet[33].Value = value; break;
						case 41 : paramSQLsaextdet[34].Value = value; break;
						case 42 : paramSQLsaextdet[35].Value = value; break;
						// An unknown position falls through with no case, so the write is ignored
						// silently.
						case 43 : paramSQLsaextdet[36].Value = value; break;
				}
			}
        }
        #endregion
    }
}
