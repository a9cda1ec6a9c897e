/*
 * Keeps one row of the apmaster table in an array of 136 SqlParameter objects, whose Value slots
 * the typed properties and the integer indexer read and write by fixed position. Open gets a table
 * number from the shared SqlInterface; Find, Reread, Save and Delete pass that number and the
 * whole array by reference to SqlInterface, which fills the buffer from the database or writes it
 * back. The flags _found, _status and _openStatus record whether the buffer holds a row that was
 * fetched or saved successfully. Until Open runs, _tableNumber is 0. Clear, run by the constructor
 * and ZeroFile, resets every slot.
 */
using System;
using System.Data;
using Brarara;

namespace Brarara
{
    /**
      Apmaster

      FILE:		APMASTER             
      DESC:		Creditor/Crossreference File
      FORMAT xml:	                     
      VERSION:	1.0
      EDIT STATUS:	1
      TIMESTAMP:	27/06/2013 12:41:40 AM

      280699 SQL conversion version v3.02
      270204  Row1 : Added description for table file  API.
      220509   ApMaster : Extended format has been used to extend the EFT_BANOK to 5 bytes
      270509 ApMaster: Extended Format: Extending EFT reference to 25 characters, adding 2 spare numeric and date fields, adding 2 spare alpha-numeric fields into the Supplier master file.

      FIELDNAM			DESCRIPTION           	PT LEN
     - RECNUM     No.                      <P>
     - BRANCH     Branch Code                N 
     - CODE       Creditor Code              N 
     - NAME       Creditor Name              N 
     - GROUP_CREDNo.                         N120
     - EXPENSE_BNo.                          N125
     - LINK_DEBTONo.                         N126
     - ADDRESS1   Address 1                  N 40
     - ADDRESS2   Address 2                  N130
     - ADDRESS3   Address 3
     - SUBURB     Suburb                       15
     - POST_CODE                               10
     - COUNTRY    Country                      20
     - POSTAL_ADDNo.                      <A440
     - POSTAL_ADDNo.                          40
     - POSTAL_ADDNo.                          40
     - POSTAL_SUBNo.                          15
     - POSTAL_POSNo.                          10
     - POSTAL_COUNTNo.                        20
     - CONTACT1   Contact Person(1)  a<c1>    120
     - POSITION1  Contact Position            30
     - PHONE      Telephone No.               15
     - SECOND_PHONNo.                         115
     - FAX_NO     Fax                         15
     - EMAIL1                                150
     - PREF_DELIV Pref. Delivery Method 1      1
     - PREF_DELIV Pref. Delivery Method 2      1
     - CONTACT2   Contact Person (2)
     - POSITION2  Contact Position (2)
     - PHONE2     Telephone No. (2)
     - SECOND_PHONNo.
     - FAX_NO2    Fax
     - EMAIL2                                 50
     - COMPANY_NO No.                         10
     - TERMS_TYPE <I3>Terms (S.M.D)            1
     - TERMS                                 2 2
     - SETTLEMENINo.                         3 2
     - TAX_TYPE   Tax Code (0-4,9)            1
     - TAX_STATE1                             5
     - TAX_STATE2                             5
     - TAX_STATE3                             5
     - TAX_STATE4                             5
     - TAX_STATE5                             5
     - TAX_STATE6                             5
     - REGISTRATIO                           420
     - REGISTRATIO                           20
     - REGISTRATIO                           20
     - REGISTRATIO                           20
     - REGISTRATIO                           20
     - REGISTRATIO                           20
     - TAX_EXEMPTI                           415
     - TAX_EXEMPTI                           15
     - TAX_EXEMPTI                           15
     - TAX_EXEMPTI                           15
     - TAX_EXEMPTI                           15
     - TAX_EXEMPTI                           15
     - EFT_FLAG   EFT Payment (Y/N)           1
     - EFT_BANK   Bank Code                   5
     - EFT_BANK_BNo.                         15
     - EFT_BANK_ACNo.                        10
     - EFT_REFERENCNo.                      1025
     - ATO_CREDITOANo.
     - NOTES1                                65
     - NOTES2                                65
     - NOTES3                                65
     - USER_CATEGONo.                        45
     - USER_CATEGONo.                         5
     - USER_CATEGONo.                         5
     - USER_CATEGONo.                         5
     - USER_CATEGONo.                         5
     - USER_CATEGONo.                         5
     - EXCHANGE_CO                            3
     - EXCHANGE_TY                           502
     - DEFAULT_FLA                            1
     - DEFAULT_DIS                           10
     - HOLD       Creditor on Hold            1
     - LANDED_INVO                            1
     - WHT_PERCENT                           52 2
     - REORDER_COD                           55
     - NON_CAL_MONTNo.                        1
     - LAST_INVOICNo.                     <DA8D
     - LAST_PAID  Last Payment                8
     - TOTAL_DUE  Total Amount Due           112
     - CURRENT    Current and Retainer       112
     - OVER30     Over 30 Days               112
     - OVER60     Over 60 Days               112
     - OVER90     Over 90 Days               112
     - OVER120    Over 120 Days              112
     - FUTURE     Future                     112
     - RETENTION  Retention                 1120
     - IN_DISPUTE                           1120
     - LAST_PAYMENLast Payment              1120
     - MTD_INVOICES                         1120
     - YTD_INVOICES                         1120
     - LY_INVOICES                          1120
     - FUTURE_INVOINo.                      1120
     - INVOICES_01                          1120
     - INVOICES_02                          1120
     - INVOICES_03                          1120
     - INVOICES_04                          1120
     - INVOICES_05                          1120
     - INVOICES_06                          1120
     - INVOICES_07                          1120
     - INVOICES_08                          1120
     - INVOICES_09                          1120
     - INVOICES_10                          1120
     - INVOICES_11                          1120
     - INVOICES_12                          1120
     - INVOICES_13                          1120
     - INVOICES_14                          1120
     - INVOICES_15                          1120
     - INVOICES_16                          1120
     - INVOICES_17                          1120
     - INVOICES_18                          1120
     - INVOICES_19                          1120
     - INVOICES_20                          1120
     - INVOICES_21                          1120
     - INVOICES_22                          1120
     - INVOICES_23                          1120
     - INVOICES_24                          1120
     - INVOICES_25                          1120
     - INVOICES_26                          1120
     - MIN_ORD_QTY                           15
     - DEFAULT_BAN                            5
     - ACTIVE     Active Status               1
     - STATUS     User Status                 5
     - BPAY_REF   BPAY Reference             20
     - EDIT_STATUS                          2  2
     - SPARE_NUM_1                          2 2
     - SPARE_NUM_2                          2 2
     - SPARE_NUM_3                          2 2
     - SPARE_DATE_1                           8
     - SPARE_DATE_2                           8
     - SPARE_STR_1                           20
     - SPARE_STR_2                           20
     - SPARE_STR                            100
    */

    public class Apmaster : AbstractTable
    {
        /// <summary>
        /// Database gateway supplied to the constructor. Every row, table and lock operation in
        /// this class goes through it. Contains and Ordinal also read its NexusFieldNames list, so
        /// the same instance must know this table's number as returned by Open.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// Record buffer for the current row. Position in the array is the column position: the
        /// constructor, Clear, each property and both indexer accessors address a column by the
        /// same fixed index, so inserting a column means shifting all of them together. The array
        /// is handed by reference to SqlInterface, which reads it to save or delete and writes into
        /// it to fetch.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLapmaster = new System.Data.SqlClient.SqlParameter[136];

        /// <summary>
        /// Set to true by Open and back to false by Close; the row methods do not check it before
        /// calling SqlInterface.
        /// </summary>
        internal Boolean _fileIsOpen = false;

        /// <summary>
        /// Outcome of the last Find, Save or Reread that reached the database. Clear, Close, Delete
        /// and ZeroFile force it to false. Found() returns it unchanged.
        /// </summary>
        internal Boolean _found = false;

        /// <summary>
        /// Tells Reread whether the buffer currently stands for a database row. Find and Save copy
        /// _found into it; Open, Clear, Close, Delete and ZeroFile set it to false.
        /// </summary>
        internal Boolean _status = false;

        /// <summary>
        /// Handle returned by SqlOpenTable and passed to every table-level SqlInterface call. It is
        /// 0 until Open runs, and Close does not reset it, so a closed object still carries the
        /// last handle.
        /// </summary>
        internal int _tableNumber = 0;

        /// <summary>
        /// Reported by the three-argument FileStat. No method of this class assigns it after this
        /// initializer, so FileStat returns 0 for it.
        /// </summary>
        internal int _fileMode = 0;

        /// <summary>
        /// Value FileStat reports as OpenStatus: Open and ZeroFile set 1, a successful Find sets 3
        /// and Close sets 0. Save, Delete and Reread leave it as it was.
        /// </summary>
        internal int _openStatus = 0;

        /// <summary>
        /// Default stored in the four DateTime slots by Clear. It is later than _sqlMinDate, so the
        /// clamp the date setters apply would leave it unchanged anyway.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        /// <summary>
        /// Lower bound applied by the four date setters and by the date cases of the indexer
        /// setter. It equals the earliest value the SQL Server datetime type accepts, so an earlier
        /// DateTime such as DateTime.MinValue is replaced by this value before it is stored.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Table name passed to SqlOpenTable, returned by FileStat and used by CreateDataTable as
        /// the name of the DataTable it builds.
        /// </summary>
        internal string _fileName = "apmaster";

        /// <summary>
        /// Extra field numbers added to the column count in Contains and Ordinal. It is empty here,
        /// so the count they pass is 136 plus 0, that is 136.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Helper that builds DataTables and answers column metadata questions; most helpers
        /// receive the parameter array, and Contains and Ordinal receive SqlInterface field names
        /// instead.
        /// </summary>
        internal Utilities Utilities = new Brarara.Utilities();

