/*
 * Keeps one row of the smbkghdr table in an array of 42 typed SqlParameter objects and moves it to
 * and from the database through a shared SqlInterface. Open gets a table number, and every later
 * call (Find, Save, Reread, Delete, ZeroFile, FileDef) passes that number with the same parameter
 * array, so reads fill the array and writes take their values from it. Typed properties and an int
 * indexer read and write the array slots: strings are trimmed on the way out, and dates below the
 * SQL Server minimum are raised to it on the way in. The flags _found and _status record whether
 * the last read or save succeeded, and _openStatus tracks the open, closed and found states that
 * FileStat reports.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara{
    public class Smbkghdr: AbstractTable{
        /// <summary>
        /// Shared data-access object passed into the constructor; every database operation in this
        /// class goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set by Open and cleared by Close; nothing in this class reads it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Reread or Save, returned by Found() and copied into Find's
        /// FOUND argument.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Whether the buffer holds a row that Reread may fetch again; Reread calls the database
        /// only while this is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every later SqlInterface call. It
        /// stays 0 until Open runs, so calls made before Open send 0.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// No method of this class assigns it, so FileStat reports whatever it holds, 0 by default.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// State code reported by FileStat: 0 after Close, 1 after Open or ZeroFile, and 3 after a
        /// Find that found a row. Other methods leave it unchanged.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities=new Utilities();
        /// <summary>
        /// The record buffer: slot i holds column i, in the same order as the properties and the
        /// indexer cases. The whole array is handed by ref to SqlInterface and Utilities, so adding
        /// or moving a column means changing the constructor, Clear, the property, both indexer
        /// switches and this size together.
        /// </summary>
        internal SqlParameter[] paramSQLsmbkghdr=new SqlParameter[42];
        /// <summary>
        /// Value that Clear writes into every date slot to mean "no date". It is assigned directly
        /// and not through the setters, so it is not subject to the _sqlMinDate clamp (1900 is
        /// above 1753 anyway).
        /// </summary>
        internal DateTime _baseDate=Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lowest date the date setters will store. For example, setting DELDATE to 1600-03-01
        /// stores 1753-01-01 instead.
        /// </summary>
        internal DateTime _sqlMinDate=Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name reported by FileStat and used by CreateDataTable. Open passes the same text as a
        /// literal, so a rename must change both.
        /// </summary>
        internal string _fileName="smbkghdr";
        /// <summary>
        /// Empty here, so Contains and Ordinal pass a column count of 42 + 0 = 42.
        /// </summary>
        internal int[] overlapFieldNumbers=new int[0];
        /// <summary>
        /// The SqlInterface is stored, not copied, so every table object built from the same
        /// instance shares its connection and its NexusFieldNames. The constructor builds every
        /// parameter with its name, SQL type and VarChar size, then calls Clear so that no slot
        /// holds a null Value when a getter first reads it.
        /// </summary>
        public Smbkghdr(ref  SqlInterface SQLInt){
            SqlInterface=SQLInt;
            // Parameter names must match the column names the database side expects for this
            // table. The VarChar sizes given below are the column widths that MaxLength reads
            // back.
            paramSQLsmbkghdr[0]=new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsmbkghdr[1]=new SqlParameter("@DOC_TYPE", SqlDbType.VarChar,5);
            paramSQLsmbkghdr[2]=new SqlParameter("@DOC_NO", SqlDbType.VarChar,20);
            paramSQLsmbkghdr[3]=new SqlParameter("@STATUS", SqlDbType.VarChar,2);
            paramSQLsmbkghdr[4]=new SqlParameter("@DATE", SqlDbType.DateTime);
            paramSQLsmbkghdr[5]=new SqlParameter("@HOURS", SqlDbType.Decimal);
            paramSQLsmbkghdr[6]=new SqlParameter("@MINS", SqlDbType.Decimal);
            paramSQLsmbkghdr[7]=new SqlParameter("@OPERATOR", SqlDbType.VarChar,10);
            paramSQLsmbkghdr[8]=new SqlParameter("@CUSTOMER", SqlDbType.VarChar,10);
            paramSQLsmbkghdr[9]=new SqlParameter("@FUTURE", SqlDbType.VarChar,1);
            paramSQLsmbkghdr[10]=new SqlParameter("@WAREHOUSE", SqlDbType.VarChar,5);
            paramSQLsmbkghdr[11]=new SqlParameter("@SAVEOPTION", SqlDbType.VarChar,1);
            paramSQLsmbkghdr[12]=new SqlParameter("@DELNAME", SqlDbType.VarChar,35);
            paramSQLsmbkghdr[13]=new SqlParameter("@DELADDRESS1", SqlDbType.VarChar,30);
            paramSQLsmbkghdr[14]=new SqlParameter("@DELADDRESS2", SqlDbType.VarChar,30);
            paramSQLsmbkghdr[15]=new SqlParameter("@DELADDRESS3", SqlDbType.VarChar,30);
            paramSQLsmbkghdr[16]=new SqlParameter("@DELSUBURB", SqlDbType.VarChar,15);
            paramSQLsmbkghdr[17]=new SqlParameter("@DELPOSTCODE", SqlDbType.VarChar,10);
            paramSQLsmbkghdr[18]=new SqlParameter("@DELCOUNTRY", SqlDbType.VarChar,20);
            paramSQLsmbkghdr[19]=new SqlParameter("@DELRUN", SqlDbType.VarChar,5);
            paramSQLsmbkghdr[20]=new SqlParameter("@CUSTORDER", SqlDbType.VarChar,20);
            paramSQLsmbkghdr[21]=new SqlParameter("@DELINST1", SqlDbType.VarChar,25);
            paramSQLsmbkghdr[22]=new SqlParameter("@DELINST2", SqlDbType.VarChar,25);
            paramSQLsmbkghdr[23]=new SqlParameter("@DATERAISED", SqlDbType.DateTime);
            paramSQLsmbkghdr[24]=new SqlParameter("@DELDATE", SqlDbType.DateTime);
            paramSQLsmbkghdr[25]=new SqlParameter("@SALESPERSON", SqlDbType.VarChar,5);
            paramSQLsmbkghdr[26]=new SqlParameter("@TOTALORDERVAL", SqlDbType.Decimal);
            paramSQLsmbkghdr[27]=new SqlParameter("@NOOFLINES", SqlDbType.Decimal);
            paramSQLsmbkghdr[28]=new SqlParameter("@NUMFIELDS", SqlDbType.Decimal);
            paramSQLsmbkghdr[29]=new SqlParameter("@PREFCONTACT", SqlDbType.VarChar,1);
            paramSQLsmbkghdr[30]=new SqlParameter("@EXPORTDEBTOR", SqlDbType.VarChar,1);
            paramSQLsmbkghdr[31]=new SqlParameter("@NOOFFIELDS", SqlDbType.Decimal);
            paramSQLsmbkghdr[32]=new SqlParameter("@BYCSC", SqlDbType.VarChar,1);
            paramSQLsmbkghdr[33]=new SqlParameter("@PRIDECPLACES", SqlDbType.Decimal);
            paramSQLsmbkghdr[34]=new SqlParameter("@DROPSEQ", SqlDbType.Decimal);
            paramSQLsmbkghdr[35]=new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsmbkghdr[36]=new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsmbkghdr[37]=new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsmbkghdr[38]=new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            paramSQLsmbkghdr[39]=new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsmbkghdr[40]=new SqlParameter("@SPARE_DATE_2", SqlDbType.DateTime);
            paramSQLsmbkghdr[41]=new SqlParameter("@SPARE_STR", SqlDbType.VarChar,100);
            Clear();
        }
        /// <summary>
        /// Resets every slot to an empty value that matches its type: 0 for numbers, string.Empty
        /// for text and _baseDate for dates. It also clears both result flags, but the table number
        /// and _openStatus are left as they are, so an open table stays usable.
        /// </summary>
        public override void Clear(){
            // Numeric slots get a boxed int 0 rather than a decimal. The getters go through
            // Convert, so they still return 0m for these.
            paramSQLsmbkghdr[0].Value=0;
            paramSQLsmbkghdr[1].Value=string.Empty;
            paramSQLsmbkghdr[2].Value=string.Empty;
            paramSQLsmbkghdr[3].Value=string.Empty;
            paramSQLsmbkghdr[4].Value=_baseDate;
            paramSQLsmbkghdr[5].Value=0;
            paramSQLsmbkghdr[6].Value=0;
            paramSQLsmbkghdr[7].Value=string.Empty;
            paramSQLsmbkghdr[8].Value=string.Empty;
            paramSQLsmbkghdr[9].Value=string.Empty;
            paramSQLsmbkghdr[10].Value=string.Empty;
            paramSQLsmbkghdr[11].Value=string.Empty;
            paramSQLsmbkghdr[12].Value=string.Empty;
            paramSQLsmbkghdr[13].Value=string.Empty;
            paramSQLsmbkghdr[14].Value=string.Empty;
            paramSQLsmbkghdr[15].Value=string.Empty;
            paramSQLsmbkghdr[16].Value=string.Empty;
            paramSQLsmbkghdr[17].Value=string.Empty;
            paramSQLsmbkghdr[18].Value=string.Empty;
            paramSQLsmbkghdr[19].Value=string.Empty;
            paramSQLsmbkghdr[20].Value=string.Empty;
            paramSQLsmbkghdr[21].Value=string.Empty;
            paramSQLsmbkghdr[22].Value=string.Empty;
            paramSQLsmbkghdr[23].Value=_baseDate;
            paramSQLsmbkghdr[24].Value=_baseDate;
            paramSQLsmbkghdr[25].Value=string.Empty;
            paramSQLsmbkghdr[26].Value=0;
            paramSQLsmbkghdr[27].Value=0;
            paramSQLsmbkghdr[28].Value=0;
            paramSQLsmbkghdr[29].Value=string.Empty;
            paramSQLsmbkghdr[30].Value=string.Empty;
            paramSQLsmbkghdr[31].Value=0;
            paramSQLsmbkghdr[32].Value=string.Empty;
            paramSQLsmbkghdr[33].Value=0;
            paramSQLsmbkghdr[34].Value=0;
            paramSQLsmbkghdr[35].Value=0;
            paramSQLsmbkghdr[36].Value=0;
            paramSQLsmbkghdr[37].Value=0;
            paramSQLsmbkghdr[38].Value=0;
            paramSQLsmbkghdr[39].Value=_baseDate;
            paramSQLsmbkghdr[40].Value=_baseDate;
            paramSQLsmbkghdr[41].Value=string.Empty;
            // Clearing _status as well as _found means that a Reread right after Clear does not
            // call the database.
            _status=false;
            _found=false;
        }
        /// <summary>
        /// Resets only this object's flags; no SqlInterface call is made here, and the parameter
        /// buffer keeps its values.
        /// </summary>
        public override void Close(){
            _status=false;
            _found=false;
            _fileIsOpen=false;
            _openStatus=0;
        }
        /// <summary>
        /// Sends the whole buffer to SqlDeleteRecord, so the row to delete is picked from the
        /// current slot values (normally those read by Find). The buffer is not cleared afterwards,
        /// but _status is, so Reread will not try to fetch the deleted row.
        /// </summary>
        public override void Delete(){
            SqlInterface.SqlDeleteRecord(ref paramSQLsmbkghdr, _tableNumber);
            _status=false;
            _found=false;
        }
        /// <summary>
        /// Each shorter FileDef overload fills the values the caller did not ask for with throwaway
        /// locals and forwards to the seven-argument version, so all of them share one
        /// implementation.
        /// </summary>
        public override void FileDef(ref  int CurrentNumberOfRows){
            int MaximumNumberOfRows=0;
            int NumberOfColumns=0;
            int RowLength=0;
            int Flags=0;
            int FileVersion=0;
            string CompressionTable=string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref  int CurrentNumberOfRows, ref  int MaximumNumberOfRows){
            int NumberOfColumns=0;
            int RowLength=0;
            int Flags=0;
            int FileVersion=0;
            string CompressionTable=string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref  int CurrentNumberOfRows, ref  int MaximumNumberOfRows, ref  int NumberOfColumns){
            int RowLength=0;
            int Flags=0;
            int FileVersion=0;
            string CompressionTable=string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref  int CurrentNumberOfRows, ref  int MaximumNumberOfRows, ref  int NumberOfColumns, ref  int RowLength){
            int Flags=0;
            int FileVersion=0;
            string CompressionTable=string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref  int CurrentNumberOfRows, ref  int MaximumNumberOfRows, ref  int NumberOfColumns, ref  int RowLength, ref  int Flags){
            int FileVersion=0;
            string CompressionTable=string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref  int CurrentNumberOfRows, ref  int MaximumNumberOfRows, ref  int NumberOfColumns, ref  int RowLength, ref  int Flags, ref  int FileVersion){
            string CompressionTable=string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are always overwritten with fixed values (0, 1,
        /// empty), whatever the caller passed in. Only the row count, maximum rows, column count
        /// and row length come from SqlGetTableStats for this table number.
        /// </summary>
        public override void FileDef(ref  int CurrentNumberOfRows, ref  int MaximumNumberOfRows, ref  int NumberOfColumns, ref  int RowLength, ref  int Flags, ref  int FileVersion, ref  string CompressionTable){
            Flags=0;
            FileVersion=1;
            CompressionTable=string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows,ref  MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Forwards with a throwaway FileMode, so callers get the same name and status as from the
        /// three-argument version.
        /// </summary>
        public override void FileStat(ref  string Filename, ref  int OpenStatus){
            int FileMode=0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports only cached fields and makes no database call. Before Open, this gives the table
        /// name with status 0 and mode 0.
        /// </summary>
        public override void FileStat(ref  string Filename, ref  int OpenStatus, ref  int FileMode){
            Filename=_fileName;
            OpenStatus=_openStatus;
            FileMode=_fileMode;
        }
        /// <summary>
        /// relativeOperator and index are passed unchanged to SqlGetRecord, which fills the buffer
        /// on success. The same result goes to _found, _status and the caller's FOUND. A miss
        /// leaves _openStatus at its previous value instead of resetting it.
        /// </summary>
        public override void Find(ref  bool FOUND, int relativeOperator, int index){
            _found=SqlInterface.SqlGetRecord(ref paramSQLsmbkghdr, _tableNumber, relativeOperator, index);
            _status=_found;
            if(_found){
                _openStatus=3;
            }
            FOUND=_found;
        }
        /// <summary>
        /// Must run before any other database call, because it sets the _tableNumber they all use.
        /// It marks the buffer as not rereadable and sets _openStatus to 1, but it does not call
        /// Clear, so old slot values survive a reopen.
        /// </summary>
        public override void Open(){
            _tableNumber=SqlInterface.SqlOpenTable("smbkghdr");
            _fileIsOpen=true;
            _status=false;
            _openStatus=1;
        }
        /// <summary>
        /// Has no body, so calling it has no effect on this table.
        /// </summary>
        public override void Relate(){
        }
        /// <summary>
        /// If a row is current, SqlReread refreshes the buffer and its result becomes the new
        /// _found. If no row is current, _found is left as it was, and _status is copied from it.
        /// For example, after a failed Find both stay false and nothing is read.
        /// </summary>
        public override void Reread(){
            if(_status==true){
                _found=SqlInterface.SqlReread(ref paramSQLsmbkghdr, _tableNumber);
            }
            _status=_found;
        }
        /// <summary>
        /// Writes the whole buffer with SqlPutRecord. A successful save marks the row as found and
        /// rereadable, and a failed one clears both flags.
        /// </summary>
        public override void Save(){
            _found=SqlInterface.SqlPutRecord(ref paramSQLsmbkghdr, _tableNumber);
            _status=_found;
        }
        /// <summary>
        /// Calls the shared SqlInterface with no table number, so its effect is not limited to this
        /// table.
        /// </summary>
        public override void Unlock(){
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empties the table through SqlTruncateTable, then forces both flags to false whatever
        /// that call returns. _openStatus goes back to 1 (open) and the buffer is cleared, so
        /// nothing from a removed row remains.
        /// </summary>
        public override void ZeroFile(){
            _found=SqlInterface.SqlTruncateTable(_tableNumber);
            _status=false;
            _found=false;
            _openStatus=1;
            Clear();
        }
        /// <summary>
        /// Appends the current buffer values as a row of dt. The DataTable is expected to have this
        /// table's columns, for example one made by CreateDataTable.
        /// </summary>
        public void AddCurrentRowToTable(ref  DataTable dt){
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmbkghdr);
        }
        /// <summary>
        /// Looks the name up through Utilities, using the shared NexusFieldNames, this table number
        /// and the column count 42. It needs Open to have set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName){
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmbkghdr.Length+overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Builds an empty DataTable named after _fileName, with its columns taken from the
        /// parameter array.
        /// </summary>
        public DataTable CreateDataTable(){
            return Utilities.CreateDataTable(_fileName,ref paramSQLsmbkghdr);
        }
        public bool Found(){
            return _found;
        }
        /// <summary>
        /// Works from the parameter definitions rather than the database, so for DOC_NO it is based
        /// on the size 20 given in the constructor.
        /// </summary>
        public int MaxLength(string ColumnName){
            return Utilities.MaxLength(ColumnName, ref paramSQLsmbkghdr);
        }
        /// <summary>
        /// Uses the same lookup inputs as Contains (NexusFieldNames, table number, 42 columns), so
        /// it also depends on Open having run.
        /// </summary>
        public int Ordinal(string ColumnName){
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames ,_tableNumber, paramSQLsmbkghdr.Length+overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Precision and Scale read the parameter definitions. The Decimal parameters were built
        /// without a precision or scale, so these reflect whatever the parameters hold when asked.
        /// </summary>
        public int Precision(string ColumnName){
            return Utilities.Precision(ColumnName, ref paramSQLsmbkghdr);
        }
        public int Scale(string ColumnName){
            return Utilities.Scale(ColumnName, ref paramSQLsmbkghdr);
        }
        public int TableNumber(){
            return _tableNumber;
        }
        /// <summary>
        /// Integer key slot. The getter converts whatever is stored, so the int 0 written by Clear
        /// and any value read from the database both come back as int.
        /// </summary>
        public int RECNUM{
            get{
                return Convert.ToInt32(paramSQLsmbkghdr[0].Value);
            }
            set{
                paramSQLsmbkghdr[0].Value=value;
            }
        }
        /// <summary>
        /// Each string getter calls ToString on the stored value, then TrimEnd(null), which strips
        /// all trailing white space. A value saved as "AB  " therefore reads back as "AB". The
        /// setters store the given string unchanged.
        /// </summary>
        public string DOC_TYPE{
            get{
                return paramSQLsmbkghdr[1].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[1].Value=value;
            }
        }
        public string DOC_NO{
            get{
                return paramSQLsmbkghdr[2].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[2].Value=value;
            }
        }
        public string STATUS{
            get{
                return paramSQLsmbkghdr[3].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[3].Value=value;
            }
        }
        /// <summary>
        /// The getter converts the stored object to DateTime. The setter stores value only when it
        /// is strictly later than 1753-01-01 00:00:00, and anything else, including that exact
        /// instant, is replaced by _sqlMinDate.
        /// </summary>
        public DateTime DATE{
            get{
                return Convert.ToDateTime( paramSQLsmbkghdr[4].Value);
            }
            set{
                paramSQLsmbkghdr[4].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
            }
        }
        /// <summary>
        /// Decimal getters use Convert.ToDecimal so that int 0 from Clear and database decimals
        /// both come back as decimal. The setters store value as given, with no rounding.
        /// </summary>
        public decimal HOURS{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[5].Value);
            }
            set{
                paramSQLsmbkghdr[5].Value=value;
            }
        }
        public decimal MINS{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[6].Value);
            }
            set{
                paramSQLsmbkghdr[6].Value=value;
            }
        }
        public string OPERATOR{
            get{
                return paramSQLsmbkghdr[7].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[7].Value=value;
            }
        }
        public string CUSTOMER{
            get{
                return paramSQLsmbkghdr[8].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[8].Value=value;
            }
        }
        public string FUTURE{
            get{
                return paramSQLsmbkghdr[9].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[9].Value=value;
            }
        }
        public string WAREHOUSE{
            get{
                return paramSQLsmbkghdr[10].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[10].Value=value;
            }
        }
        public string SAVEOPTION{
            get{
                return paramSQLsmbkghdr[11].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[11].Value=value;
            }
        }
        public string DELNAME{
            get{
                return paramSQLsmbkghdr[12].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[12].Value=value;
            }
        }
        public string DELADDRESS1{
            get{
                return paramSQLsmbkghdr[13].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[13].Value=value;
            }
        }
        public string DELADDRESS2{
            get{
                return paramSQLsmbkghdr[14].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[14].Value=value;
            }
        }
        public string DELADDRESS3{
            get{
                return paramSQLsmbkghdr[15].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[15].Value=value;
            }
        }
        public string DELSUBURB{
            get{
                return paramSQLsmbkghdr[16].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[16].Value=value;
            }
        }
        public string DELPOSTCODE{
            get{
                return paramSQLsmbkghdr[17].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[17].Value=value;
            }
        }
        public string DELCOUNTRY{
            get{
                return paramSQLsmbkghdr[18].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[18].Value=value;
            }
        }
        public string DELRUN{
            get{
                return paramSQLsmbkghdr[19].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[19].Value=value;
            }
        }
        public string CUSTORDER{
            get{
                return paramSQLsmbkghdr[20].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[20].Value=value;
            }
        }
        public string DELINST1{
            get{
                return paramSQLsmbkghdr[21].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[21].Value=value;
            }
        }
        public string DELINST2{
            get{
                return paramSQLsmbkghdr[22].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[22].Value=value;
            }
        }
        /// <summary>
        /// Same clamp as DATE: a DateTime.MinValue assigned here is stored as 1753-01-01.
        /// </summary>
        public DateTime DATERAISED{
            get{
                return Convert.ToDateTime( paramSQLsmbkghdr[23].Value);
            }
            set{
                paramSQLsmbkghdr[23].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
            }
        }
        /// <summary>
        /// Same clamp as DATE.
        /// </summary>
        public DateTime DELDATE{
            get{
                return Convert.ToDateTime( paramSQLsmbkghdr[24].Value);
            }
            set{
                paramSQLsmbkghdr[24].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
            }
        }
        public string SALESPERSON{
            get{
                return paramSQLsmbkghdr[25].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[25].Value=value;
            }
        }
        /// <summary>
        /// Stored without rounding. The parameter sets no precision or scale, so any limit comes
        /// from the database column.
        /// </summary>
        public decimal TOTALORDERVAL{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[26].Value);
            }
            set{
                paramSQLsmbkghdr[26].Value=value;
            }
        }
        public decimal NOOFLINES{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[27].Value);
            }
            set{
                paramSQLsmbkghdr[27].Value=value;
            }
        }
        public decimal NUMFIELDS{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[28].Value);
            }
            set{
                paramSQLsmbkghdr[28].Value=value;
            }
        }
        public string PREFCONTACT{
            get{
                return paramSQLsmbkghdr[29].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[29].Value=value;
            }
        }
        public string EXPORTDEBTOR{
            get{
                return paramSQLsmbkghdr[30].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[30].Value=value;
            }
        }
        /// <summary>
        /// Distinct slot (31) from NUMFIELDS (28), even though the names are alike.
        /// </summary>
        public decimal NOOFFIELDS{
            get{
                return System.Convert.ToDecimal(paramSQLsmbkghdr[31].Value);
            }
            set{
                paramSQLsmbkghdr[31].Value=value;
            }
        }
        public string BYCSC{
            get{
                return paramSQLsmbkghdr[32].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[32].Value=value;
            }
        }
        public decimal PRIDECPLACES{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[33].Value);
            }
            set{
                paramSQLsmbkghdr[33].Value=value;
            }
        }
        public decimal DROPSEQ{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[34].Value);
            }
            set{
                paramSQLsmbkghdr[34].Value=value;
            }
        }
        public decimal SPARE_NUM_1{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[35].Value);
            }
            set{
                paramSQLsmbkghdr[35].Value=value;
            }
        }
        public decimal SPARE_NUM_2{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[36].Value);
            }
            set{
                paramSQLsmbkghdr[36].Value=value;
            }
        }
        public decimal SPARE_NUM_3{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[37].Value);
            }
            set{
                paramSQLsmbkghdr[37].Value=value;
            }
        }
        public decimal SPARE_NUM_4{
            get{
                return Convert.ToDecimal(paramSQLsmbkghdr[38].Value);
            }
            set{
                paramSQLsmbkghdr[38].Value=value;
            }
        }
        /// <summary>
        /// SPARE_DATE_1 and SPARE_DATE_2 use the same clamp as the other dates, so they never hold
        /// a value below _sqlMinDate when assigned through these properties.
        /// </summary>
        public DateTime SPARE_DATE_1{
            get{
                return Convert.ToDateTime( paramSQLsmbkghdr[39].Value);
            }
            set{
                paramSQLsmbkghdr[39].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
            }
        }
        public DateTime SPARE_DATE_2{
            get{
                return Convert.ToDateTime( paramSQLsmbkghdr[40].Value);
            }
            set{
                paramSQLsmbkghdr[40].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
            }
        }
        public string SPARE_STR{
            get{
                return paramSQLsmbkghdr[41].Value.ToString().TrimEnd(null);
            }
            set{
                paramSQLsmbkghdr[41].Value=value;
            }
        }
        /// <summary>
        /// Positional access to the same 42 slots, using the same numbering as the constructor.
        /// Each case returns the same typed value as the matching property, so this[4] equals DATE.
        /// </summary>
        public object this[int index]{
            get{
                switch(index){
                // Any index outside 0 to 41, negative or too large, reads as an empty string
                // instead of throwing, so a caller cannot tell a bad index from an empty text
                // column.
                default:
                  return string.Empty;
                case 0:
                    return Convert.ToInt32(paramSQLsmbkghdr[0].Value) ;
                case 1:
                    return paramSQLsmbkghdr[1].Value.ToString().TrimEnd(null); ;
                case 2:
                    return paramSQLsmbkghdr[2].Value.ToString().TrimEnd(null); ;
                case 3:
                    return paramSQLsmbkghdr[3].Value.ToString().TrimEnd(null); ;
                case 4:
                    return  Convert.ToDateTime( paramSQLsmbkghdr[4].Value);
                case 5:
                    return Convert.ToDecimal(paramSQLsmbkghdr[5].Value) ;
                case 6:
                    return Convert.ToDecimal(paramSQLsmbkghdr[6].Value) ;
                case 7:
                    return paramSQLsmbkghdr[7].Value.ToString().TrimEnd(null); ;
                case 8:
                    return paramSQLsmbkghdr[8].Value.ToString().TrimEnd(null); ;
                case 9:
                    return paramSQLsmbkghdr[9].Value.ToString().TrimEnd(null); ;
                case 10:
                    return paramSQLsmbkghdr[10].Value.ToString().TrimEnd(null); ;
                case 11:
                    return paramSQLsmbkghdr[11].Value.ToString().TrimEnd(null); ;
                case 12:
                    return paramSQLsmbkghdr[12].Value.ToString().TrimEnd(null); ;
                case 13:
                    return paramSQLsmbkghdr[13].Value.ToString().TrimEnd(null); ;
                case 14:
                    return paramSQLsmbkghdr[14].Value.ToString().TrimEnd(null); ;
                case 15:
                    return paramSQLsmbkghdr[15].Value.ToString().TrimEnd(null); ;
                case 16:
                    return paramSQLsmbkghdr[16].Value.ToString().TrimEnd(null); ;
                case 17:
                    return paramSQLsmbkghdr[17].Value.ToString().TrimEnd(null); ;
                case 18:
                    return paramSQLsmbkghdr[18].Value.ToString().TrimEnd(null); ;
                case 19:
                    return paramSQLsmbkghdr[19].Value.ToString().TrimEnd(null); ;
                case 20:
                    return paramSQLsmbkghdr[20].Value.ToString().TrimEnd(null); ;
                case 21:
                    return paramSQLsmbkghdr[21].Value.ToString().TrimEnd(null); ;
                case 22:
                    return paramSQLsmbkghdr[22].Value.ToString().TrimEnd(null); ;
                case 23:
                    return  Convert.ToDateTime( paramSQLsmbkghdr[23].Value);
                case 24:
                    return  Convert.ToDateTime( paramSQLsmbkghdr[24].Value);
                case 25:
                    return paramSQLsmbkghdr[25].Value.ToString().TrimEnd(null); ;
                case 26:
                    return Convert.ToDecimal(paramSQLsmbkghdr[26].Value) ;
                case 27:
                    return Convert.ToDecimal(paramSQLsmbkghdr[27].Value) ;
                case 28:
                    return Convert.ToDecimal(paramSQLsmbkghdr[28].Value) ;
                case 29:
                    return paramSQLsmbkghdr[29].Value.ToString().TrimEnd(null); ;
                case 30:
                    return paramSQLsmbkghdr[30].Value.ToString().TrimEnd(null); ;
                case 31:
                    return Convert.ToDecimal(paramSQLsmbkghdr[31].Value) ;
                case 32:
                    return paramSQLsmbkghdr[32].Value.ToString().TrimEnd(null); ;
                case 33:
                    return Convert.ToDecimal(paramSQLsmbkghdr[33].Value) ;
                case 34:
                    return Convert.ToDecimal(paramSQLsmbkghdr[34].Value) ;
                case 35:
                    return Convert.ToDecimal(paramSQLsmbkghdr[35].Value) ;
                case 36:
                    return Convert.ToDecimal(paramSQLsmbkghdr[36].Value) ;
                case 37:
                    return Convert.ToDecimal(paramSQLsmbkghdr[37].Value) ;
                case 38:
                    return Convert.ToDecimal(paramSQLsmbkghdr[38].Value) ;
                case 39:
                    return  Convert.ToDateTime( paramSQLsmbkghdr[39].Value);
                case 40:
                    return  Convert.ToDateTime( paramSQLsmbkghdr[40].Value);
                case 41:
                    return paramSQLsmbkghdr[41].Value.ToString().TrimEnd(null); ;
                }
            }
            // Writes follow the same slot numbering. Dates are clamped, and everything else is
            // stored as the object given, with no type conversion.
            set{
                switch(index){
                // Out-of-range indexes are ignored without any error.
                default:
                    return;
                case 0:
                    paramSQLsmbkghdr[0].Value=value;
                    return;
                case 1:
                    paramSQLsmbkghdr[1].Value=value;
                    return;
                case 2:
                    paramSQLsmbkghdr[2].Value=value;
                    return;
                case 3:
                    paramSQLsmbkghdr[3].Value=value;
                    return;
                case 4:
                    // The clamp test converts value with Convert.ToDateTime, but when the value is
                    // later than the minimum, the original object is what gets stored. A date
                    // string such as "2020-05-01" therefore stays a string in the slot, while a
                    // value at or below 1753-01-01 is replaced by the DateTime _sqlMinDate.
                    paramSQLsmbkghdr[4].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
                    return;
                case 5:
                    paramSQLsmbkghdr[5].Value=value;
                    return;
                case 6:
                    paramSQLsmbkghdr[6].Value=value;
                    return;
                case 7:
                    paramSQLsmbkghdr[7].Value=value;
                    return;
                case 8:
                    paramSQLsmbkghdr[8].Value=value;
                    return;
                case 9:
                    paramSQLsmbkghdr[9].Value=value;
                    return;
                case 10:
                    paramSQLsmbkghdr[10].Value=value;
                    return;
                case 11:
                    paramSQLsmbkghdr[11].Value=value;
                    return;
                case 12:
                    paramSQLsmbkghdr[12].Value=value;
                    return;
                case 13:
                    paramSQLsmbkghdr[13].Value=value;
                    return;
                case 14:
                    paramSQLsmbkghdr[14].Value=value;
                    return;
                case 15:
                    paramSQLsmbkghdr[15].Value=value;
                    return;
                case 16:
                    paramSQLsmbkghdr[16].Value=value;
                    return;
                case 17:
                    paramSQLsmbkghdr[17].Value=value;
                    return;
                case 18:
                    paramSQLsmbkghdr[18].Value=value;
                    return;
                case 19:
                    paramSQLsmbkghdr[19].Value=value;
                    return;
                case 20:
                    paramSQLsmbkghdr[20].Value=value;
                    return;
                case 21:
                    paramSQLsmbkghdr[21].Value=value;
                    return;
                case 22:
                    paramSQLsmbkghdr[22].Value=value;
                    return;
                case 23:
                    // Same clamp rule as case 4, applied to DATERAISED.
                    paramSQLsmbkghdr[23].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
                    return;
                case 24:
                    // Same clamp rule as case 4, applied to DELDATE.
                    paramSQLsmbkghdr[24].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
                    return;
                case 25:
                    paramSQLsmbkghdr[25].Value=value;
                    return;
                case 26:
                    paramSQLsmbkghdr[26].Value=value;
                    return;
                case 27:
                    paramSQLsmbkghdr[27].Value=value;
                    return;
                case 28:
                    paramSQLsmbkghdr[28].Value=value;
                    return;
                case 29:
                    paramSQLsmbkghdr[29].Value=value;
                    return;
                case 30:
                    paramSQLsmbkghdr[30].Value=value;
                    return;
                case 31:
                    paramSQLsmbkghdr[31].Value=value;
                    return;
                case 32:
                    paramSQLsmbkghdr[32].Value=value;
                    return;
                case 33:
                    paramSQLsmbkghdr[33].Value=value;
                    return;
                case 34:
                    paramSQLsmbkghdr[34].Value=value;
                    return;
                case 35:
                    paramSQLsmbkghdr[35].Value=value;
                    return;
                case 36:
                    paramSQLsmbkghdr[36].Value=value;
                    return;
                case 37:
                    paramSQLsmbkghdr[37].Value=value;
                    return;
                case 38:
                    paramSQLsmbkghdr[38].Value=value;
                    return;
                case 39:
                    // Same clamp rule as case 4, applied to SPARE_DATE_1.
                    paramSQLsmbkghdr[39].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
                    return;
                case 40:
                    // Same clamp rule as case 4, applied to SPARE_DATE_2.
                    paramSQLsmbkghdr[40].Value=Convert.ToDateTime( value)>_sqlMinDate?value:_sqlMinDate;
                    return;
                case 41:
                    // Last slot. A new column would need a new case here and in the getter, and a
                    // larger array.
                    paramSQLsmbkghdr[41].Value=value;
                    return;
                }
            }
        }
    }
}
