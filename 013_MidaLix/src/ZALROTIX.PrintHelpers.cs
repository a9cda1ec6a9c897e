/*
 * Builds print data for stock invoices and credits, and supplies text and number helpers for the
 * printed forms. The table-filling methods add rows to DataSet tables (SaInvDetails, SaCreDetails,
 * SaInvBatches, SaInvExtraDesc) from records read through shared buffers such as ARDETAIL,
 * SAEXTDET and SYSEXDES. Because Find calls move those buffers, call order matters.
 * tblCheckForBatches positions SAEXTDET before writeBatches, and tblCheckForExtraDesc positions
 * SYSEXDES before writeExtraDescriptions. tblAddBoQty reads shipping columns that writeBatches
 * fills. The remaining methods format terms, ageing headings, amounts and registration numbers,
 * convert quantities and prices between base and alternate units, and snap amounts to cent steps.
 */
using System;
using System.Data;

using Brarara;

namespace MidaLix
{
public partial class ZALROTIX
{
        //
        // Below here is logic for the effectivity of the internal freight charges
        //
    /// <summary>
    /// Check if theere are rows in SADetails. If not, it's a hidden free = look for the only ardetails row.
    /// </summary>
    void tblCheckFreight(System.Data.DataSet dsStockInvoice)
    {

        // Acts only when the invoice has no detail rows. In that case the first ARDETAIL line of
        // the current ARTRANS transaction is checked, and if its item is freight a minimal detail
        // row is added so the invoice has a line to print.
        if (dsStockInvoice.Tables["SaInvDetails"].Rows.Count > 0) return;

        Columns columns;

        // FOR FREIGHT CHECKING We rely on the main freight flag to tell us that there
        //              has to be an item we can render
        columns = dataClass.FindARow("SELECT TOP 1 [BRANCH], [TRAN_NO], [LINE_NO], [ITEM] FROM ARDETAIL WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC", ARTRANS.TRAN_NO);

        // FindARow yields an empty Columns when the transaction has no lines, and this count test
        // keeps column 3 from being read in that case.
        bool IsFreightValue = columns.Count > 0;

        // escape for none found
        if (IsFreightValue)
            IsFreightValue = IsFreight(columns.Column(3).AsString());

        if (IsFreightValue)
        {
            // Only branch, tran_no and lineno are filled; every other column of the new row keeps
            // its default value.
            System.Data.DataRow newRow = dsStockInvoice.Tables["SaInvDetails"].NewRow();
            newRow["branch"] = columns.Column(0).AsString();
            newRow["tran_no"] = columns.Column(1).AsString();
            newRow["lineno"] = columns.Column(2).AsDecimal();

            dsStockInvoice.Tables["SaInvDetails"].Rows.Add(newRow);
            // AcceptChanges marks the added row Unchanged, so the table carries no pending changes
            // afterwards.
            dsStockInvoice.Tables["SaInvDetails"].AcceptChanges();
        }
    }

        /// <summary>
        /// Check if there are rows in SaCreDetails. If not, look for a freight only ardetails row.
        /// </summary>
        /// <param name="dsStockCredit"></param>

    void tblCreditCheckFreight(System.Data.DataSet dsStockCredit)
    {
        // Same steps as tblCheckFreight, applied to the SaCreDetails table of the credit dataset.
        if (dsStockCredit.Tables["SaCreDetails"].Rows.Count > 0) return;

        Columns columns;

            // FOR FREIGHT CHECKING We rely on the main freight flag to tell us that there
            //              has to be an item we can render
        columns = dataClass.FindARow("SELECT TOP 1 [BRANCH], [TRAN_NO], [LINE_NO], [ITEM] FROM ARDETAIL WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC", ARTRANS.TRAN_NO);

        bool IsFreightValue = columns.Count > 0;

        // escape for none found
        if (IsFreightValue)
            IsFreightValue = IsFreight(columns.Column(3).AsString());

        if (IsFreightValue)
        {
            System.Data.DataRow newRow = dsStockCredit.Tables["SaCreDetails"].NewRow();
            newRow["branch"] = columns.Column(0).AsString();
            newRow["tran_no"] = columns.Column(1).AsString();
            newRow["lineno"] = columns.Column(2).AsDecimal();

            dsStockCredit.Tables["SaCreDetails"].Rows.Add(newRow);
            dsStockCredit.Tables["SaCreDetails"].AcceptChanges();
        }
    }


    //Makes 'Terms' string on SAINVOICES if Credit Terms are > 0
    private string makeTermsString()
    {
        string sReturn = string.Empty;
        // A deferred transaction prints the name of the period it falls due in; otherwise the
        // customer's day terms are printed.
        if (ARTRANS.DEFER_PERIODS > 0)
        {
            // Example: DR_PERIOD 11, DEFER_PERIODS 2 and PERIODS 12 give 13, which wraps once to
            // 1, so the first period-name column of SYSCONT is read.
            int PeriodIdx = (int)(SYSCONT.DR_PERIOD + ARTRANS.DEFER_PERIODS);

            if (PeriodIdx > SYSCONT.PERIODS)
                PeriodIdx -= (int)SYSCONT.PERIODS;

            return "CURRENT AS AT " + Convert.ToString(SYSCONT[syscont_PERIOD_NAME_1_Ord + PeriodIdx - 1]);
        }
        else
        { 
            // TERMS 0 gives the on-delivery text; TERMS 30 gives "Strictly Nett 30 Days".
            if (ARMASTER.TERMS.Equals(0))
                return "Payment on delivery";
            else
                return "Strictly Nett " + ARMASTER.TERMS.ToString() +
                    " Days";
        }
    }

