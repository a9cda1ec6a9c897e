/*
 * Fills the report tables of a stock-invoice DataSet from the record buffers held by this class
 * (ARTRANS, ARMASTER, ARDETAIL, SAMASTER, SAEXTDET, SYSEXDES, SYSCONT and others).
 * updateTransactionTotals builds the single SaInvTotals row from header, tax, terms and
 * aged-balance values, then calls tblCheckFreight. The batch and extra-description writers walk
 * SAEXTDET or SYSEXDES with repeated Find(GT) calls, checking key fields after each step. They
 * rely on the matching tblCheckFor* method having already left the buffer on the first matching
 * record. The remaining helpers format ageing labels, amounts, terms text and local-currency
 * values, and several of them share the class fields FOUND and sReturn.
 */
using System;
using System.Data;
using Brarara;


namespace FennoRel
{
	public partial class ZALROTIX
	{
        /// <summary>
        /// Builds one SaInvTotals row from the current ARTRANS, ARMASTER and SYSCONT records, adds
        /// and accepts it, then runs the freight check on SaInvDetails. The only return path gives
        /// "OK", so callers learn nothing from the result.
        /// </summary>
        private string updateTransactionTotals(DataSet dsStockInvoice)
        {

            // The row is detached until every column is set; it joins the table only at the
            // Rows.Add call near the end.
            DataRow drSaInvTotals = dsStockInvoice.Tables["SaInvTotals"].NewRow();

            decimal DEC_ZERO = 0.00M;

            // Sum of the five aged buckets, used below both as an absolute total and as a signed
            // total. Example: OVER30 = 50 and CURRENT = -80 with the rest zero gives -30, so
            // total_amount is 30 and total_amount_1 is -30.
            decimal dcarmOver4to1 = ARMASTER.OVER120 + ARMASTER.OVER90 +
                                    ARMASTER.OVER60 + ARMASTER.OVER30 +
                                    ARMASTER.CURRENT;
            decimal dcarmOver4to7 = ARMASTER.OVER120 + ARMASTER.OVER90 +
                                    ARMASTER.OVER60 + ARMASTER.OVER30 + ARMASTER.CURRENT +
                                    ARMASTER.DEFERRED + ARMASTER.RETENTION + ARMASTER.IN_DISPUTE;
            decimal dcarmOver4to8 = ARMASTER.OVER120 + ARMASTER.OVER90 +
                                    ARMASTER.OVER60 + ARMASTER.OVER30 + ARMASTER.CURRENT +
                                    ARMASTER.FUTURE + ARMASTER.DEFERRED +
                                    ARMASTER.RETENTION + ARMASTER.IN_DISPUTE;

            int i = 0;
            // Ordinals of the first column in each of six tax groups. The loop writes to ordinal +
            // i, so tax_id1..tax_id6 and each other numbered group must sit next to each other in
            // the table's column order.
            int j = dsStockInvoice.Tables["SaInvTotals"].Columns["tax_id1"].Ordinal;
            int k = dsStockInvoice.Tables["SaInvTotals"].Columns["tax_name1"].Ordinal;
            int l = dsStockInvoice.Tables["SaInvTotals"].Columns["at_str1"].Ordinal;
            int m = dsStockInvoice.Tables["SaInvTotals"].Columns["tax_rate1"].Ordinal;
            int n = dsStockInvoice.Tables["SaInvTotals"].Columns["percent_str1"].Ordinal;
            int o = dsStockInvoice.Tables["SaInvTotals"].Columns["sales_tax1"].Ordinal;

            // The tax-exemption values are worked out once from ARTRANS and passed unchanged to
            // every Systaxsf lookup in the loop.
            string[] strTE = PriceDiscTaxAPI.TaxExemptionFieldsValue
                (ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));

            // Six passes, one per tax slot. The index i only chooses the target column, so any
            // difference between the slots comes from the Systaxsf calls themselves.
            for (i = 0; i < 6; i++)
            {

                drSaInvTotals[j + i] = Systaxsf.sfrwTaxGetFormsStr("DI", ARTRANS.TRAN_NO, strTE,
                    Systaxsf.iSFRWField_Tax_ID, SYSBRNCH, SYSDTTAX);

                drSaInvTotals[k + i] = Systaxsf.sfrwTaxGetFormsStr("DI", ARTRANS.TRAN_NO, strTE,
                    Systaxsf.iSFRWField_Tax_Name, SYSBRNCH, SYSDTTAX);

                drSaInvTotals[l + i] = Systaxsf.sfrwTaxGetFormsStr("DI", ARTRANS.TRAN_NO, strTE,
                    Systaxsf.iSFRWField_Tax_At, SYSBRNCH, SYSDTTAX);

                drSaInvTotals[m + i] = Systaxsf.sfrwTaxGetFormsNum("DI", ARTRANS.TRAN_NO, strTE,
                    Systaxsf.iSFRWField_Tax_Rate, SYSBRNCH, SYSDTTAX);

                drSaInvTotals[n + i] = Systaxsf.sfrwTaxGetFormsStr("DI", ARTRANS.TRAN_NO, strTE,
                    Systaxsf.iSFRWField_Tax_Pcnt, SYSBRNCH, SYSDTTAX);

                drSaInvTotals[o + i] = Systaxsf.sfrwTaxGetFormsNum("DI", ARTRANS.TRAN_NO, strTE,
                    Systaxsf.iSFRWField_Tax_Amount, SYSBRNCH, SYSDTTAX);

            };

