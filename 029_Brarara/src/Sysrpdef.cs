/*
 * Wraps the sysrpdef table the same way, as a one-record buffer of 5 SqlParameter objects: RECNUM
 * plus four string columns. Open obtains the table number used by every later SqlInterface call;
 * Find and Reread load the buffer, Save and Delete send it, and the _found, _status and
 * _openStatus flags record each outcome. The properties and the indexer address the same slots,
 * and Clear in the constructor gives every slot a non-null value before any read.
 */
using System.Data.SqlClient;

namespace Brarara
{
  public class Sysrpdef : Brarara.AbstractTable
  {
    internal SqlInterface SqlInterface;
    internal Brarara.Utilities Utilities = new Brarara.Utilities();
    /// <summary>
    /// Slot 0 is RECNUM and slots 1 to 4 are the string columns; the constructor, Clear, the
    /// properties and the indexer all rely on this order.
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLsysrpdef = new System.Data.SqlClient.SqlParameter[5];
    internal bool _fileIsOpen;
    internal bool _found;
    internal bool _status;
    internal int _tableNumber;
    internal int _fileMode;
    /// <summary>
    /// 0 after Close, 1 after Open or ZeroFile, 3 after a successful Find; a failed Find leaves it
    /// unchanged.
    /// </summary>
    internal int _openStatus;
    internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
    internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

    internal string _fileName = "sysrpdef";
    /// <summary>
    /// Empty, so Contains and Ordinal receive a column count of 5 + 0 = 5.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[0];

    /// <summary>
    /// Stores the SqlInterface and builds the parameters but opens nothing. Open has to run before
    /// database calls get a real table number instead of the default 0.
    /// </summary>
    public Sysrpdef(ref SqlInterface SQLInt)
    {
      this.SqlInterface = SQLInt;

      //Initialize the SqlParameter array
      //This array is passed back and forth to the sqlInterface in order to populate the fields.
      paramSQLsysrpdef[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
      paramSQLsysrpdef[1] = new System.Data.SqlClient.SqlParameter("@REPORT_NAME", System.Data.SqlDbType.VarChar, 8);
      paramSQLsysrpdef[2] = new System.Data.SqlClient.SqlParameter("@USER_NAME", System.Data.SqlDbType.VarChar, 10);
      paramSQLsysrpdef[3] = new System.Data.SqlClient.SqlParameter("@PRINTER_DRIVER", System.Data.SqlDbType.VarChar, 10);
      paramSQLsysrpdef[4] = new System.Data.SqlClient.SqlParameter("@OVER_WRITE_FLAG", System.Data.SqlDbType.VarChar, 1);
      //Clear the fields in the buffer
      this.Clear();
    }

    /// <summary>
    /// Resets RECNUM to 0 and the four strings to empty, replacing the null Value each new
    /// parameter starts with. It drops both flags, so Reread will not query.
    /// </summary>
    public override void Clear()
    {
      //Set the fields to their equivalent blank. Does not work on the file.
      paramSQLsysrpdef[0].Value = 0;
      paramSQLsysrpdef[1].Value = string.Empty;
      paramSQLsysrpdef[2].Value = string.Empty;
      paramSQLsysrpdef[3].Value = string.Empty;
      paramSQLsysrpdef[4].Value = string.Empty;
      this._status = false;
      this._found = false;
    }

    /// <summary>
    /// Clears the flags and sets open status 0 without calling SqlInterface; the table number and
    /// buffer values remain.
    /// </summary>
    public override void Close()
    {
      this._status = false;
      this._found = false;
      this._fileIsOpen = false;
      this._openStatus = 0;
    }

    /// <summary>
    /// The result of SqlDeleteRecord is not used; the flags end false and the record's values stay
    /// in the buffer.
    /// </summary>
    public override void Delete()
    {
      //Tell the SQLInterface to delete the record in the table given the params that represent the current row.
      SqlInterface.SqlDeleteRecord(ref paramSQLsysrpdef, this._tableNumber);
      this._status = false;
      this._found = false;
    }

    /// <summary>
    /// The shorter overloads supply locals for the arguments they omit and forward to the
    /// seven-argument version.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
      int MaximumNumberOfRows = 0;
      int ColumnLength = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      this.FileDef( ref  CurrentNumberOfRows,  ref  MaximumNumberOfRows,  ref  ColumnLength,  ref  RowLength,  ref  Flags,  ref  FileVersion,  ref  CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
      int ColumnLength = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      this.FileDef( ref  CurrentNumberOfRows, ref MaximumNumberOfRows,  ref  ColumnLength,  ref  RowLength,  ref  Flags,  ref  FileVersion,  ref  CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      this.FileDef( ref  CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,  ref  RowLength,  ref  Flags,  ref  FileVersion,  ref  CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      this.FileDef( ref  CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,  ref  Flags,  ref  FileVersion,  ref  CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      this.FileDef( ref  CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,  ref  FileVersion,  ref  CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
      string CompressionTable = string.Empty;
      this.FileDef( ref  CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,  ref  CompressionTable);
    }

    /// <summary>
    /// Only the four leading values come from SqlGetTableStats; this method sets Flags to 0,
    /// FileVersion to 1 and CompressionTable to empty.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
      int FileMode = 0;
      this.FileStat( ref  Filename,  ref OpenStatus,  ref  FileMode);
    }

    /// <summary>
    /// Reports stored fields only, with no database call.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      Filename = this._fileName;
      OpenStatus = this._openStatus;
      FileMode = this._fileMode;
    }

    /// <summary>
    /// A success sets _found, _status and FOUND to true and open status to 3. A miss sets all three
    /// to false and leaves open status as it was.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
      //Get current record
      this._found = SqlInterface.SqlGetRecord(ref paramSQLsysrpdef, this._tableNumber, relativeOperator, index);
      this._status = this._found;
      if (this._found)
      {
        this._openStatus = 3;
      }

      FOUND = this._found;
    }

    /// <summary>
    /// The literal "sysrpdef" names the table for SqlOpenTable, and the number it returns is kept
    /// in _tableNumber for every later call.
    /// </summary>
    public override void Open()
    {
      this._tableNumber = SqlInterface.SqlOpenTable("sysrpdef");
      this._fileIsOpen = true;
      this._status = false;
      this._openStatus = 1;
    }

    public override void Relate()
    {
    }

    /// <summary>
    /// Queries only while _status is true, for example after a successful Find or Save. Otherwise
    /// _status just takes the value of _found, which is false after Clear or Delete.
    /// </summary>
    public override void Reread()
    {
      if (this._status)
      {
        this._found = SqlInterface.SqlReread(ref paramSQLsysrpdef, this._tableNumber);
      }

      this._status = this._found;
    }

    /// <summary>
    /// A successful put makes both flags true, which lets a following Reread query.
    /// </summary>
    public override void Save()
    {
      this._found = SqlInterface.SqlPutRecord(ref paramSQLsysrpdef, this._tableNumber);
      this._status = this._found;
    }

    public override void Unlock()
    {
      SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// The flags end false whatever SqlTruncateTable returns. Open status returns to 1, Clear
    /// empties the buffer, and the table number is kept.
    /// </summary>
    public override void ZeroFile()
    {
      //Delete all rows, then reopen our filebuffer
      this._found = SqlInterface.SqlTruncateTable(this._tableNumber);
      this._status = false;
      this._found = false;
      this._openStatus = 1;
      this.Clear();
    }

    public void AddCurrentRowToTable(ref System.Data.DataTable dt)
    {
      Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysrpdef);
    }

    /// <summary>
    /// Passes the table number from Open and a column count of 5.
    /// </summary>
    public bool Contains(string ColumnName)
    {
      return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, (paramSQLsysrpdef.Length + this.overlapFieldNumbers.Length));
    }

    public System.Data.DataTable CreateDataTable()
    {
      return Utilities.CreateDataTable(this._fileName, ref paramSQLsysrpdef);
    }

    public bool Found()
    {
      return this._found;
    }

    /// <summary>
    /// These three helpers get only the column name and the parameter array, not the table number.
    /// </summary>
    public int MaxLength(string ColumnName)
    {
      return Utilities.MaxLength(ColumnName, ref paramSQLsysrpdef);
    }

    public int Ordinal(string ColumnName)
    {
      return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, (paramSQLsysrpdef.Length + this.overlapFieldNumbers.Length));
    }