    /// <summary>
    /// Fills the back-order columns of each SaInvBatches row from matching SAEXTDET records of type
    /// V. It reads shp_alt_qty and shp_base_qty, which writeBatches fills, so it must run after
    /// writeBatches.
    /// </summary>
    void tblAddBoQty(System.Data.DataSet dsStockInvoice)
    {
        // this functino runs after shiporder calcs, obtain the batches added, might be easier to search when going through the table.

            decimal BaseQty = 0.00M;
            int AltQty;

        if (dsStockInvoice.Tables["SaInvBatches"].Rows.Count < 1)
            return;

        foreach (System.Data.DataRow batchLine in dsStockInvoice.Tables["SaInvBatches"].Rows)
        {
            // The buffer is cleared and rekeyed for every batch row, so each row starts its own
            // scan at its own transaction and line.
            SAEXTDET.Clear();
            SAEXTDET.TYPE = "V";
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.TRAN_NO = DataColumnEx.GetString(batchLine, "tran_no"); ;
            SAEXTDET.LINE_NO = DataColumnEx.GetDecimal(batchLine, "lineno"); ;

            bool FOUND = false;

            // The search keeps going only while the record found is of type "V", type "I", and has
            // this batch row's transaction and line number.
            SAEXTDET.Find(ref FOUND, GT, 1);
            if (FOUND)
                FOUND = SAEXTDET.TYPE.Equals("V");
            if (FOUND)
                FOUND = SAEXTDET.TRAN_TYPE.Equals("I");
            if (FOUND)
                FOUND = SAEXTDET.TRAN_NO.TrimEnd(null).Equals(DataColumnEx.GetString(batchLine, "tran_no").TrimEnd(null));
            if (FOUND)
                FOUND = SAEXTDET.LINE_NO.Equals(DataColumnEx.GetDecimal(batchLine, "lineno"));
            while (FOUND)
            {
                // Several SAEXTDET records can share a transaction and line. Only a record whose
                // batch equals this row's batchserial updates the row, and if more than one
                // matches, the last one wins.
                if (SAEXTDET.BATCH.TrimEnd(null).Equals(DataColumnEx.GetString(batchLine, "batchserial").TrimEnd(null)))
                {
                    // The back-order quantity shown is rounded to the base decimal places, while
                    // the combined and extended values below are computed from the unrounded
                    // quantity.
                    batchLine["batchboqty"] = DecimalEx.Round(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES);

                    // The conversion factor comes from the ARDETAIL buffer as currently loaded,
                    // not from the batch row. getCombinedQty_R also returns the whole alternate
                    // units and the base remainder through AltQty and BaseQty.
                    batchLine["bo_qty_comb"] = getCombinedQty_R(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR,out AltQty, out BaseQty);
                    batchLine["bo_alt_qty"] = AltQty; ;

                    batchLine["bo_base_qty"] = BaseQty;
                    // The casts unbox the stored values, so shp_alt_qty must hold an int and
                    // shp_base_qty a decimal, as writeBatches stores them.
                    batchLine["bo_qty_extn"] = getExtendedQty_E(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, (int)batchLine["shp_alt_qty"], (decimal)batchLine["shp_base_qty"]);
                }
                SAEXTDET.Find(ref FOUND, GT, 1);
                if (FOUND)
                    FOUND = SAEXTDET.TYPE.Equals("V");
                if (FOUND)
                    FOUND = SAEXTDET.TRAN_TYPE.Equals("I");
                if (FOUND)
                    FOUND = SAEXTDET.TRAN_NO.TrimEnd(null).Equals(DataColumnEx.GetString(batchLine, "tran_no").TrimEnd(null));
                if (FOUND)
                    FOUND = SAEXTDET.LINE_NO.Equals(DataColumnEx.GetDecimal(batchLine, "lineno"));
            }
        }
    }

    // One place for logic with batch serial numbers
    //
    //          tblCheckForBatches 
    //          writeBatches 
    //
    // Internal use only

    bool tblCheckForBatches(System.Data.DataSet dsStockInvoice)
    {
        // Returns false without searching when the item is not type U, its allocation method is A
        // and the line is not serial-tracked; every other combination goes on to look for SAEXTDET
        // records.
        if (!SAMASTER.TYPE.Equals("U") &&
            (SAMASTER.ALLOC_METHOD.Equals("A") && !ARDETAIL.L_SRL.Equals("Y"))
            )
        {
            return false;
        }

        SAEXTDET.Clear();

        // Serial lines are stored under type S and all others under D. The same choice is repeated
        // in each key test below and in writeBatches.
        SAEXTDET.TYPE = ARDETAIL.L_SRL.Equals("Y") ? "S" : "D";
        SAEXTDET.TRAN_TYPE = "I";
        SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
        SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;

        bool FOUND = false;
        // On success the SAEXTDET buffer is left on the first record of this line, and
        // writeBatches uses that record as its starting point without searching again.
        SAEXTDET.Find(ref FOUND, GT, 1);
        if (FOUND)
            FOUND = SAEXTDET.TYPE.Equals(ARDETAIL.L_SRL.Equals("Y") ? "S" : "D");
        if (FOUND)
            FOUND = SAEXTDET.TRAN_TYPE.Equals("I");
        if (FOUND)
            FOUND = SAEXTDET.TRAN_NO.Equals(ARDETAIL.TRAN_NO);
        if (FOUND)
            FOUND = SAEXTDET.LINE_NO.Equals(ARDETAIL.LINE_NO);

        return FOUND;
    }

