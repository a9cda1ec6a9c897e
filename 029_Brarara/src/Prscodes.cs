/*
 * Holds one row of the prscodes table as an array of fifteen SqlParameter objects, which serve
 * both as the current record buffer and as the arguments handed to SqlInterface. Open gets a table
 * number from SqlInterface, and the find, reread, save, delete, truncate and stats calls all pass
 * that number along with the parameter array, so they use table number 0 until Open has run. Find,
 * Reread and Save set _found and _status from SqlInterface's boolean results, and Reread only
 * queries again while _status is true. The typed properties and the integer indexer read and write
 * the same parameter slots, so a value set one way is seen through the other.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {
    public class Prscodes : AbstractTable {
        /// <summary>
        /// Shared connection object received by reference in the constructor; every database call
        /// in this class goes through it.
        /// </summary>
        internal Brarara.SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Reread or Save; Clear, Close, Delete and ZeroFile reset it to
        /// false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True only after a Find, Reread or Save that returned true; Reread checks it to decide
        /// whether to query at all.
        /// </summary>
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a Find that returned true; FileStat
        /// reports it as is.
        /// </summary>
        internal int _openStatus;
        internal Brarara.Utilities Utilities = new Brarara.Utilities();
        /// <summary>
        /// Slot order is the column order used throughout: 0 is RECNUM, 1 to 13 are the text
        /// columns, 14 is EDIT_STATUS; its length of 15 is part of the column count given to
        /// Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLprscodes = new SqlParameter[15];
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "prscodes";
        /// <summary>
        /// Empty, so the column count passed to Contains and Ordinal is 15 + 0 = 15.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] {};

        /// <summary>
        /// Builds each parameter with its SQL type and varchar length (CODE 5, NAME 50), then calls
        /// Clear so no Value is null; the string getters call Value.ToString(), which would throw
        /// NullReferenceException on a null Value.
        /// </summary>
        public Prscodes(ref Brarara.SqlInterface SQLInt) {
            SqlInterface = SQLInt;
            paramSQLprscodes[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLprscodes[1] = new SqlParameter("@CODE", System.Data.SqlDbType.VarChar,5);
            paramSQLprscodes[2] = new SqlParameter("@NAME", System.Data.SqlDbType.VarChar,50);
            paramSQLprscodes[3] = new SqlParameter("@ADDRESS1", System.Data.SqlDbType.VarChar,30);
            paramSQLprscodes[4] = new SqlParameter("@ADDRESS2", System.Data.SqlDbType.VarChar,30);
            paramSQLprscodes[5] = new SqlParameter("@ADDRESS3", System.Data.SqlDbType.VarChar,30);
            paramSQLprscodes[6] = new SqlParameter("@SUBURB", System.Data.SqlDbType.VarChar,15);
            paramSQLprscodes[7] = new SqlParameter("@POST_CODE", System.Data.SqlDbType.VarChar,10);
            paramSQLprscodes[8] = new SqlParameter("@CONTACT", System.Data.SqlDbType.VarChar,20);
            paramSQLprscodes[9] = new SqlParameter("@EMAIL", System.Data.SqlDbType.VarChar,30);
            paramSQLprscodes[10] = new SqlParameter("@PHONE", System.Data.SqlDbType.VarChar,15);
            paramSQLprscodes[11] = new SqlParameter("@FAX_NO", System.Data.SqlDbType.VarChar,15);
            paramSQLprscodes[12] = new SqlParameter("@EMPLOYER_CODE", System.Data.SqlDbType.VarChar,25);
            paramSQLprscodes[13] = new SqlParameter("@AP_CODE", System.Data.SqlDbType.VarChar,10);
            paramSQLprscodes[14] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            this.Clear();
        }

        /// <summary>
        /// Resets the buffer to RECNUM 0, EDIT_STATUS 0 and empty strings, and clears both flags,
        /// so a Reread straight after Clear does not query.
        /// </summary>
        public override void Clear() {
            paramSQLprscodes[0].Value = 0;
            paramSQLprscodes[1].Value = string.Empty;
            paramSQLprscodes[2].Value = string.Empty;
            paramSQLprscodes[3].Value = string.Empty;
            paramSQLprscodes[4].Value = string.Empty;
            paramSQLprscodes[5].Value = string.Empty;
            paramSQLprscodes[6].Value = string.Empty;
            paramSQLprscodes[7].Value = string.Empty;
            paramSQLprscodes[8].Value = string.Empty;
            paramSQLprscodes[9].Value = string.Empty;
            paramSQLprscodes[10].Value = string.Empty;
            paramSQLprscodes[11].Value = string.Empty;
            paramSQLprscodes[12].Value = string.Empty;
            paramSQLprscodes[13].Value = string.Empty;
            paramSQLprscodes[14].Value = 0;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets flags and status and makes no SqlInterface call; the parameter values are
        /// kept, so the properties still return the last row after Close.
        /// </summary>
        public override void Close() {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        public void AddCurrentRowToTable(ref System.Data.DataTable dt) {
            Brarara.Utilities.AddCurrentRowToTable(ref dt,ref paramSQLprscodes);
        }

        /// <summary>
        /// Passes the table number set by Open and the column count of 15 to Utilities together
        /// with SqlInterface's field name list.
        /// </summary>
        public bool Contains(string ColumnName) {
            return Brarara.Utilities.Contains(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLprscodes.Length + overlapFieldNumbers.Length );
        }

        /// <summary>
        /// The DataTable is built from _fileName ("prscodes") and the current parameter array.
        /// </summary>
        public DataTable CreateDataTable() {
            return Brarara.Utilities.CreateDataTable(_fileName,ref paramSQLprscodes);
        }

        /// <summary>
        /// Deletes using the current buffer; no result is checked, and both flags are cleared
        /// afterwards, so a following Reread will not query.
        /// </summary>
        public override void Delete() {
            SqlInterface.SqlDeleteRecord(ref paramSQLprscodes, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs the caller did not ask for with local
        /// dummies and forwards to the seven-argument form, so the caller only receives the values
        /// it passed by ref.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows) {
            int maximumNumberOfRows = 0;
            int numberOfColumns = 0;
            int rowLength = 0;
            int flags = 0;
            int fileVersion = 0;
            string compressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref maximumNumberOfRows, ref numberOfColumns, ref rowLength, ref flags,ref fileVersion,ref compressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
            int numberOfColumns = 0;
            int rowLength = 0;
            int flags = 0;
            int fileVersion = 0;
            string compressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref numberOfColumns, ref rowLength, ref flags,ref fileVersion,ref compressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
            int rowLength = 0;
            int flags = 0;
            int fileVersion = 0;
            string compressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
            int flags = 0;
            int fileVersion = 0;
            string compressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref flags, ref fileVersion, ref compressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
            int fileVersion = 0;
            string compressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref fileVersion, ref compressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags,ref int FileVersion) {
            string compressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref compressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty; only the row,
        /// column and row length figures come from SqlGetTableStats for _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags,ref int FileVersion,ref string CompressionTable) {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Reports the stored name, open status and mode without touching the database; the
        /// two-argument form drops the mode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus) {
            int fileMode = 0;
            this.FileStat(ref Filename, ref OpenStatus, ref fileMode);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are passed through unchanged; the boolean result becomes both
        /// _found and _status. On a miss _openStatus keeps its previous value, for example 1 after
        /// Open or 3 after an earlier hit.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index) {
            _found = SqlInterface.SqlGetRecord(ref paramSQLprscodes, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        public bool Found() {
            return _found;
        }

        public int MaxLength(string ColumnName) {
            return Brarara.Utilities.MaxLength(ColumnName,ref paramSQLprscodes);
        }

        /// <summary>
        /// Stores the table number from SqlOpenTable for all later calls and sets _status false, so
        /// a Reread right after Open does not query; calling Open again replaces the table number.
        /// </summary>
        public override void Open() {
            _tableNumber = SqlInterface.SqlOpenTable("prscodes");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Uses the same table number and column count of 15 as Contains.
        /// </summary>
        public int Ordinal(string ColumnName) {
            return Brarara.Utilities.Ordinal(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLprscodes.Length + overlapFieldNumbers.Length );
        }

        public int Precision(string ColumnName) {
            return Brarara.Utilities.Precision(ColumnName,ref paramSQLprscodes);
        }

        public override void Relate() {
        }

        /// <summary>
        /// When _status is false, no query runs and _status simply takes the current _found.
        /// Example: after a successful Find, then Open, _found is true and _status false, so Reread
        /// sets _status true without querying; after Clear both are false and stay false.
        /// </summary>
        public override void Reread() {
            if (_status) {
                _found = SqlInterface.SqlReread(ref paramSQLprscodes, _tableNumber);
            }
            _status = _found;
        }

        public int Scale(string ColumnName) {
            return Brarara.Utilities.Scale(ColumnName,ref paramSQLprscodes);
        }

        /// <summary>
        /// Writes the current buffer; the result becomes both flags, so a successful Save lets the
        /// next Reread query again.
        /// </summary>
        public override void Save() {
            _found = SqlInterface.SqlPutRecord(ref paramSQLprscodes, _tableNumber);
            _status = _found;
        }

        public int TableNumber() {
            return _tableNumber;
        }

        /// <summary>
        /// Passes no table number, unlike the other database calls here.
        /// </summary>
        public override void Unlock() {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// The truncate result is stored in _found and then replaced by false two lines on, so
        /// after this call _found is false whatever SqlTruncateTable returned; the buffer is
        /// cleared and _openStatus returns to 1, as after Open.
        /// </summary>
        public override void ZeroFile() {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            this.Clear();
        }

        /// <summary>
        /// Converts the stored object with Convert.ToInt32, so a value stored through the indexer
        /// as the string "5" reads back as 5; after Clear it reads 0.
        /// </summary>
        public int RECNUM {
            get {return System.Convert.ToInt32(paramSQLprscodes[0].Value);}
            set {paramSQLprscodes[0].Value = value;}
        }

        /// <summary>
        /// The getter trims trailing spaces only, so "AB   " reads as "AB" while leading spaces are
        /// kept. The setter stores the value untrimmed, and setting null makes the getter throw
        /// NullReferenceException.
        /// </summary>
        public string CODE {
            get {return paramSQLprscodes[1].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[1].Value = value;}
        }

        public string NAME {
            get {return paramSQLprscodes[2].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[2].Value = value;}
        }

        public string ADDRESS1 {
            get {return paramSQLprscodes[3].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[3].Value = value;}
        }

        public string ADDRESS2 {
            get {return paramSQLprscodes[4].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[4].Value = value;}
        }

        public string ADDRESS3 {
            get {return paramSQLprscodes[5].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[5].Value = value;}
        }

        public string SUBURB {
            get {return paramSQLprscodes[6].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[6].Value = value;}
        }

        public string POST_CODE {
            get {return paramSQLprscodes[7].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[7].Value = value;}
        }

        public string CONTACT {
            get {return paramSQLprscodes[8].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[8].Value = value;}
        }

        public string EMAIL {
            get {return paramSQLprscodes[9].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[9].Value = value;}
        }

        public string PHONE {
            get {return paramSQLprscodes[10].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[10].Value = value;}
        }

        public string FAX_NO {
            get {return paramSQLprscodes[11].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[11].Value = value;}
        }

        public string EMPLOYER_CODE {
            get {return paramSQLprscodes[12].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[12].Value = value;}
        }

        public string AP_CODE {
            get {return paramSQLprscodes[13].Value.ToString().TrimEnd();}
            set {paramSQLprscodes[13].Value = value;}
        }

        /// <summary>
        /// Converts with Convert.ToDecimal, so a stored int or numeric string reads back as a
        /// decimal; after Clear it reads 0.
        /// </summary>
        public decimal EDIT_STATUS {
            get {return System.Convert.ToDecimal(paramSQLprscodes[14].Value);}
            set {paramSQLprscodes[14].Value = value;}
        }

        /// <summary>
        /// Uses the same slot numbers as the parameter array: index 0 returns a boxed int, 1 to 13
        /// trimmed strings, 14 a decimal, and any other index returns string.Empty rather than
        /// throwing.
        /// </summary>
        public object this[int index] {
            get {
                switch(index) {
                    case 0:
                        return System.Convert.ToInt32(paramSQLprscodes[0].Value); 
                    case 1:
                        return paramSQLprscodes[1].Value.ToString().TrimEnd(); 
                    case 2:
                        return paramSQLprscodes[2].Value.ToString().TrimEnd(); 
                    case 3:
                        return paramSQLprscodes[3].Value.ToString().TrimEnd(); 
                    case 4:
                        return paramSQLprscodes[4].Value.ToString().TrimEnd(); 
                    case 5:
                        return paramSQLprscodes[5].Value.ToString().TrimEnd(); 
                    case 6:
                        return paramSQLprscodes[6].Value.ToString().TrimEnd(); 
                    case 7:
                        return paramSQLprscodes[7].Value.ToString().TrimEnd(); 
                    case 8:
                        return paramSQLprscodes[8].Value.ToString().TrimEnd(); 
                    case 9:
                        return paramSQLprscodes[9].Value.ToString().TrimEnd(); 
                    case 10:
                        return paramSQLprscodes[10].Value.ToString().TrimEnd(); 
                    case 11:
                        return paramSQLprscodes[11].Value.ToString().TrimEnd(); 
                    case 12:
                        return paramSQLprscodes[12].Value.ToString().TrimEnd(); 
                    case 13:
                        return paramSQLprscodes[13].Value.ToString().TrimEnd(); 
                    case 14:
                        return System.Convert.ToDecimal(paramSQLprscodes[14].Value); 
                    default:
                        return string.Empty; 
               }
            }
            // Stores the object as given with no conversion, so the matching typed getter does the
            // conversion on read; an index outside 0 to 14 is ignored silently.
            set {
                switch(index) {
                    case 0:
                        paramSQLprscodes[0].Value = value; 
                        break;
                    case 1:
                        paramSQLprscodes[1].Value = value; 
                        break;
                    case 2:
                        paramSQLprscodes[2].Value = value; 
                        break;
                    case 3:
                        paramSQLprscodes[3].Value = value; 
                        break;
                    case 4:
                        paramSQLprscodes[4].Value = value; 
                        break;
                    case 5:
                        paramSQLprscodes[5].Value = value; 
                        break;
                    case 6:
                        paramSQLprscodes[6].Value = value; 
                        break;
                    case 7:
                        paramSQLprscodes[7].Value = value; 
                        break;
                    case 8:
                        paramSQLprscodes[8].Value = value; 
                        break;
                    case 9:
                        paramSQLprscodes[9].Value = value; 
                        break;
                    case 10:
                        paramSQLprscodes[10].Value = value; 
                        break;
                    case 11:
                        paramSQLprscodes[11].Value = value; 
                        break;
                    case 12:
                        paramSQLprscodes[12].Value = value; 
                        break;
                    case 13:
                        paramSQLprscodes[13].Value = value; 
                        break;
                    case 14:
                        paramSQLprscodes[14].Value = value; 
                        break;
                }
            }
        }
    }
}
