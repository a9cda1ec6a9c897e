using System;
using System.Linq;
using System.Data;
using System.Text;
using BridaRex;

using Brarara;
namespace MidaLix {
    public partial class ZALROTIX {

        internal string sBaseInvoiceNo(string sInvoiceNumber) {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sBaseInvoiceNo - LogPoint: 50000");
            int nPos = sInvoiceNumber.IndexOf("/");
            if (nPos >= 0) {
                if (nPos == 0) {
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sBaseInvoiceNo - LogPoint: 59000");
                    return "";
                }
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sBaseInvoiceNo - LogPoint: 59001");
                return sInvoiceNumber.Substring(0, nPos).Trim();
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sBaseInvoiceNo - LogPoint: 59002");
            return sInvoiceNumber.Trim();
        }

        internal string sNextInvoiceNo(string sLastInvoiceNumber) {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sNextInvoiceNo - LogPoint: 50000");
            int iPos = sLastInvoiceNumber.IndexOf("/");
            sLastInvoiceNumber = sLastInvoiceNumber.Trim();

            if ((iPos > 6) || ((iPos < 0) && (sLastInvoiceNumber.Length >= 7)) || (sLastInvoiceNumber.Length > 8)) {
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sNextInvoiceNo - LogPoint: 59000");
                return string.Empty;
            }
            int iAsciiLast = 0;
            if (iPos >= 0) {
                if ((iPos + 1) >= sLastInvoiceNumber.Length) {
                    iAsciiLast = Convert.ToInt32('1');
                } else {
                    char cAsciiLast = Convert.ToChar(sLastInvoiceNumber.Substring((iPos + 1), 1));
                    iAsciiLast = Convert.ToInt32(cAsciiLast);
                    switch (cAsciiLast.ToString()) {
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                            { iAsciiLast++; break; }
                        case "9":
                            { iAsciiLast = Convert.ToInt32('A'); break; }
                        default: { iAsciiLast++; break; }

                    }


                }
            } else {
                iAsciiLast = Convert.ToInt32('1');
            }

            // Get next possible sequential invoice number
            string sNewInvoiceNumber;
            if (iAsciiLast <= 90)// 'Z'
            {
                char cAsciiLast = (char)iAsciiLast;
                sNewInvoiceNumber = sBaseInvoiceNo(sLastInvoiceNumber) + "/" + cAsciiLast.ToString();
            } else {
                sNewInvoiceNumber = string.Empty;
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sNextInvoiceNo - LogPoint: 59001");
            return sNewInvoiceNumber;
        }

        /// <summary>
        /// Generate a new invoice number for sales order
        /// </summary>
        internal string sGetNextInvoiceNo(string sOrderNumber) {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sGetNextInvoiceNo - LogPoint: 50000");

            String sInvoiceNumber = string.Empty;
            sOrderNumber = sOrderNumber.Trim();
            Object oFound = null;
            string sFound = string.Empty;
            bool bFound = false;

            while (true) {
                oFound = dataClass.ExecuteScalar("SELECT TOP 1 [TRAN_NO] FROM ARTRANS WHERE [TRAN_NO] <= @Param ORDER BY [TRAN_NO] DESC", (sOrderNumber + "/z"));
                bFound = oFound != null;
                if (bFound) {
                    sFound = (string)oFound;
                    bFound = sFound.IndexOf(sOrderNumber) >= 0;
                }
                if (bFound) {
                    if (sFound == (sOrderNumber + "/Z")) sInvoiceNumber = string.Empty;
                    else sInvoiceNumber = sNextInvoiceNo(sFound);
                } else {
                    oFound = dataClass.ExecuteScalar("SELECT TOP 1 [TRAN_NO] FROM ARHISHEA WHERE [TRAN_NO] <= @Param ORDER BY [TRAN_NO] DESC", (sOrderNumber + "/z"));
                    bFound = oFound != null;
                    if (bFound) {
                        sFound = (string)oFound;
                        bFound = sFound.IndexOf(sOrderNumber) >= 0;
                    }
                    if (bFound) {
                        if (sFound == (sOrderNumber + "/Z")) sInvoiceNumber = string.Empty; else sInvoiceNumber = sNextInvoiceNo(sFound);
                    } else {
                        sInvoiceNumber = sOrderNumber;
                    }
                }
                if (sInvoiceNumber.Equals(string.Empty)) {
                    break;
                }

                if (dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARTRANS WHERE [TRAN_NO] = @Param", sInvoiceNumber) == null) {
                    try {
                       
                        ARTRANS.Clear();
                        ARTRANS.Reread();
                        ARTRANS.TRAN_NO = sInvoiceNumber;

                        ARTRANS.DEBTOR = SOHEADER.DEBTOR;
                        ARTRANS.TYPE = "DI";
                        ARTRANS.CREATED_IN = "O";
                        ARTRANS.DEL_NAME = "********** WARNING **********";
                        ARTRANS.DEL_ADDRESS1 = "*** DO NOT EDIT THIS INV. ***";
                        ARTRANS.DEL_ADDRESS2 = "*** DO NOT EDIT THIS INV. ***";
                        ARTRANS.DEL_ADDRESS3 = "***  WAITING FOR UPDATE   ***";
                        ARTRANS.ACTIVE = "Y";

                        ARTRANS.Save();
                        ARTRANS.Unlock();
                    } catch (Exception ex) {
                        dataClass.logTrace.WriteException(ex);
                        TranUpdateException("ZALROTIX.sGetNextInvoiceNo1: Ex: " + ex.Message.ToString());
                    }
                    break;
                }
            }

            if (sInvoiceNumber.Equals(string.Empty)) {
                try {
                    if (SYSCONT.SYSTEM_WIDE_NOS.Equals("N")) {
                        if (bCyretro) {
                            sInvoiceNumber = TranNUM.IncBrnchNum("INVOICE_NO", SOHEADER.SALES_BRANCH, SOHEADER.SALES_BRANCH, "");
                        } else {
                            sInvoiceNumber = TranNUM.IncBrnchNum("INVOICE_NO", SOHEADER.BRANCH, SOHEADER.SALES_BRANCH, "");
                        }
                    } else {
                        sInvoiceNumber = TranNUM.IncSysNum("INVOICE_NO");
                    }
                } catch (Exception ex) {
                    dataClass.logTrace.WriteException(ex);
                    TranUpdateException("ZALROTIX.sGetNextInvoiceNo2: Ex: " + ex.Message.ToString());
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sGetNextInvoiceNo - LogPoint: 59999");
            return sInvoiceNumber;
        }

        internal void SavePaymentHistory(string sTranNo, string sCentralDebtor, string sArmasterType, string sChildType, decimal dPaymentTotal, decimal dInvoiceTotal, decimal dPaymentRate, decimal dInvoiceRate) {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SavePaymentHistory - LogPoint: 50000");
            ARPAYMNT.Clear();
            ARPAYMNT.Reread();

            ARPAYMNT.BRANCH = ARTRANS.BRANCH;
            ARPAYMNT.DEBTOR = sCentralDebtor;
            ARPAYMNT.TRAN_NO = sTranNo;
            if (sChildType.Equals("C")) ARPAYMNT.TYPE = "DC";
            else if (sChildType.Equals("R")) ARPAYMNT.TYPE = "DR";
            ARPAYMNT.DATE_PAID = DateTime.Now.Date;
            ARPAYMNT.PERIOD_PAID = SYSCONT.DR_PERIOD;
            ARPAYMNT.YEAR_PAID = SYSCONT.DR_FIN_YEAR;
            ARPAYMNT.REFERENCE = ARTRANS.CUST_ORDER;
            ARPAYMNT.DESCRIPTION = ARTRANS.DEL_NAME;
            if (sArmasterType.Equals("O")) ARPAYMNT.INVOICE_NO = ARTRANS.TRAN_NO;
            else ARPAYMNT.INVOICE_NO = "B/FWD";

            ARPAYMNT.PAYMENT_TOTAL = dPaymentTotal;
            ARPAYMNT.INVOICE_TOTAL = dInvoiceTotal;
            ARPAYMNT.SALESMAN = ARTRANS.SALESMAN;
            ARPAYMNT.COMMISSION = ARTRANS.COMMISSION;
            ARPAYMNT.PAYMENT_RATE = dPaymentRate;
            ARPAYMNT.INVOICE_RATE = dInvoiceRate;
            ARPAYMNT.EDIT_STATUS = 11;
            ARPAYMNT.Save();
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SavePaymentHistory - LogPoint: 59999");
        }

        internal void ApplyUpdateCentralDebtor(string sCentralDebtor, string sChildType, decimal nDebitAge, decimal nCreditAge, decimal dPayApplied) {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ApplyUpdateCentralDebtor - LogPoint: 50000");
            sSQLUpdate.Length = 0;


            sSQLUpdate.Append("UPDATE ARMASTER SET ");
            if (!sChildType.Equals("C")) sSQLUpdate.Append("[LAST_PAID] = '" + string.Format("{0:yyyy-MM-dd}", DateTime.Now.Date) + "' ");

            if (nDebitAge != nCreditAge) {
                if (!sChildType.Equals("C")) sSQLUpdate.Append(",");

                if (nCreditAge == 0) sSQLUpdate.Append("[CURRENT] = [CURRENT] + " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
                else if (nCreditAge == 1) sSQLUpdate.Append("[OVER30] = [OVER30] + " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
                else if (nCreditAge == 2) sSQLUpdate.Append("[OVER60] = [OVER60] + " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
                else if (nCreditAge == 3) sSQLUpdate.Append("[OVER90] = [OVER90] + " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");
                else if (nCreditAge == 4) sSQLUpdate.Append("[OVER120] = [OVER120] + " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", ");


                if (nDebitAge == 0) sSQLUpdate.Append("[CURRENT] = [CURRENT] - " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ");
                else if (nDebitAge == 1) sSQLUpdate.Append("[OVER30] = [OVER30] - " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ");
                else if (nDebitAge == 2) sSQLUpdate.Append("[OVER60] = [OVER60] - " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ");
                else if (nDebitAge == 3) sSQLUpdate.Append("[OVER90] = [OVER90] - " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ");
                else if (nDebitAge == 4) sSQLUpdate.Append("[OVER120] = [OVER120] - " + dPayApplied.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ");
                else if (sSQLUpdate.ToString().EndsWith(", ")) { sSQLUpdate.Length -= 2; sSQLUpdate.Append(" "); }
            }
            sSQLUpdate.Append("WHERE [CODE] = @Param");
            dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), sCentralDebtor);
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ApplyUpdateCentralDebtor - LogPoint: 59999");
        }

        internal void GetPayApplied(string sReceiptNo, string sChildType, decimal dToApplied, ref decimal dPayApplied) {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetPayApplied - LogPoint: 50000");
            decimal nDebitDetAge = ARTRANS.AGE;
            bool bCreditDetAge = ARTRANS.AGE < 0;
            decimal dCreditDetRate = ARTRANS.INVOICE_RATE;
            int nCreditDetRecNum = ARTRANS.RECNUM;
            dPayApplied = 0.00M;
            decimal dCreditDetAmount = ARTRANS.NETT - (ARTRANS.AMOUNT_PAID + ARTRANS.FUTURE_APPLY);

            if (!FindArtrans(sReceiptNo)) {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.GetPayApplied: Credit/Receipt No: '" + sReceiptNo + "' not found");
                ARTRANS.Clear();
                ARTRANS.RECNUM = nCreditDetRecNum;
                ARTRANS.Find(ref FOUND, EQ, 0);
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetPayApplied - LogPoint: 59000");
                return;
            }

            ARTRANS.Reread();
            decimal dCreditAmount = ARTRANS.NETT - (ARTRANS.AMOUNT_PAID + ARTRANS.FUTURE_APPLY);
            decimal nCreditAge = ARTRANS.AGE;
            bool bCreditAge = ARTRANS.AGE < 0;
            decimal dCreditRate = ARTRANS.INVOICE_RATE;
            decimal dCreditNett = ARTRANS.NETT;
            bool bFutureApply = bCreditAge | bCreditDetAge;

            dPayApplied = Math.Max(Math.Min(dCreditDetAmount, dCreditAmount), 0);
            if (dToApplied > 0) dPayApplied = Math.Min(dPayApplied, dToApplied);

            string sArmasterType = ARMASTER.TYPE;
            string sArmasterCode = ARMASTER.CODE;
            string sCentralDebtor = ARMASTER.CENTRAL_DEBTOR;

            if (dPayApplied != 0) {
                if (sArmasterType.Equals("O")) {
                    if (!bFutureApply) {
                        ARTRANS.AMOUNT_PAID += dPayApplied;
                    } else {
                        ARTRANS.FUTURE_APPLY += dPayApplied;
                    }
                    ARTRANS.Save();
                }
            }
            ARTRANS.Clear();
            ARTRANS.RECNUM = nCreditDetRecNum;
            ARTRANS.Find(ref FOUND, EQ, 0);
            if (dPayApplied != 0) {
                if (sArmasterType.Equals("O")) {
                    if (!bFutureApply) {
                        ARTRANS.AMOUNT_PAID += dPayApplied;
                    } else {
                        ARTRANS.FUTURE_APPLY += dPayApplied;
                    }
                    ARTRANS.ORIG_TRAN_NO = sReceiptNo;
                    ARTRANS.Save();
                }
                SavePaymentHistory(sReceiptNo, sCentralDebtor, sArmasterType, sChildType, dCreditNett, dPayApplied, dCreditRate, dCreditDetRate);
                if (!bFutureApply && ((nDebitDetAge != nCreditAge) || sChildType != "C")) {
                    ApplyUpdateCentralDebtor(sCentralDebtor, sChildType, nDebitDetAge, nCreditAge, dPayApplied);
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetPayApplied - LogPoint: 59001");
        }

        internal void ApplyReceiptToInvoice(string sOrderNumber, string sInvoiceNumber) {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ApplyReceiptToInvoice - LogPoint: 50000");
            bool bFound = false;
            string sChildID;
            decimal dPayApplied = 0.0M;

            // Find invoice first
            if (ARTRANS.TRAN_NO != sInvoiceNumber) {
                FindArtrans(sInvoiceNumber);
            }

            // Get central debtor number for logging payment history           
            FindArmaster(ARTRANS.DEBTOR);

            // Order Deposits First
            SADEPEND.Clear();
            SADEPEND.RECORD_TYPE = "L";
            SADEPEND.PARENT_TYPE = "S";
            SADEPEND.PARENT_ID = sOrderNumber;
            SADEPEND.Find(ref bFound, GE, 1);
            while (bFound && (SADEPEND.RECORD_TYPE.Equals("L")) && SADEPEND.PARENT_TYPE.Equals("S") && SADEPEND.PARENT_ID.Equals(sOrderNumber)) {
                if (SADEPEND.QUANTITY > 0) {
                    sChildID = SADEPEND.CHILD_ID;
                    FindArtrans(sInvoiceNumber);
                    try {
                        ARTRANS.Reread();
                        SADEPEND.Reread();
                        GetPayApplied(sChildID, SADEPEND.CHILD_TYPE, SADEPEND.QUANTITY, ref dPayApplied);

                        if (dPayApplied != 0) {
                            SADEPEND.QUANTITY -= dPayApplied;
                            if (SADEPEND.QUANTITY != 0) SADEPEND.Save();
                            else SADEPEND.Delete();
                        }
                        ARTRANS.Unlock();
                    } catch (Exception ex) {
                        dataClass.logTrace.WriteException(ex);
                        TranUpdateException("ZALROTIX.ApplyReceiptToInvoice1: Ex: " + ex.Message.ToString());
                    }
                }
                SADEPEND.Find(ref bFound, GT, 1);
            }

            // Exclude Zero Deposit Applications 
            SADEPEND.Clear();
            SADEPEND.RECORD_TYPE = "L";
            SADEPEND.PARENT_TYPE = "S";
            SADEPEND.PARENT_ID = sOrderNumber;
            SADEPEND.Find(ref bFound, GE, 1);
            while (bFound && (SADEPEND.RECORD_TYPE.Equals("L")) && SADEPEND.PARENT_TYPE.Equals("S") && SADEPEND.PARENT_ID.Equals(sOrderNumber)) {
                if (SADEPEND.QUANTITY == 0.0M) {
                    sChildID = SADEPEND.CHILD_ID;
                    FindArtrans(sInvoiceNumber);
                    try {
                        ARTRANS.Reread();
                        GetPayApplied(sChildID, SADEPEND.CHILD_TYPE, 0.0M, ref dPayApplied);
                        ARTRANS.Unlock();
                    } catch (Exception ex) {
                        dataClass.logTrace.WriteException(ex);
                        TranUpdateException("ZALROTIX.ApplyReceiptToInvoice2: Ex: " + ex.Message.ToString());
                    }
                }
                SADEPEND.Find(ref bFound, GT, 1);
            }

            // Delete Dependencies to processed Orders without Deposit 
            if (SOHEADER.STATUS == 6) {
                try {
                    SADEPEND.Clear();
                    SADEPEND.Reread();

                    dataClass.ExecuteNonQuery("DELETE SADEPEND WHERE [RECORD_TYPE] = 'L' AND [PARENT_TYPE] = 'S' AND [PARENT_ID] = @Param", sOrderNumber);
                    SADEPEND.Unlock();
                } catch (Exception ex) {
                    dataClass.logTrace.WriteException(ex);
                    TranUpdateException("ZALROTIX.ApplyReceiptToInvoice3: Ex: " + ex.Message.ToString());
                }
            }

            //Fix any order Dependecies to Invoices(updated after delivery edits)
            try {
                SADEPEND.Clear();
                SADEPEND.Reread();
                sSQLDelete.Length = 0;
                sSQLDelete.Append("DELETE DEPN FROM SADEPEND DEPN ");
                sSQLDelete.Append("LEFT JOIN ARTRANS [TRAN] ON DEPN.[CHILD_ID] = [TRAN].[TRAN_NO] ");
                sSQLDelete.Append("WHERE DEPN.[RECORD_TYPE] = 'L' AND DEPN.[PARENT_TYPE] = 'S' AND DEPN.[PARENT_ID] = @Param AND ");
                sSQLDelete.Append("((DEPN.[CHILD_TYPE] = 'R') OR (DEPN.[CHILD_TYPE] = 'C')) AND (([TRAN].[TRAN_NO] IS NULL) OR ");
                sSQLDelete.Append("(([TRAN].[AMOUNT_PAID] + [TRAN].[FUTURE_APPLY]) = [TRAN].NETT))");

                dataClass.ExecuteNonQuery(sSQLDelete.ToString(), sOrderNumber);
                SADEPEND.Unlock();
            } catch (Exception ex) {
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.ApplyReceiptToInvoice4: Ex: " + ex.Message.ToString());
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ApplyReceiptToInvoice - LogPoint: 59999");
            FindArtrans(sInvoiceNumber);
        }

        // Private Function CreateFreightOrFuelLevyCharges
        private void CreateFreightOrFuelLevyCharges() {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateFreightOrFuelLevyCharges - LogPoint: 50000");
            string sInvoiceNumber;
            String sArmasterFuelLevy;
            String sTfrFuelLevy;
            string sCreateFreightCreditNote = "";

            decimal nSysDescSpareNumOne, nFuelLevyRate;
            nFuelLevyRate = default(decimal);
            decimal nCurrFreightLine = default(decimal);
            decimal nChargeAmt;
            nChargeAmt = default(decimal);
            int iDataRow = 0;
            while (iDataRow < InvoicesLst.Rows.Count) {
                if (FindArtrans(this.DataColumnEx.GetString(InvoicesLst.Rows[iDataRow], "INVOICE_NO"))) {
                    if ((ARTRANS.STATUS < 5)) {
                        FindArmaster(ARTRANS.DEBTOR);
                        sArmasterFuelLevy = ARMASTER.FUEL_LEVY;
                        sTfrFuelLevy = this.DataColumnEx.GetString(InvoicesLst.Rows[iDataRow], "FUEL_LEVY");
                        if (sTfrFuelLevy.Equals("")) {
                            if (StringEx.In(sArmasterFuelLevy, 1, "SC")) sTfrFuelLevy = "Y";
                            else sTfrFuelLevy = "N";
                        }

                        if (sTfrFuelLevy == "Y") {
                            // check that a fuel levy line has not been created for this doc.
                            if (FuelLevyDoesNotExist(ARTRANS.TRAN_NO)) {
                                if (FindSysdesc("CUCAT", ARMASTER.CUST_CATEGORY)) nSysDescSpareNumOne = SYSDESC.SPARE_NUM_1;
                                else nSysDescSpareNumOne = 0.00M;

                                if (!StringEx.In(sArmasterFuelLevy, 1, "SC"))
                                    nFuelLevyRate = nSysDescSpareNumOne > 0 ? nSysDescSpareNumOne : SYSVARS_DR_FUEL_LEVY;
                                else
                                    nFuelLevyRate = sArmasterFuelLevy.Equals("S") ? SYSVARS_DR_FUEL_LEVY : nSysDescSpareNumOne;

                                if (nFuelLevyRate > 0.0M) {
                                    CreateFuelLevyLine(nFuelLevyRate);
                                    FindArtrans(this.DataColumnEx.GetString(InvoicesLst.Rows[iDataRow], "INVOICE_NO"));
                                }
                            }
                        }
                    }

                    if ((ARTRANS.STATUS < 5) && ARTRANS.CHARGE_TYPE.Equals("I")) {
                        FindArmaster(ARTRANS.DEBTOR);
                        if (ValidHeaderStatus("I", (int)ARTRANS.STATUS) && (ARTRANS.DETAIL_LINES != 0)) {
                            // Determine Freight details and whether charge is to be created
                            ProcessFreightLine("I", ARTRANS.CHARGE_TYPE, ARTRANS.CHARGE_RATE, ARTRANS.NETT,
                                ref sCreateFreightCreditNote, ref nCurrFreightLine, ref nChargeAmt);
                            // Create Freight Charge if required
                            if (StringEx.In(sCreateFreightCreditNote, 1, "CR"))
                                CreateInvoiceFreightCharges(sCreateFreightCreditNote, nCurrFreightLine, nChargeAmt,
                                    ARTRANS.WAREHOUSE, (int)ARTRANS.PRICE_CODE, ARTRANS.CHARGE_TYPE, ARTRANS.CHARGE_RATE);
                        }
                    }
                }
                iDataRow += 1;
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateFreightOrFuelLevyCharges - LogPoint: 59999");
        }

        internal bool ValidHeaderStatus(string sTranType, int iStatus) {
            if (sTranType.Equals("Q")) return iStatus != 9;
            else if (sTranType.Equals("O")) return iStatus <= 4;
            else if (sTranType.Equals("I")) return iStatus != 5 && iStatus != 9;
            else return false;
        }

        internal void CalcFreightCharge(string sChargeType, decimal dChargeRate, string sOpenStatus, string sClosedStatus,
            decimal dDetLineNo, string sDetLineType, string sDetLineStatus, string sDetWarehouse, string sDetStockCode,
            string sDetChargeType, decimal dDetQuantity, ref decimal dCurrFreightLine, ref decimal dChargeAmt) {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CalcFreightCharges - LogPoint: 50000");
            if (!StringEx.In(sDetLineStatus, 1, sClosedStatus) && !StringEx.In(sDetLineType, 1, "CE")) {
                if (IsFreight(sDetStockCode) && (sOpenStatus.Equals("") || StringEx.In(sDetLineStatus, 1, sOpenStatus))) {
                    dCurrFreightLine = dDetLineNo;
                    if (sChargeType.Equals("D") && !sDetChargeType.Equals("D")) dCurrFreightLine = 0;
                }
                if (!IsComment(sDetStockCode) && !IsFreight(sDetStockCode)) {
                    if (StringEx.In(sChargeType, 1, "WV")) {
                        Columns rWeightVol = dataClass.FindARow("SELECT [WEIGHT], [VOLUME] FROM SAMASTER WHERE [WAREHOUSE] = @Param1 AND [CODE] = @Param2", sDetWarehouse, sDetStockCode);
                        if (rWeightVol.Count > 0) {
                            if (sChargeType.Equals("W")) dChargeAmt += (dDetQuantity * rWeightVol.Column(0).AsDecimal() * dChargeRate);
                            if (sChargeType.Equals("V")) dChargeAmt += (dDetQuantity * rWeightVol.Column(1).AsDecimal() * dChargeRate);
                        }
                    } else if (sChargeType.Equals("U")) {
                        dChargeAmt += (dDetQuantity * dChargeRate);
                    }
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CalcFreightCharges - LogPoint: 59999");
        }

        internal void ProcessFreightLine(string sTranType, string sChargeType, decimal dChargeRate, decimal dTotalValue,
            ref string sCreateType, ref decimal dCurrFreightLine, ref decimal dChargeAmt) {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ProcessFreightLine - LogPoint: 50000");
            string sCreateFreightCreditNote = "";
            string sCreateFreightNote = "";
            sCreateFreightCreditNote = "N";

            sCreateType = "";
            if (sChargeType.Equals("D") && dTotalValue < ARMASTER.MIN_TRANS_VALUE) {
                sCreateFreightCreditNote = "Y";
            } else if (!sChargeType.Equals("N") && !sChargeType.Equals("D") && dChargeRate > 0) {
                sCreateFreightCreditNote = "Y";
            }

            if (sCreateFreightCreditNote.Equals("Y")) {
                //  Process through detail lines to find where freight 
                //  item was used and where not to create a freight line
                dCurrFreightLine = 0;
                dChargeAmt = 0;
                if (sTranType.Equals("I")) {
                    ARDETAIL.Clear();
                    ARDETAIL.TRAN_NO = ARTRANS.TRAN_NO;
                    while (true) {
                        ARDETAIL.Find(ref FOUND, GT, 1);
                        if (FOUND) FOUND = ARDETAIL.TRAN_NO.Equals(ARTRANS.TRAN_NO);
                        if (!FOUND) {
                            break;
                        }
                        string sDetItem = ARDETAIL.ITEM;
                        if (!IsFreight(sDetItem) || !ARDETAIL.DESCRIPTION.Equals("FUEL LEVY")) {
                            CalcFreightCharge(sChargeType, dChargeRate, "", "Y", ARDETAIL.LINE_NO, ARDETAIL.L_TYPE, 
                                ARDETAIL.CANCELLED, ARDETAIL.WAREHOUSE, ARDETAIL.ITEM, ARDETAIL.CHARGE_TYPE, 
                                ARDETAIL.QUANTITY, ref dCurrFreightLine, ref dChargeAmt);
                        }
                    }
                }
                if (sChargeType.Equals("F")) dChargeAmt = dChargeRate;
                if (sChargeType.Equals("I")) dChargeAmt = dChargeRate;
                if ((dChargeAmt > 0) || (sChargeType.Equals("D") && (dChargeAmt >= 0))) {
                    if (dCurrFreightLine != 0) {
                        if (sChargeType.Equals("I")) sCreateType = "R";
                        else if (!sChargeType.Equals("D")) sCreateType = "R";
                        else sCreateType = "R";
                    } else {
                        if (!sChargeType.Equals("D")) {
                            if (sChargeType.Equals("I")) sCreateType = "C";
                            else sCreateType = "C";
                        } else {
                            sCreateType = "C";
                        }
                    }
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ProcessFreightLine - LogPoint: 59999");
        }

    }
}