            drSaInvTotals["tran_no"] = ARTRANS.TRAN_NO;
            drSaInvTotals["terms_str"] = makeTermsString();
            // Worked example with NETT 110, TAX 10, FREIGHT 22 and FREIGHT_TAX 2: total_value is
            // 100, total_value1 is 110 - 10 - 22 + 2 = 80, and total_value3 is 88.
            drSaInvTotals["total_value"] = ARTRANS.NETT - ARTRANS.TAX;
            drSaInvTotals["total_value1"] = ARTRANS.NETT - ARTRANS.TAX - ARTRANS.FREIGHT + ARTRANS.FREIGHT_TAX;
            drSaInvTotals["total_value2"] = ARTRANS.NETT - ARTRANS.DISCOUNT;
            drSaInvTotals["total_value3"] = ARTRANS.NETT - ARTRANS.FREIGHT;
            drSaInvTotals["inv_message"] = SYSCONT.DR_INV_MESS;
            drSaInvTotals["invoice_rate"] = ARTRANS.INVOICE_RATE;
            drSaInvTotals["weight"] = ARTRANS.WEIGHT;
            drSaInvTotals["volume"] = ARTRANS.VOLUME;
            drSaInvTotals["discount"] = ARTRANS.DISCOUNT;
            drSaInvTotals["tax"] = ARTRANS.TAX;
            drSaInvTotals["freight"] = ARTRANS.FREIGHT;
            drSaInvTotals["nett"] = ARTRANS.NETT;
            // Local-currency figures divide by INVOICE_RATE and round to 2 places; see the
            // spl*Local helpers.
            drSaInvTotals["total_tax_local"] = splGetTaxLocal(2);
            drSaInvTotals["tot_bef_tax_loc"] = splGetBeforeTaxLocal(2);
            drSaInvTotals["tot_aft_tax_loc"] = splGetAfterTaxLocal(2);
            drSaInvTotals["freight_ex_tax"] = ARTRANS.FREIGHT - ARTRANS.FREIGHT_TAX;
            drSaInvTotals["freight_tax"] = ARTRANS.FREIGHT_TAX;
            // The flag is "*" only when the freight carries tax; otherwise it is blank.
            drSaInvTotals["freight_tax_flag"] = (ARTRANS.FREIGHT_TAX.Equals(DEC_ZERO) ? string.Empty : "*");
            drSaInvTotals["tax_less_freight"] = (ARTRANS.TAX - ARTRANS.FREIGHT_TAX);
            drSaInvTotals["acct_balance"] = splGetAcctBalance();

            // The stored balance is read back from the row. A zero balance, which includes every
            // debtor whose INV_PRT_BALANCE is neither "I" nor "E", blanks the caption.
            if (Convert.ToDecimal(drSaInvTotals["acct_balance"]).Equals(DEC_ZERO))
                drSaInvTotals["acct_balance_str"] = string.Empty;
            else
                drSaInvTotals["acct_balance_str"] = "Account Balance";

            drSaInvTotals["artrans_tax_amt1"] = ARTRANS.TAX_AMOUNT1;
            drSaInvTotals["artrans_tax_amt2"] = ARTRANS.TAX_AMOUNT2;
            drSaInvTotals["artrans_tax_amt3"] = ARTRANS.TAX_AMOUNT3;
            drSaInvTotals["artrans_tax_amt4"] = ARTRANS.TAX_AMOUNT4;
            drSaInvTotals["artrans_tax_amt5"] = ARTRANS.TAX_AMOUNT5;
            drSaInvTotals["artrans_tax_amt6"] = ARTRANS.TAX_AMOUNT6;

            // gb_inv_disc_p must be set before gb_inv_disc, because the next line reads it back
            // from the row and casts it to decimal.
            drSaInvTotals["gb_inv_disc_p"] = splGet_GB_INV_DISC_P();
            drSaInvTotals["gb_inv_disc"] = splGet_GB_INV_DISC((decimal)drSaInvTotals["gb_inv_disc_p"]);
            drSaInvTotals["gb_inv_due"] = splGet_GB_INV_DUE();

            // over3 merges the 90 and 120 buckets for the three-column layout; over4 and over3only
            // further down keep them apart for a four-column layout.
            drSaInvTotals["current"] = ARMASTER.CURRENT;
            drSaInvTotals["over1"] = ARMASTER.OVER30;
            drSaInvTotals["over2"] = ARMASTER.OVER60;
            drSaInvTotals["over3"] = ARMASTER.OVER90 + ARMASTER.OVER120;

            // The label strings are multiples of AGEING_PERIOD. The *_str1 variants come back
            // blank when the period is exactly 30.
            drSaInvTotals["over1_str"] = splGetOver1Str((int)ARMASTER.AGEING_PERIOD);
            drSaInvTotals["over2_str"] = splGetOver2Str((int)ARMASTER.AGEING_PERIOD);
            drSaInvTotals["over3_str"] = splGetOver3Str((int)ARMASTER.AGEING_PERIOD, "+");
            drSaInvTotals["over1_str1"] = splGetOver1Str1((int)ARMASTER.AGEING_PERIOD);
            drSaInvTotals["over2_str1"] = splGetOver2Str1((int)ARMASTER.AGEING_PERIOD);
            drSaInvTotals["over3_str1"] = splGetOver3Str1((int)ARMASTER.AGEING_PERIOD, "+");

            // These columns hold the fixed-width text form from splGetFormatAmount3, next to the
            // raw decimal columns above.
            drSaInvTotals["current_1"] = splGetFormatAmount3(ARMASTER.CURRENT);
            drSaInvTotals["over1_1"] = splGetFormatAmount3(ARMASTER.OVER30);
            drSaInvTotals["over2_1"] = splGetFormatAmount3(ARMASTER.OVER60);
            drSaInvTotals["over3_1"] = splGetFormatAmount3(ARMASTER.OVER90 + ARMASTER.OVER120);

            drSaInvTotals["amount_str"] = splGetAmountStr();
            drSaInvTotals["total_amount"] = Math.Abs(dcarmOver4to1);
            drSaInvTotals["total_amount_1"] = dcarmOver4to1;
            drSaInvTotals["overdue"] = ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30;
            drSaInvTotals["overdue_1"] = splGetFormatAmount3(ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30);

