/*
 * Holds one arretemp row in an array of thirteen SQL parameters that serves as the record buffer.
 * Typed properties and an integer indexer read and write the parameter values, and Find, Save,
 * Delete and Reread pass the whole array by ref to SqlInterface. Open has to come first, since the
 * table number it returns is passed to every later table call. _found and _status track the last
 * record call, and Reread only reloads while _status is true. Three derived columns, numbered 13
 * to 15, are each built from the last three characters of one stored string and the first seven of
 * the next, and writing one rewrites those slices in both stored columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Brarara
{
    public class Arretemp : AbstractTable
	{
        /// <summary>
        /// Gateway given by ref to the constructor and kept for the object's life; every table,
        /// record and lock call below uses it.
        /// </summary>
        internal SqlInterface SqlInterface;

        internal bool _fileIsOpen;
        /// <summary>
        /// Set by Find, Save and Reread; Clear, Close, Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Copies _found after Find, Save and Reread and tells Reread whether a current record
        /// exists.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// 0 until Open assigns the number from SqlOpenTable.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// 0 when new or closed, 1 after Open or ZeroFile, 3 once a Find succeeds; FileStat hands
        /// it out.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
    
        /// <summary>
        /// Array position equals column number: 0 RECNUM, 1 to 10 strings, 11 QUANTITY, 12 VALUE.
        /// Clear and the indexer use the same order.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLarretemp = new System.Data.SqlClient.SqlParameter[13]; 
        
        

        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        internal string _fileName = "arretemp";
            
        /// <summary>
        /// Column numbers of the three derived columns, placed after the thirteen stored ones.
        /// Contains and Ordinal add this array's length of 3 to the 13 parameters, giving 16.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]
		{
		13, //CUSTOMER_NAME_O
		14, //STOCK_CODE_O
		15, //ALT_STK_CODE_O
		}; 
        


        public Arretemp (ref SqlInterface SQLInt)
        {

            SqlInterface = SQLInt;

			// Names and types are fixed once here; the VarChar sizes bound each string sent, from
			// 5 for the codes up to 60 for STOCK_DESC.
			paramSQLarretemp[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
			paramSQLarretemp[1] = new System.Data.SqlClient.SqlParameter("@SALESMAN_CODE", System.Data.SqlDbType.VarChar, 5);
			paramSQLarretemp[2] = new System.Data.SqlClient.SqlParameter("@PERSON_NAME", System.Data.SqlDbType.VarChar, 20);
			paramSQLarretemp[3] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
			paramSQLarretemp[4] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
			paramSQLarretemp[5] = new System.Data.SqlClient.SqlParameter("@ALT_STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
			paramSQLarretemp[6] = new System.Data.SqlClient.SqlParameter("@STOCK_DESC", System.Data.SqlDbType.VarChar, 60);
			paramSQLarretemp[7] = new System.Data.SqlClient.SqlParameter("@CUSTOMER_CODE", System.Data.SqlDbType.VarChar, 10);
			paramSQLarretemp[8] = new System.Data.SqlClient.SqlParameter("@CUSTOMER_NAME", System.Data.SqlDbType.VarChar, 35);
			paramSQLarretemp[9] = new System.Data.SqlClient.SqlParameter("@REASON_CODE", System.Data.SqlDbType.VarChar, 6);
			paramSQLarretemp[10] = new System.Data.SqlClient.SqlParameter("@REASON_SUBCODE", System.Data.SqlDbType.VarChar, 6);
			paramSQLarretemp[11] = new System.Data.SqlClient.SqlParameter("@QUANTITY", System.Data.SqlDbType.Decimal);
			paramSQLarretemp[12] = new System.Data.SqlClient.SqlParameter("@VALUE", System.Data.SqlDbType.Decimal);


			// SqlParameter.Value starts as null and the getters call ToString or Convert on it, so
			// Clear runs now to give every column an empty string or zero.
			Clear();				

        }

			public int RECNUM {

				get {return Convert.ToInt32(paramSQLarretemp[0].Value);}
				set {paramSQLarretemp[0].Value = value;}

			}
			public string SALESMAN_CODE {


				// Trailing spaces are trimmed on read, so the padding the derived setters leave in
				// the stored strings stays hidden here; writes store the value as given.
				get { return paramSQLarretemp[1].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[1].Value = value;}


			}
			public string PERSON_NAME {


				get { return paramSQLarretemp[2].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[2].Value = value;}


			}
			public string WAREHOUSE {


				get { return paramSQLarretemp[3].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[3].Value = value;}


			}
			public string STOCK_CODE {


				get { return paramSQLarretemp[4].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[4].Value = value;}


			}
			public string ALT_STOCK_CODE {


				get { return paramSQLarretemp[5].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[5].Value = value;}


			}
			public string STOCK_DESC {


				get { return paramSQLarretemp[6].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[6].Value = value;}


			}
			public string CUSTOMER_CODE {


				get { return paramSQLarretemp[7].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[7].Value = value;}


			}
			public string CUSTOMER_NAME {


				get { return paramSQLarretemp[8].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[8].Value = value;}


			}
			public string REASON_CODE {


				get { return paramSQLarretemp[9].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[9].Value = value;}


			}
			public string REASON_SUBCODE {


				get { return paramSQLarretemp[10].Value.ToString().TrimEnd();}
				set {paramSQLarretemp[10].Value = value;}


			}
			public Decimal QUANTITY {

				// Convert.ToDecimal reads whatever object sits in Value, including values the
				// indexer stored without conversion; a value it cannot convert throws.
				get {return Convert.ToDecimal(paramSQLarretemp[11].Value);}
				set {paramSQLarretemp[11].Value = value;}

			}
			public Decimal VALUE {

				get {return Convert.ToDecimal(paramSQLarretemp[12].Value);}
				set {paramSQLarretemp[12].Value = value;}

			}
			#region Overlaps
				/*CUSTOMER_NAME_O		read/write*/
				public string CUSTOMER_NAME_O
				{
				// Characters 7 to 9 of CUSTOMER_CODE padded to 10, then the first 7 of
				// CUSTOMER_NAME with trailing spaces trimmed. Code "ABC0001234" and name "SMITHSON
				// LTD" give "234SMITHSO".
				get {return CUSTOMER_CODE.PadRight(10).Substring(7,3)+
				CUSTOMER_NAME.PadRight(35).Substring(0,7).TrimEnd();}

				// The value is padded to 10 and anything past that is dropped. Characters 0 to 2
				// replace positions 7 to 9 of the code, and 3 to 9 replace the first 7 of the
				// name; the rest of each field is kept. With the values above, "999JONESXX" gives
				// code "ABC0001999" and name "JONESXXN LTD". A null value throws on ToString.
				set {
				CUSTOMER_CODE = CUSTOMER_CODE.PadRight(10).Remove(7,3).Insert(7,value.ToString().PadRight(10).Substring(0, 3)).Substring(0, 10);
				CUSTOMER_NAME = CUSTOMER_NAME.PadRight(35).Remove(0,7).Insert(0,value.ToString().PadRight(10).Substring(3, 7)).Substring(0, 35);}



				}

				/*STOCK_CODE_O		read/write*/
				public string STOCK_CODE_O
				{
				// Characters 2 to 4 of WAREHOUSE padded to 5, then the first 7 of STOCK_CODE;
				// warehouse "WH123" and stock "AB12345678" give "123AB12345".
				get {return WAREHOUSE.PadRight(5).Substring(2,3)+
				STOCK_CODE.PadRight(25).Substring(0,7).TrimEnd();}

				// Same split as CUSTOMER_NAME_O: the first 3 characters of the padded value go to
				// warehouse positions 2 to 4, and the next 7 replace the start of STOCK_CODE.
				// WAREHOUSE keeps length 5 and STOCK_CODE keeps length 25.
				set {
				WAREHOUSE = WAREHOUSE.PadRight(5).Remove(2,3).Insert(2,value.ToString().PadRight(10).Substring(0, 3)).Substring(0, 5);
				STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0,7).Insert(0,value.ToString().PadRight(10).Substring(3, 7)).Substring(0, 25);}



				}

				/*ALT_STK_CODE_O		read/write*/
				public string ALT_STK_CODE_O
				{
				// Characters 22 to 24 of STOCK_CODE padded to 25, then the first 7 of
				// ALT_STOCK_CODE. It shares STOCK_CODE with STOCK_CODE_O, but the two use separate
				// slices, 0 to 6 and 22 to 24.
				get {return STOCK_CODE.PadRight(25).Substring(22,3)+
				ALT_STOCK_CODE.PadRight(25).Substring(0,7).TrimEnd();}

				// Writing here changes only positions 22 to 24 of STOCK_CODE, so a STOCK_CODE_O
				// write made before it is not overwritten, and the reverse also holds.
				set {
				STOCK_CODE = STOCK_CODE.PadRight(25).Remove(22,3).Insert(22,value.ToString().PadRight(10).Substring(0, 3)).Substring(0, 25);
				ALT_STOCK_CODE = ALT_STOCK_CODE.PadRight(25).Remove(0,7).Insert(0,value.ToString().PadRight(10).Substring(3, 7)).Substring(0, 25);}



				}


			#endregion


    		/// <summary>
    		/// Columns 0 to 15: the thirteen parameters in array order, then the three derived
    		/// columns with the same logic as their properties. Out-of-range reads give an empty
    		/// string and writes are ignored.
    		/// </summary>
    		public object this[int index] 
			{
			get{
			switch (index)
			{
			case 0: return  Convert.ToInt32(paramSQLarretemp[0].Value);	
			case 1: return  paramSQLarretemp[1].Value.ToString().TrimEnd();	
			case 2: return  paramSQLarretemp[2].Value.ToString().TrimEnd();	
			case 3: return  paramSQLarretemp[3].Value.ToString().TrimEnd();	
			case 4: return  paramSQLarretemp[4].Value.ToString().TrimEnd();	
			case 5: return  paramSQLarretemp[5].Value.ToString().TrimEnd();	
			case 6: return  paramSQLarretemp[6].Value.ToString().TrimEnd();	
			case 7: return  paramSQLarretemp[7].Value.ToString().TrimEnd();	
			case 8: return  paramSQLarretemp[8].Value.ToString().TrimEnd();	
			case 9: return  paramSQLarretemp[9].Value.ToString().TrimEnd();	
			case 10: return  paramSQLarretemp[10].Value.ToString().TrimEnd();	
			case 11: return  Convert.ToDecimal(paramSQLarretemp[11].Value);	
			case 12: return  Convert.ToDecimal(paramSQLarretemp[12].Value);	

			case 13: return  CUSTOMER_CODE.PadRight(10).Substring(7,3)+
				CUSTOMER_NAME.PadRight(35).Substring(0,7).TrimEnd();
			case 14: return  WAREHOUSE.PadRight(5).Substring(2,3)+
				STOCK_CODE.PadRight(25).Substring(0,7).TrimEnd();
			case 15: return  STOCK_CODE.PadRight(25).Substring(22,3)+
				ALT_STOCK_CODE.PadRight(25).Substring(0,7).TrimEnd();
			default: return string.Empty;
			}
			}
			set{
			switch (index)
			{
			// Stored columns take the object without conversion or length checks; the getter for
			// an int or decimal column throws later if the value is not numeric.
			case 0: 
			{paramSQLarretemp[0].Value = value;
			return;}
			case 1: 
			{paramSQLarretemp[1].Value = value;
			return;}
			case 2: 
			{paramSQLarretemp[2].Value = value;
			return;}
			case 3: 
			{paramSQLarretemp[3].Value = value;
			return;}
			case 4: 
			{paramSQLarretemp[4].Value = value;
			return;}
			case 5: 
			{paramSQLarretemp[5].Value = value;
			return;}
			case 6: 
			{paramSQLarretemp[6].Value = value;
			return;}
			case 7: 
			{paramSQLarretemp[7].Value = value;
			return;}
			case 8: 
			{paramSQLarretemp[8].Value = value;
			return;}
			case 9: 
			{paramSQLarretemp[9].Value = value;
			return;}
			case 10: 
			{paramSQLarretemp[10].Value = value;
			return;}
			case 11: 
			{paramSQLarretemp[11].Value = value;
			return;}
			case 12: 
			{paramSQLarretemp[12].Value = value;
			return;}

				// Each derived case repeats its property's setter, so changes to a slice rule must
				// be made in both places.
				case 13: 
				{CUSTOMER_CODE = CUSTOMER_CODE.PadRight(10).Remove(7,3).Insert(7,value.ToString().PadRight(10).Substring(0, 3)).Substring(0, 10);
				CUSTOMER_NAME = CUSTOMER_NAME.PadRight(35).Remove(0,7).Insert(0,value.ToString().PadRight(10).Substring(3, 7)).Substring(0, 35);
				return;}
				case 14: 
				{WAREHOUSE = WAREHOUSE.PadRight(5).Remove(2,3).Insert(2,value.ToString().PadRight(10).Substring(0, 3)).Substring(0, 5);
				STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0,7).Insert(0,value.ToString().PadRight(10).Substring(3, 7)).Substring(0, 25);
				return;}
				case 15: 
				{STOCK_CODE = STOCK_CODE.PadRight(25).Remove(22,3).Insert(22,value.ToString().PadRight(10).Substring(0, 3)).Substring(0, 25);
				ALT_STOCK_CODE = ALT_STOCK_CODE.PadRight(25).Remove(0,7).Insert(0,value.ToString().PadRight(10).Substring(3, 7)).Substring(0, 25);
				return;}
			default: return;
			}
			}
			}

		/// <summary>
		/// Clears the buffer and the record flags only; the table number and _openStatus are left
		/// for further Find or Save calls.
		/// </summary>
		public override void Clear()
        {
			paramSQLarretemp[0].Value = 0;
			paramSQLarretemp[1].Value = string.Empty;
			paramSQLarretemp[2].Value = string.Empty;
			paramSQLarretemp[3].Value = string.Empty;
			paramSQLarretemp[4].Value = string.Empty;
			paramSQLarretemp[5].Value = string.Empty;
			paramSQLarretemp[6].Value = string.Empty;
			paramSQLarretemp[7].Value = string.Empty;
			paramSQLarretemp[8].Value = string.Empty;
			paramSQLarretemp[9].Value = string.Empty;
			paramSQLarretemp[10].Value = string.Empty;
			paramSQLarretemp[11].Value = 0;
			paramSQLarretemp[12].Value = 0;

			_status = false;
			_found = false;}
        
        /// <summary>
        /// Purely local: no SqlInterface call is made and _tableNumber survives, so the table
        /// number stays in the object after Close.
        /// </summary>
        public override void Close()
        {
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;}

        /// <summary>
        /// The buffer identifies the row to SqlDeleteRecord; both flags drop afterwards regardless
        /// of its outcome, so Reread will not reload the row.
        /// </summary>
        public override void Delete()
        {
           SqlInterface.SqlDeleteRecord(ref paramSQLarretemp, _tableNumber);
           _status = false;
           _found = false;
        }

        /// <summary>
        /// The shorter FileDef overloads only differ in which outputs they expose; each fills the
        /// others with locals and defers to the seven-argument version.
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
			// Three outputs are constants (0, 1, empty); the four counts come from
			// SqlGetTableStats for the open table.
			Flags = 0;

			FileVersion = 1;

			CompressionTable = string.Empty;

		    SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

		}		

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
			// The mode is fetched and thrown away by this overload.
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
			

	   		// relativeOperator and index pass straight to SqlGetRecord with the array by ref, so
	   		// values it places there become the current record. _openStatus changes only on
	   		// success.
	   		_found = SqlInterface.SqlGetRecord(ref paramSQLarretemp, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				_openStatus = 3;
			}
			
			FOUND = _found;
		}
	
        public override void Open()
        {

           // The table is opened by a literal name, which matches _fileName but does not read it.
           _tableNumber = SqlInterface.SqlOpenTable("arretemp");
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

			// No current record means no database call; _status then takes the existing _found,
			// which is false after Clear, Delete or ZeroFile.
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLarretemp,_tableNumber);
			}

            _status = _found;
			
		}
	
        public override void Save()
        {

	  	    // Success of the put sets both flags, so Reread works right after a Save that
	  	    // succeeded.
	  	    _found = SqlInterface.SqlPutRecord(ref paramSQLarretemp, _tableNumber);
			_status = _found;
			
		}
	
        public override void Unlock()
        {

            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
           // The truncate result is assigned to _found and then replaced by false. Clear runs last
           // so the buffer is empty too, and _openStatus goes back to 1.
           _found = SqlInterface.SqlTruncateTable(_tableNumber);
           _status = false;
           _found = false;
           _openStatus = 1;
           Clear();

        }		

        /// <summary>
        /// Copies the current buffer, including any unsaved edits, since only the parameter array
        /// is passed.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt) 
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt,ref paramSQLarretemp);
        }
        public bool Contains(string ColumnName)
        {
            // The count of 16 spans the thirteen stored columns and the three derived ones, the
            // same range the indexer accepts.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarretemp.Length + overlapFieldNumbers.Length);
        }

        public System.Data.DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName,ref paramSQLarretemp);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale are given only the parameter array, so they work from
            // these definitions rather than from the database gateway.
            return Brarara.Utilities.MaxLength(ColumnName,ref paramSQLarretemp);

        }

      public int Ordinal(string ColumnName)
        {
          return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarretemp.Length + overlapFieldNumbers.Length);
      }
        
        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName,ref paramSQLarretemp);

        }

        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLarretemp);

        }
        public int TableNumber()
        {
            return _tableNumber;
        }



    }

}
