/*
 * Builds the rows of a stock credit printout in a DataSet from the records currently loaded in
 * instance fields such as ARTRANS, ARMASTER, ARDETAIL, SAEXTDET and SYSEXDES. One totals row goes
 * into SaCreTotals, and at most one freight detail row goes into SaCreDetails. Batch rows go into
 * SaCreBatches and extra description rows into SaCreExtraDesc. Both of those row writers start
 * from a record the caller has already positioned. Each writes that record first, then steps
 * forward with Find GT and stops once the next record no longer belongs to the current detail
 * line. Two small helpers derive an ex-tax price and strip non-printable characters from a string.
 */
using System;
using System.Data;
using System.Linq;
using Brarara;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Fills one new SaCreTotals row from ARTRANS, ARMASTER and SYSCONT, adds and accepts it,
        /// then calls tblCreditCheckFreight and returns "OK".
        /// </summary>
        string updateCreditTransactionTotals(DataSet dsStockCredit)
        {
            DataRow drStockCredit;
            decimal TotalOverDue;
            int tax_id1, tax_name1, at_str1, tax_rate1, percent_str1, sales_tax1;
            int i;

            drStockCredit = dsStockCredit.Tables["SaCreTotals"].NewRow();

            // Sums all five ageing buckets, CURRENT included. For example, CURRENT 100 and OVER30
            // 50 with the rest zero gives 150.
            TotalOverDue = ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30 + ARMASTER.CURRENT;

            i = 0;
            // These are the ordinals of only the first column of each tax group. The loop below
            // writes to ordinal + i, so each group's six columns must sit next to each other in
            // the table schema.
            tax_id1 = dsStockCredit.Tables["SaCreTotals"].Columns["tax_id1"].Ordinal;
            tax_name1 = dsStockCredit.Tables["SaCreTotals"].Columns["tax_name1"].Ordinal;
            at_str1 = dsStockCredit.Tables["SaCreTotals"].Columns["at_str1"].Ordinal;
            tax_rate1 = dsStockCredit.Tables["SaCreTotals"].Columns["tax_rate1"].Ordinal;
            percent_str1 = dsStockCredit.Tables["SaCreTotals"].Columns["percent_str1"].Ordinal;
            sales_tax1 = dsStockCredit.Tables["SaCreTotals"].Columns["sales_tax1"].Ordinal;
            // The exemption field values are worked out once here and then passed to every tax
            // lookup in the loop.
            string[] transTaxInfo=PriceDiscTaxAPI.TaxExemptionFieldsValue(ARTRANS, PriceDiscTaxAPI.ArtransTaxFields(ARTRANS));
            // For i from 0 to 5, writes to the i-th column after each group's first column, for
            // example tax_id1 + 2 when i is 2.
            for (i = 0; i < 6; i++)
            {
                drStockCredit[tax_id1 + i] = Systaxsf.sfrwTaxGetFormsStr("DC", ARTRANS.TRAN_NO, transTaxInfo, Systaxsf.iSFRWField_Tax_ID, SYSBRNCH, SYSDTTAX);
                drStockCredit[tax_name1 + i] = Systaxsf.sfrwTaxGetFormsStr("DC", ARTRANS.TRAN_NO, transTaxInfo, Systaxsf.iSFRWField_Tax_Name, SYSBRNCH, SYSDTTAX);
                drStockCredit[at_str1 + i] = Systaxsf.sfrwTaxGetFormsStr("DC", ARTRANS.TRAN_NO, transTaxInfo, Systaxsf.iSFRWField_Tax_At, SYSBRNCH, SYSDTTAX);
                drStockCredit[tax_rate1 + i] = Systaxsf.sfrwTaxGetFormsNum("DC", ARTRANS.TRAN_NO, transTaxInfo, Systaxsf.iSFRWField_Tax_Rate, SYSBRNCH, SYSDTTAX);
                drStockCredit[percent_str1 + i] = Systaxsf.sfrwTaxGetFormsStr("DC", ARTRANS.TRAN_NO, transTaxInfo, Systaxsf.iSFRWField_Tax_Pcnt, SYSBRNCH, SYSDTTAX);
                drStockCredit[sales_tax1 + i] = Systaxsf.sfrwTaxGetFormsNum("DC", ARTRANS.TRAN_NO, transTaxInfo, Systaxsf.iSFRWField_Tax_Amount, SYSBRNCH, SYSDTTAX);
            }

            drStockCredit["tran_no"] = ARTRANS.TRAN_NO;
            drStockCredit["terms_str"] = makeTermsString();
            // With NETT 110 and TAX 10, total_value is 100.
            drStockCredit["total_value"] = ARTRANS.NETT - ARTRANS.TAX;
            // With NETT 110, TAX 10, FREIGHT 20 and FREIGHT_TAX 2, total_value1 is 110 - 10 - 20 +
            // 2 = 82.
            drStockCredit["total_value1"] = ARTRANS.NETT - ARTRANS.TAX - ARTRANS.FREIGHT + ARTRANS.FREIGHT_TAX;
            drStockCredit["total_value2"] = ARTRANS.NETT - ARTRANS.DISCOUNT;
            drStockCredit["total_value3"] = ARTRANS.NETT - ARTRANS.FREIGHT;
            drStockCredit["inv_message"] = SYSCONT.DR_INV_MESS;
            drStockCredit["invoice_rate"] = ARTRANS.INVOICE_RATE;
            drStockCredit["weight"] = ARTRANS.WEIGHT;
            drStockCredit["volume"] = ARTRANS.VOLUME;
            drStockCredit["discount"] = ARTRANS.DISCOUNT;
            drStockCredit["tax"] = ARTRANS.TAX;
            drStockCredit["freight"] = ARTRANS.FREIGHT;
            drStockCredit["nett"] = ARTRANS.NETT;
            drStockCredit["total_tax_local"] = splGetTaxLocal(2);
            drStockCredit["tot_bef_tax_loc"] = splGetBeforeTaxLocal(2);
            drStockCredit["tot_aft_tax_loc"] = splGetAfterTaxLocal(2);
            drStockCredit["freight_ex_tax"] = ARTRANS.FREIGHT - ARTRANS.FREIGHT_TAX;
            drStockCredit["freight_tax"] = ARTRANS.FREIGHT_TAX;
            // The flag is "*" whenever freight carries any tax, and an empty string when
            // FREIGHT_TAX is exactly zero.
            drStockCredit["freight_tax_flag"] = (ARTRANS.FREIGHT_TAX.Equals(decimal.Zero) ? "" : "*");
            drStockCredit["tax_less_freight"] = ARTRANS.TAX - ARTRANS.FREIGHT_TAX;
            drStockCredit["acct_balance"] = splGetAcctBalance();
            // The balance is read back from the row just written, and the label stays blank when
            // it is zero.
            if (Convert.ToDecimal(drStockCredit["acct_balance"]).Equals(new Decimal(0)))
                drStockCredit["acct_balance_str"] = "";
            else
                drStockCredit["acct_balance_str"] = "Account Balance";
            drStockCredit["artrans_tax_amt1"] = ARTRANS.TAX_AMOUNT1;
            drStockCredit["artrans_tax_amt2"] = ARTRANS.TAX_AMOUNT2;
            drStockCredit["artrans_tax_amt3"] = ARTRANS.TAX_AMOUNT3;
            drStockCredit["artrans_tax_amt4"] = ARTRANS.TAX_AMOUNT4;
            drStockCredit["artrans_tax_amt5"] = ARTRANS.TAX_AMOUNT5;
            drStockCredit["artrans_tax_amt6"] = ARTRANS.TAX_AMOUNT6;

            drStockCredit["current"] = ARMASTER.CURRENT;
            drStockCredit["over1"] = ARMASTER.OVER30;
            drStockCredit["over2"] = ARMASTER.OVER60;
            // over3 merges OVER90 and OVER120 into one bucket. over3only and over4 below hold them
            // separately.
            drStockCredit["over3"] = ARMASTER.OVER90 + ARMASTER.OVER120;
            drStockCredit["over1_str"] = splGetOver1Str((int)ARMASTER.AGEING_PERIOD);
            drStockCredit["over2_str"] = splGetOver2Str((int)ARMASTER.AGEING_PERIOD);
            // Passes "+" as the suffix argument, where the over3only labels below pass "".
            drStockCredit["over3_str"] = splGetOver3Str((int)ARMASTER.AGEING_PERIOD, "+");

            drStockCredit["over1_str1"] = splGetOver1Str1((int)ARMASTER.AGEING_PERIOD);
            drStockCredit["over2_str1"] = splGetOver2Str1((int)ARMASTER.AGEING_PERIOD);
            drStockCredit["over3_str1"] = splGetOver3Str1((int)ARMASTER.AGEING_PERIOD, "+");

            drStockCredit["current_1"] = splGetFormatAmount3(ARMASTER.CURRENT);
            drStockCredit["over1_1"] = splGetFormatAmount3(ARMASTER.OVER30);
            drStockCredit["over2_1"] = splGetFormatAmount3(ARMASTER.OVER60);
            drStockCredit["over3_1"] = splGetFormatAmount3(ARMASTER.OVER90 + ARMASTER.OVER120);

            drStockCredit["amount_str"] = splGetAmountStr();

            // total_amount holds the magnitude and total_amount_1 keeps the sign, so a balance of
            // -150 gives 150 and -150.
            drStockCredit["total_amount"] = Math.Abs(TotalOverDue);
            drStockCredit["total_amount_1"] = TotalOverDue;
            // overdue is the total without CURRENT, so with CURRENT 100 and OVER30 50 it is 50.
            drStockCredit["overdue"] = ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30;
            drStockCredit["overdue_1"] = splGetFormatAmount3(ARMASTER.OVER120 + ARMASTER.OVER90 + ARMASTER.OVER60 + ARMASTER.OVER30);

            drStockCredit["over4"] = ARMASTER.OVER120;
            drStockCredit["over4_str"] = splGetOver4Str((int)ARMASTER.AGEING_PERIOD);
            drStockCredit["over4_str1"] = splGetOver4Str1((int)ARMASTER.AGEING_PERIOD);
            drStockCredit["over4_1"] = splGetFormatAmount3(ARMASTER.OVER120);


            drStockCredit["over3only"] = ARMASTER.OVER90;

            drStockCredit["over3only_str"] = splGetOver3Str((int)ARMASTER.AGEING_PERIOD, "");
            drStockCredit["over3only_str1"] = splGetOver3Str1((int)ARMASTER.AGEING_PERIOD, "");
            drStockCredit["over3only_1"] = splGetFormatAmount3(ARMASTER.OVER90);
            
            dsStockCredit.Tables["SaCreTotals"].Rows.Add(drStockCredit);
            // AcceptChanges marks the new row as unchanged in the table.
            dsStockCredit.Tables["SaCreTotals"].AcceptChanges();

            tblCreditCheckFreight(dsStockCredit);

            return "OK";
        }


        /// <summary>
        /// Only acts when SaCreDetails is still empty. It reads the lowest-numbered ARDETAIL line
        /// of the current transaction, and if that line's ITEM passes IsFreight it adds a single
        /// row with its branch, transaction number and line number.
        /// </summary>
        void tblCheckCreditFreight(DataSet dsStockCredit)
        {
            Columns dcolArdetailScan;
            bool freight;

            // Any existing detail row skips the lookup entirely.
            if (dsStockCredit.Tables["SaCreDetails"].Rows.Count > 0) return;

            dcolArdetailScan = dataClass.FindARow(
                "SELECT TOP 1 [BRANCH], [TRAN_NO], [LINE_NO], [ITEM] FROM ARDETAIL WHERE [TRAN_NO] = @Param ORDER BY [LINE_NO] ASC",
                ARTRANS.TRAN_NO);
            // The Count check keeps Column(3) from being read when the transaction has no detail
            // lines.
            freight = dcolArdetailScan.Count > 0;
            if (freight) freight = IsFreight(dcolArdetailScan.Column(3).AsString());

            if (freight)
            {
                DataRow drStockCredit;

                drStockCredit = dsStockCredit.Tables["SaCreDetails"].NewRow();
                drStockCredit["branch"] = dcolArdetailScan.Column(0).AsString();
                drStockCredit["tran_no"] = dcolArdetailScan.Column(1).AsString();
                drStockCredit["lineno"] =  dcolArdetailScan.Column(2).AsDecimal();
                dsStockCredit.Tables["SaCreDetails"].Rows.Add(drStockCredit);
                dsStockCredit.Tables["SaCreDetails"].AcceptChanges();
            }
        }

        /// <summary>
        /// SAEXTDET must already be positioned on the first batch or serial record of the current
        /// ARDETAIL line. serialLine starts true, so a row is always written for that record before
        /// any check runs.
        /// </summary>
        void writeCreditBatches(DataSet dsStockCredit)
        {
            DataRow drStockCredit;
            // The value is 0.00 with scale 2. getCombinedQty_R overwrites it through its out
            // parameter.
            decimal base_qty = new Decimal(0, 0, 0, false, 2);
            int alt_qty = 0;

            bool serialLine = true;
            while (serialLine)
            {
                // Loads the SABATCH record for this batch so that its description and expiry date
                // can be copied.
                FindSabatch(ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, SAEXTDET.BATCH);

                drStockCredit = dsStockCredit.Tables["SaCreBatches"].NewRow();
                drStockCredit["tran_no"] = ARDETAIL.TRAN_NO;
                drStockCredit["lineno"] = ARDETAIL.LINE_NO;
                drStockCredit["batchserial"] = SAEXTDET.BATCH;
                drStockCredit["description"] = SABATCH.DESCRIPTION;
                drStockCredit["expiry"] = SABATCH.EXPIRY_DATE;
                drStockCredit["quantity"] = DecimalEx.Round(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES);
drStockCredit["expirystr"] = SABATCH.EXPIRY_DATE.ToShortDateString();
// getCombinedQty_R returns the combined quantity and fills alt_qty and base_qty. Both are stored
// in the row and then read back with casts for the extended quantity below.
drStockCredit["qty_comb"] = getCombinedQty_R(SAEXTDET.QUANTITY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, out alt_qty, out base_qty);
drStockCredit["alt_qty"] = alt_qty;
drStockCredit["base_qty"] = base_qty;
// The extended quantity is based on the line's QUANTITY plus BO_QTY, not on this batch's own
// quantity.
drStockCredit["qty_extn"] = getExtendedQty_E(ARDETAIL.QUANTITY+ARDETAIL.BO_QTY, (int)SAMASTER.DECIMAL_PLACES, ARDETAIL.CONV_FACTOR, (int)drStockCredit["alt_qty"], (decimal)drStockCredit["base_qty"]);

                dsStockCredit.Tables["SaCreBatches"].Rows.Add(drStockCredit);

                ((Brarara.AbstractTable)SAEXTDET).Find(ref serialLine, GT, 1);
                // After stepping to the next SAEXTDET record, the loop goes on only while that
                // record keeps matching. Its type must be "S" when L_SRL is "Y" and "D" otherwise,
                // its TRAN_TYPE must be "I", and its TRAN_NO and LINE_NO must equal the current
                // detail line's. Each test runs only if the one before it passed.
                if (serialLine) serialLine = SAEXTDET.TYPE.Equals((ARDETAIL.L_SRL.Equals("Y") ? "S" : "D"));
                if (serialLine) serialLine = SAEXTDET.TRAN_TYPE.Equals("I");
                if (serialLine) serialLine = SAEXTDET.TRAN_NO.Equals(ARDETAIL.TRAN_NO);
                if (serialLine) serialLine = SAEXTDET.LINE_NO.Equals(ARDETAIL.LINE_NO);
            }
            dsStockCredit.Tables["SaCreExtraDesc"].AcceptChanges();
        }

        /// <summary>
        /// SYSEXDES must already be positioned on the first extra description of ARDETAIL.ITEM.
        /// That record is written without any check, and later records are added while they keep
        /// matching.
        /// </summary>
        void writeCreditExtraDescriptions(DataSet dsStockCredit)
        {
            DataRow drStockCredit;

            bool lExtraDesc = true;
            while (lExtraDesc)
            {
                drStockCredit = dsStockCredit.Tables["SaCreExtraDesc"].NewRow();
                drStockCredit["tran_no"] = ARDETAIL.TRAN_NO;
                drStockCredit["lineno"] = ARDETAIL.LINE_NO;
                drStockCredit["extra_desc"] = SYSEXDES.DESCRIPTION;
                dsStockCredit.Tables["SaCreExtraDesc"].Rows.Add(drStockCredit);

                ((Brarara.AbstractTable)SYSEXDES).Find(ref lExtraDesc, GT, 1);
                // The loop stops when Find reports no further record.
                if (!lExtraDesc) break;
                // A following record continues the run only if its TYPE is "S" and its CODE equals
                // the item after trailing spaces are trimmed from both.
                lExtraDesc = SYSEXDES.TYPE.Equals("S");
                if (lExtraDesc) lExtraDesc = SYSEXDES.CODE.TrimEnd().Equals(ARDETAIL.ITEM.TrimEnd());
                if (!lExtraDesc) break;
                // USAGE must be "*" after trimming, or contain "1" anywhere. For example, "12"
                // passes and "2" stops the loop.
                lExtraDesc = SYSEXDES.USAGE.TrimEnd().Equals("*");
                if (!lExtraDesc) lExtraDesc = SYSEXDES.USAGE.Contains("1");
            }
            dsStockCredit.Tables["SaCreExtraDesc"].AcceptChanges();
        }

        /// <summary>
        /// Reads the PRICEn column of SAMASTER, where n is ARMASTER.PRICE_CODE. The tax-inclusive
        /// flag array is zero-based, so PRICE_CODE 3 reads PRICE3 and flag index 2. Only an
        /// inclusive price goes through PriceTaxEx, and any other price is returned as stored.
        /// </summary>
        decimal GetPriceExTax()
        {
            decimal priceExTax;
            if (PriceDiscTaxAPI.Disc_PriceIsTaxInclusive[(int)ARMASTER.PRICE_CODE - 1])
            {
                priceExTax = PriceDiscTaxAPI.PriceTaxEx(ARMASTER.CODE, SAMASTER.WAREHOUSE, SAMASTER.CODE, (decimal)SAMASTER[SAMASTER.Ordinal("PRICE" + ARMASTER.PRICE_CODE.ToString())]);
            }
            else
            {
                priceExTax = (decimal)SAMASTER[SAMASTER.Ordinal("PRICE" + ARMASTER.PRICE_CODE.ToString())];
            }
            return priceExTax;
        }

        /// <summary>
        /// Keeps only characters 32 to 126, so control characters, DEL and anything non-ASCII are
        /// dropped before the result is trimmed. For example, "\tAbé " becomes "Ab". s must not be
        /// null, because s.Length is read first.
        /// </summary>
        string RemoveInvalidCharacters(string s)
        {
            // The output can never be longer than the input, so s.Length is used as the starting
            // capacity.
            var r =new System.Text.StringBuilder(s.Length);
            foreach (char c in 
                s.Where(c=>c<127 && c>=32))
            {
                r.Append(c);
            }
            var r2 = r.ToString().Trim();

return r2;
        }
    }
}