            drSaInvTotals["over4"] = ARMASTER.OVER120;
            drSaInvTotals["over4_str"] = splGetOver4Str((int)ARMASTER.AGEING_PERIOD);
            drSaInvTotals["over4_str1"] = splGetOver4Str1((int)ARMASTER.AGEING_PERIOD);
            drSaInvTotals["over4_1"] = splGetFormatAmount3(ARMASTER.OVER120);
            drSaInvTotals["over3only"] = ARMASTER.OVER90;
            drSaInvTotals["over3only_str"] = splGetOver3Str((int)ARMASTER.AGEING_PERIOD, string.Empty); // sPlus added to correspond to printform marco
            drSaInvTotals["over3only_str1"] = splGetOver3Str1((int)ARMASTER.AGEING_PERIOD, string.Empty); // sPlus added to correspond to printform marco
            drSaInvTotals["over3only_1"] = splGetFormatAmount3(ARMASTER.OVER90);

            // AcceptChanges marks the new row Unchanged, so the table holds no pending changes
            // when it is printed.
            dsStockInvoice.Tables["SaInvTotals"].Rows.Add(drSaInvTotals);
            dsStockInvoice.Tables["SaInvTotals"].AcceptChanges();

            tblCheckFreight(dsStockInvoice);

            return "OK";
        }

        /// <summary>
        /// Runs only when SaInvDetails is still empty. It reads the lowest-numbered ARDETAIL line
        /// of the current transaction, and if that line's item passes IsFreight it adds one detail
        /// row holding just branch, tran_no and lineno. Every other column keeps its default.
        /// </summary>
        private void tblCheckFreight(DataSet dsStockInvoice)
        {
            if ( dsStockInvoice.Tables["SaInvDetails"].Rows.Count > 0 ) return;

            // The columns come back in SELECT order, so Column(3) is ITEM. A Count of zero is
            // treated as no line found.
            Columns foundRow = dataClass.FindARow(
                "SELECT TOP 1 [BRANCH], [TRAN_NO], [LINE_NO], [ITEM] FROM ARDETAIL " +
                "WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC", ARTRANS.TRAN_NO );

            bool isFreight = foundRow.Count > 0;
            // IsFreight is called only when a line came back, so Column(3) is never read from an
            // empty result.
            if ( isFreight ) isFreight = IsFreight(foundRow.Column(3).AsString());

            if ( isFreight )
            {
                DataRow drDetailRow = dsStockInvoice.Tables["SaInvDetails"].NewRow();
                drDetailRow["branch"] = foundRow.Column(0).AsString();
                drDetailRow["tran_no"] = foundRow.Column(1).AsString();
                drDetailRow["lineno"] = foundRow.Column(2).AsDecimal();
                dsStockInvoice.Tables["SaInvDetails"].Rows.Add(drDetailRow);
                dsStockInvoice.Tables["SaInvDetails"].AcceptChanges();
            }
        }

        /// <summary>
        /// Same check as tblCheckFreight, but aimed at SaCreDetails in a credit DataSet.
        /// </summary>
        private void tblCreditCheckFreight(DataSet dsStockCredit)
        {
            // If already some detail lines exit without checking
            if ( dsStockCredit.Tables["SaCreDetails"].Rows.Count > 0 ) return;

            Columns foundRow = dataClass.FindARow(
                "SELECT TOP 1 [BRANCH], [TRAN_NO], [LINE_NO], [ITEM] FROM ARDETAIL " +
                "WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC", ARTRANS.TRAN_NO );

            bool isFreight = foundRow.Count > 0;
            if ( isFreight ) isFreight = IsFreight(foundRow.Column(3).AsString());

            if ( isFreight )
            {
                DataRow drDetailRow = dsStockCredit.Tables["SaCreDetails"].NewRow();
                drDetailRow["branch"] = foundRow.Column(0).AsString();
                drDetailRow["tran_no"] = foundRow.Column(1).AsString();
                drDetailRow["lineno"] = foundRow.Column(2).AsDecimal();
                dsStockCredit.Tables["SaCreDetails"].Rows.Add(drDetailRow);
                dsStockCredit.Tables["SaCreDetails"].AcceptChanges();
            }
        }

        /// <summary>
        /// Returns one of three terms texts. A positive DEFER_PERIODS gives "CURRENT AS AT" plus a
        /// period name. Otherwise zero TERMS gives "Payment on delivery", and any other value gives
        /// "Strictly Nett N Days".
        /// </summary>
        private string makeTermsString()
        {
            String sTerms = string.Empty;

            if (ARTRANS.DEFER_PERIODS > 0)
            {
                // The period number wraps once past the year. Example: DR_PERIOD 11, DEFER_PERIODS
                // 3 and PERIODS 12 give 14, which becomes 2. The name is then read from the second
                // period-name field, so those fields must be consecutive after PERIOD_NAME_1.
                int lNewPeriod = (int)(SYSCONT.DR_PERIOD + ARTRANS.DEFER_PERIODS);

                if (lNewPeriod > SYSCONT.PERIODS) lNewPeriod -= (int)SYSCONT.PERIODS;
                return "CURRENT AS AT " +
                    Convert.ToString(SYSCONT[this.syscont_PERIOD_NAME_1_Ord + lNewPeriod - 1]);
            }

            else if ( ARMASTER.TERMS.Equals(0) ) return "Payment on delivery";

            else return "Strictly Nett " + ARMASTER.TERMS.ToString() + " Days";
        }

