/*
 * Holds one arrecode row in an array of five SQL parameters that doubles as the record buffer. The
 * typed properties and the integer indexer read and write the parameter values, and Find, Save,
 * Delete and Reread pass the whole array by ref to SqlInterface. Open must run first, because it
 * supplies the table number that every later table call passes on. _found and _status follow the
 * outcome of the last record call, and Reread only goes back to the database while _status is
 * true. A sixth, derived column, DESCRIPTION, joins the two ten-character description parameters
 * into one twenty-character string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Brarara
{
    public class Arrecode : AbstractTable
    {
        /// <summary>
        /// Shared gateway handed in by ref through the constructor; the table, record and lock
        /// calls below all go through it.
        /// </summary>
        internal SqlInterface SqlInterface;

        internal bool _fileIsOpen;
        /// <summary>
        /// True after a Find, Save or Reread that succeeded; Clear, Close, Delete and ZeroFile set
        /// it back to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Follows _found after Find, Save and Reread; Reread checks it to decide whether there is
        /// a current record to reload.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Set by Open from SqlOpenTable; it stays 0 until then, so table calls made before Open
        /// pass 0.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// 0 at construction and after Close, 1 after Open or ZeroFile, 3 after a Find that
        /// succeeds; FileStat reports it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
    
        /// <summary>
        /// Array position is column number: 0 RECNUM, 1 to 3 the strings, 4 COLUMN_ORDER. The
        /// indexer and Clear use the same positions.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLarrecode = new System.Data.SqlClient.SqlParameter[5]; 
        
        

        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        internal string _fileName = "arrecode";
            
        /// <summary>
        /// Column 5 is the derived DESCRIPTION, numbered right after the five stored columns.
        /// Contains and Ordinal add this array's length to the parameter count, giving 5 + 1 = 6
        /// columns.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]
		{
		5, //DESCRIPTION
		}; 
        


        public Arrecode (ref SqlInterface SQLInt)
        {

            SqlInterface = SQLInt;

			// The VarChar sizes given here (6 and 10) cap the string parameters sent to the
			// database.
			paramSQLarrecode[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
			paramSQLarrecode[1] = new System.Data.SqlClient.SqlParameter("@REASON_CODE", System.Data.SqlDbType.VarChar, 6);
			paramSQLarrecode[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION_1", System.Data.SqlDbType.VarChar, 10);
			paramSQLarrecode[3] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION_2", System.Data.SqlDbType.VarChar, 10);
			paramSQLarrecode[4] = new System.Data.SqlClient.SqlParameter("@COLUMN_ORDER", System.Data.SqlDbType.Decimal);


			// SqlParameter.Value starts as null and the string getters call ToString on it, so
			// Clear seeds empty strings and zeros before any property can be read.
			Clear();				

        }

			public int RECNUM {

				get {return Convert.ToInt32(paramSQLarrecode[0].Value);}
				set {paramSQLarrecode[0].Value = value;}

			}
			public string REASON_CODE {


				// Getters trim trailing spaces, so the padding that DESCRIPTION writes into the
				// stored strings is not seen through these properties; setters store the value as
				// given.
				get { return paramSQLarrecode[1].Value.ToString().TrimEnd();}
				set {paramSQLarrecode[1].Value = value;}


			}
			public string DESCRIPTION_1 {


				get { return paramSQLarrecode[2].Value.ToString().TrimEnd();}
				set {paramSQLarrecode[2].Value = value;}


			}
			public string DESCRIPTION_2 {


				get { return paramSQLarrecode[3].Value.ToString().TrimEnd();}
				set {paramSQLarrecode[3].Value = value;}


			}
			public Decimal COLUMN_ORDER {

				get {return Convert.ToDecimal(paramSQLarrecode[4].Value);}
				set {paramSQLarrecode[4].Value = value;}

			}
			#region Overlaps
				/*DESCRIPTION		read/write*/
				public string DESCRIPTION
				{
				// Pads DESCRIPTION_1 to exactly 10 characters and appends DESCRIPTION_2 without
				// its trailing spaces, e.g. "RETURNED" and "DAMAGED" give "RETURNED  DAMAGED".
				get {return DESCRIPTION_1.PadRight(10).Substring(0,10)+
				DESCRIPTION_2.PadRight(10).Substring(0,10).TrimEnd();}

				// The value is padded to 20; characters 0 to 9 go to DESCRIPTION_1 and 10 to 19 to
				// DESCRIPTION_2, each stored as exactly 10 characters. "WRONG ITEM SHIPPED" gives
				// "WRONG ITEM" and " SHIPPED  ", and the getter rebuilds the same text. A null
				// value throws on ToString.
				set {
				DESCRIPTION_1 = DESCRIPTION_1.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
				DESCRIPTION_2 = DESCRIPTION_2.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);}



				}


			#endregion


    		/// <summary>
    		/// Columns 0 to 5 by number, in the same order as the parameter array plus the derived
    		/// column; any other index reads as an empty string and ignores writes.
    		/// </summary>
    		public object this[int index] 
			{
			get{
			switch (index)
			{
			case 0: return  Convert.ToInt32(paramSQLarrecode[0].Value);	
			case 1: return  paramSQLarrecode[1].Value.ToString().TrimEnd();	
			case 2: return  paramSQLarrecode[2].Value.ToString().TrimEnd();	
			case 3: return  paramSQLarrecode[3].Value.ToString().TrimEnd();	
			case 4: return  Convert.ToDecimal(paramSQLarrecode[4].Value);	
			case 5: return DESCRIPTION_1.PadRight(10).Substring(0,10)+
					DESCRIPTION_2.PadRight(10).Substring(0,10).TrimEnd();
			default: return string.Empty;
			}
			}
			set{
			switch (index)
			{
			// Stores the object without conversion, so the getter's Convert call later throws if
			// the value cannot be read as a number.
			case 0: 
			{paramSQLarrecode[0].Value = value;
			return;}
			case 1: 
			{paramSQLarrecode[1].Value = value;
			return;}
			case 2: 
			{paramSQLarrecode[2].Value = value;
			return;}
			case 3: 
			{paramSQLarrecode[3].Value = value;
			return;}
			case 4: 
			{paramSQLarrecode[4].Value = value;
			return;}

			case 5: 
				{DESCRIPTION_1 = DESCRIPTION_1.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
				DESCRIPTION_2 = DESCRIPTION_2.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
				return;}

			default: return;
			}
			}
			}

		/// <summary>
		/// Resets only the buffer and the record flags; the table number and open status stay, so
		/// the object can go straight into another Find or Save.
		/// </summary>
		public override void Clear()
        {
			paramSQLarrecode[0].Value = 0;
			paramSQLarrecode[1].Value = string.Empty;
			paramSQLarrecode[2].Value = string.Empty;
			paramSQLarrecode[3].Value = string.Empty;
			paramSQLarrecode[4].Value = 0;

			_status = false;
			_found = false;}
        
        /// <summary>
        /// Nothing is sent to SqlInterface and _tableNumber is kept; only the local state returns
        /// to its unopened values.
        /// </summary>
        public override void Close()
        {
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;}

        /// <summary>
        /// The whole buffer is handed over to pick the row. Both flags are cleared whatever the
        /// call returns, so a following Reread does nothing.
        /// </summary>
        public override void Delete()
        {
           SqlInterface.SqlDeleteRecord(ref paramSQLarrecode, _tableNumber);
           _status = false;
           _found = false;
        }

        /// <summary>
        /// Each shorter overload fills the outputs it does not expose with locals and calls the
        /// seven-argument form.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
        int MaximumNumberOfRows=0;
        int NumberOfColumns=0;
        int RowLength=0;
        int Flags=0;
        int FileVersion=0;
        string CompressionTable=string.Empty;

		    FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {

			int NumberOfColumns=0;
			int RowLength=0;
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows , ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{

			int RowLength=0;
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows , ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {

			int FileVersion=0;
			string CompressionTable=string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {

			string CompressionTable=string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
			// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty; only the four
			// counts come from SqlGetTableStats for the table Open returned.
			Flags = 0;

			FileVersion = 1;

			CompressionTable = string.Empty;

		    SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

		}		

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
			// Local sink for the mode, which this overload does not return.
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
	
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
			

	   		// relativeOperator and index pass through unchanged. The array goes by ref, so values
	   		// SqlGetRecord places in it become the current record. A miss leaves _openStatus as it
	   		// was.
	   		_found = SqlInterface.SqlGetRecord(ref paramSQLarrecode, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				_openStatus = 3;
			}
			
			FOUND = _found;
		}
	
        public override void Open()
        {

           // The table name is a fixed string here, not _fileName.
           _tableNumber = SqlInterface.SqlOpenTable("arrecode");
            _fileIsOpen = true;
           _status = false;
            _openStatus = 1;
		}
	
        public override void Relate()
        {
            //Not relevant to SQL version
            }
	
        public override void Reread()
        {

			// Without a current record the call is skipped, and _status then copies the old
			// _found, which Clear, Delete and ZeroFile have already set to false.
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLarrecode,_tableNumber);
			}

            _status = _found;
			
		}
	
        public override void Save()
        {

	  	    // The result of the put becomes both flags, so a Reread straight after a Save that
	  	    // succeeded goes back to the database.
	  	    _found = SqlInterface.SqlPutRecord(ref paramSQLarrecode, _tableNumber);
			_status = _found;
			
		}
	
        public override void Unlock()
        {

            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
           // Clear runs after the truncate so the buffer is emptied too, and _openStatus returns
           // to 1 as after Open.
           _found = SqlInterface.SqlTruncateTable(_tableNumber);
           _status = false;
           _found = false;
           _openStatus = 1;
           Clear();

        }		

        public void AddCurrentRowToTable(ref System.Data.DataTable dt) 
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt,ref paramSQLarrecode);
        }
        public bool Contains(string ColumnName)
        {
            // The count of 6 covers the five stored columns and DESCRIPTION, matching the
            // indexer's range.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarrecode.Length + overlapFieldNumbers.Length);
        }

        public System.Data.DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName,ref paramSQLarrecode);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale receive only this class's parameter array, not the
            // database gateway.
            return Brarara.Utilities.MaxLength(ColumnName,ref paramSQLarrecode);

        }

      public int Ordinal(string ColumnName)
        {
          return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarrecode.Length + overlapFieldNumbers.Length);
      }
        
        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName,ref paramSQLarrecode);

        }

        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLarrecode);

        }
        public int TableNumber()
        {
            return _tableNumber;
        }



    }

}