    /// <summary>
    /// Adds one SaInvBatches row per SAEXTDET record of the current ARDETAIL line. The first pass
    /// writes whatever the buffer holds, so call this only after tblCheckForBatches returned true.
    /// </summary>
    void writeBatches(System.Data.DataSet dsStockInvoice)
    {

        decimal BaseQty = 0.00M;
        int AltQty;
        bool FOUND = true;

        while (true)
        {
            // Loads SABATCH for this warehouse, item and batch so that its description and expiry
            // can be copied into the row.
            FindSabatch(ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, SAEXTDET.BATCH);

            System.Data.DataRow batchLine = dsStockInvoice.Tables["SaInvBatches"].NewRow();

            batchLine["tran_no"] = ARDETAIL.TRAN_NO;
            batchLine["lineno"] = ARDETAIL.LINE_NO;

            batchLine["batchserial"] = SAEXTDET.BATCH;
            batchLine["description"] = SABATCH.DESCRIPTION;
            batchLine["expiry"] = SABATCH.EXPIRY_DATE;
            batchLine["subline"] = SAEXTDET.SUB_LINE;
            batchLine["batchboqty"] = 0;
            
            // The printed quantity is rounded to the item's base decimal places.
            batchLine["quantity"] = DecimalEx.Round(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES);
            
            batchLine["location"] = SAEXTDET.LOCATION;

            batchLine["stype"] = SAEXTDET.TYPE;

            batchLine["warehouse"] = ARDETAIL.WAREHOUSE;
            batchLine["item"] = ARDETAIL.ITEM;

            // non printable calcs
            batchLine["shp_qty_comb"] = getCombinedQty_R(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, out AltQty, out BaseQty);
            // AltQty and BaseQty were just set by getCombinedQty_R, which splits the record's
            // quantity into whole alternate units and a base remainder.
            batchLine["shp_alt_qty"] = AltQty; ;
            batchLine["shp_base_qty"] = BaseQty;
            // The extended text takes its numbers from the split just stored and uses the line's
            // shipped plus back-ordered total only for its sign test. tblAddBoQty later reads
            // these same two columns.
            batchLine["shp_qty_extn"] = getExtendedQty_E(ARDETAIL.QUANTITY + ARDETAIL.BO_QTY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, (int)batchLine["shp_alt_qty"], (decimal)batchLine["shp_base_qty"]);

            // This replaces the stype copied from SAEXTDET.TYPE above with the S or D choice; the
            // two agree for every record the key tests let through.
            batchLine["stype"] = ARDETAIL.L_SRL.Equals("Y") ? "S" : "D";

            // ToShortDateString formats the date with the current culture's short pattern.
            batchLine["expirystr"] = SABATCH.EXPIRY_DATE.ToShortDateString();

            
            dsStockInvoice.Tables["SaInvBatches"].Rows.Add(batchLine);

            // Moves to the next record and stops once any key field differs, so the loop always
            // writes at least one row.
            SAEXTDET.Find(ref FOUND, GT, 1);
            if (FOUND)
                FOUND = SAEXTDET.TYPE.Equals(ARDETAIL.L_SRL.Equals("Y") ? "S" : "D");
            if (FOUND)
                FOUND = SAEXTDET.TRAN_TYPE.Equals("I");
            if (FOUND)
                FOUND = SAEXTDET.TRAN_NO.Equals(ARDETAIL.TRAN_NO);
            if (FOUND)
                FOUND = SAEXTDET.LINE_NO.Equals(ARDETAIL.LINE_NO);

            if (!FOUND)
                break;
        }

        // set a little extra for tables usage. Not quite dataset.acceptchanges = true;
        dsStockInvoice.Tables["SaInvExtraDesc"].AcceptChanges();


    }

    // Extra descriptions of the item with usage 1 or *
    //
    // Internally used
    void writeExtraDescriptions(System.Data.DataSet dsStockInvoice)
    {
        // FOUND starts true, so the SYSEXDES record left by tblCheckForExtraDesc is written first
        // without a search. Call this only after that method returned true.
        bool FOUND = true;
        while (true)
        {
            if (FOUND)
            {
                System.Data.DataRow uneeda = dsStockInvoice.Tables["SaInvExtraDesc"].NewRow();
                // dummy header records need the tran no and the line no for matching
                uneeda["tran_no"] = ARDETAIL.TRAN_NO;
                uneeda["lineno"] = ARDETAIL.LINE_NO;
                uneeda["extra_desc"] = SYSEXDES.DESCRIPTION;
                dsStockInvoice.Tables["SaInvExtraDesc"].Rows.Add(uneeda);
                
            }
            SYSEXDES.Find(ref FOUND, GT, 1);
            if (!FOUND)
                break;

            // Reaching a record that is not type S or belongs to another item ends the loop.
            FOUND = SYSEXDES.TYPE.Equals("S");
            if (FOUND)
                FOUND = SYSEXDES.CODE.TrimEnd(null).Equals(ARDETAIL.ITEM.TrimEnd(null));
            if (!FOUND)
                break;

            // Usage decides only whether the next pass writes the record; records with other
            // usages are skipped and the scan goes on. Example: after the first record, usages '2'
            // then '12' give a row for '12' only.
            FOUND = SYSEXDES.USAGE.TrimEnd(null).Equals("*");
            if (!FOUND)
                FOUND = SYSEXDES.USAGE.Contains("1");
        }

        // set a little extra for tables usage. Not quite dataset.acceptchanges = true;
        dsStockInvoice.Tables["SaInvExtraDesc"].AcceptChanges();

    }

    // tblCheckForExtraDesc
    //
    // Internal use only
    bool tblCheckForExtraDesc(System.Data.DataSet dsStockInvoice)
    {
        bool FOUND = false;
        // Lines with SUPP_SA_EXTRA set to Y never print extra descriptions.
        if (ARDETAIL.SUPP_SA_EXTRA.Equals("Y"))
            return false;

        SYSEXDES.Clear();

        // The buffer is keyed to type S and this item, and Find is repeated with the same
        // arguments until a record outside that key comes back.
        SYSEXDES.TYPE = "S";
        SYSEXDES.CODE = ARDETAIL.ITEM;

        while (true)
        {
            SYSEXDES.Find(ref FOUND, GT, 1);

            // The && chain leaves FOUND false after a failed Find without reading the buffer's
            // fields.
            FOUND = FOUND && SYSEXDES.TYPE.Equals("S");
            FOUND = FOUND && SYSEXDES.CODE.TrimEnd(null).Equals(ARDETAIL.ITEM.TrimEnd(null));

            if (!FOUND)
                break;

            // Stops at the first record whose usage is '*' or contains '1', leaving the buffer on
            // it for writeExtraDescriptions; records with other usages are passed over.
            FOUND = SYSEXDES.USAGE.TrimEnd(null).Equals("*");
            if (FOUND)
                break;
                FOUND = SYSEXDES.USAGE.Contains("1");
            if (FOUND)
                break;
        }
        // False when the item has no record with a qualifying usage.
        return FOUND;
    }



//--------------------------------------
//--------------------------------------
        // This function is used to find an Saextdet record by its record number and keep
        // its pick sequence and location
    void getSaextdetRecord(int iRecnum)
	{
			// Looks up SAEXTDET by record number with index 0 and stores its pick sequence and
			// location in the members sPickSeq and sLocation. Both are emptied when nothing is
			// found, so values from an earlier call never remain.
			SAEXTDET.Clear();

			SAEXTDET.RECNUM = iRecnum;
				
            SAEXTDET.Find(ref FOUND, EQ, 0);

            if (FOUND)
            {
                sPickSeq= SAEXTDET.PICK_SEQ.ToString();
                sLocation = SAEXTDET.LOCATION ;
            }
            else
            {
                sPickSeq= string.Empty;
                sLocation = string.Empty;
            }

            }