        /// <summary>
        /// Fills the back-order columns of every SaInvBatches row. It scans the SAEXTDET records of
        /// TYPE "V" and TRAN_TYPE "I" that carry the row's tran_no and lineno, and uses those whose
        /// BATCH equals batchserial. It reads shp_alt_qty and shp_base_qty, which writeBatches
        /// sets, so it has to run after the batch rows exist. Decimal places and the conversion
        /// factor come from the current SAMASTER and ARDETAIL for every row.
        /// </summary>
        private void tblAddBoQty(DataSet dsStockInvoice)
        {
            decimal baseQty = 0.00M;
            int altQty = 0;

            if (dsStockInvoice.Tables["SaInvBatches"].Rows.Count < 1) return;

            foreach (DataRow drBatches in dsStockInvoice.Tables["SaInvBatches"].Rows)
            {
                // Find the SAEXTDET row
                SAEXTDET.Clear();
                SAEXTDET.TYPE = "V";
                SAEXTDET.TRAN_TYPE = "I";
                SAEXTDET.TRAN_NO = this.DataColumnEx.GetString(drBatches, "tran_no");
                SAEXTDET.LINE_NO = this.DataColumnEx.GetDecimal(drBatches, "lineno");
                bool FOUND = false;

                // Find with GT moves to the next record after the key just set. The checks that
                // follow end the scan as soon as any key field stops matching.
                SAEXTDET.Find(ref FOUND, GT, 1);

                if (FOUND) FOUND = SAEXTDET.TYPE.Equals("V");
                if (FOUND) FOUND = SAEXTDET.TRAN_TYPE.Equals("I");
                // TRAN_NO is compared with trailing spaces trimmed on both sides; LINE_NO is
                // compared exactly.
                if (FOUND) FOUND =
                    SAEXTDET.TRAN_NO.TrimEnd().Equals(this.DataColumnEx.GetString(drBatches, "tran_no").TrimEnd());
                if (FOUND) FOUND = 
                    SAEXTDET.LINE_NO.Equals( this.DataColumnEx.GetDecimal(drBatches, "lineno") );

                while ( FOUND )
                {
                    // Every matching record overwrites the same columns, so when several records
                    // share a batch, the last one scanned decides the values.
                    if ( SAEXTDET.BATCH.TrimEnd().Equals(
                        this.DataColumnEx.GetString(drBatches, "batchserial").TrimEnd()) )
                    {
                        drBatches["batchboqty"] = 
                            this.DecimalEx.Round(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES);

                        // getCombinedQty_R returns the combined value and passes the alternate and
                        // base parts out through altQty and baseQty, which are stored next.
                        drBatches["bo_qty_comb"] = getCombinedQty_R(SAEXTDET.QUANTITY,
                            (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, out altQty, out baseQty);

                        drBatches["bo_alt_qty"] = altQty;
                        drBatches["bo_base_qty"] = baseQty;

                        // The extended figure uses the shipped alternate and base quantities from
                        // this row. The casts require those columns to hold an int and a decimal.
                        drBatches["bo_qty_extn"] = getExtendedQty_E(SAEXTDET.QUANTITY,
                            (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR,
                            (int)drBatches["shp_alt_qty"], (decimal)drBatches["shp_base_qty"]);

                    }

                    SAEXTDET.Find(ref FOUND, GT, 1);

                    if (FOUND) FOUND = SAEXTDET.TYPE.Equals("V");
                    if (FOUND) FOUND = SAEXTDET.TRAN_TYPE.Equals("I");
                    if (FOUND) FOUND =
                        SAEXTDET.TRAN_NO.TrimEnd().Equals(this.DataColumnEx.GetString(drBatches, "tran_no").TrimEnd());
                    if (FOUND) FOUND =
                        SAEXTDET.LINE_NO.Equals(this.DataColumnEx.GetDecimal(drBatches, "lineno"));
                
                }  //  while ( FOUND )

            }  //  foreach ( DataRow drBatches in dsStockInvoice.Tables["SaInvBatches"].Rows )

        }  //  private void tblAddBoQty(DataSet dsStockInvoice)

        /// <summary>
        /// Returns false without searching only when all three hold: SAMASTER.TYPE is not "U",
        /// ALLOC_METHOD is "A" and L_SRL is not "Y". Otherwise it looks for an SAEXTDET record of
        /// type "S" (when L_SRL is "Y") or "D" for the current ARDETAIL line. On true, SAEXTDET is
        /// left on that first record for writeBatches.
        /// </summary>
        private bool tblCheckForBatches(DataSet dsStockInvoice)
        {
            if ( !SAMASTER.TYPE.Equals("U") && 
                (SAMASTER.ALLOC_METHOD.Equals("A") && !ARDETAIL.L_SRL.Equals("Y")) )
                return false;

            // Find the SAEXTDET row
            SAEXTDET.Clear();
            SAEXTDET.TYPE = ARDETAIL.L_SRL.Equals("Y") ? "S" : "D";
            SAEXTDET.TRAN_TYPE = "I";
            SAEXTDET.TRAN_NO = ARDETAIL.TRAN_NO;
            SAEXTDET.LINE_NO = ARDETAIL.LINE_NO;

            bool FOUND  = false;

            SAEXTDET.Find(ref FOUND, GT, 1);

            if (FOUND) FOUND = SAEXTDET.TYPE.Equals(ARDETAIL.L_SRL.Equals("Y") ? "S" : "D");
            if (FOUND) FOUND = SAEXTDET.TRAN_TYPE.Equals("I");
            if (FOUND) FOUND = SAEXTDET.TRAN_NO.Equals(ARDETAIL.TRAN_NO);
            if (FOUND) FOUND = SAEXTDET.LINE_NO.Equals(ARDETAIL.LINE_NO);

            return FOUND;
        }

        /// <summary>
        /// Starts with FOUND true and writes a row from the SAEXTDET buffer as it stands, so the
        /// buffer must already sit on a matching record, as tblCheckForBatches leaves it. Each pass
        /// loads the batch's SABATCH record, adds a row, then steps to the next record. The loop
        /// ends when the type, tran type, transaction or line no longer matches.
        /// </summary>
        private void writeBatches(DataSet dsStockInvoice)
        {
            decimal baseQty = 0.00M;
            int altQty = 0;

            bool FOUND = true;

            while ( FOUND )
            {
                FindSabatch(ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, SAEXTDET.BATCH);

                DataRow drDetailRow = dsStockInvoice.Tables["SaInvBatches"].NewRow();
                drDetailRow["tran_no"] = ARDETAIL.TRAN_NO;
                drDetailRow["lineno"] = ARDETAIL.LINE_NO;
                drDetailRow["batchserial"] = SAEXTDET.BATCH;
                drDetailRow["description"] = SABATCH.DESCRIPTION;
                drDetailRow["expiry"] = SABATCH.EXPIRY_DATE;
                drDetailRow["subline"] = SAEXTDET.SUB_LINE;
                // batchboqty starts at zero; tblAddBoQty fills it in later for batches with
                // back-ordered quantities.
                drDetailRow["batchboqty"] = 0;
                drDetailRow["quantity"] = this.DecimalEx.Round(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES);
                drDetailRow["location"] = SAEXTDET.LOCATION;
                drDetailRow["stype"] = SAEXTDET.TYPE;
                drDetailRow["warehouse"] = ARDETAIL.WAREHOUSE;
                drDetailRow["item"] = ARDETAIL.ITEM;

                drDetailRow["shp_qty_comb"] = getCombinedQty_R(SAEXTDET.QUANTITY,
                    (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, out altQty, out baseQty);

                drDetailRow["shp_alt_qty"] = altQty;
                drDetailRow["shp_base_qty"] = baseQty;

                // The extension is based on the whole line quantity, shipped plus back-ordered,
                // combined with this batch's alternate and base split computed just above.
                drDetailRow["shp_qty_extn"] = getExtendedQty_E(ARDETAIL.QUANTITY + ARDETAIL.BO_QTY, (int)SAMASTER.DECIMAL_PLACES,
                    ARDETAIL.CONV_FACTOR, (int)drDetailRow["shp_alt_qty"], (decimal)drDetailRow["shp_base_qty"]);

                drDetailRow["stype"] = ARDETAIL.L_SRL.Equals("Y") ? "S" : "D";
                // ToShortDateString formats with the current culture's short date pattern.
                drDetailRow["expirystr"] = SABATCH.EXPIRY_DATE.ToShortDateString();
                dsStockInvoice.Tables["SaInvBatches"].Rows.Add(drDetailRow);

                // Find the next serial or batch if it exists
                SAEXTDET.Find(ref FOUND, GT, 1);

                if (FOUND) FOUND = SAEXTDET.TYPE.Equals(ARDETAIL.L_SRL.Equals("Y") ? "S" : "D");
                if (FOUND) FOUND = SAEXTDET.TRAN_TYPE.Equals("I");
                if (FOUND) FOUND = SAEXTDET.TRAN_NO.Equals(ARDETAIL.TRAN_NO);
                if (FOUND) FOUND = SAEXTDET.LINE_NO.Equals(ARDETAIL.LINE_NO);
            }  //  while ( FOUND )

            dsStockInvoice.Tables["SaInvExtraDesc"].AcceptChanges();
        }

        /// <summary>
        /// The first pass writes the SYSEXDES record that tblCheckForExtraDesc left in the buffer.
        /// Each later pass steps forward and stops at the first record that is missing, not of TYPE
        /// "S", or for another item. Records whose USAGE is "*" or contains "1" are written; others
        /// are passed over while the scan goes on. Example: usages "*", "2" and "13" for one item
        /// give two rows, the first and the third.
        /// </summary>
        private void writeExtraDescriptions(DataSet dsStockInvoice)
        {
            bool FOUND = true;

            while (true)
            {
                if (FOUND)
                {

                    DataRow drDetailRow = dsStockInvoice.Tables["SaInvExtraDesc"].NewRow();
                    drDetailRow["tran_no"] = ARDETAIL.TRAN_NO;
                    drDetailRow["lineno"] = ARDETAIL.LINE_NO;
                    drDetailRow["extra_desc"] = SYSEXDES.DESCRIPTION;
                    dsStockInvoice.Tables["SaInvExtraDesc"].Rows.Add(drDetailRow);
                }

                SYSEXDES.Find(ref FOUND, GT, 1);
                if (!FOUND) break;

                // This reuse of FOUND decides only whether the scan goes on; the usage test below
                // then decides whether the next pass writes a row.
                FOUND = SYSEXDES.TYPE.Equals("S");
                if (FOUND) FOUND = SYSEXDES.CODE.TrimEnd().Equals(ARDETAIL.ITEM.TrimEnd());
                if (!FOUND) break;

                FOUND = SYSEXDES.USAGE.TrimEnd().Equals("*");
                if (!FOUND) FOUND = SYSEXDES.USAGE.Contains("1");
            }  //  while (true)

            dsStockInvoice.Tables["SaInvExtraDesc"].AcceptChanges();
        }  //  private void writeExtraDescriptions(DataSet dsStockInvoice)

        /// <summary>
        /// Returns false at once when SUPP_SA_EXTRA is "Y". Otherwise it scans the item's TYPE "S"
        /// records and stops at the first whose USAGE is "*" or contains "1", leaving SYSEXDES
        /// there for writeExtraDescriptions. It returns false once the scan runs past the item's
        /// records.
        /// </summary>
        private bool tblCheckForExtraDesc(DataSet dsStockInvoice)
        {
            bool FOUND = false;

            if (ARDETAIL.SUPP_SA_EXTRA.Equals("Y")) return FOUND;

            // Find the extra description
            SYSEXDES.Clear();
            SYSEXDES.TYPE = "S";
            SYSEXDES.CODE = ARDETAIL.ITEM;

            while (true)
            {
                SYSEXDES.Find(ref FOUND, GT, 1);
                if (FOUND) FOUND = SYSEXDES.TYPE.Equals("S");
                if (FOUND) FOUND = SYSEXDES.CODE.TrimEnd().Equals(ARDETAIL.ITEM.TrimEnd());
                if (!FOUND) break;

                FOUND = SYSEXDES.USAGE.TrimEnd().Equals("*");
                if (FOUND) break;
                FOUND = SYSEXDES.USAGE.Contains("1");
                if (FOUND) break;
            }  //  while (true)
        
            return FOUND;
        }  //  private bool tblCheckForExtraDesc(DataSet dsStockInvoice)

        /// <summary>
        /// Exact lookup on index 0 by record number. No local FOUND is declared, so this sets the
        /// class-level FOUND that other methods also read. sPickSeq and sLocation become empty
        /// strings when the record is missing.
        /// </summary>
        private void getSaextdetRecord(int iRecnum)
        {
            SAEXTDET.Clear();
            SAEXTDET.RECNUM = iRecnum;
            SAEXTDET.Find(ref FOUND, EQ, 0);

            if (FOUND)
            {
                sPickSeq = SAEXTDET.PICK_SEQ.ToString();
                sLocation = SAEXTDET.LOCATION;
            }  //  if (FOUND)
            else
            {
                sPickSeq = string.Empty;
                sLocation = string.Empty;
            }  //  else if (FOUND)
        }  //  private void getSaextdetRecord(int iRecnum)

        private string getBrandDesc()
        {
            // Returns the trimmed BRAND description, or an empty string when FindSysdesc finds
            // nothing.
            return !FindSysdesc("BRAND", SAMASTER.BRAND) ?
                string.Empty : SYSDESC.DESCRIPTION.TrimEnd();
        }

        private string sGetPostalString()
        {
            // The parts are joined with single spaces whether or not they are empty, so missing
            // parts still leave their separators.
            return ARMASTER.SUBURB + " " + ARMASTER.COUNTRY + " " + ARMASTER.POST_CODE;
        }  //  private string sGetPostalString()

        private decimal calcOpenTranVal()
        {
            this.SqlCommandCalcOpenTranVal.CommandType = CommandType.Text;
            if ( this.SqlCommandCalcOpenTranVal.CommandText == "" )
            {
                this.SqlCommandCalcOpenTranVal.CommandText = this.SQLCalcOpenTranVal;
                this.SqlCommandCalcOpenTranVal.Parameters.Clear();
                this.SqlCommandCalcOpenTranVal.Parameters.Add("@CentralDebtor", SqlDbType.VarChar, 10).Value = "";
            }
            this.SqlCommandCalcOpenTranVal.Parameters[0].Value = ARMASTER.CODE.TrimEnd();
            this.SqlCommandCalcOpenTranVal.Connection = this.dataClass.sqlInterface.dbConnection;
            if (this.dataClass.sqlInterface.inSqlTransaction)
                this.SqlCommandCalcOpenTranVal.Transaction = this.dataClass.sqlInterface.dbSqlTran;

            object result = this.SqlCommandCalcOpenTranVal.ExecuteScalar();
            return ( result == null || result == DBNull.Value) ? 0.00M : (decimal)result;
        }

        /// <summary>
        /// "I" adds the open-transaction total from calcOpenTranVal to TOTAL_DUE, and "E" uses
        /// TOTAL_DUE alone. Any other setting returns 0.
        /// </summary>
        private decimal splGetAcctBalance()
        {
            decimal decRetVal = 0.00M;

            if ( ARMASTER.INV_PRT_BALANCE.Equals("I") )
                decRetVal = ARMASTER.TOTAL_DUE + calcOpenTranVal();

            else if ( ARMASTER.INV_PRT_BALANCE.Equals("E") )
                decRetVal = ARMASTER.TOTAL_DUE;

            return decRetVal;
        }  //  private decimal splGetAcctBalance()

        private string splGetCompanyNo()
        {
            if (SYSBRNCH.COMPANY.Equals(string.Empty)) return string.Empty;

            // Spaces are inserted at indexes 7 and 11 to group the number in threes. Example:
            // COMPANY_NO "123456789" gives "ACN 123456789", then "ACN 123 456789", then "ACN 123
            // 456 789".
            string sRetStr = "ACN " + SYSBRNCH.COMPANY_NO;

            if (sRetStr.Length > 7)
            {
                sRetStr = sRetStr.Insert(7, " ");
                sRetStr = sRetStr.Insert(11, " ");
            }  //  if (sRetStr.Length > 7)

            return sRetStr;
        }

        /// <summary>
        /// Parses the text before the first "%" of the terms description. Example: "2.5% 7 DAYS"
        /// gives 2.5. A "%" at index 0, or no "%" at all, gives 0. Any non-numeric text before the
        /// "%" makes Convert.ToDecimal throw.
        /// </summary>
        private decimal splGet_GB_INV_DISC_P()
        {
            string discountPercent = string.Empty;
            string terms = splGetTtermsDesc();
            int i = terms.IndexOf("%");

            if (i > 0) discountPercent = terms.Substring(0, i);

            return discountPercent.Trim().Equals(string.Empty) ?
                0.00M : Convert.ToDecimal(discountPercent);

        }  //  private decimal splGet_GB_INV_DISC_P()

        private decimal splGet_GB_INV_DISC(decimal dcTermsPercent)
        {
            // Example: 2.5 percent of a NETT of 200 gives 5.
            return dcTermsPercent * ARTRANS.NETT / 100.00M;
        }  //  private decimal splGet_GB_INV_DISC(decimal dcTermsPercent)

        /// <summary>
        /// Takes the word just before "DAYS" in the upper-cased terms text as a day count and adds
        /// it to DATE_RAISED. Example: "2.5% 7 DAYS" has "DAYS" at index 7. That leaves "2.5% 7",
        /// and walking back from the end collects "7" until the space, so the due date is
        /// DATE_RAISED + 7. With no "DAYS" found past index 1, the count is 0 and the raised date
        /// is returned. A non-numeric word makes Convert.ToInt32 throw.
        /// </summary>
        private DateTime splGet_GB_INV_DUE()
        {
            int iterator = 0;
            string terms = splGetTtermsDesc().ToUpper();
            string termsNumber = string.Empty;
            int idaysloc = terms.IndexOf("DAYS");

            if (idaysloc > 1) terms = terms.Substring(0, idaysloc - 1);
            else terms = string.Empty;

            iterator = terms.Length;
            while (iterator > 0)
            {
                iterator--;
                if (terms.Substring(iterator, 1).TrimEnd().Equals(string.Empty)) break;
                termsNumber = termsNumber.Insert(0, terms.Substring(iterator, 1));
            }

            int numberOfDays = termsNumber.Equals(string.Empty) ? 0 : Convert.ToInt32(termsNumber);
            return ARTRANS.DATE_RAISED.AddDays(numberOfDays);
        }  //  private DateTime splGet_GB_INV_DUE()

        private string splGetOver1Str(int iAgeingPeriod)
        {
            // Writes the shared field sReturn. Examples: 30 gives "30 DAYS" and 7 gives " 7 DAYS".
            // Three or more digits get no padding, so 100 gives "100DAYS".
            sReturn = iAgeingPeriod.ToString();
            if (iAgeingPeriod < 10) sReturn = sReturn.Insert(0, " ");
            sReturn = sReturn.PadRight(3);

            return sReturn + "DAYS";
        }  //  private string splGetOver1Str(int iAgeingPeriod)

        private string splGetOver2Str(int iAgeingPeriod)
        {
            sReturn = (iAgeingPeriod * 2).ToString();
            if (iAgeingPeriod * 2 < 10) sReturn = sReturn.Insert(0, " ");
            sReturn = sReturn.PadRight(3);

            return sReturn + "DAYS";
        }  //  private string splGetOver2Str()

        private string splGetOver3Str(int iAgeingPeriod, string sPlus)
        {
            // sPlus sits between the padding and "DAYS". With a period of 30 and "+", the result
            // is "90 +DAYS".
            sReturn = (iAgeingPeriod * 3).ToString();
            if (iAgeingPeriod * 3 < 10) sReturn = sReturn.Insert(0, " ");
            sReturn = sReturn.PadRight(3);

            return sReturn + sPlus + "DAYS";
        }  //  private string splGetOver3Str()

        private string splGetOver4Str(int iAgeingPeriod)
        {
            // Four-wide field. Example: period 30 gives "120 DAYS", 20 gives " 80 DAYS" and 2
            // gives "  8 DAYS".
            sReturn = (iAgeingPeriod * 4).ToString();
            if (iAgeingPeriod * 4 < 10) sReturn = sReturn.Insert(0, " ");
            if (iAgeingPeriod * 4 < 100) sReturn = sReturn.Insert(0, " ");
            sReturn = sReturn.PadRight(4);

            return sReturn + "DAYS";
        }  //  private string splGetOver4Str()

        private string splGetOver1Str1(int iAgeingPeriod)
        {
            // Same text as splGetOver1Str, except that a period of exactly 30 yields an empty
            // string.
            if (!iAgeingPeriod.Equals(30))
            {
                sReturn = iAgeingPeriod.ToString();
                if (iAgeingPeriod < 10) sReturn = sReturn.Insert(0, " ");
                sReturn = sReturn.PadRight(3);

                return sReturn + "DAYS";
            }

            return string.Empty;
        }  //  private string splGetOver1Str1(int iAgeingPeriod)

        private string splGetOver2Str1(int iAgeingPeriod)
        {
            // Same text as splGetOver2Str, blank for a period of 30.
            if (!iAgeingPeriod.Equals(30))
            {
                sReturn = (iAgeingPeriod * 2).ToString();
                if (iAgeingPeriod * 2 < 10) sReturn = sReturn.Insert(0, " ");
                sReturn = sReturn.PadRight(3);

                return sReturn + "DAYS";
            }

            return string.Empty;
        }  //  private string splGetOver2Str1()

        private string splGetOver3Str1(int iAgeingPeriod, string sPlus)
        {
            // Same text as splGetOver3Str, blank for a period of 30.
            if (!iAgeingPeriod.Equals(30))
            {
                sReturn = (iAgeingPeriod * 3).ToString();
                if (iAgeingPeriod * 3 < 10) sReturn = sReturn.Insert(0, " ");
                sReturn = sReturn.PadRight(3);

                return sReturn + sPlus + "DAYS";
            }

            return string.Empty;
        }  //  private string splGetOver3Str1()

        private string splGetOver4Str1(int iAgeingPeriod)
        {
            // Same text as splGetOver4Str, blank for a period of 30.
            if (!iAgeingPeriod.Equals(30))
            {
                sReturn = (iAgeingPeriod * 4).ToString();
                if (iAgeingPeriod * 4 < 10) sReturn = sReturn.Insert(0, " ");
                if (iAgeingPeriod * 4 < 100) sReturn = sReturn.Insert(0, " ");
                sReturn = sReturn.PadRight(4);

                return sReturn + "DAYS";
            }

            return string.Empty;
        }  //  private string splGetOver4Str1()

        private string splGetFormatAmount3(decimal dcAmount)
        {
            string sAmount3 = FormatDecimalPlaces(Math.Abs(dcAmount).ToString(), 2);

            // The "-" is appended before padding, so it counts toward the width of 10 and stays at
            // the right edge.
            if (dcAmount < 0) sAmount3 = (sAmount3 + "-").PadLeft(10);
            else sAmount3 = sAmount3.PadLeft(10);

            return sAmount3;

        }  //  private string splGetFormatAmount3()

        /// <summary>
        /// Same five-bucket total as updateTransactionTotals. A negative total is shown as its
        /// absolute value with "CR" appended, right-aligned in 11 characters.
        /// </summary>
        private string splGetAmountStr()
        {
            decimal dcarm_Over4to1 = ARMASTER.OVER120 + ARMASTER.OVER90 +
                    ARMASTER.OVER60 + ARMASTER.OVER30 + ARMASTER.CURRENT;

            string sAmount = FormatDecimalPlaces(Math.Abs(dcarm_Over4to1).ToString(), 2);

            if (dcarm_Over4to1 < 0) sAmount = (sAmount + "CR").PadLeft(11);
            else sAmount = sAmount.PadLeft(11);

            return sAmount;

        }  //  private string splGetAmountStr()

        private string splGetTtermsDesc()
        {
            // String returned corresponds to finding a row in SYSVARS by the
            // active TRADING_TERMS in ARTRANS (invoice) else ARMASTER (Debtor)

            String sValue = string.Empty;
            string sTerState = this.ARTRANS.TRADING_TERMS.Trim();

            if ( sTerState.Equals(string.Empty) )
                sTerState = this.ARMASTER.TRADING_TERMS.Trim();

            // The scan starts after the key "TTERMS-CODE" and runs while record names begin with
            // those 11 characters. It stops at the first VALUE whose first two characters equal
            // the terms code. PadRight(22) lets short values yield their characters 3 to 22,
            // trimmed. Example: "07NET 7 DAYS" matches code "07" and gives "NET 7 DAYS". If
            // nothing matches, the result is empty.
            this.SYSVARS.Clear();
            this.SYSVARS.NAME = "TTERMS-CODE";
            while (true)
            {
                this.SYSVARS.Find(ref FOUND, GT, 1);
                if (FOUND) FOUND = this.SYSVARS.NAME.Substring(0, 11).CompareTo("TTERMS-CODE") == 0;
                if (!FOUND) break;

                if ( this.SYSVARS.VALUE.Substring(0, 2).CompareTo(sTerState) == 0)
                {
                    sValue = this.SYSVARS.VALUE.PadRight(22).Substring(2, 20).Trim();
                    break;
                }  //  if (this.SYSVARS.VALUE.Substring(0, 2).CompareTo(sTerState) == 0)
            }  //  while (true)

            return sValue;
        }  //  private string splGetTtermsDesc()

        private decimal splGetTaxLocal(int iDecimalPlaces)
        {
            // Converts to local currency by dividing by INVOICE_RATE; a zero rate raises
            // DivideByZeroException.
            return this.DecimalEx.Round(ARTRANS.TAX / ARTRANS.INVOICE_RATE, iDecimalPlaces);
        } //  private decimal splGetTaxLocal()

        private decimal splGetBeforeTaxLocal(int iDecimalPlaces)
        {
            // The before-tax base is GROSS less DISCOUNT, not NETT less TAX.
            return this.DecimalEx.Round(
                (ARTRANS.GROSS - ARTRANS.DISCOUNT) / ARTRANS.INVOICE_RATE, iDecimalPlaces);

        } //  private decimal splGetBeforeTaxLocal()

        private decimal splGetAfterTaxLocal(int iDecimalPlaces)
        {
            return this.DecimalEx.Round(ARTRANS.NETT / ARTRANS.INVOICE_RATE, iDecimalPlaces);

        } //  private decimal splGetAfterTaxLocal()

        private string splGetGSTRego()
        {
            // Returns "ABN " plus the registration, or an empty string when REGISTRATION1 is
            // empty.
            if (SYSBRNCH.REGISTRATION1.Equals(string.Empty)) return string.Empty;

            return "ABN " + SYSBRNCH.REGISTRATION1;
        }  //  private string splGetGSTRego()

        private decimal splGetAltUnitQty(decimal dcQuantity)
        {
            int decimalPlaces = (int)SAMASTER.DECIMAL_PLACES;

            // A positive conversion factor switches to the alternate unit and its decimal places.
            // Example: 3 with a factor of 12 gives 36, rounded to ALT_DEC_PLACES. Otherwise the
            // quantity is rounded to DECIMAL_PLACES.
            if (ARDETAIL.CONV_FACTOR > 0)
            {
                dcQuantity = dcQuantity * ARDETAIL.CONV_FACTOR;
                decimalPlaces = (int)SAMASTER.ALT_DEC_PLACES;
            }  //  if (ARDETAIL.CONV_FACTOR > 0)

            dcQuantity = this.DecimalEx.Round(dcQuantity, decimalPlaces);

            return dcQuantity;
        }  //  private decimal splGetAltUnitQty()

        private string splGetSpecialPriceFlag()
        {
            // PRICE_CODE chooses the price column by offset from PRICE1, so code 1 reads PRICE1
            // and code 3 reads PRICE3. "SP" is returned when the line price differs from that
            // column or carries any discount percent.
            if ( !Convert.ToDecimal(SAMASTER[this.samaster_PRICE1_Ord + 
                ((int)ARMASTER.PRICE_CODE - 1)]).Equals(ARDETAIL.PRICE) ||
                !ARDETAIL.DISC_PERCENT.Equals(0.00M) ) return "SP";

            return string.Empty;
        }  //  private string splGetSpecialPriceFlag()

        private decimal splGetDetailTaxAmount
            (string sTranType, string sCode, decimal dcLine, int iTaxIndex)
        {
            // Gives 0 when FindSysdttax finds no tax row for the line and index.
            if ( !FindSysdttax(sTranType, sCode, dcLine, iTaxIndex) ) return 0.00M;

            return SYSDTTAX.AMOUNT;
        }  //  private decimal splGetDetailTaxAmount()

        private decimal getBasePrice(decimal dcAltPrice)
        {
            decimal dcConvFactor = SAMASTER.CONV_FACTOR;
            int decimalPlaces = (int)SAMASTER.DECIMAL_PLACES;

            // A zero conversion factor returns the price unchanged. Otherwise it is multiplied and
            // rounded to 4 places, away from zero: 1.25 × 0.333 = 0.41625 becomes 0.4163.
            if (dcConvFactor.Equals(0.00M)) return dcAltPrice;

            else
            {
                return Math.Round(dcAltPrice * dcConvFactor, 4, MidpointRounding.AwayFromZero);
            }
        }  //  private decimal getBasePrice(decimal dcAltPrice)

        private decimal getBaseQuantity(decimal dcAltQuantity)
        {
            // With no conversion factor, the quantity is already in base units; otherwise the
            // conversion is delegated to AltUnitConverter using the current SAMASTER.
            if (SAMASTER.CONV_FACTOR.Equals(0.00M))
                return dcAltQuantity;
            else
            {
                return AltUnitConverter.ConvertAltToBaseUnit(dcAltQuantity, SAMASTER);
            }
        }  //  private decimal getBaseQuantity(decimal dcAltQuantity)
	}
}
