/*
 * Validates a warehouse transfer request held in a DataSet (options, header, lines, and optional
 * location and batch child rows) and then posts it to the stock tables. ValidateData checks the
 * options and header, stopping at the first header error, then checks every line and records each
 * problem as a row in the error table it returns. Import first calls ValidateData with locking on
 * and stops if any error row exists. Otherwise it fixes the posting date and period through the
 * calendar module, draws a transfer number, writes the sawathea header and one sawatdet line per
 * import line, and updates stock master quantities and allocations. For build lines it assembles
 * the item from its components through buildAssembly, which writes saextdet, satrans, stock level
 * and cost-change records. The calendar module and the delay flags are set during validation and
 * read during import, so validation must run first on the same instance.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using Brarara;

using BridaRex;
using IxdaNia;
using SYCLDMOD;
using TalvaLia;


namespace GalriZa
{
   /// <summary>
   /// Holds the state of one import run: the data layer with every value read from the DataSet, the
   /// calendar module and the delay flags. Import calls ValidateData itself, so an instance
   /// validates and then imports the same DataSet through shared fields rather than through
   /// parameters.
   /// </summary>
   public class Request
   {
	  /// <summary>
	  /// Integer codes passed as the comparison argument of the record Find calls below, for
	  /// example GE to position on the first assembly detail at or after a key and GT to step to
	  /// the next one.
	  /// </summary>
	  private const int      NOTUSED              = 0;
	  private const int      EQ                   = 1;
	  private const int      NE                   = 2;
	  private const int      LT                   = 3;
	  private const int      LE                   = 4;
	  private const int      GT                   = 5;
	  private const int      GE                   = 6;

	  /// <summary>
	  /// Shared out-flag for Find calls in ValidateData, Import and buildAssembly; every Find
	  /// overwrites it, so it has to be read straight after the call that set it.
	  /// </summary>
	  private        bool    FOUND;

      /// <summary>
      /// Set by Write_Cost_Change when it has prepared a sacstchg row; buildAssembly reads it
      /// straight afterwards to decide whether to fill in the transaction fields and save that row.
      /// </summary>
      internal bool SAVE_COST_CHANGE = false;

      /// <summary>
      /// Carries every READ_* value, the record buffers (samaster, sawathea, saextdet and others),
      /// the error table and the SQL interface; both validation and import read and write it, so
      /// the order of calls on it matters.
      /// </summary>
      private ETDataLayer _data = new ETDataLayer(Transfer_Type.Request);

      internal SqlDataReader rdr;
      internal StringBuilder sSQLSelect = new StringBuilder();
      /// <summary>
      /// Reused by updateStockLevel, which empties it before building each UPDATE statement.
      /// </summary>
      internal StringBuilder sSQLUpdate = new StringBuilder();
      internal StringBuilder sSQLDelete = new StringBuilder();
      internal StringBuilder sSQLInsert = new StringBuilder();

      internal SqlCommand DbCommand = new SqlCommand();

      internal BridaRex.NEXSAC NexSAC;
      internal clsDataClass dataClass = new clsDataClass();

	  /// <summary>
	  /// Starts as today but Import replaces it with the header's Date Raised and then, when the
	  /// calendar moves the date, with the calendar SA date; it is the date written to the sawathea
	  /// header.
	  /// </summary>
	  private DateTime DATE_REQUESTED = DateTime.Now.Date;

	  /// <summary>
	  /// Set in ValidateData when the calendar is in use and at least one build line allocates
	  /// stock; Import then creates delay end-of-period records for the SA module, and for the AR
	  /// module too when the AR flag is set.
	  /// </summary>
	  private bool bCheckAndDelaySAModule = false;
	  private bool bCheckAndDelayARModule = false;
      /// <summary>
      /// Created fresh in each ValidateData call on the data layer's connection; Import,
      /// buildAssembly, Write_Cost_Change and updateSoextdetBuild all read period, year and date
      /// from it, so ValidateData must run before any of them.
      /// </summary>
      private SYCLDMOD.SYCLDMOD sysCalendarModule;

      //****************************************************************

      public DataTable ValidateData(DataSet dsImport, string sPathToProductionXML)
      {
         // Public entry for checking an import without posting it: no record locking and not in
         // direct mode.
         return ValidateData(dsImport, sPathToProductionXML, false, false);
      }

      internal DataTable ValidateData(DataSet dsImport, string sPathToProductionXML, bool bLock)
      {
          return ValidateData(dsImport, sPathToProductionXML, bLock, false);
      }

      /// <summary>
      /// Returns the error table from _data; no rows means the DataSet passed. Options and header
      /// checks return at the first failure, while line checks record the error against the row
      /// index and move on, so one call reports the problems of every line. bLock marks that a
      /// rollback is needed if an exception occurs; bDirect forces transfer type Q and stock
      /// allocation on, whatever the options row says.
      /// </summary>
      internal DataTable ValidateData(DataSet dsImport, string sPathToProductionXML, bool bLock, bool bDirect)
      {
         _data.LOCK_RECORDS = bLock;
         _data.DIRECT = bDirect;

         try
         {
            // Reset for each run so a flag left set by an earlier call on this instance does not
            // carry over.
            _data.TRANS_STARTED = false;

            _data.InitialiseRequest(sPathToProductionXML);
            // InitialiseRequest can record errors, for example when the production XML cannot be
            // used; nothing further is checked in that case.
            if (_data.dtErrors.Rows.Count > 0) { return _data.GetReturnDT(); }

            if (!_data.Find_Syscont())
            {
               _data.WriteError("N800 Unable to find SYSCONT record");
               return _data.GetReturnDT();
            }

            // SA_SPARE is padded to nine characters so Substring(8,1) cannot throw on a shorter
            // value; multi-location is on only when the ninth character is Y. Example: an empty
            // SA_SPARE pads to nine spaces, the ninth character is a space and MULTI_LOCATION is
            // false.
            _data.MULTI_LOCATION  = (_data.syscont.SA_SPARE.PadRight(9).Substring(8,1).CompareTo("Y") == 0);
            _data.MULTI_WAREHOUSE = (_data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0);

            //Create sycldmod instance out of class level
            sysCalendarModule = new SYCLDMOD.SYCLDMOD(_data.DEFAULT_OPERATOR, DateTime.Now.Date, _data.sqlInterface.dbConnection);
            // The module is set up before any check that can return, so it exists whenever Import
            // reaches its calendar section; the two delay flags are cleared so values from a
            // previous run on this instance do not survive.
            sysCalendarModule.CLNDR_INITIALISE("ETWarehouseTransfer", "", sysCalendarModule.GetSaModuleCode(), "");
            bCheckAndDelaySAModule = false;
            bCheckAndDelayARModule = false;

            //***********************  OPTIONS  ***********************
            if (dsImport.Tables[Data.TABLE_OPTIONS].Rows.Count < 1)
            { _data.WriteError("E100 No records in Import Options", Data.TABLE_OPTIONS); return _data.GetReturnDT(); }

            // Only the first options row is read; further rows are ignored.
            DataRow droOptions = dsImport.Tables[Data.TABLE_OPTIONS].Rows[0];

            // In direct mode the transfer type is forced to Q and the options column is not read;
            // otherwise a type other than Q is rejected with E101.
            if (_data.DIRECT)
                _data.READ_TRANSFER_TYPE = "Q";
            else
            {
                _data.READ_TRANSFER_TYPE = droOptions.GetString(Data.COL_TRANSFER_TYPE);
                if (_data.READ_TRANSFER_TYPE.CompareTo("Q") != 0)
                { _data.WriteError("E101 This Import is not a Request", Data.TABLE_OPTIONS); return _data.GetReturnDT(); }
            }

            // Called with the transfer type before any line is read, so everything that depends on
            // the type is set up before the per-line checks run.
            _data.SET_INCREPS_VARIABLES(_data.READ_TRANSFER_TYPE);

            //***********************  HEADER  ***********************
            if (dsImport.Tables[Data.TABLE_HEADER].Rows.Count < 1)
            { _data.WriteError("E102 No records in Import Header", Data.TABLE_HEADER); return _data.GetReturnDT(); }

            // Exactly one header row is accepted: zero gives E102 and two or more give E103.
            if (dsImport.Tables[Data.TABLE_HEADER].Rows.Count > 1)
            { _data.WriteError("E103 There must not be more than 1 record in the Import Header", Data.TABLE_HEADER); return _data.GetReturnDT(); }

            //***********************  LINES  ************************
            if (dsImport.Tables[Data.TABLE_LINES].Rows.Count < 1)
            { _data.WriteError("E104 No records in Import Lines", Data.TABLE_LINES); return _data.GetReturnDT(); }

            // The request has no transfer number yet; this blank value is copied into any location
            // rows that validation adds for single-location systems.
            _data.READ_TRANSFER_NO = "";
            if (_data.DIRECT)
                _data.READ_ALLOCATE_STOCK = "Y";
            else
                _data.READ_ALLOCATE_STOCK = droOptions.GetString(Data.COL_ALLOCATE_STOCK);
            _data.READ_LOCATIONS_PROVIDED = droOptions.GetString(Data.COL_LOCATIONS_PROVIDED);
            _data.READ_BATCHES_PROVIDED   = droOptions.GetString(Data.COL_BATCHES_PROVIDED);
            _data.READ_OVERHEADS_TYPE     = droOptions.GetString(Data.COL_OVERHEADS_TYPE);
            _data.READ_TRANSACTION_TYPE   = droOptions.GetString(Data.COL_TRANSACTION_TYPE);

            // Location rows are demanded only when the system is multi-location and the options
            // say locations are provided; on a single-location system validation adds them itself
            // further down.
            if (_data.MULTI_LOCATION && _data.READ_LOCATIONS_PROVIDED.CompareTo(Data.IMPORT_YES) == 0 &&
               dsImport.Tables[Data.TABLE_LOCATIONS].Rows.Count < 1)
            { _data.WriteError("E105 No records in Import Locations", Data.TABLE_LOCATIONS); return _data.GetReturnDT(); }

            // The overhead and transaction type codes are checked against the sets named in the
            // error texts before any header field is read.
            if (!_data.READ_OVERHEADS_TYPE.In(1, "DPN"))
            { _data.WriteError("E107 Overhead Type in Import Options must be 'D', 'P' or 'N'", Data.TABLE_OPTIONS); return _data.GetReturnDT(); }

            if (!_data.READ_TRANSACTION_TYPE.In(1, "IJN"))
            { _data.WriteError("E108 Transaction Type in Import Options must be 'I', 'J' or 'N'", Data.TABLE_OPTIONS); return _data.GetReturnDT(); }

            if (_data.READ_OVERHEADS_TYPE.In(1, "P"))
                if (!_data.READ_TRANSACTION_TYPE.In(1, "IJ"))
                { _data.WriteError("E109 Transaction Type in Import Options is not 'I' or 'J' - Overhead is not applicable", Data.TABLE_OPTIONS); return _data.GetReturnDT(); }

            DataRow droHeader = dsImport.Tables[Data.TABLE_HEADER].Rows[0];
            _data.READ_DATE_RAISED = droHeader.GetDateTime(Data.COL_DATE_RAISED);
            _data.READ_TO_WAREHOUSE = droHeader.GetString(Data.COL_TO_WAREHOUSE);
            // Find_Sawhouse is evaluated as an argument before ValidStringField runs, so the
            // lookup always happens and its result, together with the length limit of 5, decides
            // validity; ValidStringField writes the text into sErrorMessage and ValidField records
            // it against header row 0 when the check fails.
            if (!_data.ValidField(
               _data.ValidStringField("E110 To Warehouse", _data.READ_TO_WAREHOUSE, 5, _data.Find_Sawhouse(_data.READ_TO_WAREHOUSE), ref _data.sErrorMessage),
               _data.sErrorMessage, Data.TABLE_HEADER, 0)) { return _data.GetReturnDT(); }
            // The to-warehouse also becomes the general working warehouse in the data layer.
            _data.READ_WAREHOUSE = _data.READ_TO_WAREHOUSE;

            _data.READ_TO_BRANCH = droHeader.GetString(Data.COL_TO_BRANCH);
            if (!_data.ValidField(
               _data.ValidStringField("E111 To Branch", _data.READ_TO_BRANCH, 5, _data.Find_Sysbrnch(_data.READ_TO_BRANCH), ref _data.sErrorMessage),
               _data.sErrorMessage, Data.TABLE_HEADER, 0)) { return _data.GetReturnDT(); }

            // A Date Raised equal to the data layer's null date counts as missing.
            if (_data.READ_DATE_RAISED.CompareTo(_data.NEXUS_NULL_DATE) == 0)
            { _data.WriteError("E117 Date Raised not specified", Data.TABLE_HEADER); return _data.GetReturnDT(); }

            // For P overheads the percentage is read first and the value only when the percentage
            // is zero. Example: a percentage of 5 forces the value to 0.00; a percentage of 0 with
            // a value of 0 gives E114; a percentage of 0 with a value of 50 keeps 50.
            if (_data.READ_OVERHEADS_TYPE.CompareTo("P") == 0)
            {
               _data.READ_OVERHEAD_PER = droHeader.GetDecimal(Data.COL_OVERHEAD_PER);
               if (!_data.ValidField(
                  _data.ValidDecimalField("E112 Overhead Per", _data.READ_OVERHEAD_PER, _data.LowestLimit(0, 2, 1), _data.HighestLimit(4, 2, 1), 2, ref _data.sErrorMessage),
                  _data.sErrorMessage, Data.TABLE_HEADER, 0)) { return _data.GetReturnDT(); }

               if (_data.READ_OVERHEAD_PER == 0.00M)
               {
                  _data.READ_OVERHEAD_VALUE = droHeader.GetDecimal(Data.COL_OVERHEAD_VALUE);
                  if (!_data.ValidField(
                     _data.ValidDecimalField("E113 Overhead Value", _data.READ_OVERHEAD_VALUE, _data.LowestLimit(0, 2, 1), _data.HighestLimit(6, 2, 1), 2, ref _data.sErrorMessage),
                     _data.sErrorMessage, Data.TABLE_HEADER, 0)) { return _data.GetReturnDT(); }
               }
               else
                  _data.READ_OVERHEAD_VALUE = 0.00M;

               if (_data.READ_OVERHEAD_PER == 0.00M && _data.READ_OVERHEAD_VALUE == 0.00M)
               { _data.WriteError("E114 Overhead Per and Overhead Value cannot both be zero", Data.TABLE_HEADER); ; return _data.GetReturnDT(); }

               _data.READ_OVERHEAD_TYPE = droHeader.GetString(Data.COL_OVERHEAD_TYPE);
               // Overhead Type is read only for P overheads and must be one of the codes named in
               // E115.
               if (!_data.READ_OVERHEAD_TYPE.In(1, "CWV"))
               { _data.WriteError("E115 Overhead Type must be 'C', 'W' or 'V'", Data.TABLE_HEADER); return _data.GetReturnDT(); }
            }
            else
            {
               // Types other than P clear all three overhead fields so values from a previous run
               // are not written into the header.
               _data.READ_OVERHEAD_TYPE = "";
               _data.READ_OVERHEAD_PER = 0.00M;
               _data.READ_OVERHEAD_VALUE = 0.00M;
            }

            // Checked only after the header has been parsed, so a system without multi-warehouse
            // still reports any earlier header error first.
            if (!_data.MULTI_WAREHOUSE)
            { _data.WriteError("E116 Multi-Warehouse not in use"); return _data.GetReturnDT(); }

            //Check if calendar date is used
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
               //Check if period end needs to be automatically delayed, due to backdated postings
               bCheckAndDelaySAModule = _data.READ_ALLOCATE_STOCK.CompareTo(Data.IMPORT_YES) == 0
                                     && _data.READ_TRANSFER_TYPE.CompareTo("Q") == 0
                                     && dsImport.Tables[Data.TABLE_LINES].Columns.Contains(Data.COL_LINE_TYPE);
               // The SA delay is needed only when stock is allocated, the type is Q, the lines
               // carry a LINE_TYPE column and at least one line is a Build with a nonzero
               // allocated quantity. Example: three lines, one Build allocating 2, gives a count
               // of 1 and the flag stays true; a Build line allocating 0 alone does not.
               if (bCheckAndDelaySAModule)
               {
                  // Field<string> and Field<decimal> read the raw column values, so these columns
                  // must hold those types in every line row.
                  int iBuildLines = dsImport.Tables[Data.TABLE_LINES].AsEnumerable().Where(x => { return x.Field<string>(Data.COL_LINE_TYPE).CompareTo(Data.LineTypes.Build) == 0
                                    && x.Field<decimal>(Data.COL_QTY_ALLOCATED) != 0.00M; }).Count();
                  bCheckAndDelaySAModule = iBuildLines > 0;
               }
               // The AR module is delayed as well only when the SA delay is on and the system cost
               // method is average.
               bCheckAndDelayARModule = bCheckAndDelaySAModule && _data.syscont.SO_COST.CompareTo(CostMethods.Average) == 0;

               //Check if the required stored procedures exists
               if (bCheckAndDelaySAModule)
               {
                  // The re-ageing stored procedures must exist for each module that will be
                  // delayed; a missing set stops validation with E118 or E119 before any line is
                  // checked.
                  if (!sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetSaModuleCodeNumber()))
                  { _data.WriteError("E118 - SYCLDMOD Could not find stored procedures for re-ageing SA transactions"); return _data.GetReturnDT(); }
                  if (bCheckAndDelayARModule && !sysCalendarModule.CLNDR_SPROCS_EXIST(sysCalendarModule.GetDrModuleCodeNumber()))
                  { _data.WriteError("E119 - SYCLDMOD Could not find stored procedures for re-ageing AR transactions"); return _data.GetReturnDT(); }
               }
            }

            // dLineNoTest counts rows 1, 2, 3 and is compared with each row's LINE_NO; once a
            // mismatch is seen bLinesInOrder stays false and E216 is written after the loop.
            // Example: LINE_NO values 1, 2, 4 match on the first two rows and fail on the third,
            // where the count is 3.
            decimal dLineNoTest = 0.00M;
            bool bLinesInOrder = true;
            DataRow drLine;
            bool bWarehouseValid;
            bool bStockValid;
            bool bQtyValid;
            for (int i = 0; i < dsImport.Tables[Data.TABLE_LINES].Rows.Count; i++)
            {
               drLine = dsImport.Tables[Data.TABLE_LINES].Rows[i];

               // Incremented before the Transfer Number check, so a row rejected with E200 still
               // occupies its position in the numbering test.
               dLineNoTest++;
               // A request line must not carry a transfer number; such a row gets E200 and none of
               // its other checks run.
               if (drLine.GetString(Data.COL_TRANSFER_NO).CompareTo(string.Empty) != 0)
               { _data.WriteError("E200 Transfer Number must be blank for a Request line", Data.TABLE_LINES, i); continue; }

               // Validate that the test equals the current LINE_NO
               _data.READ_LINE_NO = drLine.GetDecimal(Data.COL_LINE_NO);
               _data.READ_FROM_WAREHOUSE = drLine.GetString(Data.COL_FROM_WAREHOUSE);
               _data.READ_FROM_BRANCH = drLine.GetString(Data.COL_FROM_BRANCH);
               _data.READ_ITEM_CODE = drLine.GetString(Data.COL_STOCK_CODE);
               _data.READ_QTY_REQUESTED = drLine.GetDecimal(Data.COL_QTY_REQUESTED);
               _data.READ_DATE_REQUIRED = drLine.GetDateTime(Data.COL_DATE_REQUIRED);
               _data.READ_QTY_ALLOCATED = drLine.GetDecimal(Data.COL_QTY_ALLOCATED);

               // Without a LINE_TYPE column every line is treated as a Normal line.
               if (dsImport.Tables[Data.TABLE_LINES].Columns.Contains(Data.COL_LINE_TYPE))
                   _data.READ_LINE_TYPE = drLine.GetString(Data.COL_LINE_TYPE);
               else
                   _data.READ_LINE_TYPE = Data.LineTypes.Normal;

               if (bLinesInOrder)
                  bLinesInOrder = (_data.READ_LINE_NO == dLineNoTest);

               // Only the from-warehouse result gates later checks; an invalid from-branch is
               // recorded but does not stop stock or quantity validation.
               bWarehouseValid = _data.ValidField(
                      _data.ValidStringField("E201 From Warehouse", _data.READ_FROM_WAREHOUSE, 5, _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE), ref _data.sErrorMessage),
                      _data.sErrorMessage, Data.TABLE_LINES, i);

               _data.ValidField(
                        _data.ValidStringField("E202 From Branch", _data.READ_FROM_BRANCH, 5, _data.Find_Sysbrnch(_data.READ_FROM_BRANCH), ref _data.sErrorMessage),
                        _data.sErrorMessage, Data.TABLE_LINES, i);

               // Comparing against the to-warehouse is done only when the from-warehouse exists,
               // so an unknown code gives E201 alone.
               if (bWarehouseValid && _data.READ_FROM_WAREHOUSE.CompareTo(_data.READ_TO_WAREHOUSE) == 0)
                  _data.WriteError("E203 Cannot transfer to same Warehouse", Data.TABLE_LINES, i);

               // Comment lines skip stock, quantity, location and Date Required checks; only the
               // transfer number, warehouse and branch checks apply to them.
               if (_data.READ_ITEM_CODE.CompareTo(TransferSpecialLinesCodes.Comment) != 0)
               {
                  if (bWarehouseValid)
                  {
                     // The stock code is looked up in the from-warehouse, limited to 16
                     // characters, and the lookup loads samaster, which every later check on this
                     // line reads.
                     bStockValid = _data.ValidField(
                            _data.ValidStringField("E204 Stock Code", _data.READ_ITEM_CODE, 16, _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE), ref _data.sErrorMessage),
                            _data.sErrorMessage, Data.TABLE_LINES, i);

                     // Non-stock items are rejected before the status check.
                     if (bStockValid)
                        bStockValid = _data.ValidField(
                               (_data.samaster.TYPE.CompareTo(NexusModels.Samaster.Types.NonStock) != 0),
                               "Non-Stock Items cannot be transferred", Data.TABLE_LINES, i);

                     if (bStockValid)
                     {
                        // The status description value is padded to six characters so its sixth
                        // character can be read safely; an N there blocks the item from transfer
                        // with E205.
                        if (_data.Find_Sysdesc("SSTAT", _data.samaster.STATUS)
                            && _data.sysdesc.VALUE.PadRight(6).Substring(5, 1).CompareTo("N") == 0)
                           bStockValid = false;

                        // Not allowed to transfer code to other warehouses
                        if (!bStockValid)
                           _data.WriteError("E205 - This Stock Item cannot be transferred to other warehouses", Data.TABLE_LINES, i);
                     }

                     // A Build line is valid only for an assembly with at least one assembly
                     // detail row; every stock-type (S) component must exist in the from-warehouse
                     // and must not be batched, where batched means type U, or a type other than N
                     // with an allocation method other than A.
                     if (bStockValid && _data.READ_LINE_TYPE.Equals(Data.LineTypes.Build))
                     {
                        // The component lookups below overwrite the samaster buffer, so the
                        // assembly's record number is kept and the record is found again by RECNUM
                        // at the end, letting the quantity checks use the assembly's own decimal
                        // places.
                        int recNum = _data.samaster.RECNUM;
                        bStockValid = _data.samaster.ASSEMBLY.Equals(Nexus.BoolFlag.Y.ToString());
                        if (!bStockValid)
                        {
                            _data.WriteError("E223 - Only assemblies can be built.", Data.TABLE_LINES, i);
                        }
                        else
                        {
                            _data.saassdet.Clear();
                            _data.saassdet.ASS_CODE = _data.samaster.CODE;
                            // Positions on the first assembly detail whose ASS_CODE is at or after
                            // the item code; if none exists, or the first one found belongs to
                            // another assembly, the item has no components and E224 is written.
                            _data.saassdet.Find(ref FOUND, GE, 1);
                            if (!FOUND || !_data.saassdet.ASS_CODE.Trim().Equals(_data.READ_ITEM_CODE.Trim()))
                            {
                                bStockValid = false;
                                _data.WriteError("E224 - Assemblies has no components.", Data.TABLE_LINES, i);
                            }
                            else
                            {
                                do
                                {
                                    // Only S lines are stock components; other detail lines are
                                    // stepped over without checks.
                                    if (_data.saassdet.LINE_TYPE.Trim().Equals("S"))
                                    {
                                        if (_data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.saassdet.COMP_CODE))
                                        {
                                            if (_data.samaster.TYPE.Equals("U") || (!_data.samaster.TYPE.Equals("N") && !_data.samaster.ALLOC_METHOD.Equals("A")))
                                            {
                                                bStockValid = false;
                                                _data.WriteError("E225 - Component " + _data.saassdet.COMP_CODE + " is a batched item", Data.TABLE_LINES, i);
                                            }
                                        }
                                        else
                                        {
                                            bStockValid = false;
                                            _data.WriteError("E226 - Assemblies component " + _data.saassdet.COMP_CODE + " Not found", Data.TABLE_LINES, i);
                                        }
                                    }
                                    // Steps to the next detail; the loop ends when no record
                                    // follows or the assembly code changes, so every component of
                                    // this assembly is visited once.
                                    _data.saassdet.Find(ref FOUND, GT, 1);
                                } while (FOUND && _data.saassdet.ASS_CODE.Trim().Equals(_data.READ_ITEM_CODE.Trim()));
                            }
                        }
                        _data.samaster.Clear();
                        _data.samaster.RECNUM = recNum;
                        _data.samaster.Find(ref FOUND, EQ, 0);
                     }

                     if (bStockValid)
                     {
                        // The requested quantity must lie between zero and the upper limit from
                        // HighestLimit with eight and the item's decimal places, and may carry no
                        // more decimals than the item allows.
                        bQtyValid = _data.ValidField(
                               _data.ValidDecimalField("E206 Quantity Requested", _data.READ_QTY_REQUESTED, 0.00M,
                                                      _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1),
                                                      Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage),
                               _data.sErrorMessage, Data.TABLE_LINES, i);

                        // The allocated quantity is checked only when stock is allocated, with the
                        // same limits, and must not exceed the requested quantity. Example:
                        // requested 5 and allocated 6 gives E208; an allocated value failing E207
                        // also produces E208 because bQtyValid is false either way.
                        if (bQtyValid && _data.READ_ALLOCATE_STOCK.CompareTo(Data.IMPORT_YES) == 0)
                        {
                           bQtyValid = _data.ValidField(
                                  _data.ValidDecimalField("E207 Quantity Allocated", _data.READ_QTY_ALLOCATED, 0.00M,
                                                         _data.HighestLimit(8, Convert.ToInt32(_data.samaster.DECIMAL_PLACES), 1),
                                                         Convert.ToInt32(_data.samaster.DECIMAL_PLACES), ref _data.sErrorMessage),
                                  _data.sErrorMessage, Data.TABLE_LINES, i);

                           if (bQtyValid)
                              bQtyValid = (_data.READ_QTY_ALLOCATED <= _data.READ_QTY_REQUESTED);

                           if (!bQtyValid)
                              _data.WriteError("E208 Quantity Allocated cannot be greater than Quantity Requested", Data.TABLE_LINES, i);
                        }

                        //On Hand Quantity Validate
                        if (bQtyValid && _data.READ_ALLOCATE_STOCK.CompareTo(Data.IMPORT_YES) == 0 && _data.READ_QTY_ALLOCATED != 0.00M)
                        {
                           // Negative stock starts from the system flag, is replaced by the
                           // product flag when that is not blank, and is forced off for allocation
                           // methods other than A or P, for type U items, and for method A under F
                           // costing; Import repeats the same rules before it allocates.
                           _data.NEGATIVE_STOCK = _data.syscont.SO_NEGATIVE.In(1, "YA");
                           _data.Get_Prod_Neg_Flag();
                           if (!StringEx.IsBlank(_data.PROD_NEGATIVE))
                           {
                               _data.NEGATIVE_STOCK = _data.PROD_NEGATIVE.In(1, "YA");
                           }
                           if (_data.samaster.ALLOC_METHOD.CompareTo("A") != 0 && _data.samaster.ALLOC_METHOD.CompareTo("P") != 0)
                           { _data.NEGATIVE_STOCK = false; }

                           if ((_data.samaster.TYPE.CompareTo("U") == 0))
                           { _data.NEGATIVE_STOCK = false; }

                           if (_data.samaster.ALLOC_METHOD.CompareTo("A") == 0 && _data.syscont.SO_COST.CompareTo("F") == 0)
                           { _data.NEGATIVE_STOCK = false; }

                           if (_data.READ_LINE_TYPE.Equals(Data.LineTypes.Build))
                           {
                               if(!(_data.samaster.ASSEMBLY.Equals(Nexus.BoolFlag.Y.ToString())))
                               { _data.WriteError("E232 Build item is not an assembly.", Data.TABLE_LINES, i); }
                           }

                           // Batch-tracked items are checked through their batch child rows only
                           // when the options say batches are provided; with no batch rows the
                           // line gets E209 and its Date Required check is skipped by the
                           // continue.
                           if (_data.Locns_For_Batches())
                           {
                              if (_data.READ_BATCHES_PROVIDED.CompareTo(Data.IMPORT_YES) == 0)
                              {
                                 DataRow[] droBatches = drLine.GetChildRows(Data.TABLE_LINES_BATCHES);

                                 if (droBatches.Length == 0)
                                 {
                                    _data.WriteError("E209 No Batches/Serial Numbers provided.", Data.TABLE_LINES, i);
                                    continue;
                                 }

                                 decimal dBatchQty;
                                 // Normal lines are validated batch by batch and the batch total
                                 // must equal the allocated quantity; build lines must name
                                 // exactly one batch, and a unit-serial build can only allocate 1.
                                 if (_data.READ_LINE_TYPE.Equals(Data.LineTypes.Normal) || !_data.READ_TRANSFER_TYPE.Equals("Q"))
                                 {
                                    _data.Validate_Batches(_data.READ_QTY_ALLOCATED, i, drLine, droBatches, dsImport, _data.READ_LINE_TYPE.Equals(Data.LineTypes.Build), out dBatchQty);
                                    if (dBatchQty != _data.READ_QTY_ALLOCATED)
                                       _data.WriteError("E210 Total number of Batch Quantity does not match the Line Quantity.", Data.TABLE_LINES, i);
                                 }
                                 else if (droBatches.Length != 1)
                                    _data.WriteError("E220 Can only build one batch.", Data.TABLE_LINES, i);
                                 else if (_data.samaster.TYPE.Equals(NexusModels.Samaster.Types.UnitSerial) && !_data.READ_QTY_ALLOCATED.Equals(1M)) //Unit Serial Validation
                                    _data.WriteError("E221 Can only build one unit item.", Data.TABLE_LINES, i);
                                 else
                                 {
                                    _data.Validate_Build_Batches(_data.READ_QTY_ALLOCATED, i, drLine, droBatches, dsImport, out dBatchQty);
                                    if (dBatchQty != _data.READ_QTY_ALLOCATED)
                                       _data.WriteError("E222 Total number of Batch Quantity does not match the Line Quantity.", Data.TABLE_LINES, i);
                                 }
                              }
                           }
                           else if (_data.READ_LOCATIONS_PROVIDED.CompareTo(Data.IMPORT_YES) == 0 || !_data.MULTI_LOCATION)
                           {
                              // ... No Batch handling
                              DataRow[] droLocations = drLine.GetChildRows(Data.TABLE_LINES_LOCATIONS);

                              // With no location rows, a multi-location import that says locations
                              // are provided fails with E211; a single-location system instead
                              // gets one row added to the caller's locations table holding the
                              // item's master location and the whole allocated quantity, and
                              // Import later reads that same row.
                              if (droLocations.Length == 0)
                              {
                                 if (_data.MULTI_LOCATION && _data.READ_LOCATIONS_PROVIDED.CompareTo(Data.IMPORT_YES) == 0)
                                 {
                                    _data.WriteError("E211 No Locations provided.", Data.TABLE_LINES, i);
                                    continue;
                                 }

                                 if (!_data.MULTI_LOCATION)
                                 {
                                     DataRow droLine = dsImport.Tables[Data.TABLE_LOCATIONS].NewRow();
                                     droLine[Data.COL_TRANSFER_NO] = _data.READ_TRANSFER_NO;
                                     droLine[Data.COL_LINE_NO] = _data.READ_LINE_NO;
                                     droLine[Data.COL_BATCH] = string.Empty;
                                     droLine[Data.COL_LOCATION] = _data.samaster.LOCATION;
                                     droLine[Data.COL_QUANTITY] = _data.READ_QTY_ALLOCATED;
                                     dsImport.Tables[Data.TABLE_LOCATIONS].Rows.Add(droLine);
                                     // Child rows are fetched again so the row just added is
                                     // included in the check below.
                                     droLocations = drLine.GetChildRows(Data.TABLE_LINES_LOCATIONS);
                                 }
                              }

                              decimal dLocationsQty;
                              // Cleared before location validation, so a batch code from a
                              // previous line is not carried into this one.
                              _data.READ_BATCH_CODE = string.Empty;

                              // The location quantities must add up to the allocated quantity.
                              // Example: allocated 10 with rows of 4 and 5 gives a total of 9 and
                              // E212.
                              _data.Validate_Locations(i, droLocations, dsImport, _data.READ_LINE_TYPE.Equals(Data.LineTypes.Build), out dLocationsQty);
                              if (dLocationsQty != _data.READ_QTY_ALLOCATED)
                                 _data.WriteError("E212 Total number of Location Quantity does not match the Line Quantity.", Data.TABLE_LINES, i);

                              // Under FIFO batch costing there must also be enough quantity in
                              // FIFO batches to cover the allocation.
                              if (_data.syscont.SO_COST.CompareTo(CostMethods.FIFOBatch) == 0)
                              {
                                 // Make sure there is enough stock
                                 if (!_data.FIFOBatchQtyAvailable(_data.READ_QTY_ALLOCATED))
                                    _data.WriteError("E217 Not enough FIFO batch quantity available.", Data.TABLE_LINES, i);
                              }
                           }
                        }
                     }
                     else
                        _data.WriteError("E213 Quantity Requested could not be validated - Stock Code not valid", Data.TABLE_LINES, i);
                  }
                  else
                     _data.WriteError("E214 From Warehouse Code not valid - Stock Code validation skipped", Data.TABLE_LINES, i);

                  // Applies to every non-comment line, whether or not its stock code was valid.
                  if (_data.READ_DATE_REQUIRED.CompareTo(_data.NEXUS_NULL_DATE) == 0)
                     _data.WriteError("E215 Date Required not specified", Data.TABLE_LINES, i);
               }
            }

            // Check LINE_NO
            if (!bLinesInOrder)
               _data.WriteError("E216 Line Number (LINE_NO) not in consecutive order or there is gaps in line numbers", "LINES");
  
         }
         catch(Exception Ex)
         {
            // Transaction was started
            if (_data.LOCK_RECORDS)
               _data.sqlInterface.SqlRollBack();

            // Exceptions become M900 and M901 rows in the returned table; when records were locked
            // a rollback is issued first.
            _data.WriteError("M900 Request.ValidateData: Exception - " + Ex.Message.ToString());
            _data.WriteError("M901 Stack Trace: " + Ex.StackTrace);
         }

         return _data.GetReturnDT();
      }

      //****************************************************************

      public DataSet Import(DataSet dsImport, string sPathToProductionXML)
      {
         // Public entry for posting an import outside direct mode.
         return Import(dsImport, sPathToProductionXML, false);
      }

      /// <summary>
      /// Posts the request only when validation returned no error rows, then returns the data
      /// layer's result DataSet; calendar failures return early with E25x rows, and an exception
      /// rolls back and returns M902 and M903 rows.
      /// </summary>
      internal DataSet Import(DataSet dsImport, string sPathToProductionXML, bool bDirect)
      {
         // ValidateData on the next line sets LOCK_RECORDS again from its bLock argument, which is
         // true here.
         _data.LOCK_RECORDS = false;

         // Validation runs with locking on, and its error table becomes the data layer's error
         // table; any row stops the import before anything is written.
         _data.dtErrors = ValidateData(dsImport, sPathToProductionXML, true, bDirect);
         if (_data.dtErrors.Rows.Count > 0)
         {
            return _data.GetReturnDS();
         }

         try
         {
            // The transfer return tables are set up before any record is written so header and
            // detail rows can be added to them as they are created.
            _data.InitialiseReturnTables(true);      // Transfers

            //***********************  HEADER  ***********************
            DataRow droHeader = dsImport.Tables[Data.TABLE_HEADER].Rows[0];

            // The header date is the starting point; the calendar steps below may replace it with
            // the calendar SA date.
            DATE_REQUESTED = _data.READ_DATE_RAISED;

            //Check if calendar date is used
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
               // Three cases follow: SA and AR delayed, SA only delayed, or no delay where only
               // the SA date and period are set. In every case a positive result equal to the
               // calendar error-date code means the calendar chose another date, which then
               // replaces DATE_REQUESTED; any other positive result stops the import.
               if (bCheckAndDelaySAModule)
               {
                  if (bCheckAndDelayARModule)
                  {
                     // Initialise delay EOP error counters for modules affected 
                     sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetSaModuleCodeNumber()] = 0;
                     // Both modules' delay error counters start at zero before the retry loop.
                     sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetDrModuleCodeNumber()] = 0;

                     // Each pass resets the calendar variables and sets date and period for SA and
                     // AR together. The loop ends when an AR delay record is created, when AR is
                     // in a future period, or by returning on a fatal error; a pass where the SA
                     // or AR delay record could not be created starts again.
                     while (true)
                     {
                        sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                        int iReturnSetDatePeriod = sysCalendarModule.CLNDR_SET_SA_DR_DATE_PERIOD(true, false, DATE_REQUESTED);
                        if (iReturnSetDatePeriod > 0)
                        {
                           if (iReturnSetDatePeriod != sysCalendarModule.GetCalendarErrorDateCode())
                           {
                              _data.WriteError("E250 SYCLDMOD Error setting date & period for SA and/or AR module - " + sysCalendarModule.CLNDR_RET_MSGS);
                              return _data.GetReturnDS();
                           }
                           //Update the IO date, so that the calendar date will be used
                           DATE_REQUESTED = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                        }

                        // For a module whose period is in the future the started year and period
                        // are stored, and no delay record is made for it.
                        if (sysCalendarModule.CLNDR_SA_FUT)
                        {
                           sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetSaModuleCodeNumber());
                        }

                        if (sysCalendarModule.CLNDR_DR_FUT)
                        {
                           sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetDrModuleCodeNumber());
                        }

                        if (!sysCalendarModule.CLNDR_SA_FUT)
                        {
                           int iResultCreateDelayEopSa = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetSaModuleCode(),
                                                                                                         sysCalendarModule.CLENDAR_SA_PERIOD,
                                                                                                         sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                           // A fatal result stops the import with E251; a non-fatal failure to
                           // create the SA record restarts the pass through the continue.
                           if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iResultCreateDelayEopSa))
                           {
                              _data.WriteError("E251 SYCLDMOD Error creating delay EOP record for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                              return _data.GetReturnDS();
                           }
                           if (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                           {
                              continue;
                           }
                        }

                        // With AR in a future period no AR delay record is needed, so the loop
                        // ends here.
                        if (sysCalendarModule.CLNDR_DR_FUT)
                        {
                           break;
                        }

                        int iResultCreateDelayEopDr = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetDrModuleCode(),
                                                                                                      sysCalendarModule.CLENDAR_DR_PERIOD,
                                                                                                      sysCalendarModule.CLENDAR_DR_FIN_YEAR);
                        // On a fatal AR result any delay records already created in this pass are
                        // removed before E252 is returned.
                        if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iResultCreateDelayEopDr))
                        {
                           sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS(); //Delete delay record if one was still created
                           _data.WriteError("E252 SYCLDMOD Error creating delay EOP record for AR module - " + sysCalendarModule.CLNDR_RET_MSGS);
                           return _data.GetReturnDS();
                        }
                        if (sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED())
                        {
                           break;
                        }
                        // The AR record was not created, so this pass's delay records are removed
                        // and the whole pass is tried again.
                        sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS(); //Delete delay record if one was still created
                     }
                  }
                  else
                  {
                     // Initialise delay EOP error counter for 1 module only affected 
                     sysCalendarModule.CLNDR_DELAY_EOP_ERR_COUNT[sysCalendarModule.GetSaModuleCodeNumber()] = 0;

                     // SA only: repeats setting date and period and creating the SA delay record
                     // until one is created, a fatal error returns E254, or a future SA period
                     // stores its year and period and breaks out.
                     do
                     {
                        sysCalendarModule.CLNDR_INITIALISE_VARIABLES();
                        int iReturnSetDatePeriod = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true,
                                                                                              sysCalendarModule.GetSaModuleCodeNumber(),
                                                                                              false,
                                                                                              DATE_REQUESTED);
                        if (iReturnSetDatePeriod > 0)
                        {
                           if (iReturnSetDatePeriod != sysCalendarModule.GetCalendarErrorDateCode())
                           {
                              _data.WriteError("E253 SYCLDMOD Error setting date & period for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                              return _data.GetReturnDS();
                           }
                           //Update the Request date, so that the calendar date will be used
                           DATE_REQUESTED = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                        }
                        if (sysCalendarModule.CLNDR_SA_FUT)
                        {
                           sysCalendarModule.CLNDR_STORE_STARTED_YEAR_PERIOD(false, sysCalendarModule.GetSaModuleCodeNumber());
                           break;
                        }

                        int iResultCreateDelayEopSa = sysCalendarModule.CLNDR_CREATE_DELAY_EOP_RECORD(sysCalendarModule.GetSaModuleCode(),
                                                                                                      sysCalendarModule.CLENDAR_SA_PERIOD,
                                                                                                      sysCalendarModule.CLENDAR_SA_FIN_YEAR);
                        if (sysCalendarModule.CLNDR_DELAY_EOP_FATAL_ERR(iResultCreateDelayEopSa))
                        {
                           _data.WriteError("E254 SYCLDMOD Error creating delay EOP record for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                           return _data.GetReturnDS();
                        }
                     } while (!sysCalendarModule.CLNDR_DELAY_EOP_RECORD_CREATED());
                  }
               }
               else
               {
                  // No delay needed: date and period are set once and DATE_REQUESTED follows the
                  // calendar date when it was moved.
                  int iReturnSetDatePeriod = sysCalendarModule.CLNDR_SET_MD_DATE_PERIOD(true,
                                                                                        sysCalendarModule.GetSaModuleCodeNumber(),
                                                                                        false,
                                                                                        DATE_REQUESTED);
                  if (iReturnSetDatePeriod > 0)
                  {
                     if (iReturnSetDatePeriod != sysCalendarModule.GetCalendarErrorDateCode())
                     {
                        _data.WriteError("E255 SYCLDMOD Error setting date & period for SA module - " + sysCalendarModule.CLNDR_RET_MSGS);
                        return _data.GetReturnDS();
                     }
                     //Update the Request date, so that the calendar date will be used
                     DATE_REQUESTED = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
                  }
               }
            }

            // Set class state so we are free to update nexus tables
            _data.sawathea.Clear();
            _data.sawathea.Reread();

            _data.sawatdet.Clear();
            _data.sawatdet.Reread();

            _data.samaster.Clear();
            _data.samaster.Reread();

            _data.saextdet.Clear();
            _data.saextdet.Reread();

            _data.satrans.Clear();
            _data.satrans.Reread();

            _data.sabatch.Clear();
            _data.sabatch.Reread();

            _data.sastkloc.Clear();
            _data.sastkloc.Reread();

            _data.sacstchg.Clear();
            _data.sacstchg.Reread();

            // The transfer number is drawn only after validation and the calendar setup have
            // passed.
            string sTransferNo = _data.ExecuteSqlETSysnumsNextNumber("WH_TFER_NO");
            // The header period and year come from the system control record unless the calendar
            // is in use, in which case the calendar SA period and year are written instead.
            int iPeriodRaised = Convert.ToInt32(_data.syscont.SA_PERIOD);
            int iYearRaised   = Convert.ToInt32(_data.syscont.SA_FIN_YEAR);
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                iPeriodRaised = sysCalendarModule.CLENDAR_SA_PERIOD;
                iYearRaised = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
            }

            // Loads the to-warehouse so its name and address can fill blank header fields.
            _data.Find_Sawhouse(_data.READ_TO_WAREHOUSE);

            _data.READ_NAME = droHeader.GetString(Data.COL_NAME, true);
            if (_data.READ_NAME.Trim().Length == 0)
               _data.READ_NAME = _data.sawhouse.NAME;

            _data.READ_ADDRESS1 = droHeader.GetString(Data.COL_ADDRESS1, true);
            _data.READ_ADDRESS2 = droHeader.GetString(Data.COL_ADDRESS2, true);
            _data.READ_ADDRESS3 = droHeader.GetString(Data.COL_ADDRESS3, true);
            // The warehouse address is used only when all three header address lines are blank,
            // and then its suburb, post code and country are used too; if any one line is filled,
            // every address field comes from the header, blank or not. Example: ADDRESS2 alone
            // filled gives a blank ADDRESS1 and ADDRESS3 from the header.
            if (_data.READ_ADDRESS1.Trim().Length == 0 && _data.READ_ADDRESS2.Trim().Length == 0 && _data.READ_ADDRESS3.Trim().Length == 0)
            {
               // The header starts with zero detail lines, zero transfer value, status 1 and
               // multi-from-warehouse N; the line loop updates these and the header is saved only
               // after the loop.
               CreateSawathea(sTransferNo, _data.READ_TO_WAREHOUSE, _data.READ_TO_BRANCH,
                                 _data.READ_NAME,
                                 _data.sawhouse.ADDRESS1, _data.sawhouse.ADDRESS2, _data.sawhouse.ADDRESS3, _data.sawhouse.SUBURB, _data.sawhouse.POST_CODE, _data.sawhouse.COUNTRY,
                                 droHeader.GetString(Data.COL_DEL_INST1, true), droHeader.GetString(Data.COL_DEL_INST2, true),
                                 Nexus.BoolFlag.N.ToString(), droHeader.GetString(Data.COL_REFERENCE, true),
                                 droHeader.GetString(Data.COL_COMMENT1, true), droHeader.GetString(Data.COL_COMMENT2, true), DATE_REQUESTED,
                                 iPeriodRaised, iYearRaised, droHeader.GetString(Data.COL_REQUESTED_BY),
                                 0, _data.READ_OVERHEAD_PER, _data.READ_OVERHEAD_VALUE, _data.READ_OVERHEAD_TYPE,
                                 0.00M, 1, "N",
                                 droHeader.GetDecimal(Data.COL_SPARE_NUM_1), droHeader.GetDecimal(Data.COL_SPARE_NUM_2), droHeader.GetDecimal(Data.COL_SPARE_NUM_3), droHeader.GetDecimal(Data.COL_SPARE_NUM_4),
                                 droHeader.GetDateTime(Data.COL_SPARE_DATE_1), droHeader.GetString(Data.COL_SPARE_STR, true));
            }
            else
            {
               CreateSawathea(sTransferNo, _data.READ_TO_WAREHOUSE, _data.READ_TO_BRANCH,
                  _data.READ_NAME,
                  droHeader.GetString(Data.COL_ADDRESS1, true), droHeader.GetString(Data.COL_ADDRESS2, true), droHeader.GetString(Data.COL_ADDRESS3, true), droHeader.GetString(Data.COL_SUBURB, true),
                  droHeader.GetString(Data.COL_POST_CODE, true), droHeader.GetString(Data.COL_COUNTRY, true),
                  droHeader.GetString(Data.COL_DEL_INST1, true), droHeader.GetString(Data.COL_DEL_INST2, true),
                  Nexus.BoolFlag.N.ToString(), droHeader.GetString(Data.COL_REFERENCE, true),
                  droHeader.GetString(Data.COL_COMMENT1, true), droHeader.GetString(Data.COL_COMMENT2, true), DATE_REQUESTED,
                  iPeriodRaised, iYearRaised, droHeader.GetString(Data.COL_REQUESTED_BY),
                  0, _data.READ_OVERHEAD_PER, _data.READ_OVERHEAD_VALUE, _data.READ_OVERHEAD_TYPE,
                  0.00M, 1, "N",
                  droHeader.GetDecimal(Data.COL_SPARE_NUM_1), droHeader.GetDecimal(Data.COL_SPARE_NUM_2), droHeader.GetDecimal(Data.COL_SPARE_NUM_3), droHeader.GetDecimal(Data.COL_SPARE_NUM_4),
                  droHeader.GetDateTime(Data.COL_SPARE_DATE_1), droHeader.GetString(Data.COL_SPARE_STR, true));
            }

            decimal dLineTest = 0.00M;
            string sMultiFromWarehouse = Nexus.BoolFlag.N.ToString();
            string sFromWarehouse = "";
            DataRow drLine;
            decimal dQtyStillToAllocate;
            decimal dTransferValue;
            decimal dDecPlaces;
            decimal dQtyAlloc;
            decimal dStockCost;
            for (int i = 0; i < dsImport.Tables[Data.TABLE_LINES].Rows.Count; i++)
            {
               drLine = dsImport.Tables[Data.TABLE_LINES].Rows[i];

               dLineTest++;

               if (dsImport.Tables[Data.TABLE_LINES].Columns.Contains(Data.COL_LINE_TYPE))
                   _data.READ_LINE_TYPE= drLine.GetString(Data.COL_LINE_TYPE);
               else
                   _data.READ_LINE_TYPE= Data.LineTypes.Normal;

               _data.READ_LINE_NO = drLine.GetDecimal(Data.COL_LINE_NO);
               _data.READ_FROM_WAREHOUSE = drLine.GetString(Data.COL_FROM_WAREHOUSE);
               _data.READ_FROM_BRANCH = drLine.GetString(Data.COL_FROM_BRANCH);
               _data.READ_ITEM_CODE = drLine.GetString(Data.COL_STOCK_CODE);
               _data.READ_DESCRIPTION = drLine.GetString(Data.COL_DESCRIPTION, true);
               _data.READ_DATE_REQUIRED = drLine.GetDateTime(Data.COL_DATE_REQUIRED);
               _data.READ_QTY_REQUESTED = drLine.GetDecimal(Data.COL_QTY_REQUESTED);
               _data.READ_QTY_ALLOCATED = drLine.GetDecimal(Data.COL_QTY_ALLOCATED);

               // Mutli-From-Warehouse?
               if (sFromWarehouse.TrimEnd().Length == 0)
                  sFromWarehouse = _data.READ_FROM_WAREHOUSE;
               else
               {
                  // The first line's from-warehouse is the reference; any later line from another
                  // warehouse sets the flag to Y for the rest of the run. Example: lines from A,
                  // A, B give Y.
                  if (_data.READ_FROM_WAREHOUSE.CompareTo(sFromWarehouse) != 0)
                  {
                     if (sMultiFromWarehouse.CompareTo(Nexus.BoolFlag.Y.ToString()) != 0)    // Once known it is always known
                        sMultiFromWarehouse = Nexus.BoolFlag.Y.ToString();                   // Any item not from *this* warehouse flags ->YES
                  }
               }

               // For detail overheads only the first line is used: the freight matrix row for its
               // from- and to-warehouse supplies the overhead type and either a percentage or a
               // value, which are written to the header when that line is finished.
               if (_data.READ_OVERHEADS_TYPE.CompareTo(OverheadsPer.Detail) == 0 && dLineTest == 1)
               {
                  if (_data.Find_Safrtmtr(_data.READ_FROM_WAREHOUSE, _data.READ_TO_WAREHOUSE))
                  {
                     _data.READ_OVERHEAD_TYPE = _data.safrtmtr.TYPE;
                     if (_data.safrtmtr.PERC_DOLL_VALUE.CompareTo(Data.IncrepfileRatesFlags.Percentage) == 0)
                        _data.READ_OVERHEAD_PER = _data.safrtmtr.AMOUNT;
                     else
                        _data.READ_OVERHEAD_VALUE = _data.safrtmtr.AMOUNT;
                  }
               }

               //Fetch warehouse for read values
               _data.Find_Sawhouse(_data.READ_FROM_WAREHOUSE);
               //Fetch branch for read values
               _data.Find_Sysbrnch(_data.READ_FROM_BRANCH);

               // Comment lines carry no decimal places, allocation or cost and touch no stock
               // master.
               if (_data.READ_ITEM_CODE.CompareTo(TransferSpecialLinesCodes.Comment) == 0)
               {
                  dDecPlaces = 0.00M;
                  dQtyAlloc = 0.00M;
                  dStockCost = 0.0000M;
               }
               else if (_data.READ_QTY_REQUESTED > 0)
               {
                  // Find/Create To warehouse item
                  FOUND = _data.Find_Samaster(_data.READ_TO_WAREHOUSE, _data.READ_ITEM_CODE);
                  // If the item already exists in the to-warehouse, its inbound transfer quantity
                  // is raised by the requested quantity; otherwise a to-warehouse master is copied
                  // from the from-warehouse item with that quantity, and a default stock location
                  // record is created.
                  if (FOUND)
                  {
                     // Just increment the good works
                     _data.samaster.Reread();
                     _data.samaster.WH_TRANSFER_IN = (_data.samaster.WH_TRANSFER_IN + _data.READ_QTY_REQUESTED);
                     _data.samaster.Save();
                     _data.samaster.Unlock();
                  }
                  else
                  {
                     // Require stock editing master
                     _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                     _data.CopySamasterFields(_data.READ_DATE_REQUIRED, _data.READ_FROM_BRANCH, _data.READ_TO_BRANCH);
                     _data.samaster.WH_TRANSFER_IN = _data.READ_QTY_REQUESTED;
                     _data.samaster.Save();

                     // Create default batch if required
                     _data.Create_Sastkloc_CL();
                  }

                  // The samaster buffer now holds the to-warehouse item, so the from-warehouse
                  // item is loaded again before its allocation and outbound quantities are
                  // changed.
                  _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                  _data.samaster.Reread();
                  dDecPlaces = _data.samaster.DECIMAL_PLACES;

                  // Stock is allocated only when the options say so and the line allocates a
                  // nonzero quantity; otherwise allocation and cost stay zero.
                  if (_data.READ_ALLOCATE_STOCK.CompareTo(Data.IMPORT_YES) == 0 && _data.READ_QTY_ALLOCATED != 0.00M)
                  {
                     if (_data.READ_LINE_TYPE.Trim().Equals(Data.LineTypes.Build) && _data.READ_TRANSFER_TYPE.Trim().Equals("Q"))
                     {
                         // The from-warehouse master is unlocked before the build because
                         // buildAssembly finds and saves masters itself, and it is found again
                         // afterwards so the allocation below starts from the saved quantities; a
                         // failed build is recorded as warning W230 and the import continues.
                         _data.samaster.Unlock();
                         string buildResult;
                         // A location or batch code left null falls back to the master location or
                         // an empty batch.
                         buildResult = buildAssembly(_data.samaster.WAREHOUSE, _data.samaster.CODE,
                         _data.READ_LOCN_CODE == null ? _data.samaster.LOCATION : _data.READ_LOCN_CODE,
                         _data.READ_BATCH_CODE == null ? string.Empty : _data.READ_BATCH_CODE, 
                         sTransferNo, dLineTest.ToString(), _data.READ_QTY_ALLOCATED, droHeader.GetString(Data.COL_REFERENCE, true), drLine);
                         _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                         _data.samaster.Reread();
                         if (!buildResult.Equals("OK")) 
                         { _data.WriteError("W230 - Build Error - " + buildResult); }
                     }
                     // The list of allocated locations is emptied for each line so the allocation
                     // routines start without the previous line's entries.
                     if (_data.LocnsAllocated.Count > 0)
                     { _data.LocnsAllocated.Clear(); }

                     _data.NEGATIVE_STOCK = _data.syscont.SO_NEGATIVE.In(1, "YA");
                     _data.Get_Prod_Neg_Flag();
                     if (!StringEx.IsBlank(_data.PROD_NEGATIVE))
                     {
                         _data.NEGATIVE_STOCK = _data.PROD_NEGATIVE.In(1, "YA");
                     }
                     if (_data.samaster.ALLOC_METHOD.CompareTo("A") != 0 && _data.samaster.ALLOC_METHOD.CompareTo("P") != 0)
                     { _data.NEGATIVE_STOCK = false; }

                     if ((_data.samaster.TYPE.CompareTo("U") == 0))
                     { _data.NEGATIVE_STOCK = false; }

                     if (_data.samaster.ALLOC_METHOD.CompareTo("A") == 0 && _data.syscont.SO_COST.CompareTo("F") == 0)
                     { _data.NEGATIVE_STOCK = false; }

                     // The allocation routines lower dQtyStillToAllocate by reference as they
                     // allocate and add each allocation's cost to dTransferValue.
                     dQtyStillToAllocate = _data.READ_QTY_ALLOCATED;

                     // *** Allocate from *this* warehouse ***
                     dTransferValue = 0.00M;
                     dStockCost = 0.00M;

                     // Three allocation routes: batch-tracked items use the import's batch rows
                     // when provided or automatic allocation otherwise; FIFO batch costing always
                     // allocates automatically; all other items use the import's location rows
                     // when given or on a single-location system, else automatic allocation.
                     if (_data.Locns_For_Batches())
                     {
                        DataRow[] droLocnAllocs;
                        if (_data.READ_BATCHES_PROVIDED.CompareTo(Data.IMPORT_YES) == 0)
                           droLocnAllocs = drLine.GetChildRows(Data.TABLE_LINES_BATCHES);
                        else
                           droLocnAllocs = null;

                        if (droLocnAllocs != null)
                        {
                           // Batch as part of import
                           _data.Manually_Select_Batches_CL(Data.TABLE_SAEXTDET_TYPES_DETAIL, _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                                            sTransferNo, dLineTest, _data.NEGATIVE_STOCK, droLocnAllocs, dsImport,
                                                            ref dQtyStillToAllocate, ref dTransferValue, sysCalendarModule);
                        }
                        else
                        {
                           // Automatic allocation of batch-tracked items with method P never goes
                           // negative.
                           if (_data.samaster.ALLOC_METHOD.CompareTo("P") == 0)
                           {
                              _data.NEGATIVE_STOCK = false;
                           }
                           _data.Allocate_Stock_CL(Data.TABLE_SAEXTDET_TYPES_DETAIL, _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                                   sTransferNo, dLineTest, _data.NEGATIVE_STOCK, dsImport,
                                                   ref dQtyStillToAllocate, ref dTransferValue, sysCalendarModule);
                        }
                     }
                     else if (_data.syscont.SO_COST.CompareTo(CostMethods.FIFOBatch) == 0)
                     {
                         // Batch as part of import
                         _data.Allocate_Stock_CL(Data.TABLE_SAEXTDET_TYPES_DETAIL, _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                                   sTransferNo, dLineTest, _data.NEGATIVE_STOCK, dsImport,
                                                   ref dQtyStillToAllocate, ref dTransferValue, sysCalendarModule);
                     }
                     else
                     {
                        // No Batch handling
                        _data.sabatch.Clear();

                        DataRow[] droLocnAllocs;
                        // On a single-location system the location row added during validation is
                        // used here.
                        if (_data.READ_LOCATIONS_PROVIDED.CompareTo(Data.IMPORT_YES) == 0 || !_data.MULTI_LOCATION)
                           droLocnAllocs = drLine.GetChildRows(Data.TABLE_LINES_LOCATIONS);
                        else
                           droLocnAllocs = null;

                        if (droLocnAllocs != null)
                        {
                           // Locate as part of import
                           int iLineAdds, iLineDeletes;
                           iLineAdds = 0;
                           iLineDeletes = 0;
                           _data.sabatch.Clear();
                           _data.Manually_Select_Locations_CL(Data.TABLE_SAEXTDET_TYPES_DETAIL, _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                                              sTransferNo, dLineTest, _data.NEGATIVE_STOCK, droLocnAllocs,
                                                              ref iLineAdds, ref iLineDeletes, ref dQtyStillToAllocate, ref dTransferValue, sysCalendarModule);
                        }
                        else
                        {
                           _data.Allocate_Stock_CL(Data.TABLE_SAEXTDET_TYPES_DETAIL, _data.EXTDET_TRAN_TYPE, _data.EXTDET_IN_OUT,
                                                   sTransferNo, dLineTest, _data.NEGATIVE_STOCK, dsImport,
                                                   ref dQtyStillToAllocate, ref dTransferValue, sysCalendarModule);
                        }
                     }

                     // The allocated amount is what the routines could not leave unallocated.
                     // Example: allocated 10 with 3 left gives 7, which moves 7 into ALLOCATED and
                     // WH_TFER_ALLOC and out of AVAILABLE.
                     dQtyAlloc = _data.READ_QTY_ALLOCATED - dQtyStillToAllocate;
                     if (dQtyAlloc > 0)
                     {
                        // Update Stock
                        _data.samaster.ALLOCATED = (_data.samaster.ALLOCATED + dQtyAlloc);
                        _data.samaster.AVAILABLE = (_data.samaster.AVAILABLE - dQtyAlloc);
                        _data.samaster.WH_TFER_ALLOC = (_data.samaster.WH_TFER_ALLOC + dQtyAlloc);
                        // Batch and FIFO costs come from the allocation routines; otherwise cost
                        // is standard or average cost per costing unit times the quantity, rounded
                        // to four places. Example: average cost 12.50 per costing unit of 10 with
                        // 7 allocated gives 8.75.
                        if (_data.Locns_For_Batches() || _data.syscont.SO_COST.CompareTo(CostMethods.FIFOBatch) == 0) // Stock costing...
                           dStockCost = dTransferValue;
                        else
                        {
                           if (_data.syscont.SO_COST.CompareTo(CostMethods.Standard) == 0)
                              dStockCost = (_data.samaster.STANDARD_COST / _data.samaster.COSTING_UNIT) * dQtyAlloc;
                           else
                              dStockCost = (_data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT) * dQtyAlloc;
                        }
                        dStockCost = DecimalEx.Round(dStockCost, 4);
                     }
                     else
                        dStockCost = 0;

                     // A shortfall against the requested allocation is reported as warning W200
                     // and does not stop the import.
                     if (dQtyAlloc != _data.READ_QTY_ALLOCATED)
                        _data.WriteError("W200 Requested Allocation Quantity cannot be fufilled");
                  }
                  else
                  {
                     // Without allocation only the outbound transfer quantity changes on the
                     // from-warehouse master.
                     dQtyAlloc = 0.00M;
                     dStockCost = 0.00M;
                  }

                  //Store orignal qty
                  _data.samaster.WH_TRANSFER_OUT = (_data.samaster.WH_TRANSFER_OUT + _data.READ_QTY_REQUESTED);
                  //Update the nexus master file with all the stock changes
                  _data.samaster.Save();
               }
               else
               {
                  // Just create the stock to warehouse for referential integrity
                  FOUND = _data.Find_Samaster(_data.READ_TO_WAREHOUSE, _data.READ_ITEM_CODE);
                  // A zero or negative requested quantity only makes sure the to-warehouse master
                  // exists; no quantities are changed.
                  if (!FOUND)
                  {
                     // Require stock editing master
                     _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                     _data.CopySamasterFields(_data.READ_DATE_REQUIRED, _data.READ_FROM_BRANCH, _data.READ_TO_BRANCH);
                     _data.samaster.Save();

                     // Create default batch if required
                     _data.Create_Sastkloc_CL();
                  }

                  // Decimal places come from the from-warehouse item, which is also the samaster
                  // record CreateSawatdet reads.
                  _data.Find_Samaster(_data.READ_FROM_WAREHOUSE, _data.READ_ITEM_CODE);
                  dDecPlaces = _data.samaster.DECIMAL_PLACES;
                  dQtyAlloc = 0.00M;
                  dStockCost = 0.00M;
               }

               // The line cost and transfer value are both the allocated stock cost.
               CreateSawatdet(sTransferNo, dLineTest, _data.READ_FROM_WAREHOUSE, _data.READ_FROM_BRANCH, _data.READ_ITEM_CODE,
                              _data.READ_DESCRIPTION, dDecPlaces, _data.READ_DATE_REQUIRED, _data.READ_QTY_REQUESTED,
                              dQtyAlloc, dStockCost, dStockCost, 1,
                              drLine.GetDecimal(Data.COL_SPARE_NUM_1), drLine.GetDecimal(Data.COL_SPARE_NUM_2), drLine.GetDecimal(Data.COL_SPARE_NUM_3), drLine.GetDecimal(Data.COL_SPARE_NUM_4),
                              drLine.GetDateTime(Data.COL_SPARE_DATE_1), drLine.GetString(Data.COL_SPARE_STR, true));

               // Add TRANSFER_TOTALS_INFO
               _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);

               // In direct mode the caller's line row receives the new transfer number, the
               // renumbered line and the allocated quantity as both sent and received, and
               // AcceptChanges keeps the row from showing as modified.
               if (_data.DIRECT)
               {
                   drLine[Data.COL_TRANSFER_NO] = sTransferNo;       // Set the sent out transfer no
                   drLine[Data.COL_LINE_NO] = dLineTest;     // Set the sent out line no
                   drLine[Data.COL_QTY_SENT] = dQtyAlloc;       // Quantity Sent
                   drLine[Data.COL_QTY_RECEIVED] = dQtyAlloc;   // Quantity Received
                   drLine.AcceptChanges();
               }

               // The header value accumulates every line's cost, and DETAIL_LINES ends the loop
               // equal to the number of line rows.
               _data.sawathea.TRANSFER_VALUE += dStockCost;
               _data.sawathea.DETAIL_LINES = dLineTest;

               // ****
               if (_data.READ_OVERHEADS_TYPE.CompareTo(OverheadsPer.Detail) == 0 && dLineTest == 1)
               {
                  _data.sawathea.OVERHEAD_PER = _data.READ_OVERHEAD_PER;
                  _data.sawathea.OVERHEAD_VALUE = _data.READ_OVERHEAD_VALUE;
                  _data.sawathea.OVERHEAD_TYPE = _data.READ_OVERHEAD_TYPE;
               }
            }
            // Set after the loop because only then is it known whether any line came from a second
            // warehouse.
            _data.sawathea.MULTI_FROM_WH = sMultiFromWarehouse;

            // Update Sawathea
            _data.sawathea.Save();
            _data.sawathea.Unlock();

            // Delay records are removed and transactions re-aged only after the header is saved.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed() && bCheckAndDelaySAModule)
            {
               sysCalendarModule.CLNDR_DELETE_DELAY_EOP_RECORDS();
               sysCalendarModule.CLNDR_CHECK_AND_REAGE_TRANS(sysCalendarModule.GetReageAllCode());
            }

            // Add TRANSFER_TOTALS_INFO
            _data.SAWATHEA.Clear();
            // The return table is emptied and receives the saved header as its only row.
            _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);

            // In direct mode the caller's header row receives the new transfer number.
            if (_data.DIRECT)
            {
                droHeader[Data.COL_TRANSFER_NO] = sTransferNo;       // Set the sent out header transfer no
                droHeader.AcceptChanges();
            }
         }
         catch (Exception Ex)
         {
            // Any exception rolls back, records M902 and M903, and sets the transfer return tables
            // up again so they do not return the rows added before the failure.
            _data.sqlInterface.SqlRollBack();
            _data.WriteError("M902 Request.Import: Exception - " + Ex.Message.ToString());
            _data.WriteError("M903 Stack Trace: " + Ex.StackTrace);
            _data.InitialiseReturnTables(true);      // Transfers
         }

         return _data.GetReturnDS();
      }

      //****************************************************************

      private void CreateSawathea(string sTransferNo, string sToWarehouse, string sToBranch,
                                   string sName, string sAddress1, string sAddress2, string sAddress3, string sSuburb, string sPostCode, string sCountry,
                                   string sDelInst1, string sDelInst2,
                                   string sMultiFromWh, string sReference, string sComment1, string sComment2, DateTime dDateRaised,
                                   int iPeriodRaised, int iYearRaised, string sRequestedBy,
                                   int iDetailLines, decimal nOverheadPer, decimal nOverheadValue, string sOverheadType,
                                   decimal nTransferValue, int iStatus, string sActive,
                                   decimal nSpareNum1, decimal nSpareNum2, decimal nSpareNum3, decimal nSpareNum4,
                                   DateTime dSpareDate1, string sSpareStr)
      {
         // Fills the sawathea buffer from a cleared state, truncating text to the field widths; it
         // does not save, since Import adds line totals and saves after the line loop.
         // OVERHEAD_VALUE is kept only when the percentage is zero. Example: percentage 2.5 with
         // value 100 stores value 0.0.
         _data.sawathea.Clear();

         _data.sawathea.TRANSFER_NO = sTransferNo;
         _data.sawathea.TO_WAREHOUSE = sToWarehouse;
         _data.sawathea.TO_BRANCH = sToBranch;
         _data.sawathea.NAME = StringEx.Truncate(sName, 35);
         _data.sawathea.ADDRESS1 = StringEx.Truncate(sAddress1, 30);
         _data.sawathea.ADDRESS2 = StringEx.Truncate(sAddress2, 30);
         _data.sawathea.ADDRESS3 = StringEx.Truncate(sAddress3, 30);
         _data.sawathea.SUBURB = StringEx.Truncate(sSuburb, 15);
         _data.sawathea.POST_CODE = StringEx.Truncate(sPostCode, 10);
         _data.sawathea.COUNTRY = StringEx.Truncate(sCountry, 20);
         _data.sawathea.DEL_INST1 = StringEx.Truncate(sDelInst1, 25);
         _data.sawathea.DEL_INST2 = StringEx.Truncate(sDelInst2, 25);
         _data.sawathea.MULTI_FROM_WH = sMultiFromWh;
         _data.sawathea.REFERENCE = StringEx.Truncate(sReference, 10);
         _data.sawathea.COMMENT1 = StringEx.Truncate(sComment1, 65);
         _data.sawathea.COMMENT2 = StringEx.Truncate(sComment2, 65);
         _data.sawathea.DATE_RAISED = dDateRaised;
         _data.sawathea.PERIOD_RAISED = iPeriodRaised;
         _data.sawathea.YEAR_RAISED = iYearRaised;
         _data.sawathea.REQUESTED_BY = StringEx.Truncate(sRequestedBy, 10);
         _data.sawathea.DETAIL_LINES = iDetailLines;
         _data.sawathea.OVERHEAD_PER = nOverheadPer;
         if (nOverheadPer == 0.0M) _data.sawathea.OVERHEAD_VALUE = nOverheadValue; else  _data.sawathea.OVERHEAD_VALUE = 0.0M;
         _data.sawathea.OVERHEAD_TYPE = sOverheadType;
         _data.sawathea.TRANSFER_VALUE = nTransferValue;
         _data.sawathea.STATUS = iStatus;
         _data.sawathea.ACTIVE = sActive;
         _data.sawathea.EDIT_STATUS = 11.00M;       // all serial edit statuses on + no paper sizes
         _data.sawathea.SPARE_NUM_1 = nSpareNum1;
         _data.sawathea.SPARE_NUM_2 = nSpareNum2;
         _data.sawathea.SPARE_NUM_3 = nSpareNum3;
         _data.sawathea.SPARE_NUM_4 = nSpareNum4;
         _data.sawathea.SPARE_DATE_1 = dSpareDate1;
         _data.sawathea.SPARE_STR = StringEx.Truncate(sSpareStr, 100);
         _data.sawathea.FIRST_PICKED = _data.NEXUS_NULL_DATE;
         _data.sawathea.LAST_PICKED = _data.NEXUS_NULL_DATE;
         _data.sawathea.FIRST_SENT = _data.NEXUS_NULL_DATE;
         _data.sawathea.LAST_SENT = _data.NEXUS_NULL_DATE;
         _data.sawathea.FIRST_RECEIVED = _data.NEXUS_NULL_DATE;
         _data.sawathea.LAST_RECEIVED = _data.NEXUS_NULL_DATE;
         _data.sawathea.EDIT_STATUS = 11.00M;       // all serial edit statuses on + no paper sizes
      }

      //****************************************************************

      private void UpdateSawathea(string sTransferNo, decimal nTransferValue, int iDetailLines)
      {
         // Updates a header by transfer number: it is looked up only when the buffer holds another
         // transfer, reread, its value increased by nTransferValue, its line count replaced and
         // saved.
         if (_data.sawathea.TRANSFER_NO.CompareTo(sTransferNo) != 0)
            _data.Find_Sawathea(sTransferNo);

         _data.sawathea.Reread();

         _data.sawathea.TRANSFER_VALUE = (_data.sawathea.TRANSFER_VALUE + nTransferValue);
         _data.sawathea.DETAIL_LINES = iDetailLines;

         _data.sawathea.Save();
      }

      //****************************************************************

      private void CreateSawatdet(string sTransferNo, decimal nLineNo,
                                   string sFromWarehouse, string sFromBranch, string sStockCode, string sDescription, decimal nDecimalPlaces,
                                   DateTime dDateRequired, decimal nQtyRequested, decimal nQtyAllocated, decimal nCost, decimal nTransferValue,
                                   int iStatus, decimal nSpareNum1, decimal nSpareNum2, decimal nSpareNum3, decimal nSpareNum4,
                                   DateTime dSpareDate1, string sSpareStr)
      {
         // Fills and saves one sawatdet line from a cleared buffer, truncating description and
         // spare text. For allocating non-comment lines whose from-warehouse item has method E or
         // F, or is unit-serial with average allocation, SPARE_STR is padded to 100 characters and
         // its last character becomes Y. Example: "ABC" becomes "ABC", 96 spaces and "Y".
         _data.sawatdet.Clear();

         _data.sawatdet.TRANSFER_NO = sTransferNo;
         _data.sawatdet.LINE_NO = nLineNo;
         _data.sawatdet.FROM_WAREHOUSE = sFromWarehouse;
         _data.sawatdet.FROM_BRANCH = sFromBranch;
         _data.sawatdet.STOCK_CODE = sStockCode;
         _data.sawatdet.DESCRIPTION = StringEx.Truncate(sDescription, 60);
         _data.sawatdet.DECIMAL_PLACES = nDecimalPlaces;
         _data.sawatdet.DATE_REQUIRED = dDateRequired;
         _data.sawatdet.QTY_REQUESTED = nQtyRequested;
         _data.sawatdet.QTY_ALLOCATED = nQtyAllocated;
         _data.sawatdet.COST = nCost;
         _data.sawatdet.TRANSFER_VALUE = nTransferValue;
         _data.sawatdet.STATUS = iStatus;
         _data.sawatdet.EDIT_STATUS = 11.00M;       // all serial edit statuses on + no paper sizes
         _data.sawatdet.SPARE_NUM_1 = nSpareNum1;
         _data.sawatdet.SPARE_NUM_2 = nSpareNum2;
         _data.sawatdet.SPARE_NUM_3 = nSpareNum3;
         _data.sawatdet.SPARE_NUM_4 = nSpareNum4;
         _data.sawatdet.SPARE_DATE_1 = dSpareDate1;
         _data.sawatdet.SPARE_STR = StringEx.Truncate(sSpareStr, 100);
         if (_data.READ_ALLOCATE_STOCK.CompareTo(Data.IMPORT_YES) == 0 && _data.READ_ITEM_CODE.CompareTo(TransferSpecialLinesCodes.Comment) != 0)
         {
            if ((_data.samaster.ALLOC_METHOD.In(1, "EF")
                || (_data.samaster.TYPE.CompareTo(NexusModels.Samaster.Types.UnitSerial) == 0 && _data.samaster.ALLOC_METHOD.CompareTo(AllocationMethods.Average) == 0)))
            {
               _data.sawatdet.SPARE_STR = _data.sawatdet.SPARE_STR.PadRight(100).Substring(0, 99) + Nexus.BoolFlag.Y.ToString();
            }
         }
         _data.sawatdet.DATE_SENT = _data.NEXUS_NULL_DATE;
         _data.sawatdet.DATE_RECEIVED = _data.NEXUS_NULL_DATE;
         _data.sawatdet.EDIT_STATUS = 11.00M;       // all serial edit statuses on + no paper sizes

         _data.sawatdet.Save();
      }
      /// <summary>
      /// Builds an assembly: each stock component is issued from the warehouse and costed, then the
      /// parent is received at the summed cost, with saextdet, satrans, stock level and cost-change
      /// records written on both sides. Returns "OK" or a message; Import reports any message as
      /// W230.
      /// </summary>
      private string buildAssembly(string sWarehouse, string sStockCode,
           string sLocation, string sBatch, string sTransferNumber, string sLineNumber, decimal dQuantity, string sReference, DataRow drLine)
        {
            string sComponentCode = string.Empty;
            string sComponentWarehouse = string.Empty;
            decimal dComponentQuantity = 0.00M;
            decimal dComponentCost = 0.0000M;
            decimal dTotalBuildCost = 0.00M;

            //find the assembly components and set them for building....
            _data.saassdet.Clear();
            _data.saassdet.ASS_CODE = sStockCode;
            bool bResult = false;
            // Positions on the first assembly detail at or after the stock code; no record, or a
            // record for another assembly, means there are no components.
            _data.saassdet.Find(ref bResult, GE, 1);
            if (!bResult)
            {
                return "No Components found";
            }
            if (!(_data.saassdet.ASS_CODE.Trim().Equals(sStockCode.Trim())))
            {
                return "No Components found";
            }
            do
            {
                //only pick up stock line types...
                if (_data.saassdet.LINE_TYPE.Trim().Equals("S"))
                {
                    //set the components warehouse as the build items sWarehouse
                    sComponentWarehouse = sWarehouse;
                    // The component code is taken from LINE_DESCRIP, at most 25 characters and
                    // trimmed, and quantities are per built unit unless fixed. Example: QTY 2
                    // building 5 gives 10; with FIXED_OH Y it stays 2.
                    sComponentCode = _data.saassdet.LINE_DESCRIP.Trim().Length > 25 ? _data.saassdet.LINE_DESCRIP.Substring(0, 25).Trim() : _data.saassdet.LINE_DESCRIP.Trim();
                    if (_data.saassdet.FIXED_OH.Trim().Equals("Y"))
                    {
                        //set the qty to the fixed amount, ie qty*?? * 1
                        dComponentQuantity = _data.saassdet.QTY;
                    }
                    else
                    {
                        //set the quantity....
                        dComponentQuantity = _data.saassdet.QTY * dQuantity;
                    }
                }
                else
                {
                    sComponentCode = string.Empty;
                }
                if (!sComponentCode.Equals(string.Empty))
                {
                    _data.samaster.Clear();
                    _data.samaster.CODE = sComponentCode;
                    _data.samaster.WAREHOUSE = sComponentWarehouse;
                    bResult = false;
                    _data.samaster.Find(ref bResult, EQ, 1);
                    if (!bResult)
                    {
                        return "Component " + sComponentCode + " not found";
                    }

                    // Only components of type N or Q can be issued; any other type stops the build
                    // with a message.
                    if (_data.samaster.TYPE != "N" && _data.samaster.TYPE != "Q")
                    {
                        return "Not a valid stock type on - " + sComponentWarehouse + "/" + sComponentCode;
                    }
                    // ********************
                    decimal dOldWhAvgCost = 0.00M;
                    try
                    {
                        _data.samaster.Reread();
                        if (_data.syscont.SO_COST == CostMethods.Standard)
                        {
                            // Component cost is standard or average cost per costing unit times
                            // the absolute quantity, and it is added to the build total. Example:
                            // average 8 per costing unit 1 times 10 gives 80.
                            dComponentCost = _data.samaster.STANDARD_COST / _data.samaster.COSTING_UNIT * Math.Abs(dComponentQuantity);
                        }
                        else
                        {
                            dComponentCost = _data.samaster.AVERAGE_COST / _data.samaster.COSTING_UNIT * Math.Abs(dComponentQuantity);
                        }
                        dTotalBuildCost = dTotalBuildCost + dComponentCost;

                        //create or update extdet record
                        updateSoextdetBuild(sWarehouse.TrimEnd(), sStockCode.TrimEnd(), sComponentCode.TrimEnd(),
                               sBatch, _data.samaster.LOCATION, sTransferNumber, sLineNumber.TrimEnd(),
                               "B", "O", dComponentCost, Math.Abs(dComponentQuantity), sReference, sLocation);

                        //store cost change data
                        decimal dBeforeAcost = _data.samaster.AVERAGE_COST;
                        decimal dBeforeLcost = _data.samaster.LAST_COST;
                        decimal dBeforeOH = _data.samaster.ON_HAND;
                        // Cost per unit for the average-cost calculation; a Q item with average
                        // allocation under standard costing keeps its current average cost
                        // instead.
                        decimal dCostPerUnit = dComponentCost / dComponentQuantity;
                        if (_data.syscont.SO_COST.Equals(CostMethods.Standard) 
                            && _data.samaster.TYPE.Equals("Q") 
                            && _data.samaster.ALLOC_METHOD.Equals(AllocationMethods.Average))
                        {
                            dCostPerUnit = _data.samaster.AVERAGE_COST;
                        }

                        //add or subtract stock adj extdet record and calc new avg cost
                        dOldWhAvgCost = 0.00M;
                        // Recalculates the component's average cost for the issue and returns, by
                        // reference, an amount for a separate adjustment record.
                        _data.Calc_New_Stock_Avg_Cost_Down(dComponentQuantity, dCostPerUnit, ref dOldWhAvgCost);

                        // Component usage goes to the future bucket only when the calendar SA
                        // period is in the future and the master's YEAR_PERIOD differs from
                        // financial year times 100 plus period. Example: year 5 period 3 gives
                        // 503; a master already at 503 is posted to MTD and YTD.
                        if (_data.samaster.TYPE != "N")
                        {
                            bool bCalFutYear = false;
                            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                            {
                                bCalFutYear = sysCalendarModule.CLNDR_SA_FUT;
                                if (bCalFutYear)
                                {
                                    bCalFutYear = (_data.samaster.YEAR_PERIOD != (sysCalendarModule.CLENDAR_SA_FIN_YEAR * 100) + sysCalendarModule.CLENDAR_SA_PERIOD);
                                }
                            }
                            if (bCalFutYear)
                            {
                                _data.samaster.FUT_COMP_QTY = _data.samaster.FUT_COMP_QTY + dComponentQuantity;
                            }
                            else
                            {
                                _data.samaster.MTD_COMP_QTY = _data.samaster.MTD_COMP_QTY + dComponentQuantity;
                                _data.samaster.YTD_COMP_QTY = _data.samaster.YTD_COMP_QTY + dComponentQuantity;
                            }
                        }

                        _data.samaster.Save();
                        // The component's stock level at its master location, batch blank, is
                        // reduced by the issued quantity.
                        if (_data.samaster.TYPE != "N")
                        {
                            //add or subtract stock level batch quantity
                            updateStockLevel(sComponentWarehouse.TrimEnd(), sComponentCode.TrimEnd(), string.Empty,
                                _data.samaster.LOCATION, dComponentQuantity * -1, dComponentQuantity * -1, 0, true);
                        }

                        //add to sacstchg file
                        Write_Cost_Change(dBeforeAcost, _data.samaster.AVERAGE_COST, dBeforeLcost, _data.samaster.LAST_COST, false);

                        if (SAVE_COST_CHANGE)
                        {
                            _data.sacstchg.TRAN_TYPE = "SB";
                            _data.sacstchg.CHG_TYPE = "O"; //OUT.
                            _data.sacstchg.TRAN_NO = sTransferNumber;
                            _data.sacstchg.LINE_NO = Convert.ToDecimal(sLineNumber);
                            _data.sacstchg.ON_HAND = dBeforeOH;
                            _data.sacstchg.QUANTITY = dComponentQuantity * -1;
                            _data.sacstchg.COST = dComponentCost * -1;
                            _data.sacstchg.Save();
                        }

                        _data.samaster.Unlock();
                    }
                    catch (Exception e)
                    {
                        return e.Message;
                    }

                    // An adjustment record is created only when the returned amount rounds to a
                    // nonzero value at two decimals.
                    if (Math.Round(dOldWhAvgCost, 2, MidpointRounding.AwayFromZero) != 0.00M)
                    {
                        // Create new Average Cost Adjustment record for change of cost to avg cost
                        _data.Calc_New_Avg_Neg_Stock_Adjustment(dOldWhAvgCost, _data.samaster.WAREHOUSE, sTransferNumber,
                            Convert.ToDecimal(sLineNumber), ref dOldWhAvgCost, sysCalendarModule);
                    }
                }
                bResult = false;
                // Steps to the next detail; the loop ends when none follows or the assembly code
                // changes.
                _data.saassdet.Find(ref bResult, GT, 1);
            } while (bResult && _data.saassdet.ASS_CODE.Trim().Equals(sStockCode.Trim()));

            //and then update the parent record
            bool bParentFound = false;
            _data.samaster.Clear();
            _data.samaster.CODE = sStockCode;
            _data.samaster.WAREHOUSE = sWarehouse;
            // The parent master must exist in the build warehouse, or the build ends with a
            // message after the components have been processed.
            _data.samaster.Find(ref bParentFound, EQ, 1);
            if (!bParentFound)
            {
                return "Can not find Nexus stock master record - " + sWarehouse + "/" + sStockCode;
            }
            decimal dAdjustNegStockCost = 0.00M;
            try
            {
                // The master location is used unless the line's location rows are in use and give
                // one, in which case the first row's location wins.
                sLocation = _data.samaster.LOCATION; //The location from the master
                //Overwite the location for building. A line specifies the location
                if (_data.READ_LOCATIONS_PROVIDED.CompareTo(Data.IMPORT_YES) == 0 || !_data.MULTI_LOCATION)
                {
                    DataRow[] droLocnAllocs;
                    droLocnAllocs = drLine.GetChildRows(Data.TABLE_LINES_LOCATIONS);

                    if (droLocnAllocs.Length > 0)
                    {
                        sLocation = droLocnAllocs[0]["LOCATION"].ToString().Trim(); //Use the specified location..
                    }
                }

                _data.samaster.Reread();
                //create or update extdet record
                updateSoextdetBuild(sWarehouse, string.Empty, sStockCode.TrimEnd(),
                                            sBatch, sLocation.TrimEnd(), sTransferNumber,
                                            sLineNumber, Data.LineTypes.Build, Data.TABLE_SAEXTDET_TYPES_IN,
                                            dTotalBuildCost, Math.Abs(dQuantity), sReference,
                                            string.Empty); //no location or batch here is always send to sastkloc for non batch items
                // Ok so now assembly is built add it to the batch

                //store cost change data
                decimal dBeforeAcost = _data.samaster.AVERAGE_COST;
                decimal dBeforeLcost = _data.samaster.LAST_COST;
                decimal dBeforeOH = _data.samaster.ON_HAND;
                // Unit cost of the built item is the summed component cost over the built
                // quantity. Example: components costing 30 for 5 units give 6 per unit.
                decimal dCostPerUnit = dTotalBuildCost/ dQuantity;
                if (_data.syscont.SO_COST.Equals(CostMethods.Standard)
                    && _data.samaster.TYPE.Equals("Q")
                    && _data.samaster.ALLOC_METHOD.Equals(AllocationMethods.Average))
                {
                    dCostPerUnit = _data.samaster.AVERAGE_COST;
                }

                //add or subtract stock adj extdet record and calc new avg cost
                dAdjustNegStockCost = 0.00M;
                _data.Calc_New_Stock_Avg_Cost(dQuantity, dCostPerUnit, false, false, ref dAdjustNegStockCost);

                _data.samaster.Save();
                // The parent's stock level at the chosen location and batch rises by the built
                // quantity.
                if (_data.samaster.TYPE != "N")
                {
                    //add or subtract stock level batch quantity
                    updateStockLevel(sWarehouse.TrimEnd(), sStockCode.TrimEnd(), sBatch,
                        sLocation, dQuantity, dQuantity, 0, false);
                }

                //add to sacstchg file
                Write_Cost_Change(dBeforeAcost, _data.samaster.AVERAGE_COST, dBeforeLcost, _data.samaster.LAST_COST, false);

                // Same pattern as for components, with an inbound change type and the full build
                // cost.
                if (SAVE_COST_CHANGE)
                {
                    _data.sacstchg.TRAN_TYPE = "SB";
                    _data.sacstchg.CHG_TYPE = "I"; //IN.
                    _data.sacstchg.TRAN_NO = sTransferNumber;
                    _data.sacstchg.LINE_NO = Convert.ToDecimal(sLineNumber);
                    _data.sacstchg.ON_HAND = dBeforeOH;
                    _data.sacstchg.QUANTITY = dQuantity;
                    _data.sacstchg.COST = dTotalBuildCost;
                    _data.sacstchg.Save();
                }

                _data.samaster.Unlock();
            }
            catch (Exception e)
            {
                return e.Message;
            }
            
            // Same two-decimal test as for components before an adjustment record is created.
            if (Math.Round(dAdjustNegStockCost, 2, MidpointRounding.AwayFromZero) != 0.00M)
            {
                // Create new Average Cost Adjustment record for change of cost to avg cost
                _data.Calc_New_Avg_Neg_Stock_Adjustment(dAdjustNegStockCost, _data.samaster.WAREHOUSE, sTransferNumber,
                    Convert.ToDecimal(sLineNumber), ref dAdjustNegStockCost, sysCalendarModule);
            }

            //Add Batch record for build into sabatch
            if (_data.Locns_For_Batches())
            {
                DataRow[] droLocnAllocs;
                droLocnAllocs = drLine.GetChildRows(Data.TABLE_LINES_BATCHES);

                // For batch-tracked items a batch row is added from the first batch child row,
                // using the warehouse, stock code and date of the parent's saextdet record.
                if (droLocnAllocs.Length > 0)
                {
                    decimal dMaxRcvdSeq = 0.00M;
                    _data.sabatch.Clear();
                    _data.sabatch.WAREHOUSE = _data.saextdet.WAREHOUSE;
                    _data.sabatch.STOCK_CODE = _data.saextdet.STOCK_CODE;
                    _data.sabatch.DATE_RCVD = _data.saextdet.DATE;
                    // The high sequence value is the upper bound of the less-than search on key 2,
                    // so the record found is the last one stored before it; when it matches
                    // warehouse, stock code and date, the new sequence is one more, otherwise 0.
                    // Example: highest existing sequence 2 for that date gives 3.
                    _data.sabatch.RCVD_SEQ = 999999.0M;
                    _data.sabatch.Find(ref FOUND, LT, 2);  // Bulk
                    if (FOUND)
                       if (_data.sabatch.WAREHOUSE.Equals(_data.saextdet.WAREHOUSE)
                          && _data.sabatch.STOCK_CODE.Equals(_data.saextdet.STOCK_CODE))
                          {
                          if (_data.sabatch.DATE_RCVD.Equals(_data.saextdet.DATE))
                          {
                             dMaxRcvdSeq = _data.sabatch.RCVD_SEQ;
                             dMaxRcvdSeq += 1.0M;
                          }
                       }

                    _data.sabatch.Clear();
                    _data.sabatch.WAREHOUSE = _data.saextdet.WAREHOUSE;
                    _data.sabatch.STOCK_CODE = _data.saextdet.STOCK_CODE;
                    // The batch description comes from the first batch row when the lines table
                    // has a DESCRIPTION column, otherwise the reference is used.
                    if (drLine.Table.Columns.Contains(Data.COL_DESCRIPTION))
                        _data.sabatch.DESCRIPTION = droLocnAllocs[0]["DESCRIPTION"].ToString();
                    else
                        _data.sabatch.DESCRIPTION = sReference;
                    _data.sabatch.DATE_RCVD = _data.saextdet.DATE;
                    _data.sabatch.RCVD_SEQ = dMaxRcvdSeq;
                    _data.sabatch.BATCH = droLocnAllocs[0]["BATCH"].ToString();
                    _data.sabatch.SOURCE = "WT";
                    _data.sabatch.REFERENCE = sTransferNumber;
                    _data.sabatch.EXPIRY_DATE = Convert.ToDateTime("1900-01-01");
                    // Batch cost is the unit build cost expressed per costing unit, rounded to
                    // four places. Example: 30 over 5 units with costing unit 10 gives 60.0000.
                    _data.sabatch.COST = Math.Round((dTotalBuildCost / dQuantity) * _data.samaster.COSTING_UNIT, 4, MidpointRounding.AwayFromZero);
                    // On-hand and available both start at the first batch row's quantity.
                    _data.sabatch.ON_HAND = Convert.ToDecimal(droLocnAllocs[0]["QUANTITY"].ToString());
                    _data.sabatch.AVAILABLE = Convert.ToDecimal(droLocnAllocs[0]["QUANTITY"].ToString());
                    _data.sabatch.CONV_FACTOR = 1.0M;

                    _data.sabatch.Save();
                }
            }
            return "OK";
        }
        //****************************************************************
        //* Write COST CHANGE table
        //****************************************************************

        internal bool Write_Cost_Change(decimal dOldAvgCost, decimal dNewAvgCost, decimal dOldLastCost, decimal dNewLastCost, bool bLock)
        {
            // Cleared first, so callers read it as the result of this call alone. A row is
            // prepared only when cost auditing is on and the average or last cost changed; it
            // takes warehouse and code from the current samaster buffer, the current time and the
            // calendar SA period and year. The row is not saved here.
            SAVE_COST_CHANGE = false;

            if (_data.syscont.SA_COST_AUDIT.Equals(Nexus.BoolFlag.Y.ToString()))
                if ((dOldAvgCost != dNewAvgCost) || (dOldLastCost != dNewLastCost))
                {
                    SAVE_COST_CHANGE = true;

                    DateTime dtDateTime = DateTime.Now;

                    _data.sacstchg.Clear();
                    // With bLock the cleared buffer is reread before its fields are filled.
                    if (bLock)
                        _data.sacstchg.Reread();

                    _data.sacstchg.WAREHOUSE = _data.samaster.WAREHOUSE;
                    _data.sacstchg.STOCK_CODE = _data.samaster.CODE;
                    _data.sacstchg.DATE = dtDateTime.Date;
                    _data.sacstchg.HOUR = dtDateTime.Hour;
                    _data.sacstchg.MIN = dtDateTime.Minute;
                    _data.sacstchg.SEC = dtDateTime.Second;
                    _data.sacstchg.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
                    _data.sacstchg.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
                    _data.sacstchg.AVG_OLD = dOldAvgCost;
                    _data.sacstchg.AVG_NEW = dNewAvgCost;
                    // Each changed flag is Y only for the cost that actually moved. Example:
                    // average unchanged and last cost changed gives AVG_CHANGED N and LST_CHANGED
                    // Y.
                    _data.sacstchg.AVG_CHANGED = (dOldAvgCost != dNewAvgCost) ? Nexus.BoolFlag.Y.ToString() : Nexus.BoolFlag.N.ToString();
                    _data.sacstchg.LST_OLD = dOldLastCost;
                    _data.sacstchg.LST_NEW = dNewLastCost;
                    _data.sacstchg.LST_CHANGED = (dOldLastCost != dNewLastCost) ? Nexus.BoolFlag.Y.ToString() : Nexus.BoolFlag.N.ToString();
                }

            return SAVE_COST_CHANGE;
        }
        //add batch level details
        private string updateStockLevel(string sWarehouse, string sStockCode, string sBatch, string sLocation, decimal dOnHandQuantity, decimal dAvailableQuantity,
            decimal dAllocatedQuantity, bool bComponent)
        {
            // Adds the given quantities to an existing stock level row matched by warehouse, stock
            // code, batch and location; Param1 carries the allocated change and Param2 the on-hand
            // change. Example: a component issue of 10 passes -10 for on hand and 0 for allocated.
            sSQLUpdate.Length = 0;
            bool bResult = false;

            sSQLUpdate.Append("UPDATE sastkloc SET ");
            sSQLUpdate.Append("[ALLOCATED] = [ALLOCATED] + @Param1, [QUANTITY] = [QUANTITY] + @Param2 ");
            sSQLUpdate.Append("WHERE [WAREHOUSE] = @Param3 AND [STOCK_CODE] = @Param4 AND [BATCH] = @Param5 AND [LOCATION] = @Param6");
            int iResult = _data.ExecuteNonQuery(sSQLUpdate.ToString(),
                                                    dAllocatedQuantity, dOnHandQuantity,
                                                    sWarehouse, sStockCode, sBatch, sLocation);
            // When no row was updated, the record is looked up and, found or not, its quantities
            // are set from its current values plus the changes and saved; a row not found starts
            // from zero. Example: no row and -10 saves QUANTITY -10.
            if (iResult == 0)
            {
                // need to create a new stock level record as none exists
                decimal dTotalQty = 0;
                decimal dTotalAllocatedQty = 0;

                _data.sastkloc.Clear();
                _data.sastkloc.WAREHOUSE = sWarehouse;
                _data.sastkloc.STOCK_CODE = sStockCode;
                _data.sastkloc.BATCH = sBatch;
                _data.sastkloc.LOCATION = sLocation;
                _data.sastkloc.Find(ref bResult, EQ, 1);
                if (bResult)
                {
                    _data.sastkloc.Reread();
                    dTotalQty = _data.sastkloc.QUANTITY;
                    dTotalAllocatedQty = _data.sastkloc.ALLOCATED;
                }
                else
                {
                    dTotalQty = 0;
                    dTotalAllocatedQty = 0;
                }
                dTotalQty = dTotalQty + dOnHandQuantity;
                dTotalAllocatedQty = dTotalAllocatedQty + dAllocatedQuantity;
                _data.sastkloc.QUANTITY = dTotalQty;
                _data.sastkloc.ALLOCATED = dTotalAllocatedQty;
                _data.sastkloc.Save();
            }
            return "OK";
        }

        //create extdet records
        private string updateSoextdetBuild(string sWarehouse, string sAssCode, string sStockCode, string sBatch,
                string sLocation, string sTransferNumber, string sLineNumber, string sType, string sInOut,
                decimal dCost, decimal dQuantity, string sReference, string sBatchLocation)
        {
            // Writes a saextdet record and a matching satrans record for one side of a build. When
            // sAssCode is empty the record is the built item's own and carries the batch in BATCH;
            // otherwise B_WAREHOUSE, B_STOCK_CODE and B_BATCH describe the assembly and BATCH
            // stays empty.
            _data.saextdet.Clear();
            _data.saextdet.TYPE = sType;
            _data.saextdet.TRAN_TYPE = string.Empty;
            _data.saextdet.IN_OUT = sInOut;
            
            // The posting date comes from the calendar SA date, so that nullable date must hold a
            // value; .Value throws when it is empty.
            _data.saextdet.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
            
            _data.saextdet.TRAN_NO = sTransferNumber;
            // The line number arrives as text and is converted back to a decimal, so it must parse
            // as a number.
            _data.saextdet.LINE_NO = Convert.ToDecimal(sLineNumber);
            _data.saextdet.SUB_LINE = 00.00M;
            _data.saextdet.B_WAREHOUSE = sAssCode == "" ? "" : sWarehouse;
            _data.saextdet.B_STOCK_CODE = sAssCode;
            _data.saextdet.B_LOCATION = sBatchLocation; 
            _data.saextdet.B_BATCH = sAssCode == "" ? "" : sBatch;
            _data.saextdet.WAREHOUSE = sWarehouse;
            _data.saextdet.STOCK_CODE = sStockCode;
            _data.saextdet.BATCH = sAssCode == ""? sBatch : "";
            _data.saextdet.LOCATION = sLocation;
            _data.saextdet.REFERENCE = sReference;
            _data.saextdet.QUANTITY = dQuantity;
            _data.saextdet.COST = dCost;
            _data.saextdet.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
            _data.saextdet.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
            _data.saextdet.OPERATOR = _data.DEFAULT_OPERATOR;
            _data.saextdet.DUPLICATED = "R";
            _data.saextdet.EDIT_STATUS = 11.00M; //needs 11 for all 2 edited

            _data.saextdet.Save();

            _data.satrans.Clear();
            // The stock transaction mirrors the saextdet quantity and cost with a reference of
            // "#R" plus the transfer number.
            _data.satrans.TYPE = "ST";
            

            _data.satrans.DATE = sysCalendarModule.CLNDR_SA_DATE.Value.Date;
            
            _data.satrans.TRAN_NO = sTransferNumber;
            _data.satrans.LINE_NO = Convert.ToDecimal(sLineNumber);
            _data.satrans.WAREHOUSE = sWarehouse;
            _data.satrans.CODE = sStockCode;
            _data.satrans.REFERENCE = "#R" + sTransferNumber;
            _data.satrans.QTY = dQuantity;
            _data.satrans.COST = dCost;
            // Outbound records move status from 1 to 2 and all others from 0 to 1.
            _data.satrans.FROM_STATUS = sInOut.Equals(Data.TABLE_SAEXTDET_TYPES_OUT) ? 1 : 0;
            _data.satrans.TO_STATUS = sInOut.Equals(Data.TABLE_SAEXTDET_TYPES_OUT) ? 2 : 1;
            _data.satrans.PERIOD = sysCalendarModule.CLENDAR_SA_PERIOD;
            _data.satrans.YEAR = sysCalendarModule.CLENDAR_SA_FIN_YEAR;
            _data.satrans.EDIT_STATUS = 11.00M;

            _data.satrans.Save();

            return "OK";
        }
   }
}