        private string getBrandDesc()
        {
            // Empty when no BRAND description exists for the item's brand; otherwise the
            // description with trailing spaces removed.
            if (!FindSysdesc("BRAND", SAMASTER.BRAND))
                return string.Empty;
            else
                return SYSDESC.DESCRIPTION.TrimEnd(null);
        }

//      Generic functions

        /// <summary>
        /// Makes up the code below (line 4) of terms invoices.
        /// </summary>
        /// <returns></returns>
        private string sGetPostalString() {
            // The three ARMASTER fields are joined with single spaces and are not trimmed, so any
            // padding in them stays in the text.
            return ARMASTER.SUBURB +
                          " " + ARMASTER.COUNTRY +
                          " " + ARMASTER.POST_CODE;
        }



        private decimal calcOpenTranVal()
    {
        // The command is set up on the first call only, detected by its empty CommandText, and
        // reused afterwards. Only the parameter value, connection and transaction are refreshed on
        // each call.
        if (SqlCommandCalcOpenTranVal.CommandText == "")
        {
            SqlCommandCalcOpenTranVal.CommandType = CommandType.Text;
            SqlCommandCalcOpenTranVal.CommandText = SQLCalcOpenTranVal;

            SqlCommandCalcOpenTranVal.Parameters.Clear();
            SqlCommandCalcOpenTranVal.Parameters.Add("@CentralDebtor", SqlDbType.VarChar, 10).Value = "";
        }

        // The customer's code, with trailing spaces removed, is bound to @CentralDebtor before
        // every execution.
        SqlCommandCalcOpenTranVal.Parameters[0].Value = ARMASTER.CODE.TrimEnd(null);

        SqlCommandCalcOpenTranVal.Connection = dataClass.sqlInterface.dbConnection;
        // SqlClient rejects a command on a connection with a pending local transaction unless the
        // command's Transaction is set, so the open transaction is attached here.
        if (dataClass.sqlInterface.inSqlTransaction)
            SqlCommandCalcOpenTranVal.Transaction = dataClass.sqlInterface.dbSqlTran;

        object t = SqlCommandCalcOpenTranVal.ExecuteScalar();

        // ExecuteScalar gives null when no row comes back and DBNull for a SQL NULL, and both give
        // 0. Any other result is unboxed, so the query must return a decimal value.
        if (t != null && t != DBNull.Value)
            return (decimal)t;
        else
            return 0.00M;
    }

        string splGetCompanyNo()
        {
            // Blank when the branch has no COMPANY; otherwise the company number is prefixed and
            // grouped. Example: COMPANY_NO 123456789 gives 'ACN 123456789', then 'ACN 123 456789',
            // then 'ACN 123 456 789'.
            if (SYSBRNCH.COMPANY.Equals(string.Empty))
                return string.Empty;
            else 
            { 
                string sCompyNo = "ACN " + SYSBRNCH.COMPANY_NO;
                if (sCompyNo.Length > 7)
                {
                    sCompyNo = sCompyNo.Insert(7, " ");
                    // Index 11 already counts the space added by the first insert.
                    sCompyNo = sCompyNo.Insert(11, " ");
                }

                return  sCompyNo;
            }
        }


           private decimal splGetAcctBalance()
            {
                decimal dcAmount = 0.00M;
                if (ARMASTER.INV_PRT_BALANCE.Equals("I"))
                    dcAmount = ARMASTER.TOTAL_DUE + calcOpenTranVal();
                else if (ARMASTER.INV_PRT_BALANCE.Equals("E"))
                    dcAmount = ARMASTER.TOTAL_DUE;

                return dcAmount;
            }

//--------------------------------------
//--------------------------------------

           decimal splGet_GB_INV_DISC_P()
           {
               string sDecimal = string.Empty;
               string sTradeDesc = splGetTtermsDesc();
               // Takes the text before the first '%' in the trading terms description as the
               // discount percent. Example: '2.5% 30 DAYS' gives 2.5. No '%', or a '%' at the very
               // start, gives 0, and non-numeric text before the '%' makes Convert.ToDecimal
               // throw.
               int iIndex = sTradeDesc.IndexOf("%");

               if (iIndex > 0)
                   sDecimal = sTradeDesc.Substring(0, iIndex);
               
                  return sDecimal.Trim().Equals(string.Empty) ? decimal.Zero : Convert.ToDecimal(sDecimal);
               

           }

           decimal splGet_GB_INV_DISC(decimal dcTermsPercent)
           {
               // Example: 2.5 percent of NETT 400.00 is 10.00. The result is not rounded.
               return dcTermsPercent * ARTRANS.NETT / 100;
           }

           DateTime splGet_GB_INV_DUE()
           {
               int i = 0;
               // Reads the number just before 'DAYS' in the upper-cased terms description and adds
               // that many days to DATE_RAISED. Example: in '2.5% 30 DAYS', DAYS is at index 8,
               // the text is cut to '2.5% 30', and the scan collects '30'.
               string sTradeDesc = splGetTtermsDesc().ToUpper();
               string sDueDays = string.Empty;
               
               int iIndex = sTradeDesc.IndexOf("DAYS");

               // The cut also drops the single character just before DAYS. DAYS at index 0 or 1,
               // or not found, gives 0 days, so the due date equals DATE_RAISED.
               if (iIndex > 1)
                   sTradeDesc = sTradeDesc.Substring(0, iIndex - 1);
               else
                   sTradeDesc = string.Empty;

               i = sTradeDesc.Length;

               // Walks backward from the end and prepends characters until whitespace is met, so
               // only the last word is kept.
               while (i > 0)
               {
                   i--;
                   if (sTradeDesc.Substring(i, 1).TrimEnd(null).Equals(string.Empty) )
                   {
                       break;
                   }
                   sDueDays = sDueDays.Insert(0, sTradeDesc.Substring(i, 1));
               }

               int iDays = sDueDays.Equals(string.Empty) ? 0 : Convert.ToInt32(sDueDays);

               return ARTRANS.DATE_RAISED.AddDays(iDays);
           }

