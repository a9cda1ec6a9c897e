/*
 * Prints warehouse-transfer picking slips to a document store and returns each rendered slip as
 * bytes, together with a status and error DataSet. Initialise must succeed first: it records the
 * paths, loads the report schema into dsPick and checks any named template. Print then walks
 * transfer headers in key order. Selections filters each header and marks it ACTIVE, and
 * Print_One_Picking_Slip builds one slip per sending warehouse from the transfer lines, optionally
 * ordered by pick location, and exports it through PrintPickingSlip. Every step works through the
 * current-record buffers on _data, so the order of Find, Reread and Write calls decides which
 * record each row is built from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TalvaLia;

namespace TalvaLia
{
    public class Pick
    {
        #region SQL REPORT WRITER CONSTANTS

        /// <summary>
        /// Comparison codes passed to the record Find calls as their second argument. EQ asks for
        /// an exact key match and GT for the next key after the one set in the buffer, which is how
        /// every scan loop here advances.
        /// </summary>
        private const int NOTUSED = 0;
        private const int EQ = 1;
        private const int NE = 2;
        private const int LT = 3;
        private const int LE = 4;
        private const int GT = 5;
        private const int GE = 6;

        #endregion

        #region PRIVATE VARIABLES

        /// <summary>
        /// Shared data layer that holds the current-record buffers (sawathea, sawatdet, saextdet,
        /// samaster and others), the error table and the returned tables. Every method reads and
        /// repositions these buffers, so one call can change what the next one sees.
        /// </summary>
        private ETDataLayer _data = new ETDataLayer(Transfer_Type.Release);

        /// <summary>
        /// Report data set whose tables come from SAWPCRPT.xsd in Initialise. It is cleared for
        /// each slip, so it holds only one sending warehouse's rows.
        /// </summary>
        private DataSet dsPick = new DataSet();
        /// <summary>
        /// Rendered slip documents for the current Print call, with one entry per exported slip;
        /// cleared at the start of each Print.
        /// </summary>
        private List<byte[]> lReturn = new List<byte[]>();
        /// <summary>
        /// Work list used only in location order. It holds one row per transfer line with the pick
        /// sequence and location chosen for it, and Record_No is 0 when the line has no allocation
        /// record.
        /// </summary>
        private DataTable ExtdetLst = new DataTable("ExtdetLst");

        /// <summary>
        /// Out flag shared by every Find call in the class; each call overwrites it, so it is
        /// meaningful only right after the Find that set it.
        /// </summary>
        private bool FOUND = false;
        private bool bPrintInitialised = false;

        /// <summary>
        /// Result of Selections for the current header. Print_One_Picking_Slip reuses it as the
        /// "another sending warehouse found" condition of its do loop.
        /// </summary>
        private bool SELECT;
        private bool PRINT_OLD_SLIPS;
        /// <summary>
        /// Range defaults. Print overwrites all six before any scan, so they matter only before the
        /// first call.
        /// </summary>
        private string WAREHOUSE_FROM = string.Empty;
        private string WAREHOUSE_TO = "Z".PadRight(5);
        private string TRANSFER_FROM = string.Empty;
        private string TRANSFER_TO = "Z".PadRight(10);
        private string STOCK_FROM = string.Empty;
        private string STOCK_TO = "Z".PadRight(16);
        /// <summary>
        /// Set from SYSCONT on each Print. When true, detail lines print sorted by pick sequence
        /// and location instead of line order.
        /// </summary>
        private bool IN_LOCN_ORDER;
        /// <summary>
        /// Sending warehouse of the slip being built, taken from wherever sawatdet was left
        /// positioned.
        /// </summary>
        private string THIS_FROM_WAREHOUSE = string.Empty;
        private bool ACTIVE_TRANSFERS;
        /// <summary>
        /// Set by WritePickingReportDetail when it saves a line's status change. It tells
        /// Print_One_Picking_Slip to unlock the line buffer and mark the header as picked.
        /// </summary>
        private bool LINES_UPDATED;

        /// <summary>
        /// Full path of the .frx template. SetReportTemplate resolves it once and every later slip
        /// of this instance reuses it, since Initialise does not reset it.
        /// </summary>
        private string sReportTemplate = string.Empty;

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Uses the executable's folder for the production XML, schema and template paths, with no
        /// template name, so the template comes from the sysforms lookup or the default.
        /// </summary>
        public string Initialise()
        {
            string sPath = Path.GetDirectoryName(Application.ExecutablePath);
            return Initialise(sPath, sPath, sPath, string.Empty);
        }

        /// <summary>
        /// Same folder defaults, but with a named template that must exist as a lower-cased .frx
        /// file in that folder.
        /// </summary>
        public string Initialise(string sTemplate)
        {
            string sPath = Path.GetDirectoryName(Application.ExecutablePath);
            return Initialise(sPath, sPath, sPath, sTemplate);
        }

        public string Initialise(string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate)
        {
            return Initialise(sPathToProductionXML, sPathToXMLSchema, sPathToTemplate, string.Empty);
        }

        /// <summary>
        /// Stores the paths on _data, loads the schema and checks the template. Only a full success
        /// sets bPrintInitialised; any other return text is an error message for the caller.
        /// </summary>
        public string Initialise(string sPathToProductionXML, string sPathToXMLSchema, string sPathToTemplate, string sTemplate)
        {
            _data.NEXUS_PATH = sPathToProductionXML;
            _data.SCHEMA_PATH = sPathToXMLSchema;
            _data.TEMPLATE_PATH = sPathToTemplate;
            _data.TEMPLATE_PASSED = sTemplate;

            dsPick.Clear();
            dsPick.ReadXmlSchema(_data.SCHEMA_PATH + "\\SAWPCRPT.xsd");

            // A schema that yields no tables is treated as a failed load. ReadXmlSchema itself
            // throws on a missing file, and this method does not catch that.
            if (dsPick.Tables.Count <= 0)
            {
                return "Error loading Schema File (SAWPCRPT.xsd)";
            }

            // The name is lower-cased and given the .frx extension, the same form
            // SetReportTemplate builds, so "Slip1" is looked for as "slip1.frx" in TEMPLATE_PATH.
            if (!StringEx.IsBlank(_data.TEMPLATE_PASSED) &&
                !File.Exists(Path.Combine(_data.TEMPLATE_PATH, _data.TEMPLATE_PASSED.ToLower() + @".frx")))
            {
                return "Error: Specified Picking Slip Report Template does not exist in the specified Template Folder";
            }

            bPrintInitialised = true;

            return "OK";
        }

        /// <summary>
        /// Prints new slips for one transfer. The number is used as both ends of the transfer
        /// range, sending warehouses run from "" to "Z" padded to 5, and stock codes from "" to "Z"
        /// padded to 25.
        /// </summary>
        public List<byte[]> Print(string sTranferNo, ref DataSet dsReturn)
        {
            return Print(sTranferNo, sTranferNo,
                            "", "Z".PadRight(5), "", "Z".PadRight(25),
                            false, ref dsReturn);
        }

        /// <summary>
        /// Same as above, but the caller sets the sending-warehouse and stock-code ranges; it still
        /// covers a single transfer.
        /// </summary>
        public List<byte[]> Print(string sTranferNo, string sFromSendingWH, string sToSendingWH,
                                    string sFromStockCode, string sToStockCode, ref DataSet dsReturn)
        {
            return Print(sTranferNo, sTranferNo, sFromSendingWH, sToSendingWH,
                            sFromStockCode, sToStockCode, false, ref dsReturn);
        }

        /// <summary>
        /// Reprint form. It passes bPrintOldSlips true, so only headers and lines already at status
        /// 3 are picked up, line statuses are left as they are, and the header carries the copy
        /// notice.
        /// </summary>
        public List<byte[]> RePrint(string sTranferNo, ref DataSet dsReturn)
        {
            return Print(sTranferNo, sTranferNo,
                            "", "Z".PadRight(5), "", "Z".PadRight(25),
                            true, ref dsReturn);
        }

        public List<byte[]> RePrint(string sTranferNo, string sFromSendingWH, string sToSendingWH,
                                    string sFromStockCode, string sToStockCode, ref DataSet dsReturn)
        {
            return Print(sTranferNo, sTranferNo, sFromSendingWH, sToSendingWH,
                            sFromStockCode, sToStockCode, true, ref dsReturn);
        }

        #endregion

        #region PRINT FROM DOCCENTRE METHODS

        /// <summary>
        /// Runs one print request over the given ranges. It always hands back the byte list plus a
        /// copy of the return data set, and writes errors to its error table instead of throwing.
        /// Control records are loaded and checked first. Then headers are scanned with key-2 Finds,
        /// with the buffer's STATUS and TRANSFER_NO set, and each header that Selections accepts is
        /// printed.
        /// </summary>
        internal List<byte[]> Print(string sFromTransferNo, string sToTransferNo,
                                            string sFromSendingWH, string sToSendingWH,
                                            string sFromStockCode, string sToStockCode,
                                            bool bPrintOldSlips, ref DataSet dsReturn)
        {
            lReturn.Clear();

            try
            {
                // Initialise must have succeeded on this instance; otherwise the call returns C700
                // and an empty list.
                if (!bPrintInitialised)
                {
                    _data.WriteError("C700 Initialise method has not been called");
                    dsReturn = _data.GetReturnDS().Copy();
                    return lReturn;
                }

                #region CONTROL RECORDS

                // Errors raised while loading the production XML stop the run before any record is
                // read.
                _data.InitialiseRequest(_data.NEXUS_PATH);
                if (_data.dtErrors.Rows.Count > 0)
                {
                    dsReturn = _data.GetReturnDS().Copy();
                    return lReturn;
                }
                _data.getDocumentDatabase(LanveTor.Utils.SNexusLocation);

                #endregion

                _data.InitialiseReturnTables(true);

                #region SYSCONT + CHECKS

                if (!_data.Find_Syscont())
                {
                    _data.WriteError("N800 Unable to find SYSCONT record");
                    dsReturn = _data.GetReturnDS().Copy();
                    return lReturn;
                }

                // Both flags are single characters of SA_SPARE: index 8 'Y' turns on
                // multi-location and index 13 'L' turns on location-order printing. PadRight makes
                // short or blank values read as spaces instead of throwing; for example, a
                // 5-character SA_SPARE gives both flags false.
                _data.MULTI_LOCATION = (_data.syscont.SA_SPARE.PadRight(9).Substring(8, 1).CompareTo("Y") == 0);
                _data.MULTI_WAREHOUSE = (_data.syscont.SO_MULTI_WHSE.CompareTo("Y") == 0);
                IN_LOCN_ORDER = (_data.syscont.SA_SPARE.PadRight(14).Substring(13, 1).CompareTo("L") == 0);

                // Slips can be printed only on multi-warehouse systems; otherwise E100 ends the
                // run.
                if (!_data.MULTI_WAREHOUSE)
                {
                    _data.WriteError("E100 Multi-Warehouse not in use");
                    dsReturn = _data.GetReturnDS().Copy();
                    return lReturn;
                }

                #endregion

                #region SETALL PICKING COMMON VARIABLES

                TRANSFER_FROM = sFromTransferNo;
                TRANSFER_TO = sToTransferNo;
                WAREHOUSE_FROM = sFromSendingWH;
                WAREHOUSE_TO = sToSendingWH;
                STOCK_FROM = sFromStockCode;
                STOCK_TO = sToStockCode;
                PRINT_OLD_SLIPS = bPrintOldSlips;

                #endregion

                // Builds the ExtdetLst columns on the first Print only; later calls reuse them.
                Setup_ExtdetLst();

                #region SET UP START OF FIND TRANSFER LOOP

                // Seeds the key with the mode's status (3 for reprints, 1 otherwise) and
                // TRANSFER_FROM, then steps to the record just below it with LT. The GT at the top
                // of the loop then lands on the first header at or above TRANSFER_FROM. If nothing
                // lies below, the buffer keeps only the status, and GT starts from the beginning
                // of that status.
                _data.sawathea.Clear();
                _data.sawathea.STATUS = (PRINT_OLD_SLIPS ? 3 : 1);
                _data.sawathea.TRANSFER_NO = TRANSFER_FROM;

                _data.sawathea.Find(ref FOUND, LT, 2);
                if (!FOUND)
                {
                    _data.sawathea.Clear();
                    _data.sawathea.STATUS = (PRINT_OLD_SLIPS ? 3 : 1);
                }

                #endregion

                // Ends when Find runs out of headers, or when Selections flags a header past the
                // ranges by setting STATUS 9.
                while (true)
                {
                    _data.sawathea.Find(ref FOUND, GT, 2);
                    if (!FOUND) break;

                    #region TEST RQ/PN TRANSFER AGAINST SELECTION CRITERIA

                    SELECT = false;
                    Selections();

                    if (!SELECT)
                    {
                        // STATUS 9 here is the value Selections writes into the buffer to stop the
                        // scan, not necessarily the stored status. Any other rejection moves on to
                        // the next header.
                        if (_data.sawathea.STATUS == 9) break;
                        continue;
                    }

                    #endregion

                    #region PROCESS THE SELECTED TRANSFER

                    Print_One_Picking_Slip();

                    #endregion

                    // Printing may have changed the buffer's STATUS to 3, so the key is put back
                    // to the mode's status with the same TRANSFER_NO. For example, after transfer
                    // 100 is printed in normal mode its header becomes 3, and resetting the key to
                    // (1, 100) lets the next GT continue with the status-1 headers after it.
                    _data.sawathea.RECNUM = 0;
                    _data.sawathea.STATUS = (PRINT_OLD_SLIPS ? 3 : 1);
                }

                #region CHECK ANYTHING PROCESSED

                // E500 is added only when no slip was produced and no other error already explains
                // why.
                if (lReturn.Count == 0 && _data.dtErrors.Rows.Count == 0)
                {
                    _data.WriteError("E500 No record match");
                }

                #endregion
            }
            // Generic error handling
            catch (Exception ex)
            {
                // A failure while a record update was open rolls back the SQL work first.
                if (_data.TRANS_STARTED) _data.sqlInterface.SqlRollBack();

                _data.WriteError("M900 Pick.Print: Exception - " + ex.Message.ToString());
                _data.WriteError("M901 Stack Trace: " + ex.StackTrace);

                // If this run set the header ACTIVE and the buffer still points at a record
                // flagged Y, the flag is cleared. Otherwise later runs would keep rejecting the
                // transfer with E104.
                if (_data.CHANGED_ACTIVE_FALG && _data.sawathea.RECNUM > 0
                    && _data.sawathea.ACTIVE.CompareTo("Y") == 0)
                {
                    _data.sawathea.Reread();
                    _data.sawathea.ACTIVE = "N";
                    _data.sawathea.Save();
                    _data.sawathea.Unlock();
                }
            }

            // Both the normal and the exception path end here with a copy of the return data set.
            dsReturn = _data.GetReturnDS().Copy();
            return lReturn;
        }

        /// <summary>
        /// Decides whether the header now in sawathea is printed and, if so, claims it by setting
        /// ACTIVE to Y. SELECT carries the result, and STATUS 9 with RECNUM 0 in the buffer tells
        /// Print to stop scanning. It also leaves sawatdet on the first matching line, whose
        /// FROM_WAREHOUSE becomes the first sending warehouse in Print_One_Picking_Slip.
        /// </summary>
        private void Selections()
        {
            SELECT = false;
            // Normal mode accepts header status 1 or 3, and reprints accept only 3. Any other
            // status ends the scan.
            if (!PRINT_OLD_SLIPS) SELECT = (_data.sawathea.STATUS == 1);
            if (!SELECT) SELECT = (_data.sawathea.STATUS == 3);
            if (!SELECT)
            {
                _data.sawathea.RECNUM = 0;
                _data.sawathea.STATUS = 9;
                return;
            }

            // A number below TRANSFER_FROM only skips this header, while one above TRANSFER_TO
            // ends the scan.
            SELECT = (_data.sawathea.TRANSFER_NO.CompareTo(TRANSFER_FROM) >= 0);
            if (!SELECT) return;
            SELECT = (_data.sawathea.TRANSFER_NO.CompareTo(TRANSFER_TO) <= 0);
            if (!SELECT)
            {
                _data.sawathea.RECNUM = 0;
                _data.sawathea.STATUS = 9;
                return;
            }

            // A header with no detail lines is reported as E101 and skipped without ending the
            // scan.
            SELECT = (_data.sawathea.DETAIL_LINES > 0);
            if (!SELECT)
            {
                _data.WriteError("E101 Warehouse Transfer " + _data.sawathea.TRANSFER_NO.TrimEnd() + " has no line");
                return;
            }

            #region CHECK FOR SELECTED LINES

            // Looks for at least one printable line: same transfer, sending warehouse inside the
            // range, line status matching the mode, and either a "/C" comment line or a stock code
            // inside the stock range. Lines are walked on key 4 starting at WAREHOUSE_FROM, and
            // the walk stops at the first hit.
            bool bMatchFound = false;

            _data.sawatdet.Clear();
            _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
            _data.sawatdet.FROM_WAREHOUSE = WAREHOUSE_FROM;

            _data.sawatdet.Find(ref FOUND, GE, 4);
            while (FOUND)
            {
                FOUND = (_data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) == 0);
                if (FOUND) FOUND = (_data.sawatdet.FROM_WAREHOUSE.CompareTo(WAREHOUSE_FROM) >= 0);
                if (FOUND) FOUND = (_data.sawatdet.FROM_WAREHOUSE.CompareTo(WAREHOUSE_TO) <= 0);
                if (!FOUND) break;

                if ((PRINT_OLD_SLIPS && _data.sawatdet.STATUS == 3) ||
                    (!PRINT_OLD_SLIPS && _data.sawatdet.STATUS == 1))
                {
                    // only select comments, or items between the Item range
                    bMatchFound = (_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0);
                    if (!bMatchFound)
                    {
                        bMatchFound = (_data.sawatdet.STOCK_CODE.CompareTo(STOCK_FROM) >= 0);
                        if (bMatchFound) bMatchFound = (_data.sawatdet.STOCK_CODE.CompareTo(STOCK_TO) <= 0);
                    }
                    if (bMatchFound) break;
                }

                _data.sawatdet.Find(ref FOUND, GT, 4);
            }

            SELECT = bMatchFound;

            #endregion

            // When there is nothing to print, E102 is raised only if the returned SAWATHEA table
            // has no row for this transfer yet, and E103 only if that table is still empty.
            if (!SELECT)
            {
                if (_data.SAWATHEA.Rows.Count > 0)
                {
                    if (_data.SAWATHEA.Select("TRANSFER_NO = '" + _data.sawathea.TRANSFER_NO.TrimEnd() + "'").Length == 0)
                    {
                        _data.WriteError("E102 No line to print for Warehouse Transfer " + _data.sawathea.TRANSFER_NO);
                        return;
                    }
                }
                else
                {
                    _data.WriteError("E103 No line to print for Warehouse Transfer " + _data.sawathea.TRANSFER_NO);
                }
                return;
            }

            // Flag transfer active

            _data.sawathea.Reread();

            // The header is read again before its ACTIVE flag is tested, and every path below ends
            // with Unlock. TRANS_STARTED stays raised meanwhile, so the catch in Print rolls back
            // if something fails.
            _data.TRANS_STARTED = true;

            // Y means another run holds this transfer, so it is skipped with E104.
            // CHANGED_ACTIVE_FALG is cleared so that nothing here resets a flag this run did not
            // set.
            if (_data.sawathea.ACTIVE.CompareTo("Y") == 0)
            {
                _data.sawathea.Unlock();
                _data.TRANS_STARTED = false;
                _data.CHANGED_ACTIVE_FALG = false;
                SELECT = false;
                ACTIVE_TRANSFERS = true;
                _data.WriteError("E104 Warehouse Transfer " + _data.sawathea.TRANSFER_NO.TrimEnd() + " was active");
                return;
            }

            // Claims the transfer. CHANGED_ACTIVE_FALG records that this run owns the Y, so
            // Print_One_Picking_Slip or the catch in Print sets it back to N.
            _data.sawathea.ACTIVE = "Y";
            _data.sawathea.Save();
            _data.sawathea.Unlock();

            _data.TRANS_STARTED = false;
            _data.CHANGED_ACTIVE_FALG = true;
        }

        /// <summary>
        /// Columns are added only while the table has none, so repeated Print calls on one instance
        /// keep a single schema.
        /// </summary>
        private void Setup_ExtdetLst()
        {
            if (ExtdetLst.Columns.Count > 0) return;

            ExtdetLst.Columns.Add("Pick_Seq", typeof(decimal));
            ExtdetLst.Columns.Add("Location", typeof(string));
            ExtdetLst.Columns.Add("Stock_Code", typeof(string));
            ExtdetLst.Columns.Add("Line_No", typeof(decimal));
            ExtdetLst.Columns.Add("Record_No", typeof(int));
            ExtdetLst.AcceptChanges();
        }

        #region PROCESS ONE REQUEST

        /// <summary>
        /// Builds and exports one slip per sending warehouse of the selected transfer, looping
        /// while a later warehouse in range still has a printable line. Each pass writes the
        /// header, collects the detail, batch and extra-description rows into dsPick, updates line
        /// statuses in normal mode and calls PrintPickingSlip. At the end the header's ACTIVE flag
        /// is reset. If any line changed, the header also moves to status 3 and its pick dates are
        /// set.
        /// </summary>
        private void Print_One_Picking_Slip()
        {
            bool FROM_WAREHOUSE_CHANGED = false;
            bool SKIP_PRINTED_EXTDET = false;
            int nLargestRecNo = 0;

            do
            // Each different from_warehouse within the warehouse transfer
            {
                // sawatdet was left on the first printable line, either by Selections or by the
                // warehouse search at the bottom of this loop.
                THIS_FROM_WAREHOUSE = _data.sawatdet.FROM_WAREHOUSE;

                // Loads the branch record that supplies the header row's company and address
                // fields.
                _data.Find_Sysbrnch(_data.sawathea.TO_BRANCH);

                #region PICKING REPORT HEADER

                // Clearing dsPick here keeps each exported slip to the rows of one sending
                // warehouse.
                dsPick.Clear();
                WritePickingReportHeader();

                #endregion

                // Location-order state is per slip. The work list, the comment switch and the
                // highest extra-detail record number restart for each sending warehouse.
                if (IN_LOCN_ORDER)
                {
                    ExtdetLst.Clear();
                    SKIP_PRINTED_EXTDET = false;
                    nLargestRecNo = 0;
                }

                #region PICKING REPORT DETAIL LOOP

                LINES_UPDATED = false;
                _data.sawatdet.Clear();
                _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                _data.sawatdet.FROM_WAREHOUSE = THIS_FROM_WAREHOUSE;

                // Walks key 4 from the first line of this transfer and warehouse until either one
                // changes.
                _data.sawatdet.Find(ref FOUND, GE, 4);
                while (FOUND)
                {
                    if (_data.sawatdet.FROM_WAREHOUSE.CompareTo(THIS_FROM_WAREHOUSE) != 0 ||
                        _data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0) break;

                    // The status and stock-range tests apply to every line, including "/C" comment
                    // lines. A comment is therefore printed only when "/C" itself falls inside the
                    // stock range.
                    bool bSkipLine = (PRINT_OLD_SLIPS && _data.sawatdet.STATUS != 3);
                    if (!PRINT_OLD_SLIPS && _data.sawatdet.STATUS != 1) bSkipLine = true;
                    // Between the Item range
                    if (_data.sawatdet.STOCK_CODE.CompareTo(STOCK_FROM) < 0) bSkipLine = true;
                    if (_data.sawatdet.STOCK_CODE.CompareTo(STOCK_TO) > 0) bSkipLine = true;

                    if (!bSkipLine)
                    {
                        if (IN_LOCN_ORDER)
                        {
                            // In location order, comment lines are written straight away only
                            // until the first stock line has been collected. Later comments are
                            // printed after the item they follow, by Print_Following_Comments.
                            if (_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0)
                            {
                                if (!SKIP_PRINTED_EXTDET) WritePickingReportDetail();
                            }
                            else
                            {
                                // A line with nothing allocated is placed by the stock item's
                                // default location and that location's PICK_ORDER. Record_No 0
                                // marks it for a synthesized extra-detail record later.
                                if (_data.sawatdet.QTY_ALLOCATED == 0)
                                {
                                    _data.Find_Samaster(_data.sawatdet.FROM_WAREHOUSE,
                                                        _data.sawatdet.STOCK_CODE);
                                    _data.Find_Salocmas(_data.samaster.WAREHOUSE, _data.samaster.LOCATION);

                                    DataRow crnew = ExtdetLst.NewRow();
                                    crnew["Pick_Seq"] = _data.salocmas.PICK_ORDER;
                                    crnew["Location"] = _data.salocmas.LOCATION;
                                    crnew["Stock_Code"] = _data.sawatdet.STOCK_CODE;
                                    crnew["Line_No"] = _data.sawatdet.LINE_NO;
                                    crnew["Record_No"] = 0;
                                    ExtdetLst.Rows.Add(crnew);
                                }
                                else
                                {
                                    // Scans the line's extra-detail records of type D and tran
                                    // type R, keeping the highest RECNUM seen so that synthesized
                                    // numbers later stay above every real one.
                                    _data.saextdet.Clear();
                                    _data.saextdet.TYPE = "D";
                                    _data.saextdet.TRAN_TYPE = "R";
                                    _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                                    _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;
                                    _data.saextdet.Find(ref FOUND, GE, 1);
                                    while (FOUND)
                                    {
                                        if (_data.saextdet.LINE_NO != _data.sawatdet.LINE_NO ||
                                            _data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) != 0 ||
                                            _data.saextdet.TRAN_TYPE.CompareTo("R") != 0 ||
                                            _data.saextdet.TYPE.CompareTo("D") != 0) break;

                                        if (_data.saextdet.RECNUM > nLargestRecNo) nLargestRecNo = _data.saextdet.RECNUM;

                                        DataRow[] curow = ExtdetLst.Select("Line_No = " + _data.saextdet.LINE_NO.ToString());
                                        if (curow.Length > 0)
                                        {
                                            DataRow creltline = curow[0];

                                            if (_data.saextdet.PICK_SEQ < DataColumnEx.GetInt32(creltline, "Pick_Seq") ||
                                                (_data.saextdet.PICK_SEQ == DataColumnEx.GetInt32(creltline, "Pick_Seq") &&
                                                 _data.saextdet.LOCATION.CompareTo(DataColumnEx.GetString(creltline, "Location")) < 0))
                                            {
                                                creltline["Pick_Seq"] = _data.saextdet.PICK_SEQ;
                                                creltline["Location"] = _data.saextdet.LOCATION;
                                                creltline["Record_No"] = _data.saextdet.RECNUM;
                                                creltline.AcceptChanges();
                                            }
                                        }
                                        else
                                        {
                                            DataRow crnew = ExtdetLst.NewRow();
                                            crnew["Pick_Seq"] = _data.saextdet.PICK_SEQ;
                                            crnew["Location"] = _data.saextdet.LOCATION;
                                            crnew["Stock_Code"] = _data.saextdet.STOCK_CODE;
                                            crnew["Line_No"] = _data.saextdet.LINE_NO;
                                            crnew["Record_No"] = _data.saextdet.RECNUM;
                                            ExtdetLst.Rows.Add(crnew);
                                        }

                                        _data.saextdet.Find(ref FOUND, GT, 1);
                                    }
                                }

                                // From here on, this warehouse's comment lines are no longer
                                // written in the line loop.
                                SKIP_PRINTED_EXTDET = true;
                            }
                        }
                        // Write Details
                        else if (_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0)
                        {
                            WritePickingReportDetail();
                        }
                        else
                        {
                            // saextdet is cleared, so the detail row's batch, location and
                            // extra-detail quantity come out blank; the batch rows written next
                            // carry those values.
                            _data.Find_Samaster(_data.sawatdet.FROM_WAREHOUSE, _data.sawatdet.STOCK_CODE);
                            _data.saextdet.Clear();
                            WritePickingReportDetail();

                            // Write Batches
                            WritePickingReportBatches();

                            // Write extra description property
                            WritePickingReportBodyExtraDesc();
                        }
                    }

                    _data.sawatdet.Find(ref FOUND, GT, 4);
                }

                #endregion

                // Writes the collected lines in pick order, sorted by pick sequence, location,
                // stock code and then line number. Each line is followed by its batch rows, its
                // extra descriptions and any comment lines that come right after it.
                if (IN_LOCN_ORDER)
                {
                    ExtdetLst.DefaultView.Sort = "Pick_Seq, Location, Stock_Code, Line_No";

                    foreach (DataRowView rvPick in ExtdetLst.DefaultView)
                    {
                        _data.Find_Sawatdet(_data.sawathea.TRANSFER_NO,
                            DataColumnEx.GetDecimal(rvPick.Row, "Line_No"));
                        _data.Find_Samaster(_data.sawatdet.FROM_WAREHOUSE, _data.sawatdet.STOCK_CODE);

                        // An unallocated line gets a fresh RECNUM one above the largest seen, a
                        // blank batch and the chosen location. For example, with a largest of 40,
                        // two such lines get 41 and 42.
                        if (DataColumnEx.GetInt32(rvPick.Row, "Record_No") == 0)
                        {
                            nLargestRecNo++;
                            _data.saextdet.Clear();
                            _data.saextdet.RECNUM = nLargestRecNo;
                            _data.saextdet.BATCH = "";
                            _data.saextdet.LOCATION = DataColumnEx.GetString(rvPick.Row, "Location");
                            _data.saextdet.QUANTITY = 0;

                            WritePickingReportDetail();
                            WritePickingReportBatches_NoAllocatedQty();
                        }
                        else
                        {
                            // An allocated line reloads its chosen extra-detail record by RECNUM
                            // on key 0, so the detail row shows that location.
                            // WritePickingReportBatches then lists all of the line's records.
                            _data.saextdet.Clear();
                            _data.saextdet.RECNUM = DataColumnEx.GetInt32(rvPick.Row, "Record_No");
                            _data.saextdet.Find(ref FOUND, EQ, 0);

                            WritePickingReportDetail();
                            WritePickingReportBatches();
                        }

                        WritePickingReportBodyExtraDesc();
                        Print_Following_Comments();
                    }
                }

                #region UPDATE SAWATDET STATUSES

                // WritePickingReportDetail saves statuses without unlocking, so the line buffer is
                // unlocked and TRANS_STARTED cleared once per slip here. The change is remembered
                // for the header update at the end.
                if (LINES_UPDATED)
                {
                    _data.sawatdet.Unlock();
                    _data.TRANS_STARTED = false;

                    if (!(FROM_WAREHOUSE_CHANGED)) FROM_WAREHOUSE_CHANGED = true;
                }

                #endregion

                // Exports the slip built in dsPick before looking for the next sending warehouse.
                PrintPickingSlip();

                #region SET UP TRANSFER FROM WAREHOUSE LOOP

                // Check for another from warehouse
                SELECT = false;

                // Setting LINE_NO to 9999 under the current warehouse makes the GT on key 4 pass
                // this warehouse's lines numbered up to 9999 and land on the next warehouse's
                // lines.
                _data.sawatdet.Clear();
                _data.sawatdet.TRANSFER_NO = _data.sawathea.TRANSFER_NO;
                _data.sawatdet.FROM_WAREHOUSE = THIS_FROM_WAREHOUSE;
                _data.sawatdet.LINE_NO = 9999;

                _data.sawatdet.Find(ref FOUND, GT, 4);
                // Uses the same line test as Selections and stops at the end of the warehouse
                // range or of the transfer. A hit leaves sawatdet on that line and keeps the do
                // loop going.
                while (FOUND)
                {
                    if (_data.sawatdet.FROM_WAREHOUSE.CompareTo(WAREHOUSE_TO) > 0 ||
                        _data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0) break;

                    if ((PRINT_OLD_SLIPS && _data.sawatdet.STATUS == 3) ||
                        (!PRINT_OLD_SLIPS && _data.sawatdet.STATUS == 1))
                    {
                        // only select comments, or items between the Item range
                        SELECT = (_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0);
                        if (!SELECT)
                        {
                            SELECT = (_data.sawatdet.STOCK_CODE.CompareTo(STOCK_FROM) >= 0);
                            if (SELECT) SELECT = (_data.sawatdet.STOCK_CODE.CompareTo(STOCK_TO) <= 0);
                        }
                        if (SELECT) break;
                    }

                    _data.sawatdet.Find(ref FOUND, GT, 4);
                }

                #endregion
            }
            while (SELECT);

            #region PICKING REPORT END REPORT TOTALS

            // If any line moved to status 3, the header does too. It releases ACTIVE, sets
            // FIRST_PICKED only while it still holds the null date, and sets LAST_PICKED to today.
            if (FROM_WAREHOUSE_CHANGED)
            {
                _data.sawathea.Reread();
                _data.TRANS_STARTED = true;

                _data.sawathea.STATUS = 3;
                _data.sawathea.ACTIVE = "N";
                if (_data.sawathea.FIRST_PICKED.CompareTo(_data.NEXUS_NULL_DATE) == 0)
                {
                    _data.sawathea.FIRST_PICKED = DateTime.Now.Date;
                }
                _data.sawathea.LAST_PICKED = DateTime.Now.Date;
                _data.sawathea.Save();
                _data.sawathea.Unlock();
                _data.TRANS_STARTED = false;
                _data.CHANGED_ACTIVE_FALG = false;
            }
            else if (_data.CHANGED_ACTIVE_FALG)
            {
                // Nothing changed, which is always the case for reprints, so only the ACTIVE flag
                // this run set is put back to N.
                _data.sawathea.Reread();
                _data.TRANS_STARTED = true;
                _data.sawathea.ACTIVE = "N";
                _data.sawathea.Save();
                _data.sawathea.Unlock();
                _data.TRANS_STARTED = false;
                _data.CHANGED_ACTIVE_FALG = false;
            }

            #endregion

            // Adds the header to the returned SAWATHEA table, which Selections checks before
            // raising E102.
            _data.sawathea.AddCurrentRowToTable(ref _data.SAWATHEA);
        }

        /// <summary>
        /// Prints the comment lines that directly follow the current line in key-1 order, stopping
        /// at the first stock line or at the end of the transfer. No status, warehouse or
        /// stock-range test is applied to them.
        /// </summary>
        private void Print_Following_Comments()
        {
            _data.sawatdet.Find(ref FOUND, GT, 1);
            while (FOUND)
            {
                if (_data.sawatdet.STOCK_CODE.CompareTo("/C") != 0
                    || _data.sawatdet.TRANSFER_NO.CompareTo(_data.sawathea.TRANSFER_NO) != 0) break;

                WritePickingReportDetail();
                _data.sawatdet.Find(ref FOUND, GT, 1);
            }
        }

        #region GENERIC FUNCTIONS

        /// <summary>
        /// Maps the numeric header status to the text shown on the slip. The decimal is truncated
        /// to int first, and any status other than 1, 3, 7 or 9 shows UNKNOWN.
        /// </summary>
        private string HeaderStatusDesc(decimal nStatus)
        {
            switch ((int)nStatus)
            {
                case 1:
                    return "REQUESTED";

                case 3:
                    return "IN PROGRESS";

                case 7:
                    return "RECEIVED";

                case 9:
                    return "CANCELLED";

                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Returns the warehouse description, or an empty string when the warehouse is not found.
        /// If the sawhouse buffer held no code before the call, it is cleared again afterwards.
        /// </summary>
        private string splGetWHDesc(string sWarehouse)
        {
            string sCode = _data.sawhouse.CODE;
            string sWHDesc = string.Empty;

            if (_data.Find_Sawhouse(sWarehouse))
            {
                sWHDesc = _data.sawhouse.DESCRIPTION;
            }

            if (StringEx.IsBlank(sCode)) _data.sawhouse.Clear();
            else _data.Find_Sawhouse(sWarehouse);

            return sWHDesc;
        }

        /// <summary>
        /// Formats the branch's company number with an "ACN " prefix and groups the digits when the
        /// result has at least 10 characters. Example: "123456789" gives "ACN 123456789", and
        /// spaces inserted at 7 and 11 give "ACN 123 456 789". A blank number gives an empty
        /// string.
        /// </summary>
        private string splGetCompanyNo()
        {
            string sCompanyNo = string.Empty;

            if (!StringEx.IsBlank(_data.sysbrnch.COMPANY_NO))
            {
                sCompanyNo = ("ACN " + _data.sysbrnch.COMPANY_NO.TrimEnd());
                if (sCompanyNo.Length >= 10)
                {
                    sCompanyNo = sCompanyNo.Insert(7, " ");
                    sCompanyNo = sCompanyNo.Insert(11, " ");
                }
            }

            return sCompanyNo;
        }

        /// <summary>
        /// Converts a base quantity by the stock item's CONV_FACTOR and rounds it to
        /// ALT_DEC_PLACES; a factor of zero or less returns the base quantity unchanged. Example:
        /// 12 with factor 0.5 gives 6.
        /// </summary>
        private decimal GetAltUnitQty(decimal nBaseQty)
        {
            decimal nAltUnitQty = nBaseQty;
            if (_data.samaster.CONV_FACTOR > 0)
            {
                nAltUnitQty = nBaseQty * _data.samaster.CONV_FACTOR;
                nAltUnitQty = DecimalEx.Round(nAltUnitQty, (int)_data.samaster.ALT_DEC_PLACES);
            }

            return nAltUnitQty;
        }

        /// <summary>
        /// Returns the description of the brand code from the BRAND descriptions, or an empty
        /// string when the code is not found.
        /// </summary>
        private string splGetBrandDesc(string sBrand)
        {
            string sFind = string.Empty;

            if (_data.Find_Sysdesc("BRAND", sBrand)) sFind = _data.sysdesc.DESCRIPTION;

            return sFind;
        }

        #endregion

        #region WRITE PICKING REPORT METHODS

        /// <summary>
        /// Adds the single header row of the current slip from sawathea, sysbrnch and the sending
        /// warehouse record. It relies on Find_Sysbrnch having run for the header's TO_BRANCH.
        /// </summary>
        private void WritePickingReportHeader()
        {
            DataRow crX = dsPick.Tables["SaPicHeader"].NewRow();

            crX["Branch"] = _data.sawathea.TO_BRANCH;
            crX["Page_No"] = 0;

            crX["User_Heading"] = "WEBIMPORT WAREHOUSE PICKING SLIP PRINT";
            crX["Status_Str"] = HeaderStatusDesc(_data.sawathea.STATUS);
            crX["Old_Slip_Str"] = (PRINT_OLD_SLIPS ? "*** NOTE *** This is a copy of an existing picking slip" : "");
            // The receiving warehouse is looked up here, before the Find_Sawhouse below
            // repositions the buffer on the sending warehouse.
            crX["To_WH_Desc"] = splGetWHDesc(_data.sawathea.TO_WAREHOUSE);

            crX["Company_No"] = splGetCompanyNo();
            crX["From_WH"] = THIS_FROM_WAREHOUSE;

            // When the sending warehouse is not found, its description, name and address columns
            // are left unset.
            if (_data.Find_Sawhouse(THIS_FROM_WAREHOUSE))
            {
                crX["From_WH_Desc"] = _data.sawhouse.DESCRIPTION;
                crX["From_WH_Name"] = _data.sawhouse.NAME;
                crX["From_WH_Addr1"] = _data.sawhouse.ADDRESS1;
                crX["From_WH_Addr2"] = _data.sawhouse.ADDRESS2;
                crX["From_WH_Addr3"] = _data.sawhouse.ADDRESS3;
                crX["From_WH_Pcode"] = _data.sawhouse.POST_CODE;
                crX["From_WH_Suburb"] = _data.sawhouse.SUBURB;
                crX["From_WH_Country"] = _data.sawhouse.COUNTRY;
            }

            crX["Date"] = DateTime.Now.Date;
            crX["Sys_Phone"] = _data.sysbrnch.PHONE1;
            crX["Sys_Company"] = _data.sysbrnch.COMPANY;
            crX["Sys_Add1"] = _data.sysbrnch.ADDRESS1;
            crX["Sys_Add2"] = _data.sysbrnch.ADDRESS2;
            crX["Sys_Add3"] = _data.sysbrnch.ADDRESS3;
            crX["Sys_Suburb"] = _data.sysbrnch.SUBURB;
            crX["Sys_PostCode"] = _data.sysbrnch.POST_CODE;
            crX["Sys_Country"] = _data.sysbrnch.COUNTRY;
            crX["Sys_CompanyNo"] = _data.sysbrnch.COMPANY_NO;

            crX["Transfer_No"] = _data.sawathea.TRANSFER_NO;
            crX["TO_WH"] = _data.sawathea.TO_WAREHOUSE;
            crX["Name"] = _data.sawathea.NAME;
            crX["Address1"] = _data.sawathea.ADDRESS1;
            crX["Address2"] = _data.sawathea.ADDRESS2;
            crX["Address3"] = _data.sawathea.ADDRESS3;
            crX["Suburb"] = _data.sawathea.SUBURB;
            crX["Post_Code"] = _data.sawathea.POST_CODE;
            crX["Country"] = _data.sawathea.COUNTRY;
            crX["Del_Inst1"] = _data.sawathea.DEL_INST1;
            crX["Del_Inst2"] = _data.sawathea.DEL_INST2;
            crX["Reference"] = _data.sawathea.REFERENCE;
            crX["Comment1"] = _data.sawathea.COMMENT1;
            crX["Comment2"] = _data.sawathea.COMMENT2;
            crX["Date_Raised"] = _data.sawathea.DATE_RAISED;
            crX["Status"] = _data.sawathea.STATUS;
            crX["Requested_By"] = _data.sawathea.REQUESTED_BY;

            dsPick.Tables["SaPicHeader"].Rows.Add(crX);
        }

        /// <summary>
        /// Adds one detail row from the current sawatdet line, samaster item and saextdet record,
        /// so callers must position all three first. In normal mode it also sets the line to status
        /// 3 and saves it. In every mode it records the line in the returned SAWATDET table.
        /// </summary>
        private void WritePickingReportDetail()
        {
            DataRow crD;
            crD = dsPick.Tables["SaPicDetails"].NewRow();

            crD["Transfer_No"] = _data.sawatdet.TRANSFER_NO;
            crD["LineNo"] = _data.sawatdet.LINE_NO;
            // Comment lines carry only their description and date; every quantity, price and
            // location column is blanked or zeroed.
            if (_data.sawatdet.STOCK_CODE.CompareTo("/C") == 0)
            {
                crD["Item"] = string.Empty;
                crD["Bracket_Str"] = string.Empty;
                crD["Bracket_Str_S"] = string.Empty;
                crD["Quantity"] = 0;
                crD["Quantity1"] = 0;
                crD["Quantity_S"] = 0;
                crD["Request_Qty"] = 0;
                crD["Outstand_Qty"] = 0;
                crD["Units"] = "";
                for (int ix = 1; ix <= 15; ix++)
                {
                    crD["Price" + ix.ToString()] = 0;
                }
                crD["USER_CATEGORY_1"] = "";
                crD["USER_CATEGORY_2"] = "";
                crD["USER_CATEGORY_3"] = "";
                crD["USER_CATEGORY_4"] = "";
                crD["USER_CATEGORY_5"] = "";
                crD["USER_CATEGORY_6"] = "";
                crD["Weight"] = 0;
                crD["Volume"] = 0;
                crD["On_Hand"] = 0;
                crD["BatchSerial"] = "";
                crD["Locn_Str"] = "";
                crD["Location"] = "";
                crD["SaextdetRecnum"] = 0;
                crD["SaextdetQty"] = 0;
                crD["Brand"] = "";
                crD["Brand_Description"] = "";
            }
            else
            {
                crD["Item"] = _data.sawatdet.STOCK_CODE;
                crD["Bracket_Str"] = "<              >";
                crD["Bracket_Str_S"] = "<              >";
                crD["Quantity"] = _data.sawatdet.QTY_ALLOCATED;
                crD["Quantity1"] = GetAltUnitQty(_data.sawatdet.QTY_ALLOCATED);
                crD["Quantity_S"] = _data.saextdet.QUANTITY;
                crD["Request_Qty"] = _data.sawatdet.QTY_REQUESTED;
                // Outstanding is requested minus allocated, so 10 requested and 4 allocated give
                // 6. Weight is scaled by the requested quantity, while volume is the item's own
                // value.
                crD["Outstand_Qty"] = (_data.sawatdet.QTY_REQUESTED - _data.sawatdet.QTY_ALLOCATED);
                crD["Units"] = _data.samaster.UNITS;
                for (int ix = 1; ix <= 15; ix++)
                {
                    crD["Price" + ix.ToString()] = _data.samaster.PRICES(ix);
                }
                crD["USER_CATEGORY_1"] = _data.samaster.USER_CATEGORY_1;
                crD["USER_CATEGORY_2"] = _data.samaster.USER_CATEGORY_2;
                crD["USER_CATEGORY_3"] = _data.samaster.USER_CATEGORY_3;
                crD["USER_CATEGORY_4"] = _data.samaster.USER_CATEGORY_4;
                crD["USER_CATEGORY_5"] = _data.samaster.USER_CATEGORY_5;
                crD["USER_CATEGORY_6"] = _data.samaster.USER_CATEGORY_6;
                crD["Weight"] = (_data.samaster.WEIGHT * _data.sawatdet.QTY_REQUESTED);
                crD["Volume"] = _data.samaster.VOLUME;
                crD["On_Hand"] = _data.samaster.ON_HAND;
                crD["BatchSerial"] = _data.saextdet.BATCH;
                // The LOCN: label appears only when the extra-detail record has a location.
                crD["Locn_Str"] = (StringEx.IsBlank(_data.saextdet.LOCATION) ? "" : "LOCN:");
                crD["Location"] = _data.saextdet.LOCATION;
                crD["SaextdetRecnum"] = _data.saextdet.RECNUM;
                crD["SaextdetQty"] = _data.saextdet.QUANTITY;
                crD["Brand"] = _data.samaster.BRAND;
                crD["Brand_Description"] = splGetBrandDesc(_data.samaster.BRAND);
            }
            crD["SawatdetRecnum"] = _data.sawatdet.RECNUM;
            crD["Description"] = _data.sawatdet.DESCRIPTION;
            crD["Date_Required"] = _data.sawatdet.DATE_REQUIRED;

            dsPick.Tables["SaPicDetails"].Rows.Add(crD);

            #region SET SAWATDET STATUS TO IN PROGRESS

            // Reprints leave line statuses untouched, so LINES_UPDATED stays false and the header
            // status does not change.
            if (!PRINT_OLD_SLIPS)
            {
                // The line is reread before the save. TRANS_STARTED stays raised until
                // Print_One_Picking_Slip clears it, so an exception in between is rolled back in
                // Print.
                _data.sawatdet.Reread();
                if (!_data.TRANS_STARTED)
                {
                    _data.TRANS_STARTED = true;
                }

                // Set the status regardless of what it has already
                _data.sawatdet.STATUS = 3;
                _data.sawatdet.Save();
                LINES_UPDATED = true;
            }

            #endregion

            _data.sawatdet.AddCurrentRowToTable(ref _data.SAWATDET);
        }

        /// <summary>
        /// Adds batch rows for the current line in one of three forms. With Locns_For_Batches on,
        /// they carry batch and expiry; on multi-location systems, location and quantity only;
        /// otherwise a single zero-quantity row at the item's default location. The first two forms
        /// scan the line's extra-detail records of type D and tran type R.
        /// </summary>
        private void WritePickingReportBatches()
        {
            if (_data.Locns_For_Batches())
            {
                _data.saextdet.Clear();
                _data.saextdet.TYPE = "D";
                _data.saextdet.TRAN_TYPE = "R";
                _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;

                _data.saextdet.Find(ref FOUND, GE, 1);
                while (FOUND)
                {
                    if (_data.saextdet.LINE_NO != _data.sawatdet.LINE_NO ||
                        _data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) != 0 ||
                        _data.saextdet.TRAN_TYPE.CompareTo("R") != 0 ||
                        _data.saextdet.TYPE.CompareTo("D") != 0) break;

                    DataRow crB = dsPick.Tables["SaPicBatches"].NewRow();
                    crB["Transfer_No"] = _data.saextdet.TRAN_NO;
                    crB["LineNo"] = _data.saextdet.LINE_NO;
                    crB["BatchSerial"] = _data.saextdet.BATCH;
                    crB["Description"] = _data.sawatdet.DESCRIPTION;
                    crB["Quantity"] = _data.saextdet.QUANTITY;
                    crB["Batch_Str"] = (StringEx.IsBlank(_data.saextdet.BATCH) ? "" : "B/SRL:");
                    crB["Location"] = _data.saextdet.LOCATION;
                    // A batch with no sabatch record gets the null date as its expiry.
                    if (_data.Find_Sabatch(_data.saextdet.WAREHOUSE, _data.saextdet.STOCK_CODE, _data.saextdet.BATCH))
                    {
                        crB["Expiry"] = _data.sabatch.EXPIRY_DATE;
                    }
                    else
                    {
                        crB["Expiry"] = _data.NEXUS_NULL_DATE;
                    }
                    dsPick.Tables["SaPicBatches"].Rows.Add(crB);

                    _data.saextdet.Find(ref FOUND, GT, 1);
                }
            }
            else if (_data.MULTI_LOCATION)
            {
                _data.saextdet.Clear();
                _data.saextdet.TYPE = "D";
                _data.saextdet.TRAN_TYPE = "R";
                _data.saextdet.TRAN_NO = _data.sawatdet.TRANSFER_NO;
                _data.saextdet.LINE_NO = _data.sawatdet.LINE_NO;

                _data.saextdet.Find(ref FOUND, GE, 1);
                while (FOUND)
                {
                    if (_data.saextdet.LINE_NO != _data.sawatdet.LINE_NO ||
                        _data.saextdet.TRAN_NO.CompareTo(_data.sawatdet.TRANSFER_NO) != 0 ||
                        _data.saextdet.TRAN_TYPE.CompareTo("R") != 0 ||
                        _data.saextdet.TYPE.CompareTo("D") != 0) break;

                    DataRow crB = dsPick.Tables["SaPicBatches"].NewRow();
                    crB["Transfer_No"] = _data.saextdet.TRAN_NO;
                    crB["LineNo"] = _data.saextdet.LINE_NO;
                    crB["BatchSerial"] = "";
                    crB["Description"] = "";
                    crB["Quantity"] = _data.saextdet.QUANTITY;
                    crB["Batch_Str"] = "";
                    crB["Location"] = _data.saextdet.LOCATION;
                    crB["Expiry"] = _data.NEXUS_NULL_DATE;
                    dsPick.Tables["SaPicBatches"].Rows.Add(crB);

                    _data.saextdet.Find(ref FOUND, GT, 1);
                }
            }
            else
            {
                DataRow crB = dsPick.Tables["SaPicBatches"].NewRow();
                crB["Transfer_No"] = _data.sawatdet.TRANSFER_NO;
                crB["LineNo"] = _data.sawatdet.LINE_NO;
                crB["BatchSerial"] = "";
                crB["Description"] = "";
                crB["Quantity"] = 0;
                crB["Batch_Str"] = "";
                crB["Location"] = _data.samaster.LOCATION;
                crB["Expiry"] = _data.NEXUS_NULL_DATE;
                dsPick.Tables["SaPicBatches"].Rows.Add(crB);
            }
        }

        /// <summary>
        /// Writes the batch row for an unallocated line in location order, using zero quantity, no
        /// batch and the location the caller set on saextdet. The description is filled in only
        /// when Locns_For_Batches is on.
        /// </summary>
        private void WritePickingReportBatches_NoAllocatedQty()
        {
            DataRow crB = dsPick.Tables["SaPicBatches"].NewRow();
            crB["Transfer_No"] = _data.sawatdet.TRANSFER_NO;
            crB["LineNo"] = _data.sawatdet.LINE_NO;
            crB["BatchSerial"] = "";
            if (_data.Locns_For_Batches())
            {
                crB["Description"] = _data.sawatdet.DESCRIPTION;
            }
            else
            {
                crB["Description"] = "";
            }
            crB["Quantity"] = 0;
            crB["Batch_Str"] = "";
            crB["Location"] = _data.saextdet.LOCATION;
            crB["Expiry"] = _data.NEXUS_NULL_DATE;
            dsPick.Tables["SaPicBatches"].Rows.Add(crB);
        }

        /// <summary>
        /// Adds the stock item's type S extra description lines to the slip. Only entries whose
        /// USAGE passes StringEx.In for "*" or "3" are kept.
        /// </summary>
        private void WritePickingReportBodyExtraDesc()
        {
            _data.sysexdes.Clear();

            _data.sysexdes.TYPE = "S";
            _data.sysexdes.CODE = _data.sawatdet.STOCK_CODE;

            // The GT on key 1 starts just after the type and code set above, and the loop stops at
            // the first record of another type or code.
            _data.sysexdes.Find(ref FOUND, GT, 1);
            while (FOUND)
            {
                FOUND = (_data.sysexdes.TYPE.CompareTo("S") == 0);
                if (FOUND) FOUND = (_data.sysexdes.CODE.CompareTo(_data.sawatdet.STOCK_CODE) == 0);
                if (!FOUND) break;

                if (StringEx.In("*", _data.sysexdes.USAGE) || StringEx.In("3", _data.sysexdes.USAGE))
                {
                    DataRow drPic = dsPick.Tables["SaPicExtraDesc"].NewRow();
                    DataColumnEx.SetString(drPic, "Transfer_No", _data.sawatdet.TRANSFER_NO);
                    DataColumnEx.SetDecimal(drPic, "LineNo", _data.sawatdet.LINE_NO);
                    DataColumnEx.SetString(drPic, "Extra_Desc", _data.sysexdes.DESCRIPTION);

                    dsPick.Tables["SaPicExtraDesc"].Rows.Add(drPic);
                }

                _data.sysexdes.Find(ref FOUND, GT, 1);
            }
        }

        #endregion

        #endregion

        #endregion

        #region PRINT PICKING REPORT METHODS

        /// <summary>
        /// Chooses the template. A name given to Initialise wins; otherwise the sysforms record for
        /// the default operator, program SAWPCRPT and sequence 0 is used, falling back to SAWPCRPT.
        /// The name is lower-cased and given .frx, so "SAWPCRPT" becomes "sawpcrpt.frx" under
        /// TEMPLATE_PATH. A blank sysforms template also gives that file.
        /// </summary>
        private void SetReportTemplate()
        {
            string sTemplate = string.Empty;

            if (StringEx.IsBlank(_data.TEMPLATE_PASSED))
            {
                _data.sysforms.Clear();
                _data.sysforms.BRANCH = string.Empty;
                _data.sysforms.USER = _data.DEFAULT_OPERATOR;
                _data.sysforms.PROGRAM = "SAWPCRPT";
                _data.sysforms.SEQUENCE = 0;
                _data.sysforms.Find(ref FOUND, EQ, 1);
                sTemplate = (FOUND ? _data.sysforms.TEMPLATE : "SAWPCRPT");
            }
            else
            {
                sTemplate = _data.TEMPLATE_PASSED;
            }

            sTemplate = (StringEx.IsBlank(sTemplate) ? @"sawpcrpt.frx" : (sTemplate.ToLower() + @".frx"));
            sReportTemplate = Path.Combine(_data.TEMPLATE_PATH, sTemplate);
        }

        /// <summary>
        /// Exports the slip in dsPick to the document store under the transfer number. It then
        /// reads the stored document back and appends its bytes to lReturn, one entry per
        /// sending-warehouse slip.
        /// </summary>
        private void PrintPickingSlip()
        {
            // CREATE REPORT
            if (StringEx.IsBlank(sReportTemplate)) SetReportTemplate();
            // The full dsPick data set is handed to the report. It is cleared before each slip's
            // header is written, so it holds only the rows of this slip.
            ETFReportHandler.ETFReportHandler.dsFastReport = dsPick;
            ETFReportHandler.ETFReportHandler.ExportDocumentToDocCentre(sReportTemplate, "SAWPCRPT", string.Empty,
                    1, _data.sDocumentServer, _data.sDocumentDatabase, _data.sDocumentUser, _data.sDocumentPassword, "DOCUMENT_KEY_PLACEHOLDER", 2011.12m,
                    "SA", "", _data.sawathea.TRANSFER_NO, "SYS", "0");

            // The reader is opened with the same server, database and user settings as the export
            // above. GetDocument below asks for program SAWPCRPT and the transfer number, the same
            // pair the export used.
            clsDocumentHandler.clsDocumentHandler dch = new clsDocumentHandler.clsDocumentHandler(_data.sDocumentServer,
                _data.sDocumentDatabase, _data.sDocumentUser, _data.sDocumentPassword, "DOCUMENT_KEY_PLACEHOLDER");

            string sWhoLocked = string.Empty;
            byte[] res1 = dch.GetDocument("SAWPCRPT", _data.sawathea.TRANSFER_NO, ref sWhoLocked, -1);
            lReturn.Add(res1);
        }

        #endregion
    }
}