        /**
        Construct a new Apmaster object using the supplied SqlInterface

        @return The newly constructed object
        */
        public Apmaster(ref SqlInterface SQLInt)
            : base()
        {
            // Keeps the caller's SqlInterface; all later database calls from this object go
            // through it.
            SqlInterface = SQLInt;

            // Parameters are created in column order, and each array index becomes the position
            // used by the properties and the indexer. Only the record number is an Int; the others
            // are VarChar, Decimal or DateTime.
            paramSQLapmaster[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", SqlDbType.Int);
            // VarChar parameters carry a declared size, here 5 for the branch code. The size lives
            // on the parameter itself, and MaxLength passes this array to Utilities to answer
            // length queries.
            paramSQLapmaster[1] = new System.Data.SqlClient.SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLapmaster[2] = new System.Data.SqlClient.SqlParameter("@CODE", SqlDbType.VarChar, 10);
            // NAME is declared with size 35. The setter does not check length, so a longer string
            // reaches the parameter unchanged.
            paramSQLapmaster[3] = new System.Data.SqlClient.SqlParameter("@NAME", SqlDbType.VarChar, 35);
            paramSQLapmaster[4] = new System.Data.SqlClient.SqlParameter("@GROUP_CREDITOR", SqlDbType.VarChar, 10);
            paramSQLapmaster[5] = new System.Data.SqlClient.SqlParameter("@EXPENSE_BRANCH", SqlDbType.VarChar, 5);
            paramSQLapmaster[6] = new System.Data.SqlClient.SqlParameter("@LINK_DEBTOR", SqlDbType.VarChar, 10);
            // The three street address lines and the three postal address lines that follow all
            // share size 30, while the suburb, post code and country slots use 15, 10 and 20.
            paramSQLapmaster[7] = new System.Data.SqlClient.SqlParameter("@ADDRESS1", SqlDbType.VarChar, 30);
            paramSQLapmaster[8] = new System.Data.SqlClient.SqlParameter("@ADDRESS2", SqlDbType.VarChar, 30);
            paramSQLapmaster[9] = new System.Data.SqlClient.SqlParameter("@ADDRESS3", SqlDbType.VarChar, 30);
            paramSQLapmaster[10] = new System.Data.SqlClient.SqlParameter("@SUBURB", SqlDbType.VarChar, 15);
            paramSQLapmaster[11] = new System.Data.SqlClient.SqlParameter("@POST_CODE", SqlDbType.VarChar, 10);
            paramSQLapmaster[12] = new System.Data.SqlClient.SqlParameter("@COUNTRY", SqlDbType.VarChar, 20);
            paramSQLapmaster[13] = new System.Data.SqlClient.SqlParameter("@POSTAL_ADDRESS1", SqlDbType.VarChar, 30);
            paramSQLapmaster[14] = new System.Data.SqlClient.SqlParameter("@POSTAL_ADDRESS2", SqlDbType.VarChar, 30);
            paramSQLapmaster[15] = new System.Data.SqlClient.SqlParameter("@POSTAL_ADDRESS3", SqlDbType.VarChar, 30);
            paramSQLapmaster[16] = new System.Data.SqlClient.SqlParameter("@POSTAL_SUBURB", SqlDbType.VarChar, 15);
            paramSQLapmaster[17] = new System.Data.SqlClient.SqlParameter("@POSTAL_POSTCODE", SqlDbType.VarChar, 10);
            paramSQLapmaster[18] = new System.Data.SqlClient.SqlParameter("@POSTAL_COUNTRY", SqlDbType.VarChar, 20);
            // CONTACT1 is declared with size 20, shorter than the 30 used for the matching
            // position slot POSITION1.
            paramSQLapmaster[19] = new System.Data.SqlClient.SqlParameter("@CONTACT1", SqlDbType.VarChar, 20);
            paramSQLapmaster[20] = new System.Data.SqlClient.SqlParameter("@POSITION1", SqlDbType.VarChar, 30);
            paramSQLapmaster[21] = new System.Data.SqlClient.SqlParameter("@PHONE", SqlDbType.VarChar, 15);
            paramSQLapmaster[22] = new System.Data.SqlClient.SqlParameter("@SECOND_PHONE1", SqlDbType.VarChar, 15);
            paramSQLapmaster[23] = new System.Data.SqlClient.SqlParameter("@FAX_NO", SqlDbType.VarChar, 15);
            paramSQLapmaster[24] = new System.Data.SqlClient.SqlParameter("@EMAIL1", SqlDbType.VarChar, 50);
            paramSQLapmaster[25] = new System.Data.SqlClient.SqlParameter("@PREF_DELIV1", SqlDbType.VarChar, 1);
            paramSQLapmaster[26] = new System.Data.SqlClient.SqlParameter("@PREF_DELIV2", SqlDbType.VarChar, 1);
            paramSQLapmaster[27] = new System.Data.SqlClient.SqlParameter("@CONTACT2", SqlDbType.VarChar, 20);
            paramSQLapmaster[28] = new System.Data.SqlClient.SqlParameter("@POSITION2", SqlDbType.VarChar, 30);
            paramSQLapmaster[29] = new System.Data.SqlClient.SqlParameter("@PHONE2", SqlDbType.VarChar, 15);
            paramSQLapmaster[30] = new System.Data.SqlClient.SqlParameter("@SECOND_PHONE2", SqlDbType.VarChar, 15);
            paramSQLapmaster[31] = new System.Data.SqlClient.SqlParameter("@FAX_NO2", SqlDbType.VarChar, 15);
            paramSQLapmaster[32] = new System.Data.SqlClient.SqlParameter("@EMAIL2", SqlDbType.VarChar, 50);
            paramSQLapmaster[33] = new System.Data.SqlClient.SqlParameter("@COMPANY_NO", SqlDbType.VarChar, 10);
            paramSQLapmaster[34] = new System.Data.SqlClient.SqlParameter("@TERMS_TYPE", SqlDbType.VarChar, 1);
            // Decimal parameters are created with no precision or scale set here; Precision and
            // Scale hand this array to Utilities to report them.
            paramSQLapmaster[35] = new System.Data.SqlClient.SqlParameter("@TERMS", SqlDbType.Decimal);
            paramSQLapmaster[36] = new System.Data.SqlClient.SqlParameter("@SETTLEMENT_DISC", SqlDbType.Decimal);
            paramSQLapmaster[37] = new System.Data.SqlClient.SqlParameter("@TAX_TYPE", SqlDbType.VarChar, 1);
            paramSQLapmaster[38] = new System.Data.SqlClient.SqlParameter("@TAX_STATE1", SqlDbType.VarChar, 5);
            paramSQLapmaster[39] = new System.Data.SqlClient.SqlParameter("@TAX_STATE2", SqlDbType.VarChar, 5);
            paramSQLapmaster[40] = new System.Data.SqlClient.SqlParameter("@TAX_STATE3", SqlDbType.VarChar, 5);
            paramSQLapmaster[41] = new System.Data.SqlClient.SqlParameter("@TAX_STATE4", SqlDbType.VarChar, 5);
            paramSQLapmaster[42] = new System.Data.SqlClient.SqlParameter("@TAX_STATE5", SqlDbType.VarChar, 5);
            paramSQLapmaster[43] = new System.Data.SqlClient.SqlParameter("@TAX_STATE6", SqlDbType.VarChar, 5);
            paramSQLapmaster[44] = new System.Data.SqlClient.SqlParameter("@REGISTRATION1", SqlDbType.VarChar, 20);
            paramSQLapmaster[45] = new System.Data.SqlClient.SqlParameter("@REGISTRATION2", SqlDbType.VarChar, 20);
            paramSQLapmaster[46] = new System.Data.SqlClient.SqlParameter("@REGISTRATION3", SqlDbType.VarChar, 20);
            paramSQLapmaster[47] = new System.Data.SqlClient.SqlParameter("@REGISTRATION4", SqlDbType.VarChar, 20);
            paramSQLapmaster[48] = new System.Data.SqlClient.SqlParameter("@REGISTRATION5", SqlDbType.VarChar, 20);
            paramSQLapmaster[49] = new System.Data.SqlClient.SqlParameter("@REGISTRATION6", SqlDbType.VarChar, 20);
            paramSQLapmaster[50] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION1", SqlDbType.VarChar, 15);
            paramSQLapmaster[51] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION2", SqlDbType.VarChar, 15);
            paramSQLapmaster[52] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION3", SqlDbType.VarChar, 15);
            paramSQLapmaster[53] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION4", SqlDbType.VarChar, 15);
            paramSQLapmaster[54] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION5", SqlDbType.VarChar, 15);
            paramSQLapmaster[55] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION6", SqlDbType.VarChar, 15);
            paramSQLapmaster[56] = new System.Data.SqlClient.SqlParameter("@EFT_FLAG", SqlDbType.VarChar, 1);
            paramSQLapmaster[57] = new System.Data.SqlClient.SqlParameter("@EFT_BANK", SqlDbType.VarChar, 5);
            paramSQLapmaster[58] = new System.Data.SqlClient.SqlParameter("@EFT_BANK_BRANCH", SqlDbType.VarChar, 15);
            paramSQLapmaster[59] = new System.Data.SqlClient.SqlParameter("@EFT_BANK_ACC", SqlDbType.VarChar, 10);
            // EFT_REFERENCE is declared with size 25, the largest of the four EFT payment slots at
            // positions 57 to 60.
            paramSQLapmaster[60] = new System.Data.SqlClient.SqlParameter("@EFT_REFERENCE", SqlDbType.VarChar, 25);
            paramSQLapmaster[61] = new System.Data.SqlClient.SqlParameter("@ATO_CREDITOR", SqlDbType.VarChar, 1);
            // The three NOTES slots are declared with size 65 each.
            paramSQLapmaster[62] = new System.Data.SqlClient.SqlParameter("@NOTES1", SqlDbType.VarChar, 65);
            paramSQLapmaster[63] = new System.Data.SqlClient.SqlParameter("@NOTES2", SqlDbType.VarChar, 65);
            paramSQLapmaster[64] = new System.Data.SqlClient.SqlParameter("@NOTES3", SqlDbType.VarChar, 65);
            paramSQLapmaster[65] = new System.Data.SqlClient.SqlParameter("@USER_CATEGORY_1", SqlDbType.VarChar, 5);
            paramSQLapmaster[66] = new System.Data.SqlClient.SqlParameter("@USER_CATEGORY_2", SqlDbType.VarChar, 5);
            paramSQLapmaster[67] = new System.Data.SqlClient.SqlParameter("@USER_CATEGORY_3", SqlDbType.VarChar, 5);
            paramSQLapmaster[68] = new System.Data.SqlClient.SqlParameter("@USER_CATEGORY_4", SqlDbType.VarChar, 5);
            paramSQLapmaster[69] = new System.Data.SqlClient.SqlParameter("@USER_CATEGORY_5", SqlDbType.VarChar, 5);
            paramSQLapmaster[70] = new System.Data.SqlClient.SqlParameter("@USER_CATEGORY_6", SqlDbType.VarChar, 5);
            paramSQLapmaster[71] = new System.Data.SqlClient.SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);
            // EXCHANGE_TYPE is Decimal, although the currency code beside it at position 71 is a
            // three-character VarChar.
            paramSQLapmaster[72] = new System.Data.SqlClient.SqlParameter("@EXCHANGE_TYPE", SqlDbType.Decimal);
            paramSQLapmaster[73] = new System.Data.SqlClient.SqlParameter("@DEFAULT_FLAG", SqlDbType.VarChar, 1);
            paramSQLapmaster[74] = new System.Data.SqlClient.SqlParameter("@DEFAULT_DISSN", SqlDbType.VarChar, 10);
            paramSQLapmaster[75] = new System.Data.SqlClient.SqlParameter("@HOLD", SqlDbType.VarChar, 1);
            paramSQLapmaster[76] = new System.Data.SqlClient.SqlParameter("@LANDED_INVOICE", SqlDbType.VarChar, 1);
            paramSQLapmaster[77] = new System.Data.SqlClient.SqlParameter("@WHT_PERCENT", SqlDbType.Decimal);
            paramSQLapmaster[78] = new System.Data.SqlClient.SqlParameter("@REORDER_CODE", SqlDbType.VarChar, 5);
            paramSQLapmaster[79] = new System.Data.SqlClient.SqlParameter("@NON_CAL_MONTH", SqlDbType.VarChar, 1);
            // One of the four DateTime parameters, at positions 80, 81, 131 and 132. These are
            // exactly the slots whose setters and indexer cases clamp the value to _sqlMinDate.
            paramSQLapmaster[80] = new System.Data.SqlClient.SqlParameter("@LAST_INVOICE", SqlDbType.DateTime);
            paramSQLapmaster[81] = new System.Data.SqlClient.SqlParameter("@LAST_PAID", SqlDbType.DateTime);
            // Positions 82 to 121 form one contiguous block of forty Decimal amount slots, so the
            // getter for any of them returns a decimal.
            paramSQLapmaster[82] = new System.Data.SqlClient.SqlParameter("@TOTAL_DUE", SqlDbType.Decimal);
            paramSQLapmaster[83] = new System.Data.SqlClient.SqlParameter("@CURRENT", SqlDbType.Decimal);
            paramSQLapmaster[84] = new System.Data.SqlClient.SqlParameter("@OVER30", SqlDbType.Decimal);
            paramSQLapmaster[85] = new System.Data.SqlClient.SqlParameter("@OVER60", SqlDbType.Decimal);
            paramSQLapmaster[86] = new System.Data.SqlClient.SqlParameter("@OVER90", SqlDbType.Decimal);
            paramSQLapmaster[87] = new System.Data.SqlClient.SqlParameter("@OVER120", SqlDbType.Decimal);
            paramSQLapmaster[88] = new System.Data.SqlClient.SqlParameter("@FUTURE", SqlDbType.Decimal);
            paramSQLapmaster[89] = new System.Data.SqlClient.SqlParameter("@RETENTION", SqlDbType.Decimal);
            paramSQLapmaster[90] = new System.Data.SqlClient.SqlParameter("@IN_DISPUTE", SqlDbType.Decimal);
            paramSQLapmaster[91] = new System.Data.SqlClient.SqlParameter("@LAST_PAYMENT", SqlDbType.Decimal);
            paramSQLapmaster[92] = new System.Data.SqlClient.SqlParameter("@MTD_INVOICES", SqlDbType.Decimal);
            paramSQLapmaster[93] = new System.Data.SqlClient.SqlParameter("@YTD_INVOICES", SqlDbType.Decimal);
            paramSQLapmaster[94] = new System.Data.SqlClient.SqlParameter("@LY_INVOICES", SqlDbType.Decimal);
            paramSQLapmaster[95] = new System.Data.SqlClient.SqlParameter("@FUTURE_INVOICES", SqlDbType.Decimal);
            // INVOICES_01 through INVOICES_26 occupy positions 96 to 121 in order, so INVOICES_n
            // sits at position 95 plus n; for example INVOICES_10 is at 105.
            paramSQLapmaster[96] = new System.Data.SqlClient.SqlParameter("@INVOICES_01", SqlDbType.Decimal);
            paramSQLapmaster[97] = new System.Data.SqlClient.SqlParameter("@INVOICES_02", SqlDbType.Decimal);
            paramSQLapmaster[98] = new System.Data.SqlClient.SqlParameter("@INVOICES_03", SqlDbType.Decimal);
            paramSQLapmaster[99] = new System.Data.SqlClient.SqlParameter("@INVOICES_04", SqlDbType.Decimal);
            paramSQLapmaster[100] = new System.Data.SqlClient.SqlParameter("@INVOICES_05", SqlDbType.Decimal);
            paramSQLapmaster[101] = new System.Data.SqlClient.SqlParameter("@INVOICES_06", SqlDbType.Decimal);
            paramSQLapmaster[102] = new System.Data.SqlClient.SqlParameter("@INVOICES_07", SqlDbType.Decimal);
            paramSQLapmaster[103] = new System.Data.SqlClient.SqlParameter("@INVOICES_08", SqlDbType.Decimal);
            paramSQLapmaster[104] = new System.Data.SqlClient.SqlParameter("@INVOICES_09", SqlDbType.Decimal);
            paramSQLapmaster[105] = new System.Data.SqlClient.SqlParameter("@INVOICES_10", SqlDbType.Decimal);
            paramSQLapmaster[106] = new System.Data.SqlClient.SqlParameter("@INVOICES_11", SqlDbType.Decimal);
            paramSQLapmaster[107] = new System.Data.SqlClient.SqlParameter("@INVOICES_12", SqlDbType.Decimal);
            paramSQLapmaster[108] = new System.Data.SqlClient.SqlParameter("@INVOICES_13", SqlDbType.Decimal);
            paramSQLapmaster[109] = new System.Data.SqlClient.SqlParameter("@INVOICES_14", SqlDbType.Decimal);
            paramSQLapmaster[110] = new System.Data.SqlClient.SqlParameter("@INVOICES_15", SqlDbType.Decimal);
            paramSQLapmaster[111] = new System.Data.SqlClient.SqlParameter("@INVOICES_16", SqlDbType.Decimal);
            paramSQLapmaster[112] = new System.Data.SqlClient.SqlParameter("@INVOICES_17", SqlDbType.Decimal);
            paramSQLapmaster[113] = new System.Data.SqlClient.SqlParameter("@INVOICES_18", SqlDbType.Decimal);
            paramSQLapmaster[114] = new System.Data.SqlClient.SqlParameter("@INVOICES_19", SqlDbType.Decimal);
            paramSQLapmaster[115] = new System.Data.SqlClient.SqlParameter("@INVOICES_20", SqlDbType.Decimal);
            paramSQLapmaster[116] = new System.Data.SqlClient.SqlParameter("@INVOICES_21", SqlDbType.Decimal);
            paramSQLapmaster[117] = new System.Data.SqlClient.SqlParameter("@INVOICES_22", SqlDbType.Decimal);
            paramSQLapmaster[118] = new System.Data.SqlClient.SqlParameter("@INVOICES_23", SqlDbType.Decimal);
            paramSQLapmaster[119] = new System.Data.SqlClient.SqlParameter("@INVOICES_24", SqlDbType.Decimal);
            paramSQLapmaster[120] = new System.Data.SqlClient.SqlParameter("@INVOICES_25", SqlDbType.Decimal);
            paramSQLapmaster[121] = new System.Data.SqlClient.SqlParameter("@INVOICES_26", SqlDbType.Decimal);
            // MIN_ORD_QTY is stored as VarChar of size 15, so its property is a string even though
            // the name suggests a quantity.
            paramSQLapmaster[122] = new System.Data.SqlClient.SqlParameter("@MIN_ORD_QTY", SqlDbType.VarChar, 15);
            paramSQLapmaster[123] = new System.Data.SqlClient.SqlParameter("@DEFAULT_BANK", SqlDbType.VarChar, 5);
            paramSQLapmaster[124] = new System.Data.SqlClient.SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
            paramSQLapmaster[125] = new System.Data.SqlClient.SqlParameter("@STATUS", SqlDbType.VarChar, 5);
            paramSQLapmaster[126] = new System.Data.SqlClient.SqlParameter("@BPAY_REF", SqlDbType.VarChar, 20);
            // EDIT_STATUS and the three spare numbers are Decimal; Clear sets all four to 0.
            paramSQLapmaster[127] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLapmaster[128] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLapmaster[129] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLapmaster[130] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLapmaster[131] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLapmaster[132] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_2", SqlDbType.DateTime);
            paramSQLapmaster[133] = new System.Data.SqlClient.SqlParameter("@SPARE_STR_1", SqlDbType.VarChar, 20);
            paramSQLapmaster[134] = new System.Data.SqlClient.SqlParameter("@SPARE_STR_2", SqlDbType.VarChar, 20);
            // Position 135 is the last slot of the 136-element array. Adding a column needs a
            // larger array, a new parameter here, a line in Clear, a property and a case in both
            // indexer accessors.
            paramSQLapmaster[135] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Until this call every Value is null; Clear gives each slot a non-null default so the
            // string getters, which call ToString on Value, do not fail on a freshly built object.
            Clear();
        }