        // Ageing period headings

        string splGetOver1Str(int iAgeingPeriod)
        {
            // sReturn is not declared here, so it is a class member shared and overwritten by
            // these heading methods. A period under 10 gets a leading space and the number is
            // padded to 3 characters: 7 gives ' 7 DAYS' and 30 gives '30 DAYS'.
            sReturn = iAgeingPeriod.ToString();
            if (iAgeingPeriod < 10)
                sReturn = sReturn.Insert(0," ");
            sReturn = sReturn.PadRight(3);
            return sReturn + "DAYS";
        }

        string splGetOver2Str(int iAgeingPeriod)
        {
            // Twice the period: 30 gives '60 DAYS'.
            sReturn = (iAgeingPeriod * 2).ToString();
            if ((iAgeingPeriod*2) < 10)
                sReturn = sReturn.Insert(0, " ");
            sReturn = sReturn.PadRight(3);
            return sReturn + "DAYS";
        }

        string splGetOver3Str(int iAgeingPeriod, string sPlus)
        {
            // Three times the period, with sPlus before DAYS: 30 with '+' gives '90 +DAYS'. A
            // three-digit result fills the width, so 40 gives '120+DAYS'.
            sReturn = (iAgeingPeriod * 3).ToString();
            if ((iAgeingPeriod * 3) < 10)
                sReturn = sReturn.Insert(0, " ");
            sReturn = sReturn.PadRight(3);
            return sReturn + sPlus + "DAYS";
        }

        string splGetOver4Str(int iAgeingPeriod)
        {
            // Four times the period, right-aligned in 3 characters and then padded to 4: 2 gives '
            // 8 DAYS', 15 gives ' 60 DAYS' and 30 gives '120 DAYS'.
            sReturn = (iAgeingPeriod * 4).ToString();
            if ((iAgeingPeriod * 4) < 10)
                sReturn = sReturn.Insert(0, " ");
            if ((iAgeingPeriod * 4) < 100)
                sReturn = sReturn.Insert(0, " ");
            sReturn = sReturn.PadRight(4);

            return sReturn + "DAYS";
        }

        // These return an empty heading for a 30 day ageing period

        string splGetOver1Str1(int iAgeingPeriod)
        {
            // Any period other than 30, including 0, is formatted exactly as in splGetOver1Str.
            if (!iAgeingPeriod.Equals(30))
            {
                sReturn = iAgeingPeriod.ToString();
                if (iAgeingPeriod < 10)
                    sReturn = sReturn.Insert(0, " ");
                sReturn = sReturn.PadRight(3);
                return sReturn + "DAYS";
            }
            else
                return string.Empty;
        }

        string splGetOver2Str1(int iAgeingPeriod)
        {
            if (!iAgeingPeriod.Equals(30))
            {
                sReturn = (iAgeingPeriod * 2).ToString();
                if ((iAgeingPeriod * 2) < 10)
                    sReturn = sReturn.Insert(0, " ");
                sReturn = sReturn.PadRight(3);
                return sReturn + "DAYS";
            }
            else
                return string.Empty;
        }

        string splGetOver3Str1(int iAgeingPeriod, string sPlus)
        {
            if (!iAgeingPeriod.Equals(30))
            {
                sReturn = (iAgeingPeriod * 3).ToString();
                if ((iAgeingPeriod * 3) < 10)
                    sReturn = sReturn.Insert(0, " ");
                sReturn = sReturn.PadRight(3);
                return sReturn + sPlus + "DAYS";
            }
            else
                return string.Empty;
        }

        string splGetOver4Str1(int iAgeingPeriod)
        {
            if (!iAgeingPeriod.Equals(30))
            {
                sReturn = (iAgeingPeriod * 4).ToString();
                if ((iAgeingPeriod * 4) < 10)
                    sReturn = sReturn.Insert(0, " ");
                if ((iAgeingPeriod * 4) < 100)
                    sReturn = sReturn.Insert(0, " ");
                sReturn = sReturn.PadRight(4);

                return sReturn + "DAYS";
            }
            else
                return string.Empty;
        }


        /// <summary>
        /// Total of the ageing amounts, formatted with CR for a credit balance
        /// </summary>
        /// <returns></returns>
        private string splGetAmountStr()
        {
            // The five ageing buckets are summed and the absolute value is truncated to 2 places.
            // Example: -1234.567 gives '1234.56CR', padded on the left to 11 characters. The local
            // sReturn hides the class member of the same name.
            decimal dcAmount = ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30 + ARMASTER.CURRENT;

            string sReturn = FormatDecimalPlaces((Math.Abs(dcAmount)).ToString(), 2);

                if (dcAmount < 0)
                    sReturn = (sReturn + "CR").PadLeft(11);
                else
                    sReturn = sReturn.PadLeft(11);

            return sReturn;
        }

       string splGetFormatAmount3(decimal dcAmount)
        {
            // Uses the same truncating format, but a trailing '-' marks negatives and the width is
            // 10: -5.5 gives '     5.50-'.
            string sReturn = FormatDecimalPlaces((Math.Abs(dcAmount)).ToString(), 2);

                if (dcAmount < 0)
                    sReturn = (sReturn + "-").PadLeft(10);
                else
                    sReturn = sReturn.PadLeft(10);
            return sReturn;
        }


        /// <summary>
        /// Trading terms description of the transaction, or else of the customer
        /// </summary>
        /// <returns></returns>
        string splGetTtermsDesc()
            {
                string sReturn = string.Empty;

                // The terms code comes from ARTRANS and falls back to ARMASTER when blank. Each
                // matching SYSVARS VALUE holds a 2-character code followed by up to 20 characters
                // of description. Example: VALUE 'AB2.5% 30 DAYS' matches code 'AB' and returns
                // '2.5% 30 DAYS'; no match returns an empty string.
                string sTradingTerms = ARTRANS.TRADING_TERMS.Trim();

                if (sTradingTerms.Equals(string.Empty))
                    sTradingTerms = ARMASTER.TRADING_TERMS.Trim();

                SYSVARS.Clear();
				
                SYSVARS.NAME = "TTERMS-CODE";

                while (true)
                {
                    SYSVARS.Find(ref FOUND, GT, 1);

                    // The scan ends at the first record whose name does not start with
                    // TTERMS-CODE.
                    if (FOUND)
                        FOUND = SYSVARS.NAME.Substring(0,11).CompareTo("TTERMS-CODE") == 0;
                    
                    if (!FOUND)
                        break;

                    if (SYSVARS.VALUE.Substring(0,2).CompareTo(sTradingTerms) == 0)
                    {
                        // PadRight(22) keeps Substring(2, 20) in range for short values.
                        sReturn = SYSVARS.VALUE.PadRight(22).Substring(2, 20).Trim();
                        break;
                    }
                }
                return sReturn;
            }


