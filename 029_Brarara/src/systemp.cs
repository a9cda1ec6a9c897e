using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{

  /// <summary>
  /// Record for the systemp table, with the same flag handling as Syscomnt; paramSQLsystemp holds
  /// only three fields: RECNUM, TRAN_NO and LINE_NO.
  /// </summary>
  public class Systemp : AbstractTable
  {
    internal SqlInterface SqlInterface;
    internal Boolean _fileIsOpen;
    internal Boolean _found;
    internal Boolean _status;
    internal int _tableNumber;
    internal int _fileMode;
    internal int _openStatus;
    internal Utilities Utilities = new Utilities();
    /// <summary>
    /// Three slots, and their order sets the field numbers used by the indexer and by Contains and
    /// Ordinal (3 + 0 fields).
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLsystemp = new System.Data.SqlClient.SqlParameter[3];
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Kept to match the other tables although this table has no date column, so neither date value
    /// is used here.
    /// </summary>
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    internal string _fileName = "systemp";
    internal int[] overlapFieldNumbers = new int[0];

/// <summary>
/// The SqlInterface passed in is stored and shared, not copied.
/// </summary>
public Systemp(ref SqlInterface SQLInt)
    {
      this.SqlInterface = SQLInt;
      //private vars
paramSQLsystemp[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
paramSQLsystemp[1] = new System.Data.SqlClient.SqlParameter("@TRAN_NO",System.Data.SqlDbType.VarChar,8);
paramSQLsystemp[2] = new System.Data.SqlClient.SqlParameter("@LINE_NO",System.Data.SqlDbType.Decimal);
      // Clear gives every parameter a non-null Value before any getter can call ToString on it.
      Clear();
    }//end New

    /// <summary>
    /// Sets all the fields to their default values, including RECNUM.
    /// </summary>
    public override void Clear()
    {
paramSQLsystemp[0].Value = 0;
paramSQLsystemp[1].Value = string.Empty;
// LINE_NO is Decimal but set to the integer 0; the getter reads it through Convert.ToDecimal.
paramSQLsystemp[2].Value = 0;
      //reset the flags
      _status = false;
      _found = false;
    }//end Clear

    /// <summary>
    /// This method allows you to close the file.
    /// </summary>
    public override void Close()
    {
      // Flags only; the field values stay in the parameters after Close.
      _status = false;
      _found = false;
      _fileIsOpen = false;
      _openStatus = 0;
    }//end Close

    /// <summary>
    /// This method allows you to delete an existing record in the file.
    /// </summary>
    public override void Delete()
    {
      // Removes the record described by the current parameters; the result is not checked and both
      // flags are cleared after it.
      this.SqlInterface.SqlDeleteRecord(ref paramSQLsystemp, _tableNumber);
      _status = false;
      _found = false;
    }//end Delete

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
      int MaximumNumberOfRows = 0;
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    /// <param name="RowLength">Int. Length of a record. </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    /// <param name="RowLength">Int. Length of a record. </param>
    /// <param name="Flags">Int. Value showing if auto-add is allowed, if LOB or long keys are 
    /// being used, and if code page change has happened in file.
    /// </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    /// <param name="RowLength">Int. Length of a record. </param>
    /// <param name="Flags">Int. Value showing if auto-add is allowed, if LOB or long keys are 
    /// being used, and if code page change has happened in file.
    /// </param>
    /// <param name="FileVersion">Int. File version. </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    /// <param name="RowLength">Int. Length of a record. </param>
    /// <param name="Flags">Int. Value showing if auto-add is allowed, if LOB or long keys are 
    /// being used, and if code page change has happened in file.
    /// </param>
    /// <param name="FileVersion">Int. File version. </param>
    /// <param name="CompressionTable">String. File compression table. 
    /// </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
      // Fixed answers as in Syscomnt; only the counts come from the SqlInterface.
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      // Depends on _tableNumber, which is set by Open.
      this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// This method allows you to get information about an open file.
    /// </summary>
    /// <param name="Filename">String. The filename.</param>
    /// <param name="OpenStatus">Int. The open status.</param>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
      int FileMode = 0;
      FileStat(ref Filename, ref OpenStatus, ref FileMode);
    }//end FileStat

    /// <summary>
    /// This method allows you to get information about an open file.
    /// </summary>
    /// <param name="Filename">String. The filename.</param>
    /// <param name="OpenStatus">Int. The open status.</param>
    /// <param name="FileMode">Int. The file's open mode.</param>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }//end FileStat

    /// <summary>
    /// This method allows you to find a record that matches a relation and an index.
    /// </summary>
    /// <param name="FOUND">Boolean. Was a record found that matches all conditions.</param>
    /// <param name="relativeOperator">Int.The relatve position Nexus is to look "EXACT,LAST,NEXT,PREVIOUS,GREATER_THAN,LESS_THAN" if relation vars are added.</param>
    /// <param name="index">Int. The index to use to find record.</param>
    public override void Find(ref Boolean FOUND, int relativeOperator, int index)
    {
      // A hit replaces all three field values and sets _openStatus to 3.
      _found = this.SqlInterface.SqlGetRecord(ref paramSQLsystemp, _tableNumber, relativeOperator, index);
      _status = _found;
      if (_found)
      {
        _openStatus = 3;
      }
      FOUND = _found;
    }//end Find

    /// <summary>
    /// This method allows you to open the file.
    /// </summary>
    public override void Open()
    {
      // The table number from here is needed by every other call, so Open comes first.
      _tableNumber = this.SqlInterface.SqlOpenTable("systemp");
      _fileIsOpen = true;
      _status = false;
      _openStatus = 1;
    }//end Open

    /// <summary>
    /// This method allows you to "relate" so that another piece of code will know what relation to use.
    /// </summary>
    public override void Relate()
    {
    }//end Relate

    /// <summary>
    /// This method allows you to read the currently open row again!
    /// </summary>
    public override void Reread()
    {
      // Rereads only after a successful Find, Save or Reread.
      if (_status)
      {
        //repopulate paramSQLsystemp
        _found = this.SqlInterface.SqlReread(ref paramSQLsystemp, _tableNumber);
      }
      _status = _found;
    }//end Reread

    /// <summary>
    /// This method saves the current record with any changes made.
    /// </summary>
    public  override void Save()
    {
      // RECNUM is sent along with the two data fields.
      _found = this.SqlInterface.SqlPutRecord(ref paramSQLsystemp, _tableNumber);
      _status = _found;
    }//end Save

    /// <summary>
    /// This method allows you to remove the lock on a record.
    /// </summary>
    public override void Unlock()
    {
      this.SqlInterface.SqlUnlock();
    }//end Unlock

    /// <summary>
    /// This method allows you to remove all records in the selected file.
    /// </summary>
    public override void ZeroFile()
    {
      // The truncate result is overwritten right after, so the caller cannot tell whether it
      // worked.
      _found = this.SqlInterface.SqlTruncateTable(_tableNumber);
      //reset the flags
      _status = false;
      _found = false;
      _openStatus = 1;

      //Clear data fields
      Clear();
    }//end ZeroFile

    /// <summary>
    /// This method adds the current row to the datatable passed.
    /// </summary>
    /// <param name="dt">A reference to an existing datatable whose columns match the fields of the current table.Use CreateDataTable() to create a datatable with the same row schema.</param>
    public void AddCurrentRowToTable(ref System.Data.DataTable dt)
    {
      Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsystemp);
    }//end AddCurrentRowToTable

    /// <summary>
    /// This method tells you if a DataColumn exists with the given name.
    /// </summary>
    /// <param name="ColumnName">String. Name of the datacolumn being inquired about.</param>
    /// <returns>A value of true is returned if the DataColumn exists, false otherwise.</returns>
    public new Boolean Contains(string ColumnName)
    {
      // Searches at most 3 field names for this table in the shared list.
      return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsystemp.Length + overlapFieldNumbers.Length));
    }//end Contains

    /// <summary>
    /// This method allows you to get a DataTable with similar columns that this table has.
    /// </summary>
    /// <returns>Returns the newly created DataTable with columns whose schema is the same as the current table.</returns>
    public new System.Data.DataTable CreateDataTable()
    {
      return Utilities.CreateDataTable(_fileName, ref paramSQLsystemp);
    }//end CreateDataTable

    /// <summary>
    /// This method allows you to determine if a find was successful.
    /// </summary>
    /// <returns>A value of true is returned if the last search found a record, false otherwise.</returns>
    public Boolean Found()
    {
      return _found;
    }//end Found

    /// <summary>
    /// This method returns the length (maximum number of digits) for the value held in the database for this column. 
    /// </summary>
    /// <param name="ColumnName">String. Name of the field whose width is desired.</param>
    /// <returns>An int representing the length of the field in the row.</returns>
    public new int MaxLength(string ColumnName)
    {
      return Utilities.MaxLength(ColumnName, ref paramSQLsystemp);
    }//end MaxLength

    /// <summary>
    /// This method returns the ordinal (position) of a given column.
    /// </summary>
    /// <param name="ColumnName">String. Name of the datacolumn being inquired about.</param>
    /// <returns>An int representing the column where 0 is the first column in the table.</returns>
    public new int Ordinal(string ColumnName)
    {
      return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsystemp.Length + overlapFieldNumbers.Length));
    }//end Ordinal

    /// <summary>
    /// This method returns the maximum number of digits to the left of the decimal 
    /// point allowed.
    /// </summary>
    /// When used for a String  column,the returned result is equal to the length,or width,of the column.
    /// <remarks>This function may return a value only when the column is a 
    /// Decimal,Integer,or Short.
    /// A value of -1 is returned for any column type other than these.</remarks>
    /// <param name="ColumnName">String. Name of the field whose precision is desired.</param>
    /// <returns>An int representing the precision of the field in the row.</returns>
    public new int Precision(string ColumnName)
    {
      return Utilities.Precision(ColumnName, ref paramSQLsystemp);
    }//end Precision

    /// <summary>
    /// This method returns the number of digits to the right of the decimal point allowed. 
    /// </summary>
    /// <remarks>This function may return a value only when the column type is 
    /// Decimal. All other types return a value of -1.</remarks>
    /// <param name="ColumnName">String. Name of the field whose scale is desired.</param>
    /// <returns>An int representing the scale of the field in the row.</returns>
    public new int Scale(string ColumnName)
    {
      return Utilities.Scale(ColumnName, ref paramSQLsystemp);
    }//end Scale

    /// <summary>
    /// This method allows you to determine the Nexus table number.
    /// </summary>
    /// <returns>The table number of file in the Nexus system.</returns>
    public new int TableNumber()
    {
      return _tableNumber;
    }//end TableNumber
    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: Int   Length:4  Variable Name{[}: RECNUM  
    /// </summary><value></value>A unique identifier.(Autoincrement)
    /// RECNUM
    /// Int
    /// 
    /// 0
    public int RECNUM {
      get {return Convert.ToInt32(paramSQLsystemp[0].Value);}
      set {paramSQLsystemp[0].Value = value;}
    }//end property RECNUM

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:8  Variable Name{[}: TRAN_NO  
    /// </summary><value></value>Transaction number.
    /// TRAN_NO
    /// VarChar
    /// 
    /// 
    public string TRAN_NO {
      // Trailing blanks are removed on read only.
      get {return paramSQLsystemp[1].Value.ToString().TrimEnd();}
      set {paramSQLsystemp[1].Value = value;}
    }//end property TRAN_NO

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: Decimal   Length:9.2  Variable Name{[}: LINE_NO  
    /// </summary><value></value>Transaction line number
    /// LINE_NO
    /// Decimal
    /// 
    /// 0.00
    public decimal LINE_NO {
      get {return Convert.ToDecimal(paramSQLsystemp[2].Value);}
      set {paramSQLsystemp[2].Value = value;}
    }//end property LINE_NO
    /// <summary>
    /// This function simulates the NexusDLL FldPtr() function, by returning a DataRow value formatted to its true value as held in the Nexus Table.
    /// </summary>
    /// <param name="index">Integer. The position of the field considering the name as the 0th position i.e.[MyNexFile.FldPtr(0) = "RECNUM"]</param>
    /// <returns>The field value converted to the field's type, or an empty string for an unknown position.</returns>
    public new object this[int index]
    {
      get
      {
        // Positions 0 to 2 match the parameter order; any other position returns an empty string.
        switch (index)
        {
          case 0:
            return Convert.ToInt32(paramSQLsystemp[0].Value);
          case 1:
            return paramSQLsystemp[1].Value.ToString().TrimEnd();
          case 2:
            return Convert.ToDecimal(paramSQLsystemp[2].Value);
          default:
            return string.Empty;
        }
      }
      set
      {
        // Values are stored without conversion, and unknown positions are ignored.
        switch (index)
        {
          case 0:
            paramSQLsystemp[0].Value = value;
            break;
          case 1:
            paramSQLsystemp[1].Value = value;
            break;
          case 2:
            paramSQLsystemp[2].Value = value;
            break;
          default:
            break;
        }
      }
    }//end this][of Index Property
  }//EOF Systemp
}//end namespace Brarara
