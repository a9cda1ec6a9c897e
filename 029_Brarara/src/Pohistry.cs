/*
 * Holds one row of the pohistry table in memory as an array of 62 SqlParameter objects, and moves
 * it to and from the database through a shared SqlInterface. Typed properties and an int indexer
 * read and write the parameter values, trimming text on read and raising early dates to the SQL
 * minimum on write. Open obtains the table number that Find, Save, Delete, Reread, ZeroFile and
 * FileDef pass to SqlInterface, and until it runs they pass 0. Find, Save and Reread record their
 * outcome in _found and _status, which Reread and Found consult later. Clear resets the buffer to
 * blanks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
  /// <summary>
  /// Each instance is a single-row buffer: Find, Save, Delete and Reread hand the same parameter
  /// array by ref to SqlInterface, so the values set through the properties are the ones those
  /// calls work with.
  /// </summary>
  public class Pohistry : AbstractTable
  {
      /// <summary>
      /// Blank date that Clear writes into every DateTime slot; it skips the setter clamp but lies
      /// above _sqlMinDate anyway.
      /// </summary>
      internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
      /// <summary>
      /// Lower bound used by every date setter: 1753-01-01 is the earliest value SQL Server's
      /// datetime type accepts, so DateTime.MinValue passed in is stored as this date instead.
      /// </summary>
      internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
      /// <summary>
      /// Reported by FileStat and used by CreateDataTable; Open passes its own literal table name
      /// rather than this field.
      /// </summary>
      internal string _fileName = "pohistry";
      /// <summary>
      /// Row buffer: element i holds table column i in the order the constructor builds, and every
      /// property, the indexer and the Utilities helpers read or write these Value slots.
      /// </summary>
      internal SqlParameter[] paramSQLpohistry = new SqlParameter[62];
    
      /// <summary>
      /// Logical field numbers that exist only in the indexer and have no parameter of their own;
      /// 19 is the combined warehouse and stock code, which is why Contains and Ordinal count 62 +
      /// 1 = 63 fields.
      /// </summary>
      internal int[] overlapFieldNumbers = new int[] {19};
      
      // Declare SQL Interface variables
      internal SqlInterface SqlInterface;

      // Declare other internal variables
      internal bool _fileIsOpen;
      /// <summary>
      /// Result of the last Find, Save or Reread, returned by Found().
      /// </summary>
      internal bool _found;
      /// <summary>
      /// True while the buffer holds a record fetched or saved successfully; Reread only goes to
      /// the database while it is true.
      /// </summary>
      internal bool _status;
      /// <summary>
      /// Handle returned by SqlOpenTable in Open; it stays 0 until Open runs.
      /// </summary>
      internal int _tableNumber;
      /// <summary>
      /// Returned by FileStat; nothing in this class assigns it, so it reads 0 unless set from
      /// elsewhere in the assembly.
      /// </summary>
      internal int _fileMode;
      /// <summary>
      /// 0 after Close, 1 after Open or ZeroFile, 3 after a successful Find; reported through
      /// FileStat.
      /// </summary>
      internal int _openStatus;
      /// <summary>
      /// Builds DataTables and looks up column metadata from the parameter array.
      /// </summary>
      internal Utilities Utilities = new Utilities();

      // Declare Initial procedure
      public Pohistry(ref SqlInterface SQLInt)
      {
          // Set SQL Interface variables
          this.SqlInterface = SQLInt;

          // Set optionals parameters
          paramSQLpohistry[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
          // Each index here is the one its property below hard-codes. VarChar parameters get a
          // size, while Decimal ones get no precision or scale here.
          paramSQLpohistry[1] = new SqlParameter("@ORDER_NO", SqlDbType.VarChar, 10);
          paramSQLpohistry[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
          paramSQLpohistry[3] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
          paramSQLpohistry[4] = new SqlParameter("@HDR_TYPE", SqlDbType.VarChar, 1);
          paramSQLpohistry[5] = new SqlParameter("@SUPPLIER", SqlDbType.VarChar, 10);
          paramSQLpohistry[6] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
          paramSQLpohistry[7] = new SqlParameter("@EXPENSE_BRANCH", SqlDbType.VarChar, 5);
          paramSQLpohistry[8] = new SqlParameter("@SUPP_INVOICE_NO", SqlDbType.VarChar, 20);
          paramSQLpohistry[9] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 15);
          paramSQLpohistry[10] = new SqlParameter("@ORDER_DATE", SqlDbType.DateTime);
          paramSQLpohistry[11] = new SqlParameter("@DATE_RECEIVED", SqlDbType.DateTime);
          paramSQLpohistry[12] = new SqlParameter("@SEQUENCE", SqlDbType.Decimal);
          paramSQLpohistry[13] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);
          paramSQLpohistry[14] = new SqlParameter("@RATE", SqlDbType.Decimal);
          paramSQLpohistry[15] = new SqlParameter("@RATE_DATE", SqlDbType.DateTime);
          paramSQLpohistry[16] = new SqlParameter("@TAX_TYPE", SqlDbType.VarChar, 1);
          paramSQLpohistry[17] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
          paramSQLpohistry[18] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
          paramSQLpohistry[19] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
          paramSQLpohistry[20] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
          paramSQLpohistry[21] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
          paramSQLpohistry[22] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
          paramSQLpohistry[23] = new SqlParameter("@EXT_QUANTITY", SqlDbType.Decimal);
          paramSQLpohistry[24] = new SqlParameter("@MATCH_QUANTITY", SqlDbType.Decimal);
          paramSQLpohistry[25] = new SqlParameter("@PRICE", SqlDbType.Decimal);
          paramSQLpohistry[26] = new SqlParameter("@EXTENSION", SqlDbType.Decimal);
          paramSQLpohistry[27] = new SqlParameter("@OS_PRICE", SqlDbType.Decimal);
          paramSQLpohistry[28] = new SqlParameter("@OS_PRICE_INCL", SqlDbType.Decimal);
          paramSQLpohistry[29] = new SqlParameter("@OS_EXTENSION", SqlDbType.Decimal);
          paramSQLpohistry[30] = new SqlParameter("@DISCOUNT", SqlDbType.Decimal);
          paramSQLpohistry[31] = new SqlParameter("@TAX_AMOUNT", SqlDbType.Decimal);
          paramSQLpohistry[32] = new SqlParameter("@TAX_NR_AMOUNT", SqlDbType.Decimal);
          paramSQLpohistry[33] = new SqlParameter("@DUTY_PC", SqlDbType.Decimal);
          paramSQLpohistry[34] = new SqlParameter("@DUTY", SqlDbType.Decimal);
          paramSQLpohistry[35] = new SqlParameter("@SUPPLIER_CHARGE", SqlDbType.VarChar, 1);
          paramSQLpohistry[36] = new SqlParameter("@LC_SUPPLIER", SqlDbType.Decimal);
          paramSQLpohistry[37] = new SqlParameter("@LC_FREIGHT", SqlDbType.Decimal);
          paramSQLpohistry[38] = new SqlParameter("@LC_OTHER", SqlDbType.Decimal);
          paramSQLpohistry[39] = new SqlParameter("@ORIG_QUANTITY", SqlDbType.Decimal);
          paramSQLpohistry[40] = new SqlParameter("@ORIG_PRICE", SqlDbType.Decimal);
          paramSQLpohistry[41] = new SqlParameter("@ORIG_DELIV_DATE", SqlDbType.DateTime);
          paramSQLpohistry[42] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
          paramSQLpohistry[43] = new SqlParameter("@COST_HEAD", SqlDbType.VarChar, 5);
          paramSQLpohistry[44] = new SqlParameter("@JOB_LINENO", SqlDbType.Decimal);
          paramSQLpohistry[45] = new SqlParameter("@JOB_DISSN", SqlDbType.VarChar, 10);
          paramSQLpohistry[46] = new SqlParameter("@SHIPMENT_NO", SqlDbType.VarChar, 10);
          paramSQLpohistry[47] = new SqlParameter("@CANCEL_PO", SqlDbType.VarChar, 1);
          paramSQLpohistry[48] = new SqlParameter("@PURCH_VOL", SqlDbType.Decimal);
          paramSQLpohistry[49] = new SqlParameter("@RECEIPT_NO", SqlDbType.VarChar, 10);
          paramSQLpohistry[50] = new SqlParameter("@W_LINK_LN_TYPE", SqlDbType.VarChar, 1);
          paramSQLpohistry[51] = new SqlParameter("@W_LINK_INV_NO", SqlDbType.VarChar, 10);
          paramSQLpohistry[52] = new SqlParameter("@W_LINK_INV_LN", SqlDbType.Decimal);
          paramSQLpohistry[53] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, 10);
          paramSQLpohistry[54] = new SqlParameter("@ENTER_DATE", SqlDbType.DateTime);
          paramSQLpohistry[55] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
          paramSQLpohistry[56] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
          paramSQLpohistry[57] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
          paramSQLpohistry[58] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
          paramSQLpohistry[59] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
          paramSQLpohistry[60] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
          paramSQLpohistry[61] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

          // Gives every parameter a non-null Value before any getter runs, since the getters call
          // ToString or Convert on Value directly.
          Clear();
      }

      // Properties for each file column
      public Int32 RECNUM
      {
        // Numeric getters convert rather than cast, so the int 0 that Clear stores reads back as 0
        // or 0m.
        get { return Convert.ToInt32(paramSQLpohistry[0].Value); }
        set { paramSQLpohistry[0].Value = value; }
      }

      public String ORDER_NO
      {
        // String getters strip trailing spaces, so a stored "PO123     " reads back as "PO123";
        // the setter stores the value untouched.
        get { return paramSQLpohistry[1].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[1].Value = value; }
      }

      public Decimal LINE_NO
      {
        get { return Convert.ToDecimal(paramSQLpohistry[2].Value); }
        set { paramSQLpohistry[2].Value = value; }
      }

      public String TYPE
      {
        get { return paramSQLpohistry[3].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[3].Value = value; }
      }

      public String HDR_TYPE
      {
        get { return paramSQLpohistry[4].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[4].Value = value; }
      }

      public String SUPPLIER
      {
        get { return paramSQLpohistry[5].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[5].Value = value; }
      }

      public String BRANCH
      {
        get { return paramSQLpohistry[6].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[6].Value = value; }
      }

      public String EXPENSE_BRANCH
      {
        get { return paramSQLpohistry[7].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[7].Value = value; }
      }

      public String SUPP_INVOICE_NO
      {
        get { return paramSQLpohistry[8].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[8].Value = value; }
      }

      public String REFERENCE
      {
        get { return paramSQLpohistry[9].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[9].Value = value; }
      }

      public DateTime ORDER_DATE
      {
        get { return Convert.ToDateTime(paramSQLpohistry[10].Value); }
        // Each of the six date columns uses this clamp: a value not later than _sqlMinDate is
        // replaced by it, so DateTime.MinValue stores 1753-01-01 while 2020-03-15 is stored as
        // given.
        set { paramSQLpohistry[10].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; }
      }

      public DateTime DATE_RECEIVED
      {
        get { return Convert.ToDateTime(paramSQLpohistry[11].Value); }
        set { paramSQLpohistry[11].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; }
      }

      public Decimal SEQUENCE
      {
        get { return Convert.ToDecimal(paramSQLpohistry[12].Value); }
        set { paramSQLpohistry[12].Value = value; }
      }

      public String EXCHANGE_CODE
      {
        get { return paramSQLpohistry[13].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[13].Value = value; }
      }

      public Decimal RATE
      {
        get { return Convert.ToDecimal(paramSQLpohistry[14].Value); }
        set { paramSQLpohistry[14].Value = value; }
      }

      public DateTime RATE_DATE
      {
        get { return Convert.ToDateTime(paramSQLpohistry[15].Value); }
        set { paramSQLpohistry[15].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; }
      }

      public String TAX_TYPE
      {
        get { return paramSQLpohistry[16].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[16].Value = value; }
      }

      public String WAREHOUSE
      {
        get { return paramSQLpohistry[17].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[17].Value = value; }
      }

      public String STOCK_CODE
      {
        get { return paramSQLpohistry[18].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[18].Value = value; }
      }

      /// <summary>
      /// Composite view over WAREHOUSE and STOCK_CODE with no column of its own; the indexer
      /// exposes it as logical field 19.
      /// </summary>
      public String WH_AND_STKCODE
      {
        // Warehouse is forced to exactly 5 characters and stock code to at most 25, with trailing
        // spaces then trimmed: WAREHOUSE "W1" and STOCK_CODE "ABC" give "W1   ABC".
        get { return WAREHOUSE.PadRight(5).Substring(0,5) + STOCK_CODE.PadRight(25).Substring(0,25).TrimEnd(); }
        // The value is padded to 30 and split at position 5. Remove(0,5) on the 5-character padded
        // warehouse leaves an empty string, so the old warehouse is discarded and the first 5
        // characters of the value become the new one: "W1   ABC" stores "W1   ".
        set { WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
              // Characters 5 to 29 become the stock code, padded to 25, so the example stores
              // "ABC" plus 22 spaces. Anything past 30 characters is dropped, and both columns
              // keep trailing spaces that their getters trim.
              STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0,25).Insert(0,value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
        }
      }

      /// <summary>
      /// Buffer slot 19 but logical field 20 in the indexer, because field 19 is taken by
      /// WH_AND_STKCODE; from here on, indexer numbers are one more than buffer positions.
      /// </summary>
      public String DISSECTION
      {
        get { return paramSQLpohistry[19].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[19].Value = value; }
      }

      public String DESCRIPTION
      {
        get { return paramSQLpohistry[20].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[20].Value = value; }
      }

      public Decimal DECIMAL_PLACES
      {
        get { return Convert.ToDecimal(paramSQLpohistry[21].Value); }
        set { paramSQLpohistry[21].Value = value; }
      }

      public Decimal QUANTITY
      {
        get { return Convert.ToDecimal(paramSQLpohistry[22].Value); }
        set { paramSQLpohistry[22].Value = value; }
      }

      public Decimal EXT_QUANTITY
      {
        get { return Convert.ToDecimal(paramSQLpohistry[23].Value); }
        set { paramSQLpohistry[23].Value = value; }
      }

      public Decimal MATCH_QUANTITY
      {
        get { return Convert.ToDecimal(paramSQLpohistry[24].Value); }
        set { paramSQLpohistry[24].Value = value; }
      }

      public Decimal PRICE
      {
        get { return Convert.ToDecimal(paramSQLpohistry[25].Value); }
        set { paramSQLpohistry[25].Value = value; }
      }

      public Decimal EXTENSION
      {
        get { return Convert.ToDecimal(paramSQLpohistry[26].Value); }
        set { paramSQLpohistry[26].Value = value; }
      }

      public Decimal OS_PRICE
      {
        get { return Convert.ToDecimal(paramSQLpohistry[27].Value); }
        set { paramSQLpohistry[27].Value = value; }
      }

      public Decimal OS_PRICE_INCL
      {
        get { return Convert.ToDecimal(paramSQLpohistry[28].Value); }
        set { paramSQLpohistry[28].Value = value; }
      }

      public Decimal OS_EXTENSION
      {
        get { return Convert.ToDecimal(paramSQLpohistry[29].Value); }
        set { paramSQLpohistry[29].Value = value; }
      }

      public Decimal DISCOUNT
      {
        get { return Convert.ToDecimal(paramSQLpohistry[30].Value); }
        set { paramSQLpohistry[30].Value = value; }
      }

      public Decimal TAX_AMOUNT
      {
        get { return Convert.ToDecimal(paramSQLpohistry[31].Value); }
        set { paramSQLpohistry[31].Value = value; }
      }

      public Decimal TAX_NR_AMOUNT
      {
        get { return Convert.ToDecimal(paramSQLpohistry[32].Value); }
        set { paramSQLpohistry[32].Value = value; }
      }

      public Decimal DUTY_PC
      {
        get { return Convert.ToDecimal(paramSQLpohistry[33].Value); }
        set { paramSQLpohistry[33].Value = value; }
      }

      public Decimal DUTY
      {
        get { return Convert.ToDecimal(paramSQLpohistry[34].Value); }
        set { paramSQLpohistry[34].Value = value; }
      }

      public String SUPPLIER_CHARGE
      {
        get { return paramSQLpohistry[35].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[35].Value = value; }
      }

      public Decimal LC_SUPPLIER
      {
        get { return Convert.ToDecimal(paramSQLpohistry[36].Value); }
        set { paramSQLpohistry[36].Value = value; }
      }

      public Decimal LC_FREIGHT
      {
        get { return Convert.ToDecimal(paramSQLpohistry[37].Value); }
        set { paramSQLpohistry[37].Value = value; }
      }

      public Decimal LC_OTHER
      {
        get { return Convert.ToDecimal(paramSQLpohistry[38].Value); }
        set { paramSQLpohistry[38].Value = value; }
      }

      public Decimal ORIG_QUANTITY
      {
        get { return Convert.ToDecimal(paramSQLpohistry[39].Value); }
        set { paramSQLpohistry[39].Value = value; }
      }

      public Decimal ORIG_PRICE
      {
        get { return Convert.ToDecimal(paramSQLpohistry[40].Value); }
        set { paramSQLpohistry[40].Value = value; }
      }

      public DateTime ORIG_DELIV_DATE
      {
        get { return Convert.ToDateTime(paramSQLpohistry[41].Value); }
        set { paramSQLpohistry[41].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; }
      }

      public String JOB_NO
      {
        get { return paramSQLpohistry[42].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[42].Value = value; }
      }

      public String COST_HEAD
      {
        get { return paramSQLpohistry[43].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[43].Value = value; }
      }

      public Decimal JOB_LINENO
      {
        get { return Convert.ToDecimal(paramSQLpohistry[44].Value); }
        set { paramSQLpohistry[44].Value = value; }
      }

      public String JOB_DISSN
      {
        get { return paramSQLpohistry[45].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[45].Value = value; }
      }

      public String SHIPMENT_NO
      {
        get { return paramSQLpohistry[46].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[46].Value = value; }
      }

      public String CANCEL_PO
      {
        get { return paramSQLpohistry[47].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[47].Value = value; }
      }

      public Decimal PURCH_VOL
      {
        get { return Convert.ToDecimal(paramSQLpohistry[48].Value); }
        set { paramSQLpohistry[48].Value = value; }
      }

      public String RECEIPT_NO
      {
        get { return paramSQLpohistry[49].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[49].Value = value; }
      }

      public String W_LINK_LN_TYPE
      {
        get { return paramSQLpohistry[50].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[50].Value = value; }
      }

      public String W_LINK_INV_NO
      {
        get { return paramSQLpohistry[51].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[51].Value = value; }
      }

      public Decimal W_LINK_INV_LN
      {
        get { return Convert.ToDecimal(paramSQLpohistry[52].Value); }
        set { paramSQLpohistry[52].Value = value; }
      }

      public String OPERATOR
      {
        get { return paramSQLpohistry[53].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[53].Value = value; }
      }

      public DateTime ENTER_DATE
      {
        get { return Convert.ToDateTime(paramSQLpohistry[54].Value); }
        set { paramSQLpohistry[54].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; }
      }

      public Decimal EDIT_STATUS
      {
        get { return Convert.ToDecimal(paramSQLpohistry[55].Value); }
        set { paramSQLpohistry[55].Value = value; }
      }

      public Decimal SPARE_NUM_1
      {
        get { return Convert.ToDecimal(paramSQLpohistry[56].Value); }
        set { paramSQLpohistry[56].Value = value; }
      }

      public Decimal SPARE_NUM_2
      {
        get { return Convert.ToDecimal(paramSQLpohistry[57].Value); }
        set { paramSQLpohistry[57].Value = value; }
      }

      public Decimal SPARE_NUM_3
      {
        get { return Convert.ToDecimal(paramSQLpohistry[58].Value); }
        set { paramSQLpohistry[58].Value = value; }
      }

      public Decimal SPARE_NUM_4
      {
        get { return Convert.ToDecimal(paramSQLpohistry[59].Value); }
        set { paramSQLpohistry[59].Value = value; }
      }

      public DateTime SPARE_DATE
      {
        get { return Convert.ToDateTime(paramSQLpohistry[60].Value); }
        set { paramSQLpohistry[60].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; }
      }

      /// <summary>
      /// Last buffer slot, 61, and logical field 62, the highest number the indexer handles.
      /// </summary>
      public String SPARE_STR
      {
        get { return paramSQLpohistry[61].Value.ToString().TrimEnd(); }
        set { paramSQLpohistry[61].Value = value; }
      }

      /// <summary>
      /// Field access by logical number 0 to 62. Values come back boxed, with the same conversions
      /// and the same date clamp as the typed properties.
      /// </summary>
      public object this[int index]
      {
          get
          {
              // Cases 0 to 18 map straight to buffer slots of the same number.
              switch (index)
              {
                  // Field 0 comes back as Int32, matching the Int type of RECNUM; other numeric
                  // fields come back as Decimal.
                  case 0: return Convert.ToInt32(paramSQLpohistry[0].Value);
                  case 1: return paramSQLpohistry[1].Value.ToString().TrimEnd();
                  case 2: return Convert.ToDecimal(paramSQLpohistry[2].Value);
                  case 3: return paramSQLpohistry[3].Value.ToString().TrimEnd();
                  case 4: return paramSQLpohistry[4].Value.ToString().TrimEnd();
                  case 5: return paramSQLpohistry[5].Value.ToString().TrimEnd();
                  case 6: return paramSQLpohistry[6].Value.ToString().TrimEnd();
                  case 7: return paramSQLpohistry[7].Value.ToString().TrimEnd();
                  case 8: return paramSQLpohistry[8].Value.ToString().TrimEnd();
                  case 9: return paramSQLpohistry[9].Value.ToString().TrimEnd();
                  case 10: return Convert.ToDateTime(paramSQLpohistry[10].Value);
                  case 11: return Convert.ToDateTime(paramSQLpohistry[11].Value);
                  case 12: return Convert.ToDecimal(paramSQLpohistry[12].Value);
                  case 13: return paramSQLpohistry[13].Value.ToString().TrimEnd();
                  case 14: return Convert.ToDecimal(paramSQLpohistry[14].Value);
                  case 15: return Convert.ToDateTime(paramSQLpohistry[15].Value);
                  case 16: return paramSQLpohistry[16].Value.ToString().TrimEnd();
                  case 17: return paramSQLpohistry[17].Value.ToString().TrimEnd();
                  case 18: return paramSQLpohistry[18].Value.ToString().TrimEnd();
                  // Rebuilds the warehouse plus stock code string exactly like the WH_AND_STKCODE
                  // getter.
                  case 19: return WAREHOUSE.PadRight(5).Substring(0,5) + STOCK_CODE.PadRight(25).Substring(0,25).TrimEnd();
                  // From 20 on, field n reads buffer slot n - 1, so field 21 is DESCRIPTION in
                  // slot 20.
                  case 20: return paramSQLpohistry[19].Value.ToString().TrimEnd();
                  case 21: return paramSQLpohistry[20].Value.ToString().TrimEnd();
                  case 22: return Convert.ToDecimal(paramSQLpohistry[21].Value);
                  case 23: return Convert.ToDecimal(paramSQLpohistry[22].Value);
                  case 24: return Convert.ToDecimal(paramSQLpohistry[23].Value);
                  case 25: return Convert.ToDecimal(paramSQLpohistry[24].Value);
                  case 26: return Convert.ToDecimal(paramSQLpohistry[25].Value);
                  case 27: return Convert.ToDecimal(paramSQLpohistry[26].Value);
                  case 28: return Convert.ToDecimal(paramSQLpohistry[27].Value);
                  case 29: return Convert.ToDecimal(paramSQLpohistry[28].Value);
                  case 30: return Convert.ToDecimal(paramSQLpohistry[29].Value);
                  case 31: return Convert.ToDecimal(paramSQLpohistry[30].Value);
                  case 32: return Convert.ToDecimal(paramSQLpohistry[31].Value);
                  case 33: return Convert.ToDecimal(paramSQLpohistry[32].Value);
                  case 34: return Convert.ToDecimal(paramSQLpohistry[33].Value);
                  case 35: return Convert.ToDecimal(paramSQLpohistry[34].Value);
                  case 36: return paramSQLpohistry[35].Value.ToString().TrimEnd();
                  case 37: return Convert.ToDecimal(paramSQLpohistry[36].Value);
                  case 38: return Convert.ToDecimal(paramSQLpohistry[37].Value);
                  case 39: return Convert.ToDecimal(paramSQLpohistry[38].Value);
                  case 40: return Convert.ToDecimal(paramSQLpohistry[39].Value);
                  case 41: return Convert.ToDecimal(paramSQLpohistry[40].Value);
                  case 42: return Convert.ToDateTime(paramSQLpohistry[41].Value);
                  case 43: return paramSQLpohistry[42].Value.ToString().TrimEnd();
                  case 44: return paramSQLpohistry[43].Value.ToString().TrimEnd();
                  case 45: return Convert.ToDecimal(paramSQLpohistry[44].Value);
                  case 46: return paramSQLpohistry[45].Value.ToString().TrimEnd();
                  case 47: return paramSQLpohistry[46].Value.ToString().TrimEnd();
                  case 48: return paramSQLpohistry[47].Value.ToString().TrimEnd();
                  case 49: return Convert.ToDecimal(paramSQLpohistry[48].Value);
                  case 50: return paramSQLpohistry[49].Value.ToString().TrimEnd();
                  case 51: return paramSQLpohistry[50].Value.ToString().TrimEnd();
                  case 52: return paramSQLpohistry[51].Value.ToString().TrimEnd();
                  case 53: return Convert.ToDecimal(paramSQLpohistry[52].Value);
                  case 54: return paramSQLpohistry[53].Value.ToString().TrimEnd();
                  case 55: return Convert.ToDateTime(paramSQLpohistry[54].Value);
                  case 56: return Convert.ToDecimal(paramSQLpohistry[55].Value);
                  case 57: return Convert.ToDecimal(paramSQLpohistry[56].Value);
                  case 58: return Convert.ToDecimal(paramSQLpohistry[57].Value);
                  case 59: return Convert.ToDecimal(paramSQLpohistry[58].Value);
                  case 60: return Convert.ToDecimal(paramSQLpohistry[59].Value);
                  case 61: return Convert.ToDateTime(paramSQLpohistry[60].Value);
                  case 62: return paramSQLpohistry[61].Value.ToString().TrimEnd();
                  // Numbers outside 0 to 62 return an empty string instead of throwing, so a
                  // caller cannot tell a bad index from a blank text field.
                  default: return string.Empty;
              }
          }
          set
          {
              // The setter stores the object as passed, with no conversion to the column's type
              // except in the date comparison; indexes outside 0 to 62 are ignored.
              switch (index)
              {
                  case 0: paramSQLpohistry[0].Value = value; break;
                  case 1: paramSQLpohistry[1].Value = value; break;
                  case 2: paramSQLpohistry[2].Value = value; break;
                  case 3: paramSQLpohistry[3].Value = value; break;
                  case 4: paramSQLpohistry[4].Value = value; break;
                  case 5: paramSQLpohistry[5].Value = value; break;
                  case 6: paramSQLpohistry[6].Value = value; break;
                  case 7: paramSQLpohistry[7].Value = value; break;
                  case 8: paramSQLpohistry[8].Value = value; break;
                  case 9: paramSQLpohistry[9].Value = value; break;
                  // Date cases convert only to compare. A value later than _sqlMinDate is stored
                  // as the original object, so a string such as "2020-03-15" stays a string in the
                  // parameter. A null converts to DateTime.MinValue and so is stored as
                  // _sqlMinDate.
                  case 10: paramSQLpohistry[10].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; break;
                  case 11: paramSQLpohistry[11].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; break;
                  case 12: paramSQLpohistry[12].Value = value; break;
                  case 13: paramSQLpohistry[13].Value = value; break;
                  case 14: paramSQLpohistry[14].Value = value; break;
                  case 15: paramSQLpohistry[15].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; break;
                  case 16: paramSQLpohistry[16].Value = value; break;
                  case 17: paramSQLpohistry[17].Value = value; break;
                  case 18: paramSQLpohistry[18].Value = value; break;
                  // Same split as the WH_AND_STKCODE setter: the first 5 characters of the padded
                  // value go to WAREHOUSE and the next 25 to STOCK_CODE, both written through the
                  // properties into slots 17 and 18.
                  case 19: WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
                           STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0,25).Insert(0,value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
                           break;
                  // Field n writes slot n - 1 from here up to field 62.
                  case 20: paramSQLpohistry[19].Value = value; break;
                  case 21: paramSQLpohistry[20].Value = value; break;
                  case 22: paramSQLpohistry[21].Value = value; break;
                  case 23: paramSQLpohistry[22].Value = value; break;
                  case 24: paramSQLpohistry[23].Value = value; break;
                  case 25: paramSQLpohistry[24].Value = value; break;
                  case 26: paramSQLpohistry[25].Value = value; break;
                  case 27: paramSQLpohistry[26].Value = value; break;
                  case 28: paramSQLpohistry[27].Value = value; break;
                  case 29: paramSQLpohistry[28].Value = value; break;
                  case 30: paramSQLpohistry[29].Value = value; break;
                  case 31: paramSQLpohistry[30].Value = value; break;
                  case 32: paramSQLpohistry[31].Value = value; break;
                  case 33: paramSQLpohistry[32].Value = value; break;
                  case 34: paramSQLpohistry[33].Value = value; break;
                  case 35: paramSQLpohistry[34].Value = value; break;
                  case 36: paramSQLpohistry[35].Value = value; break;
                  case 37: paramSQLpohistry[36].Value = value; break;
                  case 38: paramSQLpohistry[37].Value = value; break;
                  case 39: paramSQLpohistry[38].Value = value; break;
                  case 40: paramSQLpohistry[39].Value = value; break;
                  case 41: paramSQLpohistry[40].Value = value; break;
                  case 42: paramSQLpohistry[41].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; break;
                  case 43: paramSQLpohistry[42].Value = value; break;
                  case 44: paramSQLpohistry[43].Value = value; break;
                  case 45: paramSQLpohistry[44].Value = value; break;
                  case 46: paramSQLpohistry[45].Value = value; break;
                  case 47: paramSQLpohistry[46].Value = value; break;
                  case 48: paramSQLpohistry[47].Value = value; break;
                  case 49: paramSQLpohistry[48].Value = value; break;
                  case 50: paramSQLpohistry[49].Value = value; break;
                  case 51: paramSQLpohistry[50].Value = value; break;
                  case 52: paramSQLpohistry[51].Value = value; break;
                  case 53: paramSQLpohistry[52].Value = value; break;
                  case 54: paramSQLpohistry[53].Value = value; break;
                  case 55: paramSQLpohistry[54].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; break;
                  case 56: paramSQLpohistry[55].Value = value; break;
                  case 57: paramSQLpohistry[56].Value = value; break;
                  case 58: paramSQLpohistry[57].Value = value; break;
                  case 59: paramSQLpohistry[58].Value = value; break;
                  case 60: paramSQLpohistry[59].Value = value; break;
                  case 61: paramSQLpohistry[60].Value = Convert.ToDateTime(value).CompareTo(_sqlMinDate) > 0 ? value : _sqlMinDate; break;
                  case 62: paramSQLpohistry[61].Value = value; break;
              }
          }
      }
    
      // Declare procedures for this table
      public override void Clear()
      {
          // Every slot gets a non-null blank: 0 for numeric columns, String.Empty for text and
          // _baseDate for dates.
          paramSQLpohistry[0].Value = 0;
          paramSQLpohistry[1].Value = String.Empty;
          paramSQLpohistry[2].Value = 0;
          paramSQLpohistry[3].Value = String.Empty;
          paramSQLpohistry[4].Value = String.Empty;
          paramSQLpohistry[5].Value = String.Empty;
          paramSQLpohistry[6].Value = String.Empty;
          paramSQLpohistry[7].Value = String.Empty;
          paramSQLpohistry[8].Value = String.Empty;
          paramSQLpohistry[9].Value = String.Empty;
          paramSQLpohistry[10].Value = _baseDate;
          paramSQLpohistry[11].Value = _baseDate;
          paramSQLpohistry[12].Value = 0;
          paramSQLpohistry[13].Value = String.Empty;
          paramSQLpohistry[14].Value = 0;
          paramSQLpohistry[15].Value = _baseDate;
          paramSQLpohistry[16].Value = String.Empty;
          paramSQLpohistry[17].Value = String.Empty;
          paramSQLpohistry[18].Value = String.Empty;
          paramSQLpohistry[19].Value = String.Empty;
          paramSQLpohistry[20].Value = String.Empty;
          paramSQLpohistry[21].Value = 0;
          paramSQLpohistry[22].Value = 0;
          paramSQLpohistry[23].Value = 0;
          paramSQLpohistry[24].Value = 0;
          paramSQLpohistry[25].Value = 0;
          paramSQLpohistry[26].Value = 0;
          paramSQLpohistry[27].Value = 0;
          paramSQLpohistry[28].Value = 0;
          paramSQLpohistry[29].Value = 0;
          paramSQLpohistry[30].Value = 0;
          paramSQLpohistry[31].Value = 0;
          paramSQLpohistry[32].Value = 0;
          paramSQLpohistry[33].Value = 0;
          paramSQLpohistry[34].Value = 0;
          paramSQLpohistry[35].Value = String.Empty;
          paramSQLpohistry[36].Value = 0;
          paramSQLpohistry[37].Value = 0;
          paramSQLpohistry[38].Value = 0;
          paramSQLpohistry[39].Value = 0;
          paramSQLpohistry[40].Value = 0;
          paramSQLpohistry[41].Value = _baseDate;
          paramSQLpohistry[42].Value = String.Empty;
          paramSQLpohistry[43].Value = String.Empty;
          paramSQLpohistry[44].Value = 0;
          paramSQLpohistry[45].Value = String.Empty;
          paramSQLpohistry[46].Value = String.Empty;
          paramSQLpohistry[47].Value = String.Empty;
          paramSQLpohistry[48].Value = 0;
          paramSQLpohistry[49].Value = String.Empty;
          paramSQLpohistry[50].Value = String.Empty;
          paramSQLpohistry[51].Value = String.Empty;
          paramSQLpohistry[52].Value = 0;
          paramSQLpohistry[53].Value = String.Empty;
          paramSQLpohistry[54].Value = _baseDate;
          paramSQLpohistry[55].Value = 0;
          paramSQLpohistry[56].Value = 0;
          paramSQLpohistry[57].Value = 0;
          paramSQLpohistry[58].Value = 0;
          paramSQLpohistry[59].Value = 0;
          paramSQLpohistry[60].Value = _baseDate;
          paramSQLpohistry[61].Value = String.Empty;
          // Resetting _status keeps a later Reread from fetching until Find or Save succeeds.
          _status = false;
          _found = false;
      }

      /// <summary>
      /// Only resets local state. It makes no SqlInterface call and leaves _tableNumber and the
      /// buffer values as they were.
      /// </summary>
      public override void Close()
      {
          _status = false;
          _found = false;
          _fileIsOpen = false;
          _openStatus = 0;
      }

      /// <summary>
      /// Passes the whole current buffer and table number to SqlInterface; afterwards _status and
      /// _found are set false unconditionally, so Reread will not fetch.
      /// </summary>
      public override void Delete()
      {
          SqlInterface.SqlDeleteRecord(ref paramSQLpohistry, _tableNumber);
          _status = false;
          _found = false;
      }

      /// <summary>
      /// The shorter FileDef overloads fill the outputs the caller did not ask for with zeroed or
      /// empty locals and forward to the seven-argument version, so they all share one
      /// implementation.
      /// </summary>
      public override void FileDef(ref int CurrentNumberOfRows)
      {
          int MaximumNumberOfRows = 0;
          int NumberOfColumns = 0;
          int RowLength = 0;
          int Flags = 0;
          int FileVersion = 0;
          string CompressionTable = string.Empty;
          FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
      }

      public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
      {
          int NumberOfColumns = 0;
          int RowLength = 0;
          int Flags = 0;
          int FileVersion = 0;
          string CompressionTable = string.Empty;
          FileDef(ref CurrentNumberOfRows ,ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
      }

      public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
      {
          int RowLength = 0;
          int Flags = 0;
          int FileVersion = 0;
          string CompressionTable = string.Empty;
          FileDef(ref CurrentNumberOfRows ,ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
      }

      public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
      {
          int Flags = 0;
          int FileVersion = 0;
          string CompressionTable = string.Empty;
          FileDef(ref CurrentNumberOfRows ,ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
      }

      public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
      {
          int FileVersion = 0;
          string CompressionTable = string.Empty;
          FileDef(ref CurrentNumberOfRows ,ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
      }

      public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
      {
          string CompressionTable = string.Empty;
          FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
      }
      /// <summary>
      /// Flags, FileVersion and CompressionTable are fixed here at 0, 1 and empty, overwriting
      /// whatever the caller passed. Only the four row and column counts come from SqlGetTableStats
      /// for this table.
      /// </summary>
      public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
      {
          Flags = 0;
          FileVersion = 1;
          CompressionTable = string.Empty;
          SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
      }

      /// <summary>
      /// FileMode is collected into a local and discarded.
      /// </summary>
      public override void FileStat(ref string Filename, ref int OpenStatus)
      {
          int FileMode = 0;
          FileStat(ref Filename, ref OpenStatus, ref FileMode);
      }

      /// <summary>
      /// Reports cached state only, without touching the database: _fileName, the last _openStatus
      /// and _fileMode.
      /// </summary>
      public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
      {
          Filename = _fileName;
          OpenStatus = _openStatus;
          FileMode = _fileMode;
      }

      /// <summary>
      /// relativeOperator and index pass to SqlGetRecord unchanged; its result sets _found, _status
      /// and the caller's FOUND together.
      /// </summary>
      public override void Find(ref bool FOUND, int relativeOperator, int index)
      {
          _found = SqlInterface.SqlGetRecord(ref paramSQLpohistry, _tableNumber, relativeOperator, index);
          _status = _found;
          // _openStatus moves to 3 only on a hit; a miss leaves it at its previous value, such as
          // 1 after Open.
          if (_found)
              _openStatus = 3;
          FOUND = _found;
      }

      public override void Open()
      {
          // Sets the table number the data calls use. _status is reset so Reread does nothing
          // until a record is found or saved.
          _tableNumber = SqlInterface.SqlOpenTable("pohistry");
          _fileIsOpen = true;
          _status = false;
          _openStatus = 1;
      }

      /// <summary>
      /// Does nothing for this table.
      /// </summary>
      public override void Relate()
      {
          ;
      }
      
      public override void Reread()
      {
          // Fetches again only while the buffer holds a found or saved record; otherwise _found is
          // left as it was.
          if (_status==true)
          {
            _found = SqlInterface.SqlReread(ref paramSQLpohistry, _tableNumber);
          }
          // _status ends up equal to _found, whether or not a fetch happened.
          _status = _found;
      }

      /// <summary>
      /// Writes the whole buffer. The returned flag becomes both _found and _status, so a
      /// successful Save lets a following Reread fetch.
      /// </summary>
      public override void Save()
      {
         _found = SqlInterface.SqlPutRecord(ref paramSQLpohistry, _tableNumber);
         _status = _found;
      }

      /// <summary>
      /// Calls SqlUnlock without a table number, so what gets unlocked is decided inside
      /// SqlInterface rather than by this table.
      /// </summary>
      public override void Unlock()
      {
         SqlInterface.SqlUnlock();
      }

      /// <summary>
      /// Empties the table through SqlTruncateTable, then returns this object to the state Open
      /// leaves: both flags false, _openStatus 1 and a blank buffer.
      /// </summary>
      public override void ZeroFile()
      {
         _found = SqlInterface.SqlTruncateTable(_tableNumber);
         _status = false;
         _found = false;
         _openStatus = 1;
         Clear();
      }

      // Declare doctored procedures for this table
      public void AddCurrentRowToTable(ref DataTable dt)
      {
          // Hands the current buffer to Utilities, which adds its values to dt.
          Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpohistry);
      }

      public Boolean Contains(String ColumnName)
      {
          // Checks the name against this table's entry in SqlInterface.NexusFieldNames, using 63
          // fields: the 62 buffer columns plus the overlap field 19.
          return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpohistry.Length+overlapFieldNumbers.Length);
      }

      public DataTable CreateDataTable()
      {
          // Built from _fileName and the 62 parameters only, without the overlap count that
          // Contains and Ordinal pass.
          return Utilities.CreateDataTable(_fileName, ref paramSQLpohistry);
      }

      public Boolean Found()
      {
          // Result of the last Find, Save or Reread, or false after Clear, Close, Delete or
          // ZeroFile.
          return _found;
      }

      public int MaxLength(String ColumnName)
      {
          // MaxLength, Precision and Scale read the named parameter's metadata, so they see the
          // types and VarChar sizes set in the constructor.
          return Utilities.MaxLength(ColumnName, ref paramSQLpohistry);
      }

      public Int32 Ordinal(String ColumnName)
      {
          // Uses the same 63-field count as Contains, which is the range the indexer accepts.
          return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpohistry.Length+overlapFieldNumbers.Length);
      }

      public int Precision(String ColumnName)
      {
          return Utilities.Precision(ColumnName, ref paramSQLpohistry);
      }

      public int Scale(String ColumnName)
      {
          return Utilities.Scale(ColumnName, ref paramSQLpohistry);
      }

      public int TableNumber()
      {
          // 0 until Open has run.
          return _tableNumber;
      }

  }
}