        decimal splGetTaxLocal(int iDecimalPlaces)
        {
            // Converts to local currency by dividing by INVOICE_RATE and rounding to the given
            // places; a rate of 0 throws DivideByZeroException.
            return DecimalEx.Round(ARTRANS.TAX / ARTRANS.INVOICE_RATE, iDecimalPlaces);
        }

        decimal splGetBeforeTaxLocal(int iDecimalPlaces)
        {
            // The before-tax amount is GROSS less DISCOUNT, converted the same way.
            return DecimalEx.Round((ARTRANS.GROSS - ARTRANS.DISCOUNT) / ARTRANS.INVOICE_RATE, iDecimalPlaces);
        }

        decimal splGetAfterTaxLocal(int iDecimalPlaces)
        {
            return DecimalEx.Round(ARTRANS.NETT / ARTRANS.INVOICE_RATE, iDecimalPlaces);
        }

        string splGetGSTRego()
            
        {  
            // Blank when the branch has no REGISTRATION1.
            if (SYSBRNCH.REGISTRATION1.Equals(string.Empty))
                return string.Empty;
            else
                return "ABN " + SYSBRNCH.REGISTRATION1;
        }

        decimal splGetAltUnitQty(decimal dcQuantity)
		{
            // Without a conversion factor the quantity is only rounded to the base decimal places.
            // Example: 3 with factor 12 gives 36, rounded to ALT_DEC_PLACES.
            int Dp = (int)SAMASTER.DECIMAL_PLACES;

            // When a conversion factor is set, the quantity is multiplied by the factor and
            // rounded to the alternate decimal places.
            if (ARDETAIL.CONV_FACTOR > 0)
			{
                dcQuantity = dcQuantity * ARDETAIL.CONV_FACTOR;
                Dp = (int)SAMASTER.ALT_DEC_PLACES;
			}
            dcQuantity = DecimalEx.Round(dcQuantity, Dp);
            return dcQuantity;
		}

        string splGetSpecialPriceFlag()
        {
            // PRICE_CODE selects a SAMASTER price column by offset from PRICE1, so code 1 reads
            // PRICE1 and code 3 the third price. The line is flagged SP when its price differs
            // from that level or it carries a discount percent.
            if (Convert.ToDecimal(SAMASTER[(samaster_PRICE1_Ord + ((int)ARMASTER.PRICE_CODE - 1))]).Equals(ARDETAIL.PRICE) &&
               ARDETAIL.DISC_PERCENT.Equals(0))
                return string.Empty;
            else
                return "SP";
        }

        decimal splGetDetailTaxAmount(string sTranType, string sCode, decimal dcLine, int iTaxIndex)
    {
        // 0 when FindSysdttax finds no tax record for this transaction type, code, line and tax
        // index; otherwise the amount from the SYSDTTAX buffer.
        if (!FindSysdttax(sTranType, sCode, dcLine, iTaxIndex))
        {
            return 0.00M;
        }
        return SYSDTTAX.AMOUNT;
    }




    decimal getBasePrice(decimal dcAltPrice)
    {
        // Multiplies the alternate price by SAMASTER.CONV_FACTOR and rounds to 4 places, with
        // halves away from zero. Example: 2.50 with factor 12 gives 30.0000. A factor of 0 returns
        // the price unchanged.
        decimal dcConvFactor = SAMASTER.CONV_FACTOR;
        int Dp = (int)SAMASTER.DECIMAL_PLACES;

        if (dcConvFactor.Equals(0.00M))
            return dcAltPrice;

        decimal dcBasePrice;
        
        dcBasePrice = Math.Round(dcAltPrice * dcConvFactor, 4, MidpointRounding.AwayFromZero);

        return dcBasePrice;
    }

    decimal getBaseQuantity(decimal dcAltQuanity)
    {
        // Divides by the factor and rounds to the base decimal places, so 36 with factor 12 gives
        // 3. A factor of 0 returns the input unchanged.
        decimal dcConvFactor = SAMASTER.CONV_FACTOR;
        int Dp = (int) SAMASTER.DECIMAL_PLACES;

        if (dcConvFactor.Equals(0.00M))
            return dcAltQuanity;

        decimal dcBaseQuantity;

        dcBaseQuantity = Math.Round(dcAltQuanity / dcConvFactor, Dp, MidpointRounding.AwayFromZero);

        return dcBaseQuantity;
    }

    decimal getAltQuantity(decimal dcBaseQuanity)
    {
        // Multiplies by the factor and rounds to ALT_DEC_PLACES, so 3 with factor 12 gives 36, the
        // reverse of getBaseQuantity.
        decimal dcConvFactor = SAMASTER.CONV_FACTOR;
        int Dp = (int)SAMASTER.ALT_DEC_PLACES;

        if (dcConvFactor.Equals(0.00M))
            return dcBaseQuanity;

        decimal dcAltQuantity;

        dcAltQuantity = Math.Round(dcBaseQuanity * dcConvFactor, Dp, MidpointRounding.AwayFromZero);


        return dcAltQuantity;
    }


        // Format decimal places


