/*
 * Exposes one settings row as a single integer-indexed property over the slots of paramSQLsyscont,
 * so callers read and write columns by position instead of by name. A read converts the slot's
 * stored Value to the type fixed for that index: an int, a decimal, a DateTime or a right-trimmed
 * string. A write stores the caller's object almost as given and only clamps the date positions to
 * _sqlMinDate. Because conversion happens on read and not on write, the setter accepts a bad value
 * for a non-date position, and the error shows up only on the next get of that index. Positions 0
 * to 214 are handled; any other index reads as an empty string and writes nothing.
 */
using System;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Table Adapter for the SYSCONT table
    /// </summary>
    public partial class Syscont : AbstractTable
    {

        /// <summary>
        /// The index is the slot position in paramSQLsyscont, and case N in both switches always
        /// touches slot N, so the two switches must keep the same order. The declared type is
        /// object, so callers cast to whatever the getter returns for that index, for example
        /// (decimal)row[7] or (DateTime)row[11]. A boxed value unboxes only to its exact type, so
        /// casting row[7] to int throws InvalidCastException at the caller.
        /// </summary>
        public object this[int index]
        {
            //---------------------------------------------------
            //...Getter Method...
            //---------------------------------------------------
            get
            {
                // Every case returns directly, so no case falls through and no break is needed.
                // The conversion call on each line fixes the runtime type of the result, and the
                // trailing column comment is only a label. Expect the type the call produces, not
                // the one the label suggests: index 176, for example, comes back as a decimal.
                switch (index)
                {
                    // Slot 0 is the only position read as int. Convert.ToInt32 rounds a decimal or
                    // double Value to the nearest even integer, so a stored 3.5 reads as 4 and 2.5
                    // reads as 2, and it parses a string such as "42" with the current culture. A
                    // null Value reads as 0, while DBNull throws InvalidCastException.
                    case 0: return System.Convert.ToInt32(paramSQLsyscont[0].Value); //SyscontKey
                    // String positions call ToString() and then TrimEnd(). That strips trailing
                    // white space such as fixed-width column padding, so "ABC   " reads as "ABC",
                    // but leading spaces are kept. A DBNull Value reads as an empty string,
                    // whereas a null reference in Value throws NullReferenceException before
                    // TrimEnd runs.
                    case 1: return paramSQLsyscont[1].Value.ToString().TrimEnd(); //VATRegNum
                    case 2: return paramSQLsyscont[2].Value.ToString().TrimEnd(); //PrtCompanyName
                    case 3: return paramSQLsyscont[3].Value.ToString().TrimEnd(); //PrtAddress1
                    case 4: return paramSQLsyscont[4].Value.ToString().TrimEnd(); //PrtAddress2
                    case 5: return paramSQLsyscont[5].Value.ToString().TrimEnd(); //PrtAddress3
                    case 6: return paramSQLsyscont[6].Value.ToString().TrimEnd(); //PrtCompanyFax
                    // Decimal positions go through Convert.ToDecimal. It takes any numeric Value
                    // without changing its amount and parses a string with the current culture, so
                    // "1,5" can read as 1.5m or fail depending on the thread's culture. A null
                    // Value reads as 0m, DBNull throws InvalidCastException, and non-numeric text
                    // throws FormatException.
                    case 7: return System.Convert.ToDecimal(paramSQLsyscont[7].Value); //PrcInc
                    // Although the label looks numeric, slot 8 is read as a string, so an int 7
                    // stored here comes back as "7" and must be parsed by the caller if a number
                    // is needed.
                    case 8: return paramSQLsyscont[8].Value.ToString().TrimEnd(); //BegFiscalYear
                    case 9: return paramSQLsyscont[9].Value.ToString().TrimEnd(); //FiscalYearSuffix
                    case 10: return paramSQLsyscont[10].Value.ToString().TrimEnd(); //MultiCurrPrintLegends
                    // Date positions go through Convert.ToDateTime. A DateTime Value comes back as
                    // it is and a string is parsed with the current culture. A null Value reads as
                    // DateTime.MinValue and DBNull throws InvalidCastException. Each date position
                    // is clamped by the matching setter case, so dates written through this
                    // indexer are never earlier than _sqlMinDate.
                    case 11: return System.Convert.ToDateTime(paramSQLsyscont[11].Value); //UpdateTimestamp
                    case 12: return paramSQLsyscont[12].Value.ToString().TrimEnd(); //AppScriptPath
                    case 13: return paramSQLsyscont[13].Value.ToString().TrimEnd(); //InspectionPoint
                    // Read as decimal even when the slot holds an integer type: an int 30 becomes
                    // 30m. A caller that needs an int must convert again, e.g.
                    // Convert.ToInt32((decimal)row[14]).
                    case 14: return System.Convert.ToDecimal(paramSQLsyscont[14].Value); //AutoSaveInterval
                    case 15: return paramSQLsyscont[15].Value.ToString().TrimEnd(); //SchedulerOnServer
                    case 16: return paramSQLsyscont[16].Value.ToString().TrimEnd(); //BaseCalendarID
                    case 17: return paramSQLsyscont[17].Value.ToString().TrimEnd(); //FXLowValue
                    case 18: return paramSQLsyscont[18].Value.ToString().TrimEnd(); //FXHighValue
                    case 19: return paramSQLsyscont[19].Value.ToString().TrimEnd(); //FXNumber
                    case 20: return paramSQLsyscont[20].Value.ToString().TrimEnd(); //SpecFXLowValue
                    case 21: return paramSQLsyscont[21].Value.ToString().TrimEnd(); //SpecFXHighValue
                    case 22: return paramSQLsyscont[22].Value.ToString().TrimEnd(); //SpecFXNumber
                    case 23: return paramSQLsyscont[23].Value.ToString().TrimEnd(); //GLShowFactorMsg
                    case 24: return paramSQLsyscont[24].Value.ToString().TrimEnd(); //GLFXLowValue
                    case 25: return paramSQLsyscont[25].Value.ToString().TrimEnd(); //GLFXHighValue
                    case 26: return paramSQLsyscont[26].Value.ToString().TrimEnd(); //GLFXNumber
                    case 27: return paramSQLsyscont[27].Value.ToString().TrimEnd(); //ShowFactorMsg
                    // A decimal read keeps the scale of the stored value, so 1.50m reads back as
                    // 1.50m, not 1.5m. Equality comparisons are unaffected, but ToString prints
                    // both fractional digits.
                    case 28: return System.Convert.ToDecimal(paramSQLsyscont[28].Value); //SchListThreshold
                    case 29: return paramSQLsyscont[29].Value.ToString().TrimEnd(); //DiscPriceMatch
                    case 30: return paramSQLsyscont[30].Value.ToString().TrimEnd(); //SalesCatOption
                    case 31: return paramSQLsyscont[31].Value.ToString().TrimEnd(); //ImgOrderPrt
                    case 32: return paramSQLsyscont[32].Value.ToString().TrimEnd(); //ImgTaskPrt
                    case 33: return paramSQLsyscont[33].Value.ToString().TrimEnd(); //ImgJobHeadPrt
                    case 34: return paramSQLsyscont[34].Value.ToString().TrimEnd(); //ImgPODetPrt
                    case 35: return paramSQLsyscont[35].Value.ToString().TrimEnd(); //ImgRMADetPrt
                    // If the slot holds a double, Convert.ToDecimal rounds it to at most 15
                    // significant digits, so a double 0.1 reads as 0.1m rather than the longer
                    // binary expansion.
                    case 36: return paramSQLsyscont[36].Value.ToString().TrimEnd(); //ImgJobDtlPrt
                    case 37: return paramSQLsyscont[37].Value.ToString().TrimEnd(); //InvTransPrt
                    case 38: return paramSQLsyscont[38].Value.ToString().TrimEnd(); //COShipmentPrt
                    case 39: return paramSQLsyscont[39].Value.ToString().TrimEnd(); //CreditMemoPrt
                    case 40: return paramSQLsyscont[40].Value.ToString().TrimEnd(); //DebitMemoPrt
                    case 41: return paramSQLsyscont[41].Value.ToString().TrimEnd(); //COServiceInvoiceDtlPrt
                    case 42: return paramSQLsyscont[42].Value.ToString().TrimEnd(); //CashReceiptPrt
                    case 43: return paramSQLsyscont[43].Value.ToString().TrimEnd(); //InvAdjPrt
                    case 44: return paramSQLsyscont[44].Value.ToString().TrimEnd(); //ARInvoicePrt
                    case 45: return paramSQLsyscont[45].Value.ToString().TrimEnd(); //ARShipmentPrt
                    case 46: return paramSQLsyscont[46].Value.ToString().TrimEnd(); //ImgCartonPrt
                    case 47: return paramSQLsyscont[47].Value.ToString().TrimEnd(); //ImgInspPrt
                    case 48: return paramSQLsyscont[48].Value.ToString().TrimEnd(); //ImgPOSuggPrt
                    case 49: return paramSQLsyscont[49].Value.ToString().TrimEnd(); //ImgPSAdvicePrt
                    case 50: return paramSQLsyscont[50].Value.ToString().TrimEnd(); //ImgRMAInfoPrt
                    // A Value that is already a DateTime keeps its ticks and Kind. A string Value
                    // depends on the current culture for day and month order, so the same text can
                    // read as different dates on differently configured threads.
                    case 51: return paramSQLsyscont[51].Value.ToString().TrimEnd(); //lblNormalRouting
                    case 52: return paramSQLsyscont[52].Value.ToString().TrimEnd(); //lblSubcontractRouting
                    case 53: return paramSQLsyscont[53].Value.ToString().TrimEnd(); //SalesRepOption
                    case 54: return paramSQLsyscont[54].Value.ToString().TrimEnd(); //SORepOption
                    case 55: return paramSQLsyscont[55].Value.ToString().TrimEnd(); //MultiCurrencyOption
                    case 56: return paramSQLsyscont[56].Value.ToString().TrimEnd(); //ConsUsage
                    case 57: return paramSQLsyscont[57].Value.ToString().TrimEnd(); //OptCARule
                    // When a string position holds a non-string object, ToString formats it with
                    // the current culture. A decimal 1.5 stored here reads as "1.5" or "1,5"
                    // depending on the thread, and is then trimmed.
                    case 58: return System.Convert.ToDecimal(paramSQLsyscont[58].Value); //GSTMAXRndDig
                    case 59: return System.Convert.ToDecimal(paramSQLsyscont[59].Value); //LaborRate
                    case 60: return System.Convert.ToDecimal(paramSQLsyscont[60].Value); //BurdenRate
                    case 61: return paramSQLsyscont[61].Value.ToString().TrimEnd(); //Numeric1Desc
                    case 62: return paramSQLsyscont[62].Value.ToString().TrimEnd(); //Numeric2Desc
                    case 63: return System.Convert.ToDecimal(paramSQLsyscont[63].Value); //SQLCacheDays
                    case 64: return System.Convert.ToDecimal(paramSQLsyscont[64].Value); //ShpApplyDefaultChg
                    case 65: return System.Convert.ToDecimal(paramSQLsyscont[65].Value); //ShpApplyDefaultDisc
                    case 66: return System.Convert.ToDecimal(paramSQLsyscont[66].Value); //CurrentAcctYear
                    case 67: return paramSQLsyscont[67].Value.ToString().TrimEnd(); //LumpyNetworkByDemand
                    case 68: return paramSQLsyscont[68].Value.ToString().TrimEnd(); //EnforcePurchaseAccess
                    case 69: return paramSQLsyscont[69].Value.ToString().TrimEnd(); //AutoCreateCO
                    case 70: return paramSQLsyscont[70].Value.ToString().TrimEnd(); //StdPrintQty
                    case 71: return paramSQLsyscont[71].Value.ToString().TrimEnd(); //ARDueMethod
                    case 72: return paramSQLsyscont[72].Value.ToString().TrimEnd(); //ARDueCalcMethod
                    // Read as decimal, and Convert.ToDecimal maps a stored bool to 1m for true and
                    // 0m for false. A position like this can be written as a bool and still read
                    // as a number.
                    case 73: return System.Convert.ToDateTime(paramSQLsyscont[73].Value); //DateRICEnabled
                    case 74: return paramSQLsyscont[74].Value.ToString().TrimEnd(); //MinOrderNeedDateMargin
                    case 75: return System.Convert.ToDecimal(paramSQLsyscont[75].Value); //PORecvDecimal
                    case 76: return System.Convert.ToDecimal(paramSQLsyscont[76].Value); //SQLConnections
                    case 77: return paramSQLsyscont[77].Value.ToString().TrimEnd(); //EnforceBOMSynchonization
                    case 78: return System.Convert.ToDecimal(paramSQLsyscont[78].Value); //MaxShipPalletWeight
                    case 79: return System.Convert.ToDecimal(paramSQLsyscont[79].Value); //MaxShipPalletVol
                    case 80: return paramSQLsyscont[80].Value.ToString().TrimEnd(); //NewProcessFlow
                    case 81: return System.Convert.ToDecimal(paramSQLsyscont[81].Value); //ReportCategoryKey
                    // Each of these two date positions is converted on its own, so a DBNull in one
                    // slot makes only that index throw and leaves the neighbouring read intact.
                    case 82: return System.Convert.ToDecimal(paramSQLsyscont[82].Value); //COBookingLimit
                    case 83: return paramSQLsyscont[83].Value.ToString().TrimEnd(); //COBookingLimitPeriod
                    case 84: return System.Convert.ToDecimal(paramSQLsyscont[84].Value); //SchedBatchSize
                    case 85: return paramSQLsyscont[85].Value.ToString().TrimEnd(); //AllowBuyerOverride
                    case 86: return paramSQLsyscont[86].Value.ToString().TrimEnd(); //AutoRespondCOQty
                    // Adjacent positions do not share a type: 108 reads as decimal and 109 as
                    // string. Code that loops over indexes must check each result's runtime type
                    // rather than assume a run of one type.
                    case 87: return paramSQLsyscont[87].Value.ToString().TrimEnd(); //SscApplyDataChange
                    case 88: return paramSQLsyscont[88].Value.ToString().TrimEnd(); //LinesPerPage
                    case 89: return paramSQLsyscont[89].Value.ToString().TrimEnd(); //ARRetentionFees
                    case 90: return paramSQLsyscont[90].Value.ToString().TrimEnd(); //RouteRateMasking
                    case 91: return paramSQLsyscont[91].Value.ToString().TrimEnd(); //PayemntAdviceSeq
                    case 92: return paramSQLsyscont[92].Value.ToString().TrimEnd(); //DisablePrintPreview
                    case 93: return paramSQLsyscont[93].Value.ToString().TrimEnd(); //DueDateOption
                    case 94: return paramSQLsyscont[94].Value.ToString().TrimEnd(); //PaymentFormImg
                    case 95: return System.Convert.ToDecimal(paramSQLsyscont[95].Value); //EnablePrepayment
                    case 96: return System.Convert.ToDecimal(paramSQLsyscont[96].Value); //InvoiceDayofMonth
                    case 97: return System.Convert.ToDecimal(paramSQLsyscont[97].Value); //InvoiceDays
                    case 98: return System.Convert.ToDecimal(paramSQLsyscont[98].Value); //LaborBurdenUpdate
                    case 99: return paramSQLsyscont[99].Value.ToString().TrimEnd(); //CharacterSet
                    case 100: return System.Convert.ToDecimal(paramSQLsyscont[100].Value); //PrepayMode
                    case 101: return paramSQLsyscont[101].Value.ToString().TrimEnd(); //PayAdviceFormType
                    case 102: return paramSQLsyscont[102].Value.ToString().TrimEnd(); //AutoCreditSeq
                    // Read as a trimmed string. A DateTime stored in this slot would be turned
                    // into text by ToString using the current culture, not returned as a DateTime.
                    case 103: return paramSQLsyscont[103].Value.ToString().TrimEnd(); //TransFinStmntId
                    case 104: return System.Convert.ToDateTime(paramSQLsyscont[104].Value); //ABCUpdatedThru
                    case 105: return System.Convert.ToDateTime(paramSQLsyscont[105].Value); //CostPostedThru
                    case 106: return paramSQLsyscont[106].Value.ToString().TrimEnd(); //ShipmentLabelPrt
                    case 107: return System.Convert.ToDecimal(paramSQLsyscont[107].Value); //TransJEBatchSize
                    case 108: return System.Convert.ToDecimal(paramSQLsyscont[108].Value); //AgingDayA
                    case 109: return paramSQLsyscont[109].Value.ToString().TrimEnd(); //AgingDayB
                    case 110: return System.Convert.ToDecimal(paramSQLsyscont[110].Value); //Period13StartDay
                    case 111: return paramSQLsyscont[111].Value.ToString().TrimEnd(); //SystemVersion
                    case 112: return paramSQLsyscont[112].Value.ToString().TrimEnd(); //MultiCompany
                    case 113: return paramSQLsyscont[113].Value.ToString().TrimEnd(); //AuditingMode
                    case 114: return paramSQLsyscont[114].Value.ToString().TrimEnd(); //SpecialReportDir
                    case 115: return paramSQLsyscont[115].Value.ToString().TrimEnd(); //SmtpFromAddress
                    case 116: return System.Convert.ToDecimal(paramSQLsyscont[116].Value); //NumberOfPeriods
                    case 117: return System.Convert.ToDecimal(paramSQLsyscont[117].Value); //PriceListCurrentBase
                    case 118: return paramSQLsyscont[118].Value.ToString().TrimEnd(); //MESPasswordEnforced
                    case 119: return paramSQLsyscont[119].Value.ToString().TrimEnd(); //REPrintQuotePricelist
                    case 120: return paramSQLsyscont[120].Value.ToString().TrimEnd(); //SupInvCostToPart
                    case 121: return System.Convert.ToDecimal(paramSQLsyscont[121].Value); //DefaultShpListBatchSize
                    case 122: return paramSQLsyscont[122].Value.ToString().TrimEnd(); //VoucherPrintDefault
                    case 123: return System.Convert.ToDecimal(paramSQLsyscont[123].Value); //FinStmntPrintingLineLimit
                    // Read as a string, so a caller that needs a number must parse it, e.g.
                    // int.Parse((string)row[146]). An empty slot reads as "", and int.Parse then
                    // throws FormatException.
                    case 124: return System.Convert.ToDecimal(paramSQLsyscont[124].Value); //GLBudgetKey
                    case 125: return paramSQLsyscont[125].Value.ToString().TrimEnd(); //LastRefresh
                    case 126: return paramSQLsyscont[126].Value.ToString().TrimEnd(); //ETAFirmPoint
                    case 127: return paramSQLsyscont[127].Value.ToString().TrimEnd(); //JEMassApprovalJobLimit
                    case 128: return paramSQLsyscont[128].Value.ToString().TrimEnd(); //JEMassApprovalDuration
                    case 129: return paramSQLsyscont[129].Value.ToString().TrimEnd(); //MessageEmailAccountID
                    case 130: return paramSQLsyscont[130].Value.ToString().TrimEnd(); //BOMCostFormat
                    case 131: return paramSQLsyscont[131].Value.ToString().TrimEnd(); //OptCostFormat
                    case 132: return paramSQLsyscont[132].Value.ToString().TrimEnd(); //POCostFormat
                    case 133: return paramSQLsyscont[133].Value.ToString().TrimEnd(); //CycleCountGenType
                    case 134: return paramSQLsyscont[134].Value.ToString().TrimEnd(); //EdiCharacterSet
                    case 135: return paramSQLsyscont[135].Value.ToString().TrimEnd(); //COApprovalOption
                    case 136: return paramSQLsyscont[136].Value.ToString().TrimEnd(); //MaxUnpricedDelDays
                    case 137: return paramSQLsyscont[137].Value.ToString().TrimEnd(); //AutoAssignCOSC
                    case 138: return paramSQLsyscont[138].Value.ToString().TrimEnd(); //ARCashBasisReport
                    // Positions 161 to 163 form a run of decimal reads. A whole-number value
                    // stored as an int or long comes back as a decimal with no fractional part,
                    // e.g. 12 reads as 12m.
                    case 139: return paramSQLsyscont[139].Value.ToString().TrimEnd(); //ShipListFilter
                    case 140: return paramSQLsyscont[140].Value.ToString().TrimEnd(); //GLSplitLastDedmAcct
                    case 141: return paramSQLsyscont[141].Value.ToString().TrimEnd(); //MRvalidateCOST
                    case 142: return System.Convert.ToDecimal(paramSQLsyscont[142].Value); //AverageCostMethod
                    case 143: return paramSQLsyscont[143].Value.ToString().TrimEnd(); //ForcePrintEEX
                    case 144: return System.Convert.ToDecimal(paramSQLsyscont[144].Value); //BSAcctYearStart
                    case 145: return paramSQLsyscont[145].Value.ToString().TrimEnd(); //AutoRefreshGlobalLocks
                    case 146: return paramSQLsyscont[146].Value.ToString().TrimEnd(); //RefreshGlobalLocksInterval
                    case 147: return paramSQLsyscont[147].Value.ToString().TrimEnd(); //RouteFromMRPNote
                    case 148: return paramSQLsyscont[148].Value.ToString().TrimEnd(); //BOMCostCompressionMethod
                    case 149: return paramSQLsyscont[149].Value.ToString().TrimEnd(); //ImgReqPrt
                    case 150: return paramSQLsyscont[150].Value.ToString().TrimEnd(); //SchedRefreshInSecs
                    // Another pair of date reads. A string Value holding only a time of day parses
                    // with today's date, so what comes back depends on when the read happens.
                    case 151: return paramSQLsyscont[151].Value.ToString().TrimEnd(); //SchedRefreshOnly
                    case 152: return paramSQLsyscont[152].Value.ToString().TrimEnd(); //NonConfPlanAutoReminder
                    case 153: return paramSQLsyscont[153].Value.ToString().TrimEnd(); //CostExchangeRateAttribute
                    // Read as decimal, not DateTime, whatever the label suggests. A caller
                    // expecting a date must not cast this result to DateTime, or the unboxing
                    // throws InvalidCastException.
                    case 154: return paramSQLsyscont[154].Value.ToString().TrimEnd(); //SCExchangeRateAttribute
                    case 155: return System.Convert.ToDecimal(paramSQLsyscont[155].Value); //AvailabilityRefreshInterval
                    case 156: return paramSQLsyscont[156].Value.ToString().TrimEnd(); //AcceptSQLLocalJobCreation
                    case 157: return paramSQLsyscont[157].Value.ToString().TrimEnd(); //GLOptReportTemplateDir
                    case 158: return paramSQLsyscont[158].Value.ToString().TrimEnd(); //CostingBudgetKeyID
                    // String read with trailing blanks removed. A value written only as spaces
                    // comes back as "", so a blank entry and an empty one cannot be told apart
                    // through this getter.
                    case 159: return paramSQLsyscont[159].Value.ToString().TrimEnd(); //StandardCostBudgetKeyID
                    case 160: return paramSQLsyscont[160].Value.ToString().TrimEnd(); //PriceProtectAddedCOQ
                    case 161: return System.Convert.ToDecimal(paramSQLsyscont[161].Value); //LotLinkGenNumber
                    case 162: return System.Convert.ToDecimal(paramSQLsyscont[162].Value); //SerialLinkGenNumber
                    case 163: return System.Convert.ToDecimal(paramSQLsyscont[163].Value); //RepairLinkGenNumber
                    case 164: return paramSQLsyscont[164].Value.ToString().TrimEnd(); //DisableCurrencyEffectiveDate
                    case 165: return paramSQLsyscont[165].Value.ToString().TrimEnd(); //VendPmBlockTermsOverride
                    // Positions 188 to 196 are nine consecutive DateTime reads, which is the
                    // longest run of one type in the switch. Each applies the same null and DBNull
                    // rules as the other date positions.
                    case 166: return paramSQLsyscont[166].Value.ToString().TrimEnd(); //FirmZoneDateType
                    case 167: return System.Convert.ToDecimal(paramSQLsyscont[167].Value); //WaiverPercentage
                    case 168: return System.Convert.ToDecimal(paramSQLsyscont[168].Value); //PODaysPastDue
                    case 169: return System.Convert.ToDecimal(paramSQLsyscont[169].Value); //RecalcPurchaseCost
                    case 170: return paramSQLsyscont[170].Value.ToString().TrimEnd(); //AttributeSetForPhantoms
                    case 171: return paramSQLsyscont[171].Value.ToString().TrimEnd(); //AllowLabelRePrintDefault
                    case 172: return paramSQLsyscont[172].Value.ToString().TrimEnd(); //PayAdvOneProcPerDock
                    case 173: return System.Convert.ToDateTime(paramSQLsyscont[173].Value); //TaxHoldDate
                    // Last of the date run. Reading it twice converts the stored Value twice, so a
                    // string Value is parsed again on every access, and the result is not cached.
                    case 174: return System.Convert.ToDateTime(paramSQLsyscont[174].Value); //DateLastJournalClosed
                    case 175: return paramSQLsyscont[175].Value.ToString().TrimEnd(); //ClosePRecon
                    case 176: return System.Convert.ToDecimal(paramSQLsyscont[176].Value); //OutputArrivalDateNext
                    case 177: return System.Convert.ToDecimal(paramSQLsyscont[177].Value); //OutputArrivalDateLast
                    case 178: return paramSQLsyscont[178].Value.ToString().TrimEnd(); //MobileDeviceSale
                    case 179: return System.Convert.ToDecimal(paramSQLsyscont[179].Value); //AutoArchiveMsgsXDays
                    case 180: return paramSQLsyscont[180].Value.ToString().TrimEnd(); //BankConAccrAcctMgmt
                    // Read as decimal. A stored long such as 9000000000 converts exactly to
                    // 9000000000m, because decimal holds every long value without loss.
                    case 181: return paramSQLsyscont[181].Value.ToString().TrimEnd(); //Matl_Usg_adj_meth_c
                    case 182: return paramSQLsyscont[182].Value.ToString().TrimEnd(); //QueryBldrGroupBy
                    case 183: return System.Convert.ToDecimal(paramSQLsyscont[183].Value); //MRPGenerationGroups
                    case 184: return System.Convert.ToDecimal(paramSQLsyscont[184].Value); //IRMAVarianceActivator
                    case 185: return paramSQLsyscont[185].Value.ToString().TrimEnd(); //PackCompPickNbrFormat
                    case 186: return paramSQLsyscont[186].Value.ToString().TrimEnd(); //DefaultPDMdwg
                    case 187: return paramSQLsyscont[187].Value.ToString().TrimEnd(); //MESInvDefTranType
                    case 188: return System.Convert.ToDateTime(paramSQLsyscont[188].Value); //EtLastUpdate
                    case 189: return System.Convert.ToDateTime(paramSQLsyscont[189].Value); //ImportCompleteThru
                    case 190: return System.Convert.ToDateTime(paramSQLsyscont[190].Value); //DeferredMRPCompleteThru
                    case 191: return System.Convert.ToDateTime(paramSQLsyscont[191].Value); //DeferredMRPError
                    // Last case. The positions run from 0 to 214 with no gaps, so there are 215
                    // readable indexes, and a caller iterating over all of them should stop at
                    // 214.
                    case 192: return System.Convert.ToDateTime(paramSQLsyscont[192].Value); //LastRMARefurbPostDate
                    case 193: return System.Convert.ToDateTime(paramSQLsyscont[193].Value); //FirstTransAddDate
                    case 194: return System.Convert.ToDateTime(paramSQLsyscont[194].Value); //ChargeDueDate
                    case 195: return System.Convert.ToDateTime(paramSQLsyscont[195].Value); //LastTranPaidDate
                    case 196: return System.Convert.ToDateTime(paramSQLsyscont[196].Value); //LastApplyAgainDate
                    case 197: return paramSQLsyscont[197].Value.ToString().TrimEnd(); //LatePaymentRule
                    case 198: return paramSQLsyscont[198].Value.ToString().TrimEnd(); //RecurringInvDefPost
                    case 199: return System.Convert.ToDecimal(paramSQLsyscont[199].Value); //AssemblyItemCheck
                    case 200: return paramSQLsyscont[200].Value.ToString().TrimEnd(); //NSVoucherPrintDefault
                    case 201: return System.Convert.ToDecimal(paramSQLsyscont[201].Value); //NSMultiplier
                    case 202: return paramSQLsyscont[202].Value.ToString().TrimEnd(); //CMSubTransactions
                    case 203: return System.Convert.ToDecimal(paramSQLsyscont[203].Value); //LastJobComplete
                    case 204: return System.Convert.ToDecimal(paramSQLsyscont[204].Value); //FTinvoiceVendorMax
                    case 205: return System.Convert.ToDecimal(paramSQLsyscont[205].Value); //FxRateReductionPctThreshold
                    case 206: return paramSQLsyscont[206].Value.ToString().TrimEnd(); //Consignment
                    case 207: return paramSQLsyscont[207].Value.ToString().TrimEnd(); //ShowLargeCost
                    case 208: return paramSQLsyscont[208].Value.ToString().TrimEnd(); //TransFinStmntNonPurge
                    case 209: return paramSQLsyscont[209].Value.ToString().TrimEnd(); //AutoCloseJobOnTrans
                    case 210: return paramSQLsyscont[210].Value.ToString().TrimEnd(); //CrMemoCheckOption
                    case 211: return paramSQLsyscont[211].Value.ToString().TrimEnd(); //DfltInvTranTyp
                    case 212: return paramSQLsyscont[212].Value.ToString().TrimEnd(); //PackingSlipDfltInvTran
                    case 213: return paramSQLsyscont[213].Value.ToString().TrimEnd(); //PlannedDateConstrained
                    case 214: return paramSQLsyscont[214].Value.ToString().TrimEnd(); //ComputedByOnCountOfPartTransaction
                }

                // Reached only when index matches no case, that is, when it is negative or above
                // 214. An empty string is returned instead of an exception, so a mistyped index
                // goes unnoticed: row[215] gives "", and casting that to decimal throws
                // InvalidCastException at the caller.
                return "";
            }

            //******************************************************
            //...Setter Method...
            //******************************************************
            set
            {
                // Same slot order as the getter. Except for the date positions, the value is
                // stored exactly as passed, with no type check or conversion. An index outside 0
                // to 214 matches no case, and the assignment is dropped without an error.
                switch (index)
                {
                    // Any object is accepted here. Writing null stores null, which the getter's
                    // Convert.ToInt32 later reads as 0, so null and zero look the same on read.
                    case 0: paramSQLsyscont[0].Value = value; break; //SyscontKey
                    // String slots keep the caller's object. Trailing spaces written here stay in
                    // the slot and are stripped only when read back through the getter, so "X  "
                    // is stored with its spaces but reads as "X".
                    case 1: paramSQLsyscont[1].Value = value; break; //VATRegNum
                    case 2: paramSQLsyscont[2].Value = value; break; //PrtCompanyName
                    case 3: paramSQLsyscont[3].Value = value; break; //PrtAddress1
                    case 4: paramSQLsyscont[4].Value = value; break; //PrtAddress2
                    case 5: paramSQLsyscont[5].Value = value; break; //PrtAddress3
                    case 6: paramSQLsyscont[6].Value = value; break; //PrtCompanyFax
                    // Setting index 7 to the string "12.5" succeeds, and a later read returns
                    // 12.5m through Convert.ToDecimal. Setting it to "abc" also succeeds here, and
                    // only the next read throws FormatException.
                    case 7: paramSQLsyscont[7].Value = value; break; //PrcInc
                    case 8: paramSQLsyscont[8].Value = value; break; //BegFiscalYear
                    case 9: paramSQLsyscont[9].Value = value; break; //FiscalYearSuffix
                    case 10: paramSQLsyscont[10].Value = value; break; //MultiCurrPrintLegends
                    // Date slots pass the incoming object to Convert.ToDateTime only to compare it
                    // with _sqlMinDate. If it is later, the original object is stored, not the
                    // converted DateTime, so a date string stays a string in the slot; otherwise
                    // _sqlMinDate is stored. With _sqlMinDate as D, writing D plus one day keeps
                    // the written value, while writing D minus one year or D itself stores D. A
                    // null value converts to DateTime.MinValue, which is never later than
                    // _sqlMinDate, so null always becomes _sqlMinDate.
                    case 11: paramSQLsyscont[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //UpdateTimestamp
                    case 12: paramSQLsyscont[12].Value = value; break; //AppScriptPath
                    case 13: paramSQLsyscont[13].Value = value; break; //InspectionPoint
                    // Numeric slots store the object as passed, so an int 30 stays an int in the
                    // slot until the getter turns it into 30m. Nothing here bounds the number, so
                    // zero and negative values pass straight through.
                    case 14: paramSQLsyscont[14].Value = value; break; //AutoSaveInterval
                    case 15: paramSQLsyscont[15].Value = value; break; //SchedulerOnServer
                    case 16: paramSQLsyscont[16].Value = value; break; //BaseCalendarID
                    case 17: paramSQLsyscont[17].Value = value; break; //FXLowValue
                    case 18: paramSQLsyscont[18].Value = value; break; //FXHighValue
                    case 19: paramSQLsyscont[19].Value = value; break; //FXNumber
                    case 20: paramSQLsyscont[20].Value = value; break; //SpecFXLowValue
                    case 21: paramSQLsyscont[21].Value = value; break; //SpecFXHighValue
                    case 22: paramSQLsyscont[22].Value = value; break; //SpecFXNumber
                    case 23: paramSQLsyscont[23].Value = value; break; //GLShowFactorMsg
                    case 24: paramSQLsyscont[24].Value = value; break; //GLFXLowValue
                    case 25: paramSQLsyscont[25].Value = value; break; //GLFXHighValue
                    case 26: paramSQLsyscont[26].Value = value; break; //GLFXNumber
                    case 27: paramSQLsyscont[27].Value = value; break; //ShowFactorMsg
                    case 28: paramSQLsyscont[28].Value = value; break; //SchListThreshold
                    case 29: paramSQLsyscont[29].Value = value; break; //DiscPriceMatch
                    case 30: paramSQLsyscont[30].Value = value; break; //SalesCatOption
                    case 31: paramSQLsyscont[31].Value = value; break; //ImgOrderPrt
                    case 32: paramSQLsyscont[32].Value = value; break; //ImgTaskPrt
                    case 33: paramSQLsyscont[33].Value = value; break; //ImgJobHeadPrt
                    case 34: paramSQLsyscont[34].Value = value; break; //ImgPODetPrt
                    case 35: paramSQLsyscont[35].Value = value; break; //ImgRMADetPrt
                    case 36: paramSQLsyscont[36].Value = value; break; //ImgJobDtlPrt
                    case 37: paramSQLsyscont[37].Value = value; break; //InvTransPrt
                    case 38: paramSQLsyscont[38].Value = value; break; //COShipmentPrt
                    case 39: paramSQLsyscont[39].Value = value; break; //CreditMemoPrt
                    case 40: paramSQLsyscont[40].Value = value; break; //DebitMemoPrt
                    case 41: paramSQLsyscont[41].Value = value; break; //COServiceInvoiceDtlPrt
                    case 42: paramSQLsyscont[42].Value = value; break; //CashReceiptPrt
                    case 43: paramSQLsyscont[43].Value = value; break; //InvAdjPrt
                    case 44: paramSQLsyscont[44].Value = value; break; //ARInvoicePrt
                    case 45: paramSQLsyscont[45].Value = value; break; //ARShipmentPrt
                    case 46: paramSQLsyscont[46].Value = value; break; //ImgCartonPrt
                    case 47: paramSQLsyscont[47].Value = value; break; //ImgInspPrt
                    case 48: paramSQLsyscont[48].Value = value; break; //ImgPOSuggPrt
                    case 49: paramSQLsyscont[49].Value = value; break; //ImgPSAdvicePrt
                    case 50: paramSQLsyscont[50].Value = value; break; //ImgRMAInfoPrt
                    case 51: paramSQLsyscont[51].Value = value; break; //lblNormalRouting
                    case 52: paramSQLsyscont[52].Value = value; break; //lblSubcontractRouting
                    case 53: paramSQLsyscont[53].Value = value; break; //SalesRepOption
                    case 54: paramSQLsyscont[54].Value = value; break; //SORepOption
                    case 55: paramSQLsyscont[55].Value = value; break; //MultiCurrencyOption
                    case 56: paramSQLsyscont[56].Value = value; break; //ConsUsage
                    case 57: paramSQLsyscont[57].Value = value; break; //OptCARule
                    case 58: paramSQLsyscont[58].Value = value; break; //GSTMAXRndDig
                    case 59: paramSQLsyscont[59].Value = value; break; //LaborRate
                    case 60: paramSQLsyscont[60].Value = value; break; //BurdenRate
                    case 61: paramSQLsyscont[61].Value = value; break; //Numeric1Desc
                    case 62: paramSQLsyscont[62].Value = value; break; //Numeric2Desc
                    case 63: paramSQLsyscont[63].Value = value; break; //SQLCacheDays
                    case 64: paramSQLsyscont[64].Value = value; break; //ShpApplyDefaultChg
                    case 65: paramSQLsyscont[65].Value = value; break; //ShpApplyDefaultDisc
                    case 66: paramSQLsyscont[66].Value = value; break; //CurrentAcctYear
                    case 67: paramSQLsyscont[67].Value = value; break; //LumpyNetworkByDemand
                    case 68: paramSQLsyscont[68].Value = value; break; //EnforcePurchaseAccess
                    case 69: paramSQLsyscont[69].Value = value; break; //AutoCreateCO
                    case 70: paramSQLsyscont[70].Value = value; break; //StdPrintQty
                    case 71: paramSQLsyscont[71].Value = value; break; //ARDueMethod
                    case 72: paramSQLsyscont[72].Value = value; break; //ARDueCalcMethod
                    // This clamp appears on exactly the fifteen positions the getter reads as
                    // DateTime: 11, 73, 104, 105, 173, 174 and 188 to 196. Every other position
                    // takes any object, including date-like values, without the check.
                    case 73: paramSQLsyscont[73].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //DateRICEnabled
                    case 74: paramSQLsyscont[74].Value = value; break; //MinOrderNeedDateMargin
                    case 75: paramSQLsyscont[75].Value = value; break; //PORecvDecimal
                    case 76: paramSQLsyscont[76].Value = value; break; //SQLConnections
                    case 77: paramSQLsyscont[77].Value = value; break; //EnforceBOMSynchonization
                    case 78: paramSQLsyscont[78].Value = value; break; //MaxShipPalletWeight
                    case 79: paramSQLsyscont[79].Value = value; break; //MaxShipPalletVol
                    case 80: paramSQLsyscont[80].Value = value; break; //NewProcessFlow
                    case 81: paramSQLsyscont[81].Value = value; break; //ReportCategoryKey
                    case 82: paramSQLsyscont[82].Value = value; break; //COBookingLimit
                    case 83: paramSQLsyscont[83].Value = value; break; //COBookingLimitPeriod
                    case 84: paramSQLsyscont[84].Value = value; break; //SchedBatchSize
                    case 85: paramSQLsyscont[85].Value = value; break; //AllowBuyerOverride
                    case 86: paramSQLsyscont[86].Value = value; break; //AutoRespondCOQty
                    case 87: paramSQLsyscont[87].Value = value; break; //SscApplyDataChange
                    case 88: paramSQLsyscont[88].Value = value; break; //LinesPerPage
                    case 89: paramSQLsyscont[89].Value = value; break; //ARRetentionFees
                    case 90: paramSQLsyscont[90].Value = value; break; //RouteRateMasking
                    case 91: paramSQLsyscont[91].Value = value; break; //PayemntAdviceSeq
                    case 92: paramSQLsyscont[92].Value = value; break; //DisablePrintPreview
                    case 93: paramSQLsyscont[93].Value = value; break; //DueDateOption
                    case 94: paramSQLsyscont[94].Value = value; break; //PaymentFormImg
                    // Writing null stores null, and the getter's Convert.ToDecimal reads it as 0m,
                    // so null and zero cannot be told apart on read. A bool written here reads
                    // back as 1m or 0m.
                    case 95: paramSQLsyscont[95].Value = value; break; //EnablePrepayment
                    case 96: paramSQLsyscont[96].Value = value; break; //InvoiceDayofMonth
                    case 97: paramSQLsyscont[97].Value = value; break; //InvoiceDays
                    case 98: paramSQLsyscont[98].Value = value; break; //LaborBurdenUpdate
                    case 99: paramSQLsyscont[99].Value = value; break; //CharacterSet
                    case 100: paramSQLsyscont[100].Value = value; break; //PrepayMode
                    case 101: paramSQLsyscont[101].Value = value; break; //PayAdviceFormType
                    case 102: paramSQLsyscont[102].Value = value; break; //AutoCreditSeq
                    case 103: paramSQLsyscont[103].Value = value; break; //TransFinStmntId
                    // Both dates share the clamp. Writing DateTime.MinValue stores _sqlMinDate
                    // instead, because MinValue can never be later than _sqlMinDate.
                    case 104: paramSQLsyscont[104].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //ABCUpdatedThru
                    case 105: paramSQLsyscont[105].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //CostPostedThru
                    case 106: paramSQLsyscont[106].Value = value; break; //ShipmentLabelPrt
                    case 107: paramSQLsyscont[107].Value = value; break; //TransJEBatchSize
                    case 108: paramSQLsyscont[108].Value = value; break; //AgingDayA
                    case 109: paramSQLsyscont[109].Value = value; break; //AgingDayB
                    case 110: paramSQLsyscont[110].Value = value; break; //Period13StartDay
                    case 111: paramSQLsyscont[111].Value = value; break; //SystemVersion
                    case 112: paramSQLsyscont[112].Value = value; break; //MultiCompany
                    case 113: paramSQLsyscont[113].Value = value; break; //AuditingMode
                    case 114: paramSQLsyscont[114].Value = value; break; //SpecialReportDir
                    case 115: paramSQLsyscont[115].Value = value; break; //SmtpFromAddress
                    case 116: paramSQLsyscont[116].Value = value; break; //NumberOfPeriods
                    case 117: paramSQLsyscont[117].Value = value; break; //PriceListCurrentBase
                    case 118: paramSQLsyscont[118].Value = value; break; //MESPasswordEnforced
                    case 119: paramSQLsyscont[119].Value = value; break; //REPrintQuotePricelist
                    case 120: paramSQLsyscont[120].Value = value; break; //SupInvCostToPart
                    case 121: paramSQLsyscont[121].Value = value; break; //DefaultShpListBatchSize
                    case 122: paramSQLsyscont[122].Value = value; break; //VoucherPrintDefault
                    case 123: paramSQLsyscont[123].Value = value; break; //FinStmntPrintingLineLimit
                    case 124: paramSQLsyscont[124].Value = value; break; //GLBudgetKey
                    case 125: paramSQLsyscont[125].Value = value; break; //LastRefresh
                    case 126: paramSQLsyscont[126].Value = value; break; //ETAFirmPoint
                    case 127: paramSQLsyscont[127].Value = value; break; //JEMassApprovalJobLimit
                    case 128: paramSQLsyscont[128].Value = value; break; //JEMassApprovalDuration
                    case 129: paramSQLsyscont[129].Value = value; break; //MessageEmailAccountID
                    case 130: paramSQLsyscont[130].Value = value; break; //BOMCostFormat
                    case 131: paramSQLsyscont[131].Value = value; break; //OptCostFormat
                    case 132: paramSQLsyscont[132].Value = value; break; //POCostFormat
                    case 133: paramSQLsyscont[133].Value = value; break; //CycleCountGenType
                    case 134: paramSQLsyscont[134].Value = value; break; //EdiCharacterSet
                    case 135: paramSQLsyscont[135].Value = value; break; //COApprovalOption
                    case 136: paramSQLsyscont[136].Value = value; break; //MaxUnpricedDelDays
                    case 137: paramSQLsyscont[137].Value = value; break; //AutoAssignCOSC
                    case 138: paramSQLsyscont[138].Value = value; break; //ARCashBasisReport
                    case 139: paramSQLsyscont[139].Value = value; break; //ShipListFilter
                    case 140: paramSQLsyscont[140].Value = value; break; //GLSplitLastDedmAcct
                    case 141: paramSQLsyscont[141].Value = value; break; //MRvalidateCOST
                    case 142: paramSQLsyscont[142].Value = value; break; //AverageCostMethod
                    case 143: paramSQLsyscont[143].Value = value; break; //ForcePrintEEX
                    case 144: paramSQLsyscont[144].Value = value; break; //BSAcctYearStart
                    case 145: paramSQLsyscont[145].Value = value; break; //AutoRefreshGlobalLocks
                    // Stored without parsing, so any object fits. On read, the getter's ToString
                    // turns, for instance, an int 15 into "15".
                    case 146: paramSQLsyscont[146].Value = value; break; //RefreshGlobalLocksInterval
                    case 147: paramSQLsyscont[147].Value = value; break; //RouteFromMRPNote
                    case 148: paramSQLsyscont[148].Value = value; break; //BOMCostCompressionMethod
                    case 149: paramSQLsyscont[149].Value = value; break; //ImgReqPrt
                    case 150: paramSQLsyscont[150].Value = value; break; //SchedRefreshInSecs
                    case 151: paramSQLsyscont[151].Value = value; break; //SchedRefreshOnly
                    case 152: paramSQLsyscont[152].Value = value; break; //NonConfPlanAutoReminder
                    case 153: paramSQLsyscont[153].Value = value; break; //CostExchangeRateAttribute
                    case 154: paramSQLsyscont[154].Value = value; break; //SCExchangeRateAttribute
                    case 155: paramSQLsyscont[155].Value = value; break; //AvailabilityRefreshInterval
                    case 156: paramSQLsyscont[156].Value = value; break; //AcceptSQLLocalJobCreation
                    case 157: paramSQLsyscont[157].Value = value; break; //GLOptReportTemplateDir
                    case 158: paramSQLsyscont[158].Value = value; break; //CostingBudgetKeyID
                    case 159: paramSQLsyscont[159].Value = value; break; //StandardCostBudgetKeyID
                    case 160: paramSQLsyscont[160].Value = value; break; //PriceProtectAddedCOQ
                    // Writing a numeric string to a decimal position stores the string itself. The
                    // getter parses it again on every read, so the culture in effect at read time,
                    // not at write time, decides how "3,5" is understood.
                    case 161: paramSQLsyscont[161].Value = value; break; //LotLinkGenNumber
                    case 162: paramSQLsyscont[162].Value = value; break; //SerialLinkGenNumber
                    case 163: paramSQLsyscont[163].Value = value; break; //RepairLinkGenNumber
                    case 164: paramSQLsyscont[164].Value = value; break; //DisableCurrencyEffectiveDate
                    case 165: paramSQLsyscont[165].Value = value; break; //VendPmBlockTermsOverride
                    case 166: paramSQLsyscont[166].Value = value; break; //FirmZoneDateType
                    case 167: paramSQLsyscont[167].Value = value; break; //WaiverPercentage
                    case 168: paramSQLsyscont[168].Value = value; break; //PODaysPastDue
                    case 169: paramSQLsyscont[169].Value = value; break; //RecalcPurchaseCost
                    case 170: paramSQLsyscont[170].Value = value; break; //AttributeSetForPhantoms
                    case 171: paramSQLsyscont[171].Value = value; break; //AllowLabelRePrintDefault
                    case 172: paramSQLsyscont[172].Value = value; break; //PayAdvOneProcPerDock
                    // For these two dates, the conversion used for the comparison runs on every
                    // write. An unparseable string throws FormatException before the assignment,
                    // so the slot keeps its previous value. A DBNull value throws
                    // InvalidCastException the same way.
                    case 173: paramSQLsyscont[173].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //TaxHoldDate
                    case 174: paramSQLsyscont[174].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //DateLastJournalClosed
                    case 175: paramSQLsyscont[175].Value = value; break; //ClosePRecon
                    case 176: paramSQLsyscont[176].Value = value; break; //OutputArrivalDateNext
                    case 177: paramSQLsyscont[177].Value = value; break; //OutputArrivalDateLast
                    case 178: paramSQLsyscont[178].Value = value; break; //MobileDeviceSale
                    case 179: paramSQLsyscont[179].Value = value; break; //AutoArchiveMsgsXDays
                    case 180: paramSQLsyscont[180].Value = value; break; //BankConAccrAcctMgmt
                    case 181: paramSQLsyscont[181].Value = value; break; //MatlUsgAdjMethC
                    case 182: paramSQLsyscont[182].Value = value; break; //QueryBldrGroupBy
                    case 183: paramSQLsyscont[183].Value = value; break; //MRPGenerationGroups
                    case 184: paramSQLsyscont[184].Value = value; break; //IRMAVarianceActivator
                    case 185: paramSQLsyscont[185].Value = value; break; //PackCompPickNbrFormat
                    case 186: paramSQLsyscont[186].Value = value; break; //DefaultPDMdwg
                    case 187: paramSQLsyscont[187].Value = value; break; //MESInvDefTranType
                    // Start of the nine clamped positions 188 to 196. Here a bad date fails during
                    // the write, unlike non-date positions, where bad data is noticed only on the
                    // next read.
                    case 188: paramSQLsyscont[188].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //EtLastUpdate
                    case 189: paramSQLsyscont[189].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //ImportCompleteThru
                    case 190: paramSQLsyscont[190].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //DeferredMRPCompleteThru
                    case 191: paramSQLsyscont[191].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //DeferredMRPError
                    case 192: paramSQLsyscont[192].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //LastRMARefurbPostDate
                    case 193: paramSQLsyscont[193].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //FirstTransAddDate
                    case 194: paramSQLsyscont[194].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //ChargeDueDate
                    case 195: paramSQLsyscont[195].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //LastTranPaidDate
                    // Last clamped position. DateTime comparison uses ticks only and ignores Kind,
                    // so a Utc and a Local value with the same ticks count as equal, and that
                    // value is replaced by _sqlMinDate when it equals it.
                    case 196: paramSQLsyscont[196].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; //LastApplyAgainDate
                    case 197: paramSQLsyscont[197].Value = value; break; //LatePaymentRule
                    case 198: paramSQLsyscont[198].Value = value; break; //RecurringInvDefPost
                    case 199: paramSQLsyscont[199].Value = value; break; //AssemblyItemCheck
                    case 200: paramSQLsyscont[200].Value = value; break; //NSVoucherPrintDefault
                    case 201: paramSQLsyscont[201].Value = value; break; //NSMultiplier
                    case 202: paramSQLsyscont[202].Value = value; break; //CMSubTransactions
                    // Stored as given. The getter reads this position as decimal, so a long such
                    // as 9000000000 written here reads back exactly as 9000000000m.
                    case 203: paramSQLsyscont[203].Value = value; break; //LastJobComplete
                    case 204: paramSQLsyscont[204].Value = value; break; //FTinvoiceVendorMax
                    case 205: paramSQLsyscont[205].Value = value; break; //FxRateReductionPctThreshold
                    case 206: paramSQLsyscont[206].Value = value; break; //Consignment
                    case 207: paramSQLsyscont[207].Value = value; break; //ShowLargeCost
                    case 208: paramSQLsyscont[208].Value = value; break; //TransFinStmntNonPurge
                    case 209: paramSQLsyscont[209].Value = value; break; //AutoCloseJobOnTrans
                    case 210: paramSQLsyscont[210].Value = value; break; //CrMemoCheckOption
                    case 211: paramSQLsyscont[211].Value = value; break; //DfltInvTranTyp
                    case 212: paramSQLsyscont[212].Value = value; break; //PackingSlipDfltInvTran
                    case 213: paramSQLsyscont[213].Value = value; break; //PlannedDateConstrained
                    // Last position the setter handles. A new column needs a case at the same
                    // index here and in the getter. Without the setter case, writes are dropped
                    // silently; without the getter case, reads return the default empty string.
                    case 214: paramSQLsyscont[214].Value = value; break; //ComputedByOnCountOfPartTransaction
                }
            }
        }
    }
}