    public int Precision(string ColumnName)
    {
      return Utilities.Precision(ColumnName, ref paramSQLsysrpdef);
    }

    public int Scale(string ColumnName)
    {
      return Utilities.Scale(ColumnName, ref paramSQLsysrpdef);
    }

    public int TableNumber()
    {
      return this._tableNumber;
    }

    /// <summary>
    /// A null Value reads as 0 through Convert.ToInt32.
    /// </summary>
    public int RECNUM
    {
      get
      {
        return System.Convert.ToInt32(paramSQLsysrpdef[0].Value);
      }

      set
      {
        paramSQLsysrpdef[0].Value = value;
      }
    }

    /// <summary>
    /// Getters trim trailing whitespace, so a stored "AB  " reads as "AB". Setters store the text
    /// untrimmed, and nothing here checks it against the VarChar sizes.
    /// </summary>
    public string REPORT_NAME
    {
      get
      {
        return paramSQLsysrpdef[1].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysrpdef[1].Value = value;
      }
    }

    public string USER_NAME
    {
      get
      {
        return paramSQLsysrpdef[2].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysrpdef[2].Value = value;
      }
    }

    public string PRINTER_DRIVER
    {
      get
      {
        return paramSQLsysrpdef[3].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysrpdef[3].Value = value;
      }
    }

    public string OVER_WRITE_FLAG
    {
      get
      {
        return paramSQLsysrpdef[4].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysrpdef[4].Value = value;
      }
    }

    /// <summary>
    /// Index 0 returns an int and indexes 1 to 4 return trimmed strings, matching the named
    /// properties.
    /// </summary>
    public object this[int index]
    {
      get
      {
        int FieldNumber = index;
        switch (FieldNumber)
        {
          case 0:
            {
              return System.Convert.ToInt32(paramSQLsysrpdef[0].Value);
            }

          case 1:
            {
              return paramSQLsysrpdef[1].Value.ToString().TrimEnd();
            }

          case 2:
            {
              return paramSQLsysrpdef[2].Value.ToString().TrimEnd();
            }

          case 3:
            {
              return paramSQLsysrpdef[3].Value.ToString().TrimEnd();
            }

          case 4:
            {
              return paramSQLsysrpdef[4].Value.ToString().TrimEnd();
            }

          // Any other index, negative or above 4, returns an empty string.
          default:
            {
              return string.Empty;
            }

        }

      }

      // Values are stored without conversion, and an index outside 0 to 4 is ignored without
      // error.
      set
      {
        int FieldNumber = index;
        switch (FieldNumber)
        {
          case 0:
            {
              paramSQLsysrpdef[0].Value = value;
            }

            break;

          case 1:
            {
              paramSQLsysrpdef[1].Value = value;
            }

            break;

          case 2:
            {
              paramSQLsysrpdef[2].Value = value;
            }

            break;

          case 3:
            {
              paramSQLsysrpdef[3].Value = value;
            }

            break;

          case 4:
            {
              paramSQLsysrpdef[4].Value = value;
            }

            break;

          default:
            {
              break;
            }

        }

      }

    }
  }
}