    public string FormatDecimalPlaces(string sQuantity, int iDecPlaces)
        {
            // The value is truncated, not rounded, to the given decimal places
            // and padded with zeros. Works with dps = 0 too.

            sQuantity = sQuantity.Trim();

            decimal dQuantity;
            // Text that does not parse as a decimal prints the same as a real zero; with 2 places
            // both give '0.00'.
            if (!decimal.TryParse(sQuantity, out dQuantity) || dQuantity == 0)
            {
                sQuantity = "0";
                if (iDecPlaces > 0)
                    sQuantity = sQuantity + "." + "".PadRight(iDecPlaces, '0');
            }
            else
            {
                if (iDecPlaces < 0)
                    iDecPlaces = 0;

                if (iDecPlaces == 0)
                {
                    sQuantity = Decimal.Truncate(dQuantity).ToString();
                }
                else
                {
                    // Scaling up, truncating and scaling back drops the extra digits. Example:
                    // '12.3456' with 2 places gives 1234.56, then 1234, then 12.34.
                    decimal d = dQuantity * (decimal)(Math.Pow(10, iDecPlaces));
                    d = Decimal.Truncate(d) / (decimal)(Math.Pow(10, iDecPlaces));

                    // The fraction keeps its sign, for example -0.5, but removing everything up to
                    // the '.' drops both the sign and the leading zero, leaving '5'.
                    string EL = (d - Decimal.Truncate(d)).ToString();

                    if (EL.IndexOf(".") >= 0)
                        EL = EL.Remove(0, EL.IndexOf(".") + 1);

                    while (EL.Length < iDecPlaces)
                    {
                        EL += "0";
                    }

                    // The sign is added once in front of the whole part, so -1.5 with 2 places
                    // gives '-1.50' and -0.5 gives '-0.50'.
                    sQuantity = (dQuantity < 0 ? "-" : "") + Math.Abs(decimal.Truncate(dQuantity)).ToString() + "." + EL;
                }
            }
            return sQuantity;
        }

        // These are for the calculation of a combined alternate and base qty. 
        // Remember dcConvFactor = SAMASTER.CONV_FACTOR; (Alternate Unit)
        // int Dp = SAMASTER.DECIMAL_PLACES; (Base Unit)

        /// <summary>
        /// Checks that the conv factor gives an alt unit that is a multiple of the base unit
        /// </summary>
        /// <param name="dConvFactor"></param>
        /// <param name="iBaseDecPlaces"></param>
        /// <returns></returns>

        public bool IsMultOfBaseUnit(decimal dConvFactor, int iBaseDecPlaces)
        {
            // i is needed to check  if the conv factor gives an alt unit that is a multiple of the
            // base unit    
            if (iBaseDecPlaces < 0)
                iBaseDecPlaces = 0;

            // True when the factor has no more decimals than the base unit allows. Example: factor
            // 2.5 with 0 base places compares 2.5 with 2 and gives false; with 1 place, 25 equals
            // 25 and gives true.
            int i = (int) Math.Pow(10, iBaseDecPlaces);

            return (dConvFactor * i) == Decimal.Truncate(dConvFactor * i);
        }


        
        public void getAltBaseQty(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvFactor, out int iAltQty, out decimal dBaseQty)
        {
            // Now we do the calculations to work out iAlt and dBase.
            // step 1. check to ensure conv. fac. > 0
            // step 2. check that the alt unit is a multiple of the base unit

        if(dConvFactor > 0 && IsMultOfBaseUnit(dConvFactor, iBaseDecPlaces))
        { 
            // Whole alternate units come from truncating the total over the factor, and the rest
            // stays in base units, truncated to the base places. Example: 30 with factor 12 and 0
            // places gives 2 and 6.
            iAltQty = (int)Decimal.Truncate( dBaseQtyTotal / dConvFactor );

            dBaseQty = Convert.ToDecimal(FormatDecimalPlaces(((dBaseQtyTotal - iAltQty * dConvFactor)).ToString(), iBaseDecPlaces));
        }
        else
        { 
            // Without a usable factor everything stays in base units and the alternate count is 0.
            iAltQty = 0;
            
            dBaseQty = Convert.ToDecimal(FormatDecimalPlaces(dBaseQtyTotal.ToString(), iBaseDecPlaces));
        }
    }

    public string getCombinedQty_E(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvFactor, int iAltQty, decimal dBaseQty)
    {
        string sCombDispStr;
        // Builds 'alt+base', for example '2+6'. The base part is printed without its sign, so the
        // sign sits on the alternate count; when that count is 0 and the total is negative, a '-'
        // is written before it, so -5 with factor 12 gives '-0+5'.
        if (dConvFactor > 0 && IsMultOfBaseUnit(dConvFactor, iBaseDecPlaces) )
        {
            if (dBaseQtyTotal < 0 && iAltQty == 0)
                sCombDispStr = "-" + iAltQty.ToString() ;
            else
                sCombDispStr = iAltQty.ToString(); ;

            sCombDispStr = sCombDispStr + "+" + FormatDecimalPlaces(Math.Abs(dBaseQty).ToString(), iBaseDecPlaces);
        }
        else
        {
            // Without a usable factor only the base quantity is printed, with no '+'.
            sCombDispStr = FormatDecimalPlaces(dBaseQty.ToString(), iBaseDecPlaces);
        }
        return sCombDispStr;
    }

    public string getCombinedQty_R(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvFactor, out int iAltQty, out decimal dBaseQty)
    {
        // getAltBaseQty fills the out values first and the text is then built from them, so
        // callers get both the text and the split.
        getAltBaseQty(dBaseQtyTotal, iBaseDecPlaces, dConvFactor, out iAltQty, out dBaseQty);

        return getCombinedQty_E(dBaseQtyTotal, iBaseDecPlaces, dConvFactor, iAltQty, dBaseQty);
    }

    public string getExtendedQty_E(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvfactor, int iAltQty, decimal dBaseQty)
    {
        // Uses SAMASTER.UNITS and ALT_UNITS as the unit names.
        return getExtendedQty_E(dBaseQtyTotal, iBaseDecPlaces, dConvfactor, iAltQty, dBaseQty, SAMASTER.UNITS, SAMASTER.ALT_UNITS);
    }

