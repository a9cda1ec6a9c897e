/*
 * Holds one row of the syscmext table in an array of twenty-three SqlParameter objects, which is
 * the only storage for field values. There is a record number, a one-character type, a
 * twenty-character index, four contact and title pairs, eleven eighty-character comment lines and
 * a decimal at the end. The named properties and the integer indexer are thin views over the
 * parameter Values. Open, Find, Save, Reread, Delete and ZeroFile pass the whole array to
 * SqlInterface by reference, and the table number from Open keys them to this table. The flags
 * _found and _status track whether the buffer holds a current row, and Reread uses _status to
 * decide whether to go back to the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara
{
    
    public class Syscmext : AbstractTable 
    {
    
        /// <summary>
        /// Supplied by reference at construction; every database call and the NexusFieldNames list
        /// used by Contains and Ordinal come from here.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Set by Find, Save and Reread from their SqlInterface results, and by ZeroFile; cleared
        /// by Clear, Close and Delete. Found() reports it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Follows _found after Find, Save and Reread. Open, Close, Delete and ZeroFile set it
        /// false, and Reread only queries while it is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Zero until Open assigns the value returned by SqlOpenTable; every SqlInterface call that
        /// acts on the table passes it.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Becomes OPEN_NORMAL in Open and ZeroFile, 3 after a successful Find, and 0 in Close;
        /// FileStat reports it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot 0 is the integer record number, slots 1 to 21 are VarChar text and slot 22 is a
        /// decimal. The constructor, Clear, the indexer and each property use these fixed
        /// positions, so reordering or inserting a column means changing all of them in step.
        /// </summary>
        internal SqlParameter[] paramSQLsyscmext = new SqlParameter[23];
        internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "syscmext";
        /// <summary>
        /// No overlap fields, so Contains and Ordinal pass a column count of 23 plus 0.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Assigns each slot its SQL type and VarChar length: 1 for REC_TYPE, 20 for INDEX, 25 for
        /// contacts, 10 for titles and 80 for comments. Clear then runs so that no Value is null
        /// when a getter calls ToString or Convert on it.
        /// </summary>
        public Syscmext(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            paramSQLsyscmext[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsyscmext[1] = new SqlParameter("@REC_TYPE", SqlDbType.VarChar, 1);
            paramSQLsyscmext[2] = new SqlParameter("@INDEX", SqlDbType.VarChar, 20);
            paramSQLsyscmext[3] = new SqlParameter("@CONTACT1", SqlDbType.VarChar, 25);
            paramSQLsyscmext[4] = new SqlParameter("@TITLE1", SqlDbType.VarChar, 10);
            paramSQLsyscmext[5] = new SqlParameter("@CONTACT2", SqlDbType.VarChar, 25);
            paramSQLsyscmext[6] = new SqlParameter("@TITLE2", SqlDbType.VarChar, 10);
            paramSQLsyscmext[7] = new SqlParameter("@CONTACT3", SqlDbType.VarChar, 25);
            paramSQLsyscmext[8] = new SqlParameter("@TITLE3", SqlDbType.VarChar, 10);
            paramSQLsyscmext[9] = new SqlParameter("@CONTACT4", SqlDbType.VarChar, 25);
            paramSQLsyscmext[10] = new SqlParameter("@TITLE4", SqlDbType.VarChar, 10);
            paramSQLsyscmext[11] = new SqlParameter("@COMMENT1", SqlDbType.VarChar, 80);
            paramSQLsyscmext[12] = new SqlParameter("@COMMENT2", SqlDbType.VarChar, 80);
            paramSQLsyscmext[13] = new SqlParameter("@COMMENT3", SqlDbType.VarChar, 80);
            paramSQLsyscmext[14] = new SqlParameter("@COMMENT4", SqlDbType.VarChar, 80);
            paramSQLsyscmext[15] = new SqlParameter("@COMMENT5", SqlDbType.VarChar, 80);
            paramSQLsyscmext[16] = new SqlParameter("@COMMENT6", SqlDbType.VarChar, 80);
            paramSQLsyscmext[17] = new SqlParameter("@COMMENT7", SqlDbType.VarChar, 80);
            paramSQLsyscmext[18] = new SqlParameter("@COMMENT8", SqlDbType.VarChar, 80);
            paramSQLsyscmext[19] = new SqlParameter("@COMMENT9", SqlDbType.VarChar, 80);
            paramSQLsyscmext[20] = new SqlParameter("@COMMENT10", SqlDbType.VarChar, 80);
            paramSQLsyscmext[21] = new SqlParameter("@COMMENT11", SqlDbType.VarChar, 80);
            paramSQLsyscmext[22] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            Clear();
        }

        /// <summary>
        /// Convert.ToInt32 turns whatever object the setter or a database read left in slot 0 into
        /// an int; a string "12" stored through the indexer reads back as 12.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsyscmext[0].Value); }
            set { paramSQLsyscmext[0].Value = value; }
        }
        /// <summary>
        /// Text getters trim only trailing spaces, so " X " reads back as " X"; leading spaces and
        /// the stored value itself are unchanged.
        /// </summary>
        public string REC_TYPE
        {
            get { return paramSQLsyscmext[1].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[1].Value = value;}
        }
        public string INDEX
        {
            get { return paramSQLsyscmext[2].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[2].Value = value;}
        }
        /// <summary>
        /// CONTACT1 to CONTACT4 and TITLE1 to TITLE4 alternate in slots 3 to 10, so CONTACTn sits
        /// at slot 2n+1 and TITLEn at slot 2n+2; for example, TITLE3 is slot 8.
        /// </summary>
        public string CONTACT1
        {
            get { return paramSQLsyscmext[3].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[3].Value = value;}
        }
        public string TITLE1
        {
            get { return paramSQLsyscmext[4].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[4].Value = value;}
        }
        public string CONTACT2
        {
            get { return paramSQLsyscmext[5].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[5].Value = value;}
        }
        public string TITLE2
        {
            get { return paramSQLsyscmext[6].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[6].Value = value;}
        }
        public string CONTACT3
        {
            get { return paramSQLsyscmext[7].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[7].Value = value;}
        }
        public string TITLE3
        {
            get { return paramSQLsyscmext[8].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[8].Value = value;}
        }
        public string CONTACT4
        {
            get { return paramSQLsyscmext[9].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[9].Value = value;}
        }
        public string TITLE4
        {
            get { return paramSQLsyscmext[10].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[10].Value = value;}
        }
        /// <summary>
        /// COMMENT1 to COMMENT11 fill slots 11 to 21 in order, so COMMENTn sits at slot n+10; for
        /// example, COMMENT11 is slot 21.
        /// </summary>
        public string COMMENT1
        {
            get { return paramSQLsyscmext[11].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[11].Value = value;}
        }
        public string COMMENT2
        {
            get { return paramSQLsyscmext[12].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[12].Value = value;}
        }
        public string COMMENT3
        {
            get { return paramSQLsyscmext[13].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[13].Value = value;}
        }
        public string COMMENT4
        {
            get { return paramSQLsyscmext[14].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[14].Value = value;}
        }
        public string COMMENT5
        {
            get { return paramSQLsyscmext[15].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[15].Value = value;}
        }
        public string COMMENT6
        {
            get { return paramSQLsyscmext[16].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[16].Value = value;}
        }
        public string COMMENT7
        {
            get { return paramSQLsyscmext[17].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[17].Value = value;}
        }
        public string COMMENT8
        {
            get { return paramSQLsyscmext[18].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[18].Value = value;}
        }
        public string COMMENT9
        {
            get { return paramSQLsyscmext[19].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[19].Value = value;}
        }
        public string COMMENT10
        {
            get { return paramSQLsyscmext[20].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[20].Value = value;}
        }
        public string COMMENT11
        {
            get { return paramSQLsyscmext[21].Value.ToString().TrimEnd(); }
            set { paramSQLsyscmext[21].Value = value;}
        }
        /// <summary>
        /// The last slot and the only decimal column; Convert.ToDecimal reads whatever numeric or
        /// numeric-string object was stored there.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsyscmext[22].Value); }
            set { paramSQLsyscmext[22].Value = value; }
        }
        /// <summary>
        /// The getter gives the same typed results as the named properties for indexes 0 to 22. Any
        /// other index returns an empty string rather than null or an exception, so callers cannot
        /// tell a bad index from a blank text column.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsyscmext[0].Value);
                    case 1:
                        return paramSQLsyscmext[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsyscmext[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLsyscmext[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsyscmext[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsyscmext[5].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLsyscmext[6].Value.ToString().TrimEnd();
                    case 7:
                        return paramSQLsyscmext[7].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLsyscmext[8].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLsyscmext[9].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLsyscmext[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLsyscmext[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLsyscmext[12].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLsyscmext[13].Value.ToString().TrimEnd();
                    case 14:
                        return paramSQLsyscmext[14].Value.ToString().TrimEnd();
                    case 15:
                        return paramSQLsyscmext[15].Value.ToString().TrimEnd();
                    case 16:
                        return paramSQLsyscmext[16].Value.ToString().TrimEnd();
                    case 17:
                        return paramSQLsyscmext[17].Value.ToString().TrimEnd();
                    case 18:
                        return paramSQLsyscmext[18].Value.ToString().TrimEnd();
                    case 19:
                        return paramSQLsyscmext[19].Value.ToString().TrimEnd();
                    case 20:
                        return paramSQLsyscmext[20].Value.ToString().TrimEnd();
                    case 21:
                        return paramSQLsyscmext[21].Value.ToString().TrimEnd();
                    case 22:
                        return Convert.ToDecimal(paramSQLsyscmext[22].Value);
                default: return "";
                }
            }
            // Stores the object exactly as passed, so type mismatches only surface when a getter
            // converts it later. Indexes outside 0 to 22 are ignored without error.
            set
            {
                switch (index)
                {
                    case 0: paramSQLsyscmext[0].Value = value; break;
                    case 1: paramSQLsyscmext[1].Value = value; break;
                    case 2: paramSQLsyscmext[2].Value = value; break;
                    case 3: paramSQLsyscmext[3].Value = value; break;
                    case 4: paramSQLsyscmext[4].Value = value; break;
                    case 5: paramSQLsyscmext[5].Value = value; break;
                    case 6: paramSQLsyscmext[6].Value = value; break;
                    case 7: paramSQLsyscmext[7].Value = value; break;
                    case 8: paramSQLsyscmext[8].Value = value; break;
                    case 9: paramSQLsyscmext[9].Value = value; break;
                    case 10: paramSQLsyscmext[10].Value = value; break;
                    case 11: paramSQLsyscmext[11].Value = value; break;
                    case 12: paramSQLsyscmext[12].Value = value; break;
                    case 13: paramSQLsyscmext[13].Value = value; break;
                    case 14: paramSQLsyscmext[14].Value = value; break;
                    case 15: paramSQLsyscmext[15].Value = value; break;
                    case 16: paramSQLsyscmext[16].Value = value; break;
                    case 17: paramSQLsyscmext[17].Value = value; break;
                    case 18: paramSQLsyscmext[18].Value = value; break;
                    case 19: paramSQLsyscmext[19].Value = value; break;
                    case 20: paramSQLsyscmext[20].Value = value; break;
                    case 21: paramSQLsyscmext[21].Value = value; break;
                    case 22: paramSQLsyscmext[22].Value = value; break;
                }
            }
        }

        /// <summary>
        /// Slots 0 and 22 get 0 and every text slot gets an empty string, which keeps each getter's
        /// ToString or Convert call from meeting a null; both flags are dropped.
        /// </summary>
        public override void Clear()
        {
            paramSQLsyscmext[0].Value = 0;
            paramSQLsyscmext[1].Value = "";
            paramSQLsyscmext[2].Value = "";
            paramSQLsyscmext[3].Value = "";
            paramSQLsyscmext[4].Value = "";
            paramSQLsyscmext[5].Value = "";
            paramSQLsyscmext[6].Value = "";
            paramSQLsyscmext[7].Value = "";
            paramSQLsyscmext[8].Value = "";
            paramSQLsyscmext[9].Value = "";
            paramSQLsyscmext[10].Value = "";
            paramSQLsyscmext[11].Value = "";
            paramSQLsyscmext[12].Value = "";
            paramSQLsyscmext[13].Value = "";
            paramSQLsyscmext[14].Value = "";
            paramSQLsyscmext[15].Value = "";
            paramSQLsyscmext[16].Value = "";
            paramSQLsyscmext[17].Value = "";
            paramSQLsyscmext[18].Value = "";
            paramSQLsyscmext[19].Value = "";
            paramSQLsyscmext[20].Value = "";
            paramSQLsyscmext[21].Value = "";
            paramSQLsyscmext[22].Value = 0;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Passes the buffer by reference to Utilities, which appends its current values to dt.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsyscmext);
        }

        /// <summary>
        /// Changes only in-memory state: nothing is sent to SqlInterface, and the buffer and
        /// _tableNumber are left as they are.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Contains and Ordinal give Utilities the interface's NexusFieldNames, this table number
        /// and a column count of 23.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyscmext.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Utilities builds the table from the name "syscmext" and the current parameter array.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLsyscmext);
        }

        /// <summary>
        /// The buffer contents are sent to SqlDeleteRecord as they stand. Afterwards both flags are
        /// false but the deleted values remain readable through the properties.
        /// </summary>
        public override void Delete()
        {
            this.SqlInterface.SqlDeleteRecord(ref paramSQLsyscmext, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// The six shorter FileDef overloads each declare locals for the outputs they do not expose
        /// and call the seven-argument version, so all the real work happens there.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int _MaximumNumberOfRows = 0;
            int _NumberOfColumns = 0;
            int _RowLength = 0;
            int _Flags = 0;
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref _MaximumNumberOfRows, ref _NumberOfColumns, ref _RowLength, ref _Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int _NumberOfColumns = 0;
            int _RowLength = 0;
            int _Flags = 0;
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref _NumberOfColumns, ref _RowLength, ref _Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int _RowLength = 0;
            int _Flags = 0;
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref _RowLength, ref _Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int _Flags = 0;
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref _Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref _CompressionTable);
        }

        /// <summary>
        /// Flags is always 0, FileVersion 1 and CompressionTable empty on return. The row count,
        /// maximum rows, column count and row length are filled by SqlGetTableStats for
        /// _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = "";
            this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Uses a local for FileMode and forwards to the three-argument form.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int _FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref _FileMode);
        }

        /// <summary>
        /// Copies the name, open status and mode from fields, with no database access.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// SqlGetRecord fills the buffer using relativeOperator and index unchanged. Its result
        /// sets _found and _status, and FOUND mirrors it. Only a successful lookup changes
        /// _openStatus, to 3.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsyscmext, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found == true)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale hand the column name and the buffer to Utilities and
        /// return its result.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLsyscmext);
        }

        /// <summary>
        /// Obtains the table number that Find, Save, Delete, Reread, FileDef and ZeroFile depend
        /// on, so it has to come first. _status is cleared but _found is left unchanged.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable(@"syscmext");
            _fileIsOpen = true;
            _status = false;
            _openStatus = (int)AbstractTable.OpenStatus.OPEN_NORMAL;
        }

        public int Ordinal(string ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyscmext.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLsyscmext);
        }

        /// <summary>
        /// Performs no action for this table.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// If _status is false, no query is made and _status is set from _found; otherwise
        /// SqlReread refreshes the buffer and both flags take its result.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsyscmext, _tableNumber);
            }
            _status = _found;
        }

        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLsyscmext);
        }

        /// <summary>
        /// Whatever SqlPutRecord returns is copied into both flags, so a successful write leaves
        /// the row eligible for Reread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsyscmext, _tableNumber);
            _status = _found;
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Calls SqlUnlock without passing this table's number.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// The flags are forced false after SqlTruncateTable whatever it returned. The open status
        /// returns to OPEN_NORMAL, and Clear blanks the buffer so the properties no longer show a
        /// row from before the truncation.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = (int)AbstractTable.OpenStatus.OPEN_NORMAL;
            Clear();
        }
    }
}
