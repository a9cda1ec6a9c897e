/*
 * Wraps the sysprogs table as a one-record buffer held in an array of 17 SqlParameter objects, one
 * per column, which the typed properties and the integer indexer read and write. Open asks
 * SqlInterface for a table number that every later database call carries; Find and Reread fill the
 * buffer from the database, while Save and Delete send it back. The private flags _found, _status
 * and _openStatus record the outcome of the last call and decide whether Reread queries. Clear
 * runs in the constructor so the getters never meet an unset value.
 */
using System.Data.SqlClient;

namespace Brarara
{
  public class Sysprogs : Brarara.AbstractTable
  {
    /// <summary>
    /// Every database operation goes through this object; the class itself builds and runs no SQL.
    /// </summary>
    internal SqlInterface SqlInterface;
    internal Brarara.Utilities Utilities = new Brarara.Utilities();
    /// <summary>
    /// The current record: slot N holds column N. The constructor, Clear, the named properties and
    /// the indexer all use this numbering, so a column that is added or moved must change all four
    /// together.
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLsysprogs = new System.Data.SqlClient.SqlParameter[17];
    internal bool _fileIsOpen;
    internal bool _found;
    internal bool _status;
    /// <summary>
    /// In this class it is set only by Open; until then it keeps the int default 0, and that 0 is
    /// what Find, Save, Delete and the rest would pass to SqlInterface.
    /// </summary>
    internal int _tableNumber;
    internal int _fileMode;
    /// <summary>
    /// Takes 0 on Close, 1 on Open and ZeroFile, and 3 after a Find that locates a row; FileStat
    /// reports it.
    /// </summary>
    internal int _openStatus;
    internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
    internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

    internal string _fileName = "sysprogs";
    /// <summary>
    /// Empty, so the column count passed by Contains and Ordinal is just the 17 parameters.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[0];

    /// <summary>
    /// Keeps the given SqlInterface for all later calls, builds the 17 parameters in column order,
    /// then clears them. The table is not opened here, so Open has to be called before Find, Save
    /// or Delete get a real table number.
    /// </summary>
    public Sysprogs(ref SqlInterface SQLInt)
    {
      this.SqlInterface = SQLInt;

      //Initialize the SqlParameter array
      //This array is passed back and forth to the sqlInterface in order to populate the fields.
      paramSQLsysprogs[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
      // String columns get a fixed VarChar size, for example 8 for PROG_NAME and 35 for
      // DESCRIPTION, while the Int and Decimal slots are built without one.
      paramSQLsysprogs[1] = new System.Data.SqlClient.SqlParameter("@PROG_NAME", System.Data.SqlDbType.VarChar, 8);
      paramSQLsysprogs[2] = new System.Data.SqlClient.SqlParameter("@REQD_SEC", System.Data.SqlDbType.Decimal);
      paramSQLsysprogs[3] = new System.Data.SqlClient.SqlParameter("@WHICH_SEC", System.Data.SqlDbType.Decimal);
      paramSQLsysprogs[4] = new System.Data.SqlClient.SqlParameter("@WHICH_MOD", System.Data.SqlDbType.Decimal);
      paramSQLsysprogs[5] = new System.Data.SqlClient.SqlParameter("@PASSWD", System.Data.SqlDbType.VarChar, 10);
      paramSQLsysprogs[6] = new System.Data.SqlClient.SqlParameter("@FROM_MEN_ONLY", System.Data.SqlDbType.VarChar, 1);
      paramSQLsysprogs[7] = new System.Data.SqlClient.SqlParameter("@DESC_TO_MENU", System.Data.SqlDbType.VarChar, 1);
      paramSQLsysprogs[8] = new System.Data.SqlClient.SqlParameter("@UPDATED_IN_MEN", System.Data.SqlDbType.VarChar, 1);
      paramSQLsysprogs[9] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 35);
      paramSQLsysprogs[10] = new System.Data.SqlClient.SqlParameter("@SHORT_DESC", System.Data.SqlDbType.VarChar, 25);
      paramSQLsysprogs[11] = new System.Data.SqlClient.SqlParameter("@SPARE_FLAG_1", System.Data.SqlDbType.VarChar, 1);
      paramSQLsysprogs[12] = new System.Data.SqlClient.SqlParameter("@SPARE_FLAG_2", System.Data.SqlDbType.VarChar, 1);
      paramSQLsysprogs[13] = new System.Data.SqlClient.SqlParameter("@SPARE_FLAG_3", System.Data.SqlDbType.VarChar, 1);
      paramSQLsysprogs[14] = new System.Data.SqlClient.SqlParameter("@SPARE_FLAG_4", System.Data.SqlDbType.VarChar, 1);
      paramSQLsysprogs[15] = new System.Data.SqlClient.SqlParameter("@SPARE_FLAG_5", System.Data.SqlDbType.VarChar, 1);
      paramSQLsysprogs[16] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 13);
      //Clear the fields in the buffer
      this.Clear();
    }

