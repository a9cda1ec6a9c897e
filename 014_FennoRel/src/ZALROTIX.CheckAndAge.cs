/*
 * Keeps four running-total tables (SAPRDGRP, SABATEXT, ARSALES and ARDEBSTK) in step with the
 * current financial period. Each CheckAndAge method compares the record's YEAR_PERIOD stamp with
 * the period held in SYSCONT. If the stamp is older, it rolls the future-period amounts into the
 * month-to-date and year-to-date totals, clears them, restamps the record and saves it. Each
 * Set…Defaults method fills a new record and stamps it with the current period, and each create…
 * method applies those defaults and then saves. FindArdebstkForStock builds the ARDEBSTK key from
 * the current ARDETAIL, ARTRANS and SAMASTER values and looks it up.
 */
using System;
using System.Windows.Forms;
using Brarara;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Ages the current SAPRDGRP record. It is gated by futureStock and uses the SA_FIN_YEAR
        /// and SA_PERIOD fields of SYSCONT, not the DR ones used by the AR tables below.
        /// </summary>
        private void CheckAndAgeSaprdgrp()
        {

            if (futureStock)
            {
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    // Nothing happens when the table has no YEAR_PERIOD column, or when the stamp
                    // is zero. In either case Unlock is not reached from here either.
                    if (SAPRDGRP.Ordinal("YEAR_PERIOD") != -1)
                    {
                        if (System.Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("YEAR_PERIOD")]) != 0)
                        {
                            // SYSCONT is found again before the compare, so the current period is
                            // read fresh. The record is reread so the stored stamp and amounts are
                            // its latest values, not the values loaded earlier.
                            SYSCONT.Find(ref FOUND, EQ, 0);
                            SAPRDGRP.Reread();
                            // YEAR_PERIOD packs year and period as year*100+period. For example,
                            // with SA_FIN_YEAR 12 and SA_PERIOD 3 the current value is 1203. A
                            // stamp of 1202 or 1111 is aged, while 1203 is left as it is.
                            if (System.Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("YEAR_PERIOD")]) < SYSCONT.SA_FIN_YEAR * 100 + SYSCONT.SA_PERIOD)
                            {
                                // Once the period has passed, the amounts held for the future
                                // period become the opening month-to-date totals. They are added
                                // to the year-to-date totals within the same financial year and
                                // replace them in a new one.
                                // Each column is touched only if it exists in this table.
                                bool bSameYear = Math.Floor(System.Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("YEAR_PERIOD")]) / 100) == SYSCONT.SA_FIN_YEAR;
                                // The totals must be computed before the FUT columns are zeroed
                                // further down, because each assignment reads the FUT value.
                                // Reversing that order would carry zeros into the totals.
                                if (!(SAPRDGRP.Ordinal("FUT_COST") == -1))
                                    SAPRDGRP.MTD_COST = System.Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("FUT_COST")]);
                                if (!(SAPRDGRP.Ordinal("FUT_COST") == -1))
                                    SAPRDGRP.YTD_COST = (bSameYear ? SAPRDGRP.YTD_COST : 0) + System.Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("FUT_COST")]);
                                if (!(SAPRDGRP.Ordinal("FUT_REBATE") == -1))
                                    SAPRDGRP.MTD_REBATE = System.Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("FUT_REBATE")]);
                                if (!(SAPRDGRP.Ordinal("FUT_REBATE") == -1))
                                    SAPRDGRP.YTD_REBATE = (bSameYear ? SAPRDGRP.YTD_REBATE : 0) + System.Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("FUT_REBATE")]);
                                if (!(SAPRDGRP.Ordinal("FUT_VALUE") == -1))
                                    SAPRDGRP.MTD_VALUE = System.Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("FUT_VALUE")]);
                                if (!(SAPRDGRP.Ordinal("FUT_VALUE") == -1))
                                    SAPRDGRP.YTD_VALUE = (bSameYear ? SAPRDGRP.YTD_VALUE : 0) + System.Convert.ToDecimal(SAPRDGRP[SAPRDGRP.Ordinal("FUT_VALUE")]);
                                if (!(SAPRDGRP.Ordinal("FUT_COST") == -1))
                                    SAPRDGRP[SAPRDGRP.Ordinal("FUT_COST")] = 0;
                                if (!(SAPRDGRP.Ordinal("FUT_REBATE") == -1))
                                    SAPRDGRP[SAPRDGRP.Ordinal("FUT_REBATE")] = 0;
                                if (!(SAPRDGRP.Ordinal("FUT_VALUE") == -1))
                                    SAPRDGRP[SAPRDGRP.Ordinal("FUT_VALUE")] = 0;
                                // Restamping with the current period makes a later call find the
                                // stamp equal to the current period, so the same amounts are not
                                // rolled in twice.
                                if (!(SAPRDGRP.Ordinal("YEAR_PERIOD") == -1))
                                    SAPRDGRP[SAPRDGRP.Ordinal("YEAR_PERIOD")] = SYSCONT.SA_FIN_YEAR * 100 + SYSCONT.SA_PERIOD;
                                SAPRDGRP.Save();
                            }
                            // The record is released whether or not it was aged.
                            SAPRDGRP.Unlock();
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Fills a new SAPRDGRP record before it is first saved. The description depends on the
        /// record's CODE unless isStockCode is set, and the record is stamped with the current SA
        /// period.
        /// </summary>
        private void SetSaprdgrpDefaults()
        {
            if (isStockCode)
            {
                SAPRDGRP.DESCRIPTION = "Created by " + READ_CREATED_BY;
            }
            else
            {
                // These three codes match the product groups that FindArdebstkForStock assigns to
                // miscellaneous, freight and other items. Any other code gets the "Created by"
                // text.
                if (SAPRDGRP.CODE == "****M")
                    SAPRDGRP.DESCRIPTION = "MISCELLANEOUS ITEM";
                else if (SAPRDGRP.CODE == "****F")
                    SAPRDGRP.DESCRIPTION = "FREIGHT CHARGES";
                else if (SAPRDGRP.CODE == "****O")
                    SAPRDGRP.DESCRIPTION = "OTHER CHARGES";
                else
                    SAPRDGRP.DESCRIPTION = "Created by " + READ_CREATED_BY;
            }

            // SYSCONT is refreshed only when calendar periods are in use. Otherwise the stamp
            // below takes whatever SA_FIN_YEAR and SA_PERIOD SYSCONT already holds.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                SYSCONT.Find(ref FOUND, EQ, 0);
            if (!(SAPRDGRP.Ordinal("YEAR_PERIOD") == -1))
                SAPRDGRP[SAPRDGRP.Ordinal("YEAR_PERIOD")] = SYSCONT.SA_FIN_YEAR * 100 + SYSCONT.SA_PERIOD;
            SAPRDGRP.EDIT_STATUS = 11m;
        }

        /// <summary>
        /// Defaults are applied before Save, so the first stored version already carries its
        /// description, period stamp and EDIT_STATUS.
        /// </summary>
        private void createSaprdgrp()
        {
            SetSaprdgrpDefaults();
            SAPRDGRP.Save();
        }

        /// <summary>
        /// Same aging pattern as CheckAndAgeSaprdgrp, gated by futureStock and the SA period. It
        /// carries four amounts: quantity, cost, value and the COMP_QTY quantity.
        /// </summary>
        private void CheckAndAgeSabatext()
        {
            if (futureStock)
            {
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    if (SABATEXT.Ordinal("YEAR_PERIOD") != -1)
                    {
                        if (System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("YEAR_PERIOD")]) != 0)
                        {
                            SYSCONT.Find(ref FOUND, EQ, 0);
                            SABATEXT.Reread();
                            if (System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("YEAR_PERIOD")]) < SYSCONT.SA_FIN_YEAR * 100 + SYSCONT.SA_PERIOD)
                            {
                                // bSameYear must be taken from the old stamp before YEAR_PERIOD is
                                // overwritten below. For example, a stamp of 1111 against
                                // SA_FIN_YEAR 12 gives floor(11.11)=11, so the year-to-date
                                // figures restart from the future amounts alone.
                                bool bSameYear = Math.Floor(System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("YEAR_PERIOD")]) / 100) == SYSCONT.SA_FIN_YEAR;
                                if (!(SABATEXT.Ordinal("FUT_QTY") == -1))
                                    SABATEXT.MTD_QTY = System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_QTY")]);
                                if (!(SABATEXT.Ordinal("FUT_QTY") == -1))
                                    SABATEXT.YTD_QTY = (bSameYear ? SABATEXT.YTD_QTY : 0) + System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_QTY")]);
                                if (!(SABATEXT.Ordinal("FUT_COST") == -1))
                                    SABATEXT.MTD_COST = System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_COST")]);
                                if (!(SABATEXT.Ordinal("FUT_COST") == -1))
                                    SABATEXT.YTD_COST = (bSameYear ? SABATEXT.YTD_COST : 0) + System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_COST")]);
                                if (!(SABATEXT.Ordinal("FUT_VALUE") == -1))
                                    SABATEXT.MTD_VALUE = System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_VALUE")]);
                                if (!(SABATEXT.Ordinal("FUT_VALUE") == -1))
                                    SABATEXT.YTD_VALUE = (bSameYear ? SABATEXT.YTD_VALUE : 0) + System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_VALUE")]);
                                if (!(SABATEXT.Ordinal("FUT_COMP_QTY") == -1))
                                    SABATEXT.MTD_COMP_QTY = System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_COMP_QTY")]);
                                if (!(SABATEXT.Ordinal("FUT_COMP_QTY") == -1))
                                    SABATEXT.YTD_COMP_QTY = (bSameYear ? SABATEXT.YTD_COMP_QTY : 0) + System.Convert.ToDecimal(SABATEXT[SABATEXT.Ordinal("FUT_COMP_QTY")]);
                                // The future columns are cleared only after all of the MTD and YTD
                                // values above have read them.
                                if (!(SABATEXT.Ordinal("FUT_QTY") == -1))
                                    SABATEXT[SABATEXT.Ordinal("FUT_QTY")] = 0;
                                if (!(SABATEXT.Ordinal("FUT_COST") == -1))
                                    SABATEXT[SABATEXT.Ordinal("FUT_COST")] = 0;
                                if (!(SABATEXT.Ordinal("FUT_VALUE") == -1))
                                    SABATEXT[SABATEXT.Ordinal("FUT_VALUE")] = 0;
                                if (!(SABATEXT.Ordinal("FUT_COMP_QTY") == -1))
                                    SABATEXT[SABATEXT.Ordinal("FUT_COMP_QTY")] = 0;
                                if (!(SABATEXT.Ordinal("YEAR_PERIOD") == -1))
                                    SABATEXT[SABATEXT.Ordinal("YEAR_PERIOD")] = SYSCONT.SA_FIN_YEAR * 100 + SYSCONT.SA_PERIOD;
                                SABATEXT.Save();
                            }
                            // The record is released whether or not it was aged.
                            SABATEXT.Unlock();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Seeds a new SABATEXT record with the reorder, production and lead-time settings of the
        /// current SAMASTER record, then stamps it with the current SA period.
        /// </summary>
        private void SetSabatextDefaults()
        {
            SABATEXT.REORDER_MIN = SAMASTER.REORDER_MIN;
            SABATEXT.REORDER_MAX = SAMASTER.REORDER_MAX;
            SABATEXT.REORDER_POINT = SAMASTER.REORDER_POINT;
            SABATEXT.REORDER_MULT = SAMASTER.REORDER_MULT;
            SABATEXT.PROD_MIN = SAMASTER.PROD_MIN;
            SABATEXT.PROD_MAX = SAMASTER.PROD_MAX;
            SABATEXT.PROD_POINT = SAMASTER.PROD_POINT;
            SABATEXT.PROD_MULT = SAMASTER.PROD_MULT;
            SABATEXT.LEAD_TIME = SAMASTER.LEAD_TIME;
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                SYSCONT.Find(ref FOUND, EQ, 0);
            if (!(SABATEXT.Ordinal("YEAR_PERIOD") == -1))
                SABATEXT[SABATEXT.Ordinal("YEAR_PERIOD")] = SYSCONT.SA_FIN_YEAR * 100 + SYSCONT.SA_PERIOD;
            SABATEXT.EDIT_STATUS = 11m;
        }

        /// <summary>
        /// Defaults go in before the first save, so the stored record starts with the SAMASTER
        /// settings and the period stamp.
        /// </summary>
        private void createSabatext()
        {
            SetSabatextDefaults();
            SABATEXT.Save();
        }

        /// <summary>
        /// Ages the current ARSALES record. It is gated by FUTURE_PERIOD rather than futureStock
        /// and compares against DR_FIN_YEAR and DR_PERIOD. The amount fields are used as typed
        /// properties, so only YEAR_PERIOD is checked for existence.
        /// </summary>
        private void CheckAndAgeArsales()
        {
            if (FUTURE_PERIOD)
            {
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    if (ARSALES.Ordinal("YEAR_PERIOD") != -1)
                    {
                        if (System.Convert.ToDecimal(ARSALES[ARSALES.Ordinal("YEAR_PERIOD")]) != 0)
                        {
                            SYSCONT.Find(ref FOUND, EQ, 0);
                            ARSALES.Reread();
                            // For example, with DR_FIN_YEAR 12 and DR_PERIOD 3 the threshold is
                            // 1203. A stamp of 1202 keeps and adds to YTD, 1111 replaces YTD, and
                            // 1203 skips aging but still reaches Unlock.
                            if (System.Convert.ToDecimal(ARSALES[ARSALES.Ordinal("YEAR_PERIOD")]) < SYSCONT.DR_FIN_YEAR * 100 + SYSCONT.DR_PERIOD)
                            {
                                bool bSameYear = Math.Floor(System.Convert.ToDecimal(ARSALES[ARSALES.Ordinal("YEAR_PERIOD")]) / 100) == SYSCONT.DR_FIN_YEAR;
                                // Each MTD and YTD pair reads its FUTURE field before that field
                                // is set to zero further down.
                                ARSALES.MTD_SALES = ARSALES.FUTURE_SALES;
                                ARSALES.YTD_SALES = (bSameYear ? ARSALES.YTD_SALES : 0) + ARSALES.FUTURE_SALES;
                                ARSALES.MTD_COST = ARSALES.FUTURE_COST;
                                ARSALES.YTD_COST = (bSameYear ? ARSALES.YTD_COST : 0) + ARSALES.FUTURE_COST;
                                ARSALES.MTD_REBATE = ARSALES.FUTURE_REBATE;
                                ARSALES.YTD_REBATE = (bSameYear ? ARSALES.YTD_REBATE : 0) + ARSALES.FUTURE_REBATE;
                                ARSALES.MTD_FACTOR = ARSALES.FUTURE_FACTOR;
                                ARSALES.YTD_FACTOR = (bSameYear ? ARSALES.YTD_FACTOR : 0) + ARSALES.FUTURE_FACTOR;
                                ARSALES.FUTURE_SALES = 0;
                                ARSALES.FUTURE_COST = 0;
                                ARSALES.FUTURE_REBATE = 0;
                                ARSALES.FUTURE_FACTOR = 0;
                                if (!(ARSALES.Ordinal("YEAR_PERIOD") == -1))
                                    ARSALES[ARSALES.Ordinal("YEAR_PERIOD")] = SYSCONT.DR_FIN_YEAR * 100 + SYSCONT.DR_PERIOD;
                                ARSALES.Save();
                            }
                            ARSALES.Unlock();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prepares a new ARSALES record. It takes the exchange code from the current ARTRANS and
        /// stamps the record with the current DR period.
        /// </summary>
        private void SetArsalesDefaults()
        {
            ARSALES.DESCRIPTION = "Created by " + READ_CREATED_BY;
            ARSALES.EXCHANGE_CODE = ARTRANS.EXCHANGE_CODE;
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                SYSCONT.Find(ref FOUND, EQ, 0);
            if (!(ARSALES.Ordinal("YEAR_PERIOD") == -1))
                ARSALES[ARSALES.Ordinal("YEAR_PERIOD")] = SYSCONT.DR_FIN_YEAR * 100 + SYSCONT.DR_PERIOD;
            ARSALES.EDIT_STATUS = 11m;
        }

        /// <summary>
        /// Defaults are set before Save, so the new record starts stamped with the current DR
        /// period.
        /// </summary>
        private void createArsales()
        {
            SetArsalesDefaults();
            ARSALES.Save();
        }

        /// <summary>
        /// Builds a full ARDEBSTK key from the current detail line and looks it up with key 1. The
        /// result is returned through FOUND and is true when a matching record exists.
        /// </summary>
        private bool FindArdebstkForStock(bool Batch_Item)
        {
            // Clear first, so key fields not set below, such as PRODUCT_GROUP for non-stock items
            // or BATCH, do not keep values from an earlier record.
            ARDEBSTK.Clear();
            ARDEBSTK.BRANCH = ARDETAIL.BRANCH;
            ARDEBSTK.DEBTOR = ARDETAIL.DEBTOR;
            ARDEBSTK.SALESPERSON = ARTRANS.SALESMAN;
            if (isStockCode)
                ARDEBSTK.PRODUCT_GROUP = SAMASTER.PROD_GROUP;
            ARDEBSTK.STOCK_CODE = ARDETAIL.ITEM;
            ARDEBSTK.WAREHOUSE = ARDETAIL.WAREHOUSE;
            ARDEBSTK.DISSECTION = ARDETAIL.DISSECTION;
            // The checks run in order freight, other, miscellaneous, and the first match wins.
            // Freight and other items override both dissection and group. Miscellaneous items keep
            // the line's dissection and only take the ****M group.
            if (IsFreight(ARDETAIL.ITEM))
            {
                ARDEBSTK.DISSECTION = "****F";
                ARDEBSTK.PRODUCT_GROUP = "****F";
            }
            else if (IsOther(ARDETAIL.ITEM))
            {
                ARDEBSTK.DISSECTION = "****O";
                ARDEBSTK.PRODUCT_GROUP = "****O";
            }
            else if (IsMisc(ARDETAIL.ITEM))
            {
                ARDEBSTK.DISSECTION = ARDETAIL.DISSECTION;
                ARDEBSTK.PRODUCT_GROUP = "****M";
            }
            // The batch joins the key only for batch-tracked stock items. & on two bools evaluates
            // both operands, which has no side effect here.
            if (isStockCode & Batch_Item)
                ARDEBSTK.BATCH = SAEXTDET.BATCH;
            ARDEBSTK.Find(ref FOUND, EQ, 1);
            return FOUND;
        }

        /// <summary>
        /// Same aging pattern as CheckAndAgeArsales, using FUTURE_PERIOD and the DR period. It
        /// carries cost, rebate, sales and quantity.
        /// </summary>
        private void CheckAndAgeArdebstk()
        {
            if (FUTURE_PERIOD)
            {
                if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                {
                    if (ARDEBSTK.Ordinal("YEAR_PERIOD") != -1)
                    {
                        if (System.Convert.ToDecimal(ARDEBSTK[ARDEBSTK.Ordinal("YEAR_PERIOD")]) != 0)
                        {
                            SYSCONT.Find(ref FOUND, EQ, 0);
                            ARDEBSTK.Reread();
                            // The reread values are compared, so a stamp changed since the record
                            // was found decides whether aging happens.
                            if (System.Convert.ToDecimal(ARDEBSTK[ARDEBSTK.Ordinal("YEAR_PERIOD")]) < SYSCONT.DR_FIN_YEAR * 100 + SYSCONT.DR_PERIOD)
                            {
                                bool bSameYear = Math.Floor(System.Convert.ToDecimal(ARDEBSTK[ARDEBSTK.Ordinal("YEAR_PERIOD")]) / 100) == SYSCONT.DR_FIN_YEAR;
                                ARDEBSTK.MTD_COST = ARDEBSTK.FUTURE_COST;
                                ARDEBSTK.YTD_COST = (bSameYear ? ARDEBSTK.YTD_COST : 0) + ARDEBSTK.FUTURE_COST;
                                ARDEBSTK.MTD_REBATE = ARDEBSTK.FUTURE_REBATE;
                                ARDEBSTK.YTD_REBATE = (bSameYear ? ARDEBSTK.YTD_REBATE : 0) + ARDEBSTK.FUTURE_REBATE;
                                ARDEBSTK.MTD_SALES = ARDEBSTK.FUTURE_SALES;
                                ARDEBSTK.YTD_SALES = (bSameYear ? ARDEBSTK.YTD_SALES : 0) + ARDEBSTK.FUTURE_SALES;
                                ARDEBSTK.MTD_QTY = ARDEBSTK.FUTURE_QTY;
                                ARDEBSTK.YTD_QTY = (bSameYear ? ARDEBSTK.YTD_QTY : 0) + ARDEBSTK.FUTURE_QTY;
                                // The FUTURE fields are zeroed only after the totals above have
                                // read them. Together with the new stamp, this keeps a repeat call
                                // from adding the same amounts again.
                                ARDEBSTK.FUTURE_COST = 0;
                                ARDEBSTK.FUTURE_REBATE = 0;
                                ARDEBSTK.FUTURE_SALES = 0;
                                ARDEBSTK.FUTURE_QTY = 0;
                                if (!(ARDEBSTK.Ordinal("YEAR_PERIOD") == -1))
                                    ARDEBSTK[ARDEBSTK.Ordinal("YEAR_PERIOD")] = SYSCONT.DR_FIN_YEAR * 100 + SYSCONT.DR_PERIOD;
                                ARDEBSTK.Save();
                            }
                            ARDEBSTK.Unlock();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the non-key fields of a new ARDEBSTK record, presumably after FindArdebstkForStock
        /// has set its key. Brand and class come from SAMASTER only for stock codes.
        /// </summary>
        private void SetArdebstkDefaults()
        {
            ARDEBSTK.CUST_CATEGORY = ARMASTER.CUST_CATEGORY;
            if (isStockCode)
            {
                ARDEBSTK.BRAND = SAMASTER.BRAND;
                ARDEBSTK.PRODUCT_CLASS = SAMASTER.PROD_CLASS;
            }
            // SYSCONT is refreshed only when calendar periods are in use, as in the other defaults
            // methods.
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                SYSCONT.Find(ref FOUND, EQ, 0);
            if (!(ARDEBSTK.Ordinal("YEAR_PERIOD") == -1))
                ARDEBSTK[ARDEBSTK.Ordinal("YEAR_PERIOD")] = SYSCONT.DR_FIN_YEAR * 100 + SYSCONT.DR_PERIOD;
            ARDEBSTK.EDIT_STATUS = 11m;
        }

        /// <summary>
        /// Defaults are applied before Save, so the first stored version already carries the
        /// category, period stamp and EDIT_STATUS.
        /// </summary>
        private void createArdebstk()
        {
            SetArdebstkDefaults();
            ARDEBSTK.Save();
        }
    }
}