    public string getExtendedQty_E(decimal dBaseQtyTotal, int iBaseDecPlaces, decimal dConvfactor, int iAltQty, decimal dBaseQty, string sBaseUnits, string sAltUnits )
    {
        string s;

        s = getCombinedQty_E(dBaseQtyTotal, iBaseDecPlaces, dConvfactor, iAltQty, dBaseQty );

        // Example: '2+6' with alternate unit CTN and base unit EA gives '2 CTN+6 EA'. Text without
        // a '+' gets only the base unit, as in '6 EA'.
        int j = s.IndexOf("+");
        if (j >= 0)
        { 
            s = s.Insert(j, " " + sAltUnits.Trim()); 
            s = s + " " + sBaseUnits.Trim();
        }
        else
        { 
            s = s + " " + sBaseUnits.Trim();
        }
        return s;
    }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sCustomer">Of the invoive or the customer.CUSTOMER DEBTOR in another function</param>
        /// <param name="sCentralCustomer">Often called CentralDebtor</param>
        /// <param name="sCustStockCode"></param>
        /// <returns></returns>
        /// 

    public bool Find_Base_Stock_Code(string sCustomer, string sCentralCustomer, string sCustStockCode)
    {
        // Looks up SACUSSTK by customer and customer stock code with index 4, first for the given
        // customer and then, if different, for the central customer. On true, the SACUSSTK buffer
        // holds the record found.
        SACUSSTK.Clear();

        // Step 1. Customer
        SACUSSTK.CUSTOMER = sCustomer.Trim();
        SACUSSTK.CUST_STOCK_CODE = sCustStockCode.Trim();

        SACUSSTK.Find(ref FOUND, EQ, 4);

        if (FOUND)
            return true;

        // No separate central debtor
        if (sCentralCustomer.TrimEnd(null) == sCustomer.TrimEnd(null)) 
            return false;

        // Step 2. Central Debtor
        SACUSSTK.Clear();
        SACUSSTK.CUSTOMER = sCentralCustomer.Trim();
        SACUSSTK.CUST_STOCK_CODE = sCustStockCode.Trim();

        SACUSSTK.Find(ref FOUND, EQ, 4);
        
        if (FOUND)
            return true;

        return false;
    }

    private decimal Get_Cust_Price_Rounding_Cents()
    {
            // Reads the SA$CUST$PRICE$ROUND setting. A missing record or a value that does not
            // parse gives 0, and a negative value is raised to 0.
            SYSVARS.Clear();
            SYSVARS.NAME = "SA$CUST$PRICE$ROUND";
            SYSVARS.Find(ref FOUND, EQ, 1);
            if (!FOUND)
                return 0.00M;

            decimal dcReturn;

            if (decimal.TryParse(SYSVARS.VALUE.Trim(), out dcReturn))
                return Math.Max(dcReturn, 0.00M);
            
            return 0.00M;
    }

    public decimal RoundToNearestCents(decimal dcAmount, decimal dcCents)
    {
        // First rounds to whole cents, then snaps to the nearest multiple of dcCents when the
        // amount is not already one. Example: 1.23 with 0.05 is 24.6 steps, rounded to 25, giving
        // 1.25. A dcCents of 0 throws DivideByZeroException.
        dcAmount = Math.Round(dcAmount, 2, MidpointRounding.AwayFromZero);

        if ((dcAmount / dcCents) != Decimal.Truncate(dcAmount / dcCents))
        {
            decimal dr = Math.Round((dcAmount / dcCents), 0, MidpointRounding.AwayFromZero);
            dcAmount = (dcCents * dr);
        }
        return dcAmount;
    }

    public decimal RoundUpToNearestCents(decimal dcAmount, decimal dcCents)
    {
        dcAmount = Math.Round(dcAmount, 2, MidpointRounding.AwayFromZero);

        // Example: 1.21 with 0.05 is 24.2 steps; truncating to 24 and adding one step gives 1.25.
        if ((dcAmount / dcCents) != Decimal.Truncate(dcAmount / dcCents))
        {
            // adjust so that it is one step of dcCents above next lowest rounded value
            dcAmount = (Decimal.Truncate((dcAmount / dcCents)) + 1) * dcCents;
        }
        return dcAmount;
    }

    public decimal RoundDownToNearestCents(decimal dcAmount, decimal dcCents)
    {
        dcAmount = Math.Round(dcAmount, 2, MidpointRounding.AwayFromZero);

        // Example: 1.24 with 0.05 is 24.8 steps, truncated to 24, giving 1.20.
        if ((dcAmount / dcCents) != Decimal.Truncate(dcAmount / dcCents))
        {
            // adjust down to the next lowest rounded value
            dcAmount = (Decimal.Truncate((dcAmount / dcCents))) * dcCents;
        }
        return dcAmount;
    }

    private decimal ConvtCustToBasePrice_Private(decimal dcCustPrice, decimal dcCustVolume, decimal dcBasePricingUnit, ushort iPriceDecPlaces, char cToBasePriRnd)
    {
        // Converts a price for dcCustVolume units into a price per dcBasePricingUnit, then rounds
        // at iPriceDecPlaces. Example: price 10 for volume 3, unit 1 and 2 places is 333.33
        // hundredths, giving 3.33 for N or D and 3.34 otherwise. A volume of 0 throws
        // DivideByZeroException.
        decimal dcReturn;

        // first work the BASE AMOUNT in with enough decimals to start testing..
        dcReturn = (dcCustPrice * dcBasePricingUnit) / dcCustVolume;

        // Now work it to prices % rounding..

        dcReturn = dcReturn * (decimal)Math.Pow(10, iPriceDecPlaces);

        // N rounds halves away from zero, D truncates, and any other character rounds up with
        // Ceiling. Scaling before and after lets whole-number rounding act at the price's decimal
        // places.
        if(cToBasePriRnd.Equals('N'))
            dcReturn = Math.Round(dcReturn, 0, MidpointRounding.AwayFromZero);
        else if (cToBasePriRnd.Equals('D'))
            dcReturn = Decimal.Truncate(dcReturn) ;
        else 
            dcReturn = Decimal.Ceiling(dcReturn);

        dcReturn = dcReturn / (decimal)Math.Pow(10, iPriceDecPlaces);


        return dcReturn;
    }

    public decimal ConvtCustToBasePrice(decimal dcCustPrice, decimal dcCustVolume, decimal dcBasePricingUnit, ushort iPriceDecPlaces, char cToBasePriRnd )
    {
        // Public entry point that passes every argument through unchanged.
        return ConvtCustToBasePrice_Private(dcCustPrice, dcCustVolume, dcBasePricingUnit, iPriceDecPlaces, cToBasePriRnd);
    }
}
}