    /// <summary>
    /// Numeric slots become 0 and string slots become empty strings, so the getters return 0 or ""
    /// instead of failing on the null Value a new SqlParameter starts with. Both flags drop to
    /// false, which also keeps Reread from querying until a later Find or Save succeeds.
    /// </summary>
    public override void Clear()
    {
      //Set the fields to their equivalent blank. Does not work on the file.
      paramSQLsysprogs[0].Value = 0;
      paramSQLsysprogs[1].Value = string.Empty;
      paramSQLsysprogs[2].Value = 0;
      paramSQLsysprogs[3].Value = 0;
      paramSQLsysprogs[4].Value = 0;
      paramSQLsysprogs[5].Value = string.Empty;
      paramSQLsysprogs[6].Value = string.Empty;
      paramSQLsysprogs[7].Value = string.Empty;
      paramSQLsysprogs[8].Value = string.Empty;
      paramSQLsysprogs[9].Value = string.Empty;
      paramSQLsysprogs[10].Value = string.Empty;
      paramSQLsysprogs[11].Value = string.Empty;
      paramSQLsysprogs[12].Value = string.Empty;
      paramSQLsysprogs[13].Value = string.Empty;
      paramSQLsysprogs[14].Value = string.Empty;
      paramSQLsysprogs[15].Value = string.Empty;
      paramSQLsysprogs[16].Value = string.Empty;
      this._status = false;
      this._found = false;
    }

    /// <summary>
    /// Only resets the in-memory flags and sets open status to 0; SqlInterface is not called, the
    /// table number is kept and the buffer still holds the last record.
    /// </summary>
    public override void Close()
    {
      this._status = false;
      this._found = false;
      this._fileIsOpen = false;
      this._openStatus = 0;
    }

    /// <summary>
    /// SqlDeleteRecord receives the whole buffer, including RECNUM in slot 0. Its outcome is not
    /// checked: the flags are cleared either way and the field values stay in the buffer.
    /// </summary>
    public override void Delete()
    {
      //Tell the SQLInterface to delete the record in the table given the params that represent the current row.
      SqlInterface.SqlDeleteRecord(ref paramSQLsysprogs, this._tableNumber);
      this._status = false;
      this._found = false;
    }

