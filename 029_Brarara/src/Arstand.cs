/*
 * Holds one row of the arstand SQL table as an array of 46 SqlParameter objects and moves that row
 * to and from the database through a shared SqlInterface. The parameter array is both the record
 * buffer and the argument given to every read, write and delete call. Open obtains the table
 * number that Find, Save, Delete, Reread, ZeroFile and FileDef pass on. Find, Reread and Save set
 * the _found and _status flags, which record whether the buffer holds a row the database returned
 * or accepted. Clear resets every slot to a typed default, and the indexer and named properties
 * read and write those same slots.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
  /// <summary>
  /// Implements the AbstractTable operations for arstand on a single record buffer, so one instance
  /// holds one current row at a time and each Find or Reread overwrites it.
  /// </summary>
  public class Arstand : AbstractTable
  {
    internal Utilities Utilities= new Utilities();
    /// <summary>
    /// Shared database gateway given to the constructor; it opens the table, reads and writes
    /// records, and supplies the NexusFieldNames list that Ordinal and Contains search.
    /// </summary>
    internal SqlInterface SqlInterface;
    /// <summary>
    /// Set true by Open and false by Close.
    /// </summary>
    internal bool _fileIsOpen;
    /// <summary>
    /// Result of the last Find, Reread or Save; Clear, Delete, Close and ZeroFile reset it to
    /// false, and Found() returns it.
    /// </summary>
    internal bool _found;
    /// <summary>
    /// True only while the buffer holds a row the last Find, Reread or Save confirmed; Reread
    /// queries the database only when this is true.
    /// </summary>
    internal bool _status;
    /// <summary>
    /// Handle returned by SqlOpenTable and passed to every table-specific SqlInterface call; it
    /// stays 0 until Open runs.
    /// </summary>
    internal int _tableNumber;
    internal int _fileMode;
    /// <summary>
    /// Open and ZeroFile set this to 1, a successful Find sets it to 3 and Close sets it to 0;
    /// FileStat reports it unchanged.
    /// </summary>
    internal int _openStatus;
    /// <summary>
    /// Record buffer, one parameter per column; the array position is the field ordinal used by the
    /// indexer, Clear, the named properties and the Utilities helpers, so every one of them must
    /// keep the same order.
    /// </summary>
    internal SqlParameter[] paramSQLarstand = new SqlParameter[46];
    /// <summary>
    /// Default that Clear writes straight into LAST_RUN_DATE; because it is later than _sqlMinDate,
    /// it would also pass the setters' clamp unchanged.
    /// </summary>
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Lower bound for LAST_RUN_DATE, the earliest value SQL Server's datetime type accepts; both
    /// setters replace any date at or below it with this value.
    /// </summary>
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    /// <summary>
    /// Name reported by FileStat and used as the DataTable name; Open passes the literal "arstand",
    /// so the two must be changed together.
    /// </summary>
    internal string _fileName = "arstand";
    /// <summary>
    /// Empty here, so the field count that Ordinal and Contains pass on is 46 + 0 = 46.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[0];

    /// <summary>
    /// Builds the 46 parameters with their SQL types and string sizes and stores the interface
    /// reference. The ref modifier only lets the caller pass its variable; the constructor does not
    /// reassign it.
    /// </summary>
    public Arstand(ref SqlInterface SQLInt)
    {
      SqlInterface = SQLInt;
      paramSQLarstand[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
      paramSQLarstand[1] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
      paramSQLarstand[2] = new SqlParameter("@STANDING_NO", SqlDbType.Decimal);
      paramSQLarstand[3] = new SqlParameter("@FREQUENCY", SqlDbType.VarChar, 1);
      paramSQLarstand[4] = new SqlParameter("@START_PERIOD", SqlDbType.Decimal);
      paramSQLarstand[5] = new SqlParameter("@CREATE_DATE", SqlDbType.Decimal);
      paramSQLarstand[6] = new SqlParameter("@CREATE_FOR", SqlDbType.Decimal);
      paramSQLarstand[7] = new SqlParameter("@PROFESSIONAL", SqlDbType.VarChar, 1);
      paramSQLarstand[8] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
      paramSQLarstand[9] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
      paramSQLarstand[10] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
      paramSQLarstand[11] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
      paramSQLarstand[12] = new SqlParameter("@PRICE", SqlDbType.Decimal);
      paramSQLarstand[13] = new SqlParameter("@DISC_PERCENT", SqlDbType.Decimal);
      paramSQLarstand[14] = new SqlParameter("@EXTENSION", SqlDbType.Decimal);
      paramSQLarstand[15] = new SqlParameter("@LINE_TAX", SqlDbType.Decimal);
      paramSQLarstand[16] = new SqlParameter("@TAX_AMOUNT1", SqlDbType.Decimal);
      paramSQLarstand[17] = new SqlParameter("@TAX_AMOUNT2", SqlDbType.Decimal);
      paramSQLarstand[18] = new SqlParameter("@TAX_AMOUNT3", SqlDbType.Decimal);
      paramSQLarstand[19] = new SqlParameter("@TAX_AMOUNT4", SqlDbType.Decimal);
      paramSQLarstand[20] = new SqlParameter("@TAX_AMOUNT5", SqlDbType.Decimal);
      paramSQLarstand[21] = new SqlParameter("@TAX_AMOUNT6", SqlDbType.Decimal);
      paramSQLarstand[22] = new SqlParameter("@TAX_AMOUNT", SqlDbType.Decimal);
      paramSQLarstand[23] = new SqlParameter("@TAX_EXEMPTION1", SqlDbType.VarChar, 15);
      paramSQLarstand[24] = new SqlParameter("@TAX_EXEMPTION2", SqlDbType.VarChar, 15);
      paramSQLarstand[25] = new SqlParameter("@TAX_EXEMPTION3", SqlDbType.VarChar, 15);
      paramSQLarstand[26] = new SqlParameter("@TAX_EXEMPTION4", SqlDbType.VarChar, 15);
      paramSQLarstand[27] = new SqlParameter("@TAX_EXEMPTION5", SqlDbType.VarChar, 15);
      paramSQLarstand[28] = new SqlParameter("@TAX_EXEMPTION6", SqlDbType.VarChar, 15);
      paramSQLarstand[29] = new SqlParameter("@TAX_DEL_STATE", SqlDbType.VarChar, 5);
      paramSQLarstand[30] = new SqlParameter("@ITEM", SqlDbType.VarChar, 25);
      paramSQLarstand[31] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
      paramSQLarstand[32] = new SqlParameter("@LAST_PERIOD", SqlDbType.Decimal);
      paramSQLarstand[33] = new SqlParameter("@LAST_YEAR", SqlDbType.Decimal);
      paramSQLarstand[34] = new SqlParameter("@LAST_RUN_DATE", SqlDbType.DateTime);
      paramSQLarstand[35] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
      paramSQLarstand[36] = new SqlParameter("@EQUIPMENT_CODE", SqlDbType.VarChar, 25);
      paramSQLarstand[37] = new SqlParameter("@EQUIPMENT_SERL", SqlDbType.VarChar, 20);
      paramSQLarstand[38] = new SqlParameter("@CONTRACT_NUMBER", SqlDbType.VarChar, 10);
      paramSQLarstand[39] = new SqlParameter("@STAMP_DUTY", SqlDbType.Decimal);
      paramSQLarstand[40] = new SqlParameter("@CUST_ORDER", SqlDbType.VarChar, 20);
      paramSQLarstand[41] = new SqlParameter("@TIMES_PROCESSED", SqlDbType.Decimal);
      paramSQLarstand[42] = new SqlParameter("@START_YEAR", SqlDbType.Decimal);
      paramSQLarstand[43] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
      paramSQLarstand[44] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
      paramSQLarstand[45] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
      // Required before any getter runs: string getters call Value.ToString(), which would throw
      // on a parameter whose Value is still null, and Clear gives every slot a typed default.
      Clear();
    }

    /// <summary>
    /// Gives access to fields by ordinal. The getter returns a boxed value of the column's type:
    /// int for slot 0, DateTime for slot 34, decimal for the other numeric slots, and a trimmed
    /// string for text slots. Any index outside 0 to 45 returns string.Empty rather than throwing.
    /// </summary>
    public object this[int index]
    {
      get
      {
        switch (index)
        {
        case 0:
          return Convert.ToInt32(paramSQLarstand[0].Value);
        case 1:
          // TrimEnd drops trailing padding, so "D100   " reads back as "D100". The setter does not
          // trim, so a value written with trailing spaces reads back shorter.
          return paramSQLarstand[1].Value.ToString().TrimEnd();
        case 2:
          return Convert.ToDecimal(paramSQLarstand[2].Value);
        case 3:
          return paramSQLarstand[3].Value.ToString().TrimEnd();
        case 4:
          return Convert.ToDecimal(paramSQLarstand[4].Value);
        case 5:
          return Convert.ToDecimal(paramSQLarstand[5].Value);
        case 6:
          return Convert.ToDecimal(paramSQLarstand[6].Value);
        case 7:
          return paramSQLarstand[7].Value.ToString().TrimEnd();
        case 8:
          return Convert.ToDecimal(paramSQLarstand[8].Value);
        case 9:
          return paramSQLarstand[9].Value.ToString().TrimEnd();
        case 10:
          return paramSQLarstand[10].Value.ToString().TrimEnd();
        case 11:
          return Convert.ToDecimal(paramSQLarstand[11].Value);
        case 12:
          return Convert.ToDecimal(paramSQLarstand[12].Value);
        case 13:
          return Convert.ToDecimal(paramSQLarstand[13].Value);
        case 14:
          return Convert.ToDecimal(paramSQLarstand[14].Value);
        case 15:
          return Convert.ToDecimal(paramSQLarstand[15].Value);
        case 16:
          return Convert.ToDecimal(paramSQLarstand[16].Value);
        case 17:
          return Convert.ToDecimal(paramSQLarstand[17].Value);
        case 18:
          return Convert.ToDecimal(paramSQLarstand[18].Value);
        case 19:
          return Convert.ToDecimal(paramSQLarstand[19].Value);
        case 20:
          return Convert.ToDecimal(paramSQLarstand[20].Value);
        case 21:
          return Convert.ToDecimal(paramSQLarstand[21].Value);
        case 22:
          return Convert.ToDecimal(paramSQLarstand[22].Value);
        case 23:
          return paramSQLarstand[23].Value.ToString().TrimEnd();
        case 24:
          return paramSQLarstand[24].Value.ToString().TrimEnd();
        case 25:
          return paramSQLarstand[25].Value.ToString().TrimEnd();
        case 26:
          return paramSQLarstand[26].Value.ToString().TrimEnd();
        case 27:
          return paramSQLarstand[27].Value.ToString().TrimEnd();
        case 28:
          return paramSQLarstand[28].Value.ToString().TrimEnd();
        case 29:
          return paramSQLarstand[29].Value.ToString().TrimEnd();
        case 30:
          return paramSQLarstand[30].Value.ToString().TrimEnd();
        case 31:
          return paramSQLarstand[31].Value.ToString().TrimEnd();
        case 32:
          return Convert.ToDecimal(paramSQLarstand[32].Value);
        case 33:
          return Convert.ToDecimal(paramSQLarstand[33].Value);
        case 34:
          return Convert.ToDateTime(paramSQLarstand[34].Value);
        case 35:
          return Convert.ToDecimal(paramSQLarstand[35].Value);
        case 36:
          return paramSQLarstand[36].Value.ToString().TrimEnd();
        case 37:
          return paramSQLarstand[37].Value.ToString().TrimEnd();
        case 38:
          return paramSQLarstand[38].Value.ToString().TrimEnd();
        case 39:
          return Convert.ToDecimal(paramSQLarstand[39].Value);
        case 40:
          return paramSQLarstand[40].Value.ToString().TrimEnd();
        case 41:
          return Convert.ToDecimal(paramSQLarstand[41].Value);
        case 42:
          return Convert.ToDecimal(paramSQLarstand[42].Value);
        case 43:
          return Convert.ToDecimal(paramSQLarstand[43].Value);
        case 44:
          return Convert.ToDecimal(paramSQLarstand[44].Value);
        case 45:
          return paramSQLarstand[45].Value.ToString().TrimEnd();
        default:
          return string.Empty;
        };
      }
      // Stores the given object as is, with no conversion or length check, except for slot 34. An
      // index outside 0 to 45 matches no case and is ignored.
      set
      {
        switch (index)
        {
        case 0:
          paramSQLarstand[0].Value = value;
          break;
        case 1:
          paramSQLarstand[1].Value = value;
          break;
        case 2:
          paramSQLarstand[2].Value = value;
          break;
        case 3:
          paramSQLarstand[3].Value = value;
          break;
        case 4:
          paramSQLarstand[4].Value = value;
          break;
        case 5:
          paramSQLarstand[5].Value = value;
          break;
        case 6:
          paramSQLarstand[6].Value = value;
          break;
        case 7:
          paramSQLarstand[7].Value = value;
          break;
        case 8:
          paramSQLarstand[8].Value = value;
          break;
        case 9:
          paramSQLarstand[9].Value = value;
          break;
        case 10:
          paramSQLarstand[10].Value = value;
          break;
        case 11:
          paramSQLarstand[11].Value = value;
          break;
        case 12:
          paramSQLarstand[12].Value = value;
          break;
        case 13:
          paramSQLarstand[13].Value = value;
          break;
        case 14:
          paramSQLarstand[14].Value = value;
          break;
        case 15:
          paramSQLarstand[15].Value = value;
          break;
        case 16:
          paramSQLarstand[16].Value = value;
          break;
        case 17:
          paramSQLarstand[17].Value = value;
          break;
        case 18:
          paramSQLarstand[18].Value = value;
          break;
        case 19:
          paramSQLarstand[19].Value = value;
          break;
        case 20:
          paramSQLarstand[20].Value = value;
          break;
        case 21:
          paramSQLarstand[21].Value = value;
          break;
        case 22:
          paramSQLarstand[22].Value = value;
          break;
        case 23:
          paramSQLarstand[23].Value = value;
          break;
        case 24:
          paramSQLarstand[24].Value = value;
          break;
        case 25:
          paramSQLarstand[25].Value = value;
          break;
        case 26:
          paramSQLarstand[26].Value = value;
          break;
        case 27:
          paramSQLarstand[27].Value = value;
          break;
        case 28:
          paramSQLarstand[28].Value = value;
          break;
        case 29:
          paramSQLarstand[29].Value = value;
          break;
        case 30:
          paramSQLarstand[30].Value = value;
          break;
        case 31:
          paramSQLarstand[31].Value = value;
          break;
        case 32:
          paramSQLarstand[32].Value = value;
          break;
        case 33:
          paramSQLarstand[33].Value = value;
          break;
        case 34:
          // Clamps LAST_RUN_DATE to _sqlMinDate. A value such as 1700-06-01 is stored as
          // 1753-01-01, while 2020-03-15 passes. A passing value is stored as the original object,
          // not the converted DateTime. Convert.ToDateTime throws for a value it cannot convert,
          // so the slot is left untouched in that case.
          paramSQLarstand[34].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : (object)_sqlMinDate;
          break;
        case 35:
          paramSQLarstand[35].Value = value;
          break;
        case 36:
          paramSQLarstand[36].Value = value;
          break;
        case 37:
          paramSQLarstand[37].Value = value;
          break;
        case 38:
          paramSQLarstand[38].Value = value;
          break;
        case 39:
          paramSQLarstand[39].Value = value;
          break;
        case 40:
          paramSQLarstand[40].Value = value;
          break;
        case 41:
          paramSQLarstand[41].Value = value;
          break;
        case 42:
          paramSQLarstand[42].Value = value;
          break;
        case 43:
          paramSQLarstand[43].Value = value;
          break;
        case 44:
          paramSQLarstand[44].Value = value;
          break;
        case 45:
          paramSQLarstand[45].Value = value;
          break;
        };
      }
    }

    /// <summary>
    /// Each named property reads and writes the same slot the indexer uses for that ordinal, with
    /// the same conversion. RECNUM uses slot 0 and Convert.ToInt32.
    /// </summary>
    public Int32 RECNUM
    {
      get
      {
        return Convert.ToInt32(paramSQLarstand[0].Value);
      }
      set
      {
        paramSQLarstand[0].Value = value;
      }
    }

    /// <summary>
    /// The getter trims trailing spaces. The setter stores the string as given; the length of 10 is
    /// declared only on the parameter.
    /// </summary>
    public string DEBTOR
    {
      get
      {
        return paramSQLarstand[1].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[1].Value = value;
      }
    }

    public decimal STANDING_NO
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[2].Value);
      }
      set
      {
        paramSQLarstand[2].Value = value;
      }
    }

    public string FREQUENCY
    {
      get
      {
        return paramSQLarstand[3].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[3].Value = value;
      }
    }

    public decimal START_PERIOD
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[4].Value);
      }
      set
      {
        paramSQLarstand[4].Value = value;
      }
    }

    public decimal CREATE_DATE
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[5].Value);
      }
      set
      {
        paramSQLarstand[5].Value = value;
      }
    }

    public decimal CREATE_FOR
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[6].Value);
      }
      set
      {
        paramSQLarstand[6].Value = value;
      }
    }

    public string PROFESSIONAL
    {
      get
      {
        return paramSQLarstand[7].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[7].Value = value;
      }
    }

    public decimal LINE_NO
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[8].Value);
      }
      set
      {
        paramSQLarstand[8].Value = value;
      }
    }

    public string DISSECTION
    {
      get
      {
        return paramSQLarstand[9].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[9].Value = value;
      }
    }

    public string DESCRIPTION
    {
      get
      {
        return paramSQLarstand[10].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[10].Value = value;
      }
    }

    public decimal QUANTITY
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[11].Value);
      }
      set
      {
        paramSQLarstand[11].Value = value;
      }
    }

    public decimal PRICE
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[12].Value);
      }
      set
      {
        paramSQLarstand[12].Value = value;
      }
    }

    public decimal DISC_PERCENT
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[13].Value);
      }
      set
      {
        paramSQLarstand[13].Value = value;
      }
    }

    public decimal EXTENSION
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[14].Value);
      }
      set
      {
        paramSQLarstand[14].Value = value;
      }
    }

    public decimal LINE_TAX
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[15].Value);
      }
      set
      {
        paramSQLarstand[15].Value = value;
      }
    }

    public decimal TAX_AMOUNT1
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[16].Value);
      }
      set
      {
        paramSQLarstand[16].Value = value;
      }
    }

    public decimal TAX_AMOUNT2
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[17].Value);
      }
      set
      {
        paramSQLarstand[17].Value = value;
      }
    }

    public decimal TAX_AMOUNT3
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[18].Value);
      }
      set
      {
        paramSQLarstand[18].Value = value;
      }
    }

    public decimal TAX_AMOUNT4
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[19].Value);
      }
      set
      {
        paramSQLarstand[19].Value = value;
      }
    }

    public decimal TAX_AMOUNT5
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[20].Value);
      }
      set
      {
        paramSQLarstand[20].Value = value;
      }
    }

    public decimal TAX_AMOUNT6
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[21].Value);
      }
      set
      {
        paramSQLarstand[21].Value = value;
      }
    }

    public decimal TAX_AMOUNT
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[22].Value);
      }
      set
      {
        paramSQLarstand[22].Value = value;
      }
    }

    public string TAX_EXEMPTION1
    {
      get
      {
        return paramSQLarstand[23].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[23].Value = value;
      }
    }

    public string TAX_EXEMPTION2
    {
      get
      {
        return paramSQLarstand[24].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[24].Value = value;
      }
    }

    public string TAX_EXEMPTION3
    {
      get
      {
        return paramSQLarstand[25].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[25].Value = value;
      }
    }

    public string TAX_EXEMPTION4
    {
      get
      {
        return paramSQLarstand[26].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[26].Value = value;
      }
    }

    public string TAX_EXEMPTION5
    {
      get
      {
        return paramSQLarstand[27].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[27].Value = value;
      }
    }

    public string TAX_EXEMPTION6
    {
      get
      {
        return paramSQLarstand[28].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[28].Value = value;
      }
    }

    public string TAX_DEL_STATE
    {
      get
      {
        return paramSQLarstand[29].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[29].Value = value;
      }
    }

    public string ITEM
    {
      get
      {
        return paramSQLarstand[30].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[30].Value = value;
      }
    }

    public string TYPE
    {
      get
      {
        return paramSQLarstand[31].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[31].Value = value;
      }
    }

    public decimal LAST_PERIOD
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[32].Value);
      }
      set
      {
        paramSQLarstand[32].Value = value;
      }
    }

    public decimal LAST_YEAR
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[33].Value);
      }
      set
      {
        paramSQLarstand[33].Value = value;
      }
    }

    /// <summary>
    /// Typed view of slot 34; the getter converts whatever object the indexer may have stored
    /// there.
    /// </summary>
    public DateTime LAST_RUN_DATE
    {
      get
      {
        return Convert.ToDateTime(paramSQLarstand[34].Value);
      }
      set
      {
        // Applies the same clamp as indexer slot 34. Convert.ToDateTime on a DateTime returns it
        // unchanged, so any date later than 1753-01-01 is kept and any earlier or equal date
        // becomes 1753-01-01.
        paramSQLarstand[34].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? (DateTime)value : _sqlMinDate;
      }
    }

    public decimal DECIMAL_PLACES
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[35].Value);
      }
      set
      {
        paramSQLarstand[35].Value = value;
      }
    }

    public string EQUIPMENT_CODE
    {
      get
      {
        return paramSQLarstand[36].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[36].Value = value;
      }
    }

    public string EQUIPMENT_SERL
    {
      get
      {
        return paramSQLarstand[37].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[37].Value = value;
      }
    }

    public string CONTRACT_NUMBER
    {
      get
      {
        return paramSQLarstand[38].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[38].Value = value;
      }
    }

    public decimal STAMP_DUTY
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[39].Value);
      }
      set
      {
        paramSQLarstand[39].Value = value;
      }
    }

    public string CUST_ORDER
    {
      get
      {
        return paramSQLarstand[40].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[40].Value = value;
      }
    }

    public decimal TIMES_PROCESSED
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[41].Value);
      }
      set
      {
        paramSQLarstand[41].Value = value;
      }
    }

    public decimal START_YEAR
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[42].Value);
      }
      set
      {
        paramSQLarstand[42].Value = value;
      }
    }

    public decimal EDIT_STATUS
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[43].Value);
      }
      set
      {
        paramSQLarstand[43].Value = value;
      }
    }

    public decimal SPARE_NUM_1
    {
      get
      {
        return Convert.ToDecimal(paramSQLarstand[44].Value);
      }
      set
      {
        paramSQLarstand[44].Value = value;
      }
    }

    public string SPARE_STR
    {
      get
      {
        return paramSQLarstand[45].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLarstand[45].Value = value;
      }
    }

    /// <summary>
    /// Appends the buffer's current values as a row of dt through Utilities. It pairs with
    /// CreateDataTable, whose columns come from the same parameter array, so the column order
    /// matches.
    /// </summary>
    public void AddCurrentRowToTable(ref DataTable dt)
    {
      Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarstand);
      return;
    }
    /// <summary>
    /// Resets the buffer to defaults: 0 for numeric slots, an empty string for text slots and
    /// _baseDate for slot 34. It also clears _status and _found, so a following Reread does not
    /// query the database.
    /// </summary>
    public override void Clear()
    {
      paramSQLarstand[0].Value = 0;
      paramSQLarstand[1].Value = string.Empty;
      paramSQLarstand[2].Value = 0;
      paramSQLarstand[3].Value = string.Empty;
      paramSQLarstand[4].Value = 0;
      paramSQLarstand[5].Value = 0;
      paramSQLarstand[6].Value = 0;
      paramSQLarstand[7].Value = string.Empty;
      paramSQLarstand[8].Value = 0;
      paramSQLarstand[9].Value = string.Empty;
      paramSQLarstand[10].Value = string.Empty;
      paramSQLarstand[11].Value = 0;
      paramSQLarstand[12].Value = 0;
      paramSQLarstand[13].Value = 0;
      paramSQLarstand[14].Value = 0;
      paramSQLarstand[15].Value = 0;
      paramSQLarstand[16].Value = 0;
      paramSQLarstand[17].Value = 0;
      paramSQLarstand[18].Value = 0;
      paramSQLarstand[19].Value = 0;
      paramSQLarstand[20].Value = 0;
      paramSQLarstand[21].Value = 0;
      paramSQLarstand[22].Value = 0;
      paramSQLarstand[23].Value = string.Empty;
      paramSQLarstand[24].Value = string.Empty;
      paramSQLarstand[25].Value = string.Empty;
      paramSQLarstand[26].Value = string.Empty;
      paramSQLarstand[27].Value = string.Empty;
      paramSQLarstand[28].Value = string.Empty;
      paramSQLarstand[29].Value = string.Empty;
      paramSQLarstand[30].Value = string.Empty;
      paramSQLarstand[31].Value = string.Empty;
      paramSQLarstand[32].Value = 0;
      paramSQLarstand[33].Value = 0;
      // Written directly, not through the LAST_RUN_DATE setter, so no clamp is applied here.
      paramSQLarstand[34].Value = _baseDate;
      paramSQLarstand[35].Value = 0;
      paramSQLarstand[36].Value = string.Empty;
      paramSQLarstand[37].Value = string.Empty;
      paramSQLarstand[38].Value = string.Empty;
      paramSQLarstand[39].Value = 0;
      paramSQLarstand[40].Value = string.Empty;
      paramSQLarstand[41].Value = 0;
      paramSQLarstand[42].Value = 0;
      paramSQLarstand[43].Value = 0;
      paramSQLarstand[44].Value = 0;
      paramSQLarstand[45].Value = string.Empty;
      _status = false;
      _found = false;
    }

    /// <summary>
    /// Resets only the local flags and makes no SqlInterface call; _tableNumber and the buffer
    /// contents are kept.
    /// </summary>
    public override void Close()
    {
      _status = false;
      _found = false;
      _fileIsOpen = false;
      _openStatus = 0;
    }

    /// <summary>
    /// Builds a DataTable named after _fileName whose columns are taken from the parameter array,
    /// ready for AddCurrentRowToTable.
    /// </summary>
    public DataTable CreateDataTable()
    {
      return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLarstand);
    }

    /// <summary>
    /// Sends the whole buffer with the table number to SqlDeleteRecord. Both flags are then cleared
    /// whatever the call did, but the buffer values stay in place.
    /// </summary>
    public override void Delete()
    {
      SqlInterface.SqlDeleteRecord(ref paramSQLarstand,  _tableNumber);
      _status = false;
      _found = false;
    }

    /// <summary>
    /// Each shorter FileDef overload supplies throwaway locals for the outputs it does not expose
    /// and forwards to the seven-argument version. All of them therefore return the same
    /// statistics, and the extra values are discarded.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
      int MaximumNumberOfRows = 0;
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable=string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable=string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable=string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable=string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
      int FileVersion = 0;
      string CompressionTable=string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
      string CompressionTable=string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    /// <summary>
    /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and an empty string for this
    /// table. Only the four size counts come from SqlGetTableStats, which also depends on
    /// _tableNumber being set by Open.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// Forwards to the three-argument overload with a throwaway FileMode.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
      int FileMode = 0;
      FileStat(ref Filename, ref OpenStatus, ref FileMode);
    }

    /// <summary>
    /// Reports cached values only and makes no database query, so the OpenStatus it returns
    /// reflects the last Open, Find, ZeroFile or Close.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }

    /// <summary>
    /// SqlGetRecord fills the buffer and returns whether a row matched; relativeOperator and index
    /// are passed through unchanged. The result is copied to _found, _status and FOUND. _openStatus
    /// becomes 3 only on success and keeps its previous value on a miss.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
      _found = SqlInterface.SqlGetRecord(ref paramSQLarstand, _tableNumber, relativeOperator, index);
      _status = _found;
      if (_found == true)
      {
        _openStatus = 3;
      }
      FOUND = _found;
    }

    public bool Found()
    {
      return _found;
    }

    /// <summary>
    /// Obtains the table number that later calls depend on. It resets _status but leaves _found and
    /// the buffer as they were, so a Reread right after Open does not query the database.
    /// </summary>
    public override void Open()
    {
      _tableNumber = SqlInterface.SqlOpenTable("arstand");
      _fileIsOpen = true;
      _status = false;
      _openStatus = 1;
    }

    public override void Relate()
    {
    }

    /// <summary>
    /// Queries the database only when _status shows the buffer holds a confirmed row, and refreshes
    /// the buffer from it. Otherwise no query runs and _status simply takes the current _found
    /// value.
    /// </summary>
    public override void Reread()
    {
      if (_status == true)
      {
        _found = SqlInterface.SqlReread(ref paramSQLarstand,  _tableNumber);
      }
      _status = _found;
    }

    /// <summary>
    /// Writes the buffer through SqlPutRecord. The returned success value becomes both _found and
    /// _status, so a successful Save lets a later Reread query the database.
    /// </summary>
    public override void Save()
    {
      _found = SqlInterface.SqlPutRecord(ref paramSQLarstand,  _tableNumber);
      _status = _found;
    }

    public int TableNumber()
    {
      return _tableNumber;
    }

    /// <summary>
    /// Passes no table number; the unlock request goes to the shared SqlInterface as it is.
    /// </summary>
    public override void Unlock()
    {
      SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// Truncates the table, then resets both flags to false whatever SqlTruncateTable returned. It
    /// sets _openStatus to 1, as Open does, and calls Clear so the buffer no longer holds values
    /// read before the truncation.
    /// </summary>
    public override void ZeroFile()
    {
      _found=SqlInterface.SqlTruncateTable(_tableNumber);
      _status = false;
      _found = false;
      _openStatus = 1;
      Clear();
    }

    /// <summary>
    /// MaxLength, Precision and Scale look up the named column among the buffer's parameters
    /// through Utilities, so they reflect how the parameters were declared in the constructor.
    /// </summary>
    public int MaxLength(string ColumnName)
    {
      return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLarstand);
    }

    public int Ordinal(string ColumnName)
    {
      // Searches SqlInterface.NexusFieldNames for this table number with a field count of 46, so
      // it gives the right answer only after Open has set _tableNumber.
      return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarstand.Length + overlapFieldNumbers.Length);
    }

    public int Precision(string ColumnName)
    {
      return Brarara.Utilities.Precision(ColumnName, ref paramSQLarstand);
    }

    public int Scale(string ColumnName)
    {
      return Brarara.Utilities.Scale(ColumnName, ref paramSQLarstand);
    }

    public bool Contains(string ColumnName)
    {
      // Uses the same inputs as Ordinal, the shared field name list, the table number and the
      // count of 46, and reports whether the name is present.
      return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarstand.Length + overlapFieldNumbers.Length);
    }
  }
}
