/*
 * Keeps one row of a SQL table in memory as a current-row buffer: 29 SqlParameter objects hold the
 * column values, and typed properties and an integer indexer read and write them by fixed
 * position. Open gets a table number from the shared SqlInterface. Find, Save, Delete, Reread,
 * ZeroFile and FileDef then pass that number, and for row calls the whole parameter array, back to
 * SqlInterface. The _found and _status flags record whether the last database call located or
 * stored a row, and Reread only queries while _status is set. Open has to run before the data
 * calls, because until then _tableNumber holds the int default of 0. Every date setter raises
 * earlier values to the SQL Server datetime minimum.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
	public class Poshdetl : AbstractTable
	{
		/// <summary>
		/// Shared database gateway received by reference in the constructor. Every table operation
		/// goes through it, and Contains and Ordinal also read its NexusFieldNames.
		/// </summary>
		internal SqlInterface SqlInterface; 
		internal bool _fileIsOpen; 
		/// <summary>
		/// Set from the boolean results of Find, Save and Reread. Clear, Close, Delete and ZeroFile
		/// reset it to false, and Found() returns it.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Usually mirrors _found. Clear, Close, Delete, Open and ZeroFile set it to false, and
		/// Reread only calls the database while it is true.
		/// </summary>
		internal bool _status;
		internal int _tableNumber;
		/// <summary>
		/// FileStat reports this as FileMode.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a successful Find. FileStat reports
		/// it as OpenStatus.
		/// </summary>
		internal int _openStatus;
		
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Array position is the column position: Clear, the properties, the indexer and the
		/// Utilities helpers all use the same fixed indexes. Its length of 29, plus
		/// overlapFieldNumbers.Length, is the column count passed to Contains and Ordinal.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLposhdetl=new System.Data.SqlClient.SqlParameter[29];
		/// <summary>
		/// Value that Clear writes into every date column. It is later than _sqlMinDate, so it
		/// needs no clamping.
		/// </summary>
		internal DateTime _baseDate=Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Floor used by every date setter. A value not later than this is stored as this, so
		/// DateTime.MinValue (year 1) is saved as 1753-01-01 00:00:00.
		/// </summary>
		internal DateTime _sqlMinDate=Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// FileStat returns this name, and CreateDataTable uses it as the table name. Open passes
		/// its own literal "poshdetl" instead of this field.
		/// </summary>
		internal string _fileName="poshdetl";
		/// <summary>
		/// Empty, so Contains and Ordinal receive a column count of 29 + 0.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[] {};
		/// <summary>
		/// Creates each parameter with its SQL type, and with a size for the VarChar columns, then
		/// calls Clear. Without Clear every Value would be null, and the string getters would throw
		/// NullReferenceException on ToString.
		/// </summary>
		public Poshdetl (ref SqlInterface SQLInt) 
		{
			this.SqlInterface=SQLInt;
			paramSQLposhdetl[0]=new System.Data.SqlClient.SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
			 paramSQLposhdetl[1]=new System.Data.SqlClient.SqlParameter("@SHIPMENT_NO",System.Data.SqlDbType.VarChar,10);
			 paramSQLposhdetl[2]=new System.Data.SqlClient.SqlParameter("@LINE_NO",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[3]=new System.Data.SqlClient.SqlParameter("@PO_NO",System.Data.SqlDbType.VarChar,10);
			 paramSQLposhdetl[4]=new System.Data.SqlClient.SqlParameter("@PO_LINE_NO",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[5]=new System.Data.SqlClient.SqlParameter("@WAREHOUSE",System.Data.SqlDbType.VarChar,5);
			 paramSQLposhdetl[6]=new System.Data.SqlClient.SqlParameter("@STOCK_CODE",System.Data.SqlDbType.VarChar,25);
			 paramSQLposhdetl[7]=new System.Data.SqlClient.SqlParameter("@QTY_SHIPPING",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[8]=new System.Data.SqlClient.SqlParameter("@QTY_RECEIVED",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[9]=new System.Data.SqlClient.SqlParameter("@QTY_INVOICED",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[10]=new System.Data.SqlClient.SqlParameter("@UNIT_COST",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[11]=new System.Data.SqlClient.SqlParameter("@EXTENSION",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[12]=new System.Data.SqlClient.SqlParameter("@DATE_DUE",System.Data.SqlDbType.DateTime);
			 paramSQLposhdetl[13]=new System.Data.SqlClient.SqlParameter("@DATE_RECEIVED",System.Data.SqlDbType.DateTime);
			 paramSQLposhdetl[14]=new System.Data.SqlClient.SqlParameter("@DATE_INVOICED",System.Data.SqlDbType.DateTime);
			 paramSQLposhdetl[15]=new System.Data.SqlClient.SqlParameter("@DUTY_PC",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[16]=new System.Data.SqlClient.SqlParameter("@DUTY",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[17]=new System.Data.SqlClient.SqlParameter("@LC_SUPPLIER",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[18]=new System.Data.SqlClient.SqlParameter("@LC_FREIGHT",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[19]=new System.Data.SqlClient.SqlParameter("@LC_OTHER",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[20]=new System.Data.SqlClient.SqlParameter("@STATUS",System.Data.SqlDbType.VarChar,1);
			 paramSQLposhdetl[21]=new System.Data.SqlClient.SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[22]=new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[23]=new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[24]=new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3",System.Data.SqlDbType.Decimal);
			 paramSQLposhdetl[25]=new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1",System.Data.SqlDbType.DateTime);
			 paramSQLposhdetl[26]=new System.Data.SqlClient.SqlParameter("@SPARE_DATE_2",System.Data.SqlDbType.DateTime);
			 paramSQLposhdetl[27]=new System.Data.SqlClient.SqlParameter("@SPARE_DATE_3",System.Data.SqlDbType.DateTime);
			 paramSQLposhdetl[28]=new System.Data.SqlClient.SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,100);
			Clear();
		}
		/// <summary>
		/// Puts a typed default into every column: 0 for numbers, an empty string for text,
		/// _baseDate for dates. It also drops both flags so that Reread will not query. _openStatus
		/// and _tableNumber are left as they are.
		/// </summary>
		public override void Clear()
		{
			paramSQLposhdetl[0].Value=0;
			paramSQLposhdetl[1].Value=String.Empty;
			paramSQLposhdetl[2].Value=0;
			paramSQLposhdetl[3].Value=String.Empty;
			paramSQLposhdetl[4].Value=0;
			paramSQLposhdetl[5].Value=String.Empty;
			paramSQLposhdetl[6].Value=String.Empty;
			paramSQLposhdetl[7].Value=0;
			paramSQLposhdetl[8].Value=0;
			paramSQLposhdetl[9].Value=0;
			paramSQLposhdetl[10].Value=0;
			paramSQLposhdetl[11].Value=0;
			paramSQLposhdetl[12].Value=_baseDate;
			paramSQLposhdetl[13].Value=_baseDate;
			paramSQLposhdetl[14].Value=_baseDate;
			paramSQLposhdetl[15].Value=0;
			paramSQLposhdetl[16].Value=0;
			paramSQLposhdetl[17].Value=0;
			paramSQLposhdetl[18].Value=0;
			paramSQLposhdetl[19].Value=0;
			paramSQLposhdetl[20].Value=String.Empty;
			paramSQLposhdetl[21].Value=0;
			paramSQLposhdetl[22].Value=0;
			paramSQLposhdetl[23].Value=0;
			paramSQLposhdetl[24].Value=0;
			paramSQLposhdetl[25].Value=_baseDate;
			paramSQLposhdetl[26].Value=_baseDate;
			paramSQLposhdetl[27].Value=_baseDate;
			paramSQLposhdetl[28].Value=String.Empty;
			_status=false;
			_found=false;
			
		}
		/// <summary>
		/// Only resets the in-memory flags and status. No SqlInterface call is made, and the buffer
		/// values and _tableNumber are kept.
		/// </summary>
		public override void Close()
		{
			_status=false;
			_found=false;
			
			_fileIsOpen=false;
			_openStatus=0;
		}
		/// <summary>
		/// Passes the whole current buffer to SqlDeleteRecord. The values stay in the buffer
		/// afterwards, but with both flags false a later Reread will not fetch them again.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLposhdetl,_tableNumber);
			_status=false;
			_found=false;
		}
		/// <summary>
		/// Each shorter FileDef overload supplies throwaway locals for the outputs it does not
		/// expose and forwards to the seven-argument version. The caller gets back only the values
		/// it asked for.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows=0; int NumberOfColumns=0;  int RowLength=0;  int Flags=0;int FileVersion=0;string CompressionTable=String.Empty;
			FileDef(ref CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows)
		{
			int NumberOfColumns=0;  int RowLength=0;  int Flags=0;int FileVersion=0;string CompressionTable=String.Empty;
			FileDef(ref CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns)
		{
			int RowLength=0;  int Flags=0;int FileVersion=0;string CompressionTable=String.Empty;
			FileDef(ref CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength)
		{
			 int Flags=0;int FileVersion=0;string CompressionTable=String.Empty;
			FileDef(ref CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags)
		{
			int FileVersion=0;string CompressionTable=String.Empty;
			FileDef(ref CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion)
		{
			string CompressionTable=String.Empty;
			FileDef(ref CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength,ref  Flags,ref  FileVersion,ref CompressionTable);
		}
		/// <summary>
		/// Flags, FileVersion and CompressionTable are always fixed at 0, 1 and an empty string.
		/// Only the row and column statistics come from SqlGetTableStats for the open table number.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion,ref string CompressionTable)
		{	Flags=0;
			FileVersion=1;
			CompressionTable=string.Empty;
			
			SqlInterface.SqlGetTableStats(_tableNumber,ref  CurrentNumberOfRows, ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength);
		}
		/// <summary>
		/// Forwards to the three-argument FileStat with a local FileMode that is discarded.
		/// </summary>
		public override void FileStat(ref string Filename,ref int OpenStatus)
		{
			int FileMode=0;
			FileStat(ref Filename,ref OpenStatus,ref FileMode);
		}
		/// <summary>
		/// Answers from fields alone, without contacting the database. Before Open runs, OpenStatus
		/// is 0.
		/// </summary>
		public override void FileStat(ref string Filename,ref int OpenStatus,ref int FileMode)
		{
			Filename=_fileName;
			OpenStatus=_openStatus;
			FileMode=_fileMode;
		}
		/// <summary>
		/// Sends the buffer, the comparison operator and the index number to SqlGetRecord. Its
		/// result sets _found, _status and the caller's FOUND together. Only a hit changes
		/// _openStatus, to 3; a miss leaves it as it was.
		/// </summary>
		public override void Find(ref bool FOUND,int relativeOperator,int index)
		{
			   _found=SqlInterface.SqlGetRecord(ref paramSQLposhdetl,_tableNumber,relativeOperator,index); _status=_found;
			if (_found) {_openStatus=3;}
			   FOUND=_found;
		}
		/// <summary>
		/// Stores the table number that every later call uses. _status is reset but _found is not,
		/// so Found() can still report a result from before Open.
		/// </summary>
		public override void Open()
		{
			_tableNumber=SqlInterface.SqlOpenTable("poshdetl");
			_fileIsOpen=true;
			_status=false;
			_openStatus=1;
		}
		/// <summary>
		/// Empty body, so calling Relate has no effect.
		/// </summary>
		public override void Relate()
		{
		}
		/// <summary>
		/// Queries SqlReread only while _status is true. Otherwise no query runs and _status simply
		/// takes the current _found value.
		/// </summary>
		public override void Reread(){
			if(_status) {  _found=SqlInterface.SqlReread(ref paramSQLposhdetl, _tableNumber); }
		_status=_found; 
		}
		/// <summary>
		/// The SqlPutRecord result sets both flags, so a successful save lets Reread fetch the row
		/// back.
		/// </summary>
		public override void Save(){
			 _found=SqlInterface.SqlPutRecord(ref paramSQLposhdetl,_tableNumber);_status=_found;
		}
		/// <summary>
		/// Delegates to SqlUnlock without passing _tableNumber.
		/// </summary>
		public override void Unlock()
		{	this.SqlInterface.SqlUnlock(); 
		}
		/// <summary>
		/// Empties the table through SqlTruncateTable, then returns this object to the just-opened
		/// state (status 1, flags false). It also clears the buffer so no truncated row's values
		/// remain.
		/// </summary>
		public override void ZeroFile()
		{
			_found=SqlInterface.SqlTruncateTable(_tableNumber);
			_status=false;
			_found=false;
			_openStatus=1;
			Clear();
		}
		/// <summary>
		/// Hands the target DataTable and the current parameter values to Utilities, which works
		/// from the same column order as the parameter array.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
				Utilities.AddCurrentRowToTable(ref dt,ref paramSQLposhdetl);
		}
		/// <summary>
		/// Looks the name up in SqlInterface.NexusFieldNames for this table number, limited to 29
		/// columns, since overlapFieldNumbers is empty.
		/// </summary>
		public bool Contains(string ColumnName)
	{
		return Utilities.Contains(ColumnName,ref this.SqlInterface.NexusFieldNames,_tableNumber,(paramSQLposhdetl.Length+this.overlapFieldNumbers.Length));
	}
	/// <summary>
	/// Builds the DataTable from _fileName and the parameter definitions. It calls Utilities
	/// statically, unlike the other helpers, which use the instance field.
	/// </summary>
	public DataTable CreateDataTable()
	{
		return Brarara.Utilities.CreateDataTable(_fileName,ref paramSQLposhdetl);
	}
	public bool Found()
	{
		return _found;
	}
	/// <summary>
	/// MaxLength, Precision and Scale answer from the SqlParameter definitions made in the
	/// constructor, not from the database.
	/// </summary>
	public int MaxLength(string ColumnName)
	{
		return Utilities.MaxLength(ColumnName,ref paramSQLposhdetl);
	}
	/// <summary>
	/// Uses the same field-name lookup and column count as Contains, but returns a position instead
	/// of a yes or no.
	/// </summary>
	public int Ordinal(string ColumnName)
	{
		return Utilities.Ordinal(ColumnName,ref this.SqlInterface.NexusFieldNames,_tableNumber,(paramSQLposhdetl.Length+this.overlapFieldNumbers.Length));
	}
	public int Precision(string ColumnName)
	{
		return Utilities.Precision(ColumnName,ref paramSQLposhdetl);
	}
	public int Scale(string ColumnName)
	{
		return Utilities.Scale(ColumnName,ref paramSQLposhdetl);
	}
	public int TableNumber()
	{
		return _tableNumber;
	}
	/// <summary>
	/// Convert.ToInt32 accepts the int 0 that Clear stores as well as any numeric value the
	/// database layer puts back.
	/// </summary>
	public int RECNUM {
		get {
			return Convert.ToInt32(paramSQLposhdetl[0].Value);
		}
		set {
			paramSQLposhdetl[0].Value=value;
		}
	}
	/// <summary>
	/// The getter trims trailing spaces, so padded fixed-width values read back without them. The
	/// setter stores the string as given, and the parameter size of 10 limits what is sent. Setting
	/// null makes the getter throw on ToString.
	/// </summary>
	public string SHIPMENT_NO {
		get {
			return paramSQLposhdetl[1].Value.ToString().TrimEnd();
		}
		set {
			paramSQLposhdetl[1].Value=value;
		}
	}
	/// <summary>
	/// Clear stores the int 0 here, and Convert.ToDecimal turns it into 0m. Every decimal property
	/// reads the same way.
	/// </summary>
	public decimal LINE_NO {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[2].Value);
		}
		set {
			paramSQLposhdetl[2].Value=value;
		}
	}
	public string PO_NO {
		get {
			return paramSQLposhdetl[3].Value.ToString().TrimEnd();
		}
		set {
			paramSQLposhdetl[3].Value=value;
		}
	}
	public decimal PO_LINE_NO {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[4].Value);
		}
		set {
			paramSQLposhdetl[4].Value=value;
		}
	}
	public string WAREHOUSE {
		get {
			return paramSQLposhdetl[5].Value.ToString().TrimEnd();
		}
		set {
			paramSQLposhdetl[5].Value=value;
		}
	}
	public string STOCK_CODE {
		get {
			return paramSQLposhdetl[6].Value.ToString().TrimEnd();
		}
		set {
			paramSQLposhdetl[6].Value=value;
		}
	}
	public decimal QTY_SHIPPING {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[7].Value);
		}
		set {
			paramSQLposhdetl[7].Value=value;
		}
	}
	public decimal QTY_RECEIVED {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[8].Value);
		}
		set {
			paramSQLposhdetl[8].Value=value;
		}
	}
	public decimal QTY_INVOICED {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[9].Value);
		}
		set {
			paramSQLposhdetl[9].Value=value;
		}
	}
	public decimal UNIT_COST {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[10].Value);
		}
		set {
			paramSQLposhdetl[10].Value=value;
		}
	}
	public decimal EXTENSION {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[11].Value);
		}
		set {
			paramSQLposhdetl[11].Value=value;
		}
	}
	/// <summary>
	/// Convert.ToDateTime on a DateTime returns it unchanged. A value exactly equal to 1753-01-01
	/// fails the strict greater-than test and is replaced by the same _sqlMinDate.
	/// </summary>
	public DateTime DATE_DUE {
		get {
			return Convert.ToDateTime(paramSQLposhdetl[12].Value);
		}
		set {
		  paramSQLposhdetl[12].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
		}
	}
	/// <summary>
	/// Same clamp as DATE_DUE, applied to column 13.
	/// </summary>
	public DateTime DATE_RECEIVED {
		get {
			return Convert.ToDateTime(paramSQLposhdetl[13].Value);
		}
		set {
		  paramSQLposhdetl[13].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
		}
	}
	/// <summary>
	/// Same clamp as DATE_DUE, applied to column 14.
	/// </summary>
	public DateTime DATE_INVOICED {
		get {
			return Convert.ToDateTime(paramSQLposhdetl[14].Value);
		}
		set {
		  paramSQLposhdetl[14].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
		}
	}
	public decimal DUTY_PC {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[15].Value);
		}
		set {
			paramSQLposhdetl[15].Value=value;
		}
	}
	public decimal DUTY {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[16].Value);
		}
		set {
			paramSQLposhdetl[16].Value=value;
		}
	}
	public decimal LC_SUPPLIER {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[17].Value);
		}
		set {
			paramSQLposhdetl[17].Value=value;
		}
	}
	public decimal LC_FREIGHT {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[18].Value);
		}
		set {
			paramSQLposhdetl[18].Value=value;
		}
	}
	public decimal LC_OTHER {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[19].Value);
		}
		set {
			paramSQLposhdetl[19].Value=value;
		}
	}
	/// <summary>
	/// One-character VarChar column. The getter returns an empty string after Clear.
	/// </summary>
	public string STATUS {
		get {
			return paramSQLposhdetl[20].Value.ToString().TrimEnd();
		}
		set {
			paramSQLposhdetl[20].Value=value;
		}
	}
	public decimal EDIT_STATUS {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[21].Value);
		}
		set {
			paramSQLposhdetl[21].Value=value;
		}
	}
	public decimal SPARE_NUM_1 {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[22].Value);
		}
		set {
			paramSQLposhdetl[22].Value=value;
		}
	}
	public decimal SPARE_NUM_2 {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[23].Value);
		}
		set {
			paramSQLposhdetl[23].Value=value;
		}
	}
	public decimal SPARE_NUM_3 {
		get {
			return Convert.ToDecimal(paramSQLposhdetl[24].Value);
		}
		set {
			paramSQLposhdetl[24].Value=value;
		}
	}
	/// <summary>
	/// SPARE_DATE_1 to SPARE_DATE_3 clamp the same way as DATE_DUE, at indexes 25 to 27.
	/// </summary>
	public DateTime SPARE_DATE_1 {
		get {
			return Convert.ToDateTime(paramSQLposhdetl[25].Value);
		}
		set {
		  paramSQLposhdetl[25].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
		}
	}
	public DateTime SPARE_DATE_2 {
		get {
			return Convert.ToDateTime(paramSQLposhdetl[26].Value);
		}
		set {
		  paramSQLposhdetl[26].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
		}
	}
	public DateTime SPARE_DATE_3 {
		get {
			return Convert.ToDateTime(paramSQLposhdetl[27].Value);
		}
		set {
		  paramSQLposhdetl[27].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
		}
	}
        /// <summary>
        /// Sent as VarChar of size 100 and trimmed on read, like the other strings.
        /// </summary>
        public string SPARE_STR {
		get {
			return paramSQLposhdetl[28].Value.ToString().TrimEnd();
		}
		set {
			paramSQLposhdetl[28].Value=value;
		}
	}
	/// <summary>
	/// Positional access using the same index order as the parameter array. Each case converts
	/// exactly as the matching named property does.
	/// </summary>
	public object this[int index]
    {
        get
        {
            switch (index)
            {
                case 0:  return Convert.ToInt32(paramSQLposhdetl[0].Value);
                case 1:  return paramSQLposhdetl[1].Value.ToString().TrimEnd();
                case 2:  return Convert.ToDecimal(paramSQLposhdetl[2].Value);
                case 3:  return paramSQLposhdetl[3].Value.ToString().TrimEnd();
                case 4:  return Convert.ToDecimal(paramSQLposhdetl[4].Value);
                case 5:  return paramSQLposhdetl[5].Value.ToString().TrimEnd();
                case 6:  return paramSQLposhdetl[6].Value.ToString().TrimEnd();
                case 7:  return Convert.ToDecimal(paramSQLposhdetl[7].Value);
                case 8:  return Convert.ToDecimal(paramSQLposhdetl[8].Value);
                case 9:  return Convert.ToDecimal(paramSQLposhdetl[9].Value);
                case 10:  return Convert.ToDecimal(paramSQLposhdetl[10].Value);
                case 11:  return Convert.ToDecimal(paramSQLposhdetl[11].Value);
                case 12:  return Convert.ToDateTime(paramSQLposhdetl[12].Value);
                case 13:  return Convert.ToDateTime(paramSQLposhdetl[13].Value);
                case 14:  return Convert.ToDateTime(paramSQLposhdetl[14].Value);
                case 15:  return Convert.ToDecimal(paramSQLposhdetl[15].Value);
                case 16:  return Convert.ToDecimal(paramSQLposhdetl[16].Value);
                case 17:  return Convert.ToDecimal(paramSQLposhdetl[17].Value);
                case 18:  return Convert.ToDecimal(paramSQLposhdetl[18].Value);
                case 19:  return Convert.ToDecimal(paramSQLposhdetl[19].Value);
                case 20:  return paramSQLposhdetl[20].Value.ToString().TrimEnd();
                case 21:  return Convert.ToDecimal(paramSQLposhdetl[21].Value);
                case 22:  return Convert.ToDecimal(paramSQLposhdetl[22].Value);
                case 23:  return Convert.ToDecimal(paramSQLposhdetl[23].Value);
                case 24:  return Convert.ToDecimal(paramSQLposhdetl[24].Value);
                case 25:  return Convert.ToDateTime(paramSQLposhdetl[25].Value);
                case 26:  return Convert.ToDateTime(paramSQLposhdetl[26].Value);
                case 27:  return Convert.ToDateTime(paramSQLposhdetl[27].Value);
                case 28:  return paramSQLposhdetl[28].Value.ToString().TrimEnd();
                
                // Indexes outside 0 to 28 do not throw: they read as an empty string.
                default:  return string.Empty;
            }
        }
        set
        {
            // The setter stores value as an untyped object, so a wrong type in a numeric slot only
            // shows up when a getter converts it. Indexes outside 0 to 28 are ignored.
            switch (index)
            {
                case 0:     paramSQLposhdetl[0].Value=value;
                    break;
                case 1:     paramSQLposhdetl[1].Value=value;
                    break;
                case 2:     paramSQLposhdetl[2].Value=value;
                    break;
                case 3:     paramSQLposhdetl[3].Value=value;
                    break;
                case 4:     paramSQLposhdetl[4].Value=value;
                    break;
                case 5:     paramSQLposhdetl[5].Value=value;
                    break;
                case 6:     paramSQLposhdetl[6].Value=value;
                    break;
                case 7:     paramSQLposhdetl[7].Value=value;
                    break;
                case 8:     paramSQLposhdetl[8].Value=value;
                    break;
                case 9:     paramSQLposhdetl[9].Value=value;
                    break;
                case 10:     paramSQLposhdetl[10].Value=value;
                    break;
                case 11:     paramSQLposhdetl[11].Value=value;
                    break;
                // Convert.ToDateTime(null) gives DateTime.MinValue, so assigning null here stores
                // 1753-01-01. An unparseable string throws before anything is stored.
                case 12:     paramSQLposhdetl[12].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
                    break;
                case 13:     paramSQLposhdetl[13].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
                    break;
                case 14:     paramSQLposhdetl[14].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
                    break;
                case 15:     paramSQLposhdetl[15].Value=value;
                    break;
                case 16:     paramSQLposhdetl[16].Value=value;
                    break;
                case 17:     paramSQLposhdetl[17].Value=value;
                    break;
                case 18:     paramSQLposhdetl[18].Value=value;
                    break;
                case 19:     paramSQLposhdetl[19].Value=value;
                    break;
                case 20:     paramSQLposhdetl[20].Value=value;
                    break;
                case 21:     paramSQLposhdetl[21].Value=value;
                    break;
                case 22:     paramSQLposhdetl[22].Value=value;
                    break;
                case 23:     paramSQLposhdetl[23].Value=value;
                    break;
                case 24:     paramSQLposhdetl[24].Value=value;
                    break;
                // Same clamp and null handling as case 12, applied to the spare date columns.
                case 25:     paramSQLposhdetl[25].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
                    break;
                case 26:     paramSQLposhdetl[26].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
                    break;
                case 27:     paramSQLposhdetl[27].Value=Convert.ToDateTime(value)> _sqlMinDate?value:_sqlMinDate;
                    break;
                // Like the other non-date cases, stored without conversion or length check. The
                // getter later trims it.
                case 28:     paramSQLposhdetl[28].Value=value;
                    break;
            }
        }
    }
}
}