        /**
          Clear all fields to their NULL or default value and set the object to;
          not found
          relate to none

          @return void
        */
        public override void Clear()
        {

            // Every one of the 136 slots gets a default matching its parameter type. The record
            // number starts at 0, and string slots get an empty string, which reads back as an
            // empty string after TrimEnd.
            paramSQLapmaster[0].Value = 0;
            paramSQLapmaster[1].Value = string.Empty;
            paramSQLapmaster[2].Value = string.Empty;
            paramSQLapmaster[3].Value = string.Empty;
            paramSQLapmaster[4].Value = string.Empty;
            paramSQLapmaster[5].Value = string.Empty;
            paramSQLapmaster[6].Value = string.Empty;
            paramSQLapmaster[7].Value = string.Empty;
            paramSQLapmaster[8].Value = string.Empty;
            paramSQLapmaster[9].Value = string.Empty;
            paramSQLapmaster[10].Value = string.Empty;
            paramSQLapmaster[11].Value = string.Empty;
            paramSQLapmaster[12].Value = string.Empty;
            paramSQLapmaster[13].Value = string.Empty;
            paramSQLapmaster[14].Value = string.Empty;
            paramSQLapmaster[15].Value = string.Empty;
            paramSQLapmaster[16].Value = string.Empty;
            paramSQLapmaster[17].Value = string.Empty;
            paramSQLapmaster[18].Value = string.Empty;
            paramSQLapmaster[19].Value = string.Empty;
            paramSQLapmaster[20].Value = string.Empty;
            paramSQLapmaster[21].Value = string.Empty;
            paramSQLapmaster[22].Value = string.Empty;
            paramSQLapmaster[23].Value = string.Empty;
            paramSQLapmaster[24].Value = string.Empty;
            paramSQLapmaster[25].Value = string.Empty;
            paramSQLapmaster[26].Value = string.Empty;
            paramSQLapmaster[27].Value = string.Empty;
            paramSQLapmaster[28].Value = string.Empty;
            paramSQLapmaster[29].Value = string.Empty;
            paramSQLapmaster[30].Value = string.Empty;
            paramSQLapmaster[31].Value = string.Empty;
            paramSQLapmaster[32].Value = string.Empty;
            paramSQLapmaster[33].Value = string.Empty;
            paramSQLapmaster[34].Value = string.Empty;
            // Decimal slots are set to a boxed int 0 rather than a decimal; the decimal getters go
            // through Convert.ToDecimal, so they still return 0m.
            paramSQLapmaster[35].Value = 0; ;
            paramSQLapmaster[36].Value = 0; ;
            paramSQLapmaster[37].Value = string.Empty;
            paramSQLapmaster[38].Value = string.Empty;
            paramSQLapmaster[39].Value = string.Empty;
            paramSQLapmaster[40].Value = string.Empty;
            paramSQLapmaster[41].Value = string.Empty;
            paramSQLapmaster[42].Value = string.Empty;
            paramSQLapmaster[43].Value = string.Empty;
            paramSQLapmaster[44].Value = string.Empty;
            paramSQLapmaster[45].Value = string.Empty;
            paramSQLapmaster[46].Value = string.Empty;
            paramSQLapmaster[47].Value = string.Empty;
            paramSQLapmaster[48].Value = string.Empty;
            paramSQLapmaster[49].Value = string.Empty;
            paramSQLapmaster[50].Value = string.Empty;
            paramSQLapmaster[51].Value = string.Empty;
            paramSQLapmaster[52].Value = string.Empty;
            paramSQLapmaster[53].Value = string.Empty;
            paramSQLapmaster[54].Value = string.Empty;
            paramSQLapmaster[55].Value = string.Empty;
            paramSQLapmaster[56].Value = string.Empty;
            paramSQLapmaster[57].Value = string.Empty;
            paramSQLapmaster[58].Value = string.Empty;
            paramSQLapmaster[59].Value = string.Empty;
            paramSQLapmaster[60].Value = string.Empty;
            paramSQLapmaster[61].Value = string.Empty;
            paramSQLapmaster[62].Value = string.Empty;
            paramSQLapmaster[63].Value = string.Empty;
            paramSQLapmaster[64].Value = string.Empty;
            paramSQLapmaster[65].Value = string.Empty;
            paramSQLapmaster[66].Value = string.Empty;
            paramSQLapmaster[67].Value = string.Empty;
            paramSQLapmaster[68].Value = string.Empty;
            paramSQLapmaster[69].Value = string.Empty;
            paramSQLapmaster[70].Value = string.Empty;
            paramSQLapmaster[71].Value = string.Empty;
            paramSQLapmaster[72].Value = 0;
            paramSQLapmaster[73].Value = string.Empty;
            paramSQLapmaster[74].Value = string.Empty;
            paramSQLapmaster[75].Value = string.Empty;
            paramSQLapmaster[76].Value = string.Empty;
            paramSQLapmaster[77].Value = 0;
            paramSQLapmaster[78].Value = string.Empty;
            paramSQLapmaster[79].Value = string.Empty;
            // Date slots get _baseDate directly, not through the clamping setter; 1900-01-01 is
            // later than 1753-01-01, so the result is the same.
            paramSQLapmaster[80].Value = _baseDate;
            paramSQLapmaster[81].Value = _baseDate;
            paramSQLapmaster[82].Value = 0;
            paramSQLapmaster[83].Value = 0;
            paramSQLapmaster[84].Value = 0;
            paramSQLapmaster[85].Value = 0;
            paramSQLapmaster[86].Value = 0;
            paramSQLapmaster[87].Value = 0;
            paramSQLapmaster[88].Value = 0;
            paramSQLapmaster[89].Value = 0;
            paramSQLapmaster[90].Value = 0;
            paramSQLapmaster[91].Value = 0;
            paramSQLapmaster[92].Value = 0;
            paramSQLapmaster[93].Value = 0;
            paramSQLapmaster[94].Value = 0;
            paramSQLapmaster[95].Value = 0;
            paramSQLapmaster[96].Value = 0;
            paramSQLapmaster[97].Value = 0;
            paramSQLapmaster[98].Value = 0;
            paramSQLapmaster[99].Value = 0;
            paramSQLapmaster[100].Value = 0;
            paramSQLapmaster[101].Value = 0;
            paramSQLapmaster[102].Value = 0;
            paramSQLapmaster[103].Value = 0;
            paramSQLapmaster[104].Value = 0;
            paramSQLapmaster[105].Value = 0;
            paramSQLapmaster[106].Value = 0;
            paramSQLapmaster[107].Value = 0;
            paramSQLapmaster[108].Value = 0;
            paramSQLapmaster[109].Value = 0;
            paramSQLapmaster[110].Value = 0;
            paramSQLapmaster[111].Value = 0;
            paramSQLapmaster[112].Value = 0;
            paramSQLapmaster[113].Value = 0;
            paramSQLapmaster[114].Value = 0;
            paramSQLapmaster[115].Value = 0;
            paramSQLapmaster[116].Value = 0;
            paramSQLapmaster[117].Value = 0;
            paramSQLapmaster[118].Value = 0;
            paramSQLapmaster[119].Value = 0;
            paramSQLapmaster[120].Value = 0;
            paramSQLapmaster[121].Value = 0;
            paramSQLapmaster[122].Value = string.Empty;
            paramSQLapmaster[123].Value = string.Empty;
            paramSQLapmaster[124].Value = string.Empty;
            paramSQLapmaster[125].Value = string.Empty;
            paramSQLapmaster[126].Value = string.Empty;
            paramSQLapmaster[127].Value = 0;
            paramSQLapmaster[128].Value = 0;
            paramSQLapmaster[129].Value = 0;
            paramSQLapmaster[130].Value = 0;
            paramSQLapmaster[131].Value = _baseDate;
            paramSQLapmaster[132].Value = _baseDate;
            paramSQLapmaster[133].Value = string.Empty;
            paramSQLapmaster[134].Value = string.Empty;
            paramSQLapmaster[135].Value = string.Empty;

            // Only the row flags are reset. _openStatus, _fileIsOpen and _tableNumber stay as they
            // were, so a cleared object still refers to an open table.
            _status = false;
            _found = false;

        }
        /**
          Close the file indicating we don't have a valid table number anymore

          relate to none

          @return void
        */
        public override void Close()
        {
            // Close makes no SqlInterface call; it only resets flags. The buffer keeps its values
            // and _tableNumber keeps the handle from Open.
            _status = false;

            _found = false;
            _fileIsOpen = false;
            // After Close, FileStat reports an OpenStatus of 0.
            _openStatus = 0;
        }
        /**
          Delete the current record of the file.

          This can NOT be used after a relate has been performed. ie is affects ONLY the primary table
          found is set lower

          @return void
        */
        public override void Delete()
        {
            // The whole buffer goes to SqlDeleteRecord together with the table number, so the row
            // to remove is worked out from what the buffer currently holds. The return value of
            // the call is not checked.
            SqlInterface.SqlDeleteRecord(ref paramSQLapmaster, _tableNumber);

            // The buffer is not cleared, so the properties keep returning the deleted row's values
            // until Clear or a successful Find replaces them.
            _status = false;
            _found = false;
        }
        /**
          Define file attributes
          Not needed for SQL. This is really a dummy procedure added for compatability with the Pervasive SDK

        */
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter FileDef overload supplies throwaway locals for the arguments it lacks
            // and calls the seven-argument overload directly, which does the real work.
            int temp1 = 0;
            int temp2 = 0;
            int temp3 = 0;
            int temp4 = 0;
            int temp5 = 0;
            string temp6 = string.Empty;

