	/*
	 * Holds one row of the jclcost SQL table in memory as 55 SqlParameter objects, one per column,
	 * and exposes that row through typed properties and an integer indexer. Open gets a table
	 * number from the shared SqlInterface, and the record operations pass that number to it. Find,
	 * Reread, Save and Delete also pass the whole parameter array, which is both what writes send
	 * and what reads fill. The _found and _status flags keep the outcome of the last database call
	 * and control whether Reread runs. _openStatus moves between 0, 1 and 3 as the table is
	 * closed, opened and placed on a found row, while column lookups and DataTable building are
	 * handed to the Utilities helper.
	 */
	using System;
    using System.Data.SqlClient;

	namespace Brarara
	{
		/// <summary>
		/// Column order in the parameter array is fixed: index 0 is RECNUM, 1 and 2 are CODE and
		/// DESCRIPTION, then come ten groups of five columns, then EDIT_STATUS and SPARE_STR. The
		/// properties, the indexer and Clear all depend on these indices.
		/// </summary>
		public class Jclcost : AbstractTable
		{
            /// <summary>
            /// Assigned once in the constructor from the caller's reference. All table access, and
            /// the NexusFieldNames list used by Contains and Ordinal, go through this object.
            /// </summary>
            internal SqlInterface SqlInterface;

			/// <summary>
			/// Set true by Open and false by Close.
			/// </summary>
			internal bool                    _fileIsOpen;
            /// <summary>
            /// Holds the result of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile
            /// reset it to false, and Found() returns it.
            /// </summary>
            internal bool                    _found;
            /// <summary>
            /// Follows _found after each database call, but Open sets it false without touching
            /// _found. Reread calls the database only while this is true.
            /// </summary>
            internal bool                    _status;
            /// <summary>
            /// Handle returned by SqlInterface.SqlOpenTable. It is 0 until Open runs, and every
            /// other database call passes it to name this table.
            /// </summary>
            internal int                     _tableNumber;
            internal int                     _fileMode;
            /// <summary>
            /// Open-state code reported by FileStat: 0 after Close, 1 after Open or ZeroFile, and 3
            /// after a Find that located a row. A failed Find keeps the previous value.
            /// </summary>
            internal int                     _openStatus;
            /// <summary>
            /// Helper for the column lookups and DataTable work. Each instance creates its own.
            /// </summary>
            internal Utilities               Utilities = new Utilities ( );
            /// <summary>
            /// Row buffer with 55 slots in column order. The array length also serves as the column
            /// count that Contains and Ordinal pass on.
            /// </summary>
            internal SqlParameter[]          paramSQLjclcost = new SqlParameter[55];
            internal DateTime                _baseDate;
            internal DateTime                _sqlMinDate;
            /// <summary>
            /// Returned by FileStat and used as the DataTable name in CreateDataTable. Open passes
            /// its own copy of the same literal, so the two are separate.
            /// </summary>
            internal string                  _fileName;
            /// <summary>
            /// Extra column numbers added to the parameter count by Contains and Ordinal. It is
            /// empty here, so the count they pass is 55 + 0 = 55.
            /// </summary>
            internal int                     [ ] overlapFieldNumbers;


			/// <summary>
			/// Builds the parameter array once. The same SqlParameter objects are reused for every
			/// row, and only their Value changes. Ending with Clear gives every Value a non-null
			/// starting value, which the string getters need because they call ToString on it.
			/// </summary>
			public Jclcost ( ref SqlInterface SQLInt )
			{
                SqlInterface = SQLInt;

                // Both reference dates are parsed once per instance from constant strings.
                _baseDate = System.Convert.ToDateTime ( "1900-01-01 00:00:00" );
                _sqlMinDate = System.Convert.ToDateTime ( "1753-01-01 00:00:00" );

                _fileName = "jclcost";
                overlapFieldNumbers = new Int32 [ 0 ];

    			// Names use an @ prefix plus the column name. The VarChar sizes are 5 for CODE, 30
    			// for DESCRIPTION, 1 for each type flag, 10 for each DESC column and 40 for
    			// SPARE_STR.
    			paramSQLjclcost[0] = new SqlParameter ( "@RECNUM", System.Data.SqlDbType.Int );
    			paramSQLjclcost[1] = new SqlParameter ( "@CODE", System.Data.SqlDbType.VarChar, 5 );
    			paramSQLjclcost[2] = new SqlParameter ( "@DESCRIPTION", System.Data.SqlDbType.VarChar, 30 );
    			// Columns 3 to 52 repeat in ten groups of five. For group k, COST_TYPE_k is at 3 +
    			// 5k, COST_OR_PCENT_k at 4 + 5k, BILL_TYPE_k at 5 + 5k, BILL_OR_PCENT_k at 6 + 5k
    			// and DESC_k at 7 + 5k. For k = 4 that gives indices 23 to 27.
    			paramSQLjclcost[3] = new SqlParameter ( "@COST_TYPE_0", System.Data.SqlDbType.VarChar, 1 );
    			// Decimal parameters are created here without precision or scale, so Precision and
    			// Scale report whatever these objects hold.
    			paramSQLjclcost[4] = new SqlParameter ( "@COST_OR_PCENT_0", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[5] = new SqlParameter ( "@BILL_TYPE_0", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[6] = new SqlParameter ( "@BILL_OR_PCENT_0", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[7] = new SqlParameter ( "@DESC_0", System.Data.SqlDbType.VarChar, 10 );
    			paramSQLjclcost[8] = new SqlParameter ( "@COST_TYPE_1", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[9] = new SqlParameter ( "@COST_OR_PCENT_1", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[10] = new SqlParameter ( "@BILL_TYPE_1", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[11] = new SqlParameter ( "@BILL_OR_PCENT_1", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[12] = new SqlParameter ( "@DESC_1", System.Data.SqlDbType.VarChar, 10 );
    			paramSQLjclcost[13] = new SqlParameter ( "@COST_TYPE_2", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[14] = new SqlParameter ( "@COST_OR_PCENT_2", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[15] = new SqlParameter ( "@BILL_TYPE_2", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[16] = new SqlParameter ( "@BILL_OR_PCENT_2", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[17] = new SqlParameter ( "@DESC_2", System.Data.SqlDbType.VarChar, 10 );
    			paramSQLjclcost[18] = new SqlParameter ( "@COST_TYPE_3", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[19] = new SqlParameter ( "@COST_OR_PCENT_3", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[20] = new SqlParameter ( "@BILL_TYPE_3", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[21] = new SqlParameter ( "@BILL_OR_PCENT_3", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[22] = new SqlParameter ( "@DESC_3", System.Data.SqlDbType.VarChar, 10 );
    			paramSQLjclcost[23] = new SqlParameter ( "@COST_TYPE_4", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[24] = new SqlParameter ( "@COST_OR_PCENT_4", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[25] = new SqlParameter ( "@BILL_TYPE_4", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[26] = new SqlParameter ( "@BILL_OR_PCENT_4", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[27] = new SqlParameter ( "@DESC_4", System.Data.SqlDbType.VarChar, 10 );
    			paramSQLjclcost[28] = new SqlParameter ( "@COST_TYPE_5", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[29] = new SqlParameter ( "@COST_OR_PCENT_5", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[30] = new SqlParameter ( "@BILL_TYPE_5", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[31] = new SqlParameter ( "@BILL_OR_PCENT_5", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[32] = new SqlParameter ( "@DESC_5", System.Data.SqlDbType.VarChar, 10 );
    			paramSQLjclcost[33] = new SqlParameter ( "@COST_TYPE_6", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[34] = new SqlParameter ( "@COST_OR_PCENT_6", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[35] = new SqlParameter ( "@BILL_TYPE_6", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[36] = new SqlParameter ( "@BILL_OR_PCENT_6", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[37] = new SqlParameter ( "@DESC_6", System.Data.SqlDbType.VarChar, 10 );
    			paramSQLjclcost[38] = new SqlParameter ( "@COST_TYPE_7", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[39] = new SqlParameter ( "@COST_OR_PCENT_7", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[40] = new SqlParameter ( "@BILL_TYPE_7", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[41] = new SqlParameter ( "@BILL_OR_PCENT_7", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[42] = new SqlParameter ( "@DESC_7", System.Data.SqlDbType.VarChar, 10 );
    			paramSQLjclcost[43] = new SqlParameter ( "@COST_TYPE_8", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[44] = new SqlParameter ( "@COST_OR_PCENT_8", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[45] = new SqlParameter ( "@BILL_TYPE_8", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[46] = new SqlParameter ( "@BILL_OR_PCENT_8", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[47] = new SqlParameter ( "@DESC_8", System.Data.SqlDbType.VarChar, 10 );
    			paramSQLjclcost[48] = new SqlParameter ( "@COST_TYPE_9", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[49] = new SqlParameter ( "@COST_OR_PCENT_9", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[50] = new SqlParameter ( "@BILL_TYPE_9", System.Data.SqlDbType.VarChar, 1 );
    			paramSQLjclcost[51] = new SqlParameter ( "@BILL_OR_PCENT_9", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[52] = new SqlParameter ( "@DESC_9", System.Data.SqlDbType.VarChar, 10 );
    			// EDIT_STATUS and SPARE_STR follow the last group at indices 53 and 54, filling
    			// the array to its declared length of 55.
    			paramSQLjclcost[53] = new SqlParameter ( "@EDIT_STATUS", System.Data.SqlDbType.Decimal );
    			paramSQLjclcost[54] = new SqlParameter ( "@SPARE_STR", System.Data.SqlDbType.VarChar, 40 );

				Clear ( );
			}


			/// <summary>
			/// Blanks the buffer without touching the database or the open state. Numeric slots get
			/// 0 and text slots get string.Empty, so every getter can run without a null check.
			/// _openStatus, _fileIsOpen and _tableNumber keep their values.
			/// </summary>
			public override void Clear ( )
			{
                    paramSQLjclcost[0].Value = 0; 
                    paramSQLjclcost[1].Value = string.Empty; 
                    paramSQLjclcost[2].Value = string.Empty; 
                    paramSQLjclcost[3].Value = string.Empty; 
                    // The int 0 stored in a decimal slot is accepted by Convert.ToDecimal in the
                    // getter, which returns 0m.
                    paramSQLjclcost[4].Value = 0; 
                    paramSQLjclcost[5].Value = string.Empty; 
                    paramSQLjclcost[6].Value = 0; 
                    paramSQLjclcost[7].Value = string.Empty; 
                    paramSQLjclcost[8].Value = string.Empty; 
                    paramSQLjclcost[9].Value = 0; 
                    paramSQLjclcost[10].Value = string.Empty; 
                    paramSQLjclcost[11].Value = 0; 
                    paramSQLjclcost[12].Value = string.Empty; 
                    paramSQLjclcost[13].Value = string.Empty; 
                    paramSQLjclcost[14].Value = 0; 
                    paramSQLjclcost[15].Value = string.Empty; 
                    paramSQLjclcost[16].Value = 0; 
                    paramSQLjclcost[17].Value = string.Empty; 
                    paramSQLjclcost[18].Value = string.Empty; 
                    paramSQLjclcost[19].Value = 0; 
                    paramSQLjclcost[20].Value = string.Empty; 
                    paramSQLjclcost[21].Value = 0; 
                    paramSQLjclcost[22].Value = string.Empty; 
                    paramSQLjclcost[23].Value = string.Empty; 
                    paramSQLjclcost[24].Value = 0; 
                    paramSQLjclcost[25].Value = string.Empty; 
                    paramSQLjclcost[26].Value = 0; 
                    paramSQLjclcost[27].Value = string.Empty; 
                    paramSQLjclcost[28].Value = string.Empty; 
                    paramSQLjclcost[29].Value = 0; 
                    paramSQLjclcost[30].Value = string.Empty; 
                    paramSQLjclcost[31].Value = 0; 
                    paramSQLjclcost[32].Value = string.Empty; 
                    paramSQLjclcost[33].Value = string.Empty; 
                    paramSQLjclcost[34].Value = 0; 
                    paramSQLjclcost[35].Value = string.Empty; 
                    paramSQLjclcost[36].Value = 0; 
                    paramSQLjclcost[37].Value = string.Empty; 
                    paramSQLjclcost[38].Value = string.Empty; 
                    paramSQLjclcost[39].Value = 0; 
                    paramSQLjclcost[40].Value = string.Empty; 
                    paramSQLjclcost[41].Value = 0; 
                    paramSQLjclcost[42].Value = string.Empty; 
                    paramSQLjclcost[43].Value = string.Empty; 
                    paramSQLjclcost[44].Value = 0; 
                    paramSQLjclcost[45].Value = string.Empty; 
                    paramSQLjclcost[46].Value = 0; 
                    paramSQLjclcost[47].Value = string.Empty; 
                    paramSQLjclcost[48].Value = string.Empty; 
                    paramSQLjclcost[49].Value = 0; 
                    paramSQLjclcost[50].Value = string.Empty; 
                    paramSQLjclcost[51].Value = 0; 
                    paramSQLjclcost[52].Value = string.Empty; 
                    paramSQLjclcost[53].Value = 0; 
                    paramSQLjclcost[54].Value = string.Empty; 

				// Clearing the flags means Reread will not fetch again after the buffer has been
				// blanked.
				_status = false;
				_found = false;
			}


			/// <summary>
			/// Resets local state only. No SqlInterface call is made, the table number is kept, and
			/// the buffer values stay as they were.
			/// </summary>
			public override void Close ( )
			{
				_status = false;
				_found = false;
				_fileIsOpen = false;
				_openStatus = 0;
			}


			/// <summary>
			/// Deletes using the current buffer contents. Which row is matched is decided inside
			/// SqlInterface.SqlDeleteRecord.
			/// </summary>
			public override void Delete ( )
			{
                SqlInterface.SqlDeleteRecord ( ref paramSQLjclcost, _tableNumber );
				// The flags are cleared after the call whatever happened, so Reread stays idle
				// until a new Find or Save succeeds.
				_status = false;
				_found = false;
			}


			/// <summary>
			/// Each shorter FileDef overload fills the arguments it does not take with local
			/// dummies and forwards to the seven-argument version, so all of them share one
			/// implementation.
			/// </summary>
			public override void FileDef ( ref Int32 CurrentNumberOfRows )
			{
				Int32 MaximumNumberOfRows = 0;
				Int32 NumberOfColumns = 0;
				Int32 RowLength = 0;
				Int32 Flags = 0;
				Int32 FileVersion = 0;
				string CompressionTable = string.Empty;

				// Only CurrentNumberOfRows reaches the caller. The other values die with the
				// locals.
				FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
			}


			public override void FileDef ( ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows )
			{
				Int32 NumberOfColumns = 0;
				Int32 RowLength = 0;
				Int32 Flags = 0;
				Int32 FileVersion = 0;
				string CompressionTable = string.Empty;

				FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
			}


			public override void FileDef ( ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns )
			{
				Int32 RowLength = 0;
				Int32 Flags = 0;
				Int32 FileVersion = 0;
				string CompressionTable = string.Empty;

				FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
			}


			public override void FileDef ( ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength )
			{
				Int32 Flags = 0;
				Int32 FileVersion = 0;
				string CompressionTable = string.Empty;

				FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
			}


			public override void FileDef ( ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags )
			{
				Int32 FileVersion = 0;
				string CompressionTable = string.Empty;

				FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
			}


			public override void FileDef ( ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion )
			{
				string CompressionTable = string.Empty;

				FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
			}


			/// <summary>
			/// Flags, FileVersion and CompressionTable are overwritten with constants whatever the
			/// caller passed in. Only the four size values come from the database.
			/// </summary>
			public override void FileDef ( ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref string CompressionTable )
			{
				Flags = 0;
				FileVersion = 1;
				CompressionTable = string.Empty;

                // SqlGetTableStats fills the row count, maximum rows, column count and row length
                // for the handle set by Open. Before Open that handle is 0.
                SqlInterface.SqlGetTableStats ( _tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength );
			}


			/// <summary>
			/// Forwards with a dummy FileMode, so this shorter form shares the full version.
			/// </summary>
			public override void FileStat ( ref string Filename, ref Int32 OpenStatus )
			{
				Int32 FileMode = 0;

				FileStat ( ref Filename, ref OpenStatus, ref FileMode );
			}


			/// <summary>
			/// Reports cached fields only, with no database call. The status therefore reflects the
			/// last Open, Find, ZeroFile or Close on this object.
			/// </summary>
			public override void FileStat ( ref string Filename, ref Int32 OpenStatus, ref Int32 FileMode )
			{
				Filename = _fileName;
				OpenStatus = _openStatus;
				FileMode = _fileMode;
			}


			/// <summary>
			/// relativeOperator and index are passed unchanged to SqlInterface.SqlGetRecord, which
			/// chooses the comparison and key. On a hit, the row is loaded into the parameter
			/// array.
			/// </summary>
			public override void Find ( ref bool FOUND, Int32 relativeOperator, Int32 index )
			{
                _found = SqlInterface.SqlGetRecord ( ref paramSQLjclcost, _tableNumber, relativeOperator, index );
				_status = _found;

				// Only a hit moves _openStatus to 3. A miss leaves it as it was, for example 1
				// after Open.
				if ( _found == true )
				{
					_openStatus = 3;
				}

				// The result is also returned through FOUND, so callers can test it without
				// calling Found().
				FOUND = _found;
			}


			/// <summary>
			/// Must run before the other database methods, because they all use the table number
			/// set here.
			/// </summary>
			public override void Open ( )
			{
                // Uses the literal jclcost rather than _fileName, so changing one does not change
                // the other.
                _tableNumber = SqlInterface.SqlOpenTable ( "jclcost" );
				_fileIsOpen = true;
				_status = false;
				// _found is not reset here, so an earlier value stays visible to Found() and to
				// the last step of Reread.
				_openStatus = 1;
			}


			/// <summary>
			/// Empty override. Calling it changes neither the buffer nor the flags.
			/// </summary>
			public override void Relate ( )
			{
			}


			/// <summary>
			/// Refreshes the buffer from the database only if the last call left _status true.
			/// Otherwise no call is made.
			/// </summary>
			public override void Reread ( )
			{
				if ( _status == true )
                    _found = SqlInterface.SqlReread ( ref paramSQLjclcost, _tableNumber );

				// When the call is skipped, _status takes _found, which stays true if Open left a
				// true _found behind. After a call, both flags hold the new result.
				_status = _found;
			}


			/// <summary>
			/// Writes the whole parameter array. Whether that inserts or updates is decided by
			/// SqlPutRecord.
			/// </summary>
			public override void Save ( )
			{
				// The returned bool sets both flags. After a true result Reread can refresh the
				// saved row, and after a false one Reread does nothing.
				_found = SqlInterface.SqlPutRecord ( ref paramSQLjclcost, _tableNumber );
				_status = _found;
			}


            /// <summary>
            /// SqlUnlock takes no table number, so what it releases is decided entirely by the
            /// shared SqlInterface.
            /// </summary>
            public override void Unlock ( )
            {
                SqlInterface.SqlUnlock ( );
            }


			/// <summary>
			/// Empties the table through SqlTruncateTable and then blanks the buffer. The object
			/// stays open with status 1 but sits on no row.
			/// </summary>
			public override void ZeroFile ( )
			{
                // Whatever the truncate call returns, both flags end false two lines later.
                _found = SqlInterface.SqlTruncateTable ( _tableNumber );
				_status = false;
				_found = false;
				_openStatus = 1;
				Clear ( );
			}


            /// <summary>
            /// Appends the current buffer as a new row of dt. A table from CreateDataTable has
            /// columns built from the same parameter array.
            /// </summary>
            public void AddCurrentRowToTable ( ref System.Data.DataTable dt )
            {
                Utilities.AddCurrentRowToTable ( ref dt, ref paramSQLjclcost );
            }


			/// <summary>
			/// Looks the name up in SqlInterface's field names for _tableNumber, so before Open it
			/// searches under table 0.
			/// </summary>
			public bool Contains ( string ColumnName )
			{
                // The last argument is the column count: 55 parameters plus 0 overlap fields.
                return Utilities.Contains ( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjclcost.Length + overlapFieldNumbers.Length );
			}


            /// <summary>
            /// Builds a DataTable named after _fileName, with columns taken from the parameter
            /// array through Utilities.
            /// </summary>
            public System.Data.DataTable CreateDataTable ( )
            {
                return Utilities.CreateDataTable ( _fileName, ref paramSQLjclcost );
            }


			/// <summary>
			/// Returns the outcome stored in _found without contacting the database.
			/// </summary>
			public bool Found ( )
			{
				return _found;
			}


			/// <summary>
			/// MaxLength, Precision and Scale take their answer from the parameter array. Contains
			/// and Ordinal instead use the field names held by SqlInterface.
			/// </summary>
			public int MaxLength ( string ColumnName )
			{
                return Utilities.MaxLength ( ColumnName, ref paramSQLjclcost );
			}


			/// <summary>
			/// Passes the same column count as Contains, 55, along with the field names for this
			/// table number.
			/// </summary>
			public Int32 Ordinal ( string ColumnName )
			{
                return Utilities.Ordinal ( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjclcost.Length + overlapFieldNumbers.Length );
            }


			public int Precision ( string ColumnName )
			{
                return Utilities.Precision ( ColumnName, ref paramSQLjclcost );
			}


			public int Scale ( string ColumnName )
			{
                return Utilities.Scale ( ColumnName, ref paramSQLjclcost );
			}


			/// <summary>
			/// Returns the handle set by Open, or 0 before Open.
			/// </summary>
			public Int32 TableNumber ( )
			{
				return _tableNumber;
			}
        // The following are properties for the fields for each row.
			public Int32 RECNUM
			{
				// Convert.ToInt32 turns the stored value back into an int. After Clear it reads 0.
				get { return ( System.Convert.ToInt32 ( paramSQLjclcost[0].Value ) ); }
				set { paramSQLjclcost[0].Value = value; }
			}

			public string CODE
			{
				// String getters call ToString and then TrimEnd, so a stored "AB   " reads back as
				// "AB". Setters store the value as given, without trimming.
				get { return ( paramSQLjclcost[1].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[1].Value = value; }
			}

			public string DESCRIPTION
			{
				get { return ( paramSQLjclcost[2].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[2].Value = value; }
			}

			/// <summary>
			/// COST_TYPE_0 through DESC_0 form group 0 at indices 3 to 7. Each later group is
			/// shifted by 5.
			/// </summary>
			public string COST_TYPE_0
			{
				get { return ( paramSQLjclcost[3].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[3].Value = value; }
			}

			public decimal COST_OR_PCENT_0
			{
				// Decimal getters use Convert.ToDecimal, so the int 0 left by Clear reads as 0m
				// and a stored decimal comes back unchanged.
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[4].Value ) ); }
				set { paramSQLjclcost[4].Value = value; }
			}

			public string BILL_TYPE_0
			{
				get { return ( paramSQLjclcost[5].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[5].Value = value; }
			}

			public decimal BILL_OR_PCENT_0
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[6].Value ) ); }
				set { paramSQLjclcost[6].Value = value; }
			}

			public string DESC_0
			{
				get { return ( paramSQLjclcost[7].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[7].Value = value; }
			}

			public string COST_TYPE_1
			{
				get { return ( paramSQLjclcost[8].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[8].Value = value; }
			}

			public decimal COST_OR_PCENT_1
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[9].Value ) ); }
				set { paramSQLjclcost[9].Value = value; }
			}

			public string BILL_TYPE_1
			{
				get { return ( paramSQLjclcost[10].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[10].Value = value; }
			}

			public decimal BILL_OR_PCENT_1
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[11].Value ) ); }
				set { paramSQLjclcost[11].Value = value; }
			}

			public string DESC_1
			{
				get { return ( paramSQLjclcost[12].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[12].Value = value; }
			}

			public string COST_TYPE_2
			{
				get { return ( paramSQLjclcost[13].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[13].Value = value; }
			}

			public decimal COST_OR_PCENT_2
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[14].Value ) ); }
				set { paramSQLjclcost[14].Value = value; }
			}

			public string BILL_TYPE_2
			{
				get { return ( paramSQLjclcost[15].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[15].Value = value; }
			}

			public decimal BILL_OR_PCENT_2
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[16].Value ) ); }
				set { paramSQLjclcost[16].Value = value; }
			}

			public string DESC_2
			{
				get { return ( paramSQLjclcost[17].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[17].Value = value; }
			}

			public string COST_TYPE_3
			{
				get { return ( paramSQLjclcost[18].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[18].Value = value; }
			}

			public decimal COST_OR_PCENT_3
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[19].Value ) ); }
				set { paramSQLjclcost[19].Value = value; }
			}

			public string BILL_TYPE_3
			{
				get { return ( paramSQLjclcost[20].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[20].Value = value; }
			}

			public decimal BILL_OR_PCENT_3
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[21].Value ) ); }
				set { paramSQLjclcost[21].Value = value; }
			}

			public string DESC_3
			{
				get { return ( paramSQLjclcost[22].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[22].Value = value; }
			}

			public string COST_TYPE_4
			{
				get { return ( paramSQLjclcost[23].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[23].Value = value; }
			}

			public decimal COST_OR_PCENT_4
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[24].Value ) ); }
				set { paramSQLjclcost[24].Value = value; }
			}

			public string BILL_TYPE_4
			{
				get { return ( paramSQLjclcost[25].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[25].Value = value; }
			}

			public decimal BILL_OR_PCENT_4
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[26].Value ) ); }
				set { paramSQLjclcost[26].Value = value; }
			}

			public string DESC_4
			{
				get { return ( paramSQLjclcost[27].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[27].Value = value; }
			}

			public string COST_TYPE_5
			{
				get { return ( paramSQLjclcost[28].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[28].Value = value; }
			}

			public decimal COST_OR_PCENT_5
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[29].Value ) ); }
				set { paramSQLjclcost[29].Value = value; }
			}

			public string BILL_TYPE_5
			{
				get { return ( paramSQLjclcost[30].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[30].Value = value; }
			}

			public decimal BILL_OR_PCENT_5
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[31].Value ) ); }
				set { paramSQLjclcost[31].Value = value; }
			}

			public string DESC_5
			{
				get { return ( paramSQLjclcost[32].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[32].Value = value; }
			}

			public string COST_TYPE_6
			{
				get { return ( paramSQLjclcost[33].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[33].Value = value; }
			}

			public decimal COST_OR_PCENT_6
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[34].Value ) ); }
				set { paramSQLjclcost[34].Value = value; }
			}

			public string BILL_TYPE_6
			{
				get { return ( paramSQLjclcost[35].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[35].Value = value; }
			}

			public decimal BILL_OR_PCENT_6
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[36].Value ) ); }
				set { paramSQLjclcost[36].Value = value; }
			}

			public string DESC_6
			{
				get { return ( paramSQLjclcost[37].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[37].Value = value; }
			}

			public string COST_TYPE_7
			{
				get { return ( paramSQLjclcost[38].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[38].Value = value; }
			}

			public decimal COST_OR_PCENT_7
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[39].Value ) ); }
				set { paramSQLjclcost[39].Value = value; }
			}

			public string BILL_TYPE_7
			{
				get { return ( paramSQLjclcost[40].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[40].Value = value; }
			}

			public decimal BILL_OR_PCENT_7
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[41].Value ) ); }
				set { paramSQLjclcost[41].Value = value; }
			}

			public string DESC_7
			{
				get { return ( paramSQLjclcost[42].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[42].Value = value; }
			}

			public string COST_TYPE_8
			{
				get { return ( paramSQLjclcost[43].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[43].Value = value; }
			}

			public decimal COST_OR_PCENT_8
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[44].Value ) ); }
				set { paramSQLjclcost[44].Value = value; }
			}

			public string BILL_TYPE_8
			{
				get { return ( paramSQLjclcost[45].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[45].Value = value; }
			}

			public decimal BILL_OR_PCENT_8
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[46].Value ) ); }
				set { paramSQLjclcost[46].Value = value; }
			}

			public string DESC_8
			{
				get { return ( paramSQLjclcost[47].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[47].Value = value; }
			}

			/// <summary>
			/// Group 9 is the last, spanning indices 48 to 52: 3 + 5 × 9 = 48 through 7 + 5 × 9 =
			/// 52.
			/// </summary>
			public string COST_TYPE_9
			{
				get { return ( paramSQLjclcost[48].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[48].Value = value; }
			}

			public decimal COST_OR_PCENT_9
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[49].Value ) ); }
				set { paramSQLjclcost[49].Value = value; }
			}

			public string BILL_TYPE_9
			{
				get { return ( paramSQLjclcost[50].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[50].Value = value; }
			}

			public decimal BILL_OR_PCENT_9
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[51].Value ) ); }
				set { paramSQLjclcost[51].Value = value; }
			}

			public string DESC_9
			{
				get { return ( paramSQLjclcost[52].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[52].Value = value; }
			}

			/// <summary>
			/// EDIT_STATUS is a Decimal parameter, so its property works in decimal rather than
			/// int.
			/// </summary>
			public decimal EDIT_STATUS
			{
				get { return ( System.Convert.ToDecimal ( paramSQLjclcost[53].Value ) ); }
				set { paramSQLjclcost[53].Value = value; }
			}

			/// <summary>
			/// SPARE_STR is the last column, at index 54, and its getter trims like the other text
			/// fields.
			/// </summary>
			public string SPARE_STR
			{
				get { return ( paramSQLjclcost[54].Value.ToString ( ).TrimEnd ( ) ); }
				set { paramSQLjclcost[54].Value = value; }
			}

		/// <summary>
		/// Index i is the same slot as parameter i, so this[23] and COST_TYPE_4 read and write the
		/// same value.
		/// </summary>
		public object this[int index]
		{
			get
			{
				// Each case repeats the conversion of the matching property: Int32 for 0, decimal
				// for the number slots and a trimmed string for the text slots.
				switch ( index )
				{
					case 0:
			            return ( System.Convert.ToInt32 ( paramSQLjclcost[0].Value ) );

					case 1:
			            return ( paramSQLjclcost[1].Value.ToString ( ).TrimEnd ( ) );

					case 2:
			            return ( paramSQLjclcost[2].Value.ToString ( ).TrimEnd ( ) );

					case 3:
			            return ( paramSQLjclcost[3].Value.ToString ( ).TrimEnd ( ) );

					case 4:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[4].Value ) );

					case 5:
			            return ( paramSQLjclcost[5].Value.ToString ( ).TrimEnd ( ) );

					case 6:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[6].Value ) );

					case 7:
			            return ( paramSQLjclcost[7].Value.ToString ( ).TrimEnd ( ) );

					case 8:
			            return ( paramSQLjclcost[8].Value.ToString ( ).TrimEnd ( ) );

					case 9:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[9].Value ) );

					case 10:
			            return ( paramSQLjclcost[10].Value.ToString ( ).TrimEnd ( ) );

					case 11:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[11].Value ) );

					case 12:
			            return ( paramSQLjclcost[12].Value.ToString ( ).TrimEnd ( ) );

					case 13:
			            return ( paramSQLjclcost[13].Value.ToString ( ).TrimEnd ( ) );

					case 14:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[14].Value ) );

					case 15:
			            return ( paramSQLjclcost[15].Value.ToString ( ).TrimEnd ( ) );

					case 16:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[16].Value ) );

					case 17:
			            return ( paramSQLjclcost[17].Value.ToString ( ).TrimEnd ( ) );

					case 18:
			            return ( paramSQLjclcost[18].Value.ToString ( ).TrimEnd ( ) );

					case 19:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[19].Value ) );

					case 20:
			            return ( paramSQLjclcost[20].Value.ToString ( ).TrimEnd ( ) );

					case 21:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[21].Value ) );

					case 22:
			            return ( paramSQLjclcost[22].Value.ToString ( ).TrimEnd ( ) );

					case 23:
			            return ( paramSQLjclcost[23].Value.ToString ( ).TrimEnd ( ) );

					case 24:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[24].Value ) );

					case 25:
			            return ( paramSQLjclcost[25].Value.ToString ( ).TrimEnd ( ) );

					case 26:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[26].Value ) );

					case 27:
			            return ( paramSQLjclcost[27].Value.ToString ( ).TrimEnd ( ) );

					case 28:
			            return ( paramSQLjclcost[28].Value.ToString ( ).TrimEnd ( ) );

					case 29:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[29].Value ) );

					case 30:
			            return ( paramSQLjclcost[30].Value.ToString ( ).TrimEnd ( ) );

					case 31:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[31].Value ) );

					case 32:
			            return ( paramSQLjclcost[32].Value.ToString ( ).TrimEnd ( ) );

					case 33:
			            return ( paramSQLjclcost[33].Value.ToString ( ).TrimEnd ( ) );

					case 34:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[34].Value ) );

					case 35:
			            return ( paramSQLjclcost[35].Value.ToString ( ).TrimEnd ( ) );

					case 36:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[36].Value ) );

					case 37:
			            return ( paramSQLjclcost[37].Value.ToString ( ).TrimEnd ( ) );

					case 38:
			            return ( paramSQLjclcost[38].Value.ToString ( ).TrimEnd ( ) );

					case 39:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[39].Value ) );

					case 40:
			            return ( paramSQLjclcost[40].Value.ToString ( ).TrimEnd ( ) );

					case 41:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[41].Value ) );

					case 42:
			            return ( paramSQLjclcost[42].Value.ToString ( ).TrimEnd ( ) );

					case 43:
			            return ( paramSQLjclcost[43].Value.ToString ( ).TrimEnd ( ) );

					case 44:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[44].Value ) );

					case 45:
			            return ( paramSQLjclcost[45].Value.ToString ( ).TrimEnd ( ) );

					case 46:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[46].Value ) );

					case 47:
			            return ( paramSQLjclcost[47].Value.ToString ( ).TrimEnd ( ) );

					case 48:
			            return ( paramSQLjclcost[48].Value.ToString ( ).TrimEnd ( ) );

					case 49:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[49].Value ) );

					case 50:
			            return ( paramSQLjclcost[50].Value.ToString ( ).TrimEnd ( ) );

					case 51:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[51].Value ) );

					case 52:
			            return ( paramSQLjclcost[52].Value.ToString ( ).TrimEnd ( ) );

					case 53:
			            return ( System.Convert.ToDecimal ( paramSQLjclcost[53].Value ) );

					case 54:
			            return ( paramSQLjclcost[54].Value.ToString ( ).TrimEnd ( ) );

					// An index outside 0 to 54, such as -1 or 55, returns string.Empty instead of
					// throwing. That result looks the same as an empty text column.
					default:
						return string.Empty;
				}
			}


			// Stores value with no conversion or type check. For example, a non-numeric string put
			// in slot 4 is accepted here, and only reading this[4] or COST_OR_PCENT_0 fails inside
			// Convert.ToDecimal.
			set
			{
				switch ( index )
				{
					case 0:
						paramSQLjclcost[0].Value = value; 
						break;

					case 1:
						paramSQLjclcost[1].Value = value; 
						break;

					case 2:
						paramSQLjclcost[2].Value = value; 
						break;

					case 3:
						paramSQLjclcost[3].Value = value; 
						break;

					case 4:
						paramSQLjclcost[4].Value = value; 
						break;

					case 5:
						paramSQLjclcost[5].Value = value; 
						break;

					case 6:
						paramSQLjclcost[6].Value = value; 
						break;

					case 7:
						paramSQLjclcost[7].Value = value; 
						break;

					case 8:
						paramSQLjclcost[8].Value = value; 
						break;

					case 9:
						paramSQLjclcost[9].Value = value; 
						break;

					case 10:
						paramSQLjclcost[10].Value = value; 
						break;

					case 11:
						paramSQLjclcost[11].Value = value; 
						break;

					case 12:
						paramSQLjclcost[12].Value = value; 
						break;

					case 13:
						paramSQLjclcost[13].Value = value; 
						break;

					case 14:
						paramSQLjclcost[14].Value = value; 
						break;

					case 15:
						paramSQLjclcost[15].Value = value; 
						break;

					case 16:
						paramSQLjclcost[16].Value = value; 
						break;

					case 17:
						paramSQLjclcost[17].Value = value; 
						break;

					case 18:
						paramSQLjclcost[18].Value = value; 
						break;

					case 19:
						paramSQLjclcost[19].Value = value; 
						break;

					case 20:
						paramSQLjclcost[20].Value = value; 
						break;

					case 21:
						paramSQLjclcost[21].Value = value; 
						break;

					case 22:
						paramSQLjclcost[22].Value = value; 
						break;

					case 23:
						paramSQLjclcost[23].Value = value; 
						break;

					case 24:
						paramSQLjclcost[24].Value = value; 
						break;

					case 25:
						paramSQLjclcost[25].Value = value; 
						break;

					case 26:
						paramSQLjclcost[26].Value = value; 
						break;

					case 27:
						paramSQLjclcost[27].Value = value; 
						break;

					case 28:
						paramSQLjclcost[28].Value = value; 
						break;

					case 29:
						paramSQLjclcost[29].Value = value; 
						break;

					case 30:
						paramSQLjclcost[30].Value = value; 
						break;

					case 31:
						paramSQLjclcost[31].Value = value; 
						break;

					case 32:
						paramSQLjclcost[32].Value = value; 
						break;

					case 33:
						paramSQLjclcost[33].Value = value; 
						break;

					case 34:
						paramSQLjclcost[34].Value = value; 
						break;

					case 35:
						paramSQLjclcost[35].Value = value; 
						break;

					case 36:
						paramSQLjclcost[36].Value = value; 
						break;

					case 37:
						paramSQLjclcost[37].Value = value; 
						break;

					case 38:
						paramSQLjclcost[38].Value = value; 
						break;

					case 39:
						paramSQLjclcost[39].Value = value; 
						break;

					case 40:
						paramSQLjclcost[40].Value = value; 
						break;

					case 41:
						paramSQLjclcost[41].Value = value; 
						break;

					case 42:
						paramSQLjclcost[42].Value = value; 
						break;

					case 43:
						paramSQLjclcost[43].Value = value; 
						break;

					case 44:
						paramSQLjclcost[44].Value = value; 
						break;

					case 45:
						paramSQLjclcost[45].Value = value; 
						break;

					case 46:
						paramSQLjclcost[46].Value = value; 
						break;

					case 47:
						paramSQLjclcost[47].Value = value; 
						break;

					case 48:
						paramSQLjclcost[48].Value = value; 
						break;

					case 49:
						paramSQLjclcost[49].Value = value; 
						break;

					case 50:
						paramSQLjclcost[50].Value = value; 
						break;

					case 51:
						paramSQLjclcost[51].Value = value; 
						break;

					case 52:
						paramSQLjclcost[52].Value = value; 
						break;

					case 53:
						paramSQLjclcost[53].Value = value; 
						break;

					// There is no default case, so setting an index outside 0 to 54 changes
					// nothing and raises no error.
					case 54:
						paramSQLjclcost[54].Value = value; 
						break;

				}
			}
		}
		}
	}
