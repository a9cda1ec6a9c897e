using System;
using System.Text;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Brarara;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        internal string sBaseInvoiceNo(string sInvoiceNumber)
        {

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sBaseInvoiceNo - LogPoint: 50000");
            int position = sInvoiceNumber.IndexOf("/");
            if (position >= 0)
                if (position > 0)
                {
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sBaseInvoiceNo - LogPoint: 59001");
                    return sInvoiceNumber.Substring(0, position).Trim(); 
                }
                else
                {
                    dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sBaseInvoiceNo - LogPoint: 59000");
                    return ""; 
                }
            else
            {
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sBaseInvoiceNo - LogPoint: 59002");
                return sInvoiceNumber.Trim(); 
            }
        }
               
        internal string sNextInvoiceNo(string sLastInvoiceNumber)
        {

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sNextInvoiceNo - LogPoint: 50000");
            int position = sLastInvoiceNumber.IndexOf("/");
            sLastInvoiceNumber = sLastInvoiceNumber.Trim();
            string sNextInvoice;  
            char cSuffix = ' ';
            int iSuffix;
            if (position > 6 || (position < 0 && sLastInvoiceNumber.Length >= 7) || sLastInvoiceNumber.Length > 8)
            {
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sNextInvoiceNo - LogPoint: 59000");
                return string.Empty;  
            }
            if (position >= 0)
            {
                if (position + 1 >= sLastInvoiceNumber.Length)
                {
                    cSuffix = Convert.ToChar("1");
                    iSuffix = Convert.ToInt32(cSuffix);
                }
                else
                {
                    cSuffix = Convert.ToChar(sLastInvoiceNumber.Substring(position + 1, 1));
                    iSuffix = Convert.ToInt32(cSuffix);
                    switch (cSuffix.ToString())
                    {
                        case "1": iSuffix += 1; break;
                        case "2": iSuffix += 1; break;
                        case "3": iSuffix += 1; break;
                        case "4": iSuffix += 1; break;
                        case "5": iSuffix += 1; break;
                        case "6": iSuffix += 1; break;
                        case "7": iSuffix += 1; break;
                        case "8": iSuffix += 1; break;
                        case "9": iSuffix = 65; break;
                        default: iSuffix += 1; break;
                    }
                }
            }
            else
            {
                cSuffix = Convert.ToChar("1");
                iSuffix = Convert.ToInt32(cSuffix);
            }
            
            if( iSuffix <= 90)
            {
                cSuffix = Convert.ToChar(iSuffix);
                sNextInvoice = sBaseInvoiceNo(sLastInvoiceNumber) + "/" + cSuffix.ToString();
            }
            else
                sNextInvoice = string.Empty;  
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sNextInvoiceNo - LogPoint: 59001");
            return sNextInvoice;  
        }

        internal string sGetNextInvoiceNo(string sOrderNumber)
        {
            
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sGetNextInvoiceNo - LogPoint: 50000");
            string vReturn = string.Empty;  
            sOrderNumber = sOrderNumber.Trim();
            object sSQLScalar = null;
            string sCreditOrInvoiceNo = string.Empty;
            bool bOK = false;
            while (true)
            {
                sSQLScalar = dataClass.ExecuteScalar("SELECT TOP 1 [TRAN_NO] FROM ARTRANS WHERE [TRAN_NO] <= @Param ORDER BY [TRAN_NO] DESC", sOrderNumber + "/z");
                bOK = sSQLScalar != null;
                if (bOK) { sCreditOrInvoiceNo = (string)sSQLScalar; bOK = sCreditOrInvoiceNo.IndexOf(sOrderNumber) >= 0; }
                if (bOK)
                {
                    if (sCreditOrInvoiceNo == sOrderNumber + "/Z")
                        vReturn = string.Empty;
                    else
                        vReturn = sNextInvoiceNo(sCreditOrInvoiceNo);
                }
                else
                {
                    sSQLScalar = dataClass.ExecuteScalar("SELECT TOP 1 [TRAN_NO] FROM ARHISHEA WHERE [TRAN_NO] <= @Param ORDER BY [TRAN_NO] DESC", sOrderNumber + "/z");
                    bOK = sSQLScalar != null;
                    if (bOK) { sCreditOrInvoiceNo = (string)sSQLScalar; bOK = sCreditOrInvoiceNo.IndexOf(sOrderNumber) >= 0; }
                    if (bOK)
                    {
                        if (sCreditOrInvoiceNo == sOrderNumber + "/Z")
                            vReturn = string.Empty;
                        else
                            vReturn = sNextInvoiceNo(sCreditOrInvoiceNo);
                    }
                    else
                    {
                        vReturn = sOrderNumber;
                    }
                }
                if (vReturn.Equals(string.Empty)) break;
                if (dataClass.ExecuteScalar("SELECT [TRAN_NO] FROM ARTRANS WHERE [TRAN_NO] = @Param", vReturn) == null)
                {
                    try
                    {
                        ARTRANS.Clear();
                        ARTRANS.Reread();
                        ARTRANS.TRAN_NO = vReturn;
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
                    }
                    catch (Exception ex)
                    {
                        dataClass.logTrace.WriteException(ex);
                        TranUpdateException("ZALROTIX.sGetNextInvoiceNo1: Ex: " + ex.Message.ToString());
                    }
                    break;
                }
            }
            if (vReturn.Equals(string.Empty))
            {
                try
                {
                    if (SYSCONT.SYSTEM_WIDE_NOS.Equals("N"))
                    {
                        vReturn = TranNUM.IncBrnchNum("INVOICE_NO", bCyretro ? SOHEADER.SALES_BRANCH : SOHEADER.BRANCH, SOHEADER.SALES_BRANCH, "");
                    }
                    else
                    {
                        vReturn = TranNUM.IncSysNum("INVOICE_NO");
                    }
                }
                catch (Exception ex)
                {
                    dataClass.logTrace.WriteException(ex);
                    TranUpdateException("ZALROTIX.sGetNextInvoiceNo2: Ex: " + ex.Message.ToString());
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.sGetNextInvoiceNo - LogPoint: 59999");
            return vReturn;
        }

        internal void SavePaymentHistory(string sTranNo, string sCentralDebtor, string sArmasterType, string sChildType, decimal dPaymentTotal, decimal dInvoiceTotal, decimal dPaymentRate, decimal dInvoiceRate, DateTime dtCreditDate, DateTime dtLogonDate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.SavePaymentHistory - LogPoint: 50000");
            int  cPeriod = 0;
            int cYear = 0;
            ARPAYMNT.Clear();
            ARPAYMNT.Reread();
            ARPAYMNT.BRANCH = ARTRANS.BRANCH;
            ARPAYMNT.DEBTOR = sCentralDebtor;
            ARPAYMNT.TRAN_NO = sTranNo;
            if (sChildType.Equals("C")) ARPAYMNT.TYPE = "DC";
            else if (sChildType.Equals("R")) ARPAYMNT.TYPE = "DR";
            if (sysCalendarModule.IsCalendarPeriodBeingUsed())
            {
                ARPAYMNT.DATE_PAID = dtLogonDate.Date;
                if (ARPAYMNT.DATE_PAID.Date.CompareTo(dtCreditDate.Date) < 0) ARPAYMNT.DATE_PAID = dtCreditDate.Date;
                sysCalendarModule.CLNDR_GET_PERIOD_FOR_DATE(ARPAYMNT.DATE_PAID.Date, ref cPeriod, ref cYear);
                ARPAYMNT.PERIOD_PAID = cPeriod;
                ARPAYMNT.YEAR_PAID = cYear;
                ARPAYMNT.SPARE_STR = ARPAYMNT.SPARE_STR.PadRight(90) + dtLogonDate.ToShortDateString();
            }
            else
            {
                ARPAYMNT.DATE_PAID = DateTime.Now.Date;
                ARPAYMNT.PERIOD_PAID = SYSCONT.DR_PERIOD;
                ARPAYMNT.YEAR_PAID = SYSCONT.DR_FIN_YEAR;
            }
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

        internal void ApplyUpdateCentralDebtor(string sCentralDebtor, string sChildType, decimal nDebitAge, decimal nCreditAge, decimal dPayApplied)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ApplyUpdateCentralDebtor - LogPoint: 50000");
            if (sChildType != "C" || (sChildType == "C" && nDebitAge != nCreditAge && ((nCreditAge >= 0 && nCreditAge <= 4) || (nDebitAge >= 0 && nDebitAge <= 4))))
            {
                sSQLUpdate.Length = 0;
                sSQLUpdate.Append("UPDATE ARMASTER SET ");
                if (sChildType != "C")
                    sSQLUpdate.Append("[LAST_PAID] = '" + String.Format("{0:yyyy-MM-dd}", sysCalendarModule.CLNDR_DR_DATE.Value.Date) + "' ");
                if (nDebitAge != nCreditAge && ((nCreditAge >= 0 && nCreditAge <= 4) || (nDebitAge >= 0 && nDebitAge <= 4)))
                {
                    if (sChildType != "C") sSQLUpdate.Append(",");
                    if (nCreditAge >= 0 && nCreditAge <= 4)
                    {
                        if (nCreditAge == 0) sSQLUpdate.Append("[CURRENT] = [CURRENT] + " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " "); 
                        else if (nCreditAge == 1) sSQLUpdate.Append("[OVER30] = [OVER30] + " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " "); 
                        else if (nCreditAge == 2) sSQLUpdate.Append("[OVER60] = [OVER60] + " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " "); 
                        else if (nCreditAge == 3) sSQLUpdate.Append("[OVER90] = [OVER90] + " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " "); 
                        else if (nCreditAge == 4) sSQLUpdate.Append("[OVER120] = [OVER120] + " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " ");
                        if (nDebitAge >= 0 && nDebitAge <= 4) sSQLUpdate.Append(",");
                    }
                    if (nDebitAge == 0) sSQLUpdate.Append("[CURRENT] = [CURRENT] - " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " ");
                    else if (nDebitAge == 1) sSQLUpdate.Append("[OVER30] = [OVER30] - " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " ");
                    else if (nDebitAge == 2) sSQLUpdate.Append("[OVER60] = [OVER60] - " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " ");
                    else if (nDebitAge == 3) sSQLUpdate.Append("[OVER90] = [OVER90] - " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " ");
                    else if (nDebitAge == 4) sSQLUpdate.Append("[OVER120] = [OVER120] - " + dPayApplied.ToString(CultureInfo.InvariantCulture) + " ");
                }
                sSQLUpdate.Append("WHERE [CODE] = @Param");
                dataClass.ExecuteNonQuery(sSQLUpdate.ToString(), sCentralDebtor);
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ApplyUpdateCentralDebtor - LogPoint: 59999");
        }
        internal void GetPayApplied(string sReceiptNo, string sChildType, decimal dToApplied, ref decimal dPayApplied, DateTime dtLogonDate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetPayApplied - LogPoint: 50000");
            decimal nDebitAge = ARTRANS.AGE;
            bool bFutureDatedLog = ARTRANS.AGE < 0;
            decimal dDebitRate = ARTRANS.INVOICE_RATE;
            Int32 iID = ARTRANS.RECNUM;
            dPayApplied = 0;
            decimal dDebitOutstanding = ARTRANS.NETT - (ARTRANS.AMOUNT_PAID + ARTRANS.FUTURE_APPLY);
            if (!FindArtrans(sReceiptNo))
            {
                dataClass.logTrace.WriteCritical("MidaLix.ZALROTIX.GetPayApplied: Credit/Receipt No: '" + sReceiptNo + "' not found");
                ARTRANS.Clear();
                ARTRANS.RECNUM = iID;
                ARTRANS.Find(ref FOUND, EQ, 0);
                dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetPayApplied - LogPoint: 59000");
                return;
            }
            // Essential here as if someone is editing an invoice or deleteing a line then these values could well have changed
            ARTRANS.Reread();
            decimal dCreditOutstanding = ARTRANS.NETT - (ARTRANS.AMOUNT_PAID + ARTRANS.FUTURE_APPLY);
            DateTime dtCreditDate = ARTRANS.DATE_RAISED;
            decimal nCreditAge = ARTRANS.AGE;
            bool bFutureDatedCrd = ARTRANS.AGE < 0;
            decimal dCreditRate = ARTRANS.INVOICE_RATE;
            decimal dCreditTotalValue = ARTRANS.NETT;
            bool bFutureDated = bFutureDatedCrd || bFutureDatedLog;
            dPayApplied = Math.Max(Math.Min(dDebitOutstanding, dCreditOutstanding), 0);
            if (dToApplied > 0) dPayApplied = Math.Min(dPayApplied, dToApplied);
            string sArmasterType = ARMASTER.TYPE;
            string sCentralDebtor = ARMASTER.CODE;
            string sCentralDebtorAlias = ARMASTER.CENTRAL_DEBTOR;
            if (dPayApplied != 0)
            {
                if (sArmasterType.Equals("O"))
                {
                    if (!bFutureDated) ARTRANS.AMOUNT_PAID += dPayApplied;
                    else ARTRANS.FUTURE_APPLY += dPayApplied;
                    ARTRANS.Save();
                    if (sysCalendarModule.IsCalendarPeriodBeingUsed())
                    {
                        sysCalendarModule.CLNDR_DOCUMENT_APPLIED(sysCalendarModule.GetDrModuleCode(), ARTRANS.DEBTOR, ARTRANS.TYPE, ARTRANS.TRAN_NO);
                    }
                }
            }
            ARTRANS.Clear();
            ARTRANS.RECNUM = iID;
            ARTRANS.Find(ref FOUND, EQ, 0);
            if (dPayApplied != 0)
            {
                if (sArmasterType.Equals("O"))
                {
                    if (!bFutureDated) ARTRANS.AMOUNT_PAID += dPayApplied;
                    else ARTRANS.FUTURE_APPLY += dPayApplied;
                    ARTRANS.ORIG_TRAN_NO = sReceiptNo;
                    ARTRANS.Save();
                }
                SavePaymentHistory(sReceiptNo, sCentralDebtorAlias, sArmasterType, sChildType, dCreditTotalValue, dPayApplied, dCreditRate, dDebitRate, dtCreditDate, dtLogonDate);
                if (!bFutureDated && (nDebitAge != nCreditAge || sChildType != "C"))
                {
                    ApplyUpdateCentralDebtor(sCentralDebtorAlias, sChildType, nDebitAge, nCreditAge, dPayApplied);
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.GetPayApplied - LogPoint: 59001");
        }

        internal void ApplyReceiptToInvoice(string sOrderNumber, string sInvoiceNumber, DateTime dtLogonDate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ApplyReceiptToInvoice - LogPoint: 50000");
            bool FOUND = false;
            string sReceiptNumber;
            decimal dPayApplied = 0;
            if (ARTRANS.TRAN_NO != sInvoiceNumber)
            {
                FindArtrans(sInvoiceNumber);
            }
            FindArmaster(ARTRANS.DEBTOR);
            SADEPEND.Clear();
            SADEPEND.RECORD_TYPE = "L";
            SADEPEND.PARENT_TYPE = "S";
            SADEPEND.PARENT_ID = sOrderNumber;
            SADEPEND.Find(ref FOUND, GE, 1);
            while (FOUND && SADEPEND.RECORD_TYPE.Equals("L") && SADEPEND.PARENT_TYPE.Equals("S") && SADEPEND.PARENT_ID.Equals(sOrderNumber))
            {
                if (SADEPEND.QUANTITY > 0)
                {
                    sReceiptNumber = SADEPEND.CHILD_ID;
                    FindArtrans(sInvoiceNumber);
                    try
                    {
                        ARTRANS.Reread();
                        SADEPEND.Reread();
                        GetPayApplied(sReceiptNumber, SADEPEND.CHILD_TYPE, SADEPEND.QUANTITY, ref dPayApplied, dtLogonDate);
                        if (dPayApplied != 0)
                        {
                            SADEPEND.QUANTITY -= dPayApplied;
                            if (SADEPEND.QUANTITY != 0) SADEPEND.Save(); else SADEPEND.Delete();
                        }
                        ARTRANS.Unlock();
                    }
                    catch (Exception ex)
                    {
                        dataClass.logTrace.WriteException(ex);
                        TranUpdateException("ZALROTIX.ApplyReceiptToInvoice1: Ex: " + ex.Message.ToString());
                    }
                }
                SADEPEND.Find(ref FOUND, GT, 1);
            }
            SADEPEND.Clear();
            SADEPEND.RECORD_TYPE = "L";
            SADEPEND.PARENT_TYPE = "S";
            SADEPEND.PARENT_ID = sOrderNumber;
            SADEPEND.Find(ref FOUND, GE, 1);
            while (FOUND && SADEPEND.RECORD_TYPE.Equals("L") && SADEPEND.PARENT_TYPE.Equals("S") && SADEPEND.PARENT_ID.Equals(sOrderNumber))
            {
                if (SADEPEND.QUANTITY == 0)
                {
                    sReceiptNumber = SADEPEND.CHILD_ID;
                    FindArtrans(sInvoiceNumber);
                    try
                    {
                        ARTRANS.Reread();
                        GetPayApplied(sReceiptNumber, SADEPEND.CHILD_TYPE, 0, ref dPayApplied, dtLogonDate);
                        ARTRANS.Unlock();
                    }
                    catch (Exception ex)
                    {
                        dataClass.logTrace.WriteException(ex);
                        TranUpdateException("ZALROTIX.ApplyReceiptToInvoice2: Ex: " + ex.Message.ToString());
                    }
                }
                SADEPEND.Find(ref FOUND, GT, 1);
            }
            if (SOHEADER.STATUS == 6)
            {
                try
                {
                    SADEPEND.Clear();
                    SADEPEND.Reread();
                    dataClass.ExecuteNonQuery("DELETE SADEPEND WHERE [RECORD_TYPE] = 'L' AND [PARENT_TYPE] = 'S' AND [PARENT_ID] = @Param", sOrderNumber);
                    SADEPEND.Unlock();
                }
                catch (Exception ex)
                {
                    dataClass.logTrace.WriteException(ex);
                    TranUpdateException("ZALROTIX.ApplyReceiptToInvoice3: Ex: " + ex.Message.ToString());
                }
            }
            try
            {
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
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                TranUpdateException("ZALROTIX.ApplyReceiptToInvoice4: Ex: " + ex.Message.ToString());
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ApplyReceiptToInvoice - LogPoint: 59999");
            FindArtrans(sInvoiceNumber);
        }

        private void CreateFreightOrFuelLevyCharges()
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateFreightOrFuelLevyCharges - LogPoint: 50000");
            string sAutoFuelLev, sFuelLevy, sAutomatic = "";
            decimal dChargeRate, dCurrFreightLine, dChargeAmt;
            dCurrFreightLine = 0; dChargeAmt = 0;
            decimal dFuelLevyAmt;
            for (int iCount = 0; iCount < InvoicesLst.Rows.Count; iCount++)
            {
                if (FindArtrans(DataColumnEx.GetString(InvoicesLst.Rows[iCount], "INVOICE_NO")))
                {
                    if (ARTRANS.STATUS < 5)
                    {
                        FindArmaster(ARTRANS.DEBTOR);
                        sAutoFuelLev = ARMASTER.FUEL_LEVY;
                        sFuelLevy = DataColumnEx.GetString(InvoicesLst.Rows[iCount], "FUEL_LEVY");
                        if (sFuelLevy.Equals(""))
                        {
                            if (StringEx.In(sAutoFuelLev, 1, "SC")) sFuelLevy = "Y";
                            else sFuelLevy = "N";
                        }
                        if (sFuelLevy == "Y")
                        {
                            if (FuelLevyDoesNotExist(ARTRANS.TRAN_NO))
                            {
                                if (FindSysdesc("CUCAT", ARMASTER.CUST_CATEGORY)) dChargeRate = SYSDESC.SPARE_NUM_1; else dChargeRate = 0;
                                if (!StringEx.In(sAutoFuelLev, 1, "SC")) dFuelLevyAmt = dChargeRate > 0 ? dChargeRate : SYSVARS_DR_FUEL_LEVY;
                                else dFuelLevyAmt = sAutoFuelLev.Equals("S") ? SYSVARS_DR_FUEL_LEVY : dChargeRate;
                                if (dFuelLevyAmt > 0)
                                {
                                    CreateFuelLevyLine(dFuelLevyAmt);
                                    FindArtrans(DataColumnEx.GetString(InvoicesLst.Rows[iCount], "INVOICE_NO"));
                                }
                            }
                        }
                    }
                    if (ARTRANS.STATUS < 5 && ARTRANS.CHARGE_TYPE.Equals("I"))
                    {
                        FindArmaster(ARTRANS.DEBTOR);
                        if (ValidHeaderStatus("I", (int)ARTRANS.STATUS) && ARTRANS.DETAIL_LINES != 0)
                        {
                            ProcessFreightLine("I", ARTRANS.CHARGE_TYPE, ARTRANS.CHARGE_RATE, ARTRANS.NETT, ref sAutomatic, ref dCurrFreightLine, ref dChargeAmt);
                            if (StringEx.In(sAutomatic, 1, "CR"))
                                CreateInvoiceFreightCharges(sAutomatic, dCurrFreightLine, dChargeAmt, ARTRANS.WAREHOUSE, (int)ARTRANS.PRICE_CODE, ARTRANS.CHARGE_TYPE, ARTRANS.CHARGE_RATE);
                        }
                    }
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CreateFreightOrFuelLevyCharges - LogPoint: 59999");
        }
        internal bool ValidHeaderStatus(string sTranType, int iStatus)
        {
            if (sTranType.Equals("Q")) return iStatus != 9; else if (sTranType.Equals("O")) return iStatus <= 4; else if (sTranType.Equals("I")) return (iStatus != 5 && iStatus != 9); else return false;
        }
        
        internal void CalcFreightCharge(string sChargeType, decimal dChargeRate, string sOpenStatus, string sClosedStatus, decimal dDetLineNo, string sDetLineType, string sDetLineStatus, string sDetWarehouse,
                                string sDetStockCode, string sDetChargeType, decimal dDetQuantity, ref decimal dCurrFreightLine, ref decimal dChargeAmt)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CalcFreightCharges - LogPoint: 50000");
            if (!StringEx.In(sDetLineStatus, 1, sClosedStatus) && !StringEx.In(sDetLineType, 1, "CE"))
            {
                if (IsFreight(sDetStockCode) && (sOpenStatus.Equals("") || StringEx.In(sDetLineStatus, 1, sOpenStatus)))
                {
                    dCurrFreightLine = dDetLineNo;
                    if (sChargeType.Equals("D") && !sDetChargeType.Equals("D")) dCurrFreightLine = 0;
                }
                if (!IsComment(sDetStockCode) && !IsFreight(sDetStockCode))
                {
                    if (StringEx.In(sChargeType, 1, "WV"))
                    {
                        Columns vRow;
                        vRow = dataClass.FindARow("SELECT [WEIGHT], [VOLUME] FROM SAMASTER WHERE [WAREHOUSE] = @Param1 AND [CODE] = @Param2", sDetWarehouse, sDetStockCode);
                        if (vRow.Count > 0)
                        {
                            if (sChargeType.Equals("W")) dChargeAmt = dChargeAmt + (dDetQuantity * vRow.Column(0).AsDecimal() * dChargeRate);
                            if (sChargeType.Equals("V")) dChargeAmt = dChargeAmt + (dDetQuantity * vRow.Column(1).AsDecimal() * dChargeRate);
                        }
                    }
                    else if (sChargeType.Equals("U"))
                    {
                        dChargeAmt = dChargeAmt + (dDetQuantity * dChargeRate);
                    }
                }
            } 
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.CalcFreightCharges - LogPoint: 59999");
       }
        
        internal void ProcessFreightLine(string sTranType, string sChargeType, decimal dChargeRate, decimal dTotalValue, ref string sCreateType, ref decimal dCurrFreightLine, ref decimal dChargeAmt)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ProcessFreightLine - LogPoint: 50000");
            string sProcess = "";
            string sNoDetails = "";
            sProcess = "N";
            sCreateType = "";
            if (sChargeType.Equals("D") && dTotalValue < ARMASTER.MIN_TRANS_VALUE)
            {
                sProcess = "Y";
            }
            else if (!sChargeType.Equals("N") && !sChargeType.Equals("D") && dChargeRate > 0)
            {
                sProcess = "Y";
            }
            if (sProcess.Equals("Y"))
            {
                dCurrFreightLine = 0; dChargeAmt = 0;
                if (sTranType.Equals("I"))
                {
                    ARDETAIL.Clear();
                    ARDETAIL.TRAN_NO = ARTRANS.TRAN_NO;
                    while (true)
                    {
                        ARDETAIL.Find(ref FOUND, GT, 1);
                        if (FOUND) FOUND = ARDETAIL.TRAN_NO.Equals(ARTRANS.TRAN_NO);
                        if (!FOUND)
                        {
                            break;
                        }
                        string sItem = ARDETAIL.ITEM;
                        if (!(IsFreight(sItem) && ARDETAIL.DESCRIPTION.Equals("FUEL LEVY")))
                        {
                            CalcFreightCharge(sChargeType, dChargeRate, "", "Y", ARDETAIL.LINE_NO, ARDETAIL.L_TYPE, ARDETAIL.CANCELLED, ARDETAIL.WAREHOUSE,
                                      ARDETAIL.ITEM, ARDETAIL.CHARGE_TYPE, ARDETAIL.QUANTITY, ref dCurrFreightLine, ref dChargeAmt);
                        }
                    }
                }
                if (sChargeType.Equals("F")) dChargeAmt = dChargeRate;
                if (sChargeType.Equals("I")) dChargeAmt = dChargeRate;
                if (dChargeAmt > 0 || (sChargeType.Equals("D") && dChargeAmt >= 0))
                {
                    if (dCurrFreightLine != 0)
                    {
                        if (sChargeType.Equals("I")) sCreateType = "R";
                        else if (!sChargeType.Equals("D")) sCreateType = "R";
                        else sCreateType = "R";
                    }
                    else
                    {
                        if (!sChargeType.Equals("D"))
                        {
                            if (sChargeType.Equals("I")) sCreateType = "C";
                            else sCreateType = "C";
                        }
                        else
                        {
                            sCreateType = "C";
                        }
                    }
                }
            }
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.ProcessFreightLine - LogPoint: 59999");
        }
    }
}