            // Only CurrentNumberOfRows reaches the caller; the maximum rows, column count, row
            // length, flags, version and compression table land in these locals and are dropped.
            FileDef(ref CurrentNumberOfRows, ref temp1, ref temp2, ref temp3, ref temp4, ref temp5, ref temp6);
        }
        /**
          Define file attributes
          Not needed for SQL. This is really a dummy procedure added for compatability with the Pervasive SDK
        */
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int temp1 = 0;
            int temp2 = 0;
            int temp3 = 0;
            int temp4 = 0;
            string temp5 = string.Empty;

            // Same forwarding pattern with two outputs kept: the current and maximum row counts.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref temp1, ref temp2, ref temp3, ref temp4, ref temp5);
        }
        /**
          Define file attributes
          Not needed for SQL. This is really a dummy procedure added for compatability with the Pervasive SDK
        */
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int temp1 = 0;
            int temp2 = 0;
            int temp3 = 0;
            string temp4 = string.Empty;

            // Forwards with three outputs kept; the column count now reaches the caller as well.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref temp1, ref temp2, ref temp3, ref temp4);
        }
        /**
          Define file attributes
          Not needed for SQL. This is really a dummy procedure added for compatability with the Pervasive SDK
        */
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int temp1 = 0;
            int temp2 = 0;
            string temp3 = string.Empty;

            // Forwards with four outputs kept, adding the row length reported by SqlGetTableStats.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref temp1, ref temp2, ref temp3);
        }

        /**
           Define file attributes
           Not needed for SQL. This is really a dummy procedure added for compatability with the Pervasive SDK
        */
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int temp1 = 0;
            string temp2 = string.Empty;
            // Forwards with five outputs kept; Flags will always come back as 0.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref temp1, ref temp2);
        }

        /**
           Define file attributes
           Not needed for SQL. This is really a dummy procedure added for compatability with the Pervasive SDK
        */
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string temp1 = string.Empty;

            // Forwards with six outputs kept; FileVersion will always come back as 1 and only the
            // compression table is discarded.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref temp1);
        }

        /**
          Retrieve statistical data on this file

          @param ref CurrentNumberOfRows Number of rows currently in the table
          @param ref MaximumNumberOfRows Maximum number of rows allowed in the table
          @param ref NumberOfColumns Number of columns in the table
          @param ref RowLength Length of a row
          @param ref Flags Ignored. Always returns 0
          @param ref FileVersion Ignored. Always returns 1
          @param ref CompressionTable Ignored. Always returns nullstring
        */
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
        {
            // These three outputs are constants and do not depend on the table or its contents.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            // Row count, maximum rows, column count and row length all come from SqlGetTableStats
            // for _tableNumber; called before Open, the table number passed is 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /**
          Retrieve statistical data on this file

          @param ref Filename Table name
          @param ref OpenStatus 0 not open, 1 open, 3 open with a current row
        */
        public override void FileStat(ref String Filename, ref int OpenStatus)
        {
            // The file mode is read into a local and dropped, so this overload only returns the
            // name and open status.
            int tempFileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref tempFileMode);
        }
        /**
          Retrieve statistical data on this file

          @param ref Filename Table name
          @param ref OpenStatus 0 not open, 1 open, 3 open with a current row
          @param ref FileMode File Mode Ignored. Always returns 0
        */
        public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
        {
            // No database call is made; the values come from this object's fields, so OpenStatus
            // shows the last Open, Find, Close or ZeroFile on this object.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /**
          Find a row based on the relativeOperator
          @param ref FOUND Returns true if there was a match
          @param relativeOperator Relative operator passed to the SQL interface
          @param index Index passed to the SQL interface
        */
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index go through to SqlGetRecord untouched. SqlGetRecord writes
            // the matched row into the buffer by reference and returns whether a row matched.
            _found = SqlInterface.SqlGetRecord(ref paramSQLapmaster, _tableNumber, relativeOperator, index);
            // Copying the result into _status means a successful Find lets a later Reread go back
            // to the database.
            _status = _found;
            // Only a match changes _openStatus. A failed Find leaves it as it was, so after a
            // success followed by a failure FileStat still reports 3.
            if (_found == true)
                _openStatus = 3;

            // The out flag carries the same value Found() returns afterwards.
            FOUND = _found;
        }

        /**
          Open the table

          @return void
        */
        public override void Open()
        {
            // SqlOpenTable is looked up by the table name, and the returned handle is what every
            // later table-level call passes.
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
            _fileIsOpen = true;
            // _status is made false so Reread will not go to the database until a Find or Save
            // succeeds. The buffer and _found are left as they were.
            _status = false;
            _openStatus = 1;
        }

        /**
          Relate to None

        */
        public override void Relate()
        {
        }


        /**
          Reread the current record if there is one.
          @return void
        */
        public override void Reread()
        {
            // Reread goes to the database only while _status is true, that is after a successful
            // Find or Save with no reset in between.
            if (_status == true)
                _found = SqlInterface.SqlReread(ref paramSQLapmaster, _tableNumber);

            // When the database call is skipped, _status simply takes whatever _found already
            // holds; after Clear both are false, so they stay false.
            _status = _found;
        }

        /**
          Save the table. Insert or Update the row depending on whether this is a new row or an existing row
          @return void
        */
        public override void Save()
        {
            // SqlPutRecord receives the full buffer and returns whether the write succeeded. Both
            // flags take that result, so a successful Save also enables Reread.
            _found = SqlInterface.SqlPutRecord(ref paramSQLapmaster, _tableNumber);
            _status = _found;
        }

        /**
          Unlock any records associated with the table.
          
          @return void
        */
        public override void Unlock()
        {
            // SqlUnlock is called without a table number or buffer, so what it releases is not
            // tied to this object's table by anything passed here.
            SqlInterface.SqlUnlock();
        }

        /**
          Truncate the file to zero rows

          @return void
        */
        public override void ZeroFile()
        {
            // _found is set to false two lines later whatever SqlTruncateTable returns, so Found()
            // is false after ZeroFile in every case.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            // The table stays open with an OpenStatus of 1, and Clear then resets the buffer to
            // defaults, since the row it held may no longer exist.
            _openStatus = 1;
            Clear();
        }

        /**
          Add the current row to a datatable
          @param ref dt DataTable to add to
        */
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // The buffer array is passed as the source of the row; dt is passed by reference to
            // the helper that adds the row.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLapmaster);
        }

        /**
          Check if the table contains the passed column
          @param ColumnName Column name to check
          @return true/false
        */
        public Boolean Contains(String ColumnName)
        {
            // The column name is checked against the field names SqlInterface holds for this table
            // number, limited by the count of 136 parameters plus the empty overlap list.
            return (Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLapmaster.Length + overlapFieldNumbers.Length)));
        }

        /**
          Create a DataTable from the current row

          @return DataTable
        */
        public DataTable CreateDataTable()
        {
            // The DataTable is built from the table name and the parameter array; no database call
            // is made.
            return (Utilities.CreateDataTable(_fileName, ref paramSQLapmaster));
        }

        /**
          Returns the Found flag
          @return True of False
        */
        public Boolean Found()
        {
            // No database call; this reports the outcome of the last Find, Save or Reread, or
            // false after any reset.
            return (_found);
        }

        /**
          Return the Max length of the passed column name
          @param ColumnName Column name to check
          @return The maximum length of the column
        */
        public int MaxLength(String ColumnName)
        {
            // The length is answered from the parameter array alone, so it reflects the sizes
            // declared in the constructor.
            return (Utilities.MaxLength(ColumnName, ref paramSQLapmaster));
        }

        /**
          Return the Ordinal position of the field in the DataTable
          @param ColumnName Column name to check
          @return The Ordinal position of the field in the DataTable
          
        */
        public int Ordinal(String ColumnName)
        {
            // Like Contains, the position comes from SqlInterface field names for this table
            // number, bounded by the count of 136.
            return (Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLapmaster.Length + overlapFieldNumbers.Length)));
        }

        /**
          Return the Precision of the field
          @param ColumnName Column name to check
          @return The Precision of the field
        */
        public int Precision(String ColumnName)
        {
            // Answered from the parameter array only; no database call is made.
            return (Utilities.Precision(ColumnName, ref paramSQLapmaster));
            }

        /**
          Return the Scale of the field
          @param ColumnName Column name to check
          @return The Scale of the field
        */
        public int Scale(string ColumnName)
        {
            // Also answered from the parameter array without a database call.
            return (Utilities.Scale(ColumnName, ref paramSQLapmaster));
        }
        /**
          Return an integer which represents the table number.

          @return the table number
        */
        public int TableNumber()
        {
            // Returns 0 before Open, and after Close it still returns the last handle.
            return (_tableNumber);
        }

		/**
           No.  
		*/
		public int RECNUM
        {
			   // Convert.ToInt32 accepts whatever numeric object sits in the slot, so a record
			   // number stored through the object indexer in another numeric type still reads back
			   // as an int.
			   get { return Convert.ToInt32(paramSQLapmaster[0].Value); }
               set { paramSQLapmaster[0].Value = value; }
		}


		/**
           Branch Code  
		*/
		public string BRANCH
        {
			   // TrimEnd drops trailing whitespace, so a stored value of "AB" followed by three
			   // spaces reads back as "AB". Assigning null through the setter makes this getter
			   // throw NullReferenceException on ToString.
			   get { return paramSQLapmaster[1].Value.ToString().TrimEnd(); }
               // The setter stores the string exactly as given, with no trimming or length check;
               // the declared size of 5 is not checked here.
               set { paramSQLapmaster[1].Value = value; }
		}


		/**
           Creditor Code  
		*/
		public string CODE
        {
			   get { return paramSQLapmaster[2].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[2].Value = value; }
		}


		/**
           Creditor Name  
		*/
		public string NAME
        {
			   // The getter trims trailing blanks, so a name padded to the declared width of 35
			   // comes back without its padding.
			   get { return paramSQLapmaster[3].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[3].Value = value; }
		}


		/**
           No.  
		*/
		public string GROUP_CREDITOR
        {
			   get { return paramSQLapmaster[4].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[4].Value = value; }
		}


		/**
           No.  
		*/
		public string EXPENSE_BRANCH
        {
			   get { return paramSQLapmaster[5].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[5].Value = value; }
		}


		/**
           No.  
		*/
		public string LINK_DEBTOR
        {
			   get { return paramSQLapmaster[6].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[6].Value = value; }
		}


		/**
           Address 1  
		*/
		public string ADDRESS1
        {
			   get { return paramSQLapmaster[7].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[7].Value = value; }
		}


		/**
           Address 2  
		*/
		public string ADDRESS2
        {
			   get { return paramSQLapmaster[8].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[8].Value = value; }
		}


		/**
           Address 3  
		*/
		public string ADDRESS3
        {
			   get { return paramSQLapmaster[9].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[9].Value = value; }
		}


		/**
           Suburb  
		*/
		public string SUBURB
        {
			   get { return paramSQLapmaster[10].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[10].Value = value; }
		}


		/**
           No.  
		*/
		public string POST_CODE
        {
			   get { return paramSQLapmaster[11].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[11].Value = value; }
		}


		/**
           Country  
		*/
		public string COUNTRY
        {
			   get { return paramSQLapmaster[12].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[12].Value = value; }
		}


		/**
           No.  
		*/
		public string POSTAL_ADDRESS1
        {
			   get { return paramSQLapmaster[13].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[13].Value = value; }
		}


		/**
           No.  
		*/
		public string POSTAL_ADDRESS2
        {
			   get { return paramSQLapmaster[14].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[14].Value = value; }
		}


		/**
           No.  
		*/
		public string POSTAL_ADDRESS3
        {
			   get { return paramSQLapmaster[15].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[15].Value = value; }
		}


		/**
           No.  
		*/
		public string POSTAL_SUBURB
        {
			   get { return paramSQLapmaster[16].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[16].Value = value; }
		}


		/**
           No.  
		*/
		public string POSTAL_POSTCODE
        {
			   get { return paramSQLapmaster[17].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[17].Value = value; }
		}


		/**
           No.  
		*/
		public string POSTAL_COUNTRY
        {
			   get { return paramSQLapmaster[18].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[18].Value = value; }
		}


		/**
           Contact Person(1)  
		*/
		public string CONTACT1
        {
			   get { return paramSQLapmaster[19].Value.ToString().TrimEnd(); }
               // The value is stored without checking it against the declared size of 20.
               set { paramSQLapmaster[19].Value = value; }
		}


		/**
           Contact Position  
		*/
		public string POSITION1
        {
			   get { return paramSQLapmaster[20].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[20].Value = value; }
		}


		/**
           Telephone No.  
		*/
		public string PHONE
        {
			   get { return paramSQLapmaster[21].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[21].Value = value; }
		}


		/**
           No.  
		*/
		public string SECOND_PHONE1
        {
			   get { return paramSQLapmaster[22].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[22].Value = value; }
		}


		/**
           Fax  
		*/
		public string FAX_NO
        {
			   get { return paramSQLapmaster[23].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[23].Value = value; }
		}


		/**
           No.  
		*/
		public string EMAIL1
        {
			   get { return paramSQLapmaster[24].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[24].Value = value; }
		}


		/**
           Pref. Delivery Method 1  
		*/
		public string PREF_DELIV1
        {
			   get { return paramSQLapmaster[25].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[25].Value = value; }
		}


		/**
           Pref. Delivery Method 2  
		*/
		public string PREF_DELIV2
        {
			   get { return paramSQLapmaster[26].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[26].Value = value; }
		}


		/**
           Contact Person (2)  
		*/
		public string CONTACT2
        {
			   get { return paramSQLapmaster[27].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[27].Value = value; }
		}


		/**
           Contact Position (2)  
		*/
		public string POSITION2
        {
			   get { return paramSQLapmaster[28].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[28].Value = value; }
		}


		/**
           Telephone No. (2)  
		*/
		public string PHONE2
        {
			   get { return paramSQLapmaster[29].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[29].Value = value; }
		}


		/**
           No.  
		*/
		public string SECOND_PHONE2
        {
			   get { return paramSQLapmaster[30].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[30].Value = value; }
		}


		/**
           Fax  
		*/
		public string FAX_NO2
        {
			   get { return paramSQLapmaster[31].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[31].Value = value; }
		}


		/**
           Email Address (2)  
		*/
		public string EMAIL2
        {
			   get { return paramSQLapmaster[32].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[32].Value = value; }
		}


		/**
           No.  
		*/
		public string COMPANY_NO
        {
			   get { return paramSQLapmaster[33].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[33].Value = value; }
		}


		/**
           Terms (S.M.D)  
		*/
		public string TERMS_TYPE
        {
			   get { return paramSQLapmaster[34].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[34].Value = value; }
		}


		/**
           Terms  
		*/
		public decimal TERMS
        {
			   // Convert.ToDecimal turns the stored object into a decimal, so the boxed int 0 left
			   // by Clear reads back as 0m.
			   get { return Convert.ToDecimal(paramSQLapmaster[35].Value); }
               set { paramSQLapmaster[35].Value = value; }
		}


		/**
           Sett. Disc  
		*/
		public decimal SETTLEMENT_DISC
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[36].Value); }
               set { paramSQLapmaster[36].Value = value; }
		}


		/**
           Tax Code (0-4,9)  
		*/
		public string TAX_TYPE
        {
			   get { return paramSQLapmaster[37].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[37].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_STATE1
        {
			   get { return paramSQLapmaster[38].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[38].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_STATE2
        {
			   get { return paramSQLapmaster[39].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[39].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_STATE3
        {
			   get { return paramSQLapmaster[40].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[40].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_STATE4
        {
			   get { return paramSQLapmaster[41].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[41].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_STATE5
        {
			   get { return paramSQLapmaster[42].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[42].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_STATE6
        {
			   get { return paramSQLapmaster[43].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[43].Value = value; }
		}


		/**
           No.  
		*/
		public string REGISTRATION1
        {
			   get { return paramSQLapmaster[44].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[44].Value = value; }
		}


		/**
           No.  
		*/
		public string REGISTRATION2
        {
			   get { return paramSQLapmaster[45].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[45].Value = value; }
		}


		/**
           No.  
		*/
		public string REGISTRATION3
        {
			   get { return paramSQLapmaster[46].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[46].Value = value; }
		}


		/**
           No.  
		*/
		public string REGISTRATION4
        {
			   get { return paramSQLapmaster[47].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[47].Value = value; }
		}


		/**
           No.  
		*/
		public string REGISTRATION5
        {
			   get { return paramSQLapmaster[48].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[48].Value = value; }
		}


		/**
           No.  
		*/
		public string REGISTRATION6
        {
			   get { return paramSQLapmaster[49].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[49].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_EXEMPTION1
        {
			   get { return paramSQLapmaster[50].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[50].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_EXEMPTION2
        {
			   get { return paramSQLapmaster[51].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[51].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_EXEMPTION3
        {
			   get { return paramSQLapmaster[52].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[52].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_EXEMPTION4
        {
			   get { return paramSQLapmaster[53].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[53].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_EXEMPTION5
        {
			   get { return paramSQLapmaster[54].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[54].Value = value; }
		}


		/**
           No.  
		*/
		public string TAX_EXEMPTION6
        {
			   get { return paramSQLapmaster[55].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[55].Value = value; }
		}


		/**
           EFT Payment (Y/N)  
		*/
		public string EFT_FLAG
        {
			   get { return paramSQLapmaster[56].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[56].Value = value; }
		}


		/**
           Bank Code  
		*/
		public string EFT_BANK
        {
			   get { return paramSQLapmaster[57].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[57].Value = value; }
		}


		/**
           No.  
		*/
		public string EFT_BANK_BRANCH
        {
			   get { return paramSQLapmaster[58].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[58].Value = value; }
		}


		/**
           No.  
		*/
		public string EFT_BANK_ACC
        {
			   get { return paramSQLapmaster[59].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[59].Value = value; }
		}


		/**
           No.  
		*/
		public string EFT_REFERENCE
        {
			   // Stored as given; the declared size of 25 is the only length recorded for this
			   // slot.
			   get { return paramSQLapmaster[60].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[60].Value = value; }
		}


		/**
           No.  
		*/
		public string ATO_CREDITOR
        {
			   get { return paramSQLapmaster[61].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[61].Value = value; }
		}


		/**
           No.  
		*/
		public string NOTES1
        {
			   get { return paramSQLapmaster[62].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[62].Value = value; }
		}


		/**
           No.  
		*/
		public string NOTES2
        {
			   get { return paramSQLapmaster[63].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[63].Value = value; }
		}


		/**
           No.  
		*/
		public string NOTES3
        {
			   get { return paramSQLapmaster[64].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[64].Value = value; }
		}


		/**
           No.  
		*/
		public string USER_CATEGORY_1
        {
			   get { return paramSQLapmaster[65].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[65].Value = value; }
		}


		/**
           No.  
		*/
		public string USER_CATEGORY_2
        {
			   get { return paramSQLapmaster[66].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[66].Value = value; }
		}


		/**
           No.  
		*/
		public string USER_CATEGORY_3
        {
			   get { return paramSQLapmaster[67].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[67].Value = value; }
		}


		/**
           No.  
		*/
		public string USER_CATEGORY_4
        {
			   get { return paramSQLapmaster[68].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[68].Value = value; }
		}


		/**
           No.  
		*/
		public string USER_CATEGORY_5
        {
			   get { return paramSQLapmaster[69].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[69].Value = value; }
		}


		/**
           No.  
		*/
		public string USER_CATEGORY_6
        {
			   get { return paramSQLapmaster[70].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[70].Value = value; }
		}


		/**
           No.  
		*/
		public string EXCHANGE_CODE
        {
			   get { return paramSQLapmaster[71].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[71].Value = value; }
		}


		/**
           No.  
		*/
		public decimal EXCHANGE_TYPE
        {
			   // Although paired with the text currency code at position 71, this slot holds a
			   // decimal and reads back through Convert.ToDecimal.
			   get { return Convert.ToDecimal(paramSQLapmaster[72].Value); }
               set { paramSQLapmaster[72].Value = value; }
		}


		/**
           No.  
		*/
		public string DEFAULT_FLAG
        {
			   get { return paramSQLapmaster[73].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[73].Value = value; }
		}


		/**
           No.  
		*/
		public string DEFAULT_DISSN
        {
			   get { return paramSQLapmaster[74].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[74].Value = value; }
		}


		/**
           Creditor on Hold  
		*/
		public string HOLD
        {
			   get { return paramSQLapmaster[75].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[75].Value = value; }
		}


		/**
           No.  
		*/
		public string LANDED_INVOICE
        {
			   get { return paramSQLapmaster[76].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[76].Value = value; }
		}


		/**
           No.  
		*/
		public decimal WHT_PERCENT
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[77].Value); }
               set { paramSQLapmaster[77].Value = value; }
		}


		/**
           No.  
		*/
		public string REORDER_CODE
        {
			   get { return paramSQLapmaster[78].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[78].Value = value; }
		}


		/**
           No.  
		*/
		public string NON_CAL_MONTH
        {
			   get { return paramSQLapmaster[79].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[79].Value = value; }
		}


		/**
           No.  
			If the Date supplied is less than SQLMINDATE it is set to SQL MINDATE
		*/
		public DateTime LAST_INVOICE
        {
			   get { return Convert.ToDateTime(paramSQLapmaster[80].Value); }
               // The value is kept only if it is strictly later than 1753-01-01 00:00:00; anything
               // earlier or equal, for example DateTime.MinValue, is stored as 1753-01-01.
               set { paramSQLapmaster[80].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}


		/**
           Last Payment  
			If the Date supplied is less than SQLMINDATE it is set to SQL MINDATE
		*/
		public DateTime LAST_PAID
        {
			   get { return Convert.ToDateTime(paramSQLapmaster[81].Value); }
               // Same clamp as the last invoice date: a date at or before 1753-01-01 is stored as
               // that minimum.
               set { paramSQLapmaster[81].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}


		/**
           Total Amount Due  
		*/
		public decimal TOTAL_DUE
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[82].Value); }
               // Stored as given; the ageing amounts at positions 82 to 91 are separate slots, and
               // nothing in this class keeps them consistent with one another.
               set { paramSQLapmaster[82].Value = value; }
		}


		/**
           Current and Retainer  
		*/
		public decimal CURRENT
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[83].Value); }
               set { paramSQLapmaster[83].Value = value; }
		}


		/**
           Over 30 Days  
		*/
		public decimal OVER30
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[84].Value); }
               set { paramSQLapmaster[84].Value = value; }
		}


		/**
           Over 60 Days  
		*/
		public decimal OVER60
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[85].Value); }
               set { paramSQLapmaster[85].Value = value; }
		}


		/**
           Over 90 Days  
		*/
		public decimal OVER90
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[86].Value); }
               set { paramSQLapmaster[86].Value = value; }
		}


		/**
           Over 120 Days  
		*/
		public decimal OVER120
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[87].Value); }
               set { paramSQLapmaster[87].Value = value; }
		}


		/**
           Future  
		*/
		public decimal FUTURE
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[88].Value); }
               set { paramSQLapmaster[88].Value = value; }
		}


		/**
           Retention  
		*/
		public decimal RETENTION
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[89].Value); }
               set { paramSQLapmaster[89].Value = value; }
		}


		/**
           No.  
		*/
		public decimal IN_DISPUTE
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[90].Value); }
               set { paramSQLapmaster[90].Value = value; }
		}


		/**
           Last Payment  
		*/
		public decimal LAST_PAYMENT
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[91].Value); }
               set { paramSQLapmaster[91].Value = value; }
		}


		/**
           No.  
		*/
		public decimal MTD_INVOICES
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[92].Value); }
               set { paramSQLapmaster[92].Value = value; }
		}


		/**
           No.  
		*/
		public decimal YTD_INVOICES
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[93].Value); }
               set { paramSQLapmaster[93].Value = value; }
		}


		/**
           No.  
		*/
		public decimal LY_INVOICES
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[94].Value); }
               set { paramSQLapmaster[94].Value = value; }
		}


		/**
           No.  
		*/
		public decimal FUTURE_INVOICES
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[95].Value); }
               set { paramSQLapmaster[95].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_01
        {
			   // Reads position 96, the first of the twenty-six INVOICES slots at positions 96 to
			   // 121.
			   get { return Convert.ToDecimal(paramSQLapmaster[96].Value); }
               set { paramSQLapmaster[96].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_02
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[97].Value); }
               set { paramSQLapmaster[97].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_03
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[98].Value); }
               set { paramSQLapmaster[98].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_04
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[99].Value); }
               set { paramSQLapmaster[99].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_05
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[100].Value); }
               set { paramSQLapmaster[100].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_06
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[101].Value); }
               set { paramSQLapmaster[101].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_07
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[102].Value); }
               set { paramSQLapmaster[102].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_08
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[103].Value); }
               set { paramSQLapmaster[103].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_09
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[104].Value); }
               set { paramSQLapmaster[104].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_10
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[105].Value); }
               set { paramSQLapmaster[105].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_11
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[106].Value); }
               set { paramSQLapmaster[106].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_12
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[107].Value); }
               set { paramSQLapmaster[107].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_13
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[108].Value); }
               set { paramSQLapmaster[108].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_14
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[109].Value); }
               set { paramSQLapmaster[109].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_15
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[110].Value); }
               set { paramSQLapmaster[110].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_16
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[111].Value); }
               set { paramSQLapmaster[111].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_17
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[112].Value); }
               set { paramSQLapmaster[112].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_18
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[113].Value); }
               set { paramSQLapmaster[113].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_19
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[114].Value); }
               set { paramSQLapmaster[114].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_20
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[115].Value); }
               set { paramSQLapmaster[115].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_21
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[116].Value); }
               set { paramSQLapmaster[116].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_22
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[117].Value); }
               set { paramSQLapmaster[117].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_23
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[118].Value); }
               set { paramSQLapmaster[118].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_24
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[119].Value); }
               set { paramSQLapmaster[119].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_25
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[120].Value); }
               set { paramSQLapmaster[120].Value = value; }
		}


		/**
           No.  
		*/
		public decimal INVOICES_26
        {
			   // Reads position 121, the last slot of the decimal amount block that starts at 82.
			   get { return Convert.ToDecimal(paramSQLapmaster[121].Value); }
               set { paramSQLapmaster[121].Value = value; }
		}


		/**
           No.  
		*/
		public string MIN_ORD_QTY
        {
			   // Returns text, trimmed at the end, because this slot is a VarChar rather than a
			   // number.
			   get { return paramSQLapmaster[122].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[122].Value = value; }
		}


		/**
           No.  
		*/
		public string DEFAULT_BANK
        {
			   get { return paramSQLapmaster[123].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[123].Value = value; }
		}


		/**
           Active Status  
		*/
		public string ACTIVE
        {
			   get { return paramSQLapmaster[124].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[124].Value = value; }
		}


		/**
           User Status  
		*/
		public string STATUS
        {
			   get { return paramSQLapmaster[125].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[125].Value = value; }
		}


		/**
           BPAY Reference  
		*/
		public string BPAY_REF
        {
			   get { return paramSQLapmaster[126].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[126].Value = value; }
		}


		/**
           Placeholder. Used to edit status of this table.      
		*/
		public decimal EDIT_STATUS
        {
			   // Decimal slot that Clear resets to 0; setting it changes only the buffer until
			   // Save writes the row.
			   get { return Convert.ToDecimal(paramSQLapmaster[127].Value); }
               set { paramSQLapmaster[127].Value = value; }
		}


		/**
           No.  
		*/
		public decimal SPARE_NUM_1
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[128].Value); }
               set { paramSQLapmaster[128].Value = value; }
		}


		/**
           No.  
		*/
		public decimal SPARE_NUM_2
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[129].Value); }
               set { paramSQLapmaster[129].Value = value; }
		}


		/**
           No.  
		*/
		public decimal SPARE_NUM_3
        {
			   get { return Convert.ToDecimal(paramSQLapmaster[130].Value); }
               set { paramSQLapmaster[130].Value = value; }
		}


		/**
           No.  
			If the Date supplied is less than SQLMINDATE it is set to SQL MINDATE
		*/
		public DateTime SPARE_DATE_1
        {
			   get { return Convert.ToDateTime(paramSQLapmaster[131].Value); }
               // Spare date slots use the same clamp as the other two date columns, so
               // DateTime.MinValue is stored as 1753-01-01.
               set { paramSQLapmaster[131].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}


		/**
           No.  
			If the Date supplied is less than SQLMINDATE it is set to SQL MINDATE
		*/
		public DateTime SPARE_DATE_2
        {
			   get { return Convert.ToDateTime(paramSQLapmaster[132].Value); }
               // Clamped like the other dates; after Clear this reads back as the 1900-01-01 base
               // date.
               set { paramSQLapmaster[132].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}


		/**
           No.  
		*/
		public string SPARE_STR_1
        {
			   get { return paramSQLapmaster[133].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[133].Value = value; }
		}


		/**
           No.  
		*/
		public string SPARE_STR_2
        {
			   get { return paramSQLapmaster[134].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[134].Value = value; }
		}


		/**
           No.  
		*/
		public string SPARE_STR
        {
			   // Position 135 is the last slot in the buffer; its declared size of 100 is the
			   // largest of any text column.
			   get { return paramSQLapmaster[135].Value.ToString().TrimEnd(); }
               set { paramSQLapmaster[135].Value = value; }
		}


        /**
          Get the value of a column by numeric position using an indexer.
          @param index Numeric position 
          @return The column value
        */
        public object this[int index]
        {
            get
            {
                // Each case returns the same type as the matching named property: int for 0,
                // decimal for the Decimal slots, DateTime for 80, 81, 131 and 132, and trimmed
                // strings for the rest.
                switch (index)
                {
					case 0:
						// Position 0 returns a boxed int; callers of the object indexer need to
						// cast to int, not to decimal or string.
						return Convert.ToInt32(paramSQLapmaster[0].Value);
					case 1:
						return paramSQLapmaster[1].Value.ToString().TrimEnd();
					case 2:
						return paramSQLapmaster[2].Value.ToString().TrimEnd();
					case 3:
						return paramSQLapmaster[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLapmaster[4].Value.ToString().TrimEnd();
					case 5:
						return paramSQLapmaster[5].Value.ToString().TrimEnd();
					case 6:
						return paramSQLapmaster[6].Value.ToString().TrimEnd();
					case 7:
						return paramSQLapmaster[7].Value.ToString().TrimEnd();
					case 8:
						return paramSQLapmaster[8].Value.ToString().TrimEnd();
					case 9:
						return paramSQLapmaster[9].Value.ToString().TrimEnd();
					case 10:
						return paramSQLapmaster[10].Value.ToString().TrimEnd();
					case 11:
						return paramSQLapmaster[11].Value.ToString().TrimEnd();
					case 12:
						return paramSQLapmaster[12].Value.ToString().TrimEnd();
					case 13:
						return paramSQLapmaster[13].Value.ToString().TrimEnd();
					case 14:
						return paramSQLapmaster[14].Value.ToString().TrimEnd();
					case 15:
						return paramSQLapmaster[15].Value.ToString().TrimEnd();
					case 16:
						return paramSQLapmaster[16].Value.ToString().TrimEnd();
					case 17:
						return paramSQLapmaster[17].Value.ToString().TrimEnd();
					case 18:
						return paramSQLapmaster[18].Value.ToString().TrimEnd();
					case 19:
						return paramSQLapmaster[19].Value.ToString().TrimEnd();
					case 20:
						return paramSQLapmaster[20].Value.ToString().TrimEnd();
					case 21:
						return paramSQLapmaster[21].Value.ToString().TrimEnd();
					case 22:
						return paramSQLapmaster[22].Value.ToString().TrimEnd();
					case 23:
						return paramSQLapmaster[23].Value.ToString().TrimEnd();
					case 24:
						return paramSQLapmaster[24].Value.ToString().TrimEnd();
					case 25:
						return paramSQLapmaster[25].Value.ToString().TrimEnd();
					case 26:
						return paramSQLapmaster[26].Value.ToString().TrimEnd();
					case 27:
						return paramSQLapmaster[27].Value.ToString().TrimEnd();
					case 28:
						return paramSQLapmaster[28].Value.ToString().TrimEnd();
					case 29:
						return paramSQLapmaster[29].Value.ToString().TrimEnd();
					case 30:
						return paramSQLapmaster[30].Value.ToString().TrimEnd();
					case 31:
						return paramSQLapmaster[31].Value.ToString().TrimEnd();
					case 32:
						return paramSQLapmaster[32].Value.ToString().TrimEnd();
					case 33:
						return paramSQLapmaster[33].Value.ToString().TrimEnd();
					case 34:
						return paramSQLapmaster[34].Value.ToString().TrimEnd();
					case 35:
						// Positions 35 and 36 are the first decimal cases; the Value is converted
						// the same way the TERMS and SETTLEMENT_DISC properties convert it.
						return Convert.ToDecimal(paramSQLapmaster[35].Value);
					case 36:
						return Convert.ToDecimal(paramSQLapmaster[36].Value);
					case 37:
						return paramSQLapmaster[37].Value.ToString().TrimEnd();
					case 38:
						return paramSQLapmaster[38].Value.ToString().TrimEnd();
					case 39:
						return paramSQLapmaster[39].Value.ToString().TrimEnd();
					case 40:
						return paramSQLapmaster[40].Value.ToString().TrimEnd();
					case 41:
						return paramSQLapmaster[41].Value.ToString().TrimEnd();
					case 42:
						return paramSQLapmaster[42].Value.ToString().TrimEnd();
					case 43:
						return paramSQLapmaster[43].Value.ToString().TrimEnd();
					case 44:
						return paramSQLapmaster[44].Value.ToString().TrimEnd();
					case 45:
						return paramSQLapmaster[45].Value.ToString().TrimEnd();
					case 46:
						return paramSQLapmaster[46].Value.ToString().TrimEnd();
					case 47:
						return paramSQLapmaster[47].Value.ToString().TrimEnd();
					case 48:
						return paramSQLapmaster[48].Value.ToString().TrimEnd();
					case 49:
						return paramSQLapmaster[49].Value.ToString().TrimEnd();
					case 50:
						return paramSQLapmaster[50].Value.ToString().TrimEnd();
					case 51:
						return paramSQLapmaster[51].Value.ToString().TrimEnd();
					case 52:
						return paramSQLapmaster[52].Value.ToString().TrimEnd();
					case 53:
						return paramSQLapmaster[53].Value.ToString().TrimEnd();
					case 54:
						return paramSQLapmaster[54].Value.ToString().TrimEnd();
					case 55:
						return paramSQLapmaster[55].Value.ToString().TrimEnd();
					case 56:
						return paramSQLapmaster[56].Value.ToString().TrimEnd();
					case 57:
						return paramSQLapmaster[57].Value.ToString().TrimEnd();
					case 58:
						return paramSQLapmaster[58].Value.ToString().TrimEnd();
					case 59:
						return paramSQLapmaster[59].Value.ToString().TrimEnd();
					case 60:
						return paramSQLapmaster[60].Value.ToString().TrimEnd();
					case 61:
						return paramSQLapmaster[61].Value.ToString().TrimEnd();
					case 62:
						return paramSQLapmaster[62].Value.ToString().TrimEnd();
					case 63:
						return paramSQLapmaster[63].Value.ToString().TrimEnd();
					case 64:
						return paramSQLapmaster[64].Value.ToString().TrimEnd();
					case 65:
						return paramSQLapmaster[65].Value.ToString().TrimEnd();
					case 66:
						return paramSQLapmaster[66].Value.ToString().TrimEnd();
					case 67:
						return paramSQLapmaster[67].Value.ToString().TrimEnd();
					case 68:
						return paramSQLapmaster[68].Value.ToString().TrimEnd();
					case 69:
						return paramSQLapmaster[69].Value.ToString().TrimEnd();
					case 70:
						return paramSQLapmaster[70].Value.ToString().TrimEnd();
					case 71:
						return paramSQLapmaster[71].Value.ToString().TrimEnd();
					case 72:
						return Convert.ToDecimal(paramSQLapmaster[72].Value);
					case 73:
						return paramSQLapmaster[73].Value.ToString().TrimEnd();
					case 74:
						return paramSQLapmaster[74].Value.ToString().TrimEnd();
					case 75:
						return paramSQLapmaster[75].Value.ToString().TrimEnd();
					case 76:
						return paramSQLapmaster[76].Value.ToString().TrimEnd();
					case 77:
						return Convert.ToDecimal(paramSQLapmaster[77].Value);
					case 78:
						return paramSQLapmaster[78].Value.ToString().TrimEnd();
					case 79:
						return paramSQLapmaster[79].Value.ToString().TrimEnd();
					case 80:
						// Date cases return the stored value as a DateTime without applying the
						// clamp; the clamp is applied only when writing.
						return Convert.ToDateTime(paramSQLapmaster[80].Value);
					case 81:
						return Convert.ToDateTime(paramSQLapmaster[81].Value);
					case 82:
						return Convert.ToDecimal(paramSQLapmaster[82].Value);
					case 83:
						return Convert.ToDecimal(paramSQLapmaster[83].Value);
					case 84:
						return Convert.ToDecimal(paramSQLapmaster[84].Value);
					case 85:
						return Convert.ToDecimal(paramSQLapmaster[85].Value);
					case 86:
						return Convert.ToDecimal(paramSQLapmaster[86].Value);
					case 87:
						return Convert.ToDecimal(paramSQLapmaster[87].Value);
					case 88:
						return Convert.ToDecimal(paramSQLapmaster[88].Value);
					case 89:
						return Convert.ToDecimal(paramSQLapmaster[89].Value);
					case 90:
						return Convert.ToDecimal(paramSQLapmaster[90].Value);
					case 91:
						return Convert.ToDecimal(paramSQLapmaster[91].Value);
					case 92:
						return Convert.ToDecimal(paramSQLapmaster[92].Value);
					case 93:
						return Convert.ToDecimal(paramSQLapmaster[93].Value);
					case 94:
						return Convert.ToDecimal(paramSQLapmaster[94].Value);
					case 95:
						return Convert.ToDecimal(paramSQLapmaster[95].Value);
					case 96:
						// From position 96 to 121 every case returns a decimal, in the same
						// INVOICES order as the named properties.
						return Convert.ToDecimal(paramSQLapmaster[96].Value);
					case 97:
						return Convert.ToDecimal(paramSQLapmaster[97].Value);
					case 98:
						return Convert.ToDecimal(paramSQLapmaster[98].Value);
					case 99:
						return Convert.ToDecimal(paramSQLapmaster[99].Value);
					case 100:
						return Convert.ToDecimal(paramSQLapmaster[100].Value);
					case 101:
						return Convert.ToDecimal(paramSQLapmaster[101].Value);
					case 102:
						return Convert.ToDecimal(paramSQLapmaster[102].Value);
					case 103:
						return Convert.ToDecimal(paramSQLapmaster[103].Value);
					case 104:
						return Convert.ToDecimal(paramSQLapmaster[104].Value);
					case 105:
						return Convert.ToDecimal(paramSQLapmaster[105].Value);
					case 106:
						return Convert.ToDecimal(paramSQLapmaster[106].Value);
					case 107:
						return Convert.ToDecimal(paramSQLapmaster[107].Value);
					case 108:
						return Convert.ToDecimal(paramSQLapmaster[108].Value);
					case 109:
						return Convert.ToDecimal(paramSQLapmaster[109].Value);
					case 110:
						return Convert.ToDecimal(paramSQLapmaster[110].Value);
					case 111:
						return Convert.ToDecimal(paramSQLapmaster[111].Value);
					case 112:
						return Convert.ToDecimal(paramSQLapmaster[112].Value);
					case 113:
						return Convert.ToDecimal(paramSQLapmaster[113].Value);
					case 114:
						return Convert.ToDecimal(paramSQLapmaster[114].Value);
					case 115:
						return Convert.ToDecimal(paramSQLapmaster[115].Value);
					case 116:
						return Convert.ToDecimal(paramSQLapmaster[116].Value);
					case 117:
						return Convert.ToDecimal(paramSQLapmaster[117].Value);
					case 118:
						return Convert.ToDecimal(paramSQLapmaster[118].Value);
					case 119:
						return Convert.ToDecimal(paramSQLapmaster[119].Value);
					case 120:
						return Convert.ToDecimal(paramSQLapmaster[120].Value);
					case 121:
						return Convert.ToDecimal(paramSQLapmaster[121].Value);
					case 122:
						return paramSQLapmaster[122].Value.ToString().TrimEnd();
					case 123:
						return paramSQLapmaster[123].Value.ToString().TrimEnd();
					case 124:
						return paramSQLapmaster[124].Value.ToString().TrimEnd();
					case 125:
						return paramSQLapmaster[125].Value.ToString().TrimEnd();
					case 126:
						return paramSQLapmaster[126].Value.ToString().TrimEnd();
					case 127:
						return Convert.ToDecimal(paramSQLapmaster[127].Value);
					case 128:
						return Convert.ToDecimal(paramSQLapmaster[128].Value);
					case 129:
						return Convert.ToDecimal(paramSQLapmaster[129].Value);
					case 130:
						return Convert.ToDecimal(paramSQLapmaster[130].Value);
					case 131:
						return Convert.ToDateTime(paramSQLapmaster[131].Value);
					case 132:
						return Convert.ToDateTime(paramSQLapmaster[132].Value);
					case 133:
						return paramSQLapmaster[133].Value.ToString().TrimEnd();
					case 134:
						return paramSQLapmaster[134].Value.ToString().TrimEnd();
					case 135:
						return paramSQLapmaster[135].Value.ToString().TrimEnd();
					// Any index outside 0 to 135, such as -1 or 136, returns an empty string
					// instead of throwing.
					default:
						return string.Empty;
				}
            }
            set
            {
                // The setter stores the object as given for every position except the four date
                // slots; no type check is made, so a string written to a decimal slot stays a
                // string until a getter converts it.
                switch (index)
                {

					case 0:
						// Position 0 is the record number; whatever object is written here is
						// later read back through Convert.ToInt32.
						paramSQLapmaster[0].Value = value;
						break;
								
					case 1:
						paramSQLapmaster[1].Value = value;
						break;
								
					case 2:
						paramSQLapmaster[2].Value = value;
						break;
								
					case 3:
						paramSQLapmaster[3].Value = value;
						break;
								
					case 4:
						paramSQLapmaster[4].Value = value;
						break;
								
					case 5:
						paramSQLapmaster[5].Value = value;
						break;
								
					case 6:
						paramSQLapmaster[6].Value = value;
						break;
								
					case 7:
						paramSQLapmaster[7].Value = value;
						break;
								
					case 8:
						paramSQLapmaster[8].Value = value;
						break;
								
					case 9:
						paramSQLapmaster[9].Value = value;
						break;
								
					case 10:
						paramSQLapmaster[10].Value = value;
						break;
								
					case 11:
						paramSQLapmaster[11].Value = value;
						break;
								
					case 12:
						paramSQLapmaster[12].Value = value;
						break;
								
					case 13:
						paramSQLapmaster[13].Value = value;
						break;
								
					case 14:
						paramSQLapmaster[14].Value = value;
						break;
								
					case 15:
						paramSQLapmaster[15].Value = value;
						break;
								
					case 16:
						paramSQLapmaster[16].Value = value;
						break;
								
					case 17:
						paramSQLapmaster[17].Value = value;
						break;
								
					case 18:
						paramSQLapmaster[18].Value = value;
						break;
								
					case 19:
						paramSQLapmaster[19].Value = value;
						break;
								
					case 20:
						paramSQLapmaster[20].Value = value;
						break;
								
					case 21:
						paramSQLapmaster[21].Value = value;
						break;
								
					case 22:
						paramSQLapmaster[22].Value = value;
						break;
								
					case 23:
						paramSQLapmaster[23].Value = value;
						break;
								
					case 24:
						paramSQLapmaster[24].Value = value;
						break;
								
					case 25:
						paramSQLapmaster[25].Value = value;
						break;
								
					case 26:
						paramSQLapmaster[26].Value = value;
						break;
								
					case 27:
						paramSQLapmaster[27].Value = value;
						break;
								
					case 28:
						paramSQLapmaster[28].Value = value;
						break;
								
					case 29:
						paramSQLapmaster[29].Value = value;
						break;
								
					case 30:
						paramSQLapmaster[30].Value = value;
						break;
								
					case 31:
						paramSQLapmaster[31].Value = value;
						break;
								
					case 32:
						paramSQLapmaster[32].Value = value;
						break;
								
					case 33:
						paramSQLapmaster[33].Value = value;
						break;
								
					case 34:
						paramSQLapmaster[34].Value = value;
						break;
								
					case 35:
						// A value written here is stored as the passed object; the TERMS getter
						// and index 35 of the getter convert it with Convert.ToDecimal on each
						// read.
						paramSQLapmaster[35].Value = value;
						break;
								
					case 36:
						paramSQLapmaster[36].Value = value;
						break;
								
					case 37:
						paramSQLapmaster[37].Value = value;
						break;
								
					case 38:
						paramSQLapmaster[38].Value = value;
						break;
								
					case 39:
						paramSQLapmaster[39].Value = value;
						break;
								
					case 40:
						paramSQLapmaster[40].Value = value;
						break;
								
					case 41:
						paramSQLapmaster[41].Value = value;
						break;
								
					case 42:
						paramSQLapmaster[42].Value = value;
						break;
								
					case 43:
						paramSQLapmaster[43].Value = value;
						break;
								
					case 44:
						paramSQLapmaster[44].Value = value;
						break;
								
					case 45:
						paramSQLapmaster[45].Value = value;
						break;
								
					case 46:
						paramSQLapmaster[46].Value = value;
						break;
								
					case 47:
						paramSQLapmaster[47].Value = value;
						break;
								
					case 48:
						paramSQLapmaster[48].Value = value;
						break;
								
					case 49:
						paramSQLapmaster[49].Value = value;
						break;
								
					case 50:
						paramSQLapmaster[50].Value = value;
						break;
								
					case 51:
						paramSQLapmaster[51].Value = value;
						break;
								
					case 52:
						paramSQLapmaster[52].Value = value;
						break;
								
					case 53:
						paramSQLapmaster[53].Value = value;
						break;
								
					case 54:
						paramSQLapmaster[54].Value = value;
						break;
								
					case 55:
						paramSQLapmaster[55].Value = value;
						break;
								
					case 56:
						paramSQLapmaster[56].Value = value;
						break;
								
					case 57:
						paramSQLapmaster[57].Value = value;
						break;
								
					case 58:
						paramSQLapmaster[58].Value = value;
						break;
								
					case 59:
						paramSQLapmaster[59].Value = value;
						break;
								
					case 60:
						paramSQLapmaster[60].Value = value;
						break;
								
					case 61:
						paramSQLapmaster[61].Value = value;
						break;
								
					case 62:
						paramSQLapmaster[62].Value = value;
						break;
								
					case 63:
						paramSQLapmaster[63].Value = value;
						break;
								
					case 64:
						paramSQLapmaster[64].Value = value;
						break;
								
					case 65:
						paramSQLapmaster[65].Value = value;
						break;
								
					case 66:
						paramSQLapmaster[66].Value = value;
						break;
								
					case 67:
						paramSQLapmaster[67].Value = value;
						break;
								
					case 68:
						paramSQLapmaster[68].Value = value;
						break;
								
					case 69:
						paramSQLapmaster[69].Value = value;
						break;
								
					case 70:
						paramSQLapmaster[70].Value = value;
						break;
								
					case 71:
						paramSQLapmaster[71].Value = value;
						break;
								
					case 72:
						paramSQLapmaster[72].Value = value;
						break;
								
					case 73:
						paramSQLapmaster[73].Value = value;
						break;
								
					case 74:
						paramSQLapmaster[74].Value = value;
						break;
								
					case 75:
						paramSQLapmaster[75].Value = value;
						break;
								
					case 76:
						paramSQLapmaster[76].Value = value;
						break;
								
					case 77:
						paramSQLapmaster[77].Value = value;
						break;
								
					case 78:
						paramSQLapmaster[78].Value = value;
						break;
								
					case 79:
						paramSQLapmaster[79].Value = value;
						break;
								
					case 80:
								// Convert.ToDateTime is used only for the comparison; when the
								// date is later than the minimum, the original object is stored,
								// not the converted DateTime.
								paramSQLapmaster[80].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
								
					case 81:
								// Same clamp for position 81: a date at or before 1753-01-01 is
								// replaced by that minimum, otherwise the passed object is kept.
								paramSQLapmaster[81].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
								
					case 82:
						paramSQLapmaster[82].Value = value;
						break;
								
					case 83:
						paramSQLapmaster[83].Value = value;
						break;
								
					case 84:
						paramSQLapmaster[84].Value = value;
						break;
								
					case 85:
						paramSQLapmaster[85].Value = value;
						break;
								
					case 86:
						paramSQLapmaster[86].Value = value;
						break;
								
					case 87:
						paramSQLapmaster[87].Value = value;
						break;
								
					case 88:
						paramSQLapmaster[88].Value = value;
						break;
								
					case 89:
						paramSQLapmaster[89].Value = value;
						break;
								
					case 90:
						paramSQLapmaster[90].Value = value;
						break;
								
					case 91:
						paramSQLapmaster[91].Value = value;
						break;
								
					case 92:
						paramSQLapmaster[92].Value = value;
						break;
								
					case 93:
						paramSQLapmaster[93].Value = value;
						break;
								
					case 94:
						paramSQLapmaster[94].Value = value;
						break;
								
					case 95:
						paramSQLapmaster[95].Value = value;
						break;
								
					case 96:
						paramSQLapmaster[96].Value = value;
						break;
								
					case 97:
						paramSQLapmaster[97].Value = value;
						break;
								
					case 98:
						paramSQLapmaster[98].Value = value;
						break;
								
					case 99:
						paramSQLapmaster[99].Value = value;
						break;
								
					case 100:
						paramSQLapmaster[100].Value = value;
						break;
								
					case 101:
						paramSQLapmaster[101].Value = value;
						break;
								
					case 102:
						paramSQLapmaster[102].Value = value;
						break;
								
					case 103:
						paramSQLapmaster[103].Value = value;
						break;
								
					case 104:
						paramSQLapmaster[104].Value = value;
						break;
								
					case 105:
						paramSQLapmaster[105].Value = value;
						break;
								
					case 106:
						paramSQLapmaster[106].Value = value;
						break;
								
					case 107:
						paramSQLapmaster[107].Value = value;
						break;
								
					case 108:
						paramSQLapmaster[108].Value = value;
						break;
								
					case 109:
						paramSQLapmaster[109].Value = value;
						break;
								
					case 110:
						paramSQLapmaster[110].Value = value;
						break;
								
					case 111:
						paramSQLapmaster[111].Value = value;
						break;
								
					case 112:
						paramSQLapmaster[112].Value = value;
						break;
								
					case 113:
						paramSQLapmaster[113].Value = value;
						break;
								
					case 114:
						paramSQLapmaster[114].Value = value;
						break;
								
					case 115:
						paramSQLapmaster[115].Value = value;
						break;
								
					case 116:
						paramSQLapmaster[116].Value = value;
						break;
								
					case 117:
						paramSQLapmaster[117].Value = value;
						break;
								
					case 118:
						paramSQLapmaster[118].Value = value;
						break;
								
					case 119:
						paramSQLapmaster[119].Value = value;
						break;
								
					case 120:
						paramSQLapmaster[120].Value = value;
						break;
								
					case 121:
						paramSQLapmaster[121].Value = value;
						break;
								
					case 122:
						paramSQLapmaster[122].Value = value;
						break;
								
					case 123:
						paramSQLapmaster[123].Value = value;
						break;
								
					case 124:
						paramSQLapmaster[124].Value = value;
						break;
								
					case 125:
						paramSQLapmaster[125].Value = value;
						break;
								
					case 126:
						paramSQLapmaster[126].Value = value;
						break;
								
					case 127:
						paramSQLapmaster[127].Value = value;
						break;
								
					case 128:
						paramSQLapmaster[128].Value = value;
						break;
								
					case 129:
						paramSQLapmaster[129].Value = value;
						break;
								
					case 130:
						paramSQLapmaster[130].Value = value;
						break;
								
					case 131:
								// Position 131 applies the same clamp as the SPARE_DATE_1
								// property, but stores the passed object rather than a converted
								// DateTime.
								paramSQLapmaster[131].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
								
					case 132:
								// Position 132 mirrors the SPARE_DATE_2 property: a date at or
								// before 1753-01-01 becomes that minimum.
								paramSQLapmaster[132].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
								
					case 133:
						paramSQLapmaster[133].Value = value;
						break;
								
					case 134:
						paramSQLapmaster[134].Value = value;
						break;
								
					case 135:
						paramSQLapmaster[135].Value = value;
						break;
								
					// Writing to an index outside 0 to 135 does nothing and raises no error, so a
					// mistyped index is silently lost.
					default:
						break;

                }

            }
        }
    }
	
}