    /// <summary>
    /// Each shorter FileDef overload fills its missing arguments with throwaway locals and forwards
    /// to the seven-argument version, so callers get back only the values they asked for; here the
    /// local named ColumnLength fills the column-count position.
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
    /// Flags, FileVersion and CompressionTable are fixed here at 0, 1 and empty. The row count,
    /// maximum rows, column count and row length come from SqlGetTableStats for the table number
    /// set by Open.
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
    /// Answers from the stored fields alone, without touching the database: the file name field
    /// holds "sysprogs", and OpenStatus follows the 0, 1 and 3 values set by Close, Open, ZeroFile
    /// and Find.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      Filename = this._fileName;
      OpenStatus = this._openStatus;
      FileMode = this._fileMode;
    }

    /// <summary>
    /// relativeOperator and index go straight to SqlGetRecord, which fills the buffer through the
    /// ref array. The returned bool becomes _found, _status and FOUND together.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
      //Get current record
      this._found = SqlInterface.SqlGetRecord(ref paramSQLsysprogs, this._tableNumber, relativeOperator, index);
      this._status = this._found;
      if (this._found)
      {
        // On a miss the open status keeps its previous value, for example 1 after Open, rather
        // than being reset.
        this._openStatus = 3;
      }

      FOUND = this._found;
    }

    /// <summary>
    /// The table name passed here is a literal, separate from _fileName, and the returned number is
    /// stored for every later SqlInterface call. _status is set false so Reread does not query
    /// until a record is found or saved.
    /// </summary>
    public override void Open()
    {
      this._tableNumber = SqlInterface.SqlOpenTable("sysprogs");
      this._fileIsOpen = true;
      this._status = false;
      this._openStatus = 1;
    }

    /// <summary>
    /// Does nothing for this table.
    /// </summary>
    public override void Relate()
    {
    }

    /// <summary>
    /// The database is queried only when _status is true; otherwise the buffer is left as is and
    /// _status is copied from _found, so after Clear or Delete it stays false. Example: Find
    /// succeeds, so both flags are true and Reread calls SqlReread; a false result from it then
    /// turns both flags false.
    /// </summary>
    public override void Reread()
    {
      if (this._status)
      {
        this._found = SqlInterface.SqlReread(ref paramSQLsysprogs, this._tableNumber);
      }

      this._status = this._found;
    }

    /// <summary>
    /// SqlPutRecord's result becomes both _found and _status, so a successful save lets a following
    /// Reread query.
    /// </summary>
    public override void Save()
    {
      this._found = SqlInterface.SqlPutRecord(ref paramSQLsysprogs, this._tableNumber);
      this._status = this._found;
    }

    /// <summary>
    /// Passes no table number; every table class makes this same call.
    /// </summary>
    public override void Unlock()
    {
      SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// Whatever SqlTruncateTable returns, _found ends false because the lines below overwrite it.
    /// Open status returns to 1 as after Open, the table number is kept, and Clear blanks the
    /// buffer.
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

    /// <summary>
    /// Works from the current buffer, so what it hands over reflects the last Find, Reread or
    /// property set. It is called on the Utilities type, not on the Utilities field.
    /// </summary>
    public void AddCurrentRowToTable(ref System.Data.DataTable dt)
    {
      Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysprogs);
    }

    public bool Contains(string ColumnName)
    {
      // The count passed is paramSQLsysprogs.Length plus overlapFieldNumbers.Length, here 17 + 0 =
      // 17, together with the table number from Open.
      return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, (paramSQLsysprogs.Length + this.overlapFieldNumbers.Length));
    }

    public System.Data.DataTable CreateDataTable()
    {
      return Utilities.CreateDataTable(this._fileName, ref paramSQLsysprogs);
    }

    public bool Found()
    {
      return this._found;
    }

    /// <summary>
    /// MaxLength, Precision and Scale are given only the column name and the parameter array, with
    /// no table number.
    /// </summary>
    public int MaxLength(string ColumnName)
    {
      return Utilities.MaxLength(ColumnName, ref paramSQLsysprogs);
    }

    public int Ordinal(string ColumnName)
    {
      return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, (paramSQLsysprogs.Length + this.overlapFieldNumbers.Length));
    }

    public int Precision(string ColumnName)
    {
      return Utilities.Precision(ColumnName, ref paramSQLsysprogs);
    }

    public int Scale(string ColumnName)
    {
      return Utilities.Scale(ColumnName, ref paramSQLsysprogs);
    }

    public int TableNumber()
    {
      return this._tableNumber;
    }

    /// <summary>
    /// Convert.ToInt32 reads a null Value as 0 and throws on a value it cannot convert; the setter
    /// stores the int as given.
    /// </summary>
    public int RECNUM
    {
      get
      {
        return System.Convert.ToInt32(paramSQLsysprogs[0].Value);
      }

      set
      {
        paramSQLsysprogs[0].Value = value;
      }
    }

    /// <summary>
    /// String getters remove trailing whitespace, so a stored "ABC  " reads back as "ABC". Setters
    /// store the string exactly as given, with no trimming or length check here.
    /// </summary>
    public string PROG_NAME
    {
      get
      {
        return paramSQLsysprogs[1].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[1].Value = value;
      }
    }

    /// <summary>
    /// Decimal getters go through Convert.ToDecimal, so a numeric string stored through the
    /// indexer, such as "5", reads back as 5.
    /// </summary>
    public decimal REQD_SEC
    {
      get
      {
        return System.Convert.ToDecimal(paramSQLsysprogs[2].Value);
      }

      set
      {
        paramSQLsysprogs[2].Value = value;
      }
    }

    public decimal WHICH_SEC
    {
      get
      {
        return System.Convert.ToDecimal(paramSQLsysprogs[3].Value);
      }

      set
      {
        paramSQLsysprogs[3].Value = value;
      }
    }

    public decimal WHICH_MOD
    {
      get
      {
        return System.Convert.ToDecimal(paramSQLsysprogs[4].Value);
      }

      set
      {
        paramSQLsysprogs[4].Value = value;
      }
    }

    public string PASSWD
    {
      get
      {
        return paramSQLsysprogs[5].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[5].Value = value;
      }
    }

    public string FROM_MEN_ONLY
    {
      get
      {
        return paramSQLsysprogs[6].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[6].Value = value;
      }
    }

    public string DESC_TO_MENU
    {
      get
      {
        return paramSQLsysprogs[7].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[7].Value = value;
      }
    }

    public string UPDATED_IN_MEN
    {
      get
      {
        return paramSQLsysprogs[8].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[8].Value = value;
      }
    }

    public string DESCRIPTION
    {
      get
      {
        return paramSQLsysprogs[9].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[9].Value = value;
      }
    }

    public string SHORT_DESC
    {
      get
      {
        return paramSQLsysprogs[10].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[10].Value = value;
      }
    }

    public string SPARE_FLAG_1
    {
      get
      {
        return paramSQLsysprogs[11].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[11].Value = value;
      }
    }

    public string SPARE_FLAG_2
    {
      get
      {
        return paramSQLsysprogs[12].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[12].Value = value;
      }
    }

    public string SPARE_FLAG_3
    {
      get
      {
        return paramSQLsysprogs[13].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[13].Value = value;
      }
    }

    public string SPARE_FLAG_4
    {
      get
      {
        return paramSQLsysprogs[14].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[14].Value = value;
      }
    }

    public string SPARE_FLAG_5
    {
      get
      {
        return paramSQLsysprogs[15].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[15].Value = value;
      }
    }

    public string SPARE_STR
    {
      get
      {
        return paramSQLsysprogs[16].Value.ToString().TrimEnd();
      }

      set
      {
        paramSQLsysprogs[16].Value = value;
      }
    }

    /// <summary>
    /// Field numbers match the array slots. Each case converts exactly as the matching named
    /// property does and returns the value boxed as object.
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
              return System.Convert.ToInt32(paramSQLsysprogs[0].Value);
            }

          case 1:
            {
              return paramSQLsysprogs[1].Value.ToString().TrimEnd();
            }

          case 2:
            {
              return System.Convert.ToDecimal(paramSQLsysprogs[2].Value);
            }

          case 3:
            {
              return System.Convert.ToDecimal(paramSQLsysprogs[3].Value);
            }

          case 4:
            {
              return System.Convert.ToDecimal(paramSQLsysprogs[4].Value);
            }

          case 5:
            {
              return paramSQLsysprogs[5].Value.ToString().TrimEnd();
            }

          case 6:
            {
              return paramSQLsysprogs[6].Value.ToString().TrimEnd();
            }

          case 7:
            {
              return paramSQLsysprogs[7].Value.ToString().TrimEnd();
            }

          case 8:
            {
              return paramSQLsysprogs[8].Value.ToString().TrimEnd();
            }

          case 9:
            {
              return paramSQLsysprogs[9].Value.ToString().TrimEnd();
            }

          case 10:
            {
              return paramSQLsysprogs[10].Value.ToString().TrimEnd();
            }

          case 11:
            {
              return paramSQLsysprogs[11].Value.ToString().TrimEnd();
            }

          case 12:
            {
              return paramSQLsysprogs[12].Value.ToString().TrimEnd();
            }

          case 13:
            {
              return paramSQLsysprogs[13].Value.ToString().TrimEnd();
            }

          case 14:
            {
              return paramSQLsysprogs[14].Value.ToString().TrimEnd();
            }

          case 15:
            {
              return paramSQLsysprogs[15].Value.ToString().TrimEnd();
            }

          case 16:
            {
              return paramSQLsysprogs[16].Value.ToString().TrimEnd();
            }

          // Any number outside 0 to 16, including negatives, yields an empty string instead of
          // throwing.
          default:
            {
              return string.Empty;
            }

        }

      }

      // Stores value in the slot as given, with no type conversion, so this[2] = "5" leaves a
      // string in a Decimal parameter until a getter converts it.
      set
      {
        int FieldNumber = index;
        switch (FieldNumber)
        {
          case 0:
            {
              paramSQLsysprogs[0].Value = value;
            }

            break;

          case 1:
            {
              paramSQLsysprogs[1].Value = value;
            }

            break;

          case 2:
            {
              paramSQLsysprogs[2].Value = value;
            }

            break;

          case 3:
            {
              paramSQLsysprogs[3].Value = value;
            }

            break;

          case 4:
            {
              paramSQLsysprogs[4].Value = value;
            }

            break;

          case 5:
            {
              paramSQLsysprogs[5].Value = value;
            }

            break;

          case 6:
            {
              paramSQLsysprogs[6].Value = value;
            }

            break;

          case 7:
            {
              paramSQLsysprogs[7].Value = value;
            }

            break;

          case 8:
            {
              paramSQLsysprogs[8].Value = value;
            }

            break;

          case 9:
            {
              paramSQLsysprogs[9].Value = value;
            }

            break;

          case 10:
            {
              paramSQLsysprogs[10].Value = value;
            }

            break;

          case 11:
            {
              paramSQLsysprogs[11].Value = value;
            }

            break;

          case 12:
            {
              paramSQLsysprogs[12].Value = value;
            }

            break;

          case 13:
            {
              paramSQLsysprogs[13].Value = value;
            }

            break;

          case 14:
            {
              paramSQLsysprogs[14].Value = value;
            }

            break;

          case 15:
            {
              paramSQLsysprogs[15].Value = value;
            }

            break;

          case 16:
            {
              paramSQLsysprogs[16].Value = value;
            }

            break;

          // Out-of-range numbers are ignored without error.
          default:
            {
              break;
            }

        }

      }

    }
  }
}
